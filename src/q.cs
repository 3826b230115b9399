namespace Altetro.Kom
{
/// <summary>
/// Names, captions and SQL pieces of the open-items form of the kindergarten invoices (IfaVrtOtv, RacOtvRep),
/// which takes them with `using Altetro.Kom`. In a namespace of its own: a `q` in Altetro or in the
/// global namespace would shadow the hidden `a.q` that other files take with `using a`, and Hub3's.
/// </summary>
public static class q
{
  // The kind of open items this form shows, and the table of those invoices that closing
  // (RacOtv.ZatRac) writes to.
  public const string CASH_IFAK = "IFAK";
  // Column names of the rows read; the payer's name is read as Naziv, the name the open-items
  // form groups and filters by.
  public const string IO = "IO";
  public const string IME = "Naziv";
  public const string IZNOS = "IZNOS";
  public const string MIO = "MIO";
  public const string DATUM = "DATUM";
  public const string DATPLA = "DATPLA";
  // SQL pieces: the invoices (IFAK) issued up to the chosen day and not paid before it, with the
  // number, amount paid and due date that the open-items form reads and closes by.
  public const string SELECT_ = "SELECT ";
  public const string KIO = "K.BROJ, K.IO, ";
  public const string KIME = "K.IME AS Naziv, ";
  public const string KIZNOS = "K.IZNOS, K.PLACENO, ";
  public const string KMIO = "K.MIO, ";
  public const string KDATUM = "K.DATUM, K.PPV, K.DATPLA";
  public const string FROMAS = " FROM IFAK AS K WHERE K.DATUM <= '";
  public const string JKUMAORG = "'";
  public const string WHEREMV = " AND (COALESCE(K.ISPLACENO, 0) = 0 OR K.DATPLA >= '";
  public const string TANDKUMAV = "')";
  public const string ORDERBMIO = " ORDER BY K.IME, K.BROJ";
  // Report: archive folder, titles and file name parts.
  public const string ARHIVA = "Arhiva_";
  public const string ZATVORENI = "_zatvoreni";
  public const string RACUNDJECE = "Račun djeteta";
  public const string V_RACUNI = "Računi: ";
  public const string OD = " od ";
  public const string V_UPLREGPO = "Uplate_";
  public const string V_RACSREDOTV = "_";
  public const string V_IZNOS_NASLOVA = "Ukupno računi / uplate / razlika:";
  // Column captions of the report, for this kind and for the other kind.
  public const string COLRBSIP = "R.br.";
  public const string COLNAZIV = "Naziv";
  public const string COLMIO = "Broj";
  public const string COLIZNOS = "Iznos";
  public const string COLPLACENO = "Plaćeno";
  public const string COLRAZ = "Razlika";
  public const string COLDATUM = "Datum";
  public const string COLDATPLA = "Dat. plaćanja";
  public const string C_COLRBSIP = "R.br.";
  public const string C_COLNAZIV = "Naziv";
  public const string C_COLMIO = "Broj";
  public const string C_COLIZNOS = "Iznos";
  public const string C_COLPLACENO = "Plaćeno";
  public const string C_COLRAZ = "Razlika";
  public const string C_COLDROPT = "Datum";
}
}
