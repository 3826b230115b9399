/*
 * Lays out a landscape pay-card form on top of StandardReport. The constructor fixes margins,
 * fonts and band heights. HeaderSet rebuilds the page header from stacked label blocks.
 * DrawRasterLine draws the grid of detail rows and column edges, plus a summary strip under the
 * last row. Both overrides read base-class state such as bandY, lineY, Columns and sumaryH, so
 * they rely on the base report having set that state before calling them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Altetro
{
    public class PlaKarticaRep : StandardReport
    {
        public PlaKarticaRep()
            : base()
        {
            Landscape = true;
            drawRaster = true;
            idxBand = true;
            // sumaryH is the height of the summary strip that DrawRasterLine adds under the grid;
            // it equals the detail row height of 31.
            sumaryH = 31;
            PrintMargins = new Margins(30, 60, 40, 40);

            PageHeader.Height = 171;
            PageHeader.Labels.Remove(Strana);
            ColumnHeader.Font = new Font("Times New Roman", 7, FontStyle.Regular);
            ColumnHeader.LabelMultiLine = true;
            ColumnHeader.Height = 40;
            DetailBand.Height = 31;
            DetailBand.Font = new Font("Times New Roman", 12, FontStyle.Regular);
            PageFooter.Height = 72;
            PageFooter.Font = new Font("Times New Roman", 12, FontStyle.Bold);
        }


        protected override void HeaderSet()
        {
            // Clears whatever the constructor and base left in the header, so the label indexes
            // used below start from the title added next.
            PageHeader.Labels.Clear();

            Font fontLabelSmall1 = new Font("Times New Roman", 8, FontStyle.Regular);
            Font fontLabelSmall2 = new Font("Times New Roman", 9, FontStyle.Bold);
            PageHeader.AddBandwLabel("KARTICA PLAĆE ZA  ", -10, font14b, 1);

            int y = 25;
            int[] x = { 5, y, 526, 20, 20, 17, 526 };
            string[] labelsT = { "Sifra: Naziv radnog mjesta", "Sifra: Ime i prezime radnika" };
            // LabelsBlok returns the y below the block it placed, and the next block starts from
            // that value, pulled up a few points so the blocks touch.
            y = PageHeader.LabelsBlok(labelsT, x, fontLabelSmall2);
            y = y - 9;
            int yFirst = y;
            x = new int[] { 20, y, 18, 18, 12, 525, 18 };
            string[] labels = { "R", "R", "B", "B", "Kn", "Kn" };
            y = PageHeader.LabelsBlok(labels, x, fontLabelSmall2);
            y = y - 3;
            x = new int[] { 0,   y, 1080, 23 };
            labels = new string[] { "Isplatu izvršio vlasnik/ovlaštena osoba" };
            PageHeader.LabelsBlok(labels, x, fontLabelSmall2);

            int i = 1;
            // Starts at 1 so the title label added first keeps its default background. When the
            // loop ends, i holds the label count, which marks where the blocks added later begin.
            for (; i < PageHeader.Labels.Count; i++)
                PageHeader.Labels[i].BackColor = Color.Moccasin;
            
            //--- donji dio i iznosi
            x = new int[] { 0, 20, 536, 120, 0, 7, 536 };
            labelsT = new string[] { "", "" };
            PageHeader.LabelsBlok(labelsT, x);
            x = new int[] { 38, yFirst, 150, 18, 12, 393, 150 };
            labelsT = new string[] { "Plaća po knjižici", "Plaća po knjižici", "Rbr", "Rbr", "Iznos", "Iznos" };
            PageHeader.LabelsBlok(labelsT, x, fontLabelSmall1);
            //--- donji rasteri
            x = new int[] { 5, 50, 526, 0, 30, 17, 526 };
            labelsT = new string[] { "", "", "", "", "", "" };
            PageHeader.LabelsBlok(labelsT, x);
            // Only labels added after the shaded blocks, from index i on, get frames, which draws
            // the empty boxes of the lower part.
            for (int j = i; j < PageHeader.Labels.Count; j++)
                PageHeader.Labels[j].DrawFrame = true;
        }


        protected override void DrawRasterLine(PrintPageEventArgs ev)
        {
            int x = ev.MarginBounds.Left;
            // y0 lies the footer height plus 4 above the bottom of the margin area. bandY is
            // pushed down to it so the grid reaches just above the footer even when few rows are
            // printed.
            int y0 = ev.MarginBounds.Height - (PageFooter.Height + 4);
            if (bandY < y0)
                bandY = y0;
            int y = bandY;
            int lY = lineY;
            int ySum = y + sumaryH;
            // The first horizontal rule sits under the column header, the index band and the first
            // detail row; rules then repeat every detail-row height until they reach the grid
            // bottom y.
            int lYSum = lY + ColumnHeader.Height + IndexBand.Height + DetailBand.Height;

            while (lYSum < y)
            {
                ev.Graphics.DrawLine(pen, bandX, lYSum, bandX + bandW, lYSum);
                lYSum += DetailBand.Height;
            }
            ev.Graphics.DrawLine(pen, x, lY, x, ySum);

            // Prints the current date 30 points below the summary strip.
            DrawLabel(DateTime.Now.ToString(DatumFormat), 115, ySum + 30, 100, 25, font12, ev);
            // Resets to the grid bottom; the loop then decides, for each column edge, whether it
            // stops at the grid or runs on into the summary strip.
            ySum = ySum - sumaryH;

            bool add = true;
            for (int i = 0; i < Columns.Length; i++)
            {
                string[] tokens = Columns[i].Split(ColSeparator.ToCharArray());
                int width = Convert.ToInt16(tokens[2]);
                // A column spec with more than four tokens marks a summed column, whose left edge
                // runs into the summary strip. The add flag lets the next plain column's edge keep
                // that depth, which closes the summed cell on the right; later plain edges stop at
                // y. Example with token counts 3,5,3,3: edges 0 and 3 stop at y, and edges 1 and 2
                // reach y + sumaryH.
                if (tokens.Length > 4)
                {
                    add = true;
                    ySum = y + sumaryH;
                }
                else
                {
                    if (add)
                        add = false;
                    else
                        ySum = y;
                }
                ev.Graphics.DrawLine(pen, x, lY, x, ySum);
                x += width;
            }

            //2x magistrala
            ev.Graphics.DrawLine(pen, x, lineY, x, ySum);
            ev.Graphics.DrawLine(pen, ev.MarginBounds.Left, ySum, x, ySum);
        }
    }
}
