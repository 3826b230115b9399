// Stand-in for hidden strings that the program keeps out of a reader's sight: Sys.A08353.k() and the rest, used by GKKartice.
// The real values are not part of this source. Each member returns its own name, so no hidden
// text appears and distinct strings stay distinct. Not a decoder.

namespace Altetro
{
  internal static class Sys
  {
    public static class A02175 { public static string k() { return nameof(A02175); } }
    public static class A02191 { public static string k() { return nameof(A02191); } }
    public static class A02254 { public static string k() { return nameof(A02254); } }
    public static class A02277 { public static string k() { return nameof(A02277); } }
    public static class A02978 { public static string k() { return nameof(A02978); } }
    public static class A03012 { public static string k() { return nameof(A03012); } }
    public static class A03154 { public static string k() { return nameof(A03154); } }
    public static class A04225 { public static string k() { return nameof(A04225); } }
    public static class A05675 { public static string k() { return nameof(A05675); } }
    public static class A05690 { public static string k() { return nameof(A05690); } }
    public static class A06007 { public static string k() { return nameof(A06007); } }
    public static class A06315 { public static string k() { return nameof(A06315); } }
    public static class A06316 { public static string k() { return nameof(A06316); } }
    public static class A07472 { public static string k() { return nameof(A07472); } }
    public static class A08349 { public static string k() { return nameof(A08349); } }
    public static class A08353 { public static string k() { return nameof(A08353); } }
    public static class A08354 { public static string k() { return nameof(A08354); } }
    public static class A08355 { public static string k() { return nameof(A08355); } }
    public static class A08356 { public static string k() { return nameof(A08356); } }
    public static class A08357 { public static string k() { return nameof(A08357); } }
    public static class A08358 { public static string k() { return nameof(A08358); } }
    public static class A08359 { public static string k() { return nameof(A08359); } }
    public static class A08360 { public static string k() { return nameof(A08360); } }
    public static class A08361 { public static string k() { return nameof(A08361); } }
    public static class A08363 { public static string k() { return nameof(A08363); } }
    public static class A08364 { public static string k() { return nameof(A08364); } }
    public static class A08365 { public static string k() { return nameof(A08365); } }
    public static class A08366 { public static string k() { return nameof(A08366); } }
    public static class A08367 { public static string k() { return nameof(A08367); } }
    public static class A08368 { public static string k() { return nameof(A08368); } }
    public static class A08369 { public static string k() { return nameof(A08369); } }
    public static class A08370 { public static string k() { return nameof(A08370); } }
    public static class A08371 { public static string k() { return nameof(A08371); } }
    public static class A08372 { public static string k() { return nameof(A08372); } }
    public static class A08373 { public static string k() { return nameof(A08373); } }
    public static class A08374 { public static string k() { return nameof(A08374); } }
    public static class A08375 { public static string k() { return nameof(A08375); } }
    public static class A08376 { public static string k() { return nameof(A08376); } }
    public static class A08377 { public static string k() { return nameof(A08377); } }
    public static class A08378 { public static string k() { return nameof(A08378); } }
    public static class A08379 { public static string k() { return nameof(A08379); } }
    public static class A08380 { public static string k() { return nameof(A08380); } }
    public static class A08381 { public static string k() { return nameof(A08381); } }
    public static class A08382 { public static string k() { return nameof(A08382); } }
    public static class A08383 { public static string k() { return nameof(A08383); } }
    public static class A08384 { public static string k() { return nameof(A08384); } }
    public static class A08385 { public static string k() { return nameof(A08385); } }
    public static class A08386 { public static string k() { return nameof(A08386); } }
    public static class A08387 { public static string k() { return nameof(A08387); } }
    public static class A08388 { public static string k() { return nameof(A08388); } }
    public static class A08389 { public static string k() { return nameof(A08389); } }
    public static class A08390 { public static string k() { return nameof(A08390); } }
    public static class A08391 { public static string k() { return nameof(A08391); } }
    public static class A08392 { public static string k() { return nameof(A08392); } }
    public static class A08393 { public static string k() { return nameof(A08393); } }
    public static class A08396 { public static string k() { return nameof(A08396); } }
    public static class A08397 { public static string k() { return nameof(A08397); } }
    public static class A08398 { public static string k() { return nameof(A08398); } }
    public static class A08399 { public static string k() { return nameof(A08399); } }
    public static class A08400 { public static string k() { return nameof(A08400); } }
    public static class A08401 { public static string k() { return nameof(A08401); } }
    public static class A08402 { public static string k() { return nameof(A08402); } }
    public static class A08403 { public static string k() { return nameof(A08403); } }
    public static class A08404 { public static string k() { return nameof(A08404); } }
    public static class A08405 { public static string k() { return nameof(A08405); } }
    public static class A08406 { public static string k() { return nameof(A08406); } }
    public static class A08407 { public static string k() { return nameof(A08407); } }
    public static class A08408 { public static string k() { return nameof(A08408); } }
    public static class A08409 { public static string k() { return nameof(A08409); } }
    public static class A08410 { public static string k() { return nameof(A08410); } }
    public static class A08411 { public static string k() { return nameof(A08411); } }
    public static class A08412 { public static string k() { return nameof(A08412); } }
    public static class A08413 { public static string k() { return nameof(A08413); } }
    public static class A08414 { public static string k() { return nameof(A08414); } }
    public static class A08415 { public static string k() { return nameof(A08415); } }
    public static class A08416 { public static string k() { return nameof(A08416); } }
    public static class A08417 { public static string k() { return nameof(A08417); } }
    public static class A08419 { public static string k() { return nameof(A08419); } }
    public static class A08420 { public static string k() { return nameof(A08420); } }
    public static class A08421 { public static string k() { return nameof(A08421); } }
    public static class A08427 { public static string k() { return nameof(A08427); } }
    public static class A08428 { public static string k() { return nameof(A08428); } }
    public static class A08429 { public static string k() { return nameof(A08429); } }
  }
}
