/*
 * Defines data for recording movement along the X and Y axes and an abstract base for recordable
 * creatures. RecordParametrs holds the position, direction and velocity to record, plus per-axis
 * flags. ARecorderCreature holds drawing, layer, collision and movement state and derives its
 * collision rectangle from position and frame data. It leaves updating, drawing, collision
 * handling and the record and playback controls to derived classes. Category and Description
 * attributes group and label the properties in a property grid.
 */
using System.Collections.Generic;
using System.ComponentModel;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class RecordParametrs
    {
        #region Wlasciwosci
        // Jest to ogolny mechanizm, ktory monitoruje oraz nagrywa wszelkie dane
        // z Ox i Oy. Opcje wyboru nagrywanych danych Ox lub Oy
        // sa za posrednictwem OxMode i OyMode
        //*************************************
        public bool OxMode;
        /// <summary>
        /// Only the Y axis is selected by default; OxMode starts false.
        /// </summary>
        public bool OyMode = true;
        /// <summary>
        /// OrginalPosition is not set by the constructor and stays Vector2.Zero until assigned.
        /// </summary>
        public Vector2 OrginalPosition { get; set; }
        public Vector2 RecordPosition { get; set; }
        public Vector2 RecordDirection { get; set; }
        public Vector2 RecordVelocity { get; set; }
        #endregion
        #region CzyNagrywac
        //**************************************
        //Metoda Tworzenia
        //**************************************
        public RecordParametrs(Vector2 _Position, Vector2 _Direction, Vector2 _Velocity)
        {
            // The constructor copies the three vectors, and both axis flags keep their defaults
            // (Ox off, Oy on) until SetOxMode or SetOyMode changes them.
            RecordPosition = _Position;
            RecordDirection = _Direction;
            RecordVelocity = _Velocity;
        }

        //**************************************
        //Czy nagrywac OxMode
        //**************************************
        public void SetOxMode(bool _mode)
        {
            OxMode = _mode;
        }

        //***************************************
        // CzyNagrywac OyMode
        //***************************************
        public void SetOyMode(bool _mode)
        {
            OyMode = _mode;
        }
    #endregion
    }

    public abstract class ARecorderCreature : IRecorder
    {

        protected int FrameHeight;
        protected int FrameWidth;
        protected Rectangle LocalBound;
        protected Vector2 FrameCenter;
        protected bool isalive;
        protected SpriteEffects myeffect;
        protected bool ishiden;
        protected ECollisionType collision;
        protected int scenelayer;
        protected byte minilayer;

        protected Color obiectcolor;

        protected Vector2 position;
        //***********
        //GHost
        //***********
        protected ERecordMode recordmode;
        protected Animation myanimation;
        protected AnimationPlayer AniPlayer;

        //MOVEMENT
        protected Vector2 StartupPosition;
        protected Vector2 direction;
        protected Vector2 velocity;

        //******
        //MISC
        //******
        protected bool ImDying;
        /// <summary>
        /// ImDying, CurrentTime and StartupPosition have no public accessor, so only derived
        /// classes read or change them.
        /// </summary>
        protected  float CurrentTime;

        /// <summary>
        /// The collision rectangle is LocalBound placed relative to the frame's top-left corner,
        /// which sits at Position minus FrameCenter. Example: Position (100, 200), FrameCenter (16,
        /// 16) and LocalBound (4, 2, 24, 28) give (88, 186, 24, 28). Coordinates are truncated to
        /// int, and the property is virtual so a derived class can replace it.
        /// </summary>
        [Category("Typ kolizji jaki posiada ten obiekt")]
        [Description("Zeczywisty obszar kolizyjny tego Obiektu ")]
        virtual public Rectangle BoundingRectangle  //Wyliczamy faktozyczna pozycje
        {
            get
            {
                int _w = (int)(Position.X - FrameCenter.X + LocalBound.X);
                int _h = (int)(Position.Y - FrameCenter.Y + LocalBound.Y);

                return new Rectangle(_w, _h, LocalBound.Width, LocalBound.Height);
            }
        }

        [Category("Efekty tego obiektu")]
        [Description("TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony")]
        public bool IsAlive { get { return isalive; } set { isalive = value; } }
        [Description("Okresla jak wyswietlany jest ten obiekt")]
        [Category("Efekty tego obiektu")]
        public SpriteEffects MyEffect { get { return myeffect; } set { myeffect = value; } }
        [Description("Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty")]
        [Category("Efekty tego obiektu")]
        public bool IsHiden { get { return ishiden; } set { ishiden = value; } }
        [Description("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
        [Category("Typ kolizji jaki posiada ten obiekt")]
        public ECollisionType Collision { get { return collision; } set { collision = value; } }
        /// <summary>
        /// Returns Rectangle.Empty unless a derived class overrides it.
        /// </summary>
        [Category("Wspolzedne Obiektu")]
        [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
        virtual public Rectangle RectArea { get { return Rectangle.Empty; } }
        /// <summary>
        /// Any value is clamped into 0..11 when set: 15 is stored as 11 and -3 as 0.
        /// </summary>
        [Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        [Category("Warstwa ( layer ) - warstwa wyswietlania")]
        public int SceneLayer
        {
            get { return scenelayer; }
            set
            {
                scenelayer = value;
                if (scenelayer > 11)
                {
                    scenelayer = 11;
                }
                if (scenelayer < 0)
                {
                    scenelayer = 0;
                }
            }
        }
        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        [Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
        public byte MiniLayer { get { return minilayer; } set { minilayer = value; } }
        [Category("Efekty tego obiektu")]
        [Description("Kolor przez jaki bedzie mnozony kolor Textury")]
        public Color ObiectColor { get { return obiectcolor; } set { obiectcolor = value; } }
        [Description("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery ")]
        [Category("Wspolzedne Obiektu")]
        public Vector2 Position { get { return position; } set { position = value; } }

        /// <summary>
        /// ObiectPatch and RecParametrs are auto-properties that start null; nothing in this class
        /// creates them.
        /// </summary>
        [Category("Zasieg Szybkosc")]
        [Description("Ilosc nagranych pozycji tego obiektu")]
        public List<RecordUnit> ObiectPatch { get; set; }

        public ERecordMode RecordMode { get { return recordmode; } set { recordmode = value; } }        

        public RecordParametrs RecParametrs { get; set; }


        [Description("textura stania w miejscu")]
        [Category("Textura")]
        public Animation MyAnimation { get { return myanimation; } set { myanimation = value; } }       
        [Category("Zasieg Szybkosc")]
        [Description("Kierunek poruszania sie potwora")]
        public Vector2 Direction { get { return direction; } set { direction = value; } }
        [Category("Zasieg Szybkosc")]
        [Description("Szybkosc poruszania sie potwora")]
        public Vector2 Velocity { get { return velocity; } set { velocity = value; } }

        /// <summary>
        /// None of the abstract members below has base behaviour. Every concrete recorder must
        /// supply update, draw, collision detection and response, parameter change, restart, and
        /// the five record and playback controls.
        /// </summary>
        abstract public void Update(MyGameTime time, bool parametr);
        abstract public void Draw(MyGameTime time);
        abstract public bool CollisionDetect(ICollidableObiect _Collider);
        abstract public void CollisionAct(ECollisionType _Collision, Vector2 _Depth);
        abstract public void ChangeParametrs();
        abstract public void RestartElement();

        abstract public void Record();
        abstract public void Pause();
        abstract public void Play();
        abstract public void Resume();
        abstract public void Stop();
        //***********************
    }
}
