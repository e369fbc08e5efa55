/*
 * Each test first calls OnScreen, which puts the game on one screen with no transition under way
 * and the cursor away from the buttons. It then steps the game with GameStart.Frame and
 * GameStart.Click as the loop and the user would. The tests check GameControl.MenuMode, the menu's
 * objects, or the profile files under ProfileMenager.ProfilePatch. xUnit makes a new instance for
 * each test, so the constructor records the screen and Dispose gives it back. Slot and Read write
 * and read profile files directly, so a test can set up and check slots without going through the
 * screens. OnScreen, FramesUntil and Frame are internal because SettingsTests drives the options
 * screen with them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Cleaner.Tests
{
    /// <summary>
    /// The menu screens (logo, profiles, statistics, intro, credits, quit, screenshot) driven as MyGame.MyUpdate
    /// drives them, with the buttons clicked and the keys pressed as the user does.
    /// </summary>
    public class MenuTests : IDisposable
    {
        /// <summary>The screen the game was on, given back after each test.</summary>
        readonly EMenuMode Before;

        public MenuTests()
        {
            // Starting the game here makes sure MenuMode has been set by LoadContent before it is
            // recorded.
            MyGame Game = GameStart.Game;
            Before = GameControl.MenuMode;
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so a test that leaves the menu elsewhere does not
        /// move the next one.
        /// </summary>
        public void Dispose()
        {
            GameControl.MenuMode = Before;
        }

        static GameMenu Menu { get { return GameServices.MyGameMenu; } }

        /// <summary>
        /// The default 1/60 s is one step of a 60 frames a second loop.
        /// </summary>
        internal static void Frame(double Seconds = 1 / 60.0)
        {
            GameStart.Frame(Seconds);
        }

        /// <summary>Runs frames until the menu shows Mode (at most Max of them) and its transition is over.</summary>
        internal static void FramesUntil(EMenuMode Mode, int Max)
        {
            // The wait is bounded by frames: for example, Max 100 allows about 1.7 s of game time
            // before the Assert fails and shows the mode reached.
            for (int i = 0; i < Max && GameControl.MenuMode != Mode; i++)
                Frame();
            Assert.Equal(Mode, GameControl.MenuMode);
            // Once the mode has changed, steps keep running until ReloadScreen's transition is
            // over, with no bound on their number.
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
            // Any transition left by an earlier test is cleared, so the new screen shows at once
            // and FramesUntil does not wait on it.
            GameServices.ReloadScreen.IsActive = false;
            GameServices.ReloadScreen.CanReload = true;
            GameControl.MenuMode = Mode;
        }

        /// <summary>Each key pressed and let go in a step of its own; a Shift given before a key is held with it.</summary>
        static void Type(params Keys[] Presses)
        {
            // A LeftShift takes the next entry with it through ++i. For example, {A, LeftShift, N,
            // N} gives three presses: A, Shift+N and N.
            for (int i = 0; i < Presses.Length; i++)
            {
                if (Presses[i] == Keys.LeftShift)
                    GameStart.Frame(1 / 60.0, Presses[i], Presses[++i]);
                else
                    GameStart.Frame(1 / 60.0, Presses[i]);
                // A step with no key follows each press, so the key is up before the next press
                // and a repeated key counts twice.
                Frame();
            }
        }

        /// <summary>Puts a new profile (empty for a null name) in a slot and saves it.</summary>
        static void Slot(int Number, string Name)
        {
            GameProfile P = new GameProfile(Number);
            // With a null name the profile keeps what its constructor gives, which the create test
            // expects to be empty.
            if (Name != null)
            {
                P.ProfileName = Name;
                P.IsEmpty = false;
            }
            ProfileMenager.Profiles[Number] = P;
            // The slot is saved so tests that read the files, and ProfileMenager's loading, see
            // the same profile as memory.
            ProfileMenager.SaveProfile(Number);
        }

        static GameProfile Read(string File)
        {
            // The profile is read straight from disk with GameSerializer, so the check does not go
            // through ProfileMenager's array.
            return GameSerializer.Deserialize<GameProfile>(ProfileMenager.ProfilePatch + File, GameServices.StaticMemory);
        }

        [Fact]
        public void LogoPassesToTheMenuAfterFiveSeconds()
        {
            OnScreen(EMenuMode.StartupScreen);
            // 9 steps of 0.5 s reach 4.5 s and the logo stays; three more reach 6.0 s, by which
            // time the menu shows.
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
            // Slot 1 is empty, so its create button opens the name form; while it is open the
            // menu's own form is inactive.
            GameStart.Click(Menu.CreateButtons[1]);
            Assert.True(Form.IsOvnedNow);
            Assert.False(Menu.MyForm.IsActive);

            // The first input is meant to match the name Ann already held by slot 0, the second is
            // only spaces. Each is expected to be refused, with the buffer cleared, the form still
            // open and slot 1 still empty.
            foreach (Keys[] Refused in new[] { new[] { Keys.A, Keys.LeftShift, Keys.N, Keys.N }, new[] { Keys.Space, Keys.Space } })
            {
                Type(Refused);
                GameStart.Click(GameStart.Field<IAreaObject>(Form, "ButOk"));
                Assert.True(Form.IsOvnedNow);
                Assert.Equal("", Form.CharBuffer.Text);
                Assert.True(ProfileMenager.Profiles[1].IsEmpty);
            }

            Type(Keys.Space, Keys.LeftShift, Keys.B, Keys.O, Keys.B, Keys.Space, Keys.D2, Keys.X, Keys.Back);
            Assert.Equal(" Bob 2", Form.CharBuffer.Text);
            GameStart.Click(GameStart.Field<IAreaObject>(Form, "ButOk"));
            Assert.False(Form.IsOvnedNow);
            Assert.True(Menu.MyForm.IsActive);
            GameProfile Saved = Read("profile_1.drv");
            Assert.Equal("Bob 2", Saved.ProfileName);
            Assert.False(Saved.IsEmpty);
            // A new profile is saved with FirstRun set, which is what makes the intro play on its
            // first selection.
            Assert.True(Saved.FirstRun);
        }

        [Fact]
        public void DeleteProfileEmptiesTheSlotAndKeepsTheOldFile()
        {
            OnScreen(EMenuMode.Menu);
            Slot(2, "Cid");
            GameStart.Click(Menu.DeleteButtons[2]);
            Assert.True(Menu.DeleteProfile.IsOvnedNow);
            GameStart.Click(GameStart.Field<IAreaObject>(Menu.DeleteProfile, "ButOk"));

            Assert.False(Menu.DeleteProfile.IsOvnedNow);
            Assert.True(Menu.MyForm.IsActive);
            Assert.True(ProfileMenager.Profiles[2].IsEmpty);
            Assert.True(Read("profile_2.drv").IsEmpty);
            // Deleting keeps the previous file under Old/, so the name Cid can still be read from
            // there.
            Assert.Equal("Cid", Read("Old/profile_2.drv").ProfileName);
        }

        [Fact]
        public void SelectingAProfilePlaysTheIntroOnItsFirstRunOnlyThenGoesToTheMap()
        {
            OnScreen(EMenuMode.Menu);
            Slot(0, "Dan");
            GameStart.Click(Menu.PlayerButtons[0]);
            Assert.Same(ProfileMenager.Profiles[0], ProfileMenager.CurrentProfile);
            // Selecting the profile already writes FirstRun off to disk, before the intro has
            // ended.
            Assert.False(Read("profile_0.drv").FirstRun);
            FramesUntil(EMenuMode.GameIntro, 100);
            // 5000 steps of 1/60 s give the intro up to about 83 s of game time.
            FramesUntil(EMenuMode.LevelChoice, 5000);

            OnScreen(EMenuMode.Menu);
            GameStart.Click(Menu.PlayerButtons[0]);
            // FirstRun is now off, so the second selection goes to the level choice with no intro.
            FramesUntil(EMenuMode.LevelChoice, 100);
        }

        [Fact]
        public void HoveringAProfileSlidesItsStatisticsIntoViewUntilTheMouseLeaves()
        {
            OnScreen(EMenuMode.Menu);
            Slot(1, "Eve");
            ProfileStatistic Panel = Menu.Statistic;
            // The panel's start position is its hidden place; after 30 steps on a filled slot it
            // is expected below the top edge.
            float Hidden = Panel.StartupPosition.Y;
            GameStart.MouseOn(Menu.PlayerButtons[1]);
            for (int i = 0; i < 30; i++)
                Frame();
            Assert.True(Panel.Position.Y > 0);
            // OnScreen moves the cursor off the buttons, so the panel slides back to its hidden
            // place or further.
            OnScreen(EMenuMode.Menu);
            for (int i = 0; i < 30; i++)
                Frame();
            Assert.True(Panel.Position.Y <= Hidden);
        }

        [Fact]
        public void CreditsAndIntroScrollAndComeBackToTheMenu()
        {
            OnScreen(EMenuMode.Menu);
            GameStart.Click(Menu.MyOptions.BtCredits);
            FramesUntil(EMenuMode.GameCredits, 100);
            float Start = Menu.Credits.MyText.Position.Y;
            Frame();
            // The credits text is expected to move up by exactly one unit each step.
            Assert.Equal(Start - 1, Menu.Credits.MyText.Position.Y);
            FramesUntil(EMenuMode.Menu, 3000);

            // With ProfileIntro off, the intro started from the menu ends back on the menu and not
            // on the level choice.
            Menu.Intro.ProfileIntro = false;
            GameStart.Click(Menu.MyOptions.BtIntro);
            FramesUntil(EMenuMode.GameIntro, 100);
            FramesUntil(EMenuMode.Menu, 5000);
        }

        [Fact]
        public void QuitExitsTheGame()
        {
            OnScreen(EMenuMode.Menu);
            bool Closing = false;
            // The handler cancels the close so the game window the other tests use stays open, and
            // the flag records that closing was asked for.
            FormClosingEventHandler Keep = (s, e) => { Closing = true; e.Cancel = true; };
            GameServices.GameWindow.FormClosing += Keep;
            try { GameStart.Click(Menu.MyOptions.BtQuit); }
            finally { GameServices.GameWindow.FormClosing -= Keep; }
            Assert.True(Closing);
        }

        [Fact]
        public void PrintScreenWritesAPngIntoScreenshots()
        {
            // The folder is emptied first so exactly one screenshot is counted after the step.
            if (Directory.Exists(GameFiles.MyScreenShots))
                Directory.Delete(GameFiles.MyScreenShots, true);
            OnScreen(EMenuMode.Menu);
            GameStart.Frame(1 / 60.0, Keys.PrintScreen);
            string[] Shots = Directory.GetFiles(GameFiles.MyScreenShots, "Screenshot_*.png");
            Assert.Single(Shots);
            using (System.Drawing.Image Png = System.Drawing.Image.FromFile(Shots[0]))
                Assert.Equal(new System.Drawing.Size(1280, 720), Png.Size);
        }

        [Fact]
        public void ACorruptProfileIsReadFromItsOldCopyAndWithNoCopyStartsEmpty()
        {
            Slot(2, "Old");
            // Saving over slot 2 keeps the previous file under Old/, so the Old copy holds the
            // name Old.
            Slot(2, "New");
            string File = ProfileMenager.ProfilePatch + "profile_2.drv";
            System.IO.File.WriteAllText(File, "not a profile");
            // The main file is no longer a profile, so LoadProfile is expected to fall back to the
            // Old/ copy and still return true.
            Assert.True(ProfileMenager.LoadProfile(2));
            Assert.Equal("Old", ProfileMenager.Profiles[2].ProfileName);

            System.IO.File.Delete(ProfileMenager.ProfilePatch + "Old/profile_2.drv");
            // With no copy left, loading is expected to give an empty profile and to write it to
            // the main file too.
            ProfileMenager.LoadAllProfiles();
            Assert.True(ProfileMenager.Profiles[2].IsEmpty);
            Assert.True(Read("profile_2.drv").IsEmpty);
        }
    }
}
