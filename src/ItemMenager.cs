using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;



using Microsoft.Xna.Framework.Audio;

namespace Cleaner
{
    /// <summary>
    /// Cross platform clean attempt, My first object to serialize
    /// </summary>
    public class UserGameItem:IGameSerializable
    {

        /// <summary>
        /// weter to random of not
        /// </summary>
        public bool IsRandomEnabled = false;
        public int RandomIndex = 0;

        /// <summary>
        /// The Item we got from editor
        /// </summary>
        public IDrawAbleComponent UserObiect;
        /// <summary>
        /// Creating inself out of whatever we given it, in this case Editor
        /// </summary>
        /// <param name="_ItemName"></param>
        /// <param name="_IconName"></param>
        /// <param name="_o"></param>
        /// <param name="_e"></param>
        /// <returns></returns>
        public bool CreateItem(string _ItemName, string _IconName, IDrawAbleComponent _o, Editor _e)
        {
            try
            {
                // Stores a clone, not the editor's instance, so later edits in the editor do not
                // change a saved item. If _o is not ICloneable the cast throws and the method
                // returns false.
                UserObiect = (IDrawAbleComponent)((ICloneable)_o).Clone();
                Key = _ItemName;
                IconName = _IconName;
                IsRandomEnabled = _e.IsRandomEnabled;
                RandomIndex = _e.RandomIndex;
                RandomTextureKey = _e.RandomKey;
                return true;
            }
            catch
            {
                // Any failure, including a null _o or _e, leaves the item partly filled; fields
                // assigned before the exception keep their new values.
                return false;
            }
        }

        public string Key = "";
        public string RandomTextureKey = "";
        public string IconName = "";


        #region IGameSerializable

        /// <summary>
        /// way to get unique file identifier
        /// </summary>
        public short obid = 61;
        private byte ver = 1;

        /// <summary>
        /// constructor
        /// </summary>
        public UserGameItem()
        {
        }

        /// <summary>
        /// way to get unique file identifier
        /// </summary>
        public short ObID
        {
            get
            {
                return obid;
            }
            set
            {
                obid = value;
            }
        }

        /// <summary>
        /// Serializer version
        /// </summary>
        public byte Ver
        {
            get
            {
                return ver;
            }
            set
            {
                ver = value;
            }
        }
        /// <summary>
        /// save data to memorybuffer , after that the buffer will be save in the hard drive
        /// </summary>
        /// <param name="w"></param>
        public void SaveData(SerializerWriter w)
        {
            // Field order here is the file format: ObID, Ver, three strings, int, bool, then the
            // object. Changing or inserting a field needs a matching change in RetriveData.
            w.Write(ObID);
            w.Write(Ver);
            w.Write(Key);
            w.Write(RandomTextureKey);
            w.Write(IconName);
            w.Write(RandomIndex);
            w.Write(IsRandomEnabled);
            // The editor object goes last, after all fixed fields, so RetriveData can read the
            // plain values first and then hand the rest of the stream to DeserializeClass.
            w.SerializeClassT(UserObiect, w);
        }
        /// <summary>
        /// Decode save data from ram buffer that buffer was earlier loaded from io system
        /// </summary>
        /// <param name="r"></param>
        public void RetriveData(SerializerReader r)
        {
            // Reads only the version byte written by SaveData after ObID, so the ObID must already
            // have been consumed by the caller before this runs; the field order below must match
            // SaveData exactly.
            r.ReadByte();
            Key = r.ReadString();
            RandomTextureKey = r.ReadString();
            IconName = r.ReadString();
            RandomIndex = r.ReadInt();
            IsRandomEnabled = r.ReadBool();
            UserObiect=(IDrawAbleComponent)r.DeserializeClass(r);
        }
        #endregion
    }

    /// <summary>
    /// A music wrapper saving the name of the music file and when it get called it will make sure that it playes that audiofile
    /// </summary>
    [Serializable()]
    public class MusicList:ICloneable, IGameSerializable
    {
        public string MyMusic;
        private string RestoreMusic;
        /// <summary>
        /// Save this music loaded in memory, but not connected to the profile, useful for backgound theams, and this loading will be entire for all level
        /// </summary>
        public bool SaveAllSounds = false;


        /// <summary>
        /// Cology function to save as much time as possible
        /// </summary>
        public void Update()
        {
            // Starts playback when another track is playing or nothing is playing. With an empty
            // MyMusic nothing is started, so a silent scene leaves the current track running.
            if (MusicMenager.CurrentPlaying != MyMusic || MusicMenager.CurrentPlaying == "")
            {
                if (MyMusic != "")
                {
                    MusicMenager.Play(MyMusic, SaveAllSounds);
                }
            }
            // In edit mode the scene's own track is put back, undoing any change made to MyMusic
            // while the game was running.
            if (Scene.SceneMode == EGameMode.EditMode)
                MyMusic = RestoreMusic;
        }

        /// <summary>
        /// Add music to our object
        /// </summary>
        /// <param name="_MusicName"></param>
        public void AddMusic(string _MusicName)
        {
            MyMusic = _MusicName;
            RestoreMusic = _MusicName;

        }
        public void RestoreOrginalMusic()
        {
            MyMusic = RestoreMusic;
        }
        /// <summary>
        /// Clone function
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // SaveAllSounds is not copied, so a clone always starts with it false.
            MusicList l = new MusicList();
            l.MyMusic = MyMusic;
            l.RestoreMusic = RestoreMusic;
            return l;
        }


        #region IGameSerializable

        /// <summary>
        /// way to get unique file identifier
        /// </summary>
        public short obid = 39;
        private byte ver = 1;

        /// <summary>
        /// constructor
        /// </summary>
        public MusicList()
        {
            MyMusic = "";
            RestoreMusic = "";
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_MusicName"></param>
        public MusicList(string _MusicName)
        {
            MyMusic = _MusicName;
            RestoreMusic = _MusicName;
        }

        /// <summary>
        /// way to get unique file identifier
        /// </summary>
        public short ObID
        {
            get
            {
                return obid;
            }
            set
            {
                obid = value;
            }
        }

        /// <summary>
        /// Serializer version
        /// </summary>
        public byte Ver
        {
            get
            {
                return ver;
            }
            set
            {
                ver = value;
            }
        }
        /// <summary>
        /// save data to memorybuffer , after that the buffer will be save in the hard drive
        /// </summary>
        /// <param name="w"></param>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            // Only the track name is written; SaveAllSounds and RestoreMusic are not part of the
            // saved data.
            w.Write(MyMusic);
        }
        /// <summary>
        /// Decode save data from ram buffer that buffer was earlier loaded from io system
        /// </summary>
        /// <param name="r"></param>
        public void RetriveData(SerializerReader r)
        {
            r.ReadByte();
            MyMusic = r.ReadString();
            // Only MyMusic is stored on disk, so the loaded value also becomes the track to
            // restore.
            RestoreMusic = MyMusic;
        }
        #endregion
    }
    

    /// <summary>
    /// Profile Menager
    /// </summary>
   public static class ProfileMenager
    {

        #region Profile System
       /// <summary>
       /// List Of all current profiles
       /// </summary>
        public static GameProfile[] Profiles;
        /// <summary>
        /// What profile we are using
        /// </summary>
        public static GameProfile CurrentProfile;
        /// <summary>
        /// Some other usefull variables
        /// </summary>
        public static int SelectedProfile = 0;
        /// <summary>
        /// Make sure we get global veriable to hold all content to access anywhere we just initialize whatever we got from more than one places
        /// </summary>
        public static string ProfilePatch;
        /// <summary>
        /// Local Profile Patch, used whenever we fail to save global profile
        /// </summary>
        public static string LocalProfilePatch = "";


        /// <summary>
        /// How many profile we have right now, for better tool to know it always as array but not as array list (because of compatebility)
        /// </summary>
        public static int Count
        {
            get
            {
                // Throws if Initialize has not run yet, since Profiles is still null.
                return Profiles.Length;
            }
        }

        /// <summary>
        /// Load every profile and create a new default if it does not exist in our game memory or game index (game loaded every profile name into game memory at the beginning)
        /// </summary>
        public static void LoadAllProfiles()
        {
            // Every slot is either loaded or replaced by a fresh GameProfile that is written to
            // disk at once, so after this loop no slot is null unless that save fails.
            for (int i = 0; i < Count; i++)
            {
                if (LoadProfile(i) == false)
                {
                    Profiles[i] = new GameProfile(i);
                    SaveProfile(i);
                }
            }
        }
        /// <summary>
        /// Try to find a profile, it can be placed in few places so we have to search in all of them.
        /// </summary>
        /// <param name="_ProfileNumber"></param>
        /// <returns></returns>
        public static bool LoadProfile(int _ProfileNumber)
        {
            // file path for profile for current platform
            try
            {
                string FilePatch = ProfilePatch + "profile_" + _ProfileNumber.ToString() + ".drv";
                // A missing main file returns false without trying the backup; the backup is read
                // only when loading the main file throws.
                if (GameFiles.FileExist(FilePatch))
                {
                    Profiles[_ProfileNumber] = GameSerializer.Deserialize<GameProfile>(FilePatch, GameServices.StaticMemory);
                    return true;
                }
                return false;
            }
            catch
            {

                try
                {
                    // if the current profile fails to load, try the backup copy
                    string FileOldPatch = ProfilePatch + "Old/" + "profile_" + _ProfileNumber.ToString() + ".drv";
                    if (GameFiles.FileExist(FileOldPatch))
                    {
                        Profiles[_ProfileNumber] = GameSerializer.Deserialize<GameProfile>(FileOldPatch, GameServices.StaticMemory);
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // Both copies failed to load; LoadAllProfiles then overwrites the slot with a
                    // new default profile.
                    return false;
                }
            }
        }

        /// <summary>
        /// Save current profile
        /// </summary>
        /// <param name="_ProfileNumber"></param>
        public static void SaveProfile(int _ProfileNumber)
        {

            // The backup folder must exist before the copy below, otherwise FileCopy has nowhere
            // to write.
            if (!GameFiles.FolderExist(ProfilePatch + "Old"))
            {
                GameFiles.CreateFolder(ProfilePatch + "Old");
            }
            // inn case our current profile is not invalid we save it
            if (Profiles[_ProfileNumber] != null)
            {
                string FilePatch = ProfilePatch + "profile_" + _ProfileNumber.ToString() + ".drv";
                if (GameFiles.FileExist(FilePatch))
                {
                    // The previous file is copied to the backup before being overwritten, so a
                    // write that fails partway still leaves the last good copy in "Old". The copy
                    // replaces any older backup.
                    GameFiles.FileCopy(FilePatch, ProfilePatch + "Old/" + "profile_" + _ProfileNumber.ToString() + ".drv", true);
                }
                // Serialize profile
                GameSerializer.Serialize<GameProfile>(FilePatch, Profiles[_ProfileNumber]);
            }
        }
        /// <summary>
        /// Assign a profile to be used
        /// </summary>
        /// <param name="_ProfileNumber"></param>
        public static void SelectProfile(int _ProfileNumber)
        {
            // Selecting an empty slot keeps the current profile unchanged rather than setting it
            // to null.
            if (Profiles[_ProfileNumber] != null)
            {
                CurrentProfile = Profiles[_ProfileNumber];
            }
        }
        /// <summary>
        /// Initializer function that sets every neccesary system of importance to profile system to work
        /// </summary>
        /// <param name="_ProfilePatch"></param>
        /// <param name="_LocalProfilePatch"></param>
        /// <param name="_ProfileCount"></param>
        public static void Initialize(string _ProfilePatch, string _LocalProfilePatch, int _ProfileCount)
        {
            ProfilePatch = _ProfilePatch;
            LocalProfilePatch = _LocalProfilePatch;
            // Slot count is fixed here; profile numbers passed elsewhere must be in 0 to
            // _ProfileCount - 1 or the array access throws.
            Profiles = new GameProfile[_ProfileCount];
            // Cleared before loading so no profile from an earlier Initialize stays selected; a
            // caller must call SelectProfile afterwards.
            CurrentProfile = null;
            LoadAllProfiles();
        }


        #endregion

       

    }

  





}
