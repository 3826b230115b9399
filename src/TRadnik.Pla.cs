namespace Altetro
{
    /// <summary>
    /// Payroll's part of TRadnik: the select list and the tables of the employees who have pay
    /// records (PlaIp4 appends the year's WHERE and ORDER BY over Radnici and Place).
    /// </summary>
    public partial class TRadnik
    {
        public const string SqlSelect = "SELECT DISTINCT Radnici.RadnikId AS RadnikId, Radnici.Prezime, Radnici.Ime, Radnici.ImeOca ";
        public const string SqlFrom = "FROM Radnici, Place ";
    }
}
