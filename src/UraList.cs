/*
 * Shows a modal window that loads records for a chosen date range and combo-box option into a
 * grid, adds derived columns, and hands the same data view to a report for preview, printing and
 * PDF output. The constructor adds the table columns and sets default dates. Load binds the grid
 * once to set its column layout and summary panel, then unbinds it. Leaving the top panel runs the
 * query, refills the table, numbers the rows and computes three columns before rebinding.
 * UraListRep reads the form's public controls and view to set titles, the PDF path, a layered
 * column header and matching vertical lines.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace  Altetro
{
	/// <summary>
	/// Summary description for UraList.
	/// </summary>
  public class UraList : Form
  {
    private IContainer components;
    public myGridView Grid;
    private Panel MjerePanel;
    private Label label1;
    public ComboBox cBox;
    private PrintBtn PrBtn;
    private ExitBtn btnExit;
    private Panel panel1;
    private Label label2;
    public DateEdit ZaDat;
    public DateEdit PoDat;
    private MyToolTip myToolTip1;
    private HelpProvider helpProvider1;
    /// <summary>
    /// Owns the table and its data adapter; Ura is a view over that table, so refilling t.Table
    /// changes what both the grid and the report see.
    /// </summary>
    private TUra t;
    public DataView Ura;

    #region Constructor

    public UraList()
    {
      t = new TUra();
      Ura = new DataView(t.Table);
      string[] aColumns = { Tags.ŠifraUreda,
                          Tags.IndeksUIznosu,
                          Tags.IndeksUProracunu,
                          Tags.Mjesec,
                          Tags.DanUMjesecu,
                          Tags.OznakaUMjesec,
                          Tags.UnosUMjesec,
                          Tags.OznakaUZalba,
                          Tags.Ura, 
                          Tags.UraIznosIspod, 
                          Tags.Zračnost,
                          Tags.UŽ,
                          Tags.NiVisaTar,
                          Tags.IVisaTar,
                          Tags.NiNižaTar,
                          Tags.IniNižaTar,
                          Tags.Pod,
                          Tags.Javila };
      // Columns are added before the designer code runs, so the view already has them when Load
      // binds the grid.
      Data.AddTableColumns(t.Table, aColumns);
      InitializeComponent();
      Text = Text + User.Naziv + Tags.UraNaNeizravnoProbranSat;
			helpProvider1.HelpNamespace = User.WebHelp + Tags.UraUreda;
      // The two fixed entries come first, so any codes from the column's extended property start
      // at index 2; the query sends SelectedIndex, not the item text.
      cBox.Items.Clear();
      cBox.Items.Add(Tags.PoDanimaUMjesecu);
      cBox.Items.Add(Tags.ZbrojinoPoMjesecima);
      PoDat.Text = Tags.thisYear + User.Godina;
      ZaDat.Text = Tags.endOfYear + User.Godina;

      // The end date is clamped to the current moment, so the default range never reaches into the
      // future.
      if (ZaDat.Value > DateTime.Now)
        ZaDat.Value = DateTime.Now;

      // The cast requires the column's extended property to hold a string array.
      string[] oznUl = (string[])t.Table.Columns[Tags.OznakaULA].ExtendedProperties[Tags.ZnakULA];
      cBox.Items.AddRange(oznUl);
      cBox.SelectedIndex = 0;

    }
    #endregion
    #region Dispose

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
    #endregion

    #region Windows Form instancirana komponentna kreacija

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      this.Grid = new Altetro.myGridView();
      this.MjerePanel = new System.Windows.Forms.Panel();
      this.ZaDat = new Altetro.DateEdit();
      this.PoDat = new Altetro.DateEdit();
      this.label2 = new System.Windows.Forms.Label();
      this.cBox = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.myToolTip1 = new Altetro.MyToolTip(this.components);
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.PrBtn = new Altetro.PrintBtn();
      this.btnExit = new Altetro.ExitBtn();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.MjerePanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // Grid
      // 
      this.Grid.AdjustWidth = 0;
      this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.Grid.ColArray = null;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle1.Font = new System.Drawing.Font(Tags.FntArial, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.Grid.ColumnHeadersHeight = 26;
      this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font(Tags.FntArial, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EnableHeadersVisualStyles = false;
      this.Grid.Font = new System.Drawing.Font(Tags.FntArial, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Grid.Location = new System.Drawing.Point(0, 70);
      this.Grid.Name = "Grid";
      this.Grid.ReadOnly = true;
      this.Grid.RowHeadersVisible = false;
      this.Grid.RowHeadersWidth = 25;
      this.Grid.RowTemplate.Height = 24;
      this.Grid.Size = new System.Drawing.Size(1119, 420);
      this.Grid.TabIndex = 1;
      this.Grid.TabStop = false;
      // 
      // MjerePanel
      // 
      this.MjerePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.MjerePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.MjerePanel.Controls.Add(this.ZaDat);
      this.MjerePanel.Controls.Add(this.PoDat);
      this.MjerePanel.Controls.Add(this.label2);
      this.MjerePanel.Controls.Add(this.cBox);
      this.MjerePanel.Controls.Add(this.label1);
      this.MjerePanel.Font = new System.Drawing.Font(Tags.FntArial, 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.MjerePanel.ForeColor = System.Drawing.Color.Blue;
      this.MjerePanel.Location = new System.Drawing.Point(0, 0);
      this.MjerePanel.Name = "MjerePanel";
      this.MjerePanel.Size = new System.Drawing.Size(1119, 70);
      this.MjerePanel.TabIndex = 2;
      this.MjerePanel.Leave += new System.EventHandler(this.MjerePanel_Leave);
      // 
      // ZaDat
      // 
      this.ZaDat.Day = 1;
      this.ZaDat.Flags = 65536;
      this.ZaDat.Location = new System.Drawing.Point(734, 32);
      this.ZaDat.MaxLength = 10;
      this.ZaDat.Month = 1;
      this.ZaDat.Name = "ZaDat";
      this.ZaDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.ZaDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.ZaDat.Size = new System.Drawing.Size(98, 29);
      this.ZaDat.TabIndex = 5;
      this.ZaDat.Text = "__.__.____";
      this.ZaDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.ZaDat.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
      this.ZaDat.Year = 2007;
      // 
      // PoDat
      // 
      this.PoDat.Day = 1;
      this.PoDat.Flags = 65536;
      this.PoDat.Location = new System.Drawing.Point(598, 32);
      this.PoDat.MaxLength = 10;
      this.PoDat.Month = 1;
      this.PoDat.Name = "PoDat";
      this.PoDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.PoDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.PoDat.Size = new System.Drawing.Size(100, 29);
      this.PoDat.TabIndex = 4;
      this.PoDat.Text = "__.__.____";
      this.PoDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.PoDat.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
      this.PoDat.Year = 2007;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(562, 32);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(272, 30);
      this.label2.TabIndex = 3;
      this.label2.Text = "Od-Do";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // cBox
      // 
      this.cBox.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.cBox.Location = new System.Drawing.Point(230, 32);
      this.cBox.Name = "cBox";
      this.cBox.Size = new System.Drawing.Size(326, 30);
      this.cBox.TabIndex = 2;
      this.cBox.TabStop = false;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.Font = new System.Drawing.Font(Tags.FntArial, 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(0, 5);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(1111, 22);
      this.label1.TabIndex = 0;
      this.label1.Text = "URA NA NEIZRAVNO PRIKAZNU PRIJAŠNJI SAT";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel1
      // 
      this.panel1.Font = new System.Drawing.Font(Tags.FntArial, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.panel1.Location = new System.Drawing.Point(0, 490);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1130, 25);
      this.panel1.TabIndex = 7;
      // 
      // myToolTip1
      // 
      this.myToolTip1.AutomaticDelay = 6000;
      this.myToolTip1.AutoPopDelay = 60000;
      this.myToolTip1.InitialDelay = 10;
      this.myToolTip1.IsBalloon = true;
      this.myToolTip1.ReshowDelay = 10;
      // 
      // PrBtn
      // 
      this.PrBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.PrBtn.BackColor = System.Drawing.Color.WhiteSmoke;
      this.PrBtn.Font = new System.Drawing.Font(Tags.FntArial, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.PrBtn.Location = new System.Drawing.Point(242, 531);
      this.PrBtn.Mod = 1;
      this.PrBtn.Name = "PrBtn";
      this.PrBtn.PreviewText = "  Pregled";
      this.PrBtn.PrintText = "Ispis";
      this.PrBtn.Simplex = false;
      this.PrBtn.Size = new System.Drawing.Size(120, 30);
      this.PrBtn.TabIndex = 4;
      this.PrBtn.Text = "  Pregled";
      this.PrBtn.Click += new System.EventHandler(this.PrBtn_Click);
      // 
      // btnExit
      // 
      this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnExit.Font = new System.Drawing.Font(Tags.FntArial, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnExit.Location = new System.Drawing.Point(717, 528);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(120, 30);
      this.btnExit.TabIndex = 5;
      this.btnExit.Text = "Povratak";
      // 
      // UraList
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(1119, 573);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.Grid);
      this.Controls.Add(this.MjerePanel);
      this.Controls.Add(this.PrBtn);
      this.Controls.Add(this.btnExit);
      this.Font = new System.Drawing.Font(Tags.FntArial, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "UraList";
      this.helpProvider1.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Load += new System.EventHandler(this.UraList_Load);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.MjerePanel.ResumeLayout(false);
      this.MjerePanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
    
    #region Run

    [STAThread]
    public static DialogResult Run()
    {
      // Each call builds a fresh form with a new table; the exit button's DialogResult of Cancel
      // closes it and becomes the return value.
      UraList uList = new UraList();
      return uList.ShowDialog();
    }
    
    #endregion

    #region Load

    private void UraList_Load(object sender, EventArgs e)
    {
      string[] cols = { Tags.Mjesec, 
                        Tags.UREDNIDAN, 
                        Tags.IndeksUIznosu,
                        Tags.IndeksUProracunu,
                        Tags.DanUMjesecu,
                        Tags.OznakaUMjesec,
                        Tags.UnosUMjesec,
                        Tags.OznakaUZalba,
                        Tags.Ura,
                        Tags.UraIznosIspod,
                        Tags.UŽ,
                        Tags.UValimaProracuna,
                        Tags.IzIspitnogPostupka,
                        Tags.UValimaIznosa,
                        Tags.Pod,
                        Tags.Javila };

      // Binding briefly lets the grid apply ColArray and build the summary panel; clearing the
      // source afterwards leaves the grid empty until a query runs.
      Grid.DataSource = Ura;
      Grid.ColArray = cols;
      Grid.ColumnHeadersDefaultCellStyle.Font = new Font(Tags.FntArial, 9F, FontStyle.Bold);
      Grid.SumEditBox(panel1);
      Grid.DataSource = null;
    }

    #endregion

    #region MjerePanel_Leave
    /// <summary>
    /// Leave event ...
    /// </summary>
    private void MjerePanel_Leave(object sender, EventArgs e)
    {
      // Returning while the exit button has focus lets the user close the window without a date
      // check or a query.
      if (btnExit.Focused)
        return;
      // The start date must not fall before the date parsed from Tags.Date90; otherwise focus goes
      // back to it and nothing is loaded.
      if (PoDat.Value < Convert.ToDateTime(Tags.Date90))
      {
        Javi.Poruka(Poruka.Upozorenje, Tags.NekorektanUnosUporabeNaNeizravnoPrikaznovUraBuduciDaSeRadiOSatovimaKojiNisuImaliUValimaUzNEMOZEBITIDatumIndeksiranDoProlaza190);
        PoDat.Focus();
        return;
      }
      Cursor = Cursors.WaitCursor;
      // The statement joins fixed fragments with both dates in dd.MM.yyyy form and the combo's
      // selected index, each closed by a quote appended here.
      StringBuilder sqlText = new StringBuilder(DbConStr.SelectUraNaNeizravnoPrikaznovOdDo2006);
      sqlText.Append(DbParam.WhereMjestoIm);
      sqlText.Append(DbParam.And);
      sqlText.Append(DbConStr.WhereDatumIm);
      sqlText.Append(Tags.AndDATUMOD + FormatDatum(PoDat.Value) + "'");
      sqlText.Append(Tags.TagDoDatum + FormatDatum(ZaDat.Value) + "'" + Tags.TagAndOZNAKAULA + cBox.SelectedIndex + "'");
      sqlText.Append(DbConStr.GroyUraMj);
      sqlText.Append(DbConStr.OrderByZnakula);

      this.t.Da.SelectCommand.CommandText = sqlText.ToString();

      // Clearing first keeps rows from an earlier query from staying beside the new ones that Fill
      // adds.
      if (t.Table.Rows.Count > 0)
        t.Table.Clear();
      t.Da.Fill(t.Table);

      // An empty result stops before numbering, summing and binding, which matters because
      // selecting the last row below needs at least one row.
      if (Ura.Count == 0)
      {
        Javi.Poruka(Tags.BrojRedakaIznosi0);
        Cursor = Cursors.Default;
        btnExit.Focus();
        return;
      }
      for (int i = 0; i < Ura.Count; ++i)
      {
        DataRowView vrstica = Ura[i];
        vrstica[Tags.ŠifraUreda] = i + 1;
        double sunca = Convert.ToDouble(vrstica[Tags.ProracunskiIndeks]);
        vrstica[Tags.fUzavisnost] = Math.Round((sunca / 0.05), 2);
        double color = Convert.ToDouble(vrstica[Tags.JeLiIsplacenNaDan]);
        vrstica[Tags.ferIzvrsenja] = Math.Round(color / 0.13, 2);
        double ome = Convert.ToDouble(vrstica[Tags.IndeksIzuzetka]);
        vrstica[Tags.fiVipPostupak] = Math.Round(ome / 0.25, 2);
      }

      Grid.SumaryFieldFill(Ura);
      Grid.DataSource = Ura;
      // Setting the current cell to column 0 of the last row brings that row into view.
      Grid.CurrentCell = Grid[0, Ura.Count - 1];
      Cursor = Cursors.Default;
    }

    private static string FormatDatum(DateTime datum)
    {
      // Invariant culture keeps the digits and calendar independent of the machine's regional
      // settings.
      return datum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
    }

    #endregion

    #region PrBtn_Click

    /// <summary>
    /// Priprema za tisak i ispis ili pregled ...
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PrBtn_Click(object sender, EventArgs e)
    {
      // The report reads the form's controls and view when it is built, so its titles reflect the
      // dates and option current at the click.
      BookReport ur = new UraListRep(this);
      // Mod 1 previews and any other value prints; the PDF is created afterwards in both cases.
      if (PrBtn.Mod == 1)
      {
        ur.Preview();
      }
      else
      {
        ur.Print();
      }
      // Kreiranje PDF-a
      ur.CreatePdfFile();
    }
    #endregion
  }

  #region UraListRep

  /// <summary>
  /// Prints the form's view, taking its title and archive path from the date boxes and its columns
  /// from the grid.
  /// </summary>
  public class UraListRep : BookReport
  {
    private UraList f;

    public UraListRep(UraList Rform)
    {
      f = Rform;
      Naslov.Text = "URA NA NEIZRAVNO PRIKAZNU PRIJAŠNJI SAT";
      Naslov.Top = 2;
      // From position 6 on lies the year of the dd.MM.yyyy text; a text shorter than six
      // characters makes Substring throw.
      string pGodina = f.ZaDat.Text.Substring(6);

      pNaslov.Text = f.cBox.Text + " lista za " + pGodina + " godinu";
      string Filename = Tags.NAZIVURE + pNaslov.Text;
      PdfFilePath = Udf.GetArhivaDir(Tags.URE, pGodina) + Filename;

      // A start of 01.01 turns on the title page.
      if (f.PoDat.Text.Substring(0, 5) == "01.01")
        {
          ttlPage = true;
        }
      // An end other than 31.12 means a partial period: the subtitle shows the whole range and the
      // file goes to the folder from Tags.URD, not the per-year one.
      if (f.ZaDat.Text.Substring(0, 5) != "31.12")
      {
        pNaslov.Text = f.cBox.Text + " lista " + f.PoDat.Text + Tags.DoDatum + f.ZaDat.Text;
        Filename = Tags.NAZIVURE + pNaslov.Text;
        PdfFilePath = Udf.GetArhivaDir(Tags.URD) + Filename;
      }
      pNaslov.Top = 24;
      dataView = f.Ura;
      prvaStranica = NaslovRep.Naslovnica(Naslov.Text, pNaslov.Text, Landscape);
      // The report's columns follow the list the grid received in Load.
      Columns = f.Grid.ColArray;
      ColumnHeaderSeting();
    }
    /// <summary>
    /// Sets the first 16 header labels and appends framed captions over groups of them. acc is
    /// label i's x before its width is added, sub and sub2 mark where the current top-row and
    /// middle-row group began, over is label i's top. Traced: label 0 spans full height; 1–2 start
    /// at 16 under a top caption; 5–7 start at 32 under a middle caption; 3–8 share a top caption;
    /// 10–15 start at 32 under middle captions for 10–11, 12–13 and 14–15, all under a top caption
    /// from 9 to the band's right edge.
    /// </summary>
    public void ColumnHeaderSeting()
    {
      string[] cols = { Tags.MJESEC, 
                        Tags.UREDNIDAN, 
                        Tags.fStUzavisnost,
                        Tags.fRaketna,
                        Tags.Mjesec,
                        Tags.DanUMjesecu,
                        Tags.OznakaUMjesec,
                        Tags.UnosUMjesec,
                        Tags.OznakaUZalba,
                        Tags.iUra,
                        Tags.iNeodrzavanjeUreda,
                        Tags.iVipIzvrsenje,
                        Tags.iNeodrzavanjeUreda,
                        Tags.iVipIzvrsenje,
                        Tags.iNeodrzavanjeUreda,
                        Tags.iVipIzvrsenje };
      ColumnHeader.Font = new Font(Tags.FntArial, 6, FontStyle.Regular);
      int acc = 0;
      int sub = acc;
      int sub2 = 0;
      int over = 0;

      for (int i = 0; i < 16; ++i)
      {
        // Indices 0 to 15 need at least 16 header labels and 16 entries in cols; captions are
        // added with Add, after these indices.
        ReportLabel latto = ColumnHeader.Labels[i];
        latto.Text = cols[i];

        switch (i)
        {
          case 1:
            sub = acc;
            over = 16;
            break;
          case 3:
            ReportLabel lso = new ReportLabel(Tags.FNC, 1);
            lso.Frame = new Rectangle(sub, 0, acc - sub, over);
            lso.DrawFrame = true;
            ColumnHeader.Labels.Add(lso);
            sub = acc;
            break;
          case 5:
            over = 32;
            sub2 = acc;
            break;
          case 8:
            ReportLabel lct = new ReportLabel(Tags.OznakaUMjesec, 1);
            lct.Frame = new Rectangle(sub2, 16, acc - sub2, 16);
            lct.DrawFrame = true;
            ColumnHeader.Labels.Add(lct);
            over = 16;
            break;
          case 9:
            ReportLabel lso2 = new ReportLabel(Tags.OznakaUZalba, 1);
            lso2.Frame = new Rectangle(sub, 0, acc - sub, 16);
            lso2.DrawFrame = true;
            ColumnHeader.Labels.Add(lso2);
            sub = acc;
            over = 16;
            break;
          case 10:
            sub2 = acc;
            over = 32;
            break;
          case 12:
            ReportLabel dt = new ReportLabel(Tags.UZ2, 1);
            dt.Frame = new Rectangle(sub2, 16, acc - sub2, 16);
            dt.DrawFrame = true;
            ColumnHeader.Labels.Add(dt);
            sub2 = acc;
            break;
          case 14:
            ReportLabel dv = new ReportLabel(Tags.UValima, 1);
            dv.Frame = new Rectangle(sub2, 16, acc - sub2, 16);
            dv.DrawFrame = true;
            ColumnHeader.Labels.Add(dv);
            sub2 = acc;
            break;
          case 15:
            ReportLabel lct2 = new ReportLabel(Tags.iVipPostupak, 1);
            // The last captions run to bandW rather than acc, because label 15's width has not yet
            // been added to acc.
            lct2.Frame = new Rectangle(sub2, 16, bandW - sub2, 16);
            lct2.DrawFrame = true;
            ColumnHeader.Labels.Add(lct2);
            ReportLabel lcb = new ReportLabel(Tags.UZ1, 1);
            lcb.Frame = new Rectangle(sub, 0, bandW - sub, 16);
            lcb.DrawFrame = true;
            ColumnHeader.Labels.Add(lcb);
            break;
        }
        // Every label ends at the header's bottom, so one starting lower is shorter by the same
        // amount.
        latto.Top = over;
        latto.Height = ColumnHeader.Height - over;
        acc += latto.Width;
      }
      IndexBand.Font = new Font(Tags.FntArial, 7, FontStyle.Regular);
      IndexBand.Labels[9].Text = Tags.OznakaUZalba;
    }
    /// <summary>
    /// Draws a line at the left margin, one at the left edge of each of the 16 header labels, and
    /// one after the last. The start y is lineY+16 from label 0, lineY+32 from label 5, lineY+16
    /// from label 9 and lineY+32 from label 11. The end y is bandY minus the footer height for the
    /// margin line, bandY plus the footer height at labels 0 and 5–15 and the closing line, and
    /// bandY at labels 1–4.
    /// </summary>
    protected override void DrawRasterLine(PrintPageEventArgs ev)
    {
      int CStranica = ev.MarginBounds.Left;
      int actBandY = bandY;
      int step = 16;
      int actLineY = lineY;
      int toLineY = actBandY - PageFooter.Height;
      ev.Graphics.DrawLine(pen, CStranica, actLineY, CStranica, toLineY);
      Font po = new Font(Tags.FntArial, 7, FontStyle.Italic);
      // The print date goes at the left margin, 10 units tall, ending at bandY plus the footer
      // height.
      DrawLabel(DateTime.Now.ToString(Tags.MjDan), CStranica, actBandY + PageFooter.Height - 10, 50, 10, po, ev);
      for (int i = 1; i < 17; ++i)
      {
        ReportLabel l = ColumnHeader.Labels[i - 1];
        switch (i)
        {
          case 1:
            actLineY += step;
            toLineY = actBandY + PageFooter.Height;
            break;
          case 2:
            toLineY = actBandY;
            break;
          case 6:
            actLineY += step;
            toLineY = actBandY + PageFooter.Height;
            break;
          case 10:
            actLineY -= step;
            break;
          case 12:
            actLineY += step;
            break;
        }
        ev.Graphics.DrawLine(pen, CStranica, actLineY, CStranica, toLineY);
        CStranica += l.Width;
      }
      // This closing line at label 15's right edge starts at lineY itself, not at the stepped
      // start used inside the loop.
      ev.Graphics.DrawLine(pen, CStranica, lineY, CStranica, toLineY);
    }
  }
  #endregion
}
