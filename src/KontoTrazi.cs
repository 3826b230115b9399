/*
 * Account lookup dialog built on BaseTrazi. The static srchPos keeps the last start position
 * between instances, so the next search opens where the previous one closed. Run(DataView)
 * searches a view the caller has already loaded, with adding turned off; AddNewId opens
 * KontoId.AddNew when Novi is true.
 */
using System.Data;
using System.Windows.Forms;

using a;

namespace Altetro
{
	public class KontoTrazi : BaseTrazi
	{
		private TKonto refTKonto = new TKonto();
		/// <summary>
		/// Static, so it is shared by every instance.
		/// </summary>
		public static int srchPos;

		public KontoTrazi()
		{
			Dv = new DataView(refTKonto.Table);
			SortIndex = 0;
			StartPos = srchPos;

			// druge inicijalizacije
			this.Naslov.Text = q.킖탆();

			// 
			Grid.DataSource = Dv ;
			Grid.ColArray = new string[]{q.킖크(), q.킖큞()};
		}
		static public string Run(TKonto tKonto)
		{
			KontoTrazi app = new KontoTrazi(); 

			app.refTKonto = tKonto;
			app.Dv = new DataView(tKonto.Table);
			app.SortIndex = 0;

			app.ShowDialog();

			return app.RetValue;
		}
		static public string Run(DataView Konto)
		{
			KontoTrazi app = new KontoTrazi();

			app.Novi = false;
			app.Dv = Konto;
			app.ShowDialog();

			return app.RetValue;
		}
		protected override void BaseTrazi_Closed(object sender, System.EventArgs e)
		{
			srchPos = StartPos;
		}
		protected override string AddNewId(string NewId)
		{
			// When Novi is false, the proposed id is returned unchanged.
			return (Novi ? KontoId.AddNew(refTKonto, q.탁큽()) : NewId);
		}

	}
}
