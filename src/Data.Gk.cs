using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Data helpers of the ledger.
    /// </summary>
    public static partial class Data
    {
        /// <summary>
        /// The tables whose stored dates a date list shows, by the list's name.
        /// </summary>
        static readonly Dictionary<string, string> datumiListe = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "bilancau", "BILANCA" }
        };

        /// <summary>
        /// Fills a combo box with the dates stored under a list (e.g. "bilancau": the balances
        /// made so far), newest first, as dd.MM.yyyy; the condition, where given, narrows them.
        /// </summary>
        public static void ListaDatuma(string lista, ref ComboBox combo, string uvjet)
        {
            combo.Items.Clear();
            string sql = "SELECT DISTINCT DATUM FROM " + datumiListe[lista]
                + (uvjet == "" ? "" : " WHERE " + uvjet) + " ORDER BY 1 DESC";
            foreach (object[] row in ExecuteRowReader(sql))
                if (row[0] != DBNull.Value)
                    combo.Items.Add(Convert.ToDateTime(row[0]).ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Closes an invoice by a payment: the paid amount grows by iznos, the payment date is
        /// set, and once nothing is left to pay (within a cent) the invoice is marked closed.
        /// The row is written back by its table's adapter.
        /// </summary>
        public static void ZatRac(DataRowView drv, double iznos, DateTime datum)
        {
            double placeno = (drv["ukZat"] == DBNull.Value ? 0 : Convert.ToDouble(drv["ukZat"])) + iznos;
            drv.BeginEdit();
            drv["ukZat"] = placeno;
            drv["datZat"] = datum;
            if (Convert.ToDouble(drv["ukPPP"]) - placeno <= 0.01) drv["storno"] = 1;
            drv.EndEdit();
        }
    }
}
