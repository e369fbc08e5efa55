/*
 * Shows a loading screen while a level file is deserialized on a background thread, then switches
 * the game menu to the level or back to level choice. LoadLevel(string, string) or
 * LoadRestartLevel arms the loader and sets the menu mode to LevelLoader. Draw then renders the
 * screen once and sets IsScreenShowed, and only after that does Update start the worker thread
 * that runs LoadLevel(). Update polls the thread each frame and animates zero to three dots every
 * 0.3 seconds. Once the thread has stopped and at least one second has passed, it picks the next
 * menu mode from whether GameServices.CurrentLevel was set and resets its own state.
 */
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Threading;

namespace Cleaner
{
    public class LevelLoader: IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor

    {
        /// <summary>
        /// Tekstura Menu
        /// </summary>
        private GameTexture MyTexture;
        /// <summary>
        /// Tekstura Ikon
        /// </summary>
        private GameTexture CircleTexture;
        /// <summary>
        /// Splash Screen
        /// </summary>
        private GameTexture SplashScreenTexture;
        /// <summary>
        /// Splash Showed
        /// </summary>
        private bool IsScreenShowed;
        /// <summary>
        /// Nazwa Poziomu
        /// </summary>
        private string LevelName;
        /// <summary>
        /// Aktualny Czas
        /// </summary>
        private float CurrentTime;
        /// <summary>
        /// Specjalny Czas..
        /// </summary>
        private float SpecialTime = 0;
        /// <summary>
        /// Czas Wyswietlenia Mini Ikony
        /// </summary>
        private float MyTime = 0.3F;
        /// <summary>
        /// Aktualny Krok
        /// </summary>
        private int Step;
        /// <summary>
        /// Mozna zaczynac waski fragment????
        /// </summary>
        private bool ThreadStarted;
        /// <summary>
        /// Watek ladujacy poziom
        /// </summary>
        public Thread MiniLoader = null;
        /// <summary>
        /// Backing fields for the interface properties below; nothing in this class reads them
        /// itself.
        /// </summary>
        protected Vector2 position;
        protected int scenelayer;
        protected byte minilayer;
        protected Color obiectcolor;
        /// <summary>
        /// Restart Poziomu!
        /// </summary>
        public bool LevelRestart = false;

        public Vector2 Position { get { return position; } set { position = value; } }

        public int SceneLayer { get { return scenelayer; } set { scenelayer = value; } }

        public byte MiniLayer { get { return minilayer; } set { minilayer = value; } }

        public Color ObiectColor { get {return obiectcolor;} set { obiectcolor = value; } }

        /// <summary>
        /// Always returns a new empty rectangle, so the loader reports no area.
        /// </summary>
        public virtual Rectangle RectArea { get { return new Rectangle(); } }

        /// <summary>
        /// Both textures go into StaticMemory rather than DynamicMemory, which LoadLevel(string,
        /// string) clears before every new load.
        /// </summary>
        public LevelLoader()
        {
            MyTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.loading");
            CircleTexture = GameServices.StaticMemory.Load<GameTexture>("Mountain.dot");
            LevelName = "";
            IsScreenShowed = false;
        }
        /// <summary>
        /// Update z Parametrami!
        /// </summary>
        /// <param name="time"></param>
        public void Update(MyGameTime time)
        {
            // The cursor is hidden on every update while the loader runs, and the loader
            // re-registers itself with Scene.AddInterface at the end of each update, including the
            // one that finishes the load.
            GameMouse.isMouseVisible = false;
            //Pokaz Screen jak to koncza ladowac!!
            
            if (IsScreenShowed)
            {
                float ElapsedTime = (float)time.ElapsedGameTime.TotalSeconds;


                // During a restart the dot animation is not advanced and Draw shows nothing;
                // SpecialTime is forced to 30 so the one-second minimum below is already met.
                if (!LevelRestart)
                {
                    // SpecialTime counts total seconds on this screen and holds the screen for at
                    // least one second even if loading ends sooner.
                    SpecialTime += ElapsedTime;

                CurrentTime += ElapsedTime;

                
                    // Every 0.3 s (MyTime) Step moves 0, 1, 2, 3, then back to 0; Draw shows Step
                    // dots, so the row grows from none to three and empties again. Leftover time
                    // past 0.3 is dropped, because CurrentTime is reset to 0 rather than reduced.
                    if (CurrentTime >= MyTime)
                    {
                        Step++;
                        if (Step > 3) { Step = 0; }
                        CurrentTime = 0;
                    }
                }else {SpecialTime = 30;}

                // A null thread means a load was just armed; it starts here, after Draw has run
                // once, so the loading screen is already visible. As a background thread it does
                // not keep the process alive on exit.
                if (MiniLoader == null)
                {
                    ThreadStart A = new ThreadStart(LoadLevel);
                    MiniLoader = new Thread(A);
                    MiniLoader.Priority = ThreadPriority.Lowest;
                    MiniLoader.IsBackground = true;
                    MiniLoader.Start();
                }
                else 
                {
                    //Sprawdz czy mozna laduje dalej czy jest Null czy przerwany!
                    MiniLoader.Join(10);
                    // Join(10) above blocks the game thread for at most 10 ms per update. The
                    // switch happens only when the worker has stopped and SpecialTime >= 1; for
                    // example, a load that ends after 0.4 s still keeps the screen up until the 1
                    // s mark.
                    if ((MiniLoader.ThreadState & System.Threading.ThreadState.Stopped) != 0 && SpecialTime >=1 )
                    {
                        // LoadLevel() leaves CurrentLevel null when the file is missing or fails
                        // to deserialize, so the game falls back to level choice.
                        if (GameServices.CurrentLevel != null)
                        {
                            GameControl.MenuMode = EMenuMode.Level;
                        }
                        else
                        {
                            GameControl.MenuMode = EMenuMode.LevelChoice;
                        }
                        
                        // These resets return the loader to idle: with IsScreenShowed false, no
                        // thread is started again until Draw sets it.
                        MiniLoader = null;
                        IsScreenShowed = false;
                        LevelName = "";
                        Step = 0;
                        CurrentTime = 0;
                        
                    }
                }

                    
            }
            
            //Dodaj siebie do Interface DrwaingGo
            Scene.AddInterface(this);

        }
        /// <summary>
        /// Laduje Level "bieg"
        /// </summary>
        public void LoadLevel()
        {
            // Runs on the MiniLoader worker thread. CurrentLevel is cleared first, so a missing
            // file and a failed deserialize both end as null, which Update reads as failure. The
            // path is RootDirectory/Levels/<LevelName>.lvl.
            GameServices.CurrentLevel = null;
            if (GameFiles.FileExist(GameServices.ThisGame.Content.RootDirectory + "/Levels/" + LevelName + ".lvl"))
            {
                try
                {
                    string Paht = GameServices.ThisGame.Content.RootDirectory + "/Levels/" + LevelName + ".lvl";
                    // Level data is loaded into DynamicMemory, the store that LoadLevel(string,
                    // string) clears before each new load.
                    GameServices.CurrentLevel = GameSerializer.Deserialize<Level>(Paht, GameServices.DynamicMemory);
                }
                catch { GameServices.CurrentLevel = null; }
            }
        }

        /// <summary>
        /// In restart mode nothing is drawn, but IsScreenShowed is still set at the end, so Update
        /// can start loading on the next frame.
        /// </summary>
        public void Draw(MyGameTime time)
        {
            if (!LevelRestart)
            {
                //Rysuj Ekran Ladowania XD..
                if (SplashScreenTexture == null)
                {
                    // Without a splash texture, the loading texture is centered on the virtual
                    // resolution.
                    Vector2 V = new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);
                    //Rysowanie Tekstury Menu Ladowania
                    GameServices.Sprite.Draw(MyTexture.Texture, V, null, Color.White, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                    //Rysowanie Ikonek Ladowania..
                    for (int i = 0; i < 4; i++)
                    {
                        // The loop stops at Step, so Step 2 draws dots 0 and 1 and Step 0 draws
                        // none.
                        if (i == Step)
                        {
                            break;
                        }
                        // Dots start 15 px past the texture's right edge and are spaced FrameWidth
                        // + 10 apart; with FrameWidth 20, dot 0 sits at V.X + Center.X + 15 and
                        // dot 1 at + 45.
                        Vector2 V2 = new Vector2(V.X + MyTexture.Center.X + 15 + (i) * (CircleTexture.FrameWidth + 10), V.Y + MyTexture.Center.Y - CircleTexture.FrameHeight);
                        GameServices.Sprite.Draw(CircleTexture.Texture, V2, null, Color.White, 0, CircleTexture.Center, 1, SpriteEffects.None, 0);
                    }
                }
                else
                {
                    Vector2 V = new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);
                    //Rysowanie Tekstury Menu Ladowania Poziomu
                    GameServices.Sprite.Draw(SplashScreenTexture.Texture, V, null, Color.White, 0, SplashScreenTexture.Center, 1, SpriteEffects.None, 0);

                    // With a splash texture, the loading texture is drawn at the fixed virtual
                    // point (300, 600), tinted black, with the same dot layout relative to that
                    // point.
                    Vector2 V3 = new Vector2(300, 600);
                    //Rysowanie Malej Tekstury Ladowania
                    GameServices.Sprite.Draw(MyTexture.Texture, V3, null, Color.Black, 0, MyTexture.Center, 1, SpriteEffects.None, 0);
                    //Rysowanie Ikonek Ladowania..
                    for (int i = 0; i < 4; i++)
                    {
                        if (i == Step)
                        {
                            break;
                        }
                        Vector2 V2 = new Vector2(V3.X + MyTexture.Center.X + 15 + (i) * (CircleTexture.FrameWidth + 10), V3.Y + MyTexture.Center.Y - CircleTexture.FrameHeight);
                        GameServices.Sprite.Draw(CircleTexture.Texture, V2, null, Color.Black, 0, CircleTexture.Center, 1, SpriteEffects.None, 0);
                    }
                }
            }
            IsScreenShowed = true;
        }

        /// <summary>
        /// Wczytywanie Poziomu.
        /// </summary>
        /// <param name="_LevelName">Plik POzimu</param>
        /// <param name="_SplashTexture">Tekstura(Zmienic na wewnatrz do Plik.lvl</param>
        public void LoadLevel(string _LevelName , string _SplashTexture)
        {
            // Arms a fresh load: IsScreenShowed is cleared and MiniLoader nulled, so Update starts
            // the worker only after the next Draw.
            LevelName = _LevelName;
            GameControl.MenuMode = EMenuMode.LevelLoader;
            IsScreenShowed = false;
            // DynamicMemory is cleared before the splash is loaded into it, so the splash stays
            // available until the next load clears it again.
            GameServices.DynamicMemory.ClearData();
            LevelRestart = false;
            SplashScreenTexture = null;
            SpecialTime = 0;
            // An unknown splash name leaves SplashScreenTexture null, and Draw falls back to the
            // centered loading texture.
            if (GameServices.TextureSystem.TextureExist(_SplashTexture))
            {
                //Laduje Tekstury Poziomu..
                SplashScreenTexture = GameServices.DynamicMemory.Load<GameTexture>(_SplashTexture);
            }
            MiniLoader = null;
        }

        /// <summary>
        /// Re-arms loading of the named level without clearing DynamicMemory or the splash texture;
        /// with LevelRestart set, Draw shows nothing and Update skips the one-second wait.
        /// </summary>
        public void LoadRestartLevel(string _LevelName)
        {
            LevelName = _LevelName;
            GameControl.MenuMode = EMenuMode.LevelLoader;
            IsScreenShowed = false;
            LevelRestart = true;
            SpecialTime = 0;
            MiniLoader = null;

        }



        public void ChangeParametrs()
        {

        }



    }
}
