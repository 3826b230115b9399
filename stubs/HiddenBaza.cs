// Stand-in for hidden strings that the program keeps out of a reader's sight: PlnOstva's Baza (texts,
// column names and SQL pieces behind names that do not say what they hold). The real values are not
// part of this source. Each member returns its own name, so no hidden text appears and distinct
// strings stay distinct. Not a decoder.

namespace Altetro
{
  internal static class Baza
  {
    public static readonly string DESNI2 = nameof(DESNI2);
    public static readonly string Dassduza = nameof(Dassduza);
    public static readonly string DatulT = nameof(DatulT);
    public static readonly string DatumF = nameof(DatumF);
    public static readonly string DatumiP = nameof(DatumiP);
    public static readonly string Desni1 = nameof(Desni1);
    public static readonly string Finnal = nameof(Finnal);
    public static readonly string Finnalpit = nameof(Finnalpit);
    public static readonly string IspisBtn = nameof(IspisBtn);
    public static readonly string PNAsl = nameof(PNAsl);
    public static readonly string PNAsl1 = nameof(PNAsl1);
    public static readonly string PNAslov = nameof(PNAslov);
    public static readonly string PNBrisi = nameof(PNBrisi);
    public static readonly string PNCmd = nameof(PNCmd);
    public static readonly string PNFILL = nameof(PNFILL);
    public static readonly string PNFilter = nameof(PNFilter);
    public static readonly string PNFin1 = nameof(PNFin1);
    public static readonly string PNFin2 = nameof(PNFin2);
    public static readonly string PNFin3 = nameof(PNFin3);
    public static readonly string PNFinP = nameof(PNFinP);
    public static readonly string PNGAsl = nameof(PNGAsl);
    public static readonly string PNKons = nameof(PNKons);
    public static readonly string PNMsg = nameof(PNMsg);
    public static readonly string PNNule = nameof(PNNule);
    public static readonly string PNPoruka = nameof(PNPoruka);
    public static readonly string PNRez = nameof(PNRez);
    public static readonly string PNTitle = nameof(PNTitle);
    public static readonly string PNWH = nameof(PNWH);
    public static readonly string PNaTitle = nameof(PNaTitle);
    public static readonly string PTF1 = nameof(PTF1);
    public static readonly string PTF2 = nameof(PTF2);
    public static readonly string Polje = nameof(Polje);
    public static readonly string SawAktiva = nameof(SawAktiva);
    public static readonly string SawPasiva = nameof(SawPasiva);
    public static readonly string SeldObrKBil = nameof(SeldObrKBil);
    public static readonly string SeldPocBil = nameof(SeldPocBil);
    public static readonly string SeldPocKBil = nameof(SeldPocKBil);
    public static readonly string Spremi1 = nameof(Spremi1);
    public static readonly string TBKonta = nameof(TBKonta);
    public static readonly string TGiD = nameof(TGiD);
    public static readonly string TSaldo = nameof(TSaldo);
    public static readonly string Tabs = nameof(Tabs);
    public static readonly string Tkons = nameof(Tkons);
    public static readonly string brojkonta = nameof(brojkonta);
    public static readonly string datum = nameof(datum);
    public static readonly string e7Msg = nameof(e7Msg);
    public static readonly string e7Title = nameof(e7Title);
    public static readonly string nButton1 = nameof(nButton1);
    public static readonly string nButton2 = nameof(nButton2);
    public static readonly string nDatum2 = nameof(nDatum2);
    public static readonly string nGrid = nameof(nGrid);
    public static readonly string nLabel3 = nameof(nLabel3);
    public static readonly string nLabel4 = nameof(nLabel4);
    public static readonly string nPanel2 = nameof(nPanel2);
    public static readonly string nazstavke = nameof(nazstavke);
    public static readonly string pAktiva = nameof(pAktiva);
    public static readonly string pAktivaU = nameof(pAktivaU);
    public static readonly string pAmat = nameof(pAmat);
    public static readonly string pIzlaz = nameof(pIzlaz);
    public static readonly string pKUF = nameof(pKUF);
    public static readonly string pPasive = nameof(pPasive);
    public static readonly string pSaldo = nameof(pSaldo);
    public static readonly string pSlash = nameof(pSlash);
    public static readonly string pbrkonta = nameof(pbrkonta);
    public static readonly string pgdatum = nameof(pgdatum);
    public static readonly string pglopis = nameof(pglopis);
    public static readonly string pgrazlika = nameof(pgrazlika);
    public static readonly string pgszaglava = nameof(pgszaglava);
    public static readonly string q = nameof(q);
    public static readonly string saldo = nameof(saldo);
    public static readonly string sldobraci = nameof(sldobraci);
    public static readonly string sldpocsaldo = nameof(sldpocsaldo);
    public static readonly string strPProsla = nameof(strPProsla);
    public static readonly string strPPsaldo = nameof(strPPsaldo);
    public static readonly string strPSaldo = nameof(strPSaldo);
    public static readonly string strPSnovi = nameof(strPSnovi);
    public static readonly string tskonta = nameof(tskonta);
    public static readonly string tsoznaka = nameof(tsoznaka);
  }
}
