/*
 * Runs a one-shot full-screen pulse: SetWorld arms it, Update advances its scale and rotation on
 * each call, and Draw renders a texture at the centre of the virtual resolution, tinted by
 * ObiectColor faded in proportion to the scale. While it is active, Update registers the effect
 * with the scene. Once the scale shrinks below 0.01 the effect switches itself off, and CanReload
 * lets SetWorld start it again. Drawing ignores the camera, so Position is a screen coordinate.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class WorldEffect : IDrawAbleComponent, IUpdatable, ICloneable
    {
        #region Constants
        public const string ThisObiectGroup = "Special";
        public const string ThisClassName = "WorldEffect";
        public const int ThisID = 6;
        #endregion
        #region Private
        private float UpTime = 1f;
        /// <summary>
        /// Per-update scale step; the shrinking phase subtracts twice this value. RotarionUp is
        /// added while growing and subtracted while shrinking.
        /// </summary>
        private float ScaleUp = 0.72f;
        private float RotarionUp = 0.3f;
        /// <summary>
        /// False while the growth phase runs and true again when the effect finishes; SetWorld does
        /// nothing while it is false.
        /// </summary>
        public bool CanReload = true;
       #endregion
        #region Interfeice
        /// <summary>
	    /// Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9
	    /// </summary>
        [Category("Warstwa ( layer ) - warstwa wyswietlania"), Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        public int SceneLayer
        {
            get
            {
                return scenelayer;
            }
            set
            {
                // Values are clamped to 0..11, so 15 becomes 11 and -3 becomes 0.
                scenelayer = value;
                // kontrola wartosci
                if (scenelayer > 11)
                    scenelayer = 11;
                if (scenelayer < 0)
                    scenelayer = 0;
            }
        }
        
        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania"), Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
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
            set
            {
                obiectcolor = value;
            }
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

        [Category("Textura"), Description("Jest to nazwa textury jaka uzywa ten obiekt")]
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

        /// <summary>
        /// Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury
        /// </summary>
        [Category("Textura"), Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public virtual string ObiectTexture
        {
            get
            {
                if (this.MyTexture != null)
                    return MyTexture.Key;
                else
                    return "BrakTextury";
            }
            set
            {
                // If the key fails to load, the exception is swallowed and the previous texture is
                // kept, because the assignment never runs.
                try
                {
                    // zmienia aktualna textye
                    this.MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch
                {
                    // w razie exceptiona, zapobiegnij blocowaniu programu
                }
            }
        }        

        /// <summary>
        /// Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name 
        { get; set; } 

        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [Category("Informacje o Obiekcie"), Description( "Grupa do jakiej nalzey ten Obiekt" )]
        public string Group 
        {
            get { return ThisObiectGroup; }
        }
        
        /// <summary>
        /// Nazwa klasy i jednoczescie identyfikator obiektu
        /// </summary>
        [Category("Informacje o Obiekcie"), Description( "Nazwa klasy i jednoczescie identyfikator obiektu" )]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        
        /// <summary>
        /// Unikalny numer Obiektu
        /// </summary>
        [Category("Informacje o Obiekcie"), Description("Unikalny numer Obiektu")]
        public int ID 
        { 
            get { return ThisID; }
        } 

        /// <summary>
	    /// Faktyczny obszar jaki zajmuje ten obiekt 
	    /// </summary>
        [Category("Wspolzedne Obiektu"), Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public virtual Rectangle RectArea
        {
            get 
            { 
                // Always empty; the effect reports no area.
                return Rectangle.Empty; 
            }
        }
  
        public bool IsActive
        {
            get { return isactive; }
            set { isactive = value; }
        }

        // obiekt jest aktywny
        private bool isactive;

        /// <summary>
        /// Tryb w jakim jest efekt
        /// </summary>
        public ECurrentWorld Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        // tryb tego efektu
        private ECurrentWorld mode;
        #endregion
        #region Public
         /// <summary>
        /// Konstruktor efektu tutaj ma ustawiac parametry wstepne
        /// </summary>
        public WorldEffect(Level _l)
        {
            // Sets a 70% black tint on layer 9 at the centre of the virtual resolution and loads
            // the texture; the effect stays inactive until SetWorld.
            level = _l;
            // ustaw warstwe 
            this.SceneLayer = 9;
            // maly efekt trasparentusu
            ObiectColor = Color.Black * 0.7f;
            Position = new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Particles.wind4");
            li = new Light("Effects.light_09", true, Color.White, 1f, Vector2.Zero);
        }
        private Light li;
        #endregion

        #region IDrawAbleComponent Members

        // data
        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        protected Vector2 position;
        protected GameTexture mytexture;

        #endregion
        #region Public
        // odwolanie do mapa
        public Level level;
        // czy ma rosnac
        private bool IsUp;
        // czas trwania
        private float CurrentTime;

        private float Scale;
        private float Rotation;
        #endregion
        /// <summary>
        /// Aktualizacja efektu
        /// </summary>
        /// <param name="time">czas gry</param>
        public void Update(MyGameTime time, bool parametr)
        {
            // Inactive effects are neither advanced nor registered with the scene.
            if (!IsActive)
                return;
            if (IsUp == true)
            {
                // SetWorld starts Scale at 21, so the first update already lifts it to 21.72,
                // above 20, and switches to shrinking; the growth phase lasts a single update.
                Scale += ScaleUp;
                Rotation += RotarionUp;
                CanReload = false;
                if (Scale > 20f)
                    IsUp = false;
            }
            else
            {
                // Shrinking by 1.44 per update from 21.72 reaches 0.12 after 15 updates and drops
                // below 0.01 on the 16th, which ends the effect; Scale finishes negative, but Draw
                // returns early once the effect is inactive.
                Scale -= ScaleUp * 2f;
                Rotation -= RotarionUp;

                if (Scale < 0.01f)
                {
                    CanReload = true;
                    IsActive = false;
                }
            }
           
            Scene.AddObject(this);
        }

        public void Draw(MyGameTime time)
        {
            if (!IsActive)
                return;
            // Fade is Scale divided by the peak value 20, so the tint fades together with the
            // texture's size; at Scale 10 the colour is multiplied by 0.5, and at 21.72 the factor
            // is slightly above 1.
            float Fade = Scale / 20f;

            // Drawn at Position without subtracting Camera.World, rotated about the texture
            // centre.
            GameServices.Sprite.Draw(
            // textura
           MyTexture.Texture,
            // pozycja
            Position,
            // prostokat zrodlowy na spricie
            null,
            // Color 
            ObiectColor * Fade,
            // Rotation angle in radians
            Rotation,
            // Sprite texture origin
            MyTexture.Center,
            // Scalling of the sprite
            Scale,
            // Effects
            SpriteEffects.None,
            // 0 - warstawa - informacyjnie 
	        0f);
        }

        #region IObiect Members

        public void ChangeParametrs() 
        {
        }
        #endregion

        #region Public
            // Zacznij ronisic
        public void SetWorld(ECurrentWorld _Mode)
        {
            // Calls are ignored during the growth phase. CanReload is cleared only by Update, so a
            // second call made before the next update restarts the effect.
            if (!CanReload)
                return;

            CurrentTime = 0;
            // idzie w gore
            IsUp = true;
            // ustaw aktalny world
            Mode = _Mode;
            // ustaw jako aktywny
            IsActive = true;
            Scale = 21;
            Rotation = 0;
        }
        #endregion

        public object Clone()
        {
            // The constructor already loads the texture and sets the tint and centre position; the
            // copied fields then override them. Animation state is not copied, so the clone starts
            // inactive.
            WorldEffect efect = new WorldEffect(level);
            // textura niezmienna
            efect.MyTexture = MyTexture;
            
            // nazwa
            efect.Name = Name;
            // pozycja zmienna
            efect.Position = Position;
            // warstwa
            efect.SceneLayer =SceneLayer;
            efect.ObiectColor = ObiectColor;
            // zwroc efekt
            return efect;
        }
    }
}
