/*
 * Imports received XML invoices one file at a time, shows each invoice's lines and tax breakdown,
 * and on save writes a header row, ledger postings and a payment order. The constructor lists the
 * *.xml files in the archive folder and puts the first one into txtPath. Validating that box calls
 * UcitajXml, which has ERacun parse the file into the line and tax views and fills the single
 * pending header row drvRobno. btnSpremi_Click depends on the drvRobno, xr and porez values left
 * by that load. It saves through SaveTor and SaveVirman, renames the file to .bak and moves
 * fileIndex on, closing the form after the last file.
 */
namespace Altetro {
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

public class UraEracun : Form {

		//----------------------Atributi
		private System.ComponentModel.IContainer components;
    private Label lblRoknab;
    private ExitBtn btnOdustani;
    private BrojEdit txtRb;
    private System.Windows.Forms.Panel pnDob;
    private System.Windows.Forms.Label label2;
    public System.Windows.Forms.TextBox NazivDob;
    private System.Windows.Forms.TextBox txtSubDob;
    private Panel pnDatum;
    private System.Windows.Forms.Label lblNazivDob;
    private Label lblBrojRac;
    private Label lblIdatum;
    private Label lblDospDatum;
    private TextBox txtOibDob;
    private TextBox txtRbFak;
    private DateEdit dptDospDatum;
    private DateEdit dptIdatum;
    private Panel pnStorno;
    private Panel pnCrta;
    private Label label4;
    private TextBox txtKomen;
    private NumEdit numIznos;
    public Panel PnKonto;
    private Label lblKonto;
    private Label lblKsKonto;
    private TextBox txtKs;
    private TextBox txtKpl;
    private SaveBtn btnSpremi;
    private HelpProvider helpProvider1;
    private MyToolTip dohvatitip;
    private Panel panel1;
    private Label label1;
    private TextBox txtPath;
    private Button button1;
    private Label label5;
    private myGridView dgvRacline;
    private myGridView dgvPorez;
    private PrintBtn btnPreview;
    private ProcesBtn procesbtn;
    private TextBox txtKoment;
    private Label label3;

    private TUra tRobno;
    private DataView vRobno;
    private DataRowView drvRobno;
    private TKonto tKonto;
    private DataView vKonto;
    private DataTable tKomplet;
    private DataView vKomplet;
    /// <summary>
    /// Written into the header's RB column and used in the KOMPLET filter that seeds rbFak.
    /// </summary>
    private int rb;
    /// <summary>
    /// Sequence number for the header's DAT column: taken from Data.Rb in the constructor and
    /// raised by one after each saved file.
    /// </summary>
    private int rbFak;
    private VRacline vRacLine;
    private DataView vRacLineView;
    private VPorez vPorez;
    private DataView vPorezView;
    private XRac xr;
    /// <summary>
    /// Tax total of the loaded invoice; SaveTor posts a separate tax row only when this is
    /// non-zero.
    /// </summary>
    private double porez;
    private Process p;
    private string pdfPath;
    private string[] allFiles;
    /// <summary>
    /// Index of the next file in allFiles not yet shown; after the constructor takes the first file
    /// it is 1.
    /// </summary>
    private int fileIndex;

    /// <summary>
    /// -1 hides the process button; Mod changes it and re-lays out the buttons.
    /// </summary>
    private int storno = -1;


    //----------------------Konstruktor
    public UraEracun() {
        tRobno = new TUra();
        vRobno = new DataView(tRobno.Table);
        string[] metod = { "VRDOB" };
        // Adds the listed extra column to the header table so its rows can hold a value for it.
        Data.AddTableColumns(vRobno.Table, metod);

        // kompletirati tabelu za importirane podatke
        tKomplet = new DataTable();
        // Columns for imported partner data (code, sub-code, name, OIB, city).
        string[] post = { "DOB", "SUB", "NAZIV", "OIB", "GRAD" };
        Data.AddTableColumns(tKomplet, post);
        vKomplet = new DataView(tKomplet);

        // vRacun_Line_View
        vRacLine = new VRacline();
        vRacLineView = new DataView(vRacLine.Table);

        ///************************
        ///* inicijalizacija        
        InitializeComponent();
        //*************************
        // help
        this.Text = "Ulazni ra\u010Duni - " + User.Naziv + " - Nabava";

        helpProvider1.HelpNamespace = User.WebHelp + "uhniuradeÄi.htm";

        btnSpremi.Enabled = User.Valid;
        Mod = User.ImaSkladiste;
        txtKpl.Visible = true;
        btnPreview.Simplex = true;

        // net datatable za konta
        tKonto = new TKonto();
        tKonto.Da.Fill(tKonto.Table);
        vKonto = new DataView(tKonto.Table, "", "KONTO", DataViewRowState.CurrentRows);

        txtKs.KeyDown += new KeyEventHandler(txtKs_KeyDown);
        txtKs.Leave += new EventHandler(txtKs_Leave);

        txtKpl.KeyDown += new KeyEventHandler(txtKpl_KeyDown);
        txtKpl.Leave += new EventHandler(txtKpl_Leave);

        // ucitavanje xml datoteke arhiva
        txtPath.Text = Udf.GetArhivaDir("Ulazni Ra\u010Duni.xml");

        // If the folder holds no XML files, txtPath keeps the folder path, and the later
        // File.Exists check in UcitajXml reports it as missing.
        allFiles = Directory.GetFiles(txtPath.Text, "*.xml");
        // Post-increment: with files a.xml and b.xml, a.xml is shown and fileIndex becomes 1, so
        // b.xml comes next after a save.
        if (allFiles.Length > 0) txtPath.Text = allFiles[fileIndex++];

        // prikaz detalja u gridu
        dgvRacline.DataSource = vRacLineView;
        dgvRacline.ColArray = new string[] { "PROIZVOD", "SIF", "KOS", "JM", "CIJENA", "POREZ", "IZNOS", "DATUM" };

        dgvPorez.DataSource = vPorezView;
        dgvPorez.ColArray = new string[] { "STOPA", "OSNOVICA", "POREZ" };

        // databindings + 
        dgvPorez.DataSource = null;
        Bind();

        // pronaci RB u Kompletu za ovaj razred datoteka 
        // i zadnji broj uvecati za jedinicu
        rbFak = Data.Rb("KOMPLET", "RAZ = '" + rb + "'");

    }

    /// <summary>
    /// Binds the controls to the current row of vRobno, so they show the one header row that
    /// UcitajXml creates.
    /// </summary>
    private void Bind() {
        txtRb.DataBindings.Add(new Binding("Text", vRobno, "DAT"));
        Data.Bind(ref txtSubDob, vRobno, "SUB_DOB");
        Data.Bind(ref txtRbFak, vRobno, "FAK_DOB");
        dptIdatum.DataBindings.Add(new Binding("Value", vRobno, "IDAT"));
        dptDospDatum.DataBindings.Add(new Binding("Value", vRobno, "PLA_DAT"));
        Data.Bind(ref txtKomen, vRobno, "OPIS");
        numIznos.DataBindings.Add(new Binding("Value", vRobno, "KOL"));
        txtKoment.DataBindings.Add(new Binding("Text", vRobno, "KOMENT"));
    }

    /// <summary>
    /// Any value other than -1 shows procesbtn and moves the three other buttons to make room for
    /// it; the constructor sets it from User.ImaSkladiste.
    /// </summary>
    public int Mod {
        get { return storno; }
        set {
            storno = value;
            if (storno == -1) {
                procesbtn.Visible = false;
                btnPreview.Left = 106;
                btnSpremi.Left = 319;
                btnOdustani.Left = 548;
            }
            else {
                procesbtn.Visible = true;
                btnPreview.Left = 53;
                procesbtn.Left = 238;
                btnSpremi.Left = 423;
                btnOdustani.Left = 608;
            }
        }
    }

    //----------------------Method - dispose
    protected override void Dispose( bool disposing ) {
        if( disposing && (components != null) )
            components.Dispose();
        base.Dispose( disposing );
    }
    //----------------------Method - InitializeComponent
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        this.lblRoknab = new Label();
        this.pnDob = new System.Windows.Forms.Panel();
        this.lblNazivDob = new System.Windows.Forms.Label();
        this.NazivDob = new System.Windows.Forms.TextBox();
        this.txtSubDob = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.txtOibDob = new System.Windows.Forms.TextBox();
        this.pnDatum = new System.Windows.Forms.Panel();
        this.lblBrojRac = new System.Windows.Forms.Label();
        this.lblIdatum = new System.Windows.Forms.Label();
        this.lblDospDatum = new System.Windows.Forms.Label();
        this.txtRbFak = new System.Windows.Forms.TextBox();
        this.dptDospDatum = new DateEdit();
        this.dptIdatum = new DateEdit();
        this.pnStorno = new System.Windows.Forms.Panel();
        this.pnCrta = new System.Windows.Forms.Panel();
        this.label4 = new System.Windows.Forms.Label();
        this.PnKonto = new System.Windows.Forms.Panel();
        this.lblKonto = new System.Windows.Forms.Label();
        this.lblKsKonto = new System.Windows.Forms.Label();
        this.txtKs = new System.Windows.Forms.TextBox();
        this.txtKpl = new System.Windows.Forms.TextBox();
        this.numIznos = new NumEdit();
        this.txtKomen = new System.Windows.Forms.TextBox();
        this.helpProvider1 = new System.Windows.Forms.HelpProvider();
        this.label5 = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.txtPath = new System.Windows.Forms.TextBox();
        this.button1 = new System.Windows.Forms.Button();
        this.dgvPorez = new myGridView();
        this.dgvRacline = new myGridView();
        this.txtRb = new BrojEdit();
        this.dohvatitip = new MyToolTip(components);
        this.procesbtn = new ProcesBtn();
        this.btnPreview = new PrintBtn();
        this.btnSpremi = new SaveBtn();
        this.btnOdustani = new ExitBtn();
        this.txtKoment = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.pnDob.SuspendLayout();
        this.pnDatum.SuspendLayout();
        this.pnStorno.SuspendLayout();
        this.PnKonto.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvPorez)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvRacline)).BeginInit();
        this.SuspendLayout();
        // 
        // lblRoknab
        // 
        this.lblRoknab.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblRoknab.ForeColor = System.Drawing.Color.Blue;
        this.lblRoknab.Location = new System.Drawing.Point(248, 52);
        this.lblRoknab.Name = "lblRoknab";
        this.lblRoknab.Size = new System.Drawing.Size(80, 23);
        this.lblRoknab.TabIndex = 0;
        this.lblRoknab.Text = "Ra\u010Duni";
        this.lblRoknab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pnDob
        // 
        this.pnDob.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.pnDob.Controls.Add(this.lblNazivDob);
        this.pnDob.Controls.Add(this.NazivDob);
        this.pnDob.Controls.Add(this.txtSubDob);
        this.pnDob.Controls.Add(this.label2);
        this.pnDob.Controls.Add(this.txtOibDob);
        this.pnDob.Location = new System.Drawing.Point(3, 86);
        this.pnDob.Name = "pnDob";
        this.pnDob.Size = new System.Drawing.Size(395, 131);
        this.pnDob.TabIndex = 2;
        // 
        // lblNazivDob
        // 
        this.lblNazivDob.Location = new System.Drawing.Point(143, 91);
        this.lblNazivDob.Name = "lblNazivDob";
        this.lblNazivDob.Size = new System.Drawing.Size(73, 20);
        this.lblNazivDob.TabIndex = 0;
        this.lblNazivDob.Text = "OIB";
        // 
        // NazivDob
        // 
        this.NazivDob.Location = new System.Drawing.Point(30, 50);
        this.NazivDob.Name = "NazivDob";
        this.NazivDob.Size = new System.Drawing.Size(320, 26);
        this.NazivDob.TabIndex = 1;
        this.NazivDob.TabStop = false;
        // 
        // txtSubDob
        // 
        this.txtSubDob.Location = new System.Drawing.Point(98, 14);
        this.txtSubDob.MaxLength = 3;
        this.txtSubDob.Name = "txtSubDob";
        this.txtSubDob.Size = new System.Drawing.Size(49, 26);
        this.txtSubDob.TabIndex = 0;
        this.txtSubDob.TabStop = false;
        this.txtSubDob.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(24, 19);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(74, 17);
        this.label2.TabIndex = 0;
        this.label2.Text = "Dobavlja\u010D";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txtOibDob
        // 
        this.txtOibDob.BackColor = System.Drawing.SystemColors.HighlightText;
        this.txtOibDob.Location = new System.Drawing.Point(236, 88);
        this.txtOibDob.Name = "OIB";
        this.txtOibDob.ReadOnly = true;
        this.txtOibDob.Size = new System.Drawing.Size(114, 26);
        this.txtOibDob.TabIndex = 2;
        this.txtOibDob.TabStop = false;
        // 
        // pnDatum
        // 
        this.pnDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.pnDatum.Controls.Add(this.lblBrojRac);
        this.pnDatum.Controls.Add(this.lblIdatum);
        this.pnDatum.Controls.Add(this.lblDospDatum);
        this.pnDatum.Controls.Add(this.txtRbFak);
        this.pnDatum.Controls.Add(this.dptDospDatum);
        this.pnDatum.Controls.Add(this.dptIdatum);
        this.pnDatum.Location = new System.Drawing.Point(400, 39);
        this.pnDatum.Name = "pnDatum";
        this.pnDatum.Size = new System.Drawing.Size(389, 177);
        this.pnDatum.TabIndex = 3;
        // 
        // lblBrojRac
        // 
        this.lblBrojRac.Location = new System.Drawing.Point(90, 63);
        this.lblBrojRac.Name = "lblBrojRac";
        this.lblBrojRac.Size = new System.Drawing.Size(89, 24);
        this.lblBrojRac.TabIndex = 5;
        this.lblBrojRac.Text = "Broj ra\u010Duna";
        // 
        // lblIdatum
        // 
        this.lblIdatum.Location = new System.Drawing.Point(90, 102);
        this.lblIdatum.Name = "lblIdatum";
        this.lblIdatum.Size = new System.Drawing.Size(102, 19);
        this.lblIdatum.TabIndex = 6;
        this.lblIdatum.Text = "Datum ra\u010Duna";
        // 
        // lblDospDatum
        // 
        this.lblDospDatum.Location = new System.Drawing.Point(90, 138);
        this.lblDospDatum.Name = "lblDospDatum";
        this.lblDospDatum.Size = new System.Drawing.Size(70, 19);
        this.lblDospDatum.TabIndex = 7;
        this.lblDospDatum.Text = "Datum dospije\u0107a";
        // 
        // txtRbFak
        // 
        this.txtRbFak.Location = new System.Drawing.Point(200, 59);
        this.txtRbFak.MaxLength = 10;
        this.txtRbFak.Name = "txtRbFak";
        this.txtRbFak.Size = new System.Drawing.Size(118, 26);
        this.txtRbFak.TabIndex = 0;
        this.txtRbFak.TabStop = false;
        // 
        // dptDospDatum
        // 
        this.dptDospDatum.Day = 1;
        this.dptDospDatum.Flags = 65536;
        this.dptDospDatum.Location = new System.Drawing.Point(210, 135);
        this.dptDospDatum.MaxLength = 10;
        this.dptDospDatum.Month = 1;
        this.dptDospDatum.Name = "dptDospDatum";
        this.dptDospDatum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.dptDospDatum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
        this.dptDospDatum.Size = new System.Drawing.Size(100, 26);
        this.dptDospDatum.TabIndex = 2;
        this.dptDospDatum.TabStop = false;
        this.dptDospDatum.Text = "--";
        this.dptDospDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.dptDospDatum.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
        this.dptDospDatum.Year = 2007;
        // 
        // dptIdatum
        // 
        this.dptIdatum.Day = 1;
        this.dptIdatum.Flags = 65536;
        this.dptIdatum.Location = new System.Drawing.Point(210, 99);
        this.dptIdatum.MaxLength = 10;
        this.dptIdatum.Month = 1;
        this.dptIdatum.Name = "dptIdatum";
        this.dptIdatum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.dptIdatum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
        this.dptIdatum.Size = new System.Drawing.Size(100, 26);
        this.dptIdatum.TabIndex = 1;
        this.dptIdatum.TabStop = false;
        this.dptIdatum.Text = "--";
        this.dptIdatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.dptIdatum.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
        this.dptIdatum.Year = 2007;
        // 
        // pnStorno
        // 
        this.pnStorno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pnStorno.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.pnStorno.Controls.Add(this.pnCrta);
        this.pnStorno.Controls.Add(this.label4);
        this.pnStorno.Controls.Add(this.PnKonto);
        this.pnStorno.Controls.Add(this.numIznos);
        this.pnStorno.Location = new System.Drawing.Point(1, 389);
        this.pnStorno.Name = "pnStorno";
        this.pnStorno.Size = new System.Drawing.Size(790, 83);
        this.pnStorno.TabIndex = 7;
        // 
        // pnCrta
        // 
        this.pnCrta.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.pnCrta.BackColor = System.Drawing.Color.Black;
        this.pnCrta.Location = new System.Drawing.Point(434, 29);
        this.pnCrta.Name = "pnCrta";
        this.pnCrta.Size = new System.Drawing.Size(352, 1);
        this.pnCrta.TabIndex = 7;
        // 
        // label4
        // 
        this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.label4.Location = new System.Drawing.Point(420, 47);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(229, 19);
        this.label4.TabIndex = 10;
        this.label4.Text = "St\u00F6rno stra\u017Ee";
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // PnKonto
        // 
        this.PnKonto.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.PnKonto.BackColor = System.Drawing.Color.LightGoldenrodYellow;
        this.PnKonto.Controls.Add(this.lblKonto);
        this.PnKonto.Controls.Add(this.lblKsKonto);
        this.PnKonto.Controls.Add(this.txtKs);
        this.PnKonto.Controls.Add(this.txtKpl);
        this.PnKonto.Location = new System.Drawing.Point(5, 3);
        this.PnKonto.Name = "PnKonto";
        this.PnKonto.Size = new System.Drawing.Size(406, 75);
        this.PnKonto.TabIndex = 7;
        // 
        // lblKonto
        // 
        this.lblKonto.Location = new System.Drawing.Point(13, 12);
        this.lblKonto.Name = "lblKonto";
        this.lblKonto.Size = new System.Drawing.Size(152, 26);
        this.lblKonto.TabIndex = 2;
        this.lblKonto.Text = "Konto";
        // 
        // lblKsKonto
        // 
        this.lblKsKonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.lblKsKonto.Location = new System.Drawing.Point(6, 43);
        this.lblKsKonto.Name = "lblKsKonto";
        this.lblKsKonto.Size = new System.Drawing.Size(385, 26);
        this.lblKsKonto.TabIndex = 3;
        this.lblKsKonto.Text = "Naziv konta";
        // 
        // txtKs
        // 
        this.txtKs.Location = new System.Drawing.Point(173, 10);
        this.txtKs.Name = "txtKs";
        this.txtKs.Size = new System.Drawing.Size(90, 26);
        this.txtKs.TabIndex = 0;
        // 
        // txtKpl
        // 
        this.txtKpl.Location = new System.Drawing.Point(293, 10);
        this.txtKpl.Name = "txtKpl";
        this.txtKpl.Size = new System.Drawing.Size(90, 26);
        this.txtKpl.TabIndex = 1;
        this.txtKpl.Text = "2";
        this.txtKpl.Visible = false;
        // 
        // numIznos
        // 
        this.numIznos.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.numIznos.DisplayMask = "#,##0.00";
        this.numIznos.Location = new System.Drawing.Point(655, 43);
        this.numIznos.MaxLength = 15;
        this.numIznos.Name = "numIznos";
        this.numIznos.Size = new System.Drawing.Size(110, 26);
        this.numIznos.TabIndex = 0;
        this.numIznos.TabStop = false;
        this.numIznos.Text = "0,00";
        this.numIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numIznos.Value = 0D;
        // 
        // txtKomen
        // 
        this.txtKomen.Location = new System.Drawing.Point(17, 337);
        this.txtKomen.MaxLength = 30;
        this.txtKomen.Name = "txtKomen";
        this.txtKomen.Size = new System.Drawing.Size(343, 26);
        this.txtKomen.TabIndex = 5;
        // 
        // label5
        // 
        this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.label5.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label5.ForeColor = System.Drawing.Color.Blue;
        this.label5.Location = new System.Drawing.Point(0, 0);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(791, 40);
        this.label5.TabIndex = 9;
        this.label5.Text = "Ulazni (primljeni) xml ra\u010Duni";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panel1
        // 
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panel1.Controls.Add(this.label1);
        this.panel1.Controls.Add(this.txtPath);
        this.panel1.Controls.Add(this.button1);
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(791, 40);
        this.panel1.TabIndex = 0;
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label1.Location = new System.Drawing.Point(101, 8);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(92, 19);
        this.label1.TabIndex = 0;
        this.label1.Text = "Pdf:";
        // 
        // txtPath
        // 
        this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPath.Location = new System.Drawing.Point(193, 5);
        this.txtPath.Name = "txtPath";
        this.txtPath.Size = new System.Drawing.Size(463, 26);
        this.txtPath.TabIndex = 1;
        this.txtPath.Validated += new System.EventHandler(this.txtKS_Validated);
        // 
        // button1
        // 
        this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.button1.Location = new System.Drawing.Point(656, 5);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(33, 27);
        this.button1.TabIndex = 2;
        this.button1.TabStop = false;
        this.button1.Text = "...";
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // dgvPorez
        // 
        this.dgvPorez.AdjustWidth = 0;
        this.dgvPorez.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.dgvPorez.BackgroundColor = System.Drawing.SystemColors.ControlLight;
        this.dgvPorez.ColArray = null;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvPorez.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvPorez.ColumnHeadersHeight = 24;
        this.dgvPorez.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvPorez.DefaultCellStyle = dataGridViewCellStyle2;
        this.dgvPorez.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.dgvPorez.EnableHeadersVisualStyles = false;
        this.dgvPorez.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.dgvPorez.Location = new System.Drawing.Point(372, 315);
        this.dgvPorez.Name = "dgvPorez";
        this.dgvPorez.ReadOnly = true;
        this.dgvPorez.RowHeadersVisible = false;
        this.dgvPorez.RowHeadersWidth = 25;
        this.dgvPorez.RowTemplate.Height = 24;
        this.dgvPorez.Size = new System.Drawing.Size(420, 74);
        this.dgvPorez.TabIndex = 6;
        this.dgvPorez.TabStop = false;
        // 
        // dgvRacline
        // 
        this.dgvRacline.AdjustWidth = 0;
        this.dgvRacline.BackgroundColor = System.Drawing.SystemColors.ControlLight;
        this.dgvRacline.ColArray = null;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.Khaki;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvRacline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.dgvRacline.ColumnHeadersHeight = 24;
        this.dgvRacline.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvRacline.DefaultCellStyle = dataGridViewCellStyle4;
        this.dgvRacline.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.dgvRacline.EnableHeadersVisualStyles = false;
        this.dgvRacline.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.dgvRacline.Location = new System.Drawing.Point(0, 217);
        this.dgvRacline.Name = "dgvRacline";
        this.dgvRacline.ReadOnly = true;
        this.dgvRacline.RowHeadersVisible = false;
        this.dgvRacline.RowHeadersWidth = 25;
        this.dgvRacline.RowTemplate.Height = 24;
        this.dgvRacline.Size = new System.Drawing.Size(792, 98);
        this.dgvRacline.TabIndex = 4;
        // 
        // txtRb
        // 
        this.txtRb.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.txtRb.ForeColor = System.Drawing.Color.Blue;
        this.txtRb.Location = new System.Drawing.Point(322, 48);
        this.txtRb.MaxLength = 5;
        this.txtRb.Name = "txtRb";
        this.txtRb.Size = new System.Drawing.Size(58, 32);
        this.txtRb.TabIndex = 1;
        this.txtRb.TabStop = false;
        this.txtRb.Text = "";
        this.txtRb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // dohvatitip
        // 
        this.dohvatitip.AutomaticDelay = 6000;
        this.dohvatitip.AutoPopDelay = 60000;
        this.dohvatitip.InitialDelay = 10;
        this.dohvatitip.IsBalloon = true;
        this.dohvatitip.ReshowDelay = 10;
        // 
        // procesbtn
        // 
        this.procesbtn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.procesbtn.Location = new System.Drawing.Point(238, 513);
        this.procesbtn.Name = "Proces";
        this.procesbtn.Size = new System.Drawing.Size(120, 30);
        this.procesbtn.TabIndex = 9;
        this.procesbtn.Text = "Proces";
        this.procesbtn.Click += new System.EventHandler(this.procesbtn_Click);
        // 
        // btnPreview
        // 
        this.btnPreview.BackColor = System.Drawing.Color.WhiteSmoke;
        this.btnPreview.Enabled = false;
        this.btnPreview.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.btnPreview.Location = new System.Drawing.Point(106, 513);
        this.btnPreview.Mod = 1;
        this.btnPreview.Name = "btnPreview";
        this.btnPreview.PreviewText = "Pdf pregled";
        this.btnPreview.PrintText = "Pdf pregled";
        this.btnPreview.Simplex = false;
        this.btnPreview.Size = new System.Drawing.Size(120, 30);
        this.btnPreview.TabIndex = 8;
        this.btnPreview.TabStop = false;
        this.btnPreview.Text = "Pdf pregled";
        this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
        // 
        // btnSpremi
        // 
        this.btnSpremi.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnSpremi.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.btnSpremi.Location = new System.Drawing.Point(319, 513);
        this.btnSpremi.Name = "btnSpremi";
        this.btnSpremi.Size = new System.Drawing.Size(130, 30);
        this.btnSpremi.TabIndex = 10;
        this.btnSpremi.Text = "Spremi ra\u010Dun";
        this.btnSpremi.Click += new System.EventHandler(this.btnSpremi_Click);
        // 
        // btnOdustani
        // 
        this.btnOdustani.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnOdustani.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.btnOdustani.Location = new System.Drawing.Point(548, 513);
        this.btnOdustani.Name = "btnOdustani";
        this.btnOdustani.Size = new System.Drawing.Size(130, 30);
        this.btnOdustani.TabIndex = 11;
        this.btnOdustani.TabStop = false;
        this.btnOdustani.Text = "Odustani";
        // 
        // txtKoment
        // 
        this.txtKoment.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.txtKoment.Location = new System.Drawing.Point(89, 474);
        this.txtKoment.Name = "KOMENT";
        this.txtKoment.Size = new System.Drawing.Size(687, 22);
        this.txtKoment.TabIndex = 13;
        this.txtKoment.TabStop = false;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label3.Location = new System.Drawing.Point(16, 477);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(67, 15);
        this.label3.TabIndex = 12;
        this.label3.Text = "Komentar";
        // 
        // UraEracun
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
        this.ClientSize = new System.Drawing.Size(792, 563);
        this.Controls.Add(this.txtKoment);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.procesbtn);
        this.Controls.Add(this.btnPreview);
        this.Controls.Add(this.dgvPorez);
        this.Controls.Add(this.dgvRacline);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.btnSpremi);
        this.Controls.Add(this.btnOdustani);
        this.Controls.Add(this.txtRb);
        this.Controls.Add(this.pnDob);
        this.Controls.Add(this.pnDatum);
        this.Controls.Add(this.txtKomen);
        this.Controls.Add(this.pnStorno);
        this.Controls.Add(this.lblRoknab);
        this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
        this.KeyPreview = true;
        this.Name = "UraEracun";
        this.helpProvider1.SetShowHelp(this, true);
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Ula\u017Eni ra\u010Duni XML";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UraEracun_FormClosing);
        this.pnDob.ResumeLayout(false);
        this.pnDob.PerformLayout();
        this.pnDatum.ResumeLayout(false);
        this.pnDatum.PerformLayout();
        this.pnStorno.ResumeLayout(false);
        this.pnStorno.PerformLayout();
        this.PnKonto.ResumeLayout(false);
        this.PnKonto.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvPorez)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvRacline)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }


    //----------------------Main method
    [STAThread]
    public static DialogResult Run() {
        UraEracun frm = new UraEracun();
        return frm.ShowDialog();
    }

    /// <summary>
    /// After a file is picked, focus returns to txtPath, so leaving the box raises Validated and
    /// the chosen file loads.
    /// </summary>
    private void button1_Click(object sender, System.EventArgs e) {

        string dirWeb = Udf.GetArhivaDir("Ulazni Ra\u010Duni.xml");
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.InitialDirectory = dirWeb;
        dlg.Filter = "XML Files (*.xml)|*.xml";
        if (dlg.ShowDialog() == DialogResult.OK) {
            if (dlg.FileName.Length > 0) txtPath.Text = dlg.FileName;
        }
        txtPath.Focus();
    }

    private void txtKS_Validated(object sender, EventArgs e) {
        // Skips loading when focus moved to the cancel or browse button, so that neither action
        // triggers a load or a missing-file message.
        if (btnOdustani.Focused || button1.Focused) return;
        UcitajXml();
    }

    private void UcitajXml() {

        if (!File.Exists(txtPath.Text)) {
            Javi.Poruka("Datoteka : " + txtPath.Text + " ne postoji");
            btnOdustani.Focus();
            return;
        }
        // uklanjanje starih podataka
        if (vRobno.Count > 0) tRobno.Table.Clear();

        // upis zaglavlja
        drvRobno = vRobno.AddNew();
        drvRobno.BeginEdit();
        drvRobno["RB"] = rb;
        drvRobno["DAT"] = Udf.LSN(rbFak.ToString());
        drvRobno["STORNO"] = -1;
        drvRobno["Djelatnik"] = User.Op;

        // Slot 38 of the user's account list is the default account shown in txtKs and its label.
        int i = 38;
        txtKs.Text = User.Kpl[i];
        lblKsKonto.Text = User.KplNaziv[i];

        // ucitavanje upisanog administrativnog zaglavlja
        vRacLineView = new DataView(vRacLine.Table);
        // ucitavanje poreza računa
        vPorez = new VPorez();
        vPorezView = new DataView(vPorez.Table);
        // uređivanje xml datoteke i upis u view
        ERacun e = new ERacun();
        e.ParseXmlRacun(txtPath.Text, vRacLineView, vPorezView);
        pdfPath = e.pdfPath;
        btnPreview.Enabled = true;

        //  detalj računa u gridu
        dgvRacline.DataSource = vRacLineView;
        dgvPorez.DataSource = vPorezView;
        // detalj zaglavlja za sumarni upis sa xRac class
        xr = e.xRac;

        drvRobno["SUB_DOB"] = xr.Sub;
        NazivDob.Text = xr.Naziv;
        txtOibDob.Text = xr.Oib;
        drvRobno["FAK_DOB"] = xr.Broj;
        drvRobno["IDAT"] = Convert.ToDateTime(xr.Datum);
        drvRobno["PLA_DAT"] = Convert.ToDateTime(xr.Valuta);
        drvRobno["OPIS"] = Udf.MaxLength(xr.Opis, 40);

        // Swaps the decimal point for a comma before conversion, e.g. "1250.00" becomes "1250,00";
        // the tax total below is converted the same way.
        drvRobno["KOL"] = Convert.ToDouble(xr.Iznos.Replace(".", ","));
        porez = Convert.ToDouble(xr.Porez.Replace(".", ","));

        // Copies each tax row whose STOPA starts with "Pdv" into the header column of the same
        // name, e.g. a row with STOPA "Pdv25" sets drvRobno["Pdv25"] to that row's POREZ.
        foreach (DataRowView tPorez in vPorezView) {
            string column = tPorez["STOPA"].ToString();
            if (column.Substring(0, 3) == "Pdv") {
                drvRobno[column] = tPorez["POREZ"];
            }
        }

        drvRobno["KOMENT"] = xr.Koment;
        drvRobno.EndEdit();
        txtKomen.Focus();
        txtKs.Focus();
    }

    private void btnPreview_Click(object sender, System.EventArgs e) {

        // Accepts only a non-empty path whose extension is .pdf in any letter case, e.g. "r1.PDF".
        if (string.IsNullOrEmpty(pdfPath) || !string.Equals(Path.GetExtension(pdfPath), ".pdf", StringComparison.OrdinalIgnoreCase)) {
            Javi.Poruka("Datoteka : " + pdfPath + " nije pdf");
            return;
        }
        p = new Process();
        p.StartInfo = new ProcessStartInfo(pdfPath);
        p.Start();
        // Close releases the Process object's resources; it does not end the program that was
        // started.
        p.Close();
        // Moves focus to the next action button, which depends on whether the process button is in
        // use.
        if (Mod == 1) {
            procesbtn.Focus();
        }
        else {
            btnSpremi.Focus();
        }

    }

    private void txtKs_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.F2) {
            txtKs.Text = KontoTrazi.Run(tKonto);
        }
    }

    private void txtKs_Leave(object sender, EventArgs e) {
        if (btnOdustani.Focused) return;
        // Filters the account table on the typed account. If nothing matches, the lookup dialog
        // supplies an account, and the filter is run again so the label can show its name.
        vKonto.RowFilter = "Konto = '" + txtKs.Text + "'";
        if (vKonto.Count == 0) {
            lblKsKonto.Text = "Ne postoji konto !";
            txtKs.Text = KontoTrazi.Run(tKonto);
            vKonto.RowFilter = "Konto = '" + txtKs.Text + "'";
            txtKs.Focus();
        }
        if (vKonto.Count > 0) lblKsKonto.Text = vKonto[0]["NAZIV"].ToString();
        // Selects the first ten characters so the next keystroke replaces the account.
        txtKs.SelectionStart = 0;
        txtKs.SelectionLength = 10;
    }

    private void txtKpl_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.F2) {
            txtKpl.Text = KontoTrazi.Run(tKonto);
        }
    }

    /// <summary>
    /// Unlike txtKs_Leave, this runs even when focus moves to the cancel button.
    /// </summary>
    private void txtKpl_Leave(object sender, EventArgs e) {
        vKonto.RowFilter = "Konto = '" + txtKpl.Text + "'";
        if (vKonto.Count == 0) {
            lblKsKonto.Text = "Ne postoji konto !";
            txtKpl.Text = KontoTrazi.Run(tKonto);
            vKonto.RowFilter = "Konto = '" + txtKpl.Text + "'";
            txtKpl.Focus();
        }
        // An account without "-" is extended with the supplier sub-code, e.g. "2" with sub "123"
        // becomes "2-123". If that account does not yet exist, it is added with the label text
        // plus "-123", cut to 40 characters, and written to the database at once.
        if (txtKpl.Text.IndexOf("-") < 0) {
            txtKpl.Text = txtKpl.Text.Trim() + "-" + txtSubDob.Text;
            lblKsKonto.Text = lblKsKonto.Text.Trim() + "-" + (xr != null ? xr.Sub : txtSubDob.Text);
            vKonto.RowFilter = "Konto = '" + txtKpl.Text + "'";
            if (vKonto.Count == 0) {
                DataRowView nRow = vKonto.AddNew();
                nRow.BeginEdit();
                nRow["KONTO"] = txtKpl.Text;
                nRow["NAZIV"] = Udf.MaxLength(lblKsKonto.Text, 40);
                nRow.EndEdit();
                tKonto.Da.Update(tKonto.Table);
            }
        }
        if (vKonto.Count > 0) lblKsKonto.Text = vKonto[0]["NAZIV"].ToString();
        txtKpl.SelectionStart = 0;
        txtKpl.SelectionLength = 10;
    }

    private void btnSpremi_Click(object sender, System.EventArgs e) {
        // numIznos is bound to the header KOL, so a zero amount means no invoice was loaded and
        // nothing is written.
        if (numIznos.Value == 0) {
            Javi.Poruka("Fale podaci za spremanje");
            txtPath.Focus();
            return;
        }
        // The header is written first, then the ledger rows, then the payment order; all of them
        // read values still held by drvRobno and the controls.
        drvRobno.EndEdit();
        tRobno.Da.Update(tRobno.Table);
        // otvaranje knjizna knjige
        SaveTor();
        // Upis u virmane
        Javi.Poruka("Upisan dobavlja\u010D : " + txtRb.Text.TrimStart());
        SaveVirman();
        // ciscenje/update svega nakon upisa u sql

        tRobno.Table.Clear();
        vRacLine.Table.Clear();


        // Renames the file so that a later listing of "*.xml" no longer includes it, e.g. "r1.xml"
        // becomes "r1.bak".
        string fileNameCopy = txtPath.Text.Replace(".xml", ".bak");
        File.Move(txtPath.Text, fileNameCopy);

        // With more files left, the next path goes into txtPath and focus returns there, so
        // validation loads it with the next sequence number; after the last file the form closes.
        if (fileIndex < allFiles.Length) {
            txtPath.Text = allFiles[fileIndex++];
            rbFak++;
            txtPath.Focus();
            return;
        }
        this.Close();
    }

    /// <summary>
    /// Builds one ledger row for the full amount on txtKs, with txtKpl as the counter account. When
    /// User.PdvObracun is below 2 and porez is non-zero, it adds a second row for the tax on
    /// account slot 35, whose counter account is the first row's account. Both rows are sent in a
    /// single Update.
    /// </summary>
    private void SaveTor() {

        TGk tTor = new TGk();
        DataView vTor = new DataView(tTor.Table);
        string brDok = txtKpl.Text;
        DataRowView nTor = vTor.AddNew();
        nTor.BeginEdit();
        nTor["KNJIGA"] = "Ula";
        nTor["DAT"] = txtRb.Text;
        nTor["IDAT"] = dptIdatum.Value;
        nTor["OPIS"] = drvRobno["OPIS"];
        nTor["KONTO"] = txtKs.Text;
        nTor["KOL"] = numIznos.Value;
        nTor["KONTO_S"] = brDok;
        nTor["PARTNER"] = txtSubDob.Text;
        nTor["Djelatnik"] = User.Op;
        nTor.EndEdit();
        // duguje - kolektor ili plu ovisno porezni sistem
        if (User.PdvObracun < 2 && porez != 0) {
            // isti RB ali porez
            string brDokPorez = nTor["KONTO"].ToString();
            nTor = vTor.AddNew();
            nTor.BeginEdit();
            nTor["KNJIGA"] = "Ula";
            nTor["DAT"] = txtRb.Text;
            nTor["IDAT"] = dptIdatum.Value;
            nTor["OPIS"] = "Porez " + txtRb.Text.TrimStart();
            nTor["KONTO"] = User.Kpl[35];
            nTor["KONTO_S"] = brDokPorez;
            nTor["KOL"] = porez;
            nTor["PARTNER"] = txtSubDob.Text;
            nTor["Djelatnik"] = User.Op;
            nTor.EndEdit();
        }
        tTor.Da.Update(tTor.Table);
    }

    private void SaveVirman() {
        TVir tVir = new TVir();
        DataView vVir = new DataView(tVir.Table);
        DataRowView dvVir = vVir.AddNew();
        dvVir.BeginEdit();

        dvVir["OPIS"] = "Na" + txtRbFak.Text.TrimStart();
        dvVir["PLA_DAT"] = drvRobno["PLA_DAT"];
        dvVir["KOL"] = numIznos.Value;
        dvVir["IBAN_KUPCA"] = xr.Iban;

        // The reference is txtKpl joined to the trimmed txtRb, e.g. "2-123" and " 45" give
        // "2-123-45" with model HR99. When User.Model05 is 1, the model becomes HR05 and the
        // reference is reshaped by Udf.Model05.
        string pnbMod = "HR99";
        string pnbPrim = txtKpl.Text + "-" + txtRb.Text.TrimStart();
        if (User.Model05 == 1) {
            pnbMod = "HR05";
            pnbPrim = Udf.Model05(pnbPrim);
        }
        dvVir["MOD"] = pnbMod;
        dvVir["PNB"] = pnbPrim;
        dvVir["NAZIV"] = Udf.MaxLength(xr.Naziv, 30);
        dvVir["MJESTO"] = xr.Grad;
        // The purpose text "Virman" is stored as an empty purpose.
        if (xr.Namjena == "Virman") xr.Namjena = "";
        dvVir["NAMJENA"] = xr.Namjena;
        dvVir["MOD_PREDL"] = xr.Mod;
        dvVir["PREDL"] = xr.Pob;
        dvVir.EndEdit();
        // When printing of payment orders is switched on, the table goes to Hub3.Run and this
        // method returns before its own Update and Clear.
        if (User.IspisVirmana > 0) {
            Hub3.Run(tVir, vVir, 0);
            return;
        }
        tVir.Da.Update(tVir.Table);
        tVir.Table.Clear();

    }

    private void procesbtn_Click(object sender, EventArgs e) {
    }

    private void UraEracun_FormClosing(object sender, FormClosingEventArgs e) {
    }
}
//----------------------Konec razreda UraEracun

}; //Namespace Altetro
