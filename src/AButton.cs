using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Cleaner{
    /// <summary>
    /// Shared base for on-screen buttons: holds texture, placement, layer, owning form and
    /// visibility flags, while subclasses supply update and draw.
    /// </summary>
    public abstract class AButton : IButton{
     
        #region Abstract
      
        public abstract void Update(MyGameTime time,bool parametr);

        public abstract void Draw(MyGameTime time);

        public abstract void ChangeParametrs();

        #endregion

        #region Virtaul Properities
      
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
    
        //Z jaka skala ma byc wyswietlana tetura
         [System.ComponentModel.Description("Okresla skale tego obiektu. 1 -skal = 100%")]
         [System.ComponentModel.Category("Efekty tego obiektu")]
        public float Scale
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

        //Pozycja tego Przycisku
         [System.ComponentModel.Description("Okresla pozycje wyswietlania textury na ekranie")]
         [System.ComponentModel.Category("Wspolzedne textury")]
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
        #endregion

        #region Icon Properities

        /// <summary>
        /// Numer warstwy na jakim zostaje wyswietlony dany obiekt. Warstwy mieszcza sie w przedziale od 0 do 10
        /// </summary>
         [System.ComponentModel.Category("Warstwa ( layer ) - warstwa wyswietlania")]
         [System.ComponentModel.Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        public int SceneLayer
        {

            get
            {
                return scenelayer;
            }

            // Buttons clamp to 0..10, one lower than the projectile ceiling of 11; for example, 12
            // is stored as 10.
            set
            {
                scenelayer = value;

                if (scenelayer > 10)
                    scenelayer = 10;

                if (scenelayer < 0)
                    scenelayer = 0;
            }
        }

        /// <summary>
        /// Numer mikro-warstwy na jakim zostaje wyswietlony dany obiekt. Danej warstwy uzywamy wewnatrz jakiegos
        /// obiekty typu Container. Mozemy wasdziac drzewa obiektow przez co uzyskamy zadana kolejnosc wyswietlania obiektow
        /// </summary>
         [System.ComponentModel.Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
         [System.ComponentModel.Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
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
        /// Kolor przez jaki bedzie mnozony kolor Textury
        /// </summary>
         [System.ComponentModel.Category("Efekty tego obiektu")]
         [System.ComponentModel.Description("Kolor przez jaki bedzie mnozony kolor Textury")]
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
        /// Faktyczny obszar zajmoway przez Obiekt
        /// </summary>
         [System.ComponentModel.Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
         [System.ComponentModel.Category("Wspolzedne textury")]
        public virtual Rectangle RectArea { get{return new Rectangle((int)(Position.X - Scale*MyTexture.Center.X), (int)(Position.Y - Scale*MyTexture.Center.Y), (int)(Scale * MyTexture.FrameWidth), (int)(Scale * MyTexture.FrameHeight)); }}
    
        /// <summary>
        /// Pozwala na wyswietlanie innej tekstury dla tego Obiektu. Poprzez ustawianie klucza tekstury
        /// </summary>
        [System.ComponentModel.Category("Textura")]
        [System.ComponentModel.Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
        public virtual string ObiectTexture{

            get{
                if ( MyTexture != null )
                    return MyTexture.Key;
                else return "BrakTextury";
            }
        
            // Unlike the projectile version, only the texture reference changes here, and a failed
            // load is silently ignored.
            set{
                try
                {
                    MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// TRUE Jesli ma byc przycisk wyswietlany jako Interfejs
        /// </summary>
         [System.ComponentModel.Category("Efekty tego obiektu")]
         [System.ComponentModel.Description("Okresla czy ma byc wyswietlany jako interface czy jako zwyczajny obiekt")]
        public bool IsInterface
        {

            get
            {
                return isinterface;
            }

            set
            {
                isinterface = value;
            }
        }

        /// <summary>
        /// Obiekt formy do jakiej nalezy ten button. Mozna z poziomu formy jej modyfikowac
        /// </summary>
         [System.ComponentModel.Category("Efekty tego obiektu")]
         [System.ComponentModel.Description("Okresla forme do jakiej nalzezy przycisk")]
        public OvnerForm MyForm
        {

            get
            {
              return myform;
            }

            set
            {
                myform = value;
            }
        }

        /// <summary>
        /// Numer przycisku. Wszystkie cyferki przycisku musza byc pogrupowane numerycznie
        /// aby ValueButton mogl je obliczac i wykonac z nimi dzialania
        /// </summary>
         [System.ComponentModel.Description("Identyfikator przycisku ( moze byc uzywany do podjecia pewnej akcji )")]
         [System.ComponentModel.Category("Efekty tego obiektu")]
        public int ButtonNumber
        {

            get
            {
                return buttonnumber;
            }

            set
            {
                buttonnumber = value;
            }
        }

        /// <summary>
        /// Zmienna od nie wyswietlania przyciskow ktore nami nie manipuluja
        /// </summary>
         [System.ComponentModel.Category("Efekty tego obiektu")]
         [System.ComponentModel.Description("False - przycisk nie ejst wyswietlany wogule")]
        public bool IsVisible
        {

            get
            {
                return isvisible;
            }

            set
            {
                isvisible = value;
            }
        }

        /// <summary>
        /// Pokazuje czy przycisk jest wyswietlany jako wirutalny. Wtedy nie ejst sprawdzana kolizja kursora
        /// a wszelkie pozycje sa przesuinete wzgledem lacznika -> Camera.World;
        /// </summary>
         [System.ComponentModel.Category("Efekty tego obiektu")]
         [System.ComponentModel.Description("Okresla czy przycisk jest Virtualny czy tez wyswietlany na interface")]
        public bool IsVirtual
        {

            get
            {
                return isvirtual;
            }

            set
            {
                isvirtual = value;
            }
        }
  
        #endregion

        #region Protected Variables
        
        protected GameTexture mytexture;
        protected float scale;
        protected Vector2 position;
        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        
        protected bool isinterface;
        protected OvnerForm myform;

        protected int buttonnumber;
  
        protected bool isvisible;
        protected bool isvirtual;
        #endregion

        #region Protected Methods

        protected MouseEvents MyMouseEvents;
        protected bool IsMouseUP;

        #endregion
  
    }
}
