/*
 * Edits a dictionary of achievements keyed by name, loads and saves it as a .drv file through
 * GameSerializer, and lets the user try earning entries on a separate test profile. Selecting a
 * key in AEditList copies that achievement into the form fields. The save button turns the fields
 * back into a new Achievement and adds it to EditedProfile or replaces an existing one.
 * DetectErrors checks that required and parent links between achievements are stated on both
 * sides. The test tab does not read EditedProfile: it deserializes again from FilePatch, so a file
 * must be opened or saved first, and edits that were not saved are not seen there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cleaner
{
    public partial class AchievementEditor : Form
    {
        /// <summary>
        /// Created in the constructor and not set to null by any code here, so the editing handlers
        /// use it without a null check; opening a file replaces only its Achievements dictionary.
        /// </summary>
        public GameProfile EditedProfile;
        /// <summary>
        /// Stays null until a test load runs; both test-list refresh methods do nothing while it is
        /// null.
        /// </summary>
        public GameProfile TestedProfile;
        /// <summary>
        /// Path of the last file opened or saved successfully. The test-load buttons read
        /// achievements from this path, and a null or empty value makes them report that no file is
        /// loaded.
        /// </summary>
        public String FilePatch;
        public Achievement EditedAchievement;

        public void AEditedListRefresh()   ///Odwieza liste
        {
            if (EditedProfile!=null)
            {
                // AEditList is sorted, so keys appear alphabetically rather than in dictionary
                // order, and AchieCount shows how many keys were added.
                AEditList.Items.Clear();

                foreach (KeyValuePair<String, Achievement> A in EditedProfile.Achievements)
                {
                    AEditList.Items.Add(A.Key);
                }
                AchieCount.Text = AEditList.Items.Count.ToString();
            }
        }

        public void AEReadAchievement(String _Key)  ///Wczytuje Achievement do podgladu
        {
            // An unknown key leaves every field as it was.
            if (EditedProfile.Achievements.ContainsKey(_Key))
            {
               Achievement EditedAchievement = EditedProfile.Achievements[_Key];
                // The icon name "none" loads no texture; any other name is loaded through
                // GameServices.StaticMemory and shown as a bitmap.
                if(EditedAchievement.Icon!="none"){
                    GameTexture GT = GameServices.StaticMemory.Load<GameTexture>(EditedAchievement.Icon);
                    IconPicture.BackgroundImage = Conventer.ToBitmap(GT);
                }
                IconLabel.Text = EditedAchievement.Icon;
                AKey.Text = EditedAchievement.Key;
                ATitle.Text = EditedAchievement.Title.ToString();
                ADescription.Text = EditedAchievement.Description.ToString();
                AValue.Text = EditedAchievement.MyValue.ToString();
                // Setting SelectedIndex raises AType_SelectedIndexChanged when the index changes,
                // and that handler shows or hides TimeOptions; the Time case also shows it
                // directly.
                switch (EditedAchievement.MyType)
                {
                    case EAchievementType.Normal:
                        AType.SelectedIndex = 0;
                        break;
                    case EAchievementType.Die:
                        AType.SelectedIndex = 1;
                        break;
                    case EAchievementType.Time:
                        AType.SelectedIndex = 2;
                        TimeOptions.Visible = true;
                        break;
                }

                // Each list is written as comma-separated text, for example ["b","c"] becomes
                // "b,c,".
                ListToText(EditedAchievement.Required,ARList);

                ListToText(EditedAchievement.RootAchievements,ARotList);
            }
           
        }

        public Achievement AEToAchievement()   ///Konwertuje zawartoc pol do obiektu Achievement
        {
            Achievement A = new Achievement();
            // The result is null either when a required field is empty or when AValue does not
            // parse, and callers cannot tell which of the two happened.
            if (ControlField())
            {
                A.Icon = IconLabel.Text;
                A.Key = AKey.Text;
                // Title and Description are appended to the new object's own values rather than
                // assigned.
                A.Title.Append(ATitle.Text);
                A.Description.Append(ADescription.Text);
                // The method returns null if AValue is not a whole number that fits in an int, for
                // example "abc" or "99999999999".
                int Value;
                if (!int.TryParse(AValue.Text, out Value)) { return null; }
                A.MyValue = Value;
                // An index other than 0, 1 or 2 matches no case, so MyType keeps the value the new
                // Achievement starts with.
                switch (AType.SelectedIndex)
                {
                    case 0:
                        A.MyType = EAchievementType.Normal;
                        break;
                    case 1:
                        A.MyType = EAchievementType.Die;
                        break;
                    case 2:
                        A.MyType = EAchievementType.Time;
                        break;
                } 
                A.Required = TextToList(ARList);

                A.RootAchievements = TextToList(ARotList);
                return A;
            }
            return null;
            
        }

        public void ListToText(List<String> _List,TextBox _Text)   ///konwertuje liste na tekst
        {
            // Every entry is followed by a comma, including the last, so ["a","b"] gives "a,b,";
            // an empty list gives an empty box.
            _Text.Text = "";
            for (int i = 0; i < _List.Count; i++)
            {
                _Text.Text = _Text.Text+_List[i] + ",";
            }

        }

        public List<String> TextToList(TextBox _Text)  ///Konwertuje teksty na liste
        {
            List<String> Test = new List<String>();

            // Splitting on commas, trimming each piece and dropping empty ones turns " a , ,b,"
            // into ["a","b"]. This removes the trailing comma that ListToText writes; duplicates
            // are kept.
            String[] Tekst = _Text.Text.Split(',');
            String Sek;
            foreach(String S in Tekst)
            {
                Sek = S.Trim();
                if (Sek != ""){Test.Add(Sek);}
            }
            return Test;
        }

        public bool ControlField()  ///Sprawdza czy uczytkownik wypelnil wszystkie pola
        {
            // IconLabel is filled only by reading an achievement or by picking from AIconList, so
            // after NewAchie clears it, an icon (even "none") must be picked before this check
            // passes. AValue is not checked here; AEToAchievement parses it.
            bool Ok = true;
            if(IconLabel.Text.Trim() == ""){Ok = false;}
            if (AKey.Text.Trim() == ""){ Ok = false; }
            if (ATitle.Text.Trim() == "") { Ok = false; }
            if (ADescription.Text.Trim() == "") { Ok = false; }
            return Ok;
        }
        public void AddAchievement()   ///dodaje Achievement lub uaktualnia Obecny
        {
            Achievement A = AEToAchievement();
            if (A != null)
            {
                // The key typed in AKey decides the target, so changing the key of a loaded
                // achievement adds a new entry and leaves the old one in place.
                if (EditedProfile.Achievements.ContainsKey(A.Key))
                {
                    DialogResult Zapytanie = MessageBox.Show("Ten Achievement istnieje na liscie.\n Nadpisać go?", "Zamiana Achievementu", MessageBoxButtons.YesNo);
                    // Answering No drops the built object and leaves the dictionary unchanged.
                    if (Zapytanie == DialogResult.Yes) { EditedProfile.Achievements[A.Key] = A; AEditedListRefresh(); }
                }
                else { EditedProfile.Achievements.Add(A.Key, A); AEditedListRefresh(); }
            }
            else
            {
                MessageBox.Show("Nie zostaly wypelnione poprawnie wszystkie pola", "Blad wypelnienia pul", MessageBoxButtons.OK);
            }
        }

        public void DetectErrors()    ///Szuka bledow w konfiguracji
        {
            int Errors = 0;
            ErrorList.Text = "";
            // Every achievement gets a header line in ErrorList, even when it has no errors.
            foreach (KeyValuePair<String, Achievement> ACH in EditedProfile.Achievements)
            {
                ErrorList.Text += "\n" +ACH.Key+"--------------------------------------------------\n";
                // Links must hold both ways. If A lists B as required, B must list A among its
                // parents exactly once, which DetectRoot checks. A required key that is not in the
                // dictionary is reported as missing, and that check is skipped for it.
                for (int i = 0; i < ACH.Value.Required.Count; i++)
                {
                    if (EditedProfile.Achievements.ContainsKey(ACH.Value.Required[i]))
                    {
                        String Test = DetectRoot(ACH.Key,ACH.Value.Required[i]);
                        if (Test != "")
                        {
                            Errors++;
                            ErrorList.Text += Test;
                        }
                    }
                    else
                    {
                        String Test = "\nAchievement:< "+ACH.Key+" >: posiada wymagania:< "+ACH.Value.Required[i]+" >:\nTyp bledu :< "+ ACH.Value.Required[i]+" >: nie istnieje\n";
                        ErrorList.Text += Test;
                        Errors++;
                    }
                }

                // This is the reverse rule: if A lists C as a parent, C must list A in its
                // Required list exactly once, which DetectRequire checks.
                for (int i = 0; i < ACH.Value.RootAchievements.Count; i++)
                {
                    if (EditedProfile.Achievements.ContainsKey(ACH.Value.RootAchievements[i]))
                    {
                        String Test = DetectRequire(ACH.Key, ACH.Value.RootAchievements[i]);
                        if (Test != "")
                        {
                            Errors++;
                            ErrorList.Text += Test;
                        }
                    }
                    else
                    {
                        String Test = "\nAchievement:< " + ACH.Key + " >: posiada w nadrzednych :< " + ACH.Value.RootAchievements[i] + " >:\nTyp bledu :< " + ACH.Value.RootAchievements[i] + " >: nie istnieje\n";
                        ErrorList.Text += Test;
                        Errors++;
                    }
                }

            }
            // The message box appears only when at least one error was counted; ErrorList is
            // filled either way.
            if (Errors > 0) { MessageBox.Show("Znaleziono bledow: " + Errors.ToString(), "Znalzeziono bledy", MessageBoxButtons.OK); }
        }

        public String DetectRequire(String _AchieName,String _Root)  ///Sprawdza poprawnosc Kluczy w wymaganych przez osobny Achievement
        {
            // Counts how often _AchieName appears in the Required list of the achievement stored
            // under _Root. A count of 0 gives a missing-key message, 1 gives an empty string, and
            // more gives a too-many message with the count. Example: if C.Required is ["A","A"],
            // the result reports count 2.
            String Test = "";
            int Count = 0;
            // The dictionary indexer throws for an unknown key; DetectErrors calls this only after
            // ContainsKey succeeds.
            Achievement TesACheve = EditedProfile.Achievements[_Root];
            for (int i = 0; i < TesACheve.Required.Count; i++)
            {
                if (TesACheve.Required[i] == _AchieName) { Count++; }
            }
            if (Count == 0) { Test = "\nAchievement :< "+TesACheve.Key+" >: nie zawiera  w wymaganych :< "+_AchieName+" >: "; Test +="\nTyp bledu:  brak klucza :< "+_AchieName+" >:\n"; }
            if (Count > 1) { Test = "\nAchievement :< " + TesACheve.Key + " >: zawiera  w wymaganych :< " + _AchieName + " >: wiecej niz raz"; Test += "\nTyp bledu:  za duzo kluczy :< " + _AchieName + " >: ilosc :< "+Count.ToString()+" >:\n"; }

            return Test;
        }
        public String DetectRoot(String _AchieName,String _Required)  ///Sprawdza poprawnosc Kluczy w nadrzednych Achievement
        {
            // Does what DetectRequire does, but over the RootAchievements list of the achievement
            // under _Required. For A requiring B while B.RootAchievements is empty, Count stays 0
            // and a missing-key message is returned.
            String Test = "";
            int Count = 0;
            Achievement TesACheve = EditedProfile.Achievements[_Required];
            for (int i = 0; i < TesACheve.RootAchievements.Count; i++)
            {
                if (TesACheve.RootAchievements[i] == _AchieName) { Count++; }
            }
            if (Count == 0) { Test = "\nAchievement :< " + TesACheve.Key + " >: nie zawiera  w Nadrzednych :< " + _AchieName + " >: "; Test += "\nTyp bledu:  brak klucza :< " + _AchieName + " >:\n"; }
            if (Count > 1) { Test = "\nAchievement :< " + TesACheve.Key + " >: zawiera  w Nadrzednych :< " + _AchieName + " >: wiecej niz raz"; Test += "\nTyp bledu:  za duzo kluczy :< " + _AchieName + " >: ilosc :< " + Count.ToString() + " >:\n"; }

            return Test;
        }

        public AchievementEditor()
        {
            InitializeComponent();
            // The editing profile exists from the start, so the editing handlers need no null
            // checks; the test profile is created only by a test load.
            EditedProfile = new GameProfile(1);
            TestedProfile = null;
        }

        private void AOpenFile_Click(object sender, EventArgs e)
        {
            // RestoreDirectory puts the process working directory back after the dialog closes.
            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki obrazów: (*.drv)|*.drv";
            OpenDialog.FilterIndex = 1;
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Deserialize replaces the whole dictionary. If it throws, the catch leaves
                    // both the previous dictionary and FilePatch in place, because they are
                    // assigned only after it returns.
                    EditedProfile.Achievements = GameSerializer.Deserialize<Dictionary<String, Achievement>>(OpenDialog.FileName, GameServices.StaticMemory);
                    FilePatch = OpenDialog.FileName;
                    AEditedListRefresh();
                }
                catch
                {
                    MessageBox.Show("To nie jest poprawny plik Achievementu", "Blad pliku", MessageBoxButtons.OK);
                }
            }
        }

        private void ASaveFile_Click(object sender, EventArgs e)
        {
            SaveDialog.Filter = "Pliki obrazów: (*.drv)|*.drv";
            SaveDialog.FilterIndex = 1;
            SaveDialog.RestoreDirectory = true;
            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FilePatch is updated only after Serialize returns, so a failed save keeps
                    // the earlier path for test loads.
                    GameSerializer.Serialize<Dictionary<String, Achievement>>(SaveDialog.FileName, EditedProfile.Achievements);
                    FilePatch = SaveDialog.FileName;
                }
                catch
                {
                    MessageBox.Show("Nie udalo sie zapisac pliku", "Blad pliku", MessageBoxButtons.OK);
                }
            }
        }

        private void AType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ATO = AType.SelectedIndex;
            // Only index 2, the time type, shows the value box; any other index, including -1,
            // hides it.
            switch (ATO)
            {
                case 2:
                    TimeOptions.Visible = true;
                    break;
                default:
                    TimeOptions.Visible = false;
                    break;
            }
        }   ///Zmiana typu Achievement

        private void AEditList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When nothing is selected, as can happen while a refresh clears the list, the null
            // check skips the read.
            if (AEditList.SelectedItem != null)
            {
                AEReadAchievement(AEditList.SelectedItem.ToString());
            }
        }      ///Wykrycie zmiany wyboru Achievementu

        private void button1_Click(object sender, EventArgs e)
        {
            AddAchievement();
        }   ///Dodaje Achievement do zawartosci

        private void AIconList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(AIconList.SelectedItem != null)
            {
                // The chosen name is stored in IconLabel, which AEToAchievement later copies into
                // Icon.
                IconLabel.Text = AIconList.SelectedItem.ToString();
                if (IconLabel.Text != "none")
                {
                    GameTexture GT = GameServices.StaticMemory.Load<GameTexture>(IconLabel.Text);
                    IconPicture.BackgroundImage = Conventer.ToBitmap(GT);
                }
            }
        }    ///Wyuboraz ikone

        private void button2_Click(object sender, EventArgs e)
        {
            DetectErrors();
        }

        private void DelAchie_Click(object sender, EventArgs e)
        {
            if (AEditList.SelectedItem != null)
            {
                // The key is checked against the dictionary because the list is rebuilt from it
                // only on refresh.
                if (EditedProfile.Achievements.ContainsKey(AEditList.SelectedItem.ToString()))
                {
                    DialogResult Tes = MessageBox.Show("Czy na pewno chcesz usunać ten Achievement?", "Usuniecie Achievementu", MessageBoxButtons.YesNo);
                    if (Tes == DialogResult.Yes)
                    {
                        // The form fields still hold the removed achievement's values, so pressing
                        // the save button afterwards adds it again.
                        EditedProfile.Achievements.Remove(AEditList.SelectedItem.ToString());
                        AEditedListRefresh();
                    }
                }
            }
          
        }

        private void NewAchie_Click(object sender, EventArgs e)
        {
            // Clearing IconLabel makes ControlField fail until an icon is picked again, and
            // setting AType to 0 hides TimeOptions through its change handler. IconPicture and the
            // list selection are left as they were.
            IconLabel.Text ="";
            AKey.Text = "";
            ATitle.Text = "";
            ADescription.Text = "";
            AValue.Text = "0";
            AType.SelectedIndex = 0;
            ARList.Text = "";
            ARotList.Text = "";
        }
        public void ATditedListRefresh()   ///Odwieza liste
        {
            if (TestedProfile != null)
            {
                // ATestList is where button4 takes the key of the achievement to earn.
                ATestList.Items.Clear();
                foreach (KeyValuePair<String, Achievement> A in TestedProfile.Achievements)
                {
                    ATestList.Items.Add(A.Key);
                }
            }
        }

        public void LearnedListRefresh()   ///Odwieza liste
        {
            if (TestedProfile != null)
            {
                LearnedList.Items.Clear();
                // PlayerAchie holds the earned entries keyed by name, and their count goes to
                // LearnedText.
                foreach (KeyValuePair<String, SavedProfile> A in TestedProfile.PlayerAchie)
                {
                    LearnedList.Items.Add(A.Key);
                }
                LearnedText.Text = LearnedList.Items.Count.ToString();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // The test profile is rebuilt from the file on disk rather than copied from
                // EditedProfile, so only opened or saved content is tested; each load starts a
                // fresh GameProfile.
                if (!String.IsNullOrEmpty(FilePatch))
                {
                    TestedProfile = new GameProfile();
                    TestedProfile.Achievements = GameSerializer.Deserialize<Dictionary<String, Achievement>>(FilePatch, GameServices.StaticMemory);
                    LoadError.Text = "Zaladowano poprawny plik";
                }
                else
                {
                    LoadError.Text = "Brak zaladowanego pliku";
                }
                // This runs in both branches; with no file, it redraws the list from the previous
                // test profile, if there is one.
                ATditedListRefresh();
            }
            catch
            {
                LoadError.Text = "Wsytapił blad podczas ladowania";
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // The radio buttons share groupBox2, so at most one is checked, and None is
                // checked by default.
                EMedals Medal = EMedals.None;
                if (Mn.Checked)
                {
                    Medal = EMedals.None;
                }
                else if (Mb.Checked)
                {
                    Medal = EMedals.Bronze;
                }
                else if (Ms.Checked)
                {
                    Medal = EMedals.Silver;
                }
                else if (Mg.Checked)
                {
                    Medal = EMedals.Gold;
                }
                if (ATestList.SelectedItem != null)
                {
                    // Any exception thrown while earning is caught below and shown in MakerBug
                    // rather than raised.
                    TestedProfile.EarnAchievement(ATestList.SelectedItem.ToString(), 0, Medal);
                    LearnedListRefresh(); 
                }
                else
                {
                    MakerBug.Text = "Brak zaznaczonego Achievementu";
                }

            }
            catch
            {
                MakerBug.Text = "Cos nie tak z achievementem";
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(FilePatch))
                {
                    TestedProfile = new GameProfile();
                    TestedProfile.Achievements = GameSerializer.Deserialize<Dictionary<String, Achievement>>(FilePatch, GameServices.StaticMemory);
                    LoadError.Text = "Zaladowano poprawny plik";
                    if (ProfileMenager.CurrentProfile != null)
                    {
                        // The loaded dictionary is assigned by reference, so afterwards the
                        // current profile and TestedProfile share one dictionary object.
                        ProfileMenager.CurrentProfile.Achievements = TestedProfile.Achievements;
                    }
                }
                else
                {
                    LoadError.Text = "Brak zaladowanego pliku";
                }
                ATditedListRefresh();
            }
            catch
            {
                LoadError.Text = "Wsytapił blad podczas ladowania";
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Performs the same steps as AOpenFile_Click: on success it replaces the edited
            // dictionary and sets FilePatch.
            OpenDialog.RestoreDirectory = true;
            OpenDialog.Filter = "Pliki obrazów: (*.drv)|*.drv";
            OpenDialog.FilterIndex = 1;
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    EditedProfile.Achievements = GameSerializer.Deserialize<Dictionary<String, Achievement>>(OpenDialog.FileName, GameServices.StaticMemory);
                    FilePatch = OpenDialog.FileName;
                    AEditedListRefresh();
                }
                catch
                {
                    MessageBox.Show("To nie jest poprawny plik Achievementu", "Blad pliku", MessageBoxButtons.OK);
                }
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Performs the same steps as ASaveFile_Click, and updates FilePatch only when the save
            // succeeds.
            SaveDialog.Filter = "Pliki obrazów: (*.drv)|*.drv";
            SaveDialog.FilterIndex = 1;
            SaveDialog.RestoreDirectory = true;
            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    GameSerializer.Serialize<Dictionary<String, Achievement>>(SaveDialog.FileName, EditedProfile.Achievements);
                    FilePatch = SaveDialog.FileName;
                }
                catch
                {
                    MessageBox.Show("Nie udalo sie zapisac pliku", "Blad pliku", MessageBoxButtons.OK);
                }
            }
        }
    }
}
