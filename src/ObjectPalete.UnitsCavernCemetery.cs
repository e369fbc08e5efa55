/*
 * Fills the palette's creature and effect lists and builds creature objects for the editor.
 * Picking a category in JeCombo refills JeList. Clicking a JeList item builds a configured
 * creature for that category and hands it to the editor. JeCombo's selected index is the shared
 * key: JeRefreshList and JeCreateObiect both switch on it to reach a matching pair of JeLoad_*_n
 * overloads. The parameterless overload of each pair fills the list, and the string overload
 * builds an element from an item's text. A built element becomes EditorControl.MarkerObiect only
 * when AdSetMarkMode() returns true, and CurrentEditor's property grid is then pointed at that
 * marker.
 */
using System;


using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
	public partial class ObjectPalete :Form
    {
        /// <summary>
        /// Builds the creature for JeCombo index 5, reached through JeCreateObiect. Each case loads
        /// an NGPureCreature from a Cavern_Animations name prefix and sets its projectile and sound
        /// fields. Text that matches no case leaves NewElement null, so the editor is not touched.
        /// </summary>
        private void JeLoad_gp_n(string _Element)
        {
            // Stays null unless a case below assigns it; the null check after the switch is what
            // turns an unknown name into a no-op.
            IDrawAbleComponent NewElement = null;
            switch (_Element)
            {
                case "crystalia_blue":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.crystalia_blue_", _Element);
                        // The cast assumes LoadNGPureCreature returned an NGPureCreature. Any
                        // other runtime type throws InvalidCastException here, and a null result
                        // fails on the next property set. When the call comes from the JeList
                        // mouse handler, its catch block absorbs either exception.
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        // Every NGPureCreature case in this file sets BoltEnabled to true; the
                        // NGGhostCreature cases further down do not set it at all.
                        NGE.BoltEnabled = true;
                        // The three crystalia variants share this offset of (40, 4) and the
                        // Crystalia fire sound. They differ only in animation prefix,
                        // WygladPocisku and RodzajExplozji.
                        NGE.OfsetPocisku = new Vector2(40f, 4f);
                        NGE.WygladPocisku = ENGWygladPocisku.Crystalia_Blue;
                        NGE.RodzajExplozji = EExplosionType.Crystalia_Blue_Fire;
                        NGE.FireSound = ESoundType.Crystalia;
                        break;
                    }
                case "crystalia":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.crystalia_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(40f, 4f);
                        NGE.WygladPocisku = ENGWygladPocisku.Crystalia;
                        NGE.RodzajExplozji = EExplosionType.Crystalia_Fire;
                        NGE.FireSound = ESoundType.Crystalia;
                        break;
                    }
                case "crystalia_green":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.crystalia_green_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(40f, 4f);
                        NGE.WygladPocisku = ENGWygladPocisku.Crystalia_Green;
                        NGE.RodzajExplozji = EExplosionType.Crystalia_Green_Fire;
                        NGE.FireSound = ESoundType.Crystalia;
                        break;
                    }
                case "miner_crystal":
                    {
                        // The crystal miner variants share offset (42, 30) and the ZimaMagWystrzal
                        // sound. Both miner_crystal and minera_crystal use
                        // EExplosionType.MinerA_Crystal_Fire, while minerb_crystal uses
                        // MinerB_Crystal_Fire. A change to MinerA_Crystal_Fire therefore affects
                        // two entries.
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.miner_crystal_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(42f, 30f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner_Crystal;
                        NGE.RodzajExplozji = EExplosionType.MinerA_Crystal_Fire;
                        NGE.FireSound = ESoundType.ZimaMagWystrzal;
                        break;
                    }
                case "minera_crystal":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.minera_crystal_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(42f, 30f);
                        NGE.WygladPocisku = ENGWygladPocisku.MinerA_Crystal;
                        NGE.RodzajExplozji = EExplosionType.MinerA_Crystal_Fire;
                        NGE.FireSound = ESoundType.ZimaMagWystrzal;
                        break;
                    }
                case "minerb_crystal":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.minerb_crystal_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(42f, 30f);
                        NGE.WygladPocisku = ENGWygladPocisku.MinerB_Crystal;
                        NGE.RodzajExplozji = EExplosionType.MinerB_Crystal_Fire;
                        NGE.FireSound = ESoundType.ZimaMagWystrzal;
                        break;
                    }
                case "miner":
                    {
                        // The four plain miner entries (miner, minera, minerb, minerc) are
                        // identical apart from the prefix. Each uses offset (37, 28),
                        // WygladPocisku.Miner, Miner_Fire and the Miner sound. Changing one
                        // without the others makes the variants diverge.
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.miner_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(37f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
                case "minera":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.minera_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(37f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
                case "minerb":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.minerb_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(37f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
                case "minerc":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.minerc_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(37f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
                case "nosep":
                    {
                        // The nosep variants likewise differ only in prefix. They share offset
                        // (40, 28), WygladPocisku.Nosep and Nosep_Fire, and they reuse the Miner
                        // fire sound rather than a sound of their own.
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.nosep_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(40f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Nosep;
                        NGE.RodzajExplozji = EExplosionType.Nosep_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
                case "nosepa":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.nosepa_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(40f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Nosep;
                        NGE.RodzajExplozji = EExplosionType.Nosep_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
                case "nosepb":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.nosepb_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(40f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Nosep;
                        NGE.RodzajExplozji = EExplosionType.Nosep_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
                case "nosepc":
                    {
                        NewElement = LoadNGPureCreature(@"Cavern_Animations.nosepc_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(40f, 28f);
                        NGE.WygladPocisku = ENGWygladPocisku.Nosep;
                        NGE.RodzajExplozji = EExplosionType.Nosep_Fire;
                        NGE.FireSound = ESoundType.Miner;
                        break;
                    }
            }
            // Only a successful build goes on to update the editor, so an unmatched name leaves
            // both the marker and the grid as they were.
            if (NewElement != null)
            {
                // AdSetMarkMode() decides whether the new element replaces
                // EditorControl.MarkerObiect. When it returns false, NewElement is dropped at the
                // end of the method.
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = NewElement;
                   
                }
                // This runs even when AdSetMarkMode() returned false. In that case the grid shows
                // whatever marker was already set, which may be an older object or null, not the
                // element just built.
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Fills JeList for JeCombo index 6. Each first argument here is the same string as a case
        /// label in JeLoad_c_n(string), which receives the clicked item's text. Adding an entry
        /// here without a matching case yields an item that builds nothing.
        /// </summary>
        private void JeLoad_c_n()
        {
            // Clearing first stops the previously selected category's items from staying mixed in
            // with these.
            ClearList(JeList);
            AddListViewItem(JeList, "cadaver", @"Cemetery_Animations.cadaver_stand");
            // Label and asset differ here: "cadaver_1" previews skem_stand, and the build method
            // loads the skem_ prefix for it, not cadaver_.
            AddListViewItem(JeList, "cadaver_1", @"Cemetery_Animations.skem_stand");
            AddListViewItem(JeList, "oozey", @"Cemetery_Animations.oozey_stand");
            AddListViewItem(JeList, "oozeya", @"Cemetery_Animations.oozeya_stand");
            AddListViewItem(JeList, "oozeyb", @"Cemetery_Animations.oozeyb_stand");
            AddListViewItem(JeList, "oozeyc", @"Cemetery_Animations.oozeyc_stand");
            AddListViewItem(JeList, "spectre", @"Cemetery_Animations.spectre_stand");
            AddListViewItem(JeList, "spectrea", @"Cemetery_Animations.spectrea_stand");
            // "Duch 1" and "Duch 2" contain a space. The string switch compares exactly and is
            // case-sensitive, so these labels must stay identical to the case labels.
            AddListViewItem(JeList, "Duch 1", @"Cemetery_Animations.ghost_stand");
            AddListViewItem(JeList, "Duch 2", @"Cemetery_Animations.boss_ghost_stand");
        }

        /// <summary>
        /// Builds the creature for JeCombo index 6. Eight names produce an NGPureCreature, and the
        /// two Duch names produce an NGGhostCreature through a separate loader. The same null check
        /// and marker hand-off as the index 5 builder finish the method.
        /// </summary>
        private void JeLoad_c_n(string _Element)
        {
            IDrawAbleComponent NewElement = null;
            switch (_Element)
            {
                case "cadaver":
                    {
                        // The loader receives the prefix ending in an underscore, and the list
                        // preview uses the same prefix plus "stand". For example,
                        // "Cemetery_Animations.cadaver_" here pairs with
                        // "Cemetery_Animations.cadaver_stand" in the list.
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.cadaver_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(25f, -20f);
                        NGE.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male;
                        // Every creature case in this method uses EExplosionType.Miner_Fire,
                        // whatever its WygladPocisku. The explosion therefore does not vary within
                        // this category.
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.mud_monster;
                        break;
                    }
                case "cadaver_1":
                    {
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.skem_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        // cadaver and cadaver_1 share the projectile look, explosion and
                        // mud_monster sound. Only their offsets differ: (25, -20) against (29, 7).
                        NGE.OfsetPocisku = new Vector2(29f, 7f);
                        NGE.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.mud_monster;
                        break;
                    }
                case "oozey":
                    {
                        // The four oozey variants are identical apart from prefix. Each uses
                        // offset (25, -7), WygladPocisku.Miner and the earth_monster sound.
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.oozey_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(25f, -7f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.earth_monster;
                        break;
                    }
                case "oozeya":
                    {
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.oozeya_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(25f, -7f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.earth_monster;
                        break;
                    }
                case "oozeyb":
                    {
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.oozeyb_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(25f, -7f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.earth_monster;
                        break;
                    }
                case "oozeyc":
                    {
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.oozeyc_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(25f, -7f);
                        NGE.WygladPocisku = ENGWygladPocisku.Miner;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.earth_monster;
                        break;
                    }
                case "spectre":
                    {
                        // spectre and spectrea share offset (45, 10) and the witch sound. They
                        // differ only in projectile look, using the _Wodne and _Ognisty variants
                        // of Dzialo_Podziemia_Male.
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.spectre_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(45f, 10f);
                        NGE.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.witch;
                        break;
                    }
                case "spectrea":
                    {
                        NewElement = LoadNGPureCreature(@"Cemetery_Animations.spectrea_", _Element);
                        NGPureCreature NGE = (NGPureCreature)NewElement;
                        NGE.BoltEnabled = true;
                        NGE.OfsetPocisku = new Vector2(45f, 10f);
                        NGE.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Ognisty;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        NGE.FireSound = ESoundType.witch;
                        break;
                    }
                case "Duch 1":
                    {
                        // Ghosts are loaded by LoadNGGhostCreature and cast to NGGhostCreature, so
                        // the cast must match that loader. Only OfsetPocisku, WygladPocisku and
                        // RodzajExplozji are set; BoltEnabled and FireSound keep whatever values
                        // the loader gave them.
                        NewElement = LoadNGGhostCreature(@"Cemetery_Animations.ghost_", _Element);
                        NGGhostCreature NGE = (NGGhostCreature)NewElement;
                        NGE.OfsetPocisku = new Vector2(32f, 5f);
                        NGE.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        break;
                    }
                case "Duch 2":
                    {
                        NewElement = LoadNGGhostCreature(@"Cemetery_Animations.boss_ghost_", _Element);
                        NGGhostCreature NGE = (NGGhostCreature)NewElement;
                        // The boss ghost differs from "Duch 1" only by prefix and by a larger
                        // offset, (62, 9) against (32, 5). Projectile look and explosion are
                        // shared.
                        NGE.OfsetPocisku = new Vector2(62f, 9f);
                        NGE.WygladPocisku = ENGWygladPocisku.Dzialo_Podziemia_Male_Wodne;
                        NGE.RodzajExplozji = EExplosionType.Miner_Fire;
                        break;
                    }
            }
            // Same hand-off as in the index 5 builder: mark mode gates the marker, and the grid is
            // then always pointed at the current marker.
            if (NewElement != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = NewElement;
                   
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Index 7 only clears the list and adds no items, so JeList is empty while this category
        /// is selected.
        /// </summary>
        private void JeLoad_wd_n()
        {
            ClearList(JeList);
        }

        /// <summary>
        /// The only case, "Domyslny", assigns nothing, so NewElement stays null for every input.
        /// The method returns without touching the editor, even when called directly through the
        /// public JeCreateObiect.
        /// </summary>
        private void JeLoad_wd_n(string _Element)
        {
            IDrawAbleComponent NewElement = null;
            switch (_Element)
            {
                case "Domyslny":
                    {
                       
                        break;
                    }
            }
            if (NewElement != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = NewElement;
                   
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Index 8 behaves like index 7: the list is cleared and left empty.
        /// </summary>
        private void JeLoad_g_n()
        {
            ClearList(JeList);
        }

        /// <summary>
        /// As with index 7, no input yields an element, so the hand-off below is never reached.
        /// </summary>
        private void JeLoad_g_n(string _Element)
        {
            IDrawAbleComponent NewElement = null;
            switch (_Element)
            {
                case "Domyslny":
                    {
                       
                        break;
                    }
            }
            if (NewElement != null)
            {
                if (AdSetMarkMode())
                {
                    EditorControl.MarkerObiect = NewElement;
                   
                }
                CurrentEditor.ObiectGrid.SelectedObject = EditorControl.MarkerObiect;
            }
        }

        /// <summary>
        /// Routes a clicked item's text to the builder for the current JeCombo category. The index
        /// is turned into a string and matched against "0" to "8". For example, SelectedIndex 6
        /// becomes "6" and calls JeLoad_c_n(_Element).
        /// </summary>
        public void JeCreateObiect(string _Element)
        {
            // With no selection SelectedIndex is -1, which becomes "-1" and falls to default. The
            // same happens for any index of 9 or more, so nothing is built.
            string ChooseType = JeCombo.SelectedIndex.ToString();
            switch (ChooseType)
            {
                case "0":
                    JeLoad_cl_n(_Element);
                    break;
                case "1":
                    JeLoad_zl_n(_Element);
                    break;
                case "2":
                    JeLoad_lt_n(_Element);
                    break;
                case "3":
                    JeLoad_st_n(_Element);
                    break;
                case "4":
                    JeLoad_b_n(_Element);
                    break;
                case "5":
                    JeLoad_gp_n(_Element);
                    break;
                case "6":
                    JeLoad_c_n(_Element);
                    break;
                case "7":
                    JeLoad_wd_n(_Element);
                    break;
                case "8":
                    JeLoad_g_n(_Element);
                    break;
                default:
                    return;
                   
            }
        }

        /// <summary>
        /// Maps the same indexes to the parameterless list loaders. This switch and the one in
        /// JeCreateObiect must send each index to the same category. Otherwise an item listed from
        /// one category would be built by another category's switch and match no case.
        /// </summary>
        public void JeRefreshList()
        {
            String ChooseType = JeCombo.SelectedIndex.ToString();
            switch (ChooseType)
            {
                case "0":
                    JeLoad_cl_n();
                    break;
                case "1":
                    JeLoad_zl_n();
                    break;
                case "2":
                    JeLoad_lt_n();
                    break;
                case "3":
                    JeLoad_st_n();
                    break;
                case "4":
                    JeLoad_b_n();
                    break;
                case "5":
                    JeLoad_gp_n();
                    break;
                case "6":
                    JeLoad_c_n();
                    break;
                case "7":
                    JeLoad_wd_n();
                    break;
                case "8":
                    JeLoad_g_n();
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// Changing the category only refills the list; no object is built until an item is
        /// clicked.
        /// </summary>
        private void JeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            JeRefreshList();
        }

        /// <summary>
        /// Takes MouseEventArgs, so it is attached to a mouse event rather than to a
        /// selection-change event. It builds from the first selected item only, and does nothing
        /// when no item is selected.
        /// </summary>
        private void JeList_SelectedIndexChanged_1(object sender, MouseEventArgs e)
        {
			// Any exception thrown while building, such as a failed cast or load, is absorbed
			// here. The click then simply leaves the marker and grid as they were.
			try
			{
                if (JeList.SelectedItems.Count > 0)
                    JeCreateObiect(JeList.SelectedItems[0].Text);
			}
			catch{}
        }

        /// <summary>
        /// Fills EfList with effect entries and their preview assets. Several labels share one
        /// asset, such as Particles.fire2, Effects.fog_01 or Effects.light_01. The label, not the
        /// asset, therefore tells the entries apart.
        /// </summary>
        private  void EfLoad_cl_n()
        {
            // Cleared first so that repeated calls do not append duplicates of every entry.
            ClearList(EfList);
			AddListViewItem(EfList, "Swiaczka", @"Particles.fire2");
			AddListViewItem(EfList, "Pochodnia Krysztal", @"Particles.fire2");
			AddListViewItem(EfList, "Pochodnia Zapalka", @"Particles.fire2");
			AddListViewItem(EfList, "Totem Martwy", @"Particles.rain");
			AddListViewItem(EfList, "Totem Zywy", @"Particles.rain");
            AddListViewItem(EfList, "Portal", @"Particles.wind4");
            AddListViewItem(EfList, "Podloga zabijajaca", @"Particles.wind6");
            AddListViewItem(EfList, "Podloga zabijajaca martwego", @"Particles.wind6");
            AddListViewItem(EfList, "Pajeczyna", @"Menu.web1");
            AddListViewItem(EfList, "Dym z krysztalowej pochodni", @"Effects.fog_01");
            AddListViewItem(EfList, "Iskry z krysztalowej pochodnii", @"Effects.fire_01");
            AddListViewItem(EfList, "Ogien z krysztalowej pochodnii", @"Particles.fire2");
            AddListViewItem(EfList, "Dym z zapalki", @"Effects.fog_01");
            AddListViewItem(EfList, "Ogien z zapalki", @"Particles.fire2");
            AddListViewItem(EfList, "Ozdoba mrocznego totemu", @"Particles.rain");
            AddListViewItem(EfList, "OzdobA kamiennego totemu", @"Particles.rain");
            AddListViewItem(EfList, "Toksyczny dym", @"Effects.fog_01");
            AddListViewItem(EfList, "Ozdoba aktywowanego checkpointa", @"Particles.rain");
            AddListViewItem(EfList, "Spadajacy zwykly lisc", @"Effects.l_07");
            AddListViewItem(EfList, "Spadajacy lisc klonu", @"Effects.l_01");
            AddListViewItem(EfList, "Ozdoba trampoliny (magiczny pylek)", @"Effects.fire_01");
            AddListViewItem(EfList, "Ozdoba kwiatow (magiczny pylek)", @"Effects.fire_01");
            AddListViewItem(EfList, "Efekt na mrocznych kolcach", @"Particles.fire2");
            AddListViewItem(EfList, "Ozdoba portalu", @"Particles.wind4");
            AddListViewItem(EfList, "Banka unoszaca sie do gory", @"Particles.bubble1");
            AddListViewItem(EfList, "Kulki swiecace", @"Effects.light_01");
            AddListViewItem(EfList, "Kulki bunczita", @"Effects.light_01");
            AddListViewItem(EfList, "Kulki bunczita Light", @"Effects.light_01");
            AddListViewItem(EfList, "Efekt grzyb odbijajacy", @"Effects.light_01");
            // This entry is the only one whose preview comes from Mountain rather than Particles,
            // Effects or Menu.
            AddListViewItem(EfList, "Screen - Padajacy deszcz", @"Mountain.cloud02");
        }
        
    }
}
