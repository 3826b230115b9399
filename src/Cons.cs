using System;

namespace Altetro
{
    /// <summary>
    /// Texts, formats and column names of the invoice and letter-head layouts (myReport). The
    /// members whose names do not say what they hold (Zap1, Zap2, Y1, Y2, OpM2, OpN2, OpN3,
    /// DaliLio, ProdavacC) give their own name, as the hidden strings do.
    /// </summary>
    public static class Cons
    {
        // Formats and plain values.
        public static readonly string ArialStd = "Arial";
        public static readonly string Empty = "";
        public static readonly string BBlank = " ";
        public static readonly string Nula = Txt.NulaDecimalna();
        public static readonly string Fmt2 = Txt.NumMaska();
        public static readonly string DatumS = "dd.MM.yyyy";
        public static readonly string DatumPS = "dd.MM.yyyy.";
        // The column definitions are split as StandardReport.Columns splits them.
        public static readonly string Crta = a.q.탁킿();

        // Captions.
        public static readonly string Broj = " broj: ";
        public static readonly string DatumC = "Datum:";
        public static readonly string NadnevakC = "Nadnevak:";
        public static readonly string NacinPlacanja = "Način plaćanja:";
        public static readonly string Operater = "Operater:";
        public static readonly string Primio = "Primio:";
        public static readonly string Kupac = "Kupac";
        public static readonly string NazivC = "Naziv:";
        public static readonly string OibC = "OIB:";
        public static readonly string SifraC = "Šifra:";
        public static readonly string TelC = "Tel: ";
        public static readonly string FaxC = ", Fax: ";
        public static readonly string WebC = "Web: ";
        public static readonly string Ziro = "Žiro-račun:";
        public static readonly string IznosC = "Iznos:";
        public static readonly string Rabat = "Rabat: ";
        public static readonly string MjestoIspor = "Mjesto isporuke: ";
        public static readonly string PotpisPecat = "Potpis i pečat";

        // Columns of the invoice views.
        public static readonly string BrojF = "Broj";
        public static readonly string Datum = "Datum";
        public static readonly string RokP = "RokP";
        public static readonly string OperaterP = "Operater";
        public static readonly string OperMod = "OperMod";
        public static readonly string Naziv = "Naziv";
        public static readonly string Oib = "Oib";
        public static readonly string Ulica = "Ulica";
        public static readonly string Posta = "Posta";
        public static readonly string KupacM = "KupacM";
        public static readonly string Iznos = "Iznos";
        public static readonly string Bilj = "Bilj";
        public static readonly string XRPostotaka = "XRPostotaka";
        public static readonly string Popust = "Popust";
        public static readonly string GrpPopust = "GrpPopust";
        public static readonly string OpisPopust = "OpisPopust";
        public static readonly string Postotak = "Postotak";
        public static readonly string SifrarnikV = "Sifrarnik";

        public static readonly string Zap1 = nameof(Zap1);
        public static readonly string Zap2 = nameof(Zap2);
        public static readonly string Y1 = nameof(Y1);
        public static readonly string Y2 = nameof(Y2);
        public static readonly string OpM2 = nameof(OpM2);
        public static readonly string OpN2 = nameof(OpN2);
        public static readonly string OpN3 = nameof(OpN3);
        public static readonly string DaliLio = nameof(DaliLio);
        public static readonly string ProdavacC = nameof(ProdavacC);
    }
}
