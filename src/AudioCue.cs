/*
 * Wraps one SoundEffectInstance that can only be built by the static GetCue factory, because the
 * constructor is private. GetCue stores the requested volume, then sets the instance's starting
 * volume and pan. For 3D cues these come from the listener and emitter positions; other cues get
 * the clamped volume and centre pan. The property getters and setters and Play, Pause, Resume and
 * Stop all check IsDestroyed, so after destruction getters return neutral values and the rest do
 * nothing. DestroyCue also tells the owning GameAudioEngine to drop the cue, while Dispose only
 * releases the instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Cleaner
{
    public class AudioCue
    {

        /// <summary>
        /// Distance at which a 3D cue's volume falls to zero in Get3DVolume; CanPlaySound also
        /// rejects emitters farther away than this.
        /// </summary>
        public const float MaxDistance = 1200;
        public const float MaxVolume = 1;
        /// <summary>
        /// Floor under which volumes become silent: SetVolume zeroes values at or below it,
        /// Get3DVolume zeroes results below it.
        /// </summary>
        public const float MinVolume = 0.001f;
        /// <summary>
        /// In Effect3DDistance mode, emitters closer than this many units to the listener are
        /// panned to the centre.
        /// </summary>
        public const float Effect3DDistance = 100;


        /// <summary>
        /// GetCue stores the caller's value here unclamped, so until the setter runs it can differ
        /// from the volume actually applied to the instance.
        /// </summary>
        private float volume=1;  //1
        public float Volume
        {
            get
            {
                if (IsDestroyed)
                {
                    return 0;
                }
                return volume;
            }
            set
            {
                if (IsDestroyed)
                {
                    return;
                }
                // Volume is clamped to the 0..MaxVolume range before it is stored, and is pushed
                // to the instance only in No3DEffect mode; in other modes the stored value does
                // not change the instance volume.
                volume = SetVolume(value);
                if (AudioEffect == EAudioEffect.No3DEffect)
                {
                    SoundInstance.Volume = volume;
                }
            }
        }
        public bool IsLooped
        {
            get
            {
                if (IsDestroyed)
                {
                    return false;
                }
                return SoundInstance.IsLooped;
            }
        }
        public string SoundName { get; private set; }
        public SoundState State
        {
            get
            {
                if (IsDestroyed)
                {
                    return SoundState.Stopped;
                }
                return SoundInstance.State;
            }
        }
        public bool IsDestroyed { get; private set; }
        public EAudioSide AudioSide 
        {
            get 
            {
                if (IsDestroyed)
                {
                    return EAudioSide.Both;
                }
                // The float pan is cast to the enum's underlying integer, truncating toward zero;
                // the pans this class assigns itself are -1, 0 and 1.
                return (EAudioSide)SoundInstance.Pan;
            }
            set 
            {
                if (IsDestroyed)
                {
                    return;
                }
                SoundInstance.Pan = (float)value;
            }
        }


        private SoundEffectInstance SoundInstance;
        private GameAudioEngine Engine;
        /// <summary>
        /// Read only inside GetCue to choose between distance-based and flat volume.
        /// </summary>
        private bool Is3D;
        /// <summary>
        /// Public and changeable after creation; the Volume setter pushes to the instance only
        /// while this is No3DEffect.
        /// </summary>
        public EAudioEffect AudioEffect;



        //metoda wywolywana z poziomu audio engine, wywala sounda ze sceny itp (metoda klienta)
        public void DestroyCue()
        {
            // Stop has to run before IsDestroyed is set, because Stop returns early on a destroyed
            // cue and the sound would not be stopped.
            Stop();
            SoundInstance.Dispose();
            IsDestroyed = true;
            Engine.StopAudioCue(this);
        }
        //metoda wywolywana przy wyczyszczeniu audio manager (wewnetrzna)
        public void Dispose()
        {
            // Same teardown as DestroyCue but without calling back into the engine.
            Stop();
            SoundInstance.Dispose();
            IsDestroyed = true;
        }
        public void Play()
        {
            if (IsDestroyed)
            {
                return;
            }
            SoundInstance.Play();
        }
        public void Pause()
        {
            if (IsDestroyed)
            {
                return;
            }
            if (SoundInstance.State == SoundState.Playing)
            {
                SoundInstance.Pause();
            }
        }
        public void Resume()
        {
            if (IsDestroyed)
            {
                return;
            }
            if (SoundInstance.State == SoundState.Paused)
            {
                SoundInstance.Resume();
            }
        }
        public void Stop()
        {
            if (IsDestroyed)
            {
                return;
            }
            // Only a playing or paused instance is stopped, so an already stopped sound is left
            // alone.
            if (SoundInstance.State == SoundState.Playing || SoundInstance.State == SoundState.Paused)
            {
                SoundInstance.Stop();
            }
        }





        private AudioCue() { }


        private float SetVolume(float _value)
        {
            float u = _value;
            // Example: 0.0005 becomes 0, 1.5 becomes 1, and 0.5 is kept; negative values also
            // become 0.
            if (u <= MinVolume)
            {
                u = 0;
            }
            else if (u > MaxVolume)
            {
                u = MaxVolume;
            }
            return u;
        }
        private float Get3DVolume(float _Volume, Vector3 _Listener, Vector3 _Emitter)
        {
            float distance = Vector3.Distance(_Listener, _Emitter);
            float initVolume = _Volume;
            if (initVolume > MaxVolume)
            {
                initVolume = MaxVolume;
            }
            // Volume falls linearly to zero over MaxDistance. Example: volume 1 at distance 600
            // gives 1 - 600 * (1/1200) = 0.5; at distance 2000 the distance is clamped to 1200,
            // giving 0.
            float minusVol = initVolume / MaxDistance;
            if (distance > MaxDistance)
            {
                distance = MaxDistance;
            }
            float final = initVolume - (distance * minusVol);
            if (final < MinVolume)
            {
                final = 0;
            }
            else if (final > MaxVolume)
            {
                final = MaxVolume;
            }
            return final;
        }
        private void Applly3DEffect(Vector3 _Listener, Vector3 _Emitter)
        {
            // Cues in No3DEffect mode always stay centred.
            if (AudioEffect == EAudioEffect.No3DEffect)
            {
                SoundInstance.Pan = 0;
                return;
            }
            //ustawianie efektow itp się dzieje tutaj
            float d3 = Vector3.Distance(_Listener, _Emitter);
            // Pan is hard left or hard right depending only on X; an emitter with the same X as
            // the listener counts as right. The distance d3 uses all three axes.
            float side = 1;
            if (_Emitter.X < _Listener.X)
            {
                side = -1;
            }
            if (side > 0)
            {
                SoundInstance.Pan = 1;
            }
            else
            {
                SoundInstance.Pan = -1;
            }
            // Example: in Effect3DDistance mode an emitter 50 units away is centred, while one 150
            // units away keeps full left or right pan.
            if (AudioEffect == EAudioEffect.Effect3DDistance && d3 < Effect3DDistance)
            {
                SoundInstance.Pan = 0;
            }
        }



        /// <summary>
        /// sprawdza czy obiekt sluchacza jest w zasiegu nadajnika
        /// </summary>
        /// <param name="_Emiter">nadajnik</param>
        /// <param name="_Listener">sluchacz</param>
        public static bool CanPlaySound(Vector2 _Emiter, Vector2 _Listener)
        {
            // A distance of exactly MaxDistance still counts as in range.
            float distance = Vector2.Distance(_Emiter, _Listener);
            if (distance > MaxDistance)
            {
                return false;
            }
            return true;
        }



        public static AudioCue GetCue(GameAudioEngine _Engine ,SoundEffect _Sound, string _SoundName, float _Volume, bool _Is3D, Vector3 _Listener, Vector3 _Emitter, bool _IsLooped, EAudioEffect _Effect)
        {
            AudioCue cue = new AudioCue();
            cue.Engine = _Engine;
            cue.SoundInstance = _Sound.CreateInstance();
            cue.SoundName = _SoundName;
            cue.Is3D = _Is3D;
            cue.AudioEffect = _Effect;

            cue.volume = _Volume;
            if (cue.Is3D)
            {
                // Volume and pan for 3D cues are computed only here, at creation; this class does
                // not recompute them as positions change later.
                cue.SoundInstance.Volume = cue.Get3DVolume(_Volume, _Listener, _Emitter);
                cue.Applly3DEffect(_Listener, _Emitter);
            }
            else
            {        
                cue.SoundInstance.Volume = cue.SetVolume(_Volume);
                // A non-3D cue has no position, so it stays centred whatever its effect.
                cue.SoundInstance.Pan = 0;
            }
            // Looping is set on the new instance before it has been played.
            cue.SoundInstance.IsLooped = _IsLooped;

            return cue;
        }
    }
}
