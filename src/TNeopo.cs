/*
 * Sets up a Firebird-backed table adapter whose whole behaviour is fixed in its constructor: it
 * names the in-memory table, adds its ten columns, and fills in the select, insert, update and
 * delete commands with their text and typed parameters. All of these are members inherited from
 * BaseDAL, so this class only configures state that the base class owns and uses. Insert
 * parameters read each row's current values, delete parameters read the values the row had before
 * editing, and update parameters read both. Every text value comes from a call on a.q.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// Declares no fields or methods of its own, so any instance behaves exactly as the constructor
    /// below leaves the inherited table, column list and four commands.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TNeopo : BaseDAL
    {
        /// <summary>
        /// The steps are ordered: Polje has to be assigned before it is passed to
        /// Data.AddTableColumns, and each command's parameters are added in one fixed sequence.
        /// </summary>
        public TNeopo()
        {
            Table.TableName = a.q.킁타();

            // The ten names here are the columns the table receives, in array order.
            Polje = new string[] { a.q.킖킙(), a.q.킖킺(), a.q.킖킡(), a.q.킖탉(), a.q.킖킮(), a.q.킖탍(), a.q.킖킅(), a.q.킖킸(), a.q.킩큠(), a.q.킖킜() };

            // Relies on Polje already holding the new array; running this before the assignment
            // above would build the table from whatever Polje held before.
            Data.AddTableColumns(Table, Polje);

            // The select command gets its text only; this constructor adds no parameters to it.
            SelectCmnd.CommandText = a.q.킖킉();

            // Receives ten parameters below, one per value written, all bound to the row's current
            // version.
            InsertCmnd.CommandText = a.q.킖킍();

            // FbParameter arguments in order: name, Firebird type, size, input direction,
            // isNullable false, precision, scale, source column, row version, initial value null.
            // Name and source column are the same call, so the adapter fills the parameter from
            // the row column of that name. DataRowVersion.Current is needed here because an added
            // row has no Original version to read.
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킘(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킘(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킁탒(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.킁탒(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킓(), FbDbType.Char, 11, ParameterDirection.Input, false, 0, 0, a.q.킓(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킁킸(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킸(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킁킕(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킕(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킁킙(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킙(), DataRowVersion.Current, null));
            // This is the only parameter with a nonzero precision and scale, 13 and 2; the size of
            // 8 matches the byte width of a double.
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킁타(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.킁타(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킁킞(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킞(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킟(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킟(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.탁킦(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.탁킦(), DataRowVersion.Current, null));

            // Receives twenty parameters: the first ten carry the row's edited (Current) values
            // and the next ten its pre-edit (Original) values, so the command can compare against
            // the row as it was read.
            UpdateCmnd.CommandText = a.q.킖킕();

            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킘(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킘(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킁탒(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.킁탒(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킓(), FbDbType.Char, 11, ParameterDirection.Input, false, 0, 0, a.q.킓(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킁킸(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킸(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킁킕(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킕(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킁킙(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킙(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킁타(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.킁타(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킁킞(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킞(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킟(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킟(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.탁킦(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.탁킦(), DataRowVersion.Current, null));
            // From here the names differ from their source columns. For example, the parameter at
            // index 10 of 0 to 19 is named by a.q.킱킚 but takes the pre-edit value of column a.q.킘,
            // which fills index 0 with the edited value.
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱킚(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킘(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킨큪(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.킁탒(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓큜(), FbDbType.Char, 11, ParameterDirection.Input, false, 0, 0, a.q.킓(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓탕(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킸(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킽큷(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킕(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킽탉(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킙(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킽킮(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.킁타(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킽탍(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킞(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱킂(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킟(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱탏(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.탁킦(), DataRowVersion.Original, null));

            // Receives only Original parameters, because a deleted row has no Current version to
            // read. It reuses the names, types and source columns of the update command's second
            // ten parameters.
            DeleteCmnd.CommandText = a.q.킖타();

            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱킚(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킘(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킨큪(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.킁탒(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓큜(), FbDbType.Char, 11, ParameterDirection.Input, false, 0, 0, a.q.킓(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓탕(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킸(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킽큷(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킁킕(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킽탉(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킙(), DataRowVersion.Original, null));
            // Repeats the precision 13 and scale 2 used for the same column in the insert and
            // update parameters, so all three commands describe that value the same way.
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킽킮(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.킁타(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킽탍(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.킁킞(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱킂(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킟(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱탏(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.탁킦(), DataRowVersion.Original, null));
        }
    }
}
