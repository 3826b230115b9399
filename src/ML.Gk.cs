/*
 * Holds the fixed texts of the consolidated balance report: the title and heading parts, the names
 * of the columns it works with, its number format and font, and the page caption.
 */
namespace ML
{
  /// <summary>
  /// Texts, formats and column names of the consolidated balance report (GkKonsoBilRep).
  /// </summary>
  public static class q
  {
    public const string GK = "KonsoBilanca_";
    public const string KON = "Konsolidacija";
    public const string OpisKonsoBil = "KONSOLIDIRANA BILANCA";
    /// <summary>
    /// The trailing space keeps whatever is appended after it apart from the word.
    /// </summary>
    public const string Period = "na dan ";
    public const string Rb = "Rb";
    public const string Konto = "Konto";
    public const string Opis = "Opis";
    public const string DP = "DP";
    public const string PDLDV = "PDLDV";
    public const string PDLDV_1 = "PDLDV_1";
    public const string ZaTeretKupca = "ZaTeretKupca";
    public const string BrojUgovora = "BrojUgovora";
    public const string MatBilancaUSadasnjojValuti = "Matična bilanca u sadašnjoj valuti";
    public const string RazmeraZaUsaglasavanje = "Razmjera za usklađivanje";
    public const string DinazmarskaRazlika = "Razlika";
    /// <summary>
    /// A standard .NET numeric format with two decimals and group separators; 1234.5 becomes
    /// 1,234.50 under an English culture.
    /// </summary>
    public const string D2 = "N2";
    public const string dgm = "";
    public const string ReportFont = "Arial";
    public const string StranaVA = "Strana: ";
  }
}
