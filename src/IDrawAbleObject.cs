namespace Cleaner
{
    /// <summary>
    /// Rysowalny obiekt
    /// </summary>
    public interface IDrawAbleObject
    {
        /// <summary>
        /// Rysowanie obiektu
        /// </summary>
        void Draw(MyGameTime time);
    }
}
