/*
 * Drives the options screen: volume controls for sound, effects and music, a fullscreen/windowed
 * pair, and a second pair tied to GameServices.SpecialUpdate. Each frame Update advances the
 * background scene and the widgets, rewrites the three percentage labels from the current volumes,
 * and re-derives the check marks from the settings. The display therefore follows the stored
 * values rather than the button state. Click handlers change volumes or the screen mode directly
 * and only mark SaveSettings; the settings are written once, when the screen is left through the
 * back button or Escape.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Cleaner
{
    public class GameOptions
    {
        public SceneCamera MyCamera;
        public SceneObiects MyObiects;
        public MusicList MyMusic;
        public OvnerForm MyForm;

        public Additive OptionsBG;

        public Additive[] Podstawka;
        public GameButton[] Plus;
        public GameButton[] Minus;

        public GameButton[] Res;

        private GameString Sound;
        private GameString Ambience;
        private GameString Music;

        /// <summary>
        /// Flag for pending changes. Any plus, minus or screen-mode click sets it, and it is
        /// cleared after GameServices.SaveSettings runs when the screen is left.
        /// </summary>
        private bool SaveSettings;

        private GameButton BackButton;

        public void Update(MyGameTime time, bool parametr)
        {

            GameMouse.isMouseVisible = true;

            MyCamera.SetPosition(new Vector2(MyCamera.CameraWidth / 2, MyCamera.CameraHeight / 2), false, .2f);

            MyMusic.Update();

            MyObiects.Update(time);

            MyObiects.UpdateBackground(time);
            MyObiects.UpdateBgAdditive(time);
            MyObiects.UpdatePureTile(time);
            MyObiects.UpdateTile(time);
            MyObiects.UpdateAdditive(time);
            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);
            MyObiects.UpdateLight(time);

            OptionsBG.Update(time, true);
            // Widgets sit in three rows: index 0 is sound, 1 is effects and 2 is music. Each row
            // has a minus button, a value plate and a plus button.
            for (int a = 0; a < 3; a++)
            {
                Podstawka[a].Update(time, true);
                Plus[a].Update(time, true);
                Minus[a].Update(time, true);
            }

            // Only Res[0] and Res[1], the fullscreen and windowed pair, are updated here; Res[2]
            // and Res[3] only have their IsChecked state set in CalculateScreen.
            for (int a = 0; a < 2; a++)
            {
                Res[a].Update(time, true);
            }

            // The label text is rewritten every frame from the current volume percentages.
            CalculateSounds();

            Sound.Update(time);
            Ambience.Update(time);
            Music.Update(time);

            BackButton.Update(time, true);

            CalculateScreen();

            // Escape is handled only while the scene is in GameMode; it returns to the menu and
            // writes settings once if they are pending.
            if (GameKeyboard.IsKeyDown(Keys.Escape) && Scene.SceneMode == EGameMode.GameMode)
            {
                GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
                // Unlike the back button, this path does not check ReloadScreen.IsActive.
                // SaveSettings is cleared after the first write, so holding Escape across several
                // frames does not save again.
                if (SaveSettings == true)
                {
                    GameServices.SaveSettings();
                    SaveSettings = false;
                }
            }
        }

        public void Draw(MyGameTime time)
        {
        }

        public void CalculateSounds()
        {
            // Each label shows a percentage property, not the raw Volume that the plus and minus
            // handlers change. Sound shows SoundVolumeProcent, Ambience shows EffectVolumeProcent
            // and Music shows MusicMenager.VolumeProcent.
            Sound.SetMessage(GameSounds.SoundVolumeProcent.ToString());
            Ambience.SetMessage(GameSounds.EffectVolumeProcent.ToString());
            Music.SetMessage(MusicMenager.VolumeProcent.ToString());
        }

        public void CalculateScreen()
        {
            // Mirrors the settings into the two pairs so that one button of each pair is checked.
            // FullScreen true checks Res[0] and false checks Res[1]; SpecialUpdate does the same
            // for Res[2] and Res[3].
            if (GameServices.Settings.FullScreen == true)
            {
                Res[0].IsChecked = true;
                Res[1].IsChecked = false;
            }
            else
            {
                Res[0].IsChecked = false;
                Res[1].IsChecked = true;
            }

            if (GameServices.SpecialUpdate == true)
            {
                Res[2].IsChecked = true;
                Res[3].IsChecked = false;
            }
            else
            {
                Res[2].IsChecked = false;
                Res[3].IsChecked = true;
            }
        }


        public GameOptions()
        {
            MyCamera = new SceneCamera(new Rectangle(0, 0, Scene.CONSTWIDTH, Scene.CONSTHEIGHT), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;

            // Loaded from Scene/options.drv if the file exists; otherwise an empty scene bound to
            // MyCamera is used.
            if (GameFiles.FileExist(GameServices.AppPatch + "Scene/options.drv"))
            {
                MyObiects = (SceneObiects)GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + "Scene/options.drv", GameServices.StaticMemory);
            }
            else
            {
                MyObiects = new SceneObiects(MyCamera,true,true,true,true,true);
            }

            MyMusic = new MusicList("forest_1");

            MyForm = new OvnerForm();

            OptionsBG = new Additive("Interface.main", GameServices.StaticMemory, "Bg", SpriteEffects.None, 1f);
            // Centred in the virtual resolution; a virtual size of 1280x720 would give (640,360).
            OptionsBG.Position = new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);
            OptionsBG.SceneLayer = 10;


            Podstawka = new Additive[3];
            Plus = new GameButton[3];
            Minus = new GameButton[3];

            for (int a = 0; a < 3; a++)
            {
                Podstawka[a] = new Additive("Interface.value", GameServices.StaticMemory, "Podtsawka", SpriteEffects.None, 1f);
                Podstawka[a].SceneLayer = 10;
                // The positions set in this loop are overwritten below by fixed coordinates for
                // each row. The number a given to each button is its row, and it comes back as
                // MyNumber in the plus and minus handlers.
                Podstawka[a].Position = new Vector2(100 + (a * 100), 100);
                
                Plus[a] = new GameButton("Interface.plus", new Vector2(100 + (a * 100), 200), a, "Plus", MyForm, 10);
                Minus[a] = new GameButton("Interface.minus", new Vector2(100 + (a * 100), 300), a, "Plus", MyForm, 10);

                Plus[a].ButtonLeftClick += new GameButtonLClick(GameOptions_ButtonLeftClickPlus);
                Minus[a].ButtonLeftClick += new GameButtonLClick(GameOptions_ButtonLeftClickMinus);
                
            }

            Sound = new GameString("", new Vector2(1012,167), 10, Color.White, true, 0, 0f, 1f, true, false);
            Ambience = new GameString("", new Vector2(1012, 227), 10, Color.White, true, 0, 0f, 1f, true, false);
            Music = new GameString("", new Vector2(1012, 281), 10, Color.White, true, 0, 0f, 1f, true, false);

            // The rows sit at y 167, 227 and 281. Within a row, minus is at x 955, the value plate
            // and label at 1012, and plus at 1070.
            Minus[0].Position = new Vector2(955, 167);
            Minus[1].Position = new Vector2(955, 227);
            Minus[2].Position = new Vector2(955, 281);

            Podstawka[0].Position = new Vector2(1012, 167); 
            Podstawka[1].Position = new Vector2(1012, 227); 
            Podstawka[2].Position = new Vector2(1012, 281); 

            Plus[0].Position = new Vector2(1070, 167); 
            Plus[1].Position = new Vector2(1070, 227);
            Plus[2].Position = new Vector2(1070, 281);


            Res = new GameButton[4];

            for (int a = 0; a < 4; a++)
            {
                Res[a] = new GameButton("Interface.dotbut", new Vector2(100 + (a * 100), 200), a, "rez", MyForm, 10);
                
                Res[a] = new GameButton("Interface.dotbut", new Vector2(100 + (a * 100), 300), a, "rez", MyForm, 10);
                Res[a].CheckMode = true;
                Res[a].ButtonLeftClick += new GameButtonLClick(GameOptions_ButtonLeftClickRez);
            }


            // Res[0] and Res[1] form the screen-mode row at y 555; Res[2] and Res[3] form the
            // SpecialUpdate row at y 600.
            Res[0].Position = new Vector2(986, 555); 
            Res[1].Position = new Vector2(1065, 555); 
            Res[2].Position = new Vector2(986, 600);
            Res[3].Position = new Vector2(1065, 600); 
            
            BackButton = new GameButton("Interface.back_button", new Vector2(70, 700), 0, "back", MyForm, 10);
            BackButton.ButtonLeftClick += new GameButtonLClick(BackButton_ButtonLeftClick);
            BackButton.SetPriorytet = true;

        }

        private void BackButton_ButtonLeftClick(GameButton e)
        {
            // Ignored while a ReloadScreen transition is active. Otherwise it returns to the menu
            // and writes the settings once if a change is pending.
            if (GameServices.ReloadScreen.IsActive == false)
            {
                GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
                if (SaveSettings == true)
                {
                    GameServices.SaveSettings();
                    SaveSettings = false;
                }
            }
        }

        void GameOptions_ButtonLeftClickRez(GameButton e)
        {
            // Acts only when the clicked button's IsChecked is false; CalculateScreen sets that
            // flag from Settings.FullScreen every frame. Clicks on Res[2] or Res[3] only set
            // SaveSettings.
            if (e.MyNumber == 0)
            {
                if (e.IsChecked == false)
                {
                    GameServices.Settings.FullScreen = true;
                    // Fullscreen uses 1280x720 with ResolutionType.Default; windowed uses the same
                    // size with ResolutionType.UserSet.
                    ResolutionMenager.SetResolution(1280, 720, true, ResolutionType.Default);
                    
                }
            }
            else if (e.MyNumber == 1)
            {
                if (e.IsChecked == false)
                {
                    GameServices.Settings.FullScreen = false;
                    ResolutionMenager.SetResolution(1280, 720, false, ResolutionType.UserSet);
                    
                }
            }

            if (SaveSettings == false)
                SaveSettings = true;
        }

        void GameOptions_ButtonLeftClickPlus(GameButton e)
        {
            // Each click moves the chosen volume by 5 in Volume's own units. MyNumber picks 0 for
            // sound, 1 for effects and 2 for music; any other number changes nothing but still
            // marks the settings for saving.
            float Speed = 5f;

            switch (e.MyNumber)
            {
                case 0: GameSounds.Volume = GameSounds.Volume += Speed;  break;
                case 1: GameSounds.EffectVolume = GameSounds.EffectVolume += Speed; break;
                case 2: MusicMenager.Volume = MusicMenager.Volume += Speed;  break;
            }

            if (SaveSettings == false)
                SaveSettings = true;
        }

        void GameOptions_ButtonLeftClickMinus(GameButton e)
        {
            float Speed = 5f;

            // Mirrors the plus handler, with the same step of 5 in the other direction.
            switch (e.MyNumber)
            {
                case 0: GameSounds.Volume = GameSounds.Volume -= Speed;  break;
                case 1: GameSounds.EffectVolume = GameSounds.EffectVolume -= Speed;  break;
                case 2: MusicMenager.Volume = MusicMenager.Volume -= Speed; break;
            }

            if (SaveSettings == false)
                SaveSettings = true;
        }
    }
}
