/*
 * Prints or previews the ledger view of a GkKontoSub form: rows and columns come from its grid,
 * the title from the partner name and account, and a period label sits under the subtitle.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Altetro;

namespace Altetro
{
	public class GkKontoSubRep : Altetro.StandardReport
	{
		//Form
		private GkKontoSub MAK;
		public GkKontoSubRep(GkKontoSub frm)
		{
			MAK = frm;
			dataView = MAK.Gk;
			Naslov.Text = MAK.NAZIV.Text;
			pNaslov.Text = MAK.KontoId.Text + " - " + MAK.NazivKonta.Text; 
			pNaslov.Top -= 10;

			ReportLabel label2 = new ReportLabel("Od "+MAK.PoDat.Text+" do "+MAK.ZaDat.Text, 1);
			label2.Top = pNaslov.Top+20;
			label2.AlignToBand = true;
			PageHeader.Labels.Add(label2);
			Columns = MAK.Grid.ColArray;
		}
	}
}
