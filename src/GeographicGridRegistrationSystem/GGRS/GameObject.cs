/*
 * Position and radius of an object placed in the spatial grid.
 */
using Microsoft.Xna.Framework;

namespace GeographicGridRegistrationSystem.GGRS
{
    public class GameObject
    {
        public Vector2 Position { get; set; }
        public float Radius { get; set; }
    }
}
