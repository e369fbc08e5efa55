/*
 * Maps display labels from the object palette to asset keys for swamp and cavern additives and
 * swamp parallax pieces, and turns a chosen label into the object the editor places. The
 * parameterless methods refill AdList with label/key pairs, and the overloads that take a string
 * look the label up in a switch and load the matching object through LoadAdditive or
 * LoadRandomAdditive. Each overload ends the same way: a loaded object becomes
 * EditorControl.MarkerObiect only when AdSetMarkMode() returns true, and the property grid of
 * CurrentEditor is then pointed at that marker. The only state these methods share is AdList,
 * EditorControl.MarkerObiect and the grid's SelectedObject, so the label text links a list entry
 * to its loader case.
 */
using System.Windows.Forms;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        ///////////////////////////////////////////////// BUTTONS
        private void AdLoad_b_do(string _Element)
        {
            // Starts as null so that a label matching no case leaves nothing loaded, and the guard
            // below then skips every change to the marker and the grid.
            IDrawAbleComponent _obj = null;
            // A string switch compares labels exactly and ordinally, so "Muhomor wielki 3" matches
            // but "muhomor wielki 3" or a label with an extra space falls through with _obj still
            // null. C# rejects duplicate case labels at compile time, so each label reaches one
            // key: twenty-seven "Muhomor wielki N" labels go to mushroom_big_N and eleven "Drzewo
            // N" labels go to tree_N.
            switch (_Element)
            {
                // Worked case: the label "Muhomor wielki 1" calls
                // LoadAdditive("Swamp_Additives.mushroom_big_1", "Muhomor wielki 1"), passing the
                // asset key first and the original label second; every case below repeats this
                // shape with only the key changed.
                case "Muhomor wielki 1":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_1", _Element);
                        break;
                    }
                case "Muhomor wielki 2":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_2", _Element);
                        break;
                    }
                case "Muhomor wielki 3":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_3", _Element);
                        break;
                    }
                case "Muhomor wielki 4":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_4", _Element);
                        break;
                    }
                case "Muhomor wielki 5":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_5", _Element);
                        break;
                    }
                case "Muhomor wielki 6":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_6", _Element);
                        break;
                    }
                case "Muhomor wielki 7":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_7", _Element);
                        break;
                    }
                case "Muhomor wielki 8":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_8", _Element);
                        break;
                    }
                case "Muhomor wielki 9":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_9", _Element);
                        break;
                    }
                // From here the label number has two digits, and the key suffix follows it digit
                // for digit, so "Muhomor wielki 10" loads mushroom_big_10 and not mushroom_big_1
                // followed by a 0.
                case "Muhomor wielki 10":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_10", _Element);
                        break;
                    }
                case "Muhomor wielki 11":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_11", _Element);
                        break;
                    }
                case "Muhomor wielki 12":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_12", _Element);
                        break;
                    }
                case "Muhomor wielki 13":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_13", _Element);
                        break;
                    }
                case "Muhomor wielki 14":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_14", _Element);
                        break;
                    }
                case "Muhomor wielki 15":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_15", _Element);
                        break;
                    }
                case "Muhomor wielki 16":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_16", _Element);
                        break;
                    }
                case "Muhomor wielki 17":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_17", _Element);
                        break;
                    }
                case "Muhomor wielki 18":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_18", _Element);
                        break;
                    }
                case "Muhomor wielki 19":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_19", _Element);
                        break;
                    }
                case "Muhomor wielki 20":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_20", _Element);
                        break;
                    }
                case "Muhomor wielki 21":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_21", _Element);
                        break;
                    }
                case "Muhomor wielki 22":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_22", _Element);
                        break;
                    }
                case "Muhomor wielki 23":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_23", _Element);
                        break;
                    }
                case "Muhomor wielki 24":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_24", _Element);
                        break;
                    }
                case "Muhomor wielki 25":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_25", _Element);
                        break;
                    }
                case "Muhomor wielki 26":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_26", _Element);
                        break;
                    }
                case "Muhomor wielki 27":
                    {
                        _obj = LoadAdditive("Swamp_Additives.mushroom_big_27", _Element);
                        break;
                    }
                // The tree block uses the same Swamp_Additives prefix as the mushrooms but a tree_
                // stem; "Drzewo 4", for example, calls LoadAdditive("Swamp_Additives.tree_4",
                // "Drzewo 4").
                case "Drzewo 1":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_1", _Element);
                        break;
                    }
                case "Drzewo 2":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_2", _Element);
                        break;
                    }
                case "Drzewo 3":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_3", _Element);
                        break;
                    }
                case "Drzewo 4":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_4", _Element);
                        break;
                    }
                case "Drzewo 5":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_5", _Element);
                        break;
                    }
                case "Drzewo 6":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_6", _Element);
                        break;
                    }
                case "Drzewo 7":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_7", _Element);
                        break;
                    }
                case "Drzewo 8":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_8", _Element);
                        break;
                    }
                case "Drzewo 9":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_9", _Element);
                        break;
                    }
                case "Drzewo 10":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_10", _Element);
                        break;
                    }
                case "Drzewo 11":
                    {
                        _obj = LoadAdditive("Swamp_Additives.tree_11", _Element);
                        break;
                    }
            }

            // Covers both an unmatched label and a load that returned null, so neither one
            // overwrites the current marker or clears what the grid shows.
            if (_obj != null)
            {
                // AdSetMarkMode() runs only after a load has succeeded, and its return value
                // decides whether the new object replaces the marker; when it returns false, the
                // object just loaded goes nowhere and EditorControl.MarkerObiect keeps its old
                // value.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _obj;
                }
                // The grid is given EditorControl.MarkerObiect, not _obj, so when mark mode was
                // refused it shows the previous marker again, and when it was accepted it shows
                // the new object. This line must stay after the assignment above, or the grid
                // would show the old marker even on success.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with the seven swamp parallax entries; each call pairs a display label with
        /// an asset key, and the labels are the exact strings the AdLoad_b_px(string) overload
        /// switches on.
        /// </summary>
        private void AdLoad_b_px()
        {
            // Runs before any entry is added, so what ClearList does to AdList happens first and
            // the seven entries below are then added in the order written.
            ClearList(AdList);

            // This entry alone stores a numbered key, under_1, while its loader case calls
            // LoadRandomAdditive with the prefix "Swamp_Paralax.under_"; the key kept here and the
            // object actually loaded are therefore chosen by different calls.
            AddListViewItem(AdList, "Til random", "Swamp_Paralax.under_1");
            // For the remaining six entries the label is the key without its "Swamp_Paralax."
            // prefix, so "hill_1" pairs with "Swamp_Paralax.hill_1".
            AddListViewItem(AdList, "hill_1", "Swamp_Paralax.hill_1");
            AddListViewItem(AdList, "rock_1", "Swamp_Paralax.rock_1");
            AddListViewItem(AdList, "rock_2", "Swamp_Paralax.rock_2");
            AddListViewItem(AdList, "rock_3", "Swamp_Paralax.rock_3");
            AddListViewItem(AdList, "water", "Swamp_Paralax.water");
            AddListViewItem(AdList, "water_1", "Swamp_Paralax.water_1");
        }

        /// <summary>
        /// Overload chosen when a label string is passed; the parameterless AdLoad_b_px only fills
        /// the list, so a caller has to pass the label text to get an object loaded.
        /// </summary>
        private void AdLoad_b_px(string _Element)
        {
            IDrawAbleComponent _obj = null;
            // An exact, ordinal match on the label, as in the other handlers; any string outside
            // the seven cases leaves _obj null.
            switch (_Element)
            {
                case "Til random":
                    {
                        // Unlike every other case in these handlers, this one passes a key prefix
                        // ending in an underscore plus the argument 2 to LoadRandomAdditive
                        // instead of a full key to LoadAdditive; the label is still forwarded as
                        // the last argument.
                        _obj = LoadRandomAdditive("Swamp_Paralax.under_", 2, _Element);
                        break;
                    }
                case "hill_1":
                    {
                        // Worked case: "hill_1" calls LoadAdditive("Swamp_Paralax.hill_1",
                        // "hill_1"), the same key AdLoad_b_px stored for that label, so the list
                        // entry and the loaded object agree.
                        _obj = LoadAdditive("Swamp_Paralax.hill_1", _Element);
                        break;
                    }
                case "rock_1":
                    {
                        _obj = LoadAdditive("Swamp_Paralax.rock_1", _Element);
                        break;
                    }
                case "rock_2":
                    {
                        _obj = LoadAdditive("Swamp_Paralax.rock_2", _Element);
                        break;
                    }
                case "rock_3":
                    {
                        _obj = LoadAdditive("Swamp_Paralax.rock_3", _Element);
                        break;
                    }
                // "water" and "water_1" are separate labels with separate keys; because the switch
                // compares exactly, "water" never matches the "water_1" case.
                case "water":
                    {
                        _obj = LoadAdditive("Swamp_Paralax.water", _Element);
                        break;
                    }
                case "water_1":
                    {
                        _obj = LoadAdditive("Swamp_Paralax.water_1", _Element);
                        break;
                    }
            }

            // Same guard as in the other handlers: with no object loaded, neither the marker nor
            // the grid selection changes.
            if (_obj != null)
            {
                // The marker is replaced only when AdSetMarkMode() returns true; on false the
                // parallax object just loaded is left unused.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _obj;
                }
                // Reads the marker back after the possible assignment, so the grid shows either
                // the new parallax object or, if mark mode was refused, the earlier marker.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with 69 cavern entries in six groups, in this order: 12 stalactites, 15
        /// stalagmites, 4 stalagmite groups, 16 stones, 4 volcanoes and 18 ad tiles. Each label
        /// matches a case in AdLoad_gp_su(string), which loads the key stored beside it here.
        /// </summary>
        private void AdLoad_gp_su()
        {
            // Runs before the first add, so the 69 entries below go into AdList after whatever
            // ClearList has done to it.
            ClearList(AdList);
            // Worked pair: "Stalaktyt_1" is stored with "Cavern_Additives.stalactite_1", and the
            // handler's "Stalaktyt_1" case loads that same key; the label number always equals the
            // key's trailing number in this method.
            AddListViewItem(AdList, "Stalaktyt_1", "Cavern_Additives.stalactite_1");
            AddListViewItem(AdList, "Stalaktyt_2", "Cavern_Additives.stalactite_2");
            AddListViewItem(AdList, "Stalaktyt_3", "Cavern_Additives.stalactite_3");
            AddListViewItem(AdList, "Stalaktyt_4", "Cavern_Additives.stalactite_4");
            AddListViewItem(AdList, "Stalaktyt_5", "Cavern_Additives.stalactite_5");
            AddListViewItem(AdList, "Stalaktyt_6", "Cavern_Additives.stalactite_6");
            AddListViewItem(AdList, "Stalaktyt_7", "Cavern_Additives.stalactite_7");
            AddListViewItem(AdList, "Stalaktyt_8", "Cavern_Additives.stalactite_8");
            AddListViewItem(AdList, "Stalaktyt_9", "Cavern_Additives.stalactite_9");
            AddListViewItem(AdList, "Stalaktyt_10", "Cavern_Additives.stalactite_10");
            AddListViewItem(AdList, "Stalaktyt_11", "Cavern_Additives.stalactite_11");
            AddListViewItem(AdList, "Stalaktyt_12", "Cavern_Additives.stalactite_12");

            // Fifteen stalagmites follow, stalagmite_1 to stalagmite_15; the handler has a case
            // for each of them.
            AddListViewItem(AdList, "Stalagmit_1", "Cavern_Additives.stalagmite_1");
            AddListViewItem(AdList, "Stalagmit_2", "Cavern_Additives.stalagmite_2");
            AddListViewItem(AdList, "Stalagmit_3", "Cavern_Additives.stalagmite_3");
            AddListViewItem(AdList, "Stalagmit_4", "Cavern_Additives.stalagmite_4");
            AddListViewItem(AdList, "Stalagmit_5", "Cavern_Additives.stalagmite_5");
            AddListViewItem(AdList, "Stalagmit_6", "Cavern_Additives.stalagmite_6");
            AddListViewItem(AdList, "Stalagmit_7", "Cavern_Additives.stalagmite_7");
            AddListViewItem(AdList, "Stalagmit_8", "Cavern_Additives.stalagmite_8");
            AddListViewItem(AdList, "Stalagmit_9", "Cavern_Additives.stalagmite_9");
            AddListViewItem(AdList, "Stalagmit_10", "Cavern_Additives.stalagmite_10");
            AddListViewItem(AdList, "Stalagmit_11", "Cavern_Additives.stalagmite_11");
            AddListViewItem(AdList, "Stalagmit_12", "Cavern_Additives.stalagmite_12");
            AddListViewItem(AdList, "Stalagmit_13", "Cavern_Additives.stalagmite_13");
            AddListViewItem(AdList, "Stalagmit_14", "Cavern_Additives.stalagmite_14");
            AddListViewItem(AdList, "Stalagmit_15", "Cavern_Additives.stalagmite_15");

            // Group keys carry a stalagmite_group_ stem, so "Grupa_Stalagmitow_2" pairs with
            // stalagmite_group_2 rather than stalagmite_2.
            AddListViewItem(AdList, "Grupa_Stalagmitow_1", "Cavern_Additives.stalagmite_group_1");
            AddListViewItem(AdList, "Grupa_Stalagmitow_2", "Cavern_Additives.stalagmite_group_2");
            AddListViewItem(AdList, "Grupa_Stalagmitow_3", "Cavern_Additives.stalagmite_group_3");
            AddListViewItem(AdList, "Grupa_Stalagmitow_4", "Cavern_Additives.stalagmite_group_4");

            // Sixteen stones, stone_1 to stone_16.
            AddListViewItem(AdList, "Kamien_1", "Cavern_Additives.stone_1");
            AddListViewItem(AdList, "Kamien_2", "Cavern_Additives.stone_2");
            AddListViewItem(AdList, "Kamien_3", "Cavern_Additives.stone_3");
            AddListViewItem(AdList, "Kamien_4", "Cavern_Additives.stone_4");
            AddListViewItem(AdList, "Kamien_5", "Cavern_Additives.stone_5");
            AddListViewItem(AdList, "Kamien_6", "Cavern_Additives.stone_6");
            AddListViewItem(AdList, "Kamien_7", "Cavern_Additives.stone_7");
            AddListViewItem(AdList, "Kamien_8", "Cavern_Additives.stone_8");
            AddListViewItem(AdList, "Kamien_9", "Cavern_Additives.stone_9");
            AddListViewItem(AdList, "Kamien_10", "Cavern_Additives.stone_10");
            AddListViewItem(AdList, "Kamien_11", "Cavern_Additives.stone_11");
            AddListViewItem(AdList, "Kamien_12", "Cavern_Additives.stone_12");
            AddListViewItem(AdList, "Kamien_13", "Cavern_Additives.stone_13");
            AddListViewItem(AdList, "Kamien_14", "Cavern_Additives.stone_14");
            AddListViewItem(AdList, "Kamien_15", "Cavern_Additives.stone_15");
            AddListViewItem(AdList, "Kamien_16", "Cavern_Additives.stone_16");

            // Four volcanoes, volcano_1 to volcano_4.
            AddListViewItem(AdList, "Wulkan_1", "Cavern_Additives.volcano_1");
            AddListViewItem(AdList, "Wulkan_2", "Cavern_Additives.volcano_2");
            AddListViewItem(AdList, "Wulkan_3", "Cavern_Additives.volcano_3");
            AddListViewItem(AdList, "Wulkan_4", "Cavern_Additives.volcano_4");

            // Eighteen ad tiles close the list; their keys use the lowercase stem ad_tile_ while
            // the labels keep "Ad_Tile_", and the handler's cases use the label spelling.
            AddListViewItem(AdList, "Ad_Tile_1", "Cavern_Additives.ad_tile_1");
            AddListViewItem(AdList, "Ad_Tile_2", "Cavern_Additives.ad_tile_2");
            AddListViewItem(AdList, "Ad_Tile_3", "Cavern_Additives.ad_tile_3");
            AddListViewItem(AdList, "Ad_Tile_4", "Cavern_Additives.ad_tile_4");
            AddListViewItem(AdList, "Ad_Tile_5", "Cavern_Additives.ad_tile_5");
            AddListViewItem(AdList, "Ad_Tile_6", "Cavern_Additives.ad_tile_6");
            AddListViewItem(AdList, "Ad_Tile_7", "Cavern_Additives.ad_tile_7");
            AddListViewItem(AdList, "Ad_Tile_8", "Cavern_Additives.ad_tile_8");
            AddListViewItem(AdList, "Ad_Tile_9", "Cavern_Additives.ad_tile_9");
            AddListViewItem(AdList, "Ad_Tile_10", "Cavern_Additives.ad_tile_10");
            AddListViewItem(AdList, "Ad_Tile_11", "Cavern_Additives.ad_tile_11");
            AddListViewItem(AdList, "Ad_Tile_12", "Cavern_Additives.ad_tile_12");
            AddListViewItem(AdList, "Ad_Tile_13", "Cavern_Additives.ad_tile_13");
            AddListViewItem(AdList, "Ad_Tile_14", "Cavern_Additives.ad_tile_14");
            AddListViewItem(AdList, "Ad_Tile_15", "Cavern_Additives.ad_tile_15");
            AddListViewItem(AdList, "Ad_Tile_16", "Cavern_Additives.ad_tile_16");
            AddListViewItem(AdList, "Ad_Tile_17", "Cavern_Additives.ad_tile_17");
            AddListViewItem(AdList, "Ad_Tile_18", "Cavern_Additives.ad_tile_18");
        }

        /// <summary>
        /// Loads the cavern object for a label that AdLoad_gp_su() put into AdList. The cases
        /// appear in a different order from the list (tiles, volcanoes, stones, stalactites,
        /// stalagmites, groups), which changes nothing because the switch matches by value and not
        /// by position.
        /// </summary>
        private void AdLoad_gp_su(string _Element)
        {
            IDrawAbleComponent _obj = null;
            // Exact ordinal matching: "Kamien_7" matches, but "Kamien_07" or "kamien_7" falls
            // through and nothing is loaded.
            switch (_Element)
            {
                case "Ad_Tile_1":
                    {
                        // Worked case: "Ad_Tile_1" calls
                        // LoadAdditive("Cavern_Additives.ad_tile_1", "Ad_Tile_1"); the other
                        // seventeen tile cases change only the trailing number.
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_1", _Element);
                        break;
                    }
                case "Ad_Tile_2":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_2", _Element);
                        break;
                    }
                case "Ad_Tile_3":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_3", _Element);
                        break;
                    }
                case "Ad_Tile_4":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_4", _Element);
                        break;
                    }
                case "Ad_Tile_5":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_5", _Element);
                        break;
                    }
                case "Ad_Tile_6":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_6", _Element);
                        break;
                    }
                case "Ad_Tile_7":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_7", _Element);
                        break;
                    }
                case "Ad_Tile_8":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_8", _Element);
                        break;
                    }
                case "Ad_Tile_9":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_9", _Element);
                        break;
                    }
                case "Ad_Tile_10":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_10", _Element);
                        break;
                    }
                case "Ad_Tile_11":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_11", _Element);
                        break;
                    }
                case "Ad_Tile_12":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_12", _Element);
                        break;
                    }
                case "Ad_Tile_13":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_13", _Element);
                        break;
                    }
                case "Ad_Tile_14":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_14", _Element);
                        break;
                    }
                case "Ad_Tile_15":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_15", _Element);
                        break;
                    }
                case "Ad_Tile_16":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_16", _Element);
                        break;
                    }
                case "Ad_Tile_17":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_17", _Element);
                        break;
                    }
                case "Ad_Tile_18":
                    {
                        _obj = LoadAdditive("Cavern_Additives.ad_tile_18", _Element);
                        break;
                    }
                // The volcano cases map "Wulkan_N" to volcano_N for N from 1 to 4, matching the
                // four volcano entries in the list.
                case "Wulkan_1":
                    {
                        _obj = LoadAdditive("Cavern_Additives.volcano_1", _Element);
                        break;
                    }
                case "Wulkan_2":
                    {
                        _obj = LoadAdditive("Cavern_Additives.volcano_2", _Element);
                        break;
                    }
                case "Wulkan_3":
                    {
                        _obj = LoadAdditive("Cavern_Additives.volcano_3", _Element);
                        break;
                    }
                case "Wulkan_4":
                    {
                        _obj = LoadAdditive("Cavern_Additives.volcano_4", _Element);
                        break;
                    }

                // Worked case: "Kamien_7" reaches LoadAdditive("Cavern_Additives.stone_7",
                // "Kamien_7"); the sixteen stone cases match the sixteen stone entries in the
                // list.
                case "Kamien_1":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_1", _Element);
                        break;
                    }
                case "Kamien_2":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_2", _Element);
                        break;
                    }
                case "Kamien_3":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_3", _Element);
                        break;
                    }
                case "Kamien_4":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_4", _Element);
                        break;
                    }
                case "Kamien_5":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_5", _Element);
                        break;
                    }
                case "Kamien_6":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_6", _Element);
                        break;
                    }
                case "Kamien_7":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_7", _Element);
                        break;
                    }
                case "Kamien_8":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_8", _Element);
                        break;
                    }
                case "Kamien_9":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_9", _Element);
                        break;
                    }
                case "Kamien_10":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_10", _Element);
                        break;
                    }
                case "Kamien_11":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_11", _Element);
                        break;
                    }
                case "Kamien_12":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_12", _Element);
                        break;
                    }
                case "Kamien_13":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_13", _Element);
                        break;
                    }
                case "Kamien_14":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_14", _Element);
                        break;
                    }
                case "Kamien_15":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_15", _Element);
                        break;
                    }
                case "Kamien_16":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stone_16", _Element);
                        break;
                    }

                // Twelve stalactite cases, one for each "Stalaktyt_N" entry in the list.
                case "Stalaktyt_1":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_1", _Element);
                        break;
                    }
                case "Stalaktyt_2":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_2", _Element);
                        break;
                    }
                case "Stalaktyt_3":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_3", _Element);
                        break;
                    }
                case "Stalaktyt_4":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_4", _Element);
                        break;
                    }
                case "Stalaktyt_5":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_5", _Element);
                        break;
                    }
                case "Stalaktyt_6":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_6", _Element);
                        break;
                    }
                case "Stalaktyt_7":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_7", _Element);
                        break;
                    }
                case "Stalaktyt_8":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_8", _Element);
                        break;
                    }
                case "Stalaktyt_9":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_9", _Element);
                        break;
                    }
                case "Stalaktyt_10":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_10", _Element);
                        break;
                    }
                case "Stalaktyt_11":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_11", _Element);
                        break;
                    }
                case "Stalaktyt_12":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalactite_12", _Element);
                        break;
                    }
                // Fifteen stalagmite cases; their labels share the "Stalagmit_" start with the
                // group labels but never equal them, so exact matching keeps the two sets apart.
                case "Stalagmit_1":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_1", _Element);
                        break;
                    }
                case "Stalagmit_2":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_2", _Element);
                        break;
                    }
                case "Stalagmit_3":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_3", _Element);
                        break;
                    }
                case "Stalagmit_4":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_4", _Element);
                        break;
                    }
                case "Stalagmit_5":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_5", _Element);
                        break;
                    }
                case "Stalagmit_6":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_6", _Element);
                        break;
                    }
                case "Stalagmit_7":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_7", _Element);
                        break;
                    }
                case "Stalagmit_8":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_8", _Element);
                        break;
                    }
                case "Stalagmit_9":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_9", _Element);
                        break;
                    }
                case "Stalagmit_10":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_10", _Element);
                        break;
                    }
                case "Stalagmit_11":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_11", _Element);
                        break;
                    }
                case "Stalagmit_12":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_12", _Element);
                        break;
                    }
                case "Stalagmit_13":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_13", _Element);
                        break;
                    }
                case "Stalagmit_14":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_14", _Element);
                        break;
                    }
                case "Stalagmit_15":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_15", _Element);
                        break;
                    }
                // The group cases use the stalagmite_group_ stem, matching the keys stored in the
                // list, so "Grupa_Stalagmitow_4" loads stalagmite_group_4.
                case "Grupa_Stalagmitow_1":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_group_1", _Element);
                        break;
                    }
                case "Grupa_Stalagmitow_2":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_group_2", _Element);
                        break;
                    }
                case "Grupa_Stalagmitow_3":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_group_3", _Element);
                        break;
                    }
                case "Grupa_Stalagmitow_4":
                    {
                        _obj = LoadAdditive("Cavern_Additives.stalagmite_group_4", _Element);
                        break;
                    }
            }

            // Skips all updates when no case matched or the load returned null, so a failed pick
            // leaves the current marker and grid selection as they were.
            if (_obj != null)
            {
                // The new object becomes the marker only if AdSetMarkMode() returns true;
                // otherwise EditorControl.MarkerObiect keeps its earlier value.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = _obj;
                }
                // Runs after the possible assignment, so the grid shows the new cavern object on
                // success and the earlier marker when mark mode was refused.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with 82 cavern entries: 15 crystals, 14 blue crystals, 23 front crystals,
        /// 10 green crystals, 5 white crystals, 14 mushrooms and one water underlay. Any code that
        /// matches on these labels has to use the exact text shown, including the
        /// "Krzysztal_niebieski_" spelling used only by the blue group.
        /// </summary>
        private void AdLoad_gp_s()
        {
            // Runs before the adds, so the 82 entries are added after whatever ClearList has done
            // to AdList.
            ClearList(AdList);
            // Worked pair: "Krysztal_1" is stored with "Cavern_Additives.crystal_1"; in the plain
            // crystal group the label number equals the key's trailing number.
            AddListViewItem(AdList, "Krysztal_1", "Cavern_Additives.crystal_1");
            AddListViewItem(AdList, "Krysztal_2", "Cavern_Additives.crystal_2");
            AddListViewItem(AdList, "Krysztal_3", "Cavern_Additives.crystal_3");
            AddListViewItem(AdList, "Krysztal_4", "Cavern_Additives.crystal_4");
            AddListViewItem(AdList, "Krysztal_5", "Cavern_Additives.crystal_5");
            AddListViewItem(AdList, "Krysztal_6", "Cavern_Additives.crystal_6");
            AddListViewItem(AdList, "Krysztal_7", "Cavern_Additives.crystal_7");
            AddListViewItem(AdList, "Krysztal_8", "Cavern_Additives.crystal_8");
            AddListViewItem(AdList, "Krysztal_9", "Cavern_Additives.crystal_9");
            AddListViewItem(AdList, "Krysztal_10", "Cavern_Additives.crystal_10");
            AddListViewItem(AdList, "Krysztal_11", "Cavern_Additives.crystal_11");
            AddListViewItem(AdList, "Krysztal_12", "Cavern_Additives.crystal_12");
            AddListViewItem(AdList, "Krysztal_13", "Cavern_Additives.crystal_13");
            AddListViewItem(AdList, "Krysztal_14", "Cavern_Additives.crystal_14");
            AddListViewItem(AdList, "Krysztal_15", "Cavern_Additives.crystal_15");

            // The blue group's labels begin with "Krzysztal_niebieski_" while its keys use the
            // crystal_blue_ stem, numbered 1 to 14.
            AddListViewItem(AdList, "Krzysztal_niebieski_1", "Cavern_Additives.crystal_blue_1");
            AddListViewItem(AdList, "Krzysztal_niebieski_2", "Cavern_Additives.crystal_blue_2");
            AddListViewItem(AdList, "Krzysztal_niebieski_3", "Cavern_Additives.crystal_blue_3");
            AddListViewItem(AdList, "Krzysztal_niebieski_4", "Cavern_Additives.crystal_blue_4");
            AddListViewItem(AdList, "Krzysztal_niebieski_5", "Cavern_Additives.crystal_blue_5");
            AddListViewItem(AdList, "Krzysztal_niebieski_6", "Cavern_Additives.crystal_blue_6");
            AddListViewItem(AdList, "Krzysztal_niebieski_7", "Cavern_Additives.crystal_blue_7");
            AddListViewItem(AdList, "Krzysztal_niebieski_8", "Cavern_Additives.crystal_blue_8");
            AddListViewItem(AdList, "Krzysztal_niebieski_9", "Cavern_Additives.crystal_blue_9");
            AddListViewItem(AdList, "Krzysztal_niebieski_10", "Cavern_Additives.crystal_blue_10");
            AddListViewItem(AdList, "Krzysztal_niebieski_11", "Cavern_Additives.crystal_blue_11");
            AddListViewItem(AdList, "Krzysztal_niebieski_12", "Cavern_Additives.crystal_blue_12");
            AddListViewItem(AdList, "Krzysztal_niebieski_13", "Cavern_Additives.crystal_blue_13");
            AddListViewItem(AdList, "Krzysztal_niebieski_14", "Cavern_Additives.crystal_blue_14");

            // The front group is the largest, with twenty-three entries from crystal_front_1 to
            // crystal_front_23.
            AddListViewItem(AdList, "Krysztal_Front_1", "Cavern_Additives.crystal_front_1");
            AddListViewItem(AdList, "Krysztal_Front_2", "Cavern_Additives.crystal_front_2");
            AddListViewItem(AdList, "Krysztal_Front_3", "Cavern_Additives.crystal_front_3");
            AddListViewItem(AdList, "Krysztal_Front_4", "Cavern_Additives.crystal_front_4");
            AddListViewItem(AdList, "Krysztal_Front_5", "Cavern_Additives.crystal_front_5");
            AddListViewItem(AdList, "Krysztal_Front_6", "Cavern_Additives.crystal_front_6");
            AddListViewItem(AdList, "Krysztal_Front_7", "Cavern_Additives.crystal_front_7");
            AddListViewItem(AdList, "Krysztal_Front_8", "Cavern_Additives.crystal_front_8");
            AddListViewItem(AdList, "Krysztal_Front_9", "Cavern_Additives.crystal_front_9");
            AddListViewItem(AdList, "Krysztal_Front_10", "Cavern_Additives.crystal_front_10");
            AddListViewItem(AdList, "Krysztal_Front_11", "Cavern_Additives.crystal_front_11");
            AddListViewItem(AdList, "Krysztal_Front_12", "Cavern_Additives.crystal_front_12");
            AddListViewItem(AdList, "Krysztal_Front_13", "Cavern_Additives.crystal_front_13");
            AddListViewItem(AdList, "Krysztal_Front_14", "Cavern_Additives.crystal_front_14");
            AddListViewItem(AdList, "Krysztal_Front_15", "Cavern_Additives.crystal_front_15");
            AddListViewItem(AdList, "Krysztal_Front_16", "Cavern_Additives.crystal_front_16");
            AddListViewItem(AdList, "Krysztal_Front_17", "Cavern_Additives.crystal_front_17");
            AddListViewItem(AdList, "Krysztal_Front_18", "Cavern_Additives.crystal_front_18");
            AddListViewItem(AdList, "Krysztal_Front_19", "Cavern_Additives.crystal_front_19");
            AddListViewItem(AdList, "Krysztal_Front_20", "Cavern_Additives.crystal_front_20");
            AddListViewItem(AdList, "Krysztal_Front_21", "Cavern_Additives.crystal_front_21");
            AddListViewItem(AdList, "Krysztal_Front_22", "Cavern_Additives.crystal_front_22");
            AddListViewItem(AdList, "Krysztal_Front_23", "Cavern_Additives.crystal_front_23");

            // Ten green crystals, crystal_green_1 to crystal_green_10.
            AddListViewItem(AdList, "Krysztal_zielony_1", "Cavern_Additives.crystal_green_1");
            AddListViewItem(AdList, "Krysztal_zielony_2", "Cavern_Additives.crystal_green_2");
            AddListViewItem(AdList, "Krysztal_zielony_3", "Cavern_Additives.crystal_green_3");
            AddListViewItem(AdList, "Krysztal_zielony_4", "Cavern_Additives.crystal_green_4");
            AddListViewItem(AdList, "Krysztal_zielony_5", "Cavern_Additives.crystal_green_5");
            AddListViewItem(AdList, "Krysztal_zielony_6", "Cavern_Additives.crystal_green_6");
            AddListViewItem(AdList, "Krysztal_zielony_7", "Cavern_Additives.crystal_green_7");
            AddListViewItem(AdList, "Krysztal_zielony_8", "Cavern_Additives.crystal_green_8");
            AddListViewItem(AdList, "Krysztal_zielony_9", "Cavern_Additives.crystal_green_9");
            AddListViewItem(AdList, "Krysztal_zielony_10", "Cavern_Additives.crystal_green_10");

            // Five white crystals, crystal_white_1 to crystal_white_5.
            AddListViewItem(AdList, "Krysztal_bialy_1", "Cavern_Additives.crystal_white_1");
            AddListViewItem(AdList, "Krysztal_bialy_2", "Cavern_Additives.crystal_white_2");
            AddListViewItem(AdList, "Krysztal_bialy_3", "Cavern_Additives.crystal_white_3");
            AddListViewItem(AdList, "Krysztal_bialy_4", "Cavern_Additives.crystal_white_4");
            AddListViewItem(AdList, "Krysztal_bialy_5", "Cavern_Additives.crystal_white_5");

            // The fourteen mushroom entries use the Cavern_Additives prefix and the mushroom_
            // stem, which keeps them apart from the Swamp_Additives.mushroom_big_ keys loaded by
            // AdLoad_b_do.
            AddListViewItem(AdList, "Muchomor_1", "Cavern_Additives.mushroom_1");
            AddListViewItem(AdList, "Muchomor_2", "Cavern_Additives.mushroom_12");
            AddListViewItem(AdList, "Muchomor_3", "Cavern_Additives.mushroom_3");
            AddListViewItem(AdList, "Muchomor_4", "Cavern_Additives.mushroom_4");
            AddListViewItem(AdList, "Muchomor_5", "Cavern_Additives.mushroom_5");
            AddListViewItem(AdList, "Muchomor_6", "Cavern_Additives.mushroom_6");
            AddListViewItem(AdList, "Muchomor_7", "Cavern_Additives.mushroom_7");
            AddListViewItem(AdList, "Muchomor_8", "Cavern_Additives.mushroom_8");
            AddListViewItem(AdList, "Muchomor_9", "Cavern_Additives.mushroom_9");
            AddListViewItem(AdList, "Muchomor_10", "Cavern_Additives.mushroom_10");
            AddListViewItem(AdList, "Muchomor_11", "Cavern_Additives.mushroom_11");
            AddListViewItem(AdList, "Muchomor_12", "Cavern_Additives.mushroom_12");
            AddListViewItem(AdList, "Muchomor_13", "Cavern_Additives.mushroom_13");
            AddListViewItem(AdList, "Muchomor_14", "Cavern_Additives.mushroom_14");


            // A single entry with its own label, "Podklad wodny", paired with the key water_7; its
            // label has no number, unlike every other entry in this method.
            AddListViewItem(AdList, "Podklad wodny", "Cavern_Additives.water_7");
        }
    }
}
