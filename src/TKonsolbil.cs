/*
 * Sets up data access for one table on top of BaseDAL. The constructor names the base table and
 * its ten fields, registers them on the table, then fills in the text and parameters of the
 * select, insert, update and delete commands, which come from BaseDAL. Insert sends ten values
 * taken from the row's current version. Update sends the same ten current values, followed by ten
 * original-version values under separate parameter names, so it carries both the edited row and
 * the row as it was loaded. Delete sends only those ten original values. All of this is built once
 * per instance, inside the constructor.
 */
namespace Altetro
{

    [System.Reflection.Obfuscation(Exclude = true)]
    public class TKonsolbil : BaseDAL
    {

        /// <summary>
        /// All setup runs in this parameterless constructor. Table, Data and the four commands are
        /// not declared in this class, yet their members are used directly, so BaseDAL must have
        /// created them before this body runs. Otherwise the first access, such as Table.TableName,
        /// throws.
        /// </summary>
        public TKonsolbil()
        {
            // Bazna tabela
            Table.TableName = a.q.큷킴();
            // Imena polja u tabeli
            Polje = new string[] { a.q.킩킬(), a.q.큲킶(), a.q.큲큰(), a.q.큲킧(), a.q.큲킾(), a.q.킩킽(), a.q.킩킖(), a.q.킩킟(), a.q.킩큦(), a.q.킰큚() };

            // Tzv SQL Select komanda
            Data.AddTableColumns(Table, Polje);
            // The select command only gets its text here and no parameters, so nothing in this
            // class binds values to it.
            SelectCmnd.CommandText = a.q.킩탇();

            // Ten parameters, one per value. The four built with the short constructor (name,
            // type, size, source column) read the row's default Current version, and the six
            // Double ones state Current explicitly, so every insert value is the edited one.
            InsertCmnd.CommandText = a.q.킩킏();
            // A fixed-length Char of 10. Firebird pads shorter text with trailing spaces, so a
            // two-character value is stored followed by eight spaces.
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.탇(), FirebirdSql.Data.FirebirdClient.FbDbType.Char, 10, a.q.탇()));
            // Each of the six Double parameters declares precision 13 and scale 2. That means up
            // to 11 digits before the decimal point and 2 after it, so 99999999999.99 is the
            // widest value the declaration describes.
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷큣(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큣(), System.Data.DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷탃(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탃(), System.Data.DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷탎(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탎(), System.Data.DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷큟(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큟(), System.Data.DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷킈(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷킈(), System.Data.DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷큩(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큩(), System.Data.DataRowVersion.Current, null));
            // A VarChar of up to 40 characters, then a 4-byte Integer and a Date, complete the ten
            // insert values.
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.탁킷(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40, a.q.탁킷()));
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큨탊(), FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 4, a.q.큨탊()));
            InsertCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킘(), FirebirdSql.Data.FirebirdClient.FbDbType.Date, 8, a.q.킘()));

            // Update binds twenty parameters. The first ten repeat insert's current-version
            // definitions with the same names, types and sizes. The ten after them hold the values
            // the row had when it was loaded.
            UpdateCmnd.CommandText = a.q.킩큾();
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.탇(), FirebirdSql.Data.FirebirdClient.FbDbType.Char, 10, a.q.탇()));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷큣(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큣(), System.Data.DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷탃(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탃(), System.Data.DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷탎(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탎(), System.Data.DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷큟(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큟(), System.Data.DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷킈(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷킈(), System.Data.DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큷큩(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큩(), System.Data.DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.탁킷(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40, a.q.탁킷()));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.큨탊(), FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 4, a.q.큨탊()));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킘(), FirebirdSql.Data.FirebirdClient.FbDbType.Date, 8, a.q.킘()));
            // Each original parameter has its own name but points back to the source column of a
            // current parameter, with DataRowVersion.Original. This lets one DataRow supply both
            // the edited value and the value it replaced. Precision and scale are 0 here because
            // they only matter for the numeric columns.
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱큹(), FirebirdSql.Data.FirebirdClient.FbDbType.Char, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.탇(), System.Data.DataRowVersion.Original, null));
            // Precision 13 and scale 2 match the current Double parameter. For example, if a row's
            // value went from 10.00 to 12.50 before saving, the current parameter above binds
            // 12.50 and this one binds 10.00.
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩탃(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큣(), System.Data.DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩큝(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탃(), System.Data.DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩탈(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탎(), System.Data.DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩킳(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큟(), System.Data.DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩탐(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷킈(), System.Data.DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩킃(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큩(), System.Data.DataRowVersion.Original, null));
            // The last three originals mirror the VarChar 40, Integer and Date columns, with the
            // same sizes as their current counterparts, so the original and edited values are sent
            // with the same declarations.
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱큪(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.탁킷(), System.Data.DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱큛(), FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.큨탊(), System.Data.DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱킚(), FirebirdSql.Data.FirebirdClient.FbDbType.Date, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.킘(), System.Data.DataRowVersion.Original, null));

            // Delete reuses update's ten original-version names, types and source columns. Only
            // Original is used because a deleted DataRow no longer has a Current version. This
            // also means edits made to a row before it was deleted are not sent.
            DeleteCmnd.CommandText = a.q.킩큵();
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱큹(), FirebirdSql.Data.FirebirdClient.FbDbType.Char, 10, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.탇(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩탃(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큣(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩큝(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탃(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩탈(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷탎(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩킳(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큟(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩탐(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷킈(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킩킃(), FirebirdSql.Data.FirebirdClient.FbDbType.Double, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), a.q.큷큩(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱큪(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.탁킷(), System.Data.DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱큛(), FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.큨탊(), System.Data.DataRowVersion.Original, null));
            // Every parameter is created separately in each command. If a column's type, size or
            // scale changes, the insert, update and delete definitions each need the same change,
            // or the commands will describe that column differently.
            DeleteCmnd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter(a.q.킱킚(), FirebirdSql.Data.FirebirdClient.FbDbType.Date, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), a.q.킘(), System.Data.DataRowVersion.Original, null));
        } // Konstruktor
    } // TKonsolbil
} // namespace Altetro
