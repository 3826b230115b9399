/*
 * Prints the plan list of a PlnPlanList form as a landscape report, one page for each call of the
 * print-page handler. The constructor takes the form's title texts, grid headings and Finplan
 * view, so the form must have filled and sorted Finplan before printing. Each page draws the
 * header bands, then passes the rows to Opci or Pos, chosen by the form's Izvjestaj text. Both
 * resume at rowsProcessed, restyle the shared DetailBand for each row from TIP_REDKA and set
 * HasMorePages. The last page ends with the summary band unless sumaryIdent is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using Microsoft;

namespace Altetro
{
    public class PlnPlanListRep : StandardReport
    {
        //Form references
        private PlnPlanList rForm;

        public PlnPlanListRep(PlnPlanList refForm)
        {
            Landscape = true;
            rForm = refForm;
            // dataView is the form's own Finplan view, so the sort and the total rows the form
            // adds to it are what gets printed.
            dataView = rForm.Finplan ;
            // Margins are left 60, right 50, top 30 and bottom 20, in hundredths of an inch.
            PrintMargins = new Margins(60, 50, 30, 20);
            PageHeader.DrawBotton = true;

            //Init Page header labels 
            Naslov.Text = rForm.Naslov.Text;
            pNaslov.Text = rForm.pNaslov.Text;
            // The titles move up 20 units and the page header loses 25, so rows start higher on
            // each page.
            Naslov.Top = Naslov.Top - 20;
            pNaslov.Top = pNaslov.Top - 20;
            PageHeader.Height -= 25;
            ColumnHeader.Height = 45;
            // The headings are whatever array the subclass's FormaSetup has put in the grid when
            // the report is constructed.
            Columns = rForm.Grid.ColArray;
        }

        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
            bandY = ev.MarginBounds.Top;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;

            //Calculate no od page no
            if (rowsProcessed == 0)
            {
                // A rowsProcessed of zero marks the first page, so numbering starts at the form's
                // StartPage and then adds one per page: StartPage 5 gives 5, 6, 7.
                pageNo = (int)rForm.StartPage.Value;
            }
            else
            {
                pageNo++;
            }
            Strana.Text = Klase.Msg(3075) + pageNo.ToString();

            DrawBand(PageHeader, ev);
            // lineY keeps the y where the column header begins, just below the page header.
            lineY = bandY;
            DrawBand(ColumnHeader, ev);
            if (idxBand)
            {
                DrawBand(IndexBand, ev);
            }

            // Draw DetailBands
            if (rForm.Izvjestaj == Klase.Msg(13073))
            {
                Opci(ev);
            }
            else
            {
                Pos(ev);
            }

            if (drawRaster)
            {
                DrawRasterLine(ev);
            }

            // While rows remain, the page closes with its footer and the next call resumes at
            // rowsProcessed.
            if (ev.HasMorePages)
            {
                DrawBand(PageFooter, ev);
                return;
            }


            // Sumary and PageFooter
            if (sumaryIdent)
            {
                DrawBand(PageFooter, ev);
                return;
            }
            DrawBand(SumaryBand, ev);
            
        }

        /// <summary>
        /// The loop runs from rowsProcessed up to and including index rowsCount, and it breaks
        /// after a row leaves bandY below PageBottom.
        /// </summary>
        private void Opci(PrintPageEventArgs ev)
        {
            int PageBottom = ev.MarginBounds.Height - PageFooter.Height;

            if (rowsProcessed == 0)
            {
                DrawLabel(Klase.Msg(8121), 40, bandY + 10, bandW, 30, font12b, ev);
                bandY = bandY + 40;
            }

            int idx1 = 5;
            int idx2 = 6;
            // When Izmjena > 0 the Id1 and Id2 labels sit one index later, at 6 and 7 instead of 5
            // and 6.
            if (rForm.Izmjena > 0)
            {
                idx1++;
                idx2++;
            }
            ReportLabel Id1Tag = DetailBand.Labels[idx1];
            ReportLabel Id2Tag = DetailBand.Labels[idx2];

            for (int r = rowsProcessed; r <= rowsCount; r++)
            {
                rowPos = r;

                int tipRedka= Convert.ToInt16(dataView[rowPos]["TIP_REDKA"]);
                DetailBand.Font = font10;
                DetailBand.BackColor = Color.Empty;
                // Types 1 to 4 are the classification totals that PlnPlanOpci.Summary writes for
                // prefix lengths 1 to 4, and 11 and 12 are its AddSumaRow totals; type 0 data rows
                // keep font10.
                switch (tipRedka)
                {
                    case 1:
                        DetailBand.Font = font10b;
                        DetailBand.BackColor = Color.PowderBlue;
                        break;
                    case 2:
                        DetailBand.Font = font10b;
                        DetailBand.BackColor = Color.Moccasin;
                        break;
                    case 3:
                        DetailBand.Font = font10b;
                        break;
                    case 4:
                        if (rForm.Analitika.Checked)
                        {
                            DetailBand.Font = new Font("Courier New", 10, FontStyle.Italic | FontStyle.Bold);
                        }
                        break;
                    case 11:
                        DetailBand.BackColor = Color.LightSkyBlue;
                        DetailBand.Font = font10b;
                        break;
                    case 12:
                        DetailBand.BackColor = Color.SandyBrown;
                        DetailBand.Font = font10b;
                        break;
                }
                if ( tipRedka == 0 || tipRedka == 3 || tipRedka == 4)
                {
                    Id1Tag.IsData = 0;
                    Id1Tag.Text = string.Empty;
                    Id2Tag.IsData = 0;
                    Id2Tag.Text = string.Empty;
                }
                DrawBand(DetailBand, ev);
                // All rows share DetailBand and its labels, so the blanked Id labels are bound
                // back to their columns right after drawing; without this, every later row would
                // print them empty.
                Id1Tag.Text = "Id1";
                Id1Tag.IsData = 1;
                Id2Tag.Text = "Id2";
                Id2Tag.IsData = 1;
                // Work with group band
                short imaClu = Convert.ToInt16(dataView[rowPos]["VRSTA_RAC"]);
                // A VRSTA_RAC of 4, 9 or 12 adds a section heading below the row and moves bandY
                // down 40.
                if (imaClu == 4)
                {
                    DrawLabel(Klase.Msg(8122), 40, bandY + 10, bandW, 30, font12b, ev);
                    bandY = bandY + 40;
                }
                if (imaClu == 9)
                {
                    DrawLabel(Klase.Msg(8123), 40, bandY + 10, bandW, 30, font12b, ev);
                    bandY = bandY + 40;
                }
                if (imaClu == 12)
                {
                    DrawLabel(Klase.Msg(8124), 40, bandY + 10, bandW, 30, font12b, ev);
                    bandY = bandY + 40;
                }

                rowsProcessed+=1;
                if (bandY > PageBottom) { break; };
                // HasMorePages becomes true after each row that fits and is not the last; a break
                // keeps the value set for the row before.
                if (rowsProcessed > rowsCount)
                {
                    ev.HasMorePages = false;
                    return;
                }
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Row types come from the totals that PlnPlanPos writes: 1 to 4 by classification, 11 to
        /// 13 by activity, 21 and 22 by position and 31 for the program. The Naziv and Opis labels
        /// are changed per row along with the Id labels.
        /// </summary>
        private void Pos(PrintPageEventArgs ev)
        {
            int PageBottom = ev.MarginBounds.Height - PageFooter.Height;
            // Definition of common elements 
            ReportLabel NazivTag = DetailBand.Labels[0];
            ReportLabel OpisTag  = DetailBand.Labels[4];
            // Opis position and width are saved because rows above type 20 widen the label, and it
            // must be put back after each row.
            int OpisLeft = OpisTag.Left;
            int OpisWidth = OpisTag.Width;
            int idx1 = 8;
            int idx2 = 9;
            if (rForm.Izmjena > 0)
            {
                idx1++;
                idx2++;
            }

            ReportLabel Id1Tag = DetailBand.Labels[idx1];
            ReportLabel Id2Tag = DetailBand.Labels[idx2];

            // Draw Detail bands
            for (int r = rowsProcessed; r <= rowsCount; r++)
            {
                rowPos = r;
                int tipRedka = Convert.ToInt16(dataView[rowPos]["TIP_REDKA"]);
                DetailBand.Font = font10;
                DetailBand.BackColor = Color.Empty;
                //onemoguci ispis sifre i naziva
                if (tipRedka == 0 || tipRedka == 3 || tipRedka == 4)
                {
                    Id1Tag.IsData = 0;
                    Id1Tag.Text = string.Empty;
                    Id2Tag.IsData = 0;
                    Id2Tag.Text = string.Empty;
                }

                // Rows below type 10 print no Naziv. Totals of types 1 to 9 use italic bold
                // Courier, while type 0 data rows keep font10.
                if  (tipRedka < 10)
                {
                    NazivTag.IsData = 0;
                    NazivTag.Text = string.Empty;
                    if (tipRedka > 0)
                    {
                        DetailBand.Font = new Font("Courier New", 10, FontStyle.Italic | FontStyle.Bold);
                    }
                }

                if (tipRedka > 10 && tipRedka < 20)
                {
                    DetailBand.Font = font10b;
                    DetailBand.BackColor = Color.Moccasin;
                    // With IsData 0 the label prints the text set here: type 11 gets a caption
                    // plus SORT_AKT, type 13 gets SIF_AKT joined to SORT_AKT.
                    if (tipRedka == 11)
                    {
                        NazivTag.IsData = 0;
                        NazivTag.Text = "UKUPNI PRIHODI " + dataView[rowPos]["SORT_AKT"].ToString();
                    }
                    if (tipRedka == 13)
                    {
                        NazivTag.IsData = 0;
                        NazivTag.Text = dataView[rowPos]["SIF_AKT"].ToString() + dataView[rowPos]["SORT_AKT"].ToString();
                    }
                }

                if (tipRedka > 20)
                {
                    DetailBand.Font = font10b;
                    DetailBand.BackColor = Color.PowderBlue;
                    // Opis is stretched to start at x 90 and keeps its right edge: Left 300 and
                    // Width 200 become Left 90 and Width 410.
                    OpisTag.Width += OpisTag.Left - 90;
                    OpisTag.Left = 90;
                    OpisTag.IsData = 0;
                    string iOpis=dataView[rowPos]["SIF_POS"].ToString() + "-" + dataView[rowPos]["KLAS_NAZIV"].ToString();
                    if (tipRedka == 21)
                    {
                        OpisTag.Text = "PROGRAM: " + iOpis;
                    }
                    if (tipRedka == 22)
                    {
                        OpisTag.Text = "GLAVA: " + iOpis;
                    }
                    // Type 31, the program total, keeps Opis bound to its column on a sky blue
                    // band.
                    if (tipRedka == 31)
                    {
                        OpisTag.IsData = 1;
                        DetailBand.BackColor = Color.SkyBlue;
                    }
                }
 
                DrawBand(DetailBand, ev);

                // Work with detail bands
                NazivTag.Text = "SORT_AKT";
                NazivTag.IsData = 1;

                OpisTag.Left = OpisLeft;
                OpisTag.Width = OpisWidth;
                OpisTag.Text = "KLAS_NAZIV";
                OpisTag.IsData = 1;

                Id1Tag.Text = "Id1";
                Id1Tag.IsData = 1;
                Id2Tag.Text = "Id2";
                Id2Tag.IsData = 1;

                rowsProcessed++;
                if (bandY > PageBottom) { break; };
                if (rowsProcessed > rowsCount)
                {
                    ev.HasMorePages = false;
                    return;
                }
                ev.HasMorePages = true;
            }
        }

    }
}
