/*
 * Runs a light-editing panel for an Editor. Clicking an entry in the texture list builds a new
 * Light at the camera centre and installs it as EditorControl.MarkerLight in marker mode. The
 * swatch, sliders and colour dialog then push colour, alpha, scale and rotation to the selected or
 * marker light. With Znw checked, colour and alpha go instead to every light of the edited level
 * or scene objects, or to PickerList when GranBox is checked. PickerList is filled only by
 * ButPicker_Click, so a pick with GranBox checked must come before those filtered edits. The
 * handlers share the editor-wide state held in EditorControl: SelectedType, SelectedLigt,
 * MarkerLight and EditedElement.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class EditorLights : Form
    {
        /// <summary>
        /// Editor whose action mode, marker mode and ObiectGrid this panel drives; only the two
        /// constructors that take an Editor set it.
        /// </summary>
        public Editor CurrentEditor;
        /// <summary>
        /// Chooses which creation method LightList_MouseUp calls with the clicked text; it holds
        /// the same strings as TypeSelector's items.
        /// </summary>
        public string CurrentLightGroup;
        /// <summary>
        /// Scale given to new lights and to scale edits, equal to LightScale.Value / 100, so the
        /// slider's 1..2500 range maps to 0.01..25; 1.0 matches the designer value 100.
        /// </summary>
        public float MyScale = 1.0f;
        /// <summary>
        /// Mirrors checkBox1's checked state.
        /// </summary>
        public bool FormDock;

        /// <summary>
        /// RGB of the light last sampled by ButPicker_Click, used as the reference for the
        /// similarity test.
        /// </summary>
        private System.Drawing.Color KolorPicker = System.Drawing.Color.White;
        /// <summary>
        /// Lights whose RGB lies within the GranVal limit of KolorPicker. Colour and alpha edits
        /// use it instead of all lights when GranBox is checked. It persists between edits and is
        /// replaced only by the next pick.
        /// </summary>
        private List<ILight> PickerList = new List<ILight>();

        /// <summary>
        /// Floating tool-window variant, starting in the normal-light group with the list already
        /// filled.
        /// </summary>
        public EditorLights(Editor _Editor)
        {
            InitializeComponent();
            CurrentEditor = _Editor;
            CurrentLightGroup = "Swiatla Normalne";
            LoadNormalLight();
            FormBorderStyle = FormBorderStyle.FixedToolWindow;

        }

     

        /// <summary>
        /// Variant that fills its parent; the _Special value is never read and only selects this
        /// overload.
        /// </summary>
        public EditorLights(Editor _Editor,bool _Special)
        {
            InitializeComponent();
            CurrentEditor = _Editor;
            CurrentLightGroup = "Swiatla Normalne";
            LoadNormalLight();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Builds the controls only, leaving CurrentEditor null and the list empty.
        /// </summary>
        public EditorLights()
        { 
            InitializeComponent();
        }

        #region ListViewFunctions
        /// <summary>
        /// The bitmap is stored in MyImages under _Name, and the item uses that same name as its
        /// image key, so the display name is also the lookup key.
        /// </summary>
        public void AddListViewItem(ListView _List, string _Name, string _Texture)
        {
            MyImages.Images.Add(_Name, Conventer.GetBitmap(_Texture));
            ListViewItem Item = new ListViewItem(_Name, _Name);
            _List.Items.Add(Item);
        }

        /// <summary>
        /// ListView.Clear also removes the columns, so one hidden-header column is re-added at the
        /// list width minus 10. MyImages is emptied as well, because it is the list's image source.
        /// </summary>
        public void ClearList(ListView _List)
        {
            _List.Clear();
            _List.View = View.Details;
            _List.Columns.Add("Name");
            _List.Columns[0].Width = _List.Width - 10;
            _List.HeaderStyle = ColumnHeaderStyle.None;
            MyImages.Images.Clear();
        }

        #endregion
        
        /// <summary>
        /// These display names must match the case labels in CrateNormalLight exactly, because the
        /// clicked item text chooses the texture there.
        /// </summary>
        public void LoadNormalLight()
        {
            ClearList(LightList);
            AddListViewItem(LightList, "Swiatlo okragle", "Effects.light_01");
            AddListViewItem(LightList, "Prosta latarka", "Effects.light_02");
            AddListViewItem(LightList, "Postrzepione okragle", "Effects.light_03");
            AddListViewItem(LightList, "Swiatlo promieniste", "Effects.light_04");
            AddListViewItem(LightList, "Swiatlo eliptyczne", "Effects.light_05");
            AddListViewItem(LightList, "Kometa", "Effects.light_06");
            AddListViewItem(LightList, "Postrzepione promieniste", "Effects.light_07");
            AddListViewItem(LightList, "Okragle bardzo postrzepione", "Effects.light_08");
            AddListViewItem(LightList, "Deszczowe", "Effects.light_09");
            AddListViewItem(LightList, "Promien", "Effects.light_10");
            AddListViewItem(LightList, "Promien poszezony", "Effects.light_11");
            AddListViewItem(LightList, "Paralax swiatlo", "Effects.light_12");
            AddListViewItem(LightList, "Paralax swiatlo 1", "Effects.light_13");
        }

        #region NormalLights
        /// <summary>
        /// Maps a display name back to its texture key, for example "Kometa" to "Effects.light_06".
        /// Names without a case fall to default and create nothing.
        /// </summary>
        public void CrateNormalLight(string _LightId)
        {
           switch(_LightId)
            {
               #region OrginalStoneRid 
               case "Swiatlo okragle":
                   CreateLight("Effects.light_01", _LightId);
                   break;
               case "Prosta latarka":
                   CreateLight("Effects.light_02", _LightId);
                   break;
               case "Postrzepione okragle":
                   CreateLight("Effects.light_03", _LightId);
                   break;
               case "Swiatlo promieniste":
                   CreateLight("Effects.light_04", _LightId);
                   break;
               case "Swiatlo eliptyczne":
                   CreateLight("Effects.light_05", _LightId);
                   break;
               case "Kometa":
                   CreateLight("Effects.light_06", _LightId);
                   break;
               case "Postrzepione promieniste":
                   CreateLight("Effects.light_07", _LightId);
                   break;
               case "Okragle bardzo postrzepione":
                   CreateLight("Effects.light_08", _LightId);
                   break;
               case "Deszczowe":
                   CreateLight("Effects.light_09", _LightId);
                   break;
               case "Promien":
                   CreateLight("Effects.light_10", _LightId);
                   break;
               case "Promien poszezony":
                   CreateLight("Effects.light_11", _LightId);
                   break;
               case "Paralax swiatlo":
                   CreateLight("Effects.light_12", _LightId);
                   break;
               case "Paralax swiatlo 1":
                   CreateLight("Effects.light_13", _LightId);
                   break;
               #endregion


                default:
                   break;
           }
        }
        #endregion

        #region SpecialLight
        /// <summary>
        /// Leaves both the list and the image list empty, so this group offers no items to click.
        /// </summary>
        public void LoadSpecialLight()
        {
            ClearList(LightList);
        }

        public void CreateSpecialLight(string _LightId)
        {
            
        }
        #endregion

        #region LightController
        /// <summary>
        /// Reloads the list for the chosen item and records the group, so later list clicks are
        /// routed to the matching creation method.
        /// </summary>
        private void TypeSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (TypeSelector.SelectedItem.ToString())
            {
                case "Swiatla Normalne":
                    LoadNormalLight();
                    CurrentLightGroup = "Swiatla Normalne";
                    break;
                case "Swiatla Specjalne":
                    LoadSpecialLight();
                    CurrentLightGroup = "Swiatla Specjalne";
                    break;

            }
        }

        private void LightList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only when the scene is in light-selection state. Order matters here:
        /// ClearAllObiects nulls MarkerLight, so the new light is assigned after it and only then
        /// shown in the property grid.
        /// </summary>
        public void CreateLight(string _Texturekey, string _Name)
        {
            if (EditorControl.SelectedType == ESceneState.LightSelected)
            {
                CurrentEditor.SetMarkerMode(false);
                // FromNonPremultiplied scales RGB by alpha/255, so the light stores a
                // premultiplied colour; alpha comes from the slider, not the swatch.
                Color _LightColor = Color.FromNonPremultiplied(LightColor.BackColor.R, LightColor.BackColor.G, LightColor.BackColor.B, LightAlpha.Value);
                Rectangle cameraPos = Camera.CameraPosition;
                // Centre of the camera rectangle using integer halves: X 100 with Width 801 gives
                // 100 + 400 = 500.
                Vector2 pos = new Vector2(cameraPos.X + cameraPos.Width / 2, cameraPos.Y + cameraPos.Height / 2);
                Light Temp = new Light(_Texturekey, false, _LightColor, MyScale,pos, 0.0f, false, _Name);
                CurrentEditor.ObiectGrid.SelectedObject = "Brak Obiektu";
                ClearAllObiects();
                CurrentEditor.MyAction = EEdtorAction.MarkerMode;
                EditorControl.MarkerLight = Temp;
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerLight;
            }
        }

        /// <summary>
        /// Resets the property grid to its placeholder string and drops every selected and marker
        /// reference, object and light alike.
        /// </summary>
        public void ClearAllObiects()
        {
            CurrentEditor.ObiectGrid.SelectedObject = "Brak Obiektu";
            EditorControl.SelectedObiect = null;
            EditorControl.MarkerObiect = null;
            EditorControl.SelectedLigt = null;
            EditorControl.MarkerLight = null;
        }

        #endregion

        /// <summary>
        /// Current panel colour: swatch RGB with slider alpha, premultiplied. For example (255,0,0)
        /// at alpha 128 yields R of about 128.
        /// </summary>
        public Color XNAColor()
        {
            return Color.FromNonPremultiplied(LightColor.BackColor.R, LightColor.BackColor.G, LightColor.BackColor.B, LightAlpha.Value);
        }
        /// <summary>
        /// Used when each light keeps its own alpha while taking new RGB.
        /// </summary>
        public Color XNAColor(int R, int G, int B,int A)
        {
            return Color.FromNonPremultiplied(R, G, B, A);
        }

        /// <summary>
        /// One KolorDialog is created lazily, kept in EditorControl and reused; ZmianaSwiatla is
        /// passed in as the callback that receives the result.
        /// </summary>
        private void LightColor_Click(object sender, EventArgs e)
        {
            if (EditorControl.ColorWindow == null)
            {
                EditorControl.ColorWindow = new KolorDialog();
            }
            EditorControl.ColorWindow.ShowKolorDialog(CurrentEditor, LightColor.BackColor, new KolorDialogDelegate(ZmianaSwiatla), "Swiatla");
             
        }

        /// <summary>
        /// The swatch takes SelectedColor before IsCancel is checked; only the write to lights
        /// depends on the dialog not being cancelled.
        /// </summary>
        private void ZmianaSwiatla(KolorDialog _dialog)
        {
            LightColor.BackColor = _dialog.SelectedColor;
            int R = LightColor.BackColor.R;
            int G = LightColor.BackColor.G;
            int B = LightColor.BackColor.B;
            if (!_dialog.IsCancel)
            {


                if (Znw.Checked && EditorControl.SelectedType == ESceneState.LightSelected)
                {
                    List<ILight> ListaSwiatel = new List<ILight>();
                    // Without GranBox, targets are every light of the level or scene objects being
                    // edited; with it, the list built by the last pick.
                    if (!GranBox.Checked)
                    {
                        if (EditorControl.EditedElement == EEditedElement.Level)
                        {
                            EditorControl.EditedLevel.MyObiects.LightsObiects.GetAllObjects(ref ListaSwiatel);
                        }
                        else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                        {
                            EditorControl.EditedObiects.LightsObiects.GetAllObjects(ref ListaSwiatel);
                        }
                    }
                    else
                    {
                        ListaSwiatel = PickerList;
                    }
                    for (int i = 0; i < ListaSwiatel.Count; i++)
                    {
                        // With Uwza checked, each light keeps the alpha it already stores and gets
                        // the new RGB; otherwise every target also takes the slider alpha.
                        if (Uwza.Checked)
                        {
                            ListaSwiatel[i].LightColor = XNAColor(R, G, B, ListaSwiatel[i].LightColor.A);
                        }
                        else
                        {
                            ListaSwiatel[i].LightColor = XNAColor();
                        }
                    }
                    // Only the freshly gathered list is cleared; PickerList must survive so that
                    // later colour and alpha edits reach the same picked lights.
                    if (!GranBox.Checked)
                    {
                        ListaSwiatel.Clear();
                    }


                }
                else if (EditorControl.SelectedType == ESceneState.LightSelected && CurrentLight.Checked)
                {
                    if (CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedLigt != null)
                    {
                        EditorControl.SelectedLigt.LightColor = XNAColor();
                    }
                    if (CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerLight != null)
                    {
                        EditorControl.MarkerLight.LightColor = XNAColor();
                    }
                }
            }
        }
      
        

        /// <summary>
        /// Slider 250 gives MyScale 2.5. Scale is never broadcast; it reaches only the selected or
        /// marker light, and only when CurrentLight is checked.
        /// </summary>
        private void LightScale_Scroll(object sender, EventArgs e)
        {
            MyScale = LightScale.Value / 100.0f;
            LightScaleValue.Text = MyScale.ToString();
            if (EditorControl.SelectedType == ESceneState.LightSelected && CurrentLight.Checked)
            {
                if (CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedLigt != null)
                {
                    EditorControl.SelectedLigt.Scale = MyScale;
                }
                if (CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerLight != null)
                {
                    EditorControl.MarkerLight.Scale = MyScale;
                }
            }

        }

        /// <summary>
        /// Uses the same target choice as the colour callback, but writes the whole XNAColor, so
        /// the targets also take the swatch RGB, not only the new alpha.
        /// </summary>
        private void LightAlpha_Scroll(object sender, EventArgs e)
        {
            LightAlphaValue.Text = LightAlpha.Value.ToString();
            if (Znw.Checked && EditorControl.SelectedType == ESceneState.LightSelected)
            {
                List<ILight> ListaSwiatel = new List<ILight>();
                if (!GranBox.Checked)
                {
                    if (EditorControl.EditedElement == EEditedElement.Level)
                    {
                        EditorControl.EditedLevel.MyObiects.LightsObiects.GetAllObjects(ref ListaSwiatel);
                    }
                    else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                    {
                        EditorControl.EditedObiects.LightsObiects.GetAllObjects(ref ListaSwiatel);
                    }
                }
                else
                {
                    ListaSwiatel = PickerList;
                }
                for (int i = 0; i < ListaSwiatel.Count; i++)
                {
                    ListaSwiatel[i].LightColor = XNAColor();
                }
                if (!GranBox.Checked)
                {
                    ListaSwiatel.Clear();
                }
            }
            else if (EditorControl.SelectedType == ESceneState.LightSelected && CurrentLight.Checked)
            {
                if (CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedLigt != null)
                {
                    EditorControl.SelectedLigt.LightColor = XNAColor();
                }
                if (CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerLight != null)
                {
                    EditorControl.MarkerLight.LightColor = XNAColor();
                }
            }
        }

        /// <summary>
        /// Setting Value in code does not raise Scroll, so MyScale, the value labels and existing
        /// lights keep their old values. Unchecking CurrentLight stops single-light edits from
        /// scale and colour.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            LightAlpha.Value = 255;
            LightScale.Value = 100;
            LightColor.BackColor = System.Drawing.Color.White;
            CurrentLight.Checked = false;
        }

        private void EditorLights_VisibleChanged(object sender, EventArgs e)
        {
           
        }

        private void EditorLights_MouseEnter(object sender, EventArgs e)
        {
        }

        private void EditorLights_MouseLeave(object sender, EventArgs e)
        {
        }

        private void EditorLights_MouseHover(object sender, EventArgs e)
        {
        }

        private void EditorLights_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            FormDock = checkBox1.Checked;
        }

        /// <summary>
        /// Runs on any mouse-button release over the list. MultiSelect is off, so the first
        /// selected item is the clicked one; any exception thrown while creating the light is
        /// swallowed.
        /// </summary>
        private void LightList_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (LightList.SelectedItems.Count > 0)
                {
                    string selecteditem = LightList.SelectedItems[0].Text;
                    switch (CurrentLightGroup)
                    {
                        case "Swiatla Normalne":
                            CrateNormalLight(selecteditem);
                            break;
                        case "Swiatla Specjalne":
                            CreateSpecialLight(selecteditem);
                            break;

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Slider degrees 0..360 become radians, so 90 gives about 1.5708. Unlike scale, rotation
        /// ignores the CurrentLight check.
        /// </summary>
        private void TrackLightRadian_Scroll(object sender, EventArgs e)
        {
            float Rotation = MathHelper.ToRadians(TrackLightRadian.Value);
            lks.Text = TrackLightRadian.Value.ToString();
            lkr.Text = Rotation.ToString();
            if (EditorControl.SelectedType == ESceneState.LightSelected)
            {
                if (CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedLigt != null)
                {
                    EditorControl.SelectedLigt.Rotation = Rotation;
                }
                if (CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerLight != null)
                {
                    EditorControl.MarkerLight.Rotation = Rotation;
                }
            }
        }

        private void CurrentLight_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Shows the form's position in its caption, for example "EditorLights: [120,40]".
        /// </summary>
        private void EditorLights_Move(object sender, EventArgs e)
        {
            this.Text = "EditorLights: [" + this.Left.ToString() + "," + this.Top.ToString() + "]";
        }

        /// <summary>
        /// Samples the current light's colour into the swatch and alpha slider, and in selected
        /// mode can also collect similar lights into PickerList.
        /// </summary>
        private void ButPicker_Click(object sender, EventArgs e)
        {
            if (EditorControl.SelectedType == ESceneState.LightSelected)
            {
                if (CurrentEditor.MyAction == EEdtorAction.SelectedMode && EditorControl.SelectedLigt != null)
                {
                    Color TempColor = EditorControl.SelectedLigt.LightColor;
                    // The stored colour is premultiplied, so it is converted back before RGB is
                    // shown or compared.
                    TempColor = GameHelper.FromPremultipled(TempColor);
                    System.Drawing.Color NewColor = GameHelper.FromXna(TempColor);
                    KolorPicker = GameHelper.FromXna(TempColor);
                    LightAlpha.Value = TempColor.A;
                    LightAlphaValue.Text = TempColor.A.ToString();
                    LightColor.BackColor = NewColor;
                    if (GranBox.Checked)
                    {
                        List<ILight> ListaSwiatel = new List<ILight>();
                        if (EditorControl.EditedElement == EEditedElement.Level)
                        {
                            EditorControl.EditedLevel.MyObiects.LightsObiects.GetAllObjects(ref ListaSwiatel);
                        }
                        else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
                        {
                            EditorControl.EditedObiects.LightsObiects.GetAllObjects(ref ListaSwiatel);
                        }
                        PickerList.Clear();
                        // Text that fails to parse sets range to 0; since the test below is
                        // strictly less-than, 0 matches no light and empties PickerList.
                        int range = 10;
                        try
                        {
                            range = int.Parse(GranVal.Text);
                        }
                        catch
                        {
                            range = 0;
                        }
                        // Each channel must differ by less than range. With pick (200,100,50),
                        // light (205,95,50) and range 10, the differences 5, 5 and 0 pass; a light
                        // with identical RGB passes whenever range is at least 1.
                        for (int i = 0; i < ListaSwiatel.Count; i++)
                        {
                            System.Drawing.Color TempColor1 = GameHelper.FromXna(GameHelper.FromPremultipled(ListaSwiatel[i].LightColor));
                            int ColorR= KolorPicker.R;
                            int ColorG = KolorPicker.G;
                            int ColorB = KolorPicker.B;
                            int ColorRT = TempColor1.R;
                            int ColorGT = TempColor1.G;
                            int ColorBT = TempColor1.B;
                            int RR  = System.Math.Abs(ColorR-ColorRT);
                            int GG = System.Math.Abs(ColorG - ColorGT);
                            int BB = System.Math.Abs(ColorB - ColorBT);
                            if (RR < range && GG < range  && BB < range)
                            {
                                PickerList.Add(ListaSwiatel[i]);
                            }
                        }
                        GranCount.Text = PickerList.Count.ToString();
                    }
                }
                // Marker mode copies the stored colour straight to the swatch, without the
                // FromPremultipled step above, and builds no PickerList.
                if (CurrentEditor.MyAction == EEdtorAction.MarkerMode && EditorControl.MarkerLight != null)
                {
                    Color TempColor = EditorControl.MarkerLight.LightColor;
                    System.Drawing.Color NewColor = GameHelper.FromXna(TempColor);
                    KolorPicker = GameHelper.FromXna(TempColor);
                    LightAlpha.Value = TempColor.A;
                    LightAlphaValue.Text = TempColor.A.ToString();
                    LightColor.BackColor = NewColor;
                   

                }
               

            }
        }
    }
}
