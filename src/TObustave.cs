/*
 * Sets up a Firebird-backed table adapter in the same pattern as its siblings: the constructor
 * names the in-memory table, adds nine columns from Polje, and configures select, insert, update
 * and delete commands on members inherited from BaseDAL. Insert parameters take each row's current
 * values, delete parameters take its pre-edit values, and update parameters take both, in that
 * order. All names and command texts are returned by calls on a.q.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// Declares nothing beyond its constructor, so its behaviour is wholly the inherited table and
    /// commands as configured below.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TObustave : BaseDAL
    {
        /// <summary>
        /// Polje is assigned before Data.AddTableColumns reads it, and parameters are appended to
        /// each command in a fixed order.
        /// </summary>
        public TObustave()
        {
            Table.TableName = a.q.킹크();

            // Nine names here, one per column added to the table in array order.
            Polje = new string[] { a.q.킖큭(), a.q.킖큿(), a.q.킨킻(), a.q.킱탇(), a.q.킨킁(), a.q.탓킂(), a.q.킵큝(), a.q.킨킠(), a.q.킖킇() };

            Data.AddTableColumns(Table, Polje);

            // Only the text is set on the select command; no parameters are attached to it here.
            SelectCmnd.CommandText = a.q.킖킦();

            // Receives nine parameters, each filled from the row's current value of the column
            // whose name it shares.
            InsertCmnd.CommandText = a.q.킖큽();

            // Uses DataRowVersion.Current because a newly added row has no Original version.
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킯킷(), FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, a.q.킯킷(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킯킠(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킯킠(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.큗(), FbDbType.Char, 60, ParameterDirection.Input, false, 0, 0, a.q.큗(), DataRowVersion.Current, null));
            // The single Double parameter, with precision 13 and scale 2; every other parameter
            // passes 0 for both.
            InsertCmnd.Parameters.Add(new FbParameter(a.q.탑(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.탑(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.탁킷(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Current, null));
            // Differs from the others: it is declared VarChar with size 21, while every other text
            // parameter in this class is Char.
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킠킞(), FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, a.q.킠킞(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킻킙(), FbDbType.Char, 34, ParameterDirection.Input, false, 0, 0, a.q.킻킙(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킯킝(), FbDbType.Char, 4, ParameterDirection.Input, false, 0, 0, a.q.킯킝(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킯킒(), FbDbType.Char, 22, ParameterDirection.Input, false, 0, 0, a.q.킯킒(), DataRowVersion.Current, null));

            // Receives eighteen parameters: nine current values followed by nine original values
            // for the same columns in the same order.
            UpdateCmnd.CommandText = a.q.킖탋();

            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킯킷(), FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, a.q.킯킷(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킯킠(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킯킠(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.큗(), FbDbType.Char, 60, ParameterDirection.Input, false, 0, 0, a.q.큗(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.탑(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.탑(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.탁킷(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킠킞(), FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, a.q.킠킞(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킻킙(), FbDbType.Char, 34, ParameterDirection.Input, false, 0, 0, a.q.킻킙(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킯킝(), FbDbType.Char, 4, ParameterDirection.Input, false, 0, 0, a.q.킯킝(), DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킯킒(), FbDbType.Char, 22, ParameterDirection.Input, false, 0, 0, a.q.킯킒(), DataRowVersion.Current, null));
            // Original-version parameters start here with names that differ from their source
            // columns. For example, index 9 of 0 to 17 is named by a.q.킬킢 and reads the pre-edit
            // value of column a.q.킯킷, whose edited value fills index 0.
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킬킢(), FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, a.q.킯킷(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킽큿(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킯킠(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱킑(), FbDbType.Char, 60, ParameterDirection.Input, false, 0, 0, a.q.큗(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱킔(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.탑(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱큪(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓킋(), FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, a.q.킠킞(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓큚(), FbDbType.Char, 34, ParameterDirection.Input, false, 0, 0, a.q.킻킙(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킨큭(), FbDbType.Char, 4, ParameterDirection.Input, false, 0, 0, a.q.킯킝(), DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(a.q.킨큿(), FbDbType.Char, 22, ParameterDirection.Input, false, 0, 0, a.q.킯킒(), DataRowVersion.Original, null));

            // Carries only Original parameters, since a deleted row has no Current version, and
            // reuses the names, sizes and source columns of the update command's last nine
            // parameters.
            DeleteCmnd.CommandText = a.q.킖킷();

            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킬킢(), FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, a.q.킯킷(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킽큿(), FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, a.q.킯킠(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱킑(), FbDbType.Char, 60, ParameterDirection.Input, false, 0, 0, a.q.큗(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱킔(), FbDbType.Double, 8, ParameterDirection.Input, false, 13, 2, a.q.탑(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱큪(), FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓킋(), FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, a.q.킠킞(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓큚(), FbDbType.Char, 34, ParameterDirection.Input, false, 0, 0, a.q.킻킙(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킨큭(), FbDbType.Char, 4, ParameterDirection.Input, false, 0, 0, a.q.킯킝(), DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(a.q.킨큿(), FbDbType.Char, 22, ParameterDirection.Input, false, 0, 0, a.q.킯킒(), DataRowVersion.Original, null));
        }
    }
}
