using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Cleaner
{
    /// <summary>
    /// Źródło światła w postaci sprite'a
    /// </summary>
    public interface ILight:IDrawAbleObject, IAreaObject,IUpdatable
    {
          /// <summary>
          /// Light sprite placed in the level; unlike particle systems it is positioned by a single
          /// vector.
          /// </summary>
          Vector2  Position { get; set; }
          float Scale { get; set; }     
        /// <summary>
        /// Czy światło jest ruchome
        /// </summary>
          bool isDynamicLight { get; set; }
         Color LightColor { get; set; }
          GameTexture MyTexture { get; set; }
          float Rotation { get; set; }
          /// <summary>
          /// Kept separate from isDynamicLight, so a light can be flagged movable and dynamic
          /// independently.
          /// </summary>
          bool IsMovAble { get; set; }
    }
}
