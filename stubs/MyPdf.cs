// Replacement for the PDF writer `myPdf` that BaseReport.CreatePdfFile calls (the library itself is
// not part of this source). Only the members called are here. Each page of a PrintDocument is
// rendered by its own PrintPage handler into a bitmap at PdfImageControl.Resolution, kept in the
// chosen image form, and CreateFile writes the pages as full-page images into a PDF through
// PDFsharp (NuGet PDFsharp 6.2.4). The paper is A4, as BaseReport sets it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;

namespace myPdf
{
    /// <summary>How a rendered page is stored in the PDF: colour JPEG, lossless colour, 8-bit grey
    /// or 1-bit black and white (the default of BaseReport.SaveMod, 3).</summary>
    public enum SaveImageAs { Jpeg, IndexedImage, GrayImage, BWImage }

    public class PdfImageControl
    {
        public double Resolution = 96;
        public SaveImageAs SaveAs = SaveImageAs.Jpeg;
    }

    public class PdfDocument
    {
        readonly string fileName;
        // A4 in inches.
        public readonly double PageWidth, PageHeight;
        readonly List<byte[]> pages = new List<byte[]>();

        public PdfDocument(string fileName, bool landscape)
        {
            this.fileName = fileName;
            PageWidth = landscape ? 11.69 : 8.27;
            PageHeight = landscape ? 8.27 : 11.69;
        }

        public int PageCount { get { return pages.Count; } }

        internal void AddPage(byte[] image) { pages.Add(image); }

        /// <summary>Writes the PDF file: one page per rendered image, filling the page.</summary>
        public void CreateFile()
        {
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (byte[] image in pages)
                {
                    var page = doc.AddPage();
                    page.Width = XUnit.FromInch(PageWidth);
                    page.Height = XUnit.FromInch(PageHeight);
                    using (var gfx = XGraphics.FromPdfPage(page))
                    using (var ms = new MemoryStream(image))
                    using (var img = XImage.FromStream(ms))
                        gfx.DrawImage(img, 0, 0, page.Width.Point, page.Height.Point);
                }
                doc.Save(fileName);
            }
        }
    }

    /// <summary>
    /// A PrintDocument whose pages go into a PdfDocument. AddPagesToPdfDocument runs the PrintPage
    /// handlers as a printer would, in hundredths of an inch, page after page while HasMorePages.
    /// </summary>
    public class PdfPrintDocument : PrintDocument
    {
        readonly PdfDocument document;
        readonly PdfImageControl imageControl;
        float left, top, right, bottom;

        public PdfPrintDocument(PdfDocument document, PdfImageControl imageControl)
        {
            this.document = document;
            this.imageControl = imageControl;
        }

        /// <summary>Margins in inches.</summary>
        public void SetMargins(float left, float top, float right, float bottom)
        {
            this.left = left; this.top = top; this.right = right; this.bottom = bottom;
        }

        public void AddPagesToPdfDocument()
        {
            float res = (float)imageControl.Resolution;
            int w = (int)Math.Round(document.PageWidth * 100), h = (int)Math.Round(document.PageHeight * 100);
            Rectangle pageBounds = new Rectangle(0, 0, w, h);
            Rectangle marginBounds = Rectangle.FromLTRB((int)Math.Round(left * 100), (int)Math.Round(top * 100),
                w - (int)Math.Round(right * 100), h - (int)Math.Round(bottom * 100));
            PageSettings settings = (PageSettings)DefaultPageSettings.Clone();
            settings.Landscape = document.PageWidth > document.PageHeight;
            settings.Margins = new Margins(marginBounds.Left, w - marginBounds.Right, marginBounds.Top, h - marginBounds.Bottom);

            OnBeginPrint(new PrintEventArgs());
            bool more = true;
            while (more)
            {
                using (Bitmap bmp = new Bitmap((int)Math.Round(document.PageWidth * res), (int)Math.Round(document.PageHeight * res), PixelFormat.Format24bppRgb))
                {
                    // A printer's page unit is a hundredth of an inch: at 100 dpi that is a
                    // pixel, scaled up to the resolution. Fonts in points follow the same scale.
                    bmp.SetResolution(100, 100);
                    PrintPageEventArgs e;
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.PageUnit = GraphicsUnit.Pixel;
                        g.ScaleTransform(res / 100, res / 100);
                        e = new PrintPageEventArgs(g, marginBounds, pageBounds, settings);
                        OnPrintPage(e);
                    }
                    if (e.Cancel) break;
                    document.AddPage(Encode(bmp, imageControl.SaveAs));
                    more = e.HasMorePages;
                }
            }
            OnEndPrint(new PrintEventArgs());
        }

        static byte[] Encode(Bitmap bmp, SaveImageAs saveAs)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                if (saveAs == SaveImageAs.Jpeg)
                    bmp.Save(ms, ImageFormat.Jpeg);
                else if (saveAs == SaveImageAs.IndexedImage)
                    bmp.Save(ms, ImageFormat.Png);
                else
                    using (Bitmap reduced = Reduce(bmp, saveAs == SaveImageAs.BWImage))
                        reduced.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>Grey (8-bit, grey palette) or black and white (1-bit, threshold at half).</summary>
        static Bitmap Reduce(Bitmap src, bool bw)
        {
            int w = src.Width, h = src.Height;
            Bitmap dst = new Bitmap(w, h, bw ? PixelFormat.Format1bppIndexed : PixelFormat.Format8bppIndexed);
            ColorPalette pal = dst.Palette;
            for (int i = 0; i < pal.Entries.Length; i++)
            {
                int v = bw ? i * 255 : i;
                pal.Entries[i] = Color.FromArgb(v, v, v);
            }
            dst.Palette = pal;

            BitmapData s = src.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData d = dst.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, dst.PixelFormat);
            byte[] srow = new byte[Math.Abs(s.Stride)], drow = new byte[Math.Abs(d.Stride)];
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(s.Scan0 + y * s.Stride, srow, 0, srow.Length);
                Array.Clear(drow, 0, drow.Length);
                for (int x = 0; x < w; x++)
                {
                    int grey = (srow[x * 3] * 114 + srow[x * 3 + 1] * 587 + srow[x * 3 + 2] * 299) / 1000;
                    if (!bw) drow[x] = (byte)grey;
                    else if (grey >= 128) drow[x >> 3] |= (byte)(0x80 >> (x & 7));
                }
                Marshal.Copy(drow, 0, d.Scan0 + y * d.Stride, drow.Length);
            }
            src.UnlockBits(s);
            dst.UnlockBits(d);
            return dst;
        }
    }
}
