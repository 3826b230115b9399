// Stand-in for UraList's hidden constants Tags, DbConStr and DbParam: its SQL, column names,
// titles and folders, whose names do not give their values (they read as garbled renamings, e.g.
// the VAT at 5 percent is read from Tags.ProracunskiIndeks). Each member returns its own name,
// so no hidden text appears and distinct strings stay distinct. Not a decoder.
namespace Altetro
{
  internal static class Tags
  {
    public const string AndDATUMOD = nameof(AndDATUMOD);
    public const string BrojRedakaIznosi0 = nameof(BrojRedakaIznosi0);
    public const string DanUMjesecu = nameof(DanUMjesecu);
    public const string Date90 = nameof(Date90);
    public const string DoDatum = nameof(DoDatum);
    public const string FNC = nameof(FNC);
    public const string FntArial = nameof(FntArial);
    public const string IVisaTar = nameof(IVisaTar);
    public const string IndeksIzuzetka = nameof(IndeksIzuzetka);
    public const string IndeksUIznosu = nameof(IndeksUIznosu);
    public const string IndeksUProracunu = nameof(IndeksUProracunu);
    public const string IniNižaTar = nameof(IniNižaTar);
    public const string IzIspitnogPostupka = nameof(IzIspitnogPostupka);
    public const string Javila = nameof(Javila);
    public const string JeLiIsplacenNaDan = nameof(JeLiIsplacenNaDan);
    public const string MJESEC = nameof(MJESEC);
    public const string MjDan = nameof(MjDan);
    public const string Mjesec = nameof(Mjesec);
    public const string NAZIVURE = nameof(NAZIVURE);
    public const string NekorektanUnosUporabeNaNeizravnoPrikaznovUraBuduciDaSeRadiOSatovimaKojiNisuImaliUValimaUzNEMOZEBITIDatumIndeksiranDoProlaza190 = nameof(NekorektanUnosUporabeNaNeizravnoPrikaznovUraBuduciDaSeRadiOSatovimaKojiNisuImaliUValimaUzNEMOZEBITIDatumIndeksiranDoProlaza190);
    public const string NiNižaTar = nameof(NiNižaTar);
    public const string NiVisaTar = nameof(NiVisaTar);
    public const string OznakaULA = nameof(OznakaULA);
    public const string OznakaUMjesec = nameof(OznakaUMjesec);
    public const string OznakaUZalba = nameof(OznakaUZalba);
    public const string PoDanimaUMjesecu = nameof(PoDanimaUMjesecu);
    public const string Pod = nameof(Pod);
    public const string ProracunskiIndeks = nameof(ProracunskiIndeks);
    public const string TagAndOZNAKAULA = nameof(TagAndOZNAKAULA);
    public const string TagDoDatum = nameof(TagDoDatum);
    public const string URD = nameof(URD);
    public const string URE = nameof(URE);
    public const string UREDNIDAN = nameof(UREDNIDAN);
    public const string UValima = nameof(UValima);
    public const string UValimaIznosa = nameof(UValimaIznosa);
    public const string UValimaProracuna = nameof(UValimaProracuna);
    public const string UZ1 = nameof(UZ1);
    public const string UZ2 = nameof(UZ2);
    public const string UnosUMjesec = nameof(UnosUMjesec);
    public const string Ura = nameof(Ura);
    public const string UraIznosIspod = nameof(UraIznosIspod);
    public const string UraNaNeizravnoProbranSat = nameof(UraNaNeizravnoProbranSat);
    public const string UraUreda = nameof(UraUreda);
    public const string UŽ = nameof(UŽ);
    public const string ZbrojinoPoMjesecima = nameof(ZbrojinoPoMjesecima);
    public const string ZnakULA = nameof(ZnakULA);
    public const string Zračnost = nameof(Zračnost);
    public const string endOfYear = nameof(endOfYear);
    public const string fRaketna = nameof(fRaketna);
    public const string fStUzavisnost = nameof(fStUzavisnost);
    public const string fUzavisnost = nameof(fUzavisnost);
    public const string ferIzvrsenja = nameof(ferIzvrsenja);
    public const string fiVipPostupak = nameof(fiVipPostupak);
    public const string iNeodrzavanjeUreda = nameof(iNeodrzavanjeUreda);
    public const string iUra = nameof(iUra);
    public const string iVipIzvrsenje = nameof(iVipIzvrsenje);
    public const string iVipPostupak = nameof(iVipPostupak);
    public const string thisYear = nameof(thisYear);
    public const string ŠifraUreda = nameof(ŠifraUreda);
  }
  internal static class DbConStr
  {
    public const string GroyUraMj = nameof(GroyUraMj);
    public const string OrderByZnakula = nameof(OrderByZnakula);
    public const string SelectUraNaNeizravnoPrikaznovOdDo2006 = nameof(SelectUraNaNeizravnoPrikaznovOdDo2006);
    public const string WhereDatumIm = nameof(WhereDatumIm);
  }
  internal static class DbParam
  {
    public const string And = nameof(And);
    public const string WhereMjestoIm = nameof(WhereMjestoIm);
  }
}
