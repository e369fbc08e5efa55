/*
 * Holds the drawing state shared by scene objects: texture, position, scale, tint color, layer,
 * sprite effect and rotation. It exposes that state through properties with Category and
 * Description attributes, so a property grid can group and explain them. Update, Draw and
 * ChangeParametrs are left to derived classes. RectArea turns Position, Scale and the texture
 * frame into the screen area the object covers, and CheckButton uses it for cursor hit tests. The
 * layer setters clamp their input, and ObiectTexture swaps the texture by key through the shared
 * resource store.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
namespace Cleaner
{
    [Serializable]
    public abstract class AbAdditive:IAdditive
    {
        #region Properites
        /// <summary>
        /// Efekty jakie mozna przypisac danego obiektu
        /// Defaultowe elementy zostaly ukryte.
        /// </summary>
        protected SpriteEffects effect;
       

        /// <summary>
        /// Textura Obiektu
        /// </summary>
        protected GameTexture mytexture;
        /// <summary>
        /// Skala - domyslnie 1. 1-Skal=100%
        /// </summary>
        protected float scale;
        /// <summary>
        /// Wspolzedne polozenia
        /// </summary>
        protected Vector2 position;
        /// <summary>
        /// Warstwa Na jakiej zostanie wyswietlony ten obiekt
        /// </summary>
        protected int scenelayer;
        /// <summary>
        /// Filtr Koloru, Przez jaki bedzie mnozony kolor textury
        /// </summary>
        protected Color obiectcolor;

        /// <summary>
        /// ismovable backs IsMovAble and myrotation backs Rotation.
        /// </summary>
        protected bool ismovable;
        protected float rotation;
        protected float myrotation;
        [Description("Okresla jak obracany jest Sprite. None - bez obrotu")]
        [Category("Efekty tego obiektu")]
        public SpriteEffects Effect
        {
            get { return effect; }
            set { effect = value; }
        }
        [Description("Jest to nazwa textury jaka uzywa ten obiekt")]
        [Category("Textura")]
        public GameTexture MyTexture
        {
            get { return mytexture; }
            set { mytexture = value; }
        }
        [Category("Efekty tego obiektu")]
        [Description("Okresla skale tego obiektu. 1 -skal = 100%")]
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        [Category("Wspolzedne textury")]
        [Description("Okresla pozycje wyswietlania textury na ekranie")]
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        [Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        [Category("Warstwa ( layer ) - warstwa wyswietlania")]
        public virtual int SceneLayer
        {
            get { return scenelayer; }
            set
            {
                // The value is stored first and then clamped to 0..11, so 15 is kept as 11 and -3
                // as 0. Derived classes may override this because the property is virtual.
                scenelayer = value;
                if (scenelayer > 11)
                    scenelayer = 11;
                if (scenelayer < 0)
                    scenelayer = 0;
            }
        }
        /// <summary>
        /// Dodatkowa warstwa, Uzywana tylko przez CheckButton !
        /// </summary>
        public byte minilayer;
        [Description("Dodatkowa warstwa ( od 0 do 2)")]
        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        public byte MiniLayer
        {
            get { return minilayer; }
            set 
            { minilayer = value;
            if (minilayer < 0)
                minilayer = 0;
            // Values above 4 are stored as 4, so setting 7 reads back as 4.
            if (minilayer > 4)
                minilayer = 4;
            }
        }
        [Category("Efekty tego obiektu")]
        [Description("Kolor przez jaki bedzie mnozony kolor Textury")]
        public Color ObiectColor
        {
            get { return obiectcolor; }
            set { obiectcolor = value; }
        }
        [Category("Wspolzedne textury")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public  virtual Rectangle RectArea
        {
            get
            {
                // The frame's Center is scaled and subtracted from Position, so Position marks the
                // texture's center point, not its corner. For Position (100,50), Scale 2, Center
                // (16,8) and a 32x16 frame, the rectangle is X 68, Y 34, width 64, height 32. The
                // int casts truncate fractions. The getter reads MyTexture, so a texture must be
                // assigned before it is called.
                return new Rectangle((int)(Position.X - Scale * MyTexture.Center.X), (int)(Position.Y - Scale * MyTexture.Center.Y), (int)(Scale * MyTexture.FrameWidth), (int)(Scale * MyTexture.FrameHeight));
            }

        }
        [Category("Textura")]
        [Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public virtual string ObiectTexture
        {
            get
            {
                // With no texture assigned, the getter returns a fixed placeholder string instead
                // of a key.
                if (MyTexture != null)
                {
                    return MyTexture.Key;
                }
                else
                {
                    return "BrakTextury";
                }
                
            }
            set
            {
                try
                {
                    // Any exception from Load is caught and ignored, so an unknown key leaves the
                    // current texture in place.
                    GameTexture metru = GameServices.StaticMemory.Load<GameTexture>(value);
                    MyTexture = metru;
                }
                catch
                {
                }
            }
        }

        [Category("Efekty tego obiektu")]
        [Description("True - obiekt obraca sie zgodnie z ustawiona Rotacja")]
        public bool IsMovAble
        {
            get { return ismovable; }
            set { ismovable = value; }
        }
        [Category("Efekty tego obiektu")]
        [Description("Obraca obiekt o odpowiedni kont ( Radiany )")]
        public float Rotation
        {
            // Rotation reads and writes myrotation.
            get { return myrotation; }
            set { myrotation = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Update obiektu
        /// </summary>
        /// <param name="time"></param>
        /// <param name="parametr"></param>
        public abstract void Update(MyGameTime time, bool parametr);

        /// <summary>
        /// Draw Obiektu
        /// </summary>
        /// <param name="time"></param>
        public abstract void Draw(MyGameTime time);

        /// <summary>
        /// Zmienia parametry obiektu jesli jest to potrzebne
        /// </summary>
        public abstract void ChangeParametrs();
        #endregion
    }
}
