namespace Altetro
{
  /// <summary>
  /// Column names of the ledger postings (TGk, table GK) as the journal forms address them.
  /// </summary>
  public static class Gk
  {
    public const string RedniBroj = "RB";
    public const string Br = "BR";
    public const string Datum = "DATUM";
    public const string KodKnjiz = "KODKNJIZ";
    public const string Konto = "KONTO";
    public const string Konto2 = "KONTO2";
    public const string OpUnos = "OPUNOS";
    /// <summary>The amount of a line (debit plus credit), worked out by TGk; not stored.</summary>
    public const string Iznos = "IZNOS";
  }

  /// <summary>
  /// The columns of one line of a journal (temeljnica) or order (nalog) in GkTem's grid.
  /// </summary>
  public static class NalStavka
  {
    public const string RedniBroj = Gk.RedniBroj;
    public const string Opis = "OPIS";
    public const string Konto = Gk.Konto;
    public const string Konto2 = Gk.Konto2;
    public const string Duguje = "DUGUJE";
    public const string Potrazuje = "POTRAZUJE";
    public const string Partner = "PARTNER";
    public const string Kolicina = "KOLICINA";
    public const string Jedinica = "JEDINICA";
  }

  /// <summary>
  /// Kinds of posting and their document counter: GK is the ledger's own journal.
  /// </summary>
  public static class Tpor
  {
    public const string GK = "GK";
    /// <summary>The counter field of a kind's document numbers (Data.Rb).</summary>
    public const string BrDok = "BrDok";
    /// <summary>A working column of the journal form, not stored.</summary>
    public const string TT = "TT";
  }

  /// <summary>
  /// Starting values of the journal form.
  /// </summary>
  public static class Default
  {
    /// <summary>The account a new journal line starts with: none until one is typed.</summary>
    public static string NalKonto = "";
  }

  /// <summary>
  /// Ledger column names as the invoice forms write a posting into TGk.
  /// </summary>
  public static class TKgk
  {
    /// <summary>The kind of document "other" (drugi), which an invoice posts under.</summary>
    public const string Drug = "D";
    public const string Vrdok = Gk.KodKnjiz;
    public const string Opis = NalStavka.Opis;
    public const string Iznos = NalStavka.Duguje;
    public const string PKonto = Gk.Konto2;
    public const string Operater = Gk.OpUnos;
    public const string Rezijsko = "REZIJSKO";
  }

  /// <summary>
  /// Column names of an outgoing invoice's header as the invoice forms bind them.
  /// </summary>
  public static class Kgk
  {
    public const string Broj = "BROJ";
    public const string Datum = "DATUM";
    public const string Valuta = "VALUTA";
    public const string Iznos = "IZNOS";
    public const string Operater = "OPERATER";
  }
}
