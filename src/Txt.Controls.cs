namespace Altetro
{
    /// <summary>
    /// Fixed texts and formats of DateEdit, myGridView and ComboFindItem.
    /// </summary>
    public static partial class Txt
    {
        public static string DatumFormat() { return "dd.MM.yyyy"; }
        public static string NijeDatum() { return " nije datum!"; }
        public static string DatumIzvan() { return " nije između "; }
        public static string DatumDo() { return " i "; }
        // The first item of a ComboFindItem: all rows, no choice made.
        public static string Svi() { return "Svi"; }
    }
}
