using System;
using System.Collections.Generic;
using System.Text;

namespace Cleaner
{
    /// <summary>
    /// Represents a Achievement class
    /// </summary>
    [Serializable]
    public class Achievement:ICloneable,IGameSerializable
    {
        private StringBuilder description;
        /// <summary>
        /// Gets or sets the description of this Achievement
        /// </summary>
        public StringBuilder Description
        {
            get { return description; }
            set { description = value; }
        }

        private StringBuilder title;
        /// <summary>
        /// Gets or sets the title of this Achievement
        /// </summary>
        public StringBuilder Title
        {
            get { return title; }
            set { title = value; }
        }

        private string key;
        /// <summary>
        /// Gets or ses the invariant key to this achievement
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public bool nodead;

        /// <summary>
        /// Czy osiagniecie zostalo zdobyte bez zginiecia
        /// </summary>
        public bool NoDead
        {
            get { return nodead; }
            set { nodead = value; }
        }

        private bool earned;
        /// <summary>
        /// Gets or sets by tu ustawiona uzyskanie w danymn pliku
        /// </summary>
        public bool IsEarned
        {
            get { return earned; }
            set { earned = value; }
        }


        private bool isfiled;
        /// <summary>
        /// DLa typu Die, detektuje czu ju¿ jest zaliczone czy nie
        /// </summary>
        public bool IsFiled
        {
            get { return isfiled; }
            set { isfiled = value; }
        }




        private string icon;
        /// <summary>
        /// Zwraca ikone dla osiagniecai
        /// </summary>
        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }


        private int points;
        /// <summary>
        /// Punkty uzyskane za samo osiagniecie, w zalenosci od tego czy jest zdobyty
        /// i czy jest przejsty bez zginiecia
        /// </summary>
        public int Points
        {
            get { return points; }
            set { points = value; }
        }


        private string achietime = "";
        public string AchieTime
        {
            get { return achietime; }
            set { achietime = value; }
        }


        private bool toxincomlete;
        /// <summary>
        /// Czy gracz przeszol gre bez wtirusa
        /// </summary>
        public bool ToxinComplete
        {
            get { return toxincomlete; }
            set { toxincomlete = value; }
        }


        public short obid = 37;
        private byte ver = 1;

        private int myvalue;
        /// <summary>
        /// Zwraca zmiene poomcniczna , taka jak licznik czasu dla Time
        /// </summary>
        public int MyValue
        {
            get { return myvalue; }
            set { myvalue = value; }
        }


        private EAchievementType mytype;
        /// <summary>
        /// Zwraca typ Achievement
        /// </summary>
        public EAchievementType MyType
        {
            get { return mytype; }
            set { mytype = value; }
        }

        /// <summary>
        /// Lista kluczy osiagniec wymaganych do zdobycia tego osiagniecia
        /// </summary>
        public List<string> Required;

        /// <summary>
        /// Lista kluczownych achievmentów
        /// </summary>
        public List<string> RootAchievements;

        private EMedals mymedal;
        /// <summary>
        /// Gets the medal, if achievement are earned definate way
        /// </summary>
        public EMedals MyMedal
        {
            get { return mymedal; }
            set { mymedal = value; }
        }









        /// <summary>
        /// Creates a new Achievement
        /// </summary>
        public Achievement()
        {
            Required = new List<string>();
            RootAchievements = new List<string>();

            IsFiled = false;
            IsEarned = false;

            Key = "";



            Title = new StringBuilder();
            Description = new StringBuilder();
            Icon = "";
            MyValue = 0;

            MyType = EAchievementType.Normal;

            MyMedal = EMedals.None;
        }




        /// <summary>
        /// Earns this achievement for the profile
        /// </summary>
        /// <param name="_Profile">Game profile</param>
        /// <param name="_Value">Specyfic value</param>
        public void Earn(GameProfile _Profile, int _Value)
        {
            // An unknown type is ignored, so the call earns nothing.
            switch (MyType)
            {
                case EAchievementType.Normal:
                    EarnNormal(_Profile, _Value);
                    break;
                case EAchievementType.Die:
                    EarnDie(_Profile, _Value);
                    break;
                case EAchievementType.Time:
                    EarnTime(_Profile, _Value);
                    break;

            }
        }








        /// <summary>
        /// Ustawia osiagniecie na podstawie zapisanego profilu
        /// </summary>
        /// <param name="p"></param>
        public void Earn(SavedProfile p)
        {
            switch (MyType)
            {
                case EAchievementType.Normal:
                    IsEarned = true;

                    MyMedal = p.Medal;
                    NoDead = p.NoDead;
                    Points = p.Points;
                    AchieTime = p.AchieTime;
                    ToxinComplete = p.ToxinComplete;



                    break;
                case EAchievementType.Die:
                    // Marks a Die achievement as earned and clears the failed flag so it is not
                    // treated as lost.
                    IsEarned = true;
                    IsFiled = false;
                    break;
                case EAchievementType.Time:
                    IsEarned = true;

                    break;

            }
        }









        /// <summary>
        /// Once earned, later calls do nothing, which also stops chains from looping back through
        /// achievements already earned.
        /// </summary>
        private void EarnNormal(GameProfile _Profile, int _Value)
        {
            if (!IsEarned)
            {
                if (DetectRequirements(_Profile, _Value))
                {
                    IsEarned = true;
                }

                // Runs only in the call that first sets IsEarned, since the outer check rejects
                // achievements earned earlier.
                if (IsEarned == true)
                {
                    LearPlayer(_Profile);
                    GenerateConsoleMessage();
                    EarnNext(_Profile, _Value);

                }
            }
        }






        /// <summary>
        /// A Die achievement is earned only when requirements are met and _Value is 0; any other
        /// value marks it failed, and a failed one is never retried until IsFiled is cleared.
        /// </summary>
        private void EarnDie(GameProfile _Profile, int _Value)
        {
            if (!IsEarned && !IsFiled)
            {

                if (DetectRequirements(_Profile, _Value))
                {
                    if (_Value == 0)
                    {
                        IsEarned = true;
                        IsFiled = false;
                    }
                    else
                    {
                        IsFiled = true;
                    }
                }

                if (IsEarned == true)
                {
                    LearPlayer(_Profile);
                    GenerateConsoleMessage();
                    EarnNext(_Profile, _Value);
                }
            }
        }







        private void EarnTime(GameProfile _Profile, int _Value)
        {
            if (!IsEarned)
            {

                // MyValue is an upper limit: for example with MyValue 120, a _Value of 100 earns
                // it and 130 does not.
                if (DetectRequirements(_Profile, _Value) && _Value <= MyValue)
                {

                    IsEarned = true;
                }

                if (IsEarned == true)
                {
                    LearPlayer(_Profile);
                    GenerateConsoleMessage();
                    EarnNext(_Profile, _Value);
                }
            }
        }





        /// <summary>
        /// Sprawdza czy profil ma zdobyte wszystkie wymagane osiagniecia
        /// </summary>
        /// <param name="_Profile">Proil</param>
        /// <param name="_Value">Wartosc</param>
        /// <returns></returns>
        private bool DetectRequirements(GameProfile _Profile, int _Value)
        {
            bool temp = true;
            // The loop does not stop early, so every key is looked up even after a failure.
            for (int i = 0; i < Required.Count; i++) //kazey zanuiony musi byc
            {
                if (!_Profile.Achievements[Required[i]].IsEarned)
                {
                    temp = false;
                }
            }

            return temp;
        }


        /// <summary>
        /// Probuje zdobyc kolejne osiagniecia
        /// </summary>
        /// <param name="_Profile">profil gracza</param>
        /// <param name="_Value"> obecna wartosc</param>
        public void EarnNext(GameProfile _Profile, int _Value)
        {
            for (int i = 0; i < RootAchievements.Count; i++)
            {
                _Profile.Achievements[RootAchievements[i]].Earn(_Profile, _Value);
            }
        }



        public void GenerateConsoleMessage()
        {
        }


        /// <summary>
        /// Zapisuje w profilu gracza zadanie
        /// </summary>
        /// <param name="_Profile">Profil</param>
        public void LearPlayer(GameProfile _Profile)
        {
            if (!_Profile.PlayerAchie.ContainsKey(Key))
            {

                if (!_Profile.PlayerAchie.ContainsKey(Key))
                {

                    SavedProfile temp = new SavedProfile(Key, MyMedal);

                    _Profile.PlayerAchie.Add(Key, temp);
                }
                else
                {
                    _Profile.PlayerAchie[Key].Medal = MyMedal;
                }
            }
        }


        /// <summary>
        /// Copies only text, type and limit; key, icon, lists and earned state start fresh. Title
        /// and Description share the same StringBuilder instances with the original.
        /// </summary>
        public object Clone()
        {
            Achievement temp = new Achievement();
            temp.Description = Description;
            temp.Title = Title;

            temp.MyType = MyType;
            temp.MyValue = MyValue;

            return temp;

        }





        public short ObID
        {
            get { return obid; }
            set { obid = value; }
        }

        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }


        /// <summary>
        /// Wspiera zapis kolejno danych ObID,IsEarned,IsFile,Key,Required,RootAchievements,Icon,MyValue,MyType,Title,Description
        /// </summary>
        /// <param name="w">SerializerWritter</param>
        public void SaveData(SerializerWriter w)
        {
            // NoDead, Points, AchieTime, ToxinComplete and MyMedal are not written, so they reset
            // on load.
            w.Write(ObID);
            w.Write(Ver);

            w.Write(IsEarned);
            w.Write(IsFiled);
            w.Write(Key);
            w.Write(Required);
            w.Write(RootAchievements);
            w.Write(Icon);
            w.Write(MyValue);
            w.Write((int)MyType);
            w.Write(Title.ToString());
            w.Write(Description.ToString());
        }


        /// <summary>
        /// Wspiera odczyt danych w kolejnosci ObID,IsEarned,IsFile,Key,Required,RootAchievements,Icon,MyValue,MyType,Title,Description
        /// </summary>
        /// <param name="r">SerializerReader</param>
        public void RetriveData(SerializerReader r)
        {
            // Reads in the same order as SaveData after the caller has read ObID; any change to
            // one side must be matched on the other.
            byte ver=r.ReadByte();
            IsEarned = r.ReadBool();
            IsFiled = r.ReadBool();
            Key = (r.ReadString());
            Required = r.ReadListString();
            RootAchievements = r.ReadListString();
            Icon = r.ReadString();
            MyValue = r.ReadInt();

            MyType =(EAchievementType)r.ReadInt();
            Title =new StringBuilder(r.ReadString());
            Description = new StringBuilder(r.ReadString());
            // The medal is not stored, so it is reset after every load.
            MyMedal =EMedals.None;
        }


    }
}
