/*
 * Holds the shared, editor-facing settings of a paralax particle system and leaves the per-frame
 * work to subclasses through the abstract Update, Draw and ChangeParametrs. Most settings are
 * UnitRange values from which a subclass draws a random value for each particle. Single values
 * such as Position, ObiectColor and BlendMode apply to the whole system. The Category and
 * Description attributes group and caption each property in a property grid. Setting Blend runs
 * SetBlend, which turns the EBlendState choice into the XNA BlendState kept in BlendMode.
 * OldNumber sits beside ParticlesNumber so a subclass can notice that the particle count has
 * changed.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// As an abstract class it holds settings only, and the Particles array stays null until a
    /// subclass fills it.
    /// </summary>
    public abstract class ParalaxParticleSystem : IParalaxParticleSystem,IAdditive
    {
        #region Particle Settings

        #region Ogolne Parametry Klasy


        protected float rotation = 0;
        /// <summary>
        /// This is a single angle in radians for the whole object, read from and written to
        /// myrotation. The random spin range for each particle is RRotation.
        /// </summary>
        [System.ComponentModel.Category("Efekty tego obiektu")]
        [System.ComponentModel.Description("Obraca obiekt o odpowiedni kont ( Radiany )")]
        public float Rotation
        {
            get
            {
                return myrotation;
            }
            set
            {
                myrotation = value;
            }
        }

        protected float myrotation;

        protected bool ismovable = false;
        [System.ComponentModel.Category("Efekty tego obiektu")]
        [System.ComponentModel.Description("True - obiekt obraca sie zgodnie z ustawiona Rotacja")]
        public bool IsMovAble
        {
            get
            {
                return ismovable;
            }
            set
            {
                ismovable = value;
            }
        }

        /// <summary>
        /// Reads and writes the scale field declared at the end of the class, which starts at 1, or
        /// full size.
        /// </summary>
        [System.ComponentModel.Category("Efekty tego obiektu")]
        [System.ComponentModel.Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        /// <summary>
        /// new SpriteEffects() is the enum's zero value, SpriteEffects.None, so sprites start
        /// unflipped.
        /// </summary>
        protected Microsoft.Xna.Framework.Graphics.SpriteEffects effect = new Microsoft.Xna.Framework.Graphics.SpriteEffects();
        [System.ComponentModel.Category("Efekty tego obiektu")]
        [System.ComponentModel.Description("Okresla jak obracany jest Sprite. None - bez obrotu")]
        public Microsoft.Xna.Framework.Graphics.SpriteEffects Effect
        {
            get
            {
                return effect;
            }
            set
            {
                effect = value;
            }
        }

        /// <summary>
        /// Position is a struct exposed through a property, so callers must assign a whole new
        /// Vector2. Changing Position.X through the property does not compile.
        /// </summary>
        protected Vector2 position=new Vector2() ;
        [System.ComponentModel.Category("Pozycja Obiektu")]
        [System.ComponentModel.Description("Okresla na jakiej pozycji znajduje sie ten obiekt")]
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
        protected GameTexture mytexture;
        [System.ComponentModel.Description("Aktualnie ustawiona textura")]
        [System.ComponentModel.Category("Textura")]
        public GameTexture MyTexture
        {
            get { return mytexture; }
            set { mytexture = value; }
        }


        protected int scenelayer = 0;

        [System.ComponentModel.Category("Warstwy Rysowania")]
        [System.ComponentModel.Description("Okresla na jakiej warstwie edzie rysowany ten obiekt")]
        public int SceneLayer
        {
            get
            {
                return scenelayer;
            }
            set
            {
                scenelayer = value;
            }
        }


        protected byte minilayer = 0;


        [System.ComponentModel.Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        [System.ComponentModel.Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
        public byte MiniLayer
        {
            get
            {
                return minilayer;
            }
            // Values above 4 are stored as 4, so 9 becomes 4 and the layer stays in 0..4.
            set
            {
                minilayer = value;
                if (minilayer < 0) { minilayer = 0; }
                if (minilayer > 4) { minilayer = 4; }
            }
        }


        #region IDrawableObject Members

        /// <summary>
        /// A 1000x1000 square centred on Position, used for editor selection. For Position (300,
        /// 200) it starts at X -200, Y -300. The int casts truncate fractional coordinates toward
        /// zero.
        /// </summary>
        [System.ComponentModel.Description("Okresla obszar dla Edytora ( dzieki niemu edytor moze zazbaczac ten obiekt )")]
        [System.ComponentModel.Category("Pozycja Obiektu")]
        public virtual Rectangle RectArea
        {
            get { return new Rectangle((int)(Position.X - 500), (int)(Position.Y - 500), 1000, 1000); }
        }

        /// <summary>
        /// A 20x20 square centred on Position, reaching 10 pixels each way. Subclasses may override
        /// it with their own box.
        /// </summary>
        [System.ComponentModel.Description("Przewidywalny obszar tej particli - 200x200")]
        [System.ComponentModel.Category("Pozycja Obiektu")]
        public virtual Rectangle ParticleArea
        {
            get { return new Rectangle((int)(Position.X - 10), (int)(Position.Y - 10), 20, 20); }
        }

        #endregion
        /// <summary>
        /// The default Color has all four channels zero until a colour is assigned.
        /// </summary>
        protected Microsoft.Xna.Framework.Color obiectcolor = new Color();
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Okresla kolor na jaki bedzie nazrysowany ten obiekt")]
        public Microsoft.Xna.Framework.Color ObiectColor
        {
            get
            {
                return obiectcolor;
            }
            set
            {
                obiectcolor = value;
            }
        }


        protected bool isactive;

        [System.ComponentModel.Description("TRUE - obiekt ten jest aktywny")]
        [System.ComponentModel.Category("Efekty obiektu")]
        public bool IsActive
        {
            get { return isactive; }
            set { isactive = value; }
        }

        /// <summary>
        /// The particle count the Particles array was last built for. A subclass compares it with
        /// ParticlesNumber to know when to rebuild.
        /// </summary>
        public int OldNumber = 0;

        protected int particlesnumber;

        /// <summary>
        /// Setting ParticlesNumber alone does not resize Particles; the array is rebuilt by the
        /// subclass.
        /// </summary>
        [System.ComponentModel.Description("Okresla z ilu czasteczek zbudowany jest system particli")]
        [System.ComponentModel.Category("Efekty obiektu")]
        public int ParticlesNumber
        {
            get { return particlesnumber; }
            set { particlesnumber = value; }
        }

        /// <summary>
        /// Each UnitRange from here on is a Min/Max pair that subclasses sample for each particle.
        /// </summary>
        protected UnitRange rmyrotation;
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Min i Max - okresla zasieg losowania pomiedzy rotacja ( szybkosc obracania sie particli )")]
        public UnitRange RRotation
        {
            get { return rmyrotation; }
            set { rmyrotation = value; }
        }

        protected UnitRange lifetime;
        [System.ComponentModel.Description("Losowany czas zycia ( w Sekundach)")]
        [System.ComponentModel.Category("Efekty obiektu")]
        public UnitRange LifeTime
        {
            get { return lifetime; }
            set { lifetime = value; }
        }

        protected UnitRange velocity;
        [System.ComponentModel.Description("Okresla Predkosc z jaka moze poruszac sie obiekt")]
        [System.ComponentModel.Category("Efekty obiektu")]
        public UnitRange Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }

        protected UnitRange rscale;
        [System.ComponentModel.Description("Okresla wielkosc pojedynczej particli")]
        [System.ComponentModel.Category("Efekty obiektu")]
        public UnitRange RScale
        {
            get { return rscale; }
            set { rscale = value; }
        }

        protected UnitRange radians;
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Okresla kont gdzie moze padac pojedyncza particle. Kont w stopniach")]
        public UnitRange Radians
        {
            get { return radians; }
            set { radians = value; }
        }

        protected UnitRange accelerationx;
        [System.ComponentModel.Description("Dodtkowe przyspieszenie wzgledem osi X")]
        [System.ComponentModel.Category("Efekty obiektu")]
        public UnitRange AccelerationX
        {
            get { return accelerationx; }
            set { accelerationx = value; }
        }

        protected UnitRange accelerationy;
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Dodatkowe przyspieszenie wzgledem osi Y")]
        public UnitRange AccelerationY
        {
            get { return accelerationy; }
            set { accelerationy = value; }
        }

        /// <summary>
        /// Null until Blend runs SetBlend or a caller assigns BlendMode directly. Because BlendMode
        /// can also be set on its own, it may not match Blend.
        /// </summary>
        protected Microsoft.Xna.Framework.Graphics.BlendState blendmode;
        [System.ComponentModel.Description("Aktualnie ustawiony typ Blendingu. Ma wplyw na to jak wyswietlany jest obiekt")]
        [System.ComponentModel.Category("Efekty obiektu")]
        public Microsoft.Xna.Framework.Graphics.BlendState BlendMode
        {
            get { return blendmode; }
            set { blendmode = value; }
        }

        /// <summary>
        /// A sampled offset added to Position.X for each particle's start point. For example,
        /// Position.X 100 and a draw of -15 give 85.
        /// </summary>
        protected UnitRange rangex;
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Losowy zasieg poczatkowy wzgledem Position X. Czyli offset")]
        public UnitRange RangeX
        {
            get { return rangex; }
            set { rangex = value; }
        }

        protected UnitRange rangey;
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Losowy zasieg wzgledem osi Y. Czyli Offest")]
        public UnitRange RangeY
        {
            get { return rangey; }
            set { rangey = value; }
        }
        /// <summary>
        /// Public so callers and subclasses can reach individual particles; null until a subclass
        /// builds it.
        /// </summary>
        public Particle[] Particles;
        protected EBlendState blend;
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Ustawia blend na wybrany typ Blendingu")]
        public EBlendState Blend
        {
            get
            {
                return blend;
            }
            set
            {
                // The enum is stored before SetBlend runs, because SetBlend switches on the blend
                // field.
                blend = value;
                SetBlend();
            }
        }


        protected bool alphamode = false;
        [System.ComponentModel.Category("Efekty obiektu")]
        [System.ComponentModel.Description("Wlacza badz wylacza efekt alpha na tym obiekcie")]
        public bool AlphaMode
        {
            get { return alphamode; }
            set { alphamode = value; }
        }

        /// <summary>
        /// Maps each EBlendState value to the matching XNA preset. Any other value reaches default
        /// and leaves BlendMode as it was.
        /// </summary>
        protected void SetBlend()
        {
            switch (blend)
            {
                case EBlendState.Additive:
                    BlendMode = Microsoft.Xna.Framework.Graphics.BlendState.Additive;
                    break;
                case EBlendState.AlphaBlending:
                    BlendMode = Microsoft.Xna.Framework.Graphics.BlendState.AlphaBlend;
                    break;
                case EBlendState.NonPremultipled:
                    BlendMode = Microsoft.Xna.Framework.Graphics.BlendState.NonPremultiplied;
                    break;
                case EBlendState.Opaque:
                    BlendMode = Microsoft.Xna.Framework.Graphics.BlendState.Opaque;
                    break;

                default:
                    break;
            }
        }
        #endregion


        #endregion




        /// <summary>
        /// Subclasses supply the per-frame simulation, the drawing and the parameter refresh; what
        /// parametr means is left to each override.
        /// </summary>
        public abstract void Update(MyGameTime time, bool parametr);
        public abstract void Draw(MyGameTime time);
        public abstract void ChangeParametrs();
        /// <summary>
        /// Backing field of Scale; 1 means full size.
        /// </summary>
        protected float scale = 1;

    }
}
