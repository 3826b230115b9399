using System;
using System.Data;
using System.Windows.Forms;

namespace Altetro
{
  public class GkKomBil : GkBil
  {
    private double[] analitikaSuma;
    private double[] mAnalitika;

    public GkKomBil()
    {
      Grupa6.Visible = true;
      Analitika.Text = "Bilanca";
      // The partner's balances come with the balance rows; a subtotal row has none of its own.
      foreach (string c in new string[] { "S_RA_P", "S_TG_P", "S_RA_D", "S_TG_D" }) QryT.Columns.Add(c, typeof(double)).DefaultValue = 0.0;
      Data.AddTableColumns(QryT, "Rang_RTG", "InternaStavka", "EksternaStavka");
    }

    [STAThread]
    public new static DialogResult Run()
    {
      GkKomBil WF = new GkKomBil();
      return WF.ShowDialog();
    }

    public override void FillQry()
    {
      // The totals arrays and the "last prefix" markers are reset on every call, so repeated calls
      // never carry subtotals over from an earlier run.
      Cursor.Current = Cursors.WaitCursor;
      Grid.DataSource = null;

      QryT.Clear();
      mAnalitika = new double[6];
      mGrupa = new double[6];
      mKlasa = new double[6];
      string lastGrp6Konto = "";
      string lastGrpKonto = "";
      string lastKlsKonto = "";

      for (int i = 0; i < Bilanca.Count; i++)
      {
        row = Bilanca[i];
        string kont = row["Konto"].ToString();

        if (Grupa6.Checked)
        {
          if (kont.Substring(0, 6) != lastGrp6Konto)
          {
            if (lastGrp6Konto != "") AddRow(3, "Podgrupa " + lastGrp6Konto, mAnalitika);
            lastGrp6Konto = kont.Substring(0, 6);
          }
          AddRowValue(mAnalitika);
        }

        // Subtotal rows are emitted when the leading three characters of Konto change, so Bilanca
        // is expected in Konto order. Every Konto needs at least six characters here and at the
        // six-character level, or Substring throws.
        if (Grupa.Checked)
        {
          if (kont.Substring(0, 3) != lastGrpKonto)
          {
            if (lastGrpKonto != "") AddRow(3, "Podgrupa " + lastGrpKonto, mGrupa);
            lastGrpKonto = kont.Substring(0, 3);
          }
          AddRowValue(mGrupa);
        }

        if (PoKlasama.Checked)
        {
          if (kont.Substring(0, 1) != lastKlsKonto)
          {
            if (lastKlsKonto != "") AddRow(1, "Podklasa " + lastKlsKonto, mKlasa);
            lastKlsKonto = kont.Substring(0, 1);
          }
          AddRowValue(mKlasa);
        }

        if (Analitika.Checked)
        {
          // A matching analytic run is summed and skipped as one block, and the returned index is
          // its last row, so the loop's own i++ goes on with the row that ends the run.
          if (kont.IndexOf(User.Kpl[40]) > -1) { i = SumAnalitika("A-koto", User.Kpl[40], i); continue; }
          if (kont.IndexOf(User.Kpl[41]) > -1) { i = SumAnalitika("P-koto", User.Kpl[41], i); continue; }
          if (kont.IndexOf(User.Kpl[42]) > -1) { i = SumAnalitika("Računi", User.Kpl[42], i); continue; }
          if (kont.IndexOf(User.Kpl[43]) > -1) { i = SumAnalitika("Pod-klas", User.Kpl[43], i); continue; }
          if (kont.IndexOf(User.Kpl[44]) > -1) { i = SumAnalitika("Banke", User.Kpl[44], i); continue; }
          if (kont.IndexOf(User.Kpl[45]) > -1) { i = SumAnalitika("DND-P-RTG", User.Kpl[45], i); continue; }
          row = Bilanca[i];
        }

        CopyRow();
      }

      //Ovisno o opciji iz kojih grupa i klasa se spremaju samo ne analitika.. analitika se spremlja u posebnog routine-u

      if (Grupa6.Checked) AddRow(3, "Podgrupa " + lastGrp6Konto, mAnalitika);
      if (Grupa.Checked) AddRow(3, "Podgrupa " + lastGrpKonto, mGrupa);
      if (PoKlasama.Checked) AddRow(1, "Podklasa " + lastKlsKonto, mKlasa);

      foreach (DataRowView rw in Qry)
      {
        string kons = rw["Konto"].ToString();
        // The balance is both P amounts minus both D amounts. For example, 100 + 50 - 30 - 0 gives
        // 120 in InternaStavka and 0 in EksternaStavka. A result of -40 gives 0 and 40 instead.
        double saldo = System.Convert.ToDouble(rw["S_RA_P"]) + System.Convert.ToDouble(rw["S_TG_P"]) - System.Convert.ToDouble(rw["S_RA_D"]) - System.Convert.ToDouble(rw["S_TG_D"]);

        rw.BeginEdit();
        // Konto is placed inside quotes in the filter, so a quote within an account number would
        // break the filter expression.
        Konto.RowFilter = "Konto = '" + kons + "'";
        if (Konto.Count > 0)
        {
          string rNaziv = Konto[0]["Rang_RTG"].ToString();
          if (rNaziv.Length > 0) rw["Rang_RTG"] = rNaziv;
        }

        if (saldo >= 0)
        {
          rw["InternaStavka"] = saldo;
          rw["EksternaStavka"] = 0;
        }
        else
        {
          rw["InternaStavka"] = 0;
          rw["EksternaStavka"] = -saldo;
        }
        rw.EndEdit();
      }

      Grid.DataSource = Qry;
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// This sums the consecutive rows whose Konto contains aKonto, beginning at poz, and returns
    /// the index of the run's last row. The current row was already added to the subgroup, group
    /// and class totals before this call, so it is subtracted first and comes back through
    /// AddAnalitika.
    /// </summary>
    public int SumAnalitika(string Naziv, string aKonto, int poz)
    {
      if (Grupa6.Checked) MinusRowValue(mAnalitika);
      if (Grupa.Checked) MinusRowValue(mGrupa);
      if (PoKlasama.Checked) MinusRowValue(mKlasa);
      string kont = Bilanca[poz]["Konto"].ToString();
      analitikaSuma = new double[6];

      while (kont.IndexOf(aKonto) > -1)
      {
        row = Bilanca[poz];
        AddRowValue(analitikaSuma);
        poz++;
        // An empty Konto past the end makes the while condition false, so the run ends at the last
        // row.
        kont = poz < Bilanca.Count ? Bilanca[poz]["Konto"].ToString() : "";
        if (poz >= Bilanca.Count) break;
      }
      AddAnalitika(analitikaSuma);
      AddRow(6, Naziv + aKonto, analitikaSuma);
      return poz - 1;
    }

    /// <summary>
    /// The six sums of the analytic run are carried into the running subgroup, group and class
    /// totals.
    /// </summary>
    public override void AddAnalitika(double[] Analitika)
    {
      for (int i = 0; i < 6; i++)
      {
        if (Grupa.Checked) mGrupa[i] += Analitika[i];
        if (Grupa6.Checked) mAnalitika[i] += Analitika[i];
        if (PoKlasama.Checked) mKlasa[i] += Analitika[i];
      }
    }
  }
}
