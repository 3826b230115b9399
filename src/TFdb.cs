using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// The catalogue of the program's tables (FDB: TABLE_NAME, NAZIV_BAZE, NAZIV_TABELE, TIP,
    /// ARHIV), as a view of those that stand in the firm's database file.
    /// </summary>
    public class TFdb
    {
        public static DataView Table = new DataView(new DataTable("FDB"));

        /// <summary>
        /// Reads the catalogue rows whose table exists in the database.
        /// </summary>
        public static void OnDiskTable()
        {
            DataTable t = new DataTable("FDB");
            using (FbConnection conn = new MyConn().Conn)
                new FbDataAdapter("SELECT F.* FROM FDB F WHERE EXISTS (SELECT 1 FROM RDB$RELATIONS R " +
                    "WHERE TRIM(R.RDB$RELATION_NAME) = UPPER(TRIM(F.TABLE_NAME))) ORDER BY F.TABLE_NAME", conn).Fill(t);
            Table = new DataView(t);
        }
    }
}
