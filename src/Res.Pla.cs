namespace Altetro
{
    /// <summary>
    /// The texts of PlaBalansPoreza (yearly tax balance): captions and messages, the settings
    /// keys of the tax rates, the filter on the payroll definitions and the column names of the
    /// payout row it writes.
    /// </summary>
    public static class Res
    {
        public const string rPLabosUsMj = "GODIŠNJI OBRAČUN POREZA - ", _rPlBaPoUs = "";
        public const string rPbPorez = "#Plaće_Godišnji_obračun_poreza";
        public const string rIzracunPoreza = "Izračun poreza za ", ri = ". godinu";
        public const string FontBold = "Arial";
        public const string rNaziv = "PREZIME_IME";
        // Settings keys (MGlobal.GetValue(group, key)) of the untaxed part and the two tax rates
        public const string jn1 = "PLACE", jn2 = "NEOPOREZIVO", jn15 = "PLACE", jn16 = "STOPA1", jn13 = "PLACE", jn14 = "STOPA2";
        public const string rPrAkoJeGodina = "Godišnji obračun poreza radi se u prosincu!";
        public const string OP = "OP";
        public const string SifraPla = "PERIOD = '", sSqlCitFilt2 = "'";
        public const string rNijeUCilj = "Nema definicije plaće ", rPainUparF = "!";
        public const string rZakljucenNeoporOstanak = "Neiskorišteni osobni odbitak: ", rAko = "";
        // Columns of the employee row and of the payout rows (ISPLATE)
        // (the sums of Opcine's query go by these names)
        public const string Sifra = "Sifra", Kreadnik = "ODMGODINE", RcScOs = "OPCINA", RbrImena = "IDRAD", Osnovica = "OIB";
        public const string Placa = "Placa", OsnVNM = "OsnVNM", NMIO = "NMIO", Neoporezivo = "Neoporezivo";
        public const string AdvPoreza = "AdvPoreza", PorezNaPrirez = "PorezNaPrirez";
        public const string Ener = "Ener", Ci = "DATUM", EnerP = "DATUM", Clan = "Clan", Godina = "Godina";
        public const string DatObr = "POPNTO", DatVal = "KNTO", _31_12 = "31.12.", _1_1_ = "01.01.";
        public const string RbrOp = "VRSTA", Bilans = "BIL", NazOp = "IZVOR", Povrat = "POVR";
        public const string GrupaPP = "PRIMITAK", simsciis = "0000", RadnoMjesto = "MJESECI", Djelatnik = "OPERATER";
    }
}
