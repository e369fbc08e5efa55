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
        /// message filters, the scene is drawn, and the step ends as the loop ends it (the XNA stand-in's input frame).
        /// </summary>
        public static MyGameTime Frame(double Seconds, params Keys[] Down)
        {
            return Frame(Seconds, false, Down);
        }

        /// <summary>A step as Frame(Seconds, Down), with the left mouse button pressed in it when LeftButton is set.</summary>
        public static MyGameTime Frame(double Seconds, bool LeftButton, params Keys[] Down)
        {
            PropertyInfo Active = typeof(Microsoft.Xna.Framework.Game).GetProperty("IsActive");
            Active.GetSetMethod(true).Invoke(Game, new object[] { true });
            foreach (Keys K in Down)
                Send(0x100, (int)K);
            if (LeftButton)
                Send(0x201, 1);
            TimeSpan Step = TimeSpan.FromSeconds(Seconds);
            Clock += Step;
            MyGameTime Time = new MyGameTime();
            Time.SetTime(Clock, Step, false);
            Game.MyUpdate(Time);
            Scene.Draw(Time);
            foreach (Keys K in Down)
                Send(0x101, (int)K);
            if (LeftButton)
                Send(0x202, 0);
            typeof(Keys).Assembly.GetType("Microsoft.Xna.Framework.Input.InputState").GetMethod("EndFrame", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Active.GetSetMethod(true).Invoke(Game, new object[] { false });
            return Time;
        }

        /// <summary>A field of an object of the game, private ones too (a form's controls, a screen's buttons).</summary>
        public static T Field<T>(object Target, string Name)
        {
            return (T)Target.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Target);
        }

        /// <summary>A window message of the game window, through the application's message filters.</summary>
        static void Send(int Msg, int WParam)
        {
            Message M = Message.Create(GameServices.GameWindow.Handle, Msg, (IntPtr)WParam, IntPtr.Zero);
            Application.FilterMessage(ref M);
        }

        /// <summary>
        /// The cursor on the middle of a button of the game; a button of the world (the map's) is seen through the camera.
        /// With no window manager the window is where Mono puts it, partly off the screen: it goes to the top left.
        /// </summary>
        public static void MouseOn(IAreaObject Button, bool OfTheWorld = false)
        {
            GameServices.GameWindow.Location = System.Drawing.Point.Empty;
            Microsoft.Xna.Framework.Point At = Button.RectArea.Center;
            if (OfTheWorld)
            {
                At.X -= Camera.WorldX;
                At.Y -= Camera.WorldY;
            }
            Cursor.Position = GameServices.GameWindow.PointToScreen(new System.Drawing.Point(
                (int)Math.Ceiling(At.X * (float)ResolutionMenager.ScreenWidth / ResolutionMenager.VirtualWidth),
                (int)Math.Ceiling(At.Y * (float)ResolutionMenager.ScreenHeight / ResolutionMenager.VirtualHeight)));
        }

        /// <summary>
        /// The user's left click on a button of the game: the cursor on it, a step with the mouse button pressed,
        /// then the step in which it is up again, where MouseEvents fires the click.
        /// </summary>
        public static void Click(IAreaObject Button, bool OfTheWorld = false)
        {
            MouseOn(Button, OfTheWorld);
            Frame(1 / 60.0, true);
            Frame(1 / 60.0);
        }
    }
}
