using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    public static partial class Data
    {
        /// <summary>
        /// Writes into each row of the view the index of one column against another, in per cent:
        /// brojnik / nazivnik * 100, 0 where the base is 0 or empty. An empty column name leaves
        /// that index out.
        /// </summary>
        public static void CalcIndex(DataView view, string brojnik, string nazivnik, string indeks)
        {
            if (brojnik == "" || nazivnik == "" || indeks == "") return;
            AddTableColumns(view.Table, indeks);
            foreach (DataRowView row in view)
            {
                double baza = BrojOd(row[nazivnik]);
                row.BeginEdit();
                row[indeks] = baza == 0 ? 0 : Math.Round(BrojOd(row[brojnik]) / baza * 100, 2);
                row.EndEdit();
            }
        }

        /// <summary>
        /// Writes into each row of the view the share of its column in the given total, in per
        /// cent; 0 where the total is 0.
        /// </summary>
        public static void CalcUdio(DataView view, string stupac, double ukupno, string udio)
        {
            if (stupac == "" || udio == "") return;
            AddTableColumns(view.Table, udio);
            foreach (DataRowView row in view)
            {
                row.BeginEdit();
                row[udio] = ukupno == 0 ? 0 : Math.Round(BrojOd(row[stupac]) / ukupno * 100, 2);
                row.EndEdit();
            }
        }

        /// <summary>
        /// Fills a table with the rows of a query whose values @P0, @P1, ... are given in order,
        /// adding the columns it lacks.
        /// </summary>
        public static void FillTable(DataTable table, string sql, params object[] vrijednosti)
        {
            using (FbConnection conn = new MyConn().Conn)
            {
                FbCommand cmd = new FbCommand(sql, conn);
                for (int i = 0; i < vrijednosti.Length; i++)
                    cmd.Parameters.AddWithValue("@P" + i, vrijednosti[i]);
                new FbDataAdapter(cmd).Fill(table);
            }
        }

        static double BrojOd(object o)
        {
            double d;
            return o == null || o == DBNull.Value || !double.TryParse(o.ToString(), out d) ? 0 : d;
        }
    }
}
