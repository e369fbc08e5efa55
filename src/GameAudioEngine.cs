/*
 * Loads sound effects through its own content manager, caches them by asset name and plays them as
 * AudioCue objects kept in two lists, user cues and dynamic cues. Volume, Pause, Resume and Stop
 * act on both lists. In streaming mode each play call first stops and disposes every cue and,
 * unless told to keep them, unloads all cached sounds, so one sound plays at a time. Otherwise
 * cues pile up in the dynamic list and GCAudio drops finished ones before each new play.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Cleaner
{
    public class GameAudioEngine
    {
        public const float MaxVolume = 1f;
        public const float MinVolume = 0.001f;

        /// <summary>
        /// Cache keyed by asset name; filled on first use and cleared together with Content.Unload
        /// in streaming mode.
        /// </summary>
        private Dictionary<string, SoundEffect> Sounds = new Dictionary<string, SoundEffect>();

        /// <summary>
        /// Cues started by the non-streaming play paths; GCAudio disposes them once they have
        /// stopped.
        /// </summary>
        private List<AudioCue> DynamicCues = new List<AudioCue>();
        /// <summary>
        /// Cues started in streaming mode; GCAudio removes them only when they are destroyed.
        /// </summary>
        private List<AudioCue> UserCues = new List<AudioCue>();
        private ContentManager Content;
        public bool IsStreamAudio { get; private set; }

        private float volume = 1f;

        public float Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = SetVolume(value);
                SetSoundsVolume();
            }
        }

        /// <summary>
        /// Clamps a requested volume: values at or below MinVolume, negatives included, become 0
        /// and values above 1 become 1, so 0.0005 gives 0, 1.5 gives 1 and 0.4 stays 0.4.
        /// </summary>
        private float SetVolume(float _value)
        {
            float value = _value;
            if (value <= MinVolume)
            {
                value = 0;
            }
            else if (value > MaxVolume)
            {
                value = MaxVolume;
            }
            return value;
        }

        /// <summary>
        /// Pushes the current volume to every live cue so a change applies to sounds already
        /// playing.
        /// </summary>
        private void SetSoundsVolume()
        {
            for (int i = 0; i < DynamicCues.Count; i++)
            {
                DynamicCues[i].Volume = Volume;
            }
            for (int i = 0; i < UserCues.Count; i++)
            {
                UserCues[i].Volume = Volume;
            }
        }

        public void Pause()
        {
            for (int i = 0; i < DynamicCues.Count; i++)
            {
                DynamicCues[i].Pause();
            }
            for (int i = 0; i < UserCues.Count; i++)
            {
                UserCues[i].Pause();
            }
        }

        public void Resume()
        {
            for (int i = 0; i < DynamicCues.Count; i++)
            {
                DynamicCues[i].Resume();
            }
            for (int i = 0; i < UserCues.Count; i++)
            {
                UserCues[i].Resume();
            }
        }

        public void Stop(bool SaveAllSounds = false)
        {
            // The i--, i++ pair leaves i at 0, so each pass disposes and removes the first cue
            // until the list is empty.
            for (int i = 0; i < DynamicCues.Count; i--, i++)
            {
                DynamicCues[i].Dispose();
                DynamicCues.RemoveAt(i);
            }
            for (int i = 0; i < UserCues.Count; i--, i++)
            {
                UserCues[i].Dispose();
                UserCues.RemoveAt(i);
            }
            // Cached sounds are dropped only in streaming mode and only when the caller does not
            // ask to keep them; Content.Unload frees the loaded assets, so later plays load them
            // again.
            if (IsStreamAudio && !SaveAllSounds)
            {
                Sounds.Clear();
                Content.Unload();
            }
        }

        /// <summary>
        /// Does nothing if the cue is not in the user list; dynamic cues are left to GCAudio.
        /// </summary>
        public void StopAudioCue(AudioCue _Cue)
        {
            if (UserCues.Contains(_Cue))
            {
                UserCues.Remove(_Cue);
                if (IsStreamAudio)
                {
                    Sounds.Clear();
                    Content.Unload();
                }
            }
        }
        private void GCAudio()
        {
            // Cues already destroyed are only removed, while stopped ones are disposed first. The
            // i-- after each RemoveAt keeps the next element from being skipped.
            for (int i = 0; i < DynamicCues.Count; i++)
            {
                if (!DynamicCues[i].IsDestroyed)
                {
                    if (DynamicCues[i].State == SoundState.Stopped)
                    {
                        DynamicCues[i].Dispose();
                        DynamicCues.RemoveAt(i);
                        i--;
                    }
                }
                else
                {
                    DynamicCues.RemoveAt(i);
                    i--;
                }
            }
            for (int i = 0; i < UserCues.Count; i++)
            {
                if (UserCues[i].IsDestroyed)
                {
                    UserCues.RemoveAt(i);
                    i--;
                }
            }
        }

        public void PlayCue(string _CueName, bool _IsLooped = false, bool SaveAllSounds = false)
        {
            if (IsStreamAudio)
            {
                // Stopping first may clear the cache, so the cache check below must come after it
                // and reloads the sound when needed.
                Stop(SaveAllSounds);
                if (!Sounds.ContainsKey(_CueName))
                {
                    SoundEffect effect = Content.Load<SoundEffect>(_CueName);
                    Sounds.Add(_CueName, effect);
                }
                AudioCue NewCue = AudioCue.GetCue(this, Sounds[_CueName], _CueName, Volume, false, Vector3.Zero, Vector3.Zero, _IsLooped, EAudioEffect.No3DEffect);
                UserCues.Add(NewCue);
                NewCue.Play();
            }
            else
            {
                // In this mode the cue is created unlooped and added to the dynamic list, so
                // GCAudio disposes it on a later play once it has stopped.
                GCAudio();
                if (!Sounds.ContainsKey(_CueName))
                {
                    SoundEffect effect = Content.Load<SoundEffect>(_CueName);
                    Sounds.Add(_CueName, effect);
                }
                AudioCue cue = AudioCue.GetCue(this, Sounds[_CueName], _CueName, Volume, false, Vector3.Zero, Vector3.Zero, false, EAudioEffect.No3DEffect);
                DynamicCues.Add(cue);
                cue.Play();
            }
        }

        /// <summary>
        /// Preloads a sound into the cache; ignored in streaming mode, where sounds are loaded when
        /// played.
        /// </summary>
        public void AddSound(string _Sound)
        {
            if (IsStreamAudio)
            {
                return;
            }
            if (!Sounds.ContainsKey(_Sound))
            {
                SoundEffect effect = Content.Load<SoundEffect>(_Sound);
                Sounds.Add(_Sound, effect);
            }
        }

        /// <summary>
        /// Loads into the cache in either mode; any load failure is swallowed, leaving the name
        /// uncached so a later play tries again.
        /// </summary>
        public void AddStreamSound(string _Sound)
        {
            try
            {
                if (!Sounds.ContainsKey(_Sound))
                {
                    SoundEffect effect = Content.Load<SoundEffect>(_Sound);
                    Sounds.Add(_Sound, effect);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Preloads each key of the dictionary; the values are not used.
        /// </summary>
        public void AddSoundLibrary(Dictionary<string, string> _Sounds)
        {
            if (IsStreamAudio)
            {
                return;
            }
            foreach (KeyValuePair<string, string> key in _Sounds)
            {
                AddSound(key.Key);
            }
        }

        public void Play3DCue(string _CueName, Vector3 _Emiter, Vector3 _Listener, EAudioEffect _Effect = EAudioEffect.Effect3DDistance)
        {

            // In streaming mode the positions and effect are ignored: the sound plays looped and
            // without a 3D effect, after the same stop-and-reload path as PlayCue.
            if (IsStreamAudio)
            {
                Stop();
                if (!Sounds.ContainsKey(_CueName))
                {
                    SoundEffect effect = Content.Load<SoundEffect>(_CueName);
                    Sounds.Add(_CueName, effect);
                }
                AudioCue NewCue = AudioCue.GetCue(this, Sounds[_CueName], _CueName, Volume, false, Vector3.Zero, Vector3.Zero, true, EAudioEffect.No3DEffect);
                UserCues.Add(NewCue);
                NewCue.Play();
            }
            else
            {
                GCAudio();
                if (!Sounds.ContainsKey(_CueName))
                {
                    SoundEffect effect = Content.Load<SoundEffect>(_CueName);
                    Sounds.Add(_CueName, effect);
                }
                AudioCue cue = AudioCue.GetCue(this, Sounds[_CueName], _CueName, Volume, true, _Listener, _Emiter, false, _Effect);
                DynamicCues.Add(cue);
                cue.Play();
            }
        }

        /// <summary>
        /// The content manager is rooted at the given path and uses the game's services; the
        /// streaming flag cannot change after construction.
        /// </summary>
        public GameAudioEngine(Game _Game, string _ContentPatch, bool _IsStreaming = false)
        {
            Content = new ContentManager(_Game.Services, _ContentPatch);
            IsStreamAudio = _IsStreaming;
        }
    }
}
