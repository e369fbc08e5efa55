/*
 * Holds the state shared by controllable scene objects (position, texture, collision type, layer,
 * colour, sprite effect, and alive and hidden flags) and exposes it as categorized properties for
 * a property grid. The texture drives the geometry. Assigning a key through ObiectTexture loads
 * the texture and copies its collision box and frame size, and BoundingRectangle then places that
 * box around Position using the texture centre. Per-frame behaviour, drawing, collision response,
 * parameter capture and restart are left abstract for derived objects.
 */
#region Using clousers
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Cleaner
{
    public abstract class AControlObiect : IControlObiect
    {
        [Description("Zeczywisty obszar kolizyjny tego Obiektu "), Category("Typ kolizji jaki posiada ten obiekt")]
        public virtual Rectangle BoundingRectangle
        {        
            get
            {
                // Without a texture there is no centre to offset from, so the object reports an
                // empty box and never overlaps anything.
                if (mytexture == null)
                    return Rectangle.Empty;
              	// LocalBound is measured from the point Position minus the texture centre. For
              	// example, Position (100,200), Center (16,16) and LocalBound (4,2,24,28) give the
              	// box (88,186,24,28).
              	int left = (int)(Position.X - mytexture.Center.X + LocalBound.X);
                int top = (int)(Position.Y - mytexture.Center.Y + LocalBound.Y);
                return new Rectangle(left, top, LocalBound.Width, LocalBound.Height);
            }
        }

        [Category("Efekty tego obiektu"), Description("TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony")]
        public bool IsAlive
        {
            get
            {
            	return isalive;
            }
            set
            {
            	isalive = value;
            }
        }

        [Description("Okresla jak wyswietlany jest ten obiekt"), Category("Efekty tego obiektu")]
        public SpriteEffects MyEffect
        {
            get
            {
            	return myeffect;
            }
            set
            {
            	myeffect = value;
            }
        }

        [Category("Efekty tego obiektu"), Description("Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty")]
        public bool IsHiden
        {
            get
            {
               return ishiden;
            }
            set
            {
               ishiden = value;
            }
        }
        [Category("Typ kolizji jaki posiada ten obiekt"), Description("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
        public ECollisionType Collision
        {
            get
            {
            	return collision;
            }
            set
            {
            	collision = value;
            }
        }
        /// <summary>
        /// Frame size is copied from the texture whenever ObiectTexture is set; MonsterGroup copies
        /// it itself when it assigns MyTexture directly.
        /// </summary>
        protected int FrameHeight;		protected int FrameWidth;		


        [Description("Faktyczny obszar jaki zajmuje ten obiekt "), Category("Wspolzedne Obiektu")]
        public virtual Rectangle RectArea
        {
            get
            {
                  // Base objects report no area; MonsterGroup overrides this with its frame
                  // rectangle.
                  return Rectangle.Empty;
            }
        }

        [Category("Warstwa ( layer ) - warstwa wyswietlania"), Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        public int SceneLayer
        {
            get
            {
              return scenelayer;
            }
            set
            {
            	scenelayer = value;
            	// The value is stored first and then clamped to 0–11, so 15 becomes 11 and -3
            	// becomes 0.
            	if (scenelayer > 11) {scenelayer = 11;}
            	if (scenelayer<0) {scenelayer = 0;}	
            }
        }

        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania"),Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
        public byte MiniLayer
        {
            get
            {
            	return minilayer;
            }
            set
            {
            	minilayer = value;
            }
        }

        [Category("Efekty tego obiektu"), Description("Kolor przez jaki bedzie mnozony kolor Textury")]
        public Color ObiectColor
        {
            get
            {
             return obiectcolor;
            }
            set { obiectcolor = value; }
        }


        [Category("Wspolzedne Obiektu"), Description("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery ")]
        public Vector2 Position
        {
            get
            {
            	return position;
            }
            set
            {
            	position = value;
            }
        }

        [Description("Jest to nazwa textury jaka uzywa ten obiekt"), Category("Textura")]
        public GameTexture MyTexture
        {
            get
            {
            	return mytexture;
            }
            set
            {
            	mytexture = value;
            }
        }

        [Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury"),Category("Textura")]
        public virtual  string ObiectTexture
        {
            get
            {
            	// Reports the loaded texture's key, or a fixed placeholder text when no texture is
            	// set.
            	if (MyTexture!=null)
                {
                    return MyTexture.Key;
                }
              	return "BrakTextury";
            }
            set
            {
              	// Any exception, whether from the load or from reading the new texture's collision
              	// and frame fields, is swallowed. Assignments after the failing step keep their
              	// previous values, so a failed load leaves the old texture and box in place.
              	try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                    LocalBound = new Rectangle(mytexture.CollisionX,mytexture.CollisionY,mytexture.CollisionWidth,mytexture.CollisionHeight);
                    FrameHeight = MyTexture.FrameHeight;
                    FrameWidth = MyTexture.FrameWidth;
                }
                catch{}
            }
        }

         /// <summary>
         /// Filled from the texture's collision fields when a texture is assigned through
         /// ObiectTexture; it is not recomputed when MyTexture is set directly.
         /// </summary>
         protected Rectangle LocalBound;
         protected bool isalive;
         protected SpriteEffects myeffect;
        protected bool ishiden;		
        protected ECollisionType collision;
        protected int scenelayer;
         protected byte minilayer;        
         protected Color obiectcolor;
         protected Vector2 position;
         protected GameTexture mytexture;

        /// <summary>
        /// The meaning of Update's flag is up to each derived class; MonsterGroup uses it to decide
        /// whether to register with the scene and advance its effects.
        /// </summary>
        public abstract void Update(MyGameTime time,bool parametr);
        public abstract void Draw(MyGameTime time);
        public abstract bool CollisionDetect(ICollidableObiect _Collider);
        public abstract void CollisionAct(ECollisionType _Collision, Vector2 _Depth);
        public abstract void ChangeParametrs();
        public abstract void RestartElement();
    }
}
