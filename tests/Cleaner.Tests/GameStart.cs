using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cleaner.Tests
{
    /// <summary>
    /// Starts the game once for the tests as Program.Main does, up to the end of LoadContent, from the
    /// folder that holds Data/ and with a user folder of its own.
    /// </summary>
    public static class GameStart
    {
        private static MyGame game;
        public static string Root;
        public static string UserFolder;
        /// <summary>The screen that LoadContent left the game on.</summary>
        public static EMenuMode MenuModeAtStart;

        public static MyGame Game
        {
            get
            {
                if (game == null)
                {
                    Root = AppDomain.CurrentDomain.BaseDirectory;
                    while (!File.Exists(Path.Combine(Root, "Data/Libray.drv")))
                        Root = Path.GetDirectoryName(Root.TrimEnd('/'));
                    Environment.CurrentDirectory = Root;
                    // test.runsettings points HOME at a folder of the tests' own; it starts empty.
                    UserFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    Assert.Equal("/tmp/cleaner-tests-home", UserFolder);
                    if (Directory.Exists(UserFolder))
                        Directory.Delete(UserFolder, true);
                    Directory.CreateDirectory(UserFolder);
                    game = new MyGame();
                    typeof(MyGame).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
                    MenuModeAtStart = GameControl.MenuMode;
                }
                return game;
            }
        }
    }
}
