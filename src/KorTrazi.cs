using System.Data;

namespace Altetro
{
    /// <summary>
    /// Search of the users of one kind (KOR.SIFVRS); returns the chosen user's number (KOR.ZIRO).
    /// The caller's view is left as it was.
    /// </summary>
    public class KorTrazi : BaseTrazi
    {
        public KorTrazi()
        {
            Novi = false;
            Naslov.Text = "Korisnici";
            Grid.ColArray = new string[] { KOR.ZIRO, KOR.NAZIV, KOR.ADRESA };
        }

        protected override bool Unutar { get { return true; } }

        public static string Run(DataView Korisnik, int vrsta)
        {
            return Run(Korisnik.Table, vrsta);
        }

        public static string Run(TKorisnik tKorisnik, int vrsta)
        {
            return Run(tKorisnik.Table, vrsta);
        }

        private static string Run(DataTable korisnik, int vrsta)
        {
            KorTrazi dlg = new KorTrazi();
            dlg.Dv = new DataView(korisnik, KOR.SIFVRS + " = " + vrsta, "", DataViewRowState.CurrentRows);
            dlg.ShowDialog();
            return dlg.RetValue;
        }
    }
}
