/*
 * Closes an account class at year end. It sums debit and credit per account of the class typed in
 * tPros up to 31 December of User.Godina, skipping entries whose position equals tPozicija. It
 * nets each account to one side and turns every non-zero balance into a new ledger entry in gkV,
 * which the grid shows. Leaving the header panel runs zatClick, which fills Bilanca and calls
 * PopuniStavke. The print button reports gkV and moves focus to Kreiraj, which saves the new rows
 * and closes; Bilanca, gkV, gk_naz and puni are the state these steps share.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro {
  #region GkZatKlasa
  // *********************
  // *** GkZatKlasa ***
  // *********************
  public class GkZatKlasa : Form {
    private System.ComponentModel.IContainer components = null;
    private Panel pPanel;
    public Label pNaslov;
    private Label Napomena;
    public myGridView Grid;
    private PrintBtn prnPreview;
    private ExitBtn btnZadnji;
    private SaveBtn btnSpremi;
    private HelpProvider hlpZatKlasa;
    private TBilanca Bilanca_;
    public DataView Bilanca;
    private DataRowView myDrv;
    private TGk Gk_;
    private DataView gkV;
    /// <summary>
    /// Date text for 31 December of User.Godina, written as every entry's date and used in the
    /// empty-result message.
    /// </summary>
    private string gk_naz;
    private TextBox tRed;
    private TextBox tPros;
    private TextBox tPozicija;
    private bool puni;
    public GkZatKlasa() {
      Bilanca_ = new TBilanca();
      string[] cols1 = { "Red", "Konto", "Dugovanje", "Potrazivanje", "Pozicija"};
      Data.AddTableColumns(Bilanca_.Table, cols1);
      Bilanca = new DataView(Bilanca_.Table);
      Gk_ = new TGk();
      string[] cols2 = { "Pozicija" };
      Data.AddTableColumns(Gk_.Table, cols2);
      gkV = new DataView(Gk_.Table);

      InitializeComponent();
      Text = "Zatvaranje klasa " + User.Naziv + " godine";
      hlpZatKlasa.HelpNamespace = User.WebHelp + "Glavna/Zat_klase.htm";
      btnSpremi.Enabled = User.Valid;
      Napomena.Text = "Za pozicijski plan " + User.Godina + " godine";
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.pPanel = new System.Windows.Forms.Panel();
      this.tPozicija = new System.Windows.Forms.TextBox();
      this.tRed = new System.Windows.Forms.TextBox();
      this.tPros = new System.Windows.Forms.TextBox();
      this.pNaslov = new System.Windows.Forms.Label();
      this.Napomena = new System.Windows.Forms.Label();
      this.btnSpremi = new SaveBtn();
      this.hlpZatKlasa = new System.Windows.Forms.HelpProvider();
      this.prnPreview = new PrintBtn();
      this.Grid = new myGridView();
      this.btnZadnji = new ExitBtn();
      this.pPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.SuspendLayout();
      // 
      // pPanel
      // 
      this.pPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pPanel.Controls.Add(this.tPozicija);
      this.pPanel.Controls.Add(this.tRed);
      this.pPanel.Controls.Add(this.tPros);
      this.pPanel.Controls.Add(this.pNaslov);
      this.pPanel.Controls.Add(this.Napomena);
      this.pPanel.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.pPanel.ForeColor = System.Drawing.Color.Navy;
      this.pPanel.Location = new System.Drawing.Point(0, 0);
      this.pPanel.Name = "pPanel";
      this.pPanel.Size = new System.Drawing.Size(629, 75);
      this.pPanel.TabIndex = 0;
      this.pPanel.Text = ".pdf";
      this.pPanel.Leave += new System.EventHandler(this.zatClick);
      // 
      // tPozicija
      // 
      this.tPozicija.Location = new System.Drawing.Point(249, 35);
      this.tPozicija.Name = "tPozicija";
      this.tPozicija.Size = new System.Drawing.Size(80, 32);
      this.tPozicija.TabIndex = 4;
      this.tPozicija.Text = "8997";
      this.tPozicija.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tRed
      // 
      this.tRed.Location = new System.Drawing.Point(518, 36);
      this.tRed.Name = "tRed";
      this.tRed.Size = new System.Drawing.Size(80, 32);
      this.tRed.TabIndex = 5;
      this.tRed.Text = "8992";
      this.tRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tPros
      // 
      this.tPros.Location = new System.Drawing.Point(132, 36);
      this.tPros.MaxLength = 1;
      this.tPros.Name = "tPros";
      this.tPros.Size = new System.Drawing.Size(80, 32);
      this.tPros.TabIndex = 3;
      this.tPros.Text = "8";
      this.tPros.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // pNaslov
      // 
      this.pNaslov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right )));
      this.pNaslov.Location = new System.Drawing.Point(-1, 39);
      this.pNaslov.Name = "pNaslov";
      this.pNaslov.Size = new System.Drawing.Size(625, 29);
      this.pNaslov.TabIndex = 0;
      this.pNaslov.Text = "I _ S _ P _ I _ S V _ K _ A";
      this.pNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Napomena
      // 
      this.Napomena.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.Napomena.Location = new System.Drawing.Point(1, 1);
      this.Napomena.Name = "Napomena";
      this.Napomena.Size = new System.Drawing.Size(625, 35);
      this.Napomena.TabIndex = 1;
      this.Napomena.Text = "NNNNN";
      this.Napomena.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnSpremi
      // 
      this.btnSpremi.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnSpremi.Location = new System.Drawing.Point(253, 524);
      this.btnSpremi.Name = "btnSpremi";
      this.btnSpremi.TabIndex = 5;
      this.btnSpremi.Text = "Kreiraj";
      this.btnSpremi.Click += new System.EventHandler(this.btnSpremi_Click);
      // 
      // prnPreview
      // 
      this.prnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )));
      this.prnPreview.BackColor = System.Drawing.Color.WhiteSmoke;
      this.prnPreview.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.prnPreview.Location = new System.Drawing.Point(84, 524);
      this.prnPreview.Mod = 1;
      this.prnPreview.Name = "prnPreview";
      this.prnPreview.PreviewText = "Pregled";
      this.prnPreview.PrintText = "Ispis";
      this.prnPreview.Simplex = false;
      this.prnPreview.Size = new System.Drawing.Size(120, 30);
      this.prnPreview.TabIndex = 7;
      this.prnPreview.Text = "Pregled";
      this.prnPreview.Click += new System.EventHandler(this.prnPreviewClick);
      // 
      // Grid
      // 
      this.Grid.AdjustWidth = 0;
      this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
      this.Grid.ColArray = null;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.Grid.ColumnHeadersHeight = 24;
      this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EnableHeadersVisualStyles = false;
      this.Grid.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Grid.Location = new System.Drawing.Point(0, 75);
      this.Grid.Name = "Grid";
      this.Grid.ReadOnly = true;
      this.Grid.RowHeadersVisible = false;
      this.Grid.RowHeadersWidth = 25;
      this.Grid.RowTemplate.Height = 24;
      this.Grid.Size = new System.Drawing.Size(629, 421);
      this.Grid.TabIndex = 1;
      this.Grid.TabStop = false;
      // 
      // btnZadnji
      // 
      this.btnZadnji.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right )));
      this.btnZadnji.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnZadnji.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnZadnji.Location = new System.Drawing.Point(423, 524);
      this.btnZadnji.Name = "btnZadnji";
      this.btnZadnji.Size = new System.Drawing.Size(120, 30);
      this.btnZadnji.TabIndex = 3;
      this.btnZadnji.Text = "Povratak";
      // 
      // GkZatKlasa
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(629, 578);
      this.Controls.Add(this.prnPreview);
      this.Controls.Add(this.pPanel);
      this.Controls.Add(this.Grid);
      this.Controls.Add(this.btnZadnji);
      this.Controls.Add(this.btnSpremi);
      this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.hlpZatKlasa.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "GkZatKlasa";
      this.hlpZatKlasa.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Zatvaranje klasa";
      this.Load += new System.EventHandler(this.GkZatKlasa_Load);
      this.pPanel.ResumeLayout(false);
      this.pPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion Windows Form Designer generated code
    // ==============
    [STAThread]
    public static DialogResult Run() {
      GkZatKlasa dlg = new GkZatKlasa();
      return dlg.ShowDialog();
    }
    // ==============
    private void GkZatKlasa_Load(object sender, EventArgs e) {
      Grid.DataSource = gkV;
      Grid.ColArray = new string[] {"Pozicija", "Naziv_pozicije", "Dugovna_strana", "Potrazna_strana",
                                    "Narav_Naziv", "Komentar"};
      Grid.RowHeadersVisible = true;
      // The designer makes the grid read-only; it is opened for editing here, so generated entries
      // can be changed before they are saved.
      Grid.ReadOnly = false;
      Grid.ExitTo = prnPreview;
    }
    #region Zatvaranje klasa
    //
    // ----- zatClick
    //
    private void zatClick(object sender, EventArgs e) {
      // This runs when focus leaves the header panel. The early return keeps the query from
      // running when the user is only moving to Povratak to exit, and while the entries are
      // filled: the grid takes the focus for the first one, which leaves the panel again.
      if (btnZadnji.Focused || puni) return;
      puni = true;
      Cursor.Current = Cursors.WaitCursor;
      gk_naz = "31.12." + User.Godina;
      StringBuilder strSQL = new StringBuilder(@"SELECT kon.KONTO_BROJ AS Konto,");
      strSQL.Append(@" Sum(sg.DBU_IZN) AS DugPro,");
      strSQL.Append(@" Sum(sg.PTU_IZN) AS PotPro ");
      strSQL.Append(@" FROM STAVKA_GLAVNE_KNJIGE sg, KONTO kon");
      strSQL.Append(@" WHERE sg.KONTO_SIFRA = kon.KONTO_SIFRA");
      strSQL.Append(@" AND sg.DATUM_UNOSA <= @Datum");
      strSQL.Append(@" AND kon.D_P = @Razred AND sg.POZICIJA <> @Pozicija");
      strSQL.Append(" GROUP BY Konto ORDER BY Konto;");
      Bilanca_.Da.SelectCommand.CommandText = strSQL.ToString();
      Bilanca_.Da.SelectCommand.Parameters.Clear();
      // Built from User.Godina, not from any text in the panel; a non-numeric year makes
      // Convert.ToInt32 throw.
      Bilanca_.Da.SelectCommand.Parameters.AddWithValue("@Datum", new DateTime(Convert.ToInt32(User.Godina), 12, 31));
      Bilanca_.Da.SelectCommand.Parameters.AddWithValue("@Razred", tPros.Text);
      Bilanca_.Da.SelectCommand.Parameters.AddWithValue("@Pozicija", tPozicija.Text);
      // Fill appends, so earlier results are cleared first when the panel is left again.
      if(Bilanca.Count > 0) Bilanca_.Table.Clear();
      Bilanca_.Da.Fill(Bilanca_.Table);
      if (Bilanca.Count == 0) {
        Javi.Poruka("Nema evidentiranih troškova do " + gk_naz + "!");
        // With nothing to close, the dialog shuts without building entries.
        Close();
        return;
      }
      int red = 0;
      for (int i = 0; i < (Bilanca.Count); i++) {
        red++;
        myDrv = Bilanca[i];
        // Nets debit against credit, rounded to cents. Debit 150.00 and credit 50.00 give 100.00,
        // which is written to DugPro with PotPro 0. A zero or negative result writes its absolute
        // value to PotPro with DugPro 0.
        double saldo = Convert.ToDouble(myDrv["DugPro"]) - Convert.ToDouble(myDrv["PotPro"]);
        saldo = Math.Round(saldo, 2);
        myDrv.BeginEdit();
        if (saldo > 0) { myDrv["DugPro"] = saldo; myDrv["PotPro"] = 0; }
        else { myDrv["PotPro"] = Math.Abs(saldo); myDrv["DugPro"] = 0; }
        myDrv.EndEdit();
      }
      PopuniStavke();
      puni = false;
      Cursor.Current = Cursors.Default;
    }
    // ***** PopuniStavke() *****
    private void PopuniStavke() {
      if (gkV.Count > 0) Gk_.Table.Clear();
      int red = 0;
      foreach (DataRowView drv in Bilanca) {
        string konto = drv["Konto"].ToString();
        string red_ = tRed.Text;
        // Every entry's position is the account number prefixed with 8.
        string poz = "8" + konto;
        double dpn = Convert.ToDouble(drv["PotPro"]);
        // A credit balance posts the account against the text in tRed; a debit balance swaps the
        // two. For debit 100 and credit 0, the amount is 100, the entry's Konto becomes tRed.Text
        // and the account itself goes to the second account column. Accounts with both sides zero
        // are skipped.
        if (dpn == 0) {
          dpn = Convert.ToDouble(drv["DugPro"]);
          red_ = konto;
          konto = tRed.Text;
        }
        if (dpn != 0) {
          // Counts only written entries, so their numbers run from 1 without gaps.
          red++;
          DataRowView grv = gkV.AddNew();
          grv.BeginEdit();
          grv[Gk.RedniBroj] = red;
          grv[Gk.KodKnjiz] = "PN";
          grv["Opis"] = tPros.Text;
          grv[Gk.Datum] = gk_naz;
          grv["Pozicija"] = poz;
          grv["Konto"] = konto;
          // The amount always goes to the Duguje column; which account is debited is set by the
          // account order chosen above.
          grv[NalStavka.Duguje] = dpn;
          grv[Gk.Konto2] = red_;
          grv[Gk.Br] = "9999";
          grv[Gk.OpUnos] = User.Op;
          grv.EndEdit();
        }
      }
      // Leaves the user on Povratak when no balance produced an entry.
      if (gkV.Count == 0) {
        Javi.Poruka("Nema važećih podataka ??");
        btnZadnji.Focus();
      }
    }
    //
    // ----- Otvaranje pregleda i tiska zad.klas -----
    private void prnPreviewClick(object sender, EventArgs e) {
      GkTemRep Rep = new GkTemRep(gkV);
      Rep.Naslov.Text = "Prijenos na razred : " + tPros.Text;
      // Takes its name from the class number typed in tPros, which each entry's Opis holds too.
      Rep.printDoc.DocumentName = "ZatKlasa_" + tPros.Text.Trim();
      if (prnPreview.Mod == 1) Rep.Preview();
      else Rep.Print();
      Rep.CreatePdfFile();
      // Enables saving per User.Valid and moves focus there, so Kreiraj follows the report.
      btnSpremi.Enabled = User.Valid;
      btnSpremi.Focus();
    }

    private void btnSpremi_Click(object sender, EventArgs e) {
      // Sends the rows added by PopuniStavke to the database through the adapter's commands, then
      // closes the dialog.
      Gk_.Da.Update(Gk_.Table);
      Close();
    }

    #endregion Zatvaranje klasa
  }
  #endregion GkZatKlasa
}
