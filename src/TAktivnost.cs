/*
 * Sets up data access for one table with six fixed-width character columns, built on BaseDAL's
 * shared Table, column list and four commands. The constructor names the table, adds the columns
 * in Polje to it, and then fills in the select, insert, update and delete command texts with their
 * Firebird parameters. Insert reads each column's current row value. Update reads the current
 * values plus a second set holding the values as first loaded, while delete reads only the loaded
 * values.
 */
using System.Data;
using Altetro;
using System.Windows.Forms;
using System;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{

    [System.Reflection.Obfuscation(Exclude = true)]
    public class TAktivnost:BaseDAL
    {

        /// <summary>
        /// All setup happens here, so an instance is usable only once the constructor returns.
        /// Polje has to be assigned before AddTableColumns reads it.
        /// </summary>
        public TAktivnost()
    	{
            Table.TableName = a.q.탊큾();

            // Six entries, one for each column that the next step adds to Table.
            Polje = new string[] { a.q.탓킆(), a.q.킱킒(), a.q.탓큷(), a.q.탓큨(), a.q.탓킌(), a.q.탓킹() };

            Data.AddTableColumns(Table, Polje);

            SelectCmnd.CommandText = a.q.탓탂(); 			
													
            InsertCmnd.CommandText = a.q.탓탌();
            // The widths 6, 80, 1, 5, 4 and 2 cap how many characters each value can carry. They
            // repeat unchanged in the update and delete parameters below, so a width change has to
            // be made in all three places.
            InsertCmnd.Parameters.Add(new FbParameter(a.q.탊큾(), FbDbType.Char, 6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Current, null)); 
            InsertCmnd.Parameters.Add(new FbParameter(a.q.탁킷(), FbDbType.Char, 80, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킆큺(), FbDbType.Char, 1, ParameterDirection.Input, false, 0, 0, a.q.킆큺(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킆큡(), FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, a.q.킆큡(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.킆큲(), FbDbType.Char, 4, ParameterDirection.Input, false, 0, 0, a.q.킆큲(), DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(a.q.큨킰(), FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, a.q.큨킰(), DataRowVersion.Current, null));

            UpdateCmnd.CommandText = a.q.탓킀(); 		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탊큾(), FbDbType.Char,6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Current, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탁킷(), FbDbType.Char,80, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Current, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.킆큺(), FbDbType.Char,1, ParameterDirection.Input, false, 0, 0, a.q.킆큺(), DataRowVersion.Current, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.킆큡(), FbDbType.Char,5, ParameterDirection.Input, false, 0, 0, a.q.킆큡(), DataRowVersion.Current, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.킆큲(), FbDbType.Char,4, ParameterDirection.Input, false, 0, 0, a.q.킆큲(), DataRowVersion.Current, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.큨킰(), FbDbType.Char,2, ParameterDirection.Input, false, 0, 0, a.q.큨킰(), DataRowVersion.Current, null));		
			// From here the same six source columns are bound again with DataRowVersion.Original,
			// so an edited row sends both its new values and the values it held when loaded. For
			// example, a column changed from A to B passes B above and A here.
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓큳(), FbDbType.Char,6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Original, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱큪(), FbDbType.Char,80, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Original, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓큭(), FbDbType.Char,1, ParameterDirection.Input, false, 0, 0, a.q.킆큺(), DataRowVersion.Original, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓큿(), FbDbType.Char,5, ParameterDirection.Input, false, 0, 0, a.q.킆큡(), DataRowVersion.Original, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓킇(), FbDbType.Char,4, ParameterDirection.Input, false, 0, 0, a.q.킆큲(), DataRowVersion.Original, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓킦(), FbDbType.Char,2, ParameterDirection.Input, false, 0, 0, a.q.큨킰(), DataRowVersion.Original, null));
						
			DeleteCmnd.CommandText = a.q.탓큽(); 			
			// Delete binds only original values, because a deleted DataRow has no current version
			// to read.
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓큳(), FbDbType.Char,6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Original, null));		
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱큪(), FbDbType.Char,80, ParameterDirection.Input, false, 0, 0, a.q.탁킷(), DataRowVersion.Original, null));		
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓큭(), FbDbType.Char,1, ParameterDirection.Input, false, 0, 0, a.q.킆큺(), DataRowVersion.Original, null));		
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓큿(), FbDbType.Char,5, ParameterDirection.Input, false, 0, 0, a.q.킆큡(), DataRowVersion.Original, null));		
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓킇(), FbDbType.Char,4, ParameterDirection.Input, false, 0, 0, a.q.킆큲(), DataRowVersion.Original, null));		
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓킦(), FbDbType.Char,2, ParameterDirection.Input, false, 0, 0, a.q.큨킰(), DataRowVersion.Original, null));
		}
    }

}
