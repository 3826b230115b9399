// Stand-in for a hidden constant of the program (ProstorKom's title prefix `Izvadak.ZUC`, a
// name that does not say what it holds). It returns its own name; no text is decoded.
namespace Altetro
{
  public static class Izvadak
  {
    public static readonly string ZUC = nameof(ZUC);
  }
}
