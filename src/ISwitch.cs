/*
 * Switch contract that is collidable, drawable and restartable, with an on flag, two counters and
 * SwitchChange, which takes another ISwitch.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Prztłacz
    /// </summary>
    public interface ISwitch : ICollidableObiect, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, ICollision, IUpdatable,IRestart
    {
        bool IsOn { get; set; }
        bool OnlyOneChange { get; set; }
        int SwitchCount { get; set; }
        int SwitchNumber { get; set; }
        void SwitchChange(ISwitch _Switch);
    }
}
