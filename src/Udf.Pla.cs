/*
 * Constants only: column names, captions, a help page or anchor and messages, first of the receipt
 * templates and then of PlaNeopo. Several names share one value, e.g. SifraRP, Sifra_naziv,
 * Sifra_kol and Jopnacisplata_sifra_kol are all "SIFRA".
 */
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
        /// <summary>
        /// Prvipr_cap ends and Plako_cap2 begins with a space, so they join around a middle text as
        /// "Plaće - X - primici, predlošci".
        /// </summary>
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
        // PlaNeopo (non-taxable receipts): columns, captions, defaults
        public const string Sifra_kol = "SIFRA", Naziv_kol = "NAZIV", Misto_kol = "MJESTO", Radnik_naziv_kol = "NAZIV",
            Stara_sifra_kol = "STARA_SIFRA", Prviput_kol = "PRVIPUT", Datum_kol = "DATUM", Iznos_kol = "IZNOS",
            Brojac_kol = "IZNOS", Konto_kol = "KONTO", Jopnacisplata_sifra_kol = "SIFRA", Neopo_sifra_bap_kol = "NEOPO",
            Neopo_sifra_kol = "lblSifra", Matbr_kol = "lblPoduzeca", Oib_kol = "lblOib", Bap_kol = "lblBap",
            Stara_poc_kol = "lblStaraPoc", Prosifra_kol = "txtSifra", Prezime_kol = "btnSpremi";
        /// <summary>
        /// Neo_web is an anchor beginning with "#", not a page name like Plako_web.
        /// </summary>
        public const string Neopo_cap2 = " - neoporeziva primanja", Neo_web = "#Plaće_Neoporeziva_primanja";
        public const string Neopo_naslov = "Neoporeziva primanja", Neopo_naziv = "Naziv", Neopo_misto = "Mjesto",
            Neopo_stara_sifra = "Stara šifra", Neopo_sifra = "Šifra", Poduzeca = "Općina", Oib = "OIB",
            Neopo_bap = "Oznaka neoporezivog primitka", Stara_poc = "Način isplate", Neopo_oznaka = "lblOznaka",
            Neopo_TRUP = "Konto", Neopo_title = "PlaNeopo", Neoposlovnica = "NEOPOREZIVA PRIMANJA";
        /// <summary>
        /// Datum is ten characters, the shape of an empty dd.MM.yyyy entry: spaces at the digit
        /// places, dots at the third and sixth. Broj_pic is the same mask as Txt.NumMaska.
        /// </summary>
        public const string Datum = "  .  .    ", Broj_pic = "#,##0.00", Iznos = "", Novi_pr = "", Jopnpsl_default = "0";
    }
}
