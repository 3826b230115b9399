/*
 * Lays out and prints one invoice from a JlsFak form. The constructor builds the bands and the PDF
 * path. printDoc_PrintPage draws detail rows page by page, then the summary and, when ImaVirman is
 * set, a payment slip with barcode.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Altetro
{
	public class JlsFakRep : StandardReport
	{
        ReportBand hub;
		JlsFak st;
		
		public JlsFakRep(JlsFak frm) : base()
		{
			st= frm;
			string fileName="R_"+st.Broj.TrimText;
			// The archive folder suffix is the first two characters of Mjesec, or the first five
			// when it is longer than eight: "4-6 2024" gives "4-" and "10-12 2024" gives "10-12".
			string m= st.Mjesec.Substring(0,2);
			if (st.Mjesec.Length>8)
				m= st.Mjesec.Substring(0,5);
			PdfFilePath= Udf.GetArhivaDir("Fakture_"+m)+fileName;
			
			sumaryIdent= true;
			dataView= st.Racline;
			PageHeader.dataView = st.Kfa;

			rowPos= 0;
			PageHeader.Labels.Clear();
			PageHeader.Height= 355;
			int y= 0;

			y= myReport.Zaglavlje(PageHeader);
			PageHeader.DrawFrame(0,y+5,bandW,0);

			myReport.KupacFakture(PageHeader,st.xRac);
			myReport.RacunFaktureX(PageHeader,st.xRac,Rm.SifFakture);
			ColumnHeader.Height= 35;
			ColumnHeader.Font= font12b;

			DetailBand.Height= 60;
			DetailBand.Font= font12;
			DetailBand.LabelMultiLine= true;
			SumaryBand.Font= font12;
			// Without a payment slip the detail band is 45 taller and the signature block sits 25
			// lower.
			if (st.ImaVirman==false)
				DetailBand.Height+= 45;

			Columns= new string[]{
				Rm.RedBroj,Rm.Opis,Rm.Kolicina,
				"Jed.cijena","K O L I C I N A","Iznos","Stopa"
			};
			DetailBand.Labels[5].Format = "n";

			int y1= myReport.IznosFaktureX(SumaryBand,st.xRac);
			y1+= 25;
			if (st.ImaVirman==false)
				y1+= +25;
			myReport.PotpisFakture(SumaryBand,bandW,y1,"ISPLATITELJ","ISPLATITELJ");

			hub= Hub3Rep.SetUplatnica(st.xRac);
		}
		protected override void printDoc_PrintPage(
			object Sender, PrintPageEventArgs ev)
		{
			bandY= ev.MarginBounds.Top;
			strFormat.FormatFlags= StringFormatFlags.NoWrap;

			pageNo++;
            Strana.Text = "Stranica " + pageNo;
			DrawBand(PageHeader, ev);
			lineY= bandY;
			DrawBand(ColumnHeader, ev);
			int h= ev.MarginBounds.Height;
			int f= PageFooter.Height;
			int k;
			for (k=rowsProcessed; k<=rowsCount; k++)
			{
				rowPos= k;
				DrawBand(DetailBand, ev);

				rowsProcessed++;
				if (rowsProcessed>rowsCount)
					break;	
				// Rows are drawn until all are done or the band passes y 550; the page then ends
				// with the footer, and HasMorePages asks for another page.
				if (bandY>550)
				{
					ev.HasMorePages= true;
					break;
				}
			}
		    if (ev.HasMorePages)
		    {
			    DrawBand(PageFooter, ev);
			    return;
		    }
			DrawBand(SumaryBand, ev);
			if (st.ImaVirman==true) {
				// The slip is drawn at a fixed position, then bandX is restored to the left
				// margin.
				bandY= 782;
				bandX= 5;
				DrawBand(hub, ev);
				bandX = printDoc.DefaultPageSettings.Margins.Left;
				Hub3Rep.DrawBarCodeX(st.xRac,ev);
			}
			DrawAutor(ev);
		}
	}
}
