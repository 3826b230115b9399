/*
 * Gathers, as constants, every text that the payout form for other income uses. These include the
 * form's name, caption and help key, each control's name with its caption, and the payout,
 * employee, payment-order and ledger column names it binds. They also include the SQL pieces and
 * messages of a new payout, and the prefixes, recipients and accounts of the orders and ledger
 * lines it writes. Nothing is computed and nothing holds state. A text changed here changes every
 * place that reads it, and a column name changed here must still match the database.
 */
namespace Altetro
{
    /// <summary>
    /// The texts of DrdIsplata (payout of other income): control names and captions, the ISPLATE,
    /// RADNIK, VIR and GK column names it binds, and the parts of its payment orders and ledger
    /// lines.
    /// </summary>
    public static class Tekst
    {
        // Form, captions
        public const string FormName = "DrdIsplata", FormText = "ISPLATA DRUGOG DOHOTKA";
        /// <summary>
        /// The prefix ends in " - ", so text joined after it needs no separator of its own; for
        /// example, the prefix plus UGOVOR O DJELU reads as one title.
        /// </summary>
        public const string TitlePrefix = "ISPLATA DRUGOG DOHOTKA - ", TitleSuffix = "";
        public const string HelpFile = "#Plaće_Drugi_dohodak";
        /// <summary>
        /// PercentSuffix begins with a space, so a rate of 24 joined to it reads "24 %", the same
        /// form as the tax caption "Porez 24 %".
        /// </summary>
        public const string Separator = " ", NoValue = "", PercentSuffix = " %";
        public const string PnlHeaderName = "pnlHeader", PnlWorkerInfoName = "pnlWorkerInfo";
        public const string LblTitleName = "lblTitle", LblTitleText = "Obračun i isplata drugog dohotka";
        public const string LblKindName = "lblKind", LblKindText = "Vrsta isplate";
        public const string CmbKindName = "cmbKind", CmbWorkerName = "cmbWorker";
        public const string LblWorkerName = "lblWorker", LblWorkerText = "Primatelj";
        public const string LblGrossName = "lblGross", LblGrossText = "Bruto iznos";
        public const string LblExpenseName = "lblExpense", LblExpenseText = "Izdatak";
        /// <summary>
        /// Start texts end in a space, so whatever is appended stays apart. ExpenseLabelStart is
        /// LblExpenseText plus that space.
        /// </summary>
        public const string ExpenseLabelStart = "Izdatak ";
        public const string LblTaxName = "lblTax", LblTaxText = "Porez 24 %";
        public const string LblSurtaxName = "lblSurtax", LblSurtaxText = "Prirez";
        public const string SurtaxLabelStart = "Prirez ", SurtaxLabelMiddle = " ";
        public const string LblDatesName = "lblDates", LblDatesText = "Datum isplate / knjiženja";
        public const string LblNetName = "lblNet", LblNetText = "Neto za isplatu";
        public const string LblAccountDescriptionName = "lblAccountDescription", LblAccountDescriptionText = "";
        public const string LblContribOnName = "lblContribOn", LblContribOnText = "Doprinos na";
        /// <summary>
        /// Start and end frame a rate: "Doprinos na " + 5 + " %" gives "Doprinos na 5 %".
        /// </summary>
        public const string ContribOnLabelStart = "Doprinos na ", ContribOnLabelEnd = " %";
        public const string LblFirstPillarName = "lblFirstPillar", LblFirstPillarText = "Doprinos iz, I. stup";
        public const string FirstPillarLabelStart = "Doprinos iz ", FirstPillarLabelEnd = " %";
        /// <summary>
        /// There are two captions for the first-pillar line. The first equals LblFirstPillarText;
        /// the second adds a fixed rate of 7,5 % written with a decimal comma. The second-pillar
        /// pair below follows the same form with 2,5 %.
        /// </summary>
        public const string FirstPillarStazText = "Doprinos iz, I. stup", FirstPillarNoStazText = "Doprinos iz, I. stup 7,5 %";
        public const string LblSecondPillarName = "lblSecondPillar", LblSecondPillarText = "Doprinos iz, II. stup";
        public const string SecondPillarStazText = "Doprinos iz, II. stup", SecondPillarNoStazText = "Doprinos iz, II. stup 2,5 %";
        public const string LblContribBaseName = "lblContribBase", LblContribBaseText = "Osnovica za doprinose";
        public const string LblReceiptTypeName = "lblReceiptType", LblReceiptTypeText = "Oznaka primitka";
        public const string ChkPreviewName = "chkPreviewOnClose", ChkPreviewText = "Pregled knjiženja na izlazu";
        public const string ChkAlternateName = "chkAlternateAccounts", ChkAlternateText = "Druga konta";
        public const string TxtAccountName = "txtAccount", TxtAccountText = "";
        public const string LblWorkerData1Name = "lblWorkerData1", LblWorkerData1Text = "Ulica";
        public const string LblWorkerData2Name = "lblWorkerData2", LblWorkerData2Text = "Mjesto";
        public const string LblWorkerData3Name = "lblWorkerData3", LblWorkerData3Text = "OIB";
        public const string LblWorkerAccountName = "lblWorkerAccount", TxtWorkerData2Name = "txtWorkerData2";
        /// <summary>
        /// DateEmptyText is the blank mask of a dd.MM.yyyy date: dots at positions 3 and 6, spaces
        /// elsewhere, 10 characters in all. A box showing it holds no date.
        /// </summary>
        public const string DateBookingName = "dateBooking", DateEmptyText = "  .  .    ";
        public const string NumNetName = "numNet", NumTotalCostName = "numTotalCost", NumIncomeName = "numIncome";
        public const string NumBrojName = "numBroj", NumBrojText = "0";
        public const string BtnOrders = "Nalozi", BtnSaveName = "btnSave", BtnSaveText = "Spremi";
        public const string BtnExitName = "btnExit", BtnExitText = "Izlaz";
        /// <summary>
        /// AmountMask groups thousands and keeps two decimals. Where the comma is the decimal sign,
        /// 1234.5 shows as 1.234,50, and zero shows as AmountZeroText.
        /// </summary>
        public const string AmountMask = "#,##0.00", AmountZeroText = "0,00";
        public const string PropBroj = "Value", PropValue = "Value";
        // Kinds of payout, in the order of cmbKind's cases
        public const string KindPlace = "UGOVOR O DJELU", KindSss = "AUTORSKI HONORAR",
            KindFin = "NAKNADA ČLANOVIMA VIJEĆA", KindOkr = "AUTORSKI HONORAR 55 %",
            KindGjf = "REGRES 30 %", KindKupnj = "OSTALI DOHODAK", KindDobr = "REGRES 55 % BEZ DOPRINOSA";
        // Columns: ISPLATE (payout), RADNIK (employee), VIR (payment order), GK (ledger)
        public const string ColBroj = "BROJ", ColDatum = "DATUM", ColBruto = "BRUTO", ColIzdatak = "IZDATAK";
        public const string ColPorez = "POREZ", ColPrirez = "PRIREZ", ColDoprinosNa = "DOPRINOS_NA", ColDoprinosIz = "DOPRINOS_IZ";
        public const string ColOpcina = "OPCINA", ColPeriod = "PERIOD", ColOperator = "OPERATER", ColStatus = "STATUS";
        public const string ColIsplataType = "VRSTA", ColSourceCode = "IZVOR", ColReceiptType = "PRIMITAK";
        public const string ColName = "PREZIME_IME", ColSifra = "SIFRA", ColAccount = "IBAN";
        public const string ColWorkerData1 = "ULICA", ColWorkerData2 = "MJESTO", ColWorkerData3 = "OIB";
        public const string ColOpisPlacanja = "NAMJENA", ColKonto = "KONTO", ColCounterAccount = "KONTO2";
        public const string ColGkExtra = "NAKNADA";
        /// <summary>
        /// A filter expression that keeps only rows whose AKTIVAN column equals D.
        /// </summary>
        public const string RadniciFilter = "AKTIVAN = 'D'";
        // New payout
        public const string SqlMaxBrojStart = "SELECT BROJ FROM ISPLATE WHERE VRSTA = '000' AND DATUM >= '";
        /// <summary>
        /// SqlMaxBrojStart and this end enclose a date. The query lists the VRSTA '000' payouts
        /// from that date on, ordered by BROJ, so the last row read holds the highest number. The
        /// date is pasted between the quotes, so it must contain no quote.
        /// </summary>
        public const string SqlMaxBrojEnd = "' ORDER BY BROJ";
        /// <summary>
        /// Put in front of a year Y, these give 01.01.Y and 31.12.Y, the first and last day of that
        /// year.
        /// </summary>
        public const string KntoDatePrefix = "01.01.", PopntoDatePrefix = "31.12.";
        public const string PeriodValue = "0000", MjeseciValue = "01";
        public const string SourceCodeDefault = "0001", SourceCodeOther = "0002";
        public const string ReceiptTypeDefault = "4002", ReceiptTypeFin = "4030", ReceiptTypeKind5 = "4003";
        public const string MsgNoRates = "Nisu upisane stope doprinosa (definicija plaće)!";
        public const string MsgNoWorkers = "Nema upisanih primatelja!";
        public const string MsgUnknownAccount = "Nepoznat konto!";
        // Payment orders
        public const string RefSeparator = "-", DefaultRefer = "", DefaultPodVrij = "";
        public const string NetRefer = "", NetPodVrij = "", NetVirmanType = "10";
        public const string JoppdMarkDefault = "1", JoppdMarkOther = "2", NoAccountMarker = "";
        /// <summary>
        /// Each prefix ends in a space, so the text appended after it stays apart; for example,
        /// "NETO " plus a name.
        /// </summary>
        public const string OrderNetPrefix = "NETO ", OrderCashPrefix = "NETO GOTOVINA ";
        public const string OrderContribOnPrefix = "DOPRINOS NA ", OrderFirstPillarPrefix = "MIO I. STUP ";
        public const string OrderSecondPillarPrefix = "MIO II. STUP ", OrderTaxPrefix = "POREZ I PRIREZ ";
        public const string NetPurposePrefix = "Isplata dohotka ", NetPurposeSuffix = "", NetPurposeSuffixKind5 = " ostali dohodak";
        public const string StateRecipientPlace = "ZAGREB";
        public const string ContribOnRecipient = "DRŽAVNI PRORAČUN", ContribOnAccount = "HR1210010051863000160";
        public const string ContribOnPurpose = "Doprinos za zdravstveno osiguranje ";
        /// <summary>
        /// Recipient and account come in one pair per order kind. The first-pillar pair holds the
        /// same texts as the contribution-on pair, but each is its own constant, so changing one
        /// leaves the other as it is.
        /// </summary>
        public const string FirstPillarRecipient = "DRŽAVNI PRORAČUN", FirstPillarAccount = "HR1210010051863000160";
        public const string FirstPillarPurpose = "Doprinos za MIO I. stup ";
        public const string SecondPillarRecipient = "DRŽAVNI PRORAČUN", SecondPillarAccount = "HR7610010051700036001";
        public const string SecondPillarPurpose = "Doprinos za MIO II. stup ";
        public const string TaxRecipientPrefix = "POREZ ", TaxPurpose = "Porez i prirez na dohodak ";
        public const string TaxModelPrefix = "1880", TaxModelSuffix = "", TaxAccountPrefix = "1001005-1863000160";
        // Ledger lines
        public const string GkTextPrefix = "DD ", GkK1Value = "1";
        public const string GkNetText = "NETO ", GkContribOnText = "DOP.NA ", GkFirstPillarText = "MIO I ";
        public const string GkSecondPillarText = "MIO II ", GkTaxText = "POREZ ";
        // Alternate counter accounts (net, contribution on, pillars, tax)
        public const string AltAccount60 = "23591", AltAccount61 = "23592", AltAccount62 = "23593", AltAccount63 = "23594";
    }
}
