/*
 * Fills the palette's AdList with named entries for each level-and-layer category and turns a
 * chosen entry name back into a drawable marker for the editor. Each category has a pair of
 * methods. The parameterless one calls ClearList on AdList and then adds label/resource-key pairs.
 * The overload that takes a label switches on it and calls LoadAdditive (or LoadBacground for
 * backgrounds) with the matching key, keeping any returned component in a local Marker. When
 * Marker is not null, AdSetMarkMode decides whether the shared EditorControl.MarkerObiect is
 * replaced, and outside the WORLD_DATA region the overload then points
 * CurrentEditor.ObiectGrid.SelectedObject at that shared marker. The labels a filler adds and the
 * case labels in its overload must be the same strings, because a C# string switch compares them
 * exactly and case-sensitively.
 */
using System.Windows.Forms;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        #region ListFillers

        #region GRAPHICS_TILES
        /// <summary>
        /// Builds the list for this category: ClearList runs on AdList first, then entries are
        /// added in the order written, with blank lines only grouping the calls in the source.
        /// Every label added here has a case in AdLoad_c_s(string) that maps it to the same key,
        /// and that pairing is what lets a label taken from the list be loaded again.
        /// </summary>
        void AdLoad_c_s()
        {
            // ClearList runs ahead of every add, so the entries below go into the list after it
            // has been handled and are not interleaved with entries that earlier calls added.
            ClearList(this.AdList);
            // Each call passes AdList, a display label and a resource key of the form Prefix.name.
            // The overload switches on the label, not on the key, so renaming a label here needs
            // the identical change to its case in AdLoad_c_s(string), or that entry stops loading.
            AddListViewItem(this.AdList, "Krzak 1", "Cemetery_Additives.bush_1");
            AddListViewItem(this.AdList, "Krzak 2", "Cemetery_Additives.bush_2");
            AddListViewItem(this.AdList, "Krzak 3", "Cemetery_Additives.bush_3");
            AddListViewItem(this.AdList, "Krzak 4", "Cemetery_Additives.bush_4");
            AddListViewItem(this.AdList, "Krzak 5", "Cemetery_Additives.bush_5");

            AddListViewItem(this.AdList, "Krzak 6", "Cemetery_Additives.bush_6");
            AddListViewItem(this.AdList, "Krzak 7", "Cemetery_Additives.bush_7");
            AddListViewItem(this.AdList, "Krzak 8", "Cemetery_Additives.bush_8");
            AddListViewItem(this.AdList, "Krzak 9", "Cemetery_Additives.bush_9");
            AddListViewItem(this.AdList, "Krzak 10", "Cemetery_Additives.bush_10");

            AddListViewItem(this.AdList, "Krzak 11", "Cemetery_Additives.bush_11");

            // The grass labels start a new numbering at 1, so they are told apart from the bush
            // labels only by their first word. The switch compares whole strings, so "Trawa 1" and
            // "Krzak 1" never collide.
            AddListViewItem(this.AdList, "Trawa 1", "Cemetery_Additives.grass_1");
            AddListViewItem(this.AdList, "Trawa 2", "Cemetery_Additives.grass_2");
            AddListViewItem(this.AdList, "Trawa 3", "Cemetery_Additives.grass_3");
            AddListViewItem(this.AdList, "Trawa 4", "Cemetery_Additives.grass_4");
            AddListViewItem(this.AdList, "Trawa 5", "Cemetery_Additives.grass_5");

            AddListViewItem(this.AdList, "Trawa 6", "Cemetery_Additives.grass_6");
            AddListViewItem(this.AdList, "Trawa 7", "Cemetery_Additives.grass_7");
            AddListViewItem(this.AdList, "Trawa 8", "Cemetery_Additives.grass_8");

            AddListViewItem(this.AdList, "Drzewo 1", "Cemetery_Additives.tree_1");
            AddListViewItem(this.AdList, "Drzewo 2", "Cemetery_Additives.tree_2");
            AddListViewItem(this.AdList, "Drzewo 3", "Cemetery_Additives.tree_3");
            AddListViewItem(this.AdList, "Drzewo 4", "Cemetery_Additives.tree_4");
            AddListViewItem(this.AdList, "Drzewo 5", "Cemetery_Additives.tree_5");

            AddListViewItem(this.AdList, "Drzewo 6", "Cemetery_Additives.tree_6");
            AddListViewItem(this.AdList, "Drzewo 7", "Cemetery_Additives.tree_7");
            AddListViewItem(this.AdList, "Drzewo 8", "Cemetery_Additives.tree_8");
            AddListViewItem(this.AdList, "Drzewo 9", "Cemetery_Additives.tree_9");

            // Only two fog entries exist, and their keys follow the same fog_N pattern as their
            // labels.
            AddListViewItem(this.AdList, "Mgla 1", "Cemetery_Additives.fog_1");
            AddListViewItem(this.AdList, "Mgla 2", "Cemetery_Additives.fog_2");

            // The three "Brud" labels are numbered 1 to 3, but the third adds ad_tile_4, not
            // ad_tile_3. The label number does not have to match the key, and the overload uses
            // the same ad_tile_4 key for "Brud 3", so the list and the loader agree.
            AddListViewItem(this.AdList, "Brud 1", "Cemetery_Additives.ad_tile_1");
            AddListViewItem(this.AdList, "Brud 2", "Cemetery_Additives.ad_tile_2");
            AddListViewItem(this.AdList, "Brud 3", "Cemetery_Additives.ad_tile_4");

            // Multi-word labels such as "Roslina wiszaca 1" must keep their exact spacing. A label
            // with an extra or missing space here would not match its case below, and that entry
            // would load nothing.
            AddListViewItem(this.AdList, "Roslina wiszaca 1", "Cemetery_Additives.plant_1");
            AddListViewItem(this.AdList, "Roslina wiszaca 2", "Cemetery_Additives.plant_2");
            AddListViewItem(this.AdList, "Roslina wiszaca 3", "Cemetery_Additives.plant_3");
            AddListViewItem(this.AdList, "Roslina wiszaca 4", "Cemetery_Additives.plant_4");
        }
        /// <summary>
        /// Looks up the label and loads its component. For example, "Trawa 3" matches its case,
        /// LoadAdditive receives "Cemetery_Additives.grass_3" and "Trawa 3", and the returned
        /// component becomes Marker. The label is passed as the second argument in every case, so
        /// LoadAdditive gets both the key and the display name.
        /// </summary>
        void AdLoad_c_s(string _Element)
        {
            // Marker starts as null and is set only inside a matching case. Any label this switch
            // does not list, including null (which matches none of these case labels and does not
            // throw in a string switch), leaves it null and skips the editor updates below.
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW

                // Each case calls LoadAdditive once and then breaks, so one label can never load
                // more than one key.
                case "Krzak 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_1", _Element);
                    break;

                case "Krzak 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_2", _Element);
                    break;

                case "Krzak 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_3", _Element);
                    break;

                case "Krzak 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_4", _Element);
                    break;

                case "Krzak 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_5", _Element);
                    break;

                case "Krzak 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_6", _Element);
                    break;

                case "Krzak 7":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_7", _Element);
                    break;

                case "Krzak 8":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_8", _Element);
                    break;

                case "Krzak 9":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_9", _Element);
                    break;

                case "Krzak 10":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_10", _Element);
                    break;

                case "Krzak 11":
                    Marker = this.LoadAdditive("Cemetery_Additives.bush_11", _Element);
                    break;

                case "Trawa 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_1", _Element);
                    break;

                case "Trawa 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_2", _Element);
                    break;

                case "Trawa 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_3", _Element);
                    break;

                case "Trawa 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_4", _Element);
                    break;

                case "Trawa 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_5", _Element);
                    break;

                case "Trawa 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_6", _Element);
                    break;

                case "Trawa 7":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_7", _Element);
                    break;

                case "Trawa 8":
                    Marker = this.LoadAdditive("Cemetery_Additives.grass_8", _Element);
                    break;

                case "Drzewo 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_1", _Element);
                    break;

                case "Drzewo 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_2", _Element);
                    break;

                case "Drzewo 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_3", _Element);
                    break;

                case "Drzewo 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_4", _Element);
                    break;

                case "Drzewo 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_5", _Element);
                    break;

                case "Drzewo 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_6", _Element);
                    break;

                case "Drzewo 7":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_7", _Element);
                    break;

                case "Drzewo 8":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_8", _Element);
                    break;

                case "Drzewo 9":
                    Marker = this.LoadAdditive("Cemetery_Additives.tree_9", _Element);
                    break;

                case "Mgla 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.fog_1", _Element);
                    break;

                case "Mgla 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.fog_2", _Element);
                    break;

                case "Brud 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.ad_tile_1", _Element);
                    break;

                case "Brud 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.ad_tile_2", _Element);
                    break;

                // Mirrors the filler: "Brud 3" loads ad_tile_4. Changing the key here without
                // changing the AddListViewItem call would make the list and the loader use
                // different resources for the same label.
                case "Brud 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.ad_tile_4", _Element);
                    break;

                case "Roslina wiszaca 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.plant_1", _Element);
                    break;

                case "Roslina wiszaca 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.plant_2", _Element);
                    break;

                case "Roslina wiszaca 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.plant_3", _Element);
                    break;

               // The last case in this switch. Everything after the switch runs for any label,
               // matched or not, but only acts when a case has set Marker.
               case "Roslina wiszaca 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.plant_4", _Element);
                    break;
                #endregion
            }
            

            // Only a non-null result touches editor state. If LoadAdditive returns null for a
            // matched key, the marker and the property grid keep whatever they showed before.
            if (Marker != null)
            {
                // AdSetMarkMode gates the replacement of the shared marker. When it returns false,
                // EditorControl.MarkerObiect keeps its previous object, and the component just
                // loaded in Marker is not stored anywhere by this method.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                // The grid is given EditorControl.MarkerObiect, not the local Marker. The
                // assignment above must therefore come first for the grid to show the new
                // component, and when AdSetMarkMode returned false the grid shows the earlier
                // marker instead.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// The filler for this category only calls ClearList on AdList and adds no entries.
        /// </summary>
        void AdLoad_c_a() { ClearList(this.AdList); }
        void AdLoad_c_a(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":

                    break;
                #endregion
            }
            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Builds the list for this category with the same clear-then-add order as AdLoad_c_s. Each
        /// of these labels is distinct and has exactly one case in AdLoad_c_pr(string) that loads
        /// the same key.
        /// </summary>
        void AdLoad_c_pr()
        {
            ClearList(this.AdList);

            // Labels and keys use the same numbers in this list. For example, "Oltarz 4" adds
            // altar_4, and the overload loads altar_4 for it.
            AddListViewItem(this.AdList, "Oltarz 1", "Cemetery_Additives.altar_1");
            AddListViewItem(this.AdList, "Oltarz 2", "Cemetery_Additives.altar_2");
            AddListViewItem(this.AdList, "Oltarz 3", "Cemetery_Additives.altar_3");
            AddListViewItem(this.AdList, "Oltarz 4", "Cemetery_Additives.altar_4");
            AddListViewItem(this.AdList, "Oltarz 5", "Cemetery_Additives.altar_5");
            AddListViewItem(this.AdList, "Oltarz 6", "Cemetery_Additives.altar_6");

            AddListViewItem(this.AdList, "Kolumna 1", "Cemetery_Additives.column_1");
            AddListViewItem(this.AdList, "Kolumna 2", "Cemetery_Additives.column_2");
            AddListViewItem(this.AdList, "Kolumna 3", "Cemetery_Additives.column_3");
            AddListViewItem(this.AdList, "Kolumna 4", "Cemetery_Additives.column_4");

            AddListViewItem(this.AdList, "Krata 1", "Cemetery_Additives.fence_1");
            AddListViewItem(this.AdList, "Krata 2", "Cemetery_Additives.fence_2");
            AddListViewItem(this.AdList, "Krata 3", "Cemetery_Additives.fence_3");
            AddListViewItem(this.AdList, "Krata 4", "Cemetery_Additives.fence_4");
            AddListViewItem(this.AdList, "Krata 5", "Cemetery_Additives.fence_5");
            AddListViewItem(this.AdList, "Krata 6", "Cemetery_Additives.fence_6");

            // The grave entries run from 1 to 8, and the overload has a case for each of the eight
            // labels.
            AddListViewItem(this.AdList, "Nagrobek 1", "Cemetery_Additives.grave_1");
            AddListViewItem(this.AdList, "Nagrobek 2", "Cemetery_Additives.grave_2");
            AddListViewItem(this.AdList, "Nagrobek 3", "Cemetery_Additives.grave_3");
            AddListViewItem(this.AdList, "Nagrobek 4", "Cemetery_Additives.grave_4");
            AddListViewItem(this.AdList, "Nagrobek 5", "Cemetery_Additives.grave_5");
            AddListViewItem(this.AdList, "Nagrobek 6", "Cemetery_Additives.grave_6");
            AddListViewItem(this.AdList, "Nagrobek 7", "Cemetery_Additives.grave_7");
            AddListViewItem(this.AdList, "Nagrobek 8", "Cemetery_Additives.grave_8");

            AddListViewItem(this.AdList, "Lampa 1", "Cemetery_Additives.lamp_1");
            AddListViewItem(this.AdList, "Lampa 2", "Cemetery_Additives.lamp_2");
            AddListViewItem(this.AdList, "Lampa 3", "Cemetery_Additives.lamp_3");

            AddListViewItem(this.AdList, "Swiatlo 1", "Cemetery_Additives.light_1");
            AddListViewItem(this.AdList, "Swiatlo 2", "Cemetery_Additives.light_2");
            AddListViewItem(this.AdList, "Swiatlo 3", "Cemetery_Additives.light_3");

            // The "Kolumna swiatla" labels begin with the same word as the "Kolumna" entries
            // above, but they are different strings. The switch compares whole labels, so "Kolumna
            // 1" loads column_1 and "Kolumna swiatla 1" loads light_column_1.
            AddListViewItem(this.AdList, "Kolumna swiatla 1", "Cemetery_Additives.light_column_1");
            AddListViewItem(this.AdList, "Kolumna swiatla 2", "Cemetery_Additives.light_column_2");
            AddListViewItem(this.AdList, "Kolumna swiatla 3", "Cemetery_Additives.light_column_3");
            AddListViewItem(this.AdList, "Kolumna swiatla 4", "Cemetery_Additives.light_column_4");
            AddListViewItem(this.AdList, "Kolumna swiatla 5", "Cemetery_Additives.light_column_5");
            AddListViewItem(this.AdList, "Kolumna swiatla 6", "Cemetery_Additives.light_column_6");

            AddListViewItem(this.AdList, "Pochodnia 1", "Cemetery_Additives.torch_1");
            AddListViewItem(this.AdList, "Pochodnia 2", "Cemetery_Additives.torch_2");

            AddListViewItem(this.AdList, "Waza 1", "Cemetery_Additives.vase_1");
            AddListViewItem(this.AdList, "Waza 2", "Cemetery_Additives.vase_2");
            AddListViewItem(this.AdList, "Waza 3", "Cemetery_Additives.vase_3");
            AddListViewItem(this.AdList, "Waza 4", "Cemetery_Additives.vase_4");

            // The wall entries are the last ones added, so they appear after all the others in the
            // order the calls are made.
            AddListViewItem(this.AdList, "Sciana 1", "Cemetery_Additives.wall_1");
            AddListViewItem(this.AdList, "Sciana 2", "Cemetery_Additives.wall_2");
            AddListViewItem(this.AdList, "Sciana 3", "Cemetery_Additives.wall_3");
            AddListViewItem(this.AdList, "Sciana 4", "Cemetery_Additives.wall_4");
            AddListViewItem(this.AdList, "Sciana 5", "Cemetery_Additives.wall_5");
            AddListViewItem(this.AdList, "Sciana 6", "Cemetery_Additives.wall_6");
            AddListViewItem(this.AdList, "Sciana 7", "Cemetery_Additives.wall_7");
        }
        /// <summary>
        /// Same flow as AdLoad_c_s(string) over this category's keys. For example, "Nagrobek 7"
        /// reaches its case and calls LoadAdditive with "Cemetery_Additives.grave_7" and the label,
        /// and the result becomes Marker.
        /// </summary>
        void AdLoad_c_pr(string _Element)
        {
            // Null until a case matches, so an unknown label ends the method without touching the
            // marker or the grid.
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW

                case "Oltarz 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.altar_1", _Element);
                    break;

                case "Oltarz 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.altar_2", _Element);
                    break;

                case "Oltarz 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.altar_3", _Element);
                    break;

                case "Oltarz 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.altar_4", _Element);
                    break;

                case "Oltarz 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.altar_5", _Element);
                    break;

                case "Oltarz 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.altar_6", _Element);
                    break;

                case "Kolumna 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.column_1", _Element);
                    break;

                case "Kolumna 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.column_2", _Element);
                    break;

                case "Kolumna 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.column_3", _Element);
                    break;

                case "Kolumna 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.column_4", _Element);
                    break;

                case "Krata 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.fence_1", _Element);
                    break;

                case "Krata 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.fence_2", _Element);
                    break;

                case "Krata 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.fence_3", _Element);
                    break;

                case "Krata 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.fence_4", _Element);
                    break;

                case "Krata 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.fence_5", _Element);
                    break;

                case "Krata 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.fence_6", _Element);
                    break;

                case "Nagrobek 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_1", _Element);
                    break;

                case "Nagrobek 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_2", _Element);
                    break;

                case "Nagrobek 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_3", _Element);
                    break;

                case "Nagrobek 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_4", _Element);
                    break;

                case "Nagrobek 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_5", _Element);
                    break;

                case "Nagrobek 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_6", _Element);
                    break;

                case "Nagrobek 7":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_7", _Element);
                    break;

                case "Nagrobek 8":
                    Marker = this.LoadAdditive("Cemetery_Additives.grave_8", _Element);
                    break;

                case "Lampa 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.lamp_1", _Element);
                    break;

                case "Lampa 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.lamp_2", _Element);
                    break;

                case "Lampa 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.lamp_3", _Element);
                    break;

                case "Swiatlo 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_1", _Element);
                    break;

                case "Swiatlo 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_2", _Element);
                    break;

                case "Swiatlo 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_3", _Element);
                    break;

                // The light-column cases sit after the plain light cases. Order does not affect
                // the result, because each label matches exactly one case.
                case "Kolumna swiatla 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_column_1", _Element);
                    break;

                case "Kolumna swiatla 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_column_2", _Element);
                    break;

                case "Kolumna swiatla 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_column_3", _Element);
                    break;

                case "Kolumna swiatla 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_column_4", _Element);
                    break;

                case "Kolumna swiatla 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_column_5", _Element);
                    break;

                case "Kolumna swiatla 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.light_column_6", _Element);
                    break;

                case "Pochodnia 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.torch_1", _Element);
                    break;

                case "Pochodnia 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.torch_2", _Element);
                    break;

                case "Waza 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.vase_1", _Element);
                    break;

                case "Waza 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.vase_2", _Element);
                    break;

                case "Waza 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.vase_3", _Element);
                    break;

                case "Waza 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.vase_4", _Element);
                    break;

                case "Sciana 1":
                    Marker = this.LoadAdditive("Cemetery_Additives.wall_1", _Element);
                    break;

                case "Sciana 2":
                    Marker = this.LoadAdditive("Cemetery_Additives.wall_2", _Element);
                    break;

                case "Sciana 3":
                    Marker = this.LoadAdditive("Cemetery_Additives.wall_3", _Element);
                    break;

                case "Sciana 4":
                    Marker = this.LoadAdditive("Cemetery_Additives.wall_4", _Element);
                    break;

                case "Sciana 5":
                    Marker = this.LoadAdditive("Cemetery_Additives.wall_5", _Element);
                    break;

                case "Sciana 6":
                    Marker = this.LoadAdditive("Cemetery_Additives.wall_6", _Element);
                    break;

                // The last case in this switch. Adding a new entry means adding both an
                // AddListViewItem call in AdLoad_c_pr and a case here with the identical label.
                case "Sciana 7":
                    Marker = this.LoadAdditive("Cemetery_Additives.wall_7", _Element);
                    break;
                #endregion
            }
            

            // Runs only when a case has loaded a component. A null from LoadAdditive leaves
            // everything unchanged.
            if (Marker != null)
            {
                // When AdSetMarkMode returns false, the shared marker is not replaced.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                // Shows the shared marker in the grid, which is the newly loaded component only if
                // the assignment above ran.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        
        /// <summary>
        /// Fills AdList with background entries whose keys use the Cemetery_Bg prefix rather than
        /// the Cemetery_Additives prefix used by the additive lists.
        /// </summary>
        void AdLoad_c_gt()
        {
            ClearList(this.AdList);

            AddListViewItem(this.AdList, "Bg 1", "Cemetery_Bg.bg_1");
            AddListViewItem(this.AdList, "Bg 2", "Cemetery_Bg.bg_2");
            AddListViewItem(this.AdList, "Bg 3", "Cemetery_Bg.bg_3");
            AddListViewItem(this.AdList, "Bg 4", "Cemetery_Bg.bg_4");
            AddListViewItem(this.AdList, "Bg 5", "Cemetery_Bg.bg_5");
            AddListViewItem(this.AdList, "Bg 6", "Cemetery_Bg.bg_6");
            AddListViewItem(this.AdList, "Bg 7", "Cemetery_Bg.bg_7");
        }
        /// <summary>
        /// Each case hands its key and label to LoadBacground and does not assign Marker. Marker
        /// therefore stays null for every label, and the block after the switch does not run for
        /// this category. The LoadBacground call is the only effect of choosing a background.
        /// </summary>
        void AdLoad_c_gt(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Bg 1":
                    // For example, "Bg 1" passes "Cemetery_Bg.bg_1" and "Bg 1" to LoadBacground.
                    // No return value is kept here.
                    this.LoadBacground("Cemetery_Bg.bg_1", _Element);
                    break;

                case "Bg 2":
                    this.LoadBacground("Cemetery_Bg.bg_2", _Element);
                    break;

                case "Bg 3":
                    this.LoadBacground("Cemetery_Bg.bg_3", _Element);
                    break;

                case "Bg 4":
                    this.LoadBacground("Cemetery_Bg.bg_4", _Element);
                    break;

                case "Bg 5":
                    this.LoadBacground("Cemetery_Bg.bg_5", _Element);
                    break;

                case "Bg 6":
                    this.LoadBacground("Cemetery_Bg.bg_6", _Element);
                    break;

                case "Bg 7":
                    this.LoadBacground("Cemetery_Bg.bg_7", _Element);
                    break;
                #endregion
            }
            

            // No case in this method sets Marker, so this test is false for every label passed in.
            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        
        /// <summary>
        /// The filler for this category only calls ClearList on AdList.
        /// </summary>
        void AdLoad_c_do() { ClearList(this.AdList); }
        void AdLoad_c_do(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":
            
                    break;
                #endregion
            }
            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with seven rock entries. Their keys use the Cemetery_Paralax prefix, but
        /// the overload still loads them through LoadAdditive, not LoadBacground, so they go
        /// through the marker path like the additives.
        /// </summary>
        void AdLoad_c_px()
        {
            ClearList(this.AdList);

            // Label N adds rock_N, for N from 1 to 7. The overload repeats the same mapping.
            AddListViewItem(this.AdList, "Skala 1", "Cemetery_Paralax.rock_1");
            AddListViewItem(this.AdList, "Skala 2", "Cemetery_Paralax.rock_2");
            AddListViewItem(this.AdList, "Skala 3", "Cemetery_Paralax.rock_3");
            AddListViewItem(this.AdList, "Skala 4", "Cemetery_Paralax.rock_4");
            AddListViewItem(this.AdList, "Skala 5", "Cemetery_Paralax.rock_5");
            AddListViewItem(this.AdList, "Skala 6", "Cemetery_Paralax.rock_6");
            AddListViewItem(this.AdList, "Skala 7", "Cemetery_Paralax.rock_7");
        }
        /// <summary>
        /// Loads a rock entry. For example, "Skala 4" calls LoadAdditive with
        /// "Cemetery_Paralax.rock_4" and the label, and the result is then offered to the marker
        /// and the grid.
        /// </summary>
        void AdLoad_c_px(string _Element)
        {
            // An unlisted label leaves Marker null, so nothing changes.
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Skala 1":
                    Marker = this.LoadAdditive("Cemetery_Paralax.rock_1", _Element);
                    break;

                case "Skala 2":
                    Marker = this.LoadAdditive("Cemetery_Paralax.rock_2", _Element);
                    break;

                case "Skala 3":
                    Marker = this.LoadAdditive("Cemetery_Paralax.rock_3", _Element);
                    break;

                case "Skala 4":
                    Marker = this.LoadAdditive("Cemetery_Paralax.rock_4", _Element);
                    break;

                case "Skala 5":
                    Marker = this.LoadAdditive("Cemetery_Paralax.rock_5", _Element);
                    break;

                case "Skala 6":
                    Marker = this.LoadAdditive("Cemetery_Paralax.rock_6", _Element);
                    break;

                case "Skala 7":
                    Marker = this.LoadAdditive("Cemetery_Paralax.rock_7", _Element);
                    break;
                #endregion
            }
            

            // Same tail as the other cemetery overloads: marker replacement depends on
            // AdSetMarkMode, and the grid then shows the shared marker.
            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                // Uses EditorControl.MarkerObiect, so the grid matches whatever marker is current
                // after the gate above.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        #endregion

        #region WORLD_DATA
        /// <summary>
        /// The WORLD_DATA fillers only call ClearList on AdList.
        /// </summary>
        void AdLoad_wd_su() { ClearList(this.AdList); }
        void AdLoad_wd_su(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":
                    
                    break;
                #endregion
            }

            // In this region the block after the switch only replaces the marker when
            // AdSetMarkMode allows it. Unlike the cemetery and introduction overloads, it does not
            // set CurrentEditor.ObiectGrid.SelectedObject.
            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
            }
        }

        /// <summary>
        /// Only calls ClearList on AdList.
        /// </summary>
        void AdLoad_wd_s() { ClearList(this.AdList); }
        void AdLoad_wd_s(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":
                    
                    break;
                #endregion
            }

            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
            }
        }
        
        /// <summary>
        /// Only calls ClearList on AdList.
        /// </summary>
        void AdLoad_wd_a() { ClearList(this.AdList); }
        void AdLoad_wd_a(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":
                    
                    break;
                #endregion
            }
            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
            }
        }

        /// <summary>
        /// Only calls ClearList on AdList.
        /// </summary>
        void AdLoad_wd_pr() { ClearList(this.AdList); }
        void AdLoad_wd_pr(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":
                    
                    break;
                #endregion
            }
            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
            }
        }

        /// <summary>
        /// Only calls ClearList on AdList.
        /// </summary>
        void AdLoad_wd_gt() { ClearList(this.AdList); }
        void AdLoad_wd_gt(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":

                    break;
                #endregion
            }
            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
            }
        }
        
        /// <summary>
        /// Only calls ClearList on AdList.
        /// </summary>
        void AdLoad_wd_do() { ClearList(this.AdList); }
        void AdLoad_wd_do(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":

                    break;
                #endregion
            }
            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
            }
        }
        
        /// <summary>
        /// Only calls ClearList on AdList.
        /// </summary>
        void AdLoad_wd_px() { ClearList(this.AdList); }
        void AdLoad_wd_px(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":

                    break;
                #endregion
            }
            

            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
            }
        }

        #endregion

        #region INTRODUCTION_LEVEL

        /// <summary>
        /// Fills AdList with entries from two key prefixes, Menu and Mountain, so one category list
        /// draws on two resource groups. Entries appear in the order added, which is not key order
        /// (e1, e4, e7, then e8, e9, e2 and so on).
        /// </summary>
        void AdLoad_in_su()
        {
            ClearList(this.AdList);

            AddListViewItem(this.AdList, "Menu: Podstawka pod bohatera", "Menu.e1");
            AddListViewItem(this.AdList, "Menu: Kupka kamieni", "Menu.e4");
            AddListViewItem(this.AdList, "Menu: Kamienny bloczek", "Menu.e7");
            // "Menu: Domyslny" and "Menu: Kraterek" both add Menu.e8, so two list entries refer to
            // the same resource. Their overload cases also both load Menu.e8.
            AddListViewItem(this.AdList, "Menu: Domyslny", "Menu.e8");
            AddListViewItem(this.AdList, "Menu: Kraterek", "Menu.e8");
            AddListViewItem(this.AdList, "Menu: Kraterek 1", "Menu.e9");
            AddListViewItem(this.AdList, "Menu: Stalagmit0", "Menu.e2");
            AddListViewItem(this.AdList, "Menu: Stalagmit1", "Menu.e3");
            AddListViewItem(this.AdList, "Menu: Stalaktyt0", "Menu.e5");
            AddListViewItem(this.AdList, "Menu: Stalaktyt1", "Menu.e6");

            // The stone labels are numbered 1 to 4, but their keys are stone2 to stone5. The
            // overload uses the same offset, so "Menu: kamien 1" loads Menu.stone2.
            AddListViewItem(this.AdList, "Menu: kamien 1", "Menu.stone2");
            AddListViewItem(this.AdList, "Menu: kamien 2", "Menu.stone3");
            AddListViewItem(this.AdList, "Menu: kamien 3", "Menu.stone4");
            AddListViewItem(this.AdList, "Menu: kamien 4", "Menu.stone5");

            // The only entry here with the Mountain prefix, and it is added last.
            AddListViewItem(this.AdList, "Gora Tutorial", "Mountain.tutorial");
        }
        /// <summary>
        /// Loads an introduction entry. The cases are in a different order from the filler, with
        /// "Gora Tutorial" first, which does not matter because the switch matches on the label's
        /// value. For example, "Menu: Stalaktyt0" calls LoadAdditive with "Menu.e5" and the label.
        /// </summary>
        void AdLoad_in_su(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                // "Gora Tutorial" maps to Mountain.tutorial, the one Mountain key in this switch.
                case "Gora Tutorial":
                    Marker = this.LoadAdditive("Mountain.tutorial", _Element);
                    break;
                case "Menu: Podstawka pod bohatera":
                    Marker = this.LoadAdditive("Menu.e1", _Element);
                    break;
                case "Menu: Kupka kamieni":
                    Marker = this.LoadAdditive("Menu.e4", _Element);
                    break;
                case "Menu: Kamienny bloczek":
                    Marker = this.LoadAdditive("Menu.e7", _Element);
                    break;
                // This case and the "Menu: Kraterek" case below load the same Menu.e8 key, so
                // either label gives a component from that resource.
                case "Menu: Domyslny":
                    Marker = this.LoadAdditive("Menu.e8", _Element);
                    break;
                case "Menu: Kraterek":
                    Marker = this.LoadAdditive("Menu.e8", _Element);
                    break;
                case "Menu: Kraterek 1":
                    Marker = this.LoadAdditive("Menu.e9", _Element);
                    break;
                case "Menu: Stalagmit0":
                    Marker = this.LoadAdditive("Menu.e2", _Element);
                    break;
                case "Menu: Stalagmit1":
                    Marker = this.LoadAdditive("Menu.e3", _Element);
                    break;
                case "Menu: Stalaktyt0":
                    Marker = this.LoadAdditive("Menu.e5", _Element);
                    break;
                case "Menu: Stalaktyt1":
                    Marker = this.LoadAdditive("Menu.e6", _Element);
                    break;

                // Each stone label maps to a key one number higher, matching the filler.
                case "Menu: kamien 1":
                    Marker = this.LoadAdditive("Menu.stone2", _Element);
                    break;
                case "Menu: kamien 2":
                    Marker = this.LoadAdditive("Menu.stone3", _Element);
                    break;
                case "Menu: kamien 3":
                    Marker = this.LoadAdditive("Menu.stone4", _Element);
                    break;
                case "Menu: kamien 4":
                    Marker = this.LoadAdditive("Menu.stone5", _Element);
                    break;
                #endregion
            }
            

            // Same gate as the cemetery overloads: only a loaded component is considered, and
            // AdSetMarkMode decides whether it replaces the shared marker.
            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                // The introduction overloads do update the property grid, and they pass the shared
                // marker, not the local Marker.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList with web entries under the Menu prefix and cloud entries under the Mountain
        /// prefix. The labels are numbered in sequence, but the keys are not: "Gora: chmura 1" adds
        /// Mountain.cloud, and "Gora: chmura 4" adds Mountain.cloud3.
        /// </summary>
        void AdLoad_in_s()
        {
            ClearList(this.AdList);

            AddListViewItem(this.AdList, "Menu: Pajeczynka0", "Menu.web");
            AddListViewItem(this.AdList, "Menu: Pajeczynka1", "Menu.web1");
            AddListViewItem(this.AdList, "Menu: Pajeczynka2", "Menu.web2");

            AddListViewItem(this.AdList, "Gora: chmura 1", "Mountain.cloud");
            AddListViewItem(this.AdList, "Gora: chmura 2", "Mountain.cloud01");
            AddListViewItem(this.AdList, "Gora: chmura 3", "Mountain.cloud02");
            AddListViewItem(this.AdList, "Gora: chmura 4", "Mountain.cloud3");
            // Clouds 5 and 6 use the n-suffixed keys cloud01n and cloud02n. The overload maps them
            // the same way.
            AddListViewItem(this.AdList, "Gora: chmura 5", "Mountain.cloud01n");
            AddListViewItem(this.AdList, "Gora: chmura 6", "Mountain.cloud02n");
        }
        /// <summary>
        /// Loads a web or cloud entry. For example, "Gora: chmura 2" calls LoadAdditive with
        /// "Mountain.cloud01" and the label, and the result becomes Marker.
        /// </summary>
        void AdLoad_in_s(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                // "Menu: Pajeczynka0" loads Menu.web, which has no number, while the next two
                // labels load web1 and web2. The label suffix and the key suffix do not line up
                // one-for-one.
                case "Menu: Pajeczynka0":
                    Marker = this.LoadAdditive("Menu.web", _Element);
                    break;

                case "Menu: Pajeczynka1":
                    Marker = this.LoadAdditive("Menu.web1", _Element);
                    break;
                case "Menu: Pajeczynka2":
                    Marker = this.LoadAdditive("Menu.web2", _Element);
                    break;

                // The cloud cases repeat the filler's mapping exactly, including the unnumbered
                // Mountain.cloud for the first label.
                case "Gora: chmura 1":
                    Marker = this.LoadAdditive("Mountain.cloud", _Element);
                    break;
                case "Gora: chmura 2":
                    Marker = this.LoadAdditive("Mountain.cloud01", _Element);
                    break;
                case "Gora: chmura 3":
                    Marker = this.LoadAdditive("Mountain.cloud02", _Element);
                    break;
                case "Gora: chmura 4":
                    Marker = this.LoadAdditive("Mountain.cloud3", _Element);
                    break;
                case "Gora: chmura 5":
                    Marker = this.LoadAdditive("Mountain.cloud01n", _Element);
                    break;
                case "Gora: chmura 6":
                    Marker = this.LoadAdditive("Mountain.cloud02n", _Element);
                    break;
                #endregion
            }
            

            // A null Marker, from an unknown label or from LoadAdditive, leaves the marker and the
            // grid unchanged.
            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                // Shows the shared marker, which the gate above may or may not have just replaced.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// The filler for this category only calls ClearList on AdList.
        /// </summary>
        void AdLoad_in_a() { ClearList(this.AdList); }
        void AdLoad_in_a(string _Element)
        {
            IDrawAbleComponent Marker = null;
            switch (_Element)
            {
                #region LISTA ELEMENTOW
                case "Domyslny":

                    break;
                #endregion
            }
            

            // Same tail as the other introduction overloads: the marker update is gated by
            // AdSetMarkMode, and the grid is then given EditorControl.MarkerObiect.
            if (Marker != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Marker;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        #endregion

        #endregion
    }
}
