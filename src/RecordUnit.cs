/*
 * Value type holding a position, a velocity and a direction as three Vector2 fields. Assignment
 * copies all three.
 */
using Microsoft.Xna.Framework;

namespace Cleaner
{
    public struct RecordUnit
    {
        public Vector2 Position;
        public Vector2 Velocity;
        public Vector2 Direction;
        public RecordUnit(Vector2 _Position,Vector2 _Velocity,Vector2 _Direction)
        {
            Position = _Position;
            Velocity = _Velocity;
            Direction = _Direction;
        
        }
    }
}
