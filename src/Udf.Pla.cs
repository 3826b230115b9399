namespace Altetro
{
    /// <summary>
    /// Payroll's part of Udf: the column names, captions and messages of the receipt templates
    /// (PlaPredlozak, table PLAKOEF).
    /// </summary>
    public partial class Udf
    {
        public const string SifraRP = "SIFRA", Kliq = "KRATICA", Bp2_kol = "IZNOS";
        public const string Sifra_naziv = "SIFRA", Kratica_naziv = "KRATICA", Iznos_naziv = "IZNOS";
        public const string Prazno = "";
        public const string Tr_font = "Microsoft Sans Serif";
        public const string Prvipr_cap = "Plaće - ";
        public const string Plako_cap2 = " - primici, predlošci";
        public const string Plako_web = "plakoef.htm";
        public const string Plako_naslov = "Primici i predlošci";
        public const string Plako_name = "PlaPredlozak";
        public const string Prosjpredlozak = "Predlošci primitaka";
        public const string Plako_prazno_naz = "Predložak nema kratice!";
        public const string Plako_0_naz = "Predložak nema iznosa!";
        public const string Exit_naziv = "Izlaz";
        public const string Save_naziv = "Spremi";
    }
}
