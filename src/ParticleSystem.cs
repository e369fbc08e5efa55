using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Abstract particle class to build particle system for objects
    /// </summary>
    public abstract class ParticleSystem : IParticleSystem, IDrawAbleComponent
    {
        #region Fileds Decleration
        // Variables
        protected Vector2 position; // fields
        /// <summary>
        /// Fields back the editor-visible properties below; nothing here checks value ranges.
        /// </summary>
        protected GameTexture mytexture;
        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        protected bool isactive;
        /// <summary>
        /// Derived systems may use this field alongside particlesnumber; this base class never
        /// reads or writes it.
        /// </summary>
        protected int OldNumber;
        protected int particlesnumber;

        protected UnitRange myrotation;
        protected UnitRange lifetime;
        protected UnitRange velocity;
        protected UnitRange scale;
        protected UnitRange radians;
        protected UnitRange accelerationx;
        protected UnitRange accelerationy;
        /// <summary>
        /// Set only through SetBlend or the BlendMode setter; it stays null until one of them runs.
        /// </summary>
        protected BlendState blendmode;
        protected UnitRange rangex;
        protected UnitRange rangey;
        public Particle[] Particles;
        protected EBlendState blend;
        protected bool alphamode;
        #endregion
        #region Class Properties
        /// <summary>
        /// Position of the object
        /// </summary>
        [Category("Pozycja Obiektu")]
        [Description("Okresla na jakiej pozycji znajduje sie ten obiekt")]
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
        /// <summary>
        /// Texure of the object
        /// </summary>
        [Description("Aktualnie ustawiona textura")]
        [Category("Textura")]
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
        /// Layer on whitch object drawn ( if adprupit setup this objet will be drawn before other ) 
        /// </summary>
        [Category("Warstwy Rysowania")]
        [Description("Okresla na jakiej warstwie edzie rysowany ten obiekt")]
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
        /// <summary>
        /// Additional layer number ( not used here )
        /// </summary>
        [Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
        [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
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
        /// <summary>
        /// Area for editor define by clicking on object ( make able editor to mark obiect )
        /// </summary>
        [Description("Okresla obszar dla Edytora ( dzieki niemu edytor moze zazbaczac ten obiekt )")]
        [Category("Pozycja Obiektu")]
        public virtual Rectangle RectArea
        {
            get
            {
                // Editor click area: a fixed 40x40 square centred on Position, e.g. (100,100)
                // gives (80,80,40,40).
                return new Rectangle((int)(Position.X - 20), (int)(Position.Y - 20), 40, 40);
            }
        }
        /// <summary>
        /// Processable area for particle, 1000x1000 around the position where particles are spawning
        /// </summary>
        [Category("Pozycja Obiektu")]
        [Description("Przewidywalny obszar tej particli - 200x200")]
        public virtual Rectangle ParticleArea
        {
            get
            {
                // A fixed 1000x1000 box centred on Position, e.g. (600,600) gives
                // (100,100,1000,1000).
                return new Rectangle((int)(Position.X - 500), (int)(Position.Y - 500), 1000, 1000);
            }
        }
        /// <summary>
        /// Color on whitch object is drawn
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Okresla kolor na jaki bedzie nazrysowany ten obiekt")]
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
        /// <summary>
        /// Determina if object is shown
        /// </summary>
        [Description("TRUE - obiekt ten jest aktywny")]
        [Category("Efekty obiektu")]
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
        /// <summary>
        /// This number determines how many particle system may consist
        /// </summary>
        [Description("Okresla z ilu czasteczek zbudowany jest system particli")]
        [Category("Efekty obiektu")]
        public int ParticlesNumber
        {
            get
            {
                return particlesnumber;
            }
            set
            {
                // Only the stored count changes; the Particles array is not resized here.
                particlesnumber = value;
            }
        }
        /// <summary>
        /// 0 - 360 to define rotation of the object. Min and max value are ranging for it. Once of the particle randomly shoosing the speed of rotation from min-max
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Min i Max - okresla zasieg losowania pomiedzy rotacja ( szybkosc obracania sie particli )")]
        public UnitRange Rotation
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
        /// <summary>
        /// Determines min and max time ( in second ) of particle life
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Losowany czas zycia ( w Sekundach)")]
        public UnitRange LifeTime
        {
            get
            {
                return lifetime;
            }
            set
            {
                lifetime = value;
            }
        }
        /// <summary>
        /// Determines the velocity of the particle
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Okresla Predkosc z jaka moze poruszac sie obiekt")]
        public UnitRange Velocity
        {
            get
            {
                return velocity;
            }
            set
            {
                velocity = value;
            }
        }
        /// <summary>
        /// Determines the scale of the particle
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Okresla wielkosc pojedynczej particli")]
        public UnitRange Scale
        {
            get
            {
                return scale;
            }
            set
            {
                scale = value;
            }
        }
        /// <summary>
        /// Determine where the particle should be drawn ( in amountn of angles ( 0 - 360C )
        /// </summary>
        [Description("Okresla kont gdzie moze padac pojedyncza particle. Kont w stopniach")]
        [Category("Efekty obiektu")]
        public UnitRange Radians
        {
            get
            {
                return radians;
            }
            set
            {
                radians = value;
            }
        }
        /// <summary>
        /// Determine acceleration in X axis
        /// </summary>
        [Description("Dodtkowe przyspieszenie wzgledem osi X")]
        [Category("Efekty obiektu")]
        public UnitRange AccelerationX
        {
            get
            {
                return accelerationx;
            }
            set
            {
                accelerationx = value;
            }
        }
        /// <summary>
        /// Determine acceleration in Y axis
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Dodatkowe przyspieszenie wzgledem osi Y")]
        public UnitRange AccelerationY
        {
            get
            {
                return accelerationy;
            }
            set
            {
                accelerationy = value;
            }
        }
        /// <summary>
        /// Determine the mode of the blending that use while drawing this object
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Aktualnie ustawiony typ Blendingu. Ma wplyw na to jak wyswietlany jest obiekt")]
        public BlendState BlendMode
        {
            get
            {
                return blendmode;
            }
            set
            {
                blendmode = value;
            }
        }
        /// <summary>
        /// Define the range of the particle span from 0.0f. THis one is applayed to X axis 
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Losowy zasieg poczatkowy wzgledem Position X. Czyli offset")]
        public UnitRange RangeX
        {
            get
            {
                return rangex;
            }
            set
            {
                rangex = value;
            }
        }
        /// <summary>
        /// Ofset postion of the new particle for Y axis
        /// </summary>
        [Description("Losowy zasieg wzgledem osi Y. Czyli Offest")]
        [Category("Efekty obiektu")]
        public UnitRange RangeY
        {
            get
            {
                return rangey;
            }
            set
            {
                rangey = value;
            }
        }
        /// <summary>
        /// Variable to determine which blend state to use, simplifies things. USe enum instead of referencing a class.
        /// </summary>
        [Category("Efekty obiektu")]
        [Description("Ustawia blend na wybrany typ Blendingu")]
        public EBlendState Blend
        {
            get { return blend; }
            set
            {
                // The enum is stored first because SetBlend reads it to pick the matching
                // BlendState.
                blend = value;
                // Set blend state to match supplied case.
                SetBlend();
            }
        }
        /// <summary>
        /// Only stored here; the base class does not apply it when drawing.
        /// </summary>
        [Description("Wlacza badz wylacza efekt alpha na tym obiekcie")]
        [Category("Efekty obiektu")]
        public bool AlphaMode
        {
            get { return alphamode; }
            set
            {
                alphamode = value;
            }
        }
        #endregion
        #region Default Methods
        /// <summary>
        /// Default update method for updating the update
        /// </summary>
        /// <param name="time"></param>
        public abstract void Update(MyGameTime time, bool parametr);
        /// <summary>
        /// Default Draw method for drawing of the object
        /// </summary>
        /// <param name="time"></param>
        public abstract void Draw(MyGameTime time);

        public abstract void ChangeParametrs();
        #endregion
        /// <summary>
        /// Maps the enum to the shared XNA BlendState instances; an enum value with no case leaves
        /// BlendMode unchanged.
        /// </summary>
        protected void SetBlend()
        {
            switch (blend)
            {
                case EBlendState.Additive: BlendMode = BlendState.Additive; break;
                case EBlendState.AlphaBlending: BlendMode = BlendState.AlphaBlend; break;
                case EBlendState.NonPremultipled: BlendMode = BlendState.NonPremultiplied; break;
                case EBlendState.Opaque: BlendMode = BlendState.Opaque; break;
            }
        }
    }
}
