/*
 * Editor event handlers for the object-palette tabs, the background-layer check, listing switches,
 * and opening the separate tool windows. ObPanels is an owner-drawn tab control whose headers are
 * coloured by their text. Its pages each hold an ObjectPalete as their first child, and SetPalete
 * retargets them by index. The level handlers read EditorControl to find out whether a level or a
 * scene-object set is being edited, and they act on that one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;


namespace Cleaner
{
    public partial class Editor : Form
    {

        /// <summary>
        /// Walks each background quad tree, where the array index is the layer. Any object whose
        /// SceneLayer differs from the index of the tree holding it gets its SceneLayer set to that
        /// index and is then removed from the edited level or object set. The number removed is
        /// shown in BgObDel. Example: an object found in tree 3 with SceneLayer 5 gets SceneLayer
        /// 3, is removed, and adds 1 to the count.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            AdditiveQuadTree[] createlayer = null;
            if (EditorControl.EditedElement == EEditedElement.Level) createlayer = EditorControl.EditedLevel.MyObiects.BgQuadTree;
            if (EditorControl.EditedElement == EEditedElement.SceneObiects) createlayer = EditorControl.EditedObiects.BgQuadTree;



            int destroyedobs = 0;
            List<IAdditive> list = new List<IAdditive>();
            for (int a = 0; a < createlayer.Length; a++)
            {
                // The same list is reused for every tree and emptied before each call, so objects
                // from the previous tree are not counted again.
                list.Clear();
                createlayer[a].GetAllObjects(ref list);

                for (int b = 0; b < list.Count; b++)
                {
                    if (list[b].SceneLayer != a)
                    {
                        // SceneLayer is changed before RemoveObiect runs, so the removal sees the
                        // layer of the tree the object was found in.
                        list[b].SceneLayer = a;
                        // The cast to IObiect throws InvalidCastException for any IAdditive that
                        // does not also implement it.
                        if (EditorControl.EditedElement == EEditedElement.Level) EditorControl.EditedLevel.MyObiects.RemoveObiect((IObiect)list[b]);
                        if (EditorControl.EditedElement == EEditedElement.SceneObiects) EditorControl.EditedObiects.RemoveObiect((IObiect)list[b]);
                        destroyedobs++;

                    }

                }
            }

            this.BgObDel.Text = destroyedobs.ToString();


        }

        /// <summary>
        /// Owner-draw handler for the ObPanels tab headers. The selected tab is filled light grey.
        /// Other tabs are filled with a colour chosen by matching their exact text, and any
        /// unmatched text falls back to the system background and e.ForeColor text.
        /// </summary>
        private void ObPanels_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush normalBrush;

            TabPage myTabPage = ObPanels.TabPages[e.Index];
            Rectangle bounds = ObPanels.GetTabRect(e.Index);
            Rectangle FillBH;

            // This compares the whole state value, so a state that has other flags set besides
            // Selected goes to the colour branch.
            if (e.State == DrawItemState.Selected)
            {
                // Draw a different background color  
                normalBrush = new SolidBrush(Color.Black);
                g.FillRectangle(Brushes.LightGray, e.Bounds);
            }
            else // dajemy kolory
            {
                if (myTabPage.Text == "Moje Obiekty")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    // Each coloured fill is two pixels wider than e.Bounds. The selected fill uses
                    // e.Bounds unchanged.
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.LightCyan, FillBH);
                }
                else if (myTabPage.Text == "Swiatla")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.LightYellow, FillBH);
                }
                else if (myTabPage.Text == "Dodatki")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.LightGreen, FillBH);
                }
                else if (myTabPage.Text == "Teren")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.RosyBrown, FillBH);
                }
                else if (myTabPage.Text == "Efekty")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.Orange, FillBH);
                }
                else if (myTabPage.Text == "Jednostki")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.MediumPurple, FillBH);
                }
                else if (myTabPage.Text == "Obszary")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.Aquamarine, FillBH);
                }
                else if (myTabPage.Text == "Elementy")
                {
                    normalBrush = new SolidBrush(Color.Black);
                    FillBH = e.Bounds;
                    FillBH.Width += 2;
                    g.FillRectangle(Brushes.Violet, FillBH);
                }
                else { normalBrush = new SolidBrush(e.ForeColor); e.DrawBackground(); }

            }
            // Labels are drawn centred in GetTabRect bounds, not in e.Bounds, using a bold 9-pixel
            // Arial. The text is black everywhere except the fallback branch.
            Font aFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Pixel);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(myTabPage.Text, aFont, normalBrush, bounds, new StringFormat(stringFormat));
        }
        #region NPC
        #region Edytory
        private void przybornikToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion


        #endregion

        /// <summary>
        /// Takes the tab page at _index in ObPanels.Controls, casts its first child control to
        /// ObjectPalete, and switches it to _Type. A bad index, or a page whose first child is not
        /// an ObjectPalete, shows a message naming the index instead of throwing.
        /// </summary>
        private void SetPalete(int _index, EPaletaType _Type)
        {
            try
            {
                TabPage myPage = (TabPage)ObPanels.Controls[_index];
                ObjectPalete Obiect = (ObjectPalete)myPage.Controls[0];
                Obiect.SelectPalete(_Type);
            }
            catch (Exception e)
            {
                MessageBox.Show("Wystapol blad Index: " + _index.ToString(), "Error Plaet");
            }
        }
        /// <summary>
        /// One fixed layout for tab pages 0 to 8: PaletaTerenu on 0, PaletaElementow on 1 to 3,
        /// PaletaJednostek on 4, PaletaObszarow on 5, PaletaEfektow on 6 and PaletaDodatkow on 7
        /// and 8.
        /// </summary>
        private void button42_Click(object sender, EventArgs e)
        {
            SetPalete(0, EPaletaType.PaletaTerenu);
            SetPalete(1, EPaletaType.PaletaElementow);
            SetPalete(2, EPaletaType.PaletaElementow);
            SetPalete(3, EPaletaType.PaletaElementow);
            SetPalete(4, EPaletaType.PaletaJednostek);
            SetPalete(5, EPaletaType.PaletaObszarow);
            SetPalete(6, EPaletaType.PaletaEfektow);
            SetPalete(7, EPaletaType.PaletaDodatkow);
            SetPalete(8, EPaletaType.PaletaDodatkow);
            

        }

        /// <summary>
        /// Alternative layout: PaletaTerenu on 0, PaletaDodatkow on 1 to 4, PaletaObszarow on 5,
        /// PaletaJednostek on 6, PaletaElementow on 7 and PaletaEfektow on 8.
        /// </summary>
        private void button43_Click(object sender, EventArgs e)
        {
            SetPalete(0, EPaletaType.PaletaTerenu);
            SetPalete(1, EPaletaType.PaletaDodatkow);
            SetPalete(2, EPaletaType.PaletaDodatkow);
            SetPalete(3, EPaletaType.PaletaDodatkow);
            SetPalete(4, EPaletaType.PaletaDodatkow);
            SetPalete(5, EPaletaType.PaletaObszarow);
            SetPalete(6, EPaletaType.PaletaJednostek);
            SetPalete(7, EPaletaType.PaletaElementow);
            SetPalete(8, EPaletaType.PaletaEfektow);

        }

        private void Editor_Scroll(object sender, ScrollEventArgs e)
        {
            // Shows the same message on every scroll event, whatever the direction.
            MessageBox.Show("Scroll up");
        }

        private void button44_Click(object sender, EventArgs e)
        {
            ScStatistic aStat = new ScStatistic();
            // Show(this) makes the window owned by the editor, so it stays above the editor and
            // minimizes with it.
            aStat.Show(this);
        }

        private void diaryEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DiaryEditor aEditor = new DiaryEditor(this);
            aEditor.Show(this);
        }

        private void profileInspectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProfileInspector aPro = new ProfileInspector(this);
            aPro.Show(this);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GameKeys aKeys = new GameKeys(this);
            aKeys.Show(this);
        }

        private void label71_Click(object sender, EventArgs e)
        {
            label71.Text = "0";
        }

        /// <summary>
        /// Lists the SwitchNumber of every switch in the edited level and shows the total in
        /// label74. OneWorld levels read world 0, and TwoWorld levels read worlds 0 and 1. Example:
        /// 3 switches in world 0 and 2 in world 1 give five list entries and the label "5". When no
        /// level is being edited, or the level has another type, the list stays empty and the label
        /// shows "0".
        /// </summary>
        private void button45_Click(object sender, EventArgs e)
        {
            ListSwitchers.Items.Clear();
            int numbers = 0;
            try
            {
                if (EditorControl.EditedElement == EEditedElement.Level)
                {
                    if (EditorControl.EditedLevel.LevelType == ELevelType.OneWorld)
                    {
                        List<ISwitch> list = new List<ISwitch>();

                        // The freshly created list is replaced by a reference to the world's own
                        // Switchers list, which is only read here.
                        list = EditorControl.EditedLevel.LevelWorlds[0].Switchers;

                        for (int a = 0; a < list.Count; a++)
                        {
                            ListSwitchers.Items.Add(list[a].SwitchNumber.ToString());
                        }
                        numbers += list.Count;
                    }
                    else if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                    {
                        List<ISwitch> list = new List<ISwitch>();

                        list = EditorControl.EditedLevel.LevelWorlds[0].Switchers;

                        for (int a = 0; a < list.Count; a++)
                        {
                            ListSwitchers.Items.Add(list[a].SwitchNumber.ToString());
                        }
                        numbers += list.Count;

                        list = EditorControl.EditedLevel.LevelWorlds[1].Switchers;

                        for (int a = 0; a < list.Count; a++)
                        {
                            ListSwitchers.Items.Add(list[a].SwitchNumber.ToString());
                        }
                        numbers += list.Count;
                    }
                }
            }
            catch
            {
                // After an error the label still shows the count summed before the failure.
                MessageBox.Show("Wystapil blad w szukaniu switchy", "Blad switchy", MessageBoxButtons.OK);
            }
            this.label74.Text = numbers.ToString();
        }

        private void dialogEditorOsobnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogEditor aEditor = new DialogEditor(this);
            // Show() without an owner makes this window independent of the editor, unlike the
            // Show(this) calls.
            aEditor.Show();
        }

        private void diaryEditorOsobnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DiaryEditor aEditor = new DiaryEditor(this);
            aEditor.Show();
        }

        private void monsterInspectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MonsterInspector EK = new MonsterInspector(this);
            EK.Show(this);
        }









    }
}
