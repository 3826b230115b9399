namespace Altetro
{
  /// <summary>Texts and names of the payment slip of a communal invoice (JlsUplatnicaRep).</summary>
  public static partial class Constant
  {
    public const string ARH_UPL_CENTER = "Uplatnica_";
    public const string JLS_UPL = "Uplatnice";
    public const string ZaglavlViz = "RAČUN - UPLATNICA";
    public const string R_T = "R.br.";
    public const string OPIS = "Opis";
    public const string R_IZNOS = "Iznos";
    public const string R_POR = "Porez";
    public const string R_POZIV_NA_BROJ = "Poziv na broj";
    public const string R_KLASIFIKACIJA = "Klasifikacija";
    public const string Prodaja = "PRODAJA";
    public const string POLJOPRIVREDNA = "POLJOPRIVREDNA";
    public const string STRANA = "Stranica ";
  }
}
