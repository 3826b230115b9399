using System;
using System.Data;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Cash flow (IzvestMenu "Keš flow"): from the ledger (GK) of the working year, the receipts
    /// (debit) and payments (credit) on the money accounts, those whose code begins with the entry
    /// (11 by default), per month, with the running balance; month 0 is the opening balance. A line
    /// whose contra account (KONTO2) is a money account counts the other way round.
    /// </summary>
    public class KeshFlow : PlnPregled
    {
        public KeshFlow()
        {
            Name = "KeshFlow";
            Text = "Keš flow - " + User.Naziv;
            Naslov.Text = "KEŠ FLOW " + User.Godina;
            lblUnos.Text = "Novčani računi :";
            Unos.Text = "11";
            Stupci = new string[] { "MJESEC", "PRIMICI", "IZDACI", "SALDO" };
        }

        [STAThread]
        public static DialogResult Run()
        {
            KeshFlow f = new KeshFlow();
            return f.ShowDialog();
        }

        protected override void Puni()
        {
            Data.FillTable(Tablica, "SELECT MJESEC, COALESCE(SUM(DUGUJE), 0) AS PRIMICI, COALESCE(SUM(POTRAZUJE), 0) AS IZDACI FROM " +
                "(SELECT MJESEC, DUGUJE, POTRAZUJE FROM GK WHERE GODINA = @P0 AND KONTO STARTING WITH @P1 UNION ALL " +
                "SELECT MJESEC, POTRAZUJE, DUGUJE FROM GK WHERE GODINA = @P0 AND KONTO2 STARTING WITH @P1) GROUP BY MJESEC ORDER BY MJESEC",
                User.Godina, Unos.Text.Trim());
            Data.AddTableColumns(Tablica, "MJESEC", "PRIMICI", "IZDACI");
            Tablica.Columns.Add("SALDO", typeof(double));
            double saldo = 0;
            foreach (DataRow r in Tablica.Rows)
            {
                saldo += Convert.ToDouble(r["PRIMICI"]) - Convert.ToDouble(r["IZDACI"]);
                r["SALDO"] = saldo;
            }
            Naslovi("Mjesec", "Primici", "Izdaci", "Saldo");
        }
    }
}
