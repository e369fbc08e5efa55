/*
 * Fills the object palette's list views with named entries and turns a clicked entry into an
 * editor object. Changing either combo box runs AdRefreshList, which joins the two selected
 * indexes into a two-character key and calls the matching list-filling method. Clicking an item
 * passes its text to AdCreateObiect, which uses the same key to call the matching overload that
 * takes a string. That overload maps the text to a loader call with an asset key. When a drawable
 * object comes back, it may become EditorControl.MarkerObiect and is shown in the current editor's
 * property grid, so the item text is the only link between a list filler and its creator.
 */
using System;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        #region Additives
        /// <summary>
        /// Fills AdList for the "in"/"pr" combo pair; each call gives AddListViewItem the visible
        /// text and a dotted asset key, and the text must match a case label in the string overload
        /// below or a click on it creates nothing.
        /// </summary>
        private void  AdLoad_in_pr()
        {
            // The list is emptied first so entries from the previously selected combo pair do not
            // stay mixed in with this group's entries.
            ClearList(this.AdList);// interface
            // The text here differs from the asset key, so the creator has to map "Menu: Podstawka
            // pod Przycisk" back to "Menu.down" itself.
            AddListViewItem(this.AdList,
               "Menu: Podstawka pod Przycisk", "Menu.down");
            AddListViewItem(this.AdList, "Przykladowe Tile", "Particles.fire4");
            AddListViewItem(this.AdList, "Przykladowe PureTile", "Particles.snow2");
            AddListViewItem(this.AdList, "Przykladowy switch", "Menu.but_ok");
            // These three entries share the key "Menu.ctekst" in the list, so only their text
            // tells them apart; the creator separates them by the type it passes to
            // LoadControlObiect.
            AddListViewItem(this.AdList, "Podloga ruszajaca sie", "Menu.ctekst");
            AddListViewItem(this.AdList, "Klucz gry", "Menu.ctekst");
            AddListViewItem(this.AdList, "Obiekt Giniecia", "Menu.ctekst"); 
            AddListViewItem(this.AdList, "Podloga odbijajaca", "Player.dead_1");
            AddListViewItem(this.AdList, "Obiekt Tylnego Tla Test", "Forest_Additives.tree_3");
            // For the Interface entries the text and the asset key are the same string, so the
            // creator's case label and its loader argument are identical too.
            AddListViewItem(this.AdList, "Interface.big_toxin_1", "Interface.big_toxin_1");
            AddListViewItem(this.AdList, "Interface.big_toxin_2", "Interface.big_toxin_2");
            AddListViewItem(this.AdList, "Interface.boss_dead", "Interface.boss_dead");
            AddListViewItem(this.AdList, "Interface.great_tree", "Interface.great_tree");
            AddListViewItem(this.AdList, "Interface.outro", "Interface.outro");
            
        }

        /// <summary>
        /// Builds the object for one clicked "in"/"pr" entry, chosen by its exact text, and then
        /// updates the marker and property grid; it is reached through AdCreateObiect when the
        /// combo key is "83".
        /// </summary>
        private void AdLoad_in_pr(string _Element)
        {
            // Starts as null so that text matching no case leaves it null and the update block at
            // the end is skipped.
            IDrawAbleComponent cob2 = null;

            // The switch compares strings exactly and with case, so the text must be spelled just
            // as AddListViewItem received it in AdLoad_in_pr().
            switch (_Element)
            {
                // Each Interface case passes the same string twice, as the asset key and as the
                // element name.
                case "Interface.outro":
                    cob2 = LoadAdditive("Interface.outro", _Element);
                    break;
                case "Interface.big_toxin_1":
                    cob2 = LoadAdditive("Interface.big_toxin_1", _Element);
                    break;
                case "Interface.big_toxin_2":
                    cob2 = LoadAdditive("Interface.big_toxin_2", _Element);
                    break;
                case "Interface.boss_dead":
                    cob2 = LoadAdditive("Interface.boss_dead", _Element);
                    break;
                case "Interface.great_tree":
                    cob2 = LoadAdditive("Interface.great_tree", _Element);
                    break;
                // The case label is the visible text, while the loader gets the asset key
                // "Menu.down" that the list also showed for this entry.
                case "Menu: Podstawka pod Przycisk":
                    cob2 = LoadAdditive("Menu.down", _Element);
                    break;
                case "Przykladowe Tile":
                    // LoadTile is the only loader in this method that receives a collision type,
                    // here Impassable.
                    cob2 = LoadTile("Particles.fire4", _Element, ECollisionType.Impassable);
                    break;
                case "Przykladowe PureTile":
                    // LoadPureTile receives no collision argument, unlike LoadTile just above.
                    cob2 = LoadPureTile("Particles.snow2", _Element);
                    break;
                case "Przykladowy switch":
                    // This entry goes through LoadSwitcher rather than LoadAdditive, with the key
                    // "Menu.but_ok" that the list also uses.
                    cob2 = LoadSwitcher("Menu.but_ok", _Element);
                    break;
                case "Podloga ruszajaca sie":
                    // LoadControlObiect takes a Type as its third argument; with the asset key
                    // being the same for three cases, that Type is what makes WalkingFloor,
                    // GameKey and DieObiect entries differ.
                    cob2 = LoadControlObiect("Menu.ctekst", _Element, typeof(WalkingFloor));
                    break;
                case "Klucz gry":
                    cob2 = LoadControlObiect("Menu.ctekst", _Element, typeof(GameKey));
                    break;
                case "Obiekt Giniecia":
                    cob2 = LoadControlObiect("Menu.ctekst", _Element, typeof(DieObiect));
                    break;
                case "Podloga odbijajaca":
                    // Same loader as the three cases above, but with the key "Player.dead_1" and
                    // the type GameJumper.
                    cob2 = LoadControlObiect("Player.dead_1", _Element, typeof(GameJumper));
                    break;
                case "Obiekt Tylnego Tla Test":
                    // The only entry here that uses LoadBgAdditive, with the key
                    // "Forest_Tiles.tree_3"-style name "Forest_Additives.tree_3" that the list
                    // shows.
                    cob2 = LoadBgAdditive("Forest_Additives.tree_3", _Element);
                    break;
            }

            // Only a non-null result updates the editor; unmatched text or a loader returning null
            // leaves both the marker and the grid unchanged.
            if (cob2 != null)
            {
                // The new object becomes the marker only when AdSetMarkMode() returns true.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = cob2;
                }
                // The grid is given EditorControl.MarkerObiect rather than cob2, so when
                // AdSetMarkMode() returns false it shows whatever marker was already set.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList for the "in"/"gt" combo pair with seven entries, handled by the string
        /// overload below.
        /// </summary>
        private void AdLoad_in_gt()
        {
            ClearList(this.AdList);// interface
            // "Tylne tlo", "Biale tlo" and "Gora: tylne tlo" are handled by LoadBacground in the
            // creator, the other four by additive loaders.
            AddListViewItem(this.AdList, "Tylne tlo", "Menu.bg");
            AddListViewItem(this.AdList, "Biale tlo", "Effects.pixel");
            AddListViewItem(this.AdList, "Jaskinia tlo", "Menu.main");
            AddListViewItem(this.AdList, "Jaskinia tlo czesc 2", "Menu.main1");
            AddListViewItem(this.AdList, "Gora: tylne tlo", "Mountain.mountainbg");
            AddListViewItem(this.AdList, "Gora: Glowne Tlo Paralax", "Mountain.mountainbg1");
            AddListViewItem(this.AdList, "Credits_tlo", "Interface.cr_1");
        }

        /// <summary>
        /// Builds the object for one clicked "in"/"gt" entry; reached through AdCreateObiect with
        /// the combo key "84".
        /// </summary>
        private void AdLoad_in_gt(string _Element)
        {
            IDrawAbleComponent cob2 = null;

            // Three cases call LoadBacground without assigning cob2, so for them cob2 stays null
            // and the marker and grid update at the end does not run.
            switch (_Element)
            {
                case "Tylne tlo":
                    // Any return value of LoadBacground is not kept here, so only that loader's
                    // own work takes effect for this entry.
                    LoadBacground("Menu.bg", _Element);
                    break;
                case "Biale tlo":
                    LoadBacground("Effects.pixel", _Element);
                    break;
                case "Jaskinia tlo":
                    // Both cave entries go through plain LoadAdditive with their own keys,
                    // "Menu.main" and "Menu.main1".
                    cob2 = LoadAdditive("Menu.main", _Element);
                    break;
                case "Jaskinia tlo czesc 2":
                    cob2 = LoadAdditive("Menu.main1", _Element);
                    break;
                case "Gora: tylne tlo":
                    LoadBacground("Mountain.mountainbg", _Element);
                    break;
                case "Gora: Glowne Tlo Paralax":
                    // This entry uses LoadScaledAdditive, not LoadAdditive, with the key
                    // "Mountain.mountainbg1".
                    cob2 = LoadScaledAdditive("Mountain.mountainbg1", _Element);
                    break;
                case "Credits_tlo":
                    cob2 = LoadAdditive("Interface.cr_1", _Element);
                    break;

            }
            // Reached with a non-null cob2 only for the four additive cases, for example
            // "Credits_tlo", which loads "Interface.cr_1".
            if (cob2 != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = cob2;
                }
                // As in the other creators, the grid shows the marker, which equals cob2 only when
                // AdSetMarkMode() returned true.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList for the "in"/"do" combo pair: mountain parts, numbered left and right cloud
        /// pieces, and two Interface entries.
        /// </summary>
        private void AdLoad_in_do()
        {
            ClearList(this.AdList);// interface
            AddListViewItem(this.AdList, "Gora: lewa czesc", "Mountain.mountain");
            AddListViewItem(this.AdList, "Gora: prawa czesc", "Mountain.mountain1");
            AddListViewItem(this.AdList, "Gora: szczyt", "Mountain.mountain2");
            // "Gora: dolna lewa czesc" and "Gora: Glowne Tlo Paralax" both show the key
            // "Mountain.mountainbg1"; the creator loads the first with LoadAdditive and the second
            // with LoadScaledAdditive.
            AddListViewItem(this.AdList, "Gora: dolna lewa czesc", "Mountain.mountainbg1");
            AddListViewItem(this.AdList, "Gora: dolna prawa czesc", "Mountain.mountainbg2");
            AddListViewItem(this.AdList, "Gora: Glowne Tlo Paralax", "Mountain.mountainbg1");

            // The left cloud entries run 1 to 4 and map to "Mountain.left_1" through
            // "Mountain.left_4"; the right ones below follow the same pattern with "right_".
            AddListViewItem(this.AdList, "Chmurka Lewa 1", "Mountain.left_1");
            AddListViewItem(this.AdList, "Chmurka Lewa 2", "Mountain.left_2");
            AddListViewItem(this.AdList, "Chmurka Lewa 3", "Mountain.left_3");
            AddListViewItem(this.AdList, "Chmurka Lewa 4", "Mountain.left_4");

            AddListViewItem(this.AdList, "Chmurka Prawa 1", "Mountain.right_1");
            AddListViewItem(this.AdList, "Chmurka Prawa 2", "Mountain.right_2");
            AddListViewItem(this.AdList, "Chmurka Prawa 3", "Mountain.right_3");
            AddListViewItem(this.AdList, "Chmurka Prawa 4", "Mountain.right_4");
            AddListViewItem(this.AdList, "Interfaceinfo_gems", "Interface.info_gems");
            AddListViewItem(this.AdList, "Interfaceflag_1", "Interface.flag_1");

        }

        /// <summary>
        /// Builds the object for one clicked "in"/"do" entry; reached through AdCreateObiect with
        /// the combo key "85".
        /// </summary>
        private void AdLoad_in_do(string _Element)
        {
            IDrawAbleComponent cob2 = null;

            // The case order here differs from the list order, which has no effect because each
            // text is matched exactly.
            switch (_Element)
            {
                // Each cloud case loads the key with the same side and number as its text, for
                // example "Chmurka Prawa 3" gives "Mountain.right_3".
                case "Chmurka Prawa 1":
                    cob2 = LoadAdditive("Mountain.right_1", _Element);
                    break;
                case "Chmurka Prawa 2":
                    cob2 = LoadAdditive("Mountain.right_2", _Element);
                    break;
                case "Chmurka Prawa 3":
                    cob2 = LoadAdditive("Mountain.right_3", _Element);
                    break;
                case "Chmurka Prawa 4":
                    cob2 = LoadAdditive("Mountain.right_4", _Element);
                    break;

                case "Chmurka Lewa 1":
                    cob2 = LoadAdditive("Mountain.left_1", _Element);
                    break;
                case "Chmurka Lewa 2":
                    cob2 = LoadAdditive("Mountain.left_2", _Element);
                    break;
                case "Chmurka Lewa 3":
                    cob2 = LoadAdditive("Mountain.left_3", _Element);
                    break;
                case "Chmurka Lewa 4":
                    cob2 = LoadAdditive("Mountain.left_4", _Element);
                    break;

                // The three upper mountain parts load "Mountain.mountain", "Mountain.mountain1"
                // and "Mountain.mountain2" as plain additives.
                case "Gora: lewa czesc":
                    cob2 = LoadAdditive("Mountain.mountain", _Element);
                    break;
                case "Gora: prawa czesc":
                    cob2 = LoadAdditive("Mountain.mountain1", _Element);
                    break;
                case "Gora: szczyt":
                    cob2 = LoadAdditive("Mountain.mountain2", _Element);
                    break;
                // Same asset key as the "Gora: Glowne Tlo Paralax" case below; the text alone
                // decides which loader runs.
                case "Gora: dolna lewa czesc":
                    cob2 = LoadAdditive("Mountain.mountainbg1", _Element);
                    break;
                case "Gora: dolna prawa czesc":
                    cob2 = LoadAdditive("Mountain.mountainbg2", _Element);
                    break;
                // Same label and loader as in AdLoad_in_gt(string), so this entry builds the same
                // kind of object from either combo pair.
                case "Gora: Glowne Tlo Paralax":
                    cob2 = LoadScaledAdditive("Mountain.mountainbg1", _Element);
                    break;
                // The text has no dot while the key does: "Interfaceinfo_gems" loads
                // "Interface.info_gems".
                case "Interfaceinfo_gems":
                    cob2 = LoadAdditive("Interface.info_gems", _Element);
                    break;
                case "Interfaceflag_1":
                    cob2 = LoadAdditive("Interface.flag_1", _Element);
                    break;
            }
            // All cases here assign cob2, so the update is skipped only for unmatched text or a
            // null result from a loader.
            if (cob2 != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = cob2;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills AdList for the "in"/"px" combo pair with thirteen light entries whose keys run
        /// from "Effects.light_01" to "Effects.light_13" in list order.
        /// </summary>
        private void AdLoad_in_px()
        {
            ClearList(this.AdList);// interface
            AddListViewItem(this.AdList, "Swiatlo okragle", "Effects.light_01");
            AddListViewItem(this.AdList, "Prosta latarka", "Effects.light_02");
            AddListViewItem(this.AdList, "Postrzepione okragle", "Effects.light_03");
            AddListViewItem(this.AdList, "Swiatlo promieniste", "Effects.light_04");
            AddListViewItem(this.AdList, "Swiatlo eliptyczne", "Effects.light_05");
            AddListViewItem(this.AdList, "Kometa", "Effects.light_06");
            AddListViewItem(this.AdList, "Postrzepione promieniste", "Effects.light_07");
            AddListViewItem(this.AdList, "Okragle bardzo postrzepione", "Effects.light_08");
            AddListViewItem(this.AdList, "Deszczowe", "Effects.light_09");
            AddListViewItem(this.AdList, "Promien", "Effects.light_10");
            AddListViewItem(this.AdList, "Promien poszezony", "Effects.light_11");
            AddListViewItem(this.AdList, "Paralax swiatlo", "Effects.light_12");
            AddListViewItem(this.AdList, "Paralax swiatlo 1", "Effects.light_13");

        }
        /// <summary>
        /// Builds the object for one clicked "in"/"px" entry; reached through AdCreateObiect with
        /// the combo key "86".
        /// </summary>
        private void AdLoad_in_px(string _Element)
        {
            IDrawAbleComponent cob2 = null;
            // Every case here uses LoadAdditive, and the key's number is the entry's position in
            // the list, for example "Kometa", the sixth entry, loads "Effects.light_06".
            switch (_Element)
            {
                case "Swiatlo okragle":
                    cob2 = LoadAdditive("Effects.light_01", _Element);
                    break;
                case "Prosta latarka":
                    cob2 = LoadAdditive("Effects.light_02", _Element);
                    break;
                case "Postrzepione okragle":
                    cob2 = LoadAdditive("Effects.light_03", _Element);
                    break;
                case "Swiatlo promieniste":
                    cob2 = LoadAdditive("Effects.light_04", _Element);
                    break;
                case "Swiatlo eliptyczne":
                    cob2 = LoadAdditive("Effects.light_05", _Element);
                    break;
                case "Kometa":
                    cob2 = LoadAdditive("Effects.light_06", _Element);
                    break;
                case "Postrzepione promieniste":
                    cob2 = LoadAdditive("Effects.light_07", _Element);
                    break;
                case "Okragle bardzo postrzepione":
                    cob2 = LoadAdditive("Effects.light_08", _Element);
                    break;
                case "Deszczowe":
                    cob2 = LoadAdditive("Effects.light_09", _Element);
                    break;
                case "Promien":
                    cob2 = LoadAdditive("Effects.light_10", _Element);
                    break;
                case "Promien poszezony":
                    cob2 = LoadAdditive("Effects.light_11", _Element);
                    break;
                case "Paralax swiatlo":
                    cob2 = LoadAdditive("Effects.light_12", _Element);
                    break;
                case "Paralax swiatlo 1":
                    cob2 = LoadAdditive("Effects.light_13", _Element);
                    break;
            }
            // Same update as in the other creators: the marker changes only if AdSetMarkMode()
            // allows it, and the grid then shows the current marker.
            if (cob2 != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = cob2;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        #endregion
        #region Tiles
        /// <summary>
        /// Fills TeList, not AdList, with tile entries: six random-ground groups, fourteen stone
        /// and thirteen rock pure tiles with a random entry each, and three tree entries.
        /// </summary>
        private void TeLoad_cl_bk()
        {
            // Clears TeList so entries from an earlier fill are not kept alongside these.
            ClearList(this.TeList);
            // For the random groups the list shows the key ending in 1, while the creator passes
            // the stem without the number plus the count 4, for example
            // "Forest_Tiles.tile_ground_1" here and "Forest_Tiles.tile_ground_" with 4 there.
            AddListViewItem(this.TeList, "tile_ground_1_4", "Forest_Tiles.tile_ground_1");
            AddListViewItem(this.TeList, "tile_grounda_1_4", "Forest_Tiles.tile_grounda_1");
            AddListViewItem(this.TeList, "tile_rock_1_4", "Forest_Tiles.tile_rock_1");
            AddListViewItem(this.TeList, "tile_rockgreen_1_4", "Forest_Tiles.tile_rockgreen_1");
            AddListViewItem(this.TeList, "tile_stone_1_4", "Forest_Tiles.tile_stone_1");
            AddListViewItem(this.TeList, "tile_stonea_1_4", "Forest_Tiles.tile_stonea_1");

            // Pure stone entries are numbered 1 to 14, and each text matches the end of its key.
            AddListViewItem(this.TeList, "pure_stone_1", "Forest_Tiles.pure_stone_1");
            AddListViewItem(this.TeList, "pure_stone_2", "Forest_Tiles.pure_stone_2");
            AddListViewItem(this.TeList, "pure_stone_3", "Forest_Tiles.pure_stone_3");
            AddListViewItem(this.TeList, "pure_stone_4", "Forest_Tiles.pure_stone_4");
            AddListViewItem(this.TeList, "pure_stone_5", "Forest_Tiles.pure_stone_5");
            AddListViewItem(this.TeList, "pure_stone_6", "Forest_Tiles.pure_stone_6");
            AddListViewItem(this.TeList, "pure_stone_7", "Forest_Tiles.pure_stone_7");
            AddListViewItem(this.TeList, "pure_stone_8", "Forest_Tiles.pure_stone_8");
            AddListViewItem(this.TeList, "pure_stone_9", "Forest_Tiles.pure_stone_9");
            AddListViewItem(this.TeList, "pure_stone_10", "Forest_Tiles.pure_stone_10");
            AddListViewItem(this.TeList, "pure_stone_11", "Forest_Tiles.pure_stone_11");
            AddListViewItem(this.TeList, "pure_stone_12", "Forest_Tiles.pure_stone_12");
            AddListViewItem(this.TeList, "pure_stone_13", "Forest_Tiles.pure_stone_13");
            AddListViewItem(this.TeList, "pure_stone_14", "Forest_Tiles.pure_stone_14");
            // The random stone entry shows "Forest_Tiles.pure_stone_random_1", while its creator
            // case passes the stem "Forest_Tiles.pure_stone_random_" with 4.
            AddListViewItem(this.TeList, "Random_pure_stone_1_4", "Forest_Tiles.pure_stone_random_1");

            // Pure rock entries are numbered 1 to 13 only, one fewer than the stone entries, and
            // the creator cases cover the same 13.
            AddListViewItem(this.TeList, "pure_rock_1", "Forest_Tiles.pure_rock_1");
            AddListViewItem(this.TeList, "pure_rock_2", "Forest_Tiles.pure_rock_2");
            AddListViewItem(this.TeList, "pure_rock_3", "Forest_Tiles.pure_rock_3");
            AddListViewItem(this.TeList, "pure_rock_4", "Forest_Tiles.pure_rock_4");
            AddListViewItem(this.TeList, "pure_rock_5", "Forest_Tiles.pure_rock_5");
            AddListViewItem(this.TeList, "pure_rock_6", "Forest_Tiles.pure_rock_6");
            AddListViewItem(this.TeList, "pure_rock_7", "Forest_Tiles.pure_rock_7");
            AddListViewItem(this.TeList, "pure_rock_8", "Forest_Tiles.pure_rock_8");
            AddListViewItem(this.TeList, "pure_rock_9", "Forest_Tiles.pure_rock_9");
            AddListViewItem(this.TeList, "pure_rock_10", "Forest_Tiles.pure_rock_10");
            AddListViewItem(this.TeList, "pure_rock_11", "Forest_Tiles.pure_rock_11");
            AddListViewItem(this.TeList, "pure_rock_12", "Forest_Tiles.pure_rock_12");
            AddListViewItem(this.TeList, "pure_rock_13", "Forest_Tiles.pure_rock_13");
            AddListViewItem(this.TeList, "Random_pure_rock_1_4", "Forest_Tiles.pure_rock_random_1");

            // "tile_tree_1_4" is a random group like those at the top, while the two "ad_h_tree"
            // entries each load one fixed tile.
            AddListViewItem(this.TeList, "tile_tree_1_4", "Forest_Tiles.tile_tree_1");
            AddListViewItem(this.TeList, "ad_h_tree_1", "Forest_Tiles.ad_h_tree_1");
            AddListViewItem(this.TeList, "ad_h_tree_2", "Forest_Tiles.ad_h_tree_2");
        }

        /// <summary>
        /// Builds the object for one clicked TeList entry by its exact text and then updates the
        /// marker and grid the same way the AdList creators do.
        /// </summary>
        private void TeLoad_cl_bk(string _Element)
        {
            IDrawAbleComponent cob2 = null;
            switch (_Element)
            {
                case "tile_ground_1_4":
                    // LoadRandomTile takes the key stem, then the count, then the element name and
                    // a collision type; every random group here uses 4 and Impassable.
                    cob2 = LoadRandomTile("Forest_Tiles.tile_ground_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_grounda_1_4":
                    cob2 = LoadRandomTile("Forest_Tiles.tile_grounda_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_rock_1_4":
                    cob2 = LoadRandomTile("Forest_Tiles.tile_rock_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_rockgreen_1_4":
                    cob2 = LoadRandomTile("Forest_Tiles.tile_rockgreen_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_stone_1_4":
                    cob2 = LoadRandomTile("Forest_Tiles.tile_stone_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_stonea_1_4":
                    cob2 = LoadRandomTile("Forest_Tiles.tile_stonea_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_tree_1_4":
                    cob2 = LoadRandomTile("Forest_Tiles.tile_tree_", 4, _Element, ECollisionType.Impassable);
                    break;

                // The two tree entries use LoadTile with a full key instead of a stem and count,
                // and also get Impassable collision.
                case "ad_h_tree_1":
                    cob2 = LoadTile("Forest_Tiles.ad_h_tree_1", _Element, ECollisionType.Impassable);
                    break;
                case "ad_h_tree_2":
                    cob2 = LoadTile("Forest_Tiles.ad_h_tree_2", _Element, ECollisionType.Impassable);
                    break;

                // Pure tiles get LoadPureTile with the key that the list showed, and no collision
                // argument.
                case "pure_stone_1":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_1", _Element);
                    break;
                case "pure_stone_2":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_2", _Element);
                    break;
                case "pure_stone_3":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_3", _Element);
                    break;
                case "pure_stone_4":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_4", _Element);
                    break;
                case "pure_stone_5":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_5", _Element);
                    break;
                case "pure_stone_6":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_6", _Element);
                    break;
                case "pure_stone_7":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_7", _Element);
                    break;
                case "pure_stone_8":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_8", _Element);
                    break;
                case "pure_stone_9":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_9", _Element);
                    break;
                case "pure_stone_10":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_10", _Element);
                    break;
                case "pure_stone_11":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_11", _Element);
                    break;
                case "pure_stone_12":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_12", _Element);
                    break;
                case "pure_stone_13":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_13", _Element);
                    break;
                case "pure_stone_14":
                    cob2 = LoadPureTile("Forest_Tiles.pure_stone_14", _Element);
                    break;
                case "Random_pure_stone_1_4":
                    // LoadRandomPureTile takes its arguments in a different order from
                    // LoadRandomTile: stem, element name, then the count 4.
                    cob2 = LoadRandomPureTile("Forest_Tiles.pure_stone_random_", _Element, 4);
                    break;
                case "pure_rock_1":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_1", _Element);
                    break;
                case "pure_rock_2":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_2", _Element);
                    break;
                case "pure_rock_3":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_3", _Element);
                    break;
                case "pure_rock_4":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_4", _Element);
                    break;
                case "pure_rock_5":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_5", _Element);
                    break;
                case "pure_rock_6":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_6", _Element);
                    break;
                case "pure_rock_7":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_7", _Element);
                    break;
                case "pure_rock_8":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_8", _Element);
                    break;
                case "pure_rock_9":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_9", _Element);
                    break;
                case "pure_rock_10":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_10", _Element);
                    break;
                case "pure_rock_11":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_11", _Element);
                    break;
                case "pure_rock_12":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_12", _Element);
                    break;
                case "pure_rock_13":
                    cob2 = LoadPureTile("Forest_Tiles.pure_rock_13", _Element);
                    break;
                case "Random_pure_rock_1_4":
                    cob2 = LoadRandomPureTile("Forest_Tiles.pure_rock_random_", _Element, 4);
                    break;
            }
            // A non-null result is required before the editor state changes; unmatched text leaves
            // the marker and grid unchanged.
            if (cob2 != null)
            {
                // Uses the same AdSetMarkMode() check as the additive creators, so tiles and
                // additives follow one marker rule.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = cob2;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        #endregion
        #region list index event

        /// <summary>
        /// Refills AdList for the current pair of combo selections; called from both combo change
        /// handlers.
        /// </summary>
        public void AdRefreshList()
        {
            // The key is AdCombo's index followed by AdCombo_d's index as text, so index 8 and
            // index 3 give "83" and call AdLoad_in_pr(). Only single-digit indexes can match: no
            // selection gives "-1", and a key such as "-10" or "110" matches no case and leaves
            // the list as it was.
            switch (AdCombo.SelectedIndex.ToString() + AdCombo_d.SelectedIndex.ToString())
            {
                // Cases run through AdCombo indexes 0 to 8, and for each one through AdCombo_d
                // indexes 0 to 6, always in the same suffix order su, s, a, pr, gt, do, px.
                case "00":
                    AdLoad_cl_su();
                    break;
                case "01":
                    AdLoad_cl_s();
                    break;
                case "02":
                    AdLoad_cl_a();
                    break;
                case "03":
                    AdLoad_cl_pr();
                    break;
                case "04":
                    AdLoad_cl_gt();
                    break;
                case "05":
                    AdLoad_cl_do();
                    break;
                case "06":
                    AdLoad_cl_px();
                    break;
                // From here the first digit 1 selects the "zl" methods; each later first digit
                // moves to the next prefix in the same way.
                case "10":
                    AdLoad_zl_su();
                    break;
                case "11":
                    AdLoad_zl_s();
                    break;
                case "12":
                    AdLoad_zl_a();
                    break;
                case "13":
                    AdLoad_zl_pr();
                    break;
                case "14":
                    AdLoad_zl_gt();
                    break;
                case "15":
                    AdLoad_zl_do();
                    break;
                case "16":
                    AdLoad_zl_px();
                    break;
                case "20":
                    AdLoad_lt_su();
                    break;
                case "21":
                    AdLoad_lt_s();
                    break;
                case "22":
                    AdLoad_lt_a();
                    break;
                case "23":
                    AdLoad_lt_pr();
                    break;
                case "24":
                    AdLoad_lt_gt();
                    break;
                case "25":
                    AdLoad_lt_do();
                    break;
                case "26":
                    AdLoad_lt_px();
                    break;
                case "30":
                    AdLoad_st_su();
                    break;
                case "31":
                    AdLoad_st_s();
                    break;
                case "32":
                    AdLoad_st_a();
                    break;
                case "33":
                    AdLoad_st_pr();
                    break;
                case "34":
                    AdLoad_st_gt();
                    break;
                case "35":
                    AdLoad_st_do();
                    break;
                case "36":
                    AdLoad_st_px();
                    break;
                case "40":
                    AdLoad_b_su();
                    break;
                case "41":
                    AdLoad_b_s();
                    break;
                case "42":
                    AdLoad_b_a();
                    break;
                case "43":
                    AdLoad_b_pr();
                    break;
                case "44":
                    AdLoad_b_gt();
                    break;
                case "45":
                    AdLoad_b_do();
                    break;
                case "46":
                    AdLoad_b_px();
                    break;
                case "50":
                    AdLoad_gp_su();
                    break;
                case "51":
                    AdLoad_gp_s();
                    break;
                case "52":
                    AdLoad_gp_a();
                    break;
                case "53":
                    AdLoad_gp_pr();
                    break;
                case "54":
                    AdLoad_gp_gt();
                    break;
                case "55":
                    AdLoad_gp_do();
                    break;
                case "56":
                    AdLoad_gp_px();
                    break;
                case "60":
                    AdLoad_c_su();
                    break;
                case "61":
                    AdLoad_c_s();
                    break;
                case "62":
                    AdLoad_c_a();
                    break;
                case "63":
                    AdLoad_c_pr();
                    break;
                case "64":
                    AdLoad_c_gt();
                    break;
                case "65":
                    AdLoad_c_do();
                    break;
                case "66":
                    AdLoad_c_px();
                    break;
                case "70":
                    AdLoad_wd_su();
                    break;
                case "71":
                    AdLoad_wd_s();
                    break;
                case "72":
                    AdLoad_wd_a();
                    break;
                case "73":
                    AdLoad_wd_pr();
                    break;
                case "74":
                    AdLoad_wd_gt();
                    break;
                case "75":
                    AdLoad_wd_do();
                    break;
                case "76":
                    AdLoad_wd_px();
                    break;
                case "80":
                    AdLoad_in_su();
                    break;
                case "81":
                    AdLoad_in_s();
                    break;
                case "82":
                    AdLoad_in_a();
                    break;
                // "83" through "86" call the four list fillers defined earlier in this file:
                // AdLoad_in_pr, AdLoad_in_gt, AdLoad_in_do and AdLoad_in_px.
                case "83":
                    AdLoad_in_pr();
                    break;
                case "84":
                    AdLoad_in_gt();
                    break;
                case "85":
                    AdLoad_in_do();
                    break;
                case "86":
                    AdLoad_in_px();
                    break;

            }
        }
        /// <summary>
        /// Sends the clicked item text to the string overload for the current combo pair. The combo
        /// key must be the one the list was filled with; since changing either combo refills the
        /// list, the two normally agree.
        /// </summary>
        public void AdCreateObiect(string _Element)
        {
            // Builds the same two-character key as AdRefreshList, so the text from the
            // AdLoad_xx_yy() list reaches AdLoad_xx_yy(string).
            switch (AdCombo.SelectedIndex.ToString() + AdCombo_d.SelectedIndex.ToString())
            {
                // Each case mirrors the case with the same key in AdRefreshList, only passing
                // _Element on.
                case "00":
                    AdLoad_cl_su(_Element);
                    break;
                case "01":
                    AdLoad_cl_s(_Element);
                    break;
                case "02":
                    AdLoad_cl_a(_Element);
                    break;
                case "03":
                    AdLoad_cl_pr(_Element);
                    break;
                case "04":
                    AdLoad_cl_gt(_Element);
                    break;
                case "05":
                    AdLoad_cl_do(_Element);
                    break;
                case "06":
                    AdLoad_cl_px(_Element);
                    break;
                case "10":
                    AdLoad_zl_su(_Element);
                    break;
                case "11":
                    AdLoad_zl_s(_Element);
                    break;
                case "12":
                    AdLoad_zl_a(_Element);
                    break;
                case "13":
                    AdLoad_zl_pr(_Element);
                    break;
                case "14":
                    AdLoad_zl_gt(_Element);
                    break;
                case "15":
                    AdLoad_zl_do(_Element);
                    break;
                case "16":
                    AdLoad_zl_px(_Element);
                    break;
                case "20":
                    AdLoad_lt_su(_Element);
                    break;
                case "21":
                    AdLoad_lt_s(_Element);
                    break;
                case "22":
                    AdLoad_lt_a(_Element);
                    break;
                case "23":
                    AdLoad_lt_pr(_Element);
                    break;
                case "24":
                    AdLoad_lt_gt(_Element);
                    break;
                case "25":
                    AdLoad_lt_do(_Element);
                    break;
                case "26":
                    AdLoad_lt_px(_Element);
                    break;
                case "30":
                    AdLoad_st_su(_Element);
                    break;
                case "31":
                    AdLoad_st_s(_Element);
                    break;
                case "32":
                    AdLoad_st_a(_Element);
                    break;
                case "33":
                    AdLoad_st_pr(_Element);
                    break;
                case "34":
                    AdLoad_st_gt(_Element);
                    break;
                case "35":
                    AdLoad_st_do(_Element);
                    break;
                case "36":
                    AdLoad_st_px(_Element);
                    break;
                case "40":
                    AdLoad_b_su(_Element);
                    break;
                case "41":
                    AdLoad_b_s(_Element);
                    break;
                case "42":
                    AdLoad_b_a(_Element);
                    break;
                case "43":
                    AdLoad_b_pr(_Element);
                    break;
                case "44":
                    AdLoad_b_gt(_Element);
                    break;
                case "45":
                    AdLoad_b_do(_Element);
                    break;
                case "46":
                    AdLoad_b_px(_Element);
                    break;
                case "50":
                    AdLoad_gp_su(_Element);
                    break;
                case "51":
                    AdLoad_gp_s(_Element);
                    break;
                case "52":
                    AdLoad_gp_a(_Element);
                    break;
                case "53":
                    AdLoad_gp_pr(_Element);
                    break;
                case "54":
                    AdLoad_gp_gt(_Element);
                    break;
                case "55":
                    AdLoad_gp_do(_Element);
                    break;
                case "56":
                    AdLoad_gp_px(_Element);
                    break;
                case "60":
                    AdLoad_c_su(_Element);
                    break;
                case "61":
                    AdLoad_c_s(_Element);
                    break;
                case "62":
                    AdLoad_c_a(_Element);
                    break;
                case "63":
                    AdLoad_c_pr(_Element);
                    break;
                case "64":
                    AdLoad_c_gt(_Element);
                    break;
                case "65":
                    AdLoad_c_do(_Element);
                    break;
                case "66":
                    AdLoad_c_px(_Element);
                    break;
                case "70":
                    AdLoad_wd_su(_Element);
                    break;
                case "71":
                    AdLoad_wd_s(_Element);
                    break;
                case "72":
                    AdLoad_wd_a(_Element);
                    break;
                case "73":
                    AdLoad_wd_pr(_Element);
                    break;
                case "74":
                    AdLoad_wd_gt(_Element);
                    break;
                case "75":
                    AdLoad_wd_do(_Element);
                    break;
                case "76":
                    AdLoad_wd_px(_Element);
                    break;
                case "80":
                    AdLoad_in_su(_Element);
                    break;
                case "81":
                    AdLoad_in_s(_Element);
                    break;
                case "82":
                    AdLoad_in_a(_Element);
                    break;
                // For example, with the key "83", clicking "Klucz gry" reaches
                // AdLoad_in_pr(string), which loads "Menu.ctekst" with the type GameKey.
                case "83":
                    AdLoad_in_pr(_Element);
                    break;
                case "84":
                    AdLoad_in_gt(_Element);
                    break;
                case "85":
                    AdLoad_in_do(_Element);
                    break;
                case "86":
                    AdLoad_in_px(_Element);
                    break;

            }
        }

        #endregion
        #region Interface events
        /// <summary>
        /// A new AdCombo selection refills the list at once, so the list always matches the pair
        /// that AdCreateObiect will use.
        /// </summary>
        private void AdCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdRefreshList();
        }

        /// <summary>
        /// Same refill for AdCombo_d, the second half of the key.
        /// </summary>
        private void AdCombo_d_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdRefreshList();
        }
        /// <summary>
        /// This overload, with plain EventArgs, has an empty body; object creation happens in the
        /// MouseEventArgs overload below.
        /// </summary>
        private void AdList_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Creates an object from the clicked entry; the MouseEventArgs parameter is what separates
        /// it from the empty overload of the same name.
        /// </summary>
        private void AdList_SelectedIndexChanged_1(object sender, MouseEventArgs e)
        {
            // Any exception raised while building the object is caught by the empty catch below,
            // and the click then simply has no visible result.
            try
            {
                // With nothing selected, for example after a click on empty space, nothing is
                // created.
                if (AdList.SelectedItems.Count > 0)
                {
                    // Only the first selected item is used, and only its text, which must equal a
                    // case label in the creator that the combo key selects.
                    AdCreateObiect(AdList.SelectedItems[0].Text);
                }
            }
            catch { }
        }
        #endregion
    }
}
