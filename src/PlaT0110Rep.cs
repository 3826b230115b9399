/*
 * Prints the per-worker table of PlaT0110 as a pay card for the chosen year, and writes a PDF into
 * an archive folder named from that year. The constructor takes the form's view as its data. It
 * then builds the header from company identifiers and a title, sets the column layout, and adds a
 * footer with place, date and two signature lines. DrawRasterLine draws the cell grid on each
 * page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Altetro
{
    public class PlaT0110Rep : StandardReport
    {
        private PlaT0110 frm;

        public PlaT0110Rep(PlaT0110 frm)
            : base()
        {
            this.frm = frm;
            // Uses the same view the grid shows, so the report lists exactly the rows loaded on
            // the form.
            dataView = frm.Tablica;
            string PdfName = "Plakartica.pdf";
            // The path is the archive directory for the PLA records of the year in fGodina,
            // followed by the file name.
            PdfFilePath = Udf.GetArhivaDir("Evidencije\\PLA", frm.fGodina.Text) + PdfName;
            printDoc.DefaultPageSettings.Margins.Top = 90;
            idxBand = true;
            drawRaster = true;
            sumaryIdent = true;
            // Init, ColumnsSet and Footer run after frm is stored, because Init reads frm.fGodina
            // for the title.
            Init();
            ColumnsSet();
            Footer();
        }

        private void Init()
        {
            PageHeader.Font = font8;
            PageHeader.Labels.Clear();
            int[] lblXpos = { 0, 0, 250, 25, 0, 0, 270 };
            string[] lblTexts = { "Naziv firme:", User.Naziv + "/", "MIO broj:", User.MIO + "/", "OIB broj:", User.Oib + "/", "IBAN broj:", User.DefaultIban + "/" };
            int y = PageHeader.LabelsBlok(lblTexts, lblXpos, font12bi);
            lblXpos = new int[] { 500, 0, 210, 30 };
            lblTexts = new string[] { "Stranica:", "³", "" };
            PageHeader.LabelsBlok(lblTexts, lblXpos);

            // The y returned by the company block places the title 10 points below it, and the
            // header ends 45 points below that y.
            PageHeader.AddBandwLabel("KARTICA PLAĆA ZA " + frm.fGodina.Text, y + 10, font12b, 1);
            PageHeader.Height = y + 45;
        }

        private void ColumnsSet()
        {
            ColumnHeader.Height = 135;
            ColumnHeader.Font = font8;
            DetailBand.Height = 30;
            // Ten column specs; DrawRasterLine takes the third token of each as that column's
            // width.
            Columns = new string[] { "40+22+30>0>0>400", "125+6+18>0>1>660", "190>2>1>130", "30>0>0>0", "30>0>1>45", "30>0>1>45", "30>0>1>45", "30>0>1>45", "30>0>1>50", "30>0>1>50" };
            IndexBand.Labels[9].Text = "Ukupno";
        }


        protected override void DrawRasterLine(PrintPageEventArgs ev)
        {
            int x = bandX;
            int lX = lineY;
            int y = bandY;
            int pY = ev.MarginBounds.Top + 135;

            for (int i = 0; i < Columns.Length; i++)
            {
                if (i <1 || i >2)
                    y = bandY;
                else
                {
                    y = bandY;
                }
                string[] tokens = Columns[i].Split(ColSeparator.ToCharArray());
                // Each column's left edge runs from lineY to the band bottom; after the loop, x is
                // the right edge of the last column.
                ev.Graphics.DrawLine(pen, x, lX, x, y);
                int width = Convert.ToInt16(tokens[2]);
                x += width;
            }
            ev.Graphics.DrawLine(pen, x, lineY, x, y);

            x = bandX;
            // Horizontal rules start under the column header and index band and repeat every
            // detail-row height; a closing line is then drawn at the band bottom.
            pY = lineY + ColumnHeader.Height + IndexBand.Height;
            while (pY < y)
            {
                ev.Graphics.DrawLine(pen, x, pY, x + bandW, pY);
                pY = pY + DetailBand.Height;
            }
            ev.Graphics.DrawLine(pen, x, y, x + bandW, y);
        }


        private void Footer()
        {
            PageFooter.Font = font10;
            PageFooter.Labels.Clear();
            int[] lblXpos = { 0, -10, 700, 50 };
            string[] lblTexts = { "Sumarno:", "", User.Mjesto + ", " + DateTime.Now.ToString(DatumFormat) };
            PageFooter.LabelsBlok(lblTexts, lblXpos, font12bi);
            // Two signature lines side by side, below the place and date line.
            PageFooter.PotpisLine("Odobrio", 0, 40, 250, 50, font8, true);
            PageFooter.PotpisLine("Obradio:", 480, 40, 250, 50, font8, true);
        }
    }
}
