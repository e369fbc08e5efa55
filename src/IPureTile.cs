/*
 * Simplest tile contract: texture, SpriteEffects setting and active flag, plus drawing, area,
 * colour and update contracts.
 */
using Microsoft.Xna.Framework.Graphics;
namespace Cleaner
{
    /// <summary>
    /// Najprostrzy kafelek zawierający tylko sprite
    /// </summary>
    public interface IPureTile : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable
    {
        SpriteEffects TileEffect { get; set; }
        bool IsActive { get; set; }
        GameTexture MyTexture { get; set; }
    }

}
