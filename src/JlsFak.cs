/*
 * Windows Forms dialog that builds an outgoing invoice for one customer from that customer's rows
 * in the Prostor table. The chosen invoice type (Vrsta) picks the due-day offset, the text
 * prefixes and the account codes, and it reloads the customer list. Leaving the header panel
 * creates one invoice line per matching Prostor row, and Obracun then totals them into the shared
 * header row drv. Stampat_Click prints and fills the report fields through xRac. Knjizit_Click
 * saves the header, writes a ledger row, may send the invoice, and starts the next number.
 */
using System;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.Drawing;
using System.Data ;
using System.Text ;
using Altetro;
namespace Altetro {
 public class JlsFak : System.Windows.Forms.Form {
  private System.ComponentModel.IContainer components ;
  private System.Windows.Forms.Panel Gl;
  protected System.Windows.Forms.Panel IdRacuna;
  private System.Windows.Forms.Label Label3 ;
  private System.Windows.Forms.Label Label4 ;
  private System.Windows.Forms.Label Label5 ;
  public DateEdit DATUM;
  public DateEdit VALUTA;
  public BrojEdit Broj;
  private System.Windows.Forms.Panel pnRaDod;
  private System.Windows.Forms.Label label13;
  public System.Windows.Forms.TextBox Naziv ;
  public System.Windows.Forms.TextBox Ulica;
  public System.Windows.Forms.TextBox Posta ;
  public System.Windows.Forms.TextBox OIB;
  protected System.Windows.Forms.Panel PnIznos ;
  private System.Windows.Forms.Label label2;
  public NumEdit IZNOS;
  private System.Windows.Forms.Panel panel3 ;
  public  SaveBtn Knjizit;
  protected ExitBtn Odustat;
  public System.Windows.Forms.TextBox Pob;
  private MyToolTip toolTip1;
  protected System.Windows.Forms.HelpProvider Help;
  public System.Windows.Forms.TextBox Koment ;
  private System.Windows.Forms.Label label1;
  public myGridView Grid ;
  protected PrintBtn Stampat;
  private System.Windows.Forms.Panel panel2 ;
  public System.Windows.Forms.TextBox KUP;
  protected System.Windows.Forms.Label KupBr;
  protected System.Windows.Forms.Label NazivFak ;
  private System.Windows.Forms.Label label16 ;
  private System.Windows.Forms.Label label17 ;
  public System.Windows.Forms.TextBox OPIS ;
  protected System.Windows.Forms.ComboBox Vrsta ;
  public System.Windows.Forms.TextBox Mod;
  public System.Windows.Forms.TextBox Grad ;
  public TKfa tKfa;
  public System.Data.DataView Kfa ;
  /// <summary>
  /// The single header row for the invoice being edited, created by KfaInit; Obracun,
  /// IzradaFakture, UpisUGk and printing all read or write it.
  /// </summary>
  public System.Data.DataRowView drv ;
  private TKupci tKupci;
  public System.Data.DataView Kupci ;
  private TProstor tProstor;
  public System.Data.DataView Prostor ;
  public XRac xRac;
  private VRacline vRacline ;
  public System.Data.DataView Racline ;
  protected System.Data.DataRowView row;
  private BindingManagerBase bmRacline;
  private VPorez vPorez;
  public System.Data.DataView Porez ;
  /// <summary>
  /// Index of the selected invoice type; it also filters customers (Vrsta_Kupca) and Prostor rows
  /// (Vrsta).
  /// </summary>
  public int Vr ;
  public System.DateTime mDatum;
  /// <summary>
  /// Days added to the document date to get the due date (VALUTA).
  /// </summary>
  public int Dvo ;
  /// <summary>
  /// Month/year text placed after SObvez in OPIS; DATUM_Leave resets it from the date text.
  /// </summary>
  public string Mjesec ;
  public double Tecaj ;
  private string Pot ;
  private string SObvez ;
  private string GObvez ;
  private string GObvezPdv ;
  public bool ImaVirman;
  /// <summary>
  /// When set, load skips numbering and type setup, and customer and number leave handlers do
  /// nothing.
  /// </summary>
  public bool AutoFak ;
  private int pdvOdbitak;
  /// <summary>
  /// Lines created with PdvOdbitak 2; cleared on every IzradaFakture run.
  /// </summary>
  private System.Collections.Generic.List<System.Data.DataRow> pdvRedovi = new System.Collections.Generic.List<System.Data.DataRow>();
  /// <summary>
  /// False until Stampat_Click has rewritten Cijena for pdvRedovi lines, which stops Obracun from
  /// scaling them a second time.
  /// </summary>
  private bool cijenaSkalirana;
  public JlsFak() {
    // Subtracting the current day-of-month gives the last day of the previous month; for example,
    // on the 15th it goes back 15 days.
    mDatum = System.DateTime.Now.AddDays(-System.DateTime.Now.Day);
    Mjesec = "" ;
    ImaVirman = true ;
    Mjesec = System.DateTime.Now.ToString("dMyyyy").Substring(3) ;
    // Kfa
    tKfa = new TKfa();
    Kfa = new System.Data.DataView(tKfa.Table);
    Kfa.Sort = "Broj";
    this.tKupci = new TKupci();
    this.Kupci = new System.Data.DataView(this.tKupci.Table);
    // Prostor
    this.tProstor = new TProstor();
    this.tProstor.Da.Fill(this.tProstor.Table);
    this.Prostor = new System.Data.DataView(this.tProstor.Table);
    // xRac
    this.xRac = new XRac();
    // Racline
    this.vRacline = new VRacline();
    Racline = new System.Data.DataView(vRacline.Table);
    // The position handler is attached before the grid is bound, so moving onto a new grid row
    // fills its defaults.
    bmRacline = this.BindingContext[Racline];
    bmRacline.PositionChanged += new System.EventHandler(bmRacline_PositionChanged);
    InitializeComponent();
    this.Text = "Izlazni račun - " + User.Naziv + " (F6=Ispis)" ;
    Help.HelpNamespace = User.WebHelp + "JlsFak.htm";
    Knjizit.Enabled = User.Valid ;
    Grid.DataSource = Racline ;
    Grid.ColArray = new string[] {
      "Naziv",
      "Mj.",
      "Dodatno",
      "Kolièina",
      "Cijena",
      "Iznos",
      "%"
    } ;
    Grid.ReadOnly = false ;
    Grid.ExitTo = OPIS;
    Grid.Columns[1].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True ;
    Grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells ;
    string[] itemArray = ( string[] )Kfa.Table.Columns["Vrsta"].ExtendedProperties["ArrayList"];
    this.Vrsta.Items.AddRange((object[])itemArray);
    // Items are removed from the highest index down, so each removal leaves the lower indexes in
    // place; this keeps items 0 to 5, which match the cases in VrstaFakture, and needs at least
    // ten items in the list.
    this.Vrsta.Items.RemoveAt(9);
    this.Vrsta.Items.RemoveAt(8);
    this.Vrsta.Items.RemoveAt(7);
    this.Vrsta.Items.RemoveAt(6);
    this.Vrsta.SelectedIndex = 0 ;
    // Runs after KfaInit (through the SelectedIndex change above) has created the current Kfa row,
    // so the Kfa bindings have a row to show.
    PovezivanjePodataka();
  }
  private void PovezivanjePodataka()
  {
   // Header fields bind to the current Kfa row; the customer fields bind to xRac, which LoockupKup
   // and IzradaFakture fill.
   Data.Bind(ref KUP, Kfa, "Sifra");
   Naziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Naziv"));
   Ulica.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Ulica"));
   Posta.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Posta"));
   this.Grad.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Grad"));
   OIB.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Oib"));
   DATUM.DataBindings.Add(new System.Windows.Forms.Binding("Value", Kfa, "DATUM"));
   VALUTA.DataBindings.Add(new System.Windows.Forms.Binding("Value", Kfa, "VALUTA"));
   Mod.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Mod"));
   Pob.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Pob"));
   IZNOS.DataBindings.Add(new System.Windows.Forms.Binding("Value", Kfa, "IZNOS"));
   Data.Bind(ref OPIS, Kfa, "OPIS");
   Koment.DataBindings.Add(new System.Windows.Forms.Binding("Text", xRac, "Koment"));
  }

  protected override void Dispose(bool disposing) {
   if(disposing && components != null) components.Dispose();
   base.Dispose(disposing);
  }
  private void InitializeComponent() {
  	this.components = new System.ComponentModel.Container();
  	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
  	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
  	this.Gl = new System.Windows.Forms.Panel();
  	this.IdRacuna = new System.Windows.Forms.Panel();
  	this.Mod = new System.Windows.Forms.TextBox();
  	this.label16 = new System.Windows.Forms.Label();
  	this.Pob = new System.Windows.Forms.TextBox();
  	this.Label3 = new System.Windows.Forms.Label();
  	this.Label4 = new System.Windows.Forms.Label();
  	this.Label5 = new System.Windows.Forms.Label();
  	this.DATUM = new Altetro.DateEdit();
  	this.VALUTA = new Altetro.DateEdit();
  	this.Broj = new Altetro.BrojEdit();
  	this.pnRaDod = new System.Windows.Forms.Panel();
  	this.label13 = new System.Windows.Forms.Label();
  	this.Naziv = new System.Windows.Forms.TextBox();
  	this.Ulica = new System.Windows.Forms.TextBox();
  	this.Posta = new System.Windows.Forms.TextBox();
  	this.OIB = new System.Windows.Forms.TextBox();
  	this.PnIznos = new System.Windows.Forms.Panel();
  	this.label17 = new System.Windows.Forms.Label();
  	this.Koment = new System.Windows.Forms.TextBox();
  	this.label1 = new System.Windows.Forms.Label();
  	this.label2 = new System.Windows.Forms.Label();
  	this.IZNOS = new Altetro.NumEdit();
  	this.panel3 = new System.Windows.Forms.Panel();
  	this.OPIS = new System.Windows.Forms.TextBox();
  	this.Help = new System.Windows.Forms.HelpProvider();
  	this.NazivFak = new System.Windows.Forms.Label();
  	this.panel2 = new System.Windows.Forms.Panel();
  	this.Vrsta = new System.Windows.Forms.ComboBox();
  	this.KUP = new System.Windows.Forms.TextBox();
  	this.KupBr = new System.Windows.Forms.Label();
  	this.Grid = new Altetro.myGridView();
  	this.toolTip1 = new Altetro.MyToolTip(this.components);
  	this.Stampat = new Altetro.PrintBtn();
  	this.Knjizit = new Altetro.SaveBtn();
  	this.Odustat = new Altetro.ExitBtn();
  	this.Grad = new System.Windows.Forms.TextBox();
  	this.Gl.SuspendLayout();
  	this.IdRacuna.SuspendLayout();
  	this.pnRaDod.SuspendLayout();
  	this.PnIznos.SuspendLayout();
  	this.panel2.SuspendLayout();
  	((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
  	this.SuspendLayout();
  	// 
  	// Gl
  	// 
  	this.Gl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  	this.Gl.Controls.Add(this.IdRacuna);
  	this.Gl.Controls.Add(this.pnRaDod);
  	this.Gl.Location = new System.Drawing.Point(0, 0);
  	this.Gl.Name = "Gl";
  	this.Gl.Size = new System.Drawing.Size(792, 210);
  	this.Gl.TabIndex = 0;
  	this.Gl.Text = "";
  	this.Gl.Validated += new System.EventHandler(this.Gl_Change);
  	// 
  	// IdRacuna
  	// 
  	this.IdRacuna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  	this.IdRacuna.Controls.Add(this.Mod);
  	this.IdRacuna.Controls.Add(this.label16);
  	this.IdRacuna.Controls.Add(this.Pob);
  	this.IdRacuna.Controls.Add(this.Label3);
  	this.IdRacuna.Controls.Add(this.Label4);
  	this.IdRacuna.Controls.Add(this.Label5);
  	this.IdRacuna.Controls.Add(this.DATUM);
  	this.IdRacuna.Controls.Add(this.VALUTA);
  	this.IdRacuna.Controls.Add(this.Broj);
  	this.IdRacuna.Location = new System.Drawing.Point(395, 38);
  	this.IdRacuna.Name = "IdRacuna";
  	this.IdRacuna.Size = new System.Drawing.Size(393, 172);
  	this.IdRacuna.TabIndex = 1;
  	// 
  	// Mod
  	// 
  	this.Mod.Location = new System.Drawing.Point(118, 130);
  	this.Mod.Name = "Mod";
  	this.Mod.Size = new System.Drawing.Size(42, 26);
  	this.Mod.TabIndex = 7;
  	this.Mod.TabStop = false;
  	this.Mod.Text = "00";
  	this.Mod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	// 
  	// label16
  	// 
  	this.label16.Location = new System.Drawing.Point(19, 134);
  	this.label16.Name = "label16";
  	this.label16.Size = new System.Drawing.Size(94, 19);
  	this.label16.TabIndex = 6;
  	this.label16.Text = "Poziv na broj:";
  	this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
  	// 
  	// Pob
  	// 
  	this.Pob.Location = new System.Drawing.Point(164, 130);
  	this.Pob.Name = "Pob";
  	this.Pob.Size = new System.Drawing.Size(194, 26);
  	this.Pob.TabIndex = 5;
  	this.Pob.TabStop = false;
  	this.Pob.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	// 
  	// Label3
  	// 
  	this.Label3.Location = new System.Drawing.Point(110, 21);
  	this.Label3.Name = "Label3";
  	this.Label3.Size = new System.Drawing.Size(115, 24);
  	this.Label3.TabIndex = 0;
  	this.Label3.Text = "Broj računa";
  	// 
  	// Label4
  	// 
  	this.Label4.Location = new System.Drawing.Point(80, 68);
  	this.Label4.Name = "Label4";
  	this.Label4.Size = new System.Drawing.Size(133, 19);
  	this.Label4.TabIndex = 1;
  	this.Label4.Text = "Datum dokumenta";
  	// 
  	// Label5
  	// 
  	this.Label5.Location = new System.Drawing.Point(80, 98);
  	this.Label5.Name = "Label5";
  	this.Label5.Size = new System.Drawing.Size(133, 19);
  	this.Label5.TabIndex = 2;
  	this.Label5.Text = "Datum dospieæa";
  	// 
  	// DATUM
  	// 
  	this.DATUM.Day = 1;
  	this.DATUM.Flags = ((byte)(0));
  	this.DATUM.Location = new System.Drawing.Point(219, 64);
  	this.DATUM.MaxLength = 18;
  	this.DATUM.Month = 1;
  	this.DATUM.Name = "DATUM";
  	this.DATUM.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
  	this.DATUM.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
  	this.DATUM.Size = new System.Drawing.Size(99, 26);
  	this.DATUM.TabIndex = 2;
  	this.DATUM.Text = "1/1/2007";
  	this.DATUM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	this.DATUM.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
  	this.DATUM.Year = 2007;
  	this.DATUM.Leave += new System.EventHandler(this.DATUM_Leave);
  	// 
  	// VALUTA
  	// 
  	this.VALUTA.Day = 8;
  	this.VALUTA.Flags = 65536;
  	this.VALUTA.Location = new System.Drawing.Point(219, 94);
  	this.VALUTA.MaxLength = 10;
  	this.VALUTA.Month = 6;
  	this.VALUTA.Name = "VALUTA";
  	this.VALUTA.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
  	this.VALUTA.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
  	this.VALUTA.Size = new System.Drawing.Size(100, 26);
  	this.VALUTA.TabIndex = 3;
  	this.VALUTA.Text = "8/6/2006";
  	this.VALUTA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	this.VALUTA.Value = new System.DateTime(2006, 6, 8, 0, 0, 0, 0);
  	this.VALUTA.Year = 2006;
  	// 
  	// Broj
  	// 
  	this.Broj.Location = new System.Drawing.Point(231, 20);
  	this.Broj.MaxLength = 5;
  	this.Broj.Name = "Broj";
  	this.Broj.Size = new System.Drawing.Size(65, 26);
  	this.Broj.TabIndex = 1;
  	this.Broj.TabStop = false;
  	this.Broj.Text = "";
  	this.Broj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	this.Broj.Leave += new System.EventHandler(this.Broj_Leave);
  	// 
  	// pnRaDod
  	// 
  	this.pnRaDod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  	this.pnRaDod.Controls.Add(this.Grad);
  	this.pnRaDod.Controls.Add(this.label13);
  	this.pnRaDod.Controls.Add(this.Naziv);
  	this.pnRaDod.Controls.Add(this.Ulica);
  	this.pnRaDod.Controls.Add(this.Posta);
  	this.pnRaDod.Controls.Add(this.OIB);
  	this.pnRaDod.Location = new System.Drawing.Point(0, 38);
  	this.pnRaDod.Name = "pnRaDod";
  	this.pnRaDod.Size = new System.Drawing.Size(393, 172);
  	this.pnRaDod.TabIndex = 0;
  	// 
  	// label13
  	// 
  	this.label13.Location = new System.Drawing.Point(86, 126);
  	this.label13.Name = "label13";
  	this.label13.Size = new System.Drawing.Size(104, 19);
  	this.label13.TabIndex = 1;
  	this.label13.Text = "Porezni broj:";
  	this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
  	// 
  	// Naziv
  	// 
  	this.Naziv.BackColor = System.Drawing.SystemColors.HighlightText;
  	this.Naziv.Location = new System.Drawing.Point(35, 17);
  	this.Naziv.Name = "Naziv";
  	this.Naziv.ReadOnly = true;
  	this.Naziv.Size = new System.Drawing.Size(320, 26);
  	this.Naziv.TabIndex = 1;
  	this.Naziv.TabStop = false;
  	// 
  	// Ulica
  	// 
  	this.Ulica.BackColor = System.Drawing.SystemColors.HighlightText;
  	this.Ulica.Location = new System.Drawing.Point(35, 53);
  	this.Ulica.Name = "Ulica";
  	this.Ulica.ReadOnly = true;
  	this.Ulica.Size = new System.Drawing.Size(320, 26);
  	this.Ulica.TabIndex = 2;
  	this.Ulica.TabStop = false;
  	// 
  	// Posta
  	// 
  	this.Posta.BackColor = System.Drawing.SystemColors.HighlightText;
  	this.Posta.Location = new System.Drawing.Point(35, 88);
  	this.Posta.Name = "Posta";
  	this.Posta.ReadOnly = true;
  	this.Posta.Size = new System.Drawing.Size(90, 26);
  	this.Posta.TabIndex = 3;
  	this.Posta.TabStop = false;
  	this.Posta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	// 
  	// OIB
  	// 
  	this.OIB.BackColor = System.Drawing.SystemColors.HighlightText;
  	this.OIB.Location = new System.Drawing.Point(197, 123);
  	this.OIB.MaxLength = 13;
  	this.OIB.Name = "OIB";
  	this.OIB.ReadOnly = true;
  	this.OIB.Size = new System.Drawing.Size(158, 26);
  	this.OIB.TabIndex = 5;
  	this.OIB.TabStop = false;
  	this.OIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	// 
  	// PnIznos
  	// 
  	this.PnIznos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
  	this.PnIznos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  	this.PnIznos.Controls.Add(this.label17);
  	this.PnIznos.Controls.Add(this.Koment);
  	this.PnIznos.Controls.Add(this.label1);
  	this.PnIznos.Controls.Add(this.label2);
  	this.PnIznos.Controls.Add(this.IZNOS);
  	this.PnIznos.Controls.Add(this.panel3);
  	this.PnIznos.Controls.Add(this.OPIS);
  	this.PnIznos.Location = new System.Drawing.Point(0, 331);
  	this.PnIznos.Name = "PnIznos";
  	this.PnIznos.Size = new System.Drawing.Size(792, 147);
  	this.PnIznos.TabIndex = 4;
  	// 
  	// label17
  	// 
  	this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.label17.Location = new System.Drawing.Point(10, 104);
  	this.label17.Name = "label17";
  	this.label17.Size = new System.Drawing.Size(117, 15);
  	this.label17.TabIndex = 20;
  	this.label17.Text = "Predmet ponude";
  	// 
  	// Koment
  	// 
  	this.Koment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.Koment.Location = new System.Drawing.Point(83, 61);
  	this.Koment.Name = "Koment";
  	this.Koment.Size = new System.Drawing.Size(687, 22);
  	this.Koment.TabIndex = 4;
  	this.Koment.TabStop = false;
  	// 
  	// label1
  	// 
  	this.label1.AutoSize = true;
  	this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.label1.Location = new System.Drawing.Point(10, 65);
  	this.label1.Name = "label1";
  	this.label1.Size = new System.Drawing.Size(67, 15);
  	this.label1.TabIndex = 3;
  	this.label1.Text = "Komentar:";
  	// 
  	// label2
  	// 
  	this.label2.Location = new System.Drawing.Point(440, 23);
  	this.label2.Name = "label2";
  	this.label2.Size = new System.Drawing.Size(194, 19);
  	this.label2.TabIndex = 1;
  	this.label2.Text = "Ukupni iznos  (kn)";
  	// 
  	// IZNOS
  	// 
  	this.IZNOS.DisplayMask = "### ### ### ##0.00";
  	this.IZNOS.Location = new System.Drawing.Point(640, 19);
  	this.IZNOS.MaxLength = 15;
  	this.IZNOS.Name = "IZNOS";
  	this.IZNOS.Size = new System.Drawing.Size(130, 26);
  	this.IZNOS.TabIndex = 2;
  	this.IZNOS.TabStop = false;
  	this.IZNOS.Text = "0,00";
  	this.IZNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
  	this.IZNOS.Value = 0;
  	// 
  	// panel3
  	// 
  	this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  	this.panel3.Location = new System.Drawing.Point(620, -72);
  	this.panel3.Name = "panel3";
  	this.panel3.Size = new System.Drawing.Size(2, 371);
  	this.panel3.TabIndex = 19;
  	this.panel3.Text = "panel3";
  	// 
  	// OPIS
  	// 
  	this.OPIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
  	this.OPIS.Location = new System.Drawing.Point(133, 99);
  	this.OPIS.Name = "OPIS";
  	this.OPIS.Size = new System.Drawing.Size(319, 26);
  	this.OPIS.TabIndex = 3;
  	// 
  	// NazivFak
  	// 
  	this.NazivFak.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
  	this.NazivFak.Location = new System.Drawing.Point(74, 7);
  	this.NazivFak.Name = "NazivFak";
  	this.Help.SetShowHelp(this.NazivFak, false);
  	this.NazivFak.Size = new System.Drawing.Size(331, 23);
  	this.NazivFak.TabIndex = 6;
  	this.NazivFak.Text = "Izlazni raèun";
  	this.NazivFak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
  	// 
  	// panel2
  	// 
  	this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
  	this.panel2.Controls.Add(this.Vrsta);
  	this.panel2.Controls.Add(this.KUP);
  	this.panel2.Controls.Add(this.KupBr);
  	this.panel2.Controls.Add(this.NazivFak);
  	this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.panel2.Location = new System.Drawing.Point(1, 1);
  	this.panel2.Name = "panel2";
  	this.panel2.Size = new System.Drawing.Size(791, 38);
  	this.panel2.TabIndex = 0;
  	// 
  	// Vrsta
  	// 
  	this.Vrsta.Location = new System.Drawing.Point(233, 3);
  	this.Vrsta.Name = "Vrsta";
  	this.Vrsta.Size = new System.Drawing.Size(216, 30);
  	this.Vrsta.TabIndex = 19;
  	this.Vrsta.TabStop = false;
  	this.Vrsta.SelectedIndexChanged += new System.EventHandler(this.Vrsta_SelectedIndexChanged);
  	// 
  	// KUP
  	// 
  	this.KUP.Location = new System.Drawing.Point(599, 3);
  	this.KUP.MaxLength = 5;
  	this.KUP.Name = "Sifra";
  	this.KUP.Size = new System.Drawing.Size(54, 29);
  	this.KUP.TabIndex = 18;
  	this.KUP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  	this.KUP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KUP_KeyDown);
  	this.KUP.Leave += new System.EventHandler(this.Kup_Leave);
  	// 
  	// KupBr
  	// 
  	this.KupBr.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
  	this.KupBr.Location = new System.Drawing.Point(488, 7);
  	this.KupBr.Name = "KupBr";
  	this.KupBr.Size = new System.Drawing.Size(108, 23);
  	this.KupBr.TabIndex = 7;
  	this.KupBr.Text = "Kupac broj";
  	this.KupBr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
  	// 
  	// Grid
  	// 
  	this.Grid.AdjustWidth = 0;
  	this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
  	            | System.Windows.Forms.AnchorStyles.Left)));
  	this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
  	this.Grid.ColArray = null;
  	dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
  	dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
  	dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
  	dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
  	dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
  	dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
  	this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
  	this.Grid.ColumnHeadersHeight = 24;
  	this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
  	dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
  	dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
  	dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
  	dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
  	dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
  	dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
  	this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
  	this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
  	this.Grid.EnableHeadersVisualStyles = false;
  	this.Grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.Grid.Location = new System.Drawing.Point(0, 211);
  	this.Grid.Name = "Grid";
  	this.Grid.ReadOnly = true;
  	this.Grid.RowHeadersVisible = false;
  	this.Grid.RowHeadersWidth = 25;
  	this.Grid.RowTemplate.Height = 24;
  	this.Grid.Size = new System.Drawing.Size(792, 120);
  	this.Grid.TabIndex = 1;
  	this.Grid.Leave += new System.EventHandler(this.Grid_Leave);
  	// 
  	// toolTip1
  	// 
  	this.toolTip1.AutomaticDelay = 6000;
  	this.toolTip1.AutoPopDelay = 60000;
  	this.toolTip1.InitialDelay = 10;
  	this.toolTip1.IsBalloon = true;
  	this.toolTip1.ReshowDelay = 10;
  	// 
  	// Stampat
  	// 
  	this.Stampat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
  	this.Stampat.BackColor = System.Drawing.SystemColors.Control;
  	this.Stampat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.Stampat.Location = new System.Drawing.Point(106, 500);
  	this.Stampat.Mod = 0;
  	this.Stampat.Name = "Stampat";
  	this.Stampat.PreviewText = "Pregled       F5";
  	this.Stampat.PrintText = "Ispis            F6";
  	this.Stampat.Simplex = false;
  	this.Stampat.Size = new System.Drawing.Size(120, 30);
  	this.Stampat.TabIndex = 5;
  	this.Stampat.Text = "Ispis            F6";
  	this.Stampat.Click += new System.EventHandler(this.Stampat_Click);
  	// 
  	// Knjizit
  	// 
  	this.Knjizit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
  	this.Knjizit.Enabled = false;
  	this.Knjizit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.Knjizit.Location = new System.Drawing.Point(325, 502);
  	this.Knjizit.Name = "Knjizit";
  	this.Knjizit.Size = new System.Drawing.Size(120, 30);
  	this.Knjizit.TabIndex = 6;
  	this.Knjizit.Text = "Knjiži          F8";
  	this.Knjizit.Click += new System.EventHandler(this.Knjizit_Click);
  	// 
  	// Odustat
  	// 
  	this.Odustat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
  	this.Odustat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
  	this.Odustat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.Odustat.Location = new System.Drawing.Point(550, 502);
  	this.Odustat.Name = "Odustat";
  	this.Odustat.Size = new System.Drawing.Size(120, 30);
  	this.Odustat.TabIndex = 7;
  	this.Odustat.Text = "Odustat      Esc";
  	// 
  	// Grad
  	// 
  	this.Grad.BackColor = System.Drawing.SystemColors.HighlightText;
  	this.Grad.Location = new System.Drawing.Point(141, 88);
  	this.Grad.Name = "Grad";
  	this.Grad.ReadOnly = true;
  	this.Grad.Size = new System.Drawing.Size(214, 26);
  	this.Grad.TabIndex = 6;
  	this.Grad.TabStop = false;
  	// 
  	// JlsFak
  	// 
  	this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
  	this.ClientSize = new System.Drawing.Size(792, 549);
  	this.Controls.Add(this.panel2);
  	this.Controls.Add(this.Stampat);
  	this.Controls.Add(this.Gl);
  	this.Controls.Add(this.Knjizit);
  	this.Controls.Add(this.Odustat);
  	this.Controls.Add(this.PnIznos);
  	this.Controls.Add(this.Grid);
  	this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
  	this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
  	this.Name = "JlsFak";
  	this.Help.SetShowHelp(this, true);
  	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
  	this.Text = "Izlazni raèun";
  	this.Load += new System.EventHandler(this.KomFak_Load);
  	this.Gl.ResumeLayout(false);
  	this.IdRacuna.ResumeLayout(false);
  	this.IdRacuna.PerformLayout();
  	this.pnRaDod.ResumeLayout(false);
  	this.pnRaDod.PerformLayout();
  	this.PnIznos.ResumeLayout(false);
  	this.PnIznos.PerformLayout();
  	this.panel2.ResumeLayout(false);
  	this.panel2.PerformLayout();
  	((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
  	this.ResumeLayout(false);
  }

  [STAThread]
  public static System.Windows.Forms.DialogResult Run() {
   // Shows the form modally and returns how it was closed; Odustat returns Cancel.
   JlsFak frm=new JlsFak();
   return frm.ShowDialog() ;
  }
  protected virtual void KomFak_Load(object sender, System.EventArgs e)
  {
    if (this.AutoFak)
    {
      this.Stampat.Focus();
      return;
    }
    // Type 0 is already selected in the constructor, so setting it again raises no
    // SelectedIndexChanged; the handler is therefore called directly so the new number goes into a
    // fresh header row.
    this.Broj.Value = Data.Rb("KomFak", "");
    this.Vrsta.SelectedIndex = 0;
    this.Vrsta_SelectedIndexChanged((object) this, e);
        
  }
  

  protected void Vrsta_SelectedIndexChanged(object sender, System.EventArgs e) {
   Vr=Vrsta.SelectedIndex ;
   // The due-day offset comes from the global DAN_VALUTA setting, default 1; type 1 uses
   // DAN_OD_RAD, default 8.
   Dvo = System.Convert.ToInt16(MGlobal.GetValue("DAN_VALUTA","1"));
   if (Vr==1) Dvo = System.Convert.ToInt16(MGlobal.GetValue("DAN_OD_RAD","8"));
   VrstaFakture(Vr) ;
   // Resets the header and lines before the customer list changes, so no row from the previous
   // type remains.
   KfaInit();
   if (Vr==5)
   {
     string tc = MGlobal.GetValue("F_TEC","8");
     Javi.Poruka("Unesite teèaj za SAD!\ndolara: " + tc + " kn");
     // Type 5 reads its rate from F_TEC, default "8"; IzradaFakture uses it to convert prices.
     this.Tecaj = System.Convert.ToDouble(tc);
     Javi.Poruka(this.Tecaj.ToString());
   }
   StringBuilder sb=new StringBuilder("SELECT ID_Kupca,Sifra,Naziv,Ulica,Mjesto,Email,OIB,T_Dostave,Adresa_Dostave,Grad,IBAN,Opcina,Mobitel,Telefon FROM Kupci") ;
   sb.Append(" WHERE (Status<>0)");
   sb.Append(" AND (Vrsta_Kupca = " + Vr + ")" );
   this.tKupci.Da.SelectCommand.CommandText=sb.ToString() ;
   // The table is cleared first so Fill does not add this type's customers to the previous type's
   // list; only active customers of type Vr are loaded.
   if (this.Kupci.Count > 0)
   {
     this.Kupci.Table.Clear();
   }
   this.tKupci.Da.Fill(this.tKupci.Table);
   this.KUP.Focus();
  }

  public void VrstaFakture(int Vr) {
   GObvez="";
   SObvez="";
   // A type outside 0 to 5 keeps these defaults, empty GObvez and SObvez, and the GObvezPdv of the
   // previous call.
   int CuvanjeNaKomBr1=40;
   int CuvanjeNaKomBr2=0;
   switch( Vr ) {
    case 0:
     CuvanjeNaKomBr1=40;
     CuvanjeNaKomBr2=50;
     GObvez="PO OVOM RACUNU PLACAMO:";
     SObvez="SA RACUNA BR: ";
     break;
    case 1:
     CuvanjeNaKomBr1=41;
     CuvanjeNaKomBr2=51;
     GObvez="PO OVOM POZIVU PLACAMO:";
     SObvez="SA RACUNA BR: ";
     break;
    case 2:
		 CuvanjeNaKomBr1=42;
		 CuvanjeNaKomBr2=52;
		 GObvez="PO OVOM POZIVU PLACAMO:";
		 SObvez="IZ RACUNA BR: ";
		 break;
    case 3:
		 CuvanjeNaKomBr1=43;
		 CuvanjeNaKomBr2=53;
		 GObvez="POTRAZIVANJE:";
		 SObvez="IZ UGOVORA BR. ";
		 break;
    case 4:
		 CuvanjeNaKomBr1=44;
		 CuvanjeNaKomBr2=54;
		 GObvez="PO OVOM POZIVU PLACAMO:";
		 SObvez="IZ RACUNA BR: ";
		 break;
    case 5:
		 CuvanjeNaKomBr1=45;
		 GObvezPdv="IZNOS PREKO 10.000 kn OPLACEN U IZNOSU OD :";
		 GObvez="POTRAZUJE:";
		 SObvez="POZIV NA PONUDU BR ";
		 break;
   }
   // The account prefix comes from User.Kpl; for type 3, Pot is Kpl[43] and GObvezPdv is Kpl[53].
   // Type 5 leaves the second index at 0 and keeps its literal GObvezPdv.
   Pot = User.Kpl[CuvanjeNaKomBr1];
   if (CuvanjeNaKomBr2>0) GObvezPdv=User.Kpl[CuvanjeNaKomBr2];
  }

  public void KfaInit() {
    this.Height = 600;
    if (this.Racline.Count > 0)
    {
      this.Racline.Table.Clear();
    }
    if (this.Kfa.Count > 0)
    {
      this.tKfa.Table.Clear();
    }
    // The new header starts on mDatum and falls due Dvo days later; with Dvo 8, VALUTA is eight
    // days after DATUM. It takes the number currently in Broj.
    this.drv = this.Kfa.AddNew();
    this.drv.BeginEdit();
    this.drv["DATUM"] = (object) this.mDatum;
    this.drv["VALUTA"] = (object) this.mDatum.AddDays((double) this.Dvo);
    this.drv["Broj"] = (object) this.Broj.Text;
    this.drv["KLasa"] = (object) System.Convert.ToDateTime("02/03/18");
    this.drv["Vrsta"] = (object) this.Vr;
    this.drv["OP"] = (object) User.Op;
    this.IZNOS.Value = 0;
    this.drv.EndEdit();
    this.KUP.Text = "";
    this.KUP.Focus();
  }

  
  
  private void KUP_KeyDown(object c, System.Windows.Forms.KeyEventArgs e) {
   if (e.KeyCode==System.Windows.Forms.Keys.F2) {
    // F2 opens the customer search over the type-filtered list and puts the chosen code in KUP.
    this.KUP.Text=KupTrazi.Run(Kupci) ;
    DATUM.Focus() ;
   }
  }

  public void Kup_Leave(object sender,System.EventArgs e) {
   // Focus moving to Cancel or to the type combo skips the lookup, so the user can leave without
   // choosing a customer.
   if (Odustat.Focused||Vrsta.Focused || AutoFak) return;
   // An unknown code opens the search dialog; the filter is then applied again with the chosen
   // code. The filter stays on Kupci afterwards.
   Kupci.RowFilter="Sifra= '"+KUP.Text+"'" ;
   if (Kupci.Count==0) {
    KUP.Text=KupTrazi.Run(tKupci);
    Kupci.RowFilter="Sifra= '"+KUP.Text+"'" ;
   }
   LoockupKup();
  }

  /// <summary>
  /// Returns false when the filter matched nothing. Otherwise it copies the code into the header
  /// and the customer's address and delivery data into xRac, which the bound text boxes show.
  /// </summary>
  public bool LoockupKup() {
    if (Kupci.Count == 0)
      return false;
      
    this.drv.BeginEdit();
    this.drv["Sifra"] = this.Kupci[0]["Sifra"];
    this.drv.EndEdit();
    
    this.xRac.Naziv = this.Kupci[0]["Naziv"].ToString().Trim();
    this.xRac.Ulica = this.Kupci[0]["Ulica"].ToString().Trim();
    this.xRac.Posta = this.Kupci[0]["Mjesto"].ToString();
    this.xRac.Grad = this.Kupci[0]["Grad"].ToString();
    this.xRac.Oib = this.Kupci[0]["OIB"].ToString().Trim();
    // TipDostave above 1 makes Knjizit_Click and KnjizitiRacun pass the invoice to Dostava.
    this.xRac.TipDostave = System.Convert.ToInt16(this.Kupci[0]["T_Dostave"]);
    this.xRac.AdresaDostave = this.Kupci[0]["Adresa_Dostave"].ToString().Trim();
    return true;
  }

  private void Broj_Leave(object c, System.EventArgs e) {
   if (AutoFak) return;
   if (Broj.Modified) Javi.Poruka("Paži!!! Mijenjaš Broj Dokumenta") ;
   // Rebuilds the description prefix so it follows the current Mjesec.
   OPIS.Text=SObvez+Mjesec ;
   DATUM.Focus() ;
  }
  private void DATUM_Leave(object c, System.EventArgs e) {
   // Keeps the due date Dvo days after the document date whenever DATUM is left.
   VALUTA.Value =DATUM.Value.AddDays(Dvo) ;
   Mjesec=DATUM.Text.Substring(3);
  }
  private void Gl_Change(object c,System.EventArgs e) {
   if (Odustat.Focused) return;
   // Builds the invoice lines once the header panel is validated; a false result would send focus
   // back to the customer code.
   if (!IzradaFakture()) KUP.Focus();
  }
  
  private void bmRacline_PositionChanged(object c, System.EventArgs e) {
   // A negative position means the view has no current row.
   if (this.bmRacline.Position < 0) return;
   this.row = ( System.Data.DataRowView ) Racline[ this.bmRacline.Position ] ;
   if (this.row.IsNew) {
     this.row.BeginEdit();
     // The new row is already counted by the view, so with three lines a new one gets Rb 4.
     this.row["Rb"] = (object) Racline.Count;
     this.row["Sifra"] = (object) "";
     this.row["Mjera"] = (object) "kom";
     this.row["Raz"] = (object) 1;
     this.row["Dodatno"] = (object) ".";
     // Moves past the first cell after the defaults are set.
     SendKeys.Send("{TAB}");
   }
   
  }

  private void Grid_Leave(object c, System.EventArgs e) { 
   // Lines without an amount are dropped before the totals are recomputed.
   Data.DeleteZeroRow(Racline,"IZNOS") ;
   Obracun() ;
  }
  public void Obracun() {
    if (this.vPorez == null)
      this.vPorez = new VPorez();
    // A new Porez view is made on each call, and its table is emptied.
    this.Porez = new System.Data.DataView(this.vPorez.Table);
    this.vPorez.Table.Clear();
    
    Data.DeleteZeroRow(this.Racline, "Raz");
    
    double a = 0.0;
    foreach (DataRowView row in this.Racline)
    {
      // Each line amount is Raz times Cijena rounded to two decimals; for example, 3 × 12.345 =
      // 37.035 rounds to 37.04 under the banker's rounding that Math.Round uses by default.
      double d = System.Math.Round(System.Convert.ToDouble(row["Raz"]) * System.Convert.ToDouble(row["Cijena"]), 2);
      row.BeginEdit();
      // For lines whose pdvOdbitak is 2, the stored IZNOS is six times Raz * Cijena until
      // Stampat_Click has scaled Cijena. Example: Raz 2, Cijena 10.00 gives 20.00, stored as 120.00.
      if (this.pdvRedovi.Contains(row.Row) && !this.cijenaSkalirana)
      {
        d *= 6.0;
      }
      row["IZNOS"] = d;
      row.EndEdit();
      a += d;
    }
    this.xRac.Koment = "del. listić -";
    this.drv.BeginEdit();
    this.drv["IZNOS"] = (object) a;
    this.drv.EndEdit();
    this.IZNOS.Value = a;
    // The total is formatted with two decimals in the current culture and prefixed with HRK;
    // 1234.5 gives HRK1234.50 when the decimal separator is a point.
    this.xRac.VirIznos = "HRK" + System.Convert.ToDouble(this.drv["IZNOS"]).ToString("0.00").Trim();
    this.xRac.Namjena = "ISP";
    // Only a warning: the zero-total header stays, and Knjizit_Click later refuses to save it.
    if (this.IZNOS.Value == 0 && !this.AutoFak)
    {
      Javi.Poruka("Nema iznosa \nraèun se briše !!!!!!!");
      this.Broj.Focus();
      return;
    }
  }

  private void Stampat_Click(object c,System.EventArgs e) {
    // For lines whose pdvOdbitak is 2, Cijena is recomputed as IZNOS / Raz, so the printed unit
    // price matches the scaled amount. Example: IZNOS 120.00 and Raz 2 give Cijena 60.00. After
    // this step Obracun no longer scales those lines.
    if (pdvRedovi.Count > 0)
    {
      cijenaSkalirana = true;
      foreach (DataRowView row in Racline)
      {
        if (!pdvRedovi.Contains(row.Row)) continue;
        row.BeginEdit();
        row["Cijena"] = (object) (System.Convert.ToDouble(row["IZNOS"]) / System.Convert.ToDouble(row["Raz"]));
        row.EndEdit();
      }
    }
    // Copies the header row into xRac before the report reads the form.
    this.xRac.ConpleteField(ref this.xRac, this.drv);
    JlsFakRep report = new JlsFakRep(this);
    // Mod 1 shows a preview; otherwise two copies print. Both paths then create the PDF.
    if (Stampat.Mod == 1)
      report.Preview();
    else
    {
      report.Print();
      report.Print();
    }
    this.xRac.PdfPath = report.CreatePdfFile();
    // Posting is enabled only after printing, and only for a valid user.
    Knjizit.Enabled = User.Valid;
     Knjizit.Focus();
  }
  public virtual void Knjizit_Click(object sender, System.EventArgs e) {
   // Refuses a zero total, so an empty invoice is never saved.
   if (IZNOS.Value==0) {
    Javi.Poruka("Iznos = 0 nema snimanja") ;
    return ;
   }
   drv.EndEdit() ;
   tKfa.Da.Update(tKfa.Table) ;
   UpisUGk();
   if (xRac.TipDostave>1)
     Dostava.Faktura(xRac,Racline,Porez);
   // The number is increased before KfaInit, which copies Broj.Text into the next header row.
   Broj.Value++;
   Pob.Text="";
   KfaInit();
   KUP.Focus();
  }

  protected virtual void UpisUGk() {
   TGk tGk=new TGk();
   // A single general-ledger row is saved per posted invoice.
   System.Data.DataRowView dr=new System.Data.DataView(tGk.Table).AddNew() ;
   dr.BeginEdit() ;
   dr["Dok"]="FKM";
   dr["Broj"]=drv["Broj"];
   dr["DATUM"]=drv["DATUM"];
   dr["OPIS"]=drv["OPIS"];
   // The credit account is the type's prefix followed by the customer code; with Pot "120" and
   // Sifra "15", Potrazuje is "12015".
   string mPot=Pot + drv["Sifra"].ToString();
   dr["Potrazuje"]=mPot ;
   dr["IZNOS"]=drv["IZNOS"];
   dr["Komentar"]=GObvezPdv;
   dr["OP"]=User.Op;
   dr.EndEdit();
   tGk.Da.Update(tGk.Table);
  }
  public bool IzradaFakture() {
   drv["Broj"] = Broj.Text;
   xRac.Broj=Broj.TrimText ;
   xRac.Mod="00" ;
   // Payment reference: GObvez, then the customer's OIB, a dash, and the trimmed invoice number.
   xRac.Pob=GObvez+xRac.Oib+"-"+Broj.TrimText;
   OPIS.Text=SObvez+Mjesec ;
   drv["OPIS"] =OPIS.Text;
   drv.EndEdit() ;
   
   // Rebuilding starts from empty lines and unscaled prices, so repeated validation does not
   // duplicate lines.
   if (Racline.Count > 0) this.Racline.Table.Clear();
   pdvRedovi.Clear();
   cijenaSkalirana = false;
   // Only this customer's Prostor rows for the current type become lines, one line per row.
   this.Prostor.RowFilter = "Sifra= '"+drv["Sifra"].ToString()+"' AND Vrsta='"+Vr+"'";
   
   string[] itemArray = ( string[] )this.Prostor.Table.Columns["Pripadnost"].ExtendedProperties["ArrayList"];
   
   foreach (System.Data.DataRowView drP in this.Prostor) {
    
    this.row = this.Racline.AddNew() ;
    this.row.BeginEdit() ;
    this.row["Rb"] = (object) Racline.Count;
    this.row["Sifra"] = (object) "";
    this.row["Naziv"] = (object) drP["Nesifra"].ToString().Trim();
    string dodatno = "";
    if (Vr == 0)
    {
      int Pripadnost = System.Convert.ToInt16(drP["Pripadnost"]);
      // Pripadnost indexes the label list stored on the Pripadnost column.
      dodatno = " PRIPADNOST - " + itemArray[Pripadnost];
    }
    this.row["OPIS"] = (object) (SObvez + this.Mjesec + " FAKTURE - " + drP["Naziv"].ToString().Trim() + dodatno);
    this.row["Mjera"] = (object) "kom";
    this.row["Raz"] = (object) System.Convert.ToDouble(drP["Kolicina"]);
    this.row["Dodatno"] = (object) ".";
    double Cijena = System.Convert.ToDouble(drP["Cijena"]); ;
    // Lines whose PdvOdbitak is 2 are recorded, so Obracun and Stampat_Click scale only those lines.
    this.pdvOdbitak = System.Convert.ToInt16(drP["PdvOdbitak"]);
    if (this.pdvOdbitak == 2) pdvRedovi.Add(this.row.Row);
    if (Vr == 5)
    {
       // With Tecaj 8 and Valuta 4, omjer is 8 / 7.823 ≈ 1.02, which is not above 1.1, so Cijena
       // is multiplied by 4.
       double omjer = this.Tecaj / (System.Convert.ToDouble(drP["Valuta"]) * 1.955829869);
       if (omjer > 1.1)  // ef tečaj veći od bankini, izjednačavamo
       {
         Cijena = Cijena * this.Tecaj / 1.955829869;
       }
       else
       {
         Cijena *= System.Convert.ToDouble(drP["Valuta"]);
       }
       row["Mjera"] = (object) "USD";
       // Type 5 lines always use quantity 1, whatever Kolicina holds.
       row["Raz"] = (object) 1;
    }
    this.row["Cijena"] = (object) Cijena;
    this.row.EndEdit();
   }
   
   Obracun() ;
   
   Stampat.Focus() ;
   
   return true;
  }

  /// <summary>
  /// Prints to a named printer without user interaction; a preview (Mod 1) returns before any PDF
  /// is created.
  /// </summary>
  public void StampatiRacun(int Mod, string PrtName) {
   this.xRac.ConpleteField(ref this.xRac, this.drv);
   JlsFakRep report = new JlsFakRep(this);
   if (Mod == 1)
   {
     report.Preview();
     return;
   }
   report.printDoc.PrinterSettings.PrinterName = PrtName;
   report.Print();
   report.Print();
   this.xRac.PdfPath = report.CreatePdfFile();
  }
  /// <summary>
  /// Posts like Knjizit_Click but without the zero-amount check, the number increment or the reset
  /// of the form.
  /// </summary>
  public void KnjizitiRacun() {
   tKfa.Da.Update(tKfa.Table);
   UpisUGk() ;
   if (xRac.TipDostave>1)
     Dostava.Faktura(xRac,Racline,Porez);
  }
 }
}
