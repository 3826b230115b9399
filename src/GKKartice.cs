/*
 * A dialog that takes a year and a range of accounts, builds one table of ledger postings with
 * running totals for each account in that range, and hands it to a report for preview, print and a
 * PDF file. Leaving the year field loads that year's accounts and fills the start and end fields
 * with the first and last account. Leaving the input panel filters those accounts to the range and
 * calls Fill, which runs one ledger query per account and appends its rows to Kartice. The print
 * button builds GkKarticeRep, which reads Kartice, the year, the range and ttlPage from the form.
 * The report prints an optional title page, then rows grouped by account with a footer band
 * between accounts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace Altetro
{
  // Stemplaj knjigu
  public class GkKartice : Form
  {
    private System.ComponentModel.IContainer components;
    private TGk Gk;
    private TKonto Konto;
    private DataView dvKonto;
    private DataTable Tbl;
    /// <summary>
    /// Public because the report uses this view as its data source, and it views Tbl directly.
    /// </summary>
    public DataView Kartice;
    private string pocetni;
    private string zavrsni;
    /// <summary>
    /// Set by Fill to the number of accounts processed; it drives the progress bar and the page
    /// estimate.
    /// </summary>
    private int stampaSaldaPocetnog;
    /// <summary>
    /// True when the range starts at the year's first account, which tells the report to print a
    /// title page.
    /// </summary>
    public bool ttlPage;
    /// <summary>
    /// The first account of the loaded year, used to decide ttlPage.
    /// </summary>
    private string ttl;
    public GkKartice()
    {
      // Tabele koje ovaj program koristi
      Gk = new TGk();
      Konto = new TKonto();
      dvKonto = new DataView(Konto.Table);
      Tbl = new DataTable();
      string[] kolone = new string[] {
        Sys.A08353.k(), Sys.A08354.k(), Sys.A08355.k(), Sys.A08356.k(), Sys.A08357.k(), Sys.A08358.k(),
        Sys.A08359.k(), Sys.A02175.k(), Sys.A08360.k(), Sys.A02277.k(), Sys.A08361.k()};
      Data.AddTableColumns(Tbl, kolone);
      Kartice = new DataView(Tbl);
      InitializeComponent();
      Text = Sys.A08349.k() + User.Naziv + Sys.A08363.k();
      helpProvider1.HelpNamespace = User.WebHelp + Sys.A08364.k();
      btnPrint.Enabled = User.Valid;
      // The year defaults to the one before the user's current year.
      lGodina.Value = User.Godina - 1;
    }
    private PrintBtn	  btnPrint;
    private ExitBtn	btnExit;
    private System.Windows.Forms.Panel pUpisTemplate;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.Windows.Forms.Label label6;
    public IntEdit lGodina;
    public System.Windows.Forms.TextBox Pocetak;
    public System.Windows.Forms.TextBox Kraj;
    private System.Windows.Forms.ProgressBar pbSource;
    private System.Windows.Forms.Label label5;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      btnPrint = new PrintBtn();
      btnExit = new ExitBtn();
      pUpisTemplate = new System.Windows.Forms.Panel();
      this.lGodina = new IntEdit();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.Pocetak = new System.Windows.Forms.TextBox();
      this.Kraj = new System.Windows.Forms.TextBox();
      this.pbSource = new System.Windows.Forms.ProgressBar();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.pUpisTemplate.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnPrint
      // 
      this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnPrint.Font = new System.Drawing.Font(Sys.A03154.k(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(238)));
    
      this.btnPrint.Location = new System.Drawing.Point(49, 164);
      this.btnPrint.Mod = 1;
      this.btnPrint.Name = Sys.A08397.k();
      this.btnPrint.PreviewText = Sys.A02191.k();
      this.btnPrint.PrintText = Sys.A08398.k();
      this.btnPrint.Simplex = false;
      this.btnPrint.Size = new System.Drawing.Size(120, 30);
      this.btnPrint.TabIndex = 2;
      this.btnPrint.Text = Sys.A02191.k();
      this.btnPrint.Click += new System.EventHandler(btnPrint_Click);
      // 
      // btnExit
      // 
      this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnExit.Font = new System.Drawing.Font(Sys.A03154.k(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(238)));

      this.btnExit.Location = new System.Drawing.Point(268, 164);
      this.btnExit.Name = Sys.A08399.k();
      this.btnExit.Size = new System.Drawing.Size(120, 30);
      this.btnExit.TabIndex = 4;
      this.btnExit.Text = Sys.A08400.k();
      // 
      // pUpisTemplate
      // 
      this.pUpisTemplate.Controls.AddRange(new Control[] {
        this.lGodina,
        this.label1,
        this.label2,
        this.label5,
        this.label6,
        this.Pocetak,
        this.Kraj});
      this.pUpisTemplate.Location = new System.Drawing.Point(0, 0);
      this.pUpisTemplate.Name = Sys.A08401.k();
      this.pUpisTemplate.Size = new System.Drawing.Size(448, 136);
      this.pUpisTemplate.TabIndex = 0;
      this.pUpisTemplate.Leave += new System.EventHandler(pUpisTemplate_Leave);
      // 
      // lGodina
      // 
      this.lGodina.Location = new System.Drawing.Point(182, 25);
      this.lGodina.MaxLength = 13;
      this.lGodina.Name = Sys.A08402.k();
      this.lGodina.Size = new System.Drawing.Size(49, 26);
      this.lGodina.TabIndex = 0;
      this.lGodina.Text = Sys.A07472.k();
      this.lGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.lGodina.Leave += new System.EventHandler(lGodina_Leave);
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font(Sys.A03154.k(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(238)));

      this.label1.ForeColor = System.Drawing.Color.Navy;
      this.label1.Location = new System.Drawing.Point(2, 26);
      this.label1.Name = Sys.A08403.k();
      this.label1.Size = new System.Drawing.Size(445, 22);
      this.label1.TabIndex = 9;
      this.label1.Text = Sys.A08404.k();
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font(Sys.A03154.k(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(238)));

      this.label2.ForeColor = System.Drawing.Color.Navy;
      this.label2.Location = new System.Drawing.Point(2, 4);
      this.label2.Name = Sys.A08405.k();
      this.label2.Size = new System.Drawing.Size(445, 22);
      this.label2.TabIndex = 10;
      this.label2.Text = Sys.A08406.k();
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(84, 65);
      this.label5.Name = Sys.A08407.k();
      this.label5.Size = new System.Drawing.Size(134, 19);
      this.label5.TabIndex = 11;
      this.label5.Text = Sys.A08408.k();
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(86, 102);
      this.label6.Name = Sys.A08409.k();
      this.label6.Size = new System.Drawing.Size(108, 19);
      this.label6.TabIndex = 12;
      this.label6.Text = Sys.A08410.k();
      // 
      // Pocetak
      // 
      this.Pocetak.Location = new System.Drawing.Point(244, 62);
      this.Pocetak.Name = Sys.A08411.k();
      this.Pocetak.Size = new System.Drawing.Size(118, 26);
      this.Pocetak.TabIndex = 1;
      this.Pocetak.Text = "";
      this.Pocetak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // Kraj
      // 
      this.Kraj.Location = new System.Drawing.Point(244, 98);
      this.Kraj.Name = Sys.A08412.k();
      this.Kraj.Size = new System.Drawing.Size(118, 26);
      this.Kraj.TabIndex = 2;
      this.Kraj.Text = "";
      this.Kraj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // pbSource
      // 
      this.pbSource.Location = new System.Drawing.Point(0, 137);
      this.pbSource.Name = Sys.A08413.k();
      this.pbSource.Size = new System.Drawing.Size(448, 8);
      this.pbSource.TabIndex = 5;
      // 
      // GkKartice
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(445, 214);
      this.Controls.AddRange(new Control[] {
        this.pbSource,
        this.btnExit,
        this.pUpisTemplate,
        this.btnPrint});
      this.Font = new System.Drawing.Font(Sys.A03154.k(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(238)));
   
      this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = Sys.A08414.k();
      this.helpProvider1.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = Sys.A08415.k();
      this.pUpisTemplate.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
    // Pokreni forum
    [STAThread]
    public static DialogResult Run()
    {
      GkKartice frmKnjiga = new GkKartice();
      return frmKnjiga.ShowDialog();
    }
    // Racunaj period
    private void lGodina_Leave(object sender, EventArgs e)
    {
      // Skipped when the user is heading to the exit button, so closing the dialog does not run a
      // query or show a message.
      if(btnExit.Focused) return;
      StringBuilder sbSql = new StringBuilder(Sys.A08367.k());
      sbSql.Append(Sys.A08368.k());
      // Single quotes are doubled so the typed year stays inside the SQL string literal.
      sbSql.Append(Sys.A08369.k() + lGodina.Text.Replace("'", "''") + Sys.A08370.k());
      sbSql.Append(Sys.A08371.k());
      Konto.Da.SelectCommand.CommandText = sbSql.ToString();
      // The range filter set when leaving the panel is removed first, so the count and the clear
      // cover the whole table and the new year's accounts do not mix with the old ones.
      dvKonto.RowFilter = "";
      if(dvKonto.Count > 0)
        Konto.Table.Clear();
      Konto.Da.Fill(Konto.Table);
      if(dvKonto.Count == 0)
      { 
        Javi.Poruka(Sys.A08372.k() + lGodina.Text + Sys.A08373.k());
        lGodina.Focus();
        return;
      }
      // The first and last rows of the loaded list become the default range, and the first one is
      // kept to detect a full run.
      ttl = dvKonto[0][Sys.A05690.k()].ToString();
      Pocetak.Text = ttl;
      Kraj.Text = dvKonto[dvKonto.Count - 1][Sys.A05690.k()].ToString();
    }
    // Pripremi kartice
    private void pUpisTemplate_Leave(object sender, System.EventArgs e)
    {
      if(btnExit.Focused) return;
      if(Pocetak.Text == ttl)
        ttlPage = true;
      else
        ttlPage = false;
      pocetni = Sys.A08374.k() + lGodina.Text.Replace("'", "''");
      zavrsni = Sys.A08375.k() + lGodina.Text.Replace("'", "''");
      // The account view is narrowed to the typed range, and the progress bar maximum matches that
      // count so Fill can step it to the end.
      dvKonto.RowFilter = Sys.A08376.k() + Pocetak.Text + Sys.A08377.k() + Kraj.Text + Sys.A08378.k();
      pbSource.Maximum = dvKonto.Count;
      Fill();
      // The page estimate counts each row plus three lines per account at 55 lines a page, plus
      // one; for example, 100 rows over 5 accounts gives 115 / 55 = 2, plus 1, so 3 pages.
      int Lines = Kartice.Count + stampaSaldaPocetnog * 3;
      Lines = (Lines / (60 - 5)) + 1;
      if(Kartice.Count > 0)
        Javi.Poruka(Sys.A08366.k() + Lines + Sys.A08365.k());
      else
      {
        Javi.Poruka(Sys.A08379.k());  
        Pocetak.Focus();  
      } 
    }
    // Stampaj dokument
    private void btnPrint_Click(object sender, System.EventArgs e)
    {
      if(Kartice.Count == 0)
      {
        Javi.Poruka(Sys.A08379.k());
        return;
      }
      GkKarticeRep rep = new GkKarticeRep(this);
      // Mode 1 previews and any other mode prints; the PDF file is written in both cases.
      if(btnPrint.Mod == 1)
        rep.Preview();
      else
        rep.Print();
      rep.CreatePdfFile();
      btnExit.Focus();
    }
    // Obradi podatke
    private void Fill()
    {
      // Clearing Tbl also empties Kartice, which views it, so a second pass over the panel
      // rebuilds the cards from scratch.
      Tbl.Clear();
      stampaSaldaPocetnog = 0;
      foreach(DataRowView drv in dvKonto)
      {
        stampaSaldaPocetnog++;
        pbSource.Value = stampaSaldaPocetnog;
        string Konto = drv[Sys.A05690.k()].ToString();
        string kontoSql = Konto.Replace("'", "''");
        StringBuilder sbGk = new StringBuilder(Sys.A08380.k());
        sbGk.Append(Sys.A08381.k());
        sbGk.Append(Sys.A08382.k());
        sbGk.Append(Sys.A08383.k() + pocetni + Sys.A08384.k() + zavrsni + Sys.A08385.k()); 
        sbGk.Append(Sys.A08386.k() + kontoSql + Sys.A08387.k() + kontoSql + Sys.A08388.k());
        sbGk.Append(Sys.A08389.k());
        Gk.Da.SelectCommand.CommandText = sbGk.ToString();
        // The ledger table is cleared before each account's query, so postings from the previous
        // account are not carried over.
        Gk.Table.Clear();
        Gk.Da.Fill(Gk.Table);
        // The running debit and credit totals restart for each account.
        double podug = 0;
        double potrg = 0;
        foreach(DataRow drGk in Gk.Table.Rows)
        {
          double dug = Convert.ToDouble(drGk[Sys.A03012.k()]);
          DataRowView drKartica = Kartice.AddNew();
          drKartica.BeginEdit();
          drKartica[Sys.A05690.k()] = Konto;
          drKartica[Sys.A04225.k()] = drv[Sys.A04225.k()];
          drKartica[Sys.A06007.k()] = drGk[Sys.A06007.k()];
          drKartica[Sys.A02978.k()] = drGk[Sys.A02978.k()];
          drKartica[Sys.A08390.k()] = drGk[Sys.A08390.k()];
          drKartica[Sys.A08391.k()] = drGk[Sys.A08391.k()]; // Opis
          // An amount counts on the debit side when this account is the posting's account, and on
          // the credit side when it is the counter account; if both match, it is added to both.
          if(drGk[Sys.A05690.k()].ToString() == Konto)  // Folio racuna
          {
            drKartica[Sys.A06315.k()] = dug;
            podug += dug;
          }
          if(drGk[Sys.A08392.k()].ToString() == Konto)  // Folio protiv racuna
          {
            drKartica[Sys.A06316.k()] = dug;
            potrg += dug;
          }
          // Every row stores the totals so far, so the last row of an account holds its final
          // totals.
          drKartica[Sys.A08393.k()] = podug;
          drKartica[Sys.A02254.k()] = potrg;
          drKartica.EndEdit();
        }
      }
    }

  }

  #region Report
  // Kartica RPT kopije
  public class GkKarticeRep : StandardReport
  {
    private GkKartice form;
    private ReportBand Header1;
    private ReportBand titlePage;
    /// <summary>
    /// Copied from the form at the start of each print job, so a preview followed by a print both
    /// start with the title page.
    /// </summary>
    private bool isPrintedTtlPage;
    // Konstruktor
    public GkKarticeRep(GkKartice frm)
    {
      form = frm;
      string naziv = Sys.A08396.k() + form.Pocetak.Text.Trim() +
        Sys.A08417.k() + form.Kraj.Text.Trim() + Sys.A05675.k();
      // The PDF goes to the year's archive folder, under a name built from the account range.
      PdfFilePath = Udf.GetArhivaDir(Sys.A08416.k(), form.lGodina.Text) + naziv;
      dataView = form.Kartice;
      PageHeader.Height = 55;
      PageHeader.DrawBotton = true;
      // Naslov
      Naslov.Text = Sys.A08419.k() + form.lGodina.Text;
      Naslov.Top = 20;
      // Stranica
      pNaslov.Text = Sys.A05690.k();
      pNaslov.Alignment = 2;
      pNaslov.IsData = 1;
      pNaslov.Top = 0;
      PageHeader.Labels.RemoveAt(4);
      titlePage = NaslovRep.Naslovnica(Sys.A08420.k(),
        Sys.A08421.k() + form.lGodina.Text, Landscape);

      Columns = new String[] {
        Sys.A08427.k(), Sys.A05690.k(), Sys.A08428.k(), Sys.A04225.k(), 
        Sys.A06007.k(), Sys.A08407.k(), Sys.A08429.k()}; 

      PageFooter.Labels.RemoveAt(0);
      PageFooter.Font = font10b;
      PageFooter.Height = 20;
      Header1 = new ReportBand();
      Header1.Height = 40;
      Header1.DrawBotton = true;
      Header1.Font = font12b;
      int[] wHead = new int[7] { 100, 15, 100, 20, 0, 40, 300 };
      string[] Naslovi = new String[2] { Sys.A08416.k(), Sys.A08420.k() };
      Header1.LabelsBlok(Naslovi, wHead);
    }
    protected override void printDoc_BeginPrint(object Sender, PrintEventArgs ev)
    {
      isPrintedTtlPage = form.ttlPage;
    }
    // Printaj dokument
    protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
    {
      // The title page takes a whole page by itself and does not advance the page number; the next
      // call prints the data.
      if (isPrintedTtlPage)
      {
        DrawBand(titlePage, ev);
        ev.HasMorePages = true;
        isPrintedTtlPage = false;
        return;
      }
      pageNo++;
      bandY = ev.MarginBounds.Top;
      int bottomMargin = ev.MarginBounds.Bottom;
      DrawBand(PageHeader, ev);
      DrawBand(ColumnHeader, ev);
      DrawBand(Header1, ev);
      // The account of the first row on this page, used to spot where the next account begins.
      string folio = dataView[rowsProcessed][Sys.A05690.k()].ToString();

      for (int curRow = rowsProcessed; curRow <= rowsCount; curRow++)
      {
        rowPos = curRow;
        // When the account changes, the footer is drawn with rowPos moved back one row, so it
        // shows the previous account's row and totals. The next account's header is drawn only if
        // it fits together with one detail row.
        if (folio != dataView[rowPos][Sys.A05690.k()].ToString())
        {
          // If a band does not fit, the loop stops without counting the row, so the next page
          // starts again from that row.
          if ((bottomMargin - bandY) <= PageFooter.Height) break;
          rowPos--;
          DrawBand(PageFooter, ev);
          rowPos++;
          if ((bottomMargin - bandY) <= Header1.Height + DetailBand.Height) break;
          DrawBand(Header1, ev);
          folio = dataView[rowPos][Sys.A05690.k()].ToString();
        }
        if ((bottomMargin - bandY) <= DetailBand.Height) break;
        DrawBand(DetailBand, ev);
        rowsProcessed++;
      }
      if (rowsProcessed > rowsCount)
        ev.HasMorePages = false;
      else
        ev.HasMorePages = true;
      // The closing footer is drawn only after the last row has been printed.
      if (!ev.HasMorePages)
        DrawBand(PageFooter, ev);
    }
  }
  #endregion
}
