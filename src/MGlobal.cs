/*
 * Keeps one shared in-memory copy of a two-column name/value table loaded from a Firebird database
 * and returns a stored value by name, or a default. The constructor sets up the columns, the
 * select, insert, update and delete commands and a DataView over the table, then fills it.
 * GetValue filters that view on the requested name. When the name is absent, the default is added
 * as a new row and written to the database at once, so the next lookup finds it. Whichever of
 * Instance or GetValue runs first creates the shared instance.
 */
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using System.Reflection;

namespace Altetro {
	[Obfuscation(Exclude = true)]
	public class MGlobal : BaseDAL {
		/// <summary>
		/// Shared by Instance and GetValue, and null until one of them first runs.
		/// </summary>
		private static MGlobal instance = null;
		public DataView Dv; // za pretrazivanje po primarnom kljucu		

		public MGlobal():base() {   //CONSTRUCTOR
			//Postavljam karakteristike table
			Table.TableName = a.q.탂탃();
			Polje = new string [] {a.q.킲킩() , a.q.킲킵()};
			Data.AddTableColumns(Table , Polje);
			//Postavljam karakteristike SELECT naredbe.
			SelectCmnd.CommandText = a.q.킲킨();
			//Postavljam karakteristike INSERT naredbe.
			InsertCmnd.CommandText = a.q.킲킲();
			InsertCmnd.Parameters.Add(new FbParameter (a.q.탁킷() , FbDbType.VarChar , 25 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Current , null));
			InsertCmnd.Parameters.Add(new FbParameter (a.q.탑() , FbDbType.VarChar , 10 , ParameterDirection.Input , false , 0 , 0 , a.q.탑() , DataRowVersion.Current , null));
			//Postavljam karakteristike UPDATE naredbe.
			UpdateCmnd.CommandText = a.q.킲킬() ;
		   UpdateCmnd.Parameters.Add(new FbParameter (a.q.탁킷() , FbDbType.VarChar , 25 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Current , null));
			UpdateCmnd.Parameters.Add(new FbParameter (a.q.탑() , FbDbType.VarChar , 10 , ParameterDirection.Input , false , 0 , 0 , a.q.탑() , DataRowVersion.Current , null));
			// These original-version parameters carry the values the row had when it was loaded,
			// so the update finds the stored row even after its current values were edited.
			UpdateCmnd.Parameters.Add(new FbParameter (a.q.킱큪() , FbDbType.VarChar , 25 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Original , null));
			UpdateCmnd.Parameters.Add(new FbParameter (a.q.킱킔() , FbDbType.VarChar , 10 , ParameterDirection.Input , false , 0 , 0 , a.q.탑() , DataRowVersion.Original , null));
			//Postavljam karakteristike DELETE naredbe.
			DeleteCmnd.CommandText = a.q.킲킽() ;
			DeleteCmnd.Parameters.Add(new FbParameter (a.q.킱큪() , FbDbType.VarChar , 25 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Original , null));
			DeleteCmnd.Parameters.Add(new FbParameter (a.q.킱킔() , FbDbType.VarChar , 10 , ParameterDirection.Input , false , 0 , 0 , a.q.탑() , DataRowVersion.Original , null));
			// za pretrazivanje po primarnom kljucu
			Dv = new DataView(Table);
			// popunim tablicu
			try{Da.Fill(Table);}catch{}
		}//kraj constructora

		public static MGlobal Instance{
			get{
				// kreira se samo jednom
				if (instance == null) {
					instance = new MGlobal();
				}
				return instance;
			}
		}
		public static string GetValue(string naziv, string defValue){
			if (instance == null) instance = new MGlobal();
			string data = defValue;
			instance.Dv.RowFilter = a.q.탁킝() + naziv + a.q.탁큭();
			if(instance.Dv.Count > 0) {
				// Only the first matching row is read. The filter is reset before returning so
				// that later users of Dv see every row.
				data = instance.Dv[0][a.q.탑()].ToString();
				instance.Dv.RowFilter = a.q.탁큽();
				return data;
			} else{
				// EndEdit commits the new row to the table, and Update then runs the insert
				// command for it before the default is returned.
				DataRowView row = instance.Dv.AddNew();
				row[a.q.탁킷()] = naziv;
				row[a.q.탑()] = defValue;
			   row.EndEdit();
				instance.Da.Update(instance.Table);
				return data;
			}
		}
	}
}
