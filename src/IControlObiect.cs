namespace Cleaner
{
    /// <summary>
    /// Obiekt kontrolny
    /// </summary>
    public interface IControlObiect : ICollidableObiect, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, ICollision, IUpdatable, IRestart
    {
    }
}
