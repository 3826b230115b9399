namespace MyExceptions
{
    // PlaUraDobFrm names this namespace in its usings; nothing of it is used there.
}

namespace Altetro
{
    /// <summary>
    /// The modes of a print button (PrintBtn.Mod): 0 prints, 1 shows the preview.
    /// </summary>
    public static class pBtnMode
    {
        public const int Print = 0, Preview = 1;
    }
}

namespace Altetro
{
    /// <summary>
    /// Column names of the invoice, supplier, account, ledger and payment order rows as UfkUpis
    /// binds and writes them.
    /// </summary>
    public static class Sid
    {
        public const string Datum = "DATUM", Valuta = "VALUTA", Iznos = "IZNOS", Racun = "EX_BROJ", Status = "STATUS";
        public const string Tip = "KODKNJIZ", Konto = "KONTO", Protukonto = "KONTO2", Partija = "PARTNER";
        public const string PSifra = "SIFRA", PNaziv = "NAZIV", PMjesto = "MJESTO", PZiro = "IBAN", PDrzava = "DRZAVA";
        public const string PRacun = "IBAN", PPozivNaBroj = "POZIVNA", PRok = "ROK";
        public const string PDDF = "POZIVNA2", Orgj = "OZNAKA", BPartija = "OPCINA_ID", Opt1 = "ISPISAN";
        /// <summary>The invoice's supplier (URA).</summary>
        public const string DobId = "DOB_ID";
    }

    /// <summary>
    /// Further names UfkUpis uses (as Sifra): columns, the running number's counter and the bound
    /// property. A class cannot hold a member of its own name (Sifra.Sifra), so UfkUpis names it
    /// Sifra by a using alias.
    /// </summary>
    public static class Sifre
    {
        public const string Sifra = "BROJ", Opis = "OPIS", Model = "MODEL", Opcina = "BROJRACUNA", mlevel = "KNJIJ";
        /// <summary>The counter (Data.Rb) of the invoice numbers.</summary>
        public const string mlastkupac = "URA";
        /// <summary>The property a NumEdit or DateEdit binds.</summary>
        public const string Value = "Value";
    }

    /// <summary>
    /// Fixed values of UfkUpis: the document type, filters, separators and titles.
    /// </summary>
    public static class Sifrarnici
    {
        public static class DB
        {
            public const string Dok3 = "URA";
            public const string Dok3Filter = "";
            public const string DokNovi = "BROJ";
            public const string FilterKraj = "";
            public const string razd3 = "-";
            public const string OrganizacijskaJedinica = "";
            public const string BudzetskaOrgJed = "";
            public const string Paragraf22UPIS = "UPIS URA dokumenta - ";
            public const string UpisURa = " - upis";
            public const string UJP = "Ulazni računi.html";
        }
    }
}

namespace Altetro
{
    /// <summary>
    /// Parts of ObvezePotraz's window title: the lead and the kind of list after the firm's name.
    /// </summary>
    public static class Local
    {
        public const string Rf = "Pregled - ";
        public const string Potraz = " - potraživanja";
        public const string Obveza = " - obveze";
    }
}
