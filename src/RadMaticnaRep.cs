/*
 * Prints the rows that RadMaticna built, starting a new page for each employee, and sets a PDF
 * path under the folder given by Udf.GetArhivaDir. printDoc_PrintPage is called once per page. It
 * keeps its place in rowsProcessed and rowPos between calls.
 */
#region using

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Windows.Forms;

using zaldeZa.Print;

#endregion

namespace Altetro
{
   public class RadMaticnaRep : StandardReport
	{
     RadMaticna Rad;
     string     radnik = "";
     bool       radnici = false;
     bool       naslovnica = true;
     ReportBand mojNaslov;

     public RadMaticnaRep(RadMaticna Rform)
		{
        Rad            = Rform;
        string   filename = "RadMaticna" + ".pdf";
        PdfFilePath = Udf.GetArhivaDir("Kadrovska") + filename;

        Naslov.Text   = "Podaci o radniku";
        // With no employee entered, the first printed page is a cover page drawn from mojNaslov.
        if (Rad.fRadnik.Text.ToString() == String.Empty) 
        {
          radnici = true;
          naslovnica = true;
        }  
        
        mojNaslov     = NaslovRep.Naslovnica(Naslov.Text, " ", false);
        dataView      = Rad.Maticna;
        PrintMargins  = new System.Drawing.Printing.Margins (75, 45, 30, 40);
        PageHeader.Height += 30;

        Strana.Text    = " ";
        DetailBand.Height    = 25;
        DetailBand.Font  = font12;
        Columns = Rad.Grid.ColArray;

        // Reads the first row, so Maticna must already hold rows; Print_Data prints only then.
        radnik = dataView[0]["Radnik"].ToString();
     }
     // metode

     protected override void printDoc_PrintPage(object Sender,
                                               PrintPageEventArgs ev)
     {
       pageNo++;
       if (radnici)
       {
         if (naslovnica)
         {
            DrawBand(mojNaslov,ev);
            ev.HasMorePages = true;
            naslovnica = false;
            // Undoes this call's increment, so the cover page is not counted in the page numbers.
            pageNo = --pageNo;
            return;
         }
         else
             Strana.Text = "Strana " + pageNo.ToString();
       }

       bandY = ev.MarginBounds.Top;
       // Assumes rowPos is at an employee's first row. By the polja order, that row holds the Id
       // and the next row holds the surname.
       string str = "Radnik: " + dataView[rowPos]["Vrijednost"].ToString() + " " +
          dataView[rowPos + 1]["Vrijednost"].ToString();
       pNaslov.Text = str;
       DrawBand(PageHeader,ev);  
       for (int i = rowsProcessed; i <= rowsCount; i++)
       {
         rowPos = i;
         string bndRadnik = dataView[rowPos]["Radnik"].ToString();
         if (radnik != bndRadnik) 
         {
         // nova Maticna
           radnik = bndRadnik;
           // rowPos stays on the new employee's first row, so the next page's header is built from
           // it.
           break;
         }
         DrawBand(DetailBand,ev);
         rowsProcessed++;
       }
       // rowsCount is treated as the last index. On the last page the method returns before
       // PageFooter is drawn.
       if (rowsProcessed > rowsCount)
       {
          ev.HasMorePages = false;
          return;
       }

    DrawBand(PageFooter,ev);
    ev.HasMorePages = true;
   }
  }
}
