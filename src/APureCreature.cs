using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.ComponentModel;

namespace Cleaner
{
    /// <summary>
    /// Abstrakcyjny Czysty obiekt potwora, spełnijacy wszystkie wymagania
    /// </summary>
    public abstract class APureCreature : ICreature
    {
        #region Parametry Sprite'a

        /// <summary>
        /// Skala obiektu
        /// </summary>
        protected float scale = 1;

        /// <summary>
        /// Dodatkowy parametr
        /// </summary>
        protected float normaljumppower = 0.5f;

        /// <summary>
        /// Dodatkowy parametr
        /// </summary>
        protected float demonjumppower = 0.58f;

        /// <summary>
        /// Parametry dla textury
        /// </summary>
        protected int FrameHeight, FrameWidth;

        /// <summary>
        /// Obszar collidera naszego obiektu
        /// </summary>
        protected Rectangle LocalBound;

        /// <summary>
        /// Srodek obiektu
        /// </summary>
        protected Vector2 FrameCenter;
        #endregion

        #region Zmienne opisujace tego potwora
        
        /// <summary>
        /// Definiuje czy dany obiekt zyje
        /// </summary>
        protected bool isalive;

        /// <summary>
        /// Definiuje posob rysowania tego obiektu
        /// </summary>
        protected SpriteEffects myeffect;

        /// <summary>
        /// Okresla czy ten obiekt jest ukryty przed wzrokiem laczacego
        /// </summary>
        protected bool ishiden;

        /// <summary>
        /// Zmienna ta okresla ze playerk spada w dol po spotkaniu Jumprera
        /// Na podstawie flagi JumperEnabled
        /// </summary>
        protected bool jumperenabled;

        /// <summary>
        /// Okresla rodzaj kolizji z danym obiektem
        /// </summary>
        protected ECollisionType collision;

        /// <summary>
        /// Okresla warstwe wyswietlania
        /// </summary>
        protected int scenelayer;

        /// <summary>
        /// Jakas dodatkowa warstwa
        /// </summary>
        protected byte minilayer;

        /// <summary>
        /// Kolor obiektu
        /// </summary>
        protected Color obiectcolor;

        /// <summary>
        /// Obecna pozycja obiektu
        /// </summary>
        protected Vector2 position;
        #endregion

        #region Zmiennne dla animacji itp ktore definiuja tego potwora
        /// <summary>
        /// Animacja obiektu
        /// </summary>
        protected Animation runanimation;

        /// <summary>
        /// Animacja giniecia potwora
        /// </summary>
        protected Animation dieanimation;

        /// <summary>
        /// Animacja stania potwora
        /// </summary>
        protected Animation stayanimation;

        /// <summary>
        /// Player odtwarzajacy animacje
        /// </summary>
        protected AnimationPlayer AniPlayer;
        #endregion

        #region Specyficzne zmienne dla potworow
       
        /// <summary>
        /// Poczatkowa pozycja - startup
        /// </summary>
        protected Vector2 StartupPosition;

        /// <summary>
        /// Domyslny status
        /// </summary>
        protected SpriteEffects CreatureSide;

        /// <summary>
        /// Wielkosc obszaru w jakim ma sie poruszac potwor - od -1do1
        /// </summary>
        protected float Direction;

        /// <summary>
        /// Szybkosc potwora
        /// </summary>
        protected float velocity;

        /// <summary>
        /// Zasieg poruszania sie potwora
        /// </summary>
        protected float range;

        /// <summary>
        /// Czas spawnu poturora
        /// </summary>
        protected UnitRange respawntime;

        /// <summary>
        /// Czas w jakim stoi w miejscu potwor
        /// </summary>
        UnitRange staytime;

        /// <summary>
        /// Czas biegacza
        /// </summary>
        UnitRange runtime;

        /// <summary>
        /// Obecny czas stania
        /// </summary>
        protected float CurrentStayTime;

        /// <summary>
        /// Obecny czas biegacza
        /// </summary>
        protected float CurrentRunTime;

        /// <summary>
        /// Informacje czy potwur wlasnie ginie czy nie
        /// </summary>
        protected bool ImDying;

        /// <summary>
        ///  Obecny czas
        /// </summary>
        protected float CurrentTime;

        /// <summary>
        ///  Obecny czas respawnu
        /// </summary>
        protected float CurrentRespawnTime;

        /// <summary>
        /// Tryb przez jaki reguluje sie dzialanie danego potwora
        /// </summary>
        protected ECreature Mode;
        #endregion

        #region Update i Draw
        /// <summary>
        /// Abstrakcyjna metola updatu. Musi byc implementowana przez kazda specyficzna klase
        /// </summary>
        public abstract void Update(MyGameTime time, bool parametr);

        /// <summary>
        /// Description for Draw
        /// </summary>
        public abstract void Draw(MyGameTime time);
        #endregion

        #region IObiect parametry

        /// <summary>
        /// Fizyczne Wspolzedne obiektu - specyficzne dla kolizji
        /// </summary>
        [Description("Zeczywisty obszar kolizyjny tego Obiektu ")]
        [Category("Typ kolizji jaki posiada ten obiekt")]
        public virtual Rectangle BoundingRectangle
        {
            // Collision box in world pixels: the local collider offset and size are scaled around
            // the frame centre.
            get
            {
                // Example: Position (100,200), scale 2, FrameCenter (16,16) and LocalBound
                // (4,2,24,28) give Rectangle(76,172,48,56). Ceiling rounds fractional edges up.
                int _X = (int)System.Math.Ceiling(Position.X - scale * FrameCenter.X + scale * LocalBound.X);
                int _Y = (int)System.Math.Ceiling(Position.Y - scale * FrameCenter.Y + scale * LocalBound.Y);
                return new Rectangle(
                   _X, _Y,
                   (int)System.Math.Ceiling(scale * LocalBound.Width),
                   (int)System.Math.Ceiling(scale * LocalBound.Height));
            }
        }

        /// <summary>
        /// Okresla czy ten obiekt zyje czy nie
        /// </summary>
        [Description("TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony")]
        [Category("Efekty tego obiektu")]
        public bool IsAlive { get { return isalive; } set { isalive = value; } }

        /// <summary>
        /// Definiuje posob rysowania tego obiektu
        /// </summary>
        [Category("Efekty tego obiektu")]
        [Description("Okresla jak wyswietlany jest ten obiekt")]
        public SpriteEffects MyEffect { get { return myeffect; } set { myeffect = value; } }

        /// <summary>
        /// Okresla czy ten obiekt jest ukryty przed wzrokiem laczacego
        /// Wszystkie ukrytwe obiekty nie klikalne
        /// </summary>
        [Description("Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty")]
        [Category("Efekty tego obiektu")]
        public bool IsHiden { get { return ishiden; } set { ishiden = value; } }

        /// <summary>
        /// Zmienna ta okresla ze playerk spada w dol po spotkaniu Jumprera
        /// Na podstawie flagi JumperEnabled
        /// TRUE - obiekt jest jump
        /// False - obiekt nie ma moznosci uzyc jump
        /// </summary>
        [Description("Ta zmienna powoduje ze Player spada w dol ze skalek")]
        [Category("Efekty tego obiektu")]
        public bool JumperEnabled { get { return jumperenabled; } set { jumperenabled = value; } }

        /// <summary>
        /// Definiuje obszar najblizszego rectabgle 
        /// dla kolizji z innymi obiektami
        /// </summary>
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        [Category("Wspolzedne Obiektu")]
        public virtual Rectangle RectArea { get { return Rectangle.Empty; } }

        /// <summary>
        /// Definiuje Okresla nalezy do niej wyswietlana textura
        /// </summary>
        [Description("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
        [Category("Typ kolizji jaki posiada ten obiekt")]
        public ECollisionType Collision { get { return collision; } set { collision = value; } }

        /// <summary>
        /// Definiuje Okresla nalezy do niej wyswietlana textura
        /// </summary>
        [Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        [Category("Warstwa ( layer ) - warstwa wyswietlania")]
        public int SceneLayer
        {
            get { return scenelayer; }
            // The layer is clamped to 0..11. A value of 15 is stored as 11 and -3 is stored as 0.
            set
            {
                scenelayer = value;
                // The upper limit here is 11, not the 9 stated in the description.
                if (scenelayer > 11)
                    scenelayer = 11;
                if (scenelayer < 0)
                    scenelayer = 0;
            }
        }

        /// <summary>
        /// Okresla nalezy do niej wyswietlana textura imaginary
        /// </summary>
        [Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        public byte MiniLayer { get { return minilayer; } set { minilayer = value; } }

        /// <summary>
        /// Kolor obiektu opisywany modulo za pomoca KOloru
        /// </summary>
        [Description("Kolor przez jaki bedzie mnozony kolor Textury")]
        [Category("Efekty tego obiektu")]
        public Color ObiectColor { get { return obiectcolor; } set { obiectcolor = value; } }

        /// <summary>
        /// Skala obiektu opisywany
        /// </summary>
        [Description("Okresla skale tego obiektu")]
        [Category("Efekty tego obiektu")]
        public float Scale { get { return scale; } set { scale = value; } }


        /// <summary>
        /// Pozycja obiektu / bohatera
        /// </summary>
        [Description("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery ")]
        [Category("Wspolzedne Obiektu")]
        public Vector2 Position { get { return position; } set { position = value; } }

        #endregion

        #region IPureCreature

        /// <summary>
        /// Animacja chodzenia
        /// </summary>
        [Description("textura chodzenia")]
        [Category("Textura")]
        public Animation RunAnimation { get { return runanimation; } set { runanimation = value; } }

        /// <summary>
        /// Animacja worgu
        /// </summary>
        [Description("textura giniecia")]
        [Category("Textura")]
        public Animation DieAnimation { get { return dieanimation; } set { dieanimation = value; } }

        /// <summary>
        /// Animacja stania potwora
        /// </summary>
        [Description("textura stania w miejscu")]
        [Category("Textura")]
        public Animation StayAnimation { get { return stayanimation; } set { stayanimation = value; } }

        /// <summary>
        /// Sczyblosc 
        /// </summary>
        [Description("Szybkosc poruszania sie potwora")]
        [Category("Zasieg Szybkosc")]
        public float Velocity { get { return velocity; } set { velocity = value; } }

        /// <summary>
        /// Zasieg poruszania sie potwora
        /// </summary>
        [Description("Zasieg poruszania sie potwora ( w jednostkach )")]
        [Category("Zasieg Szybkosc")]
        public float Range { get { return range; } set { range = value; } }

        /// <summary>
        /// Czas spawnu
        /// </summary>
        [Description("Czas po jakim potwor sie zrespawnuje")]
        [Category("Zasieg Szybkosc")]
        public UnitRange RespawnTime { get { return respawntime; } set { respawntime = value; } }

        /// <summary>
        /// Czas jaki stoi w miejscu
        /// </summary>
        [Description("Czas jaki potwor stoi w miejscu")]
        [Category("Zasieg Szybkosc")]
        public UnitRange StayTime { get { return staytime; } set { staytime = value; } }

        /// <summary>
        /// Czas w jakim potwor chodzi
        /// </summary>
        [Description("Czas w jakim potwor sobie chodzi")]
        [Category("Zasieg Szybkosc")]
        public UnitRange RunTime { get { return runtime; } set { runtime = value; } }

        /// <summary>
        /// Sila wybicia pzrez playera zwyklego
        /// </summary>
        [Category("Zasieg Szybkosc")]
        [Description("Sila wybicia normalnego playera")]
        public float NormalJumpPower { get { return normaljumppower; } set { normaljumppower = value; } }

        /// <summary>
        /// Sila wybicia pzrez playera demonicznego
        /// </summary>
        [Description("Sila wybicia demonicznego playera")]
        [Category("Zasieg Szybkosc")]
        public float DemonJumpPower { get { return demonjumppower; } set { demonjumppower = value; } }
        #endregion

        #region ICollideble Area
        /// <summary>
        /// Metoda sprawdzajaca czy nastapila dana kolizja
        /// </summary>
        public abstract bool CollisionDetect(ICollidableObiect _Collider);

        /// <summary>
        /// Metoda okreslajame co sie ma stac w razie danej kolizji
        /// </summary>
        public abstract void CollisionAct(ECollisionType _Collision, Vector2 _Depth);
        #endregion

        #region Funkcje pozostale 
        /// <summary>
        /// Ta funkcja zmienia parametry obiektu
        /// </summary>
         public abstract void ChangeParametrs();
        #endregion

        #region IRestart
        /// <summary>
        /// Sluzy do restartowania danego elemntu
        /// </summary>
        public abstract void RestartElement();
        #endregion

    }
}
