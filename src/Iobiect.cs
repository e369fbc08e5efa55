namespace Cleaner
{
    /// <summary>
    /// Obiekt składający się na Level
    /// </summary>
    public interface IObiect
    {
        /// <summary>
        /// Grupa obiektu
        /// </summary>
        string Group { get; }
        /// <summary>
        /// Nazwa obiektu
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Pobier nazwę klasy do której należy obiekt
        /// </summary>
        string ClassName { get; }
        /// <summary>
        /// ID obiektu na poziomie
        /// Reprezentuje miejsce w tablicy poziomu jakie zajmuje
        /// </summary>
        int ID { get; }
    }
}
