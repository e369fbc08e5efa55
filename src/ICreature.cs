namespace Cleaner
{
    /// <summary>
    /// Potwor
    /// </summary>
    public interface ICreature : ICollidableObiect, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, ICollision, IUpdatable, IRestart
    {
    }
}
