using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Edytor dziennika: wpisy DiarySystem.DiaryLibrary zapisywane do pliku czytanego przez
    /// DiarySystem.Initialize.
    /// </summary>
    public partial class DiaryEditor : Form
    {
        public Editor CurrentEditor;
        public const string FilePatch = "Data/Profiles/Diary.dia";

        public DiaryEditor(Editor _Editor)
        {
            InitializeComponent();
            CurrentEditor = _Editor;
            RefreshList();
        }

        /// <summary>
        /// The list holds the DiaryItem objects themselves; DiaryItem.ToString gives the key.
        /// </summary>
        public void RefreshList()
        {
            ItemList.Items.Clear();
            foreach (DiaryItem D in DiarySystem.DiaryLibrary.Values)
                ItemList.Items.Add(D);
        }

        private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DiaryItem D = ItemList.SelectedItem as DiaryItem;
            if (D == null) return;
            ItemKey.Text = D.Key;
            ItemTitle.Text = D.Title;
            ItemText.Text = D.Text;
        }

        /// <summary>
        /// Adds the entry under its key; an existing key is replaced only after the user confirms.
        /// </summary>
        private void Dodaj_Click(object sender, EventArgs e)
        {
            string Key = ItemKey.Text.Trim();
            if (Key == "") return;
            if (DiarySystem.DiaryLibrary.ContainsKey(Key))
            {
                DialogResult Zapytanie = MessageBox.Show("Ten wpis istnieje.\n Nadpisać go?", "Zamiana wpisu", MessageBoxButtons.YesNo);
                if (Zapytanie != DialogResult.Yes) return;
            }
            DiarySystem.DiaryLibrary[Key] = new DiaryItem(Key, ItemTitle.Text, ItemText.Text);
            RefreshList();
        }

        private void Usun_Click(object sender, EventArgs e)
        {
            DiaryItem D = ItemList.SelectedItem as DiaryItem;
            if (D == null) return;
            DiarySystem.DiaryLibrary.Remove(D.Key);
            RefreshList();
        }

        private void Zapisz_Click(object sender, EventArgs e)
        {
            try
            {
                if (GameFiles.FolderExist("Data/Profiles") == false)
                {
                    GameFiles.CreateFolder("Data/Profiles");
                }
                GameSerializer.Serialize<Dictionary<string, DiaryItem>>(FilePatch, DiarySystem.DiaryLibrary);
            }
            catch
            {
                MessageBox.Show("Nieudana proba zapisu dziennika!");
            }
        }
    }
}
