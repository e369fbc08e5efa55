/*
 * A tool window that shows the editor state held in EditorControl and Scene and writes the user's
 * changes back to it. The constructor builds both checked lists from the scene arrays, and
 * RefreshState then copies the current state into every control, both at startup and each time the
 * window is activated. Each handler returns at once while Updating is set, so that copying does
 * not come back as edits. Choosing a list entry ticks a mode radio button, and Mode_CheckedChanged
 * then sets EditorControl.SelectedType.
 */
using System;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Menager warstw: wybiera, co jest edytowane (warstwa obiektow, swiatla albo warstwa
    /// parallaxu z podwarstwa), ktore warstwy sa widoczne, oraz przelaczniki widoku EditorControl.
    /// </summary>
    public partial class EditorLayerMenager : Form
    {
        public Editor CurrentEditor;
        // Blocks the control handlers while RefreshState copies the scene state into the controls.
        private bool Updating;

        public EditorLayerMenager(Editor _Editor)
        {
            InitializeComponent();

            CurrentEditor = _Editor;
            // The indices follow Scene: world layers 0..LayersCount-1, then the interface layer
            // (LayersCount) and the back layer Scene.BgLayer.
            for (int i = 0; i < Scene.ActiveLayers.Length; i++)
            {
                if (i == Scene.BgLayer)
                    LayerList.Items.Add("Tylna warstwa");
                else if (i == EditorControl.LayersCount)
                    LayerList.Items.Add("Interfejs");
                else
                    LayerList.Items.Add("Warstwa " + i);
            }
            for (int i = 0; i < Scene.BgLayers.Length; i++)
            {
                BgList.Items.Add("Parallax " + i);
            }
            RefreshState();
        }

        /// <summary>
        /// Another window may have changed the scene state, so it is read again on activation.
        /// </summary>
        private void RefreshState()
        {
            Updating = true;
            for (int i = 0; i < LayerList.Items.Count; i++)
            {
                // List position i is used directly as an index into Scene.ActiveLayers; this works
                // because the constructor adds one item per element.
                LayerList.SetItemChecked(i, Scene.ActiveLayers[i]);
            }
            // Setting SelectedIndex raises LayerList_SelectedIndexChanged. Without Updating, that
            // handler would force ModeLayer on and override the mode restored below.
            LayerList.SelectedIndex = EditorControl.SelectedLayer;
            for (int i = 0; i < BgList.Items.Count; i++)
            {
                // This needs Scene.BgActive to have at least as many entries as Scene.BgLayers,
                // because BgList was built from BgLayers.
                BgList.SetItemChecked(i, Scene.BgActive[i]);
            }
            BgList.SelectedIndex = EditorControl.BgSelected;
            RefreshBgSubLayer();

            // If SelectedType matches none of the three values, all three buttons end up
            // unchecked.
            ModeLayer.Checked = EditorControl.SelectedType == ESceneState.LayerSelected;
            ModeLight.Checked = EditorControl.SelectedType == ESceneState.LightSelected;
            ModeBg.Checked = EditorControl.SelectedType == ESceneState.BgSelected;

            VLayerQuad.Checked = EditorControl.ShowLayerQuad;
            VWorldGrid.Checked = EditorControl.IsShowWorldGrid;
            VLight.Checked = EditorControl.IsLightEnabled;
            VInterface.Checked = EditorControl.ShowInterface;
            VOtherWorld.Checked = EditorControl.ShowOtherWorls;
            VCurrentObiect.Checked = EditorControl.ShowCurrentObiect;
            VArea.Checked = EditorControl.AreaEnabled;
            VSoundArea.Checked = EditorControl.SoundAreaEnabled;
            Updating = false;
        }

        private void RefreshBgSubLayer()
        {
            MiniLayer bg = Scene.BgLayers[EditorControl.BgSelected];
            // Maximum is set before Value so the value fits the new range. For example, a
            // MiniLayer with Count 3 allows values 0 to 2.
            BgSubLayer.Maximum = bg.Count - 1;
            BgSubLayer.Value = bg.SelectedLayer;
        }

        private void Mode_CheckedChanged(object sender, EventArgs e)
        {
            if (Updating) return;
            // CheckedChanged fires for the button losing its check as well as the one gaining it.
            // Reading the current states instead of the sender makes both calls set the same type.
            if (ModeLayer.Checked)
                EditorControl.SelectedType = ESceneState.LayerSelected;
            else if (ModeLight.Checked)
                EditorControl.SelectedType = ESceneState.LightSelected;
            else if (ModeBg.Checked)
                EditorControl.SelectedType = ESceneState.BgSelected;
        }

        /// <summary>
        /// Choosing a layer also switches the editor to layer editing.
        /// </summary>
        private void LayerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Updating || LayerList.SelectedIndex < 0) return;
            EditorControl.SelectedLayer = LayerList.SelectedIndex;
            // This raises Mode_CheckedChanged, which is not blocked here, and that call sets
            // SelectedType to LayerSelected.
            ModeLayer.Checked = true;
        }

        private void LayerList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (Updating) return;
            // ItemCheck fires before the item's state changes, so e.NewValue is read rather than
            // the list's current state.
            EditorControl.ActiveLayer(e.Index, e.NewValue == CheckState.Checked);
        }

        /// <summary>
        /// Choosing a parallax layer also switches the editor to background editing.
        /// </summary>
        private void BgList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Updating || BgList.SelectedIndex < 0) return;
            EditorControl.BgSelected = BgList.SelectedIndex;
            // Lowering Maximum can clamp Value and raise ValueChanged. For example, if the value
            // was 4 and the new layer has Count 2, Value drops to 1. Without this guard, that 1
            // would be written into the newly selected layer before its own SelectedLayer is
            // loaded.
            Updating = true;
            RefreshBgSubLayer();
            Updating = false;
            ModeBg.Checked = true;
        }

        private void BgList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (Updating) return;
            EditorControl.SelectBg(e.Index, e.NewValue == CheckState.Checked);
        }

        private void BgSubLayer_ValueChanged(object sender, EventArgs e)
        {
            if (Updating) return;
            // Value stays between 0 and Count-1 because of the Maximum set in RefreshBgSubLayer.
            Scene.BgLayers[EditorControl.BgSelected].SelectedLayer = (int)BgSubLayer.Value;
        }

        private void View_CheckedChanged(object sender, EventArgs e)
        {
            if (Updating) return;
            // Every box change rewrites all eight flags from the boxes, so one handler serves all
            // of them.
            EditorControl.ShowLayerQuad = VLayerQuad.Checked;
            EditorControl.IsShowWorldGrid = VWorldGrid.Checked;
            EditorControl.IsLightEnabled = VLight.Checked;
            EditorControl.ShowInterface = VInterface.Checked;
            EditorControl.ShowOtherWorls = VOtherWorld.Checked;
            EditorControl.ShowCurrentObiect = VCurrentObiect.Checked;
            EditorControl.AreaEnabled = VArea.Checked;
            EditorControl.SoundAreaEnabled = VSoundArea.Checked;
        }

        private void EditorLayerMenager_Activated(object sender, EventArgs e)
        {
            RefreshState();
        }
    }
}
