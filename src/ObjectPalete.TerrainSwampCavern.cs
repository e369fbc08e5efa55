/*
 * Fills the palette list TeList with tile entries for the swamp, cavern and cemetery tile sets,
 * and turns a picked entry into a drawable object. Each parameterless TeLoad_ method calls
 * ClearList(TeList) and then adds items that pair a label with a tile resource name. A string
 * overload of the same name matches that label in a switch and calls one of the loaders: LoadTile,
 * LoadRandomTile, LoadPureTile, LoadRandomPureTile, LoadAdditive or LoadRandomAdditive. The string
 * overloads share one tail. The new object becomes EditorControl.MarkerObiect only when
 * AdSetMarkMode() returns true, and the editor's property grid is then pointed at the marker. A
 * list label and its case string must stay identical, because an unmatched label leaves the result
 * null and nothing happens.
 */
using System.Windows.Forms;

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        /// <summary>
        /// Turns a swamp palette label into a drawable object. The switch compares strings exactly
        /// and case-sensitively. A label that matches no case, null included, falls through with
        /// TempObiect still null, so neither the marker nor the property grid is touched.
        /// </summary>
        void TeLoad_b_ew(string _Element)
        {
            // Starts as null, and only a matching case assigns it. The null check after the switch
            // depends on this start value to tell a hit from a miss.
            IDrawAbleComponent TempObiect = null;

            switch (_Element)
            {
                // Pure tiles 1 to 14 each load one fixed resource, named by the label with
                // "Swamp_Tiles." in front. LoadPureTile takes that full name and then the label.
                case "pure_ground_1":

                    
                      TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_1",_Element);                    
                      
                    break;
                case "pure_ground_2":

                    
                      TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_2",_Element);                      
                        
                    break;
                case "pure_ground_3":


                    TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_3", _Element);
                    break;
                case "pure_ground_4":

                    TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_4", _Element);
                   
                    break;
                case "pure_ground_5":


                       TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_5",_Element);                      
                        
                    break;
                case "pure_ground_6":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_6",_Element);
                      
                    break;
                case "pure_ground_7":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_7",_Element);
                      
                    break;
                case "pure_ground_8":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_8",_Element);
                     
                    break;
                case "pure_ground_9":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_9",_Element);
                      
                    break;
                case "pure_ground_10":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_10",_Element);
                      
                    break;
                case "pure_ground_11":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_11",_Element);
                      
                    break;
                case "pure_ground_12":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_12",_Element);
                     
                    break;
                case "pure_ground_13":

                    TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_13", _Element);
                    break;

                case "pure_ground_14":

                        TempObiect = LoadPureTile("Swamp_Tiles.pure_ground_14",_Element);                      
                       
                    break;
                // The random pure entry passes the prefix "Swamp_Tiles.pure_ground_random_", then
                // the label, then the count 4. This is the reverse of LoadRandomAdditive, which
                // takes the count before the label, so check the argument order when copying a
                // case between loaders.
                case "Pure tile random 1":


                       TempObiect = LoadRandomPureTile("Swamp_Tiles.pure_ground_random_", _Element, 4);
                      
                    break;

                // Grass additives pass a name prefix and the count 4 to LoadRandomAdditive. The
                // label ends in _1, but the prefix drops that number: label "ad_grassa_1" becomes
                // prefix "Swamp_Tiles.ad_grassa_".
                case "ad_grassa_1":


                       TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_grassa_", 4, _Element);
                    
                    break;
                case "ad_grassb_1":
                        
                        TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_grassb_", 4, _Element);

                    break;
                case "ad_grassc_1":

                        TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_grassc_", 4, _Element);


                    break;
                case "ad_grassd_1":


                        TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_grassd_", 4, _Element);

                    break;
                // The ad_h_ families follow the same prefix-plus-4 pattern as the grass ones; only
                // the prefix string changes from case to case.
                case "ad_h_grassa_1":

                        TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_grassa_", 4, _Element);


                    break;
                case "ad_h_grassb_1":

                        TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_grassb_", 4, _Element);



                    break;
                case "ad_h_grassc_1":

                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_grassc_", 4, _Element);

                    break;
                case "ad_h_grassd_1":


                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_grassd_", 4, _Element);

                    break;
                // Ground and stone families under ad_h_ keep the same shape. Label "ad_h_ground_1"
                // becomes prefix "Swamp_Tiles.ad_h_ground_" with count 4.
                case "ad_h_ground_1":

                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_ground_", 4, _Element);


                    break;
                case "ad_h_grounda_1":

                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_grounda_", 4, _Element);
                      

                    break;
                case "ad_h_groundb_1":


                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_groundb_", 4, _Element);


                    break;
                case "ad_h_stone_1":


                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_stone_", 4, _Element);

                    break;
                case "ad_h_stonea_1":


                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_h_stonea_", 4, _Element);

                    break;
                // The ad_v_ families mirror the ad_h_ ground and stone cases above, with the same
                // count of 4 and their own prefix.
                case "ad_v_ground_1":


                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_v_ground_", 4, _Element);

                    break;
                case "ad_v_grounda_1":

                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_v_grounda_", 4, _Element);

                    break;
                case "ad_v_groundb_1":

                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_v_groundb_", 4, _Element);

                    break;
                case "ad_v_stone_1":

                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_v_stone_", 4, _Element);

                    break;
                case "ad_v_stonea_1":

                            TempObiect = LoadRandomAdditive("Swamp_Tiles.ad_v_stonea_", 4, _Element);


                    break;
                // The ad_specjal_ labels are single additives. LoadAdditive gets the full resource
                // name and the label, with no count and no prefix.
                case "ad_specjal_grassa":

                        TempObiect = LoadAdditive("Swamp_Tiles.ad_specjal_grassa", _Element);


                    break;

                case "ad_specjal_grassb":

                        TempObiect = LoadAdditive("Swamp_Tiles.ad_specjal_grassb", _Element);


                    break;
                case "ad_specjal_grassc":

                        TempObiect = LoadAdditive("Swamp_Tiles.ad_specjal_grassc", _Element);



                    break;
                case "ad_specjal_grassd":


                        TempObiect = LoadAdditive("Swamp_Tiles.ad_specjal_grassd", _Element);


                    break;
            }

            // This tail is the same in all four string overloads. AdSetMarkMode() decides whether
            // the new object replaces EditorControl.MarkerObiect. When it returns false, the
            // object just built is not stored anywhere, and the grid below shows whatever marker
            // was already held.
            if (TempObiect != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = TempObiect;
                }

                // Runs whether or not the marker was replaced, so the grid shows
                // EditorControl.MarkerObiect and not TempObiect.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Rebuilds TeList for the cavern base tiles, calling ClearList(TeList) before any item is
        /// added. Each item's first string is the exact key that TeLoad_gp_bk(string) switches on.
        /// The second string names one cavern tile resource.
        /// </summary>
        void TeLoad_gp_bk()
        {
            ClearList(TeList);

            // Random-family entries carry a _1_4 label suffix and are paired with the family's
            // first member. For example, "tile_ground_1_4" pairs with
            // "Cavern_Tiles.tile_ground_1", which is the handler's prefix
            // "Cavern_Tiles.tile_ground_" with 1 appended.
            AddListViewItem(TeList, "tile_ground_1_4", "Cavern_Tiles.tile_ground_1");
            AddListViewItem(TeList, "tile_grounda_1_4", "Cavern_Tiles.tile_grounda_1");
            AddListViewItem(TeList, "tile_stone_1_4", "Cavern_Tiles.tile_stone_1");
            AddListViewItem(TeList, "tile_stonea_1_4", "Cavern_Tiles.tile_stonea_1");
            AddListViewItem(TeList, "tile_stoneb_1_4", "Cavern_Tiles.tile_stoneb_1");
            AddListViewItem(TeList, "tile_groundb_1_4", "Cavern_Tiles.tile_groundb_1");


            // Hole tiles are listed one by one, three per material (ground, grounda, groundb,
            // stone, stonea, stoneb). Each of them has its own case in the string overload, not a
            // random family.
            AddListViewItem(TeList, "hole_tile_ground_1", "Cavern_Tiles.hole_tile_ground_1");
            AddListViewItem(TeList, "hole_tile_ground_2", "Cavern_Tiles.hole_tile_ground_2");
            AddListViewItem(TeList, "hole_tile_ground_3", "Cavern_Tiles.hole_tile_ground_3");


            AddListViewItem(TeList, "hole_tile_grounda_1", "Cavern_Tiles.hole_tile_grounda_1");
            AddListViewItem(TeList, "hole_tile_grounda_2", "Cavern_Tiles.hole_tile_grounda_2");
            AddListViewItem(TeList, "hole_tile_grounda_3", "Cavern_Tiles.hole_tile_grounda_3");

            AddListViewItem(TeList, "hole_tile_groundb_1", "Cavern_Tiles.hole_tile_groundb_1");
            AddListViewItem(TeList, "hole_tile_groundb_2", "Cavern_Tiles.hole_tile_groundb_2");
            AddListViewItem(TeList, "hole_tile_groundb_3", "Cavern_Tiles.hole_tile_groundb_3");



            AddListViewItem(TeList, "hole_tile_stone_1", "Cavern_Tiles.hole_tile_stone_1");
            AddListViewItem(TeList, "hole_tile_stone_2", "Cavern_Tiles.hole_tile_stone_2");
            AddListViewItem(TeList, "hole_tile_stone_3", "Cavern_Tiles.hole_tile_stone_3");


            AddListViewItem(TeList, "hole_tile_stonea_1", "Cavern_Tiles.hole_tile_stonea_1");
            AddListViewItem(TeList, "hole_tile_stonea_2", "Cavern_Tiles.hole_tile_stonea_2");
            AddListViewItem(TeList, "hole_tile_stonea_3", "Cavern_Tiles.hole_tile_stonea_3");



            AddListViewItem(TeList, "hole_tile_stoneb_1", "Cavern_Tiles.hole_tile_stoneb_1");
            AddListViewItem(TeList, "hole_tile_stoneb_2", "Cavern_Tiles.hole_tile_stoneb_2");
            AddListViewItem(TeList, "hole_tile_stoneb_3", "Cavern_Tiles.hole_tile_stoneb_3");
        }

        /// <summary>
        /// Maps a cavern base-tile label to a tile object. Unlike the ew overloads, this one calls
        /// loaders that take a collision type: LoadTile and LoadRandomTile. Every case, hole tiles
        /// and random families alike, passes ECollisionType.Impassable.
        /// </summary>
        void TeLoad_gp_bk(string _Element)
        {
            IDrawAbleComponent TempObiect = null;


            switch (_Element)
            {

                #region holes

                // Each of the 18 hole cases (3 per material) maps its label to the resource of the
                // same name under "Cavern_Tiles.". The label text and the resource text must
                // change together.
                case "hole_tile_ground_1":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_ground_1", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_ground_2":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_ground_2", _Element, ECollisionType.Impassable);

                    break;
                case "hole_tile_ground_3":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_ground_3", _Element, ECollisionType.Impassable);
                    break;



                case "hole_tile_grounda_1":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_grounda_1", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_grounda_2":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_grounda_2", _Element, ECollisionType.Impassable);

                    break;
                case "hole_tile_grounda_3":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_grounda_3", _Element, ECollisionType.Impassable);
                    break;


                case "hole_tile_groundb_1":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_groundb_1", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_groundb_2":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_groundb_2", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_groundb_3":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_groundb_3", _Element, ECollisionType.Impassable);
                    break;

                case "hole_tile_stone_1":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stone_1", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_stone_2":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stone_2", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_stone_3":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stone_3", _Element, ECollisionType.Impassable);
                    break;


                case "hole_tile_stonea_1":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stonea_1", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_stonea_2":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stonea_2", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_stonea_3":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stonea_3", _Element, ECollisionType.Impassable);
                    break;


                case "hole_tile_stoneb_1":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stoneb_1", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_stoneb_2":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stoneb_2", _Element, ECollisionType.Impassable);
                    break;
                case "hole_tile_stoneb_3":

                    TempObiect =   LoadTile("Cavern_Tiles.hole_tile_stoneb_3", _Element, ECollisionType.Impassable);

                    break;

                #endregion


                // Random families pass the prefix, the count 4, the label and the collision type,
                // in that order. With prefix "Cavern_Tiles.tile_ground_", the resource paired with
                // this label in TeLoad_gp_bk() is that prefix plus 1.
                case "tile_ground_1_4":
                    TempObiect =  LoadRandomTile("Cavern_Tiles.tile_ground_", 4, _Element, ECollisionType.Impassable);
                    break;

                case "tile_grounda_1_4":
                    TempObiect =  LoadRandomTile("Cavern_Tiles.tile_grounda_", 4, _Element, ECollisionType.Impassable);
                    break;

                case "tile_stone_1_4":
                   TempObiect =  LoadRandomTile("Cavern_Tiles.tile_stone_", 4, _Element, ECollisionType.Impassable);
                    break;

                case "tile_stonea_1_4":
                   TempObiect =  LoadRandomTile("Cavern_Tiles.tile_stonea_", 4, _Element, ECollisionType.Impassable);
                    break;

                case "tile_stoneb_1_4":
                   TempObiect =  LoadRandomTile("Cavern_Tiles.tile_stoneb_", 4, _Element, ECollisionType.Impassable);
                    break;

                case "tile_groundb_1_4":
                    TempObiect =  LoadRandomTile("Cavern_Tiles.tile_groundb_", 4, _Element, ECollisionType.Impassable);
                    break;
            }

            // Same marker-and-grid tail as in TeLoad_b_ew(string). A false AdSetMarkMode() leaves
            // the old marker both in place and shown.
            if (TempObiect != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = TempObiect;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Rebuilds TeList for the cavern additive set. The order is: earth families, ad_h_ and
        /// ad_v_ families, single ad_specjal_ entries, fourteen pure tiles, one random pure entry,
        /// and then the b-variant families and single entries. Every label here has an exact match
        /// in TeLoad_gp_ew(string).
        /// </summary>
        void TeLoad_gp_ew()
        {
            ClearList(TeList);

            // Earth families use the _1_4 label pattern. "ad_earth_ground_1_4" pairs with
            // "Cavern_Tiles.ad_earth_ground_1", the first member of the family its handler loads.
            AddListViewItem(TeList, "ad_earth_ground_1_4", "Cavern_Tiles.ad_earth_ground_1");
            AddListViewItem(TeList, "ad_earth_grounda_1_4", "Cavern_Tiles.ad_earth_grounda_1");
            AddListViewItem(TeList, "ad_earth_stone_1_4", "Cavern_Tiles.ad_earth_stone_1");
            AddListViewItem(TeList, "ad_earth_stonea_1_4", "Cavern_Tiles.ad_earth_stonea_1");
            


            AddListViewItem(TeList, "ad_h_earth_ground_1_4", "Cavern_Tiles.ad_h_earth_ground_1");
            AddListViewItem(TeList, "ad_h_earth_grounda_1_4", "Cavern_Tiles.ad_h_earth_grounda_1");
            AddListViewItem(TeList, "ad_h_earth_stone_1_4", "Cavern_Tiles.ad_h_earth_stone_1");
            AddListViewItem(TeList, "ad_h_earth_stonea_1_4", "Cavern_Tiles.ad_h_earth_stonea_1");
            AddListViewItem(TeList, "ad_h_ground_1_4", "Cavern_Tiles.ad_h_ground_1");
            AddListViewItem(TeList, "ad_h_grounda_1_4", "Cavern_Tiles.ad_h_grounda_1");
            AddListViewItem(TeList, "ad_h_stone_1_4", "Cavern_Tiles.ad_h_stone_1");
            AddListViewItem(TeList, "ad_h_stonea_1_4", "Cavern_Tiles.ad_h_stonea_1");
            AddListViewItem(TeList, "ad_v_ground_1_4", "Cavern_Tiles.ad_v_ground_1");
            AddListViewItem(TeList, "ad_v_grounda_1_4", "Cavern_Tiles.ad_v_grounda_1");
            AddListViewItem(TeList, "ad_v_stone_1_4", "Cavern_Tiles.ad_v_stone_1");
            AddListViewItem(TeList, "ad_v_stonea_1_4", "Cavern_Tiles.ad_v_stonea_1");

            // The ad_specjal_ entries have no _1_4 suffix. Their handler cases load exactly the
            // paired resource through LoadAdditive.
            AddListViewItem(TeList, "ad_specjal_earth_ground", "Cavern_Tiles.ad_specjal_earth_ground");
            AddListViewItem(TeList, "ad_specjal_earth_grounda", "Cavern_Tiles.ad_specjal_earth_grounda");
            AddListViewItem(TeList, "ad_specjal_earth_stone", "Cavern_Tiles.ad_specjal_earth_stone");
            AddListViewItem(TeList, "ad_specjal_earth_stonea", "Cavern_Tiles.ad_specjal_earth_stonea");

            // Cavern pure tiles reuse the labels "pure_ground_1" to "pure_ground_14", the same
            // labels the swamp handler matches. The chosen overload alone decides which set's
            // resource is loaded.
            AddListViewItem(TeList, "pure_ground_1", "Cavern_Tiles.pure_ground_1");
            AddListViewItem(TeList, "pure_ground_2", "Cavern_Tiles.pure_ground_2");
            AddListViewItem(TeList, "pure_ground_3", "Cavern_Tiles.pure_ground_3");
            AddListViewItem(TeList, "pure_ground_4", "Cavern_Tiles.pure_ground_4");
            AddListViewItem(TeList, "pure_ground_5", "Cavern_Tiles.pure_ground_5");
            AddListViewItem(TeList, "pure_ground_6", "Cavern_Tiles.pure_ground_6");
            AddListViewItem(TeList, "pure_ground_7", "Cavern_Tiles.pure_ground_7");
            AddListViewItem(TeList, "pure_ground_8", "Cavern_Tiles.pure_ground_8");
            AddListViewItem(TeList, "pure_ground_9", "Cavern_Tiles.pure_ground_9");
            AddListViewItem(TeList, "pure_ground_10", "Cavern_Tiles.pure_ground_10");
            AddListViewItem(TeList, "pure_ground_11", "Cavern_Tiles.pure_ground_11");
            AddListViewItem(TeList, "pure_ground_12", "Cavern_Tiles.pure_ground_12");
            AddListViewItem(TeList, "pure_ground_13", "Cavern_Tiles.pure_ground_13");
            AddListViewItem(TeList, "pure_ground_14", "Cavern_Tiles.pure_ground_14");
            // The random pure entry is labelled "Random_pure_ground_1_4" here, while
            // TeLoad_b_ew(string) matches "Pure tile random 1". Each label works only with its own
            // overload's case string.
            AddListViewItem(TeList, "Random_pure_ground_1_4", "Cavern_Tiles.pure_ground_random_1");



            // The b-variant entries come after the pure tiles. List order does not need to follow
            // case order in the handler, because matching is done by label only.
            AddListViewItem(TeList, "ad_earth_groundb_1_4", "Cavern_Tiles.ad_earth_groundb_1");
            AddListViewItem(TeList, "ad_earth_stoneb_1_4", "Cavern_Tiles.ad_earth_stoneb_1");
            


            AddListViewItem(TeList, "ad_h_earth_groundb_1_4", "Cavern_Tiles.ad_h_earth_groundb_1");
            AddListViewItem(TeList, "ad_h_earth_stoneb_1_4", "Cavern_Tiles.ad_h_earth_stoneb_1");
            
            AddListViewItem(TeList, "ad_h_groundb_1_4", "Cavern_Tiles.ad_h_groundb_1");
            AddListViewItem(TeList, "ad_h_stoneb_1_4", "Cavern_Tiles.ad_h_stoneb_1");
            AddListViewItem(TeList, "ad_v_groundb_1_4", "Cavern_Tiles.ad_v_groundb_1");
            AddListViewItem(TeList, "ad_v_stoneb_1_4", "Cavern_Tiles.ad_v_stoneb_1");

            AddListViewItem(TeList, "ad_specjal_earth_groundb", "Cavern_Tiles.ad_specjal_earth_groundb");
            AddListViewItem(TeList, "ad_specjal_earth_stoneb", "Cavern_Tiles.ad_specjal_earth_stoneb");

            

            

        }
        /// <summary>
        /// Maps a cavern additive or pure-tile label to an object. Families use
        /// LoadRandomAdditive(prefix, 4, label), and ad_specjal_ labels use LoadAdditive(full name,
        /// label). Pure tiles use LoadPureTile(full name, label), and the random pure entry uses
        /// LoadRandomPureTile(prefix, label, 4). None of these cases passes a collision type.
        /// </summary>
        void TeLoad_gp_ew(string _Element)
        {
            IDrawAbleComponent TempObiect = null;

            switch (_Element)
            {

                // The groundb and stoneb cases come first here but are listed last in TeList. Case
                // order in a string switch has no effect on which label matches.
                case "ad_earth_groundb_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_earth_groundb_", 4, _Element);
                    break;

                case "ad_earth_stoneb_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_earth_stoneb_", 4, _Element);
                    break;

             

                case "ad_h_earth_groundb_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_earth_groundb_", 4, _Element);
                    break;

                case "ad_h_earth_stoneb_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_earth_stoneb_", 4, _Element);
                    break;

                
                case "ad_h_groundb_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_groundb_", 4, _Element);
                    break;

                case "ad_h_stoneb_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_stoneb_", 4, _Element);
                    break;

                case "ad_v_groundb_1_4":
                    TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_v_groundb_", 4, _Element);
                    break;

                case "ad_v_stoneb_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_v_stoneb_", 4, _Element);
                    break;

                // These two single additives pass their full resource names, which are identical
                // to the names paired with their labels in TeLoad_gp_ew().
                case "ad_specjal_earth_groundb":
                   TempObiect =  LoadAdditive("Cavern_Tiles.ad_specjal_earth_groundb", _Element);
                    break;

                case "ad_specjal_earth_stoneb":
                   TempObiect =  LoadAdditive("Cavern_Tiles.ad_specjal_earth_stoneb", _Element);
                    break;


             



             

                // Example: label "ad_earth_ground_1_4" gives prefix
                // "Cavern_Tiles.ad_earth_ground_" and count 4. The prefix with 1 appended is the
                // resource the list pairs with that label.
                case "ad_earth_ground_1_4":
                  TempObiect =   LoadRandomAdditive("Cavern_Tiles.ad_earth_ground_", 4, _Element);
                    break;

                case "ad_earth_grounda_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_earth_grounda_", 4, _Element);
                    break;

                case "ad_earth_stone_1_4":
                  TempObiect =   LoadRandomAdditive("Cavern_Tiles.ad_earth_stone_", 4, _Element);
                    break;

                case "ad_earth_stonea_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_earth_stonea_", 4, _Element);
                    break;

            


                // Earth families under ad_h_ keep the same prefix-plus-4 shape, with the
                // ad_h_earth_ prefix.
                case "ad_h_earth_ground_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_earth_ground_", 4, _Element);
                    break;

                case "ad_h_earth_grounda_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_earth_grounda_", 4, _Element);
                    break;

                case "ad_h_earth_stone_1_4":
                  TempObiect =   LoadRandomAdditive("Cavern_Tiles.ad_h_earth_stone_", 4, _Element);
                    break;

                case "ad_h_earth_stonea_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_earth_stonea_", 4, _Element);
                    break;

                case "ad_h_ground_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_ground_", 4, _Element);
                    break;

                

                case "ad_h_grounda_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_grounda_", 4, _Element);
                    break;

                case "ad_h_stone_1_4":
                  TempObiect =   LoadRandomAdditive("Cavern_Tiles.ad_h_stone_", 4, _Element);
                    break;

                case "ad_h_stonea_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_h_stonea_", 4, _Element);
                    break;



                // The ad_v_ families repeat the ad_h_ pattern with their own prefixes.
                case "ad_v_ground_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_v_ground_", 4, _Element);
                    break;

               

                case "ad_v_grounda_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_v_grounda_", 4, _Element);
                    break;

                case "ad_v_stone_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_v_stone_", 4, _Element);
                    break;

                case "ad_v_stonea_1_4":
                   TempObiect =  LoadRandomAdditive("Cavern_Tiles.ad_v_stonea_", 4, _Element);
                    break;


                // Single special additives load one fixed resource each through LoadAdditive, with
                // no random choice.
                case "ad_specjal_earth_ground":
                   TempObiect =  LoadAdditive("Cavern_Tiles.ad_specjal_earth_ground", _Element);
                    break;

                case "ad_specjal_earth_grounda":
                   TempObiect =  LoadAdditive("Cavern_Tiles.ad_specjal_earth_grounda", _Element);
                    break;

                case "ad_specjal_earth_stone":
                   TempObiect =  LoadAdditive("Cavern_Tiles.ad_specjal_earth_stone", _Element);
                    break;


                case "ad_specjal_earth_stonea":

                   TempObiect =  LoadAdditive("Cavern_Tiles.ad_specjal_earth_stonea", _Element);
                   
                    break;



            

             

                // Pure tiles build "Cavern_Tiles.pure_ground_N" from label "pure_ground_N". The
                // swamp handler maps the same labels to "Swamp_Tiles." names, so the caller's
                // choice of overload picks the set.
                case "pure_ground_1":
                    TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_1", _Element);
                    break;

                case "pure_ground_2":

                  TempObiect =   LoadPureTile("Cavern_Tiles.pure_ground_2",_Element);

                    break;

                case "pure_ground_3":
                  TempObiect =   LoadPureTile("Cavern_Tiles.pure_ground_3",_Element);
                    break;

                case "pure_ground_4":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_4",_Element);
                    break;

                case "pure_ground_5":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_5",_Element);

                    break;

                case "pure_ground_6":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_6",_Element);


                    break;

                case "pure_ground_7":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_7",_Element);

                    break;

                case "pure_ground_8":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_8",_Element);

                    break;

                case "pure_ground_9":
                  TempObiect =   LoadPureTile("Cavern_Tiles.pure_ground_9",_Element);

                    break;

                case "pure_ground_10":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_10",_Element);

                    break;

                case "pure_ground_11":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_11",_Element);

                    break;

                case "pure_ground_12":
                   TempObiect =  LoadPureTile("Cavern_Tiles.pure_ground_12",_Element);

                    break;

                case "pure_ground_13":
                  TempObiect =   LoadPureTile("Cavern_Tiles.pure_ground_13", _Element);
                    break;

                case "pure_ground_14":
                   TempObiect = LoadPureTile("Cavern_Tiles.pure_ground_14", _Element);

                    break;
                // LoadRandomPureTile takes the label before the count 4, the same order as in the
                // swamp handler and the opposite of LoadRandomAdditive.
                case "Random_pure_ground_1_4":
                  TempObiect =   LoadRandomPureTile("Cavern_Tiles.pure_ground_random_",_Element,4);
                    break;
            }

            // Same marker-and-grid tail as the other string overloads.
            if (TempObiect != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = TempObiect;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Rebuilds TeList with the five cemetery base-tile families. Each label is paired with the
        /// _1 member of the family that TeLoad_c_bk(string) loads for it.
        /// </summary>
        void TeLoad_c_bk()
        {
            ClearList(TeList);

            AddListViewItem(TeList, "tile_ground_1_4", "Cemetery_Tiles.tile_ground_1");
            AddListViewItem(TeList, "tile_grounda_1_4", "Cemetery_Tiles.tile_grounda_1");
            AddListViewItem(TeList, "tile_groundb_1_4", "Cemetery_Tiles.tile_groundb_1");
            AddListViewItem(TeList, "tile_groundc_1_4", "Cemetery_Tiles.tile_groundc_1");
            AddListViewItem(TeList, "tile_stone_1_4", "Cemetery_Tiles.tile_stone_1");

        }

        /// <summary>
        /// Same shape as TeLoad_gp_bk(string) for the cemetery set: five random families, each
        /// loaded through LoadRandomTile with count 4 and ECollisionType.Impassable. There are no
        /// single-tile cases.
        /// </summary>
        void TeLoad_c_bk(string _Element)
        {
            IDrawAbleComponent TempObiect = null;

            switch (_Element)
            {
                // Label "tile_ground_1_4" gives prefix "Cemetery_Tiles.tile_ground_". With 1
                // appended, that prefix is the resource TeLoad_c_bk() pairs with this label.
                case "tile_ground_1_4":

                   TempObiect =  LoadRandomTile("Cemetery_Tiles.tile_ground_", 4, _Element, ECollisionType.Impassable);

                    break;

                case "tile_grounda_1_4":

                   TempObiect =  LoadRandomTile("Cemetery_Tiles.tile_grounda_", 4, _Element, ECollisionType.Impassable);

                    break;

                case "tile_groundb_1_4":

                   TempObiect =  LoadRandomTile("Cemetery_Tiles.tile_groundb_", 4, _Element, ECollisionType.Impassable);

                    break;

                case "tile_groundc_1_4":

                   TempObiect =  LoadRandomTile("Cemetery_Tiles.tile_groundc_", 4, _Element, ECollisionType.Impassable);

                    break;

                case "tile_stone_1_4":

                  TempObiect =   LoadRandomTile("Cemetery_Tiles.tile_stone_", 4, _Element, ECollisionType.Impassable);

                    break;
            }


            // Same marker-and-grid tail. Without a match, TempObiect stays null and this block is
            // skipped.
            if (TempObiect != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = TempObiect;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Rebuilds TeList for the cemetery additive set. It holds the grass, ad_h_ and ad_v_
        /// families, three ad_specjal_grass entries, fourteen pure tiles and one random pure entry,
        /// each paired with one Cemetery_Tiles resource.
        /// </summary>
        void TeLoad_c_ew()
        {
            ClearList(TeList);

            // The family labels use the _1_4 suffix, and each is paired with the family's first
            // member. For example, "ad_grassa_1_4" pairs with "Cemetery_Tiles.ad_grassa_1".
            AddListViewItem(TeList, "ad_grassa_1_4", "Cemetery_Tiles.ad_grassa_1");
            AddListViewItem(TeList, "ad_grassb_1_4", "Cemetery_Tiles.ad_grassb_1");
            AddListViewItem(TeList, "ad_grassc_1_4", "Cemetery_Tiles.ad_grassc_1");
            AddListViewItem(TeList, "ad_h_grassa_1_4", "Cemetery_Tiles.ad_h_grassa_1");
            AddListViewItem(TeList, "ad_h_grassb_1_4", "Cemetery_Tiles.ad_h_grassb_1");
            AddListViewItem(TeList, "ad_h_grassc_1_4", "Cemetery_Tiles.ad_h_grassc_1");
            AddListViewItem(TeList, "ad_h_ground_1_4", "Cemetery_Tiles.ad_h_ground_1");
            AddListViewItem(TeList, "ad_h_grounda_1_4", "Cemetery_Tiles.ad_h_grounda_1");
            AddListViewItem(TeList, "ad_h_groundb_1_4", "Cemetery_Tiles.ad_h_groundb_1");
            AddListViewItem(TeList, "ad_h_groundc_1_4", "Cemetery_Tiles.ad_h_groundc_1");
            AddListViewItem(TeList, "ad_h_stone_1_4", "Cemetery_Tiles.ad_h_stone_1");
            AddListViewItem(TeList, "ad_v_ground_1_4", "Cemetery_Tiles.ad_v_ground_1");
            AddListViewItem(TeList, "ad_v_grounda_1_4", "Cemetery_Tiles.ad_v_grounda_1");
            AddListViewItem(TeList, "ad_v_groundb_1_4", "Cemetery_Tiles.ad_v_groundb_1");
            AddListViewItem(TeList, "ad_v_groundc_1_4", "Cemetery_Tiles.ad_v_groundc_1");
            AddListViewItem(TeList, "ad_v_stone_1_4", "Cemetery_Tiles.ad_v_stone_1");
            // The special grass entries keep their bare names as labels, matching the ad_specjal_
            // naming used in the other sets.
            AddListViewItem(TeList, "ad_specjal_grassa", "Cemetery_Tiles.ad_specjal_grassa");
            AddListViewItem(TeList, "ad_specjal_grassb", "Cemetery_Tiles.ad_specjal_grassb");
            AddListViewItem(TeList, "ad_specjal_grassc", "Cemetery_Tiles.ad_specjal_grassc");

            // Pure tiles here are labelled "Pure tile 1" to "Pure tile 14", not "pure_ground_N" as
            // in the cavern list. Since labels are the selection keys, any switch that handles
            // these entries must use these exact strings.
            AddListViewItem(TeList, "Pure tile 1", "Cemetery_Tiles.pure_ground_1");
            AddListViewItem(TeList, "Pure tile 2", "Cemetery_Tiles.pure_ground_2");
            AddListViewItem(TeList, "Pure tile 3", "Cemetery_Tiles.pure_ground_3");
            AddListViewItem(TeList, "Pure tile 4", "Cemetery_Tiles.pure_ground_4");
            AddListViewItem(TeList, "Pure tile 5", "Cemetery_Tiles.pure_ground_5");
            AddListViewItem(TeList, "Pure tile 6", "Cemetery_Tiles.pure_ground_6");
            AddListViewItem(TeList, "Pure tile 7", "Cemetery_Tiles.pure_ground_7");
            AddListViewItem(TeList, "Pure tile 8", "Cemetery_Tiles.pure_ground_8");
            AddListViewItem(TeList, "Pure tile 9", "Cemetery_Tiles.pure_ground_9");
            AddListViewItem(TeList, "Pure tile 10", "Cemetery_Tiles.pure_ground_10");
            AddListViewItem(TeList, "Pure tile 11", "Cemetery_Tiles.pure_ground_11");
            AddListViewItem(TeList, "Pure tile 12", "Cemetery_Tiles.pure_ground_12");
            AddListViewItem(TeList, "Pure tile 13", "Cemetery_Tiles.pure_ground_13");
            AddListViewItem(TeList, "Pure tile 14", "Cemetery_Tiles.pure_ground_14");
            // The random pure entry uses yet another label form, "pure_ground_random_1_4". It is
            // paired with the first random member, "Cemetery_Tiles.pure_ground_random_1".
            AddListViewItem(TeList, "pure_ground_random_1_4", "Cemetery_Tiles.pure_ground_random_1");
        }
    }
}
