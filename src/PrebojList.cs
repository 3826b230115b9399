/*
 * Shows one year's ledger turnover by account. Leaving the year box rewrites the adapter's select
 * command into a grouped query on GK for that year, refills the table and binds it to the grid.
 * The print button then previews or prints the same view and writes a PDF into that year's ledger
 * archive.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
  /// <summary>
  /// The consolidated turnover of the ledger ("Konsolidirani promet"): for each account of the
  /// year the sums of its debit and credit postings and their balance, with print or preview.
  /// </summary>
  public class PrebojList : Form
  {
    private IntEdit lGodina;
    private Label label1;
    public myGridView Grid;
    private PrintBtn btnPrint;
    private ExitBtn btnExit;
    private TGk tGk;
    public DataView Promet;

    public PrebojList()
    {
      tGk = new TGk();
      Promet = new DataView(tGk.Table);
      InitializeComponent();
      Text = "Konsolidirani promet - " + User.Naziv;
      btnPrint.Enabled = User.Valid;
      lGodina.Value = User.Godina;
    }

    private void InitializeComponent()
    {
      lGodina = new IntEdit();
      label1 = new Label();
      Grid = new myGridView();
      btnPrint = new PrintBtn();
      btnExit = new ExitBtn();
      ((System.ComponentModel.ISupportInitialize)(Grid)).BeginInit();
      SuspendLayout();
      label1.Location = new Point(12, 15);
      label1.Size = new Size(120, 23);
      label1.Text = "Godina";
      lGodina.Location = new Point(140, 12);
      lGodina.Size = new Size(60, 26);
      lGodina.DisplayMask = "0";
      lGodina.TabIndex = 0;
      lGodina.Leave += new EventHandler(lGodina_Leave);
      Grid.Location = new Point(0, 50);
      Grid.Size = new Size(600, 380);
      Grid.ReadOnly = true;
      Grid.TabIndex = 1;
      btnPrint.Location = new Point(120, 445);
      btnPrint.Size = new Size(120, 30);
      btnPrint.Mod = 1;
      btnPrint.PreviewText = "&Pregled";
      btnPrint.PrintText = "Is&pis";
      btnPrint.Text = "&Pregled";
      btnPrint.TabIndex = 2;
      btnPrint.Click += new EventHandler(btnPrint_Click);
      btnExit.DialogResult = DialogResult.Cancel;
      btnExit.Location = new Point(360, 445);
      btnExit.Size = new Size(120, 30);
      btnExit.Text = "Izlaz";
      btnExit.TabIndex = 3;
      ClientSize = new Size(600, 490);
      Controls.AddRange(new Control[] { label1, lGodina, Grid, btnPrint, btnExit });
      Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      StartPosition = FormStartPosition.CenterScreen;
      ((System.ComponentModel.ISupportInitialize)(Grid)).EndInit();
      ResumeLayout(false);
    }

    [STAThread]
    public static DialogResult Run()
    {
      PrebojList dlg = new PrebojList();
      return dlg.ShowDialog();
    }

    private void lGodina_Leave(object sender, EventArgs e)
    {
      // Leaving the box toward the exit button skips the query.
      if (btnExit.Focused) return;
      FbCommand cmd = tGk.Da.SelectCommand;
      cmd.CommandText = "SELECT KONTO, SUM(DUGUJE) AS DUGUJE, SUM(POTRAZUJE) AS POTRAZUJE, SUM(DUGUJE - POTRAZUJE) AS SALDO" +
        " FROM GK WHERE GODINA = @GODINA GROUP BY KONTO ORDER BY KONTO";
      cmd.Parameters.Clear();
      cmd.Parameters.AddWithValue("@GODINA", lGodina.Value);
      // The table is cleared first, or Fill would add the new year's rows to the old ones.
      tGk.Table.Clear();
      tGk.Da.Fill(tGk.Table);
      Grid.DataSource = Promet;
      Grid.ColArray = new string[] { "KONTO", "DUGUJE", "POTRAZUJE", "SALDO" };
      btnPrint.Focus();
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
      StandardReport rep = new StandardReport();
      rep.PdfFilePath = Udf.GetArhivaDir("GlKnjiga", lGodina.Text) + "Promet" + lGodina.Text;
      rep.dataView = Promet;
      rep.Naslov.Text = "Konsolidirani promet";
      rep.pNaslov.Text = "za " + lGodina.Text + ". godinu";
      rep.Columns = new string[] { "KONTO", "DUGUJE", "POTRAZUJE", "SALDO" };
      // Mod 1 previews and any other value prints; the PDF is written either way.
      if (btnPrint.Mod == 1) rep.Preview(); else rep.Print();
      rep.CreatePdfFile();
    }
  }
}
