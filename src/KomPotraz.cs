/*
 * Runs the same liability report as ObvezePotraz, but on its own TKfa table, and its first query
 * reads DEVIZE instead of DUGOVANJA. The constructor sets Vrsta to "ISPLATE" and then points the
 * inherited dvTable and the grid at the TKfa table, so the base class's ReduceRow, CalcKasni and
 * TablaZaIzvjestaj all work on these rows. CalcObveze then repeats the base steps: collect partner
 * names, load RKONTO rows up to the chosen date, group them, put them in lateness classes and
 * total them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Altetro
{
    public class KomPotraz : ObvezePotraz
    {
        /// <summary>
        /// Adapter and table that the override queries; once the constructor finishes, dvTable
        /// views its Table.
        /// </summary>
        private TKfa K;
        //---------------------------------------------------------------------------
        public KomPotraz()
        {
            // Set first so that NazivUra becomes "ZADUZENJENAZIV", the name ReduceRow gives to
            // rows outside MaxDob.
            Vrsta = "ISPLATE";
            K = new TKfa();
            string[] cl = { "DOKUMENT", "PARTNEROVNAZIV", "PARTNEROVNASEL", "KASNJENJE" };
            Data.AddTableColumns(K.Table, cl);
            // Replaces the view the base constructor made over its own table, so every inherited
            // step reads these rows.
            dvTable = new DataView(K.Table);
            Grid.DataSource = dvTable;

        }
        //---------------------------------------------------------------------------
        [STAThread]
        public static DialogResult Run()
        {
            KomPotraz kp = new KomPotraz();
            return kp.ShowDialog();
        }
        //---------------------------------------------------------------------------
        protected override void CalcObveze()
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT PARTNERID, ");
            sbSql.Append("       PARTNEROVNAZIV, ");
            sbSql.Append("       (CAST(@DATUM AS DATE) - DATUMDOSPJECA) AS DANA ");
            sbSql.Append("  FROM DEVIZE WHERE BEZSTORNA = 0 ");
            // Rows come ordered by PARTNERID, so the names kept below are the first met in that
            // order, not the most overdue.
            sbSql.Append(" ORDER BY 1, 3 DESC ");
            K.Da.SelectCommand.CommandText = sbSql.ToString();
            K.Da.SelectCommand.Parameters.Clear();
            PostaviParametar(K.Da.SelectCommand, "@DATUM", Datum.Text);
            K.Table.Clear();
            K.Da.Fill(K.Table);

            int op = (dvTable.Count > Max.Value) ? Max.Value + 1 : (dvTable.Count > 0 ? dvTable.Count + 1 : 0);
            MaxDob = new string[op];
            int n = 0;
            for (int i = 0; i < dvTable.Count && n < op - 1; i++)
            {
                string naziv = dvTable[i]["PARTNEROVNAZIV"].ToString();
                if (Array.IndexOf(MaxDob, naziv, 0, n) < 0) MaxDob[n++] = naziv;
            }
            // A slot after the kept names becomes the shared "0" group, as in the base method.
            if (op > 0) { Array.Resize(ref MaxDob, n + 1); MaxDob[n] = "0"; }

            sbSql = new StringBuilder();
            sbSql.Append("SELECT PARTNERID, ");
            sbSql.Append("       PARTNERNAZIV, ");
            sbSql.Append("       SADRZAJ, ");
            sbSql.Append("       (CAST(@DATUM AS DATE) - DATUM) AS DANA, ");
            sbSql.Append("       PARTNERNAZIV AS PARTNEROVNAZIV, ");
            sbSql.Append("       IZNOS ");
            sbSql.Append("  FROM RKONTO WHERE DATUM <= @DATUM ");
            sbSql.Append(" ORDER BY 1, 3 DESC ");
            K.Da.SelectCommand.CommandText = sbSql.ToString();
            K.Da.SelectCommand.Parameters.Clear();
            PostaviParametar(K.Da.SelectCommand, "@DATUM", Datum.Text);
            K.Table.Clear();
            K.Da.Fill(K.Table);

            // ReduceRow needs MaxDob from the first result, and TablaZaIzvjestaj reads the
            // KASNJENJE values that CalcKasni writes.
            ReduceRow();
            CalcKasni();
            TablaZaIzvjestaj();
        }
        //---------------------------------------------------------------------------
        private static void PostaviParametar(IDbCommand cmd, string naziv, object vrijednost)
        {
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = naziv;
            p.Value = vrijednost;
            cmd.Parameters.Add(p);
        }
    }
}
