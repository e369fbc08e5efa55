/*
 * Animated, labelled button driven by the mouse. While the cursor is over it and its form is
 * active, it cycles through the horizontal frames of its texture, and its MouseEvents instance
 * forwards clicks to the ButtonClick, ButtonLeftClick and ButtonRightClick events. Update
 * refreshes the mouse state, works out hover, advances the animation and registers the button with
 * Scene. Draw then reads the hover flag that Update left, so Update must run first each frame.
 * Virtual buttons use the virtual cursor coordinates and are drawn shifted by Camera.World, and
 * Clone builds a copy with its own MouseEvents and handlers.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner{
    public class AniButton : AButton , IObiect , ICloneable{

        #region Object Properities
       
        //Grupa do jakiej nalzey ten Obiekt
        public const string ThisObiectGroup="Buttons";
        [System.ComponentModel.Description("Grupa do jakiej nalzey ten Obiekt")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public string Group
        {
            get{return ThisObiectGroup;}
        }

        //Unikalna klasa identyfikujaca ten obiekt w programie i edytorze
        public const string ThisClassName = "AniButton";
        [System.ComponentModel.Description("Nazwa klasy i jednoczescie identyfikator obiektu")]
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        public string ClassName{get{ return ThisClassName; }}

        //Unikalny numer tego Obiektu w programie i edytorze
        public const int ThisID=12;
        [System.ComponentModel.Category("Informacje o Obiekcie")]
        [System.ComponentModel.Description("Unikalny numer Obiektu")]
        public int ID { get { return ThisID; } }

        //Nazwa tego obiektu. Bedzie nazywac sie tak samo jak button
        [System.ComponentModel.Description("Nazwa tego obiektu. kazden obiekt moze miec dowolna nazwe wlasna. Identyfikator dla edytora")]
         [System.ComponentModel.Category("Informacje o Obiekcie")]
        public string Name { get; set; }
        #endregion

        #region Private Variables

        /// <summary>
        /// Index of the frame shown, counted along the first row of the texture; it wraps to 0 when
        /// it reaches FramesX.
        /// </summary>
        private int CurrenFrame;
        /// <summary>
        /// Milliseconds accumulated toward the next frame change; it only grows while the cursor is
        /// over the button and is kept, not reset, when the cursor leaves.
        /// </summary>
        private float CurrentTime;

        #endregion

        #region Events

        /// <summary>
        /// Wywolywana jezeli dany przycisk zostanie wcisniety
        /// </summary>
        public event AniButtonClick ButtonClick;

        /// <summary>
        /// Wywolywana jezeli dany przycisk zostanie wcisniety lewym przyciskiem myszki
        /// </summary>
        public event AniButtonLClick ButtonLeftClick;

        /// <summary>
        /// Wywolywana jezeli dany przycisk zostanie wcisniety prawym przyciskiem myszki
        /// </summary>
        public event AniButtonRClick ButtonRightClick;

        /// <summary>
        /// Wywolywana jezeli kursor najedzie na dany przycisk i zatrzyma sie     
        /// </summary>
        public event AniButtonMove ButtonMouseMove;

        #endregion

        #region Abstact

        public override void Update(MyGameTime time, bool parametr)
        {

            float elapsedMs = (float)time.ElapsedGameTime.TotalMilliseconds;

            // Cleared on every Update, so the hover state Draw sees comes from this frame's cursor
            // check; an invisible button or an inactive form leaves it false.
            IsMouseUP = false;

            if (IsVisible == true)
            {

                // MyMouseEvents carries the click handlers wired in the constructor or in Clone.
                // It and MyForm are dereferenced from here on, so both must be set before
                // IsVisible becomes true.
                MyMouseEvents.Update(time);

                // Hover needs an active form and the 2x2 cursor rectangle overlapping RectArea,
                // which AButton builds from Position, Scale and the texture's center and frame
                // size.
                if (MyForm.IsActive == true)
                    if (GetRectangle().Intersects(RectArea) == true)
                    {

                        IsMouseUP = true;

                        MyButtonMMouseMove();

                        // Example: with FrameChangeTime 100 and 16.7 ms per update, the timer
                        // reaches 100.2 after six updates. The frame then advances and the timer
                        // restarts at 0, dropping the extra 0.2. With FramesX 4 the frames run 0,
                        // 1, 2, 3, 0.
                        CurrentTime += elapsedMs;

                        if (CurrentTime >= MyTexture.FrameChangeTime)
                        {

                            CurrenFrame++;
                            CurrentTime = 0;

                            if (CurrenFrame >= MyTexture.FramesX)
                                CurrenFrame = 0;
                        }
                    }
            }

            // The button hands itself to Scene on every Update, whether or not it is visible or
            // hovered; IsInterface chooses AddInterface or AddObject.
            if (IsInterface == true)
                Scene.AddInterface(this);
            else
                Scene.AddObject(this);


        }

        public override void Draw(MyGameTime time)
        {

            if (IsVisible == true)
            {
                // When hovered, the button is drawn with ObiectColor and a gray label; otherwise
                // the texture is tinted dark gray (80, 80, 80) and the label is black.
                if (IsMouseUP == true)
                {

                    if (IsVirtual == true)
                    {
                        // The source rectangle picks frame CurrenFrame from the first row at x =
                        // FrameWidth * CurrenFrame, so width 64 and frame 2 start at x 128. The
                        // label is drawn at scale 1 whatever Scale is.
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * CurrenFrame, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, Scale, SpriteEffects.None, 0);

                        // The label is shifted by the camera like the sprite for virtual buttons.
                        GameServices.Sprite.DrawString(GameKeyboard.Font[0], Name, GetTextPosition() - Camera.World, Color.Gray, 0, GetTextCenter(), 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(MyTexture.FrameWidth * CurrenFrame, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), ObiectColor, 0, MyTexture.Center, Scale, SpriteEffects.None, 0);

                        GameServices.Sprite.DrawString(GameKeyboard.Font[0], Name, GetTextPosition(), Color.Gray, 0, GetTextCenter(), 1, SpriteEffects.None, 0);
                    
                    }
                }
                else
                {

                    if (IsVirtual == true)
                    {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position - Camera.World, new Rectangle(MyTexture.FrameWidth * CurrenFrame, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), new Color(80, 80, 80), 0, MyTexture.Center, Scale, SpriteEffects.None, 0);

                        GameServices.Sprite.DrawString(GameKeyboard.Font[0], Name, GetTextPosition() - Camera.World, Color.Black, 0, GetTextCenter(), 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        GameServices.Sprite.Draw(MyTexture.Texture, Position, new Rectangle(MyTexture.FrameWidth * CurrenFrame, 0, MyTexture.FrameWidth, MyTexture.FrameHeight), new Color(80, 80, 80), 0, MyTexture.Center, Scale, SpriteEffects.None, 0);

                        GameServices.Sprite.DrawString(GameKeyboard.Font[0], Name, GetTextPosition(), Color.Black, 0, GetTextCenter(), 1, SpriteEffects.None, 0);
                    
                    }
                }
            }
        }

        public override void ChangeParametrs()
        { 
        
        }
        #endregion

        #region World

        /// <summary>
        /// The cursor as a 2x2 rectangle, in virtual coordinates for virtual buttons and screen
        /// coordinates otherwise, so it can be tested with Intersects against RectArea.
        /// </summary>
        private Rectangle GetRectangle()
        {

            if (IsVirtual == true)
                return new Rectangle(MyMouseEvents.VirtualX, MyMouseEvents.VirtualY, 2, 2);
            else
                return new Rectangle(MyMouseEvents.X, MyMouseEvents.Y, 2, 2);
        }

        /// <summary>
        /// Label anchor 20 pixels above the texture's top, using the unscaled Center: Position
        /// (200, 300) with Center.Y 32 gives (200, 248).
        /// </summary>
        public Vector2 GetTextPosition()
        {

            return new Vector2(Position.X, Position.Y - MyTexture.Center.Y - 20);

        }

        /// <summary>
        /// Half the measured text size, used as the DrawString origin so that the label is centered
        /// on GetTextPosition.
        /// </summary>
        public Vector2 GetTextCenter()
        {


            Vector2 textsize = GameKeyboard.Font[0].MeasureString(Name);

            return new Vector2(textsize.X / 2, textsize.Y / 2);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Tworzy kopie tego przycisku
        /// </summary>
        public object Clone()
        {

            // The public events such as ButtonClick are not carried over, so the copy starts with
            // no subscribers; MiniLayer is left at its default.
            AniButton kopia = new AniButton();

            kopia.MyTexture = MyTexture;
            kopia.Position = Position;
            kopia.ButtonNumber = ButtonNumber;
            kopia.MyForm = MyForm;
            kopia.Name = Name;
            kopia.IsInterface = IsInterface;
            kopia.ObiectColor = ObiectColor;
            kopia.Scale = Scale;
            kopia.SceneLayer = SceneLayer;
            kopia.IsVisible = IsVisible;
            kopia.IsVirtual = IsVirtual;

            // A fresh MouseEvents is created and the copy's own handlers are attached to it.
            // Frame and timer start from zero.
            kopia.MyMouseEvents = new MouseEvents();
            kopia.MyMouseEvents.MouseClick += new DMouseClick(kopia.MyMouseEvents_MouseClick);
            kopia.MyMouseEvents.MouseLeftClick += new DMouseLeftClick(kopia.MyMouseEvents_MouseLeftClick);
            kopia.MyMouseEvents.MouseRightClick += new DMouseRightClick(kopia.MyMouseEvents_MouseRightClick);

            return kopia;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Konstruktor Domyslny
        /// </summary>
        public AniButton()
        {
            // This constructor leaves MyMouseEvents and MyForm null, Scale 0 and IsVisible false.
            // Update and Draw skip the hover and drawing code until IsVisible is set, and the
            // mouse and form fields must be in place by then.
            MyTexture = null;

            Name = "Empty";

        }

        /// <summary>
        /// Konstruktor Parametryczny
        /// </summary>
        /// <param name="_Texture">Nazwa textury</param>
        /// <param name="_Position">Pozycja</param>
        /// <param name="_Name">Naziwa przycisku i jednoczesnie napis na nim</param>
        public AniButton(string _Texture, Vector2 _Position, int _Number, string _Name, OvnerForm _Form, bool _IsInterface)
        {

            // The texture is loaded by key with no catch here, unlike the ObiectTexture setter, so
            // if Load throws, the exception leaves the constructor.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>(_Texture);

            Position = _Position;
            ButtonNumber = _Number;
            MyForm = _Form;
            Name = _Name;
            IsInterface = _IsInterface;

            ObiectColor = Color.White;
            Scale = 1;
   
            // Layer 7 lies inside the 0..10 range that the SceneLayer setter clamps to.
            SceneLayer = 7;
            IsVisible = true;
            IsVirtual = false;

            // Each handler below re-checks the form and the cursor position before raising its
            // public event.
            MyMouseEvents = new MouseEvents();
            MyMouseEvents.MouseClick += new DMouseClick(MyMouseEvents_MouseClick);
            MyMouseEvents.MouseLeftClick += new DMouseLeftClick(MyMouseEvents_MouseLeftClick);
            MyMouseEvents.MouseRightClick += new DMouseRightClick(MyMouseEvents_MouseRightClick);

        }

           #endregion

        #region Events


        #region Button
        /// <summary>
        ///Klasa wywolywana kiedy zostanie wcisniety dany przycisk ( LEWY PRZYCISK MYSZKI ) 
        /// </summary>
        private void MyMouseEvents_MouseClick(MouseEvents e)
        {

            // A click counts only if the form is active and the cursor is over RectArea when
            // MouseEvents reports it; with no subscribers nothing is raised.
            if (MyForm.IsActive == true)
                if (GetRectangle().Intersects(RectArea) == true)
                    if ( ButtonClick != null )
                        ButtonClick(this);
        }
        #endregion

        #region MouseLeftClick

        /// <summary>
        ///Klasa wywolywana kiedy zostanie wcisniety dany przycisk ( LEWY PRZYCISK MYSZKI ) 
        /// </summary>
        private void MyMouseEvents_MouseLeftClick(MouseEvents e)
        {

            if (MyForm.IsActive == true)
                if (GetRectangle().Intersects(RectArea) == true)
                    if ( ButtonLeftClick != null )
                        ButtonLeftClick(this);

                        
        }

        #endregion

        #region MouseRightClick
        /// <summary>
        ///Klasa wywolywana kiedy zostanie wcisniety dany przycisk ( PRAWY PRZYCISK MYSZKI ) 
        /// </summary>
        private void MyMouseEvents_MouseRightClick(MouseEvents e)
        {

            if (MyForm.IsActive == true)
                if (GetRectangle().Intersects(RectArea) == true)
                    if ( ButtonRightClick != null )
                        ButtonRightClick(this);

        }

        #endregion

        #region MouseMove

        private void MyButtonMMouseMove()
        {
            // Unlike the click events, hover is raised only while Scene.SceneMode is
            // EGameMode.GameMode. It is called from Update on every hovered update, not only when
            // the cursor stops moving.
            if (MyForm.IsActive == true)
                if ( Scene.SceneMode == EGameMode.GameMode )
                    if ( ButtonMouseMove != null )
                        ButtonMouseMove(this);
        }
        #endregion
        #endregion
    }
}
