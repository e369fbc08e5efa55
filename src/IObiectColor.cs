using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// Kolor obiektu
    /// </summary>
    public interface IObiectColor
    {
        /// <summary>
        /// Tint applied to the object when drawing; shared by tiles, particles, switches and items.
        /// </summary>
        Color ObiectColor { get; set; }
    }
}
