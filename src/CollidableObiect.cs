using System;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// obiekt mogacy posiadac cechy obiektu kolizyjnego czy jakos tak
    /// </summary>
    /// 
    [Serializable]
    public abstract class CollidableObiect : ICollidableObiect
    {
        /// <summary>
        /// obszar kolizji danego obiektu. odniesienie do faktycznego rozmiaru i pozycji obiektu
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Typ kolizji jaki posiada ten obiekt")]
        [System.ComponentModel.DescriptionAttribute("Zeczywisty obszar kolizyjny tego Obiektu ")]
        protected Rectangle bound = new Rectangle();

        /// <summary>
        /// czy obiekt zyje. jezlie nie jest usuwany
        /// </summary>
        protected bool isalive;

        /// <summary>
        /// czy obiekt jest chowany
        /// </summary>
        protected bool ishiden = false;

        /// <summary>
        /// typ kolizji itego obiektu. UWAGA - domyslnie jest brak kolizji. trzeba samemu to zmieniac argh
        /// </summary>
        protected ECollisionType collision = ECollisionType.Passable;

        /// <summary>
        /// warstwa na ktorej obiekt jest rysowany
        /// </summary>
        protected int scenelayer = 0;

        /// <summary>
        /// mini warstwa - rozszerzenie warstwy
        /// </summary>
        protected byte minilayer = 0;

        // kolor ktory mnozy teksture
        protected Color obiectcolor;

        // faktyczna pozycja obiektu na widoku. nie uwzglednia przesuniecia widoku i kamery
        protected Vector2 position = new Vector2();

        /// <summary>
        /// aktualizacja danego obiektu
        /// </summary>
        /// <param name="time"></param>
        /// <param name="parametr"></param>
        public abstract void Update(MyGameTime time, bool parametr);

        /// <summary>
        /// obsluga kolizji z innym obiektem
        /// </summary>
        /// <param name="_Collider"></param>
        /// <returns></returns>
        public abstract bool CollisionDetect(ICollidableObiect _Collider);

        /// <summary>
        /// wybranie akcji do wykonania w momencie kolizji\
        /// </summary>
        /// <param name="_Collision"></param>
        /// <param name="_Depth"></param>
        public abstract void CollisionAct(ECollisionType _Collision, Vector2 _Depth);

        /// <summary>
        /// obszar kolizyjny
        /// </summary>
        public virtual Rectangle BoundingRectangle
        {
            // Returns the stored rectangle as a copy, because Rectangle is a struct. Changing the
            // result does not change the object's bound.
            get { return bound; }
        }

        /// <summary>
        /// czy obiekt zyje - jesli tak mozemy go rzutowac to wyzej 
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Efekty tego obiektu")]
        [System.ComponentModel.DescriptionAttribute("TRUE - jesli obiekt zyje. FALSE - obiekt jest usuwany i niszczony")]
        public bool IsAlive
        {
            // Only stores the flag. Removing a dead object is left to whoever reads IsAlive.
            set { isalive = value; }
            get { return isalive; }
        }

        /// <summary>
        /// czy obiekt jest ukryty. nie rysowany i bierzy udzialu w kolizjach
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Efekty tego obiektu")]
        [System.ComponentModel.DescriptionAttribute("Obiekt moze czasami sie ukrywac. TRUE - obiekt jest ukryty")]
        public bool IsHiden
        {
            // Only stores the flag. Skipping drawing and collisions for hidden objects is left to
            // the code that reads it.
            set { ishiden = value; }
            get { return ishiden; }
        }

        /// <summary>
        /// typ kolizji - to jest wazne w wielu przypadkach
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Typ kolizji jaki posiada ten obiekt")]
        [System.ComponentModel.DescriptionAttribute("Ma wplyw na to jak inne obiekty reaguja ne ten obiekt i odwrotnie")]
        public ECollisionType Collision
        {
            // Defaults to None, so an object takes part in no collision type until a subclass or
            // the loader sets one.
            set { collision = value; }
            get { return collision; }
        }

        /// <summary>
        /// faktyczny rozmiar obiektu
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Wspolzedne Obiektu")]
        [System.ComponentModel.DescriptionAttribute("Faktyczny obszar jaki zajmuje ten obiekt ")]
        public virtual Rectangle RectArea
        {
            get 
            {
                // The base reports an empty area. Subclasses that have a real size are expected to
                // override this.
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// warstwa na ktorej rysowany jest ten obiekt
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Warstwa ( layer ) - warstwa wyswietlania")]
        [System.ComponentModel.DescriptionAttribute("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
        public int SceneLayer
        {
            // No range is enforced here, even though the description says 0 to 9. Callers such as
            // the level-choice screen use layer 10.
            set { scenelayer = value; }
            get { return scenelayer; }
        }

        /// <summary>
        /// dodatkowa warstwa. uzywana bardzo czesto jesli zostanie wybrana klasa aditive co latwiejsza do rozszerzenia
        /// jesli chodzi o mity warstw
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
        [System.ComponentModel.DescriptionAttribute("Dodatkowa warstwa ( nie uzywana tutaj )")]
        public byte MiniLayer
        {
            // A byte, so values run from 0 to 255 and wrap on overflow.
            set { minilayer = value; }
            get { return minilayer; }
        }

        /// <summary>
        /// kolor przez jaki bedzie mnozona textura - bo w sumie tylko dla biala teskttury ma to sens xD
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Efekty tego obiektu")]
        [System.ComponentModel.DescriptionAttribute("Kolor przez jaki bedzie mnozony kolor Textury")]
        public Color ObiectColor
        {
            // obiectcolor has no initializer, so it defaults to transparent black (all channels 0)
            // until it is set. A texture multiplied by it stays transparent.
            set { obiectcolor = value; }
            get { return obiectcolor; }
        }

        /// <summary>
        /// faktyczna lokalizacja obiektu - bez przesunieciau kamerki
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Wspolzedne Obiektu")]
        [System.ComponentModel.DescriptionAttribute("Pozycja Tego obiektu na ekranie. z uwzglednieniem przesuniecia kamery ")]
        public Vector2 Position
        {
            // Stored exactly as given. Any camera offset is applied by the code that draws the
            // object, not here.
            set { position = value; }
            get { return position; }
        }

        /// <summary>
        /// metoda zastepujaca konstruktor. dziedziczone typy powinny nadpisac te metode nicmniej wstawione w nich konstruktory moga korzystac z tej crtl c + ctrl v
        /// </summary>
        public abstract void ChangeParametrs();

        /// <summary>
        /// rysowanie obiektu
        /// </summary>
        /// <param name="time"></param>
        public abstract void Draw(MyGameTime time);
        
    }//end Class
}
