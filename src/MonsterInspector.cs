/*
 * Editor window that groups the monsters of the level being edited and changes the death sound of
 * a whole group at once. Inicjalizuj rebuilds the groups in Potwory from the level's creature
 * lists. It then fills AdList with one row per group in the same order, so a row's index is also
 * its index in Potwory. Clicking a row fills CList with the sound choices and remembers that group
 * in Selected. Picking a sound then applies it to the group and redraws the rows. Blokuj is raised
 * while code changes CList, so its change handler ignores those changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class MonsterInspector : Form
    {
        public Editor editor;
        public bool Blokuj = false;
        List<GrupaPotworow> Potwory = new List<GrupaPotworow>();
        GrupaPotworow Selected = null;

        /// <summary>
        /// Leaves the list empty and editor null; rows appear only after Refresh calls Inicjalizuj.
        /// </summary>
        public MonsterInspector()
        {
            InitializeComponent();
        }

        public MonsterInspector(Editor _ed)
        {
            InitializeComponent();
            this.editor = _ed;
            Inicjalizuj();
        }

        public void Inicjalizuj()
        {
            // Clears the remembered group, so a combo change cannot apply a sound until a row is
            // clicked again.
            this.Selected = null;
            Blokuj = true;
            CList.Text = "";
            CList.Items.Clear();
            Blokuj = false;

            ClearList(this.AdList);

            GetAllMonsterList();
            FillListViev(this.AdList);

        }

        /// <summary>
        /// Reads creatures only while a level is being edited. For any other edited element or
        /// level type, Potwory stays empty. A creature that FindMonsterIndex matches joins the
        /// existing group; otherwise it starts a new one, and each creature is tagged with the
        /// world it came from.
        /// </summary>
        private void GetAllMonsterList()
        {
            Potwory.Clear();
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                if (EditorControl.EditedLevel.LevelType == ELevelType.OneWorld)
                {
                    List<ICreature> list = EditorControl.EditedLevel.MyObiects.Creatures;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (this.IsMonster(list[i]))
                        {
                            int index = GrupaPotworow.FindMonsterIndex(Potwory, list[i]);
                            if (index == -1)
                            {
                                CreateMOnster(list[i], ECurrentWorld.NormalWorld);
                            }
                            else
                            {
                                Potwory[index].Add(list[i], ECurrentWorld.NormalWorld);
                            }

                        }
                    }
                }
                else if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                {
                    //normal
                    List<ICreature> list = EditorControl.EditedLevel.LevelWorlds[(int)ECurrentWorld.NormalWorld].Creatures;
                    // In a two-world level the normal world is read first and then the demon
                    // world, so one group can count creatures from both.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (this.IsMonster(list[i]))
                        {
                            int index = GrupaPotworow.FindMonsterIndex(Potwory, list[i]);
                            if (index == -1)
                            {
                                CreateMOnster(list[i], ECurrentWorld.NormalWorld);
                            }
                            else
                            {
                                Potwory[index].Add(list[i], ECurrentWorld.NormalWorld);
                            }
                        }
                    }

                    //demon
                    list = EditorControl.EditedLevel.LevelWorlds[(int)ECurrentWorld.DemonWorld].Creatures;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (this.IsMonster(list[i]))
                        {
                            int index = GrupaPotworow.FindMonsterIndex(Potwory, list[i]);
                            if (index == -1)
                            {
                                CreateMOnster(list[i], ECurrentWorld.DemonWorld);
                            }
                            else
                            {
                                Potwory[index].Add(list[i], ECurrentWorld.DemonWorld);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Compares exact types, so subclasses of either type are not counted as monsters.
        /// </summary>
        public bool IsMonster(ICreature _c)
        {
            if (_c.GetType() == typeof(PureCreature))
                return true;
            if (_c.GetType() == typeof(NGPureCreature))
                return true;
            return false;

        }

        private void CreateMOnster(ICreature _c, ECurrentWorld _typ)
        {
            GrupaPotworow gp = new GrupaPotworow(_c, _typ);
            this.Potwory.Add(gp);
        }


        public void FillListViev(ListView _List)
        {
            for (int i = 0; i < Potwory.Count; i++)
            {
                GrupaPotworow gp = Potwory[i];
                AddListViewItem(_List, gp.MonsterName, gp.Ilos, GrupaPotworow.SoundToString(gp.TypDzwieku), gp.DemonWorld,gp.NormalWorld,gp.TextureKey);
            }
        }

        /// <summary>
        /// The parameters take the demon count before the normal count, but the Normal column comes
        /// before Demon; FillListViev passes the group's values in parameter order. The image is
        /// the texture's first frame, (0, 0, FrameWidth, FrameHeight), stored under the group's
        /// name. The row then uses that name as its image key.
        /// </summary>
        public void AddListViewItem(ListView _List, string _Nazwa, int _Ilosc, string _TypDzwieku, int _Demon, int _Normal,string _Texture)
        {
            GameTexture tex = GameServices.StaticMemory.Load<GameTexture>(_Texture);
            MyImages.Images.Add(_Nazwa, FGLTextureSystem.TextureToBitmap(tex.Texture, new Microsoft.Xna.Framework.Rectangle(0, 0, tex.FrameWidth, tex.FrameHeight)));

            string[] info = new string[] { _Nazwa, _Ilosc.ToString(), _TypDzwieku, _Normal.ToString(), _Demon.ToString() };
            ListViewItem item = new ListViewItem(info, _Nazwa);
            _List.Items.Add(item);

        }

        public void ClearList(ListView _List)
        {
            // ListView.Clear removes the columns as well as the rows, so the five columns are
            // added again each time. The image list is emptied too, so images do not pile up
            // across refreshes.
            _List.Clear();
            _List.View = View.Details;
            _List.Columns.Add("Nazwa");
            _List.Columns[0].Width = 170;
            _List.Columns.Add("Ilosc");
            _List.Columns[1].Width = 50;
            _List.Columns.Add("TypDzwieku");
            _List.Columns[2].Width = 170;
            _List.Columns.Add("Normal");
            _List.Columns[3].Width = 50;
            _List.Columns.Add("Demon");
            _List.Columns[4].Width = 50;
            _List.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            MyImages.Images.Clear();

        }

        private void AdList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Blokuj) return;
            if (Selected == null) return;

            // Applies the sound to the whole selected group, then redraws the rows from the
            // current groups without rereading the level.
            Selected.SetSounds(GrupaPotworow.StringToSound(CList.Text));

            ClearList(this.AdList);
            FillListViev(this.AdList);
        }

        private void AdList_MouseUp(object sender, MouseEventArgs e)
        {
            if (AdList.SelectedItems.Count > 0)
            {
                // The focused row's index is used as the index into Potwory, which relies on the
                // rows being added in group order.
                int index = AdList.FocusedItem.Index;

                if (index >= 0 && index < Potwory.Count)
                {
                    GrupaPotworow item = Potwory[index];
                    Blokuj = true;
                    // The combo is refilled and set to the group's current sound under Blokuj, so
                    // showing that sound does not apply it back to the group.
                    GrupaPotworow.FillComboBox(CList);
                    CList.Text = GrupaPotworow.SoundToString(item.TypDzwieku);
                    Blokuj = false;

                    Selected = item;
                }
            }
            else
            {
                // A click that leaves no row selected clears the remembered group, so a later
                // combo change is ignored.
                this.Selected = null;
                Blokuj = true;
                CList.Text = "";
                CList.Items.Clear();
                Blokuj = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Rereads the level and drops the current selection.
            Inicjalizuj();
        }

        
    }
}
