using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// Shared data helpers: table columns, control binding, running numbers, and plain SQL runs on
    /// the firm's database. Each area's own helpers stand in a part of this class beside it.
    /// </summary>
    public static partial class Data
    {
        /// <summary>
        /// Adds the named columns that the table does not have yet. They take any value, so a fill
        /// keeps the database's types.
        /// </summary>
        public static void AddTableColumns(DataTable table, params string[] columns)
        {
            foreach (string c in columns)
                if (!table.Columns.Contains(c))
                    table.Columns.Add(c, typeof(object));
        }

        /// <summary>
        /// Binds a control to a column of the view: a check box's Checked, any other control's Text.
        /// </summary>
        public static void Bind<T>(ref T control, DataView view, string column) where T : Control
        {
            string property = control is CheckBox ? "Checked" : "Text";
            control.DataBindings.Clear();
            control.DataBindings.Add(new Binding(property, view, column, true));
        }

        /// <summary>
        /// The next running number of a counter (its name and field), kept in the BROJAC table:
        /// 1 for a counter not seen before, else one more than the last number given.
        /// </summary>
        public static int Rb(object naziv, object polje)
        {
            using (FbConnection conn = new MyConn().Conn)
            {
                conn.Open();
                using (FbTransaction tr = conn.BeginTransaction())
                {
                    FbCommand cmd = new FbCommand("SELECT BROJ FROM BROJAC WHERE NAZIV=@NAZIV AND POLJE=@POLJE", conn, tr);
                    cmd.Parameters.Add("@NAZIV", FbDbType.VarChar).Value = naziv.ToString();
                    cmd.Parameters.Add("@POLJE", FbDbType.VarChar).Value = polje.ToString();
                    object last = cmd.ExecuteScalar();
                    int broj = last == null || last == DBNull.Value ? 1 : Convert.ToInt32(last) + 1;
                    cmd.CommandText = last == null
                        ? "INSERT INTO BROJAC(NAZIV, POLJE, BROJ) VALUES(@NAZIV, @POLJE, @BROJ)"
                        : "UPDATE BROJAC SET BROJ=@BROJ WHERE NAZIV=@NAZIV AND POLJE=@POLJE";
                    cmd.Parameters.Add("@BROJ", FbDbType.Integer).Value = broj;
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                    return broj;
                }
            }
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        public static int ExecuteCommand(string sql)
        {
            using (FbConnection conn = new MyConn().Conn)
            {
                conn.Open();
                return new FbCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query and returns the number of rows it read.
        /// </summary>
        public static int ExecuteReader(string sql)
        {
            return ExecuteRowReader(sql).Count;
        }

        /// <summary>
        /// Runs a query and returns its rows, each as an object[] of its values.
        /// </summary>
        public static ArrayList ExecuteRowReader(string sql)
        {
            ArrayList rows = new ArrayList();
            using (FbConnection conn = new MyConn().Conn)
            {
                conn.Open();
                using (FbDataReader rd = new FbCommand(sql, conn).ExecuteReader())
                    while (rd.Read())
                    {
                        object[] values = new object[rd.FieldCount];
                        rd.GetValues(values);
                        rows.Add(values);
                    }
            }
            return rows;
        }

        static object Scalar(string sql)
        {
            using (FbConnection conn = new MyConn().Conn)
            {
                conn.Open();
                return new FbCommand(sql, conn).ExecuteScalar();
            }
        }

        /// <summary>
        /// The first value of a query as text; empty where there is none. An argument that is no
        /// query names a stored setting of the user's registry (key\value, e.g.
        /// "KonfigPrekontiranje" or a key path ending in \ for its default value).
        /// </summary>
        public static string ReadStringValue(string sql)
        {
            if (!sql.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                int i = sql.LastIndexOf('\\');
                using (Microsoft.Win32.RegistryKey k = i < 0 ? null : Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sql.Substring(0, i)))
                {
                    object v = i < 0 ? Microsoft.Win32.Registry.CurrentUser.GetValue(sql) : k == null ? null : k.GetValue(sql.Substring(i + 1));
                    return v == null ? "" : v.ToString().Trim();
                }
            }
            object o = Scalar(sql);
            return o == null || o == DBNull.Value ? "" : o.ToString().Trim();
        }

        /// <summary>
        /// The first value of a query as a number; 0 where there is none.
        /// </summary>
        public static double ReadAsDouble(string sql)
        {
            object o = Scalar(sql);
            return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
        }

        /// <summary>
        /// Fills a table with the rows of a query, adding the columns it lacks.
        /// </summary>
        public static void FillTable(DataTable table, string sql)
        {
            using (FbConnection conn = new MyConn().Conn)
                new FbDataAdapter(sql, conn).Fill(table);
        }

        /// <summary>
        /// Fills a combo box with the first column of a query, newest first as the query orders it.
        /// </summary>
        public static void ListaGodina(string sql, ref ComboBox combo)
        {
            combo.Items.Clear();
            foreach (object[] row in ExecuteRowReader(sql))
                combo.Items.Add(row[0].ToString().Trim());
            if (combo.Items.Count > 0) combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Removes the rows of the view whose column is empty or zero.
        /// </summary>
        public static void DeleteZeroRow(DataView view, string column)
        {
            for (int i = view.Count - 1; i >= 0; i--)
            {
                object v = view[i][column];
                double d;
                if (v == DBNull.Value || v.ToString().Trim() == "" || (double.TryParse(v.ToString(), out d) && d == 0))
                    view[i].Delete();
            }
        }

        /// <summary>
        /// Writes the rows of the view as XML to the archive folder under the given name.
        /// </summary>
        public static void SaveDataAsXml(DataView view, string name)
        {
            DataTable t = view.ToTable();
            if (t.TableName == "") t.TableName = "Red";
            string file = Path.Combine(Udf.GetArhivaDir("Xml"), name + ".xml");
            t.WriteXml(file, XmlWriteMode.WriteSchema);
            Javi.Poruka("Podaci su spremljeni u " + file);
        }
    }
}
