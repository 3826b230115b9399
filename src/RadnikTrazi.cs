/*
 * Lookup dialog built on BaseTrazi over the rows of a TRadnik table, showing two grid columns;
 * each Run overload shows it modally and returns RetValue.
 */
using System.Windows.Forms;

namespace Altetro
{
    public class RadnikTrazi: BaseTrazi
    {
        private TRadnik radnik;
        public RadnikTrazi()
        {
            radnik = new TRadnik();
            Dv = new System.Data.DataView(radnik.Table);
            Naslov.Text = a.q.킖킧();
            Grid.ColArray = new string[2] { a.q.킖킾(), a.q.킖탅() };
        }

        /// <summary>
        /// Uses the caller's table, so rows added through AddNewId land in it.
        /// </summary>
        public static string Run(TRadnik tRadnik)
        {
            RadnikTrazi c = new RadnikTrazi()
            {
                radnik = tRadnik,
                Dv = new System.Data.DataView(tRadnik.Table)
            };
            c.ShowDialog();
            return c.RetValue;
        }

        public static string Run(System.Data.DataView Radnik)
        {
            // With Novi false, adding is off and AddNewId returns the id unchanged.
            RadnikTrazi c = new RadnikTrazi()
            {
                Novi = false,
                Dv = Radnik
            };
            c.ShowDialog();
            return c.RetValue;
        }

        protected override string AddNewId(string NewId)
        {
            return Novi ? RadnikId.AddNew(radnik, NewId) : NewId;
        }
    }
}
