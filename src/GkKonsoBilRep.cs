/*
 * Prints a landscape consolidated balance report from the form's query rows, and archives it as a
 * PDF in a directory picked by the year part of the form's date text. The constructor sets up the
 * bands, a two-row column header and a summary row of six totals taken from the form. Each page
 * call then draws the headers and the detail rows, styled by their AKON value. It resumes from
 * rowsProcessed, which carries over between page calls, and ends with the footer or the summary.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Altetro
{
    /// <summary>
    /// Opis prikaza.
    /// </summary>
    public class GkKonsoBilRep : StandardReport
    {
        #region Metode
        GkBil frm;

        public GkKonsoBilRep(GkBil frm) 
        {
            this.frm = frm;
            string fn = ML.q.GK + this.frm.Datum.Text;
            // Substring(6,4) takes the four characters at index 6 of the date text, so that text
            // must have at least ten characters.
            this.PdfFilePath = Udf.GetArhivaDir(ML.q.KON, this.frm.Datum.Text.Substring(6,4)) + fn;
             
            SaveMod = 1;  // 0 - ne 1 - da
            Landscape = true;
            this.PrintMargins = new Margins(40,80,20,60);
			dataView = this.frm.Qry;

            Naslov.Text = ML.q.OpisKonsoBil;
            this.pNaslov.Text  = ML.q.Period + this.frm.Datum.Text;
            
            Naslov.Top = Naslov.Top - 30;
            pNaslov.Top = pNaslov.Top - 35;
            PageHeader.Height = PageHeader.Height - 40;
            ColumnHeader.Height = 40;
			ColumnHeader.Font = font10b;

  		    Columns = new string[] {ML.q.Rb, ML.q.Konto, ML.q.Opis, ML.q.DP, ML.q.PDLDV, ML.q.PDLDV_1, ML.q.ZaTeretKupca, ML.q.BrojUgovora};
            // Header labels 2 to 7 move into the lower 20-pixel half of the 40-pixel header,
            // leaving the upper half for the grouped caption row.
            for (int i = 2; i < 8; i++)
            {
                ReportLabel ccc = ColumnHeader.Labels[i];
                ccc.Top = 20 ;
                ccc.Height = 20;
            }

            // Header label
            int[] distX = new int[] {395, 0,20,220,220,220 };
            string[] labels = new string[] {ML.q.MatBilancaUSadasnjojValuti, ML.q.RazmeraZaUsaglasavanje, ML.q.DinazmarskaRazlika};
            ColumnHeader.LabelsRow(labels, distX , font12, null);
           
            // Sumary
            SumaryBand.Font = font10b;
            distX = new int[] { 295, 0,25,100,110,110,110,110,110,110 };
            // Reads Suma[0] to Suma[5], so the form must hold at least six totals; seven labels
            // use the first seven offsets.
            labels = new string[] {"Ukupan zbir", this.frm.Suma[0].ToString(ML.q.D2)+ ML.q.dgm, this.frm.Suma[1].ToString(ML.q.D2) + ML.q.dgm,  
                this.frm.Suma[2].ToString(ML.q.D2) + ML.q.dgm, this.frm.Suma[3].ToString(ML.q.D2) + ML.q.dgm, this.frm.Suma[4].ToString(ML.q.D2) + ML.q.dgm, 
                this.frm.Suma[5].ToString(ML.q.D2)+ ML.q.dgm
           };
            SumaryBand.LabelsRow(labels, distX , font12, null);

            // Footer
            Font smallfont = new Font(ML.q.ReportFont, 6, FontStyle.Italic);
            SumaryBand.AddLabel(DateTime.Now.ToString(), 0, 5, 150, 10, 0, smallfont);

        }

		protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev) 
		{
			bandY = ev.MarginBounds.Top;
			strFormat.FormatFlags = StringFormatFlags.NoWrap;

			pageNo ++;
			Strana.Text = ML.q.StranaVA + pageNo.ToString() ;
            DrawBand(PageHeader, ev);

			lineY = bandY;
			DrawBand(ColumnHeader, ev);
									
			// The page is full when bandY passes this limit, which leaves room for the footer plus
			// 4 pixels.
			int lastPosY = ev.MarginBounds.Height-(PageFooter.Height + 4);

			// The bound is inclusive, so rowsCount is the last row index.
			for (int i = rowsProcessed; i <= rowsCount; i++) 
			{
				rowPos = i;
#region Drawing

				int akon = Convert.ToInt16(this.dataView[rowPos]["AKON"]);
				DetailBand.Font = font10;
				DetailBand.BackColor = Color.Empty;

				// AKON 1 and 3 rows get bold text on a coloured background, and every other value
				// draws plain.
				switch (akon) {
					case 1:
						DetailBand.Font = font10b;
						DetailBand.BackColor = Color.LightSkyBlue;
						break;
					case 3:
						DetailBand.Font = font10b;
						DetailBand.BackColor = Color.Moccasin;
						break;
				}
		
				DrawBand(DetailBand, ev);

				// An AKON 1 row also gets a rule under it and 15 extra pixels of space.
				if (akon == 1) 
				{
					ev.Graphics.DrawLine(this.pen, bandX, bandY, bandX+bandW, bandY);
					bandY += 15;
				}

#endregion
				// Navigation
				rowsProcessed ++;
				if (rowsProcessed > rowsCount) 
				{
					ev.HasMorePages = false;
					break;	
				}

                ev.HasMorePages = true;
				// The row that crosses the limit has already been drawn, and the next page resumes
				// after it.
				if (bandY > lastPosY) 
				{
					break;
				}
			}

			if (drawRaster) DrawRasterLine(ev);
			
			// Only the last page gets the summary band, unless sumaryIdent asks for the footer
			// instead.
			if (ev.HasMorePages)  DrawBand(PageFooter, ev);
            else 
            {
                if (sumaryIdent == true) DrawBand(PageFooter, ev);
                else DrawBand(SumaryBand, ev);
            }
		}
		#endregion
	}
}
