namespace Cleaner
{
    
    
    public partial class ObjectPalete:System.Windows.Forms.Form
    {
        private void AdLoad_cl_su(string _Element)
        {
            IDrawAbleComponent LayObiect = null;
            switch (_Element)
            {
                case "Kamienny plot 1":
                    {
                        LayObiect=LoadAdditive("Forest_Additives.fence_3", _Element);
                    } break;
                case "Kamienny plot 2":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.fence_4", _Element);
                    } break;
                case "Kamienny plot 3":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.fence_5", _Element);
                    } break;
                case "Kamienny plot 4":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.fence_6", _Element);
                    } break;
                case "Wysoka skalka":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_1", _Element);
                    } break;
                case "Duza skalka":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_4", _Element);
                    } break;
                case "Skalka 1":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_2", _Element);
                    } break;
                case "Skalka 2":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_3", _Element);
                    } break;
                case "Skalka 3":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_5", _Element);
                    } break;
                case "Skalka 4":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_6", _Element);
                    } break;
                case "Skalka 5":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_7", _Element);
                    } break;
                case "Skalka 6":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_8", _Element);
                    } break;
                case "Skalka 7":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_9", _Element);
                    } break;
                case "Skalka 8":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_10", _Element);
                    } break;
                case "Skalka 9":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.stone_11", _Element);
                    } break;

            }
            if (LayObiect != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = LayObiect;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        private void AdLoad_cl_s()
        {   ClearList(AdList);
            AddListViewItem(AdList, "Lisc klonu", "Effects.l_01");
            AddListViewItem(AdList, "Lisc buka", "Effects.l_02");
            AddListViewItem(AdList, "Lisc grabu", "Effects.l_03");
            AddListViewItem(AdList, "Lisc brzozy", "Effects.l_04");
            AddListViewItem(AdList, "Lisc grabu0", "Effects.l_05");
            AddListViewItem(AdList, "Lisc grabu1", "Effects.l_06");
            AddListViewItem(AdList, "Lisc grabu2", "Effects.l_07");
            AddListViewItem(AdList, "Lisc debu", "Effects.l_8");

            AddListViewItem(AdList, "Krzak 1", "Forest_Additives.bush_1");
            AddListViewItem(AdList, "Krzak 2", "Forest_Additives.bush_2");
            AddListViewItem(AdList, "Krzak 3", "Forest_Additives.bush_3");
            AddListViewItem(AdList, "Krzak 4", "Forest_Additives.bush_4");

            AddListViewItem(AdList, "Kwiat 1", "Forest_Additives.flower_1");
            AddListViewItem(AdList, "Kwiat 2", "Forest_Additives.flower_2");
            AddListViewItem(AdList, "Kwiat 3", "Forest_Additives.flower_3");
            AddListViewItem(AdList, "Kwiat 4", "Forest_Additives.flower_4");
            AddListViewItem(AdList, "Kwiat 5", "Forest_Additives.flower_5");

            AddListViewItem(AdList, "Kepa lisci 1", "Forest_Additives.foliage_1");
            AddListViewItem(AdList, "Kepa lisci 2", "Forest_Additives.foliage_2");
            AddListViewItem(AdList, "Kepa lisci 3", "Forest_Additives.foliage_3");
            AddListViewItem(AdList, "Kepa lisci 4", "Forest_Additives.foliage_4");
            AddListViewItem(AdList, "Kepa lisci 5", "Forest_Additives.foliage_5");

            AddListViewItem(AdList, "Grzyb 1", "Forest_Additives.mushroom_1");
            AddListViewItem(AdList, "Grzyb 2", "Forest_Additives.mushroom_2");
            AddListViewItem(AdList, "Grzyb 3", "Forest_Additives.mushroom_3");
            AddListViewItem(AdList, "Grzyb 4", "Forest_Additives.mushroom_4");
            AddListViewItem(AdList, "Grzyb 5", "Forest_Additives.mushroom_5");
            AddListViewItem(AdList, "Grzyb 6", "Forest_Additives.mushroom_6");
            AddListViewItem(AdList, "Grzyb 7", "Forest_Additives.mushroom_7");

            AddListViewItem(AdList, "Roslina 1", "Forest_Additives.plant_1");
            AddListViewItem(AdList, "Roslina 2", "Forest_Additives.plant_2");
            AddListViewItem(AdList, "Roslina 3", "Forest_Additives.plant_3");
            AddListViewItem(AdList, "Roslina 4", "Forest_Additives.plant_4");
            AddListViewItem(AdList, "Roslina 5", "Forest_Additives.plant_5");
            AddListViewItem(AdList, "Roslina 6", "Forest_Additives.plant_6");
            AddListViewItem(AdList, "Roslina 7", "Forest_Additives.plant_7");
            AddListViewItem(AdList, "Roslina 8", "Forest_Additives.plant_8");
            AddListViewItem(AdList, "Roslina 9", "Forest_Additives.plant_9");
            AddListViewItem(AdList, "Roslina 10", "Forest_Additives.plant_10");
            AddListViewItem(AdList, "Roslina 11", "Forest_Additives.plant_11");
            AddListViewItem(AdList, "Roslina 12", "Forest_Additives.plant_12");
            AddListViewItem(AdList, "Roslina 13", "Forest_Additives.plant_13");
            AddListViewItem(AdList, "Roslina 14", "Forest_Additives.plant_14");
            AddListViewItem(AdList, "Roslina 15", "Forest_Additives.plant_15");
            AddListViewItem(AdList, "Roslina 16", "Forest_Additives.plant_16");
            AddListViewItem(AdList, "Roslina 17", "Forest_Additives.plant_17");
            AddListViewItem(AdList, "Roslina 18", "Forest_Additives.plant_18");
            AddListViewItem(AdList, "Roslina 19", "Forest_Additives.plant_19");
            AddListViewItem(AdList, "Roslina 20", "Forest_Additives.plant_20");
            AddListViewItem(AdList, "Roslina 21", "Forest_Additives.plant_21");
            AddListViewItem(AdList, "Roslina 22", "Forest_Additives.plant_22");

            AddListViewItem(AdList, "Roslina wiszaca 1", "Forest_Additives.plant_23");
            AddListViewItem(AdList, "Roslina wiszaca 2", "Forest_Additives.plant_24");

            AddListViewItem(AdList, "Kwiat 6", "Forest_Additives.flower_6");
            AddListViewItem(AdList, "Kwiat 7", "Forest_Additives.flower_7");
            AddListViewItem(AdList, "Kwiat 8", "Forest_Additives.flower_8");
            AddListViewItem(AdList, "Kwiat 9", "Forest_Additives.flower_9");
            AddListViewItem(AdList, "Kwiat 10", "Forest_Additives.flower_10");
            AddListViewItem(AdList, "Kwiat 11", "Forest_Additives.flower_11");
            AddListViewItem(AdList, "Kwiat 12", "Forest_Additives.flower_12");
            AddListViewItem(AdList, "Kwiat 13", "Forest_Additives.flower_13");

            AddListViewItem(AdList, "Roslina 25", "Forest_Additives.plant_25");
            AddListViewItem(AdList, "Roslina 26", "Forest_Additives.plant_26");

            AddListViewItem(AdList, "Dodatek Tile 1", "Forest_Additives.ad_tile_1");
            AddListViewItem(AdList, "Dodatek Tile 2", "Forest_Additives.ad_tile_2");
            AddListViewItem(AdList, "Dodatek Tile 3", "Forest_Additives.ad_tile_3");
            AddListViewItem(AdList, "Dodatek Tile 4", "Forest_Additives.ad_tile_4");
            AddListViewItem(AdList, "Dodatek Tile 5", "Forest_Additives.ad_tile_5");
            AddListViewItem(AdList, "Dodatek Tile 6", "Forest_Additives.ad_tile_6");
            AddListViewItem(AdList, "Dodatek Tile 7", "Forest_Additives.ad_tile_7");
            AddListViewItem(AdList, "Dodatek Tile 8", "Forest_Additives.ad_tile_8");
            AddListViewItem(AdList, "Dodatek Tile 9", "Forest_Additives.ad_tile_9");

            AddListViewItem(AdList, "Krzak 5", "Forest_Additives.bush_5");
            AddListViewItem(AdList, "Krzak 6", "Forest_Additives.bush_6");
            AddListViewItem(AdList, "Krzak 7", "Forest_Additives.bush_7");
            AddListViewItem(AdList, "Krzak 8", "Forest_Additives.bush_8");
            AddListViewItem(AdList, "Krzak 9", "Forest_Additives.bush_9");
            AddListViewItem(AdList, "Krzak 10", "Forest_Additives.bush_10");

            AddListViewItem(AdList, "Grzyb 8", "Forest_Additives.mushroom_8");
            AddListViewItem(AdList, "Grzyb 9", "Forest_Additives.mushroom_9");

        }
        private void AdLoad_cl_s(string _Element)
        {
            IDrawAbleComponent AddtiveObj = null;
            switch (_Element)
            {
                    //Obieky dodatkowe
                case "Lisc klonu":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_01", _Element);
                    }
                    break;
                case "Lisc buka":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_02", _Element);
                    }
                    break;
                case "Lisc grabu":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_03", _Element);
                    }
                    break;
                case "Lisc brzozy":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_04", _Element);
                    }
                    break;
                case "Lisc grabu0":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_05", _Element);
                    }
                    break;
                case "Lisc grabu1":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_06", _Element);
                    }
                    break;
                case "Lisc grabu2":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_07", _Element);
                    }
                    break;
                case "Lisc debu":
                    {
                        AddtiveObj = LoadAdditive("Effects.l_8", _Element);
                    }
                    break;
                    
                case "Krzak 1":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_1", _Element);

                    } break;
            case "Krzak 2":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_2", _Element);

                    } break;
            case "Krzak 3":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_3", _Element);

                    } break;
            case "Krzak 4":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_4", _Element);

                    } break;

            case "Kwiat 1":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_1", _Element);

                    } break;
            case "Kwiat 2":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_2", _Element);

                    } break;
            case "Kwiat 3":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_3", _Element);

                    } break;
            case "Kwiat 4":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_4", _Element);

                    } break;
            case "Kwiat 5":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_5", _Element);

                    } break;

            case "Kepa lisci 1":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.foliage_1", _Element);

                    } break;
            case "Kepa lisci 2":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.foliage_2", _Element);

                    } break;
            case "Kepa lisci 3":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.foliage_3", _Element);

                    } break;
            case "Kepa lisci 4":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.foliage_4", _Element);

                    } break;
            case "Kepa lisci 5":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.foliage_5", _Element);

                    } break;

            case "Grzyb 1":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_1", _Element);

                    } break;
            case "Grzyb 2":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_2", _Element);

                    } break;
            case "Grzyb 3":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_3", _Element);

                    } break;
            case "Grzyb 4":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_4", _Element);

                    } break;
            case "Grzyb 5":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_5", _Element);

                    } break;
            case "Grzyb 6":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_6", _Element);

                    } break;
            case "Grzyb 7":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_7", _Element);

                    } break;
            case "Grzyb 8":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_8", _Element);

                    } break;
            case "Grzyb 9":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.mushroom_9", _Element);

                    } break;

            case "Dodatek Tile 1":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_1", _Element);

                    } break;
            case "Dodatek Tile 2":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_2", _Element);

                    } break;
            case "Dodatek Tile 3":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_3", _Element);

                    } break;
            case "Dodatek Tile 4":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_4", _Element);

                    } break;
            case "Dodatek Tile 5":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_5", _Element);

                    } break;
            case "Dodatek Tile 6":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_6", _Element);

                    } break;
            case "Dodatek Tile 7":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_7", _Element);

                    } break;
            case "Dodatek Tile 8":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_8", _Element);

                    } break;
            case "Dodatek Tile 9":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.ad_tile_9", _Element);

                    } break;

            case "Krzak 5":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_5", _Element);

                    } break;
            case "Krzak 6":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_6", _Element);

                    } break;
            case "Krzak 7":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_7", _Element);
                    } break;
            case "Krzak 8":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_8", _Element);
                    } break;
            case "Krzak 9":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_9", _Element);
                    } break;
            case "Krzak 10":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.bush_10", _Element);
                    } break;

            case "Roslina 1":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_1", _Element);

                    } break;
            case "Roslina 2":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_2", _Element);

                    } break;
            case "Roslina 3":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_3", _Element);

                    } break;
            case "Roslina 4":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_4", _Element);

                    } break;
            case "Roslina 5":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_5", _Element);

                    } break;
            case "Roslina 6":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_6", _Element);

                    } break;
            case "Roslina 7":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_7", _Element);

                    } break;
            case "Roslina 8":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_8", _Element);

                    } break;
            case "Roslina 9":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_9", _Element);

                    } break;
            case "Roslina 10":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_10", _Element);

                    } break;
            case "Roslina 11":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_11", _Element);

                    } break;
            case "Roslina 12":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_12", _Element);

                    } break;
            case "Roslina 13":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_13", _Element);

                    } break;
            case "Roslina 14":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_14", _Element);

                    } break;
            case "Roslina 15":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_15", _Element);

                    } break;
            case "Roslina 16":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_16", _Element);

                    } break;
            case "Roslina 17":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_17", _Element);

                    } break;
            case "Roslina 18":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_18", _Element);

                    } break;
            case "Roslina 19":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_19", _Element);

                    } break;
            case "Roslina 20":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_20", _Element);

                    } break;
            case "Roslina 21":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_21", _Element);

                    } break;
            case "Roslina 22":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_22", _Element);

                    } break;

            case "Roslina wiszaca 1":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_23", _Element);

                    } break;
            case "Roslina wiszaca 2":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_24", _Element);

                    } break;

            case "Kwiat 6":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_6", _Element);

                    } break;
            case "Kwiat 7":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_7", _Element);

                    } break;
            case "Kwiat 8":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_8", _Element);

                    } break;
            case "Kwiat 9":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_9", _Element);

                    } break;
            case "Kwiat 10":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_10", _Element);

                    } break;
            case "Kwiat 11":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_11", _Element);

                    } break;
            case "Kwiat 12":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_12", _Element);

                    } break;
            case "Kwiat 13":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.flower_13", _Element);

                    } break;


            case "Roslina 25":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_25", _Element);

                    } break;
            case "Roslina 26":
                    {
                        AddtiveObj = LoadAdditive("Forest_Additives.plant_26", _Element);

                    } break;
            }

            if (AddtiveObj != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = AddtiveObj;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        private void AdLoad_cl_a()
        {
            ClearList(AdList);

        }
        private void AdLoad_cl_a(string _Element)
        {
            IDrawAbleComponent IntertObj = null;

            if (IntertObj != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = IntertObj;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void AdLoad_cl_pr()
        {
            ClearList(AdList);
            #region Load elements
            AddListViewItem(AdList, "Beczka", "Forest_Additives.barrel_1");
            AddListViewItem(AdList, "Skrzynka_1", "Forest_Additives.chest_1");
            AddListViewItem(AdList, "Skrzynka_2", "Forest_Additives.chest_2");
            AddListViewItem(AdList, "Skrzynka_3", "Forest_Additives.chest_3");
            AddListViewItem(AdList, "Plotek_1", "Forest_Additives.fence_1");
            AddListViewItem(AdList, "Plotek_2", "Forest_Additives.fence_2");
            AddListViewItem(AdList, "Rura_1", "Forest_Additives.pipe_1");
            AddListViewItem(AdList, "Rura_2", "Forest_Additives.pipe_2");
            AddListViewItem(AdList, "Rura_3", "Forest_Additives.pipe_3");
            AddListViewItem(AdList, "Swieczka 1", "Forest_Additives.candle_1");
            AddListViewItem(AdList, "swieczka 2", "Forest_Additives.candle_2");
            AddListViewItem(AdList, "Pochodnia zapalka", "Forest_Additives.torch_1");
            AddListViewItem(AdList, "Pochodnia z krysztalem", "Forest_Additives.torch_2");
            AddListViewItem(AdList, "Ognisko", "Forest_Additives.bonfire_1");
            AddListViewItem(AdList, "Lampa stojace","Forest_Additives.lamp_1");
            AddListViewItem(AdList, "Lampa przypinana", "Forest_Additives.lamp_2");
            AddListViewItem(AdList, "Lampa wiszaca 1", "Forest_Additives.lamp_3");
            AddListViewItem(AdList, "Lampa wiszaca 2", "Forest_Additives.lamp_4");
            AddListViewItem(AdList, "Pochodnia Krysztal przypinana", "Forest_Additives.torch_3");
            AddListViewItem(AdList, "Pochodnia zapalka przypinana", "Forest_Additives.torch_4");
            AddListViewItem(AdList, "Crystal A red", "Forest_Additives.crystal_red");
            AddListViewItem(AdList, "Crystal A green", "Forest_Additives.crystal_green");
            AddListViewItem(AdList, "Crystal A blue", "Forest_Additives.crystal_blue");
            AddListViewItem(AdList, "Crystal A pink", "Forest_Additives.crystal_pink");
            AddListViewItem(AdList, "Crystal B red", "Forest_Additives.crystalb_red");
            AddListViewItem(AdList, "Crystal B green", "Forest_Additives.crystalb_green");
            AddListViewItem(AdList, "Crystal B blue", "Forest_Additives.crystalb_blue");
            AddListViewItem(AdList, "Crystal B pink", "Forest_Additives.crystalb_pink");
            AddListViewItem(AdList, "Crystal C red", "Forest_Additives.crystalc_red");
            AddListViewItem(AdList, "Crystal C green", "Forest_Additives.crystalc_green");
            AddListViewItem(AdList, "Crystal C blue", "Forest_Additives.crystalc_blue");
            AddListViewItem(AdList, "Crystal C pink", "Forest_Additives.crystalc_pink");
#endregion
        }
        private void AdLoad_cl_pr(string _Element)
        {
            IDrawAbleComponent LayObiect=null;
            switch (_Element)
            {
                case "Beczka": {
                    LayObiect = LoadAdditive("Forest_Additives.barrel_1", _Element);




                } break;
                case "Skrzynka_1":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.chest_1", _Element);

                    } break;
                case "Skrzynka_2":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.chest_2", _Element);

                    } break;
                case "Skrzynka_3":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.chest_3", _Element);

                    } break;
                case "Plotek_1":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.fence_1", _Element);

                    } break;
                case "Plotek_2":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.fence_2", _Element);

                    } break;
                case "Rura_1":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.pipe_1", _Element);

                    } break;
                case "Rura_2":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.pipe_2", _Element);

                    } break;
                case "Rura_3":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.pipe_3", _Element);

                    } break;
                case "Swieczka 1":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.candle_1", _Element);

                    } break;
                case "swieczka 2":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.candle_2", _Element);

                    } break;
                
                    
                case "Pochodnia zapalka":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.torch_1", _Element);

                    } break;
                case "Pochodnia z krysztalem":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.torch_2", _Element);

                    } break;
                case "Ognisko":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.bonfire_1", _Element);

                    } break;

                    
                case "Lampa stojace":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.lamp_1", _Element);

                    } break;
                case "Lampa przypinana":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.lamp_2", _Element);

                    } break;
                case "Lampa wiszaca 1":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.lamp_3", _Element);

                    } break;
                case "Lampa wiszaca 2":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.lamp_4", _Element);

                    } break;
                case "Pochodnia Krysztal przypinana":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.torch_3", _Element);

                    } break;
                case "Pochodnia zapalka przypinana":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.torch_4", _Element);

                    } break;

                    
                case "Crystal A red":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystal_red", _Element);

                    } break;
                case "Crystal A green":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystal_green", _Element);

                    } break;
                case "Crystal A blue":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystal_blue", _Element);

                    } break;
                case "Crystal A pink":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystal_pink", _Element);
                    } break;

                case "Crystal B red":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalb_red", _Element);

                    } break;
                case "Crystal B green":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalb_green", _Element);

                    } break;
                case "Crystal B blue":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalb_blue", _Element);

                    } break;
                case "Crystal B pink":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalb_pink", _Element);
                    } break;
                case "Crystal C red":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalc_red", _Element);

                    } break;
                case "Crystal C green":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalc_green", _Element);

                    } break;
                case "Crystal C blue":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalc_blue", _Element);

                    } break;
                case "Crystal C pink":
                    {
                        LayObiect = LoadAdditive("Forest_Additives.crystalc_pink", _Element);
                    } break;
            }

            if (LayObiect != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = LayObiect;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        private void AdLoad_cl_gt()
        {
            ClearList(AdList);
            #region +
            AddListViewItem(AdList, "Pomaranczowe Tlo", "Forest_Additives.background_1");
            AddListViewItem(AdList, "Niebieskie chmurowe Tlo", "Forest_Additives.tlo");
            AddListViewItem(AdList, "128x720 Tlo deska", "Forest_Bg.bg_1");
            AddListViewItem(AdList, "1280x720 Tlo niebo", "Forest_Bg.bg_2");
            AddListViewItem(AdList, "1280x720 Tlo zachod slonca", "Forest_Bg.bg_3");
            AddListViewItem(AdList, "1280x720 Tlo gwiazdy", "Forest_Bg.bg_4");
            AddListViewItem(AdList, "1280x720 Tlo filoletowe chmury", "Forest_Bg.bg_5");
            AddListViewItem(AdList, "1280x720 Tlo pomaranczowe tlo", "Forest_Bg.bg_6");
            AddListViewItem(AdList, "1280x720 Tlo fioletowe chmurki", "Forest_Bg.bg_7");
            AddListViewItem(AdList, "1280x720 Tlo nowe chmury", "Forest_Bg.bg_8");
            AddListViewItem(AdList, "1280x720 Tlo nowe chmury 1", "Forest_Bg.bg_9");
            #endregion
        }
        private void AdLoad_cl_gt(string _Element)
        {
            IDrawAbleComponent LayObiect=null;
            switch (_Element)
            {
                case "1280x720 Tlo nowe chmury 1":
                    {
                        LoadBacground("Forest_Bg.bg_9", _Element);
                    } break;
                case "1280x720 Tlo nowe chmury":
                    {
                        LoadBacground("Forest_Bg.bg_8", _Element);
                    } break;
                case "Pomaranczowe Tlo":
                    {
                        LoadBacground("Forest_Additives.background_1", _Element);
                    } break;
                case "Niebieskie chmurowe Tlo":
                    {
                        LoadBacground("Forest_Additives.tlo", _Element);
                    } break;
                case "128x720 Tlo deska":
                    {
                        LoadBacground("Forest_Bg.bg_1", _Element);
                    } break;
                case "1280x720 Tlo niebo":
                    {
                        LoadBacground("Forest_Bg.bg_2", _Element);
                    } break;
                case "1280x720 Tlo zachod slonca":
                    {
                        LoadBacground("Forest_Bg.bg_3", _Element);
                    } break;
                case "1280x720 Tlo gwiazdy":
                    {
                        LoadBacground("Forest_Bg.bg_4", _Element);
                    } break;
                case "1280x720 Tlo filoletowe chmury":
                    {
                        LoadBacground("Forest_Bg.bg_5", _Element);
                    } break;
                case "1280x720 Tlo pomaranczowe tlo":
                    {
                        LoadBacground("Forest_Bg.bg_6", _Element);
                    } break;
                case "1280x720 Tlo fioletowe chmurki":
                    {
                        LoadBacground("Forest_Bg.bg_7", _Element);
                    } break;
            }
            if (LayObiect != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = LayObiect;
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
    }
}
