/*
 * Loads the general ledger entries dated within a chosen period, numbers them and prints or
 * previews them as a journal, also writing a PDF copy. The constructor sets the period to the
 * whole year before User.Godina. When validation of the input panel completes, InitPeriod queries
 * the rows into Gk_ and renumbers them through the Gk view. The print button then builds a
 * GkDnevnikRep that reads the form's dates, year, checkbox and that same view, so the query must
 * have run before a report has rows to show.
 */
using System;
using System.Text;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro {
  #region GkDnevnik
  // *********************
  // *** GkDnevnik ***
  // *********************
  public class GkDnevnik : Form {
    private System.ComponentModel.IContainer components = null;
    private Label lblGod;
    private Label label1;
    private Label label2;
    private Label label3;
    public IntEdit Godina;
    private PrintBtn prnPreview;
    private ExitBtn btnZadnji;
    public DateEdit Pocetak;
    public DateEdit Kraj;
    private Panel panel;
    private ProgressBar pBar;
    public CheckBox prvaStrana;
    private HelpProvider hlpDnevnik;
    private TGk Gk_;
    public DataView Gk;
    private GkDnevnikRep Od1doInsertRep;
    public GkDnevnik() {
      Gk_ = new TGk();
      Gk = new DataView(Gk_.Table);
      string[] cols = { "Broj_stavke" };
      Data.AddTableColumns(Gk_.Table, cols);

      InitializeComponent();
      Text = "Dnevnička knjiga " + User.Naziv + " godine";
      hlpDnevnik.HelpNamespace = User.WebHelp + "Glavna/Dnevnik.htm";
      prnPreview.Enabled = User.Valid;
      // Defaults to the year before User.Godina, as the PRETHODNA label says; the next two lines
      // build the period from Godina.Text, so they must follow this assignment.
      Godina.Value = User.Godina - 1;
      Pocetak.Text = "01.01." + Godina.Text;
      Kraj.Text = "31.12." + Godina.Text;
    }
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.prnPreview = new PrintBtn();
      this.btnZadnji = new ExitBtn();
      this.panel = new System.Windows.Forms.Panel();
      this.Godina = new IntEdit();
      this.lblGod = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.Pocetak = new DateEdit();
      this.Kraj = new DateEdit();
      this.pBar = new System.Windows.Forms.ProgressBar();
      this.hlpDnevnik = new System.Windows.Forms.HelpProvider();
      this.prvaStrana = new System.Windows.Forms.CheckBox();
      this.panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // prnPreview
      // 
      this.prnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.prnPreview.BackColor = System.Drawing.SystemColors.Control;
      this.prnPreview.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.prnPreview.Location = new System.Drawing.Point(49, 180);
      this.prnPreview.Mod = 0;
      this.prnPreview.Name = "prnPreview";
      this.prnPreview.PreviewText = "Pregled";
      this.prnPreview.PrintText = "Ispis";
      this.prnPreview.Simplex = false;
      this.prnPreview.Size = new System.Drawing.Size(120, 30);
      this.prnPreview.TabIndex = 2;
      this.prnPreview.Text = "Ispis";
      this.prnPreview.Click += new System.EventHandler(this.prnPreviewClick);
      // 
      // btnZadnji
      // 
      this.btnZadnji.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZadnji.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnZadnji.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnZadnji.Location = new System.Drawing.Point(268, 180);
      this.btnZadnji.Name = "btnZadnji";
      this.btnZadnji.Size = new System.Drawing.Size(120, 30);
      this.btnZadnji.TabIndex = 4;
      this.btnZadnji.Text = "Povratak";
      // 
      // panel
      // 
      this.panel.Controls.Add(this.Godina);
      this.panel.Controls.Add(this.lblGod);
      this.panel.Controls.Add(this.label1);
      this.panel.Controls.Add(this.label2);
      this.panel.Controls.Add(this.label3);
      this.panel.Controls.Add(this.Pocetak);
      this.panel.Controls.Add(this.Kraj);
      this.panel.Location = new System.Drawing.Point(0, 0);
      this.panel.Name = "pPanel";
      this.panel.Size = new System.Drawing.Size(448, 136);
      this.panel.TabIndex = 0;
      this.panel.Validated += new System.EventHandler(this.InitPeriod);
      // 
      // Godina
      // 
      this.Godina.DisplayMask = "9999";
      this.Godina.Location = new System.Drawing.Point(182, 25);
      this.Godina.MaxLength = 13;
      this.Godina.Name = "Godina";
      this.Godina.Size = new System.Drawing.Size(49, 26);
      this.Godina.TabIndex = 0;
      this.Godina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblGod
      // 
      this.lblGod.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblGod.ForeColor = System.Drawing.Color.Navy;
      this.lblGod.Location = new System.Drawing.Point(2, 26);
      this.lblGod.Name = "lblGod";
      this.lblGod.Size = new System.Drawing.Size(445, 22);
      this.lblGod.TabIndex = 9;
      this.lblGod.Text = "PRETHODNA";
      this.lblGod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.ForeColor = System.Drawing.Color.Navy;
      this.label1.Location = new System.Drawing.Point(2, 4);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(445, 22);
      this.label1.TabIndex = 10;
      this.label1.Text = "GLAVNA KNJIGA";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(84, 65);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(155, 19);
      this.label2.TabIndex = 11;
      this.label2.Text = "od datuma";
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(86, 102);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(108, 19);
      this.label3.TabIndex = 12;
      this.label3.Text = "do datuma";
      // 
      // Pocetak
      // 
      this.Pocetak.Flags = dateType.None;
      this.Pocetak.Location = new System.Drawing.Point(244, 62);
      this.Pocetak.Name = "Datum1";
      this.Pocetak.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.Pocetak.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.Pocetak.Size = new System.Drawing.Size(118, 26);
      this.Pocetak.TabIndex = 1;
      this.Pocetak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // Kraj
      // 
      this.Kraj.Flags = dateType.None;
      this.Kraj.Location = new System.Drawing.Point(244, 98);
      this.Kraj.Name = "Datum2";
      this.Kraj.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.Kraj.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.Kraj.Size = new System.Drawing.Size(118, 26);
      this.Kraj.TabIndex = 2;
      this.Kraj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // pBar
      // 
      this.pBar.Location = new System.Drawing.Point(0, 137);
      this.pBar.Name = "pBar";
      this.pBar.Size = new System.Drawing.Size(448, 8);
      this.pBar.TabIndex = 5;
      // 
      // prvaStrana
      // 
      this.prvaStrana.AutoSize = true;
      this.prvaStrana.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.prvaStrana.Location = new System.Drawing.Point(3, 149);
      this.prvaStrana.Name = "prvaStrana";
      this.prvaStrana.Size = new System.Drawing.Size(160, 19);
      this.prvaStrana.TabIndex = 6;
      this.prvaStrana.Text = "Dodatna prva strana";
      this.prvaStrana.UseVisualStyleBackColor = true;
      // 
      // GkDnevnik
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(445, 228);
      this.Controls.Add(this.prvaStrana);
      this.Controls.Add(this.pBar);
      this.Controls.Add(this.btnZadnji);
      this.Controls.Add(this.panel);
      this.Controls.Add(this.prnPreview);
      this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.hlpDnevnik.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "GkDnevnik";
      this.hlpDnevnik.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Dnevnička knjiga";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion Windows Form Designer generated code
    // ==============
    [STAThread]
    public static DialogResult Run() {
      GkDnevnik dlg = new GkDnevnik();
      return dlg.ShowDialog();
    }
    // ===============
    private void InitPeriod(object sender, System.EventArgs e) {
      // Moving to Povratak exits without running the query.
      if (btnZadnji.Focused) return;
      StringBuilder strSQL = new StringBuilder(@"select ");
      strSQL.Append("Broj_stavke,Vrsta_dnevnika,Opis,Godina,Datum_unosa,Konto,Racun,Pozicija,Pozivna,Spojeno,Operater");
      strSQL.Append(@"  from STAVKA_GLAVNE_KNJIGE");
      strSQL.Append(@" WHERE DATUM_UNOSA BETWEEN @Pocetak AND @Kraj");
      strSQL.Append(@" order by 5,1");
      Gk_.Da.SelectCommand.CommandText = strSQL.ToString();
      Gk_.Da.SelectCommand.Parameters.Clear();
      Gk_.Da.SelectCommand.Parameters.AddWithValue("@Pocetak", Convert.ToDateTime(Pocetak.Text));
      Gk_.Da.SelectCommand.Parameters.AddWithValue("@Kraj", Convert.ToDateTime(Kraj.Text));
      // Fill appends to the table, so the rows of an earlier period go first.
      Gk_.Table.Clear();
      Gk_.Da.Fill(Gk_.Table);

      pBar.Maximum = Gk.Count;
      for (int i = 0; i < Gk.Count; i++) {
        pBar.Value = i;
        Gk[i].BeginEdit();
        // Overwrites the stored item number with a running 1-based number in view order. With no
        // sort set, that is the query's order: by entry date, then by item number.
        Gk[i]["Broj_stavke"] = i + 1;
        Gk[i].EndEdit();
      }
      // 63 rows a page, a last partial page counted: 130 rows give 3.
      int straneUkupno = (Gk.Count + 62) / 63;
      // The page count is only announced when the period has entries.
      if(Gk.Count > 0)
        Javi.Poruka("Ukupno ima " + straneUkupno + " stranica A4 ?");
      prnPreview.Focus();
    }
    // *****
    private void prnPreviewClick(object sender, EventArgs e) {
      // A new report is built on every click, so it reads the form's current period and rows.
      Od1doInsertRep = new GkDnevnikRep(this);
      if (prnPreview.Mod == 1) Od1doInsertRep.Preview();
      else Od1doInsertRep.Print();
      // Runs after both preview and print, writing to the PDF path set in the report's
      // constructor.
      Od1doInsertRep.CreatePdfFile();
    }
  }
  #endregion GkDnevnik

  #region GkDnevnikRep
  public class GkDnevnikRep : StandardReport {
    protected bool ttlPage;
    private GkDnevnik frmList;
    private ReportBand naslov;
    public GkDnevnikRep(GkDnevnik frm) {
      frmList = frm;
      // The PDF is named from the two date texts as typed and stored in the archive folder for the
      // selected year.
      string nazDok = "Dnevnik_" + frmList.Pocetak.Text + "-" + frmList.Kraj.Text + ".pdf";
      PdfFilePath = Udf.GetArhivaDir("Dnevnik", frmList.Godina.Text) + nazDok;
      dataView = frmList.Gk;
      Naslov.Text = "D N E V N I K";
      pNaslov.Text = "za period " + frmList.Godina.Text + " godine";
      Naslov.Top = Naslov.Top - 20;
      pNaslov.Top = pNaslov.Top - 30;
      PageHeader.Height = PageHeader.Height - 40;
      // Builds the separate title-page band from the title and subtitle set just above, so it must
      // come after them.
      naslov = NaslovRep.Naslovnica(Naslov.Text, pNaslov.Text, Landscape);
      ColumnHeader.Font = font10b;
      // Only these columns are printed; Godina, Pozicija and Spojeno are queried but left out.
      Columns = new string[] {"Broj_stavke", "Vrsta_dnevnika", "Opis", "Datum_unosa", "Konto",
                              "Racun", "Pozivna", "Operater" };
    }

    protected override void printDoc_BeginPrint(Object Sender, System.Drawing.Printing.PrintEventArgs ev) {
      // Read at the start of each print or preview run, so every run begins with the title page
      // while the box is checked.
      ttlPage = frmList.prvaStrana.Checked;
    }

    protected override void printDoc_PrintPage(Object Sender,
        System.Drawing.Printing.PrintPageEventArgs ev) {
      if (ttlPage) {
        DrawBand(naslov, ev);
        // The title page fills a page alone. HasMorePages makes the next call print the data, and
        // clearing ttlPage stops the title page from repeating.
        ev.HasMorePages = true;
        ttlPage = false;
        return;
      }
      bandY = ev.MarginBounds.Top;
      strFormat.FormatFlags = StringFormatFlags.NoWrap;
      pageNo++;
      Strana.Text = "Strana: " + pageNo.ToString();
      DrawBand(PageHeader, ev);
      lineY = bandY;
      DrawBand(ColumnHeader, ev);
      if (idxBand)
        DrawBand(IndexBand, ev);
      // Rows stop once a drawn detail band ends below this line, which leaves room for the footer
      // plus 4 units.
      int pagebottom = ev.MarginBounds.Height -
          (PageFooter.Height + 4);
      for (int i = rowsProcessed; i <= rowsCount; i++) {
        rowPos = i;
        DrawBand(DetailBand, ev);
        rowsProcessed++;
        if (rowsProcessed > rowsCount) {
          ev.HasMorePages = false;
          break;
        }
        ev.HasMorePages = true;
        if (bandY > pagebottom)
          break;
      }
      if (drawRaster)
        DrawRasterLine(ev);
      // Continued pages get the footer; the last page gets the summary band unless sumaryIdent is
      // set.
      if (ev.HasMorePages)
        DrawBand(PageFooter, ev);
      else
        if (sumaryIdent)
          DrawBand(PageFooter, ev);
        else
          DrawBand(SumaryBand, ev);
    }
  }
  #endregion GkDnevnikRep
}
