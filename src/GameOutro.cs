using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class GameOutro
    {
        public Vector2 Size = Vector2.Zero;

        /// <summary>
        /// Delay in seconds between Initialize and starting the outro cue.
        /// </summary>
        private float SoundOffset = 2.5f;
        private bool StartDzwiek;
        private float CurrentTime;

        /// <summary>
        /// Bezposrednie odwolanie do obiektow tla i obiektow rysowanych na ekranie.
        /// </summary>
        public SceneCamera MyCamera;

        /// <summary>
        /// Zarzadza obiektami kolizyjnymi i animowanymi (Sprite) 
        /// </summary>
        public SceneObiects MyObiects;

        /// <summary>
        /// Odwolanie do listy muzyki
        /// </summary>
        public MusicList MyMusic;

        /// <summary>
        /// Przechowuje zmienna reprezentujaca Ovnera okna obslugiwanoego przez klase
        /// </summary>
        public OvnerForm MyForm;

        /// <summary>
        /// Przewijany tekst zakonczenia
        /// </summary>
        public GameString MyText;

        /// <summary>
        /// Flaga ustawiana przez SetProfileIntro
        /// </summary>
        public bool ProfileIntro = false;




        /// <summary>
        /// Funkcja odswieza stan klasy GameOutro
        /// </summary>
        /// <param name="time">Czas trwania odswiezania</param>
        public void Update(MyGameTime time)
        {



            // Saturation and luminance are forced to zero every frame while the outro runs,
            // overriding any scene settings.
            Scene.Saturate = 0;
            Scene.Luminate = 0;
            float Timer = (float)time.ElapsedGameTime.TotalSeconds;

            GameMouse.isMouseVisible = false;


            // The camera is moved every frame toward the fixed point (1300, 780) of the outro
            // scene.
            MyCamera.SetPosition(new Vector2(1300, 780), true, 0.2f); ;

            MyMusic.Update();

            MyObiects.Update(time);
            MyObiects.UpdateBackground(time);
            MyObiects.UpdateBgAdditive(time);
            MyObiects.UpdateAdditive(time);
            MyObiects.UpdateControlObiects(time);
            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);

            MyObiects.UpdateLight(time);

            // Outside GameMode, Initialize runs again every frame, which keeps the text at its
            // start position and the sound timer at zero until the mode changes.
            if (Scene.SceneMode == EGameMode.GameMode)
            {


                if (StartDzwiek == true)
                {
                    CurrentTime += Timer;

                    // The cue plays once: StartDzwiek is cleared here and is only set again by
                    // Initialize.
                    if (CurrentTime >= SoundOffset)
                    {
                        StartDzwiek = false;
                        CurrentTime = 0;
                        GameSounds.PlayCue(GameSounds.GetSound(ESoundType.outro));
                    }
                }



                UpdateText();
            }

            else
                Initialize();

            MyText.Update(time);


            // Escape leaves only in GameMode and only if the reload screen is not already
            // active, so holding the key does not request the menu switch again every frame.
            if (GameKeyboard.IsKeyDown(Keys.Escape) == true)
                if (Scene.SceneMode == EGameMode.GameMode)
                    if (GameServices.ReloadScreen.IsActive == false)
                    {
                        GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
                        GameSounds.StopSounds();
                    }
        }

        public void SetProfileIntro()
        {
            ProfileIntro = true;
        }

        public void UpdateText()
        {
            Vector2 NewPosition = MyText.Position;
            Vector2 NewSize = MyText.Size;

            // The text scrolls up by a fixed 0.5 px per update, not by elapsed time, so the scroll
            // speed follows the frame rate.
            NewPosition.Y -= 0.5f;

            MyText.Position = NewPosition;

            // The outro ends once the text's Y has moved above -Size.Y, with Size measured when
            // the text was built; the same inactive-screen check guards against repeated
            // switching.
            if (NewPosition.Y <= -Size.Y)
                if (GameServices.ReloadScreen.IsActive == false)
                {
                    {
                        GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
                        GameSounds.StopSounds();
                    }
                }
        }

        /// <summary>
        /// Funkcja przygotowywuje klase do rpracy, mirn przez funkcheckiem update
        /// </summary>
        public void Initialize()
        {
            StartDzwiek = true;
            CurrentTime = 0f;
            GameSounds.StopSounds();
            // The text starts 100 px below the bottom of the virtual screen so it scrolls in from
            // off-screen.
            MyText.Position = new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight + 100);
        }

        /// <summary>
        /// Funkcja rysowania (nic nie rysuje)
        /// </summary>
        /// <param name="time">Czas trwania rysowania</param>
        public void Draw(MyGameTime time)
        {

        }

        /// <summary>
        /// Konstruktor tworzy nowa instancje klasy outro wraz z wszstkimi wymaganymi obiektami bazowymi
        /// </summary>
        public GameOutro()
        {
            MyCamera = new SceneCamera(new Rectangle(0, 0, Scene.CONSTWIDTH, Scene.CONSTHEIGHT), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;

            // A saved outro.drv scene is used when the file exists; otherwise an empty
            // SceneObiects is built with the camera.
            if (GameFiles.FileExist(GameServices.AppPatch + "Scene/outro.drv") == false)
                MyObiects = new SceneObiects(MyCamera, false, false, true, true, true);
            else
                MyObiects = GameSerializer.Deserialize<SceneObiects>(GameServices.AppPatch + "Scene/outro.drv", GameServices.StaticMemory);

            MyMusic = new MusicList("intro");
            this.MyForm = new OvnerForm();

            string Temp = " After many weeks of wandering my adventure finally came to the end. \n" +
                          "\n Toxic substances will never again endanger the residents of the mountain. \n" +
                          "\n The Great Tree is slowly regaining its old power. \n" +
                          "\n One can say everything is going back to normal. \n" +
                          "\n" +
                          "\n" +
                          "\n However, I am not fully satisfied with the recent events. \n" +
                          "\n All the evil caused by my brother led to his death. \n" +
                          "\n I am still trying to explain to myself that Lord Herikras had \n" +
                          "\n to act like that. \n" +
                          "\n" +
                          "\n" +
                          "\n Undoubtedly, one day I will accept what has happened. \n" +
                          "\n Now it's time I went home.\n";




            this.MyText = new GameString(Temp,
                                        new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2 + 800),
                                        9,
                                        Color.Gold,
                                        true, 1, 0.0f, 1.0f, true, false, true);

            // Size is captured once here; changing MyText later does not update the scroll end
            // point.
            this.Size = this.MyText.Size;

        }

    }
}
