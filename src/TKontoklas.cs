/*
 * Sets up data access for a table of three fixed-width character columns on top of BaseDAL,
 * following the same constructor pattern as TAktivnost. The constructor names the table, adds its
 * columns, and sets the select, insert, update and delete commands. Insert and update write
 * current row values, while update and delete also bind each column's originally loaded value.
 */
using System.Data;
using Altetro;
using System.Windows.Forms;
using System;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{

    [System.Reflection.Obfuscation(Exclude = true)]
    public class TKontoklas:BaseDAL
    {

        public TKontoklas()
    	{
        	Table.TableName = a.q.탂킇();
       		Polje= new string[] {a.q.킱킝(),a.q.탓킻(),a.q.탓킁()};
            Data.AddTableColumns(Table, Polje);

            SelectCmnd.CommandText = a.q.탓킠(); 			
		
			InsertCmnd.CommandText = a.q.탓킯(); 			
			// The widths are 10, 6 and 1 characters. The update and delete parameters below repeat
			// them, so they must change together.
			InsertCmnd.Parameters.Add(new FbParameter(a.q.탇(), FbDbType.Char,10, ParameterDirection.Input, false, 0, 0, a.q.탇(), DataRowVersion.Current, null));		
			InsertCmnd.Parameters.Add(new FbParameter(a.q.탊큾(), FbDbType.Char,6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Current, null));		
			InsertCmnd.Parameters.Add(new FbParameter(a.q.킆큛(), FbDbType.Char,1, ParameterDirection.Input, false, 0, 0, a.q.킆큛(), DataRowVersion.Current, null));		
			
			UpdateCmnd.CommandText = a.q.탓탒(); 			
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탇(), FbDbType.Char,10, ParameterDirection.Input, false, 0, 0, a.q.탇(), DataRowVersion.Current, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탊큾(), FbDbType.Char,6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Current, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.킆큛(), FbDbType.Char,1, ParameterDirection.Input, false, 0, 0, a.q.킆큛(), DataRowVersion.Current, null));		
			// These three rebind the same source columns with DataRowVersion.Original, giving the
			// update the values the row held before editing alongside the new ones.
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.킱큹(), FbDbType.Char,10, ParameterDirection.Input, false, 0, 0, a.q.탇(), DataRowVersion.Original, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓큳(), FbDbType.Char,6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Original, null));		
			UpdateCmnd.Parameters.Add(new FbParameter(a.q.탓탊(), FbDbType.Char,1, ParameterDirection.Input, false, 0, 0, a.q.킆큛(), DataRowVersion.Original, null));
			
			DeleteCmnd.CommandText = a.q.탓킼(); 			
			// Delete reads only original values, because a deleted DataRow has no current version.
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.킱큹(), FbDbType.Char,10, ParameterDirection.Input, false, 0, 0, a.q.탇(), DataRowVersion.Original, null));		
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓큳(), FbDbType.Char,6, ParameterDirection.Input, false, 0, 0, a.q.탊큾(), DataRowVersion.Original, null));		
			DeleteCmnd.Parameters.Add(new FbParameter(a.q.탓탊(), FbDbType.Char,1, ParameterDirection.Input, false, 0, 0, a.q.킆큛(), DataRowVersion.Original, null));
					
		}
    }

}
