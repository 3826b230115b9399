/*
 * Static methods hand back fixed strings, each call yielding the same literal. The number texts
 * use a comma as decimal sign ("0,", "-0,", "0,00"), while the masks use .NET custom format
 * syntax, where "," groups thousands and "." marks the decimals.
 */
namespace Altetro
{
    /// <summary>
    /// Fixed texts, masks and formats of the input controls (JavaControls).
    /// </summary>
    public static partial class Txt
    {
        public static string Prazno() { return ""; }
        public static string Space() { return " "; }
        public static string Nula() { return "0"; }
        public static string Jedan() { return "1"; }
        public static string DecZnak() { return ","; }
        public static string NulaDecZnak() { return "0,"; }
        public static string MinusDecZnak() { return "-,"; }
        public static string MinusNulaDecZnak() { return "-0,"; }
        public static string NulaDecimalna() { return "0,00"; }
        /// <summary>
        /// As a .NET mask, 1234.5 becomes "1,234.50" under the invariant culture and "1.234,50"
        /// under a culture with a comma decimal sign; IntMaska drops the decimals.
        /// </summary>
        public static string NumMaska() { return "#,##0.00"; }
        public static string IntMaska() { return "#,##0"; }
        /// <summary>
        /// HH is the 24-hour clock.
        /// </summary>
        public static string DatumVrijemeFormat() { return "dd.MM.yyyy HH:mm:ss"; }
        public static string NijeBroj() { return " nije broj!"; }
        public static string BrojEditSavjet() { return "Upišite broj"; }
        // Digits allowed at a place of DateTimeEdit, from the first named to the second.
        public static string Cifre01() { return "01"; }
        public static string Cifre03() { return "0123"; }
        public static string Cifre05() { return "012345"; }
        public static string Cifre12() { return "12"; }
        public static string Cifre19() { return "123456789"; }
        public static string Cifre23() { return "23"; }
    }
}
