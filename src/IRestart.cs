namespace Cleaner
{
    /// <summary>
    /// Elementy które mogą zostać zrestartowane
    /// </summary>
    public interface IRestart
    {
        /// <summary>
        /// Returns the element to its starting state when the level is restarted.
        /// </summary>
        void RestartElement();
    }
}
