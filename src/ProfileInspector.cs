/*
 * Lists every profile slot held by ProfileMenager and, for the selected slot, puts the profile
 * object in a PropertyGrid and a text summary of its progress in a read-only box. A row's index is
 * the slot index, so selecting, showing and saving all read ProfileMenager.Profiles by that index.
 * RefreshList must run again after the slots change, or the rows no longer match them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Podglad profili ProfileMenager: wlasciwosci wybranego profilu i jego postep.
    /// </summary>
    public partial class ProfileInspector : Form
    {
        public Editor CurrentEditor;

        public ProfileInspector(Editor _Editor)
        {
            InitializeComponent();
            CurrentEditor = _Editor;
            RefreshList();
        }

        /// <summary>
        /// Row index equals the profile slot, so an empty slot is still listed.
        /// </summary>
        public void RefreshList()
        {
            ProfileList.Items.Clear();
            for (int i = 0; i < ProfileMenager.Count; i++)
            {
                GameProfile P = ProfileMenager.Profiles[i];
                string Nazwa = P != null ? P.ProfileName : "";
                if (P == ProfileMenager.CurrentProfile) Nazwa += " (obecny)";
                ProfileList.Items.Add(i.ToString() + ": " + Nazwa);
            }
            // The selection handler returns early on index -1, so without these lines the old
            // profile would stay shown after the list is cleared.
            ProfileGrid.SelectedObject = null;
            Postep.Text = "";
        }

        public void ShowProgress(GameProfile _Profile)
        {
            // The summary is rebuilt from scratch: global statistics, then one line per
            // achievement, then bonus keys and diary keys, each section headed by its count.
            Postep.Text = _Profile.GetGlobalStatistic() + "\n";
            Postep.Text += "Osiagniecia (" + _Profile.PlayerAchie.Count.ToString() + "):\n";
            foreach (KeyValuePair<string, SavedProfile> S in _Profile.PlayerAchie)
            {
                Postep.Text += "  " + S.Key + ": " + S.Value.Medal.ToString() + ", punkty: " + S.Value.Points.ToString()
                    + ", czas: " + S.Value.AchieTime + ", bez smierci: " + S.Value.NoDead.ToString()
                    + ", toksyny: " + S.Value.ToxinComplete.ToString() + "\n";
            }
            Postep.Text += "\nBonusy (" + _Profile.BobusesCompleted.Count.ToString() + "):\n";
            foreach (string Key in _Profile.BobusesCompleted.Keys)
                Postep.Text += "  " + Key + "\n";
            Postep.Text += "\nDziennik (" + _Profile.DiaryKeysList.Count.ToString() + "):\n";
            foreach (string Key in _Profile.DiaryKeysList)
                Postep.Text += "  " + Key + "\n";
        }

        private void ProfileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 when no row is selected, for example after RefreshList has cleared the list.
            if (ProfileList.SelectedIndex < 0) return;
            GameProfile P = ProfileMenager.Profiles[ProfileList.SelectedIndex];
            ProfileGrid.SelectedObject = P;
            if (P != null) ShowProgress(P);
            else Postep.Text = "";
        }

        private void Zapisz_Click(object sender, EventArgs e)
        {
            if (ProfileList.SelectedIndex < 0) return;
            // Saves only the selected slot; with no row selected, nothing is saved.
            ProfileMenager.SaveProfile(ProfileList.SelectedIndex);
        }

        private void Odswiez_Click(object sender, EventArgs e)
        {
            RefreshList();
        }
    }
}
