using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using System.Windows.Forms;
using System;

namespace Cleaner
{
    /// <summary>
    /// Przechowuje wszelkie obiekty do wspolbyciaz malymi korektami 
    /// </summary>
    public static class GameServices
    {
        /// <summary>
        /// Glowny Obiekt gry
        /// </summary>
        public static MyGame ThisGame;
        /// <summary>
        /// Sprite gry
        /// </summary>
        public static SpriteBatch Sprite;
        /// <summary>
        /// Urzadzenie grafiki
        /// </summary>
        public static GraphicsDeviceManager CurrentDevice;
        /// <summary>
        /// Ustawienie uruchomienia gry 
        /// </summary>
        public static GameSettings Settings;
        /// <summary>
        /// System przechowujacy ustawienia systemowe do wszelkich projentow
        /// </summary>
        public static TextureSystemMenager TextureSystem;
        /// <summary>
        /// Menager pamieci dynamicznej
        /// </summary>
        public static MemoryMenager DynamicMemory;
        /// <summary>
        /// Menager pamieci statucznej
        /// </summary>
        public static MemoryMenager StaticMemory;
        /// <summary>
        /// Ladowarka poziomow do projektu
        /// </summary>
        public static LevelLoader GameLoader;
        /// <summary>
        /// Projekt ktory jest aktualnie zaladowany
        /// </summary>
        public static Level CurrentLevel;
        /// <summary>
        /// Statystyka z poziomu 
        /// </summary>
        public static LevelStatistic Statistic;
        /// <summary>
        /// Okno ladowanai
        /// </summary>
        public static ScreenSplatch ReloadScreen;
        /// <summary>
        /// Menu gry
        /// </summary>
        public static GameMenu MyGameMenu;
        /// <summary>
        /// Okno aplikacji
        /// </summary>
        public static Form GameWindow;
        /// <summary>
        /// Edytor gry
        /// </summary>
        public static Editor GameEditor;
        /// <summary>
        /// sciezka do aplikacji
        /// </summary>
        public static string AppPatch;
        /// <summary>
        /// T/N - czy userzadzenie posiada  pelne HD
        /// </summary>
        public static bool FullHD_Screens = false;
        /// <summary>
        /// The XNA window is backed by a WinForms control, so its handle can be cast to a Form for
        /// dialogs and ownership.
        /// </summary>
        public static Form ConvertGameWindowToForm(Game game)
        {
            Control control = Control.FromHandle(game.Window.Handle);
            return (Form)control;

        }

        public static void SaveSettings()
        {
            try {
                // Save failures are swallowed, so settings are simply not written when the folder
                // is read-only or missing.
                GameSerializer.Serialize<GameSettings>(GameFiles.MyGameFiles + "set.stt", Settings);
            }
            catch { }
        }
        public static void LoadSettings()
        {
            // A missing or unreadable file is replaced with default settings written back to disk,
            // so Settings is never null afterwards.
            if (GameFiles.FileExist(GameFiles.MyGameFiles + "set.stt"))
            {
                try { Settings = GameSerializer.Deserialize<GameSettings>(GameFiles.MyGameFiles + "set.stt", StaticMemory); }
                catch { Settings = new GameSettings(); SaveSettings(); }
            }
            else
            {
                Settings = new GameSettings();
                SaveSettings();
            }
        }

        /// <summary>
        /// Inizjalizacja Gry
        /// </summary>
        /// <param name="game">Gra</param>
        /// <param name="sprite">Sprite gry</param>
        /// <param name="graphic">Urzjadzenie graficzne</param>
        /// <param name="texturesystemfile">Plik textur</param>
        public static void Initialize(MyGame game, SpriteBatch sprite, GraphicsDeviceManager graphic, String texturesystemfile)
        {
            ThisGame = game;
            Sprite = sprite;
            CurrentDevice = graphic;
            // The form is set up before the editor is created so editor windows can reference
            // GameWindow.
            GameWindow = ConvertGameWindowToForm(ThisGame);

            TextureSystem = new TextureSystemMenager(texturesystemfile);

            // Static memory must exist before dynamic memory, which receives it as a fallback, and
            // before LoadSettings, which deserializes through it.
            StaticMemory = new MemoryMenager(ThisGame, TextureSystem);
            DynamicMemory = new MemoryMenager(ThisGame, TextureSystem, StaticMemory);
            GameEditor = new Editor();

            AppPatch = ThisGame.Content.RootDirectory + "/";


            GameLoader = new LevelLoader();
            // Settings load last because deserialization needs StaticMemory and the file paths set
            // up above.
            LoadSettings();

        }

        /// <summary>
        /// C Update component
        /// </summary>
        public static bool SpecialUpdate = true;
    }
}
