/*
 * Prints payment slips from the rows of a DataView, all laid out on one shared detail band.
 * BuildLayout fills that band once with fixed labels. For each row, printDoc_PrintPage calls
 * PrintSlip, which writes the row's amount into two labels, may rearrange label tops and draw a
 * barcode, draws the band, and then puts the tops back. In single-slip mode only the row given to
 * the constructor is printed; otherwise rows are printed three per page until rowsCount is passed.
 * SetUplatnica and the two barcode helpers are static and build or draw a slip from an XRac or a
 * row without an instance.
 */
using System;
using System.Drawing.Printing;
using System.Data;
using System.Drawing;

namespace Altetro
{
    public class Hub3Rep : StandardReport
    {
        /// <summary>
        /// True when the instance was built for one slip at a fixed row; printDoc_PrintPage then
        /// prints that row alone on a single page.
        /// </summary>
        private bool bhu;
        public string UserIban;
        /// <summary>
        /// Multi-row mode: pages walk the rows from rowsProcessed through rowsCount.
        /// </summary>
        public Hub3Rep(DataView dv,string Iban)
        {
            bhu = false;
            dataView = dv;
            UserIban = Iban;
            bandX = 0;
            BuildLayout();
        }
        /// <summary>
        /// Single-slip mode: pos is the dataView row index that PrintSlip reads.
        /// </summary>
        public Hub3Rep(DataView dv,string Iban, int pos)
        {
            bhu = true;           
            dataView = dv;
            UserIban = Iban;
            rowPos = pos;
            BuildLayout();
        }
        private void BuildLayout()
        {
            // With a zero top margin, the bandY taken from MarginBounds.Top adds no top offset.
            printDoc.DefaultPageSettings.Margins.Top = 0;
            bandX = 0;
            DetailBand.Height = 390;
            DetailBand.LabelMultiLine = true;
            // PrintSlip and SwapPayerLabels address labels by index, so the order of the AddLabel
            // and LabelsBlok calls below fixes what each index means; inserting or reordering a
            // call shifts them.
            DetailBand.Labels.Clear();

            // Every position below is relative to x and y, which shifts the whole layout by 5 and
            // 2.
            int x = 5;
            int y = 2;

            DetailBand.AddLabel("HR", x + 280, y, 40, 25);
            int[] pos = new int[] { x + 290, y, 225, 25,0, 80,180 };
            string[] text = new string[] { "1234567890,12", "********1234567890,12" };
            DetailBand.LabelsBlok(text, pos,  font14,null);

          

            pos = new int[] { x + 285, y + 27, 280, 20, 34, 15, 180 };
            text = new string[] { UserIban + "HR", UserIban + "HR", "Altetro d.o.o.z.a za usluge", "Primjerna ulica 1, 10000 Zagreb" };
            DetailBand.LabelsBlok(text, pos, font8,null);

            pos = new int[] { x + 185, y + 59, 50, 20, 35, 50, 230 };
            text = new string[] { "Izvršitelj", "Račun broj", "HR0000000000000000000", "nema stajanja - nema ljenih rutiča!!!" };
            DetailBand.LabelsBlok(text, pos, font8,null);

            pos = new int[] { x + 585, y + 60, 40, 20, 35, 0, 140 };
            text = new string[] { "Broj računa: (model)", "Datum i način plaćanja", "Referenca", "Poziv na broj:" };
            DetailBand.LabelsBlok(text, pos, font8,null);

            pos = new int[] { x, y+18, 170, 26 };
            text = new string[] { User.Naziv, User.Grad, " ", " ", "ALTETRO d.o.o.", "   Primjerna ulica 1" };
            DetailBand.LabelsBlok(text, pos, null,null);

            DetailBand.AddLabel("Udruga za promicanje\r\nmikrokreditiranja", x + 185, y + 144, 100, 29).IsData = 1;

            pos = new int[] { x + 310, y + 147, 200, 20, 40, 70, 180 };
            text = new string[] { "Opis plaćanja", "Opis plaćanja: " };
            DetailBand.LabelsBlok(text, pos, font8, null);

            pos = new int[] { x + 585, y + 305, 200, 15 };
            text = new string[] { "Altetro d.o.o.z.a Br.računa:", "Valuta:" };
            DetailBand.LabelsBlok(text, pos, font8, null);            
        }        

        /// <summary>
        /// Builds a separate band for one XRac without touching instance state. It creates its own
        /// fonts and reads payee text from the static User. It follows BuildLayout with the offsets
        /// dropped, but some blocks sit at other heights.
        /// </summary>
        public static ReportBand SetUplatnica(XRac xRac)
        {
            ReportBand DetailBand = new ReportBand();      
            DetailBand.Height = 390;
            DetailBand.LabelMultiLine = true;
            DetailBand.Font = new Font("Arial", 10);
            Font font8 = new Font("Arial", 8);
            Font font14 = new Font("Arial", 14);

            DetailBand.Labels.Clear();

            DetailBand.AddLabel("HR", 280, 0, 40, 25);
            int[] pos = new int[] { 290, 0, 225, 25, 0, 80, 180 };
            string[] text = new string[] { xRac.VirIznos + "", xRac.VirIznos + "HR" };
            DetailBand.LabelsBlok(text, pos, font14, null);

            pos = new int[] { 0, 18, 170, 26 };
            text = new string[] { xRac.Naziv, xRac.Grad, " ", " ", User.Naziv, User.Grad };
            DetailBand.LabelsBlok(text, pos, null, null);

            pos = new int[] {285, 79, 280, 20, 34, 15, 180 };
            text = new string[] {User.Iban, User.Iban + "HR"};
            DetailBand.LabelsBlok(text, pos, font8, null);

            pos = new int[] {185, 115, 100, 20, 14, 0, 230 };
            text = new string[] { xRac.Mod, xRac.Pob, xRac.Namjena };
            DetailBand.LabelsBlok(text, pos, font8, null);

            pos = new int[] {585,115, 40, 20, 35, 0, 140 };
            text = new string[] { xRac.Mod+"", xRac.Pob + "HR"  };
            DetailBand.LabelsBlok(text, pos, font8, null);

            pos = new int[] {310,147, 200, 20, 40, 70, 180 };
            text = new string[] { xRac.Opis, xRac.Opis + "HR" };
            DetailBand.LabelsBlok(text, pos, font8, null);

            pos = new int[] {585,305, 200, 15 };
            text = new string[] { xRac.Naziv+"HR",xRac.PrtValuta+"HR"};
            DetailBand.LabelsBlok(text, pos, font8, null);

            return DetailBand;
        }

        /// <summary>
        /// Prints at most three slips per page. Example with rowsProcessed 0 and rowsCount 4 (the
        /// bound is inclusive, so rows 0–4): page one prints rows 0, 1 and 2 and leaves
        /// HasMorePages true with rowsProcessed 3. Page two prints rows 3 and 4; rowsProcessed
        /// reaches 5, which exceeds 4, so HasMorePages is set false.
        /// </summary>
        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
            int cnt = 0;
           
            // Each page starts at the top margin; PrintSlip places the barcode relative to bandY.
            bandY = ev.MarginBounds.Top;
            if (bhu)
            {
                // Single-slip mode ignores rowsProcessed and ends the job after one page.
                PrintSlip(ev);
                
                ev.HasMorePages = false;
                return;
            }
            for (int i = rowsProcessed; i <= rowsCount; i++)
            {                
                rowPos = i;
                PrintSlip(ev);
                cnt++;
                rowsProcessed++;
                // This is checked before HasMorePages is set true, so the last row does not
                // request an empty extra page.
                if (rowsProcessed > rowsCount)
                {
                    ev.HasMorePages = false;
                    return;
                }
                ev.HasMorePages = true;
                // cnt counts only the slips on this page, so after the break rowsProcessed already
                // points at the first row of the next page.
                if (cnt == 3)
                {                    
                    break;
                }
            }            
        }
        /// <summary>
        /// Any positive payment method code rearranges label tops; only code 1 also draws a barcode
        /// 180 units below bandY.
        /// </summary>
        void PrintSlip(PrintPageEventArgs ev)
        {   
            // Convert.ToInt16 throws on DBNull, so every row needs this column filled.
            int nac_pl=Convert.ToInt16(dataView[rowPos]["NACIN_PLACANJA"]);            
            int[] savedTops = null;
            if (nac_pl > 0)
            {
                // The swap moves the labels of the shared DetailBand, so the original tops are
                // kept here and put back after this slip is drawn.
                savedTops = new int[DetailBand.Labels.Count];
                for (int k = 0; k < savedTops.Length; k++)
                    savedTops[k] = DetailBand.Labels[k].Top;
                SwapPayerLabels();
            }
            if (nac_pl == 1)
                DrawBarCode(dataView[rowPos], bandY+180, ev);
            ReportLabel l = DetailBand.Labels[1];
            // Formats the amount with two decimals and at least one integer digit in the current
            // culture, then prefixes a space; e.g. 1234.5 becomes " 1234,50" under a comma-decimal
            // culture.
            l.Text = " " + Convert.ToDouble(dataView[rowPos]["IZNOS"]).ToString("#########0.00");
            if (l.Text == "***10,00")
            {
                l.Text = " ";
            }
            // Both amount labels show the same value.
            DetailBand.Labels[2].Text = l.Text;

            DrawBand(DetailBand, ev);
            // Restoring the tops after DrawBand means the next slip, whatever its payment method,
            // starts from the BuildLayout positions.
            if (savedTops != null)
            {
                for (int k = 0; k < savedTops.Length; k++)
                    DetailBand.Labels[k].Top = savedTops[k];
            }
        }
        /// <summary>
        /// Changes only vertical positions. In each of the first three groups, the first two labels
        /// take the tops of the next two, and those two both take the first label's old top; e.g.
        /// tops 3=20, 5=60, 6=80 become 3=60, 4=80, 5=20, 6=20. Labels 15/19 and 16/20 are swapped
        /// outright. Running it twice does not undo it, which is why PrintSlip saves and restores
        /// the tops.
        /// </summary>
        private void SwapPayerLabels()
        {
            int i = 0;
            i = DetailBand.Labels[3].Top;
            DetailBand.Labels[3].Top = DetailBand.Labels[5].Top;
            DetailBand.Labels[4].Top = DetailBand.Labels[6].Top;
            DetailBand.Labels[5].Top = i; DetailBand.Labels[6].Top = i;
            
            i = DetailBand.Labels[7].Top;
            DetailBand.Labels[7].Top = DetailBand.Labels[9].Top;
            DetailBand.Labels[8].Top  = DetailBand.Labels[10].Top;
            DetailBand.Labels[9].Top = i; DetailBand.Labels[10].Top = i;
           
            i = DetailBand.Labels[11].Top;
            DetailBand.Labels[11].Top = DetailBand.Labels[13].Top;
            DetailBand.Labels[12].Top  = DetailBand.Labels[14].Top;
            DetailBand.Labels[13].Top = i; DetailBand.Labels[14].Top = i;

            i = DetailBand.Labels[15].Top;int j = DetailBand.Labels[16].Top;
            DetailBand.Labels[15].Top = DetailBand.Labels[19].Top;
            DetailBand.Labels[16].Top = DetailBand.Labels[20].Top;
            DetailBand.Labels[19].Top = i; DetailBand.Labels[20].Top = j;
        }

        /// <summary>
        /// Draws the barcode image built from the row at x 10 and the given Y on the page graphics.
        /// </summary>
        public static void DrawBarCode(DataRowView row, int Y, PrintPageEventArgs ev)
        {
            Image img = Hub3.GetBarcodeImage(row);
            Point pt = new Point(10, Y);
            ev.Graphics.DrawImage(img, pt);
        }
        /// <summary>
        /// Same as DrawBarCode, but for an XRac and at the fixed point (10, 965).
        /// </summary>
        public static void DrawBarCodeX(XRac xRac, PrintPageEventArgs ev)
        {
            Image img = Hub3.GetBarcodeImageX(xRac);
            Point pt = new Point(10, 965);
            ev.Graphics.DrawImage(img, pt);
        }
    }
}
