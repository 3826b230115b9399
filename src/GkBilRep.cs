/*
 * Prints a report of the rows and totals held by a GkBil form and saves it as a PDF in an archive
 * directory. The constructor takes the form's date text, query view and six totals, then sets the
 * landscape page, the title bands, a two-row column header and a summary row. printDoc_PrintPage
 * is called once per page and resumes from rowsProcessed, so rows continue across pages. Rows
 * whose flag column is 1 or 3 are drawn bold on a coloured background. The summary band replaces
 * the page footer only on the final page, and only when sumaryIdent is false.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using a;

namespace Altetro
{
	public class GkBilRep: StandardReport
	{
		private GkBil frm;

		public GkBilRep(GkBil frm)
		{
			this.frm = frm;

			//file name and path ...
			string filePath = q.큶큳() + 
					          this.frm.Datum.Text;
			// Arhiv direktorij
			base.PdfFilePath = Udf.GetArhivaDir(q.큦킱(), this.frm.Datum.Text.Substring(6, 4)) + filePath;

			// save, no view
			base.SaveMod = 1; 

			base.Landscape = true;
			base.PrintMargins = new Margins(40, 80, 20, 60);	

			// data view
			base.dataView = this.frm.Qry;

				// 1. naslov ...
				this.Naslov.Text = q.킰큱();

				this.pNaslov.Text = q.킇큹() + this.frm.Datum.Text;

				// Both titles move up and the page header shrinks by 40, so the column header
				// starts higher on each page.
				this.Naslov.Top  -= 30;
				this.pNaslov.Top -= 35;
				this.PageHeader.Height -= 40;

				// 2. Column header
				this.ColumnHeader.Height = 40;
				this.ColumnHeader.Font = font10b;
				string[] header = { q.킰큪(), q.킰큻(), q.킰탆(), q.킰크(), q.큷탆(), q.큷크(), q.킰큞(), q.킰큛() };
				base.Columns = header;

				// Labels 2 to 7 drop into the lower 20 pixels of the 40-pixel header, which leaves
				// the upper row for the group captions added by LabelsRow below.
				for(int i=2; i<8; i++)
				{
					ReportLabel LabelHeaderKolona = this.ColumnHeader.Labels[i];

					LabelHeaderKolona.Top = 20;
					LabelHeaderKolona.Height = 20;
				}
				// The first width evaluates to 395.
				int[] w = { (705-310) , 0, 20, 220, 220, 220 };
				string[] h = { q.큦탓(), q.큦킩(), q.큦킵() };
				this.ColumnHeader.LabelsRow(h, w, null, null);

				// 3. Summary band
				this.SumaryBand.Font = font10b ;
				// The first width here evaluates to 295; Suma must hold at least six values,
				// indexes 0 to 5.
				int[] ws = { (705-410), 0, 25, 100, 110, 110, 110, 110, 110, 110 };
				string[] des = { q.큦킨(), 
					             this.frm.Suma[0].ToString(q.큳큳()) + q.큷킗(),
                                 this.frm.Suma[1].ToString(q.큳큳()) + q.큷킗(),
                                 this.frm.Suma[2].ToString(q.큳큳()) + q.큷킗(),
                                 this.frm.Suma[3].ToString(q.큳큳()) + q.큷킗(),
                                 this.frm.Suma[4].ToString(q.큳큳()) + q.큷킗(),
                                 this.frm.Suma[5].ToString(q.큳큳()) + q.큷킗() };

				this.SumaryBand.LabelsRow(des, ws, this.font12, null);

				// Datum ispisa
				Font dFont = new Font(q.큤(), 6, FontStyle.Italic);

				// Prints the moment of report creation in 6-point italic in the summary band.
				this.SumaryBand.AddLabel(DateTime.Now.ToString(), 0, 5, 150, 10, 0, dFont);
	} // end konstruktor

		protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
		{
            // Every page starts drawing at the top margin.
            bandY = ev.MarginBounds.Top;
 
			strFormat.FormatFlags = StringFormatFlags.NoWrap;

			//---  page header
			pageNo += 1;
			Strana.Text = q.킩킘() + pageNo.ToString();
			DrawBand(this.PageHeader, ev);

			//---  column header
			lineY = bandY;

			DrawBand(this.ColumnHeader, ev);

			//---  detail
			int limit = ev.MarginBounds.Height - (PageFooter.Height+4);

			// Starting at rowsProcessed rather than 0 lets a new PrintPage call carry on after the
			// last row of the previous page.
			for(int i = rowsProcessed; i <= rowsCount; i++)
			{
				rowPos = i;

				// The flag column is read twice; 1 marks a sequence row and 3 a highlighted row,
				// and any other value keeps the plain defaults set below.
				bool sekv = Convert.ToInt16(dataView[rowPos][q.큨탊()]) == 1;
				bool black = Convert.ToInt16(dataView[rowPos][q.큨탊()]) == 3;

				// Font and colour are reset for each row, otherwise the highlight of one row would
				// carry over to the next.
				this.DetailBand.Font = font10;
				this.DetailBand.BackColor = Color.Empty;

				if(sekv)
				{
					this.DetailBand.Font = this.font10b; 
					this.DetailBand.BackColor = Color.LightSkyBlue ;
				}

				if(black)
				{
					this.DetailBand.Font = this.font10b; 
					this.DetailBand.BackColor = Color.Moccasin ; 
				}

				DrawBand(this.DetailBand, ev);
						
				// linija ispod sekvenci
				if(sekv)
				{
					// A line goes under a sequence row at the current bandY, then 15 pixels of
					// space are added before the next row.
					ev.Graphics.DrawLine(pen, bandX, bandY, bandX+bandW, bandY);  // donja linija detail/sumary
					bandY += 15;
				}

				rowsProcessed += 1;

				// After the last row, HasMorePages is set to false and the loop ends even if there
				// is still room on the page.
				if(rowsProcessed > rowsCount)
				{ 
					ev.HasMorePages = false; break;
				}
				else
				{
					ev.HasMorePages = true;
				}
				// The limit is checked only after a row is drawn, so the row that crosses it is
				// still printed on this page.
				if(bandY > limit)	
					break;

			} // end for
		
			// margine 
			if(this.drawRaster)
				DrawRasterLine(ev);

			
			//---  footer/sumary
			if(ev.HasMorePages)
				DrawBand(this.PageFooter, ev);
			else
				if(sumaryIdent)
				DrawBand(this.PageFooter, ev);
			else
				DrawBand(this.SumaryBand, ev);

		}// end method 

	} // end class GkBilRep

} // end namespace
