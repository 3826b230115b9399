namespace Altetro
{
  /// <summary>
  /// The journal form's title parts and the chart-of-accounts columns its grid looks up.
  /// </summary>
  public partial class GkTem
  {
    private const string Activity = " - Temeljnica";
    private static readonly KontoStupci Konto = new KontoStupci();

    private static string Opcina() { return "Općina "; }

    private sealed class KontoStupci
    {
      public readonly string Konto = "KONTO";
      public readonly string Naziv = "NAZIV";
    }
  }
}
