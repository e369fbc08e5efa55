namespace Cleaner
{
    /// <summary>
    /// Tlo sceny
    /// </summary>
    public interface IBackGround : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable
    {
        /// <summary>
        /// Nazwa tla
        /// </summary>
        string Name { get; set; }
    }
}
