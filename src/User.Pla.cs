namespace Altetro
{
    /// <summary>
    /// Payroll's part of User: the captions and control names of the places form (Grad), the
    /// texts of the entrepreneurs' print (PlaPodPrt), the payroll fonts and the amount mask.
    /// </summary>
    public static partial class User
    {
        public const string FntBlack = "Arial", Decimals = "#,##0.00";
        // Grad
        public const string PmSabDjPHP = "#Plaće_Mjesta", PmPoOpDx = "MJESTA", PmPoLoNa = "labelNaslov";
        public const string PmPoOpGS = "panelSifra", PmPoOpCD = "labelSifra", PmPoOpCdOb = "Šifra", PmPoOpCdGD = "textSifra";
        public const string PmOpDTB = "panelData", PmPoOpPnm = "labelGrad", PmPoOpPnb = "Mjesto";
        public const string PmPoOpBDc = "labelStope", PmPoOpBrOb = "Stopa prireza";
        public const string PmPoStPB = "saveBtn", PmPoStBr = "Spremi", PmPoExPB = "exitBtn", PmPoExKr = "Izlaz";
        public const string PmPoBZ = "", PmPoOpCw = "OZNAKA = ", PmPoOpCde = "Šifra već postoji!", Pmasda = "Upišite šifru!";
        // PlaPodPrt
        public const string PmSleePdf = "PODUZETNICI_", PmSleeNa = "OBRAČUN PODUZETNIKA", PmSleeOb = "za mjesec ";
        public const string PsR = "R.br.", PmOpis = "Opis", PmKol = "Količina", PmIznos = "Iznos";
    }

    /// <summary>The caption ending of the places form (Grad).</summary>
    public static class PmSabDj
    {
        public const string Unos = " - UNOS";
    }
}
