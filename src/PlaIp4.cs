/*
 * Builds a month-by-month yearly view of archived payroll rows for each worker and prints it as a
 * report. When the year box loses focus, PlaIP4 fills the worker combo and loads that year's rows
 * into the shared Isplate view. It then folds rows of the same worker and month into one and
 * writes running totals for each worker. Picking a worker filters that view. The print button
 * hands the form to PlaIp4Rep, which reads the same view, so the current filter decides both what
 * is printed and whether a cover page comes first.
 */
using System.Windows.Forms;
using System.Data;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

namespace Altetro {
  /// <summary>
  /// PlaIP4
  /// </summary>
  public class PlaIP4 : Form {
    private System.ComponentModel.IContainer components;
    private Label label2;
    private ExitBtn Cancel;
    private Label label3;
    public TextBox Godina;
    private Label Radnik;
    public ComboFindItem cbRadnik;
    private HelpProvider helpProvider1;
    private Label label1;
    private PrintBtn Print;
    private TIsplate TableIsplate;
    /// <summary>
    /// Public so that PlaIp4Rep can use it as its data source; the worker combo sets its RowFilter.
    /// </summary>
    public DataView Isplate;
    private TRadnik TableRadnik;
    private DataView dvRadnik;
    /// <summary>
    /// Names of the seven numeric columns that are added together when rows merge and accumulated
    /// into the matching "Suma" columns; both loops in Godina_Leave index it 0 to 6.
    /// </summary>
    private string[] sumColNames;
    /// <summary>
    /// Running totals for the current worker, reset to zeros at each worker change.
    /// </summary>
    private double[] sumRed;

    [STAThread]
    public static DialogResult Run() {
      PlaIP4 plaIP4 = new PlaIP4();
      return plaIP4.ShowDialog();
    }
    public PlaIP4() {
      TableIsplate = new TIsplate();
      string[] columns = new string[] { "Rbr", "Sifra", "Djelatnik", "BrDjelatnika", "Placa", "Staz", "Min", "Sati", "Prekovr", "Kol", "Noc", "Subota", "Nedjelja", "Praznik", "Pogon", "God", "Odg", "FzoBox" };
      // The extra columns are added to the payroll table before the view is built over it.
      Data.AddTableColumns(TableIsplate.Table, columns);
      Isplate = new DataView(TableIsplate.Table);
      TableRadnik = new TRadnik();
      dvRadnik = new DataView(TableRadnik.Table);
      sumColNames = new string[] { "Kol", "FzoBrut", "FzoMat", "Porez", "Doprinosi", "Neto", "Isplata" };
      InitializeComponent();
      Text = "Plaće (POMjeri) " + User.Naziv + " po MJESECIMA IZ ARHIVE";
      helpProvider1.HelpNamespace = User.WebHelp + "placeipmjesecarhiva.htm";
      helpProvider1.SetShowHelp(this, true);
      // In January the previous year is proposed; from February on, the current year is.
      if (DateTime.Now.Month > 1) {
        Godina.Text = DateTime.Now.Year.ToString();
      } else {
        Godina.Text = (DateTime.Now.Year - 1).ToString();
      }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      Godina = new System.Windows.Forms.TextBox();
      label2 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      helpProvider1 = new System.Windows.Forms.HelpProvider();
      label1 = new System.Windows.Forms.Label();
      Radnik = new System.Windows.Forms.Label();
      cbRadnik = new ComboFindItem();
      Print = new PrintBtn();
      Cancel = new ExitBtn();
      this.SuspendLayout();
      // 
      // Godina
      // 
      Godina.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      Godina.Location = new System.Drawing.Point(247, 18);
      Godina.Margin = new System.Windows.Forms.Padding(4);
      Godina.Name = "Godina";
      Godina.Size = new System.Drawing.Size(64, 29);
      Godina.TabIndex = 1;
      Godina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.Godina.Leave += new System.EventHandler(this.Godina_Leave);
      // 
      // label2
      // 
      label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      label2.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      label2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      label2.Location = new System.Drawing.Point(2, 59);
      label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(469, 31);
      label2.TabIndex = 2;
      label2.Text = "isplata LD i osobne şarže za svakog djelatnika";
      label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label3
      // 
      label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      label3.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      label3.Location = new System.Drawing.Point(1, 17);
      label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(496, 30);
      label3.TabIndex = 0;
      label3.Text = "Unesite GODINU obračuna plaća i pritisnite ENTER";
      label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(94, 24);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(258, 19);
      label1.TabIndex = 0;
      label1.Text = "Sve pripadajuće isplate po mjesecima";
      // 
      // Radnik
      // 
      Radnik.AutoSize = true;
      Radnik.Location = new System.Drawing.Point(92, 52);
      Radnik.Name = "Radnik";
      Radnik.Size = new System.Drawing.Size(139, 19);
      Radnik.TabIndex = 2;
      Radnik.Text = "Izbor radnika za kontrolu";
      // 
      // cbRadnik
      // 
      this.cbRadnik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbRadnik.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.cbRadnik.FormattingEnabled = true;
      this.cbRadnik.Location = new System.Drawing.Point(175, 60);
      this.cbRadnik.Name = "cbRadnik";
      this.cbRadnik.Size = new System.Drawing.Size(193, 30);
      this.cbRadnik.TabIndex = 4;
      this.cbRadnik.SelectedIndexChanged += new System.EventHandler(this.cbRadnik_SelectedIndexChanged);
      // 
      // Print
      // 
      Print.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      Print.BackColor = System.Drawing.Color.WhiteSmoke;
      Print.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      Print.Location = new System.Drawing.Point(77, 112);
      Print.Mod = 1;
      Print.Name = "Print";
      Print.PreviewText = "PREGLED ŞARŢI";
      Print.PrintText = "ŠTAMPAJ ŞARŢI";
      Print.Simplex = false;
      Print.Size = new System.Drawing.Size(120, 30);
      Print.TabIndex = 6;
      Print.Text = "PREGLED ŞARŢI";
      Print.Click += new System.EventHandler(this.Print_Click);
      // 
      // Cancel
      // 
      Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Cancel.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      Cancel.Location = new System.Drawing.Point(308, 112);
      Cancel.Margin = new System.Windows.Forms.Padding(4);
      Cancel.Name = "Cancel";
      Cancel.Size = new System.Drawing.Size(120, 30);
      Cancel.TabIndex = 7;
      Cancel.Text = "IZLAZ";
      // 
      // PlaIP4
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Size = new System.Drawing.Size(496, 165);
      this.ClientSize = new System.Drawing.Size(496, 165);
      this.Controls.Add(this.cbRadnik);
      this.Controls.Add(Print);
      this.Controls.Add(Godina);
      this.Controls.Add(label2);
      this.Controls.Add(Cancel);
      this.Controls.Add(label3);
      this.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "PlaIP4";
      this.Text = "Plaće - Mjesečni pregled pripadajućih primanja djelatnika u godini";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// Runs when the year box loses focus: it fills the worker combo, loads that year's rows,
    /// merges them and accumulates them.
    /// </summary>
    private void Godina_Leave(object sender, EventArgs e) {
      // Moving focus to IZLAZ skips the load, so the dialog can close without running a query.
      if (Cancel.Focused)
        return;
      int godina;
      // A non-numeric entry leaves godina at 0, so both queries ask for year 0.
      int.TryParse(Godina.Text, out godina);
      string god = godina.ToString();
      StringBuilder sb = new StringBuilder();
      sb.Append(TRadnik.SqlSelect);
      sb.Append(TRadnik.SqlFrom);
      sb.Append("WHERE (Place.God=" + god + ") ");
      sb.Append("AND (Place.God=" + god + ") ");
      sb.Append("AND (RadnikId=Place.DjelatnikId) ");
      sb.Append("ORDER BY Radnici.Prezime, Radnici.Ime, Radnici.ImeOca ");
      // Fills the combo with the workers who have payroll rows in that year, sorted by surname,
      // name and father's name.
      Data.FillComboFindBox(ref cbRadnik, "RadnikId", sb.ToString());
      // IZMENA SQL ZA ŠARŢU
      sb = new StringBuilder();
      sb.Append("SELECT ");
      sb.Append("Osobni.RadnikId AS RadnikId, ");
      sb.Append("Osobni.PrezimeImeOca AS Djelatnik, ");
      sb.Append("Osobni.BrDjelatnika AS BrDjelatnika, ");
      sb.Append("Place.Sifra AS Sifra, ");
      sb.Append("Place.Placa AS Placa, ");
      sb.Append("Place.Staz AS Staz, ");
      sb.Append("Place.Min AS Min, ");
      sb.Append("Place.Odsust AS Sati, ");
      sb.Append("Place.PrekovrS AS Prekovr, ");
      sb.Append("Place.KolOsiguranika AS Kol, ");
      sb.Append("Place.PrekovrN AS Noc, ");
      sb.Append("Place.PrekovrSub AS Subota, ");
      sb.Append("Place.PrekovrNed AS Nedjelja, ");
      sb.Append("Place.PrekovrPraz AS Praznik, ");
      sb.Append("Place.StvarniTrosak AS Pogon, ");
      sb.Append("Place.God AS God, ");
      sb.Append("Place.DatumObr AS DatumObr, ");
      sb.Append("Place.Odg AS Odg, ");
      sb.Append("Place.FzoBox AS FzoBox ");
      sb.Append("FROM Place, Osobni ");
      sb.Append("WHERE (Place.God=" + god + ") ");
      sb.Append("AND (Place.God=" + god + ") ");
      sb.Append("AND (Place.DjelatnikId=Osobni.RadnikId) ");
      sb.Append("ORDER BY Osobni.PrezimeImeOca, Osobni.PrezimeImeOca, Osobni.ImeOca, Osobni.RadnikId, Place.DatumObr ");

      // Puts the query into the adapter's select command so that the next Fill uses it.
      TableIsplate.Da.SelectCommand.CommandText = sb.ToString();

      // Clearing first stops rows of a previously entered year from staying beside the new ones.
      if (TableIsplate.Table.Rows.Count > 0)
        TableIsplate.Table.Clear();
      TableIsplate.Da.Fill(TableIsplate.Table);
      // Stops on an empty result, because both loops below begin by reading Isplate[0].
      if (Isplate.Count == 0) {
        Javi.Poruka("NE POSTOJE ŠARŢE PLAĆA U ARHIVI ZA UPIS GODINE");
        Cancel.Focus();
        return;
      }
      // SPAJANJE ZAJEDNICKE SIFRE
      string noRadnik = Isplate[0]["RadnikId"].ToString();
      // Starts empty so the first row never matches and is never merged.
      string lastMonth = "";

      for (int i = 0; i < Isplate.Count; i++) {
        DataRowView dv = Isplate[i];
        string newRadnik = dv["RadnikId"].ToString();
        String newMonth = System.Convert.ToDateTime(dv["DatumObr"]).Month.ToString();
        // Example: worker A has two January rows with Kol 1 and Kol 2, then a February row with
        // Kol 3. The second January row adds 2 to the first, making 3, and is deleted; February
        // stays a separate row.
        if ((lastMonth == newMonth) && (noRadnik == newRadnik)) {
          DataRowView dvPrev = Isplate[i - 1];
          for (int j = 0; j < 7; j++)
            dvPrev[sumColNames[j]] = System.Convert.ToDouble(dvPrev[sumColNames[j]]) +
                                     System.Convert.ToDouble(dv[sumColNames[j]]);
          // Deleting drops the row from the view, so the next row moves into index i; i-- makes
          // the loop check that index again.
          dv.Delete();
          i--;
        }
        if (lastMonth != newMonth) {
          lastMonth = newMonth;
        }
        if (noRadnik != newRadnik) {
          noRadnik = newRadnik;
        }
      }
      // RACUNANJE AKUMULACIJE mjesecima unutar godine
      noRadnik = Isplate[0]["RadnikId"].ToString();
      // Example: merged Kol values of 3 and then 3 for worker A give SumaKol 3 and then 6; the
      // next worker starts again from zero.
      sumRed = new double[7];
      for (int i = 0; i < Isplate.Count; i++) {
        DataRowView dv = Isplate[i];
        if (noRadnik != dv["RadnikId"].ToString()) {
          noRadnik = dv["RadnikId"].ToString();
          sumRed = new double[7];
        }
        for (int j = 0; j < 7; j++) {
          String colSum = "Suma" + sumColNames[j];
          sumRed[j] = sumRed[j] + System.Convert.ToDouble(dv[sumColNames[j]]);
          dv[colSum] = sumRed[j];
        }
        // Month as two digits, for example 3 becomes "03".
        dv["Mjesec"] = System.Convert.ToDateTime(dv["DatumObr"]).Month.ToString("00");
        // BrDjelatnika is appended to the trimmed name with no separator.
        dv["Djelatnik"] = dv["Djelatnik"].ToString().Trim() + dv["BrDjelatnika"].ToString();
      }
    }

    private void cbRadnik_SelectedIndexChanged(object sender, EventArgs e) {
      // Clearing first means index 0, or no selection, shows every row.
      Isplate.RowFilter = "";
      if (cbRadnik.SelectedIndex > 0) {
        string filter = cbRadnik.SelectedItem.ToString();
        // The selected item's text is compared as a string with RadnikId.
        Isplate.RowFilter = "RadnikId='" + filter + "'";
      }
    }
    private void Print_Click(object sender, EventArgs e) {
      // Does nothing until a year with data has been loaded.
      if (Isplate.Count == 0)
        return;
      // Index 0 leaves the view unfiltered: the report is previewed and also saved as a file.
      if (cbRadnik.SelectedIndex == 0) {
        PlaIp4Rep rep = new PlaIp4Rep(this);
        rep.Preview();
        rep.CreatePdfFile();
      } else {
        // Pregled svih sarzi istog radnika
        PlaIp4Rep rep = new PlaIp4Rep(this);
        // Mod 1 previews the report; any other value prints it directly.
        if (Print.Mod == 1)
          rep.Preview();
        else
          rep.Print();
      }
    }
  }
  #region Izvjestaj
  /// <summary>
  /// IzvjestajOsobni
  /// </summary>
  public class PlaIp4Rep : StandardReport {
    #region Definicija varijabli
    /// <summary>
    /// The form whose Isplate view and Godina text feed the report.
    /// </summary>
    private PlaIP4 MyParent;
    /// <summary>
    /// True when the first printed page is the cover; printDoc_PrintPage clears it after drawing
    /// the cover.
    /// </summary>
    private bool isNaslovnica;
    private ReportBand Naslovnica;
    #endregion
    #region Constructori i Metode
    public PlaIp4Rep(PlaIP4 frm) {
      MyParent = frm;
      dataView = MyParent.Isplate;
      // Only the unfiltered view, holding every worker, gets a cover page.
      if (dataView.RowFilter == "")
        isNaslovnica = true;
      else
        isNaslovnica = false;
      string idxFileName = "PlaPoMj12_" + MyParent.Godina.Text;
      // The file name carries the year exactly as typed in the year box.
      PdfFilePath = Udf.GetArhivaDir(SqlString.Place, MyParent.Godina.Text) + idxFileName;
      SaveMod = 1; //Libreoffice
      Landscape = true;
      drawRaster = true;
      idxBand = true;
      sumaryH = 31;
      PrintMargins = new Margins(45, 75, 40, 40);
      Naslovnica = NaslovRep.Naslovnica("Place", "ARHIVA - PLAĆE zaposlenika po MJESECIMA u " + MyParent.Godina.Text, Landscape);
      // The bands are built only after the page settings above are set.
      ReportHeader();
      ReportColumns();
      ReportSummary();
    }
    #endregion
    #region Eventi na bandovima
    private void ReportHeader() {
      PageHeader.Labels.Clear();
      PageHeader.Height = 85 + 86;
      Font fDataCell = new Font("Arial Naeow", 8, System.Drawing.FontStyle.Regular);
      Font fNazivCell = new Font("Arial Naeow", 9, System.Drawing.FontStyle.Bold);
      int[] colWidth = { 5, 25, 511, 20, 20, 17, 511 };
      string[] text = { "Iz", "blagajna" };
      PageHeader.LabelsBlok(text, colWidth, fNazivCell, null);
      colWidth = new int[] { 20, 56, 18, 18, 12, 505, 18 };
      text = new string[] { "xx", "xx", "yyyy", "yyyy", "mm", "mm" };
      PageHeader.LabelsBlok(text, colWidth, fNazivCell, null);
      colWidth = new int[] { 0, 147, 809, 22, 0, 10, 231 };
      text = new string[] { "Iz", "" };
      PageHeader.LabelsBlok(text, colWidth, fNazivCell, null);
      // lb records how many labels the first three blocks produced; those labels get a fuchsia
      // background.
      int lb = 0;
      for (; lb < PageHeader.Labels.Count; lb++) {
        PageHeader.Labels[lb].BackColor = Color.Fuchsia;
      }
      // Okvir 2. reda
      colWidth = new int[] { 0, 20, 521, 120, 0, 7, 521 };
      text = new string[] { "", "" };
      PageHeader.LabelsBlok(text, colWidth, null, null);
      colWidth = new int[] { 38, 56, 150, 18, 12, 383, 150 };
      text = new string[] { "Sifra", "Sifra", "Smjesta*troska", "Smjesta*troska", "Djelatnik*prezime i ime oca", "Djelatnik*prezime i ime oca" };
      PageHeader.LabelsBlok(text, colWidth, fDataCell, null);
      colWidth = new int[] { 5, 50, 511, 0, 30, 17, 511 };
      text = new string[] { "", "", "", "", "", "" };
      PageHeader.LabelsBlok(text, colWidth, null, null);
      // Only the labels added since lb get frames.
      for (int i = lb; i < PageHeader.Labels.Count; i++) {
        PageHeader.Labels[i].DrawFrame = true;
      }
      colWidth = new int[] { 820, 0, 229, 20, 128 };
      text = new string[] { "Iz", "blagajna" };
      PageHeader.LabelsBlok(text, colWidth, null, null);
      // The label just added gets a white background instead.
      PageHeader.Labels[PageHeader.Labels.Count - 1].BackColor = Color.White;
      DataRowView dr = MyParent.Isplate[0];
      Font fSubNaziv = new Font("Arial Narrow", 12, System.Drawing.FontStyle.Bold | FontStyle.Italic);
      colWidth = new int[] { 210, 50, 300, 30, 0, 250, 300 };
      text = new string[] { User.Naziv + "blagajna", "Adresa:", User.Ulica + "Mjesto:" + User.Grad + "blagajna", "Opis:", "OIB:" + User.Oib + "blagajna", "Blagajna" };
      PageHeader.LabelsBlok(text, colWidth, fSubNaziv, null);
      colWidth = new int[] { 455, 148, 60, 20, 0, 515, 25 };
      text = new string[] { MyParent.Godina.Text + ".TS", "xx" };
      PageHeader.LabelsBlok(text, colWidth, fSubNaziv, null);
      // The second-to-last label is set back to white.
      PageHeader.Labels[PageHeader.Labels.Count - 2].BackColor = Color.White;
    }
    private void ReportColumns() {
      ColumnHeader.Font = new Font("Arial Narrow", 7, System.Drawing.FontStyle.Regular);
      ColumnHeader.LabelMultiLine = true;
      ColumnHeader.Height = 40;
      DetailBand.Height = 30;
      DetailBand.Font = new Font("Arial Narrow", 12, System.Drawing.FontStyle.Regular);
      // Each entry is "title*width"; DrawRasterLine reads the width after the '*'.
      Columns = new string[] {
        "Šifra*17",
        "Djelatnik*110",
        "Staž*25",
        "Min*21",
        "Sati*30",
        "Prekovr*35",
        "Kol*20",
        "Pogon*60",
        "Odg*30"
        };
      // Overwrites the index band label texts at positions 4, 6 and 8, so the band must already
      // hold at least nine labels.
      IndexBand.Labels[4].Text = "fzo";
      IndexBand.Labels[6].Text = "mat";
      IndexBand.Labels[8].Text = "isp";
    }
    private void ReportSummary() {
      SumaryBand.Height = 90;
      Font fSumaryCell = new Font("Arial Narrow", 10, System.Drawing.FontStyle.Regular);
      Font fPotpis = new Font("Arial Narrow", 8, System.Drawing.FontStyle.Regular);
      int[] colWidth = { 0, 35, 30, 20, 0, 10, 720 };
      string[] text = { "Vrijeme", "Datum", "Iznos", "Egz", "Primopredao", "." };
      SumaryBand.LabelsBlok(text, colWidth, fSumaryCell, null);
      // Three 15 by 15 boxes at heights 37, 57 and 77 inside the summary band.
      SumaryBand.DrawFrame(15, 37, 15, 15);
      SumaryBand.DrawFrame(15, 57, 15, 15);
      SumaryBand.DrawFrame(15, 77, 15, 15);
      SumaryBand.PotpisLine("Računovodstvo", 840, 65, 235, 15, fPotpis, true);
      SumaryBand.PotpisLine("Blagajna", 840, 110, 235, 15, fPotpis, true);
    }
    #endregion
    #region Overriding methode
    protected override void DrawRasterLine(PrintPageEventArgs ev) {
      int pozX = ev.MarginBounds.Left;
      int bottom = (int)ev.MarginBounds.Height - (SumaryBand.Height + 4);
      // Pushes the grid end down so the summary always sits near the page bottom; for example, a
      // margin height of 700 and a summary height of 90 give a bottom of 606.
      if (bandY < bottom)
        bandY = bottom;
      int gridY = bandY;
      int lY = lineY;
      int gridBottom = gridY + sumaryH;
      // The first horizontal line falls one detail row below the column and index bands, and the
      // next ones follow every DetailBand.Height (30) until gridY.
      int y = lY + ColumnHeader.Height + IndexBand.Height + DetailBand.Height;
      while (y < gridY) {
        ev.Graphics.DrawLine(pen, bandX, y, bandX + bandW, y);
        y = y + DetailBand.Height;
      }
      //Vertikalne
      ev.Graphics.DrawLine(pen, pozX, lY, pozX, gridBottom);

      // Today's date is printed just below the grid.
      DrawLabel(System.DateTime.Now.ToString("dd.MM.yyyy."), 955, gridBottom + 10, 100, 25, font12, ev);

      // The column lines start out ending at gridY, not at the summary's bottom edge.
      gridBottom = gridBottom - sumaryH;
      bool isPrveStrane = true;
      for (int i = 0; i < Columns.Length; i++) {
        string[] strColTxt = Columns[i].Split('*');
        // Example: "Djelatnik*110" gives a width of 110. The nine widths add up to 348, so the
        // right edge lies 348 past the left margin.
        int width = System.Convert.ToInt16(strColTxt[1]);
        // An entry with more than four '*' parts would stretch its line down to gridY+sumaryH;
        // every current entry has two parts, so every column line ends at gridY.
        if (strColTxt.Length > 4) {
          isPrveStrane = true;
          gridBottom = gridY + sumaryH;
        } else if (isPrveStrane) {
          isPrveStrane = false;
        } else {
          gridBottom = gridY;
        }

        //Vertikalne
        ev.Graphics.DrawLine(pen, pozX, lY, pozX, gridBottom);
        pozX = pozX + width;
      }
      // Draws the right edge and the bottom line of the grid.
      ev.Graphics.DrawLine(pen, pozX, lineY, pozX, gridBottom);
      ev.Graphics.DrawLine(pen, ev.MarginBounds.Left, gridBottom, pozX, gridBottom);
    }
    protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev) {
      // The cover is drawn alone on the first page.
      if (isNaslovnica) {
        DrawBand(Naslovnica, ev);
        ev.HasMorePages = true;
        isNaslovnica = false;
      } else {
        bandY = ev.MarginBounds.Top;
        strFormat.FormatFlags = StringFormatFlags.NoWrap;
        pageNo++;
        Strana.Text = "STR: " + pageNo.ToString();
        DrawBand(PageHeader, ev);
        // lineY marks where the grid begins, below the page header; DrawRasterLine draws from
        // there.
        lineY = bandY;
        DrawBand(ColumnHeader, ev);
        if (idxBand)
          DrawBand(IndexBand, ev);
        int Brojac = 0;
        if (dataView.Count > 0)
          ev.HasMorePages = true;
        else
          ev.HasMorePages = false;
        // The id of the first row on this page; the page ends when the id changes, so no page
        // mixes two workers.
        string mFir = dataView[rowsProcessed]["RadnikId"].ToString();
        // rowsCount is treated as the last index, inclusive.
        for (int i = rowsProcessed; i <= rowsCount; i++) {
          rowPos = i;
          if (mFir != dataView[rowPos]["RadnikId"].ToString()) {
            mFir = dataView[rowPos]["RadnikId"].ToString();
            // Steps back to the last row drawn; the rowPos++ at the end leaves it one past the
            // last drawn row in every case.
            rowPos--;
            break;
          }
          DrawBand(DetailBand, ev);
          Brojac++;
          rowsProcessed++;
          if (rowsProcessed > rowsCount) {
            ev.HasMorePages = false;
            break;
          }
          // Brojac passes 13 after the 14th row, so a page holds at most 14 rows.
          if (Brojac > 13)
            break;
        }
        // Moves below the last detail row before the grid and the summary are drawn.
        bandY = bandY + DetailBand.Height;
        DrawRasterLine(ev);
        DrawBand(SumaryBand, ev);
        rowPos++;
      }
    }
    #endregion
  }
  #endregion
}
