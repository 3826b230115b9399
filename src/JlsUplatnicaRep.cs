/*
 * Builds a printable invoice report, archived as PDF, whose last page ends with a payment slip
 * band and a barcode. The constructor ties the page header to the form's Kfa view and the detail
 * rows to Racline, lays out the header, summary and signature, and prepares the slip band.
 * printDoc_PrintPage draws one page per call and keeps rowsProcessed between calls, so each page
 * picks up where the previous one stopped.
 */
namespace Altetro {
  using System.Drawing;
  using System.Drawing.Printing;

  public class JlsUplatnicaRep : StandardReport {
    private ReportBand UplCenter;
    private JlsUplatnica myForm;
    public JlsUplatnicaRep(JlsUplatnica frm) {
      myForm = frm;
      string UplFile = Constant.ARH_UPL_CENTER + myForm.Broj.TrimText;
      PdfFilePath = Udf.GetArhivaDir(Constant.JLS_UPL) + UplFile;
      sumaryIdent = true;
      dataView = myForm.Racline;
      PageHeader.dataView = myForm.Kfa;
      rowPos = 0;
      PageHeader.Labels.Clear();
      PageHeader.Height = 355;
      int y = 0;
      // Zaglavlje returns the y just below the heading, and the frame line is drawn 5 units
      // beneath it.
      y = myReport.Zaglavlje(PageHeader);
      PageHeader.DrawFrame(0, y + 5, bandW, 0);

      myReport.KupacFakture(PageHeader, myForm.xRac);
      myReport.RacunFaktureX(PageHeader, myForm.xRac, Constant.ZaglavlViz);
      ColumnHeader.Height = 35;
      ColumnHeader.Font = font12b;
      DetailBand.Height = 60;
      DetailBand.Font = font12;
      DetailBand.LabelMultiLine = true;
      SumaryBand.Font = font12;

      Columns = new string[]{Constant.R_T, Constant.OPIS,
                               Constant.R_IZNOS,
                               Constant.R_POR,
                               Constant.R_POZIV_NA_BROJ,
                               Constant.R_KLASIFIKACIJA};
      int UkupnoY = myReport.IznosFaktureX(SumaryBand, myForm.xRac);
      // The signature block starts 25 units below the end of the totals.
      UkupnoY += 25;
      myReport.PotpisFakture(SumaryBand, bandW, UkupnoY, Constant.Prodaja, Constant.Prodaja);
      string grad = User.Grad;
      string iban = User.Iban;
      // For Vrsta index 4, the shared User city and IBAN are replaced by POLJOPRIVREDNA and the
      // form's IBAN while the slip is built, then put back.
      if (myForm.Vrsta.SelectedIndex == 4) {
        User.Grad = Constant.POLJOPRIVREDNA;
        User.Iban = myForm.IBAN.Text;
      }
      UplCenter = Hub3Rep.SetUplatnica(myForm.xRac);
      if (myForm.Vrsta.SelectedIndex == 4) {
        User.Grad = grad;
        User.Iban = iban;
      }
    }
    protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev) {
      bandY = ev.MarginBounds.Top;
      strFormat.FormatFlags = StringFormatFlags.NoWrap;
      pageNo++;

      Strana.Text = Constant.STRANA + pageNo.ToString();

      DrawBand(PageHeader, ev);
      lineY = bandY;
      DrawBand(ColumnHeader, ev);

      for (int Loop = rowsProcessed; Loop <= rowsCount; Loop++) {
        rowPos = Loop;
        DrawBand(DetailBand, ev);
        rowsProcessed++;
        if (rowsProcessed > rowsCount)         break;
        // Once bandY passes 550 the page breaks, and the next call continues from the next row.
        if (bandY > 550) {
          ev.HasMorePages = true;
          break;
        }
      }
      if (ev.HasMorePages) {
        DrawBand(PageFooter, ev);
      } else {
        // Last page: the summary, then the slip at fixed y 782 and x 5; bandX goes back to the
        // left margin before the barcode is drawn.
        DrawBand(SumaryBand, ev);
        bandY = 782;
        bandX = 5;
        DrawBand(UplCenter, ev);
        bandX = printDoc.DefaultPageSettings.Margins.Left;
        Hub3Rep.DrawBarCodeX(myForm.xRac, ev);
        DrawAutor(ev);
      }
    }
  }
}
