/*
 * Links the editor form's controls to the level being edited. The shading sliders write lumination
 * and lightness into the edited level or scene objects and into Scene, and RefreshOptions reads
 * those values back into the sliders. The toxin and gem buttons count objects by class name across
 * a level's worlds, then either store the totals or check them against the stored ones. The mini
 * map scales world coordinates down to a small bitmap, repaints solid tiles and moves the camera
 * while a mouse button is held on it. The decoration routines scan the tile grid for solid tiles
 * whose texture matches ActiveTile and whose neighbour is open, place the marker object beside
 * them and record each placement in UndoComponents.
 */
#define EUI
using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Xna.Framework;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace Cleaner
{
    public partial class Editor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the Shh slider to whichever element is being edited: the level's MyObiects or
        /// the standalone scene objects. The same value goes to Scene.Luminate so the preview
        /// follows at once. With any other edited element nothing is written, not even the label.
        /// </summary>
        public void ShaderLumination()
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                float value = this.CalculateLumination();
                EditorControl.EditedLevel.MyObiects.Lumination = value;
                Scene.Luminate = value;
                ShhValue.Text = this.Shh.Value.ToString();
            }
            else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
            {
                float value = this.CalculateLumination();
                EditorControl.EditedObiects.Lumination = value;
                Scene.Luminate = value;
                ShhValue.Text = this.Shh.Value.ToString();
            }
        }

        /// <summary>
        /// Returns the Shh slider position as a float with no scaling, so a slider at 70 gives
        /// lumination 70.0.
        /// </summary>
        public float CalculateLumination()
        {
            float ValueR = this.Shh.Value;
            return ValueR;
        }

        /// <summary>
        /// Writes the signed lightness from CalculateLightness into the edited element and into
        /// Scene.Saturate. The label shows the same sign as the stored value: with Shs at 25 and
        /// Shso ticked it reads -25.
        /// </summary>
        public void ShaderLightness()
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                float value = this.CalculateLightness();
                EditorControl.EditedLevel.MyObiects.Lightness = value;
                Scene.Saturate = value;
                if (this.Shso.Checked)
                {
                    ShsValue.Text = ((-1) * this.Shs.Value).ToString();
                }
                else
                {
                    ShsValue.Text = this.Shs.Value.ToString();
                }
            }
            else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
            {
                float value = this.CalculateLightness();
                EditorControl.EditedObiects.Lightness = value;
                Scene.Saturate = value;
                if (this.Shso.Checked)
                {
                    ShsValue.Text = ((-1) * this.Shs.Value).ToString();
                }
                else
                {
                    ShsValue.Text = this.Shs.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Combines the Shs magnitude with the Shso sign checkbox. Shs at 40 gives 40, or -40 when
        /// Shso is ticked. RefreshOptions splits a stored value back into these two controls, so
        /// both methods must keep this convention.
        /// </summary>
        public float CalculateLightness()
        {
            float ValueR = this.Shs.Value;
            if (this.Shso.Checked)
            {
                ValueR *= -1;
            }
            return ValueR;
        }

        /// <summary>
        /// Loads the stored lightness and lumination of the edited element back into the controls,
        /// the reverse of the two Shader methods. Lightness is truncated to int first, so -12.7
        /// becomes -12, which gives Shs 12 with Shso ticked. Lumination goes straight into Shh and
        /// is also truncated.
        /// </summary>
        public void RefreshOptions()
        {
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                int val = (int)EditorControl.EditedLevel.MyObiects.Lightness;
                // The slider holds only the magnitude; the sign is kept in the checkbox set below.
                this.Shs.Value = Math.Abs(val);
                this.Shh.Value = (int)EditorControl.EditedLevel.MyObiects.Lumination;
                // A negative value ticks the checkbox. A value of zero or more clears it.
                this.Shso.Checked = val < 0;
                if (this.Shso.Checked)
                {
                    ShsValue.Text = ((-1) * this.Shs.Value).ToString();
                }
                else
                {
                    ShsValue.Text = this.Shs.Value.ToString();
                }
                ShhValue.Text = this.Shh.Value.ToString();
            }
            else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
            {
                int val = (int)EditorControl.EditedObiects.Lightness;
                this.Shs.Value = Math.Abs(val);
                this.Shh.Value = (int)EditorControl.EditedObiects.Lumination;
                this.Shso.Checked = val < 0;
                if (this.Shso.Checked)
                {
                    ShsValue.Text = ((-1) * this.Shs.Value).ToString();
                }
                else
                {
                    ShsValue.Text = this.Shs.Value.ToString();
                }
                ShhValue.Text = this.Shh.Value.ToString();

            }
        }

        /// <summary>
        /// Runs CheckToxin in save mode. Any exception it throws is discarded, so the button gives
        /// no error report.
        /// </summary>
        private void LvT_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.CheckToxin();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts objects whose ClassName is "Toxin" or "ToxinSmall", looking in both the static
        /// store (flattened with GetAllObjects) and the ControlObiects list. A one-world level
        /// reads only the world at index WorldType; a two-world level adds up worlds 0 and 1. With
        /// _Save true the weighted total is stored in ToxinCount and shown. With _Save false
        /// nothing changes and the result reports whether the stored total still matches. It
        /// returns false whenever the edited element is not a level.
        /// </summary>
        private bool CheckToxin(bool _Save = true)
        {
            bool ra = false;
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                int toksBig = 0;
                int toksSmall = 0;
                if (EditorControl.EditedLevel.LevelType == ELevelType.OneWorld)
                {
                    List<IControlObiect> l = new List<IControlObiect>();
                    // Static objects live in a separate structure, so they are first copied into a
                    // flat list before their class names can be checked.
                    STOQT st = EditorControl.EditedLevel.LevelWorlds[(int)EditorControl.EditedLevel.WorldType].StaticControlObiects;
                    st.GetAllObjects(ref l);

                    #region Static object

                    for (int i = 0; i < l.Count; i++)
                    {
                        if (((IObiect)l[i]).ClassName == "Toxin")
                        {
                            toksBig++;
                        }
                        if (((IObiect)l[i]).ClassName == "ToxinSmall")
                        {
                            toksSmall++;
                        }
                    }
                    // Dynamic objects in ControlObiects are counted on top of the static ones from
                    // the list above.
                    for (int i = 0; i < EditorControl.EditedLevel.LevelWorlds[(int)EditorControl.EditedLevel.WorldType].ControlObiects.Count; i++)
                    {
                        IObiect io = (IObiect)EditorControl.EditedLevel.LevelWorlds[(int)EditorControl.EditedLevel.WorldType].ControlObiects[i];
                        if (io.ClassName == "Toxin")
                        {
                            toksBig++;
                        }
                        if (io.ClassName == "ToxinSmall")
                        {
                            toksSmall++;
                        }

                    }
                    
                    l = null;
                    #endregion
                }
                else if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                {
                    List<IControlObiect> l = new List<IControlObiect>();
                    STOQT st = EditorControl.EditedLevel.LevelWorlds[0].StaticControlObiects;
                    st.GetAllObjects(ref l);

                    #region Static object

                    for (int i = 0; i < l.Count; i++)
                    {
                        if (((IObiect)l[i]).ClassName == "Toxin")
                        {
                            toksBig++;
                        }
                        if (((IObiect)l[i]).ClassName == "ToxinSmall")
                        {
                            toksSmall++;
                        }
                    }
                    l.Clear();

                    st = EditorControl.EditedLevel.LevelWorlds[1].StaticControlObiects;
                    st.GetAllObjects(ref l);

                    for (int i = 0; i < l.Count; i++)
                    {
                        if (((IObiect)l[i]).ClassName == "Toxin")
                        {
                            toksBig++;
                        }
                        if (((IObiect)l[i]).ClassName == "ToxinSmall")
                        {
                            toksSmall++;
                        }
                    }

                  
                    #endregion

                    for (int i = 0; i < EditorControl.EditedLevel.LevelWorlds[0].ControlObiects.Count; i++)
                    {
                        IObiect io = (IObiect)EditorControl.EditedLevel.LevelWorlds[0].ControlObiects[i];
                        if (io.ClassName == "Toxin")
                        {
                            toksBig++;
                        }
                        if (io.ClassName == "ToxinSmall")
                        {
                            toksSmall++;
                        }

                    }
                    for (int i = 0; i < EditorControl.EditedLevel.LevelWorlds[1].ControlObiects.Count; i++)
                    {
                        IObiect io = (IObiect)EditorControl.EditedLevel.LevelWorlds[1].ControlObiects[i];
                        if (io.ClassName == "Toxin")
                        {
                            toksBig++;
                        }
                        if (io.ClassName == "ToxinSmall")
                        {
                            toksSmall++;
                        }

                    }
                 
                }

                // In save mode, when a level is being edited, the result is true; check mode only
                // compares.
                if (_Save)
                {
                    // Each large toxin weighs 30 and each small one 1. For example, 3 large and 7
                    // small give 3 * 30 + 7 = 97.
                    EditorControl.EditedLevel.ToxinCount = toksBig * 30 + toksSmall;
                    this.LvTr.Text = "Duże: " + toksBig.ToString();
                    this.LvTh.Text = "Małe: " + toksSmall.ToString();
                    this.label72.Text = "Suma: " + EditorControl.EditedLevel.ToxinCount.ToString();
                    ra = true;
                }
                else
                {
                    // Recomputes the weighted sum the same way as save mode, so the comparison
                    // with ToxinCount is like for like. Adding or removing a toxin after the last
                    // save makes this check return false.
                    int liczba = toksBig * 30 + toksSmall;
                    if (liczba == EditorControl.EditedLevel.ToxinCount)
                    {
                        ra = true;
                    }
                    else
                    {
                        ra = false;
                    }
                }

            }
            return ra;
        }

        /// <summary>
        /// Runs CheckGems in save mode and discards any exception.
        /// </summary>
        private void LvG_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.CheckGems();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts objects whose ClassName is "Gem" in the static and dynamic stores, then stores or
        /// checks the count as MedalPointsCount. It mirrors CheckToxin but applies no weighting.
        /// For a one-world level it reads MyObiects rather than LevelWorlds[WorldType]; a two-world
        /// level adds up worlds 0 and 1. Level types other than these two count zero.
        /// </summary>
        private bool CheckGems(bool _Save = true)
        {
            bool ra = false;
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                int gemsBig = 0;
                if (EditorControl.EditedLevel.LevelType == ELevelType.OneWorld)
                {   
                    List<IControlObiect> l = new List<IControlObiect>();
                    STOQT st = EditorControl.EditedLevel.MyObiects.StaticControlObiects;
                    st.GetAllObjects(ref l);

                    #region Static object

                    for (int i = 0; i < l.Count; i++)
                    {
                        if (((IObiect)l[i]).ClassName == "Gem")
                        {
                            gemsBig++;
                        }      
                    }
                    for (int i = 0; i < EditorControl.EditedLevel.MyObiects.ControlObiects.Count; i++)
                    {
                        IObiect io = (IObiect)EditorControl.EditedLevel.MyObiects.ControlObiects[i];
                        if (io.ClassName == "Gem")
                        {
                            gemsBig++;
                        }
   
                    }
                    l = null;
                    #endregion
                }
                else if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                {
                    List<IControlObiect> l = new List<IControlObiect>();
                    STOQT st = EditorControl.EditedLevel.LevelWorlds[0].StaticControlObiects;
                    st.GetAllObjects(ref l);

                    #region Static object

                    for (int i = 0; i < l.Count; i++)
                    {
                        if (((IObiect)l[i]).ClassName == "Gem")
                        {
                            gemsBig++;
                        }
                    }

                    for (int i = 0; i < EditorControl.EditedLevel.LevelWorlds[0].ControlObiects.Count; i++)
                    {
                        IObiect io = (IObiect)EditorControl.EditedLevel.LevelWorlds[0].ControlObiects[i];
                        if (io.ClassName == "Gem")
                        {
                            gemsBig++;
                        }
                    }

                    l.Clear();
                    st = EditorControl.EditedLevel.LevelWorlds[1].StaticControlObiects;
                    st.GetAllObjects(ref l);

                    for (int i = 0; i < l.Count; i++)
                    {
                        if (((IObiect)l[i]).ClassName == "Gem")
                        {
                            gemsBig++;
                        }
                    }

                    for (int i = 0; i < EditorControl.EditedLevel.LevelWorlds[1].ControlObiects.Count; i++)
                    {
                        IObiect io = (IObiect)EditorControl.EditedLevel.LevelWorlds[1].ControlObiects[i];
                        if (io.ClassName == "Gem")
                        {
                            gemsBig++;
                        }
                    }

                  
                    #endregion
                }

                if (_Save)
                {
                    // Each gem counts as one point, so 12 gems anywhere in the level give
                    // MedalPointsCount 12.
                    EditorControl.EditedLevel.MedalPointsCount = gemsBig;
                    this.LvGr.Text = gemsBig.ToString();
                    ra = true;
                }
                else
                {

                    int liczba = gemsBig;
                    if (liczba == EditorControl.EditedLevel.MedalPointsCount)
                    {
                        ra = true;
                    }
                    else
                    {
                        ra = false;
                    }
                }
            }
            return ra;
        }

        private void button14_Click(object sender, System.EventArgs e)
        {

        }

        private void button15_Click(object sender, System.EventArgs e)
        {
            Microsoft.Xna.Framework.Curve c = new Microsoft.Xna.Framework.Curve();
            c.ComputeTangents(CurveTangent.Smooth);
            float r = c.Evaluate(0.3f);
            this.label71.Text = r.ToString();
        }

        private void CaculateBars()
        {
            try
            {
                SceneCamera cam = EditorControl.EditedLevel.MyCamera;
                bool worldEnabled = cam.isWorldEnabled;
            }
            catch { }
        }

        private void CaculateBarsRefresh()
        {
            try
            {
                SceneCamera cam = Camera.CurrentCamera;
                bool worldEnabled = cam.isWorldEnabled;
            }
            catch { }
        }

        private void V1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {

        }

        private void H1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {

        }

        private void V1_LocationChanged(object sender, System.EventArgs e)
        {

        }

        private void AutoMode_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Derives the scale between world and mini map from the camera, then redraws the whole
        /// map. MPMaxX is world units per mini map pixel: a 6400-wide world on a 200-pixel map
        /// gives 32. The camera frame on the map is the camera width divided by that factor, so a
        /// 1280-wide camera becomes 40 pixels. CalculateMiniMapPosition, MiniMapRefresh and the
        /// mouse handlers all divide or multiply by these fields, so this must run before them.
        /// </summary>
        public void CalculateMiniMap()
        {
            // wszystkie info levela: wymiary fleszki miniMapy, przeliczniki, stosunki
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                if (EditorControl.EditedLevel != null)
                {
                    SceneCamera cam = EditorControl.EditedLevel.MyCamera;
                    this.MPMaxX = cam.World.Width / this.MiniMap.Width;
                    this.MPMaxY = cam.World.Height / this.MiniMap.Height;
                    this.MPCameraWidth = cam.CameraWidth / this.MPMaxX;
                    this.MPCameraHeight = cam.CameraHeight / this.MPMaxY;

                    // Subtracting the frame width gives the furthest left edge at which the whole
                    // frame still fits; in the example above that is 200 - 40 = 160.
                    this.MPRangeX = this.MiniMap.Width - cam.CameraWidth / this.MPMaxX;
                    this.MPRangeY = this.MiniMap.Height - cam.CameraHeight / this.MPMaxY;

                    // Size of one tile cell on the map, rounded up so neighbouring cells leave no
                    // gap: 200 pixels over 64 columns is 3.125, drawn as 4. Only the level branch
                    // sets these; the other branch keeps the previous values.
                    this.MPUnitX = (int)Math.Ceiling(this.MiniMap.Width / (float)EditorControl.EditedLevel.MyObiects.UnitX);
                    this.MPUnitY = (int)Math.Ceiling(this.MiniMap.Height / (float)EditorControl.EditedLevel.MyObiects.UnitY);
                }
            }
            else if (Camera.CurrentCamera != null)
            {
                // Outside level editing the current camera supplies the sizes. No tile cell size
                // is needed then, because tiles are drawn only for a level.
                SceneCamera cam = Camera.CurrentCamera;
                this.MPMaxX = cam.World.Width / this.MiniMap.Width;
                this.MPMaxY = cam.World.Height / this.MiniMap.Height;
                this.MPCameraWidth = cam.CameraWidth / this.MPMaxX;
                this.MPCameraHeight = cam.CameraHeight / this.MPMaxY;

                this.MPRangeX = this.MiniMap.Width - cam.CameraWidth / this.MPMaxX;
                this.MPRangeY = this.MiniMap.Height - cam.CameraHeight / this.MPMaxY;
            }
            // Runs in every case, so the bitmap is cleared even when nothing above was recomputed.
            this.DrawFullMiniMap();
        }

        /// <summary>
        /// Converts the camera's world position into the frame's top-left pixel on the map and
        /// clamps it to the range 0 to MPRange. With factor 32, a camera at x 5440 maps to 170,
        /// which is clamped to an MPRangeX of 160 so the frame stays inside the map. It divides by
        /// MPMaxX, so CalculateMiniMap must have run first.
        /// </summary>
        public void CalculateMiniMapPosition()
        {
            Microsoft.Xna.Framework.Vector2 cp = Camera.World;
            this.MPPositionX = (int)(cp.X / this.MPMaxX);
            this.MPPositionY = (int)(cp.Y / this.MPMaxY);

            if (this.MPPositionX < 0)
            {
                this.MPPositionX = 0;
            }
            if (this.MPPositionX > this.MPRangeX)
            {
                this.MPPositionX = this.MPRangeX;
            }
            if (this.MPPositionY < 0)
            {
                this.MPPositionY = 0;
            }
            if (this.MPPositionY > this.MPRangeY)
            {
                this.MPPositionY = this.MPRangeY;
            }
        }

        /// <summary>
        /// Repaints the whole map: a white background, then a black cell for each existing tile
        /// whose collision is not Passable. A cell's position is the tile's world offset divided by
        /// the scale factor; with 32-pixel tiles and factor 32, column 10 lands at pixel 10. Any
        /// exception is swallowed, leaving whatever was drawn so far.
        /// </summary>
        public void DrawFullMiniMap()
        {
            try
            {
                this.MPGraphic1.Clear(System.Drawing.Color.White);
                if (EditorControl.EditedElement == EEditedElement.Level && EditorControl.EditedLevel != null)
                {
                    this.MPGraphic1.Clear(System.Drawing.Color.White);
                    System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black);

                    SceneObiects so = EditorControl.EditedLevel.MyObiects;
                    for (int i = 0; i < so.UnitX; i++)
                    {
                        for (int j = 0; j < so.UnitY; j++)
                        {
                            if (so.TileObiects[i, j] != null)
                            {
                                if (so.TileObiects[i, j].Collision != ECollisionType.Passable)
                                {
                                    // Cells are MPUnitX by MPUnitY pixels, the rounded-up tile
                                    // size from CalculateMiniMap.
                                    this.MPGraphic1.FillRectangle(p.Brush, i * AbTile.Width / this.MPMaxX, j * AbTile.Height / this.MPMaxY, this.MPUnitX, this.MPUnitY);
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Partial repaint around the editor mouse, instead of a full DrawFullMiniMap pass. It
        /// paints both colours, black for solid and white for passable, so a cell is corrected
        /// whether a tile there was added or removed. Any exception is swallowed, which ends the
        /// repaint where it occurred.
        /// </summary>
        public void MiniMapRefresh()
        {
            try
            {
                if (EditorControl.EditedElement == EEditedElement.Level && EditorControl.EditedLevel != null)
                {
                    System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black);
                    System.Drawing.Pen p2 = new System.Drawing.Pen(System.Drawing.Color.White);

                    // Tile index under the mouse. A virtual x of 330 with 32-pixel tiles is column
                    // 10, so columns 5 to 14 are repainted, and rows work the same way.
                    int iix = (int)(GameMouse.VirtualPosition.X / AbTile.Width);
                    int iiy = (int)(GameMouse.VirtualPosition.Y / AbTile.Height);
                    SceneObiects so = EditorControl.EditedLevel.MyObiects;
                    for (int i = iix - 5; i < iix + 5; i++)
                    {
                        for (int j = iiy - 5; j < iiy + 5; j++)
                        {
                            Tile t = so.GetTile(i, j);
                            if (t.Collision != ECollisionType.Passable)
                            {
                                this.MPGraphic1.FillRectangle(p.Brush, i * AbTile.Width / this.MPMaxX, j * AbTile.Height / this.MPMaxY, this.MPUnitX, this.MPUnitY);
                            }
                            else
                            {
                                this.MPGraphic1.FillRectangle(p2.Brush, i * AbTile.Width / this.MPMaxX, j * AbTile.Height / this.MPMaxY, this.MPUnitX, this.MPUnitY);
                            }
                        }
                    }
                }
            }
            catch
            { }
        }



        /// <summary>
        /// Starts a drag. The clicked map pixel times the scale factor becomes the camera position,
        /// so clicking (50, 20) with factor 32 moves the camera to (1600, 640). MPLPM stays set
        /// until MiniMap_MouseUp, so MiniMap_MouseMove keeps following the pointer.
        /// </summary>
        private void MiniMap_MouseDown(object sender, MouseEventArgs e)
        {
            this.MPLPM = true;
            Camera.EditorSetPosition(new Vector2((float)e.X * this.MPMaxX, (float)e.Y * this.MPMaxY));
        }

        private void MiniMap_MouseUp(object sender, MouseEventArgs e)
        {
            this.MPLPM = false;
        }

        /// <summary>
        /// Moves the camera only while the button pressed in MiniMap_MouseDown is still held; plain
        /// hovering does nothing.
        /// </summary>
        private void MiniMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.MPLPM)
            {
                Camera.EditorSetPosition(new Vector2((float)e.X * this.MPMaxX, (float)e.Y * this.MPMaxY));
            }
        }

        private void MPCalc_Click(object sender, System.EventArgs e)
        {

        }

        #region eksperymentalne algorytmy przeciwwodzą killer edytor

        /// <summary>
        /// Runs one automatic decoration pass chosen by MrMode. Each ticked mode option (OpSl,
        /// OpOb, OpSt) asks for confirmation, and answering No to any of them cancels the pass. A
        /// layer must be selected, a marker object set and the editor in MarkerMode; otherwise the
        /// button does nothing and shows no message.
        /// </summary>
        private void button16_Click(object sender, System.EventArgs e)
        {
            if (EditorControl.EditedElement != EEditedElement.Level)
            {
                return;
            }
            bool execute = true;
            if (this.OpSl.Checked)
            {
                DialogResult dia = System.Windows.Forms.MessageBox.Show("Wybrano Tryb SELEKTYWNY kontynułować? ", "Komunikat", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dia == DialogResult.No)
                {
                    execute = false;
                }
            }
            if (this.OpOb.Checked)
            {
                DialogResult dia = System.Windows.Forms.MessageBox.Show("Wybrano Tryb OBSZAROWY kontynułować? ", "Komunikat", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dia == DialogResult.No)
                {
                    execute = false;
                }
            }
            if (this.OpSt.Checked)
            {
                DialogResult dia = System.Windows.Forms.MessageBox.Show("Wybrano Tryb DOMYSLNY kontynułować? ", "Komunikat", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dia == DialogResult.No)
                {
                    execute = false;
                }
            }
            // The prompts above appear before this condition is checked, so a user can confirm and
            // still see nothing happen when no marker is set.
            if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null && this.MyAction == EEdtorAction.MarkerMode)
            {
                if (execute)
                {
                    if (EditorControl.EditedElement == EEditedElement.Level)
                    {
                        // Each Draw routine overwrites AcMode for its own placements. The current
                        // mode is saved here and restored after the switch, so the user's setting
                        // survives the pass.
                        EAcMode acm = this.AcMode;
                        // Index 0 runs DrawGrassUp, 1 DrawGrassAdditive, 2 DrawLeftAdditive, 3
                        // DrawRightAdditive, 4 DrawDownAdditive, 5 DrawLeftEnd and 6 DrawRightEnd;
                        // any other index leaves the level unchanged. UndoComponents is emptied
                        // first, so afterwards it holds only what this pass added.
                        switch (this.MrMode.SelectedIndex)
                        {
                            case 0:
                                this.UndoComponents.Clear();
                                this.DrawGrassUp();
                                break;
                            case 1:
                                this.UndoComponents.Clear();
                                this.DrawGrassAdditive();
                                break;
                            case 2:
                                this.UndoComponents.Clear();
                                this.DrawLeftAdditive();
                                break;
                            case 3:
                                this.UndoComponents.Clear();
                                this.DrawRightAdditive();
                                break;
                            case 4:
                                this.UndoComponents.Clear();
                                this.DrawDownAdditive();
                                break;
                            case 5:
                                this.UndoComponents.Clear();
                                this.DrawLeftEnd();
                                break;
                            case 6:
                                this.UndoComponents.Clear();
                                this.DrawRightEnd();
                                break;
                        }
                        this.AcMode = acm;
                    }
                }
            }
        }

        /// <summary>
        /// After a yes/no confirmation, adds a clone of the marker tile at the position of every
        /// tile that is neither Passable nor Wall and passes CheckTile. The marker must implement
        /// an interface named ITile, which is looked up by name through reflection; otherwise a
        /// message is shown. A single message box covers a missing layer selection, marker or
        /// marker mode, and editing something other than a level.
        /// </summary>
        private void button40_Click(object sender, System.EventArgs e)
        {
            if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null && this.MyAction == EEdtorAction.MarkerMode && EditorControl.EditedElement == EEditedElement.Level)
            {
                Type interfaceList = EditorControl.MarkerObiect.GetType();
                if (interfaceList.GetInterface("ITile") != null)
                {

                    DialogResult dia = System.Windows.Forms.MessageBox.Show("Na pewno chcesz zamienić Tile?","Komunikat",System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (dia == DialogResult.Yes)
                    {
                         SceneObiects so = EditorControl.EditedLevel.MyObiects;
                         for (int j = 0; j < so.UnitY; j++)
                         {
                             for (int i = 0; i < so.UnitX; i++)
                             {
                                    Tile t = so.GetTile(i, j);

                                    if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                                    {
                                        // Cloning gives each placement its own object. Setting
                                        // Position on the marker itself would only move one shared
                                        // instance.
                                        Tile p = ((Tile)((ICloneable)EditorControl.MarkerObiect).Clone());
                                        p.Position = t.Position;
                                        EditorControl.EditedLevel.MyObiects.AddObiect(p);
                                    }
                             }
                         }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Markowany obiekt nie jest TILEM!", "Komunikat", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Wystapił błąd:\n - Brak zaznaczonego Layer \n - Brak obiektu Marker \n - Edytowane są obiekty a nie level", "Komunikat", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Places the marker to the right of each matching solid tile whose right neighbour is
        /// Passable or Wall, at column i + 1 in the same row, with AcMode OYCenter. With 32-pixel
        /// tiles, a tile at column 4, row 7 gets the object at (160, 224). Each component reported
        /// in LastComponent is added to UndoComponents so the pass can be undone.
        /// </summary>
        public void DrawRightAdditive()
        {
            SceneObiects so = EditorControl.EditedLevel.MyObiects;
            this.AcMode = EAcMode.OYCenter;
            for (int j = 0; j < so.UnitY; j++)
            {
                for (int i = 0; i < so.UnitX; i++)
                {
                    Tile t = so.GetTile(i, j);

                    // Solid here means any collision other than Passable and Wall. Wall tiles
                    // therefore count as open: they are never decorated themselves, and they allow
                    // decoration next to them.
                    if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                    {
                        Tile b = so.GetTile(i + 1, j);
                        if (b.Collision == ECollisionType.Passable || b.Collision == ECollisionType.Wall)
                        {
                            this.AddMarkerObiect((i + 1) * AbTile.Width, j * AbTile.Height, false);
                            if (this.LastComponent != null)
                            {
                                this.UndoComponents.Add(this.LastComponent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of DrawRightAdditive that looks at the left neighbour. Unlike the right-hand
        /// version, the object is placed at the solid tile's own column i, not at i - 1.
        /// </summary>
        public void DrawLeftAdditive()
        {
            SceneObiects so = EditorControl.EditedLevel.MyObiects;
            this.AcMode = EAcMode.OYCenter;
            for (int j = 0; j < so.UnitY; j++)
            {
                for (int i = 0; i < so.UnitX; i++)
                {
                    Tile t = so.GetTile(i, j);

                    if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                    {
                        Tile b = so.GetTile(i - 1, j);
                        if (b.Collision == ECollisionType.Passable || b.Collision == ECollisionType.Wall)
                        {
                            this.AddMarkerObiect((i) * AbTile.Width, j * AbTile.Height, false);
                            if (this.LastComponent != null)
                            {
                                this.UndoComponents.Add(this.LastComponent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks at the tile below, in row j + 1 (row indices grow with y), and when it is open
        /// places the marker in that row, with AcMode OXcenter.
        /// </summary>
        public void DrawDownAdditive()
        {
            SceneObiects so = EditorControl.EditedLevel.MyObiects;
            this.AcMode = EAcMode.OXcenter;
            for (int j = 0; j < so.UnitY; j++)
            {
                for (int i = 0; i < so.UnitX; i++)
                {
                    Tile t = so.GetTile(i, j);

                    if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                    {
                        Tile b = so.GetTile(i, j + 1);
                        if (b.Collision == ECollisionType.Passable || b.Collision == ECollisionType.Wall)
                        {
                            this.AddMarkerObiect((i) * AbTile.Width, (j + 1) * AbTile.Height, false);
                            if (this.LastComponent != null)
                            {
                                this.UndoComponents.Add(this.LastComponent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds top surfaces: a matching solid tile whose upper neighbour in row j - 1 is open.
        /// The marker goes on the tile's own cell with AcMode Left. Row 0 is skipped because it has
        /// no row above.
        /// </summary>
        public void DrawGrassAdditive()//dodaj trawę nad tile
        {
            SceneObiects so = EditorControl.EditedLevel.MyObiects;
            this.AcMode = EAcMode.Left;
            for (int j = 0; j < so.UnitY; j++)
            {
                for (int i = 0; i < so.UnitX; i++)
                {
                    if (j != 0)
                    {
                        Tile t = so.GetTile(i, j);
                        if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                        {
                            Tile b = so.GetTile(i, j - 1);
                            if (b.Collision == ECollisionType.Passable || b.Collision == ECollisionType.Wall)
                            {
                                this.AddMarkerObiect((i) * AbTile.Width, j * AbTile.Height, false);
                                if (this.LastComponent != null)
                                {
                                    this.UndoComponents.Add(this.LastComponent);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same surface test as DrawGrassAdditive, but the marker goes into the open cell
        /// above, at row j - 1, with AcMode LeftBotton. Skipping row 0 keeps that row index from
        /// going negative. For a tile at column 3, row 5 with 32-pixel tiles, the object is placed
        /// at (96, 128).
        /// </summary>
        public void DrawGrassUp()//zrób górną warstwę trawy
        {
            SceneObiects so = EditorControl.EditedLevel.MyObiects;
            this.AcMode = EAcMode.LeftBotton;
            for (int j = 0; j < so.UnitY; j++)
            {
                for (int i = 0; i < so.UnitX; i++)
                {
                    if (j != 0)
                    {
                        Tile t = so.GetTile(i, j);
                        if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                        {
                            Tile b = so.GetTile(i, j - 1);
                            if (b.Collision == ECollisionType.Passable || b.Collision == ECollisionType.Wall)
                            {
                                this.AddMarkerObiect((i) * AbTile.Width, (j - 1) * AbTile.Height, false);
                                if (this.LastComponent != null)
                                {
                                    this.UndoComponents.Add(this.LastComponent);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decorates the left end of a surface, considering only tiles with an open cell above. If
        /// the left neighbour is open, the marker goes there at column i - 1 on the same row, with
        /// AcMode Right. If the left neighbour is solid and the cell above it, (i - 1, j - 1), is
        /// solid too, the surface ends against a higher step, and the marker is again placed at
        /// column i - 1. A surface that continues flat to the left (left solid, upper-left open)
        /// gets nothing.
        /// </summary>
        public void DrawLeftEnd()//dodaje lewe wykończenia
        {
            SceneObiects so = EditorControl.EditedLevel.MyObiects;
            this.AcMode = EAcMode.Right;
            for (int j = 0; j < so.UnitY; j++)
            {
                for (int i = 0; i < so.UnitX; i++)
                {
                    if (j != 0)
                    {
                        Tile t = so.GetTile(i, j);
                        if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                        {
                            Tile l = so.GetTile(i - 1, j);
                            Tile b = so.GetTile(i, j - 1);
                            Tile lu = so.GetTile(i - 1, j - 1);
                            if (b.Collision == ECollisionType.Passable || b.Collision == ECollisionType.Wall)
                            {
                                if (l.Collision == ECollisionType.Passable || l.Collision == ECollisionType.Wall)
                                {
                                    this.AddMarkerObiect((i - 1) * AbTile.Width, (j) * AbTile.Height, false);
                                    if (this.LastComponent != null)
                                    {
                                        this.UndoComponents.Add(this.LastComponent);
                                    }
                                }
                                else
                                {
                                    if (lu.Collision != ECollisionType.Passable && lu.Collision != ECollisionType.Wall)
                                    {
                                        this.AddMarkerObiect((i - 1) * AbTile.Width, (j) * AbTile.Height, false);
                                        if (this.LastComponent != null)
                                        {
                                            this.UndoComponents.Add(this.LastComponent);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Mirror of DrawLeftEnd on the right side, with AcMode Left. It places at column i + 1
        /// when the right neighbour is open, or when that neighbour is solid and the cell at (i +
        /// 1, j - 1) held in lu is solid as well.
        /// </summary>
        public void DrawRightEnd()//dodaje prawe wykończenia
        {
            SceneObiects so = EditorControl.EditedLevel.MyObiects;
            this.AcMode = EAcMode.Left;
            for (int j = 0; j < so.UnitY; j++)
            {
                for (int i = 0; i < so.UnitX; i++)
                {
                    if (j != 0)
                    {
                        Tile t = so.GetTile(i, j);
                        if (t.Collision != ECollisionType.Passable && t.Collision != ECollisionType.Wall && this.CheckTile(t))
                        {
                            Tile r = so.GetTile(i + 1, j);
                            Tile b = so.GetTile(i, j - 1);
                            Tile lu = so.GetTile(i + 1, j - 1);
                            if (b.Collision == ECollisionType.Passable || b.Collision == ECollisionType.Wall)
                            {
                                if (r.Collision == ECollisionType.Passable || r.Collision == ECollisionType.Wall)
                                {
                                    this.AddMarkerObiect((i + 1) * AbTile.Width, (j) * AbTile.Height, false);
                                    if (this.LastComponent != null)
                                    {
                                        this.UndoComponents.Add(this.LastComponent);
                                    }
                                }
                                else
                                {
                                    if (lu.Collision != ECollisionType.Passable && lu.Collision != ECollisionType.Wall)
                                    {
                                        this.AddMarkerObiect((i + 1) * AbTile.Width, (j) * AbTile.Height, false);
                                        if (this.LastComponent != null)                                    
                                        {
                                            this.UndoComponents.Add(this.LastComponent);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }
        #endregion

        /// <summary>
        /// Decides whether a tile is a decoration target. The texture key loses its last character
        /// before being compared with ActiveTile.Text, so a key "rock2" matches the text "rock";
        /// GetTileTexture trims the same way. Selective mode also requires the tile's rectangle to
        /// intersect at least one entry of SelectedTile, and area mode requires it to intersect
        /// SelectedArea; with both ticked, both must hold. A key of zero length makes Remove throw.
        /// </summary>
        public bool CheckTile(Tile t)
        {
            bool matches = false;
            string texname = t.MyTexture.Key;
            texname = texname.Remove(texname.Length - 1);
            if (this.ActiveTile.Text == texname)
            {
                matches = true;
            }

            if (OpSl.Checked)
            {
                if (matches)
                {
                    bool b = false;
                    for (int i = 0; i < this.SelectedTile.Count; i++)
                    {
                        Microsoft.Xna.Framework.Rectangle r = t.RectArea;
                        if(r.Intersects(this.SelectedTile[i].RectArea))
                        {
                            b = true;
                        }
                    }
                    matches = b;
                }
            }
            if (OpOb.Checked)
            {
                if (matches)
                {
                    bool b = false;
                    if (t.RectArea.Intersects(this.SelectedArea))
                    {
                        b = true;
                    }
                    matches = b;
                }
            }
            return matches;
        }

        private void GetTexture_Click(object sender, System.EventArgs e)
        {
            this.GetTileTexture();
        }

        /// <summary>
        /// Fills ActiveTile with the trimmed texture key of the tile selected in the property grid,
        /// the value CheckTile compares against. A selection that is not a tile, no selection, or
        /// any exception puts a message into ActiveTile instead.
        /// </summary>
        public void GetTileTexture()
        {
            try
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected && this.ObiectGrid.SelectedObject != null)
                {
                    IObiect io = (IObiect)this.ObiectGrid.SelectedObject;
                    if (io.ClassName == "Tile")
                    {
                        string texname = ((Tile)io).MyTexture.Key;
                        texname = texname.Remove(texname.Length - 1);
                        ActiveTile.Text = texname;
                    }
                    else
                    {
                        ActiveTile.Text = "To nie tile";
                    }
                }
                else
                {
                    ActiveTile.Text = "Brak obiektu / Nie layer Selected";
                }
            }
            catch
            {
                ActiveTile.Text = "Brak obiektu / Nie layer Selected";
            }

        }

        /// <summary>
        /// Stores the object selected in the property grid as BGTileComponent when the background
        /// is selected and no editor action is active. default(EEdtorAction) is the enum's zero
        /// value. Otherwise the stored component is cleared and PTile shows "None".
        /// </summary>
        private void button17_Click(object sender, System.EventArgs e)
        {
            if (EditorControl.SelectedType == ESceneState.BgSelected && this.MyAction == default(EEdtorAction) && this.ObiectGrid.SelectedObject != null)
            {
                try
                {
                    this.BGTileComponent = (IDrawAbleComponent)this.ObiectGrid.SelectedObject;
                }
                catch 
                {
                    this.PTile.Text = "None";
                    this.BGTileComponent = null;
                }
                this.PTile.Text = "Tile zaladowane";
            }
            else
            {
                this.PTile.Text = "None";
                this.BGTileComponent = null;
            }
        }

        private void button18_Click(object sender, System.EventArgs e)
        {
            if (EditorControl.SelectedType == ESceneState.BgSelected && EditorControl.MarkerObiect != null &&  this.MyAction == EEdtorAction.MarkerMode)
            {

            }
        }

        /// <summary>
        /// Lets the user pick the light colour, then builds an XNA colour from it, taking alpha
        /// from BoAlphal. FromNonPremultiplied multiplies RGB by alpha, so red 200 with alpha 128
        /// is stored as about 100. The colour is rebuilt and applied even if the dialog is
        /// cancelled, using the swatch's current colour. It is written to the selection only when
        /// its Group is "Particle" and its ID is 145, and any exception is ignored.
        /// </summary>
        private void BoColorl_Click(object sender, System.EventArgs e)
        {
            this.ColorDialog.Color = this.BoColorl.BackColor;
            this.ColorDialog.FullOpen = true;
            if (this.ColorDialog.ShowDialog() == DialogResult.OK)
            {
                this.BoColorl.BackColor = this.ColorDialog.Color;
            }
            Microsoft.Xna.Framework.Color c = Microsoft.Xna.Framework.Color.FromNonPremultiplied(this.BoColorl.BackColor.R, this.BoColorl.BackColor.G, this.BoColorl.BackColor.B, this.BoAlphal.Value);
            this.BoRl.Text = "R: " + this.BoColorl.BackColor.R.ToString();
            this.BoGl.Text = "G: " + this.BoColorl.BackColor.G.ToString();
            this.BoBl.Text = "B: " + this.BoColorl.BackColor.B.ToString();
            try
            {
                if (this.ObiectGrid.SelectedObject != null)
                {
                    IObiect io = (IObiect)this.ObiectGrid.SelectedObject;
                    if (io.Group == "Particle")
                    {
                        if (io.ID == 145)
                        {
                            ((PointLightParticle)this.ObiectGrid.SelectedObject).LightColor = c;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same colour update as BoColorl_Click, driven by the alpha slider, with RGB taken from
        /// the swatch. Alpha 0 therefore makes the stored colour fully black and transparent.
        /// </summary>
        private void BoAlphal_Scroll(object sender, System.EventArgs e)
        {
            Microsoft.Xna.Framework.Color c = Microsoft.Xna.Framework.Color.FromNonPremultiplied(this.BoColorl.BackColor.R, this.BoColorl.BackColor.G, this.BoColorl.BackColor.B, this.BoAlphal.Value);
            this.BoAl.Text = "A: " + this.BoAlphal.Value.ToString();
            try
            {
                if (this.ObiectGrid.SelectedObject != null)
                {
                    IObiect io = (IObiect)this.ObiectGrid.SelectedObject;
                    if (io.Group == "Particle")
                    {                       
                        if (io.ID == 145)
                        {
                            ((PointLightParticle)this.ObiectGrid.SelectedObject).LightColor = c;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the edited level to a .lvl file through GameSerializer. Saving is refused with a
        /// message unless a level is being edited and EditedObiects has an OBackground. The
        /// background check reads EditedObiects, while the object serialized is EditedLevel.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditorControl.EditedObiects.OBackground != null && EditorControl.EditedLevel != null && EditorControl.EditedElement == EEditedElement.Level)
            {
                this.SaveDialog.Filter = "Pliki levelu: (*.lvl)|*.lvl";
                this.SaveDialog.FilterIndex = 1;
                // RestoreDirectory puts the process working directory back after the dialog
                // closes, so relative paths used elsewhere are not affected by the folder the user
                // browsed to.
                this.SaveDialog.RestoreDirectory = true;
                if (this.SaveDialog.ShowDialog() == DialogResult.OK)
                {
                    GameSerializer.Serialize<Level>(this.SaveDialog.FileName, EditorControl.EditedLevel);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Aby zapisać obiekty musisz utworzyć tylne tlo!", "Brak tylnego tła", MessageBoxButtons.OK);
            }
        }
    }
}
