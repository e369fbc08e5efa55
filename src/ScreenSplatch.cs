/*
 * A full-screen transition effect. SetmenuMode starts it, and Update then grows and spins the
 * texture at the screen centre until Scale passes 20. At that point it either loads a level or
 * switches GameControl.MenuMode, then shrinks the texture until it vanishes. CanReload blocks new
 * requests from the first growing frame until the shrink finishes. Draw multiplies ObiectColor by
 * Scale / 20, so the overlay fades in as it grows and out as it shrinks.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;//

namespace Cleaner
{
    public class ScreenSplatch : IDrawAbleComponent, ICloneable
    {
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group { get { return ThisObiectGroup; } }
        public const string ThisObiectGroup = "Special";

        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [Category("Informacje o Obiekcie")]
        public string ClassName { get { return ThisClassName; } }
        public const string ThisClassName = "ScreenSplatch";

        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }
        public const int ThisID = 6;

        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }

        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        [Category("Wspolzedne Obiektu")]
        public virtual Rectangle RectArea { get { return Rectangle.Empty; } }


        protected int scenelayer = 0;

        [Category("Warstwa ( layer ) - warstwa wyswietlania")]
        [Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        public int SceneLayer
        {
            get
            {
                return scenelayer;
            }

            set
            {
                scenelayer = value;

                // Values are clamped into 0 to 11, so for example 15 becomes 11 and -2 becomes 0.
                if (scenelayer > 11)
                    scenelayer = 11;

                if (scenelayer < 0)
                    scenelayer = 0;
            }
        }

        protected byte minilayer = 0;

        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        [Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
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

        protected Color obiectcolor;

        [Category("Efekty tego obiektu")]
        [Description("Kolor przez jaki bedzie mnozony kolor Textury")]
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

        protected Vector2 position;

        [Category("Wspolzedne Obiektu")]
        [Description("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery ")]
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
    
        [Category("Textura")]
        [Description("Jest to nazwa textury jaka uzywa ten obiekt")]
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


        [Category("Textura")]
        [Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public virtual string ObiectTexture
        {
            get
            {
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
                // A failed load is swallowed, leaving the previous texture in place.
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch
                {
                   
                }
            }
        }

        //---------------------------------------------//

        private EMenuMode mode = EMenuMode.Menu;
        private float UpTime = 1;

        /// <summary>
        /// Per-frame steps. Growing at 0.6 from 0, Scale first exceeds 20 after 34 updates (34 ×
        /// 0.6 = 20.4). Shrinking at twice that rate takes about 17 more.
        /// </summary>
        private float ScaleUp = 0.6f;
        private float RotarionUp = 0.2f;

        /// <summary>
        /// False from the first growing update until Scale drops below 0.01. While false,
        /// SetmenuMode does nothing.
        /// </summary>
        public bool CanReload = true;
        bool isactive = false;

        private bool IsUp = false;
        private float CurrentTime = 0;
        private float Scale;
        private float Rotation;

        private string LevelName = "";
        private string StartupScreen = "";

        public ScreenSplatch()
        {
            SceneLayer = 10;
            ObiectColor = Color.Black;
            // Centred on the virtual resolution and drawn black on layer 10, near the top of the
            // clamped range.
            Position = new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Effects.pxv_1");
        }

        public bool IsActive
        {
            get
            {
                return isactive;
            }
            set
            {
                isactive = value;
            }
        }

        public EMenuMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }


        public void Update(MyGameTime time,bool parametr)
        {
            //jesli nie jest aktywny nie aktualizuj go
            if (!IsActive)
                return;

            if (IsUp == true)
            {
                // The mouse cursor is hidden on every growing frame of a level-loading transition.
                if (Mode == EMenuMode.LevelLoader)
                {
                    GameMouse.isMouseVisible = false;
                }

                Scale += ScaleUp ;
                Rotation += RotarionUp;

                CanReload = false;

                // IsUp is cleared right after acting, so the level load or menu switch happens
                // once per transition.
                if (Scale > 20)
                {
                    if (Mode == EMenuMode.LevelLoader)
                    {
                        //wlaczanie poziomu
                        GameServices.GameLoader.LoadLevel(LevelName,StartupScreen);
                        IsUp = false;
                    }
                    else
                    {
                        GameControl.MenuMode = Mode;
                        IsUp = false;
                    }
                }
            }
            else
            {
                // The shrink phase also runs after the peak. CanReload and IsActive are reset once
                // Scale drops below 0.01.
                Scale -= ScaleUp * 2;
                Rotation -= RotarionUp ;
          

                if (Scale < 0.01f)
                {
                    CanReload = true;
                    IsActive = false;
                }
            }

            // Hands itself to Scene.AddObject on every active update.
            Scene.AddObject(this);

        }

        public void Draw(MyGameTime time)
        {
            //jesli nie jest aktywna nie rysuj
            if (!IsActive)
                return;

            // sizer runs from 0 up to about 1 at the peak. Multiplying the colour by it scales
            // every channel, including alpha.
            float sizer = Scale / 20;

            GameServices.Sprite.Draw(MyTexture.Texture, Position, null,ObiectColor * sizer,Rotation , MyTexture.Center,Scale,SpriteEffects.None, 0);

        }



        public void ChangeParametrs() {

        }


        /// <summary>
        /// Metoda okreslajaca co ma sie stac gdu uktywujemy wygaszacz
        /// </summary>
        /// <param name="_Mode">Docelowy mod menu</param>
        public void SetmenuMode(EMenuMode _Mode, string _LevelName = "",string _SplashScreen = "")
        {
            // Ignored while a transition is running. CanReload is cleared only inside Update, so
            // two calls before the next Update both apply, and the later one wins.
            if (!CanReload)
                return;

            CurrentTime = 0;
            IsUp = true;
            Mode = _Mode;
            IsActive = true;
            Scale = 0;
            Rotation = 0;
            LevelName = _LevelName;
            StartupScreen = _SplashScreen;
        }

        public object Clone()
        {
            // Copies only display settings. Transition state starts fresh from the constructor,
            // and the constructor's texture is replaced by this one.
            ScreenSplatch _Splatch = new ScreenSplatch();
            _Splatch.MyTexture = MyTexture;
            _Splatch.Name = Name;
            _Splatch.Position = Position;
            _Splatch.SceneLayer = SceneLayer;
            _Splatch.ObiectColor = ObiectColor;

            return _Splatch;
        }
    }
}
