/*
 * Each test opens an editor form through EditorTests.Open with the name of its menu item, fills
 * the form's controls and presses its buttons, then checks the result through the game's own
 * readers or through a second copy of the form. The readers are DialogSystem, DiarySystem,
 * GameServices.LoadSettings and ProfileMenager.LoadProfile. Forms that write under Data/ run
 * inside InTempFolder, which afterwards reloads the dialogs and diary from the project's Data/ so
 * later tests see the game's own content. Tests that change user files or static editor state keep
 * the old values and put them back in finally.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Xunit;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Cleaner.Tests
{
    /// <summary>
    /// The editor's forms that write data, driven through their controls as a user does, and the data read
    /// back by the code of the game that reads it.
    /// </summary>
    public class EditorFormsTests
    {
        /// <summary>
        /// Controls.Find with searchAllChildren set also looks inside nested containers. Indexing
        /// [0] throws if no control has the name, and the cast throws if the control is of another
        /// type.
        /// </summary>
        static T Find<T>(Form F, string Name) where T : Control
        {
            return (T)F.Controls.Find(Name, true)[0];
        }

        static void Click(Form F, string Name)
        {
            // PerformClick runs the button's Click handlers as a user's click would, with no mouse
            // needed.
            Find<Button>(F, Name).PerformClick();
        }

        /// <summary>
        /// The dialog, diary and my objects forms write to fixed paths under Data/: they run in a folder of
        /// their own, and the game's dialogs and diary are read again from the project's Data/ after.
        /// </summary>
        static void InTempFolder(Action Test)
        {
            // The "N" format gives the Guid as 32 hex digits with no hyphens, so each call gets a
            // folder name of its own.
            string Folder = Path.Combine(Path.GetTempPath(), "cleaner-forms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // The forms' fixed relative paths such as Data/Profiles/Dialogue.dgi resolve against
            // the current directory, so their writes land in this folder.
            Environment.CurrentDirectory = Folder;
            try { Test(); }
            finally
            {
                // The directory is restored first, so the two Initialize calls below read the
                // project's Data/ and not the folder being deleted.
                Environment.CurrentDirectory = GameStart.Root;
                Directory.Delete(Folder, true);
                // The test replaced the dialog and diary tables with what it wrote; reloading
                // gives the following tests the game's own entries again.
                DialogSystem.Initialize("Data/Profiles/Dialogue.dgi");
                DiarySystem.Initialize("Data/Profiles/Diary.dia");
            }
        }

        [Fact]
        public void DialogEditorSavesDialogsThatDialogSystemReadsAtStart()
        {
            // Reading GameStart.Game starts the game on first use, so the systems the form and the
            // reader rely on are loaded.
            MyGame Game = GameStart.Game;
            InTempFolder(() =>
            {
                // The using disposes the form after Zapisz has written the file and before the
                // file is read back.
                using (DialogEditor F = EditorTests.Open<DialogEditor>("dialodEditorToolStripMenuItem"))
                {
                    Find<TextBox>(F, "DialogKey").Text = "Test.rozmowa";
                    Click(F, "DodajDialog");
                    Find<TextBox>(F, "LineText").Text = "Czesc";
                    Click(F, "DodajLinie");
                    Find<TextBox>(F, "LineText").Text = "Hej";
                    // The emitter is picked before DodajLinie, so it is taken when the line is
                    // added and applies only to the second line.
                    Find<ComboBox>(F, "Emiter").SelectedItem = EDialogEmiter.Player;
                    Click(F, "DodajLinie");
                    Click(F, "Zapisz");
                }
                // The path MyGame.LoadContent reads.
                DialogSystem.Initialize("Data/Profiles/Dialogue.dgi");
                DialogList D = DialogSystem.GetDialog("Test.rozmowa");
                // Both lines are expected in the order they were added: index 0 is Czesc from the
                // NPC, index 1 is Hej from the Player.
                Assert.Equal(2, D.DialogLibrary.Count);
                Assert.Equal("Czesc", D.DialogLibrary[0].Text);
                Assert.Equal(EDialogEmiter.NPC, D.DialogLibrary[0].Emiter);
                Assert.Equal("Hej", D.DialogLibrary[1].Text);
                Assert.Equal(EDialogEmiter.Player, D.DialogLibrary[1].Emiter);
            });
        }

        [Fact]
        public void DiaryEditorSavesEntriesThatDiarySystemReadsAtStart()
        {
            MyGame Game = GameStart.Game;
            InTempFolder(() =>
            {
                using (DiaryEditor F = EditorTests.Open<DiaryEditor>("diaryEditorToolStripMenuItem"))
                {
                    Find<TextBox>(F, "ItemKey").Text = "Test.wpis";
                    Find<TextBox>(F, "ItemTitle").Text = "Tytul";
                    Find<TextBox>(F, "ItemText").Text = "Tresc wpisu";
                    Click(F, "Dodaj");
                    Click(F, "Zapisz");
                }
                // The diary is read from the file the form wrote in the temp folder, as the game
                // reads it at start.
                DiarySystem.Initialize("Data/Profiles/Diary.dia");
                DiaryItem D = DiarySystem.GetItem("Test.wpis");
                Assert.Equal("Tytul", D.Title);
                Assert.Equal("Tresc wpisu", D.Text);
            });
        }

        [Fact]
        public void GameKeysSavesBindingsThatSettingsGiveBackAndThePlayerUses()
        {
            MyGame Game = GameStart.Game;
            string[] Boxes = { "KUp", "KDown", "KLeft", "KRight", "KJump", "KAction" };
            Keys[] New = { Keys.W, Keys.S, Keys.A, Keys.D, Keys.K, Keys.L };
            // The user's set.stt exists because the first start writes it. Its bytes are kept so
            // finally can write it back unchanged.
            byte[] Saved = File.ReadAllBytes(GameFiles.MyGameFiles + "set.stt");
            try
            {
                using (GameKeys F = EditorTests.Open<GameKeys>("toolStripMenuItem1"))
                {
                    for (int i = 0; i < Boxes.Length; i++)
                        Find<ComboBox>(F, Boxes[i]).SelectedItem = New[i];
                    Click(F, "Zapisz");
                }
                // The in-memory settings are dropped and loaded again from set.stt, so the check
                // below goes through the file the form wrote.
                GameServices.Settings = null;
                GameServices.LoadSettings();
                // The Player is made after the reload, so its key properties are expected to come
                // from the settings just read.
                Player P = new Player(null);
                Assert.Equal(New, new Keys[] { P.KeyUp, P.KeyDown, P.KeyLeft, P.KeyRight, P.KeyJump, P.KeyUse });
            }
            finally
            {
                // The old bytes are written back and loaded again, so later tests play with the
                // original bindings.
                File.WriteAllBytes(GameFiles.MyGameFiles + "set.stt", Saved);
                GameServices.LoadSettings();
            }
        }

        [Fact]
        public void MyObjectsAreSavedAndReadBackAsAMarker()
        {
            MyGame Game = GameStart.Game;
            ControlArea Ob = new ControlArea("Interface.interface_gem", GameServices.StaticMemory, "Skrzynia", new Vector2(120, 80));
            try
            {
                InTempFolder(() =>
                {
                    using (ObiectHelper F = EditorTests.Open<ObiectHelper>("wlasneObiektyToolStripMenuItem"))
                    {
                        Find<TextBox>(F, "Nazwa").Text = "Skrzynie";
                        Click(F, "DodajKategorie");
                        TreeView T = Find<TreeView>(F, "ObTree");
                        // The category node is looked up by key and selected, so the next
                        // DodajObiekt adds the item under that category.
                        T.SelectedNode = T.Nodes["Skrzynie"];
                        Find<TextBox>(F, "Nazwa").Text = "Mala";
                        // DodajObiekt takes the object to store from EditorControl.SelectedObiect,
                        // so it is set just before the click.
                        EditorControl.SelectedObiect = Ob;
                        Click(F, "DodajObiekt");
                        Click(F, "Zapisz");
                    }
                    // A second copy of the form reads what the first one saved, so the check
                    // covers the file and not the first form's memory.
                    using (ObiectHelper F = EditorTests.Open<ObiectHelper>("wlasneObiektyToolStripMenuItem"))
                    {
                        Assert.NotNull(Find<TreeView>(F, "ObTree").Nodes["Skrzynie"].Nodes["Mala"]);
                        F.SetMarker(F.MyGroup.CategoryLibray["Skrzynie"].ItemsLibray["Mala"]);
                    }
                });
                // This is checked outside InTempFolder, after the folder is gone, so the marker
                // has to live in memory only.
                ControlArea M = Assert.IsType<ControlArea>(EditorControl.MarkerObiect);
                Assert.Equal("Skrzynia", M.Name);
                Assert.Equal("Interface.interface_gem", M.MyTexture.Key);
            }
            finally
            {
                // These statics are shared editor state; clearing them keeps the chest object out
                // of other tests.
                EditorControl.SelectedObiect = null;
                EditorControl.MarkerObiect = null;
            }
        }

        [Fact]
        public void ProfileInspectorSavesTheSelectedProfile()
        {
            MyGame Game = GameStart.Game;
            // The profile object of slot 2 and its name are kept so finally can restore both the
            // memory and the file.
            GameProfile Old = ProfileMenager.Profiles[2];
            string OldName = Old.ProfileName;
            try
            {
                using (ProfileInspector F = EditorTests.Open<ProfileInspector>("profileInspectorToolStripMenuItem"))
                {
                    // Selecting index 2 is expected to put that slot's profile in the grid; the
                    // next line edits the object the grid shows, as the grid itself would.
                    Find<ListBox>(F, "ProfileList").SelectedIndex = 2;
                    ((GameProfile)Find<PropertyGrid>(F, "ProfileGrid").SelectedObject).ProfileName = "Inspektor";
                    Click(F, "Zapisz");
                }
                // LoadProfile reads slot 2 back from its file and returns true when it could.
                Assert.True(ProfileMenager.LoadProfile(2));
                Assert.Equal("Inspektor", ProfileMenager.Profiles[2].ProfileName);
            }
            finally
            {
                // The name is put back on the original object, which goes back in the slot and is
                // saved, so the file matches the state before the test.
                Old.ProfileName = OldName;
                ProfileMenager.Profiles[2] = Old;
                ProfileMenager.SaveProfile(2);
            }
        }
    }
}
