/*
 * Builds the object palette entries for several editor categories and turns a chosen entry into a
 * drawable marker. For each category, a parameterless method fills AdList with pairs of display
 * name and resource key (prefixes Cavern_Additives, Cavern_Bg, Cavern_Paralax,
 * Cemetery_Additives), and a string overload of the same name maps a display name back to its key
 * through a switch. The string overloads mostly share one path: LoadAdditive or LoadRandomAdditive
 * builds an IDrawAbleComponent, a null result ends the call, AdSetMarkMode() decides whether
 * EditorControl.MarkerObiect is replaced, and CurrentEditor.ObiectGrid is then pointed at the
 * marker. The switches compare whole strings exactly, so a display name added to a list needs an
 * identical case string in the overload.
 */
using System.Windows.Forms;

namespace Cleaner
{
    // <summary>
    // Okno dostepnych obiektów w grze
    // </summary>
    public partial class ObjectPalete : Form
    {
        // <summary>
        // Genorowanie podkladu dla wybranego terenu
        // </summary>
        // <param name="_Element"> Nazwa podkladu </param>
        private void AdLoad_gp_s(string _Element)
        {
            // Maps a terrain-piece display name to its Cavern_Additives key and loads it as the
            // new marker candidate. DrawObiect starts as null so that a name matching no case
            // skips LoadAdditive entirely and ends at the null guard, instead of reaching the
            // marker code with a stale or half-built value. This overload has 82 cases in seven
            // groups and no list-filling counterpart in this file.
            IDrawAbleComponent DrawObiect = null;

            // A C# switch on a string compares ordinally and is case-sensitive, and a null
            // _Element matches no case without throwing. For example "Muchomor_3" selects
            // "Cavern_Additives.mushroom_3", while "muchomor_3" or "Muchomor 3" selects nothing
            // and leaves DrawObiect null.
            switch (_Element)
            {
                case "Podklad wodny":
                    // The display name carries no index but the key ends in _7. This mapping
                    // cannot be derived from the name and must be edited here if the resource
                    // changes.
                    DrawObiect = LoadAdditive("Cavern_Additives.water_7", _Element);
                    break;

                #region Muchomory
                // In this group the index carries straight through: Muchomor_N loads
                // Cavern_Additives.mushroom_N for N from 1 to 14. A fifteenth mushroom needs its
                // own case, because nothing builds the key from the name.
                case "Muchomor_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_1", _Element);
                    break;
                case "Muchomor_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_2", _Element);
                    break;
                case "Muchomor_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_3", _Element);
                    break;
                case "Muchomor_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_4", _Element);
                    break;
                case "Muchomor_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_5", _Element);
                    break;
                case "Muchomor_6":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_6", _Element);
                    break;
                case "Muchomor_7":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_7", _Element);
                    break;
                case "Muchomor_8":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_8", _Element);
                    break;
                case "Muchomor_9":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_9", _Element);
                    break;
                case "Muchomor_10":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_10", _Element);
                    break;
                case "Muchomor_11":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_11", _Element);
                    break;
                case "Muchomor_12":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_12", _Element);
                    break;
                case "Muchomor_13":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_13", _Element);
                    break;
                case "Muchomor_14":
                    DrawObiect = LoadAdditive("Cavern_Additives.mushroom_14", _Element);
                    break;
                #endregion

                #region Krysztaly_bialy
                // Krysztal_bialy_N loads crystal_white_N for N from 1 to 5. The full string
                // differs from "Krysztal_N", so the plain crystal cases further down never catch
                // these names.
                case "Krysztal_bialy_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_white_1", _Element);
                    break;
                case "Krysztal_bialy_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_white_2", _Element);
                    break;
                case "Krysztal_bialy_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_white_3", _Element);
                    break;
                case "Krysztal_bialy_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_white_4", _Element);
                    break;
                case "Krysztal_bialy_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_white_5", _Element);
                    break;
                #endregion

                #region Krysztaly_zielony
                // Krysztal_zielony_N loads crystal_green_N for N from 1 to 10, following the same
                // one-to-one index rule as the groups above.
                case "Krysztal_zielony_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_1", _Element);
                    break;
                case "Krysztal_zielony_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_2", _Element);
                    break;
                case "Krysztal_zielony_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_3", _Element);
                    break;
                case "Krysztal_zielony_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_4", _Element);
                    break;
                case "Krysztal_zielony_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_5", _Element);
                    break;
                case "Krysztal_zielony_6":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_6", _Element);
                    break;
                case "Krysztal_zielony_7":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_7", _Element);
                    break;
                case "Krysztal_zielony_8":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_8", _Element);
                    break;
                case "Krysztal_zielony_9":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_9", _Element);
                    break;
                case "Krysztal_zielony_10":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_green_10", _Element);
                    break;
                #endregion

                #region Krysztaly_front
                // Krysztal_Front_N loads crystal_front_N for N from 1 to 23. The capital F is part
                // of the match, so "Krysztal_front_1" reaches no case.
                case "Krysztal_Front_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_1", _Element);
                    break;
                case "Krysztal_Front_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_2", _Element);
                    break;
                case "Krysztal_Front_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_3", _Element);
                    break;
                case "Krysztal_Front_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_4", _Element);
                    break;
                case "Krysztal_Front_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_5", _Element);
                    break;
                case "Krysztal_Front_6":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_6", _Element);
                    break;
                case "Krysztal_Front_7":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_7", _Element);
                    break;
                case "Krysztal_Front_8":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_8", _Element);
                    break;
                case "Krysztal_Front_9":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_9", _Element);
                    break;
                case "Krysztal_Front_10":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_10", _Element);
                    break;
                case "Krysztal_Front_11":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_11", _Element);
                    break;
                case "Krysztal_Front_12":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_12", _Element);
                    break;
                case "Krysztal_Front_13":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_13", _Element);
                    break;
                case "Krysztal_Front_14":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_14", _Element);
                    break;
                case "Krysztal_Front_15":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_15", _Element);
                    break;
                case "Krysztal_Front_16":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_16", _Element);
                    break;
                case "Krysztal_Front_17":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_17", _Element);
                    break;
                case "Krysztal_Front_18":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_18", _Element);
                    break;
                case "Krysztal_Front_19":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_19", _Element);
                    break;
                case "Krysztal_Front_20":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_20", _Element);
                    break;
                case "Krysztal_Front_21":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_21", _Element);
                    break;
                case "Krysztal_Front_22":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_22", _Element);
                    break;
                case "Krysztal_Front_23":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_front_23", _Element);
                    break;
                #endregion

                #region Krysztal_niebieskie
                // These names start with "Krzysztal", unlike every other crystal group, which uses
                // "Krysztal". A caller sending "Krysztal_niebieski_1" therefore matches nothing.
                // Krzysztal_niebieski_N loads crystal_blue_N for N from 1 to 14.
                case "Krzysztal_niebieski_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_1", _Element);
                    break;
                case "Krzysztal_niebieski_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_2", _Element);
                    break;
                case "Krzysztal_niebieski_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_3", _Element);
                    break;
                case "Krzysztal_niebieski_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_4", _Element);
                    break;
                case "Krzysztal_niebieski_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_5", _Element);
                    break;
                case "Krzysztal_niebieski_6":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_6", _Element);
                    break;
                case "Krzysztal_niebieski_7":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_7", _Element);
                    break;
                case "Krzysztal_niebieski_8":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_8", _Element);
                    break;
                case "Krzysztal_niebieski_9":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_9", _Element);
                    break;
                case "Krzysztal_niebieski_10":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_10", _Element);
                    break;
                case "Krzysztal_niebieski_11":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_11", _Element);
                    break;
                case "Krzysztal_niebieski_12":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_12", _Element);
                    break;
                case "Krzysztal_niebieski_13":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_13", _Element);
                    break;
                case "Krzysztal_niebieski_14":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_blue_14", _Element);
                    break;
                #endregion

                #region Krysztaly
                // Krysztal_N loads crystal_N for N from 1 to 15. "Krysztal_1" and "Krysztal_10"
                // are distinct case labels, because the whole string is compared and not a prefix.
                case "Krysztal_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_1", _Element);
                    break;
                case "Krysztal_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_2", _Element);
                    break;
                case "Krysztal_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_3", _Element);
                    break;
                case "Krysztal_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_4", _Element);
                    break;
                case "Krysztal_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_5", _Element);
                    break;
                case "Krysztal_6":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_6", _Element);
                    break;
                case "Krysztal_7":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_7", _Element);
                    break;
                case "Krysztal_8":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_8", _Element);
                    break;
                case "Krysztal_9":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_9", _Element);
                    break;
                case "Krysztal_10":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_10", _Element);
                    break;
                case "Krysztal_11":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_11", _Element);
                    break;
                case "Krysztal_12":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_12", _Element);
                    break;
                case "Krysztal_13":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_13", _Element);
                    break;
                case "Krysztal_14":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_14", _Element);
                    break;
                case "Krysztal_15":
                    DrawObiect = LoadAdditive("Cavern_Additives.crystal_15", _Element);
                    break;

                #endregion

            }

            // Ladowanie obrazkow i sciezki pliku

            if (DrawObiect == null) //Jesli jest NULL i tak cos sie zlego dzieje
            {
                // The early return leaves EditorControl.MarkerObiect and the grid's SelectedObject
                // as they were. An unknown name or a null from LoadAdditive therefore keeps the
                // previous selection rather than clearing it.
                return;
            }

            // The loaded object becomes the marker only when AdSetMarkMode() returns true.
            // Otherwise the new object is dropped at the end of the method and the marker keeps
            // its earlier value.
            if (AdSetMarkMode()) // Dopóki tryb mark nie jest aktywny to nie assigajemy obrazka
            {
                // Replacing MarkerObiect here, before the grid line below, is what lets the grid
                // pick up the object just loaded.
                EditorControl.MarkerObiect = DrawObiect;
            }
            // Runs whether or not the marker was replaced. After a replacement the grid shows the
            // new object. Without one, the grid is handed the marker already in place, which may
            // be null or an object from an earlier pick.
            CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
        }

        // <summary>
        // Wyciasznie zawarstosci listy
        // </summary>
        private void AdLoad_gp_a()
        {
            // The list is emptied and nothing is added, so selecting this category leaves AdList
            // with no entries.
            ClearList(AdList);
        }

        // <summary>
        // Genorowanie dodakow do tla
        // </summary>
        // <param name="_Element"> Nazwa elementu </param>
        private void AdLoad_gp_a(string _Element)
        {
            IDrawAbleComponent DrawObiect = null;
            switch (_Element)
            {
                case "Domyslny":

                    break;
            }

            if (DrawObiect == null) // Nie ma takiej pliku niech sie to nie wywali
            {
                return;
            }

            if (AdSetMarkMode()) // W trybie pasywnym ksztalt jest zmieniana
            {
                EditorControl.MarkerObiect = DrawObiect;
            }
            CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
        }

        // <summary>
        // Generowanie obrazków i map dla kategori przemiotow
        // </summary>
        private void AdLoad_gp_pr()
        {
            // ClearList comes before every AddListViewItem call. Moving it after the adds would
            // apply it to the entries this method has just put in.
            ClearList(AdList);
            #region Worki
            // Each call pairs the text shown in AdList with a resource key. All 40 names added
            // here have a case with the same string and the same key in the AdLoad_gp_pr(string)
            // overload, so renaming one side alone leaves that entry loading nothing. For example,
            // "Worek Silwer_1" maps to Cavern_Additives.bag_silver_1 in both places.
            AddListViewItem(AdList, "Worek Bronze_1", "Cavern_Additives.bag_bronze_1");
            AddListViewItem(AdList, "Worek Bronze_2", "Cavern_Additives.bag_bronze_2");
            AddListViewItem(AdList, "Worek Gold_1", "Cavern_Additives.bag_gold_1");
            AddListViewItem(AdList, "Worek Gold_2", "Cavern_Additives.bag_gold_2");
            AddListViewItem(AdList, "Worek Gold_3", "Cavern_Additives.bag_gold_3");
            AddListViewItem(AdList, "Worek Gold_4", "Cavern_Additives.bag_gold_4");
            AddListViewItem(AdList, "Worek Silwer_1", "Cavern_Additives.bag_silver_1");
            AddListViewItem(AdList, "Worek Silwer_2", "Cavern_Additives.bag_silver_2");
            AddListViewItem(AdList, "Worek Silwer_3", "Cavern_Additives.bag_silver_3");
            #endregion

            #region Beczki
            // Beczka_1 is the only barrel. Its key barrel_1 also appears in the overload's case
            // list.
            AddListViewItem(AdList, "Beczka_1", "Cavern_Additives.barrel_1");
            #endregion

            #region Skrzynie
            // Skrzynia_N maps to chest_N for N from 1 to 3, the same in the list and in the
            // switch.
            AddListViewItem(AdList, "Skrzynia_1", "Cavern_Additives.chest_1");
            AddListViewItem(AdList, "Skrzynia_2", "Cavern_Additives.chest_2");
            AddListViewItem(AdList, "Skrzynia_3", "Cavern_Additives.chest_3");
            #endregion

            #region Kupki_wegla
            // Kupka_Wegla_N maps to coal_N for N from 1 to 5.
            AddListViewItem(AdList, "Kupka_Wegla_1", "Cavern_Additives.coal_1");
            AddListViewItem(AdList, "Kupka_Wegla_2", "Cavern_Additives.coal_2");
            AddListViewItem(AdList, "Kupka_Wegla_3", "Cavern_Additives.coal_3");
            AddListViewItem(AdList, "Kupka_Wegla_4", "Cavern_Additives.coal_4");
            AddListViewItem(AdList, "Kupka_Wegla_5", "Cavern_Additives.coal_5");
            #endregion

            #region Kupki_zlota
            // Kupka_Zlota_N maps to gold_N for N from 1 to 3. These are distinct from the silver
            // and bronze piles added at the end.
            AddListViewItem(AdList, "Kupka_Zlota_1", "Cavern_Additives.gold_1");
            AddListViewItem(AdList, "Kupka_Zlota_2", "Cavern_Additives.gold_2");
            AddListViewItem(AdList, "Kupka_Zlota_3", "Cavern_Additives.gold_3");
            #endregion

            #region Lampy
            // Lampa_N maps to lamp_N for N from 1 to 7.
            AddListViewItem(AdList, "Lampa_1", "Cavern_Additives.lamp_1");
            AddListViewItem(AdList, "Lampa_2", "Cavern_Additives.lamp_2");
            AddListViewItem(AdList, "Lampa_3", "Cavern_Additives.lamp_3");
            AddListViewItem(AdList, "Lampa_4", "Cavern_Additives.lamp_4");
            AddListViewItem(AdList, "Lampa_5", "Cavern_Additives.lamp_5");
            AddListViewItem(AdList, "Lampa_6", "Cavern_Additives.lamp_6");
            AddListViewItem(AdList, "Lampa_7", "Cavern_Additives.lamp_7");
            #endregion

            #region codla_opostrszone
            // The display names end in _1, but the pickaxe and shovel keys carry no index at all.
            // Only the torch key has one, so the key cannot be built from the name.
            AddListViewItem(AdList, "Kilof_1", "Cavern_Additives.pickaxe");
            AddListViewItem(AdList, "Lopata_1", "Cavern_Additives.shovel");
            AddListViewItem(AdList, "Pochodnia_1", "Cavern_Additives.torch_1");
            #endregion

            #region Rury
            // The number in the display name does not follow the key. Ujscie_pary_1 uses v_pipe_1,
            // _2 uses pipe_air and _3 uses h_pipe_1. The switch in the overload repeats exactly
            // this mapping.
            AddListViewItem(AdList, "Ujscie_pary_1", "Cavern_Additives.v_pipe_1");
            AddListViewItem(AdList, "Ujscie_pary_2", "Cavern_Additives.pipe_air");
            AddListViewItem(AdList, "Ujscie_pary_3", "Cavern_Additives.h_pipe_1");
            #endregion

            #region WalkuteMonety
            // Bronze and silver piles are added after the other groups here, but they come first
            // in the overload's switch. The order of AddListViewItem calls sets only the list
            // order and has no bearing on which case matches.
            AddListViewItem(AdList, "Kupka_Bronzu_1", "Cavern_Additives.bronze_1");
            AddListViewItem(AdList, "Kupka_Bronzu_2", "Cavern_Additives.bronze_2");
            AddListViewItem(AdList, "Kupka_Bronzu_3", "Cavern_Additives.bronze_3");

            AddListViewItem(AdList, "Kupka_Srebra_1", "Cavern_Additives.silver_1");
            AddListViewItem(AdList, "Kupka_Srebra_2", "Cavern_Additives.silver_2");
            AddListViewItem(AdList, "Kupka_Srebra_3", "Cavern_Additives.silver_3");
            #endregion
        }

        // <summary>
        // Genorowanie dodakow do przemiotow 
        // </summary>
        // <param name="_Element"> Nazwa elemetu </param>
        private void AdLoad_gp_pr(string _Element)
        {
            // Resolves an item display name from the AdLoad_gp_pr list to its Cavern_Additives
            // key. DrawObiect stays null for any name without a case, including null, and the
            // guard below then ends the call.
            IDrawAbleComponent DrawObiect = null;
            switch (_Element)
            {
                // The cases are grouped differently from the list, with coins, pipes, tools and
                // lamps before the bags. Each case string must still equal its list entry exactly,
                // spaces included, as in "Worek Bronze_1".
                case "Kupka_Bronzu_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.bronze_1", _Element);
                    break;
                case "Kupka_Bronzu_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.bronze_2", _Element);
                    break;
                case "Kupka_Bronzu_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.bronze_3", _Element);
                    break;

                case "Kupka_Srebra_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.silver_1", _Element);
                    break;
                case "Kupka_Srebra_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.silver_2", _Element);
                    break;
                case "Kupka_Srebra_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.silver_3", _Element);
                    break;

                // These three cases must keep the same irregular keys as the list entries at
                // 396–398, or the loaded object would differ from the one the list was built with.
                case "Ujscie_pary_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.v_pipe_1", _Element);
                    break;
                case "Ujscie_pary_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.pipe_air", _Element);
                    break;
                case "Ujscie_pary_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.h_pipe_1", _Element);
                    break;

                case "Pochodnia_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.torch_1", _Element);
                    break;
                case "Lopata_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.shovel", _Element);
                    break;
                // "Kilof_1" loads the un-numbered key Cavern_Additives.pickaxe, matching the list
                // entry.
                case "Kilof_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.pickaxe", _Element);
                    break;

                case "Lampa_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.lamp_1", _Element);
                    break;
                case "Lampa_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.lamp_2", _Element);
                    break;
                case "Lampa_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.lamp_3", _Element);
                    break;
                case "Lampa_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.lamp_4", _Element);
                    break;
                case "Lampa_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.lamp_5", _Element);
                    break;
                case "Lampa_6":
                    DrawObiect = LoadAdditive("Cavern_Additives.lamp_6", _Element);
                    break;
                case "Lampa_7":
                    DrawObiect = LoadAdditive("Cavern_Additives.lamp_7", _Element);
                    break;

                // The bag names contain a space before the metal and an underscore before the
                // index. Both characters are part of the match.
                case "Worek Bronze_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_bronze_1", _Element);
                    break;
                case "Worek Bronze_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_bronze_2", _Element);
                    break;

                case "Worek Gold_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_gold_1", _Element);
                    break;
                case "Worek Gold_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_gold_2", _Element);
                    break;
                case "Worek Gold_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_gold_3", _Element);
                    break;
                case "Worek Gold_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_gold_4", _Element);
                    break;

                case "Worek Silwer_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_silver_1", _Element);
                    break;
                case "Worek Silwer_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_silver_2", _Element);
                    break;
                case "Worek Silwer_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.bag_silver_3", _Element);
                    break;

                case "Beczka_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.barrel_1", _Element);
                    break;

                case "Skrzynia_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.chest_1", _Element);
                    break;
                case "Skrzynia_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.chest_2", _Element);
                    break;
                case "Skrzynia_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.chest_3", _Element);
                    break;

                case "Kupka_Wegla_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.coal_1", _Element);
                    break;
                case "Kupka_Wegla_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.coal_2", _Element);
                    break;
                case "Kupka_Wegla_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.coal_3", _Element);
                    break;
                case "Kupka_Wegla_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.coal_4", _Element);
                    break;
                case "Kupka_Wegla_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.coal_5", _Element);
                    break;

                case "Kupka_Zlota_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.gold_1", _Element);
                    break;
                case "Kupka_Zlota_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.gold_2", _Element);
                    break;
                case "Kupka_Zlota_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.gold_3", _Element);
                    break;
            }

            // A null here comes either from a name with no case or from LoadAdditive itself.
            // Either way the marker and grid keep their current values.
            if (DrawObiect == null)
            {
                return;
            }

            // The marker changes only when AdSetMarkMode() returns true. Otherwise the loaded
            // object is not kept.
            if (AdSetMarkMode()) //W pasywnym trybie markowanie nie jest potrzebne
            {
                EditorControl.MarkerObiect = DrawObiect;
            }
            // The grid always ends up showing EditorControl.MarkerObiect, either the object just
            // assigned or the previous marker when mark mode did not allow the swap.
            CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
        }

        // <summary>
        // Genorowanie tla w zrzutki kategorii z grwith
        // </summary>
        private void AdLoad_gp_gt()
        {
            // The list is reset and then gets a single entry, so this category always shows
            // exactly one item.
            ClearList(AdList);
            #region Tla
            // This is the only key here with the Cavern_Bg prefix. The overload passes the same
            // key to LoadBacground.
            AddListViewItem(AdList, "Bg 1", "Cavern_Bg.bg_1");
            #endregion
        }

        // <summary>
        // Genorowanie Tla
        // </summary>
        // <param name="_Element"> Nazwa Tla </param>
        private void AdLoad_gp_gt(string _Element)
        {
            // Handles the single background name from the list above. Unlike the other overloads,
            // its only case calls LoadBacground rather than LoadAdditive.
            IDrawAbleComponent DrawObiect = null;
            switch (_Element)
            {
                case "Bg 1":
                    // The key and display name passed here are the same pair that AdLoad_gp_gt()
                    // added to AdList.
                    LoadBacground("Cavern_Bg.bg_1", _Element);
                    break;
            }

            // Ladowanie obrazkow i sciezki pliku

            if (DrawObiect == null) // Takiego zdjecia nie ma 
            {
                return;
            }

            if (AdSetMarkMode()) // Gdy w trybie markowania ma zmienic marker na tford element tak jak w innych przypadkach
            {
                EditorControl.MarkerObiect = DrawObiect;
            }
            CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
        }

        // <summary>
        // Generowanie obrazków i map dla kategori przemiotow
        // </summary>
        private void AdLoad_gp_do()
        {
            // Fills AdList with six houses and two forges. Each name has a matching case with the
            // same key in AdLoad_gp_do(string).
            ClearList(AdList);
            #region Dom
            // Dom_N maps to house_N for N from 1 to 6.
            AddListViewItem(AdList, "Dom_1", "Cavern_Additives.house_1");
            AddListViewItem(AdList, "Dom_2", "Cavern_Additives.house_2");
            AddListViewItem(AdList, "Dom_3", "Cavern_Additives.house_3");
            AddListViewItem(AdList, "Dom_4", "Cavern_Additives.house_4");
            AddListViewItem(AdList, "Dom_5", "Cavern_Additives.house_5");
            AddListViewItem(AdList, "Dom_6", "Cavern_Additives.house_6");
            #endregion

            #region Piece
            // Piec_N maps to forge_N for N from 1 to 2.
            AddListViewItem(AdList, "Piec_1", "Cavern_Additives.forge_1");
            AddListViewItem(AdList, "Piec_2", "Cavern_Additives.forge_2");
            #endregion
        }

        // <summary>
        // Genorowanie dodakow do budynkow 
        // </summary>
        // <param name="_Element"> Nazwa elemetu </param>
        private void AdLoad_gp_do(string _Element)
        {
            // Loads one of the eight building entries. The mapping is index for index, so "Dom_4"
            // loads Cavern_Additives.house_4 and "Piec_2" loads Cavern_Additives.forge_2.
            IDrawAbleComponent DrawObiect = null;
            switch (_Element)
            {
                case "Dom_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.house_1", _Element);
                    break;
                case "Dom_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.house_2", _Element);
                    break;
                case "Dom_3":
                    DrawObiect = LoadAdditive("Cavern_Additives.house_3", _Element);
                    break;
                case "Dom_4":
                    DrawObiect = LoadAdditive("Cavern_Additives.house_4", _Element);
                    break;
                case "Dom_5":
                    DrawObiect = LoadAdditive("Cavern_Additives.house_5", _Element);
                    break;
                case "Dom_6":
                    DrawObiect = LoadAdditive("Cavern_Additives.house_6", _Element);
                    break;
                case "Piec_1":
                    DrawObiect = LoadAdditive("Cavern_Additives.forge_1", _Element);
                    break;
                case "Piec_2":
                    DrawObiect = LoadAdditive("Cavern_Additives.forge_2", _Element);
                    break;
            }

            // Ladowanie obrazkow i sciezki pliku

            if (DrawObiect == null) // Bez obrazka nie ma mozliwsci zmiany tego 
            {
                // The return keeps the current marker and grid selection when the name is unknown
                // or LoadAdditive gave null.
                return;
            }

            // The new object is assigned only when AdSetMarkMode() returns true. Otherwise it is
            // discarded.
            if (AdSetMarkMode()) // Jesli jest w trybie zaznaczania marker bedzi zmieniony
            {
                EditorControl.MarkerObiect = DrawObiect;
            }
            // Runs after the optional assignment, so the grid reflects the new object only if the
            // marker was actually replaced.
            CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
        }

        // <summary>
        // Genorowanie obrazków i map dla parallax
        // </summary>
        private void AdLoad_gp_px()
        {
            // Fills AdList with 15 entries under the Cavern_Paralax prefix: one randomised entry
            // followed by fourteen fixed tiles.
            ClearList(AdList);

            #region OneWeyFloor
            // The list registers this entry with the first key of the random set,
            // paralax_random_tile_1. The overload loads it through LoadRandomAdditive with a key
            // prefix instead.
            AddListViewItem(AdList, "Ziemia_Random_1_4", "Cavern_Paralax.paralax_random_tile_1");

            // Til_N maps to paralax_tile_N for N from 1 to 14, the same in the list and in the
            // switch.
            AddListViewItem(AdList, "Til_1", "Cavern_Paralax.paralax_tile_1");
            AddListViewItem(AdList, "Til_2", "Cavern_Paralax.paralax_tile_2");
            AddListViewItem(AdList, "Til_3", "Cavern_Paralax.paralax_tile_3");
            AddListViewItem(AdList, "Til_4", "Cavern_Paralax.paralax_tile_4");
            AddListViewItem(AdList, "Til_5", "Cavern_Paralax.paralax_tile_5");
            AddListViewItem(AdList, "Til_6", "Cavern_Paralax.paralax_tile_6");
            AddListViewItem(AdList, "Til_7", "Cavern_Paralax.paralax_tile_7");
            AddListViewItem(AdList, "Til_8", "Cavern_Paralax.paralax_tile_8");
            AddListViewItem(AdList, "Til_9", "Cavern_Paralax.paralax_tile_9");
            AddListViewItem(AdList, "Til_10", "Cavern_Paralax.paralax_tile_10");
            AddListViewItem(AdList, "Til_11", "Cavern_Paralax.paralax_tile_11");
            AddListViewItem(AdList, "Til_12", "Cavern_Paralax.paralax_tile_12");
            AddListViewItem(AdList, "Til_13", "Cavern_Paralax.paralax_tile_13");
            AddListViewItem(AdList, "Til_14", "Cavern_Paralax.paralax_tile_14");

            #endregion
        }

        // <summary>
        // Ladowanie kolejnych zdjec z paralax
        // </summary>
        // <param name="_Element"> Element </param>
        private void AdLoad_gp_px(string _Element)
        {
            // Resolves a parallax entry name. Fourteen cases pass a full key to LoadAdditive, and
            // one passes a prefix and a count to LoadRandomAdditive.
            IDrawAbleComponent DrawObiect = null;
            switch (_Element)
            {
                case "Ziemia_Random_1_4":
                    // This is the only call in this code that passes a key ending in an underscore
                    // with no index. The count 4 goes alongside it, while the list entry above
                    // uses the _1 key.
                    DrawObiect = LoadRandomAdditive("Cavern_Paralax.paralax_random_tile_", 4, _Element);
                    break;
                case "Til_1":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_1", _Element);
                    break;
                case "Til_2":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_2", _Element);
                    break;
                case "Til_3":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_3", _Element);
                    break;
                case "Til_4":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_4", _Element);
                    break;
                case "Til_5":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_5", _Element);
                    break;
                case "Til_6":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_6", _Element);
                    break;
                case "Til_7":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_7", _Element);
                    break;
                case "Til_8":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_8", _Element);
                    break;
                case "Til_9":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_9", _Element);
                    break;
                case "Til_10":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_10", _Element);
                    break;
                case "Til_11":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_11", _Element);
                    break;
                case "Til_12":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_12", _Element);
                    break;
                case "Til_13":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_13", _Element);
                    break;
                case "Til_14":
                    DrawObiect = LoadAdditive("Cavern_Paralax.paralax_tile_14", _Element);
                    break;
            }

            // Null from an unmatched name or from either loader stops here, before the marker or
            // grid are touched.
            if (DrawObiect == null)
            {
                return;
            }

            // Mark mode decides whether the parallax object becomes EditorControl.MarkerObiect.
            // Outside it, the loaded object is dropped.
            if (AdSetMarkMode())
            {
                EditorControl.MarkerObiect = DrawObiect;
            }
            // Always executed after the guard, so the grid shows the new marker or, when it was
            // not replaced, the one already held.
            CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
        }

        // <summary>
        // Genorowanie go komponentow natury
        // </summary>
        private void AdLoad_c_su()
        {
            // Fills AdList with eight stone entries. Their keys use the Cemetery_Additives prefix,
            // not the Cavern prefixes of the other categories here.
            ClearList(AdList);
            AddListViewItem(AdList, "Skalka 1", "Cemetery_Additives.stone_1");
            AddListViewItem(AdList, "Skalka 2", "Cemetery_Additives.stone_2");
            AddListViewItem(AdList, "Skalka 3", "Cemetery_Additives.stone_3");
            AddListViewItem(AdList, "Skalka 4", "Cemetery_Additives.stone_4");
            AddListViewItem(AdList, "Skalka 5", "Cemetery_Additives.stone_5");
            AddListViewItem(AdList, "Skalka 6", "Cemetery_Additives.stone_6");
            AddListViewItem(AdList, "Skalka 7", "Cemetery_Additives.stone_7");
            AddListViewItem(AdList, "Skalka 8", "Cemetery_Additives.stone_8");
        }

        // <summary>
        // Ladowanie Elementu natury
        // </summary>
        // <param name="_Element"> Nazwa Elementu natury </param>
        private void AdLoad_c_su(string _Element)
        {
            // Loads one stone by name. "Skalka N" maps to Cemetery_Additives.stone_N for N from 1
            // to 8.
            IDrawAbleComponent DrawObiect = null;
            // The names contain a space, not an underscore, so "Skalka_1" matches no case and ends
            // at the null guard.
            switch (_Element)
            {
                case "Skalka 1":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_1", _Element);
                    break;
                case "Skalka 2":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_2", _Element);
                    break;
                case "Skalka 3":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_3", _Element);
                    break;
                case "Skalka 4":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_4", _Element);
                    break;
                case "Skalka 5":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_5", _Element);
                    break;
                case "Skalka 6":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_6", _Element);
                    break;
                case "Skalka 7":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_7", _Element);
                    break;
                case "Skalka 8":
                    DrawObiect = LoadAdditive("Cemetery_Additives.stone_8", _Element);
                    break;
            }

            // Ladowanie obrazkow i sciezki pliku

            if (DrawObiect == null) // Jesli tego elementu nie ma blendem by bylo !!!
            {
                // Leaving early keeps the previous marker and grid selection when the name has no
                // case or LoadAdditive returned null.
                return;
            }

            // The marker is swapped only when AdSetMarkMode() returns true, the same rule as in
            // every other loading overload here that reaches it.
            if (AdSetMarkMode()) // Zmieniamy marker gdy jest w trybie markownai
            {
                EditorControl.MarkerObiect = DrawObiect;
            }
            // Points the grid at the marker after the optional swap. Running it before the
            // assignment would show the old marker even when a new one was set.
            CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
        }
    }
}
