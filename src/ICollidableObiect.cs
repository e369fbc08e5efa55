/*
 * Contract for drawable objects that collide: each reports a bounding box, tests itself against
 * another collidable, reacts to a collision type and depth, and exposes alive, hidden and
 * sprite-effect flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner{
    public interface ICollidableObiect : IDrawAbleComponent{
    
        void CollisionAct ( ECollisionType _Collision , Vector2 _Depth );

        bool CollisionDetect ( ICollidableObiect _Collider );

        Rectangle BoundingRectangle{ get; }

        bool IsAlive{ get; set; }

        SpriteEffects MyEffect{ get; set; }

        bool IsHiden{ get; set; }

        ECollisionType Collision{ get; set; }
    
    }
}
