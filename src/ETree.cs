namespace Cleaner
{
    /// <summary>
    /// Ćwiartki drzewa - indeksy w tablicy Nodes
    /// </summary>
    public enum ETree
    {
        TopLeft = 0,
        TopRight = 1,
        BottomLeft = 2,
        BottomRight = 3
    }
}
