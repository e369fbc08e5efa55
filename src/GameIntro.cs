/*
 * Plays the story intro: a backdrop of scene objects, a block of gold story text rising slowly up
 * the screen, and an intro sound cue that starts a fixed delay after game mode begins. The
 * constructor builds the camera, scene objects, music list and text. Update runs every frame:
 * outside game mode it resets through Initialize, and in game mode it counts down to the cue and
 * scrolls the text through UpdateText. Escape, or the text scrolling fully off the top, leaves for
 * level choice when SetProfileIntro was called and for the main menu otherwise.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public class GameIntro
    {
        public SceneCamera MyCamera;
        public SceneObiects MyObiects;

        public MusicList MyMusic;
        public OvnerForm MyForm;

        public GameString MyText;
        /// <summary>
        /// Width and height of the laid-out text, measured once in the constructor. UpdateText ends
        /// the intro when the text's Y has risen past -Size.Y, which puts the whole block above the
        /// screen.
        /// </summary>
        public Vector2 Size = Vector2.Zero;
        /// <summary>
        /// True while the intro cue is still pending. Initialize sets it and Update clears it once
        /// the cue plays, so the cue fires once per entry into game mode.
        /// </summary>
        bool StartDzwiek;
        float CurrentTime = 0f;       

        /// <summary>
        /// Sekundy przed rozpoczeciem muzyki
        /// </summary>
        float SoundOffset = 2.5f;

        /// <summary>
        /// Chooses where the intro exits: true goes to level choice, false to the main menu. It is
        /// cleared when the intro is left through the level-choice path.
        /// </summary>
        public bool ProfileIntro;

        public GameIntro()
        {
            // World bounds are 2560 by 2000, and the view size is the virtual resolution.
            MyCamera = new SceneCamera(new Rectangle(0, 0, 2560, 2000), ResolutionMenager.VirtualWidth,
                ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;

            // A saved intro scene on disk takes priority; otherwise an empty object set is built
            // on the camera made above.
            if (GameFiles.FileExist(GameServices.AppPatch + "Scene/intro.drv"))
            {
                MyObiects = GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + "Scene/intro.drv", GameServices.StaticMemory);
            }
            else
            {
                MyObiects = new SceneObiects(MyCamera, false, false, true, true, true);
            }

            MyMusic = new MusicList("intro");
            MyForm = new OvnerForm();

            string text = " For many years on the top of the Atronast mountain \n\n there has been growing a great, magical tree. \n\n No one knows exactly how old it is, however, \n\n legend has it that it came into being right after the creation of the world.\n\n\n\n The power of the great tree\n\n has granted peaceful life to all the residents of the mountain.\n\n Unfortunately, one day something strange happened.\n\n Toxic substances of unknown properties started to appear everywhere.\n\n They caused dieback of the Great Tree, \n\n without which life on Atronast could not exist.\n\n\n\n Anxious about this situation, I decided to act.\n\n I knew I had to ascertain \n\n  who was responsible for the appearance of the toxins.\n\n I heard rumors saying that a lot had appeared in the dark forest.\n\n That is why it was there where I decided to start my quest.\n";

            // This start position is temporary; Initialize later moves the text to just below the
            // bottom of the virtual screen.
            MyText = new GameString(
                                        text,
                                        new Vector2(ResolutionMenager.VirtualWidth/2, ResolutionMenager.VirtualHeight/2+800),
                                        9,
                                        Color.Gold,
                                        true,
                                        1,
                                        0,1,
                                        true,false,true);
            Size = MyText.Size;
        }

        public void Update(MyGameTime time)
        {
            #region Pozostale
            // Both values are forced to zero every frame, overriding whatever the previous screen
            // left in these scene-wide settings.
            Scene.Saturate = 0.0F;
            Scene.Luminate = 0.0F;
           
            float TimeElapsed = (float)time.ElapsedGameTime.TotalSeconds;
             #endregion

            #region Camera

            GameMouse.isMouseVisible = false;

            // The camera is re-aimed every frame, so the intro view stays fixed on this point.
            MyCamera.SetPosition(new Vector2(1300, 780), true, 0.2F); 
            #endregion

            
            MyMusic.Update();
            MyObiects.Update(time);

            MyObiects.UpdateBackground(time);
            MyObiects.UpdateBgAdditive(time);
            MyObiects.UpdateAdditive(time);
            MyObiects.UpdateControlObiects(time);
            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);
            MyObiects.UpdateLight(time);
 
            // Any mode other than GameMode re-runs Initialize every frame. That keeps the text parked
            // and the timer at zero until the game mode is entered.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                if (StartDzwiek)
                {
                    // With SoundOffset 2.5 and updates of about 0.0167 s (60 per second), the cue
                    // fires on roughly the 150th update in game mode. CurrentTime then resets to
                    // zero.
                    CurrentTime += TimeElapsed;
                    if (CurrentTime >= SoundOffset)
                    {
                        StartDzwiek = false;
                        CurrentTime = 0.0F;
                        GameSounds.PlayCue(GameSounds.GetSound(ESoundType.intro));
                    }
                }


                UpdateText();
            }
            else
            {
                Initialize();
            }
            MyText.Update(time);

            #region Escape
            // Escape only counts in game mode. ProfileIntro picks level choice or the main menu as
            // in UpdateText, but here the main-menu path does not wait on CanReload.
            if (GameKeyboard.IsKeyDown(Keys.Escape) && Scene.SceneMode==EGameMode.GameMode)
            {
                if (ProfileIntro)
                {
                    ProfileIntro = false;
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
                    GameSounds.StopSounds();
                }
                else
                {
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
                    GameSounds.StopSounds();
                }

            }
            #endregion
        }

        public void SetProfileIntro()
        {
            ProfileIntro = true;
        }

        /// <summary>
        /// Moves the text up 0.5 virtual pixels per call, not scaled by elapsed time, so scroll
        /// speed follows the update rate. If VirtualHeight were 720 and Size.Y 2000, the text would
        /// start at 820 and reach -2000 after (820 + 2000) / 0.5 = 5640 calls.
        /// </summary>
        public void UpdateText()
        {
            Vector2 Pos = MyText.Position;
            Pos.Y -= 0.5F;
            MyText.Position = Pos;

            if (Pos.Y <= -Size.Y)
            {
                if (ProfileIntro)
                {
                    GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
                    ProfileIntro = false;
                    GameSounds.StopSounds();
                }
                else
                {
                    // The main-menu exit waits for CanReload. Until then the check repeats on each
                    // later call, because the text keeps moving up and the condition stays true.
                    if (GameServices.ReloadScreen.CanReload)
                    {
                        GameServices.ReloadScreen.SetmenuMode(EMenuMode.Menu, "", "");
                        GameSounds.StopSounds();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the cue timer and silences current sounds. It also parks the text horizontally
        /// centered, 100 pixels below the bottom of the virtual screen.
        /// </summary>
        public void Initialize()
        {
            StartDzwiek = true;
            CurrentTime = 0.0F;
            GameSounds.StopSounds();

            MyText.Position = new Vector2(
                ResolutionMenager.VirtualWidth/2,
                ResolutionMenager.VirtualHeight + 100);
        }

        public void Draw(MyGameTime time)
        {
        }
    }
}
