// Stand-in for UraEkran's hidden string table Mat: Mat.Tekst(n) gives the program's n-th text
// (titles, column names, SQL), which is not part of this source. Each call returns "Tekst" and
// its number, so no hidden text appears and distinct texts stay distinct. Not a decoder.
namespace Altetro
{
  internal static class Mat
  {
    public static string Tekst(int n) { return nameof(Tekst) + n; }
  }
}
