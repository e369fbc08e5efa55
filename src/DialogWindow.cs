/*
 * Shows one speech-bubble message: a dark see-through box with a one-pixel frame and text, a dots
 * sprite joining the box to a world point, and an optional animated key prompt beside the dots.
 * AddMessage is the entry point. It replaces the text, measures it with the chosen font, and then
 * calls SetPosition, which lays out the dots, the prompt and the box from that measured size.
 * Calling SetPosition alone reuses the last measured size. Draw shows nothing while the text is
 * empty, and SetButton decides whether Update advances the prompt and Draw shows it.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Cleaner
{
    public class DialogWindow : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor
    {
        /// <summary>
        /// Index into GameKeyboard.Font, used both to measure and to draw the text; AddMessage
        /// overwrites it, with 0 as its default.
        /// </summary>
        int FontIndex = 1;
        /// <summary>
        /// Measured pixel size of the current text; RectArea and the box layout in SetPosition are
        /// both derived from it.
        /// </summary>
        Vector2 MessageSize = Vector2.Zero;
        public Color FrameLineColor = Color.Gray;
        /// <summary>
        /// Every colour drawn here is multiplied by this, so 0.9 leaves the box, text, frame, dots
        /// and prompt slightly see-through.
        /// </summary>
        public float Alpha = 0.9f;
        public Rectangle BoundRectangle = new Rectangle();
        public Vector2 MessageCenter = Vector2.Zero;
        public Color BgColor = Color.Black;
        /// <summary>
        /// Padding in pixels between the text and the box edge, also used as the gap between the
        /// box and the dots.
        /// </summary>
        public int Offset = 10;
        Vector2 ButtonEPosition = Vector2.Zero;
        Vector2 KropkiPosition = Vector2.Zero;
        Vector2 MessagePosition = Vector2.Zero;
        /// <summary>
        /// The sign picks the side: zero or more puts the dots and prompt to the right of Position,
        /// a negative value puts them to the left.
        /// </summary>
        float Direction = 1;

        #region Properties
        protected GameTexture mytexture;
         [Category("Textura")]
         [Description("Jest to nazwa textury jaka uzywa ten obiekt")]
         public GameTexture MyTexture
         {
             get { return mytexture; }
             set { mytexture = value; }
         }
         protected Vector2 position;
         [Description("Okresla pozycje wyswietlania textury na ekranie")]
         [Category("Wspolzedne textury")]
         public Vector2 Position
         {
             get { return position; }
             set { position = value; }
         }
          protected int scenelayer;
        [Description("Numer warstwy na ktorym zostanie wyswietlony Obiekt. 0d 0 do 9")]
          [Category("Warstwa ( layer ) - warstwa wyswietlania")]
          public int SceneLayer
          {
              get { return scenelayer; }
              set { scenelayer = value;
                // Values are clamped into 0..10, so setting 14 stores 10 and -3 stores 0.
                if (scenelayer > 10) scenelayer = 10;
                if (scenelayer < 0) scenelayer = 0;
              }
          }
          protected byte minilayer;
          [Category("Warstwa ( MiniLayer ) - warstwa wyswietlania")]
         [Description("Dodatkowa warstwa ( nie uzywana tutaj )")]
          public byte MiniLayer
          {
              get { return minilayer; }
              set { minilayer = value; }
          }
          [Description("Faktyczny obszar jaki zajmuje ten obiekt ")]
          [Category("Wspolzedne textury")]
          public virtual Rectangle RectArea
          {
              get {
                  // A MessageSize rectangle centred on Position, so a 60x20 text at (100, 200)
                  // gives (70, 190, 60, 20); this is not the padded BoundRectangle that Draw uses.
                  Vector2 Center= new Vector2(MessageSize.X/2,MessageSize.Y/2);
                  
                  return new Rectangle((int)(Position.X-Center.X),(int)(Position.Y-Center.Y),(int)MessageSize.X,(int)MessageSize.Y); }
          }
          [Description("Za pomoca tego obiektu mozna zmienic teksture obiektu. Wystarczy wkleic klucz tekstury")]
         [Category("Textura")]
         public virtual string ObiectTexture
          {
              get
              {
                if (MyTexture != null)
                  return MyTexture.Key;
                else
                    return "BrakTextury";
              }
              set
              {
                  // A failed load is swallowed, so the previous texture stays in place.
                  try {
                      MyTexture = GameServices.StaticMemory.Load<GameTexture>(value);
                  }
                  catch { }
              }
          }
          protected Color obiectcolor;
          [Category("Efekty tego obiektu")]
          [Description("Kolor przez jaki bedzie mnozony kolor Textury")]
           public Color ObiectColor
          {
              get { return obiectcolor; }
              set { obiectcolor = value; }
          }
        #endregion
        StringBuilder Messages;

        Animation ButtonE;
        bool ButtonEnabled = false;
        GameTexture Kropki;
        AnimationPlayer Aniplayer;
        SpriteEffects DirectionEffect;
        public DialogWindow()
        {

            // This one-pixel texture is stretched to draw both the filled box and each frame line.
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Effects.pixel");
            Kropki = GameServices.StaticMemory.Load<GameTexture>("Interface.dots_1");
            ButtonE = new Animation("Interface.e_key_anim", GameServices.StaticMemory,true);
            Messages = new StringBuilder();
            ObiectColor = Color.White;
            SceneLayer = 9;
            Aniplayer = new AnimationPlayer();
            // The key animation starts at once, but it only moves while ButtonEnabled lets Update
            // run the player.
            Aniplayer.PlayAnimation(ButtonE);
        }
        public void Draw(MyGameTime time)
        {
            // Empty text means no dialog is shown, so nothing is drawn, not even the prompt.
            if (Messages.ToString() == "")
                return;
          // Only the dots are shifted by Camera.World; the box, text and frame are drawn at
          // BoundRectangle as it stands.
          GameServices.Sprite.Draw(Kropki.Texture, KropkiPosition - Camera.World, null, Color.White * Alpha, 0, Kropki.Center, 1, DirectionEffect, 0);
          
            GameServices.Sprite.Draw(MyTexture.Texture, BoundRectangle, BgColor * Alpha);
            // The text starts Offset pixels inside the box's top-left corner, matching the padding
            // that SetPosition adds.
            GameServices.Sprite.DrawString(GameKeyboard.Font[FontIndex],
                Messages, new Vector2(Offset + BoundRectangle.X, BoundRectangle.Y+Offset), ObiectColor*Alpha);

            DrawRectangle(BoundRectangle, FrameLineColor);

            if (ButtonEnabled)
                Aniplayer.Draw(time, ButtonEPosition, 0,Color.White *Alpha, 0.7f, 0);
        }
        public void Update(MyGameTime time, bool parametr)
        {
            if(ButtonEnabled)
                Aniplayer.UpdatePlayer(time);
            
        }
        public void ChangeParametrs()
        {

        }
        private void CalculateBound()
        {
            try
            {
                // MeasureString throws when the text holds a character the font cannot render.
                MessageSize = GameKeyboard.Font[FontIndex].MeasureString(Messages);
            }
            catch
            {
                // The fallback text goes through AddMessage with font 0 and SpriteEffects.None,
                // which clears the bad text and measures the fallback before this method measures
                // it again.
                AddMessage("Incorect string Character", Position, 0);
                MessageSize = GameKeyboard.Font[FontIndex].MeasureString(Messages);
            }
        }
        public void AddMessage(string _Message, Vector2 _Position, SpriteEffects _Direction, int _FontIndex = 0)
        {
            // The order matters: the text and font must be set and measured before SetPosition
            // builds the box from MessageSize.
            ClearMessages();
            Messages.Append(_Message);
            FontIndex = _FontIndex;
            CalculateBound();
            SetPosition(_Position, _Direction);
        }
        public void SetPosition(Vector2 _Position, SpriteEffects _Direction)
        {
            Position = _Position;
            // None and FlipVertically both mean left and FlipHorizontally means right; any other
            // value keeps the previous side.
            if (_Direction == SpriteEffects.None)
                Direction = -1;
            else if (_Direction == SpriteEffects.FlipHorizontally)
                Direction = 1;
            else if (_Direction == SpriteEffects.FlipVertically)
                Direction = -1;

            if (Direction >= 0)
            {
                // The dots sit half their width beside Position and half their height above it;
                // the prompt goes past their far edge, raised by 3 pixels.
                KropkiPosition = new Vector2(position.X + Kropki.Center.X, position.Y - Kropki.Center.Y);
                ButtonEPosition = new Vector2(KropkiPosition.X + Kropki.Center.X + ButtonE.FrameCenter.X, KropkiPosition.Y - 3);
                DirectionEffect = SpriteEffects.None;
            }
            else
            {
                KropkiPosition = new Vector2(position.X - Kropki.Center.X, position.Y - Kropki.Center.Y);
                ButtonEPosition = new Vector2(KropkiPosition.X - Kropki.Center.X - ButtonE.FrameCenter.X, KropkiPosition.Y - 3);
                DirectionEffect = SpriteEffects.FlipHorizontally;
            }
           

           
          
            MessageCenter=new Vector2(MessageSize.X/2,MessageSize.Y/2);
            // Worked example with Offset 10, dots centre (8, 8), a 60x20 text, Position (100, 200)
            // and the right side: dots at (108, 192), text centre (108, 164), box (68, 144, 80,
            // 40), whose bottom at 184 meets the top of the dots.
            Vector2 MessagePosition = new Vector2(KropkiPosition.X, KropkiPosition.Y - MessageCenter.Y - Kropki.Center.Y - Offset);
            BoundRectangle = new Rectangle((int)(MessagePosition.X - MessageCenter.X) - Offset,
                (int)(MessagePosition.Y - MessageCenter.Y) - Offset,
                (int)MessageSize.X + 2 * Offset, (int)MessageSize.Y + 2 * Offset);
        }
        public void SetButton(bool _Enabled)
        {
            ButtonEnabled = _Enabled;
        }
        public void DrawRectangle(Rectangle obiectrectangle, Color color)
        {
           // Each edge is the pixel texture stretched into a one-pixel strip; the bottom and right
           // strips are placed at Y + Height and X + Width.
           GameServices.Sprite.Draw(MyTexture.Texture, new Rectangle(obiectrectangle.X,
                        obiectrectangle.Y, obiectrectangle.Width, 1), color * Alpha);

           GameServices.Sprite.Draw(MyTexture.Texture, new Rectangle(obiectrectangle.X,
                    obiectrectangle.Y + obiectrectangle.Height, obiectrectangle.Width, 1), color * Alpha);

           GameServices.Sprite.Draw(MyTexture.Texture, new Rectangle(obiectrectangle.X,
                    obiectrectangle.Y, 1, obiectrectangle.Height), color * Alpha);

           GameServices.Sprite.Draw(MyTexture.Texture, new Rectangle(obiectrectangle.X + obiectrectangle.Width,
                    obiectrectangle.Y, 1, obiectrectangle.Height), color * Alpha);
        }
        private void ClearMessages()
        {
            
            Messages.Clear();
        }
    }
   
}
