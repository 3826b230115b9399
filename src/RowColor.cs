namespace Altetro
{
    /// <summary>
    /// Background of a report row, kept in its RowColor column: each name is a Color name
    /// (Color.FromName), 0 for none.
    /// </summary>
    public enum RowColor
    {
        Empty = 0,
        LightSkyBlue,
        Moccasin
    }
}
