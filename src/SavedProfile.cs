/*
 * Holds one profile's result record (key, medal, points, achievement time and two flags) and
 * writes or reads it as a fixed sequence of binary fields. The constructors differ only in how
 * many fields they fill, and NoDead is false after every parameterized one.
 */
using System;

using System.IO;

namespace Cleaner
{
    //***********************
    //SavedProfile - Profil gry
    //***********************
    public class SavedProfile
    {
        #region Pola
        //**************
        //Pola
        //**************

        public string ProfileKey;
        public EMedals Medal;
        public bool NoDead;
        public int Points;
        public bool ToxinComplete;

        /// <summary>
        /// Starts as an empty string because BinaryWriter.Write(string) throws on null. ProfileKey
        /// has no such default, so it must be set before SaveData.
        /// </summary>
        public String AchieTime = "";
        private byte ver = 1;
        #endregion
        public SavedProfile(){}
        public SavedProfile(string _Key, EMedals _Medal)
        {
            ProfileKey = _Key;
            Medal = _Medal;
            NoDead = false;
            Points = 0;
        }

        public SavedProfile(string _Key, EMedals _Medal, int _Points)
        {
            ProfileKey = _Key;
            Medal = _Medal;
            NoDead = false;
            Points = _Points;
        }

        public SavedProfile(string _Key, EMedals _Medal, int _Points, string _Time)
        {
            ProfileKey = _Key;
            Medal = _Medal;
            NoDead = false;
            Points = _Points;
            AchieTime = _Time;
        }
        public SavedProfile(string _Key, EMedals _Medal, int _Points, string _Time, bool _ToxinComplete)
        {
            ProfileKey = _Key;
            Medal = _Medal;
            NoDead = false;
            Points = _Points;
            AchieTime = _Time;
            ToxinComplete = _ToxinComplete;
        }
        public byte Ver { get { return ver; } set { ver = value; } }
        //**********************
        //Metody
        //**********************

        public void SaveData(BinaryWriter w)
        {
            // The field order here is the file format: version byte, key string, medal as Int32,
            // NoDead, Points, time string, ToxinComplete. RetriveData reads them back in the same
            // order, so both methods must change together.
            w.Write(Ver);     //polozenie wersji na poczatek pliku
            w.Write(ProfileKey);
            w.Write((int)Medal);
            w.Write(NoDead);
            w.Write(Points);
            w.Write(AchieTime);
            w.Write(ToxinComplete);
        }

        public void RetriveData(BinaryReader r)
        {
            byte NewVer;
            // The version byte is read into a local, which moves the stream to the key that
            // follows.
            NewVer = r.ReadByte();
            ProfileKey = r.ReadString();
            Medal = (EMedals)r.ReadInt32();
            NoDead = r.ReadBoolean();
            Points = r.ReadInt32();
            AchieTime = r.ReadString();
            ToxinComplete = r.ReadBoolean();
        }
    }
}
