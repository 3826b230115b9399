using System;
using System.Data;
using System.Windows.Forms;

using a;

namespace Altetro
{
	/// <summary>
	/// Search over the classification table; its result carries the Id and the name joined by a
	/// separator for KontoId to split.
	/// </summary>
	public class NoviKontoTrazi : BaseTrazi
	{
		TKlasifi refTKlasifi = new TKlasifi();
		public static int srchPos;

		public NoviKontoTrazi()
		{
			refTKlasifi.Da.Fill(refTKlasifi.Table);		// Fill Table
			Dv = new DataView(refTKlasifi.Table);
			SortIndex = 0;
			StartPos = srchPos;

			// druge inicijalizacije
			this.Naslov.Text = q.킖탆();

			// 
			Grid.DataSource = Dv ;
			Grid.ColArray = new string[]{q.킖큛(), q.킖큞()};
		}
		static public string Run()
		{
			NoviKontoTrazi app = new NoviKontoTrazi();

			app.Novi = false;
			app.ShowDialog();

			return app.RetValue;
		}
		protected override void BaseTrazi_Closed(object sender, System.EventArgs e)
		{
			// The separator is added on close, and after it the name of the row at StartPos when
			// StartPos points at a valid row, even when nothing was chosen.
			RetValue +=  q.킻킉();
			if (StartPos >= 0 && StartPos < Dv.Count)
				RetValue +=  Dv[StartPos][q.탁킷()].ToString() ;
			srchPos = StartPos;
		}
	}
}
