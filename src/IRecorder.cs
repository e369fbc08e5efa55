using System.Collections.Generic;

namespace Cleaner
{
    /// <summary>
    /// Czlowiek
    /// </summary>
    public interface IRecorder : ICreature, ICollidableObiect, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, ICollision, IUpdatable, IRestart
    {
        /// <summary>
        /// Dane z zapisu.
        /// </summary>
        List<RecordUnit> ObiectPatch { get; set; }
        /// <summary>
        /// Stan recordera
        /// </summary>
        ERecordMode RecordMode { get; set; }
        /// <summary>
        /// Settings that control how the path is recorded and played back.
        /// </summary>
        RecordParametrs RecParametrs { get; set; }
        /// <summary>
        /// Odtwarzaj zapisaną ścieżkę
        /// </summary>
        void Play();
        /// <summary>
        /// Wtrzymaj odtwarzanie
        /// </summary>
        void Pause();
        /// <summary>
        ///Nagrywaj nową ścieżkę
        /// </summary>
        void Record();
        /// <summary>
        /// Resume continues after Pause; Stop ends playback or recording outright.
        /// </summary>
        void Resume();
        void Stop();
    }
   
}
