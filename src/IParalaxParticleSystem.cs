/*
 * Particle system contract that also takes IAdditive, with UnitRange values for rotation,
 * lifetime, velocity, scale, radians, X and Y acceleration and X and Y ranges, plus blend and
 * alpha settings.
 */
using Microsoft.Xna.Framework.Graphics;
namespace Cleaner
{
    public interface IParalaxParticleSystem : IAdditive, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable
    {
          GameTexture MyTexture { get; set; }
          bool IsActive { get; set; }
          int ParticlesNumber { get; set; }
          /// <summary>
          /// RRotation and RScale stand where IParticleSystem has Rotation and Scale.
          /// </summary>
          UnitRange RRotation { get; set; }
          UnitRange LifeTime { get; set; }
          UnitRange Velocity { get; set; }
          UnitRange RScale { get; set; }
          UnitRange Radians { get; set; }
          UnitRange AccelerationX { get; set; }
          UnitRange AccelerationY { get; set; }
          BlendState BlendMode { get; set; }
         Microsoft.Xna.Framework.Rectangle ParticleArea { get; }
          UnitRange RangeX { get; set; }
          UnitRange RangeY { get; set; }
          bool AlphaMode { get; set; }
    }
}
