/*
 * Abstract base for bolt-type game objects. It holds the shared drawing state (position, texture,
 * tint, layer, sprite effect) and the collision state, and leaves Update, Draw, CollisionDetect,
 * CollisionAct and ChangeParametrs to subclasses. The collision box is built on demand in
 * BoundingRectangle from Position, the texture's center, the scale factor skalapocisku and
 * LocalBound. LocalBound and the frame sizes are filled only when a texture is assigned through
 * ObiectTexture. Assigning MyTexture directly leaves them as they were, so setting the texture by
 * key is what keeps the collision box in step with the texture.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner{

    public abstract class ABolt : IBolt{
    
        #region Abstract Methods
        public abstract void Update( MyGameTime time , bool parametr );

        public abstract void Draw( MyGameTime time );

        /// <summary>
        /// Abstract counterparts of ICollidableObiect.CollisionDetect and CollisionAct, with the
        /// same signatures; each subclass decides how it tests for and reacts to a collision.
        /// </summary>
        public abstract bool CollisionDetect( ICollidableObiect _Collider );

        public abstract void CollisionAct( ECollisionType _Collision , Vector2 _Depth );

        public abstract void ChangeParametrs();
        #endregion

        #region Variables

        /// <summary>
        /// Frame size in pixels, copied from the texture by the ObiectTexture setter; nothing else
        /// shown here writes these two fields.
        /// </summary>
        protected int FrameHeight;
        protected int FrameWidth;
        /// <summary>
        /// Collision box inside the sprite, in unscaled texture pixels: X and Y are its offset from
        /// the sprite's top-left corner, Width and Height its size. It is filled from the texture's
        /// Collision values by ObiectTexture and read by BoundingRectangle.
        /// </summary>
        protected Rectangle LocalBound;
        /// <summary>
        /// Scale applied to the collision box in BoundingRectangle; it defaults to 1, so the box
        /// matches the texture's own pixel sizes.
        /// </summary>
        protected float skalapocisku=1f;
        #endregion

        #region Protected Variables

        
        protected bool isalive;
        protected SpriteEffects myeffect;
        protected bool ishiden;
        protected ECollisionType collision;
        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        protected Vector2 position;
        protected GameTexture mytexture;
        
    
        #endregion

        #region Virtual Properities
         
        //Zeczywisty obszar kolizyjny tego Obiektu
        [System.ComponentModel.Description("Zeczywisty obszar kolizyjny tego Obiektu " )]
         [System.ComponentModel.Category("Typ kolizji jaki posiada ten obiekt")]
        public virtual Rectangle BoundingRectangle{
        
            // The sprite's top-left is Position minus the scaled texture center; the LocalBound
            // offset is added unscaled while its size is scaled. Example: Position (100.6, 50.2),
            // Center (16, 16), skalapocisku 2 and LocalBound (4, 4, 24, 24) give X = 101 - 32 + 4
            // = 73, Y = 50 - 32 + 4 = 22, size 48 x 48. Math.Round rounds halves to even, so 100.5
            // becomes 100. MyTexture must be non-null, since Center is read without a check.
            get{
                return new Rectangle ( ( int ) ( Math.Round ( Position.X ) - MyTexture.Center.X*skalapocisku + LocalBound.X ) ,
            
                    ( int ) ( Math.Round ( Position.Y ) - MyTexture.Center.Y*skalapocisku + LocalBound.Y ) , ( int ) ( LocalBound.Width*skalapocisku ) ,
                    
                    ( int ) ( LocalBound.Height*skalapocisku ) );
            }
        
        }

        /// <summary>
        /// Public access to skalapocisku with no clamping: zero collapses the collision box to zero
        /// size, and a negative value gives a negative width and height.
        /// </summary>
        public float SkalaPocisku
        {
            get { return skalapocisku; }
            set { skalapocisku=value; }
        }
       
        //Czy obikt ejst zywy lub martwy
        [System.ComponentModel.Description("TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony")]
         [System.ComponentModel.Category("Efekty tego obiektu")]
        public bool IsAlive{
        
            get{
        
                return isalive;
            }
        
            set{
            
                isalive=value;
            }
        
        }
    
        //Okresla jak zwraca sie Obiekt
         [System.ComponentModel.Description("Okresla jak wyswietlany jest ten obiekt")]
         [System.ComponentModel.Category("Efekty tego obiektu")]
        public SpriteEffects MyEffect{
        
            get{
                return myeffect;
            }
        
            set{
                myeffect=value;
            }
        
        }
    
        //Czy jest ukryty
         [System.ComponentModel.Description("Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty")]
         [System.ComponentModel.Category("Efekty tego obiektu")]
        public bool IsHiden{
        
            get{
        
                return ishiden;
            }
        
            set{
            
                ishiden=value;
            }
        
        }
    
        //Okresla jak obiekt reagje na kolizje ( jego ruchomosc )
         [System.ComponentModel.Category("Typ kolizji jaki posiada ten obiekt")]
         [System.ComponentModel.Description("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
        public ECollisionType Collision{
        
            get{
        
                return collision;
            }
        
            set{
            
                collision=value;
            }
        
        }
    
        //Faktyczny obszar jaki zajmuje ten obiekt
         [System.ComponentModel.Description("Faktyczny obszar jaki zajmuje ten obiekt " )]
         [System.ComponentModel.Category("Wspolzedne Obiektu")]
        public virtual Rectangle RectArea{
        
            get{
                // Returns an empty rectangle here; it is virtual so a subclass can supply a real
                // area.
                return Rectangle.Empty;
            }
        
        }
    
        #endregion

        #region Icon Properities

        /// <summary>
        /// Numer warstwy na jakim zostaje wyswietlony dany obiekt. Warstwy mieszcza sie w przedziale od 0 do 11
        /// </summary>
         [System.ComponentModel.Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
         [System.ComponentModel.Category("Warstwa ( layer ) - warstwa wyswietlania")]
        public int SceneLayer{
        
            get{
                return scenelayer;
            }
        
            // Clamps the value to 0..11, so 15 becomes 11 and -3 becomes 0; only writes through
            // this setter are limited, not direct writes to the protected field.
            set{
                scenelayer=value;
      
                if ( scenelayer > 11 )
                    scenelayer=11;
            
                if ( scenelayer < 0 )
                    scenelayer=0;
            }
        }
    
        /// <summary>
        /// Numer mikro-warstwy na jakim zostaje wyswietlony dany obiekt. Danej warstwy uzywamy wewnatrz jakiegos
        /// obiekty typu Container. Mozemy wasdziac drzewa obiektow przez co uzyskamy zadana kolejnosc wyswietlania obiektow
        /// </summary>
         [System.ComponentModel.Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
         [System.ComponentModel.Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        public byte MiniLayer{
        
            get{
                return minilayer;
            }
        
            set{
                minilayer=value;
            }
        }
    
        /// <summary>
        /// Kolor przez jaki bedzie mnozony kolor Textury
        /// </summary>
         [System.ComponentModel.Category("Efekty tego obiektu")]
         [System.ComponentModel.Description("Kolor przez jaki bedzie mnozony kolor Textury")]
        public Color ObiectColor{
        
            get{
                return obiectcolor;
            }
        
            set{
                obiectcolor=value;
            }
        }
    
        /// <summary>
        /// Aktualna Pozycja Obiektu
        /// </summary>
         [System.ComponentModel.Category("Wspolzedne Obiektu")]
         [System.ComponentModel.Description("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery ")]
        public Vector2 Position{
        
            get{
                return position;
            }
        
             set{
                position=value;
             }
        }

        /// <summary>
        /// Textura jaka jest wkorzystywana przez Obiekt do wyswietlania
        /// </summary>
         [System.ComponentModel.Description("Jest to nazwa textury jaka uzywa ten obiekt")]
         [System.ComponentModel.Category("Textura")]
        public GameTexture MyTexture{
        
            get{
                return mytexture;
            }
        
            set{
                mytexture=value;
            }
        }
    
        /// <summary>
        /// Pozwala na wyswietlanie innej tekstury dla tego Obiektu. Poprzez ustawianie klucza tekstury
        /// </summary>
         [System.ComponentModel.Category("Textura")]
         [System.ComponentModel.Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public virtual string ObiectTexture{

            get{
                // Without a texture the getter returns the literal key "BrakTextury" instead of
                // null.
                if ( MyTexture != null )
                    return MyTexture.Key;
                else return "BrakTextury";
            }
        
            set{
                try
                {
                    // The key is resolved through GameServices.StaticMemory. If Load throws, the
                    // empty catch below leaves the previous texture, LocalBound and frame sizes
                    // untouched.
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                    // This runs only after Load has returned. If anything throws from here on,
                    // MyTexture already holds the new texture while LocalBound and the frame sizes
                    // keep their old values, because the exception is swallowed.
                    LocalBound = new Rectangle(MyTexture.CollisionX, MyTexture.CollisionY,
                        MyTexture.CollisionWidth, MyTexture.CollisionHeight);
                    
                    FrameHeight=MyTexture.FrameHeight;
                    FrameWidth=MyTexture.FrameWidth;
                }
                catch
                {
                 
                }
           }
        }
    
        #endregion
    
    }
}
