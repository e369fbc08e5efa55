using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Edytor dialogow: klucze dialogow i ich kolejne kwestie, zapisywane do pliku czytanego przez
    /// DialogSystem.Initialize.
    /// </summary>
    public partial class DialogEditor : Form
    {
        public Editor CurrentEditor;
        public const string FilePatch = "Data/Profiles/Dialogue.dgi";
        public Dictionary<string, DialogList> Dialogi;

        public DialogEditor(Editor _Editor)
        {
            InitializeComponent();
            CurrentEditor = _Editor;

            foreach (EDialogEmiter E in Enum.GetValues(typeof(EDialogEmiter)))
                Emiter.Items.Add(E);
            Emiter.SelectedItem = EDialogEmiter.NPC;

            // Read the same way as DialogSystem.Initialize: a missing or bad file gives an empty
            // library.
            try
            {
                Dialogi = GameSerializer.Deserialize<Dictionary<string, DialogList>>(FilePatch, GameServices.StaticMemory);
            }
            catch
            {
                Dialogi = new Dictionary<string, DialogList>();
            }
            RefreshKeys();
        }

        public void RefreshKeys()
        {
            KeyList.Items.Clear();
            foreach (string Key in Dialogi.Keys)
                KeyList.Items.Add(Key);
            RefreshLines();
        }

        DialogList SelectedDialog()
        {
            if (KeyList.SelectedItem == null) return null;
            return Dialogi[(string)KeyList.SelectedItem];
        }

        public void RefreshLines()
        {
            LineList.Items.Clear();
            DialogList D = SelectedDialog();
            if (D == null) return;
            for (int i = 0; i < D.DialogLibrary.Count; i++)
                LineList.Items.Add(D.DialogLibrary[i].ToString() + ": " + D.DialogLibrary[i].Text);
        }

        private void KeyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (KeyList.SelectedItem != null) DialogKey.Text = (string)KeyList.SelectedItem;
            RefreshLines();
        }

        private void LineList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DialogList D = SelectedDialog();
            if (D == null || LineList.SelectedIndex < 0) return;
            DialogText T = D.DialogLibrary[LineList.SelectedIndex];
            LineText.Text = T.Text;
            Emiter.SelectedItem = T.Emiter;
        }

        private void DodajDialog_Click(object sender, EventArgs e)
        {
            string Key = DialogKey.Text.Trim();
            if (Key == "") return;
            if (Dialogi.ContainsKey(Key))
            {
                MessageBox.Show("Dialog:\n" + Key + "\n już istnieje");
                return;
            }
            Dialogi.Add(Key, new DialogList(Key));
            RefreshKeys();
            KeyList.SelectedItem = Key;
        }

        private void UsunDialog_Click(object sender, EventArgs e)
        {
            if (KeyList.SelectedItem == null) return;
            Dialogi.Remove((string)KeyList.SelectedItem);
            RefreshKeys();
        }

        private void DodajLinie_Click(object sender, EventArgs e)
        {
            DialogList D = SelectedDialog();
            if (D == null) return;
            D.AddDialogText(LineText.Text, (EDialogEmiter)Emiter.SelectedItem);
            RefreshLines();
        }

        private void ZmienLinie_Click(object sender, EventArgs e)
        {
            DialogList D = SelectedDialog();
            if (D == null || LineList.SelectedIndex < 0) return;
            int Index = LineList.SelectedIndex;
            D.DialogLibrary[Index].Text = LineText.Text;
            D.DialogLibrary[Index].Emiter = (EDialogEmiter)Emiter.SelectedItem;
            RefreshLines();
        }

        private void UsunLinie_Click(object sender, EventArgs e)
        {
            DialogList D = SelectedDialog();
            if (D == null || LineList.SelectedIndex < 0) return;
            D.DialogLibrary.RemoveAt(LineList.SelectedIndex);
            RefreshLines();
        }

        /// <summary>
        /// Writes the library and reloads DialogSystem, so the running game uses the new dialogs.
        /// </summary>
        private void Zapisz_Click(object sender, EventArgs e)
        {
            try
            {
                if (GameFiles.FolderExist("Data/Profiles") == false)
                {
                    GameFiles.CreateFolder("Data/Profiles");
                }
                GameSerializer.Serialize<Dictionary<string, DialogList>>(FilePatch, Dialogi);
                DialogSystem.Initialize(FilePatch);
            }
            catch
            {
                MessageBox.Show("Nieudana proba zapisu dialogow!");
            }
        }
    }
}
