/*
 * Drives the level editor the way a user does and checks what it produces: menu items are clicked
 * through fields fetched by name, buttons are pressed on their tabs, events go through protected
 * On methods, and keys and mouse reach the editor screen with game frames stepped between. Modal
 * windows are answered by a timer that Answer arms before the action, because the action blocks in
 * ShowDialog until its window closes. Files go into one temp folder and are read back with the
 * game's own code; Dispose stops a leftover timer, closes the editor and restores the menu mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using System.Windows.Forms.Design;
using Xunit;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Cleaner.Tests
{
    /// <summary>
    /// The level editor (jobs 15-23) driven through its own handlers and controls, with its modal windows
    /// answered as a user answers them, and what it writes read back by the code of the game.
    /// </summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// Read from GameServices on each use, so every test works on whatever editor the game
        /// services hold.
        /// </summary>
        static Editor E { get { return GameServices.GameEditor; } }

        /// <summary>
        /// One folder under the system temp path shared by every test; TempFile creates it on
        /// demand.
        /// </summary>
        static readonly string Temp = Path.Combine(Path.GetTempPath(), "cleaner-editor-tests");

        /// <summary>The screen the game was on, given back after each test.</summary>
        readonly EMenuMode Before;

        public EditorTests()
        {
            // GameStart.Game is read before any game state is touched, then the current screen is
            // kept for Dispose.
            MyGame Game = GameStart.Game;
            Before = GameControl.MenuMode;
        }

        /// <summary>The editor is closed (the game back in its window) and answers a test left unused stop.</summary>
        public void Dispose()
        {
            // An Answer timer whose windows never showed would otherwise go on polling and answer
            // a window of the next test.
            if (Pending != null)
                Pending.Stop();
            E.Close();
            // Closing the editor puts the game back in its window; the menu mode is then set back
            // to what the constructor saw.
            GameControl.MenuMode = Before;
        }

        static T Find<T>(Control F, string Name) where T : Control
        {
            // Controls.Find with true searches every nested control; Single fails the test when
            // the name is missing or appears twice.
            return (T)F.Controls.Find(Name, true).Single();
        }

        /// <summary>Clicks a button as a user does: on the tab that holds it.</summary>
        static void Press(Control F, string Name)
        {
            Button B = Find<Button>(F, Name);
            // Every TabPage between the button and the form is selected in its TabControl, outer
            // and inner tabs alike, because Button.PerformClick raises Click only when the button
            // can be selected, which a button on a hidden tab page cannot.
            for (Control C = B; C != null; C = C.Parent)
                if (C is TabPage)
                    ((TabControl)C.Parent).SelectedTab = (TabPage)C;
            B.PerformClick();
        }

        /// <summary>Clicks an item of the editor's menu.</summary>
        internal static void Menu(string Item)
        {
            // PerformClick runs the item's handler before returning, so any dialog it opens must
            // already have an Answer set up.
            GameStart.Field<ToolStripMenuItem>(E, Item).PerformClick();
        }

        /// <summary>The form that an item of the editor's menu opens.</summary>
        internal static T Open<T>(string Item) where T : Form
        {
            Menu(Item);
            // Last picks the newest owned form of that type, so one left open earlier is not taken
            // instead.
            return E.OwnedForms.OfType<T>().Last();
        }

        /// <summary>
        /// Raises an event of a control or timer (Click, Scroll, MouseUp, Tick...) as the user's action or the clock
        /// raises it, so it reaches the handlers that the designer file hooks up.
        /// </summary>
        static void Raise(object Target, string Event, EventArgs Args)
        {
            // Finds the protected On<Event> method whose single parameter type equals the exact
            // type of Args, so Raise(c, "MouseUp", new MouseEventArgs(...)) calls OnMouseUp and
            // with it every handler hooked to MouseUp. An exception in a handler comes out wrapped
            // in TargetInvocationException.
            Target.GetType().GetMethod("On" + Event, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { Args.GetType() }, null)
                .Invoke(Target, new object[] { Args });
        }

        /// <summary>
        /// Answers the modal windows the next handler opens, in order; a window no step was given for fails the
        /// test (it is cancelled so the handler returns).
        /// </summary>
        static void Answer(params Action<Form>[] Steps)
        {
            // Only one answering timer runs at a time; a new call drops the steps the old one had
            // left.
            if (Pending != null)
                Pending.Stop();
            Queue<Action<Form>> Left = new Queue<Action<Form>>(Steps);
            // Windows already answered, so a form still listed as open after its answer is not
            // given the next step.
            HashSet<Form> Done = new HashSet<Form>();
            Form Seen = null;
            DateTime SeenAt = DateTime.Now;
            // A Windows Forms timer ticks on the UI thread from the message loop, and ShowDialog
            // pumps that loop while the handler that opened the window waits, so the ticks go on
            // while the window is up.
            Timer T = new Timer { Interval = 50 };
            T.Tick += delegate
            {
                // The newest visible modal form not yet answered; with nested dialogs that is the
                // innermost one.
                Form D = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !Done.Contains(f));
                if (D == null)
                    return;
                // A window is answered a while after it shows: Mono's file dialog makes the thumbnails of the
                // folder's pictures on a thread of its own, and closing it while that thread works deadlocks.
                if (D != Seen)
                {
                    Seen = D;
                    SeenAt = DateTime.Now;
                }
                // A window is handled only after it has been seen for 300 ms, about six 50 ms
                // ticks; a different window restarts the wait.
                if (DateTime.Now - SeenAt < TimeSpan.FromMilliseconds(300))
                    return;
                Done.Add(D);
                // No step is left for this window: the timer stops and the window is cancelled
                // first, so its ShowDialog returns before Assert.Fail throws from the tick.
                if (Left.Count == 0)
                {
                    T.Stop();
                    D.DialogResult = DialogResult.Cancel;
                    Assert.Fail("Unexpected window: " + D.Text);
                }
                // Steps run in the order the windows appear; the timer stops after the last one,
                // so later windows are left alone.
                Left.Dequeue()(D);
                if (Left.Count == 0)
                    T.Stop();
            };
            T.Start();
            // Kept so Dispose or the next Answer can stop it.
            Pending = T;
        }

        static Timer Pending;

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and ShowDialog returns that value to the
        /// handler.
        /// </summary>
        static void Yes(Form F) { F.DialogResult = DialogResult.Yes; }
        static void Accept(Form F)
        {
            // A form with an accept button is closed through that button so its own click handling
            // runs; any other form is just closed with OK.
            if (F.AcceptButton != null)
                F.AcceptButton.PerformClick();
            else
                F.DialogResult = DialogResult.OK;
        }

        /// <summary>Plik - Nowy level: the size dialog, then an empty level in the editor.</summary>
        static Level NewLevel(int Width, bool TwoWorlds)
        {
            // Armed before the menu click, since the click does not return until the size dialog
            // closes.
            Answer(F =>
            {
                Find<NumericUpDown>(F, "LvWidth").Value = Width;
                Find<RadioButton>(F, TwoWorlds ? "TwoWorlds" : "OneWorld").Checked = true;
                Find<Button>(F, "button1").PerformClick();
            });
            // Kept to prove the menu item made a new level instead of leaving the old one.
            Level Before = EditorControl.EditedLevel;
            Menu("nowyLevelToolStripMenuItem");
            Assert.NotSame(Before, EditorControl.EditedLevel);
            return EditorControl.EditedLevel;
        }

        /// <summary>A path in a folder of the tests' own, with no file there yet (a save dialog would ask to overwrite).</summary>
        static string TempFile(string Name)
        {
            Directory.CreateDirectory(Temp);
            // Deleting a file that is not there does nothing, so the path is free whether or not
            // an earlier run left one.
            File.Delete(Path.Combine(Temp, Name));
            return Path.Combine(Temp, Name);
        }

        static List<IAdditive> Additives(SceneObiects O)
        {
            List<IAdditive> L = new List<IAdditive>();
            // GetAllObjects appends the container's objects to the list passed by ref.
            O.AdditiveObiects.GetAllObjects(ref L);
            return L;
        }

        static List<IControlObiect> ControlObjects(SceneObiects O)
        {
            List<IControlObiect> L = new List<IControlObiect>();
            O.StaticControlObiects.GetAllObjects(ref L);
            // The static control objects come first, then those of the ControlObiects list.
            return L.Concat(O.ControlObiects).ToList();
        }

        static void GameFrame(params Keys[] Down)
        {
            // One frame of 1/60 s with the given keys held down during it.
            GameStart.Frame(1 / 60.0, Down);
        }

        [Fact]
        public void F12OpensTheEditorAndClosingItTestPlaysTheEditedLevelUntilF12OpensItAgain()
        {
            // The game is put on the menu screen; F12 in one frame opens the editor from there.
            GameControl.MenuMode = EMenuMode.Menu;
            Assert.False(E.Visible);
            GameFrame(Keys.F12);
            Assert.True(E.Visible);
            Assert.Equal(EGameMode.EditMode, Scene.SceneMode);

            Level L = NewLevel(1280, false);
            E.Close();
            Assert.False(E.Visible);
            Assert.True(GameServices.GameWindow.Visible);
            Assert.Equal(EGameMode.GameMode, Scene.SceneMode);
            // Thirty frames are half a second of play; a current span above zero shows the level
            // really ran while the editor was closed.
            for (int i = 0; i < 30; i++)
                GameFrame();
            Assert.True(L.CurrentSpan > TimeSpan.Zero);

            GameFrame(Keys.F12);
            Assert.True(E.Visible);
            // The same Level object comes back to the editor, not a fresh or reloaded one.
            Assert.Same(L, EditorControl.EditedLevel);
            Assert.Equal(EEditedElement.Level, EditorControl.EditedElement);
            Assert.Equal(EGameMode.EditMode, Scene.SceneMode);
        }

        /// <summary>Plik - Zapisz level to the file, answering the count checks (none when the counts are right).</summary>
        static void SaveLevel(string Path, params Action<Form>[] Checks)
        {
            // The save dialog starts with this name, so Accept only confirms it.
            GameStart.Field<SaveFileDialog>(E, "SaveDialog").FileName = Path;
            // The count-check windows show before the save dialog, so their answers come first and
            // Accept closes the save dialog last.
            Answer(Checks.Concat(new Action<Form>[] { Accept }).ToArray());
            Menu("zapiszLevelToolStripMenuItem");
        }

        /// <summary>Plik - Wczytaj level from the file.</summary>
        static Level LoadLevel(string Path)
        {
            GameStart.Field<OpenFileDialog>(E, "OpenDialog").FileName = Path;
            Answer(Accept);
            Menu("wczytajLevelToolStripMenuItem");
            return EditorControl.EditedLevel;
        }

        [Fact]
        public void RecorderRecordsPausesPlaysAndSavesTheDyniaMonsterPathWithTheLevel()
        {
            Level L = NewLevel(1280, false);
            ObjectPalete P = new ObjectPalete(E);
            // The palette window is never shown; its methods are called directly.
            P.LoadBacground("Forest_Bg.bg_2", "Tlo");
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Jednostek";
            Find<ComboBox>(P, "JeCombo").SelectedIndex = 1;
            P.JeCreateObiect("Boss Dynia");
            // Places the marker, here the monster, at (600, 400); the last argument is false for
            // objects and true in the lights test, where a light is placed.
            E.AddMarkerObiect(600, 400, false);
            P.Close();
            DyniaMonster M = L.MyObiects.Creatures.OfType<DyniaMonster>().Single();

            // The monster sits in the property grid before the recorder opens and its load button
            // is pressed.
            E.ObiectGrid.SelectedObject = M;
            ObiectRecorder R = Open<ObiectRecorder>("objectRecorderToolStripMenuItem");
            Find<Button>(R, "RcLoad").PerformClick();
            // A horizontal speed of 2 between recorded points.
            Find<TextBox>(R, "RcVelocityX").Text = "2";
            Find<Button>(R, "RcRec").PerformClick();
            for (int i = 0; i < 10; i++)
                GameFrame();
            // Ten frames of recording give at least nine points; one frame may add none.
            int Recorded = M.ObiectPatch.Count;
            Assert.True(Recorded >= 9);
            Find<Button>(R, "RcPause").PerformClick();
            for (int i = 0; i < 5; i++)
                GameFrame();
            // While paused, five frames add no point.
            Assert.Equal(Recorded, M.ObiectPatch.Count);
            Find<Button>(R, "RcResume").PerformClick();
            GameFrame();
            Find<Button>(R, "RcStop").PerformClick();
            Recorded = M.ObiectPatch.Count;
            // Consecutive points differ by the speed typed in: X grows by 2.
            Assert.Equal(2, M.ObiectPatch[1].Position.X - M.ObiectPatch[0].Position.X);
            Assert.True(Find<Button>(R, "RcPlay").Enabled);
            Find<Button>(R, "RcPlay").PerformClick();
            GameFrame();
            GameFrame();
            // Two frames of playback put the monster on the second recorded point.
            Assert.Equal(M.ObiectPatch[1].Position, M.Position);
            Find<Button>(R, "RcStop").PerformClick();
            R.Close();

            string File1 = TempFile("recorded.lvl");
            SaveLevel(File1);
            DyniaMonster Back = LoadLevel(File1).MyObiects.Creatures.OfType<DyniaMonster>().Single();
            // Every recorded position comes back from the saved file, in the same order.
            Assert.Equal(M.ObiectPatch.Select(u => u.Position), Back.ObiectPatch.Select(u => u.Position));
        }

        [Fact]
        public void AchievementEditorShowsTheShippedOneSavesLinkedAchievementsChecksThemTestsThemAndTheGameReadsThem()
        {
            AchievementEditor A = Open<AchievementEditor>("edytorAchievementowToolStripMenuItem");
            // The shipped file opened, its entry picked in the list.
            GameStart.Field<OpenFileDialog>(A, "OpenDialog").FileName = Path.Combine(GameStart.Root, "Data/profiles/Achievements.drv");
            Answer(Accept);
            Press(A, "AOpenFile");
            Find<ListBox>(A, "AEditList").SelectedItem = "level_1";
            // The key, title and icon label fields show the picked entry's values.
            Assert.Equal(new[] { "level_1", "Forest", "none" }, new[] { "AKey", "ATitle", "IconLabel" }.Select(c => Find<Control>(A, c).Text));
            // Each row is a key, the text for ARList and the text for ARotList: start names las in
            // ARotList and las names start in ARList, so the two are linked.
            foreach (string[] Ach in new[] { new[] { "start", "", "las" }, new[] { "las", "start", "" } })
            {
                Press(A, "NewAchie");
                // Clearing the selection first makes choosing none a change, so the list's
                // selection handler runs even when none was already selected.
                Find<ListBox>(A, "AIconList").SelectedIndex = -1;
                Find<ListBox>(A, "AIconList").SelectedItem = "none";
                Find<TextBox>(A, "AKey").Text = Ach[0];
                Find<TextBox>(A, "ATitle").Text = "Tytul " + Ach[0];
                Find<TextBox>(A, "ADescription").Text = "Opis";
                Find<TextBox>(A, "ARList").Text = Ach[1];
                Find<TextBox>(A, "ARotList").Text = Ach[2];
                // button1 stores the filled-in entry in the edited profile.
                Press(A, "button1");
            }
            // A value that is no whole number is refused with the form's message.
            Press(A, "NewAchie");
            Find<ListBox>(A, "AIconList").SelectedIndex = -1;
            Find<ListBox>(A, "AIconList").SelectedItem = "none";
            Find<TextBox>(A, "AKey").Text = "zly";
            Find<TextBox>(A, "ATitle").Text = "Tytul zly";
            Find<TextBox>(A, "ADescription").Text = "Opis";
            Find<TextBox>(A, "AValue").Text = "abc";
            string Shown = null;
            // The message window's title is kept and the window closed with OK.
            Answer(F => { Shown = F.Text; F.DialogResult = DialogResult.OK; });
            Press(A, "button1");
            Assert.Equal("Blad wypelnienia pul", Shown);
            Assert.DoesNotContain("zly", A.EditedProfile.Achievements.Keys);
            Press(A, "button2");
            // button2 runs the check; the two linked entries give no error line.
            Assert.DoesNotContain("Typ bledu", Find<RichTextBox>(A, "ErrorList").Text);

            // The temp folder with a trailing slash; the profile code later reads Achievements.drv
            // from it.
            string Folder = Path.GetDirectoryName(TempFile("Achievements.drv")) + "/";
            GameStart.Field<SaveFileDialog>(A, "SaveDialog").FileName = Folder + "Achievements.drv";
            Answer(Accept);
            Press(A, "ASaveFile");

            Press(A, "button3");
            Find<ListBox>(A, "ATestList").SelectedItem = "start";
            Find<RadioButton>(A, "Mg").Checked = true;
            // start is granted with the gold medal in the test profile.
            Press(A, "button4");
            // las is learned along with start, the only key its ARList names.
            Assert.Equal(new object[] { "las", "start" }, Find<ListBox>(A, "LearnedList").Items.Cast<object>());
            Assert.Equal(EMedals.Gold, A.TestedProfile.PlayerAchie["start"].Medal);

            // "las" now requires a key that does not exist: the check counts it.
            Find<ListBox>(A, "AEditList").SelectedItem = "las";
            Find<TextBox>(A, "ARList").Text = "start,brak";
            // Storing the changed entry opens one window, answered Yes.
            Answer(Yes);
            Press(A, "button1");
            Answer(F => F.DialogResult = DialogResult.OK);
            Press(A, "button2");
            // The check now lists brak, a key no entry has, as missing.
            Assert.Contains("< brak >: nie istnieje", Find<RichTextBox>(A, "ErrorList").Text);
            A.Close();

            string Before = ProfileMenager.LocalProfilePatch;
            // LocalProfilePatch is static; pointing it at the temp folder makes a new GameProfile
            // read the file saved above, and the finally block puts it back.
            ProfileMenager.LocalProfilePatch = Folder;
            try
            {
                GameProfile P = new GameProfile(0);
                Assert.Contains("start", P.Achievements.Keys);
                // The file was saved before brak was added, so the loaded las still requires start
                // alone.
                Assert.Equal(new[] { "start" }, P.Achievements["las"].Required);
                Assert.Equal("Tytul las", P.Achievements["las"].Title.ToString());
            }
            finally
            {
                ProfileMenager.LocalProfilePatch = Before;
            }
        }

        /// <summary>A key pressed on the editor's screen.</summary>
        static void Key(System.Windows.Forms.Keys K)
        {
            // PreviewKeyDown of the screen control, raised directly with the Windows Forms key.
            Raise(E.Screen, "PreviewKeyDown", new PreviewKeyDownEventArgs(K));
        }

        /// <summary>
        /// The mouse over the editor's screen at a point of the level (the camera at the level's corner), then a step
        /// of the game, which reads it; with a button event, that event of the screen (down, move or up).
        /// </summary>
        static void Mouse(Vector2 At, string Event = null)
        {
            // Maps a level point to a pixel of the screen control, whose size stands for 1280 x
            // 720 of the level: on a 640 x 360 screen (210, 210) becomes (105, 105). Ceiling
            // rounds fractions up.
            System.Drawing.Point P = new System.Drawing.Point((int)Math.Ceiling(At.X * E.Screen.Width / 1280f), (int)Math.Ceiling(At.Y * E.Screen.Height / 720f));
            // The real cursor is moved because the game's Mouse.GetState reads Cursor.Position and
            // maps it into the window that WindowHandle names.
            Cursor.Position = E.Screen.PointToScreen(P);
            // A frame lets the game read the new position before the button event arrives.
            GameFrame();
            // The event carries the same client pixel, with the left button.
            if (Event != null)
                Raise(E.Screen, "Mouse" + Event, new MouseEventArgs(MouseButtons.Left, 1, P.X, P.Y, 0));
        }

        [Fact]
        public void ObjectsAreSelectedDraggedNudgedDeletedAndRestoredAndTheKeysWorkOnTheLevel()
        {
            Level L = NewLevel(1280, true);
            Find<RadioButton>(E, "RadioLeft").Checked = true;
            // Left-corner snapping on the grid of ComboType index 1, whose cells are 40 px judging
            // by the positions checked below.
            Find<ComboBox>(E, "ComboType").SelectedIndex = 1;
            ObjectPalete P = Open<ObjectPalete>("paletaObiektówToolStripMenuItem");
            ListView Items = Find<ListView>(P, "AdList");
            Items.Items.Cast<ListViewItem>().Single(i => i.Text == "Kamienny plot 1").Selected = true;
            // MouseUp on the list makes the selected item the marker.
            Raise(Items, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Mouse(new Vector2(210, 210), "Down");
            Mouse(new Vector2(210, 210), "Up");
            P.Close();
            // Escape drops the marker, so later clicks select instead of placing.
            Key(System.Windows.Forms.Keys.Escape);
            Assert.Null(EditorControl.MarkerObiect);
            IDrawAbleComponent Fence = (IDrawAbleComponent)Additives(L.MyObiects).Single();
            // 210 falls in the 40 px cell starting at 200, and the fence stands at 200 + 32 on
            // both axes.
            Assert.Equal(new Vector2(232, 232), Fence.Position);

            // Click selects it, dragging it moves it to the grid cell under the mouse.
            Mouse(new Vector2(Fence.RectArea.Center.X, Fence.RectArea.Center.Y), "Down");
            // A frame after the button-down event lets the game act on it before the selection is
            // checked.
            GameFrame();
            Assert.Same(Fence, EditorControl.SelectedObiect);
            Assert.Same(Fence, E.ObiectGrid.SelectedObject);
            Mouse(new Vector2(330, 250), "Move");
            Mouse(new Vector2(330, 250), "Up");
            // Dropped at (330, 250): the cell starting at (320, 240), plus the same 32 on each
            // axis.
            Assert.Equal(new Vector2(320 + 32, 240 + 32), Fence.Position);
            Key(System.Windows.Forms.Keys.D);
            Key(System.Windows.Forms.Keys.W);
            // D moves one pixel right and W one up: 352 + 1 = 353, 272 - 1 = 271.
            Assert.Equal(new Vector2(353, 271), Fence.Position);

            Key(System.Windows.Forms.Keys.Delete);
            Assert.Empty(Additives(L.MyObiects));
            Menu("cofnijUsuniecieToolStripMenuItem");
            // Undoing the deletion gives back the very same object.
            Assert.Same(Fence, Additives(L.MyObiects).Single());

            // F puts the player at the mouse, R goes to the other world and back.
            Mouse(new Vector2(600, 300));
            Key(System.Windows.Forms.Keys.F);
            // The player goes to the game's virtual mouse position, set by the last Mouse call.
            Assert.Equal(GameMouse.VirtualPosition, L.MyPlayer.Position);
            Key(System.Windows.Forms.Keys.R);
            Assert.Same(L.LevelWorlds[1], EditorControl.EditedObiects);
            // A frame between the two R presses.
            GameFrame();
            Key(System.Windows.Forms.Keys.R);
            Assert.Same(L.LevelWorlds[0], EditorControl.EditedObiects);
        }

        [Fact]
        public void SnappingPutsObjectsOnTheGridTheSnappingButtonsAndGridChoiceGive()
        {
            // An odd size, so half of it, 20.5, is no whole number.
            Rectangle Odd = new Rectangle(0, 0, 41, 41);
            Find<ComboBox>(E, "ComboType").SelectedIndex = 1;
            // Each snapping radio button with the position it gives for the point (95, -10) and
            // the Odd rectangle on the ComboType 1 grid; RadioPrecision leaves the point as it is.
            var Modes = new (string Radio, float X, float Y)[] {
                ("RadioLeft", 101, -19), ("RadioRight", 100, -20), ("RadioBottonLeft", 101, -21), ("RadioBottonRight", 99, -21),
                ("RadioCenter", 80, -40), ("RadioXLeft", 101, -10), ("RadioYBotton", 95, -21), ("RadioXCenter", 101, -40),
                ("radioButton1", 80, -19), ("RadioPrecision", 95, -10) };
            foreach (var M in Modes)
            {
                Find<RadioButton>(E, M.Radio).Checked = true;
                Assert.Equal(new Vector2(M.X, M.Y), E.AcGetPosition(95, -10, Odd, false));
            }
            Find<RadioButton>(E, "RadioLeft").Checked = true;
            Find<TextBox>(E, "UnWidth").Text = "50";
            Find<TextBox>(E, "UnHeight").Text = "30";
            Find<ComboBox>(E, "ComboType").SelectedIndex = 0;
            // ComboType 0 uses the 50 x 30 cells typed in: 95 goes down to 50 and -10 down to -30,
            // and half of 41 rounded up, 21, is added to each.
            Assert.Equal(new Vector2(50 + 21, -30 + 21), E.AcGetPosition(95, -10, Odd, false));
            Find<ComboBox>(E, "ComboType").SelectedIndex = 2;
            // ComboType 2 gives 92 and -12 before the same 21 is added.
            Assert.Equal(new Vector2(92 + 21, -12 + 21), E.AcGetPosition(95, -10, Odd, false));
        }

        /// <summary>
        /// Each palette of the palette window with its group lists, and each item: its icon comes from its texture key
        /// and clicking it gives its object (the marker; a background or a screen effect goes straight into the level;
        /// a background-layer object needs a background layer selected).
        /// </summary>
        [Fact]
        public void EveryPaletteGroupShowsItsItemsAndEveryItemGivesItsObject()
        {
            Level L = NewLevel(1280, false);
            ObjectPalete P = new ObjectPalete(E);
            // Shown, so its combo boxes and lists are filled and live.
            P.Show();
            // Per palette: its name in comboBox1, the group combo boxes, the item list and the
            // create method called with an item's text; Paleta Obszarow has no group boxes.
            var Palettes = new (string Name, string[] Groups, string List, string Create)[] {
                ("Paleta Dodatkow", new[] { "AdCombo", "AdCombo_d" }, "AdList", "AdCreateObiect"),
                ("Paleta Terenu", new[] { "TeCombo", "TeCombo_d" }, "TeList", "TeCreateObiect"),
                ("Paleta Jednostek", new[] { "JeCombo" }, "JeList", "JeCreateObiect"),
                ("Paleta Efektow", new[] { "EfCombo" }, "EfList", "EfCreateObiect"),
                ("Paleta Elementow", new[] { "ElCombo", "ElCombo_d" }, "ElList", "ElCreateObiect"),
                ("Paleta Obszarow", new string[0], "PoList", "PoLoad_cl_n") };
            List<string> Failed = new List<string>();
            int Items = 0;
            foreach (var Palette in Palettes)
            {
                Find<ComboBox>(P, "comboBox1").SelectedItem = Palette.Name;
                ComboBox[] Groups = Palette.Groups.Select(g => Find<ComboBox>(P, g)).ToArray();
                // Looked up by name, public or not, with a single string parameter.
                MethodInfo Create = typeof(ObjectPalete).GetMethod(Palette.Create, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
                // Every combination of group choices: the product of the boxes' item counts, or 1
                // with no boxes.
                int Count = Groups.Aggregate(1, (n, g) => n * g.Items.Count);
                for (int Group = 0; Group < Count; Group++)
                {
                    // Splits Group into one index per box, the first box changing fastest: with
                    // boxes of 3 and 2 items, Group 4 gives 4 % 3 = 1, then 4 / 3 = 1 and 1 % 2 =
                    // 1.
                    for (int g = 0, n = Group; g < Groups.Length; n /= Groups[g].Items.Count, g++)
                        Groups[g].SelectedIndex = n % Groups[g].Items.Count;
                    foreach (ListViewItem Item in Find<ListView>(P, Palette.List).Items)
                    {
                        Items++;
                        bool Given = false;
                        string Error = null;
                        // Each item is tried with a scene layer selected, then with the background
                        // selected, which background-layer objects need; the loop stops once the
                        // item gives something or throws.
                        foreach (ESceneState Layer in new[] { ESceneState.LayerSelected, ESceneState.BgSelected })
                        {
                            if (Given || Error != null)
                                break;
                            EditorControl.SelectedType = Layer;
                            // Marker, background and screen-effect count are reset, so only what
                            // this call makes counts as given.
                            EditorControl.MarkerObiect = null;
                            L.MyObiects.OBackground = null;
                            int Screens = L.MyObiects.ScreenParticleObiects.Count;
                            try { Create.Invoke(P, new object[] { Item.Text }); }
                            catch (TargetInvocationException X) { Error = ": " + X.InnerException.Message; }
                            // An item counts as given when it set a marker, set the background or
                            // added a screen effect.
                            Given = EditorControl.MarkerObiect != null || L.MyObiects.OBackground != null || L.MyObiects.ScreenParticleObiects.Count > Screens;
                        }
                        if (!Given)
                            Failed.Add(Palette.Name + " " + string.Join("/", Groups.Select(g => g.Text)) + " " + Item.Text + Error);
                    }
                }
            }
            EditorControl.SelectedType = ESceneState.LayerSelected;
            P.Close();
            // More than 1500 items shows the lists were really filled and not passed through
            // empty.
            Assert.True(Items > 1500);
            Assert.True(Failed.Count == 0, string.Join("\n", Failed));
        }

        [Fact]
        public void LayerManagerColourAlphaShaderMinimapAndTwoWorldCopyWorkOnTheLevel()
        {
            // Twice the width of the 1280 levels of the other tests.
            Level L = NewLevel(2560, false);
            EditorLayerMenager M = Open<EditorLayerMenager>("menagerWarstwToolStripMenuItem");
            Find<CheckedListBox>(M, "LayerList").SelectedIndex = 2;
            Find<RadioButton>(M, "ModeLight").Checked = true;
            // The light mode switches the editor to the light layer; the layer mode is chosen
            // again right after.
            Assert.Equal(ESceneState.LightSelected, EditorControl.SelectedType);
            Find<RadioButton>(M, "ModeLayer").Checked = true;
            Find<CheckedListBox>(M, "LayerList").SetItemChecked(3, false);
            // Unticking item 3 turns off Scene.ActiveLayers[3]; it is ticked again so the layer is
            // on afterwards.
            Assert.False(Scene.ActiveLayers[3]);
            Find<CheckedListBox>(M, "LayerList").SetItemChecked(3, true);
            M.Close();

            ObjectPalete P = new ObjectPalete(E);
            P.LoadBacground("Forest_Bg.bg_2", "Tlo");
            P.AdCreateObiect("Kamienny plot 1");
            E.AddMarkerObiect(200, 200, false);
            P.Close();
            Key(System.Windows.Forms.Keys.Escape);
            IDrawAbleComponent Fence = (IDrawAbleComponent)Additives(L.MyObiects).Single();
            // The fence lands on layer 2, the index picked in the layer list.
            Assert.Equal(2, Fence.SceneLayer);

            // Colour mode on, a colour picked for the selection, then its alpha.
            EditorControl.SelectedObiect = Fence;
            Press(E, "ObColored");
            // The colour box is set to red, and its click opens a window answered with Accept.
            Find<PictureBox>(E, "ObColor").BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            Answer(Accept);
            Raise(Find<PictureBox>(E, "ObColor"), "Click", EventArgs.Empty);
            Find<TrackBar>(E, "ObAlpha").Value = 128;
            Raise(Find<TrackBar>(E, "ObAlpha"), "Scroll", EventArgs.Empty);
            Press(E, "ObColored");
            // Red at alpha 128 comes out premultiplied: 255 × 128 / 255 = 128, so (128, 0, 0,
            // 128).
            Assert.Equal(new[] { 128, 0, 0, 128 }, new int[] { Fence.ObiectColor.R, Fence.ObiectColor.G, Fence.ObiectColor.B, Fence.ObiectColor.A });

            Press(E, "GbShader");
            Find<TrackBar>(E, "Shh").Value = 30;
            Raise(Find<TrackBar>(E, "Shh"), "Scroll", EventArgs.Empty);
            Assert.True(L.MyObiects.BgShader && Scene.BgShaderEnabled);
            // The Shh slider value becomes the level's Lumination.
            Assert.Equal(30, L.MyObiects.Lumination);

            GameFrame();
            // A click at half the minimap's width, on its top edge.
            Raise(Find<PictureBox>(E, "MiniMap"), "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, Find<PictureBox>(E, "MiniMap").Width / 2, 0, 0));
            GameFrame();
            // After a frame the camera has moved right of the level's left edge.
            Assert.True(Camera.CameraPosition.X > 0);

            Answer(Yes);
            // button29, confirmed with Yes, makes the level two-world and copies the first world's
            // objects into the second.
            Press(E, "button29");
            Assert.Equal(ELevelType.TwoWorld, L.LevelType);
            IObiect Copy = (IObiect)Additives(L.LevelWorlds[1]).Single();
            // The copy is a separate object with the same name.
            Assert.NotSame(Fence, Copy);
            Assert.Equal("Kamienny plot 1", Copy.Name);

            // A negative lightness ticks the sign box, and a new level, with none, clears it.
            Find<CheckBox>(E, "Shso").Checked = true;
            Find<TrackBar>(E, "Shs").Value = 30;
            Raise(Find<TrackBar>(E, "Shs"), "Scroll", EventArgs.Empty);
            // With the sign box ticked, the slider's 30 is stored as -30.
            Assert.Equal(-30, L.MyObiects.Lightness);
            NewLevel(1280, false);
            // The new level's lightness is not negative, so the box is cleared.
            Assert.False(Find<CheckBox>(E, "Shso").Checked);
        }

        [Fact]
        public void AutosaveWritesTheEditedLevelUnderDataEditorAutoSaveOfTheWorkingFolder()
        {
            Level L = NewLevel(1280, false);
            new ObjectPalete(E).LoadBacground("Forest_Bg.bg_2", "Tlo");
            // The level name gives the autosave file name, autosave_test.lvl.
            L.LevelName = "autosave_test";
            string Folder = Path.GetDirectoryName(TempFile("x"));
            // The autosave path is relative, so the working folder decides where it lands; the
            // finally block sets it back to the game root.
            Environment.CurrentDirectory = Folder;
            try
            {
                // One tick short of the autosave time, so the raised Tick reaches it.
                E.CurrentAutoSaveTime = Editor.AutoSaveTime - 1;
                Raise(GameStart.Field<Timer>(E, "Updater"), "Tick", EventArgs.Empty);
                // The save runs on a thread of its own; joining it makes the file complete before
                // it is read.
                E.AutoSaveThread.Join();
                Level Back = GameSerializer.Deserialize<Level>("Data/Editor/AutoSave/autosave_test.lvl", GameServices.StaticMemory);
                Assert.Equal("Tlo", Back.MyObiects.OBackground.Name);
                // The counter starts over after a save.
                Assert.Equal(0, E.CurrentAutoSaveTime);
            }
            finally
            {
                Environment.CurrentDirectory = GameStart.Root;
            }
        }

        [Fact]
        public void SceneObjectsWithTheMapButtonsAreSavedAsADrvThatTheMapReads()
        {
            Level L = NewLevel(1280, false);
            new ObjectPalete(E).LoadBacground("Mountain.mountainbg", "Gora: tylne tlo");
            // Precision mode leaves positions unsnapped, as the snapping test shows, so both
            // buttons stay at (0, 0).
            Find<RadioButton>(E, "RadioPrecision").Checked = true;
            // button12 gives a LevelButton marker, named level_1 before it is placed.
            Press(E, "button12");
            ((LevelButton)EditorControl.MarkerObiect).LevelName = "level_1";
            E.AddMarkerObiect(0, 0, false);
            // button26 gives the second marker, the BonusButton the file is checked for.
            Press(E, "button26");
            E.AddMarkerObiect(0, 0, false);

            string File1 = TempFile("mountain.drv");
            GameStart.Field<SaveFileDialog>(E, "SaveDialog").FileName = File1;
            Answer(Accept);
            // This menu item writes the scene objects alone, with no level around them.
            Menu("zapiszObiektyToolStripMenuItem");
            SceneObiects Map = GameSerializer.Deserialize<SceneObiects>(File1, GameServices.StaticMemory);
            Assert.Equal("Gora: tylne tlo", Map.OBackground.Name);
            Assert.Equal("level_1", ControlObjects(Map).OfType<LevelButton>().Single().LevelName);
            // The map buttons come back among the control objects.
            Assert.Single(ControlObjects(Map).OfType<BonusButton>());
        }

        [Fact]
        public void LightsPaletteColourDialogAndAdditivesManagerSetTheLightsAndObjectsOfTheLevel()
        {
            Level L = NewLevel(1280, false);
            ObjectPalete P = new ObjectPalete(E);
            P.AdCreateObiect("Kamienny plot 1");
            E.AddMarkerObiect(200, 200, false);
            P.Close();
            Key(System.Windows.Forms.Keys.Escape);

            // The light layer, a light from the lights palette, placed, selected and coloured in the colour dialog.
            EditorControl.SelectedType = ESceneState.LightSelected;
            Press(E, "button3");
            EditorLights Lights = E.OwnedForms.OfType<EditorLights>().Last();
            ListView List = Find<ListView>(Lights, "LightList");
            List.Items.Cast<ListViewItem>().Single(i => i.Text == "Kometa").Selected = true;
            Raise(List, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal("Kometa", ((IObiect)EditorControl.MarkerLight).Name);
            // True places the light marker instead of an object marker.
            E.AddMarkerObiect(0, 0, true);
            List<ILight> Placed = new List<ILight>();
            L.MyObiects.LightsObiects.GetAllObjects(ref Placed);
            Key(System.Windows.Forms.Keys.Escape);
            // The one light placed becomes the selected light.
            EditorControl.SelectedLigt = Placed.Single();
            // CurrentLight makes the colour window's choice go to the selected light.
            Find<CheckBox>(Lights, "CurrentLight").Checked = true;
            Raise(Find<Control>(Lights, "LightColor"), "Click", EventArgs.Empty);
            // With green set to 0 the light comes out (255, 0, 255), its alpha taken from the
            // LightAlpha slider.
            Find<NumericUpDown>(EditorControl.ColorWindow, "ValueG").Value = 0;
            Find<Button>(EditorControl.ColorWindow, "ButOk").PerformClick();
            Assert.Equal(Color.FromNonPremultiplied(255, 0, 255, Find<TrackBar>(Lights, "LightAlpha").Value), Placed.Single().LightColor);
            Lights.Close();

            // The additives manager: colour and alpha of the object in the grid, scale of the selected one.
            EditorControl.SelectedType = ESceneState.LayerSelected;
            IDrawAbleComponent Fence = (IDrawAbleComponent)Additives(L.MyObiects).Single();
            EditorControl.SelectedObiect = Fence;
            // The fence goes into the grid, where the manager finds the object it colours.
            E.ObiectGrid.SelectedObject = Fence;
            AdditivesMenager A = Open<AdditivesMenager>("additiveMenagerToolStripMenuItem");
            Raise(Find<Control>(A, "BoColor"), "Click", EventArgs.Empty);
            // Blue set to 0 gives yellow, (255, 255, 0), with the alpha of 100 set next.
            Find<NumericUpDown>(EditorControl.ColorWindow, "ValueB").Value = 0;
            Find<Button>(EditorControl.ColorWindow, "ButOk").PerformClick();
            Find<TrackBar>(A, "BoAlpha").Value = 100;
            Raise(Find<TrackBar>(A, "BoAlpha"), "Scroll", EventArgs.Empty);
            Find<TrackBar>(A, "LightScale").Value = 250;
            // A LightScale of 250 gives a scale of 2.5.
            Raise(Find<TrackBar>(A, "LightScale"), "Scroll", EventArgs.Empty);
            A.Close();
            Assert.Equal(Color.FromNonPremultiplied(255, 255, 0, 100), Fence.ObiectColor);
            Assert.Equal(2.5f, ((IAdditive)Fence).Scale);
        }

        /// <summary>The property grid's dialog service: a "..." editor shows its window as a modal dialog.</summary>
        class GridDialogs : IServiceProvider, IWindowsFormsEditorService
        {
            /// <summary>
            /// Gives only the editor service, and that service is this object.
            /// </summary>
            public object GetService(Type T) { return T == typeof(IWindowsFormsEditorService) ? this : null; }
            /// <summary>
            /// The editor's window runs modal, so the Answer timer is what closes it.
            /// </summary>
            public DialogResult ShowDialog(Form F) { return F.ShowDialog(); }
            /// <summary>
            /// No drop-down editors are driven, so these do nothing.
            /// </summary>
            public void DropDownControl(Control C) { }
            public void CloseDropDown() { }
        }

        /// <summary>The "..." button of a property in the property grid, the editor's window answered by Step.</summary>
        static void EditInGrid(object Target, string Property, Action<Form> Step)
        {
            E.ObiectGrid.SelectedObject = Target;
            PropertyDescriptor D = TypeDescriptor.GetProperties(Target)[Property];
            UITypeEditor Editor = (UITypeEditor)D.GetEditor(typeof(UITypeEditor));
            // Only modal editors can be driven this way.
            Assert.Equal(UITypeEditorEditStyle.Modal, Editor.GetEditStyle(null));
            Answer(Step);
            // EditValue receives the current value and returns the new one, which is then set back
            // through the descriptor.
            D.SetValue(Target, Editor.EditValue(null, new GridDialogs(), D.GetValue(Target)));
        }

        [Fact]
        public void GridEditorsSetCannonBoltsWaypointsAndTextsAndTheMonsterInspectorSetsAGroupsSound()
        {
            Level L = NewLevel(1280, false);
            ObjectPalete P = new ObjectPalete(E);
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Elementow";
            // The group choices that list the cannon.
            Find<ComboBox>(P, "ElCombo").SelectedIndex = 4;
            Find<ComboBox>(P, "ElCombo_d").SelectedIndex = 1;
            P.ElCreateObiect("Dzialo  Prawe");
            NGBoltFactory Cannon = (NGBoltFactory)EditorControl.MarkerObiect;
            Find<ComboBox>(P, "ElCombo_d").SelectedIndex = 0;
            P.ElCreateObiect("elevator_1x1");
            NGWalkingFloor Floor = (NGWalkingFloor)EditorControl.MarkerObiect;
            Find<ComboBox>(P, "ElCombo").SelectedIndex = 1;
            P.ElCreateObiect("Tooltip");
            HelpTooltip Tip = (HelpTooltip)EditorControl.MarkerObiect;

            EditInGrid(Cannon, "WielePociskow", F => { Find<Button>(F, "Dodaj").PerformClick(); Find<Button>(F, "Dodaj").PerformClick(); Find<Button>(F, "Ok").PerformClick(); });
            // Two Dodaj clicks and Ok give two bolts.
            Assert.Equal(2, Cannon.WielePociskow.Count);
            EditInGrid(Cannon, "WielePociskow", F => { Find<Button>(F, "Usun").PerformClick(); Find<Button>(F, "Anuluj").PerformClick(); });
            // Usun followed by Anuluj leaves both bolts.
            Assert.Equal(2, Cannon.WielePociskow.Count);
            int Points = Floor.Wspolzedne.Count;
            EditInGrid(Floor, "Wspolzedne", F => { Find<Button>(F, "Dodaj").PerformClick(); Find<Button>(F, "Ok").PerformClick(); });
            Assert.Equal(Points + 1, Floor.Wspolzedne.Count);
            // The text holds a line break and comes back with it.
            EditInGrid(Tip, "Message", F => { F.Controls.Find("MyText", true)[0].Text = "Pierwsza linia\r\nDruga linia"; Find<Button>(F, "MyString").PerformClick(); });
            Assert.Equal("Pierwsza linia\r\nDruga linia", Tip.Message);

            // Two monsters of one kind: the inspector lists them as one group and sets their sound.
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Jednostek";
            Find<ComboBox>(P, "JeCombo").SelectedIndex = 0;
            P.JeCreateObiect("Rogaty diabelek");
            E.AddMarkerObiect(100, 100, false);
            E.AddMarkerObiect(300, 100, false);
            P.Close();
            MonsterInspector M = Open<MonsterInspector>("monsterInspectorToolStripMenuItem");
            ListView Groups = Find<ListView>(M, "AdList");
            // Two monsters of one kind show as one group.
            Assert.Single(Groups.Items);
            // Selected and focused, then MouseUp, as a click on the list leaves it.
            Groups.Items[0].Selected = Groups.Items[0].Focused = true;
            Raise(Groups, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // The combo holds display strings, so the sound is picked by its SoundToString text.
            Find<ComboBox>(M, "CList").SelectedItem = GrupaPotworow.SoundToString(ESoundType.horned_devil);
            M.Close();
            // Every monster of the group got the sound.
            Assert.All(L.MyObiects.Creatures, c => Assert.Equal(ESoundType.horned_devil, ((PureCreature)c).DzwiekGiniecia));
        }

        [Fact]
        public void ToolsCountStatisticsDecorateWithEtuPresetsImportTexturesAndShowParticleCode()
        {
            Level L = NewLevel(1280, false);
            Find<RadioButton>(E, "RadioLeft").Checked = true;
            Find<ComboBox>(E, "ComboType").SelectedIndex = 1;
            ObjectPalete P = new ObjectPalete(E);
            P.LoadBacground("Forest_Bg.bg_2", "Tlo");
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Terenu";
            // A tree tile from the terrain palette, placed at (400, 600) and (440, 600).
            P.TeCreateObiect("ad_h_tree_1");
            E.AddMarkerObiect(400, 600, false);
            E.AddMarkerObiect(440, 600, false);
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Elementow";
            Find<ComboBox>(P, "ElCombo_d").SelectedIndex = 2;
            foreach (string Item in new[] { "Toxyna", "Mala Toksyna", "Mala Toksyna", "Krzysztalek" })
            {
                P.ElCreateObiect(Item);
                E.AddMarkerObiect(200, 200, false);
            }
            Press(E, "LvT");
            Press(E, "LvG");
            // Toxyna counts 30 and each Mala Toksyna 1, as the last test's 30 + 1 also shows: 30 +
            // 1 + 1 = 32.
            Assert.Equal(32, L.ToxinCount);
            Assert.Equal("Suma: 32", Find<Label>(E, "label72").Text);
            // One medal point, from the single gem.
            Assert.Equal(1, L.MedalPointsCount);

            // Auto-decoration: the tile family of the tile in the grid, a fence on top of every such tile, then a preset.
            Tile T = (Tile)L.MyObiects.TileObiects[10, 15];
            E.ObiectGrid.SelectedObject = T;
            Press(E, "GetTexture");
            // The tile's texture key without its trailing number lands in ActiveTile.
            Assert.Equal("Forest_Tiles.ad_h_tree_", Find<TextBox>(E, "ActiveTile").Text);
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Dodatkow";
            P.AdCreateObiect("Kamienny plot 1");
            Find<ComboBox>(E, "MrMode").SelectedIndex = 0;
            Answer(Yes);
            // button16, confirmed with Yes, puts the fence marker on each tile of that family.
            Press(E, "button16");
            // Each fence stands 32 right of and 32 above its tile's position.
            Assert.Equal(new[] { new Vector2(400 + 32, 600 - 32), new Vector2(440 + 32, 600 - 32) }, Additives(L.MyObiects).Select(a => ((IDrawAbleComponent)a).Position).OrderBy(v => v.X));
            Press(E, "button33");
            string Etu = TempFile("presets.etu");
            GameStart.Field<SaveFileDialog>(E, "SaveDialog").FileName = Etu;
            Answer(Accept);
            // button35 writes the presets to the .etu file through the save dialog, and button36
            // reads them back through the open dialog.
            Press(E, "button35");
            GameStart.Field<OpenFileDialog>(E, "OpenDialog").FileName = Etu;
            Answer(Accept);
            Press(E, "button36");
            Assert.Equal(new[] { "Trawa Gurna" }, Find<ListView>(E, "LiNo").Items.Cast<ListViewItem>().Select(i => i.Text));
            // The file holds one preset, carrying the fence.
            RandomUnit Preset = GameSerializer.Deserialize<List<RandomUnit>>(Etu, GameServices.StaticMemory).Single();
            Assert.Equal("Kamienny plot 1", Preset.MyAdditive.Name);

            // Statistics of the level and of the scene, with the frame-rate switch there and back.
            Press(E, "button27");
            // The level statistics window counts the two tiles.
            Assert.Contains("Ilość: Tile: 2\n", Find<RichTextBox>(E.OwnedForms.OfType<LevelStat>().Last(), "St").Text);
            Press(E, "button44");
            ScStatistic Sc = E.OwnedForms.OfType<ScStatistic>().Last();
            Press(Sc, "button1");
            // The switch in the scene statistics window turns FULLMODE on, and a second press
            // turns it off.
            Assert.True(GameStart.Game.FULLMODE);
            Press(Sc, "button1");
            Assert.False(GameStart.Game.FULLMODE);

            // Texture import: a PNG, the same image as FGL and as pngv, each into the editor's textures.
            System.Drawing.Bitmap B = new System.Drawing.Bitmap(8, 4);
            B.SetPixel(0, 0, System.Drawing.Color.Red);
            B.Save(TempFile("import.png"), System.Drawing.Imaging.ImageFormat.Png);
            // The pngv file holds the same PNG bytes under another extension.
            B.Save(TempFile("import.pngv"), System.Drawing.Imaging.ImageFormat.Png);
            FGLFileSystem.SaveBitmap(TempFile("import.fgl"), B, EFGLFormat.A8B8G8R8);
            // PNG and FGL go through button20, pngv through button22; each import adds one entry
            // to the texture list.
            foreach (var Import in new[] { ("import.png", "button20"), ("import.fgl", "button20"), ("import.pngv", "button22") })
            {
                int Before = GameServices.TextureSystem.EditorTextures.Count;
                GameStart.Field<OpenFileDialog>(E, "OpenDialog").FileName = Path.Combine(Temp, Import.Item1);
                Answer(Accept);
                Press(E, Import.Item2);
                Assert.Equal(Before + 1, Find<ListBox>(E, "LtList").Items.Count);
            }
            string Key = (string)Find<ListBox>(E, "LtList").Items[0];
            // The imported texture keeps the bitmap's width of 8.
            Assert.Equal(8, GameServices.StaticMemory.Load<GameTexture>(Key).Width);
            Color[] Pixels = new Color[8 * 4];
            GameServices.StaticMemory.Load<GameTexture>(Find<ListBox>(E, "LtList").Items.Cast<string>().Single(k => k.Contains("pngv"))).Texture.GetData(Pixels);
            // The top-left pixel of the pngv texture is still red.
            Assert.Equal(Color.Red, Pixels[0]);
            // Wczytaj: each picked file gives its own texture.
            foreach (string Name in new[] { "lt_1.png", "lt_2.png" })
            {
                B.Save(TempFile(Name), System.Drawing.Imaging.ImageFormat.Png);
                GameStart.Field<OpenFileDialog>(E, "OpenDialog").FileName = Path.Combine(Temp, Name);
                Answer(Accept);
                Press(E, "LtLoad");
            }
            var Picked = GameServices.TextureSystem.EditorTextures.Where(t => t.Key.Contains("lt_")).Select(t => t.Value).ToArray();
            Assert.Equal(2, Picked.Length);
            // Two files give two separate textures.
            Assert.NotSame(Picked[0], Picked[1]);

            // A particle's constructor shown in the editor message window, its position as C# floats.
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Efektow";
            P.EfCreateObiect(Find<ListView>(P, "EfList").Items[0].Text);
            ((IDrawAbleComponent)E.ObiectGrid.SelectedObject).Position = new Vector2(10.5f, 20.25f);
            string Code = null;
            // The message window is closed with Close once its text is kept.
            Answer(F => { Code = ((EditorMessage)F).Message.Text; F.Close(); });
            Press(E, "PaGenerate");
            // Floats are written with the f suffix and no space after the comma.
            Assert.Contains("new Vector2(10.5f,20.25f)", Code);
            P.Close();
        }

        [Fact]
        public void NewLevelBuiltFromThePaletteIsSavedWithItsCountsCheckedAndLoadedBack()
        {
            Level L = NewLevel(2560, false);
            // The world width follows the width chosen in the size dialog.
            Assert.Equal(2560, L.MyObiects.World.Width);
            Assert.Equal(EMenuMode.LevelDesign, GameControl.MenuMode);
            Assert.Equal(EEditedElement.Level, EditorControl.EditedElement);

            // A background, a fence snapped to the 40 px grid, a big and a small toxin and a gem.
            Find<RadioButton>(E, "RadioLeft").Checked = true;
            Find<ComboBox>(E, "ComboType").SelectedIndex = 1;
            ObjectPalete P = new ObjectPalete(E);
            P.LoadBacground("Forest_Bg.bg_2", "1280x720 Tlo niebo");
            P.AdCreateObiect("Kamienny plot 1");
            // (95, 610) snaps to the cell at (80, 600), checked below as 80 + 32 and 600 + 32.
            E.AddMarkerObiect(95, 610, false);
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Elementow";
            Find<ComboBox>(P, "ElCombo_d").SelectedIndex = 2;
            foreach (string Item in new[] { "Toxyna", "Mala Toksyna", "Krzysztalek" })
            {
                P.ElCreateObiect(Item);
                E.AddMarkerObiect(400, 600, false);
            }
            // A jumping monster that kills the player, the reaction set on the marker.
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Jednostek";
            Find<ComboBox>(P, "JeCombo").SelectedIndex = 4;
            P.JeCreateObiect("Potwor wybijacz");
            ((NGCreatureJumper)EditorControl.MarkerObiect).GraczReakcja = EObiectRecation.GraczGinie;
            E.AddMarkerObiect(800, 600, false);
            // A secret with a message and sound of its own.
            Find<ComboBox>(P, "comboBox1").SelectedItem = "Paleta Obszarow";
            // PoLoad_cl_n is not public, so it is called by reflection.
            typeof(ObjectPalete).GetMethod("PoLoad_cl_n", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(P, new object[] { "Sekret" });
            ((SecretArea)EditorControl.MarkerObiect).Komunikat = "Sekret: ";
            ((SecretArea)EditorControl.MarkerObiect).MySound = ESoundType.BrakDzwieku;
            E.AddMarkerObiect(1000, 600, false);
            P.Close();
            Assert.Equal(new Vector2(80 + 32, 600 + 32), Additives(L.MyObiects).Single().Position);

            // Zapisz level: both counts are wrong, the user lets the editor mend them, then picks the file.
            string File1 = TempFile("level.lvl");
            GameStart.Field<SaveFileDialog>(E, "SaveDialog").FileName = File1;
            // Two count windows, each answered Yes so the editor sets the counts, then the save
            // dialog.
            Answer(Yes, Yes, Accept);
            Menu("zapiszLevelToolStripMenuItem");
            // The big toxin counts 30 and the small one 1.
            Assert.Equal(30 + 1, L.ToxinCount);
            Assert.Equal(1, L.MedalPointsCount);

            GameStart.Field<OpenFileDialog>(E, "OpenDialog").FileName = File1;
            Answer(Accept);
            Menu("wczytajLevelToolStripMenuItem");
            Level Back = EditorControl.EditedLevel;
            Assert.NotSame(L, Back);
            Assert.Equal(31, Back.ToxinCount);
            Assert.Equal(1, Back.MedalPointsCount);
            Assert.Equal("1280x720 Tlo niebo", Back.MyObiects.OBackground.Name);
            Assert.Equal("Kamienny plot 1", ((IObiect)Additives(Back.MyObiects).Single()).Name);
            // Sorted by class name; the monster is a creature, not a control object.
            Assert.Equal(new[] { "Gem", "SecretArea", "Toxin", "ToxinSmall" }, ControlObjects(Back.MyObiects).Select(o => ((IObiect)o).ClassName).OrderBy(n => n));
            Assert.Equal(EObiectRecation.GraczGinie, Back.MyObiects.Creatures.OfType<NGCreatureJumper>().Single().GraczReakcja);
            SecretArea Secret = ControlObjects(Back.MyObiects).OfType<SecretArea>().Single();
            Assert.Equal("Sekret: ", Secret.Komunikat);
            Assert.Equal(ESoundType.BrakDzwieku, Secret.MySound);
        }
    }
}
