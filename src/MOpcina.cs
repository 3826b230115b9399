/*
 * Loads a three-column lookup table keyed by a short code into a lazily created shared instance
 * and answers two lookups on it: the name stored for a code and a numeric value stored for it.
 * Both lookups set a row filter on the shared DataView, read the first matching row and reset the
 * filter on either outcome. The fill in the constructor is not wrapped, so a database error there
 * propagates to whichever static member created the instance. Clear drops the instance, so the
 * next call builds it again and refills it from the database.
 */
using System;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using System.Reflection;

namespace Altetro {
	[Obfuscation(Exclude = true)]
	public class MOpcina : BaseDAL {
		private static MOpcina instance;
		public DataView Dv; // za pretrazivanje po primarnom kljucu
		public MOpcina():base() {   //CONSTRUCTOR
			//Postavljam karakteristike table
			Table.TableName = a.q.킁킸();
			Polje = new string [] { a.q.킲킖() , a.q.킲킟() , a.q.킲큦() };
			Data.AddTableColumns(Table , Polje);
			//Postavljam karakteristike SELECT naredbe.
			SelectCmnd.CommandText = a.q.킲탇();
			//Postavljam karakteristike INSERT naredbe.
			InsertCmnd.CommandText = a.q.킲킏();
			InsertCmnd.Parameters.Add(new FbParameter (a.q.킁킸() , FbDbType.Char , 3 , ParameterDirection.Input , false , 0 , 0, a.q.킁킸(), DataRowVersion.Current , null));
			InsertCmnd.Parameters.Add(new FbParameter (a.q.탁킷() , FbDbType.VarChar , 21 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Current , null));
			// The double parameter declares precision 13 and scale 2, the same as its update and
			// delete counterparts.
			InsertCmnd.Parameters.Add(new FbParameter (a.q.킸킆() , FbDbType.Double , 8 , ParameterDirection.Input , false , 13 , 2, a.q.킸킆(), DataRowVersion.Current , null));
			//Postavljam karakteristike UPDATE naredbe.
			UpdateCmnd.CommandText = a.q.킲큾() ;
			UpdateCmnd.Parameters.Add( new FbParameter (a.q.킁킸() , FbDbType.Char , 3 , ParameterDirection.Input , false , 0 , 0, a.q.킁킸() , DataRowVersion.Current , null));
			UpdateCmnd.Parameters.Add( new FbParameter (a.q.탁킷() , FbDbType.VarChar , 21 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Current , null));
			UpdateCmnd.Parameters.Add( new FbParameter (a.q.킸킆() , FbDbType.Double , 8 , ParameterDirection.Input , false , 13 , 2, a.q.킸킆() , DataRowVersion.Current , null));
			// Update and delete match on all three original column values, so a row is found as it
			// was loaded even after any of its columns was edited.
			UpdateCmnd.Parameters.Add( new FbParameter (a.q.탓탕() , FbDbType.Char , 3 , ParameterDirection.Input , false , 0 , 0, a.q.킁킸() , DataRowVersion.Original , null));
			UpdateCmnd.Parameters.Add( new FbParameter (a.q.킱큪() , FbDbType.VarChar , 21 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Original , null));
			UpdateCmnd.Parameters.Add( new FbParameter (a.q.킲탃() , FbDbType.Double , 8 , ParameterDirection.Input , false , 13 , 2, a.q.킸킆() , DataRowVersion.Original , null));
			//Postavljam karakteristike DELETE naredbe.
			DeleteCmnd.CommandText = a.q.킲큝() ;
			DeleteCmnd.Parameters.Add( new FbParameter (a.q.탓탕() , FbDbType.Char , 3 , ParameterDirection.Input , false , 0 , 0, a.q.킁킸() , DataRowVersion.Original , null));
			DeleteCmnd.Parameters.Add( new FbParameter (a.q.킱큪() , FbDbType.VarChar , 21 , ParameterDirection.Input , false , 0 , 0 , a.q.탁킷() , DataRowVersion.Original , null));
			DeleteCmnd.Parameters.Add( new FbParameter (a.q.킲탃() , FbDbType.Double , 8 , ParameterDirection.Input , false , 13 , 2, a.q.킸킆() , DataRowVersion.Original , null));
			// za pretrazivanje po primarnom kljucu
			Dv = new DataView(Table);
			// popunim tablicu opcina
			Da.Fill(Table);
		}//kraj constructora

		public static MOpcina Instance{
			get{
				// kreira se samo jednom
				if (instance == null) instance = new MOpcina();
				return instance;
			}
		}
		/// <summary>
		/// After Clear, the next Instance, GetNaziv or GetPrirez call constructs a new instance and
		/// reads the table again.
		/// </summary>
		public static void Clear(){
			// postavi instancu na null
			if (instance != null) instance = null;
		}
		public static string GetNaziv(string oznaka){
			//vraca naziv opcine s unesenom oznakom
			if (instance == null) instance = new MOpcina();
			// When no row matches, the result is the same string that is used to reset the filter.
			string data = a.q.탁큽();
			instance.Dv.RowFilter = a.q.킲탈() + oznaka + a.q.탁큭();
			if(instance.Dv.Count > 0) data = instance.Dv[0][a.q.탁킷()].ToString();
			instance.Dv.RowFilter = a.q.탁큽();
			return data;
		}
		public static double GetPrirez(string oznaka){
			if (instance == null) instance = new MOpcina();
			double data = 0;
			instance.Dv.RowFilter = a.q.킲탈() + oznaka + a.q.탁큭();
			// An unknown code returns 0.
			if(instance.Dv.Count > 0) data = Convert.ToDouble(instance.Dv[0][a.q.킸킆()]);
			instance.Dv.RowFilter = a.q.탁큽();
			return data;
		}
	}//kraj klase 
}//kraj namespace
