/*
 * Wires the editor form's controls to the shared editor state held in EditorControl. The handlers
 * load textures into the editor library, recolor the selected object or background objects, bulk
 * delete or move objects on the selected layer, create, save and load levels, and adjust audio and
 * shader settings. Most handlers read the edited level, its object collection and the selected
 * layer from EditorControl and pass them to the object collection's methods, asking for a yes/no
 * confirmation first for bulk actions. Creating or loading a level holds EditorControl.LockGame
 * while it swaps in the new level and its objects, rebinds the resolution manager to the editor
 * screen and refreshes the shader button and options. Background recoloring collects objects from
 * the background quad trees and filters them by class, blend state and checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
namespace Cleaner
{
    public partial class Editor : Form
    {
        #region Load
        /// <summary>
        /// Lets the user pick a .png or .xnb file and loads it as a Texture2D through the static
        /// content library. It then clears dynamic memory. When a texture comes back, it registers
        /// the texture in the editor texture library, turns on editor texture mode and refreshes
        /// the texture list.
        /// </summary>
        private void LtLoad_Click(object sender, EventArgs e)
        {

            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki obrazów: (*.png,*.xnb )|*.png;*.xnb";
            OpenDialog.FilterIndex = 1;

            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                Stopwatch myStopWatch = new Stopwatch();
                myStopWatch.Start();
                myStopWatch.Stop();
                // Passing null to ChangeExtension strips the extension, so a chosen
                // "C:\art\tile.png" is loaded by the name "C:\art\tile".
                Microsoft.Xna.Framework.Graphics.Texture2D MyTexture = GameServices.StaticMemory.DataLibray.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(System.IO.Path.ChangeExtension(OpenDialog.FileName, null));

                // Dynamic memory is cleared after the load, whether or not a texture was returned.
                GameServices.DynamicMemory.ClearData();
                LoadTime.Text = myStopWatch.ElapsedMilliseconds.ToString() + " ms";

                if (MyTexture != null)
                {
                    // SafeFileName is the file name with its extension and without its folder, so
                    // the library key becomes, for example, "tile.png" rather than the full path.
                    GameServices.TextureSystem.AddTextureToEditorLibray(MyTexture, OpenDialog.SafeFileName);
                    GameServices.TextureSystem.EditorEnabled = true;
                    LtRefresh();
                }
            }
        }

        /// <summary>
        /// Passes the typed key to IsEditorTexture and then to LtLoadAdditive, using the same text
        /// for both arguments. An exception from either call is caught, so the click then has no
        /// visible effect.
        /// </summary>
        private void LtAdditive_Click(object sender, EventArgs e)
        {
            try
            {
                GameServices.TextureSystem.IsEditorTexture(LtKey.Text);
                LtLoadAdditive(LtKey.Text, LtKey.Text);
            }
            catch
            {
            }

        }

        private void LtKey_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the selected list entry into the key box, which is where the Additive and Copy
        /// buttons read their key from.
        /// </summary>
        private void LtList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if(LtList.SelectedItem!=null)
                {
                    LtKey.Text= LtList.SelectedItem.ToString();
                }

            }
            catch
            {
            }
        }

        private void LtCopy_Click(object sender, EventArgs e)
        {
           Clipboard.SetText(LtKey.Text);
        }
        #endregion
        #region Background
        /// <summary>
        /// Opens the color dialog seeded with the swatch's color and updates the swatch only on OK.
        /// The color is built after the dialog either way, so on cancel the current swatch color,
        /// combined with the alpha trackbar, is still applied to the grid's selected object.
        /// </summary>
        private void BoColor_Click(object sender, EventArgs e)
        {
            ColorDialog.Color = BoColor.BackColor;
            ColorDialog.FullOpen = true;
            if (ColorDialog.ShowDialog() == DialogResult.OK)
            {
                BoColor.BackColor = ColorDialog.Color;
            }
            Microsoft.Xna.Framework.Color col;
            // The alpha comes from the trackbar and is premultiplied into the channels. For
            // example, R=255, G=128, B=0 with alpha 128 becomes (128, 64, 0, 128).
            col = Microsoft.Xna.Framework.Color.FromNonPremultiplied(BoColor.BackColor.R, BoColor.BackColor.G, BoColor.BackColor.B, BoAlpha.Value);
            BoR.Text = "R: " + BoColor.BackColor.R.ToString();
            BoG.Text = "G: " + BoColor.BackColor.G.ToString();
            BoB.Text = "B: " + BoColor.BackColor.B.ToString();
            // The cast fails for grid objects that do not implement IObiectColor, and the catch
            // then leaves them unchanged.
            try
            {
                if (ObiectGrid.SelectedObject != null)
                {
                    ((IObiectColor)ObiectGrid.SelectedObject).ObiectColor = col;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the same premultiplied color when the alpha trackbar moves, updates the A label
        /// and applies the color to the grid's selected object.
        /// </summary>
        private void BoAlpha_Scroll(object sender, EventArgs e)
        {
            Microsoft.Xna.Framework.Color col;
            col = Microsoft.Xna.Framework.Color.FromNonPremultiplied(BoColor.BackColor.R, BoColor.BackColor.G, BoColor.BackColor.B, BoAlpha.Value);
            BoA.Text = "A: " + BoAlpha.Value.ToString();
            try
            {
                if (ObiectGrid.SelectedObject != null)
                {
                    ((IObiectColor)ObiectGrid.SelectedObject).ObiectColor = col;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores the single remembered deleted object into the edited collection. Clearing the
        /// slot afterwards keeps a second click from adding the same object again.
        /// </summary>
        private void cofnijUsuniecieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DeletedObiect != null)
            {
                EditorControl.EditedObiects.AddObiect(DeletedObiect);
                DeletedObiect = null;
            }
        }
        #endregion
        #region obiects
        private void button7_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clears all objects on the selected layer after confirmation, passing false as the first
        /// argument. UslAll below differs only by passing true. ParticleRefresh runs even when the
        /// user answers No.
        /// </summary>
        private void UsAll_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearAllObiects(false, EditorControl.SelectedLayer);
            }
            ParticleRefresh();
        }

        private void UslAll_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
              
                EditorControl.EditedObiects.ClearAllObiects(true, EditorControl.SelectedLayer);
              
            }
            ParticleRefresh();
        }

        /// <summary>
        /// This handler and the ones that follow in this region share one pattern. Each asks for
        /// confirmation, then calls a type-specific Clear method with true and the selected layer.
        /// </summary>
        private void UslPureTile_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearPureTiles(true, EditorControl.SelectedLayer);
            }
        }

        private void UslTile_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearTiles(true, EditorControl.SelectedLayer);
            }
        }

        private void UslPointParticle_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearPointParticles(true, EditorControl.SelectedLayer);
            }
        }

        private void UslAdditive_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearAdditives(true, EditorControl.SelectedLayer);
            }
        }

        private void UslMonsters_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearCreatures(true, EditorControl.SelectedLayer);
            }
        }

        /// <summary>
        /// Unlike the all-objects handlers, this one refreshes particles only when the user
        /// confirms.
        /// </summary>
        private void UslFullParticle_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearScreenParticles(true,EditorControl.SelectedLayer);
              
                ParticleRefresh();
            }
        }

        private void UslCollisionObiects_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
               
                EditorControl.EditedObiects.ClearControlObiects(true, EditorControl.SelectedLayer);
            }
        }

        private void UslSwitchers_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie obiekty?", "Usuń Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearSwitches(true, EditorControl.SelectedLayer);
            }
        }
        #endregion
        #region move
        /// <summary>
        /// Moves every object from the selected layer to the layer in MuNewLayer. The decimal
        /// spinner value is truncated to int, so 2.7 would become layer 2. Particles are refreshed
        /// even if the user answers No.
        /// </summary>
        private void MuAll_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MoveAllLayerObiects(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
            ParticleRefresh();
        }

        /// <summary>
        /// The remaining move handlers follow the same pattern. Each confirms, then moves one
        /// object kind from the selected layer to the MuNewLayer layer, without refreshing
        /// particles.
        /// </summary>
        private void MuPureTile_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MovePureTiles(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }

        private void MuTile_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MoveTiles(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }

        private void MuPointParticle_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MovePointParticles(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }

        private void MuAdditive_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MoveAdditives(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }

        private void MuMonsters_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MoveCreatures(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }

        private void MuFullParticles_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MoveScreenParticles(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }

        private void MuCollisionObiects_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MoveControlObiects(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }

        private void MuSwitches_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz przemieścić wszystkie obiekty?", "Przemieść Obiekty", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.MoveSwitches(EditorControl.SelectedLayer, (int)MuNewLayer.Value);
            }
        }
        #endregion

        /// <summary>
        /// ClearLights takes no layer argument, unlike the other clear handlers here.
        /// </summary>
        private void UsLights_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć wszystkie światła", "Usuwanie świateł", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                EditorControl.EditedObiects.ClearLights();
            }
        }
        /// <summary>
        /// Opens the achievement editor modelessly with this form as its owner. An owned form stays
        /// above its owner and closes with it, unlike the ownerless window opened by the separate
        /// menu item further down.
        /// </summary>
        private void edytorAchievementowToolStripMenuItem_Click(object sender, EventArgs e)
        {

            AchievementEditor As = new AchievementEditor();
            As.Show(this);
        }

        /// <summary>
        /// Builds a new empty level from the size chosen in the LevelSize dialog, which receives
        /// this form. Width and height are zeroed before the modal dialog opens, so unless both are
        /// positive when it closes, no level is created and the current one stays. Bars and the
        /// minimap are recalculated in either case.
        /// </summary>
        private void nowyLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditorControl.LockGame = true;
            LevelSize sizeDia = new LevelSize(this);
            LevelHeight = 0;
            LevelWidth = 0;
            sizeDia.ShowDialog();
            if (LevelWidth > 0 && LevelHeight > 0)
            {
                // The outgoing level's effect is disposed before the new level replaces it.
                if (EditorControl.EditedLevel != null)
                {
                    EditorControl.EditedLevel.DisposeEffect();
                }
                Level MyNewLevel = null;
                // OneWorld levels use the constructor without a type argument. Every other LvType
                // is passed through explicitly.
                if (LvType == ELevelType.OneWorld)
                {
                    MyNewLevel = new Level(LevelWidth, LevelHeight);
                }
                else
                {
                    MyNewLevel = new Level(LevelWidth, LevelHeight, LvType);
                }
                EditorControl.EditedLevel = MyNewLevel;
                // EditedObiects must point at the new level's object set, because every clear,
                // move and color handler acts on EditedObiects.
                EditorControl.EditedObiects = MyNewLevel.MyObiects;
                EditorControl.EditedElement = EEditedElement.Level;
                GameControl.MenuMode = EMenuMode.LevelDesign;
                // The resolution manager switches to game and then back to editor. This leaves it
                // bound to the editor screen's handle and its current width and height.
                ResolutionMenager.SwitchToGame(this);
                ResolutionMenager.SwitchToEditor(GameServices.GameEditor, GameServices.GameEditor.Screen.Handle, GameServices.GameEditor.Screen.Width, GameServices.GameEditor.Screen.Height);
                SetShader();
                RefreshOptions();
            }
            EditorControl.LockGame = false;
            CaculateBars();
            CalculateMiniMap();
        }

        /// <summary>
        /// Saves the edited level to a .lvl file. A level must be the edited element and the
        /// current objects need a back background (OBackground); otherwise only a message is shown.
        /// Toxin and gem counts are checked first with false. When a check fails, the user may
        /// answer Yes to rerun it with true. Saving continues whatever the answer.
        /// </summary>
        private void zapiszLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool tox = false;
            bool gems = false;
            if (EditorControl.EditedObiects.OBackground != null &&
                EditorControl.EditedLevel != null &&
                EditorControl.EditedElement == EEditedElement.Level)
            {
                tox = CheckToxin(false);
                gems = CheckGems(false);
                DialogResult res = DialogResult.Cancel;
                if (!tox)
                {
                    res = MessageBox.Show("Ilosc toxyn sie nie zgadza. Naprawic?", "Bledne toxyny", MessageBoxButtons.YesNo);
                    if (res == DialogResult.Yes)
                    {
                        CheckToxin(true);
                    }
                }
                if (!gems)
                {
                    res = MessageBox.Show("Ilosc gemow sie nie zgadza. Naprawic?", "Bledne gemy", MessageBoxButtons.YesNo);
                    if (res == DialogResult.Yes)
                    {
                        CheckGems(true);
                    }
                }
                // Two-world levels are saved only when both worlds, index 0 and index 1, have a
                // back background.
                if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                {
                    if (EditorControl.EditedLevel.LevelWorlds[0].OBackground != null && EditorControl.EditedLevel.LevelWorlds[1].OBackground != null)
                    {
                        SaveDialog.Filter = "Pliki levelu: (*.lvl)|*.lvl";
                        SaveDialog.FilterIndex = 1;
                        SaveDialog.RestoreDirectory = true;
                        if (SaveDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The whole level is serialized to the chosen path, and the window
                            // title then shows that path.
                            GameSerializer.Serialize<Level>(SaveDialog.FileName, EditorControl.EditedLevel);
                            this.Text = "Editor: Level - " + SaveDialog.FileName;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Aby zapisać obiekty musisz utworzyć tylne tlo!", "Brak tylnego tła", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    SaveDialog.Filter = "Pliki levelu: (*.lvl)|*.lvl";
                    SaveDialog.FilterIndex = 1;
                    SaveDialog.RestoreDirectory = true;
                    if (SaveDialog.ShowDialog() == DialogResult.OK)
                    {
                        GameSerializer.Serialize<Level>(SaveDialog.FileName, EditorControl.EditedLevel);
                        this.Text = "Editor: Level - " + SaveDialog.FileName;
                    }
                }
            }
            else
            {
                MessageBox.Show("Aby zapisać obiekty musisz utworzyć tylne tlo!", "Brak tylnego tła", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Loads a .lvl file and makes it the edited level. LockGame is set before the file dialog
        /// and released in finally, so a deserialization exception still unlocks the game. The
        /// exception then propagates, and the bar and minimap recalculation after the finally block
        /// do not run.
        /// </summary>
        private void wczytajLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki levelu: (*.lvl)|*.lvl";
            OpenDialog.FilterIndex = 1;
            EditorControl.LockGame = true;
            try
            {
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is deserialized before the current level's effect is disposed, so a
                // failed load leaves the current level untouched.
                Level MyNewLevel = GameSerializer.Deserialize<Level>(OpenDialog.FileName, GameServices.StaticMemory);
                if (EditorControl.EditedLevel != null)
                {
                    EditorControl.EditedLevel.DisposeEffect();
                }
                EditorControl.EditedLevel = MyNewLevel;
                EditorControl.EditedObiects = MyNewLevel.MyObiects;
                EditorControl.EditedElement = EEditedElement.Level;
                GameControl.MenuMode = EMenuMode.LevelDesign;
                ResolutionMenager.SwitchToGame(this);
                ResolutionMenager.SwitchToEditor(GameServices.GameEditor, GameServices.GameEditor.Screen.Handle, GameServices.GameEditor.Screen.Width, GameServices.GameEditor.Screen.Height);
                SetShader();
                RefreshOptions();
                this.Text = "Editor: Level - " + OpenDialog.FileName;
            }
            }
            finally
            {
                EditorControl.LockGame = false;
            }
            CaculateBars();

            CalculateMiniMap();
        }
      
        /// <summary>
        /// Shows the edited level in the property grid when a level is being edited, and leaves
        /// marker mode in every case.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                ObiectGrid.SelectedObject = EditorControl.EditedLevel;
            }
            SetMarkerMode(false);
        }

        /// <summary>
        /// Shows the player in the grid only when a level is edited, a layer is selected and the
        /// level has a player.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            SetMarkerMode(false);
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected)
                {
                    if (EditorControl.EditedLevel.MyPlayer != null)
                    {
                        ObiectGrid.SelectedObject = EditorControl.EditedLevel.MyPlayer;
                    }
                }
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                ObiectGrid.SelectedObject = EditorControl.EditedLevel;
            }
        }

        /// <summary>
        /// If MyPlayer is null, assigning it clears the property grid.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                ObiectGrid.SelectedObject = EditorControl.EditedLevel.MyPlayer;
            }
        }

        /// <summary>
        /// Creates a LevelButton at (600, 400) on the selected layer, tinted white. It becomes the
        /// marker object shown in the grid, and the action switches to marker mode. The button is
        /// not added to the object collection here, and the current selection is cleared.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            LevelButton button = new LevelButton();
            button.Position = new Microsoft.Xna.Framework.Vector2(600, 400);
            button.SceneLayer = EditorControl.SelectedLayer;
            button.ObiectColor = Microsoft.Xna.Framework.Color.White;
            EditorControl.SelectedObiect = null;
            EditorControl.MarkerObiect = button;
            ObiectGrid.SelectedObject = button;
            this.MyAction = EEdtorAction.MarkerMode;
        }

        /// <summary>
        /// Opens the achievement editor without an owner, so it is independent of this form's
        /// window.
        /// </summary>
        private void edytorAchievementowOsobnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AchievementEditor As = new AchievementEditor();
            As.Show();
        }

        /// <summary>
        /// Mirrors the checkbox into EditorControl.LockLevel.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            EditorControl.LockLevel = checkBox1.Checked;
        }

        private void ControlPanel_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ObAl_Click(object sender, EventArgs e)
        {

        }

        private void ObBlue_Click(object sender, EventArgs e)
        {

        }

        private void ObGreen_Click(object sender, EventArgs e)
        {

        }

        private void ObRed_Click(object sender, EventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reuses one KolorDialog kept in EditorControl.ColorWindow and creates it only on first
        /// use. BackGroundParalaX is passed as the callback that receives the dialog.
        /// </summary>
        private void BgC_Click(object sender, EventArgs e)
        {
            if (EditorControl.ColorWindow == null)
            {
                EditorControl.ColorWindow = new KolorDialog();
            }
            EditorControl.ColorWindow.ShowKolorDialog(this, BgC.BackColor, BackGroundParalaX, "Paralax");
        }

        /// <summary>
        /// Callback from the color dialog. It updates the swatch and the R, G and B labels, builds
        /// a premultiplied color using the BgAV alpha and, unless the dialog was cancelled, applies
        /// it to background objects while a background is selected. With AllBgLayers unchecked only
        /// quad tree BgSelected is visited; otherwise every background quad tree is. Objects come
        /// from EditedLevel.MyObiects in Level mode and from EditedObiects in SceneObiects mode. In
        /// any other mode the list stays empty and nothing changes.
        /// </summary>
        private void BackGroundParalaX(KolorDialog _dialog)
        {
            BgC.BackColor = _dialog.SelectedColor;
            Microsoft.Xna.Framework.Color col;
            col = Microsoft.Xna.Framework.Color.FromNonPremultiplied(BgC.BackColor.R, BgC.BackColor.G, BgC.BackColor.B, BgAV.Value);
            BgR.Text = "R: " + BgC.BackColor.R.ToString();
            BgG.Text = "G: " + BgC.BackColor.G.ToString();
            BgB.Text = "B: " + BgC.BackColor.B.ToString();
            // A cancelled dialog still updates the swatch and labels above. The cancel check only
            // skips recoloring the background objects.
            if(_dialog.IsCancel)
            {
                return;
            }

            if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                List<IAdditive> tempadd = new List<IAdditive>();
                if (!AllBgLayers.Checked)
                {
                    if (EditorControl.EditedElement == EEditedElement.Level)
                    {
                        EditorControl.EditedLevel.MyObiects.BgQuadTree[EditorControl.BgSelected].GetAllObjects(ref tempadd);
                    }
                    else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                    {
                        EditorControl.EditedObiects.BgQuadTree[EditorControl.BgSelected].GetAllObjects(ref tempadd);
                    }
                    for (int i = 0; i < tempadd.Count; i++)
                    {
                        IObiect ob = (IObiect)tempadd[i];
                        // Objects whose ClassName is "BgAdditive" are checked by exact type:
                        // ScaledBgAdditive and ScaledAdditive are always recolored. Other objects
                        // of that class are cast to BgAdditive and recolored by blend state:
                        // non-additive ones when BgAd is checked, additive ones when BgLi is
                        // checked. Objects whose ID equals 160 are recolored when BgPa is checked.
                        if (ob.ClassName == "BgAdditive")
                        {
                            Type type = ob.GetType();
                            // GetType compares exact runtime types, so a subclass of either scaled
                            // type falls through to the blend-state branch.
                            if (type == typeof(ScaledBgAdditive) || type == typeof(ScaledAdditive))
                            {
                                IObiectColor add = (IObiectColor)ob;
                                add.ObiectColor = col;
                            }
                            else
                            {
                                if (((BgAdditive)tempadd[i]).Blend != EBlendState.Additive)
                                {
                                    if (BgAd.Checked)
                                    {
                                        tempadd[i].ObiectColor = col;
                                    }
                                }
                                else
                                {
                                    if (BgLi.Checked)
                                    {
                                        tempadd[i].ObiectColor = col;
                                    }
                                }
                            }
                        }
                        else if (ob.ID == 160)
                        {
                            if (BgPa.Checked)
                            {
                                tempadd[i].ObiectColor = col;
                            }
                        }
                    }

                }
                else
                {
                    // max stays 0 when the edited element is neither Level nor SceneObiects, so
                    // the loop does not run.
                    int max = 0;
                    if (EditorControl.EditedElement == EEditedElement.Level)
                    {
                        max = EditorControl.EditedLevel.MyObiects.BgQuadTree.Length;
                    }
                    else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                    {
                        max = EditorControl.EditedObiects.BgQuadTree.Length;
                    }

                    for (int j = 0; j < max; j++)
                    {
                        // The list is emptied before each layer is gathered, so each pass recolors
                        // only what GetAllObjects returned for quad tree j.
                        tempadd.Clear();
                        if (EditorControl.EditedElement == EEditedElement.Level)
                        {
                            EditorControl.EditedLevel.MyObiects.BgQuadTree[j].GetAllObjects(ref tempadd);
                        }
                        else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                        {
                            EditorControl.EditedObiects.BgQuadTree[j].GetAllObjects(ref tempadd);
                        }
                        for (int i = 0; i < tempadd.Count; i++)
                        {

                            IObiect ob = (IObiect)tempadd[i];
                            if (ob.ClassName == "BgAdditive")
                            {
                                Type type = ob.GetType();
                                if (type == typeof(ScaledBgAdditive) || type == typeof(ScaledAdditive))
                                {
                                    IObiectColor add = (IObiectColor)ob;
                                    add.ObiectColor = col;
                                }
                                else
                                {
                                    if (((BgAdditive)tempadd[i]).Blend != EBlendState.Additive)
                                    {
                                        if (BgAd.Checked)
                                        {
                                            tempadd[i].ObiectColor = col;
                                        }
                                    }
                                    else
                                    {
                                        if (BgLi.Checked)
                                        {
                                            tempadd[i].ObiectColor = col;
                                        }
                                    }
                                }
                            }
                            else if (ob.ID == 160)
                            {
                                if (BgPa.Checked)
                                {
                                    tempadd[i].ObiectColor = col;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies the background color when the alpha trackbar moves, using the current swatch
        /// color with the new alpha. Layer selection and the BgAd, BgLi and BgPa filters work as in
        /// BackGroundParalaX. Here, however, every "BgAdditive" object goes through the cast to
        /// BgAdditive and the blend-state check, with no separate branch for the scaled types.
        /// </summary>
        private void BgAV_Scroll(object sender, EventArgs e)
        {
            BgA.Text = "A: " + BgAV.Value.ToString();
            Microsoft.Xna.Framework.Color col;
            col = Microsoft.Xna.Framework.Color.FromNonPremultiplied(BgC.BackColor.R, BgC.BackColor.G, BgC.BackColor.B, BgAV.Value);

            if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                
                List<IAdditive> tempadd = new List<IAdditive>();
                if (!AllBgLayers.Checked)
                {
                    if (EditorControl.EditedElement == EEditedElement.Level)
                    {
                        EditorControl.EditedLevel.MyObiects.BgQuadTree[EditorControl.BgSelected].GetAllObjects(ref tempadd);
                    }
                    else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                    {
                        EditorControl.EditedObiects.BgQuadTree[EditorControl.BgSelected].GetAllObjects(ref tempadd);
                    }
                    for (int i = 0; i < tempadd.Count; i++)
                    {
                        IObiect ob = (IObiect)tempadd[i];
                        if (ob.ClassName == "BgAdditive")
                        {
                            if (((BgAdditive)tempadd[i]).Blend != EBlendState.Additive)
                            {
                                if (BgAd.Checked)
                                {
                                    tempadd[i].ObiectColor = col;
                                }
                            }
                            else
                            {
                                if (BgLi.Checked)
                                {
                                    tempadd[i].ObiectColor = col;
                                }
                            }

                        }
                        else if (ob.ID == 160)
                        {
                            if (BgPa.Checked)
                            {
                                tempadd[i].ObiectColor = col;
                            }
                        }
                    }
                }
                else
                {
                    int max = 0;
                    if (EditorControl.EditedElement == EEditedElement.Level)
                    {
                        max = EditorControl.EditedLevel.MyObiects.BgQuadTree.Length;
                    }
                    else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                    {
                        max = EditorControl.EditedObiects.BgQuadTree.Length;
                    }

                    for (int j = 0; j < max; j++)
                    {
                        tempadd.Clear();
                        if (EditorControl.EditedElement == EEditedElement.Level)
                        {
                            EditorControl.EditedLevel.MyObiects.BgQuadTree[j].GetAllObjects(ref tempadd);
                        }
                        else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                        {
                            EditorControl.EditedObiects.BgQuadTree[j].GetAllObjects(ref tempadd);
                        }
                        for (int i = 0; i < tempadd.Count; i++)
                        {

                            IObiect ob = (IObiect)tempadd[i];
                            if (ob.ClassName == "BgAdditive")
                            {
                                if (((BgAdditive)tempadd[i]).Blend != EBlendState.Additive)
                                {
                                    if (BgAd.Checked)
                                    {
                                        tempadd[i].ObiectColor = col;
                                    }
                                }
                                else
                                {
                                    if (BgLi.Checked)
                                    {
                                        tempadd[i].ObiectColor = col;
                                    }
                                }

                            }
                            else if (ob.ID == 160)
                            {
                                if (BgPa.Checked)
                                {
                                    tempadd[i].ObiectColor = col;
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Shows the background shader flag on the GbShader button: green "On" or gray "Off". In
        /// Level mode the flag comes from the level's object set; in every other mode it comes from
        /// EditedObiects.
        /// </summary>
        public void SetShader()
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                if (EditorControl.EditedLevel.MyObiects.BgShader)
                {
                    GbShader.BackColor = System.Drawing.Color.Green;
                    GbShader.Text = "On";
                }
                else
                {
                    GbShader.BackColor = System.Drawing.Color.Gray;
                    GbShader.Text = "Off";
                }
            }
            else
            {
                if (EditorControl.EditedObiects.BgShader)
                {
                    GbShader.BackColor = System.Drawing.Color.Green;
                    GbShader.Text = "On";
                }
                else
                {
                    GbShader.BackColor = System.Drawing.Color.Gray;
                    GbShader.Text = "Off";
                }
            }
        }

        /// <summary>
        /// Toggles the background shader. In Level mode the object set's flag is flipped and copied
        /// to Scene. In SceneObiects mode Scene's flag is flipped and copied to the objects, so the
        /// new state follows Scene. For example, with Scene on and the objects off, one click turns
        /// both off.
        /// </summary>
        private void GbShader_Click(object sender, EventArgs e)
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                EditorControl.EditedLevel.MyObiects.BgShader = !EditorControl.EditedLevel.MyObiects.BgShader;
                Scene.BgShaderEnabled = EditorControl.EditedLevel.MyObiects.BgShader;
                SetShader();
            }
            else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
            {
                Scene.BgShaderEnabled = !Scene.BgShaderEnabled;
                EditorControl.EditedObiects.BgShader = Scene.BgShaderEnabled;
                SetShader();
            }
        }

        private void plikToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Fills the list box with the dictionary's keys only, in the dictionary's enumeration
        /// order. The values are not used.
        /// </summary>
        public void RefreshList(ListBox _List, Dictionary<string, string> _Libray)
        {
            _List.Items.Clear();
            foreach (KeyValuePair<string, string> item in _Libray)
            {
                _List.Items.Add(item.Key);
            }
        }

        private void MusicList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the selected music name on the edited level. This does nothing unless a level is
        /// being edited and an entry is selected.
        /// </summary>
        private void MusicChange_Click(object sender, EventArgs e)
        {
            if(EditorControl.EditedElement == EEditedElement.Level)
            {
                if(MusicList.SelectedItem!=null)
                {
                   EditorControl.EditedLevel.LevelMusic = MusicList.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// Stores the selected effect name as the level's SoundEffect, under the same Level-mode
        /// and selection conditions as the music button.
        /// </summary>
        private void EffectChange_Click(object sender, EventArgs e)
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                if (EffectList.SelectedItem != null)
                {
                    EditorControl.EditedLevel.SoundEffect = EffectList.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// Plays the selected entry as a sound cue, looked up by its text.
        /// </summary>
        private void SoundPlay_Click(object sender, EventArgs e)
        {
            if(SoundList.SelectedItem!=null)
            {
                GameSounds.PlayCue(SoundList.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Copies the saved volumes into the spinners. Setting Value raises ValueChanged when the
        /// value differs, which pushes the volume on to the music and sound systems. NumericUpDown
        /// throws if a value lies outside the spinner's minimum and maximum.
        /// </summary>
        public void RefreshVolume()
        {
            MusicVol.Value = (decimal)GameServices.Settings.MusicVolume;
            EffectVol.Value =(decimal)GameServices.Settings.EffectVolume;
            SoundVol.Value = (decimal)GameServices.Settings.SoundVolume;
        }

        /// <summary>
        /// The spinner's decimal value is truncated to int before it reaches the music manager.
        /// </summary>
        private void MusicVol_ValueChanged(object sender, EventArgs e)
        { 
            MusicMenager.Volume=(int)MusicVol.Value;
        }

        private void EffectVol_ValueChanged(object sender, EventArgs e)
        {
            GameSounds.EffectVolume = (int)EffectVol.Value;
        }

        private void SoundVol_ValueChanged(object sender, EventArgs e)
        {
            GameSounds.Volume = (int)SoundVol.Value;
        }

        /// <summary>
        /// Persists the current settings, including the volumes pushed by the spinners.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            GameServices.SaveSettings();
        }

        /// <summary>
        /// The luminance trackbar drives ShaderLumination. The Shs trackbar and the Shso checkbox
        /// below both drive ShaderLightness.
        /// </summary>
        private void Shh_Scroll(object sender, EventArgs e)
        {
            ShaderLumination();
        }

        private void Shs_Scroll(object sender, EventArgs e)
        {
            ShaderLightness();
        }

        private void Shso_CheckedChanged(object sender, EventArgs e)
        {
            ShaderLightness();
        }
    }
}
