/*
 * Landscape report over the form's Otpis view. The constructor sets the title, period line, column
 * titles and a signature block in the summary band. DrawRasterLine frames the table and summary,
 * stamps today's date and draws the column separators.
 */
using System;
using System.Drawing;

namespace Altetro
{
	public class DiOtpisRep : Altetro.StandardReport
	{
		private DiOtpis Rf;
		
		public DiOtpisRep(DiOtpis Rform)
		{
			
			Landscape=true;
			drawRaster=true;
			Rf=Rform;
			string tDN="Otpis_";
			PdfFilePath=Udf.GetArhivaDir("OZS")+tDN;
			
			// Prints the same view the grid shows, including the running-total columns.
			dataView=Rf.Otpis;
			// Reads the form's dates, so the form's period must already be set when the report is
			// built.
			this.PageHeaderN();
			ColumnHeader.Font=new Font("Times New Roman",8);
			ColumnHeader.Height=55;
			ColumnHeader.LabelMultiLine=true;
			Columns=new string[]{"Inventurni broj","Naziv sredstva","Dat.Najma",
									 "Nab.Vrijednost","Prethodni otpis",
									 "Stopa","Otpis tekuće godine","Preostala Nab.vrijednost","Datum prestanka uporabe"
								
								};
		
			PageFooter.Height=120;
			Font font1=new Font("Times New Roman",8);
			SumaryBand.Height=120;
			int[] lPos=new int[]{400,30,300,40,0,100,250};
			string[] lText=new string[]{"IZRADIO"," "," ","DIREKTOR"};
			
			SumaryBand.LabelsBlok(lText,lPos,font1,null);
			
			
		}
		// header Stranice
		private void PageHeaderN()
		{
			int Godina=Rf.PoDat.Value.Year;
			Naslov.Text="OBRAČUN AMORTIZACIJE OSNOVNIH SREDSTAVA ZA "+Godina+". GODINU";
			pNaslov.Text="VIJEK TRAJANJA od "+Rf.PoDat.Text +" do "+Rf.ZaDat.Text;
		}

		// Oivicava  sumaru
		protected override void DrawRasterLine(System.Drawing.Printing.PrintPageEventArgs ev) 
		{
			int x=ev.MarginBounds.Left;
			int y=bandY;
			int yy=lineY;
			int heiLine=y+sumaryH;
			int top=ev.MarginBounds.Top+50;
			// The frame starts at lineY and reaches the bottom of the summary band.
			top=yy;
			ev.Graphics.DrawRectangle(pen,x,top,bandW,heiLine-top);

			Font f8=new Font("Times New Roman",7,FontStyle.Italic);
			DrawLabel(DateTime.Now.ToString("dd.MM.yyyy"),x,heiLine-10,50,10,f8,ev);
			heiLine-=sumaryH;

			bool rot=true;
			// Vertikalne linije
			for(int i=0;i<Columns.Length;i++)
			{
				// Each column spec is split on '|'. The width is taken from the fourth field, or
				// from the third when that fails.
				string[] sw=Columns[i].Split(Convert.ToChar("|"));
				int wi;
				try{wi=Convert.ToInt16(sw[3]);}
				catch{wi=Convert.ToInt16(sw[2]);}

				// A column with more than four fields sends its separator, and the one right after
				// it, down through the summary band; other separators stop at bandY.
				if(sw.Length>4)
				{
					rot=true;
					heiLine=y+sumaryH;
				}
				else if(rot){rot=false;}
				else{heiLine=y;}

				ev.Graphics.DrawLine(pen,x,yy,x,heiLine);
				x+=wi;


			}
		}

	}
}
