/*
 * A clickable, checkable sprite button for scenes, plus four delegates for its click and hover
 * events. Each Update tests a 2x2 cursor rectangle against RectArea to set the hover flag and
 * raise the move event. It then adds the button to the scene, visible or not. Click, left-click
 * and right-click come from a MouseEvents object owned by each button, wired up in the constructor
 * and in Clone. Every handler re-checks that the form is active and the cursor overlaps before
 * raising its own event. Draw takes one of four frames from a horizontal strip, chosen by
 * IsChecked and the hover flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System.ComponentModel;
namespace Cleaner
{

    #region Delegaty
    /// <summary>
    /// Every delegate receives the button that raised the event, so one handler can serve several
    /// buttons and still tell them apart.
    /// </summary>
    public delegate void CheckButtonClick(CheckButton cb);
    public delegate void CheckButtonLClick(CheckButton cb);
    public delegate void CheckButtonRClick(CheckButton cb);
    public delegate void CheckButtonMove (CheckButton cb);
    #endregion


    #region CheckButton Class
    // Kazdy Obiekt powinien miec nastepujace zmienne
    /// <summary>
    /// Klasa przeznaczona do tworzenia przycisku na scenie. Translacja sceny na kolizje z kursorem !
    /// </summary>
    [Serializable]
    public class CheckButton:AInteraction, IObiect, ICloneable
    {
        /// <summary>
        /// Nazwa Grupy w ktorej zawiera sie ten obiekt
        /// </summary>
        public const string ThisObiectGroup = "Interaction";
        /// <summary>
        /// Unikalna cecha obiektu.. identyfikator
        /// </summary>
        public const string ThisClassName = "CheckButton";
        /// <summary>
        /// Unikalna cecha obiektu.. identyfikator
        /// </summary>
        public const int ThisID = 11;

        #region Informacje o Obiekcie
        /// <summary>
        /// Group, ClassName and ID return class constants, so every CheckButton reports the same
        /// three values. Name is the only identifier that differs per instance.
        /// </summary>
        [Description("Grupa do jakiej nalzey ten Obiekt")]
        [Category("Informacje o Obiekcie")]
        public string Group
        {
            get { return ThisObiectGroup; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        public string ClassName
        {
            get { return ThisClassName; }
        }
        [Description("Unikalny numer Obiektu")]
        [Category("Informacje o Obiekcie")]
        public int ID
        {
            get { return ThisID; }
        }
        [Category("Informacje o Obiekcie")]
        [Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
        public string Name
        {
            get;
            set;
        }
        #endregion


        #region Zdarzenia
        /// <summary>
        /// These private fields back the explicit event accessors. The handlers below invoke them
        /// after a null check, which C# allows on a delegate field but not on an event with custom
        /// accessors.
        /// </summary>
        private CheckButtonClick buttonclick;
        private CheckButtonLClick buttonlclick;
        private CheckButtonRClick buttonrclick;
        private CheckButtonMove  buttonmousemove;

        /// <summary>
        /// Zdarzenie Wywolaywe gdy kursor najedzie na przycisk i nacisniety zostanie button na mysz
        /// </summary>
        public event CheckButtonClick ButtonClick
        {
            add { buttonclick += value; }
            remove { buttonclick -= value; }
        }
        /// <summary>
        /// Zdarzenie wywolwyane gdy kursor znajduje sie na przycisku i nacisniety zostanie left mouse button
        /// </summary>
        public event CheckButtonLClick ButtonLeftClick
        {
            add { buttonlclick += value; }
            remove { buttonlclick -= value; }
        }
        /// <summary>
        /// Zdarzenie wywolwyane gdy kursor znajduje sie na przycisku i nacisniety zostanie rigth mouse button
        /// </summary>
        public event CheckButtonRClick ButtonRightClick
        {
            add { buttonrclick += value; }
            remove { buttonrclick -= value; }
        }
        /// <summary>
        /// Zdarzenie wywolywane gdy kursor znajduje sie na przyciksu (MouseOvner)
        /// </summary>
        public event CheckButtonMove ButtonMouseMove
        {
            add { buttonmousemove += value; }
            remove { buttonmousemove -= value; }
        }

        #endregion

        #region Obsluga Warsty i MouseEvenow

        /// <summary>
        /// Flaga okresla czy zostal wcisniety jakis button
        /// </summary>
        public bool BLeftClick = false;
        





        #endregion


        #region Update i Draw - Properites

        /// <summary>
        /// Update CheckButtona
        /// </summary>
        /// <param name="time"></param>
        protected MouseEvents MyMouseEvents;
        /// <summary>
        /// True only for an Update in which the cursor overlapped RectArea while the form was
        /// active. Draw uses it to pick the hovered frame.
        /// </summary>
        protected bool IsMouseUP;
        /// <summary>
        /// Draw uses this to choose between the unchecked and checked frame pairs. This class only
        /// reads it.
        /// </summary>
        public bool IsChecked = false;
        /// <summary>
        /// When true, hovering writes this button's SceneLayer into
        /// GameControl.PriorytetButtonLayer.
        /// </summary>
        public bool SetPriorytet = false;
        
        public override void Update(MyGameTime time, bool parametr)
        {
            // Both flags are cleared at the start of every update. BLeftClick stays true only from
            // a left click inside the button until the next Update, and IsMouseUP reflects only
            // the current frame.
            BLeftClick = false;
            IsMouseUP = false;
            if (IsVisible)
            {
                // MyMouseEvents is the source of the click events handled below, and it is updated
                // only while the button is visible.
                MyMouseEvents.Update(time);
                if (MyForm.IsActive)
                {
                    // The 2x2 cursor rectangle from GetRectangle must overlap RectArea. The
                    // overlap sets the hover flag and raises the move event.
                    if (GetRectangle().Intersects(RectArea))
                    {
                        
                        IsMouseUP = true;
                        MyButtonMMouseMove();
                        if (SetPriorytet)
                        {
                            GameControl.PriorytetButtonLayer = SceneLayer;
                        }
                    }
                   
                }

                // The button is added to the scene in both branches, so hiding it does not remove
                // it from the scene.
                Scene.AddObject(this);
            }
            else
            {
             
                Scene.AddObject(this);
            }


        }

       

        /// <summary>
        /// Draw CheckButtona
        /// </summary>
        /// <param name="time"></param>
        public override void Draw(MyGameTime time)
        {
            if (IsVisible)
            {
                // The texture is read as a row of frames, each FrameWidth wide: 0 is unchecked, 1
                // unchecked and hovered, 2 checked, 3 checked and hovered. With FrameWidth 40, a
                // hovered checked button samples x 120 to 159.
                if (!IsChecked)
                {
                    if (!IsMouseUP)
                    {
                     
                        // Every branch draws with rotation 0, SpriteEffects.None and depth 0, so
                        // the inherited Effect and Rotation values do not change how the button
                        // looks.
                        GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(0, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, Scale, SpriteEffects.None, 0);
                    }
                    else
                    {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, Scale, SpriteEffects.None, 0);
                    }
                }
                else
                {
                    if (!IsMouseUP)
                    {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(2*MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, Scale, SpriteEffects.None, 0);
                    }
                    else
                    {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(3 * MyTexture.FrameWidth, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, Scale, SpriteEffects.None, 0);
                    }
                    
                    
                }
               

            }
        }

        /// <summary>
        /// Zmiena Parametrow Obiektu
        /// </summary>
        public override void ChangeParametrs()
        {
        }

       
        #endregion

        #region Metody
    
        /// <summary>
        /// Builds a 2x2 rectangle at the cursor. It uses virtual coordinates when IsVirtual is set
        /// and screen coordinates otherwise. A cursor at (300,200) gives X 300, Y 200, size 2x2.
        /// </summary>
        private Rectangle GetRectangle()
        {
            if (IsVirtual)
            {
                return new Rectangle(MyMouseEvents.VirtualX, MyMouseEvents.VirtualY, 2, 2);
            }
            else
            {
                return new Rectangle(MyMouseEvents.X, MyMouseEvents.Y, 2, 2);
            }
        }
       
        #endregion

        #region IClonable

        /// <summary>
        /// Copies texture, position, number, form, name, color, scale, layer and the visibility
        /// flags. Any other state, such as IsChecked, SetPriorytet and the event subscribers,
        /// starts at its default in the copy.
        /// </summary>
        public object Clone()
        {
            CheckButton button = new CheckButton();
            button.MyTexture = this.MyTexture;
            button.Position = this.Position;
            button.MyNumber = this.MyNumber;
            button.MyForm = this.MyForm;
            button.Name = this.Name;
            button.ObiectColor = this.ObiectColor;
            button.Scale = this.Scale;
            button.SceneLayer = this.SceneLayer;
            button.IsVisible = this.IsVisible;
            button.IsVirtual = this.IsVirtual;
            // The copy gets its own MouseEvents wired to its own handlers. Its clicks are
            // therefore tested against the copy's RectArea and raise the copy's events, not the
            // source's.
            button.MyMouseEvents = new MouseEvents();
            button.MyMouseEvents.MouseClick += new DMouseClick(button.MyMouseEvents_MouseClick);
            button.MyMouseEvents.MouseLeftClick += new DMouseLeftClick(button.MyMouseEvents_MouseLeftClick);
            button.MyMouseEvents.MouseRightClick += new DMouseRightClick(button.MyMouseEvents_MouseRightClick);
            return button;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Sets only the texture to null and the name to "Empty". Every other field keeps its
        /// default value.
        /// </summary>
        public CheckButton()
        {
            MyTexture = null;
            Name = "Empty";
        }
        /// <summary>
        /// Costruktor
        /// </summary>
        /// <param name="_Texture"></param>
        /// <param name="_Position"></param>
        /// <param name="_Number"></param>
        /// <param name="_Name"></param>
        /// <param name="_Form"></param>
        /// <param name="_Layer"></param>
        public CheckButton(string _Texture, Vector2 _Position, int _Number, string _Name, OvnerForm _Form, int _Layer)
        {
            // There is no try block here, so an exception from Load reaches the caller. The
            // ObiectTexture setter, by contrast, swallows it.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_Texture);
            Position = _Position;
            MyNumber = _Number;
            // Assigned through the property, so the layer is clamped to 0..11.
            SceneLayer = _Layer;
            MyForm = _Form;
            Name = _Name;
            ObiectColor = Color.White;
            Scale = 1f;
            IsVisible = true;
            IsVirtual = false;
            // The handlers are subscribed once, at construction. Each one rechecks form activity
            // and overlap when its event fires.
            MyMouseEvents = new MouseEvents();
            MyMouseEvents.MouseClick += new DMouseClick(MyMouseEvents_MouseClick);
            MyMouseEvents.MouseLeftClick += new DMouseLeftClick(MyMouseEvents_MouseLeftClick);
            MyMouseEvents.MouseRightClick += new DMouseRightClick(MyMouseEvents_MouseRightClick);
           
        }

       

        #endregion


        #region MouseEvents
        /// <summary>
        /// The move event fires only while the owning form is active and the scene is in game
        /// mode.
        /// </summary>
        void MyButtonMMouseMove()
        {
            if (MyForm.IsActive)
            {
                if (Scene.SceneMode == EGameMode.GameMode)
                {
                    if (this.buttonmousemove!= null)
                    {
                        buttonmousemove(this);
                    }
                }
            }
        }
        void MyMouseEvents_MouseRightClick(MouseEvents e)
        {
            if (MyForm.IsActive)
            {
                // The cursor rectangle is rebuilt when the event fires, so the hit test uses the
                // cursor position at the moment of the click.
                Rectangle button = GetRectangle();
                if (button.Intersects(RectArea))
                {
                    if (buttonrclick != null)
                    {
                        buttonrclick(this);
                    }
                }
            }
        }

        void MyMouseEvents_MouseLeftClick(MouseEvents e)
        {
            if (MyForm.IsActive)
            {
                Rectangle button = GetRectangle();
                if (button.Intersects(RectArea))
                {
                    if (buttonlclick != null)
                    {
                        buttonlclick(this);
                    }
                    // The flag is set whenever the left click lands inside the button, even with
                    // no subscribers. Code can therefore poll BLeftClick instead of subscribing.
                    BLeftClick = true;
                }
            }
        }

        private void MyMouseEvents_MouseClick(MouseEvents e)
        {
            if (MyForm.IsActive)
            {
                Rectangle button = GetRectangle();
                // A general click raises ButtonClick only. Unlike the left-click path, it sets no
                // flag.
                if (button.Intersects(RectArea))
                {
                    if (buttonclick != null)
                    {
                        buttonclick(this);
                    }
                }
            }
        }

      

 
         #endregion

    }
    #endregion

}
