using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// Base of the table classes (T…, M…): one DataTable, the names of its fields, and the adapter
    /// whose four commands the subclass fills with its SQL and parameters.
    /// </summary>
    public class BaseDAL
    {
        public DataTable Table = new DataTable();
        public string[] Polje;
        public FbDataAdapter Da;
        public FbCommand SelectCmnd, InsertCmnd, UpdateCmnd, DeleteCmnd;

        public BaseDAL()
        {
            FbConnection conn = new MyConn().Conn;
            SelectCmnd = new FbCommand("", conn);
            InsertCmnd = new FbCommand("", conn);
            UpdateCmnd = new FbCommand("", conn);
            DeleteCmnd = new FbCommand("", conn);
            Da = new FbDataAdapter(SelectCmnd);
            Da.InsertCommand = InsertCmnd;
            Da.UpdateCommand = UpdateCmnd;
            Da.DeleteCommand = DeleteCmnd;
        }
    }
}
