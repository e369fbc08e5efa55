/*
 * Fills the shared AdList palette with additive entries whose keys start with Forest_, Autumn_ or
 * Effects, and turns a picked entry back into a drawable object for the editor. Each group has two
 * overloads with one name. The parameterless one clears AdList and adds label/key pairs through
 * AddListViewItem. The string overload matches the same label text in a switch and calls
 * LoadAdditive with the paired key and the label. A non-null result becomes
 * EditorControl.MarkerObiect only when AdSetMarkMode() returns true, and CurrentEditor.ObiectGrid
 * is then pointed at whatever the marker holds. Each label is written twice, once in the filler
 * and once in the switch, so a label changed in only one place makes that pick load nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using System.Windows.Forms;


namespace Cleaner
{
    public partial class ObjectPalete : System.Windows.Forms.Form
    {
        #region Managment

        /// <summary>
        /// Rebuilds AdList with 35 entries. The first argument of each AddListViewItem call is the
        /// visible label that AdLoad_cl_do(string) later switches on. The second is the key that
        /// the matching case passes to LoadAdditive. Entries are grouped as eight Dzrewo, four Pien
        /// drzewa, two Domek, three Wzgurze, one Wielkie Drzewo, one Tile podziemia, six dark trees
        /// and ten root trees.
        /// </summary>
        private void AdLoad_cl_do()
        {
            // Every filler in this file writes to the one AdList and calls ClearList on it before
            // any AddListViewItem call. New entries belong below this line.
            ClearList(AdList);

            // The label is the only link to AdLoad_cl_do(string). That method never reads the key
            // given here and holds its own copy of each key, so a key changed here must also be
            // changed in the matching case.
            AddListViewItem(AdList, "Dzrewo 1", "Forest_Additives.tree_1");
            AddListViewItem(AdList, "Dzrewo 2", "Forest_Additives.tree_2");
            AddListViewItem(AdList, "Dzrewo 3", "Forest_Additives.tree_3");
            AddListViewItem(AdList, "Dzrewo 4", "Forest_Additives.tree_4");
            AddListViewItem(AdList, "Dzrewo 5", "Forest_Additives.tree_5");
            AddListViewItem(AdList, "Dzrewo 6", "Forest_Additives.tree_6");
            AddListViewItem(AdList, "Dzrewo 7", "Forest_Additives.tree_7");
            // From here, label numbers and key numbers no longer match. "Dzrewo 8" maps to
            // tree_12, while tree_8 to tree_11 appear as the four "Pien drzewa" entries. A tree
            // label therefore cannot be worked out from its key number.
            AddListViewItem(AdList, "Dzrewo 8", "Forest_Additives.tree_12");
            AddListViewItem(AdList, "Pien drzewa 1", "Forest_Additives.tree_8");
            AddListViewItem(AdList, "Pien drzewa 2", "Forest_Additives.tree_9");
            AddListViewItem(AdList, "Pien drzewa 3", "Forest_Additives.tree_10");
            AddListViewItem(AdList, "Pien drzewa 4", "Forest_Additives.tree_11");
            AddListViewItem(AdList, "Domek Iglasty", "Forest_Additives.house_1");
            AddListViewItem(AdList, "Domek Lisciasty", "Forest_Additives.house_2");
            AddListViewItem(AdList, "Wzgurze z trawa", "Forest_Bg.hill_1");
            AddListViewItem(AdList, "Wzgurze bez trawy 1", "Forest_Bg.hill_2");
            AddListViewItem(AdList, "Wzgurze bez trawy 2", "Forest_Bg.hill_3");
            AddListViewItem(AdList, "Wielkie Drzewo", "Forest_Bg.treebig");
            // Only "Tile podziemia 2" is listed. The switch below also has a "Tile podziemia 1"
            // case mapped to Forest_Bg.under_1, which no entry here produces, so that case runs
            // only if the string overload receives that label from somewhere other than this list.
            AddListViewItem(AdList, "Tile podziemia 2", "Forest_Bg.under_2");
            // The dark and root trees follow a plain pattern: label number N maps to tree_dark_N
            // or tree_root_N. For example, "Dzrewo dark 4" maps to tree_dark_4 and "Dzrewo z
            // korzeniami 10" maps to tree_root_10.
            AddListViewItem(AdList, "Dzrewo dark 1", "Forest_Additives.tree_dark_1");
            AddListViewItem(AdList, "Dzrewo dark 2", "Forest_Additives.tree_dark_2");
            AddListViewItem(AdList, "Dzrewo dark 3", "Forest_Additives.tree_dark_3");
            AddListViewItem(AdList, "Dzrewo dark 4", "Forest_Additives.tree_dark_4");
            AddListViewItem(AdList, "Dzrewo dark 5", "Forest_Additives.tree_dark_5");
            AddListViewItem(AdList, "Dzrewo dark 6", "Forest_Additives.tree_dark_6");
            AddListViewItem(AdList, "Dzrewo z korzeniami 1", "Forest_Additives.tree_root_1");
            AddListViewItem(AdList, "Dzrewo z korzeniami 2", "Forest_Additives.tree_root_2");
            AddListViewItem(AdList, "Dzrewo z korzeniami 3", "Forest_Additives.tree_root_3");
            AddListViewItem(AdList, "Dzrewo z korzeniami 4", "Forest_Additives.tree_root_4");
            AddListViewItem(AdList, "Dzrewo z korzeniami 5", "Forest_Additives.tree_root_5");
            AddListViewItem(AdList, "Dzrewo z korzeniami 6", "Forest_Additives.tree_root_6");
            AddListViewItem(AdList, "Dzrewo z korzeniami 7", "Forest_Additives.tree_root_7");
            AddListViewItem(AdList, "Dzrewo z korzeniami 8", "Forest_Additives.tree_root_8");
            AddListViewItem(AdList, "Dzrewo z korzeniami 9", "Forest_Additives.tree_root_9");
            AddListViewItem(AdList, "Dzrewo z korzeniami 10", "Forest_Additives.tree_root_10");
        }


        /// <summary>
        /// Resolves a label from the AdLoad_cl_do() list to its key and loads it. A C# string
        /// switch compares text exactly, so the match is case-sensitive and a stray space means no
        /// case matches. For example, "Pien drzewa 3" selects Forest_Additives.tree_10, and
        /// LoadAdditive receives both that key and the label itself.
        /// </summary>
        private void AdLoad_cl_do(string _Element)
        {
            // Stays null when no case matches. The check after the switch relies on this to tell a
            // recognised label from an unknown one, and a null returned by LoadAdditive takes the
            // same path.
            IDrawAbleComponent _MobNew = null;
            // Case order has no effect on the result, because C# rejects duplicate case labels at
            // compile time. Each label can therefore map to only one key here.
            switch (_Element)
            {
                case "Dzrewo 1":
                    // Every case follows this pattern: the key as the first argument and the
                    // unchanged label as the second, so the loader sees exactly the text this
                    // method received.
                    _MobNew = LoadAdditive("Forest_Additives.tree_1", _Element);
                    break;
                case "Dzrewo 2":
                    _MobNew = LoadAdditive("Forest_Additives.tree_2", _Element);
                    break;
                case "Dzrewo 3":
                    _MobNew = LoadAdditive("Forest_Additives.tree_3", _Element);
                    break;
                case "Dzrewo 4":
                    _MobNew = LoadAdditive("Forest_Additives.tree_4", _Element);
                    break;
                case "Dzrewo 5":
                    _MobNew = LoadAdditive("Forest_Additives.tree_5", _Element);
                    break;
                case "Dzrewo 6":
                    _MobNew = LoadAdditive("Forest_Additives.tree_6", _Element);
                    break;
                case "Dzrewo 7":
                    _MobNew = LoadAdditive("Forest_Additives.tree_7", _Element);
                    break;
                case "Dzrewo 8":
                    // Matches the filler: "Dzrewo 8" loads tree_12, not tree_8. Keep both places
                    // in step when renumbering, or the list's key and the loaded key will differ.
                    _MobNew = LoadAdditive("Forest_Additives.tree_12", _Element);
                    break;
                case "Pien drzewa 1":
                    _MobNew = LoadAdditive("Forest_Additives.tree_8", _Element);
                    break;
                case "Pien drzewa 2":
                    _MobNew = LoadAdditive("Forest_Additives.tree_9", _Element);
                    break;
                case "Pien drzewa 3":
                    _MobNew = LoadAdditive("Forest_Additives.tree_10", _Element);
                    break;
                case "Pien drzewa 4":
                    _MobNew = LoadAdditive("Forest_Additives.tree_11", _Element);
                    break;
                case "Domek Iglasty":
                    _MobNew = LoadAdditive("Forest_Additives.house_1", _Element);
                    break;
                case "Domek Lisciasty":
                    _MobNew = LoadAdditive("Forest_Additives.house_2", _Element);
                    break;
                case "Wzgurze z trawa":
                    _MobNew = LoadAdditive("Forest_Bg.hill_1", _Element);
                    break;
                case "Wzgurze bez trawy 1":
                    _MobNew = LoadAdditive("Forest_Bg.hill_2", _Element);
                    break;
                case "Wzgurze bez trawy 2":
                    _MobNew = LoadAdditive("Forest_Bg.hill_3", _Element);
                    break;
                case "Wielkie Drzewo":
                    _MobNew = LoadAdditive("Forest_Bg.treebig", _Element);
                    break;
                // Of the 36 cases in this switch, this is the one whose label the 35-entry
                // AdLoad_cl_do() list does not show.
                case "Tile podziemia 1":
                    _MobNew = LoadAdditive("Forest_Bg.under_1", _Element);
                    break;
                case "Tile podziemia 2":
                    _MobNew = LoadAdditive("Forest_Bg.under_2", _Element);
                    break;
                case "Dzrewo dark 1":
                    _MobNew = LoadAdditive("Forest_Additives.tree_dark_1", _Element);
                    break;
                case "Dzrewo dark 2":
                    _MobNew = LoadAdditive("Forest_Additives.tree_dark_2", _Element);
                    break;
                case "Dzrewo dark 3":
                    _MobNew = LoadAdditive("Forest_Additives.tree_dark_3", _Element);
                    break;
                case "Dzrewo dark 4":
                    _MobNew = LoadAdditive("Forest_Additives.tree_dark_4", _Element);
                    break;
                case "Dzrewo dark 5":
                    _MobNew = LoadAdditive("Forest_Additives.tree_dark_5", _Element);
                    break;
                case "Dzrewo dark 6":
                    _MobNew = LoadAdditive("Forest_Additives.tree_dark_6", _Element);
                    break;
                case "Dzrewo z korzeniami 1":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_1", _Element);
                    break;
                case "Dzrewo z korzeniami 2":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_2", _Element);
                    break;
                case "Dzrewo z korzeniami 3":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_3", _Element);
                    break;
                case "Dzrewo z korzeniami 4":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_4", _Element);
                    break;
                case "Dzrewo z korzeniami 5":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_5", _Element);
                    break;
                case "Dzrewo z korzeniami 6":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_6", _Element);
                    break;
                case "Dzrewo z korzeniami 7":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_7", _Element);
                    break;
                case "Dzrewo z korzeniami 8":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_8", _Element);
                    break;
                case "Dzrewo z korzeniami 9":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_9", _Element);
                    break;
                case "Dzrewo z korzeniami 10":
                    _MobNew = LoadAdditive("Forest_Additives.tree_root_10", _Element);
                    break;
                // An unrecognised label, including a null string, which a C# string switch sends
                // to default without throwing, ends up here with _MobNew still null. The method
                // then returns without touching the marker or the grid.
                default: break;
            }

            // The marker and grid are touched only after a non-null load. A null result leaves
            // both as they were, including whatever an earlier pick put there.
            if (_MobNew != null)
            {

                // AdSetMarkMode() is called only when an object was loaded, and its bool result
                // alone decides whether that object replaces EditorControl.MarkerObiect. When it
                // returns false, this method stores the new object nowhere.
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = _MobNew;

                // Runs whether or not the marker was replaced, and after that step. In the true
                // case the property grid shows the new object; in the false case it keeps showing
                // the previous marker. Swapping these two statements would put the old marker in
                // the grid even when a new one was set.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }


        /// <summary>
        /// Rebuilds AdList with 16 entries that mix Forest_Bg and Forest_Paralax keys. Four
        /// Forest_Bg keys (treebig, hill_1, hill_2, hill_3) also appear in AdLoad_cl_do(), but
        /// under different labels, so each group reaches the same asset only through its own label
        /// text.
        /// </summary>
        private void AdLoad_cl_px()
        {
            ClearList(AdList);
            // The key shown here is Forest_Bg.under_1, but the string overload does not use it.
            // Picking this entry calls LoadRandomAdditive with the prefix Forest_Bg.under_ and 2
            // instead.
            AddListViewItem(AdList, "Duzy Tile Podziemi_2", "Forest_Bg.under_1");
            AddListViewItem(AdList, "Wielkie drzewo", "Forest_Bg.treebig");
            AddListViewItem(AdList, "Wzgurze z tilem", "Forest_Bg.hill_1");
            AddListViewItem(AdList, "Wzgurze 1", "Forest_Bg.hill_2");
            AddListViewItem(AdList, "Wzgurze 2", "Forest_Bg.hill_3");
            AddListViewItem(AdList, "Dark Wzgurze z Tilem", "Forest_Paralax.hill_dark_1");
            AddListViewItem(AdList, "Dark Wzgurze 1", "Forest_Paralax.hill_dark_2");
            AddListViewItem(AdList, "Dark Wzgurze 2", "Forest_Paralax.hill_dark_3");
            AddListViewItem(AdList, "Dark wielkie drzewo", "Forest_Paralax.tree_dark_1");
            // These "(nowe)" entries use the same hill_1 to hill_3 suffixes as the Forest_Bg
            // entries above, but under Forest_Paralax. They are different keys, not duplicates.
            AddListViewItem(AdList, "Wzgurze ztilem(nowe) z trawa", "Forest_Paralax.hill_1");
            AddListViewItem(AdList, "Wzgurze (nowe) z trawa", "Forest_Paralax.hill_2");
            AddListViewItem(AdList, "Durze wzgurze(nowe)", "Forest_Paralax.hill_3");
            AddListViewItem(AdList, "Wielkie drzewo z korzeniami", "Forest_Paralax.tree_big_1");
            AddListViewItem(AdList, "Wielkie dark drzewo (nowe)", "Forest_Paralax.tree_big_dark_1");
            AddListViewItem(AdList, "Tylny Paralax 1", "Forest_Paralax.paralax_bg_1");
            AddListViewItem(AdList, "Tylny Paralax 2", "Forest_Paralax.paralax_bg_2");
        }


        /// <summary>
        /// Turns a label from AdLoad_cl_px() into an object. Fifteen of its 16 cases call
        /// LoadAdditive with the listed key, and one calls LoadRandomAdditive. The switch has no
        /// default branch, which changes nothing: an unmatched label simply leaves _MobNew null.
        /// </summary>
        private void AdLoad_cl_px(string _Element)
        {
            IDrawAbleComponent _MobNew = null;
            switch (_Element)
            {
                // Listed last in AdLoad_cl_px() but tested first here. List order and case order
                // are independent, and a new entry can go anywhere in either.
                case "Tylny Paralax 1":
                    _MobNew = LoadAdditive("Forest_Paralax.paralax_bg_1", _Element);
                    break;
                case "Tylny Paralax 2":
                    _MobNew = LoadAdditive("Forest_Paralax.paralax_bg_2", _Element);
                    break;
                case "Duzy Tile Podziemi_2":
                    // The only call in this file that passes a key prefix and a number rather than
                    // a full key. The label is still passed last, as in every LoadAdditive call,
                    // and LoadRandomAdditive decides which object results.
                    _MobNew = LoadRandomAdditive("Forest_Bg.under_", 2, _Element);
                    break;
                // Lower-case "drzewo" here. The cl_do group's "Wielkie Drzewo" would not match
                // this case, because string cases compare exactly. Each group's overload
                // recognises only its own spelling.
                case "Wielkie drzewo":
                    _MobNew = LoadAdditive("Forest_Bg.treebig", _Element);
                    break;
                case "Wzgurze z tilem":
                    _MobNew = LoadAdditive("Forest_Bg.hill_1", _Element);
                    break;
                case "Wzgurze 1":
                    _MobNew = LoadAdditive("Forest_Bg.hill_2", _Element);
                    break;
                case "Wzgurze 2":
                    _MobNew = LoadAdditive("Forest_Bg.hill_3", _Element);
                    break;
                case "Dark Wzgurze z Tilem":
                    _MobNew = LoadAdditive("Forest_Paralax.hill_dark_1", _Element);
                    break;
                case "Dark Wzgurze 1":
                    _MobNew = LoadAdditive("Forest_Paralax.hill_dark_2", _Element);
                    break;
                case "Dark Wzgurze 2":
                    _MobNew = LoadAdditive("Forest_Paralax.hill_dark_3", _Element);
                    break;
                case "Dark wielkie drzewo":
                    _MobNew = LoadAdditive("Forest_Paralax.tree_dark_1", _Element);
                    break;
                case "Wzgurze ztilem(nowe) z trawa":
                    _MobNew = LoadAdditive("Forest_Paralax.hill_1", _Element);
                    break;
                case "Wzgurze (nowe) z trawa":
                    _MobNew = LoadAdditive("Forest_Paralax.hill_2", _Element);
                    break;
                case "Durze wzgurze(nowe)":
                    _MobNew = LoadAdditive("Forest_Paralax.hill_3", _Element);
                    break;
                case "Wielkie drzewo z korzeniami":
                    _MobNew = LoadAdditive("Forest_Paralax.tree_big_1", _Element);
                    break;
                case "Wielkie dark drzewo (nowe)":
                    _MobNew = LoadAdditive("Forest_Paralax.tree_big_dark_1", _Element);
                    break;
             
            }

            // The hand-off below is skipped entirely for an unmatched label, so switching groups
            // and picking a stale label from another list changes nothing.
            if (_MobNew != null)
            {
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = _MobNew;

                // With AdSetMarkMode() false, this re-selects the existing marker. The grid can
                // then show an object from an earlier pick even though a new label was chosen.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }


        /// <summary>
        /// Only calls ClearList. No AddListViewItem call follows, so this group contributes no
        /// labels to AdList.
        /// </summary>
        private void AdLoad_zl_su()
        {
            ClearList(AdList);
        }

        /// <summary>
        /// No label loads anything here. The single case "Domyslny" only breaks and _MobNew is
        /// never assigned, so for every input the method returns with the marker and grid
        /// unchanged.
        /// </summary>
        private void AdLoad_zl_su(string _Element)
        {
            IDrawAbleComponent _MobNew = null;
            switch (_Element)
            {
                case "Domyslny":
                    break;
            }

            // This block matches the other pick handlers line for line. A new case only has to
            // assign _MobNew for the marker and grid hand-off below to take effect.
            if (_MobNew != null)
            {
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = _MobNew;

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }


        /// <summary>
        /// Rebuilds AdList with 62 Autumn_Additives entries: seven tile additives, nine Krzak, six
        /// Marchewka, nineteen Roslina, three Dynia, six Slonecznik, six Pomidor krzak and six
        /// Kabaczek.
        /// </summary>
        private void AdLoad_zl_s()
        {
            ClearList(AdList);
            AddListViewItem(AdList, "Dodatek na tile 1", "Autumn_Additives.ad_tile_1");
            AddListViewItem(AdList, "Dodatek na tile 2", "Autumn_Additives.ad_tile_2");
            AddListViewItem(AdList, "Dodatek na tile 3", "Autumn_Additives.ad_tile_3");
            AddListViewItem(AdList, "Dodatek na tile 4", "Autumn_Additives.ad_tile_4");
            AddListViewItem(AdList, "Dodatek na tile 5", "Autumn_Additives.ad_tile_5");
            // Numbering gap: labels 6 and 7 map to ad_tile_8 and ad_tile_9, and no ad_tile_6 or
            // ad_tile_7 key appears in this file.
            AddListViewItem(AdList, "Dodatek na tile 6", "Autumn_Additives.ad_tile_8");
            AddListViewItem(AdList, "Dodatek na tile 7", "Autumn_Additives.ad_tile_9");
            AddListViewItem(AdList, "Krzak 1", "Autumn_Additives.bush_1");
            AddListViewItem(AdList, "Krzak 2", "Autumn_Additives.bush_2");
            AddListViewItem(AdList, "Krzak 3", "Autumn_Additives.bush_3");
            AddListViewItem(AdList, "Krzak 4", "Autumn_Additives.bush_4");
            AddListViewItem(AdList, "Krzak 5", "Autumn_Additives.bush_5");
            AddListViewItem(AdList, "Krzak 6", "Autumn_Additives.bush_6");
            AddListViewItem(AdList, "Krzak 7", "Autumn_Additives.bush_7");
            AddListViewItem(AdList, "Krzak 8", "Autumn_Additives.bush_8");
            AddListViewItem(AdList, "Krzak 9", "Autumn_Additives.bush_9");
            AddListViewItem(AdList, "Marchewka 1", "Autumn_Additives.carrot_1");
            AddListViewItem(AdList, "Marchewka 2", "Autumn_Additives.carrot_2");
            AddListViewItem(AdList, "Marchewka 3", "Autumn_Additives.carrot_3");
            AddListViewItem(AdList, "Marchewka 4", "Autumn_Additives.carrot_4");
            AddListViewItem(AdList, "Marchewka 5", "Autumn_Additives.carrot_5");
            AddListViewItem(AdList, "Marchewka 6", "Autumn_Additives.carrot_6");
            AddListViewItem(AdList, "Roslina 1", "Autumn_Additives.plant_1");
            AddListViewItem(AdList, "Roslina 2", "Autumn_Additives.plant_2");
            AddListViewItem(AdList, "Roslina 3", "Autumn_Additives.plant_3");
            AddListViewItem(AdList, "Roslina 4", "Autumn_Additives.plant_4");
            AddListViewItem(AdList, "Roslina 5", "Autumn_Additives.plant_5");
            AddListViewItem(AdList, "Roslina 6", "Autumn_Additives.plant_6");
            AddListViewItem(AdList, "Roslina 7", "Autumn_Additives.plant_7");
            AddListViewItem(AdList, "Roslina 8", "Autumn_Additives.plant_8");
            AddListViewItem(AdList, "Roslina 9", "Autumn_Additives.plant_9");
            AddListViewItem(AdList, "Roslina 10", "Autumn_Additives.plant_10");
            AddListViewItem(AdList, "Roslina 11", "Autumn_Additives.plant_11");
            AddListViewItem(AdList, "Roslina 12", "Autumn_Additives.plant_12");
            AddListViewItem(AdList, "Roslina 13", "Autumn_Additives.plant_13");
            AddListViewItem(AdList, "Roslina 14", "Autumn_Additives.plant_14");
            AddListViewItem(AdList, "Roslina 15", "Autumn_Additives.plant_15");
            AddListViewItem(AdList, "Roslina 16", "Autumn_Additives.plant_16");
            AddListViewItem(AdList, "Roslina 17", "Autumn_Additives.plant_17");
            AddListViewItem(AdList, "Roslina 18", "Autumn_Additives.plant_18");
            AddListViewItem(AdList, "Roslina 19", "Autumn_Additives.plant_19");
            // Dynia labels are offset by one. "Dynia 1" is pumpkin_2 and "Dynia 3" is pumpkin_4,
            // and no pumpkin_1 key is listed.
            AddListViewItem(AdList, "Dynia 1", "Autumn_Additives.pumpkin_2");
            AddListViewItem(AdList, "Dynia 2", "Autumn_Additives.pumpkin_3");
            AddListViewItem(AdList, "Dynia 3", "Autumn_Additives.pumpkin_4");
            AddListViewItem(AdList, "Slonecznik 1", "Autumn_Additives.sunflower_1");
            AddListViewItem(AdList, "Slonecznik 2", "Autumn_Additives.sunflower_2");
            AddListViewItem(AdList, "Slonecznik 3", "Autumn_Additives.sunflower_3");
            AddListViewItem(AdList, "Slonecznik 4", "Autumn_Additives.sunflower_4");
            AddListViewItem(AdList, "Slonecznik 5", "Autumn_Additives.sunflower_5");
            AddListViewItem(AdList, "Slonecznik 6", "Autumn_Additives.sunflower_6");
            AddListViewItem(AdList, "Pomidor krzak 1", "Autumn_Additives.tomatoes_1");
            AddListViewItem(AdList, "Pomidor krzak 2", "Autumn_Additives.tomatoes_2");
            AddListViewItem(AdList, "Pomidor krzak 3", "Autumn_Additives.tomatoes_3");
            AddListViewItem(AdList, "Pomidor krzak 4", "Autumn_Additives.tomatoes_4");
            AddListViewItem(AdList, "Pomidor krzak 5", "Autumn_Additives.tomatoes_5");
            AddListViewItem(AdList, "Pomidor krzak 6", "Autumn_Additives.tomatoes_6");
            AddListViewItem(AdList, "Kabaczek 1", "Autumn_Additives.zucchini_1");
            AddListViewItem(AdList, "Kabaczek 2", "Autumn_Additives.zucchini_2");
            AddListViewItem(AdList, "Kabaczek 3", "Autumn_Additives.zucchini_3");
            AddListViewItem(AdList, "Kabaczek 4", "Autumn_Additives.zucchini_4");
            AddListViewItem(AdList, "Kabaczek 5", "Autumn_Additives.zucchini_5");
            AddListViewItem(AdList, "Kabaczek 6", "Autumn_Additives.zucchini_6");
        }

        /// <summary>
        /// Handles picks from the 62-entry list. Its cases run in a different order from the filler
        /// (Slonecznik first, Krzak and Marchewka last), so find a case by its label rather than by
        /// its position. Each case passes its key and the label to LoadAdditive, and there is no
        /// default branch.
        /// </summary>
        private void AdLoad_zl_s(string _Element)
        {
            IDrawAbleComponent _MobNew = null;
            switch (_Element)
            {
                case "Slonecznik 1":
                    _MobNew = LoadAdditive("Autumn_Additives.sunflower_1", _Element);
                    break;
                case "Slonecznik 2":
                    _MobNew = LoadAdditive("Autumn_Additives.sunflower_2", _Element);
                    break;
                case "Slonecznik 3":
                    _MobNew = LoadAdditive("Autumn_Additives.sunflower_3", _Element);
                    break;
                case "Slonecznik 4":
                    _MobNew = LoadAdditive("Autumn_Additives.sunflower_4", _Element);
                    break;
                case "Slonecznik 5":
                    _MobNew = LoadAdditive("Autumn_Additives.sunflower_5", _Element);
                    break;
                case "Slonecznik 6":
                    _MobNew = LoadAdditive("Autumn_Additives.sunflower_6", _Element);
                    break;
                case "Pomidor krzak 1":
                    _MobNew = LoadAdditive("Autumn_Additives.tomatoes_1", _Element);
                    break;
                case "Pomidor krzak 2":
                    _MobNew = LoadAdditive("Autumn_Additives.tomatoes_2", _Element);
                    break;
                case "Pomidor krzak 3":
                    _MobNew = LoadAdditive("Autumn_Additives.tomatoes_3", _Element);
                    break;
                case "Pomidor krzak 4":
                    _MobNew = LoadAdditive("Autumn_Additives.tomatoes_4", _Element);
                    break;
                case "Pomidor krzak 5":
                    _MobNew = LoadAdditive("Autumn_Additives.tomatoes_5", _Element);
                    break;
                case "Pomidor krzak 6":
                    _MobNew = LoadAdditive("Autumn_Additives.tomatoes_6", _Element);
                    break;
                case "Kabaczek 1":
                    _MobNew = LoadAdditive("Autumn_Additives.zucchini_1", _Element);
                    break;
                case "Kabaczek 2":
                    _MobNew = LoadAdditive("Autumn_Additives.zucchini_2", _Element);
                    break;
                case "Kabaczek 3":
                    _MobNew = LoadAdditive("Autumn_Additives.zucchini_3", _Element);
                    break;
                case "Kabaczek 4":
                    _MobNew = LoadAdditive("Autumn_Additives.zucchini_4", _Element);
                    break;
                case "Kabaczek 5":
                    _MobNew = LoadAdditive("Autumn_Additives.zucchini_5", _Element);
                    break;
                case "Kabaczek 6":
                    _MobNew = LoadAdditive("Autumn_Additives.zucchini_6", _Element);
                    break;
                case "Roslina 1":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_1", _Element);
                    break;
                case "Roslina 2":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_2", _Element);
                    break;
                case "Roslina 3":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_3", _Element);
                    break;
                case "Roslina 4":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_4", _Element);
                    break;
                case "Roslina 5":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_5", _Element);
                    break;
                case "Roslina 6":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_6", _Element);
                    break;
                case "Roslina 7":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_7", _Element);
                    break;
                case "Roslina 8":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_8", _Element);
                    break;
                case "Roslina 9":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_9", _Element);
                    break;
                case "Roslina 10":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_10", _Element);
                    break;
                case "Roslina 11":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_11", _Element);
                    break;
                case "Roslina 12":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_12", _Element);
                    break;
                case "Roslina 13":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_13", _Element);
                    break;
                case "Roslina 14":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_14", _Element);
                    break;
                case "Roslina 15":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_15", _Element);
                    break;
                case "Roslina 16":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_16", _Element);
                    break;
                case "Roslina 17":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_17", _Element);
                    break;
                case "Roslina 18":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_18", _Element);
                    break;
                case "Roslina 19":
                    _MobNew = LoadAdditive("Autumn_Additives.plant_19", _Element);
                    break;
                case "Dynia 1":
                    // Mirrors the filler's offset: "Dynia 1" loads pumpkin_2. Changing the key on
                    // one side alone makes the listed key and the loaded key differ.
                    _MobNew = LoadAdditive("Autumn_Additives.pumpkin_2", _Element);
                    break;
                case "Dynia 2":
                    _MobNew = LoadAdditive("Autumn_Additives.pumpkin_3", _Element);
                    break;
                case "Dynia 3":
                    _MobNew = LoadAdditive("Autumn_Additives.pumpkin_4", _Element);
                    break;
                case "Dodatek na tile 1":
                    _MobNew = LoadAdditive("Autumn_Additives.ad_tile_1", _Element);
                    break;
                case "Dodatek na tile 2":
                    _MobNew = LoadAdditive("Autumn_Additives.ad_tile_2", _Element);
                    break;
                case "Dodatek na tile 3":
                    _MobNew = LoadAdditive("Autumn_Additives.ad_tile_3", _Element);
                    break;
                case "Dodatek na tile 4":
                    _MobNew = LoadAdditive("Autumn_Additives.ad_tile_4", _Element);
                    break;
                case "Dodatek na tile 5":
                    _MobNew = LoadAdditive("Autumn_Additives.ad_tile_5", _Element);
                    break;
                case "Dodatek na tile 6":
                    // Likewise "Dodatek na tile 6" loads ad_tile_8, matching the filler's entry
                    // rather than the label number.
                    _MobNew = LoadAdditive("Autumn_Additives.ad_tile_8", _Element);
                    break;
                case "Dodatek na tile 7":
                    _MobNew = LoadAdditive("Autumn_Additives.ad_tile_9", _Element);
                    break;
                case "Krzak 1":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_1", _Element);
                    break;
                case "Krzak 2":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_2", _Element);
                    break;
                case "Krzak 3":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_3", _Element);
                    break;
                case "Krzak 4":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_4", _Element);
                    break;
                case "Krzak 5":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_5", _Element);
                    break;
                case "Krzak 6":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_6", _Element);
                    break;
                case "Krzak 7":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_7", _Element);
                    break;
                case "Krzak 8":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_8", _Element);
                    break;
                case "Krzak 9":
                    _MobNew = LoadAdditive("Autumn_Additives.bush_9", _Element);
                    break;
                case "Marchewka 1":
                    _MobNew = LoadAdditive("Autumn_Additives.carrot_1", _Element);
                    break;
                case "Marchewka 2":
                    _MobNew = LoadAdditive("Autumn_Additives.carrot_2", _Element);
                    break;
                case "Marchewka 3":
                    _MobNew = LoadAdditive("Autumn_Additives.carrot_3", _Element);
                    break;
                case "Marchewka 4":
                    _MobNew = LoadAdditive("Autumn_Additives.carrot_4", _Element);
                    break;
                case "Marchewka 5":
                    _MobNew = LoadAdditive("Autumn_Additives.carrot_5", _Element);
                    break;
                case "Marchewka 6":
                    _MobNew = LoadAdditive("Autumn_Additives.carrot_6", _Element);
                    break;
            }

            if (_MobNew != null)
            {

                // Reached only for the 62 recognised labels. Its result decides whether the
                // freshly loaded plant, bush or vegetable becomes the marker.
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = _MobNew;

                // Runs after the marker step, so when the marker was replaced the grid shows the
                // new object immediately.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }


        /// <summary>
        /// Rebuilds AdList with twelve Lisc entries from two key groups: the first eight from
        /// Autumn_Additives.forest_lisc_1 to forest_lisc_8, and the last four from Effects.
        /// </summary>
        private void AdLoad_zl_a()
        {
            ClearList(AdList);
            AddListViewItem(AdList, "Lisc 1", "Autumn_Additives.forest_lisc_1");
            AddListViewItem(AdList, "Lisc 2", "Autumn_Additives.forest_lisc_2");
            AddListViewItem(AdList, "Lisc 3", "Autumn_Additives.forest_lisc_3");
            AddListViewItem(AdList, "Lisc 4", "Autumn_Additives.forest_lisc_4");
            AddListViewItem(AdList, "Lisc 5", "Autumn_Additives.forest_lisc_5");
            AddListViewItem(AdList, "Lisc 6", "Autumn_Additives.forest_lisc_6");
            AddListViewItem(AdList, "Lisc 7", "Autumn_Additives.forest_lisc_7");
            AddListViewItem(AdList, "Lisc 8", "Autumn_Additives.forest_lisc_8");
            // From here the labels continue at 9 while the keys restart. "Lisc 9" is
            // Effects.gt_lisc_1, and "Lisc 12" is Effects.swamp_lisc, a key with no number.
            AddListViewItem(AdList, "Lisc 9", "Effects.gt_lisc_1");
            AddListViewItem(AdList, "Lisc 10", "Effects.gt_lisc_2");
            AddListViewItem(AdList, "Lisc 11", "Effects.gt_lisc_3");
            AddListViewItem(AdList, "Lisc 12", "Effects.swamp_lisc");
        }


        /// <summary>
        /// Loads one of the twelve Lisc labels. Effects keys go through the same LoadAdditive call
        /// as Autumn_Additives keys, so nothing in this method tells the two groups apart beyond
        /// the key text.
        /// </summary>
        private void AdLoad_zl_a(string _Element)
        {
            IDrawAbleComponent _MobNew = null;
            switch (_Element)
            {
                case "Lisc 1":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_1", _Element);
                    break;
                case "Lisc 2":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_2", _Element);
                    break;
                case "Lisc 3":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_3", _Element);
                    break;
                case "Lisc 4":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_4", _Element);
                    break;
                case "Lisc 5":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_5", _Element);
                    break;
                case "Lisc 6":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_6", _Element);
                    break;
                case "Lisc 7":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_7", _Element);
                    break;
                case "Lisc 8":
                    _MobNew = LoadAdditive("Autumn_Additives.forest_lisc_8", _Element);
                    break;
                case "Lisc 9":
                    // For labels 9 to 11, subtracting eight from the label number gives the
                    // gt_lisc number: 9 gives 1, 10 gives 2 and 11 gives 3. Label 12 breaks this
                    // pattern.
                    _MobNew = LoadAdditive("Effects.gt_lisc_1", _Element);
                    break;
                case "Lisc 10":
                    _MobNew = LoadAdditive("Effects.gt_lisc_2", _Element);
                    break;
                case "Lisc 11":
                    _MobNew = LoadAdditive("Effects.gt_lisc_3", _Element);
                    break;
                case "Lisc 12":
                    _MobNew = LoadAdditive("Effects.swamp_lisc", _Element);
                    break;
            }

            if (_MobNew != null)
            {
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = _MobNew;

                // The grid assignment sits inside the null check, so a label that matched no case
                // neither clears nor changes the grid selection.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }


        /// <summary>
        /// Rebuilds AdList with four Chmura entries whose label number equals the cloud key number,
        /// cloud_1 to cloud_4.
        /// </summary>
        private void AdLoad_zl_pr()
        {
            ClearList(AdList);
            AddListViewItem(AdList, "Chmura 1", "Autumn_Additives.cloud_1");
            AddListViewItem(AdList, "Chmura 2", "Autumn_Additives.cloud_2");
            AddListViewItem(AdList, "Chmura 3", "Autumn_Additives.cloud_3");
            AddListViewItem(AdList, "Chmura 4", "Autumn_Additives.cloud_4");
        }


        /// <summary>
        /// Maps "Chmura N" to Autumn_Additives.cloud_N for N from 1 to 4. Any other label, such as
        /// "Chmura 5", matches no case and leaves the marker and grid alone.
        /// </summary>
        private void AdLoad_zl_pr(string _Element)
        {
            IDrawAbleComponent _MobNew = null;
            switch (_Element)
            {
                case "Chmura 1":
                    _MobNew = LoadAdditive("Autumn_Additives.cloud_1", _Element);
                    break;
                case "Chmura 2":
                    _MobNew = LoadAdditive("Autumn_Additives.cloud_2", _Element);
                    break;
                case "Chmura 3":
                    _MobNew = LoadAdditive("Autumn_Additives.cloud_3", _Element);
                    break;
                case "Chmura 4":
                    _MobNew = LoadAdditive("Autumn_Additives.cloud_4", _Element);
                    break;
            }

            if (_MobNew != null)
            {
                // AdSetMarkMode() is reached only for the four recognised labels. An unmatched
                // label never calls it.
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = _MobNew;

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }


        /// <summary>
        /// Like AdLoad_zl_su(), this only clears AdList, leaving this group with no labels to pick.
        /// </summary>
        private void AdLoad_zl_gt()
        {
            ClearList(AdList);
        }

        /// <summary>
        /// Same as AdLoad_zl_su(string): "Domyslny" is the only case and assigns nothing, so
        /// _MobNew stays null for every input and the method changes neither marker nor grid.
        /// </summary>
        private void AdLoad_zl_gt(string _Element)
        {
            IDrawAbleComponent _MobNew = null;
            switch (_Element)
            {
                case "Domyslny":
                    break;
            }

            // A working entry for this group needs an AddListViewItem call in AdLoad_zl_gt() and a
            // case here that assigns _MobNew, both with exactly the same label text.
            if (_MobNew != null)
            {
                if (AdSetMarkMode())
                    EditorControl.MarkerObiect = _MobNew;

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }


        #endregion
    }
}
