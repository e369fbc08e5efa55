/*
 * Builds the swamp set's pickable items for the object palette and turns a picked item into
 * something the editor can place or apply. Each parameterless AdLoad_b_* method clears the shared
 * AdList and adds entries, each given a display text and an asset name through AddListViewItem.
 * Its string overload receives a display text, matches it against case labels that repeat those
 * same pairs, and loads the asset through LoadAdditive or, for backgrounds, LoadBacground. A
 * loaded additive becomes EditorControl.MarkerObiect only when AdSetMarkMode() returns true, and
 * CurrentEditor.ObiectGrid is then pointed at the marker. The string overloads never read AdList,
 * so list and switch agree only because their strings are kept equal.
 */
#region Usings

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;

#endregion Usings

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        #region Methods

        /// <summary>
        /// Fills AdList with the swamp decorations. Each display text is the key that
        /// AdLoad_b_s(string) switches on, and each second argument is the asset name that the
        /// matching case passes to LoadAdditive. Renaming or adding an entry here needs the same
        /// change in that switch, or picking the entry does nothing.
        /// </summary>
        private void AdLoad_b_s()
        {
            // The list is emptied first, so moving between categories shows only this category's
            // entries instead of adding to the previous ones.
            ClearList(AdList);

            // Entries appear in this order, grouped by kind, and the order is independent of the
            // case order in the switch.
            AddListViewItem(AdList, "Krzak 1", "Swamp_Additives.bush_1");
            // From here each plain entry follows one pattern: display number N pairs with asset
            // suffix _N, so "Krzak 4" lists Swamp_Additives.bush_4, and the seven plain entries
            // run from bush_1 to bush_7.
            AddListViewItem(AdList, "Krzak 2", "Swamp_Additives.bush_2");
            AddListViewItem(AdList, "Krzak 3", "Swamp_Additives.bush_3");
            AddListViewItem(AdList, "Krzak 4", "Swamp_Additives.bush_4");
            AddListViewItem(AdList, "Krzak 5", "Swamp_Additives.bush_5");
            AddListViewItem(AdList, "Krzak 6", "Swamp_Additives.bush_6");
            AddListViewItem(AdList, "Krzak 7", "Swamp_Additives.bush_7");
            // A separate group whose counter starts again at 1, so "Krzak zielony 1" maps to
            // bush_green_1 while "Krzak 1" maps to bush_1; the switch keeps both as separate
            // cases, and neither text is a match for the other.
            AddListViewItem(AdList, "Krzak zielony 1", "Swamp_Additives.bush_green_1");
            AddListViewItem(AdList, "Krzak zielony 2", "Swamp_Additives.bush_green_2");
            AddListViewItem(AdList, "Krzak zielony 3", "Swamp_Additives.bush_green_3");
            AddListViewItem(AdList, "Krzak zielony 4", "Swamp_Additives.bush_green_4");
            // Last of the five green entries; the bush groups together account for 12 of the 95
            // entries in this list.
            AddListViewItem(AdList, "Krzak zielony 5", "Swamp_Additives.bush_green_5");

            // Six entries, numbered 1 to 6 in both the display text and the asset suffix, for
            // flower_1 through flower_6.
            AddListViewItem(AdList, "Kwiat 1", "Swamp_Additives.flower_1");
            AddListViewItem(AdList, "Kwiat 2", "Swamp_Additives.flower_2");
            AddListViewItem(AdList, "Kwiat 3", "Swamp_Additives.flower_3");
            AddListViewItem(AdList, "Kwiat 4", "Swamp_Additives.flower_4");
            AddListViewItem(AdList, "Kwiat 5", "Swamp_Additives.flower_5");
            // Last flower entry; its case sits at the very end of the switch, since the order of
            // cases does not have to follow the order of entries.
            AddListViewItem(AdList, "Kwiat 6", "Swamp_Additives.flower_6");

            // Ten entries for grass_big_1 to grass_big_10. Because the switch compares whole
            // strings, "Trawa duza 1" matches only its own case and never "Trawa duza 10", even
            // though one text is a prefix of the other.
            AddListViewItem(AdList, "Trawa duza 1", "Swamp_Additives.grass_big_1");
            AddListViewItem(AdList, "Trawa duza 2", "Swamp_Additives.grass_big_2");
            AddListViewItem(AdList, "Trawa duza 3", "Swamp_Additives.grass_big_3");
            AddListViewItem(AdList, "Trawa duza 4", "Swamp_Additives.grass_big_4");
            AddListViewItem(AdList, "Trawa duza 5", "Swamp_Additives.grass_big_5");
            AddListViewItem(AdList, "Trawa duza 6", "Swamp_Additives.grass_big_6");
            AddListViewItem(AdList, "Trawa duza 7", "Swamp_Additives.grass_big_7");
            // Numbers in the middle of a group can only be changed together with their case;
            // renaming "Trawa duza 8" here alone would leave the old label in the switch and the
            // new text with no case.
            AddListViewItem(AdList, "Trawa duza 8", "Swamp_Additives.grass_big_8");
            AddListViewItem(AdList, "Trawa duza 9", "Swamp_Additives.grass_big_9");
            AddListViewItem(AdList, "Trawa duza 10", "Swamp_Additives.grass_big_10");

            // Seven entries mapping to grass_group_1 through grass_group_7, one case each in the
            // switch.
            AddListViewItem(AdList, "Grupa traw 1", "Swamp_Additives.grass_group_1");
            AddListViewItem(AdList, "Grupa traw 2", "Swamp_Additives.grass_group_2");
            AddListViewItem(AdList, "Grupa traw 3", "Swamp_Additives.grass_group_3");
            AddListViewItem(AdList, "Grupa traw 4", "Swamp_Additives.grass_group_4");
            AddListViewItem(AdList, "Grupa traw 5", "Swamp_Additives.grass_group_5");
            AddListViewItem(AdList, "Grupa traw 6", "Swamp_Additives.grass_group_6");
            // Last grass group entry; the small grass group follows with its own numbering from 1.
            AddListViewItem(AdList, "Grupa traw 7", "Swamp_Additives.grass_group_7");

            // Eight entries mapping to grass_small_1 through grass_small_8.
            AddListViewItem(AdList, "Trawa mala 1", "Swamp_Additives.grass_small_1");
            AddListViewItem(AdList, "Trawa mala 2", "Swamp_Additives.grass_small_2");
            AddListViewItem(AdList, "Trawa mala 3", "Swamp_Additives.grass_small_3");
            AddListViewItem(AdList, "Trawa mala 4", "Swamp_Additives.grass_small_4");
            AddListViewItem(AdList, "Trawa mala 5", "Swamp_Additives.grass_small_5");
            AddListViewItem(AdList, "Trawa mala 6", "Swamp_Additives.grass_small_6");
            AddListViewItem(AdList, "Trawa mala 7", "Swamp_Additives.grass_small_7");
            // Last small grass entry, matched by the "Trawa mala 8" case, which loads
            // grass_small_8.
            AddListViewItem(AdList, "Trawa mala 8", "Swamp_Additives.grass_small_8");

            // Fourteen entries for mushroom_1 to mushroom_14. The larger mushrooms that
            // AdLoad_b_do() lists use mushroom_big_N and display texts with "wielki", so the two
            // sets never share a text or an asset name.
            AddListViewItem(AdList, "Muhomor 1", "Swamp_Additives.mushroom_1");
            AddListViewItem(AdList, "Muhomor 2", "Swamp_Additives.mushroom_2");
            AddListViewItem(AdList, "Muhomor 3", "Swamp_Additives.mushroom_3");
            AddListViewItem(AdList, "Muhomor 4", "Swamp_Additives.mushroom_4");
            AddListViewItem(AdList, "Muhomor 5", "Swamp_Additives.mushroom_5");
            AddListViewItem(AdList, "Muhomor 6", "Swamp_Additives.mushroom_6");
            AddListViewItem(AdList, "Muhomor 7", "Swamp_Additives.mushroom_7");
            AddListViewItem(AdList, "Muhomor 8", "Swamp_Additives.mushroom_8");
            AddListViewItem(AdList, "Muhomor 9", "Swamp_Additives.mushroom_9");
            AddListViewItem(AdList, "Muhomor 10", "Swamp_Additives.mushroom_10");
            AddListViewItem(AdList, "Muhomor 11", "Swamp_Additives.mushroom_11");
            AddListViewItem(AdList, "Muhomor 12", "Swamp_Additives.mushroom_12");
            AddListViewItem(AdList, "Muhomor 13", "Swamp_Additives.mushroom_13");
            // Last small mushroom entry; numbers 10 to 14 here are two-digit labels that match
            // only their own exact text.
            AddListViewItem(AdList, "Muhomor 14", "Swamp_Additives.mushroom_14");

            // The largest group, 33 entries for plant_1 to plant_33; every one has a matching
            // case, and the switch handles this group right after the five tree-like plants.
            AddListViewItem(AdList, "Roslina 1", "Swamp_Additives.plant_1");
            AddListViewItem(AdList, "Roslina 2", "Swamp_Additives.plant_2");
            AddListViewItem(AdList, "Roslina 3", "Swamp_Additives.plant_3");
            AddListViewItem(AdList, "Roslina 4", "Swamp_Additives.plant_4");
            AddListViewItem(AdList, "Roslina 5", "Swamp_Additives.plant_5");
            AddListViewItem(AdList, "Roslina 6", "Swamp_Additives.plant_6");
            AddListViewItem(AdList, "Roslina 7", "Swamp_Additives.plant_7");
            AddListViewItem(AdList, "Roslina 8", "Swamp_Additives.plant_8");
            AddListViewItem(AdList, "Roslina 9", "Swamp_Additives.plant_9");
            AddListViewItem(AdList, "Roslina 10", "Swamp_Additives.plant_10");
            AddListViewItem(AdList, "Roslina 11", "Swamp_Additives.plant_11");
            AddListViewItem(AdList, "Roslina 12", "Swamp_Additives.plant_12");
            AddListViewItem(AdList, "Roslina 13", "Swamp_Additives.plant_13");
            AddListViewItem(AdList, "Roslina 14", "Swamp_Additives.plant_14");
            AddListViewItem(AdList, "Roslina 15", "Swamp_Additives.plant_15");
            AddListViewItem(AdList, "Roslina 16", "Swamp_Additives.plant_16");
            AddListViewItem(AdList, "Roslina 17", "Swamp_Additives.plant_17");
            AddListViewItem(AdList, "Roslina 18", "Swamp_Additives.plant_18");
            AddListViewItem(AdList, "Roslina 19", "Swamp_Additives.plant_19");
            AddListViewItem(AdList, "Roslina 20", "Swamp_Additives.plant_20");
            AddListViewItem(AdList, "Roslina 21", "Swamp_Additives.plant_21");
            AddListViewItem(AdList, "Roslina 22", "Swamp_Additives.plant_22");
            AddListViewItem(AdList, "Roslina 23", "Swamp_Additives.plant_23");
            AddListViewItem(AdList, "Roslina 24", "Swamp_Additives.plant_24");
            AddListViewItem(AdList, "Roslina 25", "Swamp_Additives.plant_25");
            AddListViewItem(AdList, "Roslina 26", "Swamp_Additives.plant_26");
            AddListViewItem(AdList, "Roslina 27", "Swamp_Additives.plant_27");
            AddListViewItem(AdList, "Roslina 28", "Swamp_Additives.plant_28");
            AddListViewItem(AdList, "Roslina 29", "Swamp_Additives.plant_29");
            AddListViewItem(AdList, "Roslina 30", "Swamp_Additives.plant_30");
            AddListViewItem(AdList, "Roslina 31", "Swamp_Additives.plant_31");
            AddListViewItem(AdList, "Roslina 32", "Swamp_Additives.plant_32");
            // Last plant entry; a 34th entry added here would also need a "Roslina 34" case, or
            // picking it would load nothing and leave the marker unchanged.
            AddListViewItem(AdList, "Roslina 33", "Swamp_Additives.plant_33");

            // Five entries for plant_tree_1 to plant_tree_5, listed last here but placed first in
            // the switch; with 95 entries in all, the switch holds exactly the same 95 labels.
            AddListViewItem(AdList, "Drzewna roslina 1", "Swamp_Additives.plant_tree_1");
            AddListViewItem(AdList, "Drzewna roslina 2", "Swamp_Additives.plant_tree_2");
            AddListViewItem(AdList, "Drzewna roslina 3", "Swamp_Additives.plant_tree_3");
            AddListViewItem(AdList, "Drzewna roslina 4", "Swamp_Additives.plant_tree_4");
            // Last entry of the decoration list; nothing after this sorts or filters the list in
            // this method, so entries appear in the order added.
            AddListViewItem(AdList, "Drzewna roslina 5", "Swamp_Additives.plant_tree_5");
        }

        /// <summary>
        /// Turns the display text of a picked entry into a loaded additive. The string switch is an
        /// exact, case-sensitive match, so each case label must equal a display text added in
        /// AdLoad_b_s(). Any text with no case leaves ObiectElement null, and the marker and grid
        /// stay as they were.
        /// </summary>
        private void AdLoad_b_s(string _Element)
        {
            // Starts as null so that an input with no matching case reaches the null check after
            // the switch with nothing loaded.
            IDrawAbleComponent ObiectElement = null;

            // A C# string switch compares the whole value ordinally, so "roslina 1" or "Roslina 1
            // " with a trailing space matches nothing; a null _Element also matches no case, since
            // no label here is null, and falls straight through to the check below.
            switch (_Element)
            {
                case "Drzewna roslina 1":
                    {
                        // The display text is passed along as the second argument as well, so
                        // LoadAdditive receives both the asset name and the exact string that was
                        // picked.
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_tree_1", _Element);
                        // Each case ends with break because C# does not allow one non-empty case
                        // to fall through into the next.
                        break;
                    }
                case "Drzewna roslina 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_tree_2", _Element);
                        break;
                    }
                case "Drzewna roslina 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_tree_3", _Element);
                        break;
                    }
                // Traced pick: "Drzewna roslina 4" lands here and asks LoadAdditive for
                // Swamp_Additives.plant_tree_4; whatever comes back, including null, is what the
                // check after the switch sees.
                case "Drzewna roslina 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_tree_4", _Element);
                        break;
                    }
                case "Drzewna roslina 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_tree_5", _Element);
                        break;
                    }
                // Plain plant cases start here. Their labels differ from the "Drzewna roslina N"
                // labels above; a repeated label in one switch does not compile, so a copied case
                // must be renamed before the code builds.
                case "Roslina 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_1", _Element);
                        break;
                    }
                case "Roslina 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_2", _Element);
                        break;
                    }
                case "Roslina 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_3", _Element);
                        break;
                    }
                case "Roslina 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_4", _Element);
                        break;
                    }
                case "Roslina 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_5", _Element);
                        break;
                    }
                case "Roslina 6":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_6", _Element);
                        break;
                    }
                case "Roslina 7":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_7", _Element);
                        break;
                    }
                case "Roslina 8":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_8", _Element);
                        break;
                    }
                case "Roslina 9":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_9", _Element);
                        break;
                    }
                // Two-digit labels need no special handling; "Roslina 10" is simply another
                // constant and maps to plant_10.
                case "Roslina 10":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_10", _Element);
                        break;
                    }
                case "Roslina 11":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_11", _Element);
                        break;
                    }
                // Traced pick: "Roslina 12" lands here and LoadAdditive is given
                // Swamp_Additives.plant_12; if that returns an object and AdSetMarkMode() returns
                // true, the object becomes EditorControl.MarkerObiect and the grid shows it.
                case "Roslina 12":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_12", _Element);
                        break;
                    }
                case "Roslina 13":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_13", _Element);
                        break;
                    }
                case "Roslina 14":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_14", _Element);
                        break;
                    }
                case "Roslina 15":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_15", _Element);
                        break;
                    }
                case "Roslina 16":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_16", _Element);
                        break;
                    }
                case "Roslina 17":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_17", _Element);
                        break;
                    }
                case "Roslina 18":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_18", _Element);
                        break;
                    }
                case "Roslina 19":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_19", _Element);
                        break;
                    }
                case "Roslina 20":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_20", _Element);
                        break;
                    }
                case "Roslina 21":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_21", _Element);
                        break;
                    }
                case "Roslina 22":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_22", _Element);
                        break;
                    }
                case "Roslina 23":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_23", _Element);
                        break;
                    }
                // Each case names its asset in full rather than building it from the number, so a
                // single case can point at any asset without affecting the others.
                case "Roslina 24":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_24", _Element);
                        break;
                    }
                case "Roslina 25":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_25", _Element);
                        break;
                    }
                case "Roslina 26":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_26", _Element);
                        break;
                    }
                case "Roslina 27":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_27", _Element);
                        break;
                    }
                case "Roslina 28":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_28", _Element);
                        break;
                    }
                case "Roslina 29":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_29", _Element);
                        break;
                    }
                case "Roslina 30":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_30", _Element);
                        break;
                    }
                case "Roslina 31":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_31", _Element);
                        break;
                    }
                case "Roslina 32":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_32", _Element);
                        break;
                    }
                // Last plant case; it must stay in step with the "Roslina 33" entry at the end of
                // the plant group in AdLoad_b_s().
                case "Roslina 33":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.plant_33", _Element);
                        break;
                    }
                // Small mushroom cases. These texts have no "wielki", so they never match the
                // large mushroom texts that AdLoad_b_do() lists.
                case "Muhomor 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_1", _Element);
                        break;
                    }
                case "Muhomor 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_2", _Element);
                        break;
                    }
                case "Muhomor 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_3", _Element);
                        break;
                    }
                case "Muhomor 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_4", _Element);
                        break;
                    }
                case "Muhomor 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_5", _Element);
                        break;
                    }
                case "Muhomor 6":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_6", _Element);
                        break;
                    }
                case "Muhomor 7":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_7", _Element);
                        break;
                    }
                case "Muhomor 8":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_8", _Element);
                        break;
                    }
                case "Muhomor 9":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_9", _Element);
                        break;
                    }
                // "Muhomor 10" is its own label and maps to mushroom_10; the text "Muhomor 1"
                // stops at its own case and never reaches this one.
                case "Muhomor 10":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_10", _Element);
                        break;
                    }
                case "Muhomor 11":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_11", _Element);
                        break;
                    }
                case "Muhomor 12":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_12", _Element);
                        break;
                    }
                case "Muhomor 13":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_13", _Element);
                        break;
                    }
                case "Muhomor 14":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.mushroom_14", _Element);
                        break;
                    }
                // Small grass cases, eight in all, mirroring the grass_small entries one for one.
                case "Trawa mala 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_1", _Element);
                        break;
                    }
                case "Trawa mala 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_2", _Element);
                        break;
                    }
                case "Trawa mala 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_3", _Element);
                        break;
                    }
                case "Trawa mala 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_4", _Element);
                        break;
                    }
                case "Trawa mala 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_5", _Element);
                        break;
                    }
                case "Trawa mala 6":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_6", _Element);
                        break;
                    }
                case "Trawa mala 7":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_7", _Element);
                        break;
                    }
                case "Trawa mala 8":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_small_8", _Element);
                        break;
                    }
                // Grass group cases, seven in all, each loading the grass_group asset with the
                // same number.
                case "Grupa traw 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_group_1", _Element);
                        break;
                    }
                case "Grupa traw 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_group_2", _Element);
                        break;
                    }
                case "Grupa traw 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_group_3", _Element);
                        break;
                    }
                case "Grupa traw 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_group_4", _Element);
                        break;
                    }
                case "Grupa traw 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_group_5", _Element);
                        break;
                    }
                case "Grupa traw 6":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_group_6", _Element);
                        break;
                    }
                case "Grupa traw 7":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_group_7", _Element);
                        break;
                    }
                // Large grass cases. The display text puts the size word after "Trawa" while the
                // asset name puts it after grass_, which works because each case spells out both
                // strings explicitly.
                case "Trawa duza 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_1", _Element);
                        break;
                    }
                case "Trawa duza 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_2", _Element);
                        break;
                    }
                case "Trawa duza 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_3", _Element);
                        break;
                    }
                case "Trawa duza 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_4", _Element);
                        break;
                    }
                case "Trawa duza 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_5", _Element);
                        break;
                    }
                case "Trawa duza 6":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_6", _Element);
                        break;
                    }
                case "Trawa duza 7":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_7", _Element);
                        break;
                    }
                case "Trawa duza 8":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_8", _Element);
                        break;
                    }
                case "Trawa duza 9":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_9", _Element);
                        break;
                    }
                // Reached only by the exact text "Trawa duza 10", which loads grass_big_10.
                case "Trawa duza 10":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.grass_big_10", _Element);
                        break;
                    }
                // Plain bush cases, seven in all, loading bush_1 to bush_7.
                case "Krzak 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_1", _Element);
                        break;
                    }
                case "Krzak 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_2", _Element);
                        break;
                    }
                case "Krzak 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_3", _Element);
                        break;
                    }
                case "Krzak 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_4", _Element);
                        break;
                    }
                case "Krzak 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_5", _Element);
                        break;
                    }
                case "Krzak 6":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_6", _Element);
                        break;
                    }
                case "Krzak 7":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_7", _Element);
                        break;
                    }
                // Green bush cases use their own numbering from 1, so "Krzak zielony 2" loads
                // bush_green_2, not bush_2.
                case "Krzak zielony 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_green_1", _Element);
                        break;
                    }
                case "Krzak zielony 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_green_2", _Element);
                        break;
                    }
                case "Krzak zielony 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_green_3", _Element);
                        break;
                    }
                case "Krzak zielony 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_green_4", _Element);
                        break;
                    }
                case "Krzak zielony 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.bush_green_5", _Element);
                        break;
                    }
                // Flower cases close the switch. Case order has no effect on which case runs,
                // since every label is a distinct constant compared for equality.
                case "Kwiat 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.flower_1", _Element);
                        break;
                    }
                case "Kwiat 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.flower_2", _Element);
                        break;
                    }
                case "Kwiat 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.flower_3", _Element);
                        break;
                    }
                case "Kwiat 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.flower_4", _Element);
                        break;
                    }
                case "Kwiat 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.flower_5", _Element);
                        break;
                    }
                case "Kwiat 6":
                    {
                        // Last case; any text beyond the 95 labels leaves the switch with
                        // ObiectElement still null.
                        ObiectElement = LoadAdditive("Swamp_Additives.flower_6", _Element);
                        break;
                    }
            }

            // Skipped when no case matched, or when LoadAdditive gave back null, so a failed pick
            // never replaces the current marker with null.
            if (ObiectElement != null)
            {
                // The new element becomes the placement marker only while mark mode is on. When it
                // is off, the loaded element is dropped after this method returns.
                if (AdSetMarkMode())
                {
                    // Overwrites any marker set earlier, including one loaded from another
                    // category such as a lamp or a tree, so only the most recent pick made in mark
                    // mode is held here.
                    EditorControl.MarkerObiect = ObiectElement;
                }
                // The grid shows EditorControl.MarkerObiect, not ObiectElement. With mark mode
                // off, it keeps showing whatever marker was set earlier, or null if none was ever
                // set.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Only empties AdList, so this category shows no entries to pick.
        /// </summary>
        private void AdLoad_b_a()
        {
            ClearList(AdList);
        }

        private void AdLoad_b_a(string _Element)
        {
            IDrawAbleComponent ObiectElement = null;
            switch (_Element)
            {
                case "Domyslny":
                    {
                        break;
                    }
            }

            if (ObiectElement != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = ObiectElement;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with lamps and torches. As with the decorations, the display text must
        /// equal a case label in AdLoad_b_pr(string), and the asset name must equal the one that
        /// case loads.
        /// </summary>
        private void AdLoad_b_pr()
        {
            // Must come before the adds below; clearing afterwards would leave the list empty.
            ClearList(AdList);

            // Lamps 1 to 5 follow the plain pattern: display number N pairs with
            // Swamp_Additives.lamp_N.
            AddListViewItem(AdList, "Lampa 1", "Swamp_Additives.lamp_1");
            AddListViewItem(AdList, "Lampa 2", "Swamp_Additives.lamp_2");
            AddListViewItem(AdList, "Lampa 3", "Swamp_Additives.lamp_3");
            AddListViewItem(AdList, "Lampa 4", "Swamp_Additives.lamp_4");
            // Last entry that follows the lamp_N pattern; the sixth lamp breaks it.
            AddListViewItem(AdList, "Lampa 5", "Swamp_Additives.lamp_5");
            // The display number and the asset name follow different patterns here. The switch
            // below uses this same pair, so both must change together.
            AddListViewItem(AdList, "Lampa 6", "Swamp_Additives.li2");
            // Torches restart numbering at 1 and map to torch_1 and torch_2, eight entries in this
            // list in all.
            AddListViewItem(AdList, "Pochodnia 1", "Swamp_Additives.torch_1");
            AddListViewItem(AdList, "Pochodnia 2", "Swamp_Additives.torch_2");
        }

        /// <summary>
        /// Loads the picked lamp or torch by its display text. Unknown text leaves ObiectElement
        /// null, and nothing else changes.
        /// </summary>
        private void AdLoad_b_pr(string _Element)
        {
            // Null until a case loads something; stays null for any text outside these eight
            // labels.
            IDrawAbleComponent ObiectElement = null;
            // Exact, case-sensitive match; a text from another category's list, such as "Roslina
            // 1", matches nothing here and so changes neither the marker nor the grid.
            switch (_Element)
            {
                case "Lampa 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.lamp_1", _Element);
                        break;
                    }
                // Traced pick: "Lampa 2" lands here and loads Swamp_Additives.lamp_2; a non-null
                // result then goes through the same mark-mode check as decorations.
                case "Lampa 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.lamp_2", _Element);
                        break;
                    }
                case "Lampa 3":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.lamp_3", _Element);
                        break;
                    }
                case "Lampa 4":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.lamp_4", _Element);
                        break;
                    }
                case "Lampa 5":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.lamp_5", _Element);
                        break;
                    }
                // The label's number 6 plays no part in choosing the asset; the asset comes only
                // from the string written in this case.
                case "Lampa 6":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.li2", _Element);
                        break;
                    }
                // Torch cases; "Pochodnia 1" and "Pochodnia 2" load torch_1 and torch_2.
                case "Pochodnia 1":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.torch_1", _Element);
                        break;
                    }
                case "Pochodnia 2":
                    {
                        ObiectElement = LoadAdditive("Swamp_Additives.torch_2", _Element);
                        break;
                    }
            }

            // Same rule as for decorations. The marker is replaced only in mark mode, and the grid
            // always shows the current marker.
            if (ObiectElement != null)
            {
                // AdSetMarkMode() is reached only after a non-null load, so a text with no case,
                // or a load that returns null, never calls it.
                if (AdSetMarkMode())
                {
                    // Replaces whatever marker was set earlier, including a decoration marker from
                    // AdLoad_b_s(string).
                    EditorControl.MarkerObiect = ObiectElement;
                }
                // Runs whether or not the marker changed, so each successful load points the grid
                // at the current marker again.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with the swamp backgrounds. Each display text must match a case in
        /// AdLoad_b_gt(string), which applies the asset with the same name.
        /// </summary>
        private void AdLoad_b_gt()
        {
            // Cleared before adding, so the twelve background entries below are the only ones
            // shown.
            ClearList(AdList);

            // Backgrounds come from Swamp_Bg, not Swamp_Additives; display number N pairs with
            // bg_N, so "Bg 7" lists Swamp_Bg.bg_7.
            AddListViewItem(AdList, "Bg 1", "Swamp_Bg.bg_1");
            AddListViewItem(AdList, "Bg 2", "Swamp_Bg.bg_2");
            AddListViewItem(AdList, "Bg 3", "Swamp_Bg.bg_3");
            AddListViewItem(AdList, "Bg 4", "Swamp_Bg.bg_4");
            AddListViewItem(AdList, "Bg 5", "Swamp_Bg.bg_5");
            AddListViewItem(AdList, "Bg 6", "Swamp_Bg.bg_6");
            AddListViewItem(AdList, "Bg 7", "Swamp_Bg.bg_7");
            AddListViewItem(AdList, "Bg 8", "Swamp_Bg.bg_8");
            AddListViewItem(AdList, "Bg 9", "Swamp_Bg.bg_9");
            // Two-digit entries start here; as elsewhere, "Bg 1" and "Bg 10" are separate texts
            // with separate cases.
            AddListViewItem(AdList, "Bg 10", "Swamp_Bg.bg_10");
            AddListViewItem(AdList, "Bg 11", "Swamp_Bg.bg_11");
            // Last background entry; its case in AdLoad_b_gt(string) must use the same text "Bg
            // 12".
            AddListViewItem(AdList, "Bg 12", "Swamp_Bg.bg_12");
        }

        /// <summary>
        /// A picked background is applied through LoadBacground rather than returned, so this path
        /// never touches the placement marker.
        /// </summary>
        private void AdLoad_b_gt(string _Element)
        {
            IDrawAbleComponent ObiectElement = null;

            // Same exact, case-sensitive matching; a text outside "Bg 1" to "Bg 12" applies no
            // background and leaves everything as it was.
            switch (_Element)
            {
                // The asset name matches the one listed for "Bg 1" in AdLoad_b_gt(). Keep each
                // pair in step when renumbering.
                case "Bg 1":
                    {
                        // Called for its effect; the display text goes along as the second
                        // argument, the same way LoadAdditive is called for decorations.
                        LoadBacground("Swamp_Bg.bg_1", _Element);
                        break;
                    }
                case "Bg 2":
                    {
                        LoadBacground("Swamp_Bg.bg_2", _Element);
                        break;
                    }
                case "Bg 3":
                    {
                        LoadBacground("Swamp_Bg.bg_3", _Element);
                        break;
                    }
                case "Bg 4":
                    {
                        LoadBacground("Swamp_Bg.bg_4", _Element);
                        break;
                    }
                case "Bg 5":
                    {
                        LoadBacground("Swamp_Bg.bg_5", _Element);
                        break;
                    }
                case "Bg 6":
                    {
                        LoadBacground("Swamp_Bg.bg_6", _Element);
                        break;
                    }
                case "Bg 7":
                    {
                        LoadBacground("Swamp_Bg.bg_7", _Element);
                        break;
                    }
                case "Bg 8":
                    {
                        LoadBacground("Swamp_Bg.bg_8", _Element);
                        break;
                    }
                case "Bg 9":
                    {
                        LoadBacground("Swamp_Bg.bg_9", _Element);
                        break;
                    }
                // Only the exact text "Bg 10" reaches this case; "Bg 1" stops at its own case
                // earlier.
                case "Bg 10":
                    {
                        LoadBacground("Swamp_Bg.bg_10", _Element);
                        break;
                    }
                case "Bg 11":
                    {
                        LoadBacground("Swamp_Bg.bg_11", _Element);
                        break;
                    }
                case "Bg 12":
                    {
                        LoadBacground("Swamp_Bg.bg_12", _Element);
                        // Last background case, matching the twelfth entry in AdLoad_b_gt().
                        break;
                    }
            }

            if (ObiectElement != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = ObiectElement;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with trees and large mushrooms. These asset names differ from the small
        /// mushroom_N entries in the decoration list, so "Muhomor wielki 3" and "Muhomor 3" load
        /// different assets.
        /// </summary>
        private void AdLoad_b_do()
        {
            // Cleared first, so the trees and large mushrooms below replace whatever category was
            // shown before.
            ClearList(AdList);

            // Trees run from tree_1 to tree_11, each display number N paired with
            // Swamp_Additives.tree_N.
            AddListViewItem(AdList, "Drzewo 1", "Swamp_Additives.tree_1");
            AddListViewItem(AdList, "Drzewo 2", "Swamp_Additives.tree_2");
            AddListViewItem(AdList, "Drzewo 3", "Swamp_Additives.tree_3");
            AddListViewItem(AdList, "Drzewo 4", "Swamp_Additives.tree_4");
            AddListViewItem(AdList, "Drzewo 5", "Swamp_Additives.tree_5");
            AddListViewItem(AdList, "Drzewo 6", "Swamp_Additives.tree_6");
            AddListViewItem(AdList, "Drzewo 7", "Swamp_Additives.tree_7");
            AddListViewItem(AdList, "Drzewo 8", "Swamp_Additives.tree_8");
            AddListViewItem(AdList, "Drzewo 9", "Swamp_Additives.tree_9");
            AddListViewItem(AdList, "Drzewo 10", "Swamp_Additives.tree_10");
            // Last tree entry, followed directly by the large mushroom group.
            AddListViewItem(AdList, "Drzewo 11", "Swamp_Additives.tree_11");

            // Twenty-seven large mushroom entries, each display number N paired with
            // Swamp_Additives.mushroom_big_N; for example "Muhomor wielki 12" lists
            // mushroom_big_12.
            AddListViewItem(AdList, "Muhomor wielki 1", "Swamp_Additives.mushroom_big_1");
            AddListViewItem(AdList, "Muhomor wielki 2", "Swamp_Additives.mushroom_big_2");
            AddListViewItem(AdList, "Muhomor wielki 3", "Swamp_Additives.mushroom_big_3");
            AddListViewItem(AdList, "Muhomor wielki 4", "Swamp_Additives.mushroom_big_4");
            AddListViewItem(AdList, "Muhomor wielki 5", "Swamp_Additives.mushroom_big_5");
            AddListViewItem(AdList, "Muhomor wielki 6", "Swamp_Additives.mushroom_big_6");
            AddListViewItem(AdList, "Muhomor wielki 7", "Swamp_Additives.mushroom_big_7");
            AddListViewItem(AdList, "Muhomor wielki 8", "Swamp_Additives.mushroom_big_8");
            AddListViewItem(AdList, "Muhomor wielki 9", "Swamp_Additives.mushroom_big_9");
            AddListViewItem(AdList, "Muhomor wielki 10", "Swamp_Additives.mushroom_big_10");
            // Two-digit numbers continue the same pattern; "Muhomor wielki 11" lists
            // mushroom_big_11.
            AddListViewItem(AdList, "Muhomor wielki 11", "Swamp_Additives.mushroom_big_11");
            AddListViewItem(AdList, "Muhomor wielki 12", "Swamp_Additives.mushroom_big_12");
            AddListViewItem(AdList, "Muhomor wielki 13", "Swamp_Additives.mushroom_big_13");
            AddListViewItem(AdList, "Muhomor wielki 14", "Swamp_Additives.mushroom_big_14");
            AddListViewItem(AdList, "Muhomor wielki 15", "Swamp_Additives.mushroom_big_15");
            AddListViewItem(AdList, "Muhomor wielki 16", "Swamp_Additives.mushroom_big_16");
            AddListViewItem(AdList, "Muhomor wielki 17", "Swamp_Additives.mushroom_big_17");
            AddListViewItem(AdList, "Muhomor wielki 18", "Swamp_Additives.mushroom_big_18");
            AddListViewItem(AdList, "Muhomor wielki 19", "Swamp_Additives.mushroom_big_19");
            AddListViewItem(AdList, "Muhomor wielki 20", "Swamp_Additives.mushroom_big_20");
            AddListViewItem(AdList, "Muhomor wielki 21", "Swamp_Additives.mushroom_big_21");
            AddListViewItem(AdList, "Muhomor wielki 22", "Swamp_Additives.mushroom_big_22");
            AddListViewItem(AdList, "Muhomor wielki 23", "Swamp_Additives.mushroom_big_23");
            AddListViewItem(AdList, "Muhomor wielki 24", "Swamp_Additives.mushroom_big_24");
            AddListViewItem(AdList, "Muhomor wielki 25", "Swamp_Additives.mushroom_big_25");
            AddListViewItem(AdList, "Muhomor wielki 26", "Swamp_Additives.mushroom_big_26");
            // Last entry; the list ends with 11 trees plus 27 large mushrooms, 38 entries in all.
            AddListViewItem(AdList, "Muhomor wielki 27", "Swamp_Additives.mushroom_big_27");
        }

        #endregion Methods
    }
}
