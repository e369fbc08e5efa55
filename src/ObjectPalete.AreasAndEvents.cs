/*
 * Turns picks in the object palette's list views into new editor objects. The selected indices of
 * two combo boxes are joined into a short key. ElRefreshList uses that key to fill the element
 * list, and ElCreateObiect uses it to send a clicked item to the matching ElLoad overload. The
 * area list has a single fill and create pair. Each create method builds an IDrawAbleComponent
 * from the item text, makes it the shared EditorControl.MarkerObiect when AdSetMarkMode() agrees,
 * and then shows the marker in the current editor's property grid.
 */
#region Files
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
#endregion

namespace Cleaner
{
    public partial class ObjectPalete : Form
    {
        //<ELEMENT TILES>

        void ElLoad_c_i(string _Element)
        {
            // Stays null when the text matches no case, and the tail of the method then leaves the
            // marker and the property grid untouched.
            IDrawAbleComponent New_Create = null;
            // Each case label must equal the clicked list item text character for character,
            // because the text from ElList arrives unchanged; for example, the first 2x2 label has
            // two spaces before 2x2.
            switch (_Element)
            {
                // The side variants differ from the upright ones only in the resource path, and
                // both use the WychodzaceKolce type.
                case "Wychodzace kolce 1x1": New_Create = LoadControlObiect("Cemetery_Objects.thorn_appear", _Element, typeof(WychodzaceKolce)); break;
                case "Wychodzace kolce boczne 1x1": New_Create = LoadControlObiect("Cemetery_Objects.thorn_left_appear", _Element, typeof(WychodzaceKolce)); break;

                case "Wychodzace kolce  2x2": New_Create = LoadControlObiect("Cemetery_Objects.thorn_appear_2x2", _Element, typeof(WychodzaceKolce)); break;
                case "Wychodzace kolce boczne 2x2": New_Create = LoadControlObiect("Cemetery_Objects.thorn_left_appear_2x2", _Element, typeof(WychodzaceKolce)); break;
                
                  
                    // The braces give each of these cases its own scope. That is what lets all
                    // three declare a local named IC; without them the repeated declaration would
                    // not compile.
                    case "Kosc spadajaca 1":
                        {
                           New_Create = LoadNGControlObiect("Cemetery_Objects.bone_fall_1", _Element, typeof(NGIcicle));

                           // The direct cast throws if LoadNGControlObiect returns something other
                           // than an NGIcicle. That exception reaches the empty catch in
                           // ElList_SelectedIndexChanged_1, so the marker code below never runs.
                           NGIcicle IC = ( NGIcicle ) New_Create;
                           // Sound and explosion are set on the new object before it can become
                           // the marker, so the property grid shows these values at once.
                           IC.IcicleSound = ESoundType.Kamien_Spadajacy;

                           IC.Explosion = EExplosionType.Kamien_Spadajacy_Explosion;

                    } break;
                    // Differs from the case above only in the resource path; the sound and
                    // explosion settings are the same.
                    case "Kosc spadajaca 2":
                    {
                    
                        New_Create = LoadNGControlObiect("Cemetery_Objects.bone_fall_2", _Element, typeof(NGIcicle));

                        NGIcicle IC = ( NGIcicle ) New_Create;
                        IC.IcicleSound = ESoundType.Kamien_Spadajacy;

                        IC.Explosion = EExplosionType.Kamien_Spadajacy_Explosion;
                    }break;
                    case "Kosc spadajaca 3":
                    {
                    
                        New_Create = LoadNGControlObiect("Cemetery_Objects.bone_fall_3", _Element, typeof(NGIcicle));

                        NGIcicle IC = ( NGIcicle ) New_Create;
                        IC.IcicleSound = ESoundType.Kamien_Spadajacy;

                        IC.Explosion = EExplosionType.Kamien_Spadajacy_Explosion;
                    }break;

                  // These go through LoadAdditive, which takes no component type, unlike the
                  // LoadControlObiect cases.
                  case "Pocisk_1": New_Create = LoadAdditive("Cemetery_Objects.bullet_1", _Element); break;
                case "Pocisk_2": New_Create = LoadAdditive("Cemetery_Objects.bullet_1", _Element); break;
                case "Pocisk_3": New_Create = LoadAdditive("Cemetery_Objects.spectre_bolt_1", _Element); break;

                  

                  
                case "Mala Toksyna": New_Create = LoadControlObiect("Forest_Objects.toxin_small", _Element, typeof(ToxinSmall)); break;
                case "Zloty klucz": New_Create = LoadControlObiect("Cemetery_Objects.key_1", _Element, typeof(GameKey)); break;
                case "Krzysztalek": New_Create = LoadControlObiect("Forest_Objects.gems", _Element, typeof(Gem)); break;
                case "Toxyna": New_Create = LoadControlObiect("Cemetery_Objects.toxin", _Element, typeof(Toxin)); break;
                case "Check Point": New_Create = LoadControlObiect("Cemetery_Objects.checkpoint", _Element, typeof(CheckPoint)); break;

                case "Drzwi": New_Create = LoadControlObiect("Cemetery_Objects.door_1", _Element, typeof(Door)); break;

                case "Portal": New_Create = LoadControlObiect("Cemetery_Objects.portal_anim", _Element, typeof(Teleport)); break;
                case "Koniec Levelu": New_Create = LoadControlObiect("Cemetery_Objects.exit", _Element, typeof(EndLevel)); break;


                // totemy

                case "Totem Swiatow": New_Create = LoadControlObiectTotem("Forest_Objects.totem_worlds", _Element, false, true); break;
                // LoadControlObiectTotem takes two flags after the element name. Of the three
                // totems, only this one passes true as the first flag, and only Totem Swiatow
                // passes true as the second.
                case "Totem Smierci": New_Create = LoadControlObiectTotem("Forest_Objects.totem_2", _Element, true, false); break;
                case "Totem Zycia": New_Create = LoadControlObiectTotem("Forest_Objects.totem_1", _Element, false, false); break;
                //drabiny
                case "Drabina drewno 1": New_Create = LoadTile("Cemetery_Objects.ladder_1", _Element, ECollisionType.Wall); break;
                // The ladders are plain tiles built by LoadTile with ECollisionType.Wall, not
                // control objects with a type of their own.
                case "Drabina drewno 2": New_Create = LoadTile("Cemetery_Objects.ladder_2", _Element, ECollisionType.Wall); break;
                case "Drabina drewno 3": New_Create = LoadTile("Cemetery_Objects.ladder_3", _Element, ECollisionType.Wall); break;

                case "Kula odbijajaca": New_Create = LoadControlObiect("Cemetery_Objects.trampoline_1", _Element, typeof(GameJumper)); break;
            }

            if (New_Create != null)
            {
                // When AdSetMarkMode() returns false, the new object is dropped and the previous
                // marker stays in place.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = New_Create;
                }

                // The grid is pointed at the marker, not at New_Create. Outside mark mode it
                // therefore keeps showing the old marker, or null if none was ever set.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        
        //</ELEMENT TILES>

        //<ELEMENT SPRITES>

        void ElLoad_wd_p()
        {
            // Only empties ElList; this overload adds no items.
            ClearList(ElList);
        }

        void ElLoad_wd_p(string _Element)
        {

            IDrawAbleComponent New_Create = null;
            switch (_Element)
            {
            }

            if (New_Create != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = New_Create;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }



        void ElLoad_wd_e()
        {
            ClearList(ElList);
        }
        void ElLoad_wd_e(string _Element)
        {
            IDrawAbleComponent New_Create = null;
            switch (_Element)
            {
            }

            if (New_Create != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = New_Create;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        void ElLoad_wd_i()
        {
            ClearList(ElList);
        }

        void ElLoad_wd_i(string _Element)
        {
            IDrawAbleComponent New_Create = null;
            switch (_Element)
            {
            }

            if (New_Create != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = New_Create;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }
        
        //</ELEMENT SPRITES>

        public void ElRefreshList()
        {
            // Adding an int to a string concatenates, so the key is the ElCombo index followed by
            // the ElCombo_d index. For example, ElCombo at 6 and ElCombo_d at 2 give "62" and call
            // ElLoad_c_i(). A cleared combo (-1) gives keys such as "-10", and an ElCombo index of
            // 10 or more gives three characters; neither matches a case, so the list stays as it
            // was.
            switch (ElCombo.SelectedIndex + ElCombo_d.SelectedIndex.ToString())
            {
                
                // The first digit picks the ElLoad family and the second picks the _p, _e or _i
                // variant; ElCreateObiect repeats the same table for the string overloads.
                case "00": ElLoad_cl_p(); break;
                case "01": ElLoad_cl_e(); break;
                case "02": ElLoad_cl_i(); break;

                case "10": ElLoad_zl_p(); break;
                case "11": ElLoad_zl_e(); break;
                case "12": ElLoad_zl_i(); break;

                case "20": ElLoad_lt_p(); break;
                case "21": ElLoad_lt_e(); break;
                case "22": ElLoad_lt_i(); break;

                case "30": ElLoad_st_p(); break;
                case "31": ElLoad_st_e(); break;
                case "32": ElLoad_st_i(); break;

                case "40": ElLoad_b_p(); break;
                case "41": ElLoad_b_e(); break;
                case "42": ElLoad_b_i(); break;

                case "50": ElLoad_gp_p(); break;
                case "51": ElLoad_gp_e(); break;
                case "52": ElLoad_gp_i(); break;

                case "60": ElLoad_c_p(); break;
                case "61": ElLoad_c_e(); break;
                case "62": ElLoad_c_i(); break;

                case "70": ElLoad_wd_p(); break;
                case "71": ElLoad_wd_e(); break;
                case "72": ElLoad_wd_i(); break;
            }
        }

        public void ElCreateObiect(string _Element)
        {
            // Builds the same key as ElRefreshList, so the clicked text reaches the string
            // overload of the method that filled the list on screen.
            switch (ElCombo.SelectedIndex + ElCombo_d.SelectedIndex.ToString())
            {
                case "00": ElLoad_cl_p(_Element); break;
                case "01": ElLoad_cl_e(_Element); break;
                case "02": ElLoad_cl_i(_Element); break;

                case "10": ElLoad_zl_p(_Element); break;
                case "11": ElLoad_zl_e(_Element); break;
                case "12": ElLoad_zl_i(_Element); break;

                case "20": ElLoad_lt_p(_Element); break;
                case "21": ElLoad_lt_e(_Element); break;
                case "22": ElLoad_lt_i(_Element); break;

                case "30": ElLoad_st_p(_Element); break;
                case "31": ElLoad_st_e(_Element); break;
                case "32": ElLoad_st_i(_Element); break;

                case "40": ElLoad_b_p(_Element); break;
                case "41": ElLoad_b_e(_Element); break;
                case "42": ElLoad_b_i(_Element); break;

                case "50": ElLoad_gp_p(_Element); break;
                case "51": ElLoad_gp_e(_Element); break;
                case "52": ElLoad_gp_i(_Element); break;

                case "60": ElLoad_c_p(_Element); break;
                case "61": ElLoad_c_e(_Element); break;
                case "62": ElLoad_c_i(_Element); break;

                case "70": ElLoad_wd_p(_Element); break;
                case "71": ElLoad_wd_e(_Element); break;
                case "72": ElLoad_wd_i(_Element); break;
            }
        }


        /// <summary>
        /// Either combo changing rebuilds the list, because the key depends on both indices.
        /// </summary>
        private void ElCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ElRefreshList();
        }
        private void ElCombo_d_SelectedIndexChanged(object sender, EventArgs e)
        {
            ElRefreshList();
        }
        /// <summary>
        /// Uses only the first selected item. Any exception from the create path is caught and
        /// discarded here, leaving whatever state that path had reached before the throw.
        /// </summary>
        private void ElList_SelectedIndexChanged_1(object sender, MouseEventArgs e)
        {
            try
            {
                // Guards the [0] access for a click that leaves nothing selected.
                if (ElList.SelectedItems.Count > 0)
                {
                    ElCreateObiect(ElList.SelectedItems[0].Text);
                }
            }
            catch { }

        }


        /// <summary>
        /// All nine area entries share the Effects.pixel image. Their texts must match the case
        /// labels in PoLoad_cl_n(string), or the click creates nothing.
        /// </summary>
        void PoLoad_cl_n()
        {
            ClearList(PoList);
            AddListViewItem(PoList, "Zmiana Muzyki_AutoDie levelu", "Effects.pixel");
            AddListViewItem(PoList, "Blokada Zmiany Swiatow", "Effects.pixel");
            AddListViewItem(PoList, "Strefa Switch", "Effects.pixel");
            AddListViewItem(PoList, "Strefa wybijajaca ( gaz )", "Effects.pixel");
            AddListViewItem(PoList, "Strefa Teleportujaca", "Effects.pixel");
            AddListViewItem(PoList, "Strefa Dzwieku", "Effects.pixel");
            AddListViewItem(PoList, "NG Switch", "Effects.pixel");
            AddListViewItem(PoList, "NG DieArea", "Effects.pixel");
            AddListViewItem(PoList, "Sekret", "Effects.pixel");

        }

        void PoLoad_cl_n(string _Element)
        {

            IDrawAbleComponent New_Create = null;
            switch (_Element)
            {
                // Six of the area types are built by LoadControlObiect with a type argument.
                case "Strefa Dzwieku": New_Create = LoadControlObiect("Effects.pixel", _Element, typeof(SoundArea)); break;
                case "Sekret": New_Create = LoadControlObiect("Effects.pixel", _Element, typeof(SecretArea)); break;
                case "Strefa Teleportujaca": New_Create = LoadControlObiect("Effects.pixel", _Element, typeof(PortalArea)); break;
                case "Zmiana Muzyki_AutoDie levelu": New_Create = LoadControlObiect("Effects.pixel", _Element, typeof(ControlArea)); break;
                case "Blokada Zmiany Swiatow": New_Create = LoadControlObiect("Effects.pixel", _Element, typeof(BlockChangeArea)); break;
                case "Strefa wybijajaca ( gaz )": New_Create = LoadControlObiect("Effects.pixel", _Element, typeof(GassArea)); break;
                // The two switch areas and NGDieArea are constructed directly rather than through
                // LoadControlObiect, passing GameServices.StaticMemory and the position from
                // GetPosition().
                case "Strefa Switch": New_Create = new SwitchArea("Effects.pixel", GameServices.StaticMemory, _Element, GetPosition()); break;
                case "NG Switch": New_Create = new NGSwitchArea("Effects.pixel", GameServices.StaticMemory, _Element, GetPosition()); break;

                case "NG DieArea": New_Create = new NGDieArea("Effects.pixel", GameServices.StaticMemory, _Element, GetPosition()); break;
            }

            // Same marker handling as the element overloads: the marker is replaced only in mark
            // mode, and the grid always shows the current marker.
            if (New_Create != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = New_Create;
                }

                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        public void PoRefreshList()
        {
            // The area list has one category, so each refresh empties it and adds the same nine
            // entries again.
            PoLoad_cl_n();
        }

        /// <summary>
        /// Works like the element-list handler but calls PoLoad_cl_n directly, because the area
        /// list has no combo-based key.
        /// </summary>
        private void PoList_SelectedIndexChanged_1(object sender, MouseEventArgs e)
        {
            try
            {
                if (PoList.SelectedItems.Count > 0)
                {
                    // The empty catch below also swallows any failure from the direct constructors
                    // in PoLoad_cl_n.
                    PoLoad_cl_n(PoList.SelectedItems[0].Text);
                }
            }
            catch { }

        }
        private void ObjectPalete_LocationChanged(object sender, EventArgs e)
        {

        }

        private void TeList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ObjectPalete_Move(object sender, EventArgs e)
        {
            // Left and Top are the form's screen coordinates, so the title shows the palette's
            // position each time it moves.
            this.Text = "Paleta Obiektów: ["+this.Left+","+this.Top+"]";
        }

        private void cosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A piece is added only when the layer state is selected, a marker exists and the
                // editor is in marker mode; in any other state the click does nothing.
                if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null
                    && CurrentEditor.MyAction == EEdtorAction.MarkerMode)
                {
                    CurrentEditor.AddItemToList("Trawa Gurna");
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the same guard as the handler above; only the piece name passed on differs.
        /// </summary>
        private void nicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null
                    && CurrentEditor.MyAction == EEdtorAction.MarkerMode)
                {
                    CurrentEditor.AddItemToList("Trawa Dolna");
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds its piece under the same layer-selected, marker-present, marker-mode guard as the
        /// handlers above.
        /// </summary>
        private void dodatekLewyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null
                    && CurrentEditor.MyAction == EEdtorAction.MarkerMode)
                {
                    CurrentEditor.AddItemToList("Dodatek Lewy");
                }
            }
            catch { }
        }

        private void dodatekPrawyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null
                    && CurrentEditor.MyAction == EEdtorAction.MarkerMode)
                {
                    CurrentEditor.AddItemToList("Dodatek Prawy");
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds its piece under the same guard; outside that state the click is ignored.
        /// </summary>
        private void dodatekDolnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null
                    && CurrentEditor.MyAction == EEdtorAction.MarkerMode)
                {
                    CurrentEditor.AddItemToList("Dodatek Dolny");
                }
            }
            catch { }
        }

        /// <summary>
        /// Same guard and call pattern as the handlers above, with its own piece name.
        /// </summary>
        private void koncowkaLewaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null
                    && CurrentEditor.MyAction == EEdtorAction.MarkerMode)
                {
                    CurrentEditor.AddItemToList("Koncowka Lewa");
                }
            }
            catch { }
        }

        private void koncowkaPrawaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditorControl.SelectedType == ESceneState.LayerSelected && EditorControl.MarkerObiect != null
                    && CurrentEditor.MyAction == EEdtorAction.MarkerMode)
                {
                    // Unlike the other piece handlers, this one calls AddItemToListR instead of
                    // AddItemToList.
                    CurrentEditor.AddItemToListR("Koncowka Prawa");
                }
            }
            catch { }
        }

        private void ObjectPalete_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container only during explicit disposal (disposing true) and
        /// only when it exists, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
