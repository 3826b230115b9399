namespace Altetro
{
    /// <summary>
    /// Texts and names of the activity classification form (KlasifAktiv): titles and labels, the
    /// names of its controls, the columns of the activity rows and the filters on them.
    /// </summary>
    public static partial class Constant
    {
        // Title, help and the form's own name.
        public const string KL_AKTIV = "Klasifikacija aktivnosti - ";
        public const string NAD = " ";
        public const string W_AKT = "Klasifikacija aktivnosti";
        public const string KUPAKTIV = "KlasifAktiv";
        public const string HELPKLSAKT = "klasifikacija_aktivnosti.htm";
        public const string COURIERNEW = "Courier New";
        public const string TEXT = "Text";

        // Kinds of activity; the first letter is the kind stored.
        public const string AKT_KUPID = "K - kupci";
        public const string AKT_DOBID = "D - dobavljači";
        public const string AKT_NARID = "N - narudžbe";
        public const string AKT_DOB = "D";
        public const string AKT_NAR = "N";

        // Columns of the activity rows and of the classification.
        public const string OL_SIFRA = "SIFRA";
        public const string OL_TIP = "TIP";
        public const string OL_P2 = "SIFRA2";
        public const string OL_P3 = "SIFRA3";
        public const string OL_GRUPA = "KlSifra";

        // Filters: on a code, on codes beginning alike, on the three kinds of classification.
        public const string NIL = "";
        public const string FIE = "'";
        public const string FBKSIFRAX = " = '";
        public const string TSIF = "KlSifra = '";
        public const string T2SLIKE = "SIFRA LIKE '";
        public const string TINLIKU = "%'";
        public const string T2GRUPA = "VrstaID = 2";
        public const string T2PRAZD = "VrstaID = 1";
        public const string T2SIF3 = "VrstaID = 3";
        public const string SIFRACHAR = "01";
        public const string INT2 = "00";

        // Panels, boxes and labels; a label of a code's prefix is named by its prefix and length.
        public const string PNAKTIV = "Aktiv";
        public const string PN_RAZDJEL = "Razdjeli";
        public const string PN_SIF2 = "Podgrupe";
        public const string PN_SIF3 = "Grupe";
        public const string T_TIP = "tbTip";
        public const string T_SIFRA = "tbSifra";
        public const string T_SIFRA2 = "tbSif2";
        public const string T_SIFRA3 = "tbSif3";
        public const string CB_TIPAKT = "cbTip";
        public const string NL_PSIF = "lbPSif";
        public const string LB_PSIF = "lbPNaz";
        public const string NL_SIF2 = "lbSif2";
        public const string LB_SIF2 = "lbNaz2";
        public const string NL_GRUPA = "lbGSif";
        public const string LB_GRUPA = "lbGNaz";
        public const string NASL_PRAZD = "lbPSif2";
        public const string LBL_PRAZD = "lbPNaz2";
        public const string SIF_PRAZD = "lbPSif3";
        public const string LB_PRAZD = "lbPNaz3";
        public const string NASL_PGRUPA = "lbSif23";
        public const string LBL_PGRUPA = "lbNaz23";
        public const string SIF_PGRUPA = "lbSif24";
        public const string LB_PGRUPA = "lbNaz24";
        public const string NASL_GRUPA = "lbGSif2";
        public const string LBL_GRUPA = "lbGNaz2";
        public const string SIF_GRUPA = "lbGSif3";
        public const string LBL_SIFGR = "lbGNaz3";
        public const string LB_RAZD = "lbPNasl";
        public const string LBL_SIFRA = "lbSif";
        public const string LBL_NAZIV = "lbTip";

        // Texts shown.
        public const string SIFKLAS = "K";
        public const string SIFRAAKT = "Šifra aktivnosti";
        public const string NAEXISTS = "Šifra";
        public const string NAZIV = "Naziv";
        public const string NASIF = "Šifra";
        public const string LBL_SIF = "Naziv";
        public const string T_NAZIV = "Vrsta aktivnosti";
        public const string NARAZLDO = "Naziv aktivnosti";
        public const string QUMARKS = " ?";
        public const string RAZD_AKT = "Razdjel aktivnosti";
        public const string GRUPA_AKT = "Grupa aktivnosti";
        public const string UPIS_KLASA = "Upis";
        public const string POVRATAK = "Povratak";
        public const string NEEXISTS = "ne postoji";
        public const string NEUNESEN = "nije unesen";
        public const string NESIFRAKLS = "Šifra aktivnosti mora imati 6 znakova.";
        public const string GRESKAUPIS = "Greška pri upisu aktivnosti.";
    }
}
