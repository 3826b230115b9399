/*
 * Lays out and prints a one-page report of one record's pay figures, taken from the PlaRadnik form
 * passed to the constructor. The constructor sets the PDF path and builds four bands: page header,
 * body, other and footer. The order matters, because each band's page offsets come from the
 * heights of the bands built before it. While laying out, each builder stores the top and bottom
 * page y of its tabular sections in lineStart and lineEnd. printDoc_PrintPage draws the bands and
 * then uses those arrays to draw the light grey row lines and the column dividers over them.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Opcina;

namespace Altetro
{
    /// <summary>
    /// Header, footer, fonts, bandW, dataView and the PDF settings come from BaseReport; this class
    /// adds the two middle bands and the grid lines.
    /// </summary>
    public class PlaRadnikRep : BaseReport
    {
        private PlaRadnik radnikForm;
        private DataView plabrutoView;
        /// <summary>
        /// First row of the form's Isplate view, which supplies most of the amounts printed in the
        /// body and the other band.
        /// </summary>
        private DataRowView isplata;
        private int lastColumnWidth;
        private int topMargin;
        private int leftMargin;
        /// <summary>
        /// Sum of two isplata fields, computed in BuildBody and then subtracted from gross to get
        /// the net figure.
        /// </summary>
        private double odbitak;

        private ReportBand bodyBand = new ReportBand();
        private ReportBand otherBand = new ReportBand();

        private int rowHeight = 16;      // normalan visina reda
        private int titleRowHeight = 20;	   // visina band1 title reda
        /// <summary>
        /// These x positions are relative to the band's left edge; the grid methods add leftMargin
        /// to them when drawing on the page.
        /// </summary>
        private int column1X = 480;    // početak 1 kolone
        private int column2X = 530;     // početak 2 kolone
        private int column3X = 620;    // početak 3 kolone

        /// <summary>
        /// Ten sections, 0 to 9, in page y coordinates (top margin included), because they are
        /// drawn directly on the page rather than inside a band.
        /// </summary>
        private int[] lineStart = new int[10];
        private int[] lineEnd = new int[10];


        public PlaRadnikRep(PlaRadnik frm)
        {
            radnikForm = frm;
            // stvarno ime File-a je jedinstveno, da bude uvijek novi file pri ponovnom printu
            string xn = uv.naredbe + radnikForm.Isplate[0][uv.radnik_id].ToString() + uv.crtica + radnikForm.Broj;
            // The file goes into the archive folder for the current user year, under the name
            // built above from the first row's id and Broj.
            PdfFilePath = Udf.GetArhivaDir(uv.sif_placeRadnik, User.Datum.Year.ToString()) + xn;
            SaveMod = 2;

            plabrutoView = radnikForm.Plabruto;
            dataView = radnikForm.Isplate;
            // Index 0 must exist: an empty Isplate view makes the DataView indexer throw here (and
            // already on the name line above).
            isplata = dataView[0];

            // Margins are left 70, right 40, top 30, bottom 40; the left and top values are cached
            // below to turn band coordinates into page coordinates.
            PrintMargins = new System.Drawing.Printing.Margins(70, 40, 30, 40);
            topMargin = PrintMargins.Top;
            leftMargin = PrintMargins.Left;

            // Example: if bandW were 730, the last column would be 730 - 620 - 10 = 100 wide.
            lastColumnWidth = bandW - column3X - 10;   // što je ostalo širine
            BuildPageHeader();
            BuildBody();
            BuildOther();
            BuildFooter();
        }


        #region BAND PageHeader
        /// <summary>
        /// Clears the labels first so the header can be rebuilt; every block's returned y becomes
        /// the top of the next block, and that chain ends in the header's height.
        /// </summary>
        private void BuildPageHeader()
        {
            PageHeader.Labels.Clear();
            PageHeader.LabelMultiLine = false;
            PageHeader.DrawBotton = false;

            PageHeader.Font = font12bi;

            int yy, w1, w2, w3, w4;
            w3 = 20;
            w2 = bandW / 2;


            Font f1 = new Font(uv.font_arial, 10, FontStyle.Bold | FontStyle.Italic);
            Font f2 = new Font(uv.font_arial, 9, FontStyle.Regular);
            PageHeader.AddBandwLabel(uv.naslov, 0, font10b, 2);
            PageHeader.AddBandwLabel(uv.steta01, 15, font12b, 1);

            // 45 is the same top y used for the first label block (w1) and for the frame drawn
            // below, so section 0 starts at the frame's top edge.
            lineStart[0] = 45 + topMargin;
            w1 = 45;
            int[] ix = { 0, w1, w2, w3, 0, 0, w2 };
            string[] rx = { uv.nalog, uv.isplatni, uv.na_ime_prezime, uv.adresa, uv.blagajna1, uv.blagajna1, uv.razina, uv.razina, uv.transakcijski_racun, uv.transakcijski_racun, uv.model, uv.model };
            PageHeader.LabelsBlok(rx, ix, f2, font10b);

            w4 = 125;
            ix = new int[] { w4, w1 + w3, 230, w3, 0, w2 - 230, 230 };
            string s1 = radnikForm.rowR[uv.banka_id].ToString();
            string s2 = User.DefaultIban;
            rx = new string[] { radnikForm.CbRadnik.Text, User.Naziv,
                        radnikForm.GRAD.Text.TrimEnd() + uv.zarez + radnikForm.ULICA.Text, User.Ulica,                      
                        radnikForm.OIB.Text, User.Oib, 
                        s1, s2, MBanka.GetNaziv(s1) + uv.cetiri_space, 
                        MBanka.GetNaziv(s2) + uv.cetiri_space };
            // The second block places the form's worker data in one column and the User values in
            // the other, so the black centre divider of section 0 separates them.
            yy = PageHeader.LabelsBlok(rx, ix, f1, font12bi);
            string s3 = radnikForm.rowR[uv.platitelj_ID].ToString().Trim();   // PLATITELJ ID
            // The payer block is added only when the trimmed id is not empty; otherwise yy stays
            // where the previous block ended, and section 0 ends there.
            if (s3 != uv.niz_empty)
            {
                ix = new int[] { 0, yy, w4, w3, 0, 0, 230 };
                rx = new string[] { uv.pl_sif, s3, uv.model, MBanka.GetNaziv(s3) + " - X" };
                yy = PageHeader.LabelsBlok(rx, ix, f2, f1);
            }

            lineEnd[0] = yy + topMargin;
            yy = PageHeader.AddBandwLabel(uv.podaci_za_isplatu, yy, font10b, 0, true, titleRowHeight);

            lineStart[1] = yy + topMargin;
            ix = new int[] { 10, yy, column1X - 10, rowHeight, 0, 0, bandW - column1X };
            rx = new string[] { uv.neto, radnikForm.ValutaPlace + uv.diotablice1, uv.sati, uv.diotablice1, uv.sati, uv.diotablice1 };
            yy = PageHeader.LabelsBlok(rx, ix, font10, font10b);
            lineEnd[1] = yy + topMargin;
            // The frame spans from y 45 down to the end of the pay-data block, enclosing both
            // address blocks and the first table section.
            PageHeader.DrawFrame(0, 45, bandW, yy - 45);

            // Takes the first three characters of the date's default string in the current
            // culture, so what appears depends on that culture's date pattern.
            string month1 = Convert.ToDateTime(isplata[uv.datumod]).ToString().Substring(0, 3);
            string month2 = Convert.ToDateTime(isplata[uv.datumdo]).ToString().Substring(0, 3);
            // Broj needs at least two characters, or Substring throws ArgumentOutOfRangeException.
            string nap = uv.za_mjesec + User.Godina + uv.godina + radnikForm.Broj.Substring(0, 2) + uv.mjsec + month1 + uv.part62 + month2;
            yy = PageHeader.AddBandwLabel(nap, yy + 15, font10b, 1, true, 30);

            // The 15 extra units leave a gap that BuildBody and BuildOther inherit through
            // PageHeader.Height.
            PageHeader.Height = yy + 15;
        }
        #endregion


        #region BAND BODY
        private void BuildBody()
        {
            bodyBand.Labels.Clear();
            bodyBand.LabelMultiLine = false;
            bodyBand.Font = font10;
            bodyBand.DrawTop = true;

            Font f1 = new Font(uv.font_arial, 9, FontStyle.Regular);

            int w1 = column1X;
            int w2 = column2X - column1X;
            int w3 = column3X - column2X;

            // Page y where the body band starts; adding it to a band-relative dy gives the page y
            // stored in lineStart and lineEnd.
            int yy = topMargin + PageHeader.Height;
            lineStart[2] = yy;
            int[] ix = { 0, 0, rowHeight, w1, w2, w3, lastColumnWidth };
            string[] rx = { uv.mjesec, uv.part8, uv.dani2, uv.postotak };
            int dy = bodyBand.LabelsRow(rx, ix, font8, f1);
            // The second heading row is 11 units high instead of rowHeight, so dy advances less
            // here.
            ix = new int[] { 0, dy, 11, w1, w2, w3, lastColumnWidth };
            rx = new string[] { uv.obracunato, uv.splts, uv.sati2, uv.ukupno1 };
            dy = bodyBand.LabelsRow(rx, ix, font8, f1);
            lineEnd[2] = dy + yy;


            dy = bodyBand.AddBandwLabel(uv.bruto, dy, font10b, 0, true, titleRowHeight);
            // Same value as dy + yy, written out in full.
            lineStart[3] = dy + topMargin + PageHeader.Height;
            string s1 = Convert.ToInt32(isplata[uv.dan]).ToString();
            ix = new int[] { 10, dy, rowHeight, w1 - 10, w2, w3, lastColumnWidth };
            rx = new string[] { uv.za_1dan, uv.part9, uv.niz_empty, uv.niz_empty, uv.part10, s1 + uv.dana, uv.niz_empty, uv.part11 };
            dy = bodyBand.LabelsRow(rx, ix, font8, f1);

            foreach (DataRowView row in radnikForm.Plabruto)
            {
                bodyBand.AddLabel(row[uv.naziv].ToString(), 10, dy, w1 - 10, rowHeight, 0, bodyBand.Font);
                bodyBand.AddLabel(row[uv.dan].ToString(), w1, dy, w2, rowHeight, 1, bodyBand.Font);
                bodyBand.AddLabel(row[uv.dan2].ToString(), w2 + column1X, dy, w3, rowHeight, 1, bodyBand.Font);
                bodyBand.AddLabel(Convert.ToDouble(row[uv.iznos]).ToString(uv.format_0701), column3X, dy, lastColumnWidth, rowHeight, 2, bodyBand.Font);
                dy += rowHeight;
            }

            lineEnd[3] = dy + yy;
            dy = bodyBand.AddBandwLabel(uv.iz_toga, dy, font10b, 0, true, titleRowHeight);
            lineStart[4] = dy + yy;

            // Example: fields of 150 and 50 give odbitak 200, which the next sections print and
            // subtract from gross.
            odbitak = Convert.ToDouble(isplata[uv.ukstart]) + Convert.ToDouble(isplata[uv.itizno]);
            ix = new int[] { 10, dy, column3X - 10, rowHeight, 0, 0, lastColumnWidth };
            rx = new string[] { uv.part12, odbitak.ToString(uv.format_0701) + uv.diotablice, uv.sindikat, uv.part15, uv.part13, uv.dijeliti };
            dy = bodyBand.LabelsBlok(rx, ix, font10, font10b);
            lineEnd[4] = dy + yy;

            dy = bodyBand.AddBandwLabel(uv.iz_prtab, dy, font10b, 0, true, titleRowHeight);
            lineStart[5] = dy + yy;
            // Reuses the column layout from the previous block and moves only its top y.
            ix[1] = dy;
            // Example: gross 1000 minus odbitak 200 gives neto 800.
            double neto = Convert.ToDouble(isplata[uv.bruto_iznos]) - odbitak;
            rx = new string[] {
                    uv.porezna_olaksica, uv.part14, uv.stopa2, odbitak.ToString(uv.format_0701) + uv.diotablice, 
                    uv.povratna_stopa, uv.part15, uv.stopa, uv.dijeliti,
                    uv.povratni_iznos, neto.ToString(uv.format_0701) + uv.diotablice,
                    uv.povratni_postotak, uv.part16, uv.postotak2, radnikForm.P0.Text + uv.diotablice, uv.deset, uv.stopa3 
                };
            dy = bodyBand.LabelsBlok(rx, ix, font10, font10b);

            lineEnd[5] = dy + yy;

            // Starts one row above dy so that DrawRowLines, which starts one row below lineStart,
            // draws a line at the top of the first rate row. With two entries starting at s, lines
            // fall at s, s+16 and s+32; with none, only the line at s is drawn.
            lineStart[6] = dy + yy - rowHeight;
            int len = 1;
            // Each entry must split into at least three parts on the characters of uv.part19, or
            // sa[2] throws IndexOutOfRangeException; len numbers the items from 1.
            foreach (string xs in radnikForm.stopePoreza)
            {
                string[] sa = xs.Split(uv.part19.ToCharArray());
                string stavka = uv.string1 + len + uv.poreznastavka + sa[0] + uv.part20;
                bodyBand.AddLabel(stavka, 30, dy, 200, rowHeight);
                bodyBand.AddLabel(uv.part22 + sa[1], 300, dy, 200, rowHeight);
                bodyBand.AddLabel(sa[2], column3X, dy, lastColumnWidth, rowHeight).Alignment = (int)StringAlignment.Far;
                dy += rowHeight;
                len += 1;
            }
            lineEnd[6] = dy + yy + rowHeight;

            lineStart[7] = dy + yy;
            // Example: continuing neto 800, tax and surtax of 100 and 20 give porez 120 and prihod
            // 680.
            double porez = Convert.ToDouble(isplata[uv.porez]) + Convert.ToDouble(isplata[uv.prirez]);
            double prihod = neto - porez;
            ix[1] = dy;
            rx = new string[] {
                    uv.part34, uv.niz_empty, 
                    uv.part18 + radnikForm.StopaPrireza.ToString(uv.format_0701) + uv.part21, uv.part28, 
                    uv.part29, uv.niz_empty, 
                    uv.stopa4, porez.ToString(uv.format_0701) + uv.part17, 
                    uv.part32, prihod.ToString(uv.format_0701) + uv.part23 
                };
            dy = bodyBand.LabelsBlok(rx, ix, font10, font10b);
            lineEnd[7] = dy + yy;

            // The body band's height is its last y, and BuildOther uses that height to place its
            // own sections.
            bodyBand.Height = dy;
            bodyBand.DrawFrame(0, 0, bandW, dy);
        }
        #endregion


        #region BAND OSTALO
        private void BuildOther()
        {
            otherBand.Labels.Clear();
            otherBand.Font = font10;

            int dy;
            int[] ix;
            string[] rx;
            dy = 0;

            // Needs bodyBand.Height, so BuildOther must run after BuildBody.
            int yy = topMargin + PageHeader.Height + bodyBand.Height;
            lineStart[8] = dy + yy;
            ix = new int[] { 10, dy, column3X - 10, rowHeight, 0, 0, lastColumnWidth };
            rx = new string[] { uv.part33, radnikForm.NEOPO.Text + uv.part23};
            dy = otherBand.LabelsBlok(rx, ix, font10, font10b);

            ix[1] = dy;
            // The line is added only for a positive value; ix[1] is reset below in both cases, so
            // skipping it leaves no gap.
            if (Convert.ToDouble(isplata[uv.refundi]) > 0)
            {
                rx = new string[] { uv.minuli_rad, Convert.ToDouble(isplata[uv.refundi]).ToString(uv.format_0701) + uv.diotablice2};
                dy = otherBand.LabelsBlok(rx, ix, font10, font10b);
            }
            ix[1] = dy;

            rx = new string[] { uv.kredit, radnikForm.Krediti.ToString(uv.format_0701) + uv.part23 };
            dy = otherBand.LabelsBlok(rx, ix, font10, font10b);

            // Deductions are numbered from 1, with the name at the left and the right-aligned
            // amount in the last column.
            for (int i = 0; i < radnikForm.Obustave.Count; i++)
            {
                otherBand.AddLabel((i + 1).ToString() + uv.string2 + radnikForm.Obustave[i][uv.naziv], 10, dy, column1X, rowHeight);
                otherBand.AddLabel(Convert.ToDouble(radnikForm.Obustave[i][uv.iznos]).ToString(uv.format_0701), column3X, dy, lastColumnWidth, rowHeight).Alignment = (int)StringAlignment.Far;
                dy += rowHeight;
            }

            // Isplatiti
            double tmp = radnikForm.NETO.Value + radnikForm.REFUND.Value + radnikForm.NEOPO.Value - radnikForm.Krediti;
            double saldo = tmp - radnikForm.ZASTICENI.Value;
            // Without a protected account, the third line shows just the ZASTICENI value, and
            // saldo keeps tmp minus it.
            double zas = radnikForm.ZASTICENI.Value;
            // With a protected account, the refund and the non-taxable part are shown on the
            // protected side, and both are taken off the regular account. With the
            // figures above, the protected amount is 450 and the regular amount is 500.
            if (radnikForm.imaZasticeni)
            {
                zas = radnikForm.ZASTICENI.Value + radnikForm.REFUND.Value + radnikForm.NEOPO.Value;
                saldo -= radnikForm.NEOPO.Value + radnikForm.REFUND.Value;
            }
            ix[1] = dy;
            rx = new string[] { 
                    uv.isplatiti, tmp.ToString(uv.format_0701) + uv.part23, 
                    uv.isplatiti_na_rn, saldo.ToString(uv.format_0701) + uv.diotablice2, 
                    uv.nerealizirano, zas.ToString(uv.format_0701) + uv.diotablice2 };
            dy = otherBand.LabelsBlok(rx, ix, font10, font10b);
            lineEnd[8] = dy + yy;

            dy = otherBand.AddBandwLabel(uv.doprinosi, dy, font10b, 0, true, titleRowHeight);

            lineStart[9] = dy + yy;
            // Example: contributions of 150, 10, 5 and 0 give doprinosi 165; with BRUTO 1000 and
            // NEOPO 100, sent is 1265.
            double doprinosi = Convert.ToDouble(isplata[uv.zap_zap]) + Convert.ToDouble(isplata[uv.dop_nez]) + Convert.ToDouble(isplata[uv.straz]) + Convert.ToDouble(isplata[uv.garant]);
            double sent = radnikForm.BRUTO.Value + radnikForm.NEOPO.Value + doprinosi;
            string ss = uv.napomena + radnikForm.Napomena.Text;
            ix[1] = dy;
            rx = new string[] { uv.pol, uv.part11, uv.stopa1, doprinosi.ToString(uv.format_0701) + uv.diotablice2,
                    uv.part24, uv.raspored, uv.part25, uv.part26,
                    uv.part31, uv.stopa5, uv.part27, sent.ToString(uv.format_0701) + uv.part23, ss};
            dy = otherBand.LabelsBlok(rx, ix, font10, font10b);
            lineEnd[9] = dy + yy;

            otherBand.Height = dy;
            otherBand.DrawFrame(0, 0, bandW, dy +rowHeight);
        }
        #endregion


        #region BAND FOOTER
        /// <summary>
        /// The footer holds a fixed text and two signature lines at x 20 and 480, laid out
        /// independently of the table sections.
        /// </summary>
        private void BuildFooter()
        {
            PageFooter.Labels.Clear();
            PageFooter.Font = font10;
            PageFooter.AddLabel(uv.part30, 0, 20, 400, 20);
            PageFooter.PotpisLine(uv.dokument, 20, 65, 250, 20, font10, true);
            PageFooter.PotpisLine(uv.exeKalkulant, 480, 65, 250, 20, font10, true);
        }

        #endregion


        #region PrintPage

        /// <summary>
        /// Draws the four bands in order from the top margin, then draws the grid over them, so the
        /// grid depends on the lineStart and lineEnd values set during construction.
        /// </summary>
        protected override void printDoc_PrintPage(Object Sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            bandY = ev.MarginBounds.Top;
            DrawBand(PageHeader, ev);
            DrawBand(bodyBand, ev);
            DrawBand(otherBand, ev);
            DrawBand(PageFooter, ev);

            // DRAW LINE SEPARATORS, FRAMES.                                    
            DrawRowLines(1, 9, ev);
            DrawColumnLines(0, 9, ev);

            // Printing always stops after this single page; content below the page is not
            // continued.
            ev.HasMorePages = false;
        }


        /// <summary>
        /// For each section from a to b, draws horizontal lines across the band, inset by one unit
        /// at each side, every rowHeight, starting one row below lineStart while still above
        /// lineEnd. Example: start 300 and end 364 give lines at 316, 332 and 348.
        /// </summary>
        private void DrawRowLines(int a, int b, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // zacrtavanje svijetlosivih linija po redovima da se lakše čitaju podaci

            Pen tanGray = new Pen(Color.LightGray, 1);
            int x1 = leftMargin + 1;
            int x2 = leftMargin + bandW - 1;
            for (int i = a; i <= b; i++)
            {
                int y1 = lineStart[i] + rowHeight;
                while (y1 < lineEnd[i])
                {
                    ev.Graphics.DrawLine(tanGray, x1, y1, x2, y1);
                    y1 += rowHeight;
                }
            }

        }

        /// <summary>
        /// Vertical dividers per section: section 0 gets a black line at the band centre, 1 a line
        /// at column1X, 2 and 3 lines at all three columns, 6 lines at x 200 and column3X, and the
        /// remaining ones only at column3X.
        /// </summary>
        private void DrawColumnLines(int a, int b, System.Drawing.Printing.PrintPageEventArgs ev)
        {

            Pen tanGray = new Pen(Color.LightGray, 1);

            for (int i = a; i <= b; i++)
            {
                if (i == 0)
                {
                    Pen tanBlack = new Pen(Color.Black, 1);
                    ev.Graphics.DrawLine(tanBlack, leftMargin + bandW / 2, lineStart[i], leftMargin + bandW / 2, lineEnd[i]);
                }
                else if (i == 1)
                {
                    ev.Graphics.DrawLine(tanGray, leftMargin + column1X, lineStart[i], leftMargin + column1X, lineEnd[i]);
                }
                else if (i == 6)          // ovo je se crta posebno, jer je poseban font
                {
                    ev.Graphics.DrawLine(tanGray, leftMargin + 200, lineStart[i], leftMargin + 200, lineEnd[i]);
                    ev.Graphics.DrawLine(tanGray, leftMargin + column3X, lineStart[i], leftMargin + column3X, lineEnd[i]);
                }
                else if (i <= 3)
                {
                    ev.Graphics.DrawLine(tanGray, leftMargin + column1X, lineStart[i], leftMargin + column1X, lineEnd[i]);
                    ev.Graphics.DrawLine(tanGray, leftMargin + column2X, lineStart[i], leftMargin + column2X, lineEnd[i]);
                    ev.Graphics.DrawLine(tanGray, leftMargin + column3X, lineStart[i], leftMargin + column3X, lineEnd[i]);
                }
                else
                {
                    ev.Graphics.DrawLine(tanGray, leftMargin + column3X, lineStart[i], leftMargin + column3X, lineEnd[i]);
                }

            }
        }

        #endregion

    }

}
