/*
 * Lays out a one-page printout of a single order held open in a Pnalog form, reading text straight
 * from its controls and rows from its View, Qry and Otr views. The constructor sets the PDF path,
 * then builds the page header, body and footer in that order. Each section stacks label blocks:
 * every LabelsBlok call returns the y where the next block starts, and the final y sets the band
 * height.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;

namespace Altetro
{
  public class PnalogRep : OnePageReport
  {
    private Pnalog nalog;
    private DataRowView prviRed;

    public PnalogRep(Pnalog Rform)
    {
      nalog = Rform;
      string file = a.q.킏큤() + nalog.Broj.Text;
      // The archive subfolder comes from Datum.Text starting at its seventh character, and the
      // file name is a fixed prefix plus the order number.
      PdfFilePath = Udf.GetArhivaDir(a.q.킏키(), nalog.Datum.Text.Substring(6)) + file;
      Naslov.Text = a.q.킏큹();
      dataView = nalog.View;
      // nalog.View must hold at least one row, or this index throws.
      prviRed = dataView[0];
      bandPageHeader();
      bandBody();
      bandPageFooter();

    }

    private void bandPageHeader()
    {
      PageHeader.Labels.RemoveAt(3);
      int[] L = new int[] { 0, 80, 25, 150, 150, 230, 150 };
      string[] T = new string[] { a.q.킏큪(), a.q.큷큘(), a.q.킏큻(), a.q.킏탆() };
      PageHeader.LabelsRow(T, L, font12b);
      ColumnHeader.DrawTop = true;
      int y = 5;
      L = new int[] { 30, y, 120, 25, 0, 25, 250 };
      T = new string[] { a.q.킏크(), nalog.cbRadnik.Text + a.q.큷큡() };
      y = ColumnHeader.LabelsBlok(T, L, font12bi);

      L = new int[] { 60, y, 620, 25 };
      string reg = a.q.킏큞() + nalog.Registracija.Text;
      // A different label prefix is used when any transport other than the first is selected.
      if (nalog.Prevoz.SelectedIndex > 0) reg = a.q.킏큛() + nalog.Registracija.Text;
      T = new string[] { a.q.킏탖() + nalog.RadnoMj.Text, 
        a.q.킏큣()+ nalog.Polazak.Text.Substring(0, 10)+a.q.킏탎()+nalog.Odrediste.Text, a.q.킏큟() + nalog.Zadatak.Text, 
        a.q.킏킈() + reg, a.q.킏큩() + User.Naziv };
      y = ColumnHeader.LabelsBlok(T, L, font12bi);

      ColumnHeader.PotpisLine(a.q.킏큧(), 440, y + 25, 220, 20, font8, true);
      // The height leaves room for the signature line drawn at y + 25 with height 20.
      ColumnHeader.Height = y + 45;
    }

    private void bandBody()
    {
      Body.DrawTop = true;
      int y = 5;
      int[] L = new int[] { 30, y, 220, 25 };
      string[] T = new string[] { a.q.킏탔(), a.q.킏킶() };
      y = Body.LabelsBlok(T, L, font12b);

      L = new int[] { 60, y, 520, 25 };
      T = new string[] { a.q.킏큰()+nalog.Polazak.Text.Substring(0,10)+a.q.킏탎()+nalog.Polazak.Text.Substring(11,5)+a.q.킏킫(), 
        a.q.킏큠()+nalog.Povratak.Text.Substring(0,10)+a.q.킏탎()+nalog.Povratak.Text.Substring(11,5)+a.q.킏킫(), 
        a.q.큾큫()+nalog.Sati.Text.Trim()+a.q.큾탁()+nalog.Dani.Text.Trim()+a.q.큾킻()+nalog.IznosDnevnice.Text.Trim()+a.q.큾킁()};
      y = Body.LabelsBlok(T, L, font12bi);

      L = new int[] { 350, y, 200, 25, 0, 0, 130 };
      T = new string[] { a.q.큾킠(), a.q.큾킯()};
      y = Body.LabelsBlok(T, L, font12bi);
      Body.DrawFrame(350, y, bandW - 350, 0);

      // relacija
      y += 5;
      Body.AddLabel(a.q.큾탒(), 30, y, 400, 25, 0, null);
      int r = nalog.Qry.Count;
      L = new int[] { 60, y + 50, 600, 25 };
      // One heading line, one line per relation and one closing line. With 3 relations, for
      // example, T has 5 entries.
      T = new string[r+2];
      T[0] = a.q.큾큳();
      int i = 1;
      foreach (DataRowView rel in nalog.Qry)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append(Udf.SetLength(rel[a.q.클큻()].ToString(),20));
        sb.Append(Udf.SetLength(rel[a.q.클탍()].ToString(), 20));
        sb.Append(nalog.Prevoz.Text);
        Int16 km = Convert.ToInt16(rel[a.q.클탆()]);
        sb.Append(Udf.LeadSpace(km.ToString(),15)+a.q.큾탊());
        // The amount column is printed only when the first transport option is selected.
        if (nalog.Prevoz.SelectedIndex == 0)
        {
          double d = Convert.ToDouble(rel[a.q.탑()]);
          sb.Append(Udf.LeadSpace(d.ToString(a.q.탍키()),18));
        }
        T[i] = sb.ToString();
        i++;
      }
      T[i] = a.q.큾킼() + nalog.OdKm.Text.Trim() + a.q.큘탋() + nalog.DoKm.Text.Trim();
      y = Body.LabelsBlok(T, L, font12b);

      L = new int[] { 350, y, 200, 25, 0, 0, 130 };
      T = new string[] { a.q.큾킆(), a.q.큾큷() };
      y = Body.LabelsBlok(T, L, font12bi);
      Body.DrawFrame(350, y, bandW - 350, 0);

      // The other-costs section appears only when Ostali is positive. It takes two entries per
      // cost row: the description, then the formatted amount.
      if (nalog.Ostali.Value > 0.00)
      {
        y += 5;
        Body.AddLabel(a.q.큾큨(), 30, y, 400, 25);
        int r2 = nalog.Otr.Count * 2;
        L = new int[] { 60, y + 25, 400, 25, 0, 0, 100 };
        T = new string[r2];
        i = 0;
        foreach (DataRowView otr in nalog.Otr)
        {
          T[i] = otr[a.q.큗()].ToString();
          double d = Convert.ToDouble(otr[a.q.탑()]);
          T[i + 1] = d.ToString(a.q.탍키()) + a.q.큷킗();
          i += 2;
        }
        y = Body.LabelsBlok(T, L, font12b);

        L = new int[] { 350, y, 200, 25, 0, 0, 130 };
        T = new string[] { a.q.큾킌(), a.q.큾킹() };
        y = Body.LabelsBlok(T, L, font12bi);
      }

      Body.Height = y + 20;
    }

    private void bandPageFooter()
    {
        PageFooter.Labels.Clear();
        int y = 5;
        int[] L;
        string[] T;
        L = new int[] { 350, y, 200, 25, 0, 0, 130 };
        T = new string[] { a.q.큾탂(), a.q.큾탌() };
        // Both footer blocks start at y = 5, and only the second block's end sets the footer
        // height.
        PageFooter.LabelsBlok(T, L, font12b);

        L = new int[] { 30, y, 400, 43 };
        T = new string[] { User.Mjesto+a.q.킏()+nalog.Datum.Text, a.q.큾킀(), a.q.탁큽(), a.q.큾큭() };
        y = PageFooter.LabelsBlok(T, L, font12bi);
        PageFooter.PotpisLine(a.q.큾큿(), 440, 80, 220, 20, font8, true);
        PageFooter.PotpisLine(a.q.킏큧(), 440, 160, 220, 20, font8, true);
        PageFooter.Height = y;
    }
  }
}
