/*
 * A modal form takes a person from a combo box and a date range, loads the matching rows into a
 * read-only grid, and hands them to a landscape report for preview or print plus a PDF copy. The
 * constructor builds the empty table and view and sets both dates. When the form is shown, the
 * combo list is filled by a query bounded by those dates. Each time focus leaves the header panel,
 * the grid's table is refilled for the chosen person and range. PlaDNRRep reads the form's Isplate
 * view and combo text, so it reflects whatever was loaded last.
 */
namespace Altetro {
  using System;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.Data;

  public class PlaDNR : System.Windows.Forms.Form { 
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label labTitle;
    private ExitBtn exitBtn;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private PrintBtn printBtn;
    public  ComboFindItem cbRadnik;
    protected System.Windows.Forms.Panel Glava;
    public  System.Windows.Forms.Label Naslov;
    public DateEdit PoDat, ZaDat;
    private myGridView Grid;
    private System.Windows.Forms.Label Label1;
    /// <summary>
    /// Its data adapter is refilled on every header leave, and Isplate views its table.
    /// </summary>
    private TIsplate Tisp = null;
    /// <summary>
    /// Public so PlaDNRRep reads the same rows the grid shows; its count drives the no-rows
    /// message.
    /// </summary>
    public DataView  Isplate = null;
    private TRadnik Radnik = null;
    private DataView Radnici = null;

    // ======================================================================
    // Constructor
    // ======================================================================
    public PlaDNR() {
      Tisp = new TIsplate();
      // Nine column names are added to the table before the view wraps it, so binding has columns
      // before the first fill.
      string[] tabCols = { a.q.킜큼(), a.q.킜탄(), a.q.킜킱(), a.q.킜탓(), a.q.킜킩()
                         , a.q.킜킵(), a.q.킜킨(), a.q.탒탁(), a.q.킜킲()};
      Data.AddTableColumns(Tisp.Table, tabCols);
      Isplate = new DataView(Tisp.Table);
      //For Radnici
      Radnik = new TRadnik();
      Radnici = new DataView(Radnik.Table);
      //
      InitializeComponent();
      // Naslov
      this.Text = a.q.탁클() + User.Naziv + a.q.킜킬();
      // Help
      helpProvider1.HelpNamespace = User.WebHelp + a.q.킜킽();
      helpProvider1.SetShowHelp(this, true);
      // The start date text is a fixed prefix followed by the user's year, and the end date is
      // today; both texts are later spliced into query text.
      PoDat.Text = a.q.킌탇() + User.Godina;
      ZaDat.Value = DateTime.Now;
    }

    // ======================================================================
    // Metode
    // ======================================================================
    #region protected override void Dispose( bool disposing )
    protected override void Dispose( bool disposing ) {
      // Owned components are released only on an explicit Dispose; base cleanup runs either way.
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion    
    #region Windows Form Designer generated code
    // ---------------------------------------------------------------
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.labTitle = new System.Windows.Forms.Label();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.cbRadnik = new Altetro.ComboFindItem();
      this.printBtn = new Altetro.PrintBtn();
      this.exitBtn = new Altetro.ExitBtn();
      this.Glava = new System.Windows.Forms.Panel();
      this.Naslov = new System.Windows.Forms.Label();
      this.PoDat = new Altetro.DateEdit();
      this.ZaDat = new Altetro.DateEdit();
      this.Label1 = new System.Windows.Forms.Label();
      this.Grid = new myGridView();
      this.Glava.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.SuspendLayout();
      // 
      // labTitle
      // 
      this.labTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right));
      this.labTitle.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labTitle.Location = new System.Drawing.Point(0, 32);
      this.labTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labTitle.Name = a.q.킒();
      this.labTitle.Size = new System.Drawing.Size(780, 31);
      this.labTitle.TabIndex = 1;
      this.labTitle.Text = a.q.킜킖();
      this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // cbRadnik
      // 
      this.cbRadnik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbRadnik.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.cbRadnik.FormattingEnabled = true;
      this.cbRadnik.Location = new System.Drawing.Point(334, 33);
      this.cbRadnik.Name = a.q.킯큳();
      this.cbRadnik.Size = new System.Drawing.Size(206, 27);
      this.cbRadnik.TabIndex = 2;
      // 
      // printBtn
      // 
      this.printBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.printBtn.BackColor = System.Drawing.Color.WhiteSmoke;
      this.printBtn.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.printBtn.Location = new System.Drawing.Point(155, 511);
      this.printBtn.Mod = 1;
      this.printBtn.Name = a.q.탁큳();
      this.printBtn.PreviewText = a.q.탁탊();
      this.printBtn.PrintText = a.q.탁킼();
      this.printBtn.Simplex = false;
      this.printBtn.Size = new System.Drawing.Size(120, 30);
      this.printBtn.TabIndex = 2;
      this.printBtn.Text = a.q.탁탊();
      this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
      // 
      // exitBtn
      // 
      this.exitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.exitBtn.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.exitBtn.Location = new System.Drawing.Point(530, 511);
      this.exitBtn.Margin = new System.Windows.Forms.Padding(4);
      this.exitBtn.Name = a.q.탁큨();
      this.exitBtn.Size = new System.Drawing.Size(120, 30);
      this.exitBtn.TabIndex = 3;
      this.exitBtn.Text = a.q.탁킌();
      // 
      // Glava
      // 
      this.Glava.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
      this.Glava.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Glava.Controls.Add(this.cbRadnik);
      this.Glava.Controls.Add(this.Naslov);
      this.Glava.Controls.Add(this.PoDat);
      this.Glava.Controls.Add(this.ZaDat);
      this.Glava.Controls.Add(this.Label1);
      this.Glava.Controls.Add(this.labTitle);
      this.Glava.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Glava.Location = new System.Drawing.Point(0, 0);
      this.Glava.Name = a.q.탁큩();
      this.Glava.Size = new System.Drawing.Size(782, 102);
      this.Glava.TabIndex = 0;
      this.Glava.Text = a.q.탏();
      this.Glava.Leave += new System.EventHandler(this.Glava_Leave);
      // 
      // Naslov
      // 
      this.Naslov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
      this.Naslov.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Naslov.Location = new System.Drawing.Point(0, 0);
      this.Naslov.Name = a.q.탁킶();
      this.Naslov.Size = new System.Drawing.Size(782, 37);
      this.Naslov.TabIndex = 0;
      this.Naslov.Text = a.q.킜킟();
      this.Naslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // PoDat
      // 
      this.PoDat.Day = 1;
      this.PoDat.Flags = 65536;
      this.PoDat.Location = new System.Drawing.Point(300, 66);
      this.PoDat.Month = 1;
      this.PoDat.Name = a.q.킁킱();
      this.PoDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.PoDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.PoDat.Size = new System.Drawing.Size(97, 26);
      this.PoDat.TabIndex = 4;
      this.PoDat.Text = a.q.탁킱();
      this.PoDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.PoDat.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.PoDat.Year = 2000;
      // 
      // ZaDat
      // 
      this.ZaDat.Day = 1;
      this.ZaDat.Flags = 65536;
      this.ZaDat.Location = new System.Drawing.Point(430, 66);
      this.ZaDat.Month = 1;
      this.ZaDat.Name = a.q.킁탓();
      this.ZaDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.ZaDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.ZaDat.Size = new System.Drawing.Size(98, 26);
      this.ZaDat.TabIndex = 5;
      this.ZaDat.Text = a.q.탁킱();
      this.ZaDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.ZaDat.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.ZaDat.Year = 2000;
      // 
      // Label1
      // 
      this.Label1.Location = new System.Drawing.Point(0, 68);
      this.Label1.Name = a.q.큟();
      this.Label1.Size = new System.Drawing.Size(780, 22);
      this.Label1.TabIndex = 3;
      this.Label1.Text = a.q.큭킚();
      this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Grid
      // 
      this.Grid.AdjustWidth = 2;
      this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
          | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
      this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
      this.Grid.ColArray = null;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle1.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.Grid.ColumnHeadersHeight = 24;
      this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EnableHeadersVisualStyles = false;
      this.Grid.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Grid.Location = new System.Drawing.Point(0, 103);
      this.Grid.Name = a.q.탁큫();
      this.Grid.ReadOnly = true;
      this.Grid.RowHeadersVisible = false;
      this.Grid.RowHeadersWidth = 25;
      this.Grid.RowTemplate.Height = 24;
      this.Grid.Size = new System.Drawing.Size(784, 386);
      this.Grid.TabIndex = 1;
      this.Grid.TabStop = false;
      // 
      // PlaDNR
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(784, 562);
      this.Controls.Add(this.Grid);
      this.Controls.Add(this.Glava);
      this.Controls.Add(this.printBtn);
      this.Controls.Add(this.exitBtn);
      this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = a.q.킜큦();
      this.Text = a.q.킜탇();
      this.Shown += new System.EventHandler(this.PlaDNR_Load);
      this.Glava.ResumeLayout(false);
      this.Glava.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    // ---------------------------------------------------------------
    [STAThread]
    public static DialogResult Run() {
      // Each call builds a new form and blocks until it closes; the exit button's Cancel result is
      // returned when it closes the form.
      PlaDNR frm = new PlaDNR();
      return frm.ShowDialog();
    }
    // ---------------------------------------------------------------
    // Load    
    private void PlaDNR_Load(object sender, EventArgs e) {
      // Wired to Shown, not Load, so it runs after the constructor has set both dates, and the
      // combo list is limited to their range.
      System.Text.StringBuilder cmdTxt = new System.Text.StringBuilder();
      cmdTxt.Append(a.q.킜킏());
      cmdTxt.Append(a.q.킜큾());
      // Single quotes are doubled so a quote in a date text cannot end the string literal early,
      // e.g. O'x becomes O''x.
      cmdTxt.Append(a.q.킜탃()+PoDat.Text.Replace("'", "''")+a.q.탒킵());
      cmdTxt.Append(a.q.킜큝()+ZaDat.Text.Replace("'", "''")+a.q.킁탐());
      cmdTxt.Append(a.q.킜탈());
      cmdTxt.Append(a.q.킜킳());
      // The combo is passed by ref, so the call may replace the reference held in cbRadnik.
      Data.FillComboFindBox(ref cbRadnik, a.q.탁큽(), cmdTxt.ToString());

      // The grid is bound before ColArray is set so the captions apply to columns that already
      // exist; the header grows from the designer's 24 to 40.
      Grid.DataSource = Isplate;
      Grid.ColumnHeadersHeight = 40;
      Grid.ColArray = new string[] {  a.q.킜탐(), a.q.킜킃(), a.q.킜큵(), a.q.킜큯(), a.q.킜킎(), a.q.킜킂(), a.q.킜킚(), a.q.킜킘(), a.q.킜킑() };
    }
    // ---------------------------------------------------------------
    // Load rows
    private void Glava_Leave(object sender, EventArgs e) {
      // Leaving the header for the exit button skips the query, so closing the form does not
      // reload or show the no-rows message.
      if (exitBtn.Focused) return;
      System.Text.StringBuilder cmdTxt = new System.Text.StringBuilder();
      cmdTxt.Append(a.q.킜킔());
      cmdTxt.Append(a.q.킜킗());
      cmdTxt.Append(a.q.킜탑());
      cmdTxt.Append(a.q.킜큗());
      cmdTxt.Append(a.q.킜큙());
      cmdTxt.Append(a.q.킜킛());
      // The person filter uses the combo's displayed text, with quotes doubled like both dates.
      cmdTxt.Append(a.q.킜탏()+cbRadnik.Text.Replace("'", "''")+a.q.킜킢()+PoDat.Text.Replace("'", "''")+a.q.탒킵());
      cmdTxt.Append(a.q.킜킝()+ZaDat.Text.Replace("'", "''")+a.q.탒킵());
      cmdTxt.Append(a.q.킜탈());
      cmdTxt.Append(a.q.킜킒());
      cmdTxt.Append(a.q.킜킣());
      Tisp.Da.SelectCommand.CommandText = cmdTxt.ToString();
      // Fill adds to existing rows, so the table is emptied first; otherwise an earlier person's
      // rows would stay in the grid and the report.
      if (Tisp.Table.Rows.Count > 0) Tisp.Table.Clear();
      Tisp.Da.Fill(Tisp.Table);
      // With no rows a message is shown and focus moves to the exit button.
      if (Isplate.Count == 0) {
        Javi.Poruka(a.q.킜큥());
        exitBtn.Focus();
        return;
      }
      // ----------------------------------------
      string OldRad = Isplate[0][a.q.킓()].ToString();
      string OldBanka = a.q.탁큽();
      for (int i = 0; i < Isplate.Count; i++) {
        DataRowView r = Isplate[i];
        string NewRad = r[a.q.킓()].ToString();
        string NewBanka = r[a.q.킘()].ToString();
        if (OldBanka != NewBanka) { 
          OldBanka = NewBanka;
        }
        if (OldRad != NewRad) {
          OldRad = NewRad;
        }
      }
    }
    // ---------------------------------------------------------------
    // Print a range of records
    private void printBtn_Click(object sender, EventArgs e) {
      // The report is built from the current rows and combo text; Mod 1, the designer value,
      // previews and any other value prints, and a PDF is written in both cases.
      PlaDNRRep rep = new PlaDNRRep(this);
      if (printBtn.Mod == 1) rep.Preview(); 
      else rep.Print();
      rep.CreatePdfFile();
    }

  } // Main

  // =================================================================
  // Report
  // =================================================================
  public class PlaDNRRep : StandardReport {
    /// <summary>
    /// The report reads this form's Isplate for data and cbRadnik text for the PDF name.
    /// </summary>
    private PlaDNR mainForm;
    // ------------------------------------
    public PlaDNRRep(PlaDNR frm) {
      // The PDF path ends with the chosen person's displayed text. RepFeetLabels walks 13 column
      // header labels, so it runs after TableSetup assigns the 13 column specs.
      mainForm = frm; dataView = mainForm.Isplate;
      string FilePath = a.q.탇킮() + mainForm.cbRadnik.Text;
      PdfFilePath = Udf.GetArhivaDir(a.q.킉킱())+FilePath;
      this.Landscape = true;
      this.idxBand = true;
      sumaryH = 31;
      this.PrintMargins = new Margins(45, 75, 40, 40); // left, right, top, bottom  
      RepAntet();
      TableSetup();
      RepFeetLabels();
    }
    // ------------------------------------
    private void RepAntet() {
      // Existing labels are cleared first so the framing index at the end counts from this
      // method's labels only.
      PageHeader.Labels.Clear(); PageHeader.Height = 195;
      Font font8 = new Font(a.q.탍탁(), 8F, FontStyle.Regular);
      Font font10 = new Font(a.q.탍탁(), 9F, FontStyle.Bold);
      
      //---------------------------------------------------
      PageHeader.AddBandwLabel(a.q.탇탍(), 0, font10b, 2);
      PageHeader.AddBandwLabel(a.q.탇킅(), 20, font12b, 1);
      // i is the top of the boxed block; later blocks sit relative to it, e.g. the second row of
      // blocks at i + 30 = 80.
      int i = 50;
      int[] pos1 = { 5, i,  511,  30, 0, 17, 511}; 
      string[] pos1str = { a.q.탇킸(), a.q.탇킜() };
      PageHeader.LabelsBlok(pos1str, pos1, font10, null);
      int[] pos2 = { 20, i + 30, 150,  30, 0, 383, 150 }; 
      string[] pos2str = { a.q.탇킉(), a.q.탇킉(), a.q.탇킍(), a.q.탇킍(), a.q.탇킕(), a.q.탇킕()}; 
      PageHeader.LabelsBlok(pos2str, pos2, font8, null);
      DataRowView r = mainForm.Isplate.Count > 0 ? mainForm.Isplate[0] : null;
      int[] pos3 = { 210, i+30, 300, 30, 0, 250, 300}; 
      string[] pos3str = { User.Naziv+a.q.큷큡(), a.q.탇타(), a.q.킉킩()+User.Oib+a.q.큷큡(), a.q.탇킞()
          , User.Ulica+a.q.킼큤()+User.Grad+a.q.큷큡(), a.q.탇큺() };
      PageHeader.LabelsBlok(pos3str, pos3, font12bi, null);
      int[] pos4 = { 5, i+30, 511, 0, 30, 17, 511 }; 
      string[] pos4str = {a.q.탁큽(), a.q.탁큽(), a.q.탁큽() ,a.q.탁큽() ,a.q.탁큽() ,a.q.탁큽()};
      PageHeader.LabelsBlok(pos4str, pos4, null, null);
      PageHeader.AddBandwLabel(a.q.탇큡(), i+123, font10, 0);
      int[] pos8 = { 0, i, 521, 120, 0,  7, 521 }; string[] pos8str = {a.q.탁큽(), a.q.탁큽() };
      PageHeader.LabelsBlok(pos8str, pos8, null, null);
      // Labels from index 16 on get frames; that index depends on how many labels the calls above
      // add, so adding or removing one shifts which are framed.
      for (i = 16; i<PageHeader.Labels.Count; i++) {
        PageHeader.Labels[i].DrawFrame = true;
      } 
    }
    // ------------------------------------
    private void TableSetup() {
      ColumnHeader.Font = new Font(a.q.큤(), 7F, FontStyle.Regular);
      ColumnHeader.LabelMultiLine = true;
      ColumnHeader.Height = 90;
      DetailBand.Height = 25;
      DetailBand.Font = font10;
      // Thirteen column specs; DrawRasterLine takes the third field of each as the column width.
      Columns = new string[] { a.q.탇큲(), a.q.탇킰(), a.q.탇큶(), 
        a.q.탇큸(), a.q.탇킪(), a.q.탇클(), a.q.탇큘(), a.q.탇큮(), a.q.탇큼(), 
        a.q.탇큶(), a.q.탇큸(), a.q.탇탄(), a.q.탇킱() };
      // The index band must already hold at least six labels for this relabel.
      IndexBand.Labels[5].Text = a.q.탇탓();
    }
    // ------------------------------------
    private void RepFeetLabels() {
      // x runs along column left edges, x1 remembers where a caption group starts, y1 is how far
      // down the current column label begins, and y holds a second group start.
      int x = 0;
      int x1 = x;
      int y = 0;
      int y1 = 0;
      for (int i = 0; i < 13; i++) {
        ReportLabel l = ColumnHeader.Labels[i];
        switch (i) {
          // Columns 2 and 3 sit under one caption 35 high that spans from column 2's left edge to
          // column 3's right edge.
          case  2: x1 = x; y1 = 35; break;
          case  3: ReportLabel l1 = new ReportLabel(a.q.탇킩(),1); 
            l1.Frame = new Rectangle(x1, 0, x+l.Width-x1, y1); 
            l1.DrawFrame = true; ColumnHeader.Labels.Add(l1); break;
          case  4: y1 = 0; break;
          // Columns 8 to 11 sit under an outer caption 20 high, set at case 11; columns 9 and 10
          // also sit under an inner caption from 20 to 45, set at case 10.
          case  8: x1 = x; y1 = 20; break;
          case  9: y = x; y1 = 45; break;
          case 10: ReportLabel l2 = new ReportLabel(a.q.탇킵(),1);
            l2.Frame = new Rectangle(y,20, x+l.Width-y, 25); 
            l2.DrawFrame = true; ColumnHeader.Labels.Add(l2); break;
          case 11: y1 = 20;
            ReportLabel l3 = new ReportLabel(a.q.탇킨(),1);
            l3.Frame = new Rectangle(x1, 0, x+l.Width-x1, y1);
            l3.DrawFrame = true; ColumnHeader.Labels.Add(l3); break;
          case 12: y1 = 0; break;
        }
        // Each label is pushed down by y1 and fills the rest of the 90-high header, e.g. column 9
        // starts at 45 and is 45 high.
        l.Top = y1; l.Height = ColumnHeader.Height-y1;
        x += l.Width;
      } // for
    }
    // ---------------------------------------------------------------
    protected override void DrawRasterLine(PrintPageEventArgs ev) {
      int x = ev.MarginBounds.Left; 
      // bandY is raised to at least the margin height minus the summary band and 4, so short pages
      // still draw lines to the same depth.
      int y = ev.MarginBounds.Height - (SumaryBand.Height + 4);
      if (bandY < y) bandY = y;
      int iy = bandY;
      int ly = lineY;
      int rx = iy;
      // Row lines start one detail row below the column and index headers and repeat every detail
      // height above the grid bottom.
      int cy = ly + ColumnHeader.Height + IndexBand.Height + DetailBand.Height;
      while (cy < iy) {
        ev.Graphics.DrawLine(pen, bandX, cy, bandX+bandW, cy);
        cy += DetailBand.Height;
      }
      // Columns line
      ev.Graphics.DrawLine(pen, x, ly, x, rx);
      for (int i = 0; i < Columns.Length; i++) {
        // The width is the third field after splitting the spec; a spec with fewer than three
        // fields throws here.
        int xsiz = Convert.ToInt16(Columns[i].Split(a.q.탁킿().ToCharArray())[2]);
          int columnTop = ly;
          // Lines start lower where a caption spans them, matching the label tops from
          // RepFeetLabels: 35, 20, 45 and 20.
          if (i == 3) columnTop = columnTop + 35;
          if (i == 9) columnTop = columnTop + 20;
          if (i == 10) columnTop = columnTop + 45;
          if (i == 11) columnTop = columnTop + 20;
        ev.Graphics.DrawLine(pen, x, columnTop, x, rx);
        x += xsiz;
      }
      // Right border, then the bottom border across the full grid width.
      ev.Graphics.DrawLine(pen, x, lineY, x, rx);
      ev.Graphics.DrawLine(pen, ev.MarginBounds.Left, rx, x, rx);
    }

    protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev) {
      // Each page restarts at the top margin; lineY marks where the column header begins for
      // DrawRasterLine.
      bandY = ev.MarginBounds.Top;
      strFormat.FormatFlags = StringFormatFlags.NoWrap;
      pageNo++;
      Strana.Text = a.q.킩킘() + pageNo.ToString();
      DrawBand(PageHeader, ev);
      lineY = bandY;
      DrawBand(ColumnHeader, ev);
      if (idxBand) DrawBand(IndexBand, ev);
      int cnt = 0;
      // More pages are assumed whenever rows exist, and this is cleared once the last row is
      // drawn.
      if (dataView.Count > 0) ev.HasMorePages = true; else ev.HasMorePages = false;
      // rowsProcessed persists across pages, so each page resumes where the last stopped; the
      // bound includes rowsCount itself.
      for (int row = rowsProcessed; row <= rowsCount; row++) {
        rowPos = row;
        DrawBand(DetailBand, ev); cnt++; rowsProcessed++;
        if (rowsProcessed > rowsCount) {
          ev.HasMorePages = false;
          break;
        }
        // After 19 rows cnt exceeds 18 and the page ends with HasMorePages still true.
        if (cnt > 18) break;
      } // for()
      DrawRasterLine(ev);
      rowPos++;

    } // printDoc_PrintPage()

  } // PlaDNRRep
} // Altetro
