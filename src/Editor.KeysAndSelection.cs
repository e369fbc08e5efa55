/*
 * Handles the level editor form's keyboard shortcuts and the small control handlers that edit
 * whatever the user is working on: scene objects, lights, the background, particles and the global
 * light colour. Almost every handler branches on two shared states. MyAction is either select mode
 * or marker mode, where a new or cloned object is being placed. EditorControl.SelectedType says
 * whether layer objects, lights or the background are active. Handlers read and write
 * EditorControl's SelectedObiect/SelectedLigt, MarkerObiect/MarkerLight and the EditedObiects
 * collection, and ObiectGrid shows the object being edited. The list-refresh methods rebuild their
 * list boxes from EditedObiects, so SwitchWorld re-runs them whenever it swaps that collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using  Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Keys = System.Windows.Forms.Keys;
namespace Cleaner
{
    public partial class Editor : Form
    {
        /// <summary>
        /// Keyboard entry point for the scene view. Each key is tested in its own if, so only the
        /// blocks matching e.KeyCode run. Delete and T share the removal block. In select mode,
        /// removal prefers the explicitly selected object or light and falls back to the one under
        /// the cursor (Current*). In marker mode only the Current* object is removed. Each removal
        /// keeps the removed object in DeletedObiect.
        /// </summary>
        private  void Screen_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // usuwanie Obiektu 
            if ( (e.KeyCode == Keys.Delete) || (e.KeyCode ==Keys.T))
            {
                // In select mode an explicit selection wins over the hovered object. Only explicit
                // selections also clear the property grid.
                if (MyAction == EEdtorAction.SelectedMode)
                {
                    // Layer objects and background objects are both held in
                    // SelectedObiect/CurrentObiect. SelectedType only decides which branch runs.
                    if (EditorControl.SelectedType == ESceneState.LayerSelected)
                    {
                        if (EditorControl.SelectedObiect != null)
                        {

                            // DeletedObiect holds only the most recent removal. Each delete
                            // overwrites it.
                            DeletedObiect = (IObiect)EditorControl.SelectedObiect;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.SelectedObiect);
                            // The grid is pointed at a plain string, so it no longer shows the
                            // removed object's properties.
                            ObiectGrid.SelectedObject = "Brak Obiektu";
                            // Clearing the selection after removal leaves nothing pointing at an
                            // object that is gone from EditedObiects.
                            EditorControl.SelectedObiect = null;
                            // MPRefresh is raised after layer removals.
                            MPRefresh = true;
                        }
                        else if (EditorControl.CurrentObiect != null)
                        {
                            DeletedObiect = (IObiect)EditorControl.CurrentObiect;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.CurrentObiect);
                            MPRefresh = true;
                        }
                    }
                    else if (EditorControl.SelectedType == ESceneState.LightSelected)
                    {
                        // Lights are removed through the same EditedObiects.RemoveObiect call as
                        // other objects, after a cast to IObiect.
                        if (EditorControl.SelectedLigt != null)
                        {

                            // The cast assumes every light also implements IObiect. If it does
                            // not, the cast throws, and nothing here catches it.
                            DeletedObiect = (IObiect)EditorControl.SelectedLigt;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.SelectedLigt);
                            ObiectGrid.SelectedObject = "Brak Obiektu";
                            // The light selection is cleared just as SelectedObiect is in the
                            // layer branch.
                            EditorControl.SelectedLigt = null;
                        }
                        else if (EditorControl.CurrentLight != null)
                        {
                            // Falls back to the light under the cursor when no light is explicitly
                            // selected.
                            DeletedObiect = (IObiect)EditorControl.CurrentLight;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.CurrentLight);
                            MPRefresh = true;

                        }

                    }
                    else if (EditorControl.SelectedType == ESceneState.BgSelected)
                    {
                        // The background branch mirrors the layer branch, using the same
                        // SelectedObiect and CurrentObiect fields.
                        if (EditorControl.SelectedObiect != null)
                        {

                            DeletedObiect = (IObiect)EditorControl.SelectedObiect;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.SelectedObiect);
                            ObiectGrid.SelectedObject = "Brak Obiektu";
                            EditorControl.SelectedObiect = null;
                        }
                        else if (EditorControl.CurrentObiect != null)
                        {
                            // The hovered background object is removed without touching the grid
                            // or any selection field.
                            DeletedObiect = (IObiect)EditorControl.CurrentObiect;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.CurrentObiect);
                            MPRefresh = true;
                            
                        }
                    }

                }
                else if (MyAction == EEdtorAction.MarkerMode)
                {

                    // In marker mode the selection fields hold nothing to delete, because the
                    // marker is a pending placement. Only the hovered Current* object or light can
                    // be removed.
                    if (EditorControl.SelectedType == ESceneState.LayerSelected)
                    {
                        if (EditorControl.CurrentObiect != null)
                        {
                            DeletedObiect = (IObiect)EditorControl.CurrentObiect;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.CurrentObiect);
                            MPRefresh = true;
                        }



                    }
                    else if (EditorControl.SelectedType == ESceneState.LightSelected)
                    {

                        // Uses the hovered light, since the marker light itself is never deleted
                        // here.
                        if (EditorControl.CurrentLight != null)
                        {
                            DeletedObiect = (IObiect)EditorControl.CurrentLight;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.CurrentLight);
                            MPRefresh = true;

                        }


                    }
                    else if (EditorControl.SelectedType == ESceneState.BgSelected)
                    {

                        // The background case in marker mode again falls back only to the hovered
                        // object.
                        if (EditorControl.CurrentObiect != null)
                        {
                            DeletedObiect = (IObiect)EditorControl.CurrentObiect;
                            EditorControl.EditedObiects.RemoveObiect((IObiect)EditorControl.CurrentObiect);
                            MPRefresh = true;
                            
                        }

                    }

                }


            }
            // G adds the hovered tile to the SelectedTile collection and shows the new count in
            // StTile.
            if ((e.KeyCode == Keys.G ))
            {
                // The try swallows the InvalidCastException raised when the hovered layer object
                // is not a Tile.
                try
                {
                    if (EditorControl.SelectedType == ESceneState.LayerSelected)
                    {

                        if (EditorControl.CurrentObiect != null)
                        {
                            Tile t = (Tile)EditorControl.CurrentObiect;
                            // Wall tiles and tiles already in the collection are skipped, so each
                            // non-wall tile is added at most once. For example, pressing G twice
                            // over the same floor tile leaves the count at 1.
                            if (t.Collision != ECollisionType.Wall && !(SelectedTile.Contains(t)))
                            {
                                SelectedTile.Add(t);
                                StTile.Text = SelectedTile.Count.ToString();
                            }
                        }

                    }

                }
                catch
                {
                }
            }
            // A, D, W and S nudge by one unit through AddVectorToPosition. W passes -1 on Y and S
            // passes +1.
            if (e.KeyCode == Keys.A)
            {
                AddVectorToPosition(-1, 0);
            }
            if (e.KeyCode == Keys.D)
            {
                AddVectorToPosition(1, 0);
            }
            if (e.KeyCode == Keys.W)
            {
                AddVectorToPosition(0, -1);
            }
            if (e.KeyCode == Keys.S)
            {
                AddVectorToPosition(0, 1);
            }


            // Recalculate Minimap 
            if (e.KeyCode == Keys.R)
            {
                // R first toggles the level's world, then rebuilds the minimap for the world now
                // being edited.
                SwitchWorld();
                // MiniLoader is the single field holding the minimap worker. The first press just
                // creates and starts it.
                if (MiniLoader == null)
                {
                    // The worker runs RecalculateMiniMap at lowest priority as a background
                    // thread, so it does not keep the process alive on exit.
                    ThreadStart miniaddress = new ThreadStart(RecalculateMiniMap);
                    MiniLoader = new Thread(miniaddress);
                    MiniLoader.Priority = ThreadPriority.Lowest;
                    MiniLoader.IsBackground = true;
                    MiniLoader.Start();
                }
                else
                {
                    // A running or finished worker is aborted before a new one replaces it, so
                    // only the latest thread is kept in MiniLoader. On .NET Framework Abort raises
                    // ThreadAbortException inside the old thread.
                    MiniLoader.Abort();
                    ThreadStart miniaddress = new ThreadStart(RecalculateMiniMap);
                    MiniLoader = new Thread(miniaddress);
                    MiniLoader.Priority = ThreadPriority.Lowest;
                    MiniLoader.IsBackground = true;
                    MiniLoader.Start();
                }
            }
            // Escape leaves marker mode entirely and drops every selection and marker, both
            // objects and lights. It then releases the area selection through UnsetRandom.
            if (e.KeyCode == Keys.Escape)
            {
                // SetMarkerMode(false) runs before MyAction changes, so the marker UI is turned
                // off while the mode still reads as marker.
                SetMarkerMode(false);
                MyAction = EEdtorAction.SelectedMode;
                ObiectGrid.SelectedObject = "Brak Obiektu";
                EditorControl.SelectedObiect = null;
                EditorControl.MarkerObiect = null;
                EditorControl.MarkerLight = null;
                EditorControl.SelectedLigt = null;
                // zwalniamy zakreslenie obszaru
                UnsetRandom();
            }

            // F moves the level's player to the mouse's virtual position and then calls
            // ChangeParametrs on the player.
            if (e.KeyCode == Keys.F)
            {
                {
                    // Any exception from moving the player is swallowed, so a failed move leaves
                    // the editor running.
                    try
                    {
                        // This only applies when a level is being edited. For other edited
                        // elements F does nothing.
                        if (EditorControl.EditedElement == EEditedElement.Level)
                        {
                            // These returns exit the whole handler. F is the last key tested, so
                            // no other key handling is skipped.
                            if (EditorControl.EditedLevel == null)
                                return;
                            if (EditorControl.EditedLevel.MyPlayer == null)
                                return;
                            EditorControl.EditedLevel.MyPlayer.Position = GameMouse.VirtualPosition;
                            EditorControl.EditedLevel.MyPlayer.ChangeParametrs();

                        }
                    }
                    catch
                    {
                        
                    }
                }

            }

        }

        /// <summary>
        /// Toggles a two-world level between its normal and demon worlds and repoints both the
        /// level's MyObiects and the editor's EditedObiects at the chosen world. It then rebuilds
        /// every panel that reads EditedObiects. Single-world levels, non-level elements and a null
        /// level are left untouched.
        /// </summary>
        public void SwitchWorld()
        {
            // This if has no braces and governs the whole nested block below it, including the
            // panel refreshes.
            if (EditorControl.EditedElement == EEditedElement.Level && EditorControl.EditedLevel != null)
                // dwuświatowość
                if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                {

                    // World 0 in LevelWorlds is the normal world and world 1 the demon world. The
                    // current WorldType picks the other one.
                    if (EditorControl.EditedLevel.WorldType == ECurrentWorld.NormalWorld)
                   {

                       // WorldType is not assigned here. Only WorldToSet and the SwitchWorld flag
                       // are set, while the object collections are swapped immediately.
                       EditorControl.EditedLevel.WorldToSet = ECurrentWorld.DemonWorld;
                       EditorControl.EditedLevel.SwitchWorld = true;
                       EditorControl.EditedLevel.MyObiects = EditorControl.EditedLevel.LevelWorlds[1];
                       // The editor and the level point at the same collection object, so later
                       // edits land in the new world.
                       EditorControl.EditedObiects = EditorControl.EditedLevel.LevelWorlds[1];
                   }
                   else if (EditorControl.EditedLevel.WorldType == ECurrentWorld.DemonWorld)
                   {
                       EditorControl.EditedLevel.WorldToSet = ECurrentWorld.NormalWorld;
                       EditorControl.EditedLevel.SwitchWorld = true;
                       EditorControl.EditedLevel.MyObiects = EditorControl.EditedLevel.LevelWorlds[0];
                       EditorControl.EditedObiects = EditorControl.EditedLevel.LevelWorlds[0];
                   }
                    // The refreshes run after the swap so the lists and options show the new
                    // world's background, particles and settings.
                    BackGroundRefresh();
                    ParticleRefresh();
                    SetShader();
                    RefreshOptions();
                    CaculateBarsRefresh();
                    
                  // Asks for the minimap to be redrawn.
                  RedrawMiniMap = true;
                    // Copies the new world's XNA light colour into the colour swatch and R/G/B
                    // labels. Any failure here is swallowed.
                    try
                    {
                        Microsoft.Xna.Framework.Color kol = EditorControl.EditedObiects.LightColor;
                        // The colour's A, R, G, B bytes are passed in the same order
                        // System.Drawing.Color.FromArgb expects.
                        pictureBox1.BackColor = System.Drawing.Color.FromArgb(kol.A, kol.R, kol.G, kol.B);
                        this.label4.Text = "R: " + pictureBox1.BackColor.R.ToString();
                        this.label5.Text = "G: " + pictureBox1.BackColor.G.ToString();
                        this.label6.Text = "B: " + pictureBox1.BackColor.B.ToString();
                    }
                    catch
                    {
                    }

                }
           
        
        }
        /// <summary>
        /// Thread entry for MiniLoader, so CalculateMiniMap runs on that worker thread and not on
        /// the UI thread.
        /// </summary>
        public void RecalculateMiniMap()
        {

            CalculateMiniMap();


        }
        /// <summary>
        /// Closing the editor window is cancelled. The form stops its Updater timer, hands the
        /// display back to the game with the WFS and AutoMode check states, and resets the edited
        /// element to scene objects. The form object survives and can be reused.
        /// </summary>
        private void Editor_FormClosing(object sender, FormClosingEventArgs e)
        {

            e.Cancel = true;
            Updater.Enabled = false;
            ResolutionMenager.SwitchToGame(this, WFS.Checked, AutoMode.Checked);
            EditorControl.EditedElement = EEditedElement.SceneObiects;
        }
        /// <summary>
        /// Opens a new, non-modal light palette owned by this form each time the button is clicked.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            EditorLights ns = new EditorLights(this);
            ns.Show(this);
        }
        /// <summary>
        /// Turns the track bar's degrees into radians, shows both values, and applies the angle to
        /// the selected light (select mode) or the marker light (marker mode). For example, 90
        /// gives kat = MathHelper.ToRadians(90) ≈ 1.5708.
        /// </summary>
        private void TrackLightRadian_Scroll(object sender, EventArgs e)
        {

            float kat = MathHelper.ToRadians((float)TrackLightRadian.Value);
            this.lks.Text = TrackLightRadian.Value.ToString();
            this.lkr.Text = kat.ToString();
            // The rotation is applied only while lights are the active type. Otherwise the labels
            // still update but no light changes.
            if (EditorControl.SelectedType == ESceneState.LightSelected)
            {
                if (MyAction == EEdtorAction.SelectedMode)
                {
                    if (EditorControl.SelectedLigt != null)
                    {
                        EditorControl.SelectedLigt.Rotation = kat;
                    }

                }

                if (MyAction == EEdtorAction.MarkerMode)
                {
                    if (EditorControl.MarkerLight != null)
                    {
                        EditorControl.MarkerLight.Rotation = kat;
                    }

                }
            }
            
        }
        /// <summary>
        /// Creates one KolorDialog on first use and keeps it on EditorControl for later clicks. The
        /// dialog opens with the swatch's current colour and reports back through
        /// GlowneSwiatloKolor.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

            if (EditorControl.ColorWindow == null)
                EditorControl.ColorWindow = new KolorDialog();
            EditorControl.ColorWindow.ShowKolorDialog(this, pictureBox1.BackColor, new KolorDialogDelegate(GlowneSwiatloKolor), " Glowne Swiatlo");
        }


        /// <summary>
        /// Callback from the colour dialog. The swatch and labels take the dialog's colour even
        /// when it was cancelled. Only the scene's LightColor waits for a non-cancelled result.
        /// </summary>
        private void GlowneSwiatloKolor(KolorDialog _dialog)
        {
            pictureBox1.BackColor = _dialog.SelectedColor;
            this.label4.Text = "R: " + pictureBox1.BackColor.R.ToString();
            this.label5.Text = "G: " + pictureBox1.BackColor.G.ToString();
            this.label6.Text = "B: " + pictureBox1.BackColor.B.ToString();
            if (_dialog.IsCancel)
                return;
            // Alpha is fixed at 255, so FromNonPremultiplied keeps R, G and B unchanged. For
            // example, (200, 100, 50) is stored as (200, 100, 50, 255).
            EditorControl.EditedObiects.LightColor = Microsoft.Xna.Framework.Color .FromNonPremultiplied(pictureBox1.BackColor.R,  pictureBox1.BackColor.G, pictureBox1.BackColor.B, 255);
        }
        /// <summary>
        /// Saves the whole EditedObiects collection to a .drv file through GameSerializer and shows
        /// the path in the title bar. A background must exist first, otherwise the user only gets a
        /// message box.
        /// </summary>
        private void zapiszObiektyToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (EditorControl.EditedObiects.OBackground != null)
            {
                this.SaveDialog.Filter = "Pliki obrazów: (*.drv)|*.drv";
                this.SaveDialog.FilterIndex = 1;
                this.SaveDialog.RestoreDirectory = true;
                if (SaveDialog.ShowDialog() == DialogResult.OK)
                {
                    GameSerializer.Serialize(SaveDialog.FileName, EditorControl.EditedObiects);
                    this.Text = "Editor: Obiects - " + SaveDialog.FileName;
                }
            }
            else
            {
                MessageBox.Show("Aby zapisać obiekty musisz utworzyć tylne tlo!", "Brak tylnego tła", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Opens a new, non-modal object palette owned by this form.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {

            ObjectPalete ns = new ObjectPalete(this);
            ns.Show(this);
        }


        /// <summary>
        /// The width text is used only while the precision combo is on index 0 (manual size). Text
        /// that fails to parse leaves AcWidth at its previous value.
        /// </summary>
        private void UnWidth_TextChanged(object sender, EventArgs e)
        {

            try
            {
                if (ComboType.SelectedIndex == 0)
                {
                    AcWidth = int.Parse(UnWidth.Text);
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Same rule as the width box: used only with combo index 0, and a bad number keeps the old
        /// AcHeight.
        /// </summary>
        private void UnHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (ComboType.SelectedIndex == 0)
                {
                    AcHeight = int.Parse(UnHeight.Text);
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// The alignment radio handlers assign AcMode without testing Checked. CheckedChanged is
        /// raised both when a button is checked and when it is cleared.
        /// </summary>
        private void RadioLeft_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.Left;

        }

        private void RadioRight_CheckedChanged(object sender, EventArgs e)
        {

            AcMode = EAcMode.Right;
        }

        private void RadioBottonLeft_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.LeftBotton;
        }

        private void RadioBottonRight_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.RightBotton;
        }

        private void RadioCenter_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.Center;
        }

        private void RadioPrecision_CheckedChanged(object sender, EventArgs e)
        {

            AcMode = EAcMode.Precision;
        }

        private void RadioFree_CheckedChanged(object sender, EventArgs e)
        {
            // Free mode stores EAcMode.Mouse.
            AcMode = EAcMode.Mouse;
        }




        // ustaw Dokładność Combo Select Index Changed
        private void ComboType_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Chooses where AcWidth and AcHeight come from. Index 0 reads the two text boxes, 1
            // fixes 40 by 40, 2 fixes 4 by 4, and 3 copies the marker object's RectArea size.
            // Other indexes change nothing.
            switch (ComboType.SelectedIndex)
            {
                // Dokładność
                case 0:
                    // If either box fails to parse, the values already assigned stay and the rest
                    // are skipped. For example, "32" and "abc" set AcWidth to 32 and keep the old
                    // AcHeight.
                    try
                    {
                        AcWidth = int.Parse(UnWidth.Text);
                        AcHeight = int.Parse(UnHeight.Text);

                    }
                    catch
                    {
                    }

                    break;
                case 1:

                    try
                    {
                        AcWidth = 40;
                        AcHeight = 40;

                    }
                    catch
                    {
                    }

                    break;

                case 2:
                    try
                    {
                        AcWidth = 4;
                        AcHeight = 4;

                    }
                    catch
                    {
                    }

                    break;
                case 3:
                    try
                    {
                        // With no marker object, index 3 leaves the previous width and height in
                        // place.
                        if (EditorControl.MarkerObiect != null)
                        {
                            AcWidth = EditorControl.MarkerObiect.RectArea.Width;
                            AcHeight = EditorControl.MarkerObiect.RectArea.Height;

                        }

                    }
                    catch
                    {
                    }

                    break;

            }


        }


        private void RadioXLeft_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.XLeft;
        }

        private void RadioXRight_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.XRight;
        }

        private void RadioYTop_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.YTop;
        }

        private void RadioYBotton_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.YBotton;
        }

        private void RadioXCenter_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.OXcenter;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            AcMode = EAcMode.OYCenter;
        }

        /// <summary>
        /// Cancels placement. SetMarkerMode(false) always runs. Markers and selections are cleared
        /// only when the editor was actually in marker mode, and the editor then returns to select
        /// mode.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            SetMarkerMode(false);
            if (MyAction == EEdtorAction.MarkerMode)
            {
                EditorControl.MarkerLight = null;
                EditorControl.MarkerObiect = null;
                ObiectGrid.SelectedObject = "Brak danych";
                EditorControl.SelectedObiect = null;
                EditorControl.SelectedLigt = null;
                MyAction = EEdtorAction.SelectedMode;

            }
        }
        /// <summary>
        /// Copies the current selection into a marker so it can be placed again. It releases the
        /// area selection, turns marker mode off, then clones the selected object or light into
        /// MarkerObiect/MarkerLight and switches MyAction to marker mode.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            UnsetRandom();
            SetMarkerMode(false);
            if (MyAction == EEdtorAction.SelectedMode)
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected)
                {
                    if (EditorControl.SelectedObiect != null)
                    {
                        System.Type type = EditorControl.SelectedObiect.GetType();
                        // The exact type Player is never cloned. Derived types pass this equality
                        // test.
                        if (type == typeof(Player))
                            return;
                        // The selection must implement ICloneable. If it does not, the cast throws
                        // and nothing here catches it. The clone, not the original, becomes the
                        // marker and is shown in the grid.
                        EditorControl.MarkerObiect = (IDrawAbleComponent)((ICloneable)EditorControl.SelectedObiect).Clone();
                        ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
                        MyAction = EEdtorAction.MarkerMode;
                        // The original selection is dropped, so later grid edits affect only the
                        // clone.
                        EditorControl.SelectedObiect = null;
                    }

                }
                else if (EditorControl.SelectedType == ESceneState.LightSelected)
                {
                    if (EditorControl.SelectedLigt != null)
                    {
                        // The same Player check is applied to lights, comparing the light's
                        // runtime type.
                        System.Type type = EditorControl.SelectedLigt.GetType();
                        if (type == typeof(Player))
                            return;

                        EditorControl.MarkerLight = (ILight)((ICloneable)EditorControl.SelectedLigt).Clone();
                        ObiectGrid.SelectedObject = EditorControl.MarkerLight;
                        MyAction = EEdtorAction.MarkerMode;
                        EditorControl.SelectedLigt = null;
                    }

                }
                else if (EditorControl.SelectedType == ESceneState.BgSelected)
                {
                    
                    // Background objects are cloned the same way as layer objects, through
                    // SelectedObiect.
                    if (EditorControl.SelectedObiect != null)
                    {
                        System.Type type = EditorControl.SelectedObiect.GetType();
                        if (type == typeof(Player))
                            return;
                        EditorControl.MarkerObiect = (IDrawAbleComponent)((ICloneable)EditorControl.SelectedObiect).Clone();
                        ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
                        MyAction = EEdtorAction.MarkerMode;
                        EditorControl.SelectedObiect = null;

                    }
                }
            }
        }

        /// <summary>
        /// Toggles colour mode. When on, ObColor and ObAlpha changes are applied to the selected or
        /// marker object. The button turns green with "On" or gray with "Off".
        /// </summary>
        private void ObColored_Click(object sender, EventArgs e)
        {

            IsColorMode = !IsColorMode;
            if (IsColorMode)
            {
                ObColored.BackColor = System.Drawing.Color.Green;
                ObColored.Text = "On";
            }
            else
            {
                ObColored.BackColor = System.Drawing.Color.Gray;
                ObColored.Text = "Off";
            }
        }

        /// <summary>
        /// Lets the user pick a tint. The colour is rebuilt from the button colour and ObAlpha even
        /// if the dialog is cancelled. It is applied only in colour mode, so cancelling reapplies
        /// the current colour.
        /// </summary>
        private void ObColor_Click(object sender, EventArgs e)
        {

            ColorDialog.Color = ObColor.BackColor;
            ColorDialog.FullOpen = true;
            if (ColorDialog.ShowDialog() == DialogResult.OK)
            {

                ObColor.BackColor = ColorDialog.Color;

            }
            Microsoft.Xna.Framework.Color kol;
            // FromNonPremultiplied scales RGB by alpha/255. For example, R 255, G 128, B 0 with
            // alpha 128 gives roughly (128, 64, 0, 128).
            kol = Microsoft.Xna.Framework.Color.FromNonPremultiplied(ObColor.BackColor.R, (int)ObColor.BackColor.G, (int)ObColor.BackColor.B, ObAlpha.Value);
            ObRed.Text = "R: " + ObColor.BackColor.R.ToString();
            ObGreen.Text = "G: " + ObColor.BackColor.G.ToString();
            ObBlue.Text = "B: " + ObColor.BackColor.B.ToString();
            if (IsColorMode)
            {
                try
                {
                    // Only objects in the LayerSelected state are tinted. Backgrounds and lights
                    // never get this colour.
                    if (EditorControl.SelectedType == ESceneState.LayerSelected)
                    {
                        // Only the object matching the current mode is tinted: the selection in
                        // select mode, the marker in marker mode.
                        if (EditorControl.SelectedObiect != null && MyAction == EEdtorAction.SelectedMode)
                        {

                            EditorControl.SelectedObiect.ObiectColor = kol;
                        }

                        if (EditorControl.MarkerObiect != null && MyAction == EEdtorAction.MarkerMode)
                        {

                            EditorControl.MarkerObiect.ObiectColor = kol;
                        }
                    }

                }
                catch
                {
                    // Any exception while assigning the colour is reported as the object not
                    // supporting colouring.
                    MessageBox.Show("Ten Obiekt nie posiada interfejsu IObiectColor\n Nie moze byc pokolorowany", "Błąd kolorowania", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tint with the new alpha and shows it. In colour mode it applies the tint to
        /// the mode's object, as ObColor_Click does, and refreshes the grid so the new colour is
        /// visible.
        /// </summary>
        private void ObAlpha_Scroll(object sender, EventArgs e)
        {
            Microsoft.Xna.Framework.Color kol;
            kol = Microsoft.Xna.Framework.Color.FromNonPremultiplied(ObColor.BackColor.R, (int)ObColor.BackColor.G, (int)ObColor.BackColor.B, ObAlpha.Value);
            ObAl.Text = "A: " + ObAlpha.Value.ToString();
            if (IsColorMode)
            {
                try
                {
                    if (EditorControl.SelectedType == ESceneState.LayerSelected)
                    {
                        if (EditorControl.SelectedObiect != null && MyAction == EEdtorAction.SelectedMode)
                        {

                            EditorControl.SelectedObiect.ObiectColor = kol;
                            ObiectGrid.Refresh();
                        }

                        if (EditorControl.MarkerObiect != null && MyAction == EEdtorAction.MarkerMode)
                        {

                            EditorControl.MarkerObiect.ObiectColor = kol;
                            ObiectGrid.Refresh();
                        }
                    }

                }
                catch
                {
                    MessageBox.Show("Ten Obiekt nie posiada interfejsu IObiectColor\n Nie moze byc pokolorowany", "Błąd kolorowania", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Manually refreshes the property grid, for when an object changed outside of grid edits.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ObiectGrid.Refresh();

        }

        /// <summary>
        /// Menu equivalent of button3: opens another light palette.
        /// </summary>
        private void paletaŚwiatełToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditorLights ns = new EditorLights(this);
            ns.Show(this);
        }

        /// <summary>
        /// Menu equivalent of button4: opens another object palette.
        /// </summary>
        private void paletaObiektówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObjectPalete ns = new ObjectPalete(this);
            ns.Show(this);
        }

        /// <summary>
        /// The scene holds at most one background, so the list shows zero or one name.
        /// </summary>
        public void BackGroundRefresh()
        {
            BgList.Items.Clear();
            if (EditorControl.EditedObiects.OBackground != null)
            {
                BgList.Items.Add(EditorControl.EditedObiects.OBackground.Name);
            }

        }
        /// <summary>
        /// Drops the background reference and rebuilds the list, which then comes out empty.
        /// </summary>
        public void BackGroundDelete()
        {
            if (EditorControl.EditedObiects.OBackground != null)
            {
                EditorControl.EditedObiects.OBackground = null;

            }
            BackGroundRefresh();
        }
        /// <summary>
        /// Shows the background in the grid after clearing every selection and marker and returning
        /// to select mode. SelectedObiect is not set, so the Delete key does not see this
        /// background as selected.
        /// </summary>
        public void BackGroundSelect()
        {

            if (EditorControl.EditedObiects.OBackground != null)
            {
                MyAction = EEdtorAction.SelectedMode;
                EditorControl.SelectedObiect = null;
                EditorControl.MarkerObiect = null;
                EditorControl.SelectedLigt = null;
                EditorControl.MarkerLight = null;
                ObiectGrid.SelectedObject = EditorControl.EditedObiects.OBackground;
            }

        }

        private void BgRefresh_Click(object sender, EventArgs e)
        {
            BackGroundRefresh();

        }
        /// <summary>
        /// Asks for confirmation before removing the background.
        /// </summary>
        private void BgDelete_Click(object sender, EventArgs e)
        {

            DialogResult dr = MessageBox.Show("Czy na pewno chcesz usunąć to Tylne tło?", "Usuń tło", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                BackGroundDelete();
            }
        }

        /// <summary>
        /// Selecting the list's only entry opens the background in the grid. Errors are swallowed.
        /// </summary>
        private void BgList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (BgList.SelectedItem != null)
                    BackGroundSelect();

            }
            catch
            {
            }


        }
        // particle 

        public void ParticleRefresh()
        {
            // Refills the particle list in the same index order as ScreenParticleObiects.
            // ParticleDelete and ParticleSelect use the list index as the collection index.
            PaList.Items.Clear();
            if (EditorControl.EditedObiects.ScreenParticleObiects != null)
            {
                for (int i = 0; i < EditorControl.EditedObiects.ScreenParticleObiects.Count; i++)
                {
                    try
                    {
                        // Entries that fail the IObiect cast are skipped silently.
                        PaList.Items.Add(((IObiect)EditorControl.EditedObiects.ScreenParticleObiects[i]).Name);
                    }
                    catch
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Removes the particle at the list's selected index, points the grid at a placeholder
        /// string, and rebuilds the list. With no selection only the rebuild happens.
        /// </summary>
        public void ParticleDelete()
        {

            if (EditorControl.EditedObiects.ScreenParticleObiects != null && PaList.SelectedItem != null)
            {
                EditorControl.EditedObiects.ScreenParticleObiects.RemoveAt(PaList.SelectedIndex);
                ObiectGrid.SelectedObject = "Brak Obiektu";

            }
            ParticleRefresh();
        }

        /// <summary>
        /// Opens the particle at index in the grid after clearing selections and markers. Only the
        /// upper bound is checked, so -1 throws, and the caller catches it.
        /// </summary>
        public void ParticleSelect(int index)
        {

            if (index < EditorControl.EditedObiects.ScreenParticleObiects.Count)
            {
                MyAction = EEdtorAction.SelectedMode;
                EditorControl.SelectedObiect = null;
                EditorControl.MarkerObiect = null;
                EditorControl.SelectedLigt = null;
                EditorControl.MarkerLight = null;
                ObiectGrid.SelectedObject = EditorControl.EditedObiects.ScreenParticleObiects[index];
            }
        }

        private void PaRefresh_Click(object sender, EventArgs e)
        {
            ParticleRefresh();
        }

        /// <summary>
        /// Duplicates the selected particle through ICloneable and adds the copy with
        /// EditedObiects.AddObiect, then rebuilds the list. Failures are swallowed.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                if (PaList.SelectedItem != null && PaList.SelectedIndex < EditorControl.EditedObiects.ScreenParticleObiects.Count)
                {
                    IParticleSystem st = (IParticleSystem)((ICloneable)EditorControl.EditedObiects.ScreenParticleObiects[PaList.SelectedIndex]).Clone();
                    EditorControl.EditedObiects.AddObiect((IObiect)st);
                    ParticleRefresh();
                }
            }
            catch
            {
            }

        }

        private void PaDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Czy na pewno chcesz usunąć tą particle?", "Usuń particlę", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                ParticleDelete();
            }

        }

        /// <summary>
        /// Opens the chosen particle in the grid. Exceptions from ParticleSelect are swallowed.
        /// </summary>
        private void PaList_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                if (PaList.SelectedItem != null && PaList.SelectedItem != null)
                    ParticleSelect(PaList.SelectedIndex);

            }
            catch
            {
            }


        }

        /// <summary>
        /// For a particle shown in the grid, asks its concrete type for a generated constructor
        /// string and displays it in a modal EditorMessage.
        /// </summary>
        private void PaGenerate_Click(object sender, EventArgs e)
        {

            if (ObiectGrid.SelectedObject != null)
            {
                try
                {
                    IObiect obj = (IObiect)ObiectGrid.SelectedObject;
                    string Konstruktor ="";
                    if (obj.Group == "Particle")
                    {

                        // The numeric ID picks the concrete type to cast to. IDs not listed leave
                        // Konstruktor empty, so no window opens.
                        switch (obj.ID)
                        {
                            case 7: Konstruktor = ((PointParticle)ObiectGrid.SelectedObject).GenerateConstructor(); break;
                            case 8: Konstruktor = ((ScreenParticle)ObiectGrid.SelectedObject).GenerateConstructor(); break;
                            case 9: Konstruktor = ((TimeScreenParticle)ObiectGrid.SelectedObject).GenerateConstructor(); break;
                            case 10: Konstruktor = ((TimePointParticle)ObiectGrid.SelectedObject).GenerateConstructor(); break;
                            case 145: Konstruktor = ((PointLightParticle)ObiectGrid.SelectedObject).GenerateConstructor(); break;
                            case 146: Konstruktor = ((ExplosionParticle)ObiectGrid.SelectedObject).GenerateConstructor(); break;
                        }
                        if (Konstruktor != "")
                        {
                            EditorMessage ns = new EditorMessage();
                            ns.Message.Text = Konstruktor;
                            ns.ShowDialog();
                        }

                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets Scale on the mode's object (selection in select mode, marker in marker mode) when
        /// its Group matches the active type: "Additive" for layers, "BgAdditive" for the
        /// background. Other objects ignore the control.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (EditorControl.SelectedType == ESceneState.LayerSelected)
            {
                if (EditorControl.SelectedObiect != null && MyAction == EEdtorAction.SelectedMode)
                {
                    IObiect pr = (IObiect)EditorControl.SelectedObiect;

                    if (pr.Group == "Additive")
                    {
                        IAdditive ad = (IAdditive)pr;
                        // The decimal control value is cast to float. For example, 1.5 gives Scale
                        // 1.5f.
                        ad.Scale = (float)numericUpDown1.Value;
                    }

                }
                if (MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
                {
                    IObiect pr2 = (IObiect)EditorControl.MarkerObiect;

                    if (pr2.Group == "Additive")
                    {
                        IAdditive ad = (IAdditive)pr2;
                        ad.Scale = (float)numericUpDown1.Value;
                    }

                }
            }
            else if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                if (EditorControl.SelectedObiect != null && MyAction == EEdtorAction.SelectedMode)
                {
                    IObiect pr = (IObiect)EditorControl.SelectedObiect;

                    if (pr.Group == "BgAdditive")
                    {
                        IAdditive ad = (IAdditive)pr;
                        ad.Scale = (float)numericUpDown1.Value;
                    }

                }
                if (MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
                {
                    IObiect pr2 = (IObiect)EditorControl.MarkerObiect;

                    if (pr2.Group == "BgAdditive")
                    {
                        IAdditive ad = (IAdditive)pr2;
                        ad.Scale = (float)numericUpDown1.Value;
                    }

                }
            }

        }

        /// <summary>
        /// Same routing as the scale control, but sets Rotation. The control holds degrees and
        /// stores radians. For example, 45 becomes about 0.7854.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
           
            if (EditorControl.SelectedType == ESceneState.LayerSelected)
            {
                if (EditorControl.SelectedObiect != null && MyAction == EEdtorAction.SelectedMode)
                {
                    IObiect pr = (IObiect)EditorControl.SelectedObiect;

                    if (pr.Group == "Additive")
                    {
                        IAdditive ad = (IAdditive)pr;
                        ad.Rotation = MathHelper.ToRadians((float)numericUpDown2.Value);
                    }

                }
                if (MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
                {
                    IObiect pr2 = (IObiect)EditorControl.MarkerObiect;

                    if (pr2.Group == "Additive")
                    {
                        IAdditive ad = (IAdditive)pr2;
                        ad.Rotation = MathHelper.ToRadians((float)numericUpDown2.Value);
                    }

                }
            }
            else if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                if (EditorControl.SelectedObiect != null && MyAction == EEdtorAction.SelectedMode)
                {
                    IObiect pr = (IObiect)EditorControl.SelectedObiect;

                    if (pr.Group == "BgAdditive")
                    {
                        IAdditive ad = (IAdditive)pr;
                        ad.Rotation = MathHelper.ToRadians((float)numericUpDown2.Value);
                    }

                }
                if (MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerObiect != null)
                {
                    IObiect pr2 = (IObiect)EditorControl.MarkerObiect;

                    if (pr2.Group == "BgAdditive")
                    {
                        IAdditive ad = (IAdditive)pr2;
                        ad.Rotation = MathHelper.ToRadians((float)numericUpDown2.Value);
                    }

                }
            }
        }
        // Lights add 
       public void LtRefresh()
        {

            // Lists every key of the editor texture dictionary, in the dictionary's enumeration
            // order.
            LtList.Items.Clear();
            foreach (KeyValuePair<string, Texture2D> kvp in GameServices.TextureSystem.EditorTextures)
            {

                LtList.Items.Add(kvp.Key);
            }
        }
        /// <summary>
        /// Returns the centre of the camera rectangle, where new additives are placed. For example,
        /// X 100, Y 50, Width 800, Height 600 gives (500, 350).
        /// </summary>
        Vector2 LtGetPosition()
        {
            var ActRect = Camera.CameraPosition;
            return new Vector2(ActRect.X + ActRect.Width / 2, ActRect.Y + ActRect.Height / 2);
        }
        /// <summary>
        /// Starts placing a new decoration with the given texture key and name. It builds an
        /// Additive for layers or a BgAdditive for the background, with scale 1, white tint and
        /// rotation 0, at the camera centre. The new object becomes the marker in marker mode and
        /// is shown in the grid. With lights active nothing is created.
        /// </summary>
        public void LtLoadAdditive(string _TextureKey, string _Name)
        {
            if (EditorControl.SelectedType == ESceneState.LayerSelected)
            {
                Additive add = new Additive(_TextureKey, GameServices.StaticMemory, _Name, SpriteEffects.None, 1.0f, Microsoft.Xna.Framework.Color.White, MathHelper.ToRadians(0), false);
                add.Position = LtGetPosition();
                MyAction = EEdtorAction.MarkerMode;
                EditorControl.SelectedObiect = null;
                EditorControl.SelectedLigt = null;
                EditorControl.MarkerObiect = add;
                EditorControl.MarkerLight = null;
                ObiectGrid.SelectedObject = add;
            }
            if (EditorControl.SelectedType == ESceneState.BgSelected)
            {
                // Only the background branch releases the area selection and resets the marker UI
                // before placing.
                UnsetRandom();
                SetMarkerMode(false);
                BgAdditive bad = new BgAdditive(_TextureKey, GameServices.StaticMemory, _Name, SpriteEffects.None, 1.0f, Microsoft.Xna.Framework.Color.White, MathHelper.ToRadians(0), false);
                bad.Position = LtGetPosition();
                MyAction = EEdtorAction.MarkerMode;
                EditorControl.SelectedObiect = null;
                EditorControl.SelectedLigt = null;
                EditorControl.MarkerObiect = bad;
                EditorControl.MarkerLight = null;
                ObiectGrid.SelectedObject = bad;
            }




        }
    }
}
