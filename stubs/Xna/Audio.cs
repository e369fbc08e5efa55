// Stand-in for XNA Framework 4.0 (Microsoft.Xna.Framework.Audio): sounds play nothing; an instance keeps the
// state, volume, pan and looping that callers set and read.
using System;
using System.Diagnostics;

namespace Microsoft.Xna.Framework.Audio
{
    public enum SoundState
    {
        Playing = 0,
        Paused = 1,
        Stopped = 2
    }

    /// <summary>A silent sound one second long.</summary>
    public sealed class SoundEffect
    {
        internal static readonly TimeSpan Length = TimeSpan.FromSeconds(1);

        internal SoundEffect()
        {
        }

        public SoundEffectInstance CreateInstance()
        {
            return new SoundEffectInstance();
        }
    }

    /// <summary>
    /// Play makes it Playing, Pause Paused, Resume Playing again, Stop Stopped. A sound that does not loop
    /// reads as Stopped once its length has been played.
    /// </summary>
    public class SoundEffectInstance : IDisposable
    {
        private readonly Stopwatch played = new Stopwatch();
        private SoundState state = SoundState.Stopped;

        internal SoundEffectInstance()
        {
            Volume = 1f;
        }

        public float Volume { get; set; }
        public float Pan { get; set; }
        public bool IsLooped { get; set; }

        public SoundState State
        {
            get
            {
                if (state == SoundState.Playing && !IsLooped && played.Elapsed >= SoundEffect.Length)
                    Stop();
                return state;
            }
        }

        public void Play()
        {
            if (state == SoundState.Paused)
            {
                Resume();
                return;
            }
            played.Reset();
            played.Start();
            state = SoundState.Playing;
        }

        public void Pause()
        {
            if (State != SoundState.Playing)
                return;
            played.Stop();
            state = SoundState.Paused;
        }

        public void Resume()
        {
            if (state != SoundState.Paused)
                return;
            played.Start();
            state = SoundState.Playing;
        }

        public void Stop()
        {
            played.Stop();
            state = SoundState.Stopped;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
