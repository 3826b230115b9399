/*
 * Runs a modal form that calculates one month's pay for employees one at a time. Validating the
 * month filters the period definitions and sets the pay period. Choosing an employee then adds a
 * payment row, prorates the gross amount and computes the contributions. The calculate button
 * writes the results to the payment and gross-pay tables, adds ledger rows to an in-memory table,
 * saves payment orders, prints a report and moves to the next employee. The gathered ledger rows
 * are numbered, printed and saved only when the form is finished or closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

namespace Altetro {
  public class PlaJavniRad : Form {
    private IContainer components;
    private Label lblBruto, lblDoprinos2, lblDatum, lblDoprinos1, lblStup2, lblMio;
    private SaveBtn btnObracun;
    private ExitBtn btnIzlaz;
    private Panel pnlMjesec;
    private Label lblMjesec;
    private NumEdit numStup2, numDoprinos2, numBruto, numDoprinos1, numMio;
    private HelpProvider helpProvider;
    public TextBox Mjesec;
    private NumEdit numIznos;
    private Label lblIznos;
    private Panel pnlRadnik;
    private Label lblRadnik;
    private ComboFindItem cmbRadnik;
    private SaveBtn btnZavrsi;
    private DateEdit datDo, datOd;
    private Panel pnlObracun;
    private Label lblDoprinos3;
    private NumEdit numDoprinos3;
    private Label lblNeto;
    private NumEdit numNeto;
    private DateEdit datIsplate;
    private ComboBox cmbVrsta;
    private Label lblPeriod;
    /// <summary>
    /// Shared payroll data: employees, period definitions, payments and gross-pay rows, plus the
    /// current payment row and employee row that the handlers pass between them.
    /// </summary>
    private PlaRadnik pla;
    /// <summary>
    /// Ledger rows build up in gk.Table through gkView across all employees handled in this form,
    /// and langNim saves them at the end.
    /// </summary>
    private TGk gk;
    private DataView gkView;
    /// <summary>
    /// End of the month set by month validation; IzracunajBruto divides by its day number when
    /// prorating.
    /// </summary>
    private DateTime krajMjeseca;
    public double stMio, stStup2;
    private string sifraRadnika, imeRadnika, godMjesec;
    private double davanje;


    /// <summary>
    /// Data objects are created before InitializeComponent, and bindings are set after it. The
    /// month box starts from the last period definition row, with a separator inserted after its
    /// first two characters.
    /// </summary>
    public PlaJavniRad() {
      pla = new PlaRadnik();
      pla.Radnik.RowFilter = a.q.킠큜();

      gk = new TGk();
      string[] fileds = { a.q.킠탕() };
      Data.AddTableColumns(gk.Table, fileds);
      gkView = new DataView(gk.Table);

      InitializeComponent();

      Text = a.q.탁클() + User.Naziv + a.q.킠큚();
      helpProvider.HelpNamespace = User.WebHelp + a.q.킠킊();
      cmbRadnik.DataSource = pla.Radnik;
      cmbRadnik.DisplayMember = a.q.킁탒();

      string m = pla.Pladef[pla.Pladef.Count - 1][a.q.킠킓()].ToString();
      Mjesec.Text = m.Substring(0, 2) + a.q.큫() + m.Substring(2);
      cmbVrsta.Items.AddRange(new object[] { a.q.킠큱(), a.q.킠킥(), a.q.킠큤(), a.q.킠키(), a.q.킠큹(), a.q.킠큪() });
      // The selected index is later stored in the payment row by btnObracun_Click.
      cmbVrsta.SelectedIndex = 3;
      numIznos.Value = 3120.00;
      datIsplate.Value = DateTime.Now;
      btnZavrsi.Enabled = false;

    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()  {
      this.components = new System.ComponentModel.Container();
      this.lblBruto = new System.Windows.Forms.Label();
      this.lblDoprinos2 = new System.Windows.Forms.Label();
      this.lblDatum = new System.Windows.Forms.Label();
      this.lblDoprinos1 = new System.Windows.Forms.Label();
      this.lblStup2 = new System.Windows.Forms.Label();
      this.lblMio = new System.Windows.Forms.Label();
      this.pnlMjesec = new System.Windows.Forms.Panel();
      this.numIznos = new NumEdit();
      this.lblIznos = new System.Windows.Forms.Label();
      this.Mjesec = new System.Windows.Forms.TextBox();
      this.lblMjesec = new System.Windows.Forms.Label();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.numBruto = new NumEdit();
      this.numStup2 = new NumEdit();
      this.numDoprinos2 = new NumEdit();
      this.numDoprinos1 = new NumEdit();
      this.numMio = new NumEdit();
      this.pnlRadnik = new System.Windows.Forms.Panel();
      this.cmbVrsta = new System.Windows.Forms.ComboBox();
      this.datDo = new DateEdit();
      this.datOd = new DateEdit();
      this.lblRadnik = new System.Windows.Forms.Label();
      this.cmbRadnik = new Altetro.ComboFindItem();
      this.lblPeriod = new System.Windows.Forms.Label();
      this.pnlObracun = new System.Windows.Forms.Panel();
      this.lblDoprinos3 = new System.Windows.Forms.Label();
      this.numDoprinos3 = new NumEdit();
      this.lblNeto = new System.Windows.Forms.Label();
      this.numNeto = new NumEdit();
      this.datIsplate = new DateEdit();
      this.btnZavrsi = new Altetro.SaveBtn();
      this.btnObracun = new Altetro.SaveBtn();
      this.btnIzlaz = new Altetro.ExitBtn();
      this.pnlMjesec.SuspendLayout();
      this.pnlRadnik.SuspendLayout();
      this.pnlObracun.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblBruto
      // 
      this.lblBruto.Location = new System.Drawing.Point(22, 13);
      this.lblBruto.Name = a.q.킁킀();
      this.lblBruto.Size = new System.Drawing.Size(350, 19);
      this.lblBruto.TabIndex = 0;
      this.lblBruto.Text = a.q.킠큻();
      // 
      // lblDoprinos2
      // 
      this.lblDoprinos2.Location = new System.Drawing.Point(22, 71);
      this.lblDoprinos2.Name = a.q.킠탆();
      this.lblDoprinos2.Size = new System.Drawing.Size(282, 19);
      this.lblDoprinos2.TabIndex = 1;
      this.lblDoprinos2.Text = a.q.킠크();
      // 
      // lblDatum
      // 
      this.lblDatum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDatum.Location = new System.Drawing.Point(0, 420);
      this.lblDatum.Name = a.q.킁킦();
      this.lblDatum.Size = new System.Drawing.Size(542, 19);
      this.lblDatum.TabIndex = 7;
      this.lblDatum.Text = a.q.킠큞();
      this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblDoprinos1
      // 
      this.lblDoprinos1.Location = new System.Drawing.Point(22, 42);
      this.lblDoprinos1.Name = a.q.킠큛();
      this.lblDoprinos1.Size = new System.Drawing.Size(296, 19);
      this.lblDoprinos1.TabIndex = 8;
      this.lblDoprinos1.Text = a.q.킠탖();
      // 
      // lblStup2
      // 
      this.lblStup2.Location = new System.Drawing.Point(22, 129);
      this.lblStup2.Name = a.q.킠큣();
      this.lblStup2.Size = new System.Drawing.Size(296, 19);
      this.lblStup2.TabIndex = 9;
      this.lblStup2.Text = a.q.킠탎();
      // 
      // lblMio
      // 
      this.lblMio.Location = new System.Drawing.Point(22, 100);
      this.lblMio.Name = a.q.킠큟();
      this.lblMio.Size = new System.Drawing.Size(226, 19);
      this.lblMio.TabIndex = 10;
      this.lblMio.Text = a.q.킠킈();
      // 
      // pnlMjesec
      // 
      this.pnlMjesec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlMjesec.Controls.Add(this.numIznos);
      this.pnlMjesec.Controls.Add(this.lblIznos);
      this.pnlMjesec.Controls.Add(this.Mjesec);
      this.pnlMjesec.Controls.Add(this.lblMjesec);
      this.pnlMjesec.Font = new System.Drawing.Font(a.q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.pnlMjesec.ForeColor = System.Drawing.Color.Blue;
      this.pnlMjesec.Location = new System.Drawing.Point(0, 0);
      this.pnlMjesec.Name = a.q.탁큩();
      this.pnlMjesec.Size = new System.Drawing.Size(552, 87);
      this.pnlMjesec.TabIndex = 0;
      this.pnlMjesec.Text = a.q.탏();
      // 
      // numIznos
      // 
      this.numIznos.DisplayMask = a.q.큰();
      this.numIznos.Location = new System.Drawing.Point(313, 45);
      this.numIznos.MaxLength = 13;
      this.numIznos.Name = a.q.킠큩();
      this.numIznos.Size = new System.Drawing.Size(95, 29);
      this.numIznos.TabIndex = 1;
      this.numIznos.Text = a.q.킫();
      this.numIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numIznos.Value = 0D;
      // 
      // lblIznos
      // 
      this.lblIznos.Location = new System.Drawing.Point(-2, 48);
      this.lblIznos.Name = a.q.큩();
      this.lblIznos.Size = new System.Drawing.Size(549, 19);
      this.lblIznos.TabIndex = 18;
      this.lblIznos.Text = a.q.킠큧();
      this.lblIznos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Mjesec
      // 
      this.Mjesec.Location = new System.Drawing.Point(396, 11);
      this.Mjesec.Name = a.q.킠탔();
      this.Mjesec.Size = new System.Drawing.Size(57, 29);
      this.Mjesec.TabIndex = 0;
      this.Mjesec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.Mjesec.Validating += new System.ComponentModel.CancelEventHandler(this.Mjesec_Validating);
      // 
      // lblMjesec
      // 
      this.lblMjesec.Location = new System.Drawing.Point(-3, 6);
      this.lblMjesec.Name = a.q.탁큠();
      this.lblMjesec.Size = new System.Drawing.Size(551, 38);
      this.lblMjesec.TabIndex = 0;
      this.lblMjesec.Text = a.q.킠킶();
      this.lblMjesec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // numBruto
      // 
      this.numBruto.DisplayMask = a.q.큰();
      this.numBruto.Location = new System.Drawing.Point(402, 10);
      this.numBruto.MaxLength = 13;
      this.numBruto.Name = a.q.킠큰();
      this.numBruto.Size = new System.Drawing.Size(120, 26);
      this.numBruto.TabIndex = 0;
      this.numBruto.Text = a.q.킫();
      this.numBruto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numBruto.Value = 0D;
      this.numBruto.Leave += new System.EventHandler(this.numBruto_Leave);
      // 
      // numStup2
      // 
      this.numStup2.DisplayMask = a.q.큰();
      this.numStup2.Location = new System.Drawing.Point(402, 126);
      this.numStup2.MaxLength = 13;
      this.numStup2.Name = a.q.킠킫();
      this.numStup2.Size = new System.Drawing.Size(120, 26);
      this.numStup2.TabIndex = 4;
      this.numStup2.TabStop = false;
      this.numStup2.Text = a.q.킫();
      this.numStup2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numStup2.Value = 0D;
      // 
      // numDoprinos2
      // 
      this.numDoprinos2.DisplayMask = a.q.큰();
      this.numDoprinos2.Location = new System.Drawing.Point(402, 68);
      this.numDoprinos2.MaxLength = 13;
      this.numDoprinos2.Name = a.q.킠큠();
      this.numDoprinos2.Size = new System.Drawing.Size(120, 26);
      this.numDoprinos2.TabIndex = 2;
      this.numDoprinos2.TabStop = false;
      this.numDoprinos2.Text = a.q.킫();
      this.numDoprinos2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numDoprinos2.Value = 0D;
      // 
      // numDoprinos1
      // 
      this.numDoprinos1.DisplayMask = a.q.큰();
      this.numDoprinos1.Location = new System.Drawing.Point(402, 39);
      this.numDoprinos1.MaxLength = 13;
      this.numDoprinos1.Name = a.q.킯큫();
      this.numDoprinos1.Size = new System.Drawing.Size(120, 26);
      this.numDoprinos1.TabIndex = 1;
      this.numDoprinos1.TabStop = false;
      this.numDoprinos1.Text = a.q.킫();
      this.numDoprinos1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numDoprinos1.Value = 0D;
      // 
      // numMio
      // 
      this.numMio.DisplayMask = a.q.큰();
      this.numMio.Location = new System.Drawing.Point(402, 97);
      this.numMio.MaxLength = 13;
      this.numMio.Name = a.q.킯탁();
      this.numMio.Size = new System.Drawing.Size(120, 26);
      this.numMio.TabIndex = 3;
      this.numMio.TabStop = false;
      this.numMio.Text = a.q.킫();
      this.numMio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numMio.Value = 0D;
      // 
      // pnlRadnik
      // 
      this.pnlRadnik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlRadnik.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlRadnik.Controls.Add(this.cmbVrsta);
      this.pnlRadnik.Controls.Add(this.datDo);
      this.pnlRadnik.Controls.Add(this.datOd);
      this.pnlRadnik.Controls.Add(this.lblRadnik);
      this.pnlRadnik.Controls.Add(this.cmbRadnik);
      this.pnlRadnik.Controls.Add(this.lblPeriod);
      this.pnlRadnik.Location = new System.Drawing.Point(0, 86);
      this.pnlRadnik.Name = a.q.킯킻();
      this.pnlRadnik.Size = new System.Drawing.Size(552, 101);
      this.pnlRadnik.TabIndex = 1;
      // 
      // cmbVrsta
      // 
      this.cmbVrsta.FormattingEnabled = true;
      this.cmbVrsta.Location = new System.Drawing.Point(447, 57);
      this.cmbVrsta.Name = a.q.킯킁();
      this.cmbVrsta.Size = new System.Drawing.Size(100, 27);
      this.cmbVrsta.TabIndex = 3;
      this.cmbVrsta.TabStop = false;
      // 
      // datDo
      // 
      this.datDo.Day = 1;
      this.datDo.Flags = ((byte)(0));
      this.datDo.Location = new System.Drawing.Point(292, 57);
      this.datDo.Month = 1;
      this.datDo.Name = a.q.킯킠();
      this.datDo.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.datDo.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.datDo.Size = new System.Drawing.Size(80, 26);
      this.datDo.TabIndex = 2;
      this.datDo.Text = a.q.탁킱();
      this.datDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.datDo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.datDo.Year = 2000;
      // 
      // datOd
      // 
      this.datOd.Day = 1;
      this.datOd.Flags = ((byte)(0));
      this.datOd.Location = new System.Drawing.Point(185, 57);
      this.datOd.Month = 1;
      this.datOd.Name = a.q.킯킯();
      this.datOd.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.datOd.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.datOd.Size = new System.Drawing.Size(80, 26);
      this.datOd.TabIndex = 1;
      this.datOd.Text = a.q.탁킱();
      this.datOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.datOd.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.datOd.Year = 2000;
      // 
      // lblRadnik
      // 
      this.lblRadnik.Location = new System.Drawing.Point(89, 25);
      this.lblRadnik.Name = a.q.탁킻();
      this.lblRadnik.Size = new System.Drawing.Size(79, 19);
      this.lblRadnik.TabIndex = 4;
      this.lblRadnik.Text = a.q.킯탒();
      // 
      // cmbRadnik
      // 
      this.cmbRadnik.ForeColor = System.Drawing.Color.Blue;
      this.cmbRadnik.Location = new System.Drawing.Point(199, 19);
      this.cmbRadnik.Name = a.q.킯큳();
      this.cmbRadnik.Size = new System.Drawing.Size(271, 27);
      this.cmbRadnik.TabIndex = 0;
      this.cmbRadnik.Validating += new System.ComponentModel.CancelEventHandler(this.cmbRadnik_Validating);
      // 
      // lblPeriod
      // 
      this.lblPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPeriod.Location = new System.Drawing.Point(1, 53);
      this.lblPeriod.Name = a.q.큟();
      this.lblPeriod.Size = new System.Drawing.Size(546, 32);
      this.lblPeriod.TabIndex = 5;
      this.lblPeriod.Text = a.q.킯탊();
      this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pnlObracun
      // 
      this.pnlObracun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlObracun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlObracun.Controls.Add(this.lblDoprinos3);
      this.pnlObracun.Controls.Add(this.numDoprinos3);
      this.pnlObracun.Controls.Add(this.lblNeto);
      this.pnlObracun.Controls.Add(this.numNeto);
      this.pnlObracun.Controls.Add(this.lblBruto);
      this.pnlObracun.Controls.Add(this.lblMio);
      this.pnlObracun.Controls.Add(this.lblStup2);
      this.pnlObracun.Controls.Add(this.numBruto);
      this.pnlObracun.Controls.Add(this.lblDoprinos1);
      this.pnlObracun.Controls.Add(this.numStup2);
      this.pnlObracun.Controls.Add(this.lblDoprinos2);
      this.pnlObracun.Controls.Add(this.numDoprinos2);
      this.pnlObracun.Controls.Add(this.numMio);
      this.pnlObracun.Controls.Add(this.numDoprinos1);
      this.pnlObracun.Location = new System.Drawing.Point(0, 186);
      this.pnlObracun.Name = a.q.탁탁();
      this.pnlObracun.Size = new System.Drawing.Size(552, 222);
      this.pnlObracun.TabIndex = 2;
      // 
      // lblDoprinos3
      // 
      this.lblDoprinos3.Location = new System.Drawing.Point(24, 159);
      this.lblDoprinos3.Name = a.q.킁킒();
      this.lblDoprinos3.Size = new System.Drawing.Size(234, 19);
      this.lblDoprinos3.TabIndex = 14;
      this.lblDoprinos3.Text = a.q.킯킼();
      // 
      // numDoprinos3
      // 
      this.numDoprinos3.DisplayMask = a.q.큰();
      this.numDoprinos3.Location = new System.Drawing.Point(404, 156);
      this.numDoprinos3.MaxLength = 13;
      this.numDoprinos3.Name = a.q.킯킆();
      this.numDoprinos3.Size = new System.Drawing.Size(120, 26);
      this.numDoprinos3.TabIndex = 5;
      this.numDoprinos3.TabStop = false;
      this.numDoprinos3.Text = a.q.킫();
      this.numDoprinos3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numDoprinos3.Value = 0D;
      // 
      // lblNeto
      // 
      this.lblNeto.Location = new System.Drawing.Point(24, 188);
      this.lblNeto.Name = a.q.탖();
      this.lblNeto.Size = new System.Drawing.Size(234, 19);
      this.lblNeto.TabIndex = 12;
      this.lblNeto.Text = a.q.킯큷();
      // 
      // numNeto
      // 
      this.numNeto.DisplayMask = a.q.큰();
      this.numNeto.Location = new System.Drawing.Point(404, 185);
      this.numNeto.MaxLength = 13;
      this.numNeto.Name = a.q.킯큨();
      this.numNeto.Size = new System.Drawing.Size(120, 26);
      this.numNeto.TabIndex = 6;
      this.numNeto.TabStop = false;
      this.numNeto.Text = a.q.킫();
      this.numNeto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numNeto.Value = 0D;
      // 
      // datIsplate
      // 
      this.datIsplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.datIsplate.Day = 1;
      this.datIsplate.Flags = ((byte)(0));
      this.datIsplate.Location = new System.Drawing.Point(316, 418);
      this.datIsplate.Month = 1;
      this.datIsplate.Name = a.q.킯킌();
      this.datIsplate.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.datIsplate.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.datIsplate.Size = new System.Drawing.Size(80, 26);
      this.datIsplate.TabIndex = 3;
      this.datIsplate.Text = a.q.탁킱();
      this.datIsplate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.datIsplate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.datIsplate.Year = 2000;
      // 
      // btnZavrsi
      // 
      this.btnZavrsi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZavrsi.Enabled = false;
      this.btnZavrsi.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnZavrsi.Location = new System.Drawing.Point(217, 461);
      this.btnZavrsi.Name = a.q.킯킹();
      this.btnZavrsi.Size = new System.Drawing.Size(120, 30);
      this.btnZavrsi.TabIndex = 5;
      this.btnZavrsi.Text = a.q.킯탂();
      this.btnZavrsi.Click += new System.EventHandler(this.btnZavrsi_Click);
      // 
      // btnObracun
      // 
      this.btnObracun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnObracun.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnObracun.Location = new System.Drawing.Point(59, 461);
      this.btnObracun.Name = a.q.탁킆();
      this.btnObracun.Size = new System.Drawing.Size(120, 30);
      this.btnObracun.TabIndex = 4;
      this.btnObracun.Text = a.q.탁큷();
      this.btnObracun.Click += new System.EventHandler(this.btnObracun_Click);
      // 
      // btnIzlaz
      // 
      this.btnIzlaz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnIzlaz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnIzlaz.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnIzlaz.Location = new System.Drawing.Point(369, 461);
      this.btnIzlaz.Name = a.q.탁큨();
      this.btnIzlaz.Size = new System.Drawing.Size(120, 30);
      this.btnIzlaz.TabIndex = 6;
      this.btnIzlaz.Text = a.q.탁킌();
      // 
      // PlaJavniRad
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(552, 508);
      this.Controls.Add(this.datIsplate);
      this.Controls.Add(this.pnlObracun);
      this.Controls.Add(this.btnZavrsi);
      this.Controls.Add(this.pnlRadnik);
      this.Controls.Add(this.btnObracun);
      this.Controls.Add(this.btnIzlaz);
      this.Controls.Add(this.pnlMjesec);
      this.Controls.Add(this.lblDatum);
      this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Name = a.q.킯탌();
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = a.q.킯킀();
      this.Closing += new System.ComponentModel.CancelEventHandler(this.PlaJavniRad_Closing);
      this.pnlMjesec.ResumeLayout(false);
      this.pnlMjesec.PerformLayout();
      this.pnlRadnik.ResumeLayout(false);
      this.pnlRadnik.PerformLayout();
      this.pnlObracun.ResumeLayout(false);
      this.pnlObracun.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    [STAThread]
    public static DialogResult Run() {
      PlaJavniRad f = new PlaJavniRad();
      return f.ShowDialog();
    }
    private void Mjesec_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Pressing exit skips validation, so the user can leave with a bad month.
      if (btnIzlaz.Focused) return;
      pla.Broj = Mjesec.Text.Replace(a.q.큫(), a.q.탁큽());
      // Moves the first two characters of the number to the end. For a six-character number
      // "xxyyyy" the result is "yyyyxx". The gross-pay filter and rows use this form.
      godMjesec = pla.Broj.Substring(2) + pla.Broj.Substring(0, 2);
      pla.Pladef.RowFilter = a.q.킯큭() + pla.Broj + a.q.탁큭();

      // No definition exists for the entered month, so the form closes. Later handlers rely on
      // Pladef[0].
      if (pla.Pladef.Count == 0) {
        Javi.Poruka(a.q.킯큿());
        Close();
        return;
      }

      davanje = Convert.ToDouble(pla.Pladef[0][a.q.킯킇()]); //davanje u medju

      try {
        datOd.Value = Convert.ToDateTime(a.q.킯킦() + Mjesec.Text.Substring(0, 2) + a.q.킯큽() + Mjesec.Text.Substring(3));
        // The period runs from the first of the month to its last day. For example, 1 February
        // gives 28 or 29 February.
        datDo.Value = datOd.Value.AddMonths(1).AddDays(-1);
        krajMjeseca = datDo.Value;
      }
      catch {
        Javi.Poruka(a.q.킯탋());
        // A month that cannot be parsed keeps focus in the box.
        e.Cancel = true;
      }
      // After the first validation the month box drops out of the tab order.
      Mjesec.TabStop = false;
    }


    /// <summary>
    /// The month must be validated first, because this handler reads Pladef[0] and the period
    /// dates.
    /// </summary>
    private void cmbRadnik_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (btnIzlaz.Focused) return;
      pla.rowR = pla.Radnik[cmbRadnik.SelectedIndex];
      sifraRadnika = pla.rowR[a.q.킯킷()].ToString();
      imeRadnika = pla.rowR[a.q.킁탒()].ToString();

      stMio = Convert.ToDouble(pla.Pladef[0][a.q.킯탁()]);
      stStup2 = 0;
      // If the employee's stored value in this column is zero, 5 points move from the first rate
      // to the second. A definition rate of 20 becomes 15 and 5.
      if (Convert.ToDouble(pla.rowR[a.q.킠킫()]) == 0) {
        stMio = stMio - 5;
        stStup2 = 5;
      }
      // Finds existing payments for this period start and employee code. DodajIsplatu adds a row
      // only if none exist.
      pla.Isplate.RowFilter = a.q.킯킙() + datOd.Text + a.q.킯킺()+ sifraRadnika + a.q.탁큭();
      DodajIsplatu();
      IzracunajBruto();
      IzracunajDoprinose();
      btnObracun.Focus();
    }

    private void DodajIsplatu() {
      if (pla.Isplate.Count == 0) {
        pla.row = pla.Isplate.AddNew();
        pla.row.BeginEdit();
        pla.row[a.q.킘()] = datIsplate.Value;
        pla.row[a.q.탁큸()] = 0;
        pla.row[a.q.킯킷()] = pla.rowR[a.q.킯킷()];
        pla.row[a.q.킁킸()] = pla.rowR[a.q.킁킸()];
        pla.row[a.q.킁킕()] = pla.rowR[a.q.킁킕()];
        pla.row[a.q.킯킡()] = pla.rowR[a.q.킯탉()];
        pla.row[a.q.킯킮()] = davanje;
        pla.row[a.q.킯킯()] = datOd.Value;
        pla.row[a.q.킯킠()] = datDo.Value;
        pla.row[a.q.킯탍()] = a.q.킯킅();
        pla.row[a.q.킯킸()] = a.q.킯킅();
        pla.row[a.q.킯킁()] = 1;
        pla.row[a.q.킁킞()] = a.q.킯킜();
        pla.row[a.q.탁킦()] = User.Op;
        pla.row.EndEdit();
      }
      else {
        // A null row makes btnObracun_Click do nothing, which blocks a second calculation for the
        // same employee and period.
        pla.row = null;
        Javi.Poruka(a.q.킯킉());
        btnIzlaz.Focus();
      }
    }


    private void IzracunajBruto() {
       numBruto.Value = numIznos.Value;
       double d1 = datOd.Value.Day;
       // Proration ratio: the pay period's days, both ends counted, divided by the month's last
       // day. Example: a 1st-30th period in a 30-day month gives 30/30 = 1, so full pay; a
       // 16th-30th period gives 15/30 = 0.5.
       double d2 = (datDo.Value.Day - d1 + 1) / krajMjeseca.Day;
       if (d2 < 1) {
         numBruto.Value = numIznos.Value * d2;
         // davanje is scaled from the period's base amount, so repeated calls give the same value.
         davanje = Convert.ToDouble(pla.Pladef[0][a.q.킯킇()]) * d2;
       }
    }
    private void numBruto_Leave(object sender, System.EventArgs e) {
      IzracunajDoprinose();
    }

    /// <summary>
    /// Each amount is gross times its percentage divided by 100, rounded to 2 decimals. For
    /// example, 3120 at 15 gives 468.00 and at 5 gives 156.00.
    /// </summary>
    private void IzracunajDoprinose() {
      double d = numBruto.Value;
      numMio.Value = Math.Round(d * stMio / 100, 2);
      numStup2.Value = Math.Round(d * stStup2 / 100, 2);
      numDoprinos1.Value = Math.Round(d * Convert.ToDouble(pla.Pladef[0][a.q.킯큫()]) / 100, 2);
      numDoprinos2.Value = Math.Round(d * Convert.ToDouble(pla.Pladef[0][a.q.킯킍()]) / 100, 2);
      numDoprinos3.Value = Math.Round(d * Convert.ToDouble(pla.Pladef[0][a.q.킯킆()]) / 100, 2);
      pla.stopePoreza = new List<string>();
      pla.stopePoreza.Add(a.q.킯킕());
      // Net deducts only the first two amounts. The other three contributions are computed but not
      // subtracted.
      numNeto.Value = numBruto.Value - numMio.Value - numStup2.Value;
    }

    private void btnObracun_Click(object sender, System.EventArgs e) {
      // The row is null when no payment row was added or it was already processed.
      if (pla.row == null) return;
      btnZavrsi.Enabled= true;
      // The ledger rows take the amounts currently shown, including any manual change made to the
      // gross amount.
      Gk();
      pla.row.BeginEdit();
      pla.row[a.q.킯킮()] = davanje;
      pla.row[a.q.킘()] = datIsplate.Value;
      pla.row[a.q.킯킯()] = datOd.Value;
      pla.row[a.q.킯킠()] = datDo.Value;
      pla.row[a.q.킯킁()] = cmbVrsta.SelectedIndex;
      pla.row[a.q.킠큰()] = numBruto.Value;
      pla.row[a.q.킯타()] = numBruto.Value;
      pla.row[a.q.킯탁()] = numMio.Value;
      pla.row[a.q.킠킫()] = numStup2.Value;
      pla.row[a.q.킯큫()] = numDoprinos1.Value;
      pla.row[a.q.킠큠()] = numDoprinos2.Value;
      pla.row[a.q.킯킆()] = numDoprinos3.Value;
      pla.row[a.q.킯킞()] = numNeto.Value;
      pla.row.EndEdit();

      pla.OIB.Text = pla.rowR[a.q.킓()].ToString();
      pla.ULICA.Text = pla.rowR[a.q.탁킙()].ToString();
      pla.GRAD.Text = pla.rowR[a.q.킠킞()].ToString();
      pla.ValutaPlace = datIsplate.Text;
      pla.BRUTO.Value = numBruto.Value;
      pla.NETO.Value = numNeto.Value;

      pla.Plabruto.RowFilter = a.q.킯큭() + godMjesec + a.q.킯킺() + sifraRadnika + a.q.탁큭();
      // A gross-pay row is added per calculation; the payment row is released afterwards, so the
      // same employee is not calculated twice.
      DataRowView row = pla.Plabruto.AddNew();
      row.BeginEdit();
      row[a.q.킠킓()] = godMjesec;
      row[a.q.킯킷()] = sifraRadnika;
      row[a.q.큗()] = a.q.킯큺();
      row[a.q.킯킮()] = davanje;
      row[a.q.킯큡()] = 1;
      row[a.q.탑()] = numBruto.Value;
      row[a.q.탁킇()] = 0;
      row.EndEdit();

      Pu();
      PlaRadnikRep f = new PlaRadnikRep(pla);
      f.Preview();
      f.CreatePdfFile();
      // Payments and gross-pay rows are saved only after the payment orders and the report have
      // been produced.
      pla.tIsplate.Da.Update(pla.tIsplate.Table);
      pla.tPlabruto.Da.Update(pla.tPlabruto.Table);
      pla.row = null;

      // Moves to the next employee. Its Validating handler runs when focus leaves the combo box.
      if (cmbRadnik.SelectedIndex < cmbRadnik.Items.Count - 1) {
        cmbRadnik.SelectedIndex++;
        cmbRadnik.Focus();
      }
    }


    private void Gk() {
      // Takes a sequence number and pads it to width 5. Every ledger row from this calculation
      // shares it.
      int b = Data.Rb(a.q.킻탒(), a.q.킯큲());
      string s = Udf.LeadSpace(b.ToString(), 5);
      DateTime d = datIsplate.Value;
      string v = imeRadnika + a.q.탏() + Mjesec.Text.Substring(0, 2) + a.q.킯킰() + Mjesec.Text.Substring(2);

      string op = a.q.탁큽();
      string s2 = a.q.탁큽();
      int myOp = 8;
      double iz = 0;
      // Six postings: net, the two rates and three contributions, each with its own account slot
      // in User.Kpl.
      for (int i = 1; i <= 6; i++) {
        switch (i) {
          case 1: op = a.q.킯큶() + v; iz = numNeto.Value; s2 = a.q.킯큸(); myOp = 11; break;
          case 2: op = a.q.킯킪() + v; iz = numMio.Value; s2 = a.q.킯큸(); myOp = 14; break;
          case 3: op = a.q.킯클() + v; iz = numStup2.Value; s2 = a.q.킯큸(); myOp = 15; break;
          case 4: op = a.q.킯큘() + v; iz = numDoprinos1.Value; s2 = a.q.킯큮(); myOp = 18; break;
          case 5: op = a.q.킯큼() + v; iz = numDoprinos2.Value; s2 = a.q.킯탄(); myOp = 19; break;
          case 6: op = a.q.킯킱() + v; iz = numDoprinos3.Value; s2 = a.q.킯탓(); myOp = 20; break;
        }
        // Zero amounts are skipped. With no second rate, the third posting is not written.
        if (iz != 0) {
          // The description is cut to at most 30 characters.
          op = Udf.MaxLength(op, 30);
          DataRowView row = gkView.AddNew();
          row.BeginEdit();
          row[a.q.탁큸()] = a.q.킯킩();
          row[a.q.킟()] = s;
          row[a.q.킘()] = d;
          row[a.q.큗()] = op;
          row[a.q.탇()] = s2;
          row[a.q.탑()] = iz;
          row[a.q.탁킪()] = User.Kpl[myOp];
          row[a.q.킯킵()] = sifraRadnika;
          row[a.q.탁킦()] = User.Op;
          row.EndEdit();
        }
      }
    }


    /// <summary>
    /// Adds one payment order per non-zero amount to a new TVir table. Cases 1 to 5 keep the
    /// default s3, s4 and s5 values. Case 6 uses the employee's own bank fields.
    /// </summary>
    private void Pu() {
      TVir f = new TVir();
      DataView vv = new DataView(f.Table);

      string r1 = imeRadnika + a.q.탏() + Mjesec.Text.Substring(0, 2) + a.q.킯킰() + Mjesec.Text.Substring(2);
      // The reference joins the user's identifier, part of the formatted payment date and the day
      // of the year.
      string r2 = User.Oib + a.q.탁탍() + datIsplate.Value.ToString(a.q.탁큢()).Substring(8) + datIsplate.Value.DayOfYear.ToString(a.q.킻큟());
      string s1 = a.q.탁큽();
      string s2 = a.q.탁큽();
      string s5 = a.q.킯킨();
      string s3 = a.q.킯킲();
      string s4 = a.q.킯킬();

      for (int i = 1; i <= 6; i++) {
        double z = 0;
        string s = a.q.탁큽();
        string ss = a.q.탁큽();
        string sss = a.q.탁큽();
        string s7 = a.q.탁큽();

        switch (i) {
          case 1:
            s2 = User.Kpl[14];
            s = a.q.킯킽() + r1;
            s7 = a.q.킯킖() + r2;
            ss = a.q.킯킟();
            sss = a.q.킯큦();
            s1 = a.q.킯탇();
            z = numMio.Value;
            break;
          case 2:
            s = a.q.킯킏() + r1;
            s7 = a.q.킯큾() + r2;
            s2 = User.Kpl[15];
            ss = a.q.킯탃();
            sss = a.q.킯큦();
            s1 = a.q.킯큝();
            z = numStup2.Value;
            break;
          case 3:
            s7 = a.q.킯탈() + r2;
            s2 = User.Kpl[18];
            s = a.q.킯킳() + r1;
            ss = a.q.킯탐();
            sss = a.q.킯큦();
            s1 = a.q.킯킃();
            z = numDoprinos1.Value;
            break;
          case 4:
            s2 = User.Kpl[19];
            s7 = a.q.킯큵() + r2;
            s = a.q.킯큯() + r1;
            ss = a.q.킯킎();
            sss = a.q.킯큦();
            s1 = a.q.킯킃();
            z = numDoprinos2.Value;
            break;
          case 5:
            s2 = User.Kpl[20];
            s7 = a.q.킯킂() + r2;
            s = a.q.킯킚() + r1;
            ss = a.q.킯킟();
            sss = a.q.킯큦();
            s1 = a.q.킯탇();
            z = numDoprinos3.Value;
            break;
          case 6:
            s3 = a.q.킯킘();
            s2 = r2 + a.q.킯킑();
            s = a.q.킯킔() + r1;
            s5 = a.q.킯킗();
            z = numNeto.Value;
            s1 = pla.rowR[a.q.킻킙()].ToString();
            s4 = a.q.킯탑();
            s7 = a.q.킯큗() + pla.rowR[a.q.킓()].ToString() + a.q.킯큙();
            ss = MBanka.GetNaziv(s1);
            // The employee name is cut to at most 20 characters.
            sss = Udf.MaxLength(imeRadnika, 20);
            break;
        }
        if (z != 0) {
          DataRowView wr = vv.AddNew();
          wr.BeginEdit();
          wr[a.q.킑()] = datIsplate.Value;
          wr[a.q.킯킛()] = s3;
          // Only orders still using the default s3 value get their reference passed through
          // Udf.Model05.
          if (s3 == a.q.킯킲()) wr[a.q.킯탏()] = Udf.Model05(s2);
          else wr[a.q.킯탏()] = s2;
          wr[a.q.킯킢()] = s5;
          wr[a.q.큗()] = Udf.MaxLength(s, 36);
          wr[a.q.탑()] = z;
          wr[a.q.탁킷()] = ss;
          wr[a.q.킠킞()] = sss;
          wr[a.q.킻킙()] = s1;
          wr[a.q.킯킝()] = s4;
          wr[a.q.킯킒()] = s7;
          wr[a.q.킁킍()] = 0;
          wr.EndEdit();
          // Each order is saved right away rather than once after the loop.
          f.Da.Update(f.Table);
        }
      }
    }

    private void PlaJavniRad_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
      // Ledger rows not yet saved are printed and saved before the form closes.
      if (gkView.Count > 0) {
        Javi.Poruka(a.q.킯킣());
        langNim();
      }
    }
    private void btnZavrsi_Click(object sender, System.EventArgs e) {
      // langNim clears the ledger table, so the Closing handler that Close triggers finds no rows
      // and does not run langNim again.
      langNim();
      Close();
    }

    private void langNim() {
       int rb = 0;
       // Numbers the rows 1, 2, 3, and so on in view order.
       foreach (DataRowView r in gkView) {
         r.BeginEdit();
         r[a.q.탁킅()] = ++rb;
         r.EndEdit();
       }

      GkTemRep f = new GkTemRep(gkView);
      f.Preview();
      f.CreatePdfFile();
      gk.Da.Update(gk.Table);
      // The table is cleared after saving, so the same rows are not saved twice.
      gk.Table.Clear();
    }
  }

}
