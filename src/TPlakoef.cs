namespace Altetro
{
    /// <summary>Payroll receipt templates (PLAKOEF): code, short name and amount.</summary>
    public class TPlakoef : BaseDAL
    {
        public TPlakoef()
        {
            Polje = new string[] { "SIFRA", "KRATICA", "IZNOS" };
            Data.PlaCommands(this, "PLAKOEF", "SIFRA");
        }
    }
}
