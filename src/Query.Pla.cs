namespace Altetro
{
    /// <summary>
    /// The texts of PnaInoDne (income from abroad): employee filter and bound columns, the ledger
    /// document and its columns, captions and amount suffixes.
    /// </summary>
    public static class Query
    {
        public const string IznosGarOb0 = "AKTIVAN = 'D'";
        public const string MaskaNaslov = "INOZEMNI DOHODAK - ", NaslovKraj = "";
        public const string GetRadnici = "#Plaće_Inozemni_dohodak";
        public const string Sifra = "PREZIME_IME", MbZaPu = "MB", PreziImeZaPu = "PREZIME_IME", AdresaMj = "ULICA";
        public const string gkPnIz = "PNI";
        public static readonly string[] gkPnDekl = { "DOKUMENT", "BROJ", "VRSTA", "IZNOS", "STRPLA", "RADNALOG", "OPERATER" };
        public const string dgUpl = "D", dgUpLb = "1", dgUhOo = "P", dgUhOoLbr = "2";
        public const string PrijeniosObracuna = "Prijenos obračuna ";
        public const string Nista = "", cR = "", cKn = " kn";
    }

    /// <summary>The archive folder of the payroll forms (PlaIp4).</summary>
    public static class SqlString
    {
        public const string Place = "PLACE";
    }

    /// <summary>Display mask of the short amounts (Pnalog).</summary>
    public static class NumMask
    {
        public const string Short = "#,##0.00";
    }
}
