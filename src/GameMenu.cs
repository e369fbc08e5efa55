/*
 * Runs the profile-selection menu and also dispatches each frame's Update and Draw to the screen
 * that GameControl.MenuMode names, from intro and credits to the level editor and the running
 * level. The constructor builds the menu scene (from Scene/menu.drv when the file exists), three
 * profile slots, the profile forms and every sub-screen, then sets the mode to StartupScreen. In
 * Menu mode, MyUpdate updates either a slot's create button or its delete and play buttons,
 * depending on whether that profile is empty. A click on a play button sets the current profile
 * and asks ReloadScreen for a mode change.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Cleaner
{
    public class GameMenu
    {
        public SceneCamera MyCamera;
        public SceneObiects MyObiects;
        public MusicList MyMusic;
        public OvnerForm MyForm;


        public CreateProfileForm CreateProfile;
        public DeleteProfileForm DeleteProfile;
        public OptionsForm MyOptions;

        // Diary
        public Diary MyDiary;

        // Przyciski

        public GameButton[] CreateButtons;
        public GameButton[] DeleteButtons;
        public AniButton[] PlayerButtons;

        public ProfileStatistic Statistic;

        public StartUpScreen EnitScreen;

        public GameIntro Intro;
        public GameCredits Credits;
        public GameOptions Options;
        public LevelChoice Mountain;
        public GameOutro Outro;

        public GameMenu()
        {
            MyCamera = new SceneCamera(new Rectangle(0, 0, Scene.CONSTWIDTH, Scene.CONSTHEIGHT), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;

            // Loads the serialized menu scene if the file exists. Otherwise it starts with a new
            // SceneObiects bound to MyCamera, so the menu still runs with nothing placed in it.
            if (GameFiles.FileExist(GameServices.AppPatch + "Scene/menu.drv"))
            {
                MyObiects = (SceneObiects)GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + "Scene/menu.drv", GameServices.StaticMemory);
            }
            else
            {
                MyObiects = new SceneObiects(MyCamera, true, true, true, true, true);
            }

            MyMusic = new MusicList("forest_1");

            MyForm = new OvnerForm();

            // Tworzenie przycisków
            CreateButtons = new GameButton[3];
            // Index i in all three arrays is profile slot i. The number given to each button is
            // its slot, and it comes back in the click handlers as MyNumber or ButtonNumber. A
            // slot's create and delete buttons share one position, for example 232,572 for slot 0,
            // and MyUpdate updates only one of them per slot.
            DeleteButtons = new GameButton[3];
            PlayerButtons = new AniButton[3];

            CreateButtons[0] = new GameButton("Interface.but_create", new Vector2(232, 572), 0, "", MyForm, 7);
            CreateButtons[0].ButtonLeftClick += new GameButtonLClick(GameMenu_ButtonLeftClickCreate);

            CreateButtons[1] = new GameButton("Interface.but_create", new Vector2(632, 534), 1, "", MyForm, 7);
            CreateButtons[1].ButtonLeftClick += new GameButtonLClick(GameMenu_ButtonLeftClickCreate);

            CreateButtons[2] = new GameButton("Interface.but_create", new Vector2(1040, 569), 2, "", MyForm, 7);
            CreateButtons[2].ButtonLeftClick += new GameButtonLClick(GameMenu_ButtonLeftClickCreate);


            // Delete

            DeleteButtons[0] = new GameButton("Interface.but_delete", new Vector2(232, 572), 0, "", MyForm, 7);
            DeleteButtons[0].ButtonLeftClick += new GameButtonLClick(GameMenu_ButtonLeftClickDelete);

            DeleteButtons[1] = new GameButton("Interface.but_delete", new Vector2(632, 534), 1, "", MyForm, 7);
            DeleteButtons[1].ButtonLeftClick += new GameButtonLClick(GameMenu_ButtonLeftClickDelete);

            DeleteButtons[2] = new GameButton("Interface.but_delete", new Vector2(1040, 569), 2, "", MyForm, 7);
            DeleteButtons[2].ButtonLeftClick += new GameButtonLClick(GameMenu_ButtonLeftClickDelete);

            // Buttony
            PlayerButtons[0] = new AniButton("Menu.pscal", new Vector2(239, 440), 0, "",MyForm, false);
            PlayerButtons[0].ButtonLeftClick += new AniButtonLClick(GameMenu_ButtonLeftClickPlaye);
            PlayerButtons[0].ButtonMouseMove += new AniButtonMove(this.GameMenu_ButtonMouseMove);

            PlayerButtons[1] = new AniButton("Menu.pscal", new Vector2(638, 401), 1, "", MyForm, false);
            PlayerButtons[1].ButtonLeftClick += new AniButtonLClick(GameMenu_ButtonLeftClickPlaye);
            PlayerButtons[1].ButtonMouseMove += new AniButtonMove(this.GameMenu_ButtonMouseMove);

            PlayerButtons[2] = new AniButton("Menu.pscal", new Vector2(1036, 443), 2, "",MyForm, false);
            PlayerButtons[2].ButtonLeftClick += new AniButtonLClick(GameMenu_ButtonLeftClickPlaye);
            PlayerButtons[2].ButtonMouseMove += new AniButtonMove(this.GameMenu_ButtonMouseMove);

            Statistic = new ProfileStatistic();

            //Tworzenie okna przycisków

            CreateProfile = new CreateProfileForm();

            DeleteProfile = new DeleteProfileForm();

            MyOptions = new OptionsForm(MyForm, new Vector2(0, 0), 10, this);

            // Tutaj beda wszystkie instrukcje gry

            EnitScreen = new StartUpScreen();

            Intro = new GameIntro();

            Credits = new GameCredits();

            Options = new GameOptions();

            Mountain = new LevelChoice(this);

            MyDiary = new Diary();

            Outro = new GameOutro();

            // The game starts on the startup screen, not on this menu; Update and Draw go to
            // EnitScreen until the mode changes.
            GameControl.MenuMode = EMenuMode.StartupScreen;

        }

        void GameMenu_ButtonMouseMove(AniButton e)
        {
            // Hovering over a play button shows the statistics window for that slot.
            this.Statistic.ShowWindow(e.ButtonNumber);
        }

        // Wybieranie profilu
        void GameMenu_ButtonLeftClickPlaye(AniButton e)
        {
            // Ignored while a ReloadScreen transition is running, so a second click cannot start
            // another mode change.
            if (GameServices.ReloadScreen.IsActive == false)
            {
                ProfileMenager.SelectedProfile = e.ButtonNumber;
                ProfileMenager.CurrentProfile = ProfileMenager.Profiles[e.ButtonNumber];

                if (ProfileMenager.CurrentProfile.FirstRun == true)
                {
                    Intro.SetProfileIntro();
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.GameIntro, "", "");
                    // FirstRun is cleared and the profile saved straight away, so the intro is
                    // shown only the first time that profile is picked.
                    ProfileMenager.Profiles[e.ButtonNumber].FirstRun = false;
                    ProfileMenager.SaveProfile(e.ButtonNumber);

                    Mountain.MyCamera.SetHidePosition(new Vector2(100, 2300));
                    Intro.Initialize();
                }
                else
                {
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
                    // A returning profile goes straight to level choice, with DetectPosition set
                    // on Mountain before the switch.
                    Mountain.DetectPosition = true;
                }
            }
        }

        void GameMenu_ButtonLeftClickDelete(GameButton e)
        {
            // Both form handlers pass the shared MyForm and the button's slot number, so the form
            // receives which slot was clicked.
            DeleteProfile.ShowForm(MyForm, e.MyNumber);
        }

        void GameMenu_ButtonLeftClickCreate(GameButton e)
        {
            CreateProfile.ShowForm(MyForm,e.MyNumber);
        }
        

        public void Update(MyGameTime time)
        {
            // One screen is updated per frame, chosen by GameControl.MenuMode. MenuTest does
            // nothing, and a mode with no case is skipped.
            switch (GameControl.MenuMode)
            {
                case EMenuMode.Menu:

                    this.MyUpdate(time);

                    break;

                case EMenuMode.LevelChoice:

                    Mountain.Update(time);

                    break;

                case EMenuMode.StartupScreen:

                    EnitScreen.Update(time);

                    break;

                case EMenuMode.GameCredits:

                    Credits.Update(time);

                    break;

                case EMenuMode.GameIntro:

                    Intro.Update(time);
                    break;

                case EMenuMode.GameOptions:

                    Options.Update(time, true);

                    break;


                case EMenuMode.LevelDesign:

                    EditorControl.EditedLevel.Update(time);

                    break;

                case EMenuMode.LevelLoader:

                    GameServices.GameLoader.Update(time);
                    
                    break;

                case EMenuMode.LevelStatictic:
                    
                    GameServices.Statistic.Update(time);
                    
                    break;

                case EMenuMode.Level:

                    GameServices.CurrentLevel.Update(time);

                    break;

                case EMenuMode.Diary:

                    MyDiary.Update(time);

                    break;

                case EMenuMode.GameOutro:

                    Outro.Update(time);

                    break;

                case EMenuMode.MenuTest:


                    break;
            }
        }

        public void Draw(MyGameTime time)
        {
            // Draw has fewer cases than Update: LevelLoader, LevelStatictic and MenuTest have no
            // case here, so in those modes this method draws nothing.
            switch (GameControl.MenuMode)
            {
                case EMenuMode.Menu:

                    this.MyDraw(time);

                    break;

                case EMenuMode.LevelChoice:

                    Mountain.Draw(time);

                    break;

                case EMenuMode.StartupScreen:

                    EnitScreen.Draw(time);

                    break;

                case EMenuMode.GameCredits:

                    Credits.Draw(time);

                    break;

                case EMenuMode.GameIntro:

                    Intro.Draw(time);
                    break;

                case EMenuMode.GameOptions:

                    Options.Draw(time);

                    break;


                case EMenuMode.LevelDesign:
                    EditorControl.EditedLevel.Draw(time);

                    break;

                case EMenuMode.Level:

                    GameServices.CurrentLevel.Draw(time);

                    break;

                case EMenuMode.Diary:

                    MyDiary.Draw(time);

                    break;

                case EMenuMode.GameOutro:

                    Outro.Draw(time);

                    break;


            }
        }

        private void MyUpdate(MyGameTime time)
        {

            // MyUpdate runs only in Menu mode, and the mouse is made visible again every frame
            // while it does.
            GameMouse.isMouseVisible = true;

            // Called every frame, so the camera keeps being aimed at half its own width and
            // height.
            MyCamera.SetPosition(new Vector2(MyCamera.CameraWidth / 2, MyCamera.CameraHeight / 2), false, .2f);

            MyMusic.Update();

            MyObiects.Update(time);


            MyObiects.UpdateBackground(time);
            MyObiects.UpdatePureTile(time);
            MyObiects.UpdateTile(time);
            MyObiects.UpdateAdditive(time);


            // The loop covers three slots and uses the same index into ProfileMenager.Profiles, so
            // Profiles must hold at least three entries. The play button's name is refreshed from
            // the profile every frame, so a newly created profile shows its name without
            // rebuilding the button.
            for (int a = 0; a < CreateButtons.Length; a++)
            {
                if (ProfileMenager.Profiles[a].IsEmpty == true)
                {
                    CreateButtons[a].Update(time, true);
                }
                else
                {
                    DeleteButtons[a].Update(time, true);
                    PlayerButtons[a].Name = ProfileMenager.Profiles[a].ProfileName;
                    PlayerButtons[a].Update(time, true);
                }
            }

            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);

            MyObiects.UpdateLight(time);

            MyOptions.Update(time, true);

            CreateProfile.Update(time, true);

            DeleteProfile.Update(time, true);

            Statistic.Update(time, true);
        }

        private void MyDraw(MyGameTime time)
        {

        }
    }
}
