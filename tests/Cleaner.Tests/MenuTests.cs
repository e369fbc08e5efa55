using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Cleaner.Tests
{
    /// <summary>
    /// The menu screens (logo, profiles, statistics, intro, credits, quit, screenshot) driven as MyGame.MyUpdate
    /// drives them, with the buttons' click handlers called as a click on them calls them.
    /// </summary>
    public class MenuTests : IDisposable
    {
        /// <summary>The screen the game was on, given back after each test.</summary>
        readonly EMenuMode Before;

        public MenuTests()
        {
            MyGame Game = GameStart.Game;
            Before = GameControl.MenuMode;
        }

        public void Dispose()
        {
            GameControl.MenuMode = Before;
        }

        static GameMenu Menu { get { return GameServices.MyGameMenu; } }

        internal static void Frame(double Seconds = 1 / 60.0)
        {
            GameStart.Frame(Seconds);
        }

        /// <summary>Runs frames until the menu shows Mode (at most Max of them) and its transition is over.</summary>
        internal static void FramesUntil(EMenuMode Mode, int Max)
        {
            for (int i = 0; i < Max && GameControl.MenuMode != Mode; i++)
                Frame();
            Assert.Equal(Mode, GameControl.MenuMode);
            while (GameServices.ReloadScreen.IsActive)
                Frame();
        }

        /// <summary>
        /// The game in GameMode on the given screen, with no screen transition under way and the mouse away
        /// from every button.
        /// </summary>
        internal static void OnScreen(EMenuMode Mode)
        {
            Cursor.Position = GameServices.GameWindow.PointToScreen(new System.Drawing.Point(640, 0));
            Scene.SceneMode = EGameMode.GameMode;
            GameServices.ReloadScreen.IsActive = false;
            GameServices.ReloadScreen.CanReload = true;
            GameControl.MenuMode = Mode;
        }

        /// <summary>Calls a button's private click handler, as a click on the button does.</summary>
        internal static void Click(object Owner, string Handler, object Button)
        {
            Owner.GetType().GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Owner, new[] { Button });
        }

        /// <summary>Puts a new profile (empty for a null name) in a slot and saves it.</summary>
        static void Slot(int Number, string Name)
        {
            GameProfile P = new GameProfile(Number);
            if (Name != null)
            {
                P.ProfileName = Name;
                P.IsEmpty = false;
            }
            ProfileMenager.Profiles[Number] = P;
            ProfileMenager.SaveProfile(Number);
        }

        static GameProfile Read(string File)
        {
            return GameSerializer.Deserialize<GameProfile>(ProfileMenager.ProfilePatch + File, GameServices.StaticMemory);
        }

        [Fact]
        public void LogoPassesToTheMenuAfterFiveSeconds()
        {
            OnScreen(EMenuMode.StartupScreen);
            Menu.EnitScreen.CurrentTime = 0;
            for (int i = 0; i < 9; i++)
                Frame(0.5);
            Assert.Equal(EMenuMode.StartupScreen, GameControl.MenuMode);
            Frame(0.5); Frame(0.5); Frame(0.5);
            Assert.Equal(EMenuMode.Menu, GameControl.MenuMode);
        }

        [Fact]
        public void CreateProfileWritesItsFileAndRefusesAnEmptyOrTakenName()
        {
            OnScreen(EMenuMode.Menu);
            Slot(0, "Ann");
            Slot(1, null);
            CreateProfileForm Form = Menu.CreateProfile;
            Click(Menu, "GameMenu_ButtonLeftClickCreate", Menu.CreateButtons[1]);
            Assert.True(Form.IsOvnedNow);
            Assert.False(Menu.MyForm.IsActive);

            foreach (string Refused in new[] { " aNN ", "   " })
            {
                Form.CharBuffer.Text = Refused;
                Click(Form, "ButOk_ButtonLeftClick", null);
                Assert.True(Form.IsOvnedNow);
                Assert.Equal("", Form.CharBuffer.Text);
                Assert.True(ProfileMenager.Profiles[1].IsEmpty);
            }

            Form.CharBuffer.Text = " Bob 2 ";
            Click(Form, "ButOk_ButtonLeftClick", null);
            Assert.False(Form.IsOvnedNow);
            Assert.True(Menu.MyForm.IsActive);
            GameProfile Saved = Read("profile_1.drv");
            Assert.Equal("Bob 2", Saved.ProfileName);
            Assert.False(Saved.IsEmpty);
            Assert.True(Saved.FirstRun);
        }

        [Fact]
        public void DeleteProfileEmptiesTheSlotAndKeepsTheOldFile()
        {
            OnScreen(EMenuMode.Menu);
            Slot(2, "Cid");
            Click(Menu, "GameMenu_ButtonLeftClickDelete", Menu.DeleteButtons[2]);
            Assert.True(Menu.DeleteProfile.IsOvnedNow);
            Click(Menu.DeleteProfile, "ButOk_ButtonLeftClick", null);

            Assert.False(Menu.DeleteProfile.IsOvnedNow);
            Assert.True(Menu.MyForm.IsActive);
            Assert.True(ProfileMenager.Profiles[2].IsEmpty);
            Assert.True(Read("profile_2.drv").IsEmpty);
            Assert.Equal("Cid", Read("Old/profile_2.drv").ProfileName);
        }

        [Fact]
        public void SelectingAProfilePlaysTheIntroOnItsFirstRunOnlyThenGoesToTheMap()
        {
            OnScreen(EMenuMode.Menu);
            Slot(0, "Dan");
            Click(Menu, "GameMenu_ButtonLeftClickPlaye", Menu.PlayerButtons[0]);
            Assert.Same(ProfileMenager.Profiles[0], ProfileMenager.CurrentProfile);
            Assert.False(Read("profile_0.drv").FirstRun);
            FramesUntil(EMenuMode.GameIntro, 100);
            FramesUntil(EMenuMode.LevelChoice, 5000);

            OnScreen(EMenuMode.Menu);
            Click(Menu, "GameMenu_ButtonLeftClickPlaye", Menu.PlayerButtons[0]);
            FramesUntil(EMenuMode.LevelChoice, 100);
        }

        [Fact]
        public void HoveringAProfileSlidesItsStatisticsIntoViewUntilTheMouseLeaves()
        {
            OnScreen(EMenuMode.Menu);
            Slot(1, "Eve");
            ProfileStatistic Panel = Menu.Statistic;
            float Hidden = Panel.StartupPosition.Y;
            for (int i = 0; i < 30; i++)
            {
                Click(Menu, "GameMenu_ButtonMouseMove", Menu.PlayerButtons[1]);
                Frame();
            }
            Assert.True(Panel.Position.Y > 0);
            for (int i = 0; i < 30; i++)
                Frame();
            Assert.True(Panel.Position.Y <= Hidden);
        }

        [Fact]
        public void CreditsAndIntroScrollAndComeBackToTheMenu()
        {
            OnScreen(EMenuMode.Menu);
            Click(Menu.MyOptions, "BtCredits_ButtonLeftClick", Menu.MyOptions.BtCredits);
            FramesUntil(EMenuMode.GameCredits, 100);
            float Start = Menu.Credits.MyText.Position.Y;
            Frame();
            Assert.Equal(Start - 1, Menu.Credits.MyText.Position.Y);
            FramesUntil(EMenuMode.Menu, 3000);

            Menu.Intro.ProfileIntro = false;
            Click(Menu.MyOptions, "BtIntro_ButtonLeftClick", Menu.MyOptions.BtIntro);
            FramesUntil(EMenuMode.GameIntro, 100);
            FramesUntil(EMenuMode.Menu, 5000);
        }

        [Fact]
        public void QuitExitsTheGame()
        {
            OnScreen(EMenuMode.Menu);
            bool Closing = false;
            FormClosingEventHandler Keep = (s, e) => { Closing = true; e.Cancel = true; };
            GameServices.GameWindow.FormClosing += Keep;
            try { Click(Menu.MyOptions, "BtQuit_ButtonLeftClick", Menu.MyOptions.BtQuit); }
            finally { GameServices.GameWindow.FormClosing -= Keep; }
            Assert.True(Closing);
        }

        [Fact]
        public void PrintScreenWritesAPngIntoScreenshots()
        {
            if (Directory.Exists(GameFiles.MyScreenShots))
                Directory.Delete(GameFiles.MyScreenShots, true);
            Scene.PrintScreen();
            string[] Shots = Directory.GetFiles(GameFiles.MyScreenShots, "Screenshot_*.png");
            Assert.Single(Shots);
            using (System.Drawing.Image Png = System.Drawing.Image.FromFile(Shots[0]))
                Assert.Equal(new System.Drawing.Size(1280, 720), Png.Size);
        }

        [Fact]
        public void ACorruptProfileIsReadFromItsOldCopyAndWithNoCopyStartsEmpty()
        {
            Slot(2, "Old");
            Slot(2, "New");
            string File = ProfileMenager.ProfilePatch + "profile_2.drv";
            System.IO.File.WriteAllText(File, "not a profile");
            Assert.True(ProfileMenager.LoadProfile(2));
            Assert.Equal("Old", ProfileMenager.Profiles[2].ProfileName);

            System.IO.File.Delete(ProfileMenager.ProfilePatch + "Old/profile_2.drv");
            ProfileMenager.LoadAllProfiles();
            Assert.True(ProfileMenager.Profiles[2].IsEmpty);
            Assert.True(Read("profile_2.drv").IsEmpty);
        }
    }
}
