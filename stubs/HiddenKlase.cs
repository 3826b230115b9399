// Stand-in for hidden strings that the program keeps out of a reader's sight: the numbered texts of
// Klase.Msg (titles, column names and SQL of the plan reports). The real texts are not part of this
// source. Each one returns its own name with its number, so no hidden text appears and distinct
// strings stay distinct. Not a decoder.

namespace Altetro
{
  internal static class Klase
  {
    public static string Msg(int n) { return nameof(Msg) + n; }
  }
}
