using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Realisation of the plan by budget positions (PlanMenu "Ostvareni po pozicijama"; in
    /// PlnKonsoMenu the consolidated one): from the first day of the year to the date entered, the
    /// ledger's (GK) debit, credit and realised amount of each position (POZICIJA), named as the
    /// latest plan (FINPLAN, SIF_POS) names it. Revenue and receipts (classes 6, 7, 8) are realised
    /// on the credit side, the rest on the debit side.
    /// </summary>
    public class PlnOstvaPos : PlnPregled
    {
        public const string Ostvareno = "CASE WHEN G.KONTO STARTING WITH '6' OR G.KONTO STARTING WITH '7' " +
            "OR G.KONTO STARTING WITH '8' THEN G.POTRAZUJE - G.DUGUJE ELSE G.DUGUJE - G.POTRAZUJE END";
        private int mod;

        public PlnOstvaPos()
        {
            Name = "PlnOstvaPos";
            Text = "Plan - Ostvarenje - " + User.Naziv + " - Pozicije";
            Naslov.Text = "OSTVARENJE PLANA PO POZICIJAMA";
            lblUnos.Text = "Do datuma :";
            Unos.Text = DateTime.Today.ToString(Txt.DatumFormat());
            Stupci = new string[] { "POZICIJA", "NAZIV", "DUGUJE", "POTRAZUJE", "OSTVARENO" };
        }

        /// <summary>0 the body's own plan, 1 the consolidated plan (only the title differs).</summary>
        public int Mod
        {
            get { return mod; }
            set
            {
                mod = value;
                if (mod == 1) Naslov.Text = "OSTVARENJE KONSOLIDIRANOG PLANA PO POZICIJAMA";
            }
        }

        [STAThread]
        public static DialogResult Run()
        {
            PlnOstvaPos f = new PlnOstvaPos();
            return f.ShowDialog();
        }

        public static DialogResult Konsolidirani()
        {
            PlnOstvaPos f = new PlnOstvaPos();
            f.Mod = 1;
            return f.ShowDialog();
        }

        protected override void Puni()
        {
            DateTime od, doDatuma;
            if (!Razdoblje(out od, out doDatuma)) return;
            Data.FillTable(Tablica, "SELECT X.POZICIJA, (SELECT FIRST 1 F.NAZIV FROM FINPLAN F WHERE F.SIF_POS = X.POZICIJA " +
                "ORDER BY F.DATUM DESC) AS NAZIV, X.DUGUJE, X.POTRAZUJE, X.OSTVARENO FROM (SELECT G.POZICIJA, " +
                "SUM(G.DUGUJE) AS DUGUJE, SUM(G.POTRAZUJE) AS POTRAZUJE, SUM(" + Ostvareno + ") AS OSTVARENO " +
                "FROM GK G WHERE G.DATUM BETWEEN @P0 AND @P1 AND G.POZICIJA > '' GROUP BY G.POZICIJA) X ORDER BY X.POZICIJA",
                od, doDatuma);
            Data.AddTableColumns(Tablica, Stupci);
            Naslovi("Pozicija", "Naziv", "Duguje", "Potražuje", "Ostvareno");
        }
    }
}
