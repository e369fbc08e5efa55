/*
 * Provides the level editor form's menu and button actions. It loads levels from files, saves
 * scene object sets, imports PNG, compressed and DDS textures into the editor library, and lays
 * out the palette windows and tabs. It also keeps a named set of decoration templates, with tile
 * area selection, undo, bulk clearing and autosave helpers. Most actions read or change shared
 * editor state in EditorControl: the edited level or object set, the marker object, the selected
 * object and the selected layer. Templates live in two dictionaries, ZpDod and ZpDodRandom, that
 * share the same keys. They are filled by button33 through AddItemToList, shown by RefreshList in
 * LiNo, and turned into the marker by ListAddmarkMode when a row is clicked.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;
using System.Drawing;
using Color = Microsoft.Xna.Framework.Color;
using Rectangle = Microsoft.Xna.Framework.Rectangle;

namespace Cleaner {
    public partial class Editor : Form {

        /// <summary>
        /// Loads a .lvl file as the edited level while the game is locked, then points the editor's
        /// object set, edited element and menu mode at the new level.
        /// </summary>
        private void loadGameserializationToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki levelu: (*.lvl)|*.lvl";
            OpenDialog.FilterIndex = 1;
            // LockGame is cleared in the finally block, so an exception from the dialog or the
            // deserializer cannot leave the game locked.
            EditorControl.LockGame = true;

            try {
            if (OpenDialog.ShowDialog() == DialogResult.OK) {
                Level NewLevel = GameSerializer.Deserialize<Level>(OpenDialog.FileName, GameServices.StaticMemory);

                // The current level's effect is disposed only once the new level has loaded, so a
                // cancelled dialog or a failed load leaves the current level usable.
                if (EditorControl.EditedLevel != null) {
                    EditorControl.EditedLevel.DisposeEffect();
                }

                EditorControl.EditedLevel = NewLevel;
                // Object edits go to the loaded level's own MyObiects from here on, because
                // EditedObiects now refers to that same instance.
                EditorControl.EditedObiects = NewLevel.MyObiects;
                EditorControl.EditedElement = EEditedElement.Level;
                GameControl.MenuMode = EMenuMode.LevelDesign;

                // The resolution manager switches to the game and back to the editor, using the
                // editor screen's current handle and size. Only after that are the shader and the
                // options reset.
                ResolutionMenager.SwitchToGame(this);
                ResolutionMenager.SwitchToEditor(GameServices.GameEditor, GameServices.GameEditor.Screen.Handle, GameServices.GameEditor.Screen.Width, GameServices.GameEditor.Screen.Height);
                SetShader();
                RefreshOptions();
            }
            } finally {
                EditorControl.LockGame = false;
            }
            // These run after the finally block, so they also run when the dialog was cancelled or
            // the load threw. In those cases they work on whatever level is still current.
            CaculateBars();
            CalculateMiniMap();
        }

        /// <summary>
        /// Serializes only the current scene object set, not a whole level, to a .drv file. Without
        /// a back background (OBackground) it shows a message and writes nothing.
        /// </summary>
        private void saveObiectGameToolStripMenuItem_Click(object sender, EventArgs e) {
            if (EditorControl.EditedObiects.OBackground != null) {

                SaveDialog.Filter = "Pliki obrazów: (*.drv)|*.drv";
                SaveDialog.FilterIndex = 1;
                SaveDialog.RestoreDirectory = true;

                if (SaveDialog.ShowDialog() == DialogResult.OK) {
                    GameSerializer.Serialize<SceneObiects>(SaveDialog.FileName, EditorControl.EditedObiects);
                }
            } else MessageBox.Show("Aby zapisać obiekty musisz utworzyć tylne tlo!", "Brak tylnego tła", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Moves every control object that is not hidden from the plain list into the STOQT
        /// structure. It works on the level's MyObiects when a level is edited, otherwise on
        /// EditedObiects.
        /// </summary>
        private void button19_Click(object sender, EventArgs e) {
            if (EditorControl.EditedElement == EEditedElement.Level) {
                List<IControlObiect> ControlObjects = EditorControl.EditedLevel.MyObiects.ControlObiects;
                STOQT StaticControlObjects = EditorControl.EditedLevel.MyObiects.StaticControlObiects;

                for (int i = 0; i < ControlObjects.Count; i++) {
                    if (ControlObjects[i].IsHiden == false) {
                        // The object is inserted before it is removed, so at no point is it held
                        // by neither container.
                        StaticControlObjects.Insert(ControlObjects[i]);
                        ControlObjects.RemoveAt(i);
                        // After RemoveAt(i) the next element slides into index i, so i-- makes the
                        // loop test that index again. For example, with [A visible, B visible, C
                        // hidden], A moves at i=0, then B is found at index 0 and moves, and C
                        // stays at index 0.
                        i--;
                    }
                }
            } else {
                List<IControlObiect> ControlObjectsO = EditorControl.EditedObiects.ControlObiects;
                STOQT StaticControlObjectsO = EditorControl.EditedObiects.StaticControlObiects;

                for (int i = 0; i < ControlObjectsO.Count; i++) {
                    if (ControlObjectsO[i].IsHiden == false) {
                        StaticControlObjectsO.Insert(ControlObjectsO[i]);
                        ControlObjectsO.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Imports a PNG into the editor texture library and shows the load time in milliseconds.
        /// The library changes only when the loader returned a texture.
        /// </summary>
        private void button20_Click(object sender, EventArgs e) {

            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki obrazów: (*.png, )|*.png;";
            OpenDialog.FilterIndex = 1;
            if (OpenDialog.ShowDialog() == DialogResult.OK) {
                System.Diagnostics.Stopwatch St = new System.Diagnostics.Stopwatch();
                St.Start();
                Texture2D Texture = FGLTextureSystem.LoadTexture(OpenDialog.FileName, GameServices.CurrentDevice.GraphicsDevice);
                St.Stop();
                LoadTime.Text = St.ElapsedMilliseconds.ToString() + " ms";

                if (Texture != null) {
                    // The entry is keyed by the file name without its folder (SafeFileName), so
                    // two files with the same name from different folders use the same name.
                    GameServices.TextureSystem.AddTextureToEditorLibray(Texture, OpenDialog.SafeFileName);
                    GameServices.TextureSystem.EditorEnabled = true;
                    this.LtRefresh();
                }
            }

        }

        /// <summary>
        /// Loads a PNG or BMP through the texture loader, converts the texture back to a Bitmap and
        /// writes it as a PNG next to the source file. Nothing is added to the library.
        /// </summary>
        private void button21_Click(object sender, EventArgs e) {
            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki obrazów: (*.png,*.bmp )|*.png;*.bmp";
            OpenDialog.FilterIndex = 1;
            if (OpenDialog.ShowDialog() == DialogResult.OK) {

                Texture2D Texture = FGLTextureSystem.LoadTexture(OpenDialog.FileName, GameServices.CurrentDevice.GraphicsDevice);
                Bitmap Bitm = FGLTextureSystem.TextureToBitmap(Texture);

                // ChangeExtension with null strips the extension and its dot. For example,
                // "art/rock.bmp" becomes "art/rock", so the output is "art/rock_Premutli.png".
                String BaseName = System.IO.Path.ChangeExtension(OpenDialog.FileName, null);
                Bitm.Save(BaseName + "_Premutli" + ".png", System.Drawing.Imaging.ImageFormat.Png);

                Bitm.Dispose();

            }
        }

        /// <summary>
        /// Imports a compressed .pngv or .bmpv texture through Conventer.DecompresTexture, timing
        /// only the decompression.
        /// </summary>
        private void button22_Click(object sender, EventArgs e) {
            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki obrazów: (*.pngv,*.bmpv )|*.pngv;*.bmpv";
            OpenDialog.FilterIndex = 1;
            if (OpenDialog.ShowDialog() == DialogResult.OK) {
                System.Diagnostics.Stopwatch St = new System.Diagnostics.Stopwatch();
                St.Start();
                Texture2D Texture = Conventer.DecompresTexture(OpenDialog.FileName);
                St.Stop();
                LoadTime.Text = St.ElapsedMilliseconds.ToString() + " ms";

                // DynamicMemory is cleared after every decompression, whether or not a texture
                // came back.
                GameServices.DynamicMemory.ClearData();

                if (Texture != null) {

                    GameServices.TextureSystem.AddTextureToEditorLibray(Texture, OpenDialog.SafeFileName);
                    GameServices.TextureSystem.EditorEnabled = true;
                    this.LtRefresh();

                }
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e) {
            // The slider maps linearly onto the scale, in steps of 0.01 per tick. A value of 0
            // gives 1.0 and a value of 50 gives 1.5.
            EditorControl.Scale = 1.0f + trackBar1.Value * 0.01f;
        }

        /// <summary>
        /// Chooses a palette layout by form width. Above 1800 px and above 1650 px, the object
        /// palettes, lights and helper are docked as tabs in ObPanels, and the layer and additives
        /// managers open as owned windows at fixed positions. Only the managers' Left and Top
        /// values differ between these two cases. At 1650 px or less, all four palettes open as
        /// separate owned windows.
        /// </summary>
        private void wszystkiePaletyToolStripMenuItem_Click(object sender, EventArgs e) {
            // Removing the existing tabs first stops a repeated call from piling up another full
            // set of tabs.
            ObPanels.Controls.Clear();

            if ((Width > 1800)) {
                EditorLayerMenager Elr = new EditorLayerMenager(this);
                Elr.Show(this);
                Elr.Left = 29;
                Elr.Top = 817;

                AdditivesMenager Am = new AdditivesMenager(this);
                Am.Show(this);
                Am.Left = 702;
                Am.Top = 817;

                // The loop in AddObiectPalete is inclusive, so an argument of 8 creates nine
                // "Dodatki" tabs.
                AddObiectPalete(8);
                AddLightPalette();

                AddObiectHelper();
            } else if ((Width > 1650)) {
                EditorLayerMenager Elr = new EditorLayerMenager(this);
                Elr.Show(this);
                Elr.Left = 17;
                Elr.Top = 808;

                AdditivesMenager Am = new AdditivesMenager(this);
                Am.Show(this);
                Am.Left = 702;
                Am.Top = 808;

                AddObiectPalete(8);
                AddLightPalette();

                AddObiectHelper();
            } else {
                EditorLayerMenager Elr = new EditorLayerMenager(this);
                Elr.Show(this);

                EditorLights El = new EditorLights(this);
                El.Show(this);

                ObjectPalete Op = new ObjectPalete(this);
                Op.Show(this);

                AdditivesMenager Am = new AdditivesMenager(this);
                Am.Show(this);
            }
        }

        /// <summary>
        /// Adds ilosc + 1 object palette tabs, because i runs from 0 to ilosc inclusive; the
        /// default of 0 adds one tab. Each tab holds an ObjectPalete form built with its TabPage
        /// and filling it.
        /// </summary>
        void AddObiectPalete(int ilosc = 0) {
            for (int i = 0; i <= ilosc; i++) {
                TabPage Tb = new TabPage("Dodatki");

                ObjectPalete Op = new ObjectPalete(this, Tb);
                // WinForms refuses to add a top-level form as a child control, so TopLevel must be
                // false before Tb.Controls.Add.
                Op.TopLevel = false;
                Op.Dock = DockStyle.Fill;

                Tb.Controls.Add(Op);
                ObPanels.Controls.Add(Tb);

                Op.Show();
            }
        }

        /// <summary>
        /// Embeds one ObiectHelper form in a "Moje Obiekty" tab, borderless and filling the tab.
        /// </summary>
        void AddObiectHelper() {
            TabPage Tb = new TabPage("Moje Obiekty");

            ObiectHelper Op = new ObiectHelper(this);
            Op.TopLevel = false;
            Op.Dock = DockStyle.Fill;
            Op.FormBorderStyle = FormBorderStyle.None;

            Tb.Controls.Add(Op);
            ObPanels.Controls.Add(Tb);
            Op.Show();
        }

        /// <summary>
        /// Embeds an EditorLights form, built with the flag set to true, in a "Swiatla" tab. Unlike
        /// the other embedded forms, no Dock or border style is set here.
        /// </summary>
        void AddLightPalette() {

            TabPage Tb = new TabPage("Swiatla");

            EditorLights El = new EditorLights(this, true);

            El.TopLevel = false;
            Tb.Controls.Add(El);
            ObPanels.Controls.Add(Tb);

            El.Show();
        }

        private void objectRecorderToolStripMenuItem_Click(object sender, EventArgs e) {
            ObiectRecorder Or = new ObiectRecorder(this);
            Or.Show(this);
        }

        /// <summary>
        /// Imports a DDS texture through DDSLib into the editor library. Any exception from the
        /// dialog, the loader or the library is swallowed by the empty catch, so a bad file leaves
        /// the library as it was and shows no message.
        /// </summary>
        private void button23_Click(object sender, EventArgs e) {
            try {

                OpenDialog.RestoreDirectory = true;
                OpenDialog.Filter = "Pliki obrazów: (*.dds,*.dds )|*.dds;*.dds";
                OpenDialog.FilterIndex = 1;
                if (OpenDialog.ShowDialog() == DialogResult.OK) {
                    System.Diagnostics.Stopwatch St = new System.Diagnostics.Stopwatch();
                    St.Start();
                    Texture2D Texture = null;
                    // The texture comes back through the out parameter; it stays null if
                    // DDSFromFile does not set it, and then the library is left unchanged.
                    DDSLib.DDSFromFile(OpenDialog.FileName, GameServices.CurrentDevice.GraphicsDevice, false, out Texture);
                    St.Stop();
                    LoadTime.Text = St.ElapsedMilliseconds.ToString() + " ms";

                    if (Texture != null) {
                        GameServices.TextureSystem.AddTextureToEditorLibray(Texture, OpenDialog.SafeFileName);
                        GameServices.TextureSystem.EditorEnabled = true;
                        this.LtRefresh();
                    }
                }
            } catch {

            }
        }

        private void additiveMenagerToolStripMenuItem_Click(object sender, EventArgs e) {
            AdditivesMenager Am = new AdditivesMenager(this);
            Am.Show(this);
        }
        private void button24_Click(object sender, EventArgs e) {
            Scene.EditorScreen = true;
        }
        /// <summary>
        /// Moves the editor camera to the destination of the teleport selected in the property
        /// grid. The type is chosen by the ClassName string: a Teleport uses TeleportPosition, and
        /// a TeleportArea uses its tel's Position. Other objects do nothing. A selection that is
        /// not an IObiect makes Ob null, and the resulting exception is swallowed.
        /// </summary>
        private void button25_Click(object sender, EventArgs e) {
            try {
                if (ObiectGrid.SelectedObject != null) {
                    IObiect Ob = ObiectGrid.SelectedObject as IObiect;
                    if (Ob.ClassName == "Teleport") {
                        EditorControl.EditedLevel.MyCamera.SetEditorPosition((Ob as Teleport).TeleportPosition);
                    }
                    if (Ob.ClassName == "TeleportArea") {
                        EditorControl.EditedLevel.MyCamera.SetEditorPosition((Ob as TeleportArea).tel.Position);
                    }
                }
            } catch { }
        }
        private void RadioZaznacz_CheckedChanged(object sender, EventArgs e) {
            AcMode = EAcMode.Zaznacz;
        }
        /// <summary>
        /// Starts placing a new BonusButton: white, at (600, 400), on the selected layer. It clears
        /// the selection, makes the button the marker, shows it in the grid and switches to marker
        /// mode.
        /// </summary>
        private void button26_Click(object sender, EventArgs e) {
            BonusButton Bg = new BonusButton();
            Bg.Position = new Vector2(600, 400);
            Bg.SceneLayer = EditorControl.SelectedLayer;
            Bg.ObiectColor = Color.White;
            EditorControl.SelectedObiect = null;
            EditorControl.MarkerObiect = Bg;
            ObiectGrid.SelectedObject = Bg;
            MyAction = EEdtorAction.MarkerMode;
        }
        private void button27_Click(object sender, EventArgs e) {
            LevelStat Ls = new LevelStat();
            Ls.Show(this);
        }
        private void button28_Click(object sender, EventArgs e) {

        }
        /// <summary>
        /// Makes world 1 a copy of world 0 and marks the level as TwoWorld, after a confirmation
        /// and only while a level is edited.
        /// </summary>
        private void button29_Click(object sender, EventArgs e) {
            if (EditorControl.EditedElement == EEditedElement.Level) {
                if (System.Windows.Forms.MessageBox.Show("Uwaga\n\n Czy napewno Skopiować świat NORMALNY I ustawić go jako DEMONICZNY?", "Tworzenie świata", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    System.IO.MemoryStream Mem = new System.IO.MemoryStream();
                    // The copy is a serialize/deserialize round trip through memory, so world 1 is
                    // a separately deserialized object set rather than a reference to world 0.
                    GameSerializer.Serialize<SceneObiects>(Mem, EditorControl.EditedLevel.LevelWorlds[0]);
                    // A new stream built over the written bytes is read from the start,
                    // independent of where the writing stream's position ended.
                    System.IO.MemoryStream MemIn = new System.IO.MemoryStream(Mem.ToArray());
                    MemIn.Position = 0;

                    GameSerializer.LoadLevel = EditorControl.EditedLevel;
                    EditorControl.EditedLevel.LevelWorlds[1] = GameSerializer.Deserialize<SceneObiects>(MemIn, GameServices.StaticMemory);
                    EditorControl.EditedLevel.LevelType = ELevelType.TwoWorld;
                }
            }
        }
        /// <summary>
        /// After a confirmation, replaces world 1 with a new SceneObiects bound to the level's
        /// camera and marks the level as TwoWorld. Any content already in world 1 is discarded.
        /// </summary>
        private void button28_Click_1(object sender, EventArgs e) {
            if (EditorControl.EditedElement == EEditedElement.Level) {
                if (System.Windows.Forms.MessageBox.Show("Uwaga\n\n Czy napewno chcesz dodać pusty świat DEMONICZNY?\n\n Opcja to konwertuje świat normalny na Dwa Światy", "Tworzenie świata", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    EditorControl.EditedLevel.LevelWorlds[1] = new SceneObiects(EditorControl.EditedLevel.MyCamera, true, true, true, true, true);
                    EditorControl.EditedLevel.LevelType = ELevelType.TwoWorld;
                }
            }

        }
        /// <summary>
        /// The image is stored in MyImages under _Name, and the list item uses _Name both as its
        /// text and as its image key. That shared key is what links each row to its thumbnail.
        /// </summary>
        public void AddListViewItem(ListView _List, String _Name, String _Texture) {
            MyImages.Images.Add(_Name, Conventer.GetBitmap(_Texture));
            ListViewItem li = new ListViewItem(_Name, _Name);
            _List.Items.Add(li);
        }
        /// <summary>
        /// Resets the list to a single headerless column in Details view, with the column 10 px
        /// narrower than the list. The whole MyImages collection is emptied, not only the images
        /// for this list.
        /// </summary>
        public void ClearList(ListView _List) {
            _List.Clear();
            _List.View = View.Details;
            _List.Columns.Add("Name");
            _List.Columns[0].Width = _List.Width - 10;
            _List.HeaderStyle = ColumnHeaderStyle.None;
            MyImages.Images.Clear();
        }
        /// <summary>
        /// Rebuilds LiNo from ZpDod in a fixed order of seven names, skipping any name not stored.
        /// Keys outside these seven are never listed. Each thumbnail comes from the template
        /// Additive's MyTexture.Key.
        /// </summary>
        public void RefreshList(ListView _List) {
            ClearList(_List);

            if (ZpDod.ContainsKey("Trawa Gurna")) AddListViewItem(_List, "Trawa Gurna", (ZpDod["Trawa Gurna"] as Additive).MyTexture.Key);
            if (ZpDod.ContainsKey("Trawa Dolna")) AddListViewItem(_List, "Trawa Dolna", (ZpDod["Trawa Dolna"] as Additive).MyTexture.Key);
            if (ZpDod.ContainsKey("Dodatek Lewy")) AddListViewItem(_List, "Dodatek Lewy", (ZpDod["Dodatek Lewy"] as Additive).MyTexture.Key);
            if (ZpDod.ContainsKey("Dodatek Prawy")) AddListViewItem(_List, "Dodatek Prawy", (ZpDod["Dodatek Prawy"] as Additive).MyTexture.Key);
            if (ZpDod.ContainsKey("Dodatek Dolny")) AddListViewItem(_List, "Dodatek Dolny", (ZpDod["Dodatek Dolny"] as Additive).MyTexture.Key);
            if (ZpDod.ContainsKey("Koncowka Lewa")) AddListViewItem(_List, "Koncowka Lewa", (ZpDod["Koncowka Lewa"] as Additive).MyTexture.Key);
            if (ZpDod.ContainsKey("Koncowka Prawa")) AddListViewItem(_List, "Koncowka Prawa", (ZpDod["Koncowka Prawa"] as Additive).MyTexture.Key);

        }
        /// <summary>
        /// Stores a clone of the current marker as the template named _Name, together with a
        /// RandomUnit built from the current random settings, and then redraws LiNo. An existing
        /// name is overwritten in both dictionaries.
        /// </summary>
        public void AddItemToList(String _Name) {
            try {
                // If the marker is not ICloneable the cast throws; if the clone is not an
                // Additive, New_Additive is null and the next line throws. In both cases the catch
                // shows its message before either dictionary is written.
                Additive New_Additive = ((ICloneable)EditorControl.MarkerObiect).Clone() as Additive;
                // 56 is the MiniLayer value that button39 later uses to find and delete placed
                // decorations, so every template gets it.
                New_Additive.minilayer = 56;
                ZpDod[_Name] = New_Additive;
                ZpDodRandom[_Name] = new RandomUnit(RandomKey, RandomIndex, IsRandomEnabled);
                RefreshList(LiNo);
            } catch {
                MessageBox.Show("Wystapil blad.\n Prawdopodobnie prubujesz dodac nie Dodatek na liste");
            }
        }
        /// <summary>
        /// Same as AddItemToList, except that the clone is mirrored with FlipHorizontally. Only
        /// "Koncowka Prawa" is stored through this path.
        /// </summary>
        public void AddItemToListR(String _Name) {
            try {
                Additive New_Additive = ((ICloneable)EditorControl.MarkerObiect).Clone() as Additive;
                New_Additive.Effect = SpriteEffects.FlipHorizontally;
                New_Additive.minilayer = 56;
                ZpDod[_Name] = New_Additive;
                ZpDodRandom[_Name] = new RandomUnit(RandomKey, RandomIndex, IsRandomEnabled);
                RefreshList(LiNo);
            } catch {
                MessageBox.Show("Wystapil blad.\n Prawdopodobnie prubujesz dodac nie Dodatek na liste");
            }
        }
        /// <summary>
        /// Stores the marker as the template chosen in MrMode, with indexes 0 to 6 mapping to the
        /// seven names and any other index doing nothing. It acts only when a layer is selected, a
        /// marker exists and the editor is in marker mode.
        /// </summary>
        private void button33_Click(object sender, EventArgs e) {
            if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null) {

                if (MyAction == EEdtorAction.MarkerMode) {
                    // AcMode is captured before the add and written back afterwards, so it ends
                    // with the value it had before the click.
                    EAcMode AcTemp = AcMode;
                    switch (MrMode.SelectedIndex) {
                        case 0: AddItemToList("Trawa Gurna"); break;
                        case 1: AddItemToList("Trawa Dolna"); break;
                        case 2: AddItemToList("Dodatek Lewy"); break;
                        case 3: AddItemToList("Dodatek Prawy"); break;
                        case 4: AddItemToList("Dodatek Dolny"); break;
                        case 5: AddItemToList("Koncowka Lewa"); break;
                        case 6: AddItemToListR("Koncowka Prawa"); break;
                    }
                    AcMode = AcTemp;
                }
            }
        }

        public void AddRandomItem(Additive ad) {

        }

        /// <summary>
        /// Makes the stored decoration the marker and centres it on the camera view. The marker is
        /// the stored instance itself, not a copy, so moving it also moves the stored entry.
        /// Leaving select mode clears the selection first.
        /// </summary>
        public void ListAddmarkMode(String _el) {
            // Leaving select mode clears the selected object before marker mode is set, so a
            // selection and a marker are not both active. A listed name missing from ZpDod throws
            // KeyNotFoundException out of this method.
            if (EditorControl.SelectedType == ESceneState.LayerSelected) {

                if (MyAction == EEdtorAction.SelectedMode) {
                    EditorControl.SelectedObiect = null;
                    MyAction = EEdtorAction.MarkerMode;
                }
                // Every case performs the same three steps. A name outside the seven leaves the
                // marker unchanged but still reaches the random settings block below.
                switch (_el) {
                    case "Trawa Gurna":
                        EditorControl.MarkerObiect = ZpDod[_el];
                        EditorControl.MarkerObiect.Position = GetPositionElement();
                        ObiectGrid.SelectedObject = ZpDod[_el];

                        break;
                    case "Trawa Dolna":
                        EditorControl.MarkerObiect = ZpDod[_el];
                        EditorControl.MarkerObiect.Position = GetPositionElement();
                        ObiectGrid.SelectedObject = ZpDod[_el];

                        break;
                    case "Dodatek Lewy":
                        EditorControl.MarkerObiect = ZpDod[_el];
                        EditorControl.MarkerObiect.Position = GetPositionElement();
                        ObiectGrid.SelectedObject = ZpDod[_el];

                        break;
                    case "Dodatek Prawy":
                        EditorControl.MarkerObiect = ZpDod[_el];
                        EditorControl.MarkerObiect.Position = GetPositionElement();
                        ObiectGrid.SelectedObject = ZpDod[_el];

                        break;
                    case "Dodatek Dolny":
                        EditorControl.MarkerObiect = ZpDod[_el];
                        EditorControl.MarkerObiect.Position = GetPositionElement();
                        ObiectGrid.SelectedObject = ZpDod[_el];
                        break;

                    case "Koncowka Lewa":
                        EditorControl.MarkerObiect = ZpDod[_el];
                        EditorControl.MarkerObiect.Position = GetPositionElement();
                        ObiectGrid.SelectedObject = ZpDod[_el];
                        break;

                    case "Koncowka Prawa":
                        EditorControl.MarkerObiect = ZpDod[_el];
                        EditorControl.MarkerObiect.Position = GetPositionElement();
                        ObiectGrid.SelectedObject = ZpDod[_el];
                        break;

                }

                // The random settings follow the name's paired RandomUnit. If it is enabled, its
                // texture key and index are applied. If it is disabled, random mode is unset. If
                // the name has no entry, the current random settings stay.
                if (ZpDodRandom.ContainsKey(_el)) {
                    if (ZpDodRandom[_el].IsRandomEnabled) {
                        SetRandomParametrs(ZpDodRandom[_el].TextureKey, ZpDodRandom[_el].RandomIndex);
                    } else {
                        this.UnsetRandom();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the centre of the camera rectangle, halving with integer division. For example,
        /// X = 100 and Width = 801 give 100 + 400 = 500.
        /// </summary>
        Vector2 GetPositionElement() {
            Rectangle Rect = Camera.CameraPosition;
            return new Vector2(Rect.X + Rect.Width / 2, Rect.Y + Rect.Height / 2);
        }
        /// <summary>
        /// Uses only the first selected row. The row text is shown in MrMode and passed to
        /// ListAddmarkMode, and any exception from that path is swallowed.
        /// </summary>
        private void LiNo_MouseUp(object sender, MouseEventArgs e) {
            try {
                if (LiNo.SelectedItems.Count > 0) {
                    String SelectedItem = LiNo.SelectedItems[0].Text;
                    switch (SelectedItem) {
                        case "Trawa Gurna": MrMode.Text = SelectedItem; this.ListAddmarkMode(SelectedItem); break;
                        case "Trawa Dolna": MrMode.Text = SelectedItem; this.ListAddmarkMode(SelectedItem); break;
                        case "Dodatek Lewy": MrMode.Text = SelectedItem; this.ListAddmarkMode(SelectedItem); break;
                        case "Dodatek Prawy": MrMode.Text = SelectedItem; this.ListAddmarkMode(SelectedItem); break;
                        case "Dodatek Dolny": MrMode.Text = SelectedItem; this.ListAddmarkMode(SelectedItem); break;
                        case "Koncowka Lewa": MrMode.Text = SelectedItem; this.ListAddmarkMode(SelectedItem); break;
                        case "Koncowka Prawa": MrMode.Text = SelectedItem; this.ListAddmarkMode(SelectedItem); break;
                    }
                }
            } catch { }
        }
        /// <summary>
        /// Empties the SelectedTile collection and resets its counter label to "0".
        /// </summary>
        private void button32_Click(object sender, EventArgs e) {
            SelectedTile.Clear();
            StTile.Text = "0";
        }
        /// <summary>
        /// Sets the first corner of SelectedArea to the selected tile's RectArea position. It acts
        /// only while a level is edited, a layer is selected, and the tile's collision is neither
        /// Passable nor Wall.
        /// </summary>
        private void button30_Click(object sender, EventArgs e) {
            try {

                if (EditorControl.EditedElement != EEditedElement.Level) {
                    return;
                }

                if (EditorControl.SelectedType == ESceneState.LayerSelected) {
                    if (EditorControl.SelectedObiect != null) {
                        // The as cast gives null for a selection that is not a Tile. The next line
                        // then throws, and the catch reports that the object is not a tile.
                        Tile TileO = EditorControl.SelectedObiect as Tile;
                        if (TileO.Collision != ECollisionType.Passable && TileO.Collision != ECollisionType.Wall) {
                            SelectedArea.X = TileO.RectArea.X;
                            SelectedArea.Y = TileO.RectArea.Y;
                            Obp1.Text = SelectedArea.X.ToString() + ", " + SelectedArea.Y.ToString();
                        }
                    }
                }
            } catch { System.Windows.Forms.MessageBox.Show("Obiekt nie jest TILEM"); }
        }
        /// <summary>
        /// Sets the size of SelectedArea so that it reaches the far edge of the selected tile,
        /// measured from the first corner set by button30. It applies the same level, layer and
        /// collision checks as button30.
        /// </summary>
        private void button31_Click(object sender, EventArgs e) {
            try {
                if (EditorControl.EditedElement != EEditedElement.Level) {
                    return;
                }

                if (EditorControl.SelectedType == ESceneState.LayerSelected) {
                    if (EditorControl.SelectedObiect != null) {
                        Tile TileO = EditorControl.SelectedObiect as Tile;
                        if (TileO.Collision != ECollisionType.Passable && TileO.Collision != ECollisionType.Wall) {
                            int SizeX = 0;
                            int SizeY = 0;

                            // For example, with a start X of 64, a tile X of 128 and an
                            // AbTile.Width of 32, the width is 160 − 64 = 96. With a start X of
                            // 128 and a tile X of 64, it is −32 and gets rejected.
                            SizeX = (TileO.RectArea.X + AbTile.Width) - SelectedArea.X;
                            SizeY = (TileO.RectArea.Y + AbTile.Height) - SelectedArea.Y;
                            if (SizeX >= 0 && SizeY >= 0) {
                                SelectedArea.Width = SizeX;
                                SelectedArea.Height = SizeY;
                                Obp1.Text = SelectedArea.X.ToString() + ", " + SelectedArea.Y.ToString();
                                Obp2.Text = SelectedArea.Width.ToString() + ", " + SelectedArea.Height.ToString();
                            } else System.Windows.Forms.MessageBox.Show("Blad wielkosci WIDTH albo HEIGHT");
                        }
                    }
                }
            } catch { System.Windows.Forms.MessageBox.Show("Obiekt nie jest TILEM"); }
        }
        /// <summary>
        /// After a confirmation, removes every object recorded in UndoComponents from the edited
        /// level's MyObiects.
        /// </summary>
        private void button34_Click(object sender, EventArgs e) {

            if (EditorControl.EditedElement != EEditedElement.Level) {
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("Czy chcesz cofnąć naryswoane obiekty?", "Cofnięcie obiektów", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                try {
                    for (int i = 0; i < UndoComponents.Count; i++) {
                        if (EditorControl.EditedElement == EEditedElement.Level) {
                            EditorControl.EditedLevel.MyObiects.RemoveObiect(UndoComponents[i] as IObiect);
                        }
                    }
                    // UndoComponents is cleared only after the whole loop succeeds. If a removal
                    // throws, the objects already removed stay removed, and the full list is kept.
                    UndoComponents.Clear();
                } catch { }
            }
        }
        /// <summary>
        /// Saves the template set to an .etu file. Each ZpDodRandom entry becomes a five-argument
        /// RandomUnit that carries its key and its ZpDod Additive. Because both dictionaries are
        /// always written together, iterating one of them covers all templates.
        /// </summary>
        private void button35_Click(object sender, EventArgs e) {
            SaveDialog.Filter = "Pliki Edytora: (*.etu)|*.etu";
            SaveDialog.FilterIndex = 1;
            SaveDialog.RestoreDirectory = true;

            if (SaveDialog.ShowDialog() == DialogResult.OK) {

                List<RandomUnit> Toc = new List<RandomUnit>();
                foreach (KeyValuePair<String, RandomUnit> V in ZpDodRandom) {
                    RandomUnit Td = new RandomUnit(V.Value.TextureKey, V.Value.RandomIndex, V.Value.IsRandomEnabled, V.Key, ZpDod[V.Key] as Additive);
                    Toc.Add(Td);
                }
                GameSerializer.Serialize<List<RandomUnit>>(SaveDialog.FileName, Toc);
            }
        }
        /// <summary>
        /// Loads an .etu file and replaces both dictionaries. Each saved unit is split back into a
        /// ZpDod template and a three-argument RandomUnit, the same form AddItemToList stores.
        /// </summary>
        private void button36_Click(object sender, EventArgs e) {
            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki Edytora: (*.etu)|*.etu";
            OpenDialog.FilterIndex = 1;
            if (OpenDialog.ShowDialog() == DialogResult.OK) {

                List<RandomUnit> Toc = GameSerializer.Deserialize<List<RandomUnit>>(OpenDialog.FileName, GameServices.StaticMemory);
                // Both dictionaries are cleared only after deserialization has returned. If a key
                // appears twice in the file, the indexer assignment keeps the later entry.
                ZpDodRandom.Clear();
                ZpDod.Clear();
                for (int i = 0; i < Toc.Count; i++) {
                    RandomUnit Td = Toc[i];
                    ZpDod[Td.Key] = Td.MyAdditive;
                    RandomUnit Load_Td = new RandomUnit(Td.TextureKey, Td.RandomIndex, Td.IsRandomEnabled);
                    ZpDodRandom[Td.Key] = Load_Td;
                }
                RefreshList(LiNo);
            }
        }
        /// <summary>
        /// After a confirmation, clears every element of BgQuadTree in EditedObiects. Exceptions
        /// are swallowed.
        /// </summary>
        private void button37_Click(object sender, EventArgs e) {
            try {
                DialogResult Dc = System.Windows.Forms.MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
                if (Dc == DialogResult.Yes) {
                    for (int i = 0; i < EditorControl.EditedObiects.BgQuadTree.Length; i++) {
                        EditorControl.EditedObiects.BgQuadTree[i].Clear();
                    }
                }
            } catch { }
        }
        /// <summary>
        /// After a confirmation, clears all additive objects of EditedObiects. Exceptions are
        /// swallowed.
        /// </summary>
        private void button38_Click(object sender, EventArgs e) {

            try {
                DialogResult Dc = System.Windows.Forms.MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);

                if (Dc == DialogResult.Yes) {

                    EditorControl.EditedObiects.AdditiveObiects.Clear();
                }
            } catch { }
        }

        /// <summary>
        /// Deletes only the additives with MiniLayer 56, the value given to templates by
        /// AddItemToList. It works on the level's objects or the scene objects, depending on what
        /// is being edited.
        /// </summary>
        private void button39_Click(object sender, EventArgs e) {
            DialogResult Dc = System.Windows.Forms.MessageBox.Show("Czy chcesz wyczyscic wszytskie dodatki Tile?", "Komunikat", MessageBoxButtons.YesNo);
            if (Dc == DialogResult.Yes) {
                try {
                    // All objects are gathered into a separate list first and deleted afterwards,
                    // so the additive structure is not changed while it is being walked.
                    List<IAdditive> ToDelete = new List<IAdditive>();
                    if (EditorControl.EditedElement == EEditedElement.Level) {
                        EditorControl.EditedLevel.MyObiects.AdditiveObiects.GetAllObjects(ref ToDelete);
                    } else if (EditorControl.EditedElement == EEditedElement.SceneObiects) {
                        EditorControl.EditedObiects.AdditiveObiects.GetAllObjects(ref ToDelete);
                    }
                    for (int i = 0; i < ToDelete.Count; i++) {
                        if (ToDelete[i].MiniLayer == 56) {
                            if (EditorControl.EditedElement == EEditedElement.Level) {
                                EditorControl.EditedLevel.MyObiects.AdditiveObiects.Delete(ToDelete[i]);
                            } else if (EditorControl.EditedElement == EEditedElement.SceneObiects) {
                                EditorControl.EditedObiects.AdditiveObiects.Delete(ToDelete[i]);
                            }
                        }
                    }
                    ToDelete.Clear();
                } catch {
                    System.Windows.Forms.MessageBox.Show("Wystapil blad przy usuwaniu obiektow ");
                }
            }
        }

        /// <summary>
        /// Autosaves the edited level, but only once every world it uses has a back background:
        /// world 0, plus world 1 when the level is TwoWorld.
        /// </summary>
        public void AutoSaveData() {
            try {
                if (EditorControl.EditedElement == EEditedElement.Level) {
                    if (EditorControl.EditedLevel != null) {

                        bool Tr = false;
                        if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld) {
                            if (EditorControl.EditedLevel.LevelWorlds[0].OBackground != null &&
                               EditorControl.EditedLevel.LevelWorlds[1].OBackground != null) {
                                Tr = true;
                            }
                        } else {
                            if (EditorControl.EditedLevel.LevelWorlds[0].OBackground != null)
                                Tr = true;
                        }
                        if (Tr) {
                            // The relative folder is created if it is missing. The file is named
                            // after the level, or Level_AutoSave.lvl when LevelName is empty, so
                            // the same level always overwrites its own autosave.
                            string LocPath = "Data/Editor/AutoSave";
                            if (GameFiles.FolderExist(LocPath) == false)
                            {
                                GameFiles.CreateFolder(LocPath);
                            }
                            string S = LocPath + "/Level_AutoSave.lvl";
                            if (EditorControl.EditedLevel.LevelName != "")
                            {
                                S = LocPath + "/" + EditorControl.EditedLevel.LevelName + ".lvl";
                            }
                            GameSerializer.Serialize<Level>(S, EditorControl.EditedLevel);
                        }
                    }
                }
            } catch {
                // Any failure, including a failure to create the folder or to serialize, ends here
                // with a message, and nothing is thrown back to the caller.
                System.Windows.Forms.MessageBox.Show("Nieudana proba zapisu poziomu!");
            }
        }
        private void wlasneObiektyToolStripMenuItem_Click(object sender, EventArgs e) {
            ObiectHelper Oh = new ObiectHelper(this);
            Oh.Show(this);
        }

        private void dialodEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogEditor editor = new DialogEditor(this);
            editor.Show(this);
        }

        private void radioZaznaczBp_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting this radio button sets AcMode to ZaznaczBp, just as RadioZaznacz sets
            // Zaznacz.
            AcMode = EAcMode.ZaznaczBp;
        }
    }
}
