/*
 * Prints an ObvezePotraz form's TablaPrt summary. Each page has a header with the form's title and
 * date, and each partner's rows follow a band with that partner's name. The PageFooter band is
 * drawn when the partner changes, and the form's total comes at the end. The constructor copies
 * texts and the data view from the form and builds the partner band. printDoc_PrintPage then draws
 * one page per call, keeping its place across pages in rowsProcessed.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Altetro
{
    public class ObvezePotrazRep : StandardReport
    {
        private ObvezePotraz gui;
        private ReportBand band; //Partner
        //---------------------------------------------------------------------------
        public ObvezePotrazRep(ObvezePotraz Form)
        {
            gui = Form;

            string NazivReporta = "BROJ PARTNERA";
            string NazivDokumenta = "Potrazivanja.bmp";
            string SlikaNaslova = "propotraz.bmp";

            // Only "UPLATE" and "ISPLATE" change the names, both to the same files; any other
            // Vrsta keeps the defaults.
            if (gui.Vrsta == "UPLATE")
            {
                NazivReporta = "BROJ PARTNERA";
                NazivDokumenta = "Obveze.bmp";
                SlikaNaslova = "obveze.bmp";
            }
            if (gui.Vrsta == "ISPLATE")
            {
                NazivReporta = "BROJ PARTNERA";
                NazivDokumenta = "Obveze.bmp";
                SlikaNaslova = "obveze.bmp";
            }
            printDoc.DocumentName = NazivDokumenta;
            DocumentDir = SlikaNaslova;
            // The form's view object itself is used, so the report reflects the form's last
            // calculation.
            dataView = gui.TablaPrt;
            PrintMargins = new Margins(90, 90, 80, 40);

            Naslov.Text = gui.Naslov.Text;
            pNaslov.Text = "Stanje na dan: " + gui.Datum.Text;

            PageHeader.Height = 120;
            DetailBand.Height = 30;
            ColumnHeader.Height = 20;
            ColumnHeader.Font = font12bi;
            DetailBand.Font = font12;

            Columns = new string[] { "BROJ RACUNA", "IZNOS", "BROJ RACUNA", "PLACENO" };
            // Takes the total as text when the report is built.
            SumaryBand.Labels[1].Text = gui.SumIZNOS.Text;
            SumaryBand.Labels[1].IsData = 0;
            PageHeader.Labels[0].Font = font12b;

            band = new ReportBand();
            band.Height = 40;
            band.DrawBotton = true;
            band.Font = new Font("Arial", 12, FontStyle.Bold);
            ReportLabel rl0 = new ReportLabel(NazivReporta, 1);
            rl0.Top = 15;
            rl0.Left = 170;
            band.Labels.Add(rl0);

            ReportLabel rl = new ReportLabel("PARTNERNAZIV", 1, 1);
            rl.Top = 15;
            rl.Left = 270;
            rl.Width = 330;
            band.Labels.Add(rl);


            PageFooter.Labels.Clear();
            PageFooter.Font = font10b;
            SumaryBand.Font = font12b;
        }
        //---------------------------------------------------------------------------
        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
            // Called once per page; rowsProcessed carries the next row to draw from one page to
            // the next.
            pageNo++;
            Strana.Text = "Stranica : " + pageNo.ToString();

            bandY = ev.MarginBounds.Top;
            int bottomY = ev.MarginBounds.Bottom;

            DrawBand(PageHeader, ev);
            DrawBand(ColumnHeader, ev);
            // A break at a partner change leaves rowPos on the finished partner for its footer.
            rowPos = rowsProcessed;
            DrawBand(band, ev); //Partner

            string PARTNERNAZIV = dataView[rowsProcessed]["PARTNERNAZIV"].ToString();
            // Walks rows from the first one not yet printed; a change of PARTNERNAZIV closes the
            // old partner with PageFooter and opens the new one with the partner band.
            for (int i = rowsProcessed; i <= rowsCount; i++)
            {
                rowPos = i;
                if (PARTNERNAZIV != dataView[rowPos]["PARTNERNAZIV"].ToString())
                {
                    // When there is no room for both the footer and the next band, the page ends
                    // here; the footer after the loop closes the finished partner, and the next
                    // page opens with the new one.
                    if ((bottomY - bandY) <= PageFooter.Height + band.Height) { rowPos--; break; }
                    rowPos--;
                    DrawBand(PageFooter, ev);
                    rowPos++;

                    if ((bottomY - bandY) <= band.Height) break;
                    DrawBand(band, ev); //Partner
                    PARTNERNAZIV = dataView[rowPos]["PARTNERNAZIV"].ToString();
                }


                // A row that does not fit stays unprinted, and rowsProcessed still points to it
                // for the next page.
                if ((bottomY - bandY) <= DetailBand.Height) break;
                DrawBand(DetailBand, ev);
                rowsProcessed += 1;
            }
            // Pages continue until rowsProcessed passes rowsCount.
            if (rowsProcessed > rowsCount) ev.HasMorePages = false;
            else ev.HasMorePages = true;

            DrawBand(PageFooter, ev);
            // The summary with the form's total follows the footer on the last page only.
            if (!ev.HasMorePages)
            {
                DrawBand(SumaryBand, ev);
            }
        }
        //---------------------------------------------------------------------------
    }
}
