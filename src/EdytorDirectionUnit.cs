/*
 * Edits a private copy of a list of DirectionUnit objects in a dialog. AddList clones every input
 * unit into Jednostki, and GetList hands that same internal list back, so the caller's originals
 * stay unchanged until it takes the result. Row i of the ListBox always stands for Jednostki[i],
 * because every add or remove rebuilds the whole ListBox. The PropertyGrid edits the selected
 * clone directly. The Ok and Anuluj buttons only set the DialogResult, so the caller must check it
 * before using GetList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class EdytorDirectionUnit : Form
    {
        List<DirectionUnit> Jednostki = new List<DirectionUnit>();

        public EdytorDirectionUnit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once after construction; each call appends clones to whatever is already held, then
        /// selects row 0.
        /// </summary>
        public void AddList(List<DirectionUnit> _Lista)
        {
            for (int i = 0; i < _Lista.Count; i++)
            {
                DirectionUnit d = _Lista[i].Clone();
                this.Jednostki.Add(d);
            }

            RefreshList();
            SelectItemFirst();
        }

        /// <summary>
        /// Returns the live list, not a copy, so later changes made in the dialog are visible
        /// through it.
        /// </summary>
        public List<DirectionUnit> GetList()
        {
            return Jednostki;
        }

        /// <summary>
        /// Row text is just the index plus a fixed label, so rows never depend on a unit's
        /// contents.
        /// </summary>
        void RefreshList()
        {
            try
            {
                this.Lista.Items.Clear();

                for (int i = 0; i < Jednostki.Count; i++)
                {
                    Lista.Items.Add(i.ToString() + " DirectionUnit");
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects the last row, which after an add is the new unit and after a remove is the new
        /// tail.
        /// </summary>
        void SelectItem()
        {
            try
            {
                if (this.Lista.Items.Count > 0)
                {
                    Lista.SelectedIndex = this.Lista.Items.Count - 1;
                    this.Grid.SelectedObject = this.Jednostki[Lista.SelectedIndex];
                }
                else
                {
                    // With no rows left, the grid is pointed at an empty string so it no longer
                    // shows a removed unit.
                    Grid.SelectedObject = "";
                }
            }
            catch { }
        }

        void SelectItemFirst()
        {
            try
            {
                if (this.Lista.Items.Count > 0)
                {
                    Lista.SelectedIndex = 0;
                    this.Grid.SelectedObject = this.Jednostki[Lista.SelectedIndex];
                }
                else
                {
                    Grid.SelectedObject = "";
                }
            }
            catch { }
        }

        private void Dodaj_Click(object sender, EventArgs e)
        {
            try
            {
                // The new unit is appended at the end, which is why SelectItem picks the last row.
                DirectionUnit d = new DirectionUnit();
                Jednostki.Add(d);

                RefreshList();
                this.SelectItem();
            }
            catch { }
        }

        private void Lista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Lista.Items.Count > 0)
                {
                    this.Grid.SelectedObject = this.Jednostki[Lista.SelectedIndex];
                }
            }
            catch { }
        }

        private void Usun_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Lista.Items.Count > 0)
                {
                    // The selected row's index is used directly as the list index; this relies on
                    // the rows matching Jednostki one to one.
                    this.Jednostki.RemoveAt(Lista.SelectedIndex);

                    RefreshList();
                    SelectItem();
                }
            }
            catch { }
        }

    }
}
