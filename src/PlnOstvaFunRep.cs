/*
 * Prints the grouped rows of a PlnOstvaFun form in landscape, one detail band per row of its Qry
 * view. The constructor takes the titles, the year and the PDF path from the form's Datum text,
 * and builds the column headings from that year. printDoc_PrintPage is then called once per page
 * and keeps its place in rowsProcessed between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	public class PlnOstvaFunRep : StandardReport
	{
		PlnOstvaFun RefForm;

        public PlnOstvaFunRep(PlnOstvaFun refForm)
        {
			RefForm = refForm;
            // The report reads the same view the form's grid shows, so it prints what the last
            // reload built.
            dataView = refForm.Qry;

            string fileName = "Plan_Ostvarenje_funkcija_" + RefForm.Datum.Text;
            if (RefForm.Mod == 0)
                fileName.Replace("eFi", "");
    
            // The archive folder is chosen by the year read from Datum from index 6 on.
            PdfFilePath = Udf.GetArhivaDir("PlanOst", RefForm.Datum.Text.Substring(6)) + fileName;
            SaveMod = 1;

            Landscape = true;
            PrintMargins = new Margins(60, 50, 30, 20);

            var godina = Convert.ToInt32(RefForm.Datum.Text.Substring(6));

            string totalY = "SAZETAK ZA: " + RefForm.Datum.Text;

            var res = RefForm.Datum.Text.Substring(6);

            var pgod = Convert.ToInt32(res) - 1;
            // Year labels are quoted: for year 2024, IIIcol is '2023.god' and Icol is '2024.god',
            // quotes included.
            string IIIcol = "'" + pgod + ".god'";
            string Icol = "'" + godina + ".god'";

            string headerText = "IZVJEŠĆE O PLANU I OSTVARENJU PRODAJE PO FUNKCIJAMA: " + RefForm.Datum.Text;

            // When the Datum text starts with Konso, the titles use the year alone in place of the
            // full Datum text; the text must be at least five characters long here.
            if (RefForm.Datum.Text.Substring(0, 5) == "Konso")
            {
                totalY = "Pregled Ostvarenja od 01.01." + godina + ". do ";

                headerText = "IZVJEŠĆE O PLANU I OSTVARENJU PRODAJE PO FUNKCIJAMA " + godina;
            }
                
            string zagl = "P REGLED   P R E M I Ə S T A J   P RODAJE   M J E E C A   M L IJEK ZA   - ";
            if (RefForm.Mod == 0)
            {
                zagl.Replace("eFi", "");
            }
            PageHeader.DrawBotton = true;
            this.Naslov.Text = zagl;
            pNaslov.Text = totalY;
            Naslov.Top = Naslov.Top - 20;
            pNaslov.Top = pNaslov.Top - 20;
            PageHeader.Height = PageHeader.Height - 25;
            ColumnHeader.Height = 45;

            PageFooter.Height = PageFooter.Height - 20;

            // Eight headings, as many as the entries in the form grid's ColArray.
            Columns = new string[]
            {
                "Šifra",
                "Veleprodaja",
                "Plan",
                "Jed.I." + IIIcol,
                "Ostv." + Icol,
                "Ostvarenje " + headerText,
                "Ind.Plan " + godina + ".god/" + (godina-1) + ".god",
                "Tekuća"
            };
        }
        /// <summary>
        /// The method defines what to print on a page when printing or previewing.
        /// </summary>
        protected override void printDoc_PrintPage(Object Sender, PrintPageEventArgs ev)
		{
			bandY = ev.MarginBounds.Top;
			strFormat.FormatFlags = StringFormatFlags.NoWrap;

            // The first page takes its number from the form's StartPage box: a value of 3 there
            // numbers the pages 3, 4, 5 and onward.
            if (rowsProcessed == 0)
            {
                pageNo = (int)RefForm.StartPage.Value;
            }
            else
            {
                pageNo++;
            }
            Strana.Text = "Stranica   " + pageNo.ToString();

			DrawBand(PageHeader,ev);
			lineY = bandY;
			DrawBand(ColumnHeader,ev);
            if (idxBand)
               DrawBand(IndexBand,ev);
			
			// Rows stop once bandY passes this mark. With a margin height of 700 and a footer of
			// 50, the page ends after any row that leaves bandY above 650.
			int bottomEnd = ev.MarginBounds.Height - PageFooter.Height;
            for (int i = rowsProcessed; i <= rowsCount; i++)
            {
                rowPos = i;
                DetailBand.Font = this.font10;
                // Any nonzero RowColor prints bold, and the color's enum name becomes the band
                // background through Color.FromName.
                int color = Convert.ToInt16(dataView[rowPos]["RowColor"]);
                if (color > 0)
                    DetailBand.Font = this.font10b;
                // Partner rows get 5 units of space above and below.
                if (color == (int)RowColor.Moccasin)
                    bandY = bandY + 5;
                
                string value = Enum.GetName(typeof(RowColor),color);
                DetailBand.BackColor = Color.FromName(value);
				DrawBand(DetailBand,ev);

                if (color == (int)RowColor.Moccasin)
                    bandY = bandY + 5;


                // rowsProcessed advances before the checks, so the next page resumes at the first
                // undrawn row.
                rowsProcessed++;

				if (rowsProcessed > rowsCount)
				{
					ev.HasMorePages = false;
					break;
				}
				else
				{
					ev.HasMorePages = true;
				}

                if (bandY > bottomEnd)
                    break;
            }


			if (drawRaster) DrawRasterLine(ev);
			// The footer closes each page but the last. The last page gets the summary band unless
			// sumaryIdent is set, and then it gets the footer too.
			if (ev.HasMorePages)
			{
				DrawBand(PageFooter,ev);
			}
            else if (sumaryIdent)
            {
				DrawBand(PageFooter,ev);
            }
			else
			{
				DrawBand(SumaryBand,ev);
			}
        }
	}




}
