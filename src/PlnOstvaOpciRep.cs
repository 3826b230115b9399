/*
 * Prints the rows of the form's Plnostva view as a landscape report and sets a PDF archive path
 * built from the form's date text. The constructor reads the date, titles and column headers from
 * the open form. printDoc_PrintPage then draws one page per call and resumes from rowsProcessed.
 * Each row's level picks its font and background. Rows with ident 4, 9 or 12 are followed by a
 * section heading.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Altetro
{
    public class PlnOstvaOpciRep : StandardReport 
    {
	private PlnOstvaOpci intFormRef;

	/// <summary>
	/// The view is shared with the form, not filtered here, so whatever RowFilter the form set
	/// before constructing the report decides which rows print.
	/// </summary>
	public PlnOstvaOpciRep(PlnOstvaOpci refForm) 
	{
	    intFormRef = refForm;
	    dataView = intFormRef.Plnostva;
	    String srcFilePath = "Plan_" + intFormRef.Datum.Text;
	    PdfFilePath = Udf.GetArhivaDir("0102", intFormRef.Datum.Text.Substring(6)) + srcFilePath;
	    SaveMod = 1;
            Landscape = true;
            PrintMargins = new Margins(60, 50, 30, 20);
            // The year is the text from the seventh character on; a shorter or non-numeric date
            // text throws here. The plan column is labelled with the year before it.
            Int32 m_godina = Convert.ToInt32(intFormRef.Datum.Text.Substring(6));
            String ss = "Plan/Izvršenje " + intFormRef.Datum.Text;
            int gout = Convert.ToInt32(m_godina) - 1;
            String glabp = "Plan " + gout + ":";
            String glabo = "Ostvarene " + m_godina + ":";
            String glaba = "Ostvareno " + intFormRef.Datum.Text;
            // When the first five characters equal "01-31", the subtitle and the last amount
            // column switch to opening-balance wording.
            if(intFormRef.Datum.Text.Substring(0,5) == "01-31") 
            {
                ss = "Stanje na poč. " + m_godina + ". god.";
                glaba = "Stanje na " + m_godina;
            }
            
            PageHeader.DrawBotton = true;
            Naslov.Text = "Izvršenje plana prihoda i primanja i rashoda i izdataka";
            pNaslov.Text = ss;
            // Raises both titles by 20 and shrinks the page header by 25, so the detail rows start
            // higher on each page.
            Naslov.Top -= 20; pNaslov.Top -= 20;
            PageHeader.Height -= 25;

            ColumnHeader.Height = 45;
	    Columns = new String[]{"Poglavlje / Izvor / Funkcija / Ekonomska", "Ostvarene", "tag2", glabp, glabo, glaba, 
                        "Stanje "+(m_godina)+" / "+(m_godina-1)+" - 100*PL", "Ostv - 100*O", "Ostv / Plan - 100*PL"}; 
        }

        protected override void printDoc_PrintPage(Object Sender, PrintPageEventArgs ev)
        {
            bandY = ev.MarginBounds.Top;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;
            // The first page takes its number from the form's StartPage; each later page adds one.
            if (rowsProcessed == 0) pageNo = (int)intFormRef.StartPage.Value; else pageNo++;
            Strana.Text = "Strana : " + pageNo.ToString();

                DrawBand(PageHeader, ev);
        	lineY = bandY;
	    DrawBand(ColumnHeader, ev);
            if (idxBand) DrawBand(IndexBand, ev);

        int bottomMargin = ev.MarginBounds.Height - PageFooter.Height;
        // rowsProcessed is zero only on the first page, so this section title is drawn once, above
        // the first row.
        if (rowsProcessed == 0) 
        {
            DrawLabel("PRIHODI I PRIMANJA", 40, bandY + 10, bandW, 30, font12b, ev);
            bandY += 40;
        }

        // The bound is inclusive, so rowsCount is treated as the index of the last row.
        for (int i = rowsProcessed; i <= rowsCount; i++)
		{
		    rowPos = i;
            Int16 delik = Convert.ToInt16(dataView[rowPos]["level"]);
            DetailBand.Font = font10;
            DetailBand.BackColor = Color.Empty;
    		// Levels 1 to 4 style the grouped sums; 11 and 12 are the levels RacunajTotal gives
    		// the TOTAL rows. Level 4 is emphasised only when Analitika is checked. Any other
    		// level keeps the plain font10 style set just above.
    		switch (delik)
		    {
		    case 1:
		        {
                    DetailBand.Font =  font10b;
                    DetailBand.BackColor = Color.PowderBlue;
                    break;
		        }
            case 2:
		        {
                    DetailBand.Font =  font10b;
                    DetailBand.BackColor = Color.Moccasin;
                    break;
		        }
            case 3:
		        {
                    DetailBand.Font =  font10b;
                    break;
		        }
            case 4:
                {
                    if (intFormRef.Analitika.Checked)
                        DetailBand.Font = new Font("Tahoma", 10, FontStyle.Italic | FontStyle.Bold);
                    break;
		        }
            case 11:
                {
                    DetailBand.BackColor = System.Drawing.Color.LightSkyBlue;
                    DetailBand.Font = font10b;
                    break;
		        }
            case 12:
                {
                    DetailBand.BackColor = System.Drawing.Color.SandyBrown;
                    DetailBand.Font = font10b;
                    break;
		        }    
		    }    		    
		    DrawBand(DetailBand, ev);

            // In the form, RacunajTotal gives ident 4 to the cash balance, 9 to the grand total
            // and 12 to the cumulative balance. Each of those rows is followed by the heading of
            // the next section.
            Int16 delpi = Convert.ToInt16(dataView[rowPos]["ident"]);
            if (delpi == 4)
            {
                DrawLabel("TEKUĆI RASHODI", 40, bandY + 10, bandW, 30, font12b, ev);
                bandY += 40;
            }
            if (delpi == 9)
            {
                DrawLabel("KAPITALNI RASHODI", 40, bandY + 10, bandW, 30, font12b, ev);
                bandY += 40;
            }
            if (delpi == 12)
            {
                DrawLabel("AKUMULIRAJUĆI REZULTAT", 40, bandY + 10, bandW, 30, font12b, ev);
                bandY += 40;
            }
            rowsProcessed++; 
             
            // The row is counted before this check, so the next page resumes with the following
            // row.
            if (bandY > bottomMargin)  break;            
            if (rowsProcessed > rowsCount)
            {
                ev.HasMorePages = false;
                break;
            }
        	ev.HasMorePages = true;
		}
	    if (drawRaster) DrawRasterLine(ev);  // crta unutrasnji okvir
        // The summary band replaces the footer only on the last page, and only when sumaryIdent is
        // false.
        if((ev.HasMorePages) || (sumaryIdent== true))
            DrawBand(PageFooter, ev);
        else
            DrawBand(SumaryBand, ev);
        }

    }
}
