// Stand-in for hidden strings that the program keeps out of a reader's sight: GkKonsoBilRep's ML.q.
// The real values are not part of this source. Each member returns its own name, so no hidden
// text appears and distinct strings stay distinct. Not a decoder.

namespace Altetro
{
  internal static class ML
  {
    internal static class q
    {
      public static readonly string BrojUgovora = nameof(BrojUgovora);
      public static readonly string D2 = nameof(D2);
      public static readonly string DP = nameof(DP);
      public static readonly string DinazmarskaRazlika = nameof(DinazmarskaRazlika);
      public static readonly string GK = nameof(GK);
      public static readonly string KON = nameof(KON);
      public static readonly string Konto = nameof(Konto);
      public static readonly string MatBilancaUSadasnjojValuti = nameof(MatBilancaUSadasnjojValuti);
      public static readonly string Opis = nameof(Opis);
      public static readonly string OpisKonsoBil = nameof(OpisKonsoBil);
      public static readonly string PDLDV = nameof(PDLDV);
      public static readonly string PDLDV_1 = nameof(PDLDV_1);
      public static readonly string Period = nameof(Period);
      public static readonly string RazmeraZaUsaglasavanje = nameof(RazmeraZaUsaglasavanje);
      public static readonly string Rb = nameof(Rb);
      public static readonly string ReportFont = nameof(ReportFont);
      public static readonly string StranaVA = nameof(StranaVA);
      public static readonly string ZaTeretKupca = nameof(ZaTeretKupca);
      public static readonly string dgm = nameof(dgm);
    }
  }
}
