/*
 * Combines drawing, area, colour and per-frame update contracts with texture, scale, visibility,
 * owner form and numbering properties.
 */
using Microsoft.Xna.Framework;
namespace Cleaner
{
    public interface IInteraction : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable
    {
        float Scale { get; set; }
        GameTexture MyTexture { get; set; }
        bool IsVisible { get; set; }
        OvnerForm MyForm { get; set; }
        bool IsVirtual { get; set; }
        int MyNumber { get; set; }
    }
}
