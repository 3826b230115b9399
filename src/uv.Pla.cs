/*
 * Holds only constants and no logic. Because each value is const, it is built into every assembly
 * that reads it at compile time, so a changed text reaches another assembly only when that
 * assembly is rebuilt too.
 */
namespace Altetro
{
    /// <summary>
    /// The texts of the salary payslip PlaRadnikRep: captions, the column names of the payout,
    /// gross-item and employee rows it prints, the number format and the file-name parts.
    /// </summary>
    public static class uv
    {
        // File name and archive
        public const string naredbe = "PLACA_", crtica = "-", sif_placeRadnik = "PLACE";
        /// <summary>
        /// format_0701 is a .NET custom numeric format with group separators and always two
        /// decimals, so 1234.5 shows as 1,234.50 in the invariant culture; the separators come from
        /// the culture it is formatted under.
        /// </summary>
        public const string font_arial = "Arial", format_0701 = "#,##0.00";
        public const string niz_empty = "", zarez = ", ", cetiri_space = "    ";
        // Columns of the payout row (ISPLATE), gross items (Plabruto), employee, withholdings
        public const string radnik_id = "RADNIK", datumod = "KNTO", datumdo = "POPNTO", dan = "DANI", dan2 = "SATI";
        /// <summary>
        /// Field names and their values often differ (datumod holds KNTO, zap_zap holds
        /// DOPRINOS_NA), so look a column up by its value, not by the field name.
        /// </summary>
        public const string bruto_iznos = "BRUTO", porez = "POREZ", prirez = "PRIREZ", ukstart = "UKSTART", itizno = "ITIZNO";
        /// <summary>
        /// Every column name here is matched against the data's own columns, so changing a value
        /// means the data's column has to change with it.
        /// </summary>
        public const string refundi = "REFUNDI", zap_zap = "DOPRINOS_NA", dop_nez = "DOP_NEZ", straz = "STAZ", garant = "GARANT";
        public const string naziv = "NAZIV", iznos = "IZNOS", banka_id = "IBAN", platitelj_ID = "PLATITELJ";
        // Header
        public const string naslov = "ISPLATNI LISTIĆ", steta01 = "(obračun plaće)";
        public const string nalog = "Primatelj:", isplatni = "Isplatitelj:";
        public const string na_ime_prezime = "Ime i prezime", adresa = "Adresa";
        public const string blagajna1 = "OIB", razina = "Račun", transakcijski_racun = "Banka";
        public const string model = "Šifra", pl_sif = "Šifra platitelja";
        public const string podaci_za_isplatu = "PODACI ZA ISPLATU";
        /// <summary>
        /// neto holds the caption for the payout date, not an amount; as elsewhere in this class,
        /// the field name does not tell what the text says.
        /// </summary>
        public const string neto = "Datum isplate", diotablice1 = "", sati = "Sati rada";
        /// <summary>
        /// These pieces carry their own spaces, full stops and dashes at their ends, so trimming
        /// one would run the joined words together.
        /// </summary>
        public const string za_mjesec = "Obračun plaće za ", godina = ". godinu, ", mjsec = ". mjesec, razdoblje ", part62 = " - ";
        // Body
        public const string mjesec = "Opis", part8 = "Dani", dani2 = "Sati", postotak = "Iznos";
        public const string obracunato = "", splts = "", sati2 = "", ukupno1 = "";
        /// <summary>
        /// dana starts with a space of its own, just as part18 and napomena end with one.
        /// </summary>
        public const string bruto = "BRUTO PLAĆA", za_1dan = "Osnovica", part9 = "", part10 = "", dana = " dana", part11 = "";
        public const string iz_toga = "ODBICI IZ PLAĆE";
        public const string part12 = "Doprinosi iz plaće", diotablice = "", sindikat = "Dohodak", part15 = "",
            part13 = "Osobni odbitak", dijeliti = "";
        public const string iz_prtab = "POREZ NA DOHODAK";
        /// <summary>
        /// povratna_stopa, povratni_iznos and povratni_postotak hold captions for the tax base, the
        /// base and the personal deduction, whatever their names suggest.
        /// </summary>
        public const string porezna_olaksica = "Odbici", part14 = "", stopa2 = "", povratna_stopa = "Porezna osnovica",
            stopa = "", povratni_iznos = "Osnovica", povratni_postotak = "Osobni odbitak", part16 = "", postotak2 = "",
            deset = "", stopa3 = "";
        /// <summary>
        /// part20 and part21 hold the same text, so changing one leaves the other as it was.
        /// </summary>
        public const string part19 = ";", string1 = "", poreznastavka = ". porezni razred ", part20 = " %", part22 = "Stopa ";
        public const string part34 = "Porez i prirez", part18 = "Prirez ", part21 = " %", part28 = "", part29 = "",
            stopa4 = "Ukupno porez i prirez", part17 = "", part32 = "NETO PLAĆA", part23 = "";
        // Other payments, payout, contributions
        public const string part33 = "Neoporezivi primici", minuli_rad = "Povrat", diotablice2 = "", kredit = "Krediti";
        /// <summary>
        /// isplatiti_na_rn and nerealizirano are the captions of two separate payout lines, one for
        /// the regular account and one for the protected account.
        /// </summary>
        public const string string2 = ". ", isplatiti = "ZA ISPLATU", isplatiti_na_rn = "Na redovni račun", nerealizirano = "Na zaštićeni račun";
        public const string doprinosi = "DOPRINOSI NA PLAĆU", napomena = "Napomena: ";
        public const string pol = "Doprinosi na plaću", stopa1 = "", part24 = "", raspored = "", part25 = "", part26 = "",
            part31 = "Ukupni trošak plaće", stopa5 = "", part27 = "";
        // Footer
        public const string part30 = "Obračun izradio:", dokument = "Potpis isplatitelja", exeKalkulant = "Potpis primatelja";
    }
}
