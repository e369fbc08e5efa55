/*
 * Static registry of profile lists and paths, filled by Initialize. It also has two entry points
 * that start a game: NewGame builds and saves a fresh profile, and LoadGame reuses an existing
 * one. Both publish the profile through GameServices and set GameControl.NewGame.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public static class ProfileMenager
    {
        public static string ProfilesPatch; [NonSerialized]
        private static List<SaveProfile> saveprofile;
        private static List<SavedProfile> profiles;
        private static string myprofilepatch;

        //**************************
        //Wlasciwosci i metody
        //**************************
        public static int MaxProfiles { get; set; }

        public static Color ProfilesColor;
        public static List<SaveProfile> Profiles { get { return saveprofile; } set { saveprofile = value; } }
        /// <summary>
        /// Must run before Profiles is read, since both lists are null until here; calling it again
        /// discards existing entries.
        /// </summary>
        public static void Initialize(string _MyProfilepatch, string _Profilespatch, int _MaxProfiles)
        {
            ProfilesColor = Color.White;
            saveprofile = new List<SaveProfile>();
            profiles = new List<SavedProfile>();
            MaxProfiles = _MaxProfiles;
            myprofilepatch = _MyProfilepatch;
            ProfilesPatch = _Profilespatch;
        }

        public static void NewGame()
        {
            GameServices.SelectAvaibleProfile = null;
            SaveProfile pr_des = new SaveProfile();
            pr_des.ProfileKey = "temp";

            pr_des.NewGame();
            pr_des.SaveGame();
            GameServices.CurrentProfile = pr_des.Profile;

            // The profile's key, read after SaveGame, is kept in Settings.LastID, and
            // Settings.Save below stores it with the other settings.
            GameServices.Settings.LastID = pr_des.Profile.ProfileKey;

            pr_des = null;
            GameControl.NewGame = true;
            GameServices.Settings.Save();

        }

        /// <summary>
        /// Unlike NewGame, nothing is saved here. The given profile becomes both the selected save
        /// and the current profile, and the NewGame flag is raised the same way.
        /// </summary>
        public static void LoadGame(SaveProfile SaveGame)
        {
            GameServices.SelectAvaibleProfile = SaveGame;

            GameServices.CurrentProfile = SaveGame.Profile;

            GameControl.NewGame = true;

        }
    }
}
