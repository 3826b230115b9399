/*
 * Edits activity classification rows. A six-character code is typed or derived in tbSifra, then
 * loaded or created in the TAktivnost table. The row gets a type from cbTip and two linked codes,
 * tbSif2 and tbSif3, whose prefixes are checked against TKlasifi. Both tables are filled in the
 * constructor and read through sorted DataViews, and the text boxes are bound to daktiv so they
 * follow blktiv's current row. Moving the position, leaving tbSifra, or pressing F2, Up or Down
 * all end in osLeave, which puts the row under edit in xrck and refreshes the name labels; btSave
 * ends the edit and writes the table back through its adapter.
 */
namespace Altetro {
  using System;
  using System.Drawing;
  using System.Data;
  using System.Data.OleDb;
  using System.Windows.Forms;

  public class KlasifAktiv : System.Windows.Forms.Form {
    private System.ComponentModel.Container components;
    private System.Windows.Forms.HelpProvider hp;
    private SaveBtn btSave;
    private ExitBtn btClose;
    private System.Windows.Forms.Panel Aktiv;
    private System.Windows.Forms.Label lbSif;
    private System.Windows.Forms.TextBox tbSifra;
    private System.Windows.Forms.Label lbTip;
    private System.Windows.Forms.Label lbNeraz;
    private System.Windows.Forms.Panel Razdjeli;
    private System.Windows.Forms.Label lb31;
    private System.Windows.Forms.Label lb32;
    private System.Windows.Forms.Label lb33;
    private System.Windows.Forms.Label lb34;
    private System.Windows.Forms.Label lbPNasl;
    private System.Windows.Forms.TextBox tbSif3;
    private System.Windows.Forms.Panel Grupe;
    private System.Windows.Forms.Panel Podgrupe;
    private System.Windows.Forms.TextBox tbSif2;
    private System.Windows.Forms.Label lbG1;
    private System.Windows.Forms.Label lbG2;
    private System.Windows.Forms.Label lbG3;
    private System.Windows.Forms.Label lbG4;
    private System.Windows.Forms.Label lbGNasl;
    private System.Windows.Forms.TextBox tbNaziv;
    private System.Windows.Forms.TextBox tbTip;
    private System.Windows.Forms.ComboBox cbTip;
    private System.Windows.Forms.Label lbP1;
    private System.Windows.Forms.Label lbP2;
    private System.Windows.Forms.Label lbP3;
    private System.Windows.Forms.Label lbP4;
    private TAktivnost taktiv;
    private DataView daktiv;
    private DataRowView xrck;
    private TKlasifi tkls;
    private DataView dKls;
    private BindingManagerBase blktiv;
    /// <summary>
    /// These are the combo entries for the three activity types. tipChg keeps only the first
    /// character of an entry, and osLeave maps a stored type back to index 0, 1 or 2.
    /// </summary>
    private string[] AktTip = new string[] {Constant.AKT_KUPID, Constant.AKT_DOBID, Constant.AKT_NARID};
    public KlasifAktiv() {
      taktiv = new TAktivnost();
      daktiv = new DataView(taktiv.Table);
      // Sorting by code lets daktiv.Find in osKey locate a row from tbSifra's text; dKls is sorted
      // by group for the Find calls in the label refreshes.
      daktiv.Sort = Constant.OL_SIFRA;
      taktiv.Da.Fill(taktiv.Table);
      tkls = new TKlasifi();
      dKls = new DataView(tkls.Table);
      tkls.Da.Fill(tkls.Table);
      dKls.Sort = Constant.OL_GRUPA;
      // blktiv tracks daktiv's current row, and its PositionChanged handler reloads tbSifra and
      // runs osLeave.
      blktiv = this.BindingContext[daktiv];
      blktiv.PositionChanged += new System.EventHandler(this.blkPos);
      InitializeComponent();
      this.Text = Constant.KL_AKTIV + User.Naziv + Constant.NAD;
      hp = new HelpProvider();
      hp.HelpNamespace = User.WebHelp + Constant.HELPKLSAKT;
      hp.SetShowHelp(this, true);
      cbTip.Items.AddRange(AktTip);
      // This binds the four text boxes after InitializeComponent has created them. A second call
      // would add a duplicate Text binding, which WinForms rejects.
      blkPos();
    }
    private void blkPos() {
      tbTip.DataBindings.Add(new System.Windows.Forms.Binding(Constant.TEXT, daktiv, Constant.OL_TIP));
      tbNaziv.DataBindings.Add(new System.Windows.Forms.Binding(Constant.TEXT, daktiv, Constant.OL_NAZIV));
      tbSif2.DataBindings.Add(new System.Windows.Forms.Binding(Constant.TEXT, daktiv, Constant.OL_P2));
      tbSif3.DataBindings.Add(new System.Windows.Forms.Binding(Constant.TEXT, daktiv, Constant.OL_P3));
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
      this.Aktiv = new System.Windows.Forms.Panel();
      this.tbTip = new System.Windows.Forms.TextBox();
      this.lbSif = new System.Windows.Forms.Label();
      this.tbSifra = new System.Windows.Forms.TextBox();
      this.Razdjeli = new System.Windows.Forms.Panel();
      this.lb31 = new System.Windows.Forms.Label();
      this.lb32 = new System.Windows.Forms.Label();
      this.lb33 = new System.Windows.Forms.Label();
      this.lb34 = new System.Windows.Forms.Label();
      this.tbNaziv = new System.Windows.Forms.TextBox();
      this.cbTip = new System.Windows.Forms.ComboBox();
      this.lbNeraz = new System.Windows.Forms.Label();
      this.lbTip = new System.Windows.Forms.Label();
      this.Podgrupe = new System.Windows.Forms.Panel();
      this.tbSif2 = new System.Windows.Forms.TextBox();
      this.lbP1 = new System.Windows.Forms.Label();
      this.lbP2 = new System.Windows.Forms.Label();
      this.lbP3 = new System.Windows.Forms.Label();
      this.lbP4 = new System.Windows.Forms.Label();
      this.lbPNasl = new System.Windows.Forms.Label();
      this.Grupe = new System.Windows.Forms.Panel();
      this.tbSif3 = new System.Windows.Forms.TextBox();
      this.lbG1 = new System.Windows.Forms.Label();
      this.lbG2 = new System.Windows.Forms.Label();
      this.lbG3 = new System.Windows.Forms.Label();
      this.lbG4 = new System.Windows.Forms.Label();
      this.lbGNasl = new System.Windows.Forms.Label();
      this.btSave = new SaveBtn();
      this.btClose = new ExitBtn();
      this.Aktiv.SuspendLayout();
      this.Razdjeli.SuspendLayout();
      this.Podgrupe.SuspendLayout();
      this.Grupe.SuspendLayout();
      this.SuspendLayout();
      // 
      // Aktiv
      // 
      this.Aktiv.BackColor = System.Drawing.Color.Aqua;
      this.Aktiv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Aktiv.Controls.Add(this.tbTip);
      this.Aktiv.Controls.Add(this.lbSif);
      this.Aktiv.Controls.Add(this.tbSifra);
      this.Aktiv.Location = new System.Drawing.Point(2, 0);
      this.Aktiv.Name = Constant.PNAKTIV;
      this.Aktiv.Size = new System.Drawing.Size(611, 70);
      this.Aktiv.TabIndex = 0;
      // 
      // tbTip
      // 
      this.tbTip.Font = new System.Drawing.Font(Constant.COURIERNEW, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.tbTip.Location = new System.Drawing.Point(441, 19);
      this.tbTip.MaxLength = 1;
      this.tbTip.Name = Constant.T_TIP;
      this.tbTip.Size = new System.Drawing.Size(23, 32);
      this.tbTip.TabIndex = 0;
      this.tbTip.TabStop = false;
      this.tbTip.Text = Constant.SIFKLAS;
      this.tbTip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lbSif
      // 
      this.lbSif.Font = new System.Drawing.Font(Constant.COURIERNEW, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbSif.Location = new System.Drawing.Point(8, 23);
      this.lbSif.Name = Constant.LBL_SIFRA;
      this.lbSif.Size = new System.Drawing.Size(448, 24);
      this.lbSif.TabIndex = 0;
      this.lbSif.Text = Constant.SIFRAAKT;
      this.lbSif.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbSifra
      // 
      this.tbSifra.Font = new System.Drawing.Font(Constant.COURIERNEW, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.tbSifra.Location = new System.Drawing.Point(464, 19);
      this.tbSifra.MaxLength = 6;
      this.tbSifra.Name = Constant.T_SIFRA;
      this.tbSifra.Size = new System.Drawing.Size(112, 32);
      this.tbSifra.TabIndex = 1;
      this.tbSifra.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.osKey);
      this.tbSifra.Leave += new System.EventHandler(this.osLeave);
      // 
      // Razdjeli
      // 
      this.Razdjeli.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.Razdjeli.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Razdjeli.Controls.Add(this.lb31);
      this.Razdjeli.Controls.Add(this.lb32);
      this.Razdjeli.Controls.Add(this.lb33);
      this.Razdjeli.Controls.Add(this.lb34);
      this.Razdjeli.Controls.Add(this.tbNaziv);
      this.Razdjeli.Controls.Add(this.cbTip);
      this.Razdjeli.Controls.Add(this.lbNeraz);
      this.Razdjeli.Controls.Add(this.lbTip);
      this.Razdjeli.Location = new System.Drawing.Point(1, 72);
      this.Razdjeli.Name = Constant.PN_RAZDJEL;
      this.Razdjeli.Size = new System.Drawing.Size(610, 126);
      this.Razdjeli.TabIndex = 1;
      // 
      // lb31
      // 
      this.lb31.Location = new System.Drawing.Point(191, 98);
      this.lb31.Name = Constant.NASL_PRAZD;
      this.lb31.Size = new System.Drawing.Size(400, 18);
      this.lb31.TabIndex = 21;
      this.lb31.Text = Constant.NAEXISTS;
      // 
      // lb32
      // 
      this.lb32.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lb32.Location = new System.Drawing.Point(111, 98);
      this.lb32.Name = Constant.LBL_PRAZD;
      this.lb32.Size = new System.Drawing.Size(60, 20);
      this.lb32.TabIndex = 20;
      this.lb32.Text = Constant.NAZIV;
      // 
      // lb33
      // 
      this.lb33.Location = new System.Drawing.Point(191, 78);
      this.lb33.Name = Constant.SIF_PRAZD;
      this.lb33.Size = new System.Drawing.Size(400, 20);
      this.lb33.TabIndex = 19;
      this.lb33.Text = Constant.NASIF;
      // 
      // lb34
      // 
      this.lb34.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lb34.Location = new System.Drawing.Point(111, 78);
      this.lb34.Name = Constant.LB_PRAZD;
      this.lb34.Size = new System.Drawing.Size(40, 20);
      this.lb34.TabIndex = 18;
      this.lb34.Text = Constant.LBL_SIF;
      // 
      // tbNaziv
      // 
      this.tbNaziv.Location = new System.Drawing.Point(96, 10);
      this.tbNaziv.MaxLength = 80;
      this.tbNaziv.Name = Constant.T_NAZIV;
      this.tbNaziv.Size = new System.Drawing.Size(479, 26);
      this.tbNaziv.TabIndex = 0;
      // 
      // cbTip
      // 
      this.cbTip.FormattingEnabled = true;
      this.cbTip.Location = new System.Drawing.Point(219, 48);
      this.cbTip.Name = Constant.CB_TIPAKT;
      this.cbTip.Size = new System.Drawing.Size(182, 27);
      this.cbTip.TabIndex = 1;
      this.cbTip.SelectedIndexChanged += new System.EventHandler(this.tipChg);
      // 
      // lbNeraz
      // 
      this.lbNeraz.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbNeraz.Location = new System.Drawing.Point(30, 51);
      this.lbNeraz.Name = Constant.NARAZLDO;
      this.lbNeraz.Size = new System.Drawing.Size(183, 20);
      this.lbNeraz.TabIndex = 14;
      this.lbNeraz.Text = Constant.NARAZLDO + Constant.QUMARKS;
      // 
      // lbTip
      // 
      this.lbTip.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbTip.Location = new System.Drawing.Point(30, 10);
      this.lbTip.Name = Constant.LBL_NAZIV;
      this.lbTip.Size = new System.Drawing.Size(46, 25);
      this.lbTip.TabIndex = 13;
      this.lbTip.Text = Constant.T_NAZIV;
      // 
      // Podgrupe
      // 
      this.Podgrupe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.Podgrupe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Podgrupe.Controls.Add(this.tbSif2);
      this.Podgrupe.Controls.Add(this.lbP1);
      this.Podgrupe.Controls.Add(this.lbP2);
      this.Podgrupe.Controls.Add(this.lbP3);
      this.Podgrupe.Controls.Add(this.lbP4);
      this.Podgrupe.Controls.Add(this.lbPNasl);
      this.Podgrupe.Location = new System.Drawing.Point(1, 200);
      this.Podgrupe.Name = Constant.PN_SIF2;
      this.Podgrupe.Size = new System.Drawing.Size(610, 91);
      this.Podgrupe.TabIndex = 2;
      // 
      // tbSif2
      // 
      this.tbSif2.Font = new System.Drawing.Font(Constant.COURIERNEW, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.tbSif2.Location = new System.Drawing.Point(324, 6);
      this.tbSif2.MaxLength = 5;
      this.tbSif2.Name = Constant.T_SIFRA2;
      this.tbSif2.Size = new System.Drawing.Size(112, 32);
      this.tbSif2.TabIndex = 22;
      this.tbSif2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbSif2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.s2Key);
      this.tbSif2.Leave += new System.EventHandler(this.s2Leave);
      // 
      // lbP1
      // 
      this.lbP1.Location = new System.Drawing.Point(194, 65);
      this.lbP1.Name = Constant.NASL_PGRUPA;
      this.lbP1.Size = new System.Drawing.Size(400, 18);
      this.lbP1.TabIndex = 17;
      this.lbP1.Text = Constant.NAEXISTS;
      // 
      // lbP2
      // 
      this.lbP2.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbP2.Location = new System.Drawing.Point(114, 65);
      this.lbP2.Name = Constant.LBL_PGRUPA;
      this.lbP2.Size = new System.Drawing.Size(60, 20);
      this.lbP2.TabIndex = 16;
      this.lbP2.Text = Constant.NAZIV;
      // 
      // lbP3
      // 
      this.lbP3.Location = new System.Drawing.Point(194, 45);
      this.lbP3.Name = Constant.SIF_PGRUPA;
      this.lbP3.Size = new System.Drawing.Size(400, 20);
      this.lbP3.TabIndex = 15;
      this.lbP3.Text = Constant.NASIF;
      // 
      // lbP4
      // 
      this.lbP4.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbP4.Location = new System.Drawing.Point(114, 45);
      this.lbP4.Name = Constant.LB_PGRUPA;
      this.lbP4.Size = new System.Drawing.Size(40, 20);
      this.lbP4.TabIndex = 14;
      this.lbP4.Text = Constant.LBL_SIF;
      // 
      // lbPNasl
      // 
      this.lbPNasl.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbPNasl.Location = new System.Drawing.Point(30, 10);
      this.lbPNasl.Name = Constant.LB_RAZD;
      this.lbPNasl.Size = new System.Drawing.Size(288, 25);
      this.lbPNasl.TabIndex = 13;
      this.lbPNasl.Text = Constant.RAZD_AKT;
      // 
      // Grupe
      // 
      this.Grupe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.Grupe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Grupe.Controls.Add(this.tbSif3);
      this.Grupe.Controls.Add(this.lbG1);
      this.Grupe.Controls.Add(this.lbG2);
      this.Grupe.Controls.Add(this.lbG3);
      this.Grupe.Controls.Add(this.lbG4);
      this.Grupe.Controls.Add(this.lbGNasl);
      this.Grupe.Location = new System.Drawing.Point(2, 290);
      this.Grupe.Name = Constant.PN_SIF3;
      this.Grupe.Size = new System.Drawing.Size(608, 90);
      this.Grupe.TabIndex = 3;
      // 
      // tbSif3
      // 
      this.tbSif3.Font = new System.Drawing.Font(Constant.COURIERNEW, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.tbSif3.Location = new System.Drawing.Point(340, 6);
      this.tbSif3.MaxLength = 4;
      this.tbSif3.Name = Constant.T_SIFRA3;
      this.tbSif3.Size = new System.Drawing.Size(80, 32);
      this.tbSif3.TabIndex = 22;
      this.tbSif3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbSif3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.s3Key);
      this.tbSif3.Leave += new System.EventHandler(this.s3Leave);
      // 
      // lbG1
      // 
      this.lbG1.Location = new System.Drawing.Point(194, 65);
      this.lbG1.Name = Constant.NASL_GRUPA;
      this.lbG1.Size = new System.Drawing.Size(400, 18);
      this.lbG1.TabIndex = 17;
      this.lbG1.Text = Constant.NAEXISTS;
      // 
      // lbG2
      // 
      this.lbG2.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbG2.Location = new System.Drawing.Point(114, 65);
      this.lbG2.Name = Constant.LBL_GRUPA;
      this.lbG2.Size = new System.Drawing.Size(60, 20);
      this.lbG2.TabIndex = 16;
      this.lbG2.Text = Constant.NAZIV;
      // 
      // lbG3
      // 
      this.lbG3.Location = new System.Drawing.Point(194, 45);
      this.lbG3.Name = Constant.SIF_GRUPA;
      this.lbG3.Size = new System.Drawing.Size(400, 20);
      this.lbG3.TabIndex = 15;
      this.lbG3.Text = Constant.NASIF;
      // 
      // lbG4
      // 
      this.lbG4.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbG4.Location = new System.Drawing.Point(114, 45);
      this.lbG4.Name = Constant.LBL_SIFGR;
      this.lbG4.Size = new System.Drawing.Size(40, 20);
      this.lbG4.TabIndex = 14;
      this.lbG4.Text = Constant.LBL_SIF;
      // 
      // lbGNasl
      // 
      this.lbGNasl.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lbGNasl.Location = new System.Drawing.Point(30, 10);
      this.lbGNasl.Name = Constant.NAEXISTS;
      this.lbGNasl.Size = new System.Drawing.Size(253, 25);
      this.lbGNasl.TabIndex = 13;
      this.lbGNasl.Text = Constant.GRUPA_AKT;
      // 
      // btSave
      // 
      this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btSave.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.btSave.Location = new System.Drawing.Point(88, 399);
      this.btSave.Name = "btSave";
      this.btSave.Size = new System.Drawing.Size(120, 30);
      this.btSave.TabIndex = 5;
      this.btSave.Text = Constant.UPIS_KLASA;
      this.btSave.Click += new System.EventHandler(this.btOk_Click);
      // 
      // btClose
      // 
      this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btClose.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.btClose.Location = new System.Drawing.Point(383, 399);
      this.btClose.Name = "btc";
      this.btClose.Size = new System.Drawing.Size(120, 30);
      this.btClose.TabIndex = 6;
      this.btClose.Text = Constant.POVRATAK;
      // 
      // KlasifAktiv
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(613, 445);
      this.Controls.Add(this.Grupe);
      this.Controls.Add(this.Podgrupe);
      this.Controls.Add(this.Razdjeli);
      this.Controls.Add(this.Aktiv);
      this.Controls.Add(this.btSave);
      this.Controls.Add(this.btClose);
      this.Font = new System.Drawing.Font(Constant.COURIERNEW, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Name = Constant.KUPAKTIV;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = Constant.W_AKT;
      this.Aktiv.ResumeLayout(false);
      this.Aktiv.PerformLayout();
      this.Razdjeli.ResumeLayout(false);
      this.Razdjeli.PerformLayout();
      this.Podgrupe.ResumeLayout(false);
      this.Podgrupe.PerformLayout();
      this.Grupe.ResumeLayout(false);
      this.Grupe.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
    [System.STAThread]
    static public DialogResult Run() {
      KlasifAktiv Frm = new KlasifAktiv();
      return Frm.ShowDialog();
    }
    private void osKey(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.F2) {
        // F2 picks a group code from the lookup in mode 2 and derives an activity code under it.
        string Veza = KlasifiTrazi.Run(tkls, 2);
        dKls.RowFilter = Constant.TSIF + Veza + Constant.FIE;
        // If no classification has that code, the new code is the trimmed group code plus
        // SIFRACHAR. Otherwise the last two characters are read as a number and incremented, so a
        // code ending in 07 gives 8, which is appended in INT2 format.
        if (dKls.Count == 0) {
          tbSifra.Text = Veza.Trim() + Constant.SIFRACHAR;
        } else {
          int index = Udf.ToInt32(Veza.Substring(Veza.Length - 2)) + 1;
          tbSifra.Text = Veza.Trim() + index.ToString(Constant.INT2);
        }
        // This clears the dKls filter, then moves blktiv to the activity with the derived code,
        // which also fires the position handler.
        dKls.RowFilter = Constant.NIL;
        blktiv.Position = daktiv.Find(tbSifra.Text);
        xrck = daktiv[blktiv.Position];
      } else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
        // Up and Down need at least four characters. They step through the activities that share
        // tbSifra's first four characters, staying within the filtered count, and the filter is
        // removed after the move.
        if (tbSifra.Text.Length < 4) return;
        string Veza = tbSifra.Text.Substring(0, 4);
        daktiv.RowFilter = Constant.T2SLIKE + Veza + Constant.TINLIKU;
        if (e.KeyCode == Keys.Down && blktiv.Position < daktiv.Count - 1) {
          blktiv.Position++;
        }
        if (e.KeyCode == Keys.Up && blktiv.Position > 0) {
          blktiv.Position--;
        }
        daktiv.RowFilter = Constant.NIL;
      }
    }
    private void blkPos(object sender, System.EventArgs e) {
      // Position is -1 when the view has no rows.
      if (blktiv.Position < 0)  return;
      xrck = daktiv[blktiv.Position];
      tbSifra.Text = xrck[Constant.OL_SIFRA].ToString();
      osLeave(this,e);
    }
    private void osLeave(object sender, System.EventArgs e) {
      // Validation is skipped when focus has gone to btClose, so the form can still be closed
      // while the code is invalid.
      if (btClose.Focused) return;
      string Sif = tbSifra.Text.Trim();
      // Only a trimmed six-character code is accepted, which matches tbSifra's MaxLength;
      // otherwise focus returns to tbSifra.
      if (Sif.Length != 6) {
        Javi.Poruka(Constant.NESIFRAKLS);
        tbSifra.Focus();
        return;
      }
      // This narrows daktiv to the entered code. If nothing matches, a row is added and the
      // sub-code labels are reset, and daktiv[0] is then taken as the row to edit.
      daktiv.RowFilter = Constant.OL_SIFRA + Constant.FBKSIFRAX + Sif + Constant.FIE;
      if (daktiv.Count == 0) {
        daktiv.AddNew();
        clearLabels();
      }
      xrck = daktiv[0];
      int i = 0;
      xrck.BeginEdit();
      // A new row only gets its code. An existing row maps its stored type to a combo index
      // (AKT_DOB to 1, AKT_NAR to 2, anything else to 0) and refreshes both sub-code panels.
      if (xrck.IsNew) {
        xrck[Constant.OL_SIFRA] = Sif;
      } else {
        if (xrck[Constant.OL_TIP].ToString() == Constant.AKT_DOB)  i = 1;
        if (xrck[Constant.OL_TIP].ToString() == Constant.AKT_NAR)  i = 2;
        s2Leave(this, e);
        s3Leave(this, e);
      }
      // Setting the index raises tipChg only when the index actually changes, so for a new row
      // tipChg is called directly to store the type.
      cbTip.SelectedIndex = i;
      if (xrck.IsNew) tipChg(this, e);
      s1Leave();
    }
    private void s1Leave() {
      // For prefixes of tbSifra of length 2, 3 and 4, this finds the Razdjeli labels whose names
      // end in that length. When they exist, one shows the prefix and the other shows the matching
      // name from dKls (filtered by T2GRUPA), or NEEXISTS in red.
      dKls.RowFilter = Constant.T2GRUPA;
      for (int n = 2; n < 5; n++) {
        string Veza = Udf.SubString(tbSifra.Text, 0, n);
        Label Nasl = null, Naziv = null;
        foreach (Control ctr in Razdjeli.Controls) {
          if (ctr.Name == Constant.NL_PSIF + n) Nasl = (Label)ctr;
          if (ctr.Name == Constant.LB_PSIF + n) Naziv = (Label)ctr;
        }
        if (Nasl != null) {
          Nasl.Text = Veza;
          int j = dKls.Find(Veza);
          if (j > -1) {
            Naziv.Text = dKls[j][Constant.OL_NAZIV].ToString();
            Naziv.ForeColor = Color.Black;
          } else {
            Naziv.Text = Constant.NEEXISTS;
            Naziv.ForeColor = Color.Red;
          }
        }
      }
    }
    private void s2Key(object sender, KeyEventArgs e) {
      // F2 fills tbSif2 from the lookup in mode 1.
      if (e.KeyCode == Keys.F2) tbSif2.Text = KlasifiTrazi.Run(tkls, 1).Trim();
    }
    private void s2Leave(object sender, System.EventArgs e) {
      // This is the same refresh as s1Leave, applied to Podgrupe for tbSif2 prefixes of length 3
      // to 5 under the T2PRAZD filter.
      dKls.RowFilter = Constant.T2PRAZD;
      for (int n = 3; n < 6; n++) {
        string Veza = Udf.SubString(tbSif2.Text, 0, n);
        Label Nasl = null, Naziv = null;
        foreach (Control ctr in Podgrupe.Controls) {
          if (ctr.Name == Constant.NL_SIF2 + n) Nasl = (Label)ctr;
          if (ctr.Name == Constant.LB_SIF2 + n) Naziv = (Label)ctr;
        }
        if (Nasl != null) {
          Nasl.Text = Veza;
          int j = dKls.Find(Veza);
          if (j > -1) {
            Naziv.Text = dKls[j][Constant.OL_NAZIV].ToString();
            Naziv.ForeColor = Color.Black;
          } else {
            Naziv.Text = Constant.NEEXISTS;
            Naziv.ForeColor = Color.Red;
          }
        }
      }
    }
    private void s3Key(object sender, KeyEventArgs e) {
      // F2 fills tbSif3 from the lookup in mode 3.
      if (e.KeyCode == Keys.F2) tbSif3.Text = KlasifiTrazi.Run(tkls, 3).Trim();
    }
    private void s3Leave(object sender, System.EventArgs e) {
      // This is the same refresh applied to Grupe, for tbSif3 prefixes of length 2 to 4 under the
      // T2SIF3 filter.
      dKls.RowFilter = Constant.T2SIF3;
      for (int n = 2; n < 5; n++) {
        string Veza = Udf.SubString(tbSif3.Text, 0, n);
        Label Nasl = null, Naziv = null;
        foreach (Control ctr in Grupe.Controls) {
          if (ctr.Name == Constant.NL_GRUPA + n) Nasl = (Label)ctr;
          if (ctr.Name == Constant.LB_GRUPA + n) Naziv = (Label)ctr;
        }
        if (Nasl != null) {
          Nasl.Text = Veza;
          int j = dKls.Find(Veza);
          if (j > -1) {
            Naziv.Text = dKls[j][Constant.OL_NAZIV].ToString();
            Naziv.ForeColor = Color.Black;
          } else {
            Naziv.Text = Constant.NEEXISTS;
            Naziv.ForeColor = Color.Red;
          }
        }
      }
    }
    private void tipChg(object sender, System.EventArgs e) {
      // Stores the chosen type's first character in tbTip and in the row. It relies on osLeave
      // having already set xrck.
      tbTip.Text = cbTip.SelectedItem.ToString().Substring(0, 1);
      xrck[Constant.OL_TIP] = tbTip.Text;
    }
    private void btOk_Click(object sender, System.EventArgs e) {
      // EndEdit commits the row to the table before the adapter writes the changes back. A failed
      // update is reported, and the form closes in either case.
      xrck.EndEdit();
      try {
        taktiv.Da.Update(taktiv.Table);
      } catch {
        Javi.Poruka(Constant.GRESKAUPIS);
      }
        Close();
    }
    private void clearLabels() {
      // Resets the Podgrupe and Grupe labels for a new activity: each pair shows its own Name and
      // NEUNESEN.
      lbP4.Text = lbP4.Name;
      lbP3.Text = Constant.NEUNESEN;
      lbP2.Text = lbP2.Name;
      lbP1.Text = Constant.NEUNESEN;
      lbG4.Text = lbG4.Name;
      lbG3.Text = Constant.NEUNESEN;
      lbG2.Text = lbG2.Name;
      lbG1.Text = Constant.NEUNESEN;
    }}
}
