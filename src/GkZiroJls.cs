/*
 * A grid form that loads the TKfa rows, ordered by GKG_KYR.GKG_DATUM descending, into the view
 * Ifa, and loads the TKupci rows into the view Kupci. The base class's Primici input reaches
 * DefPKonto, which parses it, picks one Ifa row and fills the current row with its amount,
 * customer, number and date. DefPKonto then builds mKonto from a User.Kpl prefix and checks it
 * against Konto. ZatvoriRacune later finds each linked Ura or Ifa row again, passes it to
 * Data.ZatRac and saves both adapters.
 */
namespace Altetro
{
  public class GkZiroJls : GkZiroBase
  {
    #region Konstruktor

    private TKfa tKfa;
    private System.Data.DataView Ifa;
    private TKupci tKupci;
    protected System.Data.DataView Kupci;
    public GkZiroJls()
    {
      tKfa = new TKfa();
      // The clause is appended before the Fill below, so the Fill loads rows in descending date
      // order.
      tKfa.Da.SelectCommand.CommandText = tKfa.Da.SelectCommand.CommandText + " WHERE 1=1 ORDER BY GKG_KYR.GKG_DATUM DESC";
      tKfa.Da.Fill(tKfa.Table);
      Ifa = new System.Data.DataView(tKfa.Table);
      // Ifa.Find in DefPKonto searches this IFA_SIF sort key.
      Ifa.Sort = "IFA_SIF";

      tKupci = new TKupci();
      tKupci.Da.Fill(tKupci.Table);
      Kupci = new System.Data.DataView(tKupci.Table);
      // Kupci.Find in DefPKonto searches this KUP_J sort key.
      Kupci.Sort = "KUP_J";

      Help.HelpNamespace = User.WebHelp + "Jelosluz/pregledizationavkizauslugu.htm";
    }

    #endregion Konstruktor

    [System.STAThread]
    public static System.Windows.Forms.DialogResult Run()
    { GkZiroJls frm = new GkZiroJls(); return frm.ShowDialog(); }

    #region Events

    /// <summary>
    /// F2 in column 0 or 1 writes the KontoTrazi result into the cell being edited, and F4 in
    /// column 1 writes the KupTrazi result followed by a dot.
    /// </summary>
    protected override void Grid_ColKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      int i = Grid.CurrentCell.ColumnIndex;
      System.Windows.Forms.DataGridViewTextBoxEditingControl tb = (System.Windows.Forms.DataGridViewTextBoxEditingControl)Grid.EditingControl;
      if (e.KeyCode == System.Windows.Forms.Keys.F2 && i == 0)
      {
        mKonto = KontoTrazi.Run(tKonto);
        tb.Text = mKonto;
      }
      if (e.KeyCode == System.Windows.Forms.Keys.F4 && i == 1)
      {
        mKup = KupTrazi.Run(tKupci);
        tb.Text = mKup + @".";
      }
      if (e.KeyCode == System.Windows.Forms.Keys.F2 && i == 1)
      {
        mKonto = KontoTrazi.Run(tKonto);
        tb.Text = mKonto;
      }
    }

    #endregion Events

    #region Methods

    /// <summary>
    /// Returns 2 when an Ifa row was used and 1 when the customer has none. An example input is
    /// "3.012.00045", which gives mPd "3" and mKup "012", and "00045" is passed through Udf.LSN.
    /// </summary>
    protected override int DefPKonto()
    {
      int ret = 2;
      mKonto = Primici;

      string mLjd = "";
      string mKup = "";
      string mIfa = @"";
      string mKpl = "";
      string mPd = "";
      int j;
      string mPP;
      if (Primici.IndexOf(@".") == 1)
      {
        mPd = Primici.Substring(0, 1);
        // The Math.Min call caps the length, so a short input such as "3.01" gives "01".
        mKup = Primici.Substring(2, System.Math.Min(3, Primici.Length - 2));
        if (Primici.Length > 6) { mIfa = Udf.LSN(Primici.Substring(6, 5)); }
        // This filter stays on the shared Ifa view until ZatvoriRacune replaces it.
        Ifa.RowFilter = "KFA_KUP=" + mKup + " AND IFA_STR<>''";
        if (Ifa.Count > 0)
        {
          j = Kupci.Find(mKup);
          if (j > -1) { mLjd = Kupci[j]["KUP_N"].ToString(); }

          int i = -1;
          if (mIfa != @"") { i = Ifa.Find(mIfa); }
          // The dialog returns the index of the row the user picked in the filtered view.
          if (i == -1) { i = IfaTrazi.Run(Ifa, @"Kupac: " + mLjd); }

          // The amount is IFA_IZD minus IFA_RAT, so 1000 and 250 give 750.
          row["GKG_IZNOS"] = System.Convert.ToDouble(Ifa[i]["IFA_IZD"]) - System.Convert.ToDouble(Ifa[i]["IFA_RAT"]);
          row["GKG_KUP"] = mKup;
          row["GKG_LRN"] = Ifa[i]["IFA_SIF"];
          row["GKG_DATREF"] = System.Convert.ToDateTime(Ifa[i]["GKG_DATUM"]).ToString(@"d.M.yyyy");
          // The value 2 makes ZatvoriRacune look this row up in Ifa, while 0 would use Ura.
          row["GKG_ISZ"] = 2;
          // This value replaces the digit typed in Primici.
          mPd = Ifa[i]["IFA_MKI"].ToString();
        }
        else
        {
          Javi.Poruka(@"Irska.ne postoji");
          row["GKG_LRN"] = @"";
          ret = 1;
        }

        // Digits 0 to 9 select User.Kpl[40 + digit], so "3" with "012" gives User.Kpl[43] + "012".
        // Any other value leaves mKonto equal to Primici.
        switch (System.Convert.ToInt32(mPd))
        {
          case 0: mKonto = User.Kpl[40] + mKup; break;
          case 1: mKonto = User.Kpl[41] + mKup; break;
          case 2: mKonto = User.Kpl[42] + mKup; break;
          case 3: mKonto = User.Kpl[43] + mKup; break;
          case 4: mKonto = User.Kpl[44] + mKup; break;
          case 5: mKonto = User.Kpl[45] + mKup; break;
          case 6: mKonto = User.Kpl[46] + mKup; break;
          case 7: mKonto = User.Kpl[47] + mKup; break;
          case 8: mKonto = User.Kpl[48] + mKup; break;
          case 9: mKonto = User.Kpl[49] + mKup; break;
        }

        mKpl = @"Kupec:" + row["GKG_LRN"].ToString().Trim();
      }

      j = Konto.Find(mKonto);
      mPP = @"";
      if (j > -1) { mLjd = Konto[j]["KUP_N"].ToString(); mPP = Konto[j]["KNJ_K"].ToString().Substring(0, 1); }
      else
      {
        Javi.Poruka(@"Konto: " + mKonto + @" ne postoji!");
        mKonto = @"";
      }

      Info.Text = @"Ljudi: " + mLjd;
      // When KNJ_K starts with 3 or 4, GKG_KPL holds the name cut to 30 characters instead of the
      // "Kupec:" text.
      if (mPP == @"3" || mPP == @"4") { mKpl = mLjd.Length > 30 ? mLjd.Substring(0, 30) : mLjd; }

      row["GKG_KPL"] = mKpl;
      return ret;
    }

    protected override void ZatvoriRacune()
    {
      foreach (System.Data.DataRowView cr in Gk)
      {
        string tSIF = cr["GKG_LRN"].ToString();
        if (tSIF != @"")
        {
          int tISZ = System.Convert.ToInt16(cr["GKG_ISZ"]);
          // GKG_DATREF holds the d.M.yyyy date that DefPKonto wrote.
          string tFilter = "GKG_SIF=" + tSIF + " AND GKG_DATUM='" + cr["GKG_DATREF"].ToString() + "'";

          System.Data.DataRowView drv = null;
          if (tISZ == 0) { Ura.RowFilter = tFilter; drv = Ura[0]; }
          if (tISZ == 2) { Ifa.RowFilter = tFilter; drv = Ifa[0]; }

          // The value is GKG_FALDO plus GKG_IZNOS, so 250 and 750 give 1000.
          double dFaldo = (System.Convert.ToDouble(cr["GKG_FALDO"]) + System.Convert.ToDouble(cr["GKG_IZNOS"]));
          Data.ZatRac(drv, dFaldo, User.Datum);
        }
      }
      // Both adapters are saved once, after every row has been processed.
      tUra.Da.Update(tUra.Table);
      tKfa.Da.Update(tKfa.Table);
    }

    #endregion Methods
  }
}
