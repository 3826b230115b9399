/*
 * Search dialog over TImovina rows that returns the chosen ID. When Novi is set, a new ID is
 * handed to Dimovina.AddNew to create the record.
 */
using System.Data;

namespace Altetro {

	public class ImovinaTrazi : BaseTrazi {
		TImovina mTImovina;
		public ImovinaTrazi() { 
			mTImovina = new TImovina();

			Dv = new DataView(mTImovina.Table);

			Naslov.Text = a.q.킟탔();
			Grid.ColArray = new string[] { a.q.킟킶(), a.q.킟큰() };

		}

		public static string Run(TImovina tImovina) {
			ImovinaTrazi Tr = new ImovinaTrazi();
			Tr.mTImovina = tImovina;
			Tr.Dv = new DataView(tImovina.Table);
			Tr.ShowDialog();

			return Tr.RetValue;
		}

		public static string Run(System.Data.DataView Imovina) {
			ImovinaTrazi Tr = new ImovinaTrazi();
			// With Novi false, AddNewId returns a new ID unchanged instead of opening the edit
			// form.
			Tr.Novi = false;
			Tr.Dv = Imovina;
			Tr.ShowDialog();

			return Tr.RetValue;
		}

		protected override string AddNewId(string NewId) {
			if(Novi) return Dimovina.AddNew(this.mTImovina, NewId);
			return NewId;
		}

	}
}
