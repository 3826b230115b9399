using System.Data;

namespace Altetro
{
    /// <summary>
    /// Search of the classification codes of one kind (VrstaID); returns the chosen code (KlSifra).
    /// </summary>
    public class KlasifiTrazi : BaseTrazi
    {
        public KlasifiTrazi()
        {
            Novi = false;
            Naslov.Text = "Klasifikacija";
            Grid.ColArray = new string[] { "KlSifra", "Naziv" };
        }

        protected override bool Unutar { get { return true; } }

        public static string Run(TKlasifi tKlasifi, int vrsta)
        {
            KlasifiTrazi dlg = new KlasifiTrazi();
            dlg.Dv = new DataView(tKlasifi.Table, "VrstaID = " + vrsta, "", DataViewRowState.CurrentRows);
            dlg.ShowDialog();
            return dlg.RetValue;
        }
    }
}
