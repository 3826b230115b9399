namespace Altetro
{
    /// <summary>Distances between places (RELACIJE), for the travel orders.</summary>
    public class TRelacije : BaseDAL
    {
        public TRelacije()
        {
            Polje = new string[] { "ID", "STAVKA", "POLAZISTE", "ODREDISTE", "KM" };
            Data.PlaCommands(this, "RELACIJE", "ID");
        }
    }
}
