/*
 * Builds a printed document from the given view of journal rows, using StandardReport bands. The
 * title number, the date and the PDF archive year come from the first row's br and datum, falling
 * back to today when the view is empty. More than 15 rows switch to a shorter header and detail
 * band.
 */
using System.Drawing;
using System.Collections.Generic;
using System;
using System.Drawing.Printing;
using System.Data;
using Firebird = FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
  public class GkTemRep : StandardReport
  {
    public GkTemRep(DataView Gk)
    {
      dataView = Gk;
      string FileName = "Temeljnica ";
      string y = DateTime.Now.Year.ToString();
      if (dataView.Count > 0)
      {
        FileName += dataView[0]["br"].ToString().Trim();
        y = Convert.ToDateTime(dataView[0]["datum"]).Year.ToString();
      }
      // With no rows the file name is just "Temeljnica " and the folder uses the current year.
      PdfFilePath = Udf.GetArhivaDir(Tpor.GK, y) + FileName;
      PrintMargins = new Margins(90, 90, 80, 40);
      PageHeader.Labels.Remove(Strana);
      PageHeader.Labels.Remove(pNaslov);
      Naslov.Text = "Temeljnica.   Br.: ";
      Naslov.Font = font14b;
      string d = DateTime.Now.ToString("dd-MM-yyyy");
      if (dataView.Count > 0)
			{
        d = Convert.ToDateTime(dataView[0]["datum"]).ToString("dd-MM-yyyy");
        Naslov.Text = "Temeljnica.   Br.: " + dataView[0]["br"].ToString();
      }
      PageHeader.AddBandwLabel("od:  " + d, 0, null, 2);
      // 16 or more rows get a header 120 high and rows 30 high; up to 15 rows get 200 and 40.
      if (dataView.Count > 15)
      {
        PageHeader.Height = 120;
        Naslov.Top = 70;
        DetailBand.Height = 30;
      }
      else
      {
        PageHeader.Height = 200;
        Naslov.Top = 100;
        DetailBand.Height = 40;
      }
      ColumnHeader.Height = 20;
      ColumnHeader.Font = font12bi;
      DetailBand.Font = font12;

      Columns = new string[] { "rb", "opis", "konto", "duguje", "potrazuje" };

      SumaryBand.Font = font12;
      int[] w = new int[] { 0, 40, 200, 35, 0, bandW - 400, 200 };
      // Summary captions: a total, an empty one, and the User.Obrada and User.Direktor texts each
      // followed by a colon.
      string[] s4 = new string[] {"Ukupno:","", User.Obrada+":", User.Direktor+":" };
      SumaryBand.LabelsBlok(s4, w, font12, null);
    }
  }
}
