/*
 * Base class for on-screen interface objects. It keeps texture, scale, position, layer, tint,
 * owning form, identifier and visibility flags behind properties, and each subclass supplies
 * Update, Draw and ChangeParametrs. The Description and Category attributes are
 * System.ComponentModel metadata, which designers such as the WinForms PropertyGrid read to label
 * and group these properties. RectArea is computed again on every read from Position, Scale and
 * MyTexture, so it follows any change to them. ObiectTexture lets a texture key typed as text
 * replace MyTexture through GameServices.StaticMemory.
 */
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public abstract class AInteraction : IInteraction
    {
        [System.ComponentModel.DescriptionAttribute("Jest to nazwa textury jaka uzywa ten obiekt"), System.ComponentModel.Category("Textura")  ]
        public GameTexture MyTexture
        {
            get { return this.mytexture; }
            set { this.mytexture = value; }
        }
        [System.ComponentModel.DescriptionAttribute("Okresla skale tego obiektu. 1 -skal = 100%"), System.ComponentModel.Category("Efekty tego obiektu")]
        public float Scale
        {
            get { return this.scale; }
            set { this.scale = value; }
        }
        [System.ComponentModel.DescriptionAttribute("Okresla pozycje wyswietlania textury na ekranie"), System.ComponentModel.Category("Wspolzedne textury")]
        public virtual Vector2 Position
        {
            get { return this.position; }
            set { this.position = value; }
        }
        [System.ComponentModel.DescriptionAttribute("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9"), System.ComponentModel.Category("Warstwa ( layer ) - warstwa wyswietlania")]
        public virtual int SceneLayer
        {
            get { return this.scenelayer; }
            // The value is stored first and then clamped to the range 0 to 11. Setting 15 stores
            // 11 and setting -3 stores 0. The field never keeps an out-of-range value once this
            // setter returns.
            set {   this.scenelayer = value;
                    if (scenelayer > 11) scenelayer = 11;
                    if (scenelayer < 0) scenelayer = 0;
            }
        }
        [System.ComponentModel.DescriptionAttribute("Dodatkowa warstwa ( nie uzywana tutaj )"), System.ComponentModel.Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        public byte MiniLayer
        {
            get { return this.minilayer; }
            set { this.minilayer = value; }
        }
        [System.ComponentModel.DescriptionAttribute("Kolor przez jaki bedzie mnozony kolor Textury"), System.ComponentModel.Category("Efekty tego obiektu")]
        public Color ObiectColor
        {
            get { return this.obiectcolor; }
            set { this.obiectcolor = value; }
        }
        [System.ComponentModel.DescriptionAttribute("Faktyczny obszar jaki zajmuje ten obiekt "), System.ComponentModel.Category("Wspolzedne textury")]
        public virtual Rectangle RectArea
        {
            get
            {
                // Position is taken as the scaled texture centre. With Position (100,50), Scale 2,
                // Center (16,8) and a 32x16 frame, the result is X 100-32=68, Y 50-16=34, width 64
                // and height 32. The int casts truncate toward zero, and MyTexture must be
                // non-null for this to evaluate.
                return new Rectangle(
                                    (int)(Position.X - (Scale * MyTexture.Center.X)),
                                    (int)(Position.Y - (Scale * MyTexture.Center.Y)),
                                    (int)(Scale * MyTexture.FrameWidth),
                                    (int)(Scale * MyTexture.FrameHeight)
                                    );
            }
        }
        [System.ComponentModel.DescriptionAttribute("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury"), System.ComponentModel.Category("Textura")  ]
        public virtual string ObiectTexture
        {
            // With no texture assigned, this returns the fixed text "BrakTextury" instead of a
            // key.
            get { if (MyTexture != null) return MyTexture.Key; else return "BrakTextury"; }
            // Any exception from Load is swallowed before the assignment happens, so an unknown
            // key leaves MyTexture as it was.
            set { try { MyTexture = GameServices.StaticMemory.Load<GameTexture>(value); } catch { } }
        }
        [System.ComponentModel.DescriptionAttribute("Okresla forme do jakiej nalzezy przycisk"), System.ComponentModel.Category("Efekty tego obiektu")]
        public virtual OvnerForm MyForm
        {
            get { return myform; }
            set { myform = value; }
        }
        [System.ComponentModel.DescriptionAttribute ("Identyfikator obiektu ( moze byc uzywany do podjecia pewnej akcji )"),System.ComponentModel.Category ("Efekty tego obiektu")]
        public int MyNumber
        {
            get { return mynumber; }
            set { mynumber = value; }
        }
        [System.ComponentModel.Description("False - przycisk nie ejst wyswietlany wogule"), System.ComponentModel.Category("Efekty tego obiektu")]
        public virtual bool IsVisible
        {
            get { return isvisible; }
            set { isvisible = value; }
        }
        [System.ComponentModel.DescriptionAttribute("Okresla czy przycisk jest Virtualny czy tez wyswietlany na interface"), System.ComponentModel.Category("Efekty tego obiektu")]
        public virtual bool IsVirtual
        {
            get { return isvirtual; }
            set { isvirtual = value; }
        }


        /// <summary>
        /// The fields are protected, so subclasses can write them directly and skip the setters,
        /// including the clamp in SceneLayer.
        /// </summary>
        protected GameTexture mytexture;
        protected float scale;
        protected Vector2 position;
        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        protected OvnerForm myform;
        protected int mynumber;
        protected bool isvisible;
        protected bool isvirtual;    

        /// <summary>
        /// Each subclass decides what the bool argument means.
        /// </summary>
        public abstract void Update(MyGameTime time,bool parametr);
        public abstract void Draw(MyGameTime time);
        public abstract void ChangeParametrs();
    }
}
