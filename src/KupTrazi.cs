/*
 * Search dialog built on BaseTrazi over a DataView of TKupci rows. The static srchPos field keeps
 * the start position from a closed dialog for the next dialog that opens.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Altetro
{
	public class KupTrazi : BaseTrazi
	{
		private TKupci Tabela;
		public static int srchPos;

		public KupTrazi()
		{
			Tabela = new TKupci(); 
			Dv = new DataView(Tabela.Table);
			StartPos = srchPos;
            Naslov.Text = a.q.킱큿();
            Grid.ColArray = new string[] { a.q.킱킇(), a.q.킱킦() };		
		}

		//---------------------------------------------
		public static string Run(TKupci tKupci)
		{
			KupTrazi dlg = new KupTrazi();
			dlg.Tabela = tKupci;
			// This replaces the view made in the constructor, so the dialog searches the caller's
			// table, which is also the table AddNewId adds rows to.
			dlg.Dv = new DataView(tKupci.Table);

			dlg.ShowDialog ();
			return dlg.RetValue;
		}

		//---------------------------------------------
		public static string Run(DataView Kupci)
		{
			KupTrazi dlg = new KupTrazi();
			// With Novi false, AddNewId returns the id unchanged and no row is added.
			dlg.Novi = false;
			dlg.Dv = Kupci;

			dlg.ShowDialog ();
			return dlg.RetValue;
		}

		//--------------------------------------------
		protected override void BaseTrazi_Closed(object sender, System.EventArgs e)
		{
			srchPos = StartPos ;	
		}

		//--------------------------------------------
		protected override string AddNewId(string NewId)
		{ 
			if (Novi)
			{
				// Dodaje novi slog u tabelu i vraca IdKupca
				return Kupac.AddNew(Tabela, NewId);
			}
			else return NewId;
		}
	}
}
