/*
 * Maps the ALARM table to a DataTable through BaseDAL's four adapter commands. The columns come
 * from Polje, the select reads every row, and the insert, update and delete parameters are bound
 * to the DataRow columns of the same names.
 */
using System.Data;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// Reminders (table ALARM) that AlarmOn shows when due and AlarmEdit keeps: a text, the date
    /// it falls due and a second date, and how it repeats (an interval of days, months or years).
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TAlarm : BaseDAL
    {
        public TAlarm()
        {
            Table.TableName = "ALARM";
            Polje = new string[] { "ID", "OPIS", "DATUM", "DATUM2", "PONAVLJA", "INTERVAL", "VRSTA" };
            Data.AddTableColumns(Table, Polje);
            // INTERVAL is written as a quoted identifier in every statement, so it must match the
            // stored column name exactly, in upper case.
            SelectCmnd.CommandText = "SELECT ID, OPIS, DATUM, DATUM2, PONAVLJA, \"INTERVAL\", VRSTA FROM ALARM";
            InsertCmnd.CommandText = "INSERT INTO ALARM (ID, OPIS, DATUM, DATUM2, PONAVLJA, \"INTERVAL\", VRSTA) " +
                "VALUES (@ID, @OPIS, @DATUM, @DATUM2, @PONAVLJA, @INTERVAL, @VRSTA)";
            UpdateCmnd.CommandText = "UPDATE ALARM SET OPIS=@OPIS, DATUM=@DATUM, DATUM2=@DATUM2, PONAVLJA=@PONAVLJA, " +
                "\"INTERVAL\"=@INTERVAL, VRSTA=@VRSTA WHERE ID=@Original_ID";
            DeleteCmnd.CommandText = "DELETE FROM ALARM WHERE ID=@Original_ID";
            // Insert and update share the data parameters. Only insert sends ID, because update
            // leaves ID unchanged and finds the row by Original_ID.
            foreach (FbCommand c in new[] { InsertCmnd, UpdateCmnd })
            {
                if (c == InsertCmnd) c.Parameters.Add(new FbParameter("ID", FbDbType.Integer, 4, "ID"));
                c.Parameters.Add(new FbParameter("OPIS", FbDbType.VarChar, 100, "OPIS"));
                c.Parameters.Add(new FbParameter("DATUM", FbDbType.Date, 8, "DATUM"));
                c.Parameters.Add(new FbParameter("DATUM2", FbDbType.Date, 8, "DATUM2"));
                c.Parameters.Add(new FbParameter("PONAVLJA", FbDbType.SmallInt, 2, "PONAVLJA"));
                c.Parameters.Add(new FbParameter("INTERVAL", FbDbType.SmallInt, 2, "INTERVAL"));
                c.Parameters.Add(new FbParameter("VRSTA", FbDbType.SmallInt, 2, "VRSTA"));
            }
            // Original_ID reads the Original version of the ID column. An update or delete
            // therefore targets the row as it was loaded, even if ID was changed in memory.
            foreach (FbCommand c in new[] { UpdateCmnd, DeleteCmnd })
                c.Parameters.Add(new FbParameter("Original_ID", FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
        }
    }
}
