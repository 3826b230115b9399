using System.Data;

namespace Altetro
{
    /// <summary>
    /// Supplier search; srchPos is shared across instances so the next search opens at the last
    /// position. A new code typed in the search of the whole table opens the supplier's entry.
    /// </summary>
    public class DobTrazi : BaseTrazi
    {
        private TDobav tDobav;
        public static int srchPos;

        public DobTrazi()
        {
            tDobav = new TDobav();
            Dv = new DataView(tDobav.Table);
            StartPos = srchPos;
            Naslov.Text = "Dobavljači";
            Grid.ColArray = new string[] { "Sifra", "Naziv", "Mjesto" };
        }

        public static string Run(TDobav tDobav)
        {
            DobTrazi dlg = new DobTrazi();
            dlg.tDobav = tDobav;
            dlg.Dv = new DataView(tDobav.Table);
            dlg.ShowDialog();
            return dlg.RetValue;
        }

        public static string Run(DataView Dobav)
        {
            DobTrazi dlg = new DobTrazi();
            dlg.Novi = false;
            dlg.Dv = Dobav;
            dlg.ShowDialog();
            return dlg.RetValue;
        }

        protected override void BaseTrazi_Closed(object sender, System.EventArgs e)
        {
            srchPos = StartPos;
        }

        protected override string AddNewId(string NewId)
        {
            return Novi ? Dobavljac.AddNew(tDobav, NewId) : NewId;
        }
    }
}
