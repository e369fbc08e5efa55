using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Definicja przyciku jakie umozliwai on wykorzytsuje
    /// </summary>
    [Serializable()]
    public class GameButton : AInteraction, IObiect, ICloneable
    {

        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty klikniecia na Button
        /// </summary>
        GameButtonClick buttonClick;
        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty klikniecia na Button
        /// </summary>
        public event GameButtonClick ButtonClick
        {
            add { buttonClick += value; }
            remove { buttonClick -= value; }
        }

        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty klikniecia lewym przyciskiem na Button
        /// </summary>
        GameButtonLClick buttonLeftClick;
        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty klikniecia lewym przyciskiem na Button
        /// </summary>
        public event GameButtonLClick ButtonLeftClick
        {
            add { buttonLeftClick += value; }
            remove { buttonLeftClick -= value; }
        }

        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty klikniecia prawym przyciskiem na Button
        /// </summary>
        GameButtonRClick buttonRightClick;
        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty klikniecia prawym przyciskiem na Button
        /// </summary>
        public event GameButtonRClick ButtonRightClick
        {
            add { buttonRightClick += value; }
            remove { buttonRightClick -= value; }
        }

        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty ruchu myszy na Button
        /// </summary>
        GameButtonMove buttonMouseMove;
        /// <summary>
        /// Zmienna przechowujaca wszystkie delegaty ruchu myszy na Button
        /// </summary>
        public event GameButtonMove ButtonMouseMove
        {
            add { buttonMouseMove += value; }
            remove { buttonMouseMove -= value; }
        }

        /// <summary>
        /// Okresla czy ten obiekt byl klikniety. Poniewaz przycisk nie jest obiektem rysowalnym nie moze wylapac flagi Clicked z obiektu bazowego. Aby wylapac uzyc ButtonLeftClick
        /// </summary>
        public bool BLeftClick = false;
        /// <summary>
        /// Przechowuje efektys ktore maja byc nalzoone na teksture bazowa ktora rysuje sie jak obiekt zwykly.
        /// </summary>
        public SpriteEffects MyEffect = SpriteEffects.None;
        /// <summary>
        /// Tworzy nowa instancje zwiazana z operowaniem na akcjach myszy
        /// </summary>
        protected MouseEvents MyMouseEvents;


        /// <summary>
        /// Okrslea czy ruch myszydo tylu się odbywa. Uzywane do zminay wyswietlania typu rozmyty / wyraxny Button
        /// </summary>
        protected bool IsMouseUP = false;

        /// <summary>
        /// Okresla czy Button jest w trybie checkbox. Jesli tak zmiast Button bg wyswietlany jest CheckBg
        /// </summary>
        public bool CheckMode = false;
        /// <summary>
        /// Okresla czy Button jest wcisniety
        /// </summary>
        public bool IsChecked = false;

        /// <summary>
        /// Okreslea czy myszka nama dodac do kontolera przycisutow zaznaczenie swojej warstway po tym jak wykryje ze znajduje sie na guziku
        /// </summary>
        public bool SetPriorytet = false;

        #region Pola Obiektu

        /// <summary>
        /// Grupa do jaki nalzey ten obiekt
        /// </summary>
        public const string ThisObiectGroup = "Interaction";
        /// <summary>
        /// Nazwa klasy i jednoczesnie identyfikator jej w bazie xml obioktow
        /// </summary>
        public const string ThisClassName = "GameButton";
        /// <summary>
        /// Stala reprezentujaca nr obiektu
        /// </summary>
        public const int ThisID = 11;
        #endregion

        #region Propertys


        #region Informacje o Obiekcie
        /// <summary>
        /// Grupa do jakiej nalzey ten Obiekt
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        public string Group { get { return ThisObiectGroup; } }

        /// <summary>
        /// Nazwa klasy i jednoczescie identyfikator obiektu
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName { get { return ThisClassName; } }

        /// <summary>
        /// Unikalny identyfiaktor obiektu w calym systemie
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        /// <summary>
        /// Identyfikator edytora, aby nie mylic obiektow o tych samych typach. (moze byc niepotrzebne)
        /// </summary>
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// Funkcja odswieza stan obiektu.
        /// </summary>
        /// <param name="time">Czas trwania uktualizacji</param>
        /// <param name="parametr">Twoj wlasny parametr</param>
        public override void Update(MyGameTime time, bool parametr)
        {
            //Czysci flage kliknicia 
            BLeftClick = false;
            // IsMouseUP is reset every frame and only set again while the cursor is over the
            // button, so the highlight frame never outlives the hover.
            IsMouseUP = false;

            // Hidden buttons skip mouse handling entirely, so no click, hover or priority event
            // can fire from an invisible button; they are still added to the scene below.
            if (IsVisible)
            {
                // The mouse state must be refreshed before the hit test below, because
                // GetRectangle reads the coordinates MouseEvents holds after this call.
                MyMouseEvents.Update(time);

                // Input is ignored while the owning window is not active, so clicks in another
                // window never reach the game buttons.
                if (MyForm.IsActive)
                {
                    //Ruchy myszy
                    if (GetRectangle().Intersects(RectArea))
                    {
                        IsMouseUP = true;
                        MyButtonMMouseMove();

                        // Only buttons with SetPriorytet write their layer into GameControl; with
                        // several such buttons under the cursor, the last one updated wins.
                        if (SetPriorytet)
                            GameControl.PriorytetButtonLayer = this.SceneLayer;
                    }

                }

                // Both branches add the button to the scene, so it stays registered whether or not
                // it is visible.
                Scene.AddObject(this);
            }
            else
                Scene.AddObject(this);

        }

        /// <summary>
        /// Funkcja rysuje obiekt
        /// </summary>
        /// <param name="time">Czas trwania rysowania</param>
        public override void Draw(MyGameTime time)
        {
            if (IsVisible)
            {

                // The texture holds two frames side by side: frame 0 at x 0 and frame 1 at x
                // FrameWidth. Normal buttons show frame 1 on hover, checkboxes show frame 1 when
                // checked.
                if (CheckMode == false)
                {
                    //Efekt rozbłysku pod myszka RYSOWANY TYLKO W NORMALNYCH GUZIKACH
                    if (IsMouseUP)
                        if (IsVirtual)
                        {
                            // Virtual buttons live in world space and are shifted by the camera;
                            // non-virtual ones are drawn at their screen position.
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);
                        }
                        else
                            GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);
                    else
                        if (IsVirtual)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);
                        }
                        else
                            GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);
                }
                else
                    //Rysowanyc hckeckBOx w zależnosci czy jest checked
                    if (IsChecked == true)
                        if (IsVirtual)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);
                        }
                        else
                            GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);
                    else
                        if (IsVirtual)
                        {
                            GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);
                        }
                        else
                            GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0f, MyTexture.Center, Scale, MyEffect, 0f);

            }
        }

        /// <summary>
        /// Mechanizm wciskania przyciskow. 
        /// </summary>
        private void MyButtonMMouseMove()
        {
            // Hover delegates fire only in GameMode and only while the window is active; in
            // other modes hovering only changes the drawn frame.
            if (MyForm.IsActive)
                if (Scene.SceneMode == EGameMode.GameMode)
                {
                    if (buttonMouseMove != null)
                        buttonMouseMove(this);
                }
        }

        /// <summary>
        /// Wykrakuje klikniecie prawym przyciskiem myszy.
        /// </summary>
        /// <param name="e">Przekazane argumenty dotyczace ruchow myszy</param>
        void MyMouseEvents_MouseRightClick(MouseEvents e)
        {
            if (MyForm.IsActive)
            {
                // The click handlers repeat the hit test because MouseEvents raises them for any
                // click, not only clicks over this button.
                if (GetRectangle().Intersects(RectArea))
                {
                    if (buttonRightClick != null)
                        buttonRightClick(this);
                }
            }
        }

        /// <summary>
        /// Wykrakuje klikniecie lewym przyciskiem myszy.
        /// </summary>
        /// <param name="e">Przekazane argumenty dotyczace ruchow myszy</param>
        void MyMouseEvents_MouseLeftClick(MouseEvents e)
        {
            if (MyForm.IsActive)
            {
                if (GetRectangle().Intersects(RectArea))
                {
                    if (buttonLeftClick != null)
                        buttonLeftClick(this);

                    // BLeftClick stays true only until the next Update clears it, so a reader must
                    // check it within the same frame.
                    BLeftClick = true;
                }

            }
        }

        /// <summary>
        /// Wykrakuje klikniecie myszy
        /// </summary>
        /// <param name="e">Przekazane argumenty dotyczace ruchow myszy</param>
        void MyMouseEvents_MouseClick(MouseEvents e)
        {
            if (MyForm.IsActive)
            {
                //Wykrywa kolizje obiektu z myszą
                if (GetRectangle().Intersects(RectArea))
                {

                    if (buttonClick != null)
                        buttonClick(this);

                }
            }

        }

        /// <summary>
        /// Zwraca prostokat reprezentujacy pizycje i obszar w ktorym kursor myszy moze wykryc kolizje obiektu.
        /// </summary>
        /// <returns>Zwraca prostokat odpowiednio wyskalwoany do rozdzialki</returns>
        private Rectangle GetRectangle()
        {
            // The hit box is a 2 by 2 rectangle at the cursor, in virtual coordinates for virtual
            // buttons so it matches the camera-shifted RectArea used for them.
            if (IsVirtual)
                return new Rectangle(MyMouseEvents.VirtualX, MyMouseEvents.VirtualY, 2, 2);
            else
                return new Rectangle(MyMouseEvents.X, MyMouseEvents.Y, 2, 2);
        }

        /// <summary>
        /// Funkcja zmieniajaca parametry ksztaltow przyciskow (nie wykorzystywana)
        /// </summary>
        public override void ChangeParametrs()
        {

        }

        /// <summary>
        /// Funkcja klonuje obiekty bez wykorzystaniai warstwy wirtualnej
        /// </summary>
        /// <returns>Nowo utworzony obiekt z egzmeplarza orginalnego</returns>
        public object Clone()
        {
            // The clone gets a fresh MouseEvents wired to its own handlers and copies none of the
            // ButtonClick subscribers, so clicks on it raise nothing until subscribers are added
            // again.
            GameButton baton = new GameButton();

            baton.MyTexture = this.MyTexture;
            baton.Position = this.Position;
            baton.MyNumber = this.MyNumber;
            baton.MyForm = this.MyForm;
            baton.Name = this.Name;
            baton.ObiectColor = this.ObiectColor;
            baton.Scale = this.Scale;
            baton.SceneLayer = this.SceneLayer;
            baton.IsVisible = this.IsVisible;
            baton.IsVirtual = this.IsVirtual;
            // CheckMode, IsChecked, SetPriorytet and MyEffect are not copied and start at their
            // defaults on the clone.
            baton.MyMouseEvents = new MouseEvents();
            baton.MyMouseEvents.MouseClick += new DMouseClick(baton.MyMouseEvents_MouseClick);
            baton.MyMouseEvents.MouseLeftClick += new DMouseLeftClick(baton.MyMouseEvents_MouseLeftClick);
            baton.MyMouseEvents.MouseRightClick += new DMouseRightClick(baton.MyMouseEvents_MouseRightClick);

            return baton;
        }


        /// <summary>
        /// Konstruktor domyslny 
        /// </summary>
        public GameButton()
        {
            // The default constructor leaves MyMouseEvents null, so Update on a visible button
            // built this way throws until MyMouseEvents is assigned.
            MyTexture = null;
            Name = "Empty";

        }

        /// <summary>
        /// Konstruktor tworzacy obiekt klasy GameButton
        /// </summary>
        /// <param name="_Texture">Nazwa tekstury przechowywanej w pamieni</param>
        /// <param name="_Position">Pozycja początkowa obiektu</param>
        /// <param name="_Number">Opcjonalny parametr mogacy reprezentowac ID obiektu</param>
        /// <param name="_Name">Rodzaj i wlasna nazwa obiektu</param>
        /// <param name="_Form">Okno w przypadku programu nie wykorzystujacego go powinno zostac powiazane z aktualnym oknem w ktorym sie mieści</param>
        /// <param name="_Layer">Warsta widoczności oobiektu, nie dotyczy powtarzanie obiektów</param>
        public GameButton(string _Texture, Vector2 _Position, int _Number, string _Name, OvnerForm _Form, int _Layer)
        {
            // The texture is loaded through the shared StaticMemory, so buttons with the same key
            // share one texture.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_Texture);
            Position = _Position;
            MyNumber = _Number;
            SceneLayer = _Layer;
            MyForm = _Form;
            Name = _Name;
            ObiectColor = Color.White;
            Scale = 1;
            this.IsVisible = true;
            this.IsVirtual = false;

            // MouseEvents must exist before the handlers are attached; these three subscriptions
            // are what route clicks to the button's own events.
            this.MyMouseEvents = new MouseEvents();
            this.MyMouseEvents.MouseClick += new DMouseClick(MyMouseEvents_MouseClick);
            this.MyMouseEvents.MouseLeftClick += new DMouseLeftClick(MyMouseEvents_MouseLeftClick);
            this.MyMouseEvents.MouseRightClick += new DMouseRightClick(MyMouseEvents_MouseRightClick);
        }

    }
}
