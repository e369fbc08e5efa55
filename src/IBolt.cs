namespace Cleaner
{
    /// <summary>
    /// Pocisk
    /// </summary>
    public interface IBolt : ICollidableObiect, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, ICollision, IUpdatable
    {
    }
}
