using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    public static partial class Data
    {
        /// <summary>
        /// Gives a table class (of the search dialogs' tables) its columns and four commands from its Polje: all
        /// fields read from the table, inserted and updated by name, the row found by the loaded
        /// values of its key fields. Each parameter takes its value from the same-named column.
        /// Each column has its field's type, as the database gives it for the select.
        /// </summary>
        public static void TableCommands(BaseDAL t, string tablica, params string[] kljuc)
        {
            string polja = string.Join(", ", t.Polje);
            string gdje = " WHERE " + string.Join(" AND ", Array.ConvertAll(kljuc, k => k + " = @Original_" + k));
            t.SelectCmnd.CommandText = "SELECT " + polja + " FROM " + tablica;
            using (FbConnection conn = new MyConn().Conn)
            {
                conn.Open();
                using (FbDataReader r = new FbCommand(t.SelectCmnd.CommandText, conn).ExecuteReader(CommandBehavior.SchemaOnly))
                    for (int i = 0; i < t.Polje.Length; i++)
                        if (!t.Table.Columns.Contains(t.Polje[i])) t.Table.Columns.Add(t.Polje[i], r.GetFieldType(i));
            }
            t.InsertCmnd.CommandText = "INSERT INTO " + tablica + " (" + polja + ") VALUES (@" + string.Join(", @", t.Polje) + ")";
            t.UpdateCmnd.CommandText = "UPDATE " + tablica + " SET " + string.Join(", ", Array.ConvertAll(t.Polje, p => p + " = @" + p)) + gdje;
            t.DeleteCmnd.CommandText = "DELETE FROM " + tablica + gdje;
            foreach (string p in t.Polje)
            {
                t.InsertCmnd.Parameters.Add(new FbParameter("@" + p, null) { SourceColumn = p });
                t.UpdateCmnd.Parameters.Add(new FbParameter("@" + p, null) { SourceColumn = p });
            }
            foreach (string k in kljuc)
            {
                t.UpdateCmnd.Parameters.Add(new FbParameter("@Original_" + k, null) { SourceColumn = k, SourceVersion = DataRowVersion.Original });
                t.DeleteCmnd.Parameters.Add(new FbParameter("@Original_" + k, null) { SourceColumn = k, SourceVersion = DataRowVersion.Original });
            }
        }
    }
}
