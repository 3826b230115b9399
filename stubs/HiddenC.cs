// Stand-in for the hidden strings of ZakPog: C("...") turns an encoded literal into the program's
// text, which is not part of this source. It returns the literal as given, so no hidden text
// appears and distinct strings stay distinct. Not a decoder.
namespace Altetro
{
  internal static class HiddenC
  {
    public static string C(string s) { return s; }
  }
}
