namespace Altetro
{
    /// <summary>
    /// Monthly payroll definitions (PLADEF): one row per period MMYY with the hours fund, the
    /// shares of the pay and the dates of calculation and payment.
    /// </summary>
    public class TPladef : BaseDAL
    {
        /// <summary>The column names of PLADEF, and the filter on its period.</summary>
        public static class QCOL
        {
            public static string PERIOD() { return "PERIOD"; }
            public static string DATUM() { return "DATUM"; }
            public static string DATUMSTR() { return "PERIOD = '"; }
            public static string PRDONE() { return "PRDONE"; }
            public static string PLACU() { return "PLACU"; }
            public static string PRDTWO() { return "PRDTWO"; }
            public static string PRDTHR() { return "PRDTHR"; }
            public static string PRDFOR() { return "PRDFOR"; }
            public static string PRDFIV() { return "PRDFIV"; }
            public static string PRDSIX() { return "PRDSIX"; }
            public static string PRDSEVN() { return "PRDSEVN"; }
            public static string PRDEIGHT() { return "PRDEIGHT"; }
        }

        public TPladef()
        {
            Polje = new string[] { "PERIOD", "DATUM", "PRDSEVN", "PRDONE", "PLACU", "PRDTWO", "PRDTHR", "PRDFOR",
                "PRDFIV", "PRDSIX", "PRDEIGHT", "DOPRINOS_NA", "DOPRINOS_IZ" };
            Data.PlaCommands(this, "PLADEF", "PERIOD");
        }
    }
}
