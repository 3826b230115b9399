/*
 * Extends the standard print preview dialog. The constructor reaches private members of
 * PrintPreviewDialog through reflection, hides one button, retitles toolbar items and puts its own
 * print button first. That button prints the page images already rendered in the preview rather
 * than re-running the report, using a private PrintDocument whose PrintPage handler draws one
 * stored image per page. FromPage and ToPage carry the chosen range from the click handler to the
 * page handler.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace Altetro
{
    public class myPrintPreview : PrintPreviewDialog
    {
        private ToolStripButton print0;
        private PrintDocument pd;

        /// <summary>
        /// FromPage is a zero-based index that pd_PrintPage advances as pages print; ToPage is
        /// one-based and inclusive.
        /// </summary>
        private int PageCount;
        private int FromPage;
        private int ToPage;

        public myPrintPreview()
        {
            Type m = typeof(PrintPreviewDialog);

            // Each GetField lookup depends on a private field of PrintPreviewDialog having the
            // name returned by a.q. The split button's fifth drop-down item is clicked during
            // construction.
            ToolStrip toolStrip = (ToolStrip)m.GetField(a.q.큷큿(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            ((ToolStripSplitButton)toolStrip.Items[1]).DropDownItems[4].PerformClick();
            ((ToolStripButton)m.GetField(a.q.큷킇(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Visible = false;

            print0 = new ToolStripButton();
            print0.ToolTipText = a.q.큷킦();
            print0.ImageIndex = 0;
            print0.Click += new EventHandler(print0_Click); ;

            // Items are copied to an array, retitled, cleared and re-added so that print0 ends up
            // first on the toolbar.
            ToolStripItem[] items = new ToolStripItem[toolStrip.Items.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = toolStrip.Items[i];
                if (items[i].Text == a.q.큷큽())
                    items[i].Text = a.q.큷탋();
                if (items[i].Text == a.q.큷킷())
                    items[i].Text = a.q.큷킙();
                if (items[i].Text == a.q.큷킺())
                    items[i].Text = a.q.큷킡();
                if (items[i].Text == a.q.큷탉())
                    items[i].Text = a.q.큷킮();
                if (items[i].Text == a.q.큷탍())
                    items[i].Text = a.q.큷킅();
            }

            toolStrip.Items.Clear();
            toolStrip.Items.Add(print0);
            for (int i = 0; i < items.Length; i++)
                toolStrip.Items.Add(items[i]);

            ToolStripButton toolStripButton3 = (ToolStripButton)m.GetField(a.q.큷킸(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            toolStripButton3.Width = 70;
            toolStripButton3.Text = a.q.탁킌();
            ToolStripLabel toolStripLabel2 = (ToolStripLabel)m.GetField(a.q.큷킜(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            toolStripLabel2.Text = a.q.큷킉();

            pd = new PrintDocument();
            pd.PrintPage+=new PrintPageEventHandler(pd_PrintPage);
        }

        private void print0_Click(object sender, EventArgs args)
        {
            // The paper is switched to landscape when the first page is wider than it is tall.
            // Nothing is printed if the preview has no pages.
            if (getPageCount() == 0)
                return;
            Image img1 = getPageImage(0);

            // Landscape is only ever set to true here, so it stays set on pd for later prints from
            // this dialog.
            if (img1.Width > img1.Height)
                pd.DefaultPageSettings.Landscape = true;

            int pc = getPageCount();
            PrintDialog pd1 = new PrintDialog();
            pd1.AllowSelection = false;
            pd1.AllowSomePages = true;
            pd1.Document = pd;
            pd1.PrinterSettings.FromPage = 1;
            pd1.PrinterSettings.ToPage = pc;
            DialogResult result = pd1.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The range is clamped to the preview and made zero-based: with 5 pages and a
                // request of 2 to 9, ToPage becomes 5 and FromPage 1, printing the second to fifth
                // images.
                ToPage = Math.Min(pd1.PrinterSettings.ToPage, pc);
                FromPage = Math.Min(pd1.PrinterSettings.FromPage,ToPage)- 1;
                pd.Print();
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs ppea)
        {
            // Each image is drawn unscaled at the page origin, and printing stops once the
            // zero-based FromPage reaches ToPage - 1.
            ppea.Graphics.DrawImage(getPageImage(FromPage), 0, 0);
            if (FromPage == ToPage-1)
                ppea.HasMorePages = false;
            else
            {
                FromPage++;
                ppea.HasMorePages = true;
            }
        }

        private System.Drawing.Printing.PreviewPageInfo[] getPages()
        {
            PreviewPageInfo[] pages = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField(a.q.큷킍(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PrintPreviewControl);
            // Besides returning the pages, this records their number in PageCount.
            PageCount = pages.Length;
            return pages;
        }

        private System.Drawing.Image getPageImage(int i)
        {
            // Each call reads the control's private page array again through reflection, so images
            // and counts follow the latest rendered preview.
            PreviewPageInfo[] pages = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField(a.q.큷킍(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PrintPreviewControl);
            return pages[i].Image;
        }

        private int getPageCount()
        {
            PreviewPageInfo[] pages = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField(a.q.큷킍(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PrintPreviewControl);
            return pages.Length;
        }
    }
}
