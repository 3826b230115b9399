/*
 * Prints tabular reports from a DataView through System.Drawing.Printing. A report is a set of
 * ReportBand objects holding ReportLabel items, and DrawBand paints one band at the running
 * vertical cursor bandY, then moves the cursor down by the band's height. BaseReport wires the
 * PrintDocument events, the paper size, the margins, preview, printing and PDF output; subclasses
 * override printDoc_PrintPage to lay out each page. Row progress is shared through rowPos,
 * rowsProcessed, rowsCount and pageNo: page drawing reads and advances them, and EndPrint resets
 * them, so the next run starts from the first row. StandardReport derives its bands from column
 * definition strings, ComboReport groups adjacent rows by a key field, BookReport adds a landscape
 * layout with an optional title page, and OnePageReport draws one fixed page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using myPdf;
using System.Management;


namespace Altetro
{
    /// <summary>
    /// Holds the print setup and the drawing helpers that every report shares; subclasses add bands
    /// and replace the page-drawing handler.
    /// </summary>
    public class BaseReport
    {       
        /// <summary>
        /// Source rows; ReturnLabelText reads row rowPos from it, and DrawBand gives it to any band
        /// that has no view of its own.
        /// </summary>
        public DataView dataView = new DataView();
        /// <summary>
        /// Index of the row being drawn; -1 means there are no rows, and ReturnLabelText then
        /// returns a fixed string instead of indexing the view.
        /// </summary>
        public  int rowPos;
        protected  int pageNo;
        /// <summary>
        /// Counts rows already drawn across pages, so each PrintPage call resumes where the
        /// previous page stopped.
        /// </summary>
        protected int rowsProcessed;
        /// <summary>
        /// Index of the last row (Count - 1), which is why the page loops use &lt;=; an empty view
        /// gives -1 and the loops do not run.
        /// </summary>
        protected int rowsCount;
        public  PrintDocument printDoc ;
        /// <summary>
        /// Bound to printDoc in the constructor, so showing it runs the whole print pipeline and
        /// raises BeginPrint, PrintPage and EndPrint.
        /// </summary>
        protected  myPrintPreview stdPreview = new myPrintPreview();
        protected PrintDialog pdlg = new PrintDialog();
        /// <summary>
        /// When true, Print shows the print dialog first and prints only if the user confirms with
        /// OK.
        /// </summary>
        public bool printDialog;
        Margins prMargins;
        bool landscape=false;
        public string PdfFilePath;
        public string DocumentDir = a.q.탁큽();
        /// <summary>
        /// Cast to SaveImageAs for the image-based PDF path in CreatePdfFile.
        /// </summary>
        public int SaveMod = 3;

        protected Pen pen = new Pen(Color.Black, 1);
        protected Font font12 = new Font(a.q.큤(), 12, FontStyle.Regular);
        public Font font12b = new Font(a.q.큤(), 12, FontStyle.Bold);
        public Font font12bi = new Font(a.q.큤(), 12, FontStyle.Bold | FontStyle.Italic);
        public Font font14 = new Font(a.q.큤(), 14, FontStyle.Regular);
        public Font font14b = new Font(a.q.큤(), 14, FontStyle.Bold);
        public Font font10 = new Font(a.q.큤(), 10, FontStyle.Regular);
        protected Font font10b = new Font(a.q.큤(), 10, FontStyle.Bold);
        protected Font font8 = new Font(a.q.큤(), 8, FontStyle.Regular);
        protected StringFormat strFormat = new StringFormat();
        protected SolidBrush myDrawBrush = new System.Drawing.SolidBrush(Color.Black);
  
        /// <summary>
        /// bandY is the vertical drawing cursor for the current page; bandX and bandW are the left
        /// margin and the width between the margins, both set by PrintMargins.
        /// </summary>
        protected  int bandY;
        protected  int bandX;
        public  int bandW;
        /// <summary>
        /// Created in the constructor and filled by the virtual HeaderSet and FooterSet.
        /// </summary>
        public ReportBand  PageHeader;
        public ReportBand PageFooter;
        /// <summary>
        /// Title and subtitle labels that HeaderSet places centred across the header band.
        /// </summary>
        public ReportLabel Naslov;
        public ReportLabel  pNaslov;

       
        /// <summary>
        /// printDoc must exist before Landscape is set, because that setter writes page settings
        /// and sizes the preview window from them.
        /// </summary>
        public BaseReport()
        {
			 printDoc = new PrintDocument();
            // PaperSize takes hundredths of an inch, so the page is 8.27 by 11.69 inches.
            PaperSize pgsize = new PaperSize(a.q.큷킻(),827, 1169);
			printDoc.DefaultPageSettings.PaperSize = pgsize;
			printDoc.PrinterSettings.DefaultPageSettings.PaperSize = pgsize;

            // Besides orientation, this picks the default margins through PrintMargins, which also
            // sets bandX and bandW.
            this.Landscape = false;

            printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
            printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);
            stdPreview.Document = printDoc;

            // HeaderSet and FooterSet are virtual and run inside the base constructor, so an
            // override runs before the derived constructor body has executed.
            PageHeader = new ReportBand();
            HeaderSet();
            PageFooter = new ReportBand();
            FooterSet();
        }
        /// <summary>
        /// The setter picks margins by orientation and assigns them through PrintMargins, so the
        /// band geometry follows. It then sizes the preview window to the page bounds, caps its
        /// height at the screen height minus 30, and places its left edge half a page-width left of
        /// the screen's right edge; a 827-wide page on a 1920-wide screen gives x = 1507.
        /// </summary>
        public bool Landscape 
        {
            get {return landscape; }
            set
            {
                landscape = value;
               
                if (landscape)
                {
                    printDoc.DefaultPageSettings.Landscape = true;
                    PrintMargins = new Margins(40, 40, 40, 40);

                    // When the machine name equals a fixed string, the landscape left and right
                    // margins become 20 and 60 instead of 40 and 40.
                    if (SystemInformation.ComputerName == a.q.큷킁())
                        PrintMargins = new Margins(20, 60, 40, 40);
                }
                else
                {
                    printDoc.DefaultPageSettings.Landscape = false;
                    PrintMargins = new Margins(52, 75, 50, 45);
                }
                int wWdt = printDoc.DefaultPageSettings.Bounds.Width;
                int wHht = printDoc.DefaultPageSettings.Bounds.Height;
                // Example: a 1169-high page on a 1080-high screen gives a preview height of 1050.
                if (wHht > Screen.PrimaryScreen.Bounds.Height)
                    wHht =Screen.PrimaryScreen.Bounds.Height - 30;

                stdPreview.SetBounds(Screen.PrimaryScreen.Bounds.Width - (wWdt / 2), 0, wWdt, wHht);

            }
        }
        /// <summary>
        /// The setter stores the margins on the page settings and derives the band geometry.
        /// Example: a portrait width of 827 with left 52 and right 75 gives bandX 52 and bandW 700.
        /// </summary>
        public Margins PrintMargins
        {
            get { return prMargins; }
            set
            {
                prMargins = value;
                printDoc.DefaultPageSettings.Margins = prMargins;
                bandX = printDoc.DefaultPageSettings.Margins.Left;
                bandW = printDoc.DefaultPageSettings.Bounds.Width - printDoc.DefaultPageSettings.Margins.Left 
                                     - printDoc.DefaultPageSettings.Margins.Right;
                        
            }
        }
    
        /// <summary>
        /// Any exception from the preview is shown as a warning instead of being thrown. This base
        /// version does not reset the row counters.
        /// </summary>
        public virtual void Preview()
        {
            try
            {
                stdPreview.ShowDialog();
            }
            catch
            {
                Javi.Poruka(Poruka.Upozorenje, a.q.큷킠());
            }
            
        }
        /// <summary>
        /// AllowSomePages lets the user choose a page range in the dialog; the exception text is
        /// appended to the warning message.
        /// </summary>
        public virtual void Print()
        {
            try
            {
                pdlg.Document = printDoc;
				pdlg.AllowSelection = false;
				pdlg.AllowSomePages = true;
 	              		                    
                if (printDialog)
                {
                    if (pdlg.ShowDialog() == DialogResult.OK)
                    {
                        printDoc.Print();
                    }
                }
                else
                {
                    printDoc.Print();
                }

            }
            catch (Exception em)
            {
                Javi.Poruka(Poruka.Upozorenje, a.q.큷킯() +em);
            }
        }
        /// <summary>
        /// There are two ways to produce the file. If a printer with a fixed name is installed, the
        /// document is printed to a file through that printer and the path is returned at once.
        /// Otherwise the pages are rendered through PdfPrintDocument with the same PrintPage
        /// handler. On failure a warning is shown and the fixed string also used to initialise
        /// DocumentDir is returned in place of the path.
        /// </summary>
        public string CreatePdfFile()
        {
            string fileName = PdfFilePath + a.q.큷탒();
			
			if (PdfPrinterExist(a.q.큷큳()))
			{
                    // The current printer is saved so that the name and PrintToFile can be
                    // restored once the file has been written.
                    string p = printDoc.PrinterSettings.PrinterName;

					printDoc.PrinterSettings.PrinterName = a.q.큷큳();
					
					printDoc.PrinterSettings.PrintToFile = true;
					printDoc.PrinterSettings.PrintFileName = fileName;
					printDoc.Print();

                    printDoc.PrinterSettings.PrinterName = p;
                    printDoc.PrinterSettings.PrintToFile = false;

					return fileName;
			}

            try
            {
                PdfDocument myPdfDocument = new PdfDocument(fileName, landscape);
                PdfImageControl PdfImgControl = new PdfImageControl();
                PdfImgControl.Resolution = 300;
                PdfImgControl.SaveAs = (SaveImageAs)SaveMod;

                // The EndPrint handler is called directly to zero the row and page counters,
                // because the PDF renderer raises the same PrintPage handler and would otherwise
                // resume from an earlier run.
                printDoc_EndPrint(this, new PrintEventArgs());
                rowsCount = dataView.Count - 1;
                // With an empty view, rowPos -1 makes data labels return the fixed placeholder
                // instead of indexing row 0.
                if (dataView.Count == 0) rowPos = -1;

                PdfPrintDocument pdfPD = new PdfPrintDocument(myPdfDocument, PdfImgControl);
                pdfPD.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                
                // The margins are in hundredths of an inch and are divided by 100, so a left
                // margin of 52 becomes 0.52.
                float marginLeft = (float)printDoc.DefaultPageSettings.Margins.Left/100;
                float marginTop = (float)printDoc.DefaultPageSettings.Margins.Top/100;
                float marginRight = (float)printDoc.DefaultPageSettings.Margins.Right/100;
                float marginBottom = (float)printDoc.DefaultPageSettings.Margins.Bottom/100;

                pdfPD.SetMargins(marginLeft, marginTop, marginRight, marginBottom);
                pdfPD.AddPagesToPdfDocument();

                // The print document is disposed before the PDF document writes its file.
                pdfPD.Dispose();
                myPdfDocument.CreateFile();
            }
            catch
            {
                Javi.Poruka(Poruka.Upozorenje, a.q.큷탊() + fileName);
                fileName = a.q.탁큽();
            }
            return fileName;
        }
		/// <summary>
		/// Runs a fixed WMI query and compares one fixed property of each result with the given
		/// name using exact, case-sensitive string equality. It returns true on the first match and
		/// false when nothing matches.
		/// </summary>
		private bool PdfPrinterExist(string ime)
		{
			ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(a.q.큷킼());

			foreach (ManagementObject oQueryObj in oSearcher.Get())
				if (oQueryObj.GetPropertyValue(a.q.큷킆()).ToString() == ime) 
					return true;
			
			return false;
		}
        protected virtual void printDoc_BeginPrint(object Sender, PrintEventArgs ev)
        {
        }
        /// <summary>
        /// Draws the header and then the footer directly below it, because DrawBand advances bandY.
        /// HasMorePages is never set here, so the base report prints a single page.
        /// </summary>
        protected virtual void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
            bandY = ev.MarginBounds.Top;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;

            DrawBand(PageHeader, ev);
            DrawBand(PageFooter, ev);
        }
        /// <summary>
        /// Resets the row and page counters after every run, because each preview or print pass
        /// replays the document from the start.
        /// </summary>
        protected virtual void printDoc_EndPrint(object Sender, PrintEventArgs ev)
        {
            rowsProcessed = 0;
            rowPos = 0;
            pageNo = 0;
        }
        /// <summary>
        /// Funkcija za crtanje definiranog izvjestaja
        /// </summary>
        protected void DrawBand(ReportBand Band, PrintPageEventArgs ev)
        {
            // A band with zero height is skipped entirely and leaves bandY unchanged.
            if (Band.Height == 0) return;

            int bndX = bandX;
            // AlignToBand labels use the margin width, while rules and fills use bandW; both come
            // from the page margins.
            int bndWidth = ev.MarginBounds.Width;
            int bndY = bandY;
            Pen pn = new Pen(Color.Black, 1);
            if (Band.DrawTop)
                ev.Graphics.DrawLine(pn, bndX, bndY, bndX + bandW, bndY);

            if (Band.DrawBotton)
                ev.Graphics.DrawLine(pn, bndX, bndY + Band.Height, bndX + bandW, bndY + Band.Height);

            if (Band.BackColor != Color.Empty)
                ev.Graphics.FillRectangle(new SolidBrush(Band.BackColor), bandX, bandY, bandW, Band.Height);

            StringFormat sF = new StringFormat();
            SizeF layoutSize;
            layoutSize = new SizeF();
            int charFitted, linesFilled;
            SolidBrush myDrawBrush = new System.Drawing.SolidBrush(Color.Black);

            // A band without its own view takes the report's view; a band with a different view
            // resets rowPos to 0, so its data labels read that view's first row.
            if (Band.dataView == null) Band.dataView = dataView;
                if (Band.dataView != dataView) rowPos = 0;

            foreach (ReportLabel label in Band.Labels)
            {
                sF.Alignment = (StringAlignment)label.Alignment;
                if (label.AlignToBand)
                {
                    // Left and Width are overwritten on every draw, so values set earlier on an
                    // AlignToBand label have no effect.
                    label.Left = 0;
                    label.Width = bndWidth;
                }
                layoutSize.Width = label.Width;
                layoutSize.Height = label.Height;

                string labelText = label.Text;

                if (label.BackColor != Color.Empty)
                {
                    ev.Graphics.FillRectangle(new SolidBrush(label.BackColor), bndX + label.Left, bndY + label.Top, label.Width, label.Height);
                    // When a label with a background has text equal to a fixed comparison value,
                    // only the fill is drawn; the same check applies after a frame is drawn.
                    if (label.Text == a.q.탁큽()) continue;
                }

                if (label.DrawTop)
                    ev.Graphics.DrawLine(pn, bndX + label.Left, bndY + label.Top, bndX + label.Left + label.Width, bndY + label.Top);

                if (label.DrawBottom)
                    ev.Graphics.DrawLine(pn, bndX + label.Left, bndY + label.Top + label.Height, bndX + label.Left + label.Width, bndY + label.Top + label.Height);

                if (label.DrawFrame)
                {
                    // A zero-height framed label is drawn as a single horizontal rule.
                    if (label.Height == 0)
                        ev.Graphics.DrawLine(pn, bndX + label.Left, bndY + label.Top, bndX + label.Left + label.Width, bndY + label.Top);
                    else
                        ev.Graphics.DrawRectangle(pn, bndX + label.Left, bndY + label.Top, label.Width, label.Height);

                    if (label.Text == a.q.탁큽()) continue;
                }

                // For a data label, Text holds a column name, and the shown text becomes that
                // column's value at rowPos in the band's view.
                if (label.IsData > 0)
                {
                    labelText = ReturnLabelText(label, Band.dataView);
                }

                // The band font is lent to the label only for this draw and cleared again at the
                // end of the loop. The multi-line branch continues before that point, so those
                // labels keep the band font.
                if (label.Font == null)
                    label.Font = Band.Font;

                // Only a separator found after position 0 routes the text to multi-line drawing; a
                // separator at the very start is ignored.
                if (labelText.LastIndexOf(a.q.킉()) > 0) 
                {
                    DrawToMutiLines(labelText, bndX, bndY, label, ev);
                    continue;
                }
                // Measuring inside the label box gives how many characters fit and how many lines
                // they fill; px is the single-line height, multiplied by the line count only for
                // multi-line bands.
                ev.Graphics.MeasureString(labelText, label.Font,
                                                    layoutSize, sF,
                                                    out charFitted, out linesFilled);
                int px = (int)ev.Graphics.MeasureString(labelText, label.Font).Height;

                if (Band.LabelMultiLine)
                    px *= linesFilled;

                // vAlign 0 is top, 2 is bottom, anything else centres. Example: height 30 and px
                // 16 give vPos 7.
                int vPos = (label.Height - px) / 2;

                if (label.vAlign == 0) vPos = 0;
                if (label.vAlign == 2) vPos = label.Height - px;

                // The box is inset by 1 on the left and narrowed by 3, and the text is cut to the
                // characters that fit.
                Rectangle labelRect = new Rectangle(bndX + label.Left + 1, bndY + label.Top + vPos, label.Width - 3, px);
                ev.Graphics.DrawString(labelText.Substring(0, charFitted), label.Font, myDrawBrush, labelRect, sF);

                if (label.Font == Band.Font) label.Font = null;
            }
            bandY += Band.Height;
        }
        /// <summary>
        /// Splits the text on each character of a fixed separator string and stacks the pieces from
        /// 2 units below the label top. Each piece is as tall as its line height times the lines it
        /// fills within the label box. A default StringFormat is used, so label alignment does not
        /// apply. bandY is not advanced here; DrawBand does that once the band is finished.
        /// </summary>
        void DrawToMutiLines(string text, int bndX, int bndY,ReportLabel label, PrintPageEventArgs ev)
        {
            SizeF layoutSize = new SizeF(label.Width, label.Height);
          
            int charFitted, linesFilled;
            string[] lines = text.Split(a.q.킉().ToCharArray());
            int offsetY = bndY;
            for(int l = 0;l< lines.Length;l++)
            {
                    string line =lines[l];
			
					ev.Graphics.MeasureString(line, label.Font,
                                                            layoutSize, new StringFormat(),
                                                            out charFitted, out linesFilled);

                int height = (int)ev.Graphics.MeasureString(line, label.Font).Height;
                height *= linesFilled;
                Rectangle labelRect = new Rectangle(bndX + label.Left + 1, offsetY + label.Top + 2, label.Width - 3, height);
                ev.Graphics.DrawString(line, label.Font, myDrawBrush, labelRect, new StringFormat());
                offsetY += height;
            }

        }
        /// <summary>
        /// Sizes a whole detail row by the column at index col. That column's text is measured in
        /// its width, and the row height becomes line height times lines filled, but never less
        /// than Band.Height. Every cell is then centred vertically in that height. Example: a line
        /// height of 15 with 3 wrapped lines gives 45, and a one-line cell gets vPos 15. All cells
        /// use Band.Font and the report's dataView, and bandY advances by the row height.
        /// </summary>
        protected void DrawReportRow(ReportBand Band, PrintPageEventArgs ev, int col)
        {
            ReportLabel controlColumn = Band.Labels[col];
            string ctrlColumn = ReturnLabelText(controlColumn, dataView);
            int height1 = (int)ev.Graphics.MeasureString(ctrlColumn, Band.Font).Height;
            SizeF layoutSize;
            layoutSize = new SizeF();
            StringFormat sF = new StringFormat();
            
            layoutSize.Width = controlColumn.Width;
            int charFitted, linesFilled;
            ev.Graphics.MeasureString(ctrlColumn, Band.Font, layoutSize, sF, out charFitted, out linesFilled);
            
            int height = height1*linesFilled;
            if (height < Band.Height) height = Band.Height;

            foreach (ReportLabel label in Band.Labels)
            {
                ctrlColumn = ReturnLabelText(label, dataView);
                sF.Alignment = (StringAlignment)label.Alignment;

                int height2 = height1;
                layoutSize.Width = label.Width;
                ev.Graphics.MeasureString(ctrlColumn, Band.Font, layoutSize, sF, out charFitted, out linesFilled);
                // StringAlignment is Near 0, Center 1, Far 2, so only near and centred cells use
                // their wrapped height; far-aligned cells keep one line.
                if (label.Alignment < (int)StringAlignment.Far)
                        height2 = height1 * linesFilled;
                        
                int vPos = (height - height2)/2;
                
                Rectangle labelRect = new Rectangle(bandX + label.Left + 1, bandY + label.Top + vPos, label.Width - 3, height2  );
                ev.Graphics.DrawString(ctrlColumn, Band.Font, myDrawBrush, labelRect, sF);
            }
            bandY += height;
        }
        /// <summary>
        /// Centres the text vertically in H using the shared strFormat. Near-aligned text is moved
        /// 3 units right, far-aligned text loses 2 units of width, and a fixed string loses 15.
        /// Example: H 10 with a 12-high font gives an offset of -1.
        /// </summary>
        protected void DrawLabel(string text, int X, int Y, int W, int H, Font font, PrintPageEventArgs ev)
        {
            int px = (int)ev.Graphics.MeasureString(text, font).Height;
            int addToX = 0;
            int subtractFromW = 0;
            int labelYOffset = (H - px) / 2;
            if (strFormat.Alignment == StringAlignment.Near) addToX = 3;
            if (strFormat.Alignment == StringAlignment.Far) subtractFromW = 2;
            if (text == a.q.탁탍()) subtractFromW = 15;


            Rectangle labelRect = new Rectangle(X + addToX, Y + labelYOffset, W - subtractFromW, px);
            ev.Graphics.DrawString(text, font, myDrawBrush, labelRect, strFormat);

        }
        /// <summary>
        /// rowPos -1 yields a fixed string without touching the view. A double is formatted with
        /// label.Format, or with a default format when none is set, and ZeroValue replaces the
        /// result when it equals a fixed string. A DateTime keeps only its date and uses a fixed
        /// pattern; any other value, DBNull included, uses ToString.
        /// </summary>
        string ReturnLabelText(ReportLabel label, DataView dv)
        {
            DataRowView dr;

            if (rowPos > -1)
                dr = dv[rowPos];
            else
                return a.q.킫();

            Type type = dr[label.Text].GetType();
            if (type == typeof(double))
            {
                string newLabelText = a.q.큳큳();
                if (label.Format != null)
                    newLabelText = label.Format;

                string tt = Convert.ToDouble(dr[label.Text]).ToString(newLabelText);
                if (label.ZeroValue != null)
                    if (tt == a.q.킫()) tt = label.ZeroValue;
                return tt;
            }

            if (type == typeof(DateTime))
            {
                DateTime dd = Convert.ToDateTime(dr[label.Text]);
                dd = dd.Date;
                return dd.ToString(a.q.탁큢());
            }

            return dr[label.Text].ToString();
        }
        /// <summary>
        /// Draws a 5-point string turned 270 degrees near the left page edge. The translate and
        /// rotate move the origin to (autorX, 640), and ResetTransform keeps later drawing on this
        /// page unaffected.
        /// </summary>
        protected void DrawAutor(PrintPageEventArgs ev)
        {
            int autorX = 5;
            if (printDoc.PrinterSettings.PrinterName == a.q.큷큳())
                autorX = bandX - (bandX - 5);

            Font f = new Font(a.q.큤(), 5, FontStyle.Regular);
            string Autor = a.q.큷큷();

            ev.Graphics.TranslateTransform(autorX, 640);
            ev.Graphics.RotateTransform(270);
            ev.Graphics.DrawString(Autor, f, myDrawBrush, new Rectangle(autorX, 0, 300, 10), strFormat);
            ev.Graphics.ResetTransform();
        }

        /// <summary>
        /// Builds a 120-high header: labels from User.Naziv and User.Grad, then Naslov at top 50
        /// and pNaslov at top 80. Both are created near-aligned and then switched to centred across
        /// the band width.
        /// </summary>
        protected virtual void HeaderSet()
        {
            PageHeader.Height = 120;
            PageHeader.AddBandwLabel(User.Naziv, 0, font12b, 0);
            PageHeader.AddBandwLabel(User.Grad, 30, null, 0);

            Naslov = new ReportLabel(a.q.큷큨(), (int)StringAlignment.Near);
            Naslov.Font = font14b;
            Naslov.Top = 50;
            Naslov.Alignment = (int)StringAlignment.Center;
            Naslov.AlignToBand = true;
            PageHeader.Labels.Add(Naslov);
            pNaslov = new ReportLabel(a.q.탁큽(), (int)StringAlignment.Near);
            pNaslov.Font = font12b;
            pNaslov.Top = 80;
            pNaslov.Alignment = (int)StringAlignment.Center;
            pNaslov.AlignToBand = true;
            PageHeader.Labels.Add(pNaslov);
        }
        /// <summary>
        /// The footer is 40 high with a rule on top. StandardReport.Columns later moves its first
        /// label down by sumaryH when summed columns exist.
        /// </summary>
        protected virtual void FooterSet()
        {
            PageFooter.Height = 40;
            PageFooter.DrawTop = true;
            PageFooter.AddBandwLabel(a.q.큷킌(), 0, null, 2);
        }
    }
    /// <summary>
    /// Columnar listing with one detail row per data row. A new page starts once bandY passes the
    /// page limit, and the last page ends with a summary band.
    /// </summary>
    public  class StandardReport : BaseReport
    {
        /// <summary>
        /// Controls the date stamp that DrawRasterLine prints under the grid.
        /// </summary>
        protected bool currDate = true;
        /// <summary>
        /// Set per page to bandY before the column header is drawn; raster lines start here.
        /// </summary>
        protected int lineY = 100;
        /// <summary>
        /// Height of the summary labels, and how far the raster lines of summed columns reach below
        /// the last row.
        /// </summary>
        protected int sumaryH = 25;
        /// <summary>
        /// When 0 or more, rows are drawn by DrawReportRow, and this label index decides the row
        /// height.
        /// </summary>
        protected int controlCol = -1;

        string[] cols;
        /// <summary>
        /// When true, the last page draws PageFooter instead of SumaryBand. DrawRasterLine declares
        /// a local variable of the same name that hides this field.
        /// </summary>
        protected bool sumaryIdent;
        protected bool idxBand;
        protected bool drawPs;
        protected bool drawRaster;
        // Splits a column definition into its fields, as the Columns setter does.
        protected static readonly string ColSeparator = a.q.탁킿();
        // The date printed on report pages.
        protected static readonly string DatumFormat = "dd.MM.yyyy";
        
        public ReportBand ColumnHeader = new ReportBand();
        public ReportBand IndexBand = new ReportBand();
        public ReportBand DetailBand = new ReportBand();
        public ReportBand SumaryBand = new ReportBand();
        public ReportLabel  Strana;
        
        /// <summary>
        /// Strana is added to the page header right-aligned across the band; its text is set on
        /// each page.
        /// </summary>
        public StandardReport()
        {
            this.Landscape = false;
			
            ColumnHeader.Font = font10b;
            ColumnHeader.DrawBotton = true;
            ColumnHeader.DrawTop = true;

            Strana = new ReportLabel(a.q.킩큯(), (int)StringAlignment.Near);
            Strana.Alignment = (int)StringAlignment.Far;
            Strana.AlignToBand = true;
            PageHeader.Labels.Add(Strana);

            IndexBand.Height = 12;
            IndexBand.Font = font8;
            IndexBand.DrawBotton = true;
            DetailBand.Font = font10;
            DetailBand.Height = 15;
            DetailBand.LabelMultiLine = false;

            SumaryBand.DrawTop = true;
            SumaryBand.Font = font10b;
        }
        /// <summary>
        /// Each definition splits into name, alignment, width and header text, plus an optional
        /// fifth field that marks a summed column. Labels are placed left to right: widths 40, 200
        /// and 60 give Left values 0, 40 and 240. A definition with fewer than four fields, or a
        /// non-numeric width or alignment, throws.
        /// </summary>
        public string[] Columns
        {
            get { return cols; }
            set
            {
                cols = value;
                ColumnHeader.Labels.Clear();
                IndexBand.Labels.Clear();
                DetailBand.Labels.Clear();

                bool sumaryDef = false;
                int leftPos = 0;

                for (int i = 0; i < cols.Length; i++)
                {
                    string[] colDef = cols[i].Split(a.q.탁킿().ToCharArray());

                    string colName = colDef[0].Trim();
                    int colAlign = Convert.ToInt16(colDef[1]);
                    int colWidth = Convert.ToInt16(colDef[2]);
                    string colHeader = colDef[3];

                    ReportLabel ReportTitle = new ReportLabel(colHeader, (int)StringAlignment.Center);
                    ReportTitle.Width = colWidth;
                    ReportTitle.Left = leftPos;
                    ReportTitle.Height = ColumnHeader.Height;
                    ColumnHeader.Labels.Add(ReportTitle);

                    // Index labels number the columns from 1.
                    ReportLabel ReportIndex = new ReportLabel((i + 1).ToString(), (int)StringAlignment.Center);
                    ReportIndex.Width = colWidth;
                    ReportIndex.Left = leftPos;
                    ReportIndex.Height = IndexBand.Height;
                    IndexBand.Labels.Add(ReportIndex);

                    // A name equal to the blind marker adds no detail label; the header and index
                    // cells are still created.
                    if (colName != a.q.킩킎()) //blind column
                    {
                        ReportLabel ReportText;
                        // A name equal to a fixed placeholder prints the header text in every row
                        // instead of reading a column.
                        if (colName == a.q.탁큽())
                            ReportText = new ReportLabel(colHeader, colAlign);
                        else
                            ReportText = new ReportLabel(colName, colAlign, (int)StringAlignment.Center);

                        ReportText.Width = colWidth;
                        ReportText.Left = leftPos;
                        ReportText.Height = DetailBand.Height;
                        DetailBand.Labels.Add(ReportText);
                    }

                    // A summed column gets a footer label and a summary label whose text is a
                    // fixed prefix plus the column name. The first summed column also adds an
                    // 80-wide caption just to its left; with Left 240 the caption sits at 160.
                    if (colDef.Length > 4)
                    {
                        string sumCol = a.q.킡탊() + colDef[0].Trim();
                        if (!sumaryDef)
                        {
                            sumaryDef = true;
                            if (PageFooter.Labels.Count > 0)
                                PageFooter.Labels[0].Top = sumaryH;

                            SumaryBand.Labels.Clear();
                            ReportLabel ReportText2 = new ReportLabel(a.q.킁큮(), (int)StringAlignment.Near);
                            ReportText2.Width = 80;
                            ReportText2.Left = leftPos - 80;
                            ReportText2.Height = sumaryH;
                            PageFooter.Labels.Add(ReportText2);
                            ReportLabel ReportText3 = new ReportLabel(a.q.킁큮(), (int)StringAlignment.Near);
                            ReportText3.Width = 80;
                            ReportText3.Left = leftPos - 80;
                            ReportText3.Height = sumaryH;
                            SumaryBand.Labels.Add(ReportText3);
                        }
                        ReportLabel ReportText4 = new ReportLabel(sumCol, colAlign, (int)StringAlignment.Center);
                        ReportText4.Width = colWidth;
                        ReportText4.Left = leftPos;
                        ReportText4.Height = sumaryH;
                        PageFooter.Labels.Add(ReportText4);

                        ReportLabel ReportText5 = new ReportLabel(sumCol, colAlign, (int)StringAlignment.Center);
                        ReportText5.Width = colWidth;
                        ReportText5.Left = leftPos;
                        ReportText5.Height = sumaryH;
                        SumaryBand.Labels.Add(ReportText5);
                    }
                    leftPos = leftPos + colWidth;
                }
            }
        }
        /// <summary>
        /// Resets the row counters before showing the preview, so every preview starts at row 0 and
        /// page 1; an empty view sets rowPos to -1.
        /// </summary>
        public override void Preview()
        {
            rowsProcessed = 0;
            rowsCount = dataView.Count - 1;
            
            try
            {
                if (this.dataView == null)
                {
                    Javi.Poruka(Poruka.Upozorenje, a.q.킩킂());
                    return;
                }

                if (this.dataView.Count == 0)
                        rowPos = -1;
                
                pageNo = 0;
               
                stdPreview.ShowDialog();
            }
            catch (Exception em)
            {
                Javi.Poruka(Poruka.Upozorenje, a.q.킩킚() + em);
            }
        }
        /// <summary>
        /// Resets the row counters like Preview, then prints either directly or after the dialog is
        /// confirmed.
        /// </summary>
        public override void Print()
        {
            rowsProcessed = 0;
            rowsCount = dataView.Count - 1;
           
            try
            {
                if (this.dataView == null) return;

                if (this.dataView.Count == 0) rowPos = -1;
                pageNo = 0;

                pdlg.Document = printDoc;
                if (printDialog)
                {
                    if (pdlg.ShowDialog() == DialogResult.OK)
                    {
						printDoc.PrinterSettings.FromPage = 3;
						printDoc.PrinterSettings.ToPage = 3;
						
						printDoc.Print();
                    }
                }
                else
                {
                    printDoc.Print();
                }

            }
            catch (Exception em)
            {
                Javi.Poruka(Poruka.Upozorenje, a.q.큷킯() + em);
            }
        }
        /// <summary>
        /// Draws the header, records lineY, and draws the column header and the optional index
        /// band. It then draws rows from rowsProcessed until the data ends or bandY passes maxY.
        /// The check follows each row, so the last row on a page can extend past maxY. Pages that
        /// continue get PageFooter; the final page gets PageFooter or SumaryBand according to
        /// sumaryIdent.
        /// </summary>
        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
           
            bandY = ev.MarginBounds.Top;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;

            pageNo++;
            Strana.Text = a.q.킩킘() + pageNo.ToString();
            
            DrawBand(PageHeader, ev);

            lineY = bandY;
            DrawBand(ColumnHeader, ev);
            if (idxBand) DrawBand(IndexBand, ev);

			// Example: a margin height of 1074 with a 40-high footer gives maxY 1030.
			int maxY = ev.MarginBounds.Height - (PageFooter.Height + 4);
            // With an empty view the loop does not run, so this value makes the first page the
            // last one.
            if (dataView.Count > 0) ev.HasMorePages = true; else ev.HasMorePages = false;
             
            for (int i = rowsProcessed; i <= rowsCount; i++)
            {
                rowPos = i;
                
                if(controlCol > -1)
                    DrawReportRow(DetailBand, ev, controlCol);
                else               
                    DrawBand(DetailBand, ev);
                
                rowsProcessed++;

                if (rowsProcessed > rowsCount)
                {
                    ev.HasMorePages = false;
                    break;
                }
                else
                    ev.HasMorePages = true;

                if (bandY > maxY)
                {
                    break;
                }
            }
            if (drawRaster) DrawRasterLine(ev);

            if (ev.HasMorePages)
            {
                DrawBand(PageFooter, ev);
                return;
            }
            if (sumaryIdent )
               DrawBand(PageFooter, ev);
            else
               DrawBand(SumaryBand, ev);

            if (drawPs) DrawAutor(ev);
        }
        /// <summary>
        /// Draws the vertical column rules from lineY down past the last row. The left border and
        /// the rules bordering a summed column reach sumaryH below bandY, and the other rules stop
        /// at bandY. The date stamp goes just above the bottom of the left border.
        /// </summary>
        protected virtual void DrawRasterLine(PrintPageEventArgs ev)
        {
            int lnX = ev.MarginBounds.Left;
            int t0 = bandY;
            int t1 = lineY;
            int t2 = t0+ sumaryH;

            ev.Graphics.DrawLine(pen, lnX, t1, lnX, t2);
            Font currDateF = new Font(a.q.큤(), 7, FontStyle.Italic);
            if (currDate) DrawLabel(DateTime.Now.ToString(a.q.탁큢()), lnX, t2 - 10, 50, 10, currDateF, ev);
            t2 -= sumaryH;

            // Tracks whether the previous column was summed, so that the rule at its right edge,
            // which is also the next column's left edge, is drawn long.
            bool sumaryIdent=true;
            for (int i = 0; i < cols.Length; i++)
            {
                string[] colDef = cols[i].Split(a.q.탁킿().ToCharArray());
                // The width is read from the third field, as in the Columns setter.
                int colWidth = Convert.ToInt16(colDef[2]);
                
                if (colDef.Length > 4)
                {
                    sumaryIdent = true;
                    t2 = t0 + sumaryH;
                }
                else
                {
                    if (sumaryIdent)
                        sumaryIdent = false;
                    else
                        t2 = t0;
                }
                ev.Graphics.DrawLine(pen, lnX, t1, lnX, t2);
                lnX += colWidth;
            }
            // Closes the grid with the right edge and a horizontal line at the final t2.
            ev.Graphics.DrawLine(pen, lnX, lineY, lnX, t2);
            ev.Graphics.DrawLine(pen, ev.MarginBounds.Left, t2, lnX, t2);
        }
    }
    /// <summary>
    /// Groups adjacent rows that share the keyField value. A change of key draws GroupHeader, and
    /// the last row of each group is followed by PageFooter, which here acts as a group trailer.
    /// </summary>
    public class ComboReport : StandardReport
    {
        protected ReportBand GroupHeader;
        /// <summary>
        /// When true, SumaryBand is drawn after the last row.
        /// </summary>
        public bool Svi=true;
        protected string kljuc = a.q.탁큽();
        protected string keyField = a.q.탁킷();

        /// <summary>
        /// Labels[0] of the header is the first label HeaderSet added. Clearing PageFooter's labels
        /// drops everything FooterSet put there, leaving an empty 25-high trailer band.
        /// </summary>
        public ComboReport(): base()
        {
            PageHeader.Labels[0].Font = font14b;
            printDoc.DefaultPageSettings.Margins.Left = 50;

            GroupHeader = new ReportBand();
            GroupHeader.Height = 35;
            GroupHeader.DrawBotton = true;
            GroupHeader.Font = new Font(a.q.큤(), 12, FontStyle.Bold);
            ReportLabel grpLabel1 = new ReportLabel(a.q.킻킂(), (int)StringAlignment.Far, (int)StringAlignment.Center);
            grpLabel1.Top = 10;
            grpLabel1.Left = 170;
            GroupHeader.Labels.Add(grpLabel1);
            ReportLabel grpLabel = new ReportLabel(a.q.탁킷(), (int)StringAlignment.Near, (int)StringAlignment.Center);
            grpLabel.Top = 10;
            grpLabel.Left = 290;
            grpLabel.Width = 350;
            GroupHeader.Labels.Add(grpLabel);

            PageFooter.Labels.Clear();
            PageFooter.Font = font10b;
            PageFooter.Height = 25;
            SumaryBand.Font = font12b;

        }

        /// <summary>
        /// Uses MarginBounds.Bottom as the limit. A row counts as last when it is the final row or
        /// the next row has a different key. A page breaks before a row when there is no room for
        /// the row, plus its group header on a key change, plus the trailer if the row is last.
        /// rowsProcessed only grows after a row is drawn, so a row that did not fit is retried on
        /// the next page.
        /// </summary>
        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
            pageNo++;
            Strana.Text = a.q.킩킘() + pageNo.ToString();
            bandY = ev.MarginBounds.Top;

            int maxY = ev.MarginBounds.Bottom; 
            int detH = DetailBand.Height;
            
            DrawBand(PageHeader, ev);
            DrawBand(ColumnHeader, ev);
            bool last = true;
            for (int i = rowsProcessed; i <= rowsCount; i++)
            {
                rowPos = i;
                string gKey = dataView[rowPos][keyField].ToString();

                if (rowPos < rowsCount && (gKey == dataView[rowPos + 1][keyField].ToString()))
                    last = false;
                else
                    last = true;

                // kljuc keeps the last group drawn across pages. It is reset in EndPrint, so each
                // print starts with the first group header.
                if (kljuc != gKey)
                {
                    // Example: maxY 1124, bandY 1080 and detH 15 give rest 29; if the row is last,
                    // 29 - 25 = 4, which is not above 35, so the page breaks.
                    int rest = maxY - bandY - detH;

                    if (last) rest = rest - PageFooter.Height;
                    if (rest <= GroupHeader.Height) break;

                    DrawBand(GroupHeader, ev);
                    kljuc = gKey;
                }
                int rest1 = maxY - bandY;
                if (last) rest1 = rest1 - PageFooter.Height;
                if (rest1 <= detH) break;

                DrawBand(DetailBand, ev);
                rowsProcessed++;

                if (last) DrawBand(PageFooter, ev);
            }

            
            if (rowsProcessed > rowsCount)
                ev.HasMorePages = false;
            else
                ev.HasMorePages = true;

            // The summary is drawn only on the page where every row has been processed.
            if (!ev.HasMorePages && Svi)
                DrawBand(SumaryBand, ev);
        }
        /// <summary>
        /// Clearing kljuc makes the first row of the next run draw its group header again.
        /// </summary>
        protected override void printDoc_EndPrint(object Sender, PrintEventArgs ev)
        {
            base.printDoc_EndPrint(Sender, ev);
            kljuc = a.q.탁큽();
        }
    }
    /// <summary>
    /// Landscape listing with the index band and raster lines switched on, and an optional title
    /// page drawn before the data pages.
    /// </summary>
    public class BookReport : StandardReport
    {
        protected ReportBand prvaStranica;
        /// <summary>
        /// When true, the next page draws only prvaStranica; the flag is cleared after that page
        /// and EndPrint does not set it again.
        /// </summary>
        protected bool ttlPage;

        public BookReport()
            : base()
        {

            // Landscape is set first because its setter assigns default margins, which the later
            // PrintMargins call replaces.
            this.Landscape = true;
            idxBand = true;
            drawRaster = true;
            PrintMargins = new Margins(20, 49, 40, 40);
            PageHeader.Height = 50;
 
            ColumnHeader.Height = 50;

            DetailBand.Font = new Font(a.q.큤(), 8, FontStyle.Regular);
            sumaryH = 20;

            PageFooter.Height = 20;
            PageFooter.Font = new Font(a.q.큤(), 8, FontStyle.Bold);

            PageFooter.DrawBotton = true;

            SumaryBand.Height =20;
            SumaryBand.Font = new Font(a.q.큤(), 8, FontStyle.Bold);

            SumaryBand.DrawBotton = true;
        }
        /// <summary>
        /// Same paging as StandardReport but always draws rows with DrawBand. A title page returns
        /// early with HasMorePages true, so the data starts on the following page.
        /// </summary>
        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {          
            if (ttlPage)
            {
                DrawBand(prvaStranica, ev);
                ev.HasMorePages = true;
                ttlPage = false;
                return;
            }
            
			bandY = ev.MarginBounds.Top;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;

            pageNo++;
			Strana.Text = a.q.킩킘() + pageNo.ToString();
            DrawBand(PageHeader, ev);
 
            lineY = bandY;
            DrawBand(ColumnHeader, ev);
            if (idxBand)DrawBand(IndexBand, ev);

            int maxY = ev.MarginBounds.Height - (PageFooter.Height + 4);
            
            for (int i = rowsProcessed; i <= rowsCount; i++)
            {
                rowPos = i;
              
                    DrawBand(DetailBand, ev);
                
                rowsProcessed++;

                if (rowsProcessed > rowsCount)
                {
                    ev.HasMorePages = false;
                    break;
                }
                else
                    ev.HasMorePages = true;

                if (bandY > maxY)
                    break;
                
            }
            if (drawRaster) DrawRasterLine(ev);
            
            if (ev.HasMorePages)
            {
                DrawBand(PageFooter, ev);
                return;
            }
            if (sumaryIdent)
                DrawBand(PageFooter, ev);
            else
                DrawBand(SumaryBand, ev);

            if (drawPs) DrawAutor(ev);
        }
    }
	
	
    /// <summary>
    /// Draws one page with fixed bands and no row paging.
    /// </summary>
    public class OnePageReport : BaseReport
    {
       
        public int[] colWdt;
        public int rowH;
       


        public ReportBand ColumnHeader = new ReportBand();
        public ReportBand Body = new ReportBand();

        public OnePageReport()
            : base()

        {
           
            // Defaults to 30.
            rowH = 30;
            printDoc.DefaultPageSettings.Margins.Top = 40;


        }
        /// <summary>
        /// Draws header, column header, body and footer once, calls the raster hook, and reports no
        /// further pages.
        /// </summary>
        protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
        {
            bandY = ev.MarginBounds.Top;
           
            DrawBand(PageHeader, ev);

            DrawBand(ColumnHeader, ev);
            DrawBand(Body, ev);
           
            DrawBand(PageFooter, ev);
            DrawRasterLine(ev);
            ev.HasMorePages = false;
        }
        /// <summary>
        /// Empty hook called after the footer; subclasses can draw grid lines here.
        /// </summary>
        protected virtual void DrawRasterLine(PrintPageEventArgs ev)
        {
           
        }
    }
}
