/*
 * Shows a dialog that lists rows of a TPnalog table up to the date in datumDo, with column sums
 * under the grid, and prints or previews them through PnalogListRep. The constructor builds every
 * control in bandMain and adds extra columns to the table. The grid is bound to the view only
 * later, in the Load handler. Data loads when focus leaves the top panel: panelTop_Validated
 * rebuilds the select command from fixed text, User.PrviPrvi and the date text, refills the table,
 * then moves focus to Print or, with no rows, to Exit. The print button hands the same view and
 * grid column list to the report.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
namespace Altetro
{
  public class PnalogList : Form
  {
    private System.ComponentModel.IContainer components = null;
    private myGridView grid;
    private Panel panelTop;
    private Label lblNaslov;
    private Label lblDatum;
    private PrintBtn btnPrint;
    private ExitBtn btnExit;
    private DateEdit datumDo;
    private MyToolTip toolTip;
    private Panel panelSuma;
    private TPnalog tPnalog;
    /// <summary>
    /// The single view shared by the grid, the row check in panelTop_Validated and the report, so
    /// all three see the same filled rows.
    /// </summary>
    private DataView view;
    private System.Windows.Forms.HelpProvider helpProvider;

    public PnalogList()
    {
      tPnalog = new TPnalog();
      view = new DataView(tPnalog.Table);
      view = new DataView(tPnalog.Table);
      string[] cols = { a.q.킜큼(), a.q.클큠(), a.q.큘큫(), a.q.큘탁() };
      // Adds four columns to tPnalog.Table before any fill takes place.
      Data.AddTableColumns(tPnalog.Table, cols);
      bandMain();
      this.Text = a.q.탁클() + User.Naziv + a.q.큘킻();
      // The help path is User.WebHelp plus a fixed suffix; bandMain sets topic navigation and
      // turns help on for the form.
      helpProvider.HelpNamespace = User.WebHelp + a.q.큘킁();
      // Starts from today, so the first query already has a date to send.
      datumDo.Value = DateTime.Now;
    }

    /// <summary>
    /// Runs from the Load handler, after bandMain has created the grid. It binds the grid to view,
    /// sets its visible columns and links panelSuma as the strip that SumaryFieldFill later fills
    /// with totals.
    /// </summary>
    private void bandGrid()
    {
      grid.DataSource = view;
      grid.AdjustWidth = 3;
      grid.ColArray = new string[] { a.q.탁킗(), a.q.큘킠(), a.q.큘킯(), a.q.큘탒(), a.q.큘큳(), a.q.큘탊(), 
        a.q.큘킼(), a.q.큘킆(), a.q.큘큷(), a.q.큘큨() };
      grid.ColumnHeadersDefaultCellStyle.Font = new Font(a.q.큤(), 10, FontStyle.Bold);
      grid.SumEditBox(panelSuma);
    }


    /// <summary>
    /// Only the components container (which holds the tooltip) is disposed here; the base Form
    /// disposes the controls in its Controls collection.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer
    /// <summary>
    /// Creates and lays out all controls. It must run before the constructor touches helpProvider
    /// or datumDo, which are null until this point.
    /// </summary>
    private void bandMain()
    {
      components = new System.ComponentModel.Container();
      grid = new myGridView();
      panelTop = new Panel();
      datumDo = new DateEdit();
      lblDatum = new Label();
      lblNaslov = new Label();
      btnPrint = new PrintBtn();
      btnExit = new ExitBtn();
      toolTip = new MyToolTip(components);
      panelSuma = new Panel();
      helpProvider = new System.Windows.Forms.HelpProvider();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      panelTop.SuspendLayout();
      this.SuspendLayout();
      // 
      // grid
      // 
      this.grid.AdjustWidth = 0;
      this.grid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.grid.ColArray = null;
      this.grid.DataMember = a.q.탁큽();
      this.grid.Font = new Font(a.q.큤(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
      // Placed just below panelTop, which runs from y 5 to 72.
      this.grid.Location = new System.Drawing.Point(0, 76);
      this.grid.Name = a.q.탁큫();
      this.grid.ReadOnly = true;
      this.grid.Size = new System.Drawing.Size(1120, 414);
      this.grid.TabIndex = 1;
      // 
      // panelTop
      // 
      this.panelTop.Controls.Add(this.datumDo);
      this.panelTop.Controls.Add(this.lblDatum);
      this.panelTop.Controls.Add(this.lblNaslov);
      this.panelTop.Font = new Font(a.q.큤(), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
      this.panelTop.ForeColor = System.Drawing.SystemColors.Desktop;
      this.panelTop.Location = new System.Drawing.Point(0, 5);
      this.panelTop.Name = a.q.탁큩();
      this.panelTop.Size = new System.Drawing.Size(1120, 67);
      this.panelTop.TabIndex = 0;
      // This is the only trigger for loading data. Validated fires after focus leaves the panel,
      // for example on tabbing from datumDo to the Print button.
      this.panelTop.Validated += new System.EventHandler(this.panelTop_Validated);
      // 
      // datumDo
      // 
      this.datumDo.Flags = 65536;
      this.datumDo.Location = new System.Drawing.Point(480, 32);
      this.datumDo.MaxLength = 10;
      this.datumDo.Name = a.q.킁탓();
      // Dates the editor accepts run from 1900 through 9998.
      this.datumDo.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.datumDo.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.datumDo.Size = new System.Drawing.Size(98, 29);
      this.datumDo.TabIndex = 1;
      this.datumDo.Text = a.q.킾();
      this.datumDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblDatum
      // 
      this.lblDatum.Location = new System.Drawing.Point(376, 32);
      this.lblDatum.Name = a.q.탁큠();
      this.lblDatum.Size = new System.Drawing.Size(272, 30);
      this.lblDatum.TabIndex = 6;
      this.lblDatum.Text = a.q.큘킌();
      this.lblDatum.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // lblNaslov
      // 
      this.lblNaslov.Anchor = ((AnchorStyles)((AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | AnchorStyles.Right)));
      this.lblNaslov.Font = new Font(a.q.큤(), 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
      this.lblNaslov.ForeColor = System.Drawing.SystemColors.ActiveCaption;
      this.lblNaslov.Location = new System.Drawing.Point(0, 0);
      this.lblNaslov.Name = a.q.탁킲();
      this.lblNaslov.Size = new System.Drawing.Size(1024, 32);
      this.lblNaslov.TabIndex = 0;
      this.lblNaslov.Text = a.q.큘킹();
      this.lblNaslov.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // btnPrint
      // 
      this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnPrint.Font = new Font(a.q.큤(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
      this.btnPrint.Location = new System.Drawing.Point(272, 520);
      this.btnPrint.Mod = 1;
      this.btnPrint.Name = a.q.탁큳();
      this.btnPrint.PreviewText = a.q.탁탊();
      this.btnPrint.PrintText = a.q.탁킼();
      this.btnPrint.Simplex = false;
      this.btnPrint.Size = new System.Drawing.Size(120, 30);
      this.btnPrint.TabIndex = 2;
      this.btnPrint.Text = a.q.탁탊();
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
      // 
      // btnExit
      // 
      this.btnExit.DialogResult = DialogResult.Cancel;
      this.btnExit.Font = new Font(a.q.큤(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
      this.btnExit.Location = new System.Drawing.Point(728, 520);
      this.btnExit.Name = a.q.탁큨();
      this.btnExit.Size = new System.Drawing.Size(120, 30);
      this.btnExit.TabIndex = 3;
      this.btnExit.Text = a.q.탁킌();
      // 
      // panelSuma
      // 
      this.panelSuma.Font = new Font(a.q.큤(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
      this.panelSuma.Location = new System.Drawing.Point(0, 488);
      this.panelSuma.Name = a.q.탁킽();
      this.panelSuma.Size = new System.Drawing.Size(1024, 24);
      this.panelSuma.TabIndex = 14;
      // 
      // PnalogList
      // 
      AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      ClientSize = new System.Drawing.Size(1028, 566);
      this.Controls.Add(this.panelSuma);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.grid);
      this.Controls.Add(this.panelTop);
      this.Font = new Font(a.q.큤(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
      this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
      this.Name = a.q.큘탂();
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = FormStartPosition.CenterScreen;
      // Grid binding is deferred to this Load handler (bandGrid).
      this.Load += new System.EventHandler(this.PnalogList_Load);
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      panelTop.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    [STAThread]
    public static DialogResult Run()
    {
      // Blocks until the form closes and returns its DialogResult, which is Cancel when the user
      // leaves through btnExit.
      PnalogList form = new PnalogList();
      return form.ShowDialog();
    }

    private void PnalogList_Load(object sender, EventArgs e)
    {
      bandGrid();
    }

    private void panelTop_Validated(object sender, EventArgs e)
    {
      // Focus has already moved when Validated fires. If the user left the panel by going to Exit,
      // the query is skipped so the dialog can close without loading.
      if (btnExit.Focused) return;
      // Cleared first so that a second validation replaces the rows instead of appending to them.
      tPnalog.Table.Clear();
      StringBuilder sb = new StringBuilder(a.q.큘탌());
      sb.Append(a.q.큘킀());
      sb.Append(a.q.큘큭());
      sb.Append(a.q.큘큿());
      sb.Append(a.q.큘킇() + User.PrviPrvi);
      // datumDo.Text goes into the command exactly as it is shown in the editor.
      sb.Append(a.q.킦킹() + datumDo.Text);
      sb.Append(a.q.킌킵());
      tPnalog.Da.SelectCommand.CommandText = sb.ToString();
      tPnalog.Da.Fill(tPnalog.Table);
      // view.Count reflects the freshly filled table.
      if (view.Count > 0)
      {
        grid.SumaryFieldFill(view);
        // Selects column 0 of the last row, which scrolls the grid to the end. With 12 rows, for
        // example, the current cell is row 11.
        grid.CurrentCell = grid[0, view.Count - 1];
        btnPrint.Focus();
      }
      else
      {
        // With no rows, the user sees a message and focus moves to Exit, so a second Enter closes
        // the dialog.
        Javi.Poruka( a.q.큘킦() );
        btnExit.Focus();
      }
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
      // A new report object is built on every click.
      PnalogListRep rep = new PnalogListRep();
      rep.Naslov.Text = a.q.큘킹();
      rep.Naslov.Top = 2;
      // datumDo.Text needs at least five characters here. When the first five match the fixed
      // text, the heading shows only the year of datumDo.Value; otherwise it shows the whole date
      // text.
      if (datumDo.Text.Substring(0, 5) == a.q.킰큟())
      {
        rep.pNaslov.Text = a.q.큘큽() + datumDo.Value.Year + a.q.큶탖();
      }
      else
      {
        rep.pNaslov.Text = a.q.큘탋() + datumDo.Text;
      }
      rep.pNaslov.Top = 24;
      rep.dataView = view;
      rep.Columns = grid.ColArray;
      // With Mod 1 the report is previewed, otherwise it is printed. The PDF is written afterwards
      // in both cases.
      if (btnPrint.Mod == 1)
        rep.Preview();
      else
        rep.Print();

      rep.CreatePdfFile();

    }
  }

  /// <summary>
  /// Landscape list report with a 50-pixel page header, 20-pixel detail rows and bold summary and
  /// footer bands. Its PDF path is the directory from Udf.GetArhivaDir plus a fixed file name, so
  /// every run writes the same path.
  /// </summary>
  public class PnalogListRep : StandardReport
  {
    public PnalogListRep()
    {
      string file = a.q.큸킰();
      PdfFilePath = Udf.GetArhivaDir(a.q.킏키()) + file;
      Landscape = true;
      PageHeader.Height = 50;
      DetailBand.Height = 20;
      DetailBand.Font = new Font(a.q.큤(), 9, FontStyle.Regular);
      PageFooter.Height = 20;
      sumaryH = 20;
      PageFooter.Font = new Font(a.q.큤(), 9, FontStyle.Bold);
      PageFooter.DrawBotton = true;

      SumaryBand.Height = 20;
      sumaryH = 20;
      SumaryBand.Font = new Font(a.q.큤(), 9, FontStyle.Bold);
      SumaryBand.DrawBotton = true;
    }
  }
}
