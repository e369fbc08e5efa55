/*
 * Fills the palette list AdList with groups of entries whose keys start with Winter_ or Swamp_,
 * and turns a picked entry's text back into a loaded object. The methods come in pairs that share
 * a name. The overload without arguments clears AdList and adds display text plus a dotted key for
 * each entry. The overload taking _Element matches that same display text in a switch and passes a
 * key to LoadAdditive, LoadRandomAdditive or LoadBacground. When a loader returns an object,
 * AdSetMarkMode decides whether it becomes EditorControl.MarkerObiect, and
 * CurrentEditor.ObiectGrid is then pointed at the marker; the two halves of a pair are linked only
 * by the label strings, so a label edited in one must be edited identically in the other.
 */
using System.Windows.Forms;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        /// <summary>
        /// Builds the first group: 20 "Bryla lodu" entries, then 6 "Lampa" and 6 "Pochodnia", 32 in
        /// all, added in that order. Every key is Winter_Additives. plus a base name and the same
        /// number as the label, so "Bryla lodu 7" is listed with "Winter_Additives.ice_7".
        /// </summary>
        private void AdLoad_lt_pr()
        {
            // AdList is cleared before any entry is added, so entries of the group shown earlier
            // do not stay in front of these.
            ClearList(AdList);

            AddListViewItem(AdList, "Bryla lodu 1", "Winter_Additives.ice_1");
            AddListViewItem(AdList, "Bryla lodu 2", "Winter_Additives.ice_2");
            AddListViewItem(AdList, "Bryla lodu 3", "Winter_Additives.ice_3");
            AddListViewItem(AdList, "Bryla lodu 4", "Winter_Additives.ice_4");
            AddListViewItem(AdList, "Bryla lodu 5", "Winter_Additives.ice_5");
            AddListViewItem(AdList, "Bryla lodu 6", "Winter_Additives.ice_6");
            AddListViewItem(AdList, "Bryla lodu 7", "Winter_Additives.ice_7");
            AddListViewItem(AdList, "Bryla lodu 8", "Winter_Additives.ice_8");
            AddListViewItem(AdList, "Bryla lodu 9", "Winter_Additives.ice_9");
            AddListViewItem(AdList, "Bryla lodu 10", "Winter_Additives.ice_10");
            AddListViewItem(AdList, "Bryla lodu 11", "Winter_Additives.ice_11");
            AddListViewItem(AdList, "Bryla lodu 12", "Winter_Additives.ice_12");
            AddListViewItem(AdList, "Bryla lodu 13", "Winter_Additives.ice_13");
            AddListViewItem(AdList, "Bryla lodu 14", "Winter_Additives.ice_14");
            AddListViewItem(AdList, "Bryla lodu 15", "Winter_Additives.ice_15");
            AddListViewItem(AdList, "Bryla lodu 16", "Winter_Additives.ice_16");
            AddListViewItem(AdList, "Bryla lodu 17", "Winter_Additives.ice_17");
            AddListViewItem(AdList, "Bryla lodu 18", "Winter_Additives.ice_18");
            AddListViewItem(AdList, "Bryla lodu 19", "Winter_Additives.ice_19");
            AddListViewItem(AdList, "Bryla lodu 20", "Winter_Additives.ice_20");
            // The lamp block restarts numbering at 1, so label and key numbers stay equal: "Lampa
            // 1" carries "Winter_Additives.lamp_1".
            AddListViewItem(AdList, "Lampa 1", "Winter_Additives.lamp_1");
            AddListViewItem(AdList, "Lampa 2", "Winter_Additives.lamp_2");
            AddListViewItem(AdList, "Lampa 3", "Winter_Additives.lamp_3");
            AddListViewItem(AdList, "Lampa 4", "Winter_Additives.lamp_4");
            AddListViewItem(AdList, "Lampa 5", "Winter_Additives.lamp_5");
            AddListViewItem(AdList, "Lampa 6", "Winter_Additives.lamp_6");
            // Torch entries follow the same rule, with keys running from torch_1 to torch_6.
            AddListViewItem(AdList, "Pochodnia 1", "Winter_Additives.torch_1");
            AddListViewItem(AdList, "Pochodnia 2", "Winter_Additives.torch_2");
            AddListViewItem(AdList, "Pochodnia 3", "Winter_Additives.torch_3");
            AddListViewItem(AdList, "Pochodnia 4", "Winter_Additives.torch_4");
            AddListViewItem(AdList, "Pochodnia 5", "Winter_Additives.torch_5");
            AddListViewItem(AdList, "Pochodnia 6", "Winter_Additives.torch_6");
        }

        /// <summary>
        /// Resolves a picked label from the group above into an object. The key is not read back
        /// from the list; each case writes it out again, so the list and this switch must agree on
        /// both the label and the key. For "Lampa 3" the switch calls
        /// LoadAdditive("Winter_Additives.lamp_3", "Lampa 3"), and the result goes through the
        /// selection step at the end.
        /// </summary>
        private void AdLoad_lt_pr(string _Element)
        {
            // d starts null so that a label matching no case leaves nothing to select.
            IDrawAbleComponent d = null;
            // C# compares string cases by exact ordinal match, so "bryla lodu 1" or a trailing
            // space falls through. There is no default branch, and a null _Element also matches
            // nothing and leaves d null without an exception.
            switch (_Element)
            {
                // Each case passes _Element itself as the second argument, so the loader receives
                // the same text the list shows.
                case "Bryla lodu 1":
                    d = LoadAdditive("Winter_Additives.ice_1", _Element);
                    break;
                    case "Bryla lodu 2":
                    d = LoadAdditive("Winter_Additives.ice_2", _Element);
                    break;
                    case "Bryla lodu 3":
                    d = LoadAdditive("Winter_Additives.ice_3", _Element);
                    break;
                    case "Bryla lodu 4":
                    d = LoadAdditive("Winter_Additives.ice_4", _Element);
                    break;
                    case "Bryla lodu 5":
                    d = LoadAdditive("Winter_Additives.ice_5", _Element);
                    break;
                    case "Bryla lodu 6":
                    d = LoadAdditive("Winter_Additives.ice_6", _Element);
                    break;
                    case "Bryla lodu 7":
                    d = LoadAdditive("Winter_Additives.ice_7", _Element);
                    break;
                    case "Bryla lodu 8":
                    d = LoadAdditive("Winter_Additives.ice_8", _Element);
                    break;
                    case "Bryla lodu 9":
                    d = LoadAdditive("Winter_Additives.ice_9", _Element);
                    break;
                    case "Bryla lodu 10":
                    d = LoadAdditive("Winter_Additives.ice_10", _Element);
                    break;
                    case "Bryla lodu 11":
                    d = LoadAdditive("Winter_Additives.ice_11", _Element);
                    break;
                    case "Bryla lodu 12":
                    d = LoadAdditive("Winter_Additives.ice_12", _Element);
                    break;
                    case "Bryla lodu 13":
                    d = LoadAdditive("Winter_Additives.ice_13", _Element);
                    break;
                    case "Bryla lodu 14":
                    d = LoadAdditive("Winter_Additives.ice_14", _Element);
                    break;
                    case "Bryla lodu 15":
                    d = LoadAdditive("Winter_Additives.ice_15", _Element);
                    break;
                    case "Bryla lodu 16":
                    d = LoadAdditive("Winter_Additives.ice_16", _Element);
                    break;
                    case "Bryla lodu 17":
                    d = LoadAdditive("Winter_Additives.ice_17", _Element);
                    break;
                    case "Bryla lodu 18":
                    d = LoadAdditive("Winter_Additives.ice_18", _Element);
                    break;
                    case "Bryla lodu 19":
                    d = LoadAdditive("Winter_Additives.ice_19", _Element);
                    break;
                    case "Bryla lodu 20":
                    d = LoadAdditive("Winter_Additives.ice_20", _Element);
                    break;
                    // Lamp cases map the label number straight onto the key suffix, as the list
                    // does.
                    case "Lampa 1":
                    d = LoadAdditive("Winter_Additives.lamp_1", _Element);
                    break;
                    case "Lampa 2":
                    d = LoadAdditive("Winter_Additives.lamp_2", _Element);
                    break;
                    case "Lampa 3":
                    d = LoadAdditive("Winter_Additives.lamp_3", _Element);
                    break;
                    case "Lampa 4":
                    d = LoadAdditive("Winter_Additives.lamp_4", _Element);
                    break;
                    case "Lampa 5":
                    d = LoadAdditive("Winter_Additives.lamp_5", _Element);
                    break;
                    case "Lampa 6":
                    d = LoadAdditive("Winter_Additives.lamp_6", _Element);
                    break;
                    // Torch cases close the switch. Any label added to the list after "Pochodnia
                    // 6" needs its own case here to load anything.
                    case "Pochodnia 1":
                    d = LoadAdditive("Winter_Additives.torch_1", _Element);
                    break;
                    case "Pochodnia 2":
                    d = LoadAdditive("Winter_Additives.torch_2", _Element);
                    break;
                    case "Pochodnia 3":
                    d = LoadAdditive("Winter_Additives.torch_3", _Element);
                    break;
                    case "Pochodnia 4":
                    d = LoadAdditive("Winter_Additives.torch_4", _Element);
                    break;
                    case "Pochodnia 5":
                    d = LoadAdditive("Winter_Additives.torch_5", _Element);
                    break;
                    case "Pochodnia 6":
                    d = LoadAdditive("Winter_Additives.torch_6", _Element);
                    break;
            }

            // Nothing below runs when the label was unknown or the loader returned null, so the
            // marker and the grid keep what they held before.
            if (d != null)
            {
                // AdSetMarkMode is consulted only after a non-null load. If it returns false, the
                // loaded object is not stored as the marker.
                if (AdSetMarkMode())
                {
                    // Storing into EditorControl.MarkerObiect before the next step is what lets
                    // the grid pick up the new object.
                    EditorControl.MarkerObiect = d;
                }
                // The grid is given the marker, not d. When AdSetMarkMode returned false, the grid
                // therefore shows the previous marker rather than the object just loaded.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Builds a group of seven entries whose keys use the Winter_Bg. prefix, with "Bg 1" to "Bg
        /// 7" mapping to bg_1 to bg_7.
        /// </summary>
        private void AdLoad_lt_gt()
        {
            ClearList(AdList);
            AddListViewItem(AdList, "Bg 1", "Winter_Bg.bg_1");
            AddListViewItem(AdList, "Bg 2", "Winter_Bg.bg_2");
            AddListViewItem(AdList, "Bg 3", "Winter_Bg.bg_3");
            AddListViewItem(AdList, "Bg 4", "Winter_Bg.bg_4");
            AddListViewItem(AdList, "Bg 5", "Winter_Bg.bg_5");
            AddListViewItem(AdList, "Bg 6", "Winter_Bg.bg_6");
            AddListViewItem(AdList, "Bg 7", "Winter_Bg.bg_7");
        }

        /// <summary>
        /// Resolves a label from that group. Each case hands the key and label to LoadBacground
        /// instead of LoadAdditive, and the call's result, if any, is not assigned to d.
        /// </summary>
        private void AdLoad_lt_gt(string _Element)
        {
            IDrawAbleComponent d = null;
            switch (_Element)
            {
                // Key and label follow the list exactly: "Bg 4" calls
                // LoadBacground("Winter_Bg.bg_4", "Bg 4").
                case "Bg 1":
                    LoadBacground("Winter_Bg.bg_1", _Element);
                    break;
                    case "Bg 2":
                    LoadBacground("Winter_Bg.bg_2", _Element);
                    break;
                    case "Bg 3":
                    LoadBacground("Winter_Bg.bg_3", _Element);
                    break;
                    case "Bg 4":
                    LoadBacground("Winter_Bg.bg_4", _Element);
                    break;
                    case "Bg 5":
                    LoadBacground("Winter_Bg.bg_5", _Element);
                    break;
                    case "Bg 6":
                    LoadBacground("Winter_Bg.bg_6", _Element);
                    break;
                    case "Bg 7":
                    LoadBacground("Winter_Bg.bg_7", _Element);
                    break;
            }

            if (d != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = d;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Builds the largest group: 33 "Drzewo" entries with keys tree_1 to tree_33, then 21
        /// "Swierk" entries with keys spruce_1 to spruce_21. That makes 54 entries, all under
        /// Winter_Additives.
        /// </summary>
        private void AdLoad_lt_do()
        {
            ClearList(AdList);
            AddListViewItem(AdList, "Drzewo 1", "Winter_Additives.tree_1");
            AddListViewItem(AdList, "Drzewo 2", "Winter_Additives.tree_2");
            AddListViewItem(AdList, "Drzewo 3", "Winter_Additives.tree_3");
            AddListViewItem(AdList, "Drzewo 4", "Winter_Additives.tree_4");
            AddListViewItem(AdList, "Drzewo 5", "Winter_Additives.tree_5");
            AddListViewItem(AdList, "Drzewo 6", "Winter_Additives.tree_6");
            AddListViewItem(AdList, "Drzewo 7", "Winter_Additives.tree_7");
            AddListViewItem(AdList, "Drzewo 8", "Winter_Additives.tree_8");
            AddListViewItem(AdList, "Drzewo 9", "Winter_Additives.tree_9");
            AddListViewItem(AdList, "Drzewo 10", "Winter_Additives.tree_10");
            AddListViewItem(AdList, "Drzewo 11", "Winter_Additives.tree_11");
            AddListViewItem(AdList, "Drzewo 12", "Winter_Additives.tree_12");
            AddListViewItem(AdList, "Drzewo 13", "Winter_Additives.tree_13");
            AddListViewItem(AdList, "Drzewo 14", "Winter_Additives.tree_14");
            AddListViewItem(AdList, "Drzewo 15", "Winter_Additives.tree_15");
            AddListViewItem(AdList, "Drzewo 16", "Winter_Additives.tree_16");
            AddListViewItem(AdList, "Drzewo 17", "Winter_Additives.tree_17");
            AddListViewItem(AdList, "Drzewo 18", "Winter_Additives.tree_18");
            AddListViewItem(AdList, "Drzewo 19", "Winter_Additives.tree_19");
            AddListViewItem(AdList, "Drzewo 20", "Winter_Additives.tree_20");
            AddListViewItem(AdList, "Drzewo 21", "Winter_Additives.tree_21");
            AddListViewItem(AdList, "Drzewo 22", "Winter_Additives.tree_22");
            AddListViewItem(AdList, "Drzewo 23", "Winter_Additives.tree_23");
            AddListViewItem(AdList, "Drzewo 24", "Winter_Additives.tree_24");
            AddListViewItem(AdList, "Drzewo 25", "Winter_Additives.tree_25");
            AddListViewItem(AdList, "Drzewo 26", "Winter_Additives.tree_26");
            AddListViewItem(AdList, "Drzewo 27", "Winter_Additives.tree_27");
            AddListViewItem(AdList, "Drzewo 28", "Winter_Additives.tree_28");
            AddListViewItem(AdList, "Drzewo 29", "Winter_Additives.tree_29");
            AddListViewItem(AdList, "Drzewo 30", "Winter_Additives.tree_30");
            AddListViewItem(AdList, "Drzewo 31", "Winter_Additives.tree_31");
            AddListViewItem(AdList, "Drzewo 32", "Winter_Additives.tree_32");
            AddListViewItem(AdList, "Drzewo 33", "Winter_Additives.tree_33");

            // Numbering restarts at 1 for the second kind, so "Swierk 1" and "Drzewo 1" are
            // distinct labels with distinct keys.
            AddListViewItem(AdList, "Swierk 1", "Winter_Additives.spruce_1");
            AddListViewItem(AdList, "Swierk 2", "Winter_Additives.spruce_2");
            AddListViewItem(AdList, "Swierk 3", "Winter_Additives.spruce_3");
            AddListViewItem(AdList, "Swierk 4", "Winter_Additives.spruce_4");
            AddListViewItem(AdList, "Swierk 5", "Winter_Additives.spruce_5");
            AddListViewItem(AdList, "Swierk 6", "Winter_Additives.spruce_6");
            AddListViewItem(AdList, "Swierk 7", "Winter_Additives.spruce_7");
            AddListViewItem(AdList, "Swierk 8", "Winter_Additives.spruce_8");
            AddListViewItem(AdList, "Swierk 9", "Winter_Additives.spruce_9");
            AddListViewItem(AdList, "Swierk 10", "Winter_Additives.spruce_10");
            AddListViewItem(AdList, "Swierk 11", "Winter_Additives.spruce_11");
            AddListViewItem(AdList, "Swierk 12", "Winter_Additives.spruce_12");
            AddListViewItem(AdList, "Swierk 13", "Winter_Additives.spruce_13");
            AddListViewItem(AdList, "Swierk 14", "Winter_Additives.spruce_14");
            AddListViewItem(AdList, "Swierk 15", "Winter_Additives.spruce_15");
            AddListViewItem(AdList, "Swierk 16", "Winter_Additives.spruce_16");
            AddListViewItem(AdList, "Swierk 17", "Winter_Additives.spruce_17");
            AddListViewItem(AdList, "Swierk 18", "Winter_Additives.spruce_18");
            AddListViewItem(AdList, "Swierk 19", "Winter_Additives.spruce_19");
            AddListViewItem(AdList, "Swierk 20", "Winter_Additives.spruce_20");
            AddListViewItem(AdList, "Swierk 21", "Winter_Additives.spruce_21");
        }

        /// <summary>
        /// Resolves a label from that 54-entry group with one case per entry. The label-to-key rule
        /// is the same as above, so "Drzewo 25" loads "Winter_Additives.tree_25".
        /// </summary>
        private void AdLoad_lt_do(string _Element)
        {
            IDrawAbleComponent d = null;
            switch (_Element)
            {
                case "Drzewo 1":
                    d = LoadAdditive("Winter_Additives.tree_1", _Element);
                    break;
                    case "Drzewo 2":
                    d = LoadAdditive("Winter_Additives.tree_2", _Element);
                    break;
                    case "Drzewo 3":
                    d = LoadAdditive("Winter_Additives.tree_3", _Element);
                    break;
                    case "Drzewo 4":
                    d = LoadAdditive("Winter_Additives.tree_4", _Element);
                    break;
                    case "Drzewo 5":
                    d = LoadAdditive("Winter_Additives.tree_5", _Element);
                    break;
                    case "Drzewo 6":
                    d = LoadAdditive("Winter_Additives.tree_6", _Element);
                    break;
                    case "Drzewo 7":
                    d = LoadAdditive("Winter_Additives.tree_7", _Element);
                    break;
                    case "Drzewo 8":
                    d = LoadAdditive("Winter_Additives.tree_8", _Element);
                    break;
                    case "Drzewo 9":
                    d = LoadAdditive("Winter_Additives.tree_9", _Element);
                    break;
                    case "Drzewo 10":
                    d = LoadAdditive("Winter_Additives.tree_10", _Element);
                    break;
                    case "Drzewo 11":
                    d = LoadAdditive("Winter_Additives.tree_11", _Element);
                    break;
                    case "Drzewo 12":
                    d = LoadAdditive("Winter_Additives.tree_12", _Element);
                    break;
                    case "Drzewo 13":
                    d = LoadAdditive("Winter_Additives.tree_13", _Element);
                    break;
                    case "Drzewo 14":
                    d = LoadAdditive("Winter_Additives.tree_14", _Element);
                    break;
                    case "Drzewo 15":
                    d = LoadAdditive("Winter_Additives.tree_15", _Element);
                    break;
                    case "Drzewo 16":
                    d = LoadAdditive("Winter_Additives.tree_16", _Element);
                    break;
                    case "Drzewo 17":
                    d = LoadAdditive("Winter_Additives.tree_17", _Element);
                    break;
                    case "Drzewo 18":
                    d = LoadAdditive("Winter_Additives.tree_18", _Element);
                    break;
                    case "Drzewo 19":
                    d = LoadAdditive("Winter_Additives.tree_19", _Element);
                    break;
                    case "Drzewo 20":
                    d = LoadAdditive("Winter_Additives.tree_20", _Element);
                    break;
                    case "Drzewo 21":
                    d = LoadAdditive("Winter_Additives.tree_21", _Element);
                    break;
                    case "Drzewo 22":
                    d = LoadAdditive("Winter_Additives.tree_22", _Element);
                    break;
                    case "Drzewo 23":
                    d = LoadAdditive("Winter_Additives.tree_23", _Element);
                    break;
                    case "Drzewo 24":
                    d = LoadAdditive("Winter_Additives.tree_24", _Element);
                    break;
                    case "Drzewo 25":
                    d = LoadAdditive("Winter_Additives.tree_25", _Element);
                    break;
                    case "Drzewo 26":
                    d = LoadAdditive("Winter_Additives.tree_26", _Element);
                    break;
                    case "Drzewo 27":
                    d = LoadAdditive("Winter_Additives.tree_27", _Element);
                    break;
                    case "Drzewo 28":
                    d = LoadAdditive("Winter_Additives.tree_28", _Element);
                    break;
                    case "Drzewo 29":
                    d = LoadAdditive("Winter_Additives.tree_29", _Element);
                    break;
                    case "Drzewo 30":
                    d = LoadAdditive("Winter_Additives.tree_30", _Element);
                    break;
                    case "Drzewo 31":
                    d = LoadAdditive("Winter_Additives.tree_31", _Element);
                    break;
                    case "Drzewo 32":
                    d = LoadAdditive("Winter_Additives.tree_32", _Element);
                    break;
                    case "Drzewo 33":
                    d = LoadAdditive("Winter_Additives.tree_33", _Element);
                    break;
                    // The spruce cases start here. Because labels differ by their first word,
                    // "Swierk 10" cannot collide with "Drzewo 10" in the switch.
                    case "Swierk 1":
                    d = LoadAdditive("Winter_Additives.spruce_1", _Element);
                    break;
                    case "Swierk 2":
                    d = LoadAdditive("Winter_Additives.spruce_2", _Element);
                    break;
                    case "Swierk 3":
                    d = LoadAdditive("Winter_Additives.spruce_3", _Element);
                    break;
                    case "Swierk 4":
                    d = LoadAdditive("Winter_Additives.spruce_4", _Element);
                    break;
                    case "Swierk 5":
                    d = LoadAdditive("Winter_Additives.spruce_5", _Element);
                    break;
                    case "Swierk 6":
                    d = LoadAdditive("Winter_Additives.spruce_6", _Element);
                    break;
                    case "Swierk 7":
                    d = LoadAdditive("Winter_Additives.spruce_7", _Element);
                    break;
                    case "Swierk 8":
                    d = LoadAdditive("Winter_Additives.spruce_8", _Element);
                    break;
                    case "Swierk 9":
                    d = LoadAdditive("Winter_Additives.spruce_9", _Element);
                    break;
                    case "Swierk 10":
                    d = LoadAdditive("Winter_Additives.spruce_10", _Element);
                    break;
                    case "Swierk 11":
                    d = LoadAdditive("Winter_Additives.spruce_11", _Element);
                    break;
                    case "Swierk 12":
                    d = LoadAdditive("Winter_Additives.spruce_12", _Element);
                    break;
                    case "Swierk 13":
                    d = LoadAdditive("Winter_Additives.spruce_13", _Element);
                    break;
                    case "Swierk 14":
                    d = LoadAdditive("Winter_Additives.spruce_14", _Element);
                    break;
                    case "Swierk 15":
                    d = LoadAdditive("Winter_Additives.spruce_15", _Element);
                    break;
                    case "Swierk 16":
                    d = LoadAdditive("Winter_Additives.spruce_16", _Element);
                    break;
                    case "Swierk 17":
                    d = LoadAdditive("Winter_Additives.spruce_17", _Element);
                    break;
                    case "Swierk 18":
                    d = LoadAdditive("Winter_Additives.spruce_18", _Element);
                    break;
                    case "Swierk 19":
                    d = LoadAdditive("Winter_Additives.spruce_19", _Element);
                    break;
                    case "Swierk 20":
                    d = LoadAdditive("Winter_Additives.spruce_20", _Element);
                    break;
                    case "Swierk 21":
                    d = LoadAdditive("Winter_Additives.spruce_21", _Element);
                    break;

            }

            // Same selection step as the other groups: the marker is set only when AdSetMarkMode
            // allows it, and the grid is pointed at the marker after any non-null load.
            if (d != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = d;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Builds a group of 13 entries whose labels do not follow their keys by number. Ten keys
        /// use Winter_Paralax. and the last three use Winter_Additives. For some entries the number
        /// in the label differs from the key: "Czapa sniezna 3" is listed with
        /// "Winter_Paralax.snow_1".
        /// </summary>
        private void AdLoad_lt_px()
        {
            ClearList(AdList);
            // For the three block entries, the key listed here is not what the switch passes to
            // its loader; the switch uses a prefix plus a count for them instead.
            AddListViewItem(AdList, "Czapa sniezna 3", "Winter_Paralax.snow_1");
            AddListViewItem(AdList, "Bloczek skalny 2", "Winter_Paralax.under_1");
            AddListViewItem(AdList, "Bloczek sniezny 3", "Winter_Paralax.undersnow_1");
            AddListViewItem(AdList, "Duza skala 1", "Winter_Paralax.rock_1");
            AddListViewItem(AdList, "Duza skala 2", "Winter_Paralax.rock_2");
            AddListViewItem(AdList, "Duza skala 3", "Winter_Paralax.rock_3");
            AddListViewItem(AdList, "Wielki mis", "Winter_Paralax.sculpture");
            AddListViewItem(AdList, "Sniezna koncowka", "Winter_Paralax.snowleft");
            AddListViewItem(AdList, "Skalna koncowka", "Winter_Paralax.underleft");
            AddListViewItem(AdList, "Skalna koncowka sniezna", "Winter_Paralax.undersnowleft");
            // The label number runs one ahead of the key suffix here. "Cien 1" has key shadow with
            // no suffix, "Cien 2" has shadow_1 and "Cien 3" has shadow_2.
            AddListViewItem(AdList, "Cien 1", "Winter_Additives.shadow");
            AddListViewItem(AdList, "Cien 2", "Winter_Additives.shadow_1");
            AddListViewItem(AdList, "Cien 3", "Winter_Additives.shadow_2");
        }

        /// <summary>
        /// Resolves a label from that group. Case order differs from list order, which does not
        /// matter to a switch, but each label must still match the list text exactly.
        /// </summary>
        private void AdLoad_lt_px(string _Element)
        {
            IDrawAbleComponent d = null;
            switch (_Element)
            {
                // These three cases reproduce the offset from the list, so "Cien 2" loads
                // "Winter_Additives.shadow_1".
                case "Cien 1":
                    d = LoadAdditive("Winter_Additives.shadow", _Element);
                    break;

                    case "Cien 2":
                    d = LoadAdditive("Winter_Additives.shadow_1", _Element);
                    break;

                    case "Cien 3":
                    d = LoadAdditive("Winter_Additives.shadow_2", _Element);
                    break;

                // Here the loader gets a key prefix ending in an underscore and the count 3 rather
                // than a full key. What LoadRandomAdditive builds from them is decided inside it.
                case "Czapa sniezna 3":
                    d = LoadRandomAdditive("Winter_Paralax.snow_", 3, _Element);
                    break;

                    // Same form, with prefix under_ and count 2. In each of these three cases, the
                    // count passed equals the number at the end of the label.
                    case "Bloczek skalny 2":
                    d = LoadRandomAdditive("Winter_Paralax.under_", 2, _Element);
                    break;
                    case "Bloczek sniezny 3":
                    d = LoadRandomAdditive("Winter_Paralax.undersnow_", 3, _Element);
                    break;

                    // From here on, each case names one full key, as the other groups do.
                    case "Duza skala 1":
                    d = LoadAdditive("Winter_Paralax.rock_1", _Element);
                    break;

                    case "Duza skala 2":
                    d = LoadAdditive("Winter_Paralax.rock_2", _Element);
                    break;
                    case "Duza skala 3":
                    d = LoadAdditive("Winter_Paralax.rock_3", _Element);
                    break;
                    // Labels without a number map to keys without a suffix, such as sculpture,
                    // snowleft, underleft and undersnowleft.
                    case "Wielki mis":
                    d = LoadAdditive("Winter_Paralax.sculpture", _Element);
                    break;
                    case "Sniezna koncowka":
                    d = LoadAdditive("Winter_Paralax.snowleft", _Element);
                    break;
                    case "Skalna koncowka":
                    d = LoadAdditive("Winter_Paralax.underleft", _Element);
                    break;
                    case "Skalna koncowka sniezna":
                    d = LoadAdditive("Winter_Paralax.undersnowleft", _Element);
                    break;
            }

            // The selection step is identical to the other groups, so the three prefix-based loads
            // reach the marker and grid the same way as full-key loads.
            if (d != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = d;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Clears AdList and adds nothing, so choosing this group leaves the list empty. The same
        /// holds for the six list methods with the st_ prefix that follow.
        /// </summary>
        private void AdLoad_st_su()
        {
            ClearList(AdList);
        }

        private void AdLoad_st_su(string _Element)
        {
            IDrawAbleComponent d = null;

            if (d != null && AdSetMarkMode())
            {
                EditorControl.MarkerObiect = d;
            }
        }

        /// <summary>
        /// Like st_su, only clears AdList; no entries are added for this group.
        /// </summary>
        private void AdLoad_st_s()
        {
            ClearList(AdList);
        }

        private void AdLoad_st_s(string _Element)
        {
            IDrawAbleComponent d = null;

            if (d != null && AdSetMarkMode())
            {
                EditorControl.MarkerObiect = d;
            }
        }

        private void AdLoad_st_a()
        {
            ClearList(AdList);
        }

        private void AdLoad_st_a(string _Element)
        {
            IDrawAbleComponent d = null;

            if (d != null && AdSetMarkMode())
            {
                EditorControl.MarkerObiect = d;
            }
        }

        private void AdLoad_st_pr()
        {
            ClearList(AdList);
        }

        private void AdLoad_st_pr(string _Element)
        {
            IDrawAbleComponent d = null;

            if (d != null && AdSetMarkMode())
            {
                EditorControl.MarkerObiect = d;
            }
        }

        /// <summary>
        /// Only clears AdList, so a label from any other group cannot be picked from the list while
        /// this group is shown.
        /// </summary>
        private void AdLoad_st_gt()
        {
            ClearList(AdList);
        }

        private void AdLoad_st_gt(string _Element)
        {
            IDrawAbleComponent d = null;

            if (d != null && AdSetMarkMode())
            {
                EditorControl.MarkerObiect = d;
            }
        }

        private void AdLoad_st_do()
        {
            ClearList(AdList);
        }

        private void AdLoad_st_do(string _Element)
        {
            IDrawAbleComponent d = null;

            if (d != null && AdSetMarkMode())
            {
                EditorControl.MarkerObiect = d;
            }
        }

        /// <summary>
        /// Last of the st_ list methods; it leaves AdList empty in the same way.
        /// </summary>
        private void AdLoad_st_px()
        {
            ClearList(AdList);
        }

        private void AdLoad_st_px(string _Element)
        {
            IDrawAbleComponent d = null;

            if (d != null && AdSetMarkMode())
            {
                EditorControl.MarkerObiect = d;
            }
        }

        /// <summary>
        /// Builds a six-entry group whose keys use Swamp_Additives., with "Slaka 1" to "Slaka 6"
        /// mapping to stone_1 to stone_6.
        /// </summary>
        private void AdLoad_b_su()
        {
            ClearList(AdList);
            AddListViewItem(AdList, "Slaka 1", "Swamp_Additives.stone_1");
            AddListViewItem(AdList, "Slaka 2", "Swamp_Additives.stone_2");
            AddListViewItem(AdList, "Slaka 3", "Swamp_Additives.stone_3");
            AddListViewItem(AdList, "Slaka 4", "Swamp_Additives.stone_4");
            AddListViewItem(AdList, "Slaka 5", "Swamp_Additives.stone_5");
            AddListViewItem(AdList, "Slaka 6", "Swamp_Additives.stone_6");
        }

        /// <summary>
        /// Resolves a label from that group. "Slaka 5" loads "Swamp_Additives.stone_5", and any
        /// other text, including labels from the other groups, leaves d null.
        /// </summary>
        private void AdLoad_b_su(string _Element)
        {
            IDrawAbleComponent d = null;
            switch (_Element)
            {
                case "Slaka 1":
                    d = LoadAdditive("Swamp_Additives.stone_1", _Element);
                    break;

                    case "Slaka 2":
                    d = LoadAdditive("Swamp_Additives.stone_2", _Element);
                    break;

                    case "Slaka 3":
                    d = LoadAdditive("Swamp_Additives.stone_3", _Element);
                    break;

                    case "Slaka 4":
                    d = LoadAdditive("Swamp_Additives.stone_4", _Element);
                    break;

                    case "Slaka 5":
                    d = LoadAdditive("Swamp_Additives.stone_5", _Element);
                    break;

                    case "Slaka 6":
                    d = LoadAdditive("Swamp_Additives.stone_6", _Element);
                    break;
            }

            // Same marker and grid step as the groups above; the grid is touched only after a
            // non-null load.
            if (d != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = d;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
    }
}
