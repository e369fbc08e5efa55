/*
 * Supplies the editor palette's additive categories as pairs of methods. A parameterless method
 * clears AdList and refills it with display labels, each passed together with a resource key
 * string. A String overload takes one of those labels, matches it in a switch, and hands the
 * corresponding key and the label to LoadAdditive, or, for one entry, to LoadRandomAdditive. A
 * matched component becomes EditorControl.MarkerObiect only when AdSetMarkMode() returns true; in
 * the populated categories the grid's SelectedObject is then set to whatever
 * EditorControl.MarkerObiect holds. The label strings in a list and the case strings in its
 * overload are compared exactly, so a label present in one but not the other loads nothing.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner {
    public partial class ObjectPalete : Form {

        #region EDITOR_ADDITIVE

        /// <summary>
        /// Fills AdList for the category whose keys start with "Autumn_Additives.": fifteen
        /// "Drzewo" entries followed by seven "Iglak" entries, in that display order. Each call
        /// passes the label that AdLoad_zl_do(String) later matches, along with the same key that
        /// its switch passes to LoadAdditive. The two methods therefore have to be edited together.
        /// </summary>
        private void AdLoad_zl_do() {

            #region ListAdd

            // Clearing first means switching categories replaces the previous entries instead of
            // appending to them. Without it, labels from two categories would share one list, and
            // only those present in this category's switch would load.
            ClearList(AdList);
            // The label and key here must agree with the "Drzewo 1" case in AdLoad_zl_do(String).
            // This entry pairs "Drzewo 1" with "Autumn_Additives.tree_1", and that case passes the
            // same key.
            AddListViewItem(AdList, "Drzewo 1", "Autumn_Additives.tree_1");
            AddListViewItem(AdList, "Drzewo 2", "Autumn_Additives.tree_2");
            AddListViewItem(AdList, "Drzewo 3", "Autumn_Additives.tree_3");
            AddListViewItem(AdList, "Drzewo 4", "Autumn_Additives.tree_4");
            AddListViewItem(AdList, "Drzewo 5", "Autumn_Additives.tree_5");
            AddListViewItem(AdList, "Drzewo 6", "Autumn_Additives.tree_6");
            AddListViewItem(AdList, "Drzewo 7", "Autumn_Additives.tree_7");
            AddListViewItem(AdList, "Drzewo 8", "Autumn_Additives.tree_8");
            AddListViewItem(AdList, "Drzewo 9", "Autumn_Additives.tree_9");
            AddListViewItem(AdList, "Drzewo 10", "Autumn_Additives.tree_10");
            AddListViewItem(AdList, "Drzewo 11", "Autumn_Additives.tree_11");
            AddListViewItem(AdList, "Drzewo 12", "Autumn_Additives.tree_12");
            AddListViewItem(AdList, "Drzewo 13", "Autumn_Additives.tree_13");
            AddListViewItem(AdList, "Drzewo 14", "Autumn_Additives.tree_14");
            AddListViewItem(AdList, "Drzewo 15", "Autumn_Additives.tree_15");

            // The "Iglak" labels follow the same label-to-key rule with the "spruce_" keys. They
            // come after the "Drzewo" entries here, though the switch lists them first; string
            // cases are matched by value, not by position, so that order does not matter.
            AddListViewItem(AdList, "Iglak 1", "Autumn_Additives.spruce_1");
            AddListViewItem(AdList, "Iglak 2", "Autumn_Additives.spruce_2");
            AddListViewItem(AdList, "Iglak 3", "Autumn_Additives.spruce_3");
            AddListViewItem(AdList, "Iglak 4", "Autumn_Additives.spruce_4");
            AddListViewItem(AdList, "Iglak 5", "Autumn_Additives.spruce_5");
            AddListViewItem(AdList, "Iglak 6", "Autumn_Additives.spruce_6");
            AddListViewItem(AdList, "Iglak 7", "Autumn_Additives.spruce_7");
            #endregion

        }

        /// <summary>
        /// Turns a label picked from this category's list into a component. An exact,
        /// case-sensitive match on _Element selects the key for LoadAdditive, and the label itself
        /// goes along as the second argument. Any label with no case, including null, leaves
        /// _Component null, and the method returns without touching the marker or the grid.
        /// </summary>
        private void AdLoad_zl_do(String _Element) {

            // Starts as null so that an unmatched label is caught by the check after the switch.
            IDrawAbleComponent _Component = null;
            // Case strings must be unique, because a duplicate constant case does not compile. Two
            // list entries with the same label would therefore both reach the same single case.
            switch (_Element) {
                case "Iglak 1": { _Component = LoadAdditive("Autumn_Additives.spruce_1", _Element); break; }
                case "Iglak 2": { _Component = LoadAdditive("Autumn_Additives.spruce_2", _Element); break; }
                case "Iglak 3": { _Component = LoadAdditive("Autumn_Additives.spruce_3", _Element); break; }
                case "Iglak 4": { _Component = LoadAdditive("Autumn_Additives.spruce_4", _Element); break; }
                case "Iglak 5": { _Component = LoadAdditive("Autumn_Additives.spruce_5", _Element); break; }
                case "Iglak 6": { _Component = LoadAdditive("Autumn_Additives.spruce_6", _Element); break; }
                case "Iglak 7": { _Component = LoadAdditive("Autumn_Additives.spruce_7", _Element); break; }
                case "Drzewo 1": { _Component = LoadAdditive("Autumn_Additives.tree_1", _Element); break; }
                case "Drzewo 2": { _Component = LoadAdditive("Autumn_Additives.tree_2", _Element); break; }
                case "Drzewo 3": { _Component = LoadAdditive("Autumn_Additives.tree_3", _Element); break; }
                case "Drzewo 4": { _Component = LoadAdditive("Autumn_Additives.tree_4", _Element); break; }
                case "Drzewo 5": { _Component = LoadAdditive("Autumn_Additives.tree_5", _Element); break; }
                case "Drzewo 6": { _Component = LoadAdditive("Autumn_Additives.tree_6", _Element); break; }
                case "Drzewo 7": { _Component = LoadAdditive("Autumn_Additives.tree_7", _Element); break; }
                case "Drzewo 8": { _Component = LoadAdditive("Autumn_Additives.tree_8", _Element); break; }
                case "Drzewo 9": { _Component = LoadAdditive("Autumn_Additives.tree_9", _Element); break; }
                case "Drzewo 10": { _Component = LoadAdditive("Autumn_Additives.tree_10", _Element); break; }
                case "Drzewo 11": { _Component = LoadAdditive("Autumn_Additives.tree_11", _Element); break; }
                case "Drzewo 12": { _Component = LoadAdditive("Autumn_Additives.tree_12", _Element); break; }
                case "Drzewo 13": { _Component = LoadAdditive("Autumn_Additives.tree_13", _Element); break; }
                case "Drzewo 14": { _Component = LoadAdditive("Autumn_Additives.tree_14", _Element); break; }
                case "Drzewo 15": { _Component = LoadAdditive("Autumn_Additives.tree_15", _Element); break; }
            }

            // A null result, whether from no matching case or from LoadAdditive returning null,
            // skips both the marker assignment and the grid update.
            if (_Component != null) {

                // The new component replaces the marker only when AdSetMarkMode() returns true.
                // When it returns false, this method does not keep the loaded component anywhere.
                if (AdSetMarkMode()) {

                    // EditorControl.MarkerObiect is the one field that every overload in this file
                    // writes to. Whichever label was loaded last while AdSetMarkMode() returned
                    // true is the one that stays there.
                    EditorControl.MarkerObiect = _Component;

                }

                // Runs whether or not the marker changed. When AdSetMarkMode() returned false, the
                // grid is given the marker already held in EditorControl.MarkerObiect, not the
                // component just loaded.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }

        }
        /// <summary>
        /// Fills AdList for the category whose keys start with "Autumn_Paralax.", nineteen entries
        /// in all. The numbers in these labels do not track the numbers in the keys, so each key
        /// has to be read from its own call rather than worked out from the label.
        /// </summary>
        private void AdLoad_zl_px() {

            #region ListAdd

            ClearList(AdList);
            // This entry carries the key "Autumn_Paralax.under_1". When the label is picked,
            // however, AdLoad_zl_px(String) does not pass that key; it calls LoadRandomAdditive
            // with the prefix "Autumn_Paralax.under_" and the number 2.
            AddListViewItem(AdList, "Duzy Tile Podziemi_2", "Autumn_Paralax.under_1");
            AddListViewItem(AdList, "Latajaca skala 1", "Autumn_Paralax.fly_rock_1");
            AddListViewItem(AdList, "Latajaca skala 2", "Autumn_Paralax.fly_rock_2");
            // The third "Latajaca skala" label maps to "Autumn_Paralax.flyrock_1", which lacks the
            // underscore used by the two entries above. The key string has to be copied exactly
            // rather than built from its neighbours' pattern.
            AddListViewItem(AdList, "Latajaca skala 3", "Autumn_Paralax.flyrock_1");
            // Worked example of the offset numbering: "Wzgorze 1" carries "Autumn_Paralax.hill_4"
            // and "Wzgorze 5" carries "hill_8". Across these five entries, label n maps to
            // hill_(n+3).
            AddListViewItem(AdList, "Wzgorze 1", "Autumn_Paralax.hill_4");
            AddListViewItem(AdList, "Wzgorze 2", "Autumn_Paralax.hill_5");
            AddListViewItem(AdList, "Wzgorze 3", "Autumn_Paralax.hill_6");
            AddListViewItem(AdList, "Wzgorze 4", "Autumn_Paralax.hill_7");
            AddListViewItem(AdList, "Wzgorze 5", "Autumn_Paralax.hill_8");
            AddListViewItem(AdList, "Wielki Dom 1", "Autumn_Paralax.house_1");
            // The single "Wielkie Drzewo" label pairs with "tree_big_2", another case where the
            // label number differs from the key number.
            AddListViewItem(AdList, "Wielkie Drzewo 1", "Autumn_Paralax.tree_big_2");
            AddListViewItem(AdList, "Slonecznik 1", "Autumn_Paralax.sunflower_shadow_1");
            AddListViewItem(AdList, "Slonecznik 2", "Autumn_Paralax.sunflower_shadow_2");
            AddListViewItem(AdList, "Slonecznik 3", "Autumn_Paralax.sunflower_shadow_3");
            AddListViewItem(AdList, "Slonecznik 4", "Autumn_Paralax.sunflower_shadow_4");
            AddListViewItem(AdList, "Slonecznik 5", "Autumn_Paralax.sunflower_shadow_5");
            AddListViewItem(AdList, "Slonecznik 6", "Autumn_Paralax.sunflower_shadow_6");
            // The two "Tylny Paralax" entries come last here, while AdLoad_zl_px(String) checks
            // them first; display order comes only from this method.
            AddListViewItem(AdList, "Tylny Paralax 1", "Autumn_Paralax.paralax_bg_1");
            AddListViewItem(AdList, "Tylny Paralax 2", "Autumn_Paralax.paralax_bg_2");

            #endregion

        }

        /// <summary>
        /// Same flow as AdLoad_zl_do(String), applied to the "Autumn_Paralax." labels: match the
        /// label exactly, load the component, then update the marker and the grid. One label goes
        /// through LoadRandomAdditive instead of LoadAdditive, so any change to how components are
        /// loaded here has two loaders to account for.
        /// </summary>
        private void AdLoad_zl_px(String _Element) {

            IDrawAbleComponent _Component = null;
            switch (_Element) {

                // Each case passes the same key that AdLoad_zl_px() pairs with the label, for
                // example "Tylny Paralax 1" with "Autumn_Paralax.paralax_bg_1".
                case "Tylny Paralax 1": { _Component = LoadAdditive("Autumn_Paralax.paralax_bg_1", _Element); break; }
                case "Tylny Paralax 2": { _Component = LoadAdditive("Autumn_Paralax.paralax_bg_2", _Element); break; }

                // Unlike every other case in this overload, this one passes a key prefix and a
                // count of 2 to LoadRandomAdditive instead of a full key. The label is still the
                // last argument, just as in the LoadAdditive calls.
                case "Duzy Tile Podziemi_2": { _Component = LoadRandomAdditive("Autumn_Paralax.under_", 2, _Element); break; }
                case "Latajaca skala 1": { _Component = LoadAdditive("Autumn_Paralax.fly_rock_1", _Element); break; }
                case "Latajaca skala 2": { _Component = LoadAdditive("Autumn_Paralax.fly_rock_2", _Element); break; }
                case "Latajaca skala 3": { _Component = LoadAdditive("Autumn_Paralax.flyrock_1", _Element); break; }
                // Each "Wzgorze" case repeats the label-to-key pairing written in AdLoad_zl_px(),
                // for example "Wzgorze 3" to "hill_6". Changing a key in one place but not the
                // other leaves the key passed with the list entry and the key loaded here out of
                // step.
                case "Wzgorze 1": { _Component = LoadAdditive("Autumn_Paralax.hill_4", _Element); break; }
                case "Wzgorze 2": { _Component = LoadAdditive("Autumn_Paralax.hill_5", _Element); break; }
                case "Wzgorze 3": { _Component = LoadAdditive("Autumn_Paralax.hill_6", _Element); break; }
                case "Wzgorze 4": { _Component = LoadAdditive("Autumn_Paralax.hill_7", _Element); break; }
                case "Wzgorze 5": { _Component = LoadAdditive("Autumn_Paralax.hill_8", _Element); break; }
                case "Wielki Dom 1": { _Component = LoadAdditive("Autumn_Paralax.house_1", _Element); break; }
                case "Wielkie Drzewo 1": { _Component = LoadAdditive("Autumn_Paralax.tree_big_2", _Element); break; }
                case "Slonecznik 1": { _Component = LoadAdditive("Autumn_Paralax.sunflower_shadow_1", _Element); break; }
                case "Slonecznik 2": { _Component = LoadAdditive("Autumn_Paralax.sunflower_shadow_2", _Element); break; }
                case "Slonecznik 3": { _Component = LoadAdditive("Autumn_Paralax.sunflower_shadow_3", _Element); break; }
                case "Slonecznik 4": { _Component = LoadAdditive("Autumn_Paralax.sunflower_shadow_4", _Element); break; }
                case "Slonecznik 5": { _Component = LoadAdditive("Autumn_Paralax.sunflower_shadow_5", _Element); break; }
                case "Slonecznik 6": { _Component = LoadAdditive("Autumn_Paralax.sunflower_shadow_6", _Element); break; }
            }

            if (_Component != null) {

                // Same gate as in the other overloads: the marker changes only when
                // AdSetMarkMode() returns true.
                if (AdSetMarkMode()) {

                    EditorControl.MarkerObiect = _Component;

                }

                // The grid is refreshed from EditorControl.MarkerObiect, not from _Component. It
                // therefore shows the marker as it stands after the optional assignment above.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }

        }

        /// <summary>
        /// Fills AdList for the category whose keys start with "Winter_Additives.stone_": sixteen
        /// "Kamien" entries where label n pairs with stone_n. For example, "Kamien 16" pairs with
        /// "Winter_Additives.stone_16".
        /// </summary>
        private void AdLoad_lt_su() {

            #region ListAdd

            ClearList(AdList);
            AddListViewItem(AdList, "Kamien 1", "Winter_Additives.stone_1");
            AddListViewItem(AdList, "Kamien 2", "Winter_Additives.stone_2");
            AddListViewItem(AdList, "Kamien 3", "Winter_Additives.stone_3");
            AddListViewItem(AdList, "Kamien 4", "Winter_Additives.stone_4");
            AddListViewItem(AdList, "Kamien 5", "Winter_Additives.stone_5");
            AddListViewItem(AdList, "Kamien 6", "Winter_Additives.stone_6");
            AddListViewItem(AdList, "Kamien 7", "Winter_Additives.stone_7");
            AddListViewItem(AdList, "Kamien 8", "Winter_Additives.stone_8");
            AddListViewItem(AdList, "Kamien 9", "Winter_Additives.stone_9");
            AddListViewItem(AdList, "Kamien 10", "Winter_Additives.stone_10");
            AddListViewItem(AdList, "Kamien 11", "Winter_Additives.stone_11");
            AddListViewItem(AdList, "Kamien 12", "Winter_Additives.stone_12");
            AddListViewItem(AdList, "Kamien 13", "Winter_Additives.stone_13");
            AddListViewItem(AdList, "Kamien 14", "Winter_Additives.stone_14");
            AddListViewItem(AdList, "Kamien 15", "Winter_Additives.stone_15");
            AddListViewItem(AdList, "Kamien 16", "Winter_Additives.stone_16");

            #endregion

        }

        /// <summary>
        /// Matches one of the sixteen "Kamien" labels and loads the key with the same number. The
        /// cases mirror AdLoad_lt_su() one to one, so adding a seventeenth entry needs a change in
        /// both methods.
        /// </summary>
        private void AdLoad_lt_su(String _Element) {

            IDrawAbleComponent _Component = null;
            switch (_Element) {

                // The case text must equal the label added in AdLoad_lt_su() exactly, including
                // the space before the number.
                case "Kamien 1": { _Component = LoadAdditive("Winter_Additives.stone_1", _Element); break; }
                case "Kamien 2": { _Component = LoadAdditive("Winter_Additives.stone_2", _Element); break; }
                case "Kamien 3": { _Component = LoadAdditive("Winter_Additives.stone_3", _Element); break; }
                case "Kamien 4": { _Component = LoadAdditive("Winter_Additives.stone_4", _Element); break; }
                case "Kamien 5": { _Component = LoadAdditive("Winter_Additives.stone_5", _Element); break; }
                case "Kamien 6": { _Component = LoadAdditive("Winter_Additives.stone_6", _Element); break; }
                case "Kamien 7": { _Component = LoadAdditive("Winter_Additives.stone_7", _Element); break; }
                case "Kamien 8": { _Component = LoadAdditive("Winter_Additives.stone_8", _Element); break; }
                case "Kamien 9": { _Component = LoadAdditive("Winter_Additives.stone_9", _Element); break; }
                case "Kamien 10": { _Component = LoadAdditive("Winter_Additives.stone_10", _Element); break; }
                case "Kamien 11": { _Component = LoadAdditive("Winter_Additives.stone_11", _Element); break; }
                case "Kamien 12": { _Component = LoadAdditive("Winter_Additives.stone_12", _Element); break; }
                case "Kamien 13": { _Component = LoadAdditive("Winter_Additives.stone_13", _Element); break; }
                case "Kamien 14": { _Component = LoadAdditive("Winter_Additives.stone_14", _Element); break; }
                case "Kamien 15": { _Component = LoadAdditive("Winter_Additives.stone_15", _Element); break; }
                case "Kamien 16": { _Component = LoadAdditive("Winter_Additives.stone_16", _Element); break; }

            }

            // Only a component returned for a matched label continues; an unknown label ends the
            // method with no further effect here.
            if (_Component != null) {

                if (AdSetMarkMode()) {

                    EditorControl.MarkerObiect = _Component;

                }

                // The grid shows EditorControl.MarkerObiect, which is the component just loaded
                // only if AdSetMarkMode() returned true above.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }

        }

        /// <summary>
        /// Fills AdList with its largest category, in groups: thirty "Krzak", nine "Layer 9 krzak",
        /// ten "Roslina", two "Czapa sneizna", fifteen snow entries in three sets of five, eight
        /// "Sopelki" and six "Sopel lodu". That makes eighty entries in all.
        /// </summary>
        private void AdLoad_lt_s() {

            #region ListAdd

            // Cleared first like the other categories, so these eighty entries replace whichever
            // category was shown before.
            ClearList(AdList);
            AddListViewItem(AdList, "Krzak 1", "Winter_Additives.bush_1");
            AddListViewItem(AdList, "Krzak 2", "Winter_Additives.bush_2");
            AddListViewItem(AdList, "Krzak 3", "Winter_Additives.bush_3");
            AddListViewItem(AdList, "Krzak 4", "Winter_Additives.bush_4");
            AddListViewItem(AdList, "Krzak 5", "Winter_Additives.bush_5");
            AddListViewItem(AdList, "Krzak 6", "Winter_Additives.bush_6");
            AddListViewItem(AdList, "Krzak 7", "Winter_Additives.bush_7");
            AddListViewItem(AdList, "Krzak 8", "Winter_Additives.bush_8");
            AddListViewItem(AdList, "Krzak 9", "Winter_Additives.bush_9");
            AddListViewItem(AdList, "Krzak 10", "Winter_Additives.bush_10");
            AddListViewItem(AdList, "Krzak 11", "Winter_Additives.bush_11");
            AddListViewItem(AdList, "Krzak 12", "Winter_Additives.bush_12");
            AddListViewItem(AdList, "Krzak 13", "Winter_Additives.bush_13");
            AddListViewItem(AdList, "Krzak 14", "Winter_Additives.bush_14");
            AddListViewItem(AdList, "Krzak 15", "Winter_Additives.bush_15");
            AddListViewItem(AdList, "Krzak 16", "Winter_Additives.bush_16");
            AddListViewItem(AdList, "Krzak 17", "Winter_Additives.bush_17");
            AddListViewItem(AdList, "Krzak 18", "Winter_Additives.bush_18");
            AddListViewItem(AdList, "Krzak 19", "Winter_Additives.bush_19");
            AddListViewItem(AdList, "Krzak 20", "Winter_Additives.bush_20");
            AddListViewItem(AdList, "Krzak 21", "Winter_Additives.bush_21");
            AddListViewItem(AdList, "Krzak 22", "Winter_Additives.bush_22");
            AddListViewItem(AdList, "Krzak 23", "Winter_Additives.bush_23");
            AddListViewItem(AdList, "Krzak 24", "Winter_Additives.bush_24");
            AddListViewItem(AdList, "Krzak 25", "Winter_Additives.bush_25");
            AddListViewItem(AdList, "Krzak 26", "Winter_Additives.bush_26");
            AddListViewItem(AdList, "Krzak 27", "Winter_Additives.bush_27");
            AddListViewItem(AdList, "Krzak 28", "Winter_Additives.bush_28");
            AddListViewItem(AdList, "Krzak 29", "Winter_Additives.bush_29");
            AddListViewItem(AdList, "Krzak 30", "Winter_Additives.bush_30");

            // These labels pair with "bush_front_" keys, a separate set from the plain "bush_"
            // keys above, even though both are numbered from 1. "Layer 9 krzak 1" and "Krzak 1"
            // therefore name different keys.
            AddListViewItem(AdList, "Layer 9 krzak 1", "Winter_Additives.bush_front_1");
            AddListViewItem(AdList, "Layer 9 krzak 2", "Winter_Additives.bush_front_2");
            AddListViewItem(AdList, "Layer 9 krzak 3", "Winter_Additives.bush_front_3");
            AddListViewItem(AdList, "Layer 9 krzak 4", "Winter_Additives.bush_front_4");
            AddListViewItem(AdList, "Layer 9 krzak 5", "Winter_Additives.bush_front_5");
            AddListViewItem(AdList, "Layer 9 krzak 6", "Winter_Additives.bush_front_6");
            AddListViewItem(AdList, "Layer 9 krzak 7", "Winter_Additives.bush_front_7");
            AddListViewItem(AdList, "Layer 9 krzak 8", "Winter_Additives.bush_front_8");
            AddListViewItem(AdList, "Layer 9 krzak 9", "Winter_Additives.bush_front_9");
            
            // Label n pairs with "Winter_Additives.plant_n", for n from 1 to 10.
            AddListViewItem(AdList, "Roslina 1", "Winter_Additives.plant_1");
            AddListViewItem(AdList, "Roslina 2", "Winter_Additives.plant_2");
            AddListViewItem(AdList, "Roslina 3", "Winter_Additives.plant_3");
            AddListViewItem(AdList, "Roslina 4", "Winter_Additives.plant_4");
            AddListViewItem(AdList, "Roslina 5", "Winter_Additives.plant_5");
            AddListViewItem(AdList, "Roslina 6", "Winter_Additives.plant_6");
            AddListViewItem(AdList, "Roslina 7", "Winter_Additives.plant_7");
            AddListViewItem(AdList, "Roslina 8", "Winter_Additives.plant_8");
            AddListViewItem(AdList, "Roslina 9", "Winter_Additives.plant_9");
            AddListViewItem(AdList, "Roslina 10", "Winter_Additives.plant_10");
            
            // The label text "Czapa sneizna" has to stay character-for-character identical to the
            // matching case strings in AdLoad_lt_s(String), because the switch compares them
            // exactly.
            AddListViewItem(AdList, "Czapa sneizna 1", "Winter_Additives.ad_tile_1");
            AddListViewItem(AdList, "Czapa sneizna 2", "Winter_Additives.ad_tile_2");
            
            // The three snow sets of five differ only by key stem: "snow_", "snowa_" and "snowb_".
            // For example, "SnowB 3" pairs with "Winter_Additives.snowb_3".
            AddListViewItem(AdList, "Snow 1", "Winter_Additives.snow_1");
            AddListViewItem(AdList, "Snow 2", "Winter_Additives.snow_2");
            AddListViewItem(AdList, "Snow 3", "Winter_Additives.snow_3");
            AddListViewItem(AdList, "Snow 4", "Winter_Additives.snow_4");
            AddListViewItem(AdList, "Snow 5", "Winter_Additives.snow_5");
            AddListViewItem(AdList, "SnowA 1", "Winter_Additives.snowa_1");
            AddListViewItem(AdList, "SnowA 2", "Winter_Additives.snowa_2");
            AddListViewItem(AdList, "SnowA 3", "Winter_Additives.snowa_3");
            AddListViewItem(AdList, "SnowA 4", "Winter_Additives.snowa_4");
            AddListViewItem(AdList, "SnowA 5", "Winter_Additives.snowa_5");
            AddListViewItem(AdList, "SnowB 1", "Winter_Additives.snowb_1");
            AddListViewItem(AdList, "SnowB 2", "Winter_Additives.snowb_2");
            AddListViewItem(AdList, "SnowB 3", "Winter_Additives.snowb_3");
            AddListViewItem(AdList, "SnowB 4", "Winter_Additives.snowb_4");
            AddListViewItem(AdList, "SnowB 5", "Winter_Additives.snowb_5");

            // The "Sopelki" labels use the "Winter_Additives.icicle_" keys, numbered 1 to 8 to
            // match their labels.
            AddListViewItem(AdList, "Sopelki 1", "Winter_Additives.icicle_1");
            AddListViewItem(AdList, "Sopelki 2", "Winter_Additives.icicle_2");
            AddListViewItem(AdList, "Sopelki 3", "Winter_Additives.icicle_3");
            AddListViewItem(AdList, "Sopelki 4", "Winter_Additives.icicle_4");
            AddListViewItem(AdList, "Sopelki 5", "Winter_Additives.icicle_5");
            AddListViewItem(AdList, "Sopelki 6", "Winter_Additives.icicle_6");
            AddListViewItem(AdList, "Sopelki 7", "Winter_Additives.icicle_7");
            AddListViewItem(AdList, "Sopelki 8", "Winter_Additives.icicle_8");

            // These are the only entries in this list whose keys start with "Winter_Objects."
            // rather than "Winter_Additives.". "Sopel lodu 1" and "Sopelki 1" both end in icicle_1
            // yet name different keys, and only the label tells them apart.
            AddListViewItem(AdList, "Sopel lodu 1", "Winter_Objects.icicle_1");
            AddListViewItem(AdList, "Sopel lodu 2", "Winter_Objects.icicle_2");
            AddListViewItem(AdList, "Sopel lodu 3", "Winter_Objects.icicle_3");
            AddListViewItem(AdList, "Sopel lodu 4", "Winter_Objects.icicle_4");
            AddListViewItem(AdList, "Sopel lodu 5", "Winter_Objects.icicle_5");
            AddListViewItem(AdList, "Sopel lodu 6", "Winter_Objects.icicle_6");

            #endregion

        }

        /// <summary>
        /// Loads the component for a label from AdLoad_lt_s(). The switch holds one case per list
        /// entry, grouped in a different order from the list, and each case passes the same key
        /// that the list call pairs with the label. A label without a case here, or a case whose
        /// text differs from its label, loads nothing.
        /// </summary>
        private void AdLoad_lt_s(String _Element) {

            IDrawAbleComponent _Component = null;
            switch (_Element) {

                // The "Layer 9 krzak" cases come first here but after the thirty "Krzak" entries
                // in the list; case order has no effect on which case matches.
                case "Layer 9 krzak 1": { _Component = LoadAdditive("Winter_Additives.bush_front_1", _Element); break; }
                case "Layer 9 krzak 2": { _Component = LoadAdditive("Winter_Additives.bush_front_2", _Element); break; }
                case "Layer 9 krzak 3": { _Component = LoadAdditive("Winter_Additives.bush_front_3", _Element); break; }
                case "Layer 9 krzak 4": { _Component = LoadAdditive("Winter_Additives.bush_front_4", _Element); break; }
                case "Layer 9 krzak 5": { _Component = LoadAdditive("Winter_Additives.bush_front_5", _Element); break; }
                case "Layer 9 krzak 6": { _Component = LoadAdditive("Winter_Additives.bush_front_6", _Element); break; }
                case "Layer 9 krzak 7": { _Component = LoadAdditive("Winter_Additives.bush_front_7", _Element); break; }
                case "Layer 9 krzak 8": { _Component = LoadAdditive("Winter_Additives.bush_front_8", _Element); break; }
                case "Layer 9 krzak 9": { _Component = LoadAdditive("Winter_Additives.bush_front_9", _Element); break; }

                case "Krzak 1": { _Component = LoadAdditive("Winter_Additives.bush_1", _Element); break; }
                case "Krzak 2": { _Component = LoadAdditive("Winter_Additives.bush_2", _Element); break; }
                case "Krzak 3": { _Component = LoadAdditive("Winter_Additives.bush_3", _Element); break; }
                case "Krzak 4": { _Component = LoadAdditive("Winter_Additives.bush_4", _Element); break; }
                case "Krzak 5": { _Component = LoadAdditive("Winter_Additives.bush_5", _Element); break; }
                case "Krzak 6": { _Component = LoadAdditive("Winter_Additives.bush_6", _Element); break; }
                case "Krzak 7": { _Component = LoadAdditive("Winter_Additives.bush_7", _Element); break; }
                case "Krzak 8": { _Component = LoadAdditive("Winter_Additives.bush_8", _Element); break; }
                case "Krzak 9": { _Component = LoadAdditive("Winter_Additives.bush_9", _Element); break; }
                case "Krzak 10": { _Component = LoadAdditive("Winter_Additives.bush_10", _Element); break; }
                case "Krzak 11": { _Component = LoadAdditive("Winter_Additives.bush_11", _Element); break; }
                case "Krzak 12": { _Component = LoadAdditive("Winter_Additives.bush_12", _Element); break; }
                case "Krzak 13": { _Component = LoadAdditive("Winter_Additives.bush_13", _Element); break; }
                case "Krzak 14": { _Component = LoadAdditive("Winter_Additives.bush_14", _Element); break; }
                case "Krzak 15": { _Component = LoadAdditive("Winter_Additives.bush_15", _Element); break; }
                case "Krzak 16": { _Component = LoadAdditive("Winter_Additives.bush_16", _Element); break; }
                case "Krzak 17": { _Component = LoadAdditive("Winter_Additives.bush_17", _Element); break; }
                case "Krzak 18": { _Component = LoadAdditive("Winter_Additives.bush_18", _Element); break; }
                case "Krzak 19": { _Component = LoadAdditive("Winter_Additives.bush_19", _Element); break; }
                case "Krzak 20": { _Component = LoadAdditive("Winter_Additives.bush_20", _Element); break; }
                case "Krzak 21": { _Component = LoadAdditive("Winter_Additives.bush_21", _Element); break; }
                case "Krzak 22": { _Component = LoadAdditive("Winter_Additives.bush_22", _Element); break; }
                case "Krzak 23": { _Component = LoadAdditive("Winter_Additives.bush_23", _Element); break; }
                case "Krzak 24": { _Component = LoadAdditive("Winter_Additives.bush_24", _Element); break; }
                case "Krzak 25": { _Component = LoadAdditive("Winter_Additives.bush_25", _Element); break; }
                case "Krzak 26": { _Component = LoadAdditive("Winter_Additives.bush_26", _Element); break; }
                case "Krzak 27": { _Component = LoadAdditive("Winter_Additives.bush_27", _Element); break; }
                case "Krzak 28": { _Component = LoadAdditive("Winter_Additives.bush_28", _Element); break; }
                case "Krzak 29": { _Component = LoadAdditive("Winter_Additives.bush_29", _Element); break; }
                case "Krzak 30": { _Component = LoadAdditive("Winter_Additives.bush_30", _Element); break; }

                case "Roslina 1": { _Component = LoadAdditive("Winter_Additives.plant_1", _Element); break; }
                case "Roslina 2": { _Component = LoadAdditive("Winter_Additives.plant_2", _Element); break; }
                case "Roslina 3": { _Component = LoadAdditive("Winter_Additives.plant_3", _Element); break; }
                case "Roslina 4": { _Component = LoadAdditive("Winter_Additives.plant_4", _Element); break; }
                case "Roslina 5": { _Component = LoadAdditive("Winter_Additives.plant_5", _Element); break; }
                case "Roslina 6": { _Component = LoadAdditive("Winter_Additives.plant_6", _Element); break; }
                case "Roslina 7": { _Component = LoadAdditive("Winter_Additives.plant_7", _Element); break; }
                case "Roslina 8": { _Component = LoadAdditive("Winter_Additives.plant_8", _Element); break; }
                case "Roslina 9": { _Component = LoadAdditive("Winter_Additives.plant_9", _Element); break; }
                case "Roslina 10": { _Component = LoadAdditive("Winter_Additives.plant_10", _Element); break; }

                // These two cases must match the "Czapa sneizna" labels exactly; they load
                // "ad_tile_1" and "ad_tile_2".
                case "Czapa sneizna 1": { _Component = LoadAdditive("Winter_Additives.ad_tile_1", _Element); break; }
                case "Czapa sneizna 2": { _Component = LoadAdditive("Winter_Additives.ad_tile_2", _Element); break; }

                case "Snow 1": { _Component = LoadAdditive("Winter_Additives.snow_1", _Element); break; }
                case "Snow 2": { _Component = LoadAdditive("Winter_Additives.snow_2", _Element); break; }
                case "Snow 3": { _Component = LoadAdditive("Winter_Additives.snow_3", _Element); break; }
                case "Snow 4": { _Component = LoadAdditive("Winter_Additives.snow_4", _Element); break; }
                case "Snow 5": { _Component = LoadAdditive("Winter_Additives.snow_5", _Element); break; }
                case "SnowA 1": { _Component = LoadAdditive("Winter_Additives.snowa_1", _Element); break; }
                case "SnowA 2": { _Component = LoadAdditive("Winter_Additives.snowa_2", _Element); break; }
                case "SnowA 3": { _Component = LoadAdditive("Winter_Additives.snowa_3", _Element); break; }
                case "SnowA 4": { _Component = LoadAdditive("Winter_Additives.snowa_4", _Element); break; }
                case "SnowA 5": { _Component = LoadAdditive("Winter_Additives.snowa_5", _Element); break; }
                case "SnowB 1": { _Component = LoadAdditive("Winter_Additives.snowb_1", _Element); break; }
                case "SnowB 2": { _Component = LoadAdditive("Winter_Additives.snowb_2", _Element); break; }
                case "SnowB 3": { _Component = LoadAdditive("Winter_Additives.snowb_3", _Element); break; }
                case "SnowB 4": { _Component = LoadAdditive("Winter_Additives.snowb_4", _Element); break; }
                case "SnowB 5": { _Component = LoadAdditive("Winter_Additives.snowb_5", _Element); break; }

                case "Sopelki 1": { _Component = LoadAdditive("Winter_Additives.icicle_1", _Element); break; }
                case "Sopelki 2": { _Component = LoadAdditive("Winter_Additives.icicle_2", _Element); break; }
                case "Sopelki 3": { _Component = LoadAdditive("Winter_Additives.icicle_3", _Element); break; }
                case "Sopelki 4": { _Component = LoadAdditive("Winter_Additives.icicle_4", _Element); break; }
                case "Sopelki 5": { _Component = LoadAdditive("Winter_Additives.icicle_5", _Element); break; }
                case "Sopelki 6": { _Component = LoadAdditive("Winter_Additives.icicle_6", _Element); break; }
                case "Sopelki 7": { _Component = LoadAdditive("Winter_Additives.icicle_7", _Element); break; }
                case "Sopelki 8": { _Component = LoadAdditive("Winter_Additives.icicle_8", _Element); break; }

                // These six cases pass "Winter_Objects." keys to LoadAdditive, the same loader
                // used for the "Winter_Additives." keys. LoadAdditive is therefore handed keys
                // with more than one prefix in this overload.
                case "Sopel lodu 1": { _Component = LoadAdditive("Winter_Objects.icicle_1", _Element); break; }
                case "Sopel lodu 2": { _Component = LoadAdditive("Winter_Objects.icicle_2", _Element); break; }
                case "Sopel lodu 3": { _Component = LoadAdditive("Winter_Objects.icicle_3", _Element); break; }
                case "Sopel lodu 4": { _Component = LoadAdditive("Winter_Objects.icicle_4", _Element); break; }
                case "Sopel lodu 5": { _Component = LoadAdditive("Winter_Objects.icicle_5", _Element); break; }
                case "Sopel lodu 6": { _Component = LoadAdditive("Winter_Objects.icicle_6", _Element); break; }

            }

            // A null component, from an unmatched label or a null load result, skips the marker
            // and grid updates.
            if (_Component != null) {

                if (AdSetMarkMode()) {

                    EditorControl.MarkerObiect = _Component;

                }

                // As in the other overloads, the grid takes EditorControl.MarkerObiect after the
                // optional assignment above, whatever AdSetMarkMode() returned.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;

            }

        }

        /// <summary>
        /// Clears AdList and adds no entries, so choosing this category leaves the list empty.
        /// </summary>
        private void AdLoad_lt_a() {

            #region ListAdd

            ClearList(AdList);

            #endregion

        }
        private void AdLoad_lt_a(String _Element) {

            IDrawAbleComponent _Component = null;
            switch (_Element) {

                case "Domyslny": { break; }
                    
            }

            // The marker is replaced only for a non-null component, and only when AdSetMarkMode()
            // returns true.
            if (_Component != null) {

                if (AdSetMarkMode()) {

                    EditorControl.MarkerObiect = _Component;

                }

            }

        }

        #endregion

    }

}
