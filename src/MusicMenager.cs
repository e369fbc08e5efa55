/*
 * Static music player around a single GameAudioEngine. MusicLibray is an allow-list of track
 * names, and CurrentPlaying records the track last started, with an empty string meaning none.
 * Play replaces the running track, and an unregistered name or a failure stops playback instead.
 * Every public method except Initialize, Volume, ClearData and AddMusic swallows exceptions.
 * Initialize must run first; it also ties window focus to pausing and resuming.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public static class MusicMenager
    {

        public static string CurrentPlaying { get; set; }

        static GameAudioEngine MusicBank;



        public static Dictionary<string, string> MusicLibray;

        public static float ConstVolume = 1.0f;
        public static int VolumeProcent = 0;

        public static void Initialize(Microsoft.Xna.Framework.Game _Game, string _MusicPatch)
        {


            MusicLibray = new Dictionary<string, string>();

            AddMusicList();

            _Game.Activated += new EventHandler<System.EventArgs>(ServiceProvider_Activated);
            _Game.Deactivated += new EventHandler<System.EventArgs>(ServiceProvider_Deactivated);

            CurrentPlaying = "";

            MusicBank = new GameAudioEngine(_Game, "Data\\Music", true);
        }
        /// <summary>
        /// Truncates and clamps to 0 to 100, then saves the value to settings before updating the
        /// bank. Example: 80.6 stores 80, and with ConstVolume 1.0 the bank volume becomes 0.8.
        /// </summary>
        public static float Volume
        {
            get
            {
                return (VolumeProcent);
            }
            set
            {
                VolumeProcent = (int)value;

                if (VolumeProcent < 0) VolumeProcent = 0;
                if (VolumeProcent > 100) VolumeProcent = 100;
                GameServices.Settings.MusicVolume = VolumeProcent;
                MusicBank.Volume = (ConstVolume * VolumeProcent / 100f);
            }
        }
        public static void Update()
        {
            
        }
        /// <summary>
        /// After this, Play stops music for every name until AddMusic registers names again.
        /// </summary>
        public static void ClearData()
        {
            Stop();
            MusicLibray.Clear();
            CurrentPlaying = "";
        }
        /// <summary>
        /// Public, so callers can register tracks at runtime. A duplicate is ignored.
        /// </summary>
        public static void AddMusic(string _MusicName)
        {
            try
            {
                if (!(MusicLibray.ContainsKey(_MusicName)))
                {
                    MusicLibray.Add(_MusicName, _MusicName);
                }
            }
            catch
            {

            }
        }
        private static void AddMusicList()
        {
            AddMusic("character_selection");
            AddMusic("credits_1");
            AddMusic("credits_2");
            AddMusic("credits_3");
            AddMusic("desolation_1");
            AddMusic("desolation_2");
            AddMusic("forest_1");
            AddMusic("forest_2");
            AddMusic("forest_3");
            AddMusic("graveyard_1");
            AddMusic("graveyard_2");
            AddMusic("graveyard_3");
            AddMusic("graveyard_4");
            AddMusic("great_tree");
            AddMusic("intro");
            AddMusic("mountian_choose_level");
            AddMusic("speed_1");
            AddMusic("speed_2");
            AddMusic("swamps");
            AddMusic("winterland");
            AddMusic("boss1");
        }

        #region Methods
        /// <summary>
        /// A registered name stops the current track and starts the new one, passing true and
        /// SaveAllSounds to the bank, and then becomes CurrentPlaying. An unregistered name acts
        /// like Stop and clears CurrentPlaying.
        /// </summary>
        public static void Play(string _MusicName, bool SaveAllSounds = false)
        {
            try
            {
                if (MusicLibray.ContainsKey(_MusicName))
                {
                    MusicBank.Stop(SaveAllSounds);
                    MusicBank.PlayCue(_MusicName, true, SaveAllSounds);
                    CurrentPlaying = _MusicName;
                }
                else
                {
                    MusicBank.Stop(false);
                    CurrentPlaying = "";
                }

            }
            catch
            {
                CurrentPlaying = "";
                MusicBank.Stop(false);
            }
        }
        /// <summary>
        /// Registered names are handed to MusicBank.AddStreamSound. CurrentPlaying is not changed,
        /// and unknown names or errors are ignored.
        /// </summary>
        public static void AddMusicToStream(string _MusicName)
        {
            try
            {
                if (MusicLibray.ContainsKey(_MusicName))
                {
                    MusicBank.AddStreamSound(_MusicName);
                }


            }
            catch
            {

            }
        }
        /// <summary>
        /// Pause and Resume leave CurrentPlaying unchanged, so it still names the paused track.
        /// </summary>
        public static void Pause()
        {
            try
            {
                MusicBank.Pause();
            }
            catch
            {

            }
        }

        public static void Resume()
        {
            try
            {
                MusicBank.Resume();
            }
            catch
            {

            }
        }

        /// <summary>
        /// CurrentPlaying is cleared only when the bank's Stop returns without throwing.
        /// </summary>
        public static void Stop()
        {
            try
            {
                MusicBank.Stop(false);
                CurrentPlaying = "";
            }
            catch
            {

            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Resumes music when the game window regains focus. ServiceProvider_Deactivated pauses it
        /// when focus is lost.
        /// </summary>
        static void ServiceProvider_Activated(object sender, EventArgs e)
        {
            try
            {
                MusicBank.Resume();
            }
            catch
            {

            }
        }

        static void ServiceProvider_Deactivated(object sender, EventArgs e)
        {
            try
            {
                MusicBank.Pause();
            }
            catch
            {

            }
        }
        #endregion

    }
}
