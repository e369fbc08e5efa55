namespace Cleaner
{
    /// <summary>
    /// Obiekt modyfikujący inne obiekty
    /// </summary>
    public interface IObiectReaction
    {
        /// <summary>
        /// Uruchomienie reakcji obiektu
        /// </summary>
        void StartReaction();
        /// <summary>
        /// When true, the object may be removed once its reaction has been started.
        /// </summary>
        bool AutoDelete { get; set; }
    }
}
