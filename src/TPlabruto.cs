namespace Altetro
{
    /// <summary>Gross hours per employee and month (PLABRUTO).</summary>
    public class TPlabruto : BaseDAL
    {
        public TPlabruto()
        {
            Polje = new string[] { "ID", "RADNIK", "DATUM", "SATI" };
            Data.PlaCommands(this, "PLABRUTO", "ID");
        }
    }
}
