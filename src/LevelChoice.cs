/*
 * Runs the level-selection screen. The constructor loads the scene objects from
 * "Scene/mountain.drv" if that file exists, or builds a new SceneObiects otherwise; it then
 * creates the camera, the music and the interface buttons and hooks up their click and hover
 * handlers. Update scrolls the camera with the mouse, updates music, buttons and scene objects,
 * and keeps the three difficulty check buttons in step with the static Scene.HARDMODE and
 * Scene.YOUNGMODE flags. Normal mode is the state where both flags are false. Setting
 * DetectPosition makes the next Update move the camera once, through DetectPositionLevel.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    /// <summary>
    /// widok do wyboru poziomow
    /// </summary>
    public class LevelChoice
    {
        /// <summary>
        /// odwolanie do kamery danej sceny - KAZDA SCENA POSIADA SWOJ WIDOKI POZIOMY
        /// </summary>
        public SceneCamera MyCamera;
        /// <summary>
        /// wszystkie obiekty danego widoku
        /// </summary>
        public SceneObiects MyObiects;
        /// <summary>
        /// lista muzyczna 
        /// </summary>
        /// 
        public MusicList MyMusic;
        /// <summary>
        /// kontrolki obiekty silnika
        /// </summary>
        public OvnerForm MyForm;        
        /// <summary>
        /// wymuszenie akytualizacji zdjecia kamery na poziomie
        /// </summary>
        /// 
        public bool DetectPosition;
        /// <summary>
        /// kontrolki widoku wyboru poziomu (xD)
        /// </summary>
        private GameButton BackButton;
        /// <summary>
        /// The three difficulty buttons behave as one group: the click handlers never leave
        /// HARDMODE and YOUNGMODE true together.
        /// </summary>
        private CheckButton HardModeButton, YungModeButton, NormalModeButton;
        private GameButton Dziennik;
        private Additive Obramowka, Obramowka_1;
        public GameMenu CurrentMenu;
        /// <summary>
        /// IsUp and ColorValue drive the diary pulse. ColorValue moves by 5 per Update between 0
        /// and 255, and IsUp gives the direction. Both start at their defaults (false, 0), so the
        /// first step goes to -5, is clamped to 0 and turns upward.
        /// </summary>
        bool IsUp;
        int ColorValue;

        /// <summary>
        /// metoda aktualizujaca widok
        /// </summary>
        /// <param name="time"></param>
        public void Update(MyGameTime time)
        {
            // Scroll speed is scaled by elapsed seconds so it stays even across frame times: at 60
            // fps elapsed is about 0.0167, giving about 20 units per call.
            float elapsed = (float)time.ElapsedGameTime.TotalSeconds;

            if (Scene.SceneMode == EGameMode.GameMode)
            {               
                MyCamera.isWorldEnabled = true;
            }

            GameMouse.isMouseVisible = true;

            // aktualizacja zdjecia kamery z obluga myszy - akrualny ruch kamery na widoku                        
            MyCamera.DetectMouseRect(5, 1200.0048f * elapsed);                  

            MyMusic.Update();
            MyObiects.Update(time);
            // The check states are read back from the static flags on every Update, so changes
            // made to the flags elsewhere show on the buttons.
            HardModeButton.IsChecked = Scene.HARDMODE;
            YungModeButton.IsChecked = Scene.YOUNGMODE;

            BackButton.Update(time, true);
            Obramowka.Update(time, true);
            Obramowka_1.Update(time, true);
            HardModeButton.Update(time, true);
            YungModeButton.Update(time, true);

            // Normal is checked exactly when neither flag is set. This overrides the initial
            // IsChecked given to NormalModeButton in the constructor.
            if (!Scene.HARDMODE && !Scene.YOUNGMODE)
                NormalModeButton.IsChecked = true;
            else
                NormalModeButton.IsChecked = false;

            NormalModeButton.Update(time, true);

            if ( ProfileMenager.CurrentProfile != null )
            {
                if (ProfileMenager.CurrentProfile.NowyWpis)
                {
                    // Pulse trace: rising from 250 gives 255, then 260, which is clamped to 255
                    // and turns downward; falling from 5 gives 0, then -5, which is clamped to 0
                    // and turns upward.
                    if (IsUp)
                    {
                        ColorValue += 5;

                        if (ColorValue > 255)
                        {
                            ColorValue = 255;
                            IsUp = false;
                        }
                    }
                    else
                    {
                        ColorValue -= 5;

                        if (ColorValue < 0)
                        {
                            ColorValue = 0;
                            IsUp = true;
                        }
                    }

                    // Only the red channel changes. DziennikKolor starts as white, so the button
                    // swings between (0,255,255) and full white.
                    DziennikKolor.R = (byte)ColorValue;
                    Dziennik.ObiectColor = DziennikKolor;
                }
                else
                {
                    // With no new entry the button is plain white. When there is no current
                    // profile, the colour is left as it was.
                    Dziennik.ObiectColor = Color.White;
                }
            }

            Dziennik.Update(time, true);
                        
            // obiekty grywalne
            MyObiects.UpdateBackground(time);
            MyObiects.UpdateBgAdditive(time);
            MyObiects.UpdateAdditive(time);
            MyObiects.UpdateControlObiects(time);
            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);
            MyObiects.UpdateLight(time);

            // One-shot flag: it is cleared after use, so the camera moves only on the Update that
            // follows setting it.
            if (DetectPosition)
            {
                DetectPositionLevel();
                DetectPosition = false;
            }     
       
            GameControl.PriorytetButtonLayer = 0;

            // Escape does the same save-then-return-to-menu as BackButton, but only in GameMode
            // and only while the reload screen is not already active. NeedSaveThis is cleared
            // first, so repeated presses do not save again.
            if (GameKeyboard.IsKeyDown(Keys.Escape))
            {
                if (Scene.SceneMode == EGameMode.GameMode)
                {
                    if (!GameServices.ReloadScreen.IsActive)
                    {
                        if (ProfileMenager.CurrentProfile != null )
                        {
                            if (ProfileMenager.CurrentProfile.NeedSaveThis)
                            {
                                ProfileMenager.CurrentProfile.NeedSaveThis = false;
                                ProfileMenager.SaveProfile(ProfileMenager.CurrentProfile.ProfileNumber);
                            }
                        }
                        GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
                    }
                }
            }
        }

        /// <summary>
        /// rysowanie widoku
        /// </summary>
        /// <param name="time"></param>
        /// 
        public void Draw(MyGameTime time)
        {                      
        }

        /// <summary>
        /// szuranie property i dobieranie odpoweidzniej pozycji
        /// </summary>
        public void DetectPositionLevel()
        {
          
            // If anything in the search throws, the method returns and the camera stays where it
            // was.
            try
            {
                 List<IControlObiect> objs = new List<IControlObiect>();

                 MyObiects.StaticControlObiects.GetAllObjects(ref objs);             

                 Vector2 max = Vector2.Zero;

                 // Among LevelButtons that are not the tutorial, are unlocked (IsRequiredEarned)
                 // and are not yet earned, the last one in list order wins, because each later
                 // match overwrites max.
                 for (int i = 0; i < objs.Count; i++)
                 {
                     if (((IObiect)objs[i]).ClassName == "LevelButton")
                     {
                         LevelButton bt = (LevelButton)objs[i];

                         if (bt.MyAchievement != "tutorial" && bt.IsRequiredEarned)
                         {
                             if (!bt.IsEarned)
                                 max = bt.Position;
                         }
                     }
                 }

                 // Vector2.Zero stands for "no match found", so a matching button at exactly (0,0)
                 // is treated the same as no match.
                 if (max != Vector2.Zero)
                 {
                     MyCamera.SetPosition(max, true, 0.2f);
                 }
                 else
                     MyCamera.SetPosition(new Vector2(100.0f, 2300.0f), true, 0.2f);

                 objs = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Kept as a field so that only its R byte is changed on each pulse step while G, B and A
        /// stay at white's values.
        /// </summary>
        Color DziennikKolor = Color.White;

        /// <summary>
        /// konstruktor
        /// </summary>
        public LevelChoice(GameMenu _Menu)
        {
            // The world is 2560 by 2000, seen through a viewport the size of the virtual
            // resolution. isWorldEnabled is set again in Update while in GameMode.
            MyCamera = new SceneCamera(new Rectangle(0, 0, 2560, 2000), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;

            // A saved scene takes precedence; the fallback builds a new object set tied to this
            // camera.
            if (GameFiles.FileExist(GameServices.AppPatch + "Scene/mountain.drv"))
            {
                MyObiects = GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + "Scene/mountain.drv", GameServices.StaticMemory);
            }
            else
            {
                MyObiects = new SceneObiects(MyCamera, false, false, true, true, true);                
            }
              
            MyMusic = new MusicList("mountian_choose_level");

            MyForm = new OvnerForm();
            BackButton = new GameButton("Interface.back_button", new Vector2(70.0f, 700.0f), 0, "back", MyForm, 10);
            BackButton.ButtonLeftClick += new GameButtonLClick(BackButton_ButtonLeftClick);
            BackButton.SetPriorytet = true;

            Obramowka = new Additive("Interface.under_interface", GameServices.StaticMemory, "Ramka");
            Obramowka.SceneLayer = 10;
            Obramowka.Position = new Vector2(100.0f, 75.0f); 

            Obramowka_1 = new Additive("Interface.under_interface_1", GameServices.StaticMemory, "Ramka");
            Obramowka_1.SceneLayer = 10;
            Obramowka_1.Position = new Vector2(1163.0f, 46.0f);
           

            // The check buttons are placed relative to the first frame: easy 38 above it, normal 2
            // below it, and hard 42 below it.
            HardModeButton = new CheckButton("Interface.hardmode", new Vector2(Obramowka.Position.X, Obramowka.Position.Y + 42.0f), 1, "bt", MyForm, 10);
            HardModeButton.ButtonLeftClick += new CheckButtonLClick(HardModeButton_ButtonLeftClick);
            HardModeButton.ButtonMouseMove += new CheckButtonMove(HardModeButton_ButtonMouseMove);
            HardModeButton.SetPriorytet = true;

            // Easy mode is forced on every time this screen is constructed. As a result the first
            // Update unchecks Normal even though it was set checked below.
            Scene.YOUNGMODE = true;

            YungModeButton = new CheckButton("Interface.easymode", new Vector2(Obramowka.Position.X, Obramowka.Position.Y - 38.0f), 1, "btY", MyForm, 10);
            YungModeButton.ButtonLeftClick += new CheckButtonLClick(YungModeButton_ButtonLeftClick);
            YungModeButton.ButtonMouseMove += new CheckButtonMove(YungModeButton_ButtonMouseMove);
            YungModeButton.SetPriorytet = true;
            YungModeButton.IsChecked = true;

            NormalModeButton = new CheckButton("Interface.normalmode", new Vector2(Obramowka.Position.X, Obramowka.Position.Y + 2.0f), 1, "btY", MyForm, 10);
            NormalModeButton.ButtonLeftClick += new CheckButtonLClick(NormalModeButton_ButtonLeftClick);
            NormalModeButton.ButtonMouseMove += new CheckButtonMove(NormalModeButton_ButtonMouseMove);
            NormalModeButton.SetPriorytet = true;
            NormalModeButton.IsChecked = true;

            // The diary button sits at the second frame's position.
            Dziennik = new GameButton("Interface.diary", new Vector2(Obramowka_1.Position.X, Obramowka_1.Position.Y), 1, "N", MyForm, 10);
            Dziennik.ButtonLeftClick += new GameButtonLClick(Dziennik_ButtonLeftClick);
            Dziennik.SetPriorytet = true;

            CurrentMenu = _Menu;
        }

        /// <summary>
        /// Each hover event passes the mode description to GameMessage.AddMessage. The other two
        /// hover handlers work the same way.
        /// </summary>
        void NormalModeButton_ButtonMouseMove(CheckButton e)
        {
            string text = "In this mode you can receive prizes at the end of level,\n" +
                        "if you'll meet the required conditions. \n" +
                        "You can't regenerate missing health points by collecting gems and toxic substances,\n"+
                        "when you play at normal difficulty.";

            GameMessage.AddMessage("Normal", text, false, 0);
        }

        /// <summary>
        /// Normal clears both flags and sets all three check states directly, without waiting for
        /// Update.
        /// </summary>
        void NormalModeButton_ButtonLeftClick(CheckButton e)
        {
            Scene.YOUNGMODE = false;
            Scene.HARDMODE = false;

            e.IsChecked = true;
            HardModeButton.IsChecked = false;
            YungModeButton.IsChecked = false;
        }

        void YungModeButton_ButtonMouseMove(CheckButton e)
        {
            string text = "Enabling this option makes the game much easier to play.\n" +
                          "Use this option if you are inexperienced player.\n"+
                          "You can collect colorful gems and toxic substances to regenerate missing health points.\n" +
                          "However, remember that you won't receive any prizes at the end of level.\n"+
                          "Easy mode doesn't work in bonus levels.";

            GameMessage.AddMessage("Easy", text, false, 0);
        }

        /// <summary>
        /// Easy toggles. Turning it on clears hard mode; turning it off leaves both flags false, so
        /// the next Update checks Normal.
        /// </summary>
        void YungModeButton_ButtonLeftClick(CheckButton e)
        {
            Scene.YOUNGMODE = !Scene.YOUNGMODE;
            e.IsChecked = Scene.YOUNGMODE;

            if (e.IsChecked)
            {
                Scene.HARDMODE = false;
                HardModeButton.IsChecked = Scene.HARDMODE;
            }
        }

        void HardModeButton_ButtonMouseMove(CheckButton e)
        {
            string text = "Enabling this option causes an automatic restart of level after the player's death. \nAdditionally, in this mode all the checkpoints are unavailable.";

            GameMessage.AddMessage("WARNING!", text, false, 0);
        }

        /// <summary>
        /// Switches to the diary menu only when the reload screen is idle. It flags the diary for
        /// rebuilding and clears NowyWpis, which stops the colour pulse.
        /// </summary>
        void Dziennik_ButtonLeftClick(GameButton e)
        {
            if (!GameServices.ReloadScreen.IsActive)
            {
                GameServices.ReloadScreen.SetmenuMode(EMenuMode.Diary, "", "");
                CurrentMenu.MyDiary.Rebuild = true;

                if (ProfileMenager.CurrentProfile != null)
                {
                    ProfileMenager.CurrentProfile.NowyWpis = false;
                }
            }
        }

        /// <summary>
        /// Hard toggles the same way as Easy, clearing YOUNGMODE when it is turned on.
        /// </summary>
        void HardModeButton_ButtonLeftClick(CheckButton e)
        {
            Scene.HARDMODE = !Scene.HARDMODE;
            e.IsChecked = Scene.HARDMODE;

            if (e.IsChecked)
            {
                Scene.YOUNGMODE = false;
                YungModeButton.IsChecked = Scene.YOUNGMODE;
            }
        }

        /// <summary>
        /// Saves the profile if needed and returns to the main menu. Unlike the Escape key, this
        /// does not check the scene mode.
        /// </summary>
        void BackButton_ButtonLeftClick(GameButton e)
        {
            if (!GameServices.ReloadScreen.IsActive)
            {
                if (ProfileMenager.CurrentProfile != null)
                {
                    if (ProfileMenager.CurrentProfile.NeedSaveThis)
                    {
                        ProfileMenager.CurrentProfile.NeedSaveThis = false;
                        ProfileMenager.SaveProfile(ProfileMenager.CurrentProfile.ProfileNumber);
                    }
                }
                GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
            }
        }

    }
}
