/*
 * Prints the JOPPD side-B listing in landscape, one detail band per row of the form's Isplate
 * view, with the PDF path set under the OBRASCI archive folder. The constructor sets the page
 * geometry and builds the page header from User and form data. It then derives column header and
 * detail labels from the form's JppodStranaB definitions, which lay out every column after the
 * first as pairs of half-height cells stacked at the same x. FooterSet adds a page counter and a
 * signature line.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace Altetro
{   
    /// <summary>
    /// Radi JOPPD-OBR
    /// </summary>
    public class PlaJOPPDRep2 : StandardReport
    {
        private PlaJOPPD frm;

        /// <summary>
        /// Ispis obrasca JOPPD 
        /// </summary>
        public PlaJOPPDRep2(PlaJOPPD fr)
        {
            frm = fr;
            string FtpName = "JOPPD-OBR_" + frm.Datum.Text + "_" + frm.VrstaIzv;
            PdfFilePath = Udf.GetArhivaDir("OBRASCI") + FtpName; //path
            // dataView must be set before PageHeaderSet runs, because that method reads its last
            // row.
            dataView = frm.Isplate;
            Landscape = true;
            PrintMargins = new Margins(40, 50, 70, 70);
            sumaryIdent = true;

            PageHeaderSet();

            ColumnHeader.Font = new Font("Times New Roman", 6, FontStyle.Regular);
            ColumnHeader.LabelMultiLine = true;
            // Both heights must be set before ObrazacFields, which halves them for the stacked
            // cells: 155 becomes 77 and 60 becomes 30.
            ColumnHeader.Height = 155;
            DetailBand.Height = 60;
            DetailBand.Font = new Font("Times New Roman", 8, FontStyle.Regular);
            DetailBand.LabelMultiLine = true;
            ObrazacFields();
            PageFooter.Height = 80;
            PageFooter.Font = new Font("Times New Roman", 12, FontStyle.Bold);
        }

        #region === PageHeaderSet ===

        private void PageHeaderSet()
        {
            PageHeader.Labels.Clear();
            PageHeader.Height = 75;
            PageHeader.Font = new Font("Times New Roman", 10, FontStyle.Bold);

            int[] x = new int[] { 0, 40, 180, 20, 0, 0, 100 };
            string[] s = new string[] { "Broj OIB-a isplatitelja primitka:", User.Oib };
            PageHeader.LabelsBlok(s, x, null, null);

            x = new int[] { 300, 40, 125, 20, 0, 0, 50 };
            s = new string[] { "Oznaka:", frm.OznakaIzv};
            PageHeader.LabelsBlok(s, x, null, null);

            x = new int[] { 500, 40, 140, 20, 0, 0, 50 };
            s = new string[] { "Vrsta izvješća:", frm.VrstaIzv };
            PageHeader.LabelsBlok(s, x, null, null);

            // The item total is the PP value of the last row. An empty Isplate view leaves no last
            // row to read.
            string br = "Ukupan broj stavki: " +
                dataView[dataView.Count - 1]["PP"].ToString();

            x = new int[] { 850, 20, 220, 20, 0, -80, 30 };
            s = new string[] { "DA / NE  Obveza priložena:", "",
                           br, "DA / NE  Preporučena pošta:"};
            PageHeader.LabelsBlok(s, x, null, null);
        }
        #endregion
        #region === ObrazacFields ===

        /// <summary>
        /// Postavlja se ColumnHeader i DetailBand
        /// </summary>
        private void ObrazacFields()
        {
            int Hh = ColumnHeader.Height;
            int Hd = DetailBand.Height;
            bool duplo = false;
            int lastX = 0;

            for (int i = 0; i < frm.JppodStranaB.Length; i++)
            {
                // Each definition is split on '=' into header text, detail font type, detail field
                // name and width.
                var flds = frm.JppodStranaB[i].Split('=');
                string colNameH = flds[0];
                int fontTypeD = Convert.ToInt16(flds[1]);
                string colNameD = flds[2].TrimStart();
                int colWidth = Convert.ToInt16(flds[3]);

                //header
                ReportLabel lh = new ReportLabel(colNameH, 1);
                lh.Width = colWidth;
                lh.Left = lastX;
                lh.Top = 0;
                // In the lower half the label moves down by the half height and keeps the x of the
                // label above it.
                if (duplo) lh.Top = Hh;
                lh.Height = Hh;
                lh.DrawFrame = true;
                ColumnHeader.Labels.Add(lh);

                //detail
                ReportLabel ld = new ReportLabel(colNameD, fontTypeD, 1);
                if (colNameD == "")
                    ld = new ReportLabel(colNameH, fontTypeD); //bez polja ispisuje se naziv
                ld.Width = colWidth;
                ld.Left = lastX;
                ld.Top = 0;
                if (duplo) ld.Top = Hd;
                ld.Height = Hd;
                ld.DrawFrame = true;
                DetailBand.Labels.Add(ld);

                // Column 0 keeps full height and does not toggle; from column 1 on, labels
                // alternate between the upper and lower half.
                if (i > 0)
                    duplo = !duplo;

                //1 i 2 su normalna širina, a parni su .5
                if (i == 0)
                {
                    Hh = ColumnHeader.Height / 2;
                    Hd = DetailBand.Height / 2;
                }

                // Widths 50, 80, 90: column 0 spans 0–50 at full height, column 1 sits on top at x
                // 50 and column 2 below it at x 50. Only then does lastX grow by 90, so the lower
                // cell's width sets the step.
                if (!duplo)
                    lastX += colWidth;
            }
        }
        #endregion

        #region === PageFooterSet ===

        protected override void FooterSet()
        {
            PageFooter.DrawTop = true;
            PageFooter.Labels.Clear();
            Font small7 = new Font("Times New Roman", 7, FontStyle.Regular);

            // Places the page counter label at the left and a signature line to its right.
            PageFooter.AddLabel("Stranica: @pg / @pgs", 500, 50, 40, 25, 1, null);
            PageFooter.PotpisLine("Potpis", 650, 70, 380, 16, small7, true);
        }
        #endregion
    }
}
