/*
 * Supplies a set of fixed strings through parameterless methods. These cover separators; date,
 * time and number formats; mail texts and log words; and the table and column names of invoice
 * lines (RACLINE) and taxes (POREZ). No method builds anything or reads any state, so they can be
 * called in any order. The numbered tax entries return their own method names through nameof, so
 * each text follows its method through a rename.
 */
namespace Altetro
{
    /// <summary>
    /// Texts, formats and column names of the invoice record (XRac), its lines and taxes
    /// (VRacline, VPorez) and of the mail that Dostava sends.
    /// </summary>
    public static partial class Txt
    {
        /// <summary>
        /// The escape in the literal makes this a single backslash, one character long.
        /// </summary>
        public static string Backslash() { return "\\"; }
        public static string Separator() { return " - "; }
        public static string Odvojnik() { return ", "; }
        public static string Razmak() { return " "; }
        /// <summary>
        /// nameof yields the method's own name, so Pol returns "Pol" and stays equal to it if the
        /// method is renamed.
        /// </summary>
        public static string Pol() { return nameof(Pol); }
        /// <summary>
        /// Datum is year-month-day with dashes, and Vrijeme is 24-hour time, e.g. a quarter past
        /// two in the afternoon gives "14:15:00". Short is day.month.year, the same text as
        /// Txt.DatumFormat.
        /// </summary>
        public static string Datum() { return "yyyy-MM-dd"; }
        public static string Vrijeme() { return "HH:mm:ss"; }
        public static string Short() { return "dd.MM.yyyy"; }
        /// <summary>
        /// Groups thousands and keeps two decimals: 1234.5 gives 1,234.50 under the invariant
        /// culture and 1.234,50 where the comma is the decimal sign.
        /// </summary>
        public static string NumFmt() { return "#,##0.00"; }
        public static string VirmanNula() { return "=000000000000000"; }
        /// <summary>
        /// LogFormat is Short and Vrijeme joined by a space, a timestamp down to the second.
        /// </summary>
        public static string LogFormat() { return "dd.MM.yyyy HH:mm:ss"; }
        public static string NemaEmaila() { return "Nije upisana e-mail adresa pošiljatelja!"; }
        public static string NemaMailServera() { return "Nije upisan mail server!"; }
        public static string NemaDatoteke() { return "Nema datoteke za slanje!"; }
        public static string MailTijelo() { return "U privitku je račun."; }
        public static string OznakaBezTijela() { return "BEZ_TEKSTA"; }
        /// <summary>
        /// Read in order, MailUvod, MailSredina and MailKraj give a greeting, a blank line and
        /// "šaljemo vam " awaiting what is sent. Then a full stop and line break close that
        /// sentence, and the closing phrase follows after a blank line.
        /// </summary>
        public static string MailUvod() { return "Poštovani,\n\nšaljemo vam "; }
        public static string MailSredina() { return ".\n"; }
        public static string MailKraj() { return "\n\nS poštovanjem,\n"; }
        /// <summary>
        /// Disposition-Notification-To is the standard mail header asking the receiving client for
        /// a read receipt, sent to the address the header holds.
        /// </summary>
        public static string MailZaglavlje() { return "Disposition-Notification-To"; }
        public static string MailNijePoslan() { return " - e-mail nije poslan!"; }
        /// <summary>
        /// Both words carry a space before them, and the colon is followed by a space, so the log
        /// parts around them stay apart.
        /// </summary>
        public static string LogPoslano() { return " poslano: "; }
        public static string LogGreska() { return " GREŠKA: "; }
        public static string MailArhiva() { return "Mail"; }
        public static string MailLog() { return "mail.log"; }
        /// <summary>
        /// RacuniIznos and RaclineColIznos both return IZNOS. They name columns of different
        /// tables, so each can be changed alone.
        /// </summary>
        public static string RacuniDatum() { return "DATUM"; }
        public static string RacuniValuta() { return "VALUTA"; }
        public static string RacuniOpis() { return "OPIS"; }
        public static string RacuniIznos() { return "IZNOS"; }
        /// <summary>
        /// RaclineColPorez and PorezTname both return POREZ: the first names a column of the lines,
        /// the second names the tax table.
        /// </summary>
        public static string RaclineTname() { return "RACLINE"; }
        public static string RaclineColSifra() { return "SIFRA"; }
        public static string RaclineColBrDok() { return "BRDOK"; }
        public static string RaclineColKonto() { return "KONTO"; }
        public static string RaclineColVrDok() { return "VRDOK"; }
        public static string RaclineColTPorez() { return "TPOREZ"; }
        public static string RaclineColNaziv() { return "NAZIV"; }
        public static string RaclineColOtpor() { return "OTPOR"; }
        public static string RaclineColOsnov() { return "OSNOV"; }
        public static string RaclineColPorez() { return "POREZ"; }
        public static string RaclineColCijena() { return "CIJENA"; }
        public static string RaclineColIznos() { return "IZNOS"; }
        public static string RaclineColKol() { return "KOL"; }
        public static string RaclineColRabat() { return "RABAT"; }
        public static string RaclineColPovRac() { return "POVRAC"; }
        public static string RaclineColModel() { return "MODEL"; }
        public static string PorezTname() { return "POREZ"; }
        public static string PorezColSifra() { return "SIFRA"; }
        public static string PorezColIme() { return "IME"; }
        public static string PorezColOtpor() { return "OTPOR"; }
        public static string PorezColPporez() { return "PPOREZ"; }
        public static string PorezColPime() { return "PIME"; }
        public static string PorezColPotpor() { return "POTPOR"; }
        public static string PorezColPosnov() { return "POSNOV"; }
        public static string PorezColPostotak() { return "POSTOTAK"; }

        // The numbered rows of the tax table: the codes, names and rates that each row holds are
        // not given by the names, so each returns its own name and they stay distinct.
        public static string PorezSifra1() { return nameof(PorezSifra1); }
        /// <summary>
        /// The Sifra and Otpor entries come in pairs numbered 1 to 28, e.g. PorezOtpor1 returns
        /// "PorezOtpor1". A copied line must also have its nameof argument changed, or it returns
        /// the name of the method it was copied from.
        /// </summary>
        public static string PorezOtpor1() { return nameof(PorezOtpor1); }
        public static string PorezSifra2() { return nameof(PorezSifra2); }
        public static string PorezOtpor2() { return nameof(PorezOtpor2); }
        public static string PorezSifra3() { return nameof(PorezSifra3); }
        public static string PorezOtpor3() { return nameof(PorezOtpor3); }
        public static string PorezSifra4() { return nameof(PorezSifra4); }
        public static string PorezOtpor4() { return nameof(PorezOtpor4); }
        public static string PorezSifra5() { return nameof(PorezSifra5); }
        public static string PorezOtpor5() { return nameof(PorezOtpor5); }
        public static string PorezSifra6() { return nameof(PorezSifra6); }
        public static string PorezOtpor6() { return nameof(PorezOtpor6); }
        public static string PorezSifra7() { return nameof(PorezSifra7); }
        public static string PorezOtpor7() { return nameof(PorezOtpor7); }
        public static string PorezSifra8() { return nameof(PorezSifra8); }
        public static string PorezOtpor8() { return nameof(PorezOtpor8); }
        public static string PorezSifra9() { return nameof(PorezSifra9); }
        public static string PorezOtpor9() { return nameof(PorezOtpor9); }
        public static string PorezSifra10() { return nameof(PorezSifra10); }
        public static string PorezOtpor10() { return nameof(PorezOtpor10); }
        public static string PorezSifra11() { return nameof(PorezSifra11); }
        public static string PorezOtpor11() { return nameof(PorezOtpor11); }
        public static string PorezSifra12() { return nameof(PorezSifra12); }
        public static string PorezOtpor12() { return nameof(PorezOtpor12); }
        public static string PorezSifra13() { return nameof(PorezSifra13); }
        public static string PorezOtpor13() { return nameof(PorezOtpor13); }
        public static string PorezSifra14() { return nameof(PorezSifra14); }
        public static string PorezOtpor14() { return nameof(PorezOtpor14); }
        public static string PorezSifra15() { return nameof(PorezSifra15); }
        public static string PorezOtpor15() { return nameof(PorezOtpor15); }
        public static string PorezSifra16() { return nameof(PorezSifra16); }
        public static string PorezOtpor16() { return nameof(PorezOtpor16); }
        public static string PorezSifra17() { return nameof(PorezSifra17); }
        public static string PorezOtpor17() { return nameof(PorezOtpor17); }
        public static string PorezSifra18() { return nameof(PorezSifra18); }
        public static string PorezOtpor18() { return nameof(PorezOtpor18); }
        public static string PorezSifra19() { return nameof(PorezSifra19); }
        public static string PorezOtpor19() { return nameof(PorezOtpor19); }
        public static string PorezSifra20() { return nameof(PorezSifra20); }
        public static string PorezOtpor20() { return nameof(PorezOtpor20); }
        public static string PorezSifra21() { return nameof(PorezSifra21); }
        public static string PorezOtpor21() { return nameof(PorezOtpor21); }
        public static string PorezSifra22() { return nameof(PorezSifra22); }
        public static string PorezOtpor22() { return nameof(PorezOtpor22); }
        public static string PorezSifra23() { return nameof(PorezSifra23); }
        public static string PorezOtpor23() { return nameof(PorezOtpor23); }
        public static string PorezSifra24() { return nameof(PorezSifra24); }
        public static string PorezOtpor24() { return nameof(PorezOtpor24); }
        public static string PorezSifra25() { return nameof(PorezSifra25); }
        public static string PorezOtpor25() { return nameof(PorezOtpor25); }
        public static string PorezSifra26() { return nameof(PorezSifra26); }
        public static string PorezOtpor26() { return nameof(PorezOtpor26); }
        public static string PorezSifra27() { return nameof(PorezSifra27); }
        public static string PorezOtpor27() { return nameof(PorezOtpor27); }
        public static string PorezSifra28() { return nameof(PorezSifra28); }
        public static string PorezOtpor28() { return nameof(PorezOtpor28); }
        /// <summary>
        /// PorezIme runs from 1 to 3, PorezPime from 1 to 4 and PorezPotpor from 1 to 2. Each
        /// returns its own name, so no two of the numbered texts are equal.
        /// </summary>
        public static string PorezIme1() { return nameof(PorezIme1); }
        public static string PorezIme2() { return nameof(PorezIme2); }
        public static string PorezIme3() { return nameof(PorezIme3); }
        public static string PorezPime1() { return nameof(PorezPime1); }
        public static string PorezPime2() { return nameof(PorezPime2); }
        public static string PorezPime3() { return nameof(PorezPime3); }
        public static string PorezPime4() { return nameof(PorezPime4); }
        public static string PorezPotpor1() { return nameof(PorezPotpor1); }
        public static string PorezPotpor2() { return nameof(PorezPotpor2); }
        /// <summary>
        /// PorezKljuc runs from 1 to 4, under the same rule: the text is the method's name.
        /// </summary>
        public static string PorezKljuc1() { return nameof(PorezKljuc1); }
        public static string PorezKljuc2() { return nameof(PorezKljuc2); }
        public static string PorezKljuc3() { return nameof(PorezKljuc3); }
        public static string PorezKljuc4() { return nameof(PorezKljuc4); }
        /// <summary>
        /// PorezNaziv has a single entry, and PorezStopa runs from 1 to 6 below.
        /// </summary>
        public static string PorezNaziv1() { return nameof(PorezNaziv1); }
        public static string PorezStopa1() { return nameof(PorezStopa1); }
        public static string PorezStopa2() { return nameof(PorezStopa2); }
        public static string PorezStopa3() { return nameof(PorezStopa3); }
        public static string PorezStopa4() { return nameof(PorezStopa4); }
        public static string PorezStopa5() { return nameof(PorezStopa5); }
        /// <summary>
        /// Like the rest, this returns its own name, so a caller that shows it to a user shows the
        /// text PorezStopa6.
        /// </summary>
        public static string PorezStopa6() { return nameof(PorezStopa6); }
    }
}
