namespace Altetro
{
    public static partial class Data
    {
        /// <summary>The display mask of amount fields (as Txt.NumMaska).</summary>
        public static readonly string DisplayMaska = Txt.NumMaska();
    }
}
