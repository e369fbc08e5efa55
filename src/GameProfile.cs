/*
 * Holds one player profile: its name and slot, its flags, running level statistics, completed
 * bonuses, diary keys and the set of achievements. Achievement definitions come from a shared
 * Achievements.drv file under ProfileMenager.LocalProfilePatch. The profile's own progress is
 * written by SaveData as PlayerAchie entries, and RetriveData replays those onto the loaded
 * achievements. UpdateGlobalStatistic adds a finished level to the totals and marks the profile
 * for saving. GetTime and GetGlobalStatistic format those totals for display.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
namespace Cleaner
{
    [Serializable]
    public class GameProfile:IGameSerializable
    {
        public const int MAX_LEVELS = 40;
        public const int MAX_BONUSES = 40;
        // komplet osiagniec
        public Dictionary<string, Achievement> Achievements;
        /// <summary>
        /// Saved progress for each achievement; its keys match the keys of Achievements.
        /// </summary>
        public Dictionary<string, SavedProfile> PlayerAchie;
        public Dictionary<string, string> BobusesCompleted = new Dictionary<string, string>();
        public Dictionary<string, string> DiaryKeys = new Dictionary<string, string>();
        public List<string> DiaryKeysList = new List<string>();
        #region Properties
        private string profilename;
        public string ProfileName
        {
            get { return profilename; }
            set { profilename = value;}
        }
        private int profilenumber;
        public int ProfileNumber
        {
            get { return profilenumber; }
            set { profilenumber = value; }
        }

        private bool isempty;
        public bool IsEmpty
        {
            get { return isempty; }
            set { isempty = value; }
        }

        private bool firstrun;
        public bool FirstRun
        {
            get { return firstrun; }
            set { firstrun = value; }
        }

        private bool wpisdodany;
        public bool WpisDodany
        {
            get { return wpisdodany; }
            set { wpisdodany = value; }
        }

        private bool nowywpis;
        public bool NowyWpis
        {
            get { return nowywpis; }
            set { nowywpis = value; }
        }
        #endregion
     #region Statistics
        public double TotalGameTime;
        public int TotalMonsterKiled;
        public int TotalToxinColected;
        public int TotalGemColected;
        public int TotalDeaths;
        /// <summary>
        /// Set by UpdateGlobalStatistic so a later step knows to save; it is not written by
        /// SaveData.
        /// </summary>
        public bool NeedSaveThis;
        #endregion

     public void UpdateGlobalStatistic(Level l)
     {
         // Adds the level's end time in seconds, so TotalGameTime is kept in seconds.
         TotalGameTime += l.TimeEnd.TotalSeconds;
         TotalMonsterKiled += l.MonstersKiled;
         TotalToxinColected += l.ToxinColected;
         TotalGemColected += l.MedalPoints;
         TotalDeaths += l.DieCount;
         NeedSaveThis = true;
     }
     public string GetTime()
     {
         // s holds whole minutes and m whole hours. 7500 seconds gives s = 125, m = 2, remainder 5
         // and "2h 5min"; 1800 seconds gives "30min" with no hour part.
         int s = (int)(TotalGameTime / 60);
         int m = (int)(s / 60f);
         int game2mtime = s - m * 60;
         string time = "";
         if (m != 0)
         time += m.ToString() + "h ";
         time += game2mtime.ToString() + "min";
         return time;
     }
     public string GetGlobalStatistic()
     {
         string text = "";
         //Gametime
         int s = (int)(TotalGameTime / 60);
         int m = (int)(s / 60f);
         int game2mtime = s - m * 60;
         string time = "";
         if (m != 0)
         time += m.ToString() + " h ";
         time += game2mtime.ToString() + " min";

         // Labels are padded with spaces so the values line up in a monospace display; the time
         // uses the same split as GetTime, with spaces before the units.
         text ="Total:\n       Level time:          "+ time+"\n       Collected stones:    "+TotalGemColected+
             "\n       Collected toxins:    " + TotalToxinColected + "\n       Killed monsters:     " + TotalMonsterKiled+
             "\n       Deaths:              " + TotalDeaths + "\n";
         return text;
     }

     public void SaveAchievements(string _FileName)
     {
         // Writes only the shared achievement set to its own file; profile progress is saved
         // through SaveData instead.
         GameSerializer.Serialize<Dictionary<string, Achievement>>(ProfileMenager.LocalProfilePatch + _FileName, Achievements);
     }

     public void EarnAchievement(string _Name, int _Value)
     {
        // The dictionary indexer throws KeyNotFoundException when no achievement has this name.
        Achievements[_Name].Earn(this, _Value);
     }

    public void EarnAchievement(string _Name, int _Value, EMedals _Medal)
    {
        // The medal is set before Earn runs, so Earn sees the new medal.
        Achievements[_Name].MyMedal = _Medal;
        Achievements[_Name].Earn(this, _Value);
    }

    public GameProfile(int _Number)
    {
        // Loads the shared achievements when the file exists; otherwise the set starts empty and
        // every EarnAchievement call would throw.
        if(GameFiles.FileExist(ProfileMenager.LocalProfilePatch+"Achievements.drv"))
        { Achievements = GameSerializer.Deserialize<Dictionary<string, Achievement>>(ProfileMenager.LocalProfilePatch + "Achievements.drv",GameServices.StaticMemory); }
        else
        {Achievements = new Dictionary<string, Achievement>(); }
        ProfileName = "";
        ProfileNumber = _Number;
        IsEmpty = true;
        FirstRun = true;
        PlayerAchie = new Dictionary<string, SavedProfile>();
    }


    /// <summary>
    /// Unlike the numbered constructor, this one loads no achievements file and leaves FirstRun
    /// false.
    /// </summary>
    public GameProfile()
    {
        ProfileName = "";
        ProfileNumber = 0;
        IsEmpty = true;
        Achievements = new Dictionary<string, Achievement>();
        PlayerAchie = new Dictionary<string, SavedProfile>();
    }

    #region Interfaces
    public short obid = 38;
    private byte ver = 4;
    /// <summary>
    /// The write order is the file format. RetriveData must read the fields in this same order, so
    /// any new field goes at the end behind a higher ver.
    /// </summary>
    public void SaveData(SerializerWriter w)
    {
        w.Write(ObID);
        w.Write(Ver);
        w.Write(ProfileName);
        w.Write(ProfileNumber);
        w.Write(IsEmpty);
        w.Write(PlayerAchie);
        w.Write(FirstRun);

        w.Write(TotalGameTime);
        w.Write(TotalMonsterKiled);
        w.Write(TotalToxinColected);
        w.Write(TotalGemColected);
        w.Write(TotalDeaths);

        w.Write(BobusesCompleted);
        w.Write(DiaryKeys);
        w.Write(DiaryKeysList);
    }

    public void RetriveData(SerializerReader r)
    {
        // Reading starts at the version byte; the ObID that SaveData writes first is not read in
        // this method.
        byte ver = r.ReadByte();
        ProfileName = r.ReadString();
        ProfileNumber = r.ReadInt();
        IsEmpty = r.ReadBool();
        PlayerAchie = r.ReadDictionaryProfile();
        FirstRun = r.ReadBool();
       
        if (GameFiles.FileExist(ProfileMenager.LocalProfilePatch + "Achievements.drv"))
        { Achievements = GameSerializer.Deserialize<Dictionary<string, Achievement>>(ProfileMenager.LocalProfilePatch + "Achievements.drv", GameServices.StaticMemory); }
        else
        { Achievements = new Dictionary<string, Achievement>(); }
     
        // Replays saved progress onto the freshly loaded achievements; any entry whose key is
        // missing from the file is skipped.
        if (PlayerAchie.Count > 0)
        {
            foreach (KeyValuePair<string, SavedProfile> achie in PlayerAchie)
            {
                if(Achievements.ContainsKey(achie.Key))
                 Achievements[achie.Key].Earn(achie.Value);
            }
        }

        // Each block is read only if the stored version includes it. An older save therefore
        // leaves the newer fields as they are, such as the empty dictionaries and list set by the
        // field initializers.
        if (ver >= 2)
        {
            TotalGameTime = r.ReadDouble();
            TotalMonsterKiled = r.ReadInt();
            TotalToxinColected = r.ReadInt();
            TotalGemColected = r.ReadInt();
            TotalDeaths = r.ReadInt();
        }
        if (ver >= 3)
        {
            BobusesCompleted = r.ReadDictionaryString();
            DiaryKeys = r.ReadDictionaryString();
        }
        if (ver >= 4)
        {
            DiaryKeysList = r.ReadListString();
        }
    }

    public short ObID { get { return obid; } set { obid = value; } }
    public byte Ver { get { return ver; } set { ver = value; } }
    #endregion
    }
}
