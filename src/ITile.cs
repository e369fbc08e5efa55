namespace Cleaner
{
    /// <summary>
    /// Kafelek z kolizja
    /// </summary>
    public interface ITile : IPureTile, IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable, ICollision
    {
    }
}
