/*
 * Dialog for editing a list of bolt unit settings. The caller loads it with AddList and reads the
 * result back with GetList. In between, the user adds, removes and edits entries through the list
 * box and the property grid. Entries live in Jednostki, and after every RefreshList row i of Lista
 * shows entry i; every selection handler relies on this. New entries start as a copy of the
 * NGBoltFactory that was selected in the game editor's object grid when the form was built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;

namespace Cleaner
{
    public partial class EdytorBoltFactory : Form
    {
        List<BoltUnitSetting> Jednostki = new List<BoltUnitSetting>();
        NGBoltFactory factory;
        Editor GameEditor;
        public EdytorBoltFactory()
        {
            // The factory is taken only when the selected object's runtime type is exactly
            // NGBoltFactory. No editor, no selection or a subclass leaves factory null, and Dodaj
            // then creates entries with default values.
            InitializeComponent();
            if (GameServices.GameEditor != null)
            {
                GameEditor = GameServices.GameEditor;
                if (GameEditor.ObiectGrid.SelectedObject != null)
                {
                    object obj = GameEditor.ObiectGrid.SelectedObject;
                    if (obj.GetType() == typeof(NGBoltFactory))
                    {
                        factory = (NGBoltFactory)obj;
                    }
                }
            }
        }

        public void AddList(List<BoltUnitSetting> _Lista)
        {
            for (int i = 0; i < _Lista.Count; i++)
            {
                // Each setting is cloned, so grid edits change only this form's copies and leave
                // the caller's list untouched.
                BoltUnitSetting unit = _Lista[i].Clone();
                Jednostki.Add(unit);
            }
            RefreshList();
            SelectItemFirst();
        }

        public List<BoltUnitSetting> GetList()
        {
            // Returns the working list itself, holding every add, remove and grid edit made so
            // far.
            return Jednostki;
        }

        private void RefreshList()
        {
            try
            {
                Lista.Items.Clear();
                for (int i = 0; i < Jednostki.Count; i++)
                {
                    // Labels are just the position. For example, three entries give 0 Pocisk, 1
                    // Pocisk and 2 Pocisk, and after a removal the later numbers shift down by
                    // one.
                    Lista.Items.Add(i.ToString() + " Pocisk");
                }
            }
            catch
            {
            }
        }

        private void SelectItem()
        {
            try
            {
                if (Lista.Items.Count > 0)
                {
                    // Selects the last row, which after Dodaj is the entry just added.
                    Lista.SelectedIndex = Lista.Items.Count - 1;
                    Grid.SelectedObject = Jednostki[Lista.SelectedIndex];
                }
                else
                {
                    // With no entries left, the grid is pointed at an empty string so it no longer
                    // shows a removed entry.
                    Grid.SelectedObject = "";
                }
            }
            catch
            {
            }
        }

        private void SelectItemFirst()
        {
            try
            {
                if (Lista.Items.Count > 0)
                {
                    Lista.SelectedIndex = 0;
                    Grid.SelectedObject = Jednostki[Lista.SelectedIndex];
                }
                else
                {
                    Grid.SelectedObject = "";
                }
            }
            catch
            {
            }
        }

        private void Dodaj_Click(object sender, EventArgs e)
        {
            try
            {
                BoltUnitSetting jednostka = new BoltUnitSetting();
                // Copies the factory's current values. If factory is null, the new entry keeps its
                // constructor defaults.
                CopyOrginalUnit(jednostka, factory);
                Jednostki.Add(jednostka);
                RefreshList();
                SelectItem();
            }
            catch
            {
            }
        }

        #region Metody pomocnicze
        private void CopyOrginalUnit(BoltUnitSetting u, NGBoltFactory o)
        {
            if (o != null)
            {
                u.CzasZycia = o.CzasZycia;
                u.CzasZyciaWlaczony = o.CzasZyciaWlaczony;
                u.GonGracza = o.GonGracza;
                u.IloscOdbic = o.IloscOdbic;
                u.IloscPociskow = o.IloscPociskow;
                u.KrzywaKoniec = o.KrzywaKoniec;
                u.KrzywaOfset = o.KrzywaOfset;
                u.KrzywaWlaczona = o.KrzywaWlaczona;
                u.OdbijanieWlaczone = o.OdbijanieWlaczone;
                u.Pocisk_1 = o.Pocisk_1;
                u.Pocisk_2 = o.Pocisk_2;
                u.Pocisk_3 = o.Pocisk_3;
                u.Pocisk_4 = o.Pocisk_4;
                u.Pocisk_5 = o.Pocisk_5;
                u.Pocisk_6 = o.Pocisk_6;
                u.PredkoscPocisku = o.PredkoscPocisku;
                u.RozpryskWlaczony = o.RozpryskWlaczony;
                u.Rozszczepienie = o.Rozszczepienie;
                u.LosowyKierunek = o.LosowyKierunek;
            }
        }
        #endregion

        private void Lista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Lista.Items.Count > 0)
                {
                    Grid.SelectedObject = Jednostki[Lista.SelectedIndex];
                }
            }
            catch
            {
            }
        }

        private void Usun_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lista.Items.Count > 0)
                {
                    // With no row selected, SelectedIndex is -1, RemoveAt throws and the catch
                    // leaves the list as it was. For example, removing row 0 of three renumbers
                    // the other two as 0 and 1 and then selects row 1.
                    Jednostki.RemoveAt(Lista.SelectedIndex);
                    RefreshList();
                    SelectItem();
                }
            }
            catch
            {
            }
        }
        
    }
}
