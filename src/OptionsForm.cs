/*
 * A menu board drawn from one texture, with four buttons stacked beneath its top edge: options,
 * intro, credits and quit. The constructor lays out the board and the buttons and wires each
 * button's left-click. Each update re-registers the board with the scene and updates the buttons.
 * The handlers switch the menu mode, start the credits or intro screens, or exit the game.
 */
#region Using clousers
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Cleaner
{
    public class OptionsForm:IDrawAbleComponent
    {
        /// <summary>
        /// Distance in pixels from the board's top edge that, together with a further 40, places
        /// the first button.
        /// </summary>
        private const int Offset = 98;
        public GameTexture TextureForm;
        public Rectangle RectArea 
        {
            get
            {
                // Position is the texture centre, so the area starts at Position minus Center and
                // covers the whole texture.
                return new Rectangle((int)(Position.X - TextureForm.Center.X), (int)(Position.Y - TextureForm.Center.Y), TextureForm.Width, TextureForm.Height);   
            } 
        }
        public Vector2 Position { get; set; }
        GameMenu MyMenu;
        
        public GameButton BtOptions;
        public GameButton BtIntro;
        public GameButton BtCredits;
        public GameButton BtQuit;
        OvnerForm MyForm;
        public int SceneLayer
        {
            get;
            set;
        }
        protected byte minilayer;

        public Color ObiectColor
        {
            get;
            set;
        }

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

      

        public void Update(MyGameTime time, bool parametr)
        {
            Scene.AddObject(this);
            BtOptions.Update(time, true);
            BtIntro.Update(time, true);
            BtCredits.Update(time, true);
            BtQuit.Update(time, true);
        }

        public void ChangeParametrs()
        {
           
        }

        public void Draw(MyGameTime time)
        {
            // Only the board texture is drawn, centred on Position with no rotation or scaling;
            // the buttons are not drawn here.
            GameServices.Sprite.Draw(TextureForm.Texture, Position, null, ObiectColor, 0, TextureForm.Center, 1, SpriteEffects.None, 0);
        
        }


        public OptionsForm(OvnerForm _Form,Vector2 _Position,int _Layer,GameMenu _Menu)
        {
          	MyForm = _Form;
              MyMenu = _Menu;
          	SceneLayer = _Layer;
          	ObiectColor = Color.White;
            TextureForm = GameServices.StaticMemory.Load<GameTexture>("Interface.tablica");
            // Offsetting by Center puts the board's top-left corner at (_Position.X + 10,
            // _Position.Y - 60).
            Position = new Vector2(_Position.X + TextureForm.Center.X + 10, _Position.Y + TextureForm.Center.Y - 60);
            // Buttons share the board's X. The first sits 138 below the top edge and each next one
            // 40 lower, so a top edge at 100 gives 238, 278, 318 and 358.
            BtOptions = new GameButton("Interface.options", new Vector2(Position.X, Position.Y - TextureForm.Center.Y + Offset + 40), 0, "ButOptions",MyForm, SceneLayer);
            BtIntro = new GameButton("Interface.intro", new Vector2(Position.X, BtOptions.Position.Y + 40), 0, "ButIntro",MyForm, SceneLayer);
            BtCredits = new GameButton("Interface.credits", new Vector2(Position.X, BtIntro.Position.Y +40), 0, "ButCredits",MyForm, SceneLayer);
            BtQuit = new GameButton("Interface.quit", new Vector2(Position.X, BtCredits.Position.Y + 40), 0, "ButQuit",MyForm, SceneLayer);
            BtOptions.ButtonLeftClick += new GameButtonLClick(BtOptions_ButtonLeftClick);
            BtIntro.ButtonLeftClick += new GameButtonLClick(BtIntro_ButtonLeftClick);
            BtCredits.ButtonLeftClick += new GameButtonLClick(BtCredits_ButtonLeftClick);
            BtQuit.ButtonLeftClick += new GameButtonLClick(BtQuit_ButtonLeftClick);
        }

        void BtQuit_ButtonLeftClick(GameButton e)
        {
             GameServices.ThisGame.Exit();
        }

        /// <summary>
        /// Credits and Intro switch the menu mode and then reinitialize that screen so it starts
        /// over; Options only switches the mode.
        /// </summary>
        void BtCredits_ButtonLeftClick(GameButton e)
        {
          	GameServices.ReloadScreen.SetmenuMode(EMenuMode.GameCredits,"","");
              MyMenu.Credits.Initialize();
        }

        void BtIntro_ButtonLeftClick(GameButton e)
        {
            GameServices.ReloadScreen.SetmenuMode(EMenuMode.GameIntro,"","");
              MyMenu.Intro.Initialize();
        }

        void BtOptions_ButtonLeftClick(GameButton e)
        {
           GameServices.ReloadScreen.SetmenuMode(EMenuMode.GameOptions,"","");
        }
    }
}
