using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Realisation of the plan by sources of financing (PlanMenu "Po izvorima financiranja"; in
    /// PlnKonsoMenu the consolidated one): the ledger's (GK) amounts from the first day of the year
    /// to the date entered, summed by the source (OIZVOR_F) that the latest plan (FINPLAN) gives the
    /// position of each entry; realised as in PlnOstvaPos.
    /// </summary>
    public class PlnOstvaIzvor : PlnPregled
    {
        private int mod;

        public PlnOstvaIzvor()
        {
            Name = "PlnOstvaIzvor";
            Text = "Plan - Ostvarenje - " + User.Naziv + " - Izvori financiranja";
            Naslov.Text = "OSTVARENJE PLANA PO IZVORIMA FINANCIRANJA";
            lblUnos.Text = "Do datuma :";
            Unos.Text = DateTime.Today.ToString(Txt.DatumFormat());
            Stupci = new string[] { "IZVOR", "DUGUJE", "POTRAZUJE", "OSTVARENO" };
        }

        /// <summary>0 the body's own plan, 1 the consolidated plan (only the title differs).</summary>
        public int Mod
        {
            get { return mod; }
            set
            {
                mod = value;
                if (mod == 1) Naslov.Text = "OSTVARENJE KONSOLIDIRANOG PLANA PO IZVORIMA FINANCIRANJA";
            }
        }

        [STAThread]
        public static DialogResult Run()
        {
            PlnOstvaIzvor f = new PlnOstvaIzvor();
            return f.ShowDialog();
        }

        public static DialogResult Konsolidirani()
        {
            PlnOstvaIzvor f = new PlnOstvaIzvor();
            f.Mod = 1;
            return f.ShowDialog();
        }

        protected override void Puni()
        {
            DateTime od, doDatuma;
            if (!Razdoblje(out od, out doDatuma)) return;
            Data.FillTable(Tablica, "SELECT X.IZVOR, SUM(X.DUGUJE) AS DUGUJE, SUM(X.POTRAZUJE) AS POTRAZUJE, " +
                "SUM(X.OSTVARENO) AS OSTVARENO FROM (SELECT COALESCE((SELECT FIRST 1 F.OIZVOR_F FROM FINPLAN F " +
                "WHERE F.SIF_POS = G.POZICIJA ORDER BY F.DATUM DESC), '') AS IZVOR, G.DUGUJE, G.POTRAZUJE, " +
                PlnOstvaPos.Ostvareno + " AS OSTVARENO FROM GK G WHERE G.DATUM BETWEEN @P0 AND @P1 AND G.POZICIJA > '') X " +
                "GROUP BY X.IZVOR ORDER BY X.IZVOR", od, doDatuma);
            Data.AddTableColumns(Tablica, Stupci);
            Naslovi("Izvor financiranja", "Duguje", "Potražuje", "Ostvareno");
        }
    }
}
