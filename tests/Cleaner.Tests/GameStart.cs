using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Keys = Microsoft.Xna.Framework.Input.Keys;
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

        private static TimeSpan Clock;

        /// <summary>
        /// One step of MyGame.MyUpdate, as the game loop runs it, with the keys pressed in it. No window manager
        /// runs under the tests, so no window is ever the active one: the game is made active for the step as the
        /// window manager makes it, a key comes as the window messages its press sends, through the application's
        /// message filters, and the step ends as the loop ends it (the XNA stand-in's input frame).
        /// </summary>
        public static MyGameTime Frame(double Seconds, params Keys[] Down)
        {
            PropertyInfo Active = typeof(Microsoft.Xna.Framework.Game).GetProperty("IsActive");
            Active.GetSetMethod(true).Invoke(Game, new object[] { true });
            foreach (Keys K in Down)
            {
                Message M = Message.Create(GameServices.GameWindow.Handle, 0x100, (IntPtr)(int)K, IntPtr.Zero);
                Application.FilterMessage(ref M);
            }
            TimeSpan Step = TimeSpan.FromSeconds(Seconds);
            Clock += Step;
            MyGameTime Time = new MyGameTime();
            Time.SetTime(Clock, Step, false);
            Game.MyUpdate(Time);
            foreach (Keys K in Down)
            {
                Message M = Message.Create(GameServices.GameWindow.Handle, 0x101, (IntPtr)(int)K, IntPtr.Zero);
                Application.FilterMessage(ref M);
            }
            typeof(Keys).Assembly.GetType("Microsoft.Xna.Framework.Input.InputState").GetMethod("EndFrame", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Active.GetSetMethod(true).Invoke(Game, new object[] { false });
            return Time;
        }
    }
}
