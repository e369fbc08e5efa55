using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Microsoft.Xna.Framework;
namespace Cleaner
{
    /// <summary>
    /// Przelacznik klase abstrakcyjna
    /// </summary>
    [Serializable]
    public abstract class ASwitch : ISwitch
    {
        #region Zmienne chronione
        /// <summary>
        /// Tresc komunikatu przelacznika
        /// </summary>
        protected String message = "";
        /// <summary>
        /// Wysokosc obrazka ( klatki)
        /// </summary>
        protected int FrameHeight;
        /// <summary>
        /// Szerokosc obrazka ( klatki)
        /// </summary>
        protected int FrameWidth;
        /// <summary>
        /// Lokalny obszar kolizyjny Obiektu
        /// </summary>
        protected Rectangle LocalBound;
        /// <summary>
        /// zywy obiekt
        /// </summary>
        protected bool isalive;
        /// <summary>
        /// ukryty obiekt
        /// </summary>
        protected bool ishiden;
        /// <summary>
        /// typ kolizji jaki posiada ten obiekt
        /// </summary>
        protected ECollisionType collision;
        /// <summary>
        /// nummer warstwy wyswietlania
        /// </summary>
        protected int scenelayer;
        /// <summary>
        /// mini warstwa
        /// </summary>
        protected byte minilayer;
        /// <summary>
        /// kolor tego obiektu
        /// </summary>
        protected Color obiectcolor;
        /// <summary>
        /// pozycja tego obiektu
        /// </summary>
        protected Vector2 position;
        /// <summary>
        /// Okresla czy Komunikat przy podejsciu sie wlacza czy nie
        /// </summary>
        protected Boolean messageenabled;
        /// <summary>
        /// Okresla czy przelacznik jest wlaczony czy wylaczony
        /// </summary>
        protected Boolean ison;
        /// <summary>
        /// TRUE - przelacznik zareaguje tylko na jedno przelaczenie
        /// </summary>
        protected Boolean onlyonechange;
        /// <summary>
        /// Ilosc przelaczen tego przelacznika
        /// </summary>
        protected int switchcount;
        /// <summary>
        /// Numer Identyfikacyjny przelacznika
        /// </summary>
        protected int switchnumber;
        /// <summary>
        /// GameTexture ktora jest uzywana przez ten obiekt
        /// </summary>
        protected GameTexture mytexture;
        #endregion
        #region Metody
        /// <summary>
        /// Called once per frame by the scene; the flag's meaning is left to each concrete switch.
        /// </summary>
        public abstract void Update(MyGameTime time, bool parametr);
        public abstract void Draw(MyGameTime time);
        public abstract bool CollisionDetect(ICollidableObiect _Collider);
        public abstract void CollisionAct(ECollisionType _Collision, Vector2 _Depth);
        /// <summary>
        /// Hook for the editor to push changed property values into the live switch state.
        /// </summary>
        public abstract void ChangeParametrs();
        /// <summary>
        /// Returns the switch to its level-start state; implementations decide which of IsOn,
        /// SwitchCount and the others are reset.
        /// </summary>
        public abstract void RestartElement();
        /// <summary>
        /// Notifies this switch that another switch changed, so linked switches can react; the
        /// argument may be this switch itself.
        /// </summary>
        public abstract void SwitchChange(ISwitch _Switch);
        #endregion
        #region Wlasciwosci
        /// <summary>
        /// Zeczywisty obszar kolizyjny tego Obiektu
        /// </summary>
        [CategoryAttribute("Typ kolizji jaki posiada ten obiekt"),
        DescriptionAttribute("Zeczywisty obszar kolizyjny tego Obiektu " )]
        public virtual Rectangle BoundingRectangle
        {
            get
            {
                // The texture centre is treated as the object's origin, so Position marks the
                // sprite centre. Example: Position (100,50), Center (16,16), LocalBound.X 4 gives
                // left 88.
                if (this.mytexture == null)
                    return Rectangle.Empty;
                int left = (int)(this.Position.X - this.mytexture.Center.X + LocalBound.X);
                int top = (int)(this.Position.Y - this.mytexture.Center.Y + LocalBound.Y);
                // Width and height come only from LocalBound, so the rectangle stays empty until a
                // texture has set LocalBound.
                return new Rectangle(left, top, LocalBound.Width, LocalBound.Height);
            }
        }
        /// <summary>
        /// TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony
        /// </summary>
        [CategoryAttribute("Efekty tego obiektu"),
        DescriptionAttribute("TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony")]
        public Boolean IsAlive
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
        /// <summary>
        /// Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty
        /// </summary>
        [CategoryAttribute("Efekty tego obiektu"),
        DescriptionAttribute("Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty")]
        public Boolean IsHiden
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
        /// <summary>
        /// Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie
        /// </summary>
        [CategoryAttribute("Typ kolizji jaki posiada ten obiekt"),
        DescriptionAttribute("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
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
        /// Faktyczny obszar jaki zajmuje ten obiekt
        /// </summary>
        [CategoryAttribute("Wspolzedne Obiektu"),
        DescriptionAttribute("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public virtual Rectangle RectArea
        {  get
            {
                // Base switches report no occupied area; subclasses override this when they need
                // one.
                return Rectangle.Empty;
            }
        }
        /// <summary>
        /// Numer warstwy na ktorym zostanie wyswietlony Obiekt
        /// </summary>
        [CategoryAttribute("Warstwa ( layer ) - warstwa wyswietlania"),
        DescriptionAttribute("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        public int SceneLayer
        {
            set
            {
                // Out-of-range values are clamped rather than rejected. Example: 15 is stored as
                // 11 and -3 as 0, even though the description text says 0 to 9.
                scenelayer = value;
                if (scenelayer > 11) { scenelayer = 11; }
                if (scenelayer < 0) { scenelayer = 0; }
            }

            get
            {
                return scenelayer;
            }
        }
        /// <summary>
        /// Dodatkowa warstwa
        /// </summary>
        [CategoryAttribute("Warstwa ( MiniLayer ) - warstwa wyswietlania"),
        DescriptionAttribute("Dodatkowa warstwa ( nie uzywana tutaj )")]
        public byte MiniLayer
        {
            get { return minilayer; }
            set { minilayer = value; }
        }
        /// <summary>
        /// Kolor przez jaki bedzie mnozony kolor Textury
        /// </summary>
        [CategoryAttribute("Efekty tego obiektu"),
        DescriptionAttribute("Kolor przez jaki bedzie mnozony kolor Textury")]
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
        /// Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery 
        /// </summary>
        [CategoryAttribute("Wspolzedne Obiektu"),
        DescriptionAttribute("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery ")]
        public Vector2 Position
        {
            set
            {
                position = value;
            }

            get
            {
                return position;
            }
        }
        /// <summary>
        ///  Okresla czy Komunikat przy podejsciu sie wlacza czy nie
        /// </summary>
        [CategoryAttribute("Opcje przelacznika"),
        DescriptionAttribute("Okresla czy Komunikat przy podejsciu sie wlacza czy nie")]
        public Boolean MessageEnabled
        {
            get
            {
                return messageenabled;
            }
            set
            {
                messageenabled = value;
            }
        }
        /// <summary>
        /// Tresc komunikatu
        /// </summary>
        [CategoryAttribute("Opcje przelacznika"),
        DescriptionAttribute("Tresc komunikatu"),
        EditorAttribute(typeof(StringEditor), typeof(UITypeEditor))]
        public String Message
        {
            set
            {
                message = value;
            }

            get
            {
                return message;
            }
        }
        /// <summary>
        /// Okresla czy przelacznik jest wlaczony czy wylaczony
        /// </summary>
        [CategoryAttribute("Opcje przelacznika"),
        DescriptionAttribute("Okresla czy przelacznik jest wlaczony czy wylaczony")]
        public Boolean IsOn
        {
            set
            {
                ison = value;
            }

            get
            {
                return ison;
            }
        }
        /// <summary>
        /// TRUE - przelacznik zareaguje tylko na jedno przelaczenie
        /// </summary>
        [CategoryAttribute("Opcje przelacznika"),
        DescriptionAttribute("TRUE - przelacznik zareaguje tylko na jedno przelaczenie")]
        public Boolean OnlyOneChange
        {
            set
            {
                onlyonechange = value;
            }

            get
            {
                return onlyonechange;
            }
        }
        /// <summary>
        /// Ilosc przelaczen tego przelacznika
        /// </summary>
        [CategoryAttribute("Opcje przelacznika"),
        DescriptionAttribute("Ilosc przelaczen tego przelacznika")]
        public int SwitchCount
        {
            set
            {
                switchcount = value;
            }

            get
            {
                return switchcount;
            }
        }
        /// <summary>
        /// Numer Identyfikacyjny przelacznika
        /// </summary>
        [CategoryAttribute("Opcje przelacznika"),
        DescriptionAttribute("Numer Identyfikacyjny przelacznika")]
        public int SwitchNumber
        {
            set
            {
                switchnumber = value;
            }

            get
            {
                return switchnumber;
            }
        }
        /// <summary>
        /// Jest to GameTexture jakiej uzywa ten obiekt
        /// </summary>
        [CategoryAttribute("Textura"),
        DescriptionAttribute("Jest to nazwa textury jaka uzywa ten obiekt")]
        public GameTexture MyTexture
        {
            set
            {
                mytexture = value;
            }

            get
            {
                return mytexture;
            }
        }
        /// <summary>
        /// Jest to nazwa textury jaka uzywa ten obiekt
        /// </summary>
        [CategoryAttribute("Textura"),
        DescriptionAttribute("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public virtual String ObiectTexture
        {
            set
            {
                try
                {
                    // The value is a texture key for the static memory manager. If the load
                    // throws, the catch below leaves the old texture, bounds and frame size
                    // untouched.
                    this.MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                    // The collision box is copied from the texture, so changing the texture also
                    // resets the collision area used by BoundingRectangle.
                    this.LocalBound = new Rectangle(mytexture.CollisionX, mytexture.CollisionY, mytexture.CollisionWidth, mytexture.CollisionHeight);

                    this.FrameHeight = MyTexture.FrameHeight;
                    this.FrameWidth = MyTexture.FrameWidth;
                }
                catch
                {
                }
            }
            get
            {
                // With no texture loaded, the placeholder name is shown so the property grid never
                // receives null.
                if (this.MyTexture != null)
                    return this.MyTexture.Key;
                else
                    return "BrakTextury";
            }
        }
        #endregion

    }
    /// <summary>
    /// Edytor tesktowy dla Switcha
    /// </summary>
    public class StringEditor : UITypeEditor
    {
        // Indicate that we wish to display a modal editor form
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that opens the dialog below.
            return UITypeEditorEditStyle.Modal;
        }
        // Show our editor form when EditValue is called
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // First, get the IWindowsFormsEditorService object
            // from the provider parameter
            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // With no editor service, as outside a property grid, the value is returned unchanged.
            if (svc != null)
            {
                // Next, create the editor form
                EdytorString MyColorForm = new EdytorString();
                MyColorForm.Opacity = 0.9f;
                // The cast requires the edited property to be a String; a null value leaves the
                // text box empty.
                MyColorForm.MyText.Text = ((String)value);

                System.Windows.Forms.ColorDialog MyColorDialog = new System.Windows.Forms.ColorDialog();


                // Finally, display the form as a modal dialog
                if (svc.ShowDialog(MyColorForm) == System.Windows.Forms.DialogResult.OK)
                {
                    // If the form returns OK, return the edited text

                    value = MyColorForm.MyText.Text;
                }

            }

            // If EditValue is called but the dialog returns Cancel,
            // we return the original value
            return value;
        }
    }
}
