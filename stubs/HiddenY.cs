// Stand-in for hidden strings that the program keeps out of a reader's sight: DotuNaravi's constants Y.ciK and the rest.
// The real values are not part of this source. Each member returns its own name, so no hidden
// text appears and distinct strings stay distinct. Not a decoder.

namespace Altetro
{
  internal static class Y
  {
    public static readonly string f = nameof(f);
    public static readonly string s = nameof(s);
    public static readonly string z = nameof(z);
    public static readonly string j9 = nameof(j9);
    public static readonly string k9 = nameof(k9);
    public static readonly string l9 = nameof(l9);
    public static readonly string m9 = nameof(m9);
    public static readonly string n9 = nameof(n9);
    public static readonly string o9 = nameof(o9);
    public static readonly string p9 = nameof(p9);
    public static readonly string q9 = nameof(q9);
    public static readonly string r9 = nameof(r9);
    public static readonly string s9 = nameof(s9);
    public static readonly string t9 = nameof(t9);
    public static readonly string u9 = nameof(u9);
    public static readonly string v9 = nameof(v9);
    public static readonly string w9 = nameof(w9);
    public static readonly string ciK = nameof(ciK);
    public static readonly string ckN = nameof(ckN);
    public static readonly string qOp = nameof(qOp);
    public static readonly string sbR = nameof(sbR);
    public static readonly string sqS = nameof(sqS);
    public static readonly string ttG = nameof(ttG);
    public static readonly string qBrD = nameof(qBrD);
    public static readonly string qDoK = nameof(qDoK);
    public static readonly string qDtm = nameof(qDtm);
    public static readonly string qIz6 = nameof(qIz6);
    public static readonly string qIz7 = nameof(qIz7);
    public static readonly string qIzn = nameof(qIzn);
    public static readonly string qMst = nameof(qMst);
    public static readonly string qNai = nameof(qNai);
    public static readonly string qOpO = nameof(qOpO);
    public static readonly string qPPD = nameof(qPPD);
    public static readonly string qRbN = nameof(qRbN);
    public static readonly string qRbS = nameof(qRbS);
    public static readonly string qRbr = nameof(qRbr);
    public static readonly string qSif = nameof(qSif);
    public static readonly string qTit = nameof(qTit);
    public static readonly string qVrG = nameof(qVrG);
    public static readonly string qVse = nameof(qVse);
    public static readonly string qWEB = nameof(qWEB);
    public static readonly string qZav = nameof(qZav);
    public static readonly string qcHo = nameof(qcHo);
    public static readonly string qqCL = nameof(qqCL);
    public static readonly string qNaIz = nameof(qNaIz);
    public static readonly string qNaKo = nameof(qNaKo);
    public static readonly string qNg10 = nameof(qNg10);
    public static readonly string qPrZa = nameof(qPrZa);
    public static readonly string qzahp = nameof(qzahp);
    public static readonly string sUMTh = nameof(sUMTh);
    public static readonly string jedbrA = nameof(jedbrA);
  }
}
