using System.Drawing;
using System.Drawing.Printing;

namespace Altetro
{
   public class DiKarticaRep : StandardReport
   {
      private DiKartica frmRpt;

      public DiKarticaRep(DiKartica frm)
      {
         frmRpt = frm;
         string PdfFile = @"\DugDKart.pdf";
         PdfFilePath = Udf.GetArhivaDir(Global.SecureDir()) + PdfFile;

         // The report reads the form's filtered write-off view, so it prints exactly what the grid
         // shows.
         dataView = frmRpt.Otpis;

         PrintMargins = new Margins(130, 130, 60, 40);
         PageHeader.Height = 105;

         // The title takes the inventory number from the first asset row, or omits it when the asset
         // filter leaves no row.
         Naslov.Text = Global.NaslovDugKart() + (frmRpt.Imovina.Count > 0 ? frmRpt.Imovina[0]["Inventurni"].ToString() : "");
         Naslov.Top = 60;
         // The second title and the page number are removed, so the card prints with one title and
         // no page counter.
         PageHeader.Labels.Remove(pNaslov);

         PageHeader.Labels.Remove(Strana);

         // Row header
         DetailBand.Font = font12;
         DetailBand.Height = 22;

         // Body
         Columns = frmRpt.Columns;

      }
   }
}
