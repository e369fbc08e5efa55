/*
 * Fills the palette's terrain list (TeList) and creature list (JeList) and turns the text of a
 * chosen list item into a drawable editor object. Two combo boxes select a terrain page, and their
 * two selected indices joined as a string pick one loader. The no-argument overload of a loader
 * fills the list. The string overload matches the clicked item's text against its case labels and
 * builds the object through the Load* helpers. Every builder ends the same way: when
 * AdSetMarkMode() returns true, the new object becomes EditorControl.MarkerObiect, and the current
 * editor's property grid then shows that marker.
 */
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace Cleaner
{
    public partial class ObjectPalete : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the object for one item on terrain page "61". Ob stays null when the text matches
        /// no label, and then neither the marker nor the property grid is touched.
        /// </summary>
        private void TeLoad_c_ew(string _Element)
    {
       IDrawAbleComponent Ob = null;
       // Item text is matched exactly, with case, so labels here must equal the texts the list was
       // filled with. Every "_1_4" case passes LoadRandomAdditive a prefix ending in an
       // underscore, the count 4, and the item text last.
       switch(_Element)
         {         
            case "ad_grassa_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_grassa_",4,_Element);
                 break;
            case "ad_grassb_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_grassb_",4,_Element);
                 break;
            case "ad_grassc_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_grassc_",4,_Element);
                 break;
            case "ad_h_grassa_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_grassa_",4,_Element);
                 break;
            case "ad_h_grassb_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_grassb_",4,_Element);
                 break;
            case "ad_h_grassc_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_grassc_",4,_Element);
                 break;
            case "ad_h_ground_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_ground_",4,_Element);
                 break;
            case "ad_h_grounda_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_grounda_",4,_Element);
                 break;
            case "ad_h_groundb_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_groundb_",4,_Element);
                 break;
            case "ad_h_groundc_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_groundc_",4,_Element);
                 break;
            case "ad_h_stone_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_h_stone_",4,_Element);
                 break;
            case "ad_v_ground_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_v_ground_",4,_Element);
                 break;
            case "ad_v_grounda_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_v_grounda_",4,_Element);
                 break;
            case "ad_v_groundb_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_v_groundb_",4,_Element);
                 break;
            case "ad_v_groundc_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_v_groundc_",4,_Element);
                 break;
            case "ad_v_stone_1_4":
                 Ob=LoadRandomAdditive("Cemetery_Tiles.ad_v_stone_",4,_Element);
                 break;
            // Unlike the "_1_4" cases above, these pass one full resource name to LoadAdditive and
            // no count.
            case "ad_specjal_grassa":
                 Ob=LoadAdditive("Cemetery_Tiles.ad_specjal_grassa",_Element);
                 break;
            case "ad_specjal_grassb":
                 Ob=LoadAdditive("Cemetery_Tiles.ad_specjal_grassb",_Element);
                 break;
            case "ad_specjal_grassc":
                 Ob=LoadAdditive("Cemetery_Tiles.ad_specjal_grassc",_Element);
                 break;
            // "Pure tile N" maps to resource pure_ground_N one to one; for example "Pure tile 7"
            // loads "Cemetery_Tiles.pure_ground_7".
            case "Pure tile 1":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_1",_Element);
               break;
            case "Pure tile 2":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_2",_Element);
               break;
            case "Pure tile 3":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_3",_Element);
               break;
            case "Pure tile 4":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_4",_Element);
               break;
            case "Pure tile 5":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_5",_Element);
               break;
            case "Pure tile 6":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_6",_Element);
               break;
            case "Pure tile 7":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_7",_Element);
               break;
            case "Pure tile 8":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_8",_Element);
               break;
            case "Pure tile 9":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_9",_Element);
               break;
            case "Pure tile 10":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_10",_Element);
               break;
            case "Pure tile 11":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_11",_Element);
               break;
            case "Pure tile 12":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_12",_Element);
               break;
            case "Pure tile 13":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_13",_Element);
               break;
            case "Pure tile 14":
               Ob=LoadPureTile("Cemetery_Tiles.pure_ground_14",_Element);
               break;
            // LoadRandomPureTile takes the item text second and the count 4 last, the reverse of
            // LoadRandomAdditive's argument order, so copying a call between the two needs care.
            case "pure_ground_random_1_4":
                 Ob=LoadRandomPureTile("Cemetery_Tiles.pure_ground_random_",_Element,4);
                 break;
         }
         // A null Ob means nothing was built, and the current marker and grid selection are left
         // as they were.
         if(Ob!=null)
         {
             // The grid is set from EditorControl.MarkerObiect, not from Ob. So when
             // AdSetMarkMode() returns false, the grid shows whatever marker was already there,
             // and the newly built object is not shown.
             if(AdSetMarkMode()) 
               EditorControl.MarkerObiect=Ob; 
             CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
         }
    }

     /// <summary>
     /// Fills page "70" by only clearing TeList, so this page lists no items.
     /// </summary>
     private void TeLoad_wd_bk(){ClearList(TeList);}
     /// <summary>
     /// The one label, "Domyslny", leaves Ob null, so any item on this page changes neither the
     /// marker nor the grid.
     /// </summary>
     private void TeLoad_wd_bk(string _Element)
    {
       IDrawAbleComponent Ob = null;
       switch(_Element)
       {
          
          case"Domyslny":
               break;
       }
     if(Ob!=null)
        {
            if(AdSetMarkMode()) 
              EditorControl.MarkerObiect=Ob; 
            CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
        }
    }
     /// <summary>
     /// Page "71" list: TeList is only cleared.
     /// </summary>
     private void TeLoad_wd_ew(){ClearList(TeList);}
     /// <summary>
     /// Same shape as the page "70" builder. "Domyslny" builds nothing and Ob stays null.
     /// </summary>
     private void TeLoad_wd_ew(string _Element)
     {
        IDrawAbleComponent Ob = null;
        switch(_Element)
        {
          
          case"Domyslny":
               break;
        }
        if(Ob!=null)
        {
            if(AdSetMarkMode()) 
              EditorControl.MarkerObiect=Ob; 
            CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
        }
     }

        /// <summary>
        /// Joins TeCombo's selected index and TeCombo_d's selected index into a two-character key;
        /// for example indices 6 and 1 give "61", which calls TeLoad_c_ew(). TeCombo_d picks the
        /// last digit, 0 or 1, among the listed keys. With no selection an index is -1, so the key
        /// is "-10" or similar, no case matches, and the list is left unchanged.
        /// </summary>
        public void TeRefreshList()
        {
               // The key depends on both combos' current state, so this must run after either
               // combo changes, or the list shows the old page.
               string FilterPage=TeCombo.SelectedIndex.ToString()+TeCombo_d.SelectedIndex.ToString();
               switch(FilterPage)
               {
                  case"00":TeLoad_cl_bk();break;   
                  case"01":TeLoad_cl_ew();break;   
                  case"10":TeLoad_zl_bk();break;   
                  case"11":TeLoad_zl_ew();break;   
                  case"20":TeLoad_lt_bk();break;   
                  case"21":TeLoad_lt_ew();break;   
                  case"30":TeLoad_st_bk();break;   
                  case"31":TeLoad_st_ew();break;   
                  case"40":TeLoad_b_bk();break;  
                  case"41":TeLoad_b_ew();break;  
                  case"50":TeLoad_gp_bk();break;
                  case"51":TeLoad_gp_ew();break;
                  case"60":TeLoad_c_bk();break;
                  case"61":TeLoad_c_ew();break; 
                  case"70":TeLoad_wd_bk();break;
                  case"71":TeLoad_wd_ew();break;                  
               }
        }
        /// <summary>
        /// Uses the same key as TeRefreshList, so the builder that reads an item's text is the one
        /// for the page that filled the list. This holds only while neither combo has changed since
        /// the last refresh.
        /// </summary>
        public void TeCreateObiect(string _Element)
        {
               // For example, with key "61" the text "Pure tile 3" reaches TeLoad_c_ew and loads
               // "Cemetery_Tiles.pure_ground_3".
               string FilterPage=TeCombo.SelectedIndex.ToString()+TeCombo_d.SelectedIndex.ToString();
               switch(FilterPage)
               {
                  case"00":TeLoad_cl_bk(_Element);break;   
                  case"01":TeLoad_cl_ew(_Element);break;   
                  case"10":TeLoad_zl_bk(_Element);break;   
                  case"11":TeLoad_zl_ew(_Element);break;   
                  case"20":TeLoad_lt_bk(_Element);break;   
                  case"21":TeLoad_lt_ew(_Element);break;   
                  case"30":TeLoad_st_bk(_Element);break;   
                  case"31":TeLoad_st_ew(_Element);break;   
                  case"40":TeLoad_b_bk(_Element);break;  
                  case"41":TeLoad_b_ew(_Element);break;  
                  case"50":TeLoad_gp_bk(_Element);break;
                  case"51":TeLoad_gp_ew(_Element);break;
                  case"60":TeLoad_c_bk(_Element);break;
                  case"61":TeLoad_c_ew(_Element);break; 
                  case"70":TeLoad_wd_bk(_Element);break;
                  case"71":TeLoad_wd_ew(_Element);break; 
               }
        }
        /// <summary>
        /// Changing either combo rebuilds TeList for the new key; both handlers share
        /// TeRefreshList.
        /// </summary>
        private void TeCombo_d_SelectedIndexChanged(object sender, EventArgs e)
        {
              TeRefreshList();
        }
        private void TeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
               TeRefreshList();
        }
        /// <summary>
        /// Runs on a mouse event, so the left or right button both first build the object for the
        /// selected item.
        /// </summary>
        private void TeList_SelectedIndexChanged_1(object sender, MouseEventArgs  e)
        {
            try
            {
                // Uses only the first selected item. With nothing selected, no object is built,
                // but a right click still opens the menu.
                if(TeList.SelectedItems.Count>0)
                    TeCreateObiect(TeList.SelectedItems[0].Text);                
                
                // The object is built before the menu opens, so menu commands act on an object
                // already placed in the marker and grid.
                if(e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Opens ContextM 10 pixels right of and 5 pixels below the screen cursor, so
                    // the menu does not sit under the pointer.
                    this.ContextM.Show(System.Windows.Forms.Cursor.Position.X+10, System.Windows.Forms.Cursor.Position.Y+5);
                }
            }
            catch { }
        }
    
        /// <summary>
        /// Fills JeList for creature page "cl". Each entry pairs a display text, which the builder
        /// below matches, with a full resource name ending in "_run".
        /// </summary>
        private void JeLoad_cl_n()
        {
            ClearList(JeList);
            AddListViewItem(JeList,"Rogaty diabelek","Forest_Animations.rogaty_run"); 
            AddListViewItem(JeList,"Potwor Lisciasty","Forest_Animations.lisciasty_run"); 
            AddListViewItem(JeList,"Szlam","Forest_Animations.szlam_run");
            AddListViewItem(JeList,"Wilk","Forest_Animations.wolf_run");           
        }
        /// <summary>
        /// The builder passes LoadPureCreature only the prefix ending in "_", for example
        /// "Forest_Animations.wolf_" for "Wilk". The list above used the full "wolf_run" name.
        /// </summary>
        private void JeLoad_cl_n(string _Element)
        {
            IDrawAbleComponent Ob = null;
            switch(_Element)
            {
               case "Rogaty diabelek":Ob=LoadPureCreature("Forest_Animations.rogaty_",_Element);break;
               case "Potwor Lisciasty":Ob=LoadPureCreature("Forest_Animations.lisciasty_",_Element);break;
               case "Szlam":Ob=LoadPureCreature("Forest_Animations.szlam_",_Element);break;
               case "Wilk":Ob=LoadPureCreature("Forest_Animations.wolf_",_Element);break;
            }
             if(Ob!=null)
             {
                 if(AdSetMarkMode()) 
                   EditorControl.MarkerObiect=Ob; 
                 CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
             }
        }

        /// <summary>
        /// "Wilk" is also on the "cl" page; the active page decides which builder handles it, and
        /// both load the same "Forest_Animations.wolf_" prefix.
        /// </summary>
        private void JeLoad_zl_n()
        {
            ClearList(JeList);
            AddListViewItem(JeList,"Dynia","Forest_Animations.pumpkin_run"); 
            AddListViewItem(JeList,"Kabaczek","Forest_Animations.zucchini_run"); 
            AddListViewItem(JeList,"Wilk","Forest_Animations.wolf_run");
            // Same text "Potwor Lisciasty" as on the "cl" page, but with Autumn_Animations
            // resources instead of Forest_Animations.
            AddListViewItem(JeList,"Potwor Lisciasty","Autumn_Animations.lisciasty_run");
            AddListViewItem(JeList,"Boss Dynia","Autumn_Animations.boss");
        }
        /// <summary>
        /// Builds the items listed by JeLoad_zl_n; the texts must match those labels exactly.
        /// </summary>
        private void JeLoad_zl_n(string _Element)
        {
            IDrawAbleComponent Ob = null;
            switch(_Element)
            {
             // Unlike the other cases, which pass prefixes, the boss passes the full name
             // "Autumn_Animations.boss" to its own loader, LoadBossDynia.
             case "Boss Dynia":Ob=LoadBossDynia("Autumn_Animations.boss",_Element);break; 
             case"Dynia":Ob=LoadPureCreature("Forest_Animations.pumpkin_",_Element);break;
             case"Kabaczek":Ob=LoadPureCreature("Forest_Animations.zucchini_",_Element);break;
             case"Wilk":Ob=LoadPureCreature("Forest_Animations.wolf_",_Element);break;
             case"Potwor Lisciasty":Ob=LoadPureCreature("Autumn_Animations.lisciasty_",_Element);break;
            }
            if(Ob!=null)
             {
                 if(AdSetMarkMode()) 
                   EditorControl.MarkerObiect=Ob; 
                 CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
             }
        }
        /// <summary>
        /// Fills the "lt" creature page with three kinds of item. Plain creatures use "_run"
        /// resource names, NPCs mostly use "_stand", and one entry uses the
        /// "Winter_Objects.earthquake_stone" resource.
        /// </summary>
        private void JeLoad_lt_n()
        {

             ClearList(JeList);
             AddListViewItem(JeList,"Lodowy diabelek","Winter_Animations.m_run"); 
             AddListViewItem(JeList,"Lodowy diabelek 1","Winter_Animations.m1_run"); 
             AddListViewItem(JeList,"Lodowy diabelek 2","Winter_Animations.m2_run"); 
             AddListViewItem(JeList,"Lodowy szlam","Winter_Animations.snowy_run"); 
             // Shares the "snowy_run" resource with "Lodowy szlam"; the builder tells the two
             // apart only by the bolt settings it adds.
             AddListViewItem(JeList,"Lodowy szlam strzelajacy","Winter_Animations.snowy_run"); 
             AddListViewItem(JeList,"Drzewo","Winter_Animations.spruce_run"); 
             AddListViewItem(JeList,"Drzewo 1","Winter_Animations.spruce1_run"); 
             AddListViewItem(JeList,"Drzewo 2","Winter_Animations.spruce2_run"); 
             AddListViewItem(JeList,"Lodowy mag","Winter_Animations.mage_ice__run"); 
             AddListViewItem(JeList,"Ognisty mag","Winter_Animations.mage_run");
             AddListViewItem(JeList,"BOSS skala spadajaca","Winter_Objects.earthquake_stone"); 
             AddListViewItem(JeList,"Kabaczek NPC","Winter_Animations.npc_autumn1_run"); 
             AddListViewItem(JeList,"Diabelek z Czapka NPC","Winter_Animations.npc_autumn2_run"); 
             AddListViewItem(JeList,"Gurnik 1 NPC","Winter_Animations.npc_caverns1_stand"); 
             AddListViewItem(JeList,"Gurnik 2 NPC","Winter_Animations.npc_caverns2_stand"); 
             AddListViewItem(JeList,"Diabelek z Plecakiem NPC","Winter_Animations.npc_dark3_stand"); 
             AddListViewItem(JeList,"Player 1 NPC","Winter_Animations.npc_forest1_stand"); 
             AddListViewItem(JeList,"Player 2 NPC","Winter_Animations.npc_forest2_stand");
             AddListViewItem(JeList,"Drzewo NPC","Winter_Animations.npc_winterlands5_stand"); 
             // Uses the same "m_run" resource as "Lodowy diabelek", but the builder routes this
             // text to LoadHelperMonster instead of LoadPureCreature.
             AddListViewItem(JeList,"Lodowy Diabelek NPC","Winter_Animations.m_run"); 
             // Lists a resource from Winter_Additives rather than an animation set.
             AddListViewItem(JeList,"Kabaczek zamrozony NPC","Winter_Additives.ice_13"); 
             AddListViewItem(JeList,"Brat Stonka NPC","Winter_Animations.boss_stand"); 
             AddListViewItem(JeList,"Szkielet duch NPC","Winter_Animations.npc_cemetery1_stand"); 
             AddListViewItem(JeList,"Blobek NPC","Winter_Animations.npc_cemetery3_stand"); 
             AddListViewItem(JeList,"Zmora NPC","Winter_Animations.npc_cemetery5_stand"); 
             AddListViewItem(JeList,"Wladek NPC","Winter_Animations.npc_swamps1_run"); 
             AddListViewItem(JeList,"Tadzio Stojak NPC","Winter_Animations.npc_swamps3_stand"); 
             AddListViewItem(JeList,"Blober Szlam NPC","Winter_Animations.npc_swamps5_run");
             AddListViewItem(JeList,"Heriklas","Winter_Animations.herikras_stand");
             
        }
        /// <summary>
        /// Every case whose text ends in " NPC", and also "Heriklas", goes through
        /// LoadHelperMonster. The rest go through LoadPureCreature, or through LoadControlObiect
        /// for the falling rock.
        /// </summary>
        private void JeLoad_lt_n(string _Element)
        {         
            IDrawAbleComponent Ob = null;
            switch(_Element)
            {
              case "Heriklas":Ob=LoadHelperMonster("Winter_Animations.herikras_",_Element);break;
              case "Brat Stonka NPC":Ob=LoadHelperMonster("Winter_Animations.boss_",_Element);break;
              case "Szkielet duch NPC":Ob=LoadHelperMonster("Winter_Animations.npc_cemetery1_",_Element);break;
              case "Blobek NPC":Ob=LoadHelperMonster("Winter_Animations.npc_cemetery3_",_Element);break;
              case "Zmora NPC":Ob=LoadHelperMonster("Winter_Animations.npc_cemetery5_",_Element);break;
              case "Wladek NPC":Ob=LoadHelperMonster("Winter_Animations.npc_swamps1_",_Element);break;
              case "Tadzio Stojak NPC":Ob=LoadHelperMonster("Winter_Animations.npc_swamps3_",_Element);break;
              case "Blober Szlam NPC":Ob=LoadHelperMonster("Winter_Animations.npc_swamps5_",_Element);break;
              case "Lodowy Diabelek NPC":Ob=LoadHelperMonster("Winter_Animations.m_",_Element);break;
              // Passes the full name "Winter_Additives.ice_13" where the other helper cases pass a
              // prefix ending in "_".
              case "Kabaczek zamrozony NPC":Ob=LoadHelperMonster("Winter_Additives.ice_13",_Element);break;
              case "Kabaczek NPC":Ob=LoadHelperMonster("Winter_Animations.npc_autumn1_",_Element);break;
              case "Diabelek z Czapka NPC":Ob=LoadHelperMonster("Winter_Animations.npc_autumn2_",_Element);break;
              case "Gurnik 1 NPC":Ob=LoadHelperMonster("Winter_Animations.npc_caverns1_",_Element);break;
              case "Gurnik 2 NPC":Ob=LoadHelperMonster("Winter_Animations.npc_caverns2_",_Element);break;
              case "Diabelek z Plecakiem NPC":Ob=LoadHelperMonster("Winter_Animations.npc_dark3_",_Element);break;
              case "Player 1 NPC":Ob=LoadHelperMonster("Winter_Animations.npc_forest1_",_Element);break;
              case "Player 2 NPC":Ob=LoadHelperMonster("Winter_Animations.npc_forest2_",_Element);break;
              case "Drzewo NPC":Ob=LoadHelperMonster("Winter_Animations.npc_winterlands5_",_Element);break;

              // These cases build creatures with the loader's settings unchanged. Only the
              // shooting slime and the two mages below change properties after loading.
              case "Lodowy diabelek":Ob=LoadPureCreature("Winter_Animations.m_",_Element);break;
              case "Lodowy diabelek 1":Ob=LoadPureCreature("Winter_Animations.m1_",_Element);break;
              case "Lodowy diabelek 2":Ob=LoadPureCreature("Winter_Animations.m2_",_Element);break;
              case "Lodowy szlam":Ob=LoadPureCreature("Winter_Animations.snowy_",_Element);break;
              // The object is first built like "Lodowy szlam", then given a bolt starting 25 units
              // along X from the creature, (25,0). The cast assumes LoadPureCreature returns a
              // PureCreature.
              case "Lodowy szlam strzelajacy":Ob=LoadPureCreature("Winter_Animations.snowy_",_Element);
                                              ((PureCreature)Ob).BoltEnabled=true;
                                              ((PureCreature)Ob).BoltOffset=new Vector2(25,0);                                
                                              break;
              // The ice mage fires from offset (50,20) with bolt type LodowyMagLod, explosion
              // Wystrzal_Dzialo and sound ZimaMagWystrzal.
              case "Lodowy mag":Ob=LoadPureCreature("Winter_Animations.mage_ice__",_Element);
                                ((PureCreature)Ob).BoltEnabled=true;
                                ((PureCreature)Ob).BoltOffset=new Vector2(50,20);
                                ((PureCreature)Ob).BoltType=EBoltType.LodowyMagLod;
                                ((PureCreature)Ob).Explosion=EExplosionType.Wystrzal_Dzialo;
                                ((PureCreature)Ob).FireSound=ESoundType.ZimaMagWystrzal;
                                break;
              // Same offset (50,20) and sound as "Lodowy mag"; only the bolt type
              // (LodowyMagOgnisty), the explosion (LodowyPotworWystzal) and the resource prefix
              // "mage_" differ.
              case "Ognisty mag":Ob=LoadPureCreature("Winter_Animations.mage_",_Element);
                                ((PureCreature)Ob).BoltEnabled=true;
                                ((PureCreature)Ob).BoltOffset=new Vector2(50,20);
                                ((PureCreature)Ob).BoltType=EBoltType.LodowyMagOgnisty;
                                ((PureCreature)Ob).Explosion=EExplosionType.LodowyPotworWystzal;
                                ((PureCreature)Ob).FireSound=ESoundType.ZimaMagWystrzal;
                                break;
              case "Drzewo":Ob=LoadPureCreature("Winter_Animations.spruce_",_Element);break;
              case "Drzewo 1":Ob=LoadPureCreature("Winter_Animations.spruce1_",_Element);break;
              case "Drzewo 2":Ob=LoadPureCreature("Winter_Animations.spruce2_",_Element);break;
              // Passes the EarthQuake type along with the full resource name, so this entry is
              // built by LoadControlObiect and not as a creature.
              case "BOSS skala spadajaca":Ob=LoadControlObiect("Winter_Objects.earthquake_stone",_Element,typeof(EarthQuake));break;             
             }
            if(Ob!=null)
            {
                if(AdSetMarkMode()) 
                  EditorControl.MarkerObiect=Ob; 
                CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
            }
        }
        /// <summary>
        /// Page "st" only clears JeList, and its builder below has only the "Domyslny" label, which
        /// leaves Ob null.
        /// </summary>
        private void JeLoad_st_n(){ClearList(JeList);}
        private void JeLoad_st_n(string _Element)
        {
            IDrawAbleComponent Ob = null;
            switch(_Element)
            {
              
              case "Domyslny":
                   break;
            }
            if(Ob!=null)
            {
                if(AdSetMarkMode()) 
                  EditorControl.MarkerObiect=Ob; 
                CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
            }
        }
        /// <summary>
        /// Fills the "b" creature page with resources ending in "_stand": four Mucky variants, five
        /// Drzewo variants, Kuksu, and "Potwor wybijacz".
        /// </summary>
        private void JeLoad_b_n()
        {
             ClearList(JeList);
                AddListViewItem(JeList,"Mucky 1","Swamp_Animations.mucky_stand"); 
                AddListViewItem(JeList,"Mucky 2","Swamp_Animations.muckya_stand"); 
                AddListViewItem(JeList,"Mucky 3","Swamp_Animations.muckyb_stand"); 
                AddListViewItem(JeList,"Mucky 4","Swamp_Animations.muckyc_stand"); 

                AddListViewItem(JeList,"Drzewo 1","Swamp_Animations.mushro_stand"); 
                AddListViewItem(JeList,"Drzewo 2","Swamp_Animations.mushy_stand"); 
                AddListViewItem(JeList,"Drzewo 3","Swamp_Animations.mushya_stand"); 
                AddListViewItem(JeList,"Drzewo 4","Swamp_Animations.mushyb_stand"); 
                AddListViewItem(JeList,"Drzewo 5","Swamp_Animations.treen_stand"); 

                AddListViewItem(JeList,"Kuksu","Swamp_Animations.mofly_stand"); 
         
                // Shares "mushro_stand" with "Drzewo 1"; the builder sends this text to
                // LoadNGCreatureJumper instead of LoadNGPureCreature.
                AddListViewItem(JeList,"Potwor wybijacz","Swamp_Animations.mushro_stand"); 
        }
        /// <summary>
        /// Cases cast Ob to NGPureCreature or NGGhostCreature right after loading and then set the
        /// shot properties. Each case declares its own local name, because all cases share one
        /// switch scope.
        /// </summary>
        private void JeLoad_b_n(string _Element)
        {
            IDrawAbleComponent Ob = null;
            switch(_Element)
            {
              case "Potwor wybijacz":Ob=LoadNGCreatureJumper("Swamp_Animations.mushro_",_Element);
                              NGCreatureJumper Jumper=(NGCreatureJumper)Ob;
                              break;                                     
              //NGPure 
              case"Mucky 1":Ob=LoadNGPureCreature("Swamp_Animations.mucky_",_Element);
                               // The four Mucky cases are the same apart from the resource prefix
                               // and, for "Mucky 4", the shot look.
                               NGPureCreature Mucky1Mon=(NGPureCreature)Ob;
                               Mucky1Mon.BoltEnabled=true;
                               // Shot offset 39+10 by 10+4, that is (49,14), the same for all four
                               // Mucky cases.
                               Mucky1Mon.OfsetPocisku=new Vector2(39+10,10+4);
                               Mucky1Mon.WygladPocisku=ENGWygladPocisku.Mucky_Zielony;
                               Mucky1Mon.RodzajExplozji=EExplosionType.Miner_Fire;
                               Mucky1Mon.FireSound=ESoundType.earth_monster;
                               break;
              case"Mucky 2":Ob=LoadNGPureCreature("Swamp_Animations.muckya_",_Element);
                               NGPureCreature Mucky2Mon=(NGPureCreature)Ob;
                               Mucky2Mon.BoltEnabled=true;
                               Mucky2Mon.OfsetPocisku=new Vector2(39+10,10+4);
                               Mucky2Mon.WygladPocisku=ENGWygladPocisku.Mucky_Zielony;
                               Mucky2Mon.RodzajExplozji=EExplosionType.Miner_Fire;
                               Mucky2Mon.FireSound=ESoundType.earth_monster;
                               break;
              case"Mucky 3":Ob=LoadNGPureCreature("Swamp_Animations.muckyb_",_Element);
                               NGPureCreature Mucky3Mon=(NGPureCreature)Ob;
                               Mucky3Mon.BoltEnabled=true;
                               Mucky3Mon.OfsetPocisku=new Vector2(39+10,10+4);
                               Mucky3Mon.WygladPocisku=ENGWygladPocisku.Mucky_Zielony;
                               Mucky3Mon.RodzajExplozji=EExplosionType.Miner_Fire;
                               Mucky3Mon.FireSound=ESoundType.earth_monster;
                               break;
              case"Mucky 4":Ob=LoadNGPureCreature("Swamp_Animations.muckyc_",_Element);
                               NGPureCreature Mucky4Mon=(NGPureCreature)Ob;
                               Mucky4Mon.BoltEnabled=true;
                               Mucky4Mon.OfsetPocisku=new Vector2(39+10,10+4);
                               // Mucky_Niebieski here is the only difference in settings from
                               // Mucky 1 to 3, which use Mucky_Zielony.
                               Mucky4Mon.WygladPocisku=ENGWygladPocisku.Mucky_Niebieski;
                               Mucky4Mon.RodzajExplozji=EExplosionType.Miner_Fire;
                               Mucky4Mon.FireSound=ESoundType.earth_monster;
                               break;
              // Uses the same "mushro_" prefix as "Potwor wybijacz", but builds an NGPureCreature
              // with shot offset 19+14 by 4+4, that is (33,8).
              case "Drzewo 1":Ob=LoadNGPureCreature("Swamp_Animations.mushro_",_Element);
                              NGPureCreature Drzewo1=(NGPureCreature)Ob;
                              // Unlike Drzewo 2 to 5, this one sets BoltEnabled to false, so the
                              // shot settings after it apply only if the bolt is enabled later.
                              Drzewo1.BoltEnabled=false;
                              Drzewo1.OfsetPocisku=new Vector2(19+14,4+4);
                              Drzewo1.WygladPocisku=ENGWygladPocisku.Grzyb_Bagna;
                              Drzewo1.RodzajExplozji=EExplosionType.Miner_Fire;
                              // FireSound is assigned twice in this and the next Drzewo cases; the
                              // second assignment, mushroom_shoot, is the value that remains.
                              Drzewo1.FireSound=ESoundType.dzwiek_kolce;   
                              Drzewo1.FireSound=ESoundType.mushroom_shoot;       
                              break;   
              case "Drzewo 2":Ob=LoadNGPureCreature("Swamp_Animations.mushy_",_Element);
                              NGPureCreature Drzewo2=(NGPureCreature)Ob;
                              // Drzewo 2, 3 and 4 share offset 20+14 by 30+4, that is (34,34), and
                              // the Grzyb_Bagna shot; only the resource prefix differs.
                              Drzewo2.BoltEnabled=true;
                              Drzewo2.OfsetPocisku=new Vector2(20+14,30+4);
                              Drzewo2.WygladPocisku=ENGWygladPocisku.Grzyb_Bagna;
                              Drzewo2.RodzajExplozji=EExplosionType.Miner_Fire;
                              Drzewo2.FireSound=ESoundType.dzwiek_kolce;  
                              Drzewo2.FireSound=ESoundType.mushroom_shoot;       
                              break;
              case "Drzewo 3":Ob=LoadNGPureCreature("Swamp_Animations.mushya_",_Element);
                              NGPureCreature Drzewo3=(NGPureCreature)Ob;
                              Drzewo3.BoltEnabled=true;
                              Drzewo3.OfsetPocisku=new Vector2(20+14,30+4);
                              Drzewo3.WygladPocisku=ENGWygladPocisku.Grzyb_Bagna;
                              Drzewo3.RodzajExplozji=EExplosionType.Miner_Fire;
                              Drzewo3.FireSound=ESoundType.dzwiek_kolce;  
                              Drzewo3.FireSound=ESoundType.mushroom_shoot;       
                              break;            
              case "Drzewo 4":Ob=LoadNGPureCreature("Swamp_Animations.mushyb_",_Element);
                              NGPureCreature Drzewo4=(NGPureCreature)Ob;
                              Drzewo4.BoltEnabled=true;
                              Drzewo4.OfsetPocisku=new Vector2(20+14,30+4);
                              Drzewo4.WygladPocisku=ENGWygladPocisku.Grzyb_Bagna;
                              Drzewo4.RodzajExplozji=EExplosionType.Miner_Fire;
                              Drzewo4.FireSound=ESoundType.dzwiek_kolce;  
                              Drzewo4.FireSound=ESoundType.mushroom_shoot;       
                              break; 
              case "Drzewo 5":Ob=LoadNGPureCreature("Swamp_Animations.treen_",_Element);
                              NGPureCreature Drzewo5=(NGPureCreature)Ob;
                              Drzewo5.BoltEnabled=true;
                              // Offset (34,14), with the Trechnid shot look and trechnid_shoot_1
                              // as the sound that remains.
                              Drzewo5.OfsetPocisku=new Vector2(20+14,10+4);
                              Drzewo5.WygladPocisku=ENGWygladPocisku.Trechnid;
                              Drzewo5.RodzajExplozji=EExplosionType.Miner_Fire;
                              Drzewo5.FireSound=ESoundType.dzwiek_kolce;  
                              Drzewo5.FireSound=ESoundType.trechnid_shoot_1;       
                              break;  
              // "Kuksu" uses LoadNGGhostCreature and an NGGhostCreature cast, and it sets no
              // BoltEnabled, unlike the NGPureCreature cases.
              case "Kuksu":Ob=LoadNGGhostCreature("Swamp_Animations.mofly_",_Element);
                               NGGhostCreature Kuks1Mon=(NGGhostCreature)Ob;
                               // Offset 20+14 by -1, that is (34,-1), so the shot starts one unit
                               // above the creature's origin on Y.
                               Kuks1Mon.OfsetPocisku=new Vector2(20+14,-1);
                               Kuks1Mon.WygladPocisku=ENGWygladPocisku.Mucky_Zielony;
                               Kuks1Mon.RodzajExplozji=EExplosionType.Miner_Fire;
                               Kuks1Mon.FireSound=ESoundType.kuksu_shoot;
                              break;
           
            }
            // Same final step as the other builders: the marker is replaced only when
            // AdSetMarkMode() allows it, and the grid always shows the marker.
            if(Ob!=null)
             {
                 if(AdSetMarkMode()) 
                   EditorControl.MarkerObiect=Ob; 
                 CurrentEditor.ObiectGrid.SelectedObject=EditorControl.MarkerObiect;
             }
        }
        /// <summary>
        /// Fills the "gp" creature page. The display text is the resource's base name, for example
        /// "minera" for "Cavern_Animations.minera_run".
        /// </summary>
        private void JeLoad_gp_n()
        {
            ClearList(JeList); 
                // Most entries use the "_stand" resource; "minera" and "nosepc" use "_run".
                AddListViewItem(JeList,"crystalia_blue","Cavern_Animations.crystalia_blue_stand"); 
                AddListViewItem(JeList,"crystalia","Cavern_Animations.crystalia_stand"); 
                AddListViewItem(JeList,"crystalia_green","Cavern_Animations.crystalia_green_stand"); 
                AddListViewItem(JeList,"miner_crystal","Cavern_Animations.miner_crystal_stand"); 
                AddListViewItem(JeList,"minera_crystal","Cavern_Animations.minera_crystal_stand"); 
                AddListViewItem(JeList,"minerb_crystal","Cavern_Animations.minerb_crystal_stand"); 
                AddListViewItem(JeList,"miner","Cavern_Animations.miner_stand"); 
                AddListViewItem(JeList,"minera","Cavern_Animations.minera_run"); 
                AddListViewItem(JeList,"minerb","Cavern_Animations.minerb_stand"); 
                AddListViewItem(JeList,"minerc","Cavern_Animations.minerc_stand"); 
                AddListViewItem(JeList,"nosep","Cavern_Animations.nosep_stand"); 
                AddListViewItem(JeList,"nosepa","Cavern_Animations.nosepa_stand"); 
                AddListViewItem(JeList,"nosepb","Cavern_Animations.nosepb_stand"); 
                AddListViewItem(JeList,"nosepc","Cavern_Animations.nosepc_run");            
        }
    }
}
