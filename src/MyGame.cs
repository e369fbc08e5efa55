/*
 * Hosts the game loop on top of the XNA Game class. LoadContent initializes the shared static
 * services in dependency order and starts a stopwatch. Update either runs its own accumulator loop
 * (special update), which calls MyUpdate in fixed steps and draws from inside Update, or it uses
 * the framework's fixed time step with one MyUpdate per call. BeginDraw and Draw are overridden so
 * that in special mode the framework's own draw pass is skipped and only the draw started from
 * Update reaches Scene.Draw. In special mode FULLMODE also forces a draw on every Update call.
 */
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Cleaner
{
    public class MyGame : Game
    {


        /// <summary>
        /// At TimeSpan's 100 ns per tick, UPDATE_TIME is 50 ms: the largest delta the special loop
        /// accepts per call, and the step given to MyUpdate when a normal-mode frame runs late.
        /// </summary>
        public const long UPDATE_TIME = 500000;            //Czas Update w ticaczach czasu
        public const long UPDATE_TIME_NORMAL = 156250;     //Czas Update w ticaczach czasu

        public const long MAX_TIME = 666666;  //f = 1.5
        /// <summary>
        /// FPS_TIME is the fixed step of the special loop: 166667 ticks, about 16.7 ms, so roughly
        /// 60 game steps per second of real time.
        /// </summary>
        public const long FPS_TIME = 166667;  //f = 6
        public const long FPS_LOW = 333333;   //f = 3
        
        /// <summary>
        /// The GraphicsDeviceManager is created here so the device exists by the time LoadContent
        /// builds the SpriteBatch; content paths are relative to the Data folder.
        /// </summary>
        public MyGame()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Data";
        }


        private void graphics_DeviceReset(object sender, EventArgs e)
        {
        }

        /// <summary> Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic related content.  
        /// Calling base.Initialize will enumerate through any components and initialize them as well. </summary>
        ///        
        protected override void Initialize()
        {

            base.Initialize();
        }

        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        /// <summary>
        /// GT is one reusable time object passed to every MyUpdate and Scene.Draw; SetTime
        /// overwrites it before each use.
        /// </summary>
        private MyGameTime GT;
        private GameMenu ThisGameMenu;

        private int FPS, FP;
        private float fptime;
        private bool FPS_OK;


        //*****************
        //FPSy i inne
        //*****************

        private long CurrentTime1;         //W sumie nie jestem pewny co obchodzi;p
        private long CurrentTime2;
        /// <summary>
        /// NOUPDATE is true only inside an Update call in which a draw is due, meaning at least one
        /// game step ran or FULLMODE is on. BeginDraw and Draw check it, and it is cleared before
        /// Update returns.
        /// </summary>
        private bool NOUPDATE;
        /// <summary>
        /// While true, the special loop draws on every Update call even when no game step ran;
        /// SwitchToFullMode toggles it.
        /// </summary>
        public bool FULLMODE;                   //czy wylaczyc obcinanie fpsow :>
        /// <summary>
        /// Counts game steps run since the last draw and is reset after each draw.
        /// </summary>
        private int FPSUPDATE;

        //**************************
        //Ticki czasu
        //**************************

        private long CurrentTicks;
        /// <summary>
        /// Holds the stopwatch reading from the previous Update, so the difference gives the real
        /// time between calls.
        /// </summary>
        private long OldTicks;
        /// <summary>
        /// Remembers which mode the previous Update ran in, so that a switch into special mode
        /// restarts the stopwatch.
        /// </summary>
        private bool IsSpecialUpadte;

        protected override void LoadContent() 
        {
            //*********************
            //Preloader obiektow
            //*********************
            GameFiles.Initialize();

            GameFiles.CreateGameFolders();

            //*********************
            //SpriteBatcha
            //*********************
            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            //*********************
            //Serwisay
            //*********************
            GameServices.Initialize(this, spriteBatch,graphics, "Data/Libray.drv");
            // Everything from here on reads GameServices members such as Settings, StaticMemory
            // and CurrentDevice, so GameServices.Initialize has to run first.
            GameServices.GameWindow = GameServices.ConvertGameWindowToForm(this);

            //*********************
            //Screeny
            //***********************
            ResolutionMenager.Intialize();
            // The virtual screen is 1920x1080 when FullHD_Screens is set and 1280x720 otherwise.
            // The window resolution set next is 1280x720 in both cases; only the fullscreen flag
            // and ResolutionType differ.
            if (GameServices.FullHD_Screens)
            {
                ResolutionMenager.SetVirulScreen(1920, 1080);
            }
            else
            {
                ResolutionMenager.SetVirulScreen(1280, 720);  //Ustawia ekran wirtualny
            }
            //*********************
            //Ustawianie Screena:
            //********************
            if (GameServices.Settings.FullScreen)
            {
                ResolutionMenager.SetResolution(1280,
                    720, true, ResolutionType.Default);
            }
            else
            {
                ResolutionMenager.SetResolution(1280,
          720, false, ResolutionType.UserSet);
            }

            //**********************
            //Statystyki:
            //**********************
            GameServices.Statistic = new LevelStatistic();

            //******************
            //Mouse i Keyboard
            //******************
            GameMouse.SetCursorTexture("Menu.cursor");
            GameMouse.isMouseVisible = true;
            GameKeyboard.Initialize(new string[]{"font_normal", "font_big", "credits"});

            //******************
            //Text
            //******************
            GameMessage.Initialize();

            //****************************
            //Profile:
            //****************************
            ProfileMenager.Initialize(GameFiles.MyProfilePatch, "Data/profiles/", 3);

            //**********************
            //GameHelper - jakas pomoc przy grafice
            //**********************
            GameHelper.Initialize();



            //**********************
            //inicjalizowanie sceny
            //**********************
            Scene.Initialize(11, GameServices.CurrentDevice,
                GameServices.StaticMemory, "Effects.pixel");   //Scena inicjalizowana z pomoca sercy


            Scene.BackBufferColor = Color.Black;
            Scene.SceneState = ESceneState.LayerSelected;
            Scene.ShowLayersQuad = true;

            //**********************
            //Muzyczka :)
            //**********************
            MusicMenager.Initialize(this, "/Music/");
            // Music and sound volumes are taken from GameServices.Settings at startup.
            MusicMenager.Volume = GameServices.Settings.MusicVolume;
            //******************
            // SFX
            //******************

            GameSounds.Initialize(this, "/Sounds/");
            GameSounds.Volume = GameServices.Settings.SoundVolume;
            GameSounds.EffectVolume = GameServices.Settings.EffectVolume;


            //*************************
            //Kamera:
            //*************************
            Camera.Initialize();


            //*************************
            //Dialog poczatkowy i dziennik
            //*************************
            DialogSystem.Initialize("Data/Profiles/Dialogue.dgi");
            DiarySystem.Initialize("Data/Profiles/Diary.dia");

            GameServices.ReloadScreen = new ScreenSplatch();

            // The menu is kept here for MyUpdate and also published in GameServices.MyGameMenu for
            // other code to reach.
            ThisGameMenu = new GameMenu();
            GameServices.MyGameMenu = ThisGameMenu;

            //*************************
            //Ustawianie filterow?? oO
            //*************************
            GameServices.CurrentDevice.GraphicsDevice.SamplerStates[1] = SamplerState.LinearClamp;
 

            //*************************
            //Gra bez fixed time step:
            //Fpsy jak cwieliny normalnie
            //*************************
            this.Window.Title = "Stonerid";
            GameServices.SpecialUpdate = GameServices.Settings.SpecialUpdate;
            GameServices.SpecialUpdate = true;
            // IsSpecialUpadte starts equal to the current mode, so the first special Update does
            // not restart the stopwatch started just below.
            IsSpecialUpadte = GameServices.SpecialUpdate;

            GT = new MyGameTime();
            // Started last, so time spent loading content is not counted as elapsed game time by
            // the first special Update.
            MyTimer.Start();

        }
        private System.Diagnostics.Stopwatch MyTimer = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Toggles between uncapped presentation (no vsync, PresentInterval.Immediate) and vsync
        /// (PresentInterval.One). The change is applied through ResolutionMenager using the editor
        /// screen's handle and size.
        /// </summary>
        public void SwitchToFullMode()
        {
            if (!FULLMODE)          //Wlaczacacy moda pelnego ekranu
            {
                graphics.SynchronizeWithVerticalRetrace = false;
              ResolutionMenager.SwitchFPSRate(GameServices.GameEditor,
                    GameServices.GameEditor.Screen.Handle,
                    GameServices.GameEditor.Screen.Width,
                    GameServices.GameEditor.Screen.Height,
                    Microsoft.Xna.Framework.Graphics.PresentInterval.Immediate);

              FULLMODE = true;


            }
            else
            {
                graphics.SynchronizeWithVerticalRetrace = true;
                ResolutionMenager.SwitchFPSRate(GameServices.GameEditor,
                    GameServices.GameEditor.Screen.Handle,
                    GameServices.GameEditor.Screen.Width,
                    GameServices.GameEditor.Screen.Height,
                    Microsoft.Xna.Framework.Graphics.PresentInterval.One);

                FULLMODE = false;

            }

        }

        //*********************************
        //Rysowanie w petli wspomagajacej  
        //*********************************
        protected override void Update(GameTime gameTime)
        {
            // Reset at entry so that a draw is triggered only by this call's own steps.
            NOUPDATE = false;

            if (GameServices.SpecialUpdate)
            {
                #region Specjalny Update

                // On entering special mode from normal mode, the stopwatch is restarted and both
                // tick readings are zeroed. The first delta is then measured from now and does not
                // include time spent in normal mode.
                if (!IsSpecialUpadte)
                {
                    MyTimer.Restart();
                    CurrentTicks = 0;
                    OldTicks = 0;
                    IsSpecialUpadte = true;
                }

                TimeSpan CurrentSpan = MyTimer.Elapsed;
                CurrentTicks = CurrentSpan.Ticks;

                long FPS_Target = FPS_TIME;
                // Real time since the previous Update, in ticks.
                long Delta_Time = CurrentTicks - OldTicks;
                OldTicks = CurrentTicks;

                // Deltas of UPDATE_TIME or more are clamped, which bounds the catch-up work after
                // a stall. Example: a 1-second freeze (10,000,000 ticks) adds only 500000, so the
                // loop below runs two steps (500000 → 333333 → 166666) and carries 166666.
                if (Delta_Time < UPDATE_TIME)
                {
                    CurrentTime1 += Delta_Time;     //Uniemozliwia falszywe updatowanie w zbyt wielu przezorcach
                    CurrentTime2 += Delta_Time;
                }
                else
                {
                    CurrentTime1 += UPDATE_TIME;
                    CurrentTime2 += UPDATE_TIME;
                }

                //*******************************
                //FIXED_TIME_STEP => FALSE
                //NIELIMITOWANE FPSY 
                //*******************************
                if (this.IsFixedTimeStep == true)
                {
                    // Special mode times its steps itself, so the framework's fixed step is
                    // switched off and Update is called as often as possible.
                    this.IsFixedTimeStep = false;
                }


                // Runs one MyUpdate per whole FPS_TIME in the accumulator and keeps the remainder.
                // Example: a 40 ms delta (400000 ticks) runs two steps, 400000 → 233333 → 66666,
                // and 66666 carries into the next call. Each step reports FPS_TIME as its elapsed
                // time whatever the real delta was.
                while (CurrentTime1 >= FPS_Target)       //Czas aktualizacji gry
                {
                    FPSUPDATE++;
                    NOUPDATE = true;
                    GT.SetTime(gameTime.TotalGameTime, TimeSpan.FromTicks(FPS_TIME), gameTime.IsRunningSlowly);
                    MyUpdate(GT);
 
                    CurrentTime1 -= FPS_Target;
                }


                if (FULLMODE)
                {
                    NOUPDATE = true;
                }

                #endregion
                // Draw is called directly here between BeginDraw and EndDraw, because in special
                // mode BeginDraw and Draw suppress the framework's own draw pass.
                if (NOUPDATE)
                {
                    this.BeginDraw();
                    Draw(gameTime);      //Rysujemy
                    this.EndDraw();

                    FPSUPDATE = 0;
                }
            }
            else
            {
                if (IsSpecialUpadte)
                {
                    IsSpecialUpadte = false;
                }

                #region Normalny Update

                // Normal mode hands timing back to the framework's fixed time step.
                if (this.IsFixedTimeStep == false)
                {
                    this.IsFixedTimeStep = true;
                }
                // A frame longer than 0.05 s is reported as a single UPDATE_TIME step (50 ms)
                // instead of its real length. Otherwise the real GameTime is passed through.
                if (gameTime.ElapsedGameTime.TotalSeconds > 0.05f)
                {
                    GT.SetTime(gameTime.TotalGameTime, TimeSpan.FromTicks(UPDATE_TIME), gameTime.IsRunningSlowly);   //Czas gry w sekundach
                    MyUpdate(GT);
                }
                else
                {
                    GT.SetTime(gameTime);
                    MyUpdate(GT);
                }

                #endregion
            }
            // Cleared before the framework's draw pass, so in special mode BeginDraw returns false
            // and the frame already drawn above is not drawn again.
            NOUPDATE = false;

            base.Update(gameTime);
        }

        /// <summary>
        /// In special mode the framework may draw only while NOUPDATE is set, which happens only
        /// when Update itself calls it. In normal mode the framework's usual check decides.
        /// </summary>
        protected override bool BeginDraw()
        {
            if (GameServices.SpecialUpdate)
            {
                    return NOUPDATE && base.BeginDraw();
            }


            return base.BeginDraw();
        }

        //*************************************
        //MoJ WLASNY UPDATE GRY
        //*************************************
        public void MyUpdate(MyGameTime time)
        {
            // Game logic runs only while the window is active and the editor is not locking the
            // game. Otherwise nothing is updated in this step, input included.
            if (this.IsActive && !EditorControl.LockGame)
            {

							    // The new keyboard state is read first and the old state is stored
							    // near the end, so everything between them works on the same input
							    // snapshot.
							    GameKeyboard.UpdateNewkeyboard();

							GameMouse.Update(time); 	

                GameSounds.Update(time);
                MusicMenager.Update();
                //**************
                //Spartaczony opcjami update
                //***************
                Scene.Clear();
                // IsLightEnabled follows the time object's LightEnabled flag only in GameMode; in
                // other modes it keeps its last value.
                if (Scene.SceneMode == EGameMode.GameMode)
                {
                    if (time.LightEnabled)
                    {
                        Scene.IsLightEnabled = true;
                    }
                    else
                    {
                        Scene.IsLightEnabled = false;
                    };
                }

                // Background shader, saturation and luminance are reset every step before the menu
                // updates, so a value set in an earlier step lasts only until this point.
                Scene.BgShaderEnabled = false;
                Scene.Saturate = 0.0f;
                Scene.Luminate = 0.0f;

                ThisGameMenu.Update(time);
                GameServices.ReloadScreen.Update(time, true);
                //F12 - otwiera edytor plansz: wraca do testowanego levelu, a bez niego edytuje obiekty menu
                if (GameKeyboard.IsKeyDown(Keys.F12))
                {
                    if (GameControl.MenuMode == EMenuMode.LevelDesign)
                        EditorControl.EditedElement = EEditedElement.Level;
                    else if (EditorControl.EditedObiects == null)
                        EditorControl.EditedObiects = ThisGameMenu.MyObiects;
                    ResolutionMenager.SwitchToEditor(GameServices.GameEditor, GameServices.GameEditor.Screen.Handle, GameServices.GameEditor.Screen.Width, GameServices.GameEditor.Screen.Height);
                }


                GameKeyboard.UpdateOldkeyboard();
                // Scene.Update runs last, after input, sound, the menu and the reload screen have
                // all updated.
                Scene.Update(time);    //PrzestrzenLayersów/Scen - update

            }
        }
        //******************************
        // Rysowanie w wspomaganiem FPSOW
        //******************************
        protected override void Draw(GameTime gameTime)
        {
            // In special mode, any Draw not issued from Update while NOUPDATE is set returns
            // without drawing.
            if (GameServices.SpecialUpdate && !NOUPDATE)
            {
                return;
            }
            GT.SetTime(gameTime);
            // When the window is inactive or the editor is locking the game, the screen is only
            // cleared to black and the scene is skipped.
            if (!this.IsActive || EditorControl.LockGame)
            {
                this.GraphicsDevice.Clear(Color.Black);   //Nie rysuje sceny jak gra jest archiwna (albo jak trwa edycja)
            }
            else if (GameServices.SpecialUpdate)
            {
                if (NOUPDATE)
                {
                    Scene.Draw(GT);
                }
            }
            else
            {
                Scene.Draw(GT);
            }

            base.Draw(gameTime);
        }
    }


}
