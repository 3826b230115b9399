/*
 * Prints the JOPPD payment-code sheet from the form's Obrazac view and sets it to be archived as a
 * PDF under the OBRASCI archive folder. The constructor keeps the form, builds the header and
 * footer label layouts from form and User data, and defines three column widths that
 * DrawRasterLine reads back. Each PrintPage call continues from rowsProcessed. It shades fixed row
 * indices and draws one detail band per row until the page fills. On the last page it adds one
 * extra band, the vertical raster lines and the footer.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Radi obrasca JOPPD
    /// </summary>
    public class PlaJOPPDRep : StandardReport
    {
        private PlaJOPPD frm;

        /// <summary>
        /// Index into the parser array of the next row to shade; as a field it carries over between
        /// PrintPage calls, so shading continues correctly on later pages.
        /// </summary>
        private int parserIndex;
        /// <summary>
        /// Row height in pixels, shared by the detail band, the gray shading rectangles and several
        /// header cell heights.
        /// </summary>
        private int baseH = 30;
        /// <summary>
        /// These column widths are reused as header cell sizes so the header boxes line up with the
        /// detail columns.
        /// </summary>
        private int rebroW = 40;
        private int orgW = 120;

        public PlaJOPPDRep(PlaJOPPD fr)
        {
            frm = fr;
            string FtpName = "JOPPD_" + frm.Datum.Text + "_" + frm.VrstaIzv;
            PdfFilePath = Udf.GetArhivaDir("OBRASCI") + FtpName; //path
            SaveMod = 2;                                         //pohrani u arhivu i cjelokupno  
            dataView = frm.Obrazac;
            drawRaster = true;

            PageHeaderSet();

            PageFooter.Height = 50;                                 //sifra + svi operater
            PageFooter.Font = new Font("Times New Roman", 12, FontStyle.Bold);

            DetailBand.Height = baseH;
            DetailBand.Font = font10;
            DetailBand.LabelMultiLine = true;

            // Each entry is split on '=' and its third field is the width DrawRasterLine sums, so
            // 40, 300 and 120 give vertical lines at 0, 40, 340 and 460 pixels from the left
            // margin.
            Columns = new string[] // header name,Width * horizontal scaling
            {
                "Br.=tlVCW=" + rebroW + "=c=5=0",
                "Odnos prema osiguranoj osobi=tlVCW=300=l=5=0",
                "Šifra plaćanja=tlVCW=" + orgW + "=c=5=0"
            };
            // The column header is emptied and given no height because the column captions are
            // built as page header labels.
            ColumnHeader.Height = 0;
            ColumnHeader.Labels.Clear();

            // Runs after the footer settings above and sets PageFooter.Font to font12, replacing
            // the bold font assigned there.
            PageFooterSet();
        }

        #region === PrintPage ===

        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
            bandY = ev.MarginBounds.Top;
            int x = ev.MarginBounds.Left;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;

            // The page header is drawn only while no row has been processed, that is on the first
            // page.
            if (rowsProcessed == 0)
                DrawBand(PageHeader, ev);
            // lineY keeps the height where this page's rows begin, so DrawRasterLine draws the
            // verticals from here down to the final bandY.
            lineY = bandY;

            if (dataView.Count > 0)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;

            // Rows at these indices get a light gray background. parserIndex stops at the last
            // entry, 46, so no row after 46 matches again.
            int[] parser = { 0, 9, 10, 18, 25, 38, 43, 44, 45, 46 };

            // Resumes at the first unprinted row. The inclusive bound is never reached because the
            // check below stops after row rowsCount − 1. With rowsCount 3, rows 0, 1 and 2 are
            // drawn and the loop exits with rowsProcessed 3.
            for (int row = rowsProcessed; row <= rowsCount; row++)
            {
                rowPos = row;

                //Parser za oip, dopr pri prelomu između radnika
                if (row == parser[parserIndex])
                {
                    if (parserIndex < 9) parserIndex++;
                    // Shading is filled before the rule and band so they are painted on top of it.
                    ev.Graphics.FillRectangle(new SolidBrush(Color.LightGray),
                        x, bandY, bandW + 6, baseH);
                }
                ev.Graphics.DrawLine(new Pen(Color.Black), x, bandY, x + bandW + 6, bandY);

                DrawBand(DetailBand, ev);
                rowsProcessed++;

                if (rowsProcessed > rowsCount - 1)
                {
                    ev.HasMorePages = false;
                    break;
                }

                // Past 1060 the page counts as full; the next PrintPage call resumes from
                // rowsProcessed.
                if (bandY > 1060) break;
            }

            // drugi podebljani
            if (!ev.HasMorePages)
            {
                // On the last page one more detail band is drawn, with rowPos moved one past the
                // last looped row.
                rowPos++;
                ev.Graphics.DrawLine(new Pen(Color.Black), x, bandY, x + bandW + 6, bandY);
                DrawBand(DetailBand, ev);
            }

            if (drawRaster)
                DrawRasterLine(ev);

            // The footer is drawn only on the last page.
            if (!ev.HasMorePages)
                DrawBand(PageFooter, ev);
        }

        /// <summary>
        /// Draws a vertical line at the left edge of each column and one after the last column, all
        /// from lineY to bandY. It then closes the bottom with a horizontal line across the summed
        /// widths.
        /// </summary>
        protected override void DrawRasterLine(PrintPageEventArgs ev)
        {
            int firstX = ev.MarginBounds.Left;
            int y = bandY;

            var smallFont = new Font("Times New Roman", 7, FontStyle.Italic);

            for (int i = 0; i < Columns.Length; i++)
            {
                var fields = Columns[i].Split('=');
                int w = Convert.ToInt16(fields[2]);
                ev.Graphics.DrawLine(pen, firstX, lineY, firstX, y);
                firstX += w;
            }
            ev.Graphics.DrawLine(pen, firstX, lineY, firstX, y);
            ev.Graphics.DrawLine(pen, ev.MarginBounds.Left, y, firstX, y);
        }
        #endregion

        #region === PageHeaderSet ===

        private void PageHeaderSet()
        {
            PageHeader.Labels.Clear();
            PageHeader.Font = font10;
            PageHeader.AddLabel("ŠIFRE PLAĆANJA", 0, 0, 330, 35, 1, font10);

            int[] x = new int[] { 570, 0, 160, 20 };
            string[] s = new string[] { "XML/PDF", "JOPPD" };
            PageHeader.LabelsBlok(s, x, font12b, null);

            x = new int[] { 0, 50, bandW, 25 };
            s = new string[] { "IZVJEŠĆE O PRIMICIMA", "ZA ISPLATU",
                "NA DATUM IZVJEŠĆA " + frm.DatumIzv.ToString("dd.MM.yyyy") + " g." };
            PageHeader.LabelsBlok(s, x, font12b, null);

            // razdvojeno s obzirom da se podebljavaju kao grupa
            int y = PageHeader.Labels.Count;
            // The label count taken just before this block marks where the boxed blocks start, so
            // the frame and shading loops below touch only labels added from here on.
            x = new int[] { 0, 130, rebroW, baseH, 0, 0, 220 };
            s = new string[]{ "Šifra plaćanja", "Prihod / OIP",
                "Oznaka primitka", "Mjesec i godina",
                "Šifra grane osiguranja", "Šifra građanina",
                "Neoporeziv iznos", "Oporeziv iznos", "Visina stope", "", "Neto iznos", "OIB",
                "Obračunata obveza", "Oznaka", "Način isplate", "Naknada a Potrošena/Ostvarena" };
            // The header height comes from this caption block's result; the later blocks do not
            // change it.
            int height = PageHeader.LabelsBlok(s, x, null, null);
            PageHeader.Height = height;

            x = new int[] { 220 + rebroW, 130 + baseH, 223, baseH, 0, 0, 224 };
            s = new string[] { "Isplatitelj", "OIB isplatitelja",
                User.Naziv, "",
                User.Ulica, "",
                User.Email, "",
                User.Oib, "",
                User.Oznaka + " / ", ""};
            PageHeader.LabelsBlok(s, x, null, null);

            x = new int[] { 330, 130, rebroW, baseH, baseH * 6, 0, 217 };
            s = new string[] { "Primatelj", "OIB primatelja", "Posebni podaci", "Podatci o doprinosima" };
            PageHeader.LabelsBlok(s, x, null, null);

            x = new int[] { 260, 130, 70, baseH, baseH * 6, 257, orgW };
            // Summary values: report mark, report kind, person count in BrojOsoba and number of
            // payout rows, each followed by " / ".
            s = new string[]{ frm.OznakaIzv + " / ", frm.VrstaIzv + " / ",
                frm.BrojOsoba.ToString() + " / ", frm.Isplate.Count.ToString() + " / " };
            PageHeader.LabelsBlok(s, x, null, null);

            //okvir + boje
            for (int i = y; i < PageHeader.Labels.Count; i++)
                PageHeader.Labels[i].DrawFrame = true;

            // The shaded ranges are fixed offsets from y. Adding or removing a string in any block
            // above shifts which labels turn gray.
            for (int i = y; i < y + 4; i++)
                PageHeader.Labels[i].BackColor = Color.LightGray;

            for (int i = y + 14; i < y + 18; i++)
                PageHeader.Labels[i].BackColor = Color.LightGray;

            for (int i = y + 28; i < y + 32; i++)
                PageHeader.Labels[i].BackColor = Color.LightGray;
        }

        #endregion
        #region === PageFooterSet ===

        private void PageFooterSet()
        {
            PageFooter.Labels.Clear();
            PageFooter.Font = font12;
            Font font = new Font("Times New Roman", 7, FontStyle.Regular);

            int[] x = new int[] { 10, 90, 125, 30, 25, 0, 190 };
            string[] s = new string[] { "Datum i mjesto", User.OpIme + " " + User.OpPrezime +
                ",\nMBPS operatera", "Broj odobrenja", "/300" };
            PageFooter.LabelsBlok(s, x, font, null);

            x = new int[] { 375, 90, 135, 30, 25, 0, 195 };
            s = new string[] { "Šifra strane softvera", "Pečat i\npotpis primatelja",
                "Verzija obrasca", "Pečat i\npotpis primatelja" };
            PageFooter.LabelsBlok(s, x, font, null);
        }

        #endregion
    }
}
