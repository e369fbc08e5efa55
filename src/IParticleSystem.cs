/*
 * Particle system contract built from the drawing, area, colour and update contracts, with
 * rotation, lifetime, velocity, scale, radians and acceleration given as UnitRange values.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    ///System particli
    /// </summary>
    public interface IParticleSystem : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable
    {
        GameTexture MyTexture { get; set; }
        bool IsActive { get; set; }
        int ParticlesNumber { get; set; }
        UnitRange Rotation { get; set; }
        UnitRange LifeTime { get; set; }
        UnitRange Velocity { get; set; }
        UnitRange Scale { get; set; }
        UnitRange Radians { get; set; }
        UnitRange AccelerationX { get; set; }
        UnitRange AccelerationY { get; set; }
        BlendState BlendMode { get; set; }
        /// <summary>
        /// Get-only, and written with its full namespace because only the Graphics namespace is
        /// imported here.
        /// </summary>
        Microsoft.Xna.Framework.Rectangle ParticleArea { get; }
        UnitRange RangeX { get; set; }
        UnitRange RangeY { get; set; }
        bool AlphaMode { get; set; }
      
    }
    
}
