using System.Data;

namespace Altetro
{
    /// <summary>
    /// Search of the purpose codes of a payment order (table NAMJENA); returns the chosen code.
    /// </summary>
    public class NamjenaTrazi : BaseTrazi
    {
        public NamjenaTrazi()
        {
            Novi = false;
            DataTable namjena = new DataTable("Namjena");
            Data.FillTable(namjena, "SELECT SIFRA, NAZIV FROM NAMJENA");
            Dv = new DataView(namjena);
            Naslov.Text = "Šifre namjene";
            Grid.ColArray = new string[] { "SIFRA", "NAZIV" };
        }

        public static string Run()
        {
            NamjenaTrazi dlg = new NamjenaTrazi();
            dlg.ShowDialog();
            return dlg.RetValue;
        }
    }
}
