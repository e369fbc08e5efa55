using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        private void TeLoad_cl_ew()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "ad_grassa_1_4", "Forest_Tiles.ad_grassa_1");
            AddListViewItem(TeList, "ad_grassb_1_4", "Forest_Tiles.ad_grassb_1");
            AddListViewItem(TeList, "ad_grassc_1_4", "Forest_Tiles.ad_grassc_1");

            AddListViewItem(TeList, "ad_h_grassa_1_4", "Forest_Tiles.ad_h_grassa_1");
            AddListViewItem(TeList, "ad_h_grassb_1_4", "Forest_Tiles.ad_h_grassb_1");
            AddListViewItem(TeList, "ad_h_grassc_1_4", "Forest_Tiles.ad_h_grassc_1");

            AddListViewItem(TeList, "ad_h_ground_1_4", "Forest_Tiles.ad_h_ground_1");
            AddListViewItem(TeList, "ad_h_grounda_1_4", "Forest_Tiles.ad_h_grounda_1");

            AddListViewItem(TeList, "ad_h_rock_1_4", "Forest_Tiles.ad_h_rock_1");

            AddListViewItem(TeList, "ad_h_stone_1_4", "Forest_Tiles.ad_h_stone_1");

            AddListViewItem(TeList, "ad_v_ground_1_4", "Forest_Tiles.ad_v_ground_1");
            AddListViewItem(TeList, "ad_v_grounda_1_4", "Forest_Tiles.ad_v_grounda_1");

            AddListViewItem(TeList, "ad_v_rock_1_4", "Forest_Tiles.ad_v_rock_1");

            AddListViewItem(TeList, "ad_v_stone_1_4", "Forest_Tiles.ad_v_stone_1");

            AddListViewItem(TeList, "ad_specjal_grassa", "Forest_Tiles.ad_specjal_grassa");
            AddListViewItem(TeList, "ad_specjal_grassb", "Forest_Tiles.ad_specjal_grassb");
            AddListViewItem(TeList, "ad_specjal_grassc", "Forest_Tiles.ad_specjal_grassc");
        }

        private void TeLoad_cl_ew(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "ad_grassa_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_grassa_", 4, _Element);
                    break;
                case "ad_grassb_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_grassb_", 4, _Element);
                    break;
                case "ad_grassc_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_grassc_", 4, _Element);
                    break;
                case "ad_h_grassa_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_h_grassa_", 4, _Element);
                    break;
                case "ad_h_grassb_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_h_grassb_", 4, _Element);
                    break;
                case "ad_h_grassc_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_h_grassc_", 4, _Element);
                    break;
                case "ad_h_ground_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_h_ground_", 4, _Element);
                    break;
                case "ad_h_grounda_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_h_grounda_", 4, _Element);
                    break;
                case "ad_h_rock_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_h_rock_", 4, _Element);
                    break;
                case "ad_h_stone_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_h_stone_", 4, _Element);
                    break;
                case "ad_v_ground_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_v_ground_", 4, _Element);
                    break;
                case "ad_v_grounda_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_v_grounda_", 4, _Element);
                    break;
                case "ad_v_rock_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_v_rock_", 4, _Element);
                    break;
                case "ad_v_stone_1_4":
                    Temp = LoadRandomAdditive(@"Forest_Tiles.ad_v_stone_", 4, _Element);
                    break;
                case "ad_specjal_grassa":
                    Temp = LoadAdditive(@"Forest_Tiles.ad_specjal_grassa", _Element);
                    break;
                case "ad_specjal_grassb":
                    Temp = LoadAdditive(@"Forest_Tiles.ad_specjal_grassb", _Element);
                    break;
                case "ad_specjal_grassc":
                    Temp = LoadAdditive(@"Forest_Tiles.ad_specjal_grassc", _Element);
                    break;
            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_zl_bk()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "tile_groundb_1_4", "Autumn_Tiles.tile_groundb_1");

            AddListViewItem(TeList, "tile_rock_1_4", "Autumn_Tiles.tile_rock_1");

            AddListViewItem(TeList, "tile_stone_1_4", "Autumn_Tiles.tile_stone_1");
        }

        private void TeLoad_zl_bk(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "tile_groundb_1_4":
                    Temp = LoadRandomTile(@"Autumn_Tiles.tile_groundb_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_rock_1_4":
                    Temp = LoadRandomTile(@"Autumn_Tiles.tile_rock_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_stone_1_4":
                    Temp = LoadRandomTile(@"Autumn_Tiles.tile_stone_", 4, _Element, ECollisionType.Impassable);
                    break;
            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_zl_ew()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "ad_grassa_1_4", "Autumn_Tiles.ad_grassa_1");
            AddListViewItem(TeList, "ad_grassb_1_4", "Autumn_Tiles.ad_grassb_1");
            AddListViewItem(TeList, "ad_grassc_1_4", "Autumn_Tiles.ad_grassc_1");

            AddListViewItem(TeList, "ad_h_grassa_1_4", "Autumn_Tiles.ad_h_grassa_1");
            AddListViewItem(TeList, "ad_h_grassb_1_4", "Autumn_Tiles.ad_h_grassb_1");
            AddListViewItem(TeList, "ad_h_grassc_1_4", "Autumn_Tiles.ad_h_grassc_1");

            AddListViewItem(TeList, "ad_h_groundb_1_4", "Autumn_Tiles.ad_h_groundb_1");

            AddListViewItem(TeList, "ad_h_rock_1_4", "Autumn_Tiles.ad_h_rock_1");

            AddListViewItem(TeList, "ad_h_stone_1_4", "Autumn_Tiles.ad_h_stone_1");

            AddListViewItem(TeList, "ad_v_groundb_1_4", "Autumn_Tiles.ad_v_groundb_1");

            AddListViewItem(TeList, "ad_v_rock_1_4", "Autumn_Tiles.ad_v_rock_1");

            AddListViewItem(TeList, "ad_v_stone_1_4", "Autumn_Tiles.ad_v_stone_1");

            AddListViewItem(TeList, "ad_specjal_grassa", "Autumn_Tiles.ad_specjal_grassa");
            AddListViewItem(TeList, "ad_specjal_grassb", "Autumn_Tiles.ad_specjal_grassb");
            AddListViewItem(TeList, "ad_specjal_grassc", "Autumn_Tiles.ad_specjal_grassc");

        }

        private void TeLoad_zl_ew(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "ad_grassa_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_grassa_", 4, _Element);
                    break;
                case "ad_grassb_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_grassb_", 4, _Element);
                    break;
                case "ad_grassc_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_grassc_", 4, _Element);
                    break;
                case "ad_h_grassa_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_h_grassa_", 4, _Element);
                    break;
                case "ad_h_grassb_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_h_grassb_", 4, _Element);
                    break;
                case "ad_h_grassc_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_h_grassc_", 4, _Element);
                    break;
                case "ad_h_groundb_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_h_groundb_", 4, _Element);
                    break;
                case "ad_h_rock_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_h_rock_", 4, _Element);
                    break;
                case "ad_h_stone_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_h_stone_", 4, _Element);
                    break;
                case "ad_v_groundb_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_v_groundb_", 4, _Element);
                    break;
                case "ad_v_rock_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_v_rock_", 4, _Element);
                    break;
                case "ad_v_stone_1_4":
                    Temp = LoadRandomAdditive(@"Autumn_Tiles.ad_v_stone_", 4, _Element);
                    break;
                case "ad_specjal_grassa":
                    Temp = LoadAdditive(@"Autumn_Tiles.ad_specjal_grassa", _Element);
                    break;
                case "ad_specjal_grassb":
                    Temp = LoadAdditive(@"Autumn_Tiles.ad_specjal_grassb", _Element);
                    break;
                case "ad_specjal_grassc":
                    Temp = LoadAdditive(@"Autumn_Tiles.ad_specjal_grassc", _Element);
                    break;
            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_lt_bk()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "tile_ice_1_4", "Winter_Tiles.tile_ice_1");
            AddListViewItem(TeList, "tile_icea_1_4", "Winter_Tiles.tile_icea_1");
            AddListViewItem(TeList, "tile_iceb_1_4", "Winter_Tiles.tile_iceb_1");

            AddListViewItem(TeList, "tile_stone_1_4", "Winter_Tiles.tile_stone_1");
            AddListViewItem(TeList, "tile_stonea_1_4", "Winter_Tiles.tile_stonea_1");

            AddListViewItem(TeList, "tile_icec_1_4", "Winter_Tiles.tile_icec_1");

        }

        private void TeLoad_lt_bk(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "tile_icec_1_4":
                    Temp = LoadRandomTile(@"Winter_Tiles.tile_icec_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_ice_1_4":
                    Temp = LoadRandomTile(@"Winter_Tiles.tile_ice_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_icea_1_4":
                    Temp = LoadRandomTile(@"Winter_Tiles.tile_icea_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_iceb_1_4":
                    Temp = LoadRandomTile(@"Winter_Tiles.tile_iceb_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_stone_1_4":
                    Temp = LoadRandomTile(@"Winter_Tiles.tile_stone_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_stonea_1_4":
                    Temp = LoadRandomTile(@"Winter_Tiles.tile_stonea_", 4, _Element, ECollisionType.Impassable);
                    break;
            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_lt_ew()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "ad_h_ice_1_4", "Winter_Tiles.ad_h_ice_1");
            AddListViewItem(TeList, "ad_h_icea_1_4", "Winter_Tiles.ad_h_icea_1");
            AddListViewItem(TeList, "ad_h_iceb_1_4", "Winter_Tiles.ad_h_iceb_1");

            AddListViewItem(TeList, "ad_h_snow_1_4", "Winter_Tiles.ad_h_snow_1");
            AddListViewItem(TeList, "ad_h_snowa_1_4", "Winter_Tiles.ad_h_snowa_1");

            AddListViewItem(TeList, "ad_h_stone_1_4", "Winter_Tiles.ad_h_stone_1");
            AddListViewItem(TeList, "ad_h_stonea_1_4", "Winter_Tiles.ad_h_stonea_1");

            AddListViewItem(TeList, "ad_snow_1_4", "Winter_Tiles.ad_snow_1");
            AddListViewItem(TeList, "ad_snowa_1_4", "Winter_Tiles.ad_snowa_1");

            AddListViewItem(TeList, "ad_v_ice_1_4", "Winter_Tiles.ad_v_ice_1");
            AddListViewItem(TeList, "ad_v_icea_1_4", "Winter_Tiles.ad_v_icea_1");
            AddListViewItem(TeList, "ad_v_iceb_1_4", "Winter_Tiles.ad_v_iceb_1");

            AddListViewItem(TeList, "ad_v_stone_1_4", "Winter_Tiles.ad_v_stone_1");
            AddListViewItem(TeList, "ad_v_stonea_1_4", "Winter_Tiles.ad_v_stonea_1");

            AddListViewItem(TeList, "ad_specjal_snow", "Winter_Tiles.ad_specjal_snow");
            AddListViewItem(TeList, "ad_specjal_snowa", "Winter_Tiles.ad_specjal_snowa");

            AddListViewItem(TeList, "pure_stone_1", "Winter_Tiles.pure_stone_1");
            AddListViewItem(TeList, "pure_stone_2", "Winter_Tiles.pure_stone_2");
            AddListViewItem(TeList, "pure_stone_3", "Winter_Tiles.pure_stone_3");
            AddListViewItem(TeList, "pure_stone_4", "Winter_Tiles.pure_stone_4");
            AddListViewItem(TeList, "pure_stone_5", "Winter_Tiles.pure_stone_5");
            AddListViewItem(TeList, "pure_stone_6", "Winter_Tiles.pure_stone_6");
            AddListViewItem(TeList, "pure_stone_7", "Winter_Tiles.pure_stone_7");
            AddListViewItem(TeList, "pure_stone_8", "Winter_Tiles.pure_stone_8");
            AddListViewItem(TeList, "pure_stone_9", "Winter_Tiles.pure_stone_9");
            AddListViewItem(TeList, "pure_stone_10", "Winter_Tiles.pure_stone_10");
            AddListViewItem(TeList, "pure_stone_11", "Winter_Tiles.pure_stone_11");
            AddListViewItem(TeList, "pure_stone_12", "Winter_Tiles.pure_stone_12");
            AddListViewItem(TeList, "pure_stone_13", "Winter_Tiles.pure_stone_13");

            AddListViewItem(TeList, "Random_pure_stone_1_4", "Winter_Tiles.pure_stone_random_1");

            AddListViewItem(TeList, "ad_h_snowb_1_4", "Winter_Tiles.ad_h_snowb_1");

            AddListViewItem(TeList, "ad_snowb_1_4", "Winter_Tiles.ad_snowb_1");

            AddListViewItem(TeList, "ad_specjal_snowb", "Winter_Tiles.ad_specjal_snowb");

            AddListViewItem(TeList, "ad_h_icec_1_4", "Winter_Tiles.ad_h_icec_1");

            AddListViewItem(TeList, "ad_v_icec_1_4", "Winter_Tiles.ad_v_icec_1");
        }

        private void TeLoad_lt_ew(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "ad_h_icec_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_icec_", 4, _Element);
                    break;
                case "ad_v_icec_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_v_icec_", 4, _Element);
                    break;
                case "ad_h_snowb_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_snowb_", 4, _Element);
                    break;

                case "ad_snowb_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_snowb_", 4, _Element);
                    break;

                case "ad_specjal_snowb":
                    Temp = LoadAdditive(@"Winter_Tiles.ad_specjal_snowb", _Element);
                    break;
                case "ad_h_ice_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_ice_", 4, _Element);
                    break;
                case "ad_h_icea_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_icea_", 4, _Element);
                    break;
                case "ad_h_iceb_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_iceb_", 4, _Element);
                    break;
                case "ad_h_snow_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_snow_", 4, _Element);
                    break;
                case "ad_h_snowa_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_snowa_", 4, _Element);
                    break;
                case "ad_h_stone_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_stone_", 4, _Element);
                    break;
                case "ad_h_stonea_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_h_stonea_", 4, _Element);
                    break;
                case "ad_snow_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_snow_", 4, _Element);
                    break;
                case "ad_snowa_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_snowa_", 4, _Element);
                    break;
                case "ad_v_ice_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_v_ice_", 4, _Element);
                    break;
                case "ad_v_icea_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_v_icea_", 4, _Element);
                    break;
                case "ad_v_iceb_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_v_iceb_", 4, _Element);
                    break;
                case "ad_v_stone_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_v_stone_", 4, _Element);
                    break;
                case "ad_v_stonea_1_4":
                    Temp = LoadRandomAdditive(@"Winter_Tiles.ad_v_stonea_", 4, _Element);
                    break;
                case "ad_specjal_snow":
                    Temp = LoadAdditive(@"Winter_Tiles.ad_specjal_snow", _Element);
                    break;
                case "ad_specjal_snowa":
                    Temp = LoadAdditive(@"Winter_Tiles.ad_specjal_snowa", _Element);
                    break;
                case "pure_stone_1":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_1", _Element);
                    break;
                case "pure_stone_2":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_2", _Element);
                    break;
                case "pure_stone_3":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_3", _Element);
                    break;
                case "pure_stone_4":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_4", _Element);
                    break;
                case "pure_stone_5":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_5", _Element);
                    break;
                case "pure_stone_6":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_6", _Element);
                    break;
                case "pure_stone_7":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_7", _Element);
                    break;
                case "pure_stone_8":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_8", _Element);
                    break;
                case "pure_stone_9":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_9", _Element);
                    break;
                case "pure_stone_10":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_10", _Element);
                    break;
                case "pure_stone_11":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_11", _Element);
                    break;
                case "pure_stone_12":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_12", _Element);
                    break;
                case "pure_stone_13":
                    Temp = LoadPureTile(@"Winter_Tiles.pure_stone_13", _Element);
                    break;
                case "Random_pure_stone_1_4":
                    Temp = LoadRandomPureTile(@"Winter_Tiles.pure_stone_random_", _Element, 4);
                    break;
            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_st_bk()
        {
            ClearList(TeList);
        }

        private void TeLoad_st_bk(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "Domyslny":
                    break;

            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_st_ew()
        {
            ClearList(TeList);
        }

        private void TeLoad_st_ew(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "Domyslny":
                    break;

            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_b_bk()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "tile_ground_1", "Swamp_Tiles.tile_ground_1");
            AddListViewItem(TeList, "tile_grounda_1", "Swamp_Tiles.tile_grounda_1");
            AddListViewItem(TeList, "tile_groundb_1", "Swamp_Tiles.tile_groundb_1");
            AddListViewItem(TeList, "tile_stone_1", "Swamp_Tiles.tile_stone_1");
            AddListViewItem(TeList, "tile_stonea_1", "Swamp_Tiles.tile_stonea_1");
        }

        private void TeLoad_b_bk(string _Element)
        {
            IDrawAbleComponent Temp = null;

            switch (_Element)
            {
                case "tile_ground_1":
                    Temp = LoadRandomTile(@"Swamp_Tiles.tile_ground_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_grounda_1":
                    Temp = LoadRandomTile(@"Swamp_Tiles.tile_grounda_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_groundb_1":
                    Temp = LoadRandomTile(@"Swamp_Tiles.tile_groundb_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_stone_1":
                    Temp = LoadRandomTile(@"Swamp_Tiles.tile_stone_", 4, _Element, ECollisionType.Impassable);
                    break;
                case "tile_stonea_1":
                    Temp = LoadRandomTile(@"Swamp_Tiles.tile_stonea_", 4, _Element, ECollisionType.Impassable);
                    break;
            }

            if (Temp != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = Temp;
                }

                this.CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void TeLoad_b_ew()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "ad_specjal_grassa", "Swamp_Tiles.ad_specjal_grassa");
            AddListViewItem(TeList, "ad_specjal_grassb", "Swamp_Tiles.ad_specjal_grassb");
            AddListViewItem(TeList, "ad_specjal_grassc", "Swamp_Tiles.ad_specjal_grassc");
            AddListViewItem(TeList, "ad_specjal_grassd", "Swamp_Tiles.ad_specjal_grassd");
            AddListViewItem(TeList, "ad_grassa_1", "Swamp_Tiles.ad_grassa_1");
            AddListViewItem(TeList, "ad_grassb_1", "Swamp_Tiles.ad_grassb_1");
            AddListViewItem(TeList, "ad_grassc_1", "Swamp_Tiles.ad_grassc_1");
            AddListViewItem(TeList, "ad_grassd_1", "Swamp_Tiles.ad_grassd_1");
            AddListViewItem(TeList, "ad_h_grassa_1", "Swamp_Tiles.ad_h_grassa_1");
            AddListViewItem(TeList, "ad_h_grassb_1", "Swamp_Tiles.ad_h_grassb_1");
            AddListViewItem(TeList, "ad_h_grassc_1", "Swamp_Tiles.ad_h_grassc_1");
            AddListViewItem(TeList, "ad_h_grassd_1", "Swamp_Tiles.ad_h_grassd_1");
            AddListViewItem(TeList, "ad_h_ground_1", "Swamp_Tiles.ad_h_ground_1");
            AddListViewItem(TeList, "ad_h_grounda_1", "Swamp_Tiles.ad_h_grounda_1");
            AddListViewItem(TeList, "ad_h_groundb_1", "Swamp_Tiles.ad_h_groundb_1");
            AddListViewItem(TeList, "ad_h_stone_1", "Swamp_Tiles.ad_h_stone_1");
            AddListViewItem(TeList, "ad_h_stonea_1", "Swamp_Tiles.ad_h_stonea_1");
            AddListViewItem(TeList, "ad_v_ground_1", "Swamp_Tiles.ad_v_ground_1");
            AddListViewItem(TeList, "ad_v_grounda_1", "Swamp_Tiles.ad_v_grounda_1");
            AddListViewItem(TeList, "ad_v_groundb_1", "Swamp_Tiles.ad_v_groundb_1");
            AddListViewItem(TeList, "ad_v_stone_1", "Swamp_Tiles.ad_v_stone_1");
            AddListViewItem(TeList, "ad_v_stonea_1", "Swamp_Tiles.ad_v_stonea_1");
            AddListViewItem(TeList, "Pure tile random 1", "Swamp_Tiles.pure_ground_random_1");
            AddListViewItem(TeList, "pure_ground_1", "Swamp_Tiles.pure_ground_1");
            AddListViewItem(TeList, "pure_ground_2", "Swamp_Tiles.pure_ground_2");
            AddListViewItem(TeList, "pure_ground_3", "Swamp_Tiles.pure_ground_3");
            AddListViewItem(TeList, "pure_ground_4", "Swamp_Tiles.pure_ground_4");
            AddListViewItem(TeList, "pure_ground_5", "Swamp_Tiles.pure_ground_5");
            AddListViewItem(TeList, "pure_ground_6", "Swamp_Tiles.pure_ground_6");
            AddListViewItem(TeList, "pure_ground_7", "Swamp_Tiles.pure_ground_7");
            AddListViewItem(TeList, "pure_ground_8", "Swamp_Tiles.pure_ground_8");
            AddListViewItem(TeList, "pure_ground_9", "Swamp_Tiles.pure_ground_9");
            AddListViewItem(TeList, "pure_ground_10", "Swamp_Tiles.pure_ground_10");
            AddListViewItem(TeList, "pure_ground_11", "Swamp_Tiles.pure_ground_11");
            AddListViewItem(TeList, "pure_ground_12", "Swamp_Tiles.pure_ground_12");
            AddListViewItem(TeList, "pure_ground_13", "Swamp_Tiles.pure_ground_13");
            AddListViewItem(TeList, "pure_ground_14", "Swamp_Tiles.pure_ground_14");
        }
    }
}
