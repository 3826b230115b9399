namespace Altetro.Kom
{
/// <summary>
/// Names, captions and SQL pieces of the open-items form of communal invoices (IfaVrtOtv, RacOtvRep),
/// which takes them with `using Altetro.Kom`. In a namespace of its own: a `q` in Altetro or in the
/// global namespace would shadow the hidden `a.q` that other files take with `using a`, and Hub3's.
/// </summary>
public static class q
{
  // The kind of open items this form shows.
  public const string CASH_IFAK = "IFAK";
  // Column names of the rows read.
  public const string IO = "IO";
  public const string IME = "IME";
  public const string IZNOS = "IZNOS";
  public const string MIO = "MIO";
  public const string DATUM = "DATUM";
  public const string DATPLA = "DATPLA";
  // SQL pieces: invoices (KFA) issued up to the chosen day and not closed before it.
  public const string SELECT_ = "SELECT ";
  public const string KIO = "K.BROJ AS IO, ";
  public const string KIME = "K.MPID_LOGOR AS IME, ";
  public const string KIZNOS = "K.UKPPP AS IZNOS, ";
  public const string KMIO = "K.MPID_LIMPBROJ AS MIO, ";
  public const string KDATUM = "K.DATUM AS DATUM, K.DATZAT AS DATPLA";
  public const string FROMAS = " FROM KFA AS K WHERE K.DATUM <= '";
  public const string JKUMAORG = "'";
  public const string WHEREMV = " AND (K.STORNO IS NULL OR K.STORNO = 0 OR K.DATZAT >= '";
  public const string TANDKUMAV = "')";
  public const string ORDERBMIO = " ORDER BY K.MPID_LIMPBROJ, K.BROJ";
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
