/*
 * Lays out and prints a one-page report from values shown on a PlaPod form. The constructor reads
 * the form once, building the PDF path, titles, column header and body bands. The page handler
 * only draws those prepared bands, top to bottom. The body's height grows with three optional
 * rows, and the footer adds a print timestamp and signature blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Altetro
{
  	public class PlaPodPrt : OnePageReport // A4 210 x 297 w x h
   	{
   		PlaPod plaPod;
   		int rowNo;

   		public PlaPodPrt(PlaPod frm) {
   			plaPod=frm;
            String fileName = User.PmSleePdf + plaPod.Mjesec.Text;
            PdfFilePath = Udf.GetArhivaDir("PDF") + fileName;
            // Margins are in hundredths of an inch: left 100, right 100, top 130, bottom 40.
            PrintMargins = new Margins(100,100,130,40);
            colWdt = new int[] {60,350,70,130};
            PageHeader.Height = 200;
			PageHeader.Labels[0].Font = new Font(User.FntBlack, 12, FontStyle.Bold);
            Naslov.Text = User.PmSleeNa;
            Naslov.Top = 100;
            // Inserts a slash after the first two characters, e.g. "1234" becomes "12/34"; text
            // shorter than two characters throws.
            String str = plaPod.Mjesec.Text.Substring(0,2) + "/" + plaPod.Mjesec.Text.Substring(2);
            pNaslov.Text = User.PmSleeOb + str;
            pNaslov.Top = 140;
            ColumnHeaderSet();
            BodySet();
   		}
        
        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
			// Drawing starts at the top margin in this band order, and HasMorePages false ends
			// printing after one page.
			bandY = ev.MarginBounds.Top;
			DrawBand(PageHeader, ev);
			DrawBand(ColumnHeader, ev);
			DrawRasterLine(ev);
            DrawBand(Body, ev);
        	DrawBand(PageFooter, ev);
            ev.HasMorePages = false;
		}

    	void ColumnHeaderSet(){
			ColumnHeader.Labels.Clear();
			ColumnHeader.Font = new Font(User.FntBlack, 11, FontStyle.Italic);
			ColumnHeader.Height = 20;
			ColumnHeader.DrawTop = true;

			// Index 1 is the row top, index 2 the row height, and indexes 3 to 6 the column
			// widths.
			int[] rb02 = new int[] {0,0,ColumnHeader.Height,colWdt[0],colWdt[1],colWdt[2],colWdt[3]};
			string[] tb = {User.PsR,User.PmOpis,User.PmKol,User.PmIznos};
			ColumnHeader.LabelsRow(tb, rb02, null, null);
   		}
   	
   		void BodySet() { 
			rowH = 35; //Required overide!
			Body.DrawTop = true;
			Body.DrawBotton = true;
			Body.Labels.Clear();

			int y = 0; // Top of page is 0

			int[] rb02 = new int[] {0,y,rowH,colWdt[0],colWdt[1],colWdt[2],colWdt[3]};
			// Thirty-two strings over four columns fill eight rows of 35, so y comes back 280
			// below the start.
			string[] tb = {"1.", "Bruto plaï¿½a:", "   ", plaPod.SBRUTO.Text+" Kn", "1.", "Osnovica za obraèun MIO stupa 1:", plaPod.MIO.Text+" %",plaPod.SMIO1.Text+" Kn",
									  "2.", "Osnovica za obraèun MIO stupa 2:", "   ", plaPod.SSTUP2.Text+" Kn",
									  "3.", "Osnovica za obraèun poreza i prireza:", "   ", plaPod.SPOREZ.Text+" Kn",
									  "4.", "Neto plaï¿½a:", "   ", plaPod.NETO.Text+" Kn", 
									  "5.", "Osnovica za obraèun zdravstvenog:", plaPod.ZDRA.Text+" %",plaPod.SZDRA2.Text+" Kn",
									  "6.", "Osnovica za obraèun zapo. potpore:", plaPod.ZAPO.Text+" %",plaPod.SZAPO2.Text+" Kn",
									  "7.", "Osnovica za obraèun pr. ozljede:", plaPod.OZLJEDA.Text+" %",plaPod.SZDRADOP.Text+" Kn"};
			y = Body.LabelsRow(tb, rb02, font12b, null);
	 		// With y at the bottom of the eight rows, lines fall 7, 4 and 3 rows up: below the
	 		// first row, and above and below the fifth.
	 		Body.DrawFrame(0,  y-(rowH*7), bandW, 0);
	 		Body.DrawFrame(0,  y-(rowH*4), bandW, 0);
	 		Body.DrawFrame(0,  y-(rowH*3), bandW, 0);

			// Optional rows are numbered from 9, and each printed one increments rowNo, so with
			// two of them the final row reads 11.
			rowNo = 9;
			// Each optional row prints only for a positive amount and starts at the current y.
			if(plaPod.SZAPOINV.Value>0){ // Zapo Invaliditet se obračunava ako je >0
				rb02[1] = y;
				tb = new string[]{rowNo+".", "Zapo Invaliditet:", plaPod.ZAPOINV.Text+" %", plaPod.SZAPOINV.Text+" Kn"};
				y = Body.LabelsRow(tb, rb02, font12b, null);
				rowNo++;
			}
			if(plaPod.SPRIJEVOZ.Value>0){ // Sprijevoz se obračunava ako je >0
				rb02[1] = y;
				tb = new string[]{rowNo+".", "Sprijevoz:", "   ", plaPod.SPRIJEVOZ.Text+" Kn"};
				y = Body.LabelsRow(tb, rb02, font12b, null);
				rowNo++;
			}
			if(plaPod.SREFUND.Value>0){ // Refundacija se obračunava ako je >0
				rb02[1] = y;
				tb = new string[]{rowNo+".", "Refundacija:", "   ", plaPod.SREFUND.Text+" Kn"};
				y = Body.LabelsRow(tb, rb02, font12b, null);
				rowNo++;
			}

		 	Body.DrawFrame(0,  y, bandW, 0);

			rb02[1] = y;
			tb = new string[]{rowNo+".", "NETO PLAï¿½A:", "   ", plaPod.ISPLATA.Text+" Kn"};
			y = Body.LabelsRow(tb, rb02, font12b, null);

	 		// The band height becomes the actual content height, which varies with the optional
	 		// rows.
	 		Body.Height = y;
		 }

    	protected override void FooterSet() {
            PageFooter.Labels.Clear();
            PageFooter.Height = 149;	// Visina footerBanda
            PageFooter.DrawTop = true;
            
            // Print time in the current culture's general date-time format.
            ReportLabel lab = new ReportLabel(DateTime.Now.ToString("G"),0);
            lab.Left = 15;
            lab.Height = 15;
            lab.Width = 200;
            lab.Font = new Font(User.FntBlack, 7, FontStyle.Regular);
            PageFooter.Labels.Add(lab);
            
            int[] rbWdt = {30,50,200,25,15,200,200};
            string[] tbSgn = {"Zakljuï¿½eno:","STEMPEL:",User.Obrada+ " - Zaposlenik",User.Direktor+ " - Direktor"};
			PageFooter.LabelsBlok(tbSgn, rbWdt, null, null);
    	}

   	} // Class PlaPodPrt
} // NameSpace
