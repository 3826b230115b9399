namespace Altetro
{
    /// <summary>Travel orders (PNALOG): number and date, employee, trip and its costs.</summary>
    public class TPnalog : BaseDAL
    {
        public TPnalog()
        {
            Polje = new string[] { "BROJ", "DATUM", "RADNIK", "ODREDISTE", "ZADATAK", "POLAZAK", "POVRATAK",
                "DNEVNICA", "KM_VOZILOM", "POTROSAK", "OSTALO", "UKUPNO" };
            Data.PlaCommands(this, "PNALOG", "BROJ", "DATUM");
        }
    }
}
