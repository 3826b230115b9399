namespace Altetro
{
    /// <summary>
    /// Texts and filter pieces of the payroll definition form (PlaDef): its title, help page,
    /// the bound property and the period filters of payouts and definitions.
    /// </summary>
    public static class VezniSifrar
    {
        public static string NAZPLA() { return "Plaće - "; }
        public static string TAKTOBRACUN() { return " - obračun plaće"; }
        public static string TAKWEBHELP() { return "place/"; }
        public static string TAKVALUE() { return "Value"; }
        public static string TAKPER() { return "PERIOD = '"; }
        public static string TAKDOP() { return "'"; }
    }

    /// <summary>The help pages of the payroll forms.</summary>
    public static class HRM
    {
        public const string PLADEF = "pladef.htm";
    }
}
