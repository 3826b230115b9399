/*
 * For each worker whose Status is 'V', the form computes a monthly payout from the base amount in
 * txtStopaPoreza, prorated over the chosen period, and stores it in the payout table. Choosing a
 * worker filters vB for an existing payout for that period; if one is found the combo moves on,
 * otherwise leaving the combo creates `row` and fills the amount fields. The save button writes
 * those amounts into `row`, adds them to sumArray and queues up to four ledger rows in gkView. The
 * HUB button turns sumArray into up to four payment orders and resets it. Queued ledger rows are
 * numbered, previewed, exported and saved when the send button is pressed or the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Altetro
{
 public class PlaVolonter:Form
 {
  private System.ComponentModel.IContainer components;
  private Label label1;
  private Label label2;
  private Label label3;
  private Label label4;
  private Label label5;
  private Label label6;
  private Button cmboObracunajMio;
  private SaveBtn the_ok_button;
  private ExitBtn the_cancel_button;
  private Panel panel1;
  private Label label7;
  private NumEdit txtGrossVol;
  private NumEdit txtPioVol;
  private NumEdit txtZdravVol;
  private NumEdit txtPorez;
  private NumEdit txtNetoVol;
  private HelpProvider helpProvider1;
  public TextBox Mjesec;
  private NumEdit txtStopaPoreza;
  private Label label12;
  private Panel panel2;
  private Label label8;
  private Label label11;
  private ComboFindItem cmboDjelatnici;
  private SaveBtn cmboAzurirajMio;
  private DateEdit txtPIOOd;
  private DateEdit txtPIODo;
  private TIsplate ds;
  private DataView vB;
  /// <summary>
  /// Payout row being edited. Only VirmanCheck creates it, and it stays null until then.
  /// </summary>
  protected DataRowView row;
  private TPladef ds2;
  protected DataView Pladef;
  private TRadnik ds4;
  private DataView vD;
  private DataRowView drowRadnik;
  private TGk ds5;
  private DataView gkView;
  private TVir ds6;
  private DataView vC;
  /// <summary>
  /// Last day of the previous month, so its Day is that month's length and serves as the proration
  /// divisor.
  /// </summary>
  DateTime donjiOkvir;
  int OPpays;
  double PioL1,PioL2,StopaPoreza;
  /// <summary>
  /// Running totals across workers of tax, health, PIO and gross, in that index order.
  /// </summary>
  double[] sumArray;
  /// <summary>
  /// Dj_ID and surname of the selected worker.
  /// </summary>
  string rS,rN;
  private Panel panel3;
  private Panel panel4;
  private TextBox tBox4;
  private TextBox tBox3;
  private TextBox tBox2;
  private TextBox tBox1;
  private Label label18;
  private Label label17;
  private Label label16;
  private Label label15;
  private DateEdit NetoVolDate;
  public PlaVolonter()
  {
   ds=new TIsplate();ds.Da.Fill(ds.Table);vB=new DataView(ds.Table);
   ds2=new TPladef();Pladef=new DataView(ds2.Table);
   ds4=new TRadnik();ds4.Da.Fill(ds4.Table);
   vD=new DataView(ds4.Table);vD.RowFilter="Status='V'";vD.Sort="Prezime";
   // The ledger rows of a payout (cmboAzurirajMio_Click) also carry these fields, which GK does not store.
   ds5=new TGk();Data.AddTableColumns(ds5.Table,new string[]{"IznosVol","DanPIO","Bitno","NazPrim","Primatelj","Vrijednost","Transakcija","IdJe","Pnb"});gkView=new DataView(ds5.Table);
   ds6=new TVir();vC=new DataView(ds6.Table);
   InitializeComponent();
   Text="Knjige volonterskih plaća : "+User.Naziv+" - 1.3";
   helpProvider1.HelpNamespace=User.WebHelp+"ior_vol.htm";
   // Because the combo is bound to vD, SelectedIndex indexes vD directly, which
   // cmboDjelatnici_SelectedIndexChanged relies on.
   cmboDjelatnici.DataSource=vD;
   cmboDjelatnici.DisplayMember="Prezime";
   DataBindings();
   NetoVolDate.Value=DateTime.Now;
  }
  private void DataBindings()
  {
   txtNetoVol.DataBindings.Add(new Binding("Value",vB,"NetoVol"));
   txtPorez.DataBindings.Add(new Binding("Value",vB,"Porez"));
   txtZdravVol.DataBindings.Add(new Binding("Value",vB,"ZdravVol"));
   txtPioVol.DataBindings.Add(new Binding("Value",vB,"PIOVol"));
   txtGrossVol.DataBindings.Add(new Binding("Value",vB,"GrossVol"));
   Data.Bind(ref tBox1,vD,"Prezime");
   Data.Bind(ref tBox2,vD,"Ime");
   Data.Bind(ref tBox3,vD,"Adresa");
   Data.Bind(ref tBox4,vD,"Mjesto");
  }
  protected override void Dispose(bool disposing)
  {
   if(disposing && components!=null)components.Dispose();
   base.Dispose(disposing);
  }
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   this.label1 = new System.Windows.Forms.Label();
   this.label2 = new System.Windows.Forms.Label();
   this.label4 = new System.Windows.Forms.Label();
   this.label5 = new System.Windows.Forms.Label();
   this.label6 = new System.Windows.Forms.Label();
   this.label7 = new System.Windows.Forms.Label();
   this.cmboObracunajMio = new System.Windows.Forms.Button();
   this.panel1 = new System.Windows.Forms.Panel();
   this.Mjesec = new System.Windows.Forms.TextBox();
   this.label16 = new System.Windows.Forms.Label();
   this.cmboDjelatnici = new Altetro.ComboFindItem();
   this.label18 = new System.Windows.Forms.Label();
   this.NetoVolDate = new Altetro.DateEdit();
   this.label3 = new System.Windows.Forms.Label();
   this.txtStopaPoreza = new Altetro.NumEdit();
   this.helpProvider1 = new System.Windows.Forms.HelpProvider();
   this.txtNetoVol = new Altetro.NumEdit();
   this.txtZdravVol = new Altetro.NumEdit();
   this.txtPorez = new Altetro.NumEdit();
   this.txtPioVol = new Altetro.NumEdit();
   this.panel2 = new System.Windows.Forms.Panel();
   this.txtPIODo = new Altetro.DateEdit();
   this.txtPIOOd = new Altetro.DateEdit();
   this.label8 = new System.Windows.Forms.Label();
   this.label12 = new System.Windows.Forms.Label();
   this.cmboAzurirajMio = new Altetro.SaveBtn();
   this.panel3 = new System.Windows.Forms.Panel();
   this.tBox4 = new System.Windows.Forms.TextBox();
   this.tBox3 = new System.Windows.Forms.TextBox();
   this.tBox2 = new System.Windows.Forms.TextBox();
   this.tBox1 = new System.Windows.Forms.TextBox();
   this.label17 = new System.Windows.Forms.Label();
   this.label15 = new System.Windows.Forms.Label();
   this.label11 = new System.Windows.Forms.Label();
   this.the_ok_button = new Altetro.SaveBtn();
   this.the_cancel_button = new Altetro.ExitBtn();
   this.txtGrossVol = new Altetro.NumEdit();
   this.panel4 = new System.Windows.Forms.Panel();
   this.panel1.SuspendLayout();
   this.panel2.SuspendLayout();
   this.panel4.SuspendLayout();
   this.panel3.SuspendLayout();
   this.SuspendLayout();
   //
   // label1
   //
   this.label1.Location = new System.Drawing.Point(22, 13);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(350, 19);
   this.label1.TabIndex = 0;
   this.label1.Text = "Bruto vrijednost";
   //
   // label2
   //
   this.label2.Location = new System.Drawing.Point(22, 89);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(282, 19);
   this.label2.TabIndex = 4;
   this.label2.Text = "Prirez poreza";
   //
   // label7
   //
   this.label7.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
   this.label7.Location = new System.Drawing.Point(1, 389);
   this.label7.Name = "label7";
   this.label7.Size = new System.Drawing.Size(550, 19);
   this.label7.TabIndex = 3;
   this.label7.Text = "Po동tak za radnika";
   this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   //
   // label4
   //
   this.label4.Location = new System.Drawing.Point(22, 51);
   this.label4.Name = "label4";
   this.label4.Size = new System.Drawing.Size(234, 19);
   this.label4.TabIndex = 2;
   this.label4.Text = "Po欒teni doprinos za PIO";
   //
   // label5
   //
   this.label5.Location = new System.Drawing.Point(22, 165);
   this.label5.Name = "label5";
   this.label5.Size = new System.Drawing.Size(296, 19);
   this.label5.TabIndex = 8;
   this.label5.Text = "Neto";
   //
   // label6
   //
   this.label6.Location = new System.Drawing.Point(22, 127);
   this.label6.Name = "label6";
   this.label6.Size = new System.Drawing.Size(226, 19);
   this.label6.TabIndex = 6;
   this.label6.Text = "Doprinos za zdravstveno osiguranj欠";
   //
   // cmboObracunajMio
   //
   this.cmboObracunajMio.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.cmboObracunajMio.Location = new System.Drawing.Point(136, 475);
   this.cmboObracunajMio.Name = "cmboObracunajMio";
   this.cmboObracunajMio.Size = new System.Drawing.Size(120, 30);
   this.cmboObracunajMio.TabIndex = 7;
   this.cmboObracunajMio.Text = "&HUB 3";
   this.cmboObracunajMio.Click += new System.EventHandler(this.btnHUB_Click);
   //
   // panel1
   //
   this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.panel1.Controls.Add(this.Mjesec);
   this.panel1.Controls.Add(this.label16);
   this.panel1.Controls.Add(this.cmboDjelatnici);
   this.panel1.Controls.Add(this.label18);
   this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
   this.panel1.ForeColor = System.Drawing.Color.Blue;
   this.panel1.Location = new System.Drawing.Point(0, 0);
   this.panel1.Name = "panel1";
   this.panel1.Size = new System.Drawing.Size(552, 87);
   this.panel1.TabIndex = 0;
   this.panel1.Text = " - ";
   //
   // Mjesec
   //
   this.Mjesec.Location = new System.Drawing.Point(426, 11);
   this.Mjesec.Name = "Mjesec";
   this.Mjesec.Size = new System.Drawing.Size(49, 29);
   this.Mjesec.TabIndex = 1;
   this.Mjesec.TabStop = false;
   this.Mjesec.Validating += new System.ComponentModel.CancelEventHandler(this.Mjesec_Validating);
   //
   // label16
   //
   this.label16.Location = new System.Drawing.Point(0, 6);
   this.label16.Name = "label16";
   this.label16.Size = new System.Drawing.Size(547, 38);
   this.label16.TabIndex = 0;
   this.label16.Text = "Obra盥un fakturirane svete mise:";
	this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   //
   // cmboDjelatnici
   //
   this.cmboDjelatnici.ForeColor = System.Drawing.Color.Blue;
   this.cmboDjelatnici.Location = new System.Drawing.Point(196, 46);
   this.cmboDjelatnici.Name = "cmboDjelatnici";
   this.cmboDjelatnici.Size = new System.Drawing.Size(271, 30);
   this.cmboDjelatnici.TabIndex = 3;
   this.cmboDjelatnici.SelectedIndexChanged += new System.EventHandler(this.cmboDjelatnici_SelectedIndexChanged);
   this.cmboDjelatnici.Leave += new System.EventHandler(this.cmboDjelatnici_Leave);
   //
   // label18
   //
   this.label18.Location = new System.Drawing.Point(86, 52);
   this.label18.Name = "label18";
   this.label18.Size = new System.Drawing.Size(79, 19);
   this.label18.TabIndex = 2;
   this.label18.Text = "Svetiteljica";
   //
   // txtStopaPoreza
   //
   this.txtStopaPoreza.DisplayMask = User.Decimals;
   this.txtStopaPoreza.Location = new System.Drawing.Point(294, 15);
   this.txtStopaPoreza.MaxLength = 13;
   this.txtStopaPoreza.Name = "txtStopaPoreza";
   this.txtStopaPoreza.Size = new System.Drawing.Size(95, 26);
   this.txtStopaPoreza.TabIndex = 1;
   this.txtStopaPoreza.Text = "";
   this.txtStopaPoreza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.txtStopaPoreza.Value = 0;
   //
   // label3
   //
   this.label3.Location = new System.Drawing.Point(0, 18);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(549, 19);
   this.label3.TabIndex = 0;
   this.label3.Text = "Stopa doprinosa za PIO";
   this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   //
   // txtNetoVol
   //
   this.txtNetoVol.DisplayMask = User.Decimals;
   this.txtNetoVol.Location = new System.Drawing.Point(402, 10);
   this.txtNetoVol.MaxLength = 13;
   this.txtNetoVol.Name = "NetoVol";
   this.txtNetoVol.Size = new System.Drawing.Size(120, 26);
   this.txtNetoVol.TabIndex = 1;
   this.txtNetoVol.TabStop = false;
   this.txtNetoVol.Text = "";
   this.txtNetoVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.txtNetoVol.Value = 0;
   this.txtNetoVol.Leave += new System.EventHandler(this.Neto);
   //
   // txtGrossVol
   //
   this.txtGrossVol.DisplayMask = User.Decimals;
   this.txtGrossVol.Location = new System.Drawing.Point(402, 162);
   this.txtGrossVol.MaxLength = 13;
   this.txtGrossVol.Name = "GrossVol";
   this.txtGrossVol.Size = new System.Drawing.Size(120, 26);
   this.txtGrossVol.TabIndex = 9;
   this.txtGrossVol.TabStop = false;
   this.txtGrossVol.Text = "";
    this.txtGrossVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.txtGrossVol.Value = 0;
   //
   // txtZdravVol
   //
   this.txtZdravVol.DisplayMask = User.Decimals;
   this.txtZdravVol.Location = new System.Drawing.Point(402, 86);
   this.txtZdravVol.MaxLength = 13;
   this.txtZdravVol.Name = "ZdravVol";
   this.txtZdravVol.Size = new System.Drawing.Size(120, 26);
   this.txtZdravVol.TabIndex = 5;
   this.txtZdravVol.TabStop = false;
   this.txtZdravVol.Text = "";    this.txtZdravVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.txtZdravVol.Value = 0;
   //
   // txtPorez
   //
   this.txtPorez.DisplayMask = User.Decimals;
   this.txtPorez.Location = new System.Drawing.Point(402, 48);
   this.txtPorez.MaxLength = 13;
   this.txtPorez.Name = "Porez";
   this.txtPorez.Size = new System.Drawing.Size(120, 26);
   this.txtPorez.TabIndex = 3;
   this.txtPorez.TabStop = false;
   this.txtPorez.Text = "";    this.txtPorez.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.txtPorez.Value = 0;
   //
   // txtPioVol
   //
   this.txtPioVol.DisplayMask = User.Decimals;
   this.txtPioVol.Location = new System.Drawing.Point(402, 124);
   this.txtPioVol.MaxLength = 13;
   this.txtPioVol.Name = "PIOVol";
   this.txtPioVol.Size = new System.Drawing.Size(120, 26);
   this.txtPioVol.TabIndex = 7;
   this.txtPioVol.TabStop = false;
   this.txtPioVol.Text = "";    this.txtPioVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.txtPioVol.Value = 0;
   //
   // panel2
   //
   this.panel2.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
   this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.panel2.Controls.Add(this.txtStopaPoreza);
   this.panel2.Controls.Add(this.txtPIODo);
   this.panel2.Controls.Add(this.label3);
   this.panel2.Controls.Add(this.txtPIOOd);
   this.panel2.Controls.Add(this.label8);
   this.panel2.Location = new System.Drawing.Point(0, 86);
   this.panel2.Name = "panel2";
   this.panel2.Size = new System.Drawing.Size(552, 93);
   this.panel2.TabIndex = 1;
   this.panel2.Leave += new System.EventHandler(this.FocusIzPanela);
   //
   // txtPIODo
   //
   this.txtPIODo.Day = 1;
   this.txtPIODo.Flags = 0;
   this.txtPIODo.Location = new System.Drawing.Point(413, 52);
   this.txtPIODo.Month = 1;
   this.txtPIODo.Name = "PIOdo";
   this.txtPIODo.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
   this.txtPIODo.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
   this.txtPIODo.Size = new System.Drawing.Size(80, 26);
   this.txtPIODo.TabIndex = 4;
   this.txtPIODo.Text = "01-01-2000";
   this.txtPIODo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
   this.txtPIODo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
   this.txtPIODo.Year = 2000;
   //
   // txtPIOOd
   //
   this.txtPIOOd.Day = 1;
   this.txtPIOOd.Flags = 0;
   this.txtPIOOd.Location = new System.Drawing.Point(306, 52);
   this.txtPIOOd.Month = 1;
   this.txtPIOOd.Name = "PIOod";
   this.txtPIOOd.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
   this.txtPIOOd.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
   this.txtPIOOd.Size = new System.Drawing.Size(80, 26);
   this.txtPIOOd.TabIndex = 3;
   this.txtPIOOd.Text = "01-01-2000";
   this.txtPIOOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
   this.txtPIOOd.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
   this.txtPIOOd.Year = 2000;
   //
   // label8
   //
   this.label8.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
   this.label8.Location = new System.Drawing.Point(1, 55);
   this.label8.Name = "label8";
   this.label8.Size = new System.Drawing.Size(546, 19);
   this.label8.TabIndex = 2;
   this.label8.Text = "PIO je ra乗unat za period od";
   this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   //
   // panel4
   //
   this.panel4.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
   this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.panel4.Controls.Add(this.label1);
   this.panel4.Controls.Add(this.label6);
   this.panel4.Controls.Add(this.label5);
   this.panel4.Controls.Add(this.txtNetoVol);
   this.panel4.Controls.Add(this.label4);
   this.panel4.Controls.Add(this.txtGrossVol);
   this.panel4.Controls.Add(this.label2);
   this.panel4.Controls.Add(this.txtZdravVol);
   this.panel4.Controls.Add(this.txtPioVol);
   this.panel4.Controls.Add(this.txtPorez);
   this.panel4.Location = new System.Drawing.Point(0, 179);
   this.panel4.Name = "panel4";
    this.panel4.Size = new System.Drawing.Size(552, 196);
   this.panel4.TabIndex  = 2;
   //
   // NetoVolDate
   //
   this.NetoVolDate.Day = 1;
   this.NetoVolDate.Flags = 0;
   this.NetoVolDate.Location = new System.Drawing.Point(325, 387);
   this.NetoVolDate.Month = 1;
   this.NetoVolDate.Name = "NetoVolDate";
   this.NetoVolDate.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
   this.NetoVolDate.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
   this.NetoVolDate.Size = new System.Drawing.Size(80, 26);
   this.NetoVolDate.TabIndex = 4;
   this.NetoVolDate.Text = "01-01-2000";
   this.NetoVolDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
   this.NetoVolDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
   this.NetoVolDate.Year = 2000;
   //
   // panel3
   //
   this.panel3.BackColor = System.Drawing.SystemColors.Info;
   this.panel3.Controls.Add(this.tBox4);
   this.panel3.Controls.Add(this.tBox3);
   this.panel3.Controls.Add(this.tBox2);
   this.panel3.Controls.Add(this.tBox1);
   this.panel3.Controls.Add(this.label17);
   this.panel3.Controls.Add(this.label15);
   this.panel3.Controls.Add(this.label11);
   this.panel3.Controls.Add(this.label12);
   this.panel3.Location = new System.Drawing.Point(3, 88);
   this.panel3.Name = "panel3";
   this.panel3.Size = new System.Drawing.Size(548, 155);
   this.panel3.TabIndex = 9;
   this.panel3.Visible = false;
   //
   // tBox4
   //
   this.tBox4.Location = new System.Drawing.Point(227, 114);
   this.tBox4.Name = "Mjesto";
   this.tBox4.Size = new System.Drawing.Size(233, 26);
   this.tBox4.TabIndex = 7;
   //
   // tBox3
   //
   this.tBox3.Location = new System.Drawing.Point(227, 83);
   this.tBox3.Name = "Adresa";
   this.tBox3.Size = new System.Drawing.Size(233, 26);
   this.tBox3.TabIndex = 6;
   //
   // tBox2
   //
   this.tBox2.Location = new System.Drawing.Point(227, 52);
   this.tBox2.Name = "tBox2";
   this.tBox2.Size = new System.Drawing.Size(233, 26);
   this.tBox2.TabIndex = 5;
   //
   // tBox1
   //
   this.tBox1.Location = new System.Drawing.Point(227, 21);
   this.tBox1.Name = "Prezime";
   this.tBox1.Size = new System.Drawing.Size(233, 26);
   this.tBox1.TabIndex = 4;
   //
   // label17
   //
   this.label17.AutoSize = true;
   this.label17.Location = new System.Drawing.Point(101, 118);
   this.label17.Name = "label17";
   this.label17.Size = new System.Drawing.Size(47, 19);
   this.label17.TabIndex = 3;
   this.label17.Text = "Mjesto";
   //
   // label15
   //
   this.label15.AutoSize = true;
   this.label15.Location = new System.Drawing.Point(101, 86);
   this.label15.Name = "label15";
   this.label15.Size = new System.Drawing.Size(32, 19);
   this.label15.TabIndex = 2;
   this.label15.Text = "Adresa";
   //
   // label11
   //
   this.label11.AutoSize = true;
   this.label11.Location = new System.Drawing.Point(101, 54);
   this.label11.Name = "label11";
   this.label11.Size = new System.Drawing.Size(74, 19);
   this.label11.TabIndex = 1;
   this.label11.Text = "Djelatnik";
   //
   // label12
   //
   this.label12.AutoSize = true;
   this.label12.Location = new System.Drawing.Point(103, 24);
   this.label12.Name = "label12";
   this.label12.Size = new System.Drawing.Size(53, 19);
   this.label12.TabIndex = 0;
   this.label12.Text = "Svetac";
   //
   // cmboAzurirajMio
   //
   this.cmboAzurirajMio.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   this.cmboAzurirajMio.Enabled = false;
   this.cmboAzurirajMio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
   this.cmboAzurirajMio.Location = new System.Drawing.Point(303, 475);
   this.cmboAzurirajMio.Name = "cmboAzurirajMio";
   this.cmboAzurirajMio.Size = new System.Drawing.Size(120, 30);
   this.cmboAzurirajMio.TabIndex = 8;
   this.cmboAzurirajMio.Text = "&Po動alji";
   this.cmboAzurirajMio.Click += new System.EventHandler(this.btnOdustani_Click);
   //
   // the_ok_button
   //
   this.the_ok_button.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.the_ok_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
   this.the_ok_button.Location = new System.Drawing.Point(89, 430);
   this.the_ok_button.Name = "the_ok_button";
   this.the_ok_button.Size = new System.Drawing.Size(120, 30);
   this.the_ok_button.TabIndex = 5;
   this.the_ok_button.Text = "Obra&cunaj";
   this.the_ok_button.Click += new System.EventHandler(this.the_ok_button_Click);
   //
   // the_cancel_button
   //
   this.the_cancel_button.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   this.the_cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   this.the_cancel_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
   this.the_cancel_button.Location = new System.Drawing.Point(349, 430);
   this.the_cancel_button.Name = "the_cancel_button";
   this.the_cancel_button.Size = new System.Drawing.Size(120, 30);
   this.the_cancel_button.TabIndex = 6;
   this.the_cancel_button.Text = "Odustani";
   //
   // PlaVolonter
   //
   this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
   this.ClientSize = new System.Drawing.Size(552, 517);
   this.Controls.Add(this.panel3);
   this.Controls.Add(this.NetoVolDate);
   this.Controls.Add(this.panel4);
   this.Controls.Add(this.cmboAzurirajMio);
   this.Controls.Add(this.panel2);
   this.Controls.Add(this.cmboObracunajMio);
   this.Controls.Add(this.the_ok_button);
   this.Controls.Add(this.the_cancel_button);
   this.Controls.Add(this.panel1);
   this.Controls.Add(this.label7);
   this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
   this.Name = "PlaVolonter";
   this.helpProvider1.SetShowHelp(this, true);
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	  this.Text = "Knjiga put. troπeva volontera";
   this.Closing += new System.ComponentModel.CancelEventHandler(this.Zatvaranje);
   this.Load += new System.EventHandler(this.Ucitavanje);
   this.panel1.ResumeLayout(false);
   this.panel1.PerformLayout();
   this.panel2.ResumeLayout(false);
   this.panel2.PerformLayout();
   this.panel4.ResumeLayout(false);
   this.panel4.PerformLayout();
   this.panel3.ResumeLayout(false);
   this.panel3.PerformLayout();
   this.ResumeLayout(false);
   this.PerformLayout();
  }
  [STAThread]
  public static DialogResult Run()
  {PlaVolonter f=new PlaVolonter();
   return f.ShowDialog();
  }
  private void Ucitavanje(object sender,System.EventArgs e)
  {if(vD.Count==0){Javi.Poruka("Svetina nema");Close();}
   // Going back Now.Day days always lands on the last day of the previous month; from day 10, for
   // example, it goes back 10 days.
   donjiOkvir=DateTime.Now.AddDays(-(DateTime.Now.Day));
   Mjesec.Text=Udf.MMYY(donjiOkvir);
   txtStopaPoreza.Value=2753.45;
   // Assumes dd-MM-yyyy text, so Substring(2) keeps "-MM-yyyy" and the period starts on the 1st of
   // the same month.
   txtPIODo.Value=donjiOkvir;txtPIOOd.Text="01-"+txtPIODo.Text.Substring(2);
   ds2.Da.Fill(ds2.Table);
   // The last rate row supplies PioL1 from its Porez column and PioL2 from its PioL2 column.
   // StopaPoreza is its PIOVol minus 5.
   DataRowView drow=Pladef[Pladef.Count-1];
   OPpays=Convert.ToInt16(drow["OPpays"]);PioL1=Convert.ToDouble(drow["Porez"]);PioL2=Convert.ToDouble(drow["PioL2"]);
   StopaPoreza=Convert.ToDouble(drow["PIOVol"])-5;
   sumArray=new double[4];
   cmboObracunajMio.Enabled=false;cmboAzurirajMio.Enabled=false;
  }
  private void Mjesec_Validating(object sender,System.ComponentModel.CancelEventArgs e)
  {try{txtPIOOd.Text="01-"+Mjesec.Text.Substring(0,2)+"-"+Mjesec.Text.Substring(2);
       // The first day plus one month minus one day gives the month's last day.
       txtPIODo.Value=txtPIOOd.Value.AddMonths(1).AddDays(-1);
      }catch{Javi.Poruka("GreÜka u upisu datuma");e.Cancel=true;}
  }
  private void cmboDjelatnici_SelectedIndexChanged(object sender,System.EventArgs e)
  {if(cmboDjelatnici.SelectedIndex==-1){return;}
   panel3.Visible=true;
   drowRadnik=vD[cmboDjelatnici.SelectedIndex];
   rS=drowRadnik["Dj_ID"].ToString();rN=drowRadnik["Prezime"].ToString();
   PrethodnaObrada();
  }
  private void PrethodnaObrada()
  {vB.RowFilter="PIOod='"+txtPIOOd.Text+"' AND Dj_ID='"+rS+"'";
   // An existing payout is not recomputed; the combo just moves to the next worker.
   if(vB.Count>0){Javi.Poruka("Za djelatnika je plaêa obraêunata");the_ok_button_Click();}
  }
  private void cmboDjelatnici_Leave(object sender,System.EventArgs e)
  {panel3.Visible=false;
   // Leaving toward Odustani or the HUB button creates no row.
   if(the_cancel_button.Focused||cmboObracunajMio.Focused){return;}
   VirmanCheck();ProvjeraNeto();Obracunaj();
   the_ok_button.Focus();
  }
  private void VirmanCheck()
  {if(vB.Count==0&&drowRadnik!=null)
   {row=vB.AddNew();
    row.BeginEdit();
    row["DanPIO"]=3;
    row["Dj_ID"]=drowRadnik["Dj_ID"];
    row["PreDoNo"]=drowRadnik["PreDoNo"];
    row["PostBrR"]=drowRadnik["PostBrR"];
    row["OPpays"]=OPpays;
    row["PIOod"]=txtPIOOd.Text;
    row["PIOdo"]=txtPIODo.Text;
    row["IdPoSifri"]="1410";
    row["Status"]="N";
    row["PnetoObrada"]=3;
    row["Grupa"]="D";
    row.EndEdit();
   }
  }
  private void FocusIzPanela(object sender,EventArgs e)
  {if(row==null){return;}
   row["PIOod"]=txtPIOOd.Value;
   row["PIOdo"]=txtPIODo.Value;
   ProvjeraNeto();
   Obracunaj();
  }
  private void ProvjeraNeto()
  {txtNetoVol.Value=txtStopaPoreza.Value;
   double pocetakMj=txtPIOOd.Value.Day;double krajMj=txtPIODo.Value.Day;
   // Only day numbers are compared. For a period from day 1 to 15 against a 30-day month, 15 < 30,
   // so udio is 0.5 and net becomes half the base. Days 1 to 30 give 30, which is not prorated.
   if(krajMj-pocetakMj+1<donjiOkvir.Day)
   {double udio=(krajMj-pocetakMj+1)/donjiOkvir.Day;
    txtNetoVol.Value=txtStopaPoreza.Value*udio;
   }
  }
  private void Neto(object sender,EventArgs e)
  {Obracunaj();
  }
  private void Obracunaj()
  {double iznosN=txtNetoVol.Value;
   // Each deduction is net times a percentage, rounded to cents; net 1000 with PioL1 of 20 gives
   // 200.00. Gross is a fixed 5% of net.
   txtPorez.Value=System.Math.Round(iznosN*PioL1/100,2);
   txtZdravVol.Value=System.Math.Round(iznosN*PioL2/100,2);
   txtPioVol.Value=System.Math.Round(iznosN*StopaPoreza/100,2);
   txtGrossVol.Value=System.Math.Round(iznosN*0.05,2);
  }
  private void the_ok_button_Click(object sender,EventArgs e)
  {if(row==null){return;}
   // Ledger rows are built from the same field values that are written into row just below.
   cmboObracunajMio.Enabled=true;cmboAzurirajMio.Enabled=true;cmboAzurirajMio_Click();
   row.BeginEdit();
   row["DatumObr"]=NetoVolDate.Value;
   row["NetoVol"]=txtNetoVol.Value;
   row["Porez"]=txtPorez.Value;
   row["ZdravVol"]=txtZdravVol.Value;
   row["PIOVol"]=txtPioVol.Value;
   row["GrossVol"]=txtGrossVol.Value;
   // Zero tax replaces the "N" status set when the row was created.
   if(txtPorez.Value==0){row["Status"]="0";}
   row.EndEdit();
   sumArray[0]+=txtPorez.Value;
   sumArray[1]+=txtZdravVol.Value;
   sumArray[2]+=txtPioVol.Value;
   sumArray[3]+=txtGrossVol.Value;
   // Saving after each worker keeps every payout even if the form closes before the HUB step.
   ds.Da.Update(ds.Table);
   // On the last worker, focus moves to the HUB button instead of wrapping around.
   if(cmboDjelatnici.SelectedIndex==cmboDjelatnici.Items.Count-1){cmboObracunajMio.Focus();return;}
   cmboDjelatnici.SelectedIndex++;
   cmboDjelatnici.Focus();
  }
  /// <summary>
  /// Overload used by PrethodnaObrada to move on without saving anything.
  /// </summary>
  private void the_ok_button_Click()
  {if(cmboDjelatnici.SelectedIndex==cmboDjelatnici.Items.Count-1){cmboObracunajMio.Focus();return;}
   cmboDjelatnici.SelectedIndex++;
   cmboDjelatnici.Focus();
  }
  private void cmboAzurirajMio_Click()
  {int iBr=Data.Rb(User.Godina,"BrObr");
   string sBr=Udf.LeadSpace(iBr.ToString(),5);
   string sGl=rN+" - "+Mjesec.Text.Substring(0,2)+" mjesec "+Mjesec.Text.Substring(2);
   string sOpis="";
   string sP="Ostali izdaci ";
   string sOpis3="";
   double iznos=0;
   for(int i=1;i<=4;i++)
   {switch(i)
    {case 1:sOpis="Porez po osnovu - svete mise - "+sGl;iznos=txtPorez.Value;sOpis3="35";break;
     case 2:sOpis="Doprinos za zdravstveno osiguranj - svete mise- "+sGl;iznos=txtZdravVol.Value;sOpis3="43";break;
     case 3:sOpis="Doprinos za PIO - svete mise- "+sGl;iznos=txtPioVol.Value;sOpis3="63";break;
     case 4:sOpis="Uplata - "+sGl;iznos=txtGrossVol.Value;sOpis3="68";break;
    }
    // Zero amounts add no ledger row, and descriptions are cut to 30 characters.
    if(iznos!=0)
    {sOpis=Udf.MaxLength(sOpis,30);
     DataRowView newRow=gkView.AddNew();
     newRow.BeginEdit();
     newRow["DanPIO"]="<?>";
     newRow["Bitno"]=sBr;
     newRow["NazPrim"]=sOpis;
     newRow["Primatelj"]=sP;
     newRow["Vrijednost"]=iznos;
     newRow["Transakcija"]=sOpis3;
     // Needs row to exist; the caller returns early when it is null.
     newRow["IdJe"]=row["Dj_ID"];
     newRow["Pnb"]=User.Op;
     newRow.EndEdit();
    }
   }
  }
  private void btnHUB_Click(object sender,System.EventArgs e)
  {K_HubTisk();
  }
  private void K_HubTisk()
  {if(User.IspisVirmana>0){Javi.Poruka("VirmaniPotrebniPrint");}
   double iznos=0;string sOpis="";string nalogS="";string sIme="";string BrJedRac="";string sPoziv="";
   // With dd-MM-yyyy text, Substring(8) is the year's last two digits, followed by the day of year
   // padded to three digits, so day 7 becomes "007".
   string stPoz=User.Oib+"-"+NetoVolDate.Text.Substring(8)+NetoVolDate.Value.DayOfYear.ToString("000");
   string st="Obra盥un mjeseca "+Mjesec.Text.Substring(0,2)+" mjesec "+Mjesec.Text.Substring(2);
   string model="";
   for(int i=1;i<=4;i++)
   {BrJedRac="0000000000000";
    switch(i)
    {case 1:sOpis="Porez po osnovu - svete mise "+st;nalogS="M1312";sIme="Volonteri";model="35";iznos=sumArray[0];sPoziv="0035"+stPoz;
     break;
     case 2:sOpis="Doprinos za zdravstveno osiguranj - svete mise "+st;nalogS="M1302";sIme="Volonteri";model="43";iznos=sumArray[1];sPoziv="0043"+stPoz;
     break;
     case 3:BrJedRac="0000000000000";sOpis="Doprinos za PIO - svete mise "+st;nalogS="M1301";sIme="Volonteri";model="63";iznos=sumArray[2];sPoziv="0063"+stPoz;
     break;
     case 4:BrJedRac="0000000000000";sOpis="Uplata "+st;model="68";nalogS="M1310";sIme="Volonteri";iznos=sumArray[3];sPoziv="0068"+stPoz;
     break;
    }
    // Only positive totals produce an order.
    if(iznos>0)
    {DataRowView newRow=vC.AddNew();
     newRow.BeginEdit();
     newRow["NazPrim"]=sOpis;
     newRow["DanPos"]=System.DateTime.Now;
     newRow["Vrijednost"]=iznos;
     newRow["Mjesto"]=BrJedRac;
     newRow["ObrIos"]="I";
     newRow["Model"]=Udf.Model05(model);
     newRow["Nalog"]=nalogS;
     newRow["Ime"]=Udf.SetLength(sIme,20);
     newRow["AdrPrim"]="";
     newRow["MjPrim"]="";
     newRow["Pnb"]=sPoziv;
     newRow["Ispisan"]=0;
     newRow.EndEdit();
     // Each order is printed, saved and cleared before the next one, so vC holds only the current
     // order when Hub3.Run sees it.
     if(User.IspisVirmana>0){Hub3.Run(ds6,vC,0);}
     ds6.Da.Update(ds6.Table);
     ds6.Table.Clear();
    }
   }
   // The send button is enabled only when there was a tax total.
   if(sumArray[0]>0){cmboAzurirajMio.Enabled=true;cmboAzurirajMio.Focus();}
   // Resetting the totals stops a second HUB run from repeating them. The HUB button stays off
   // until the next save enables it.
   Array.Clear(sumArray,0,sumArray.Length);
   cmboObracunajMio.Enabled=false;
  }
  private void Zatvaranje(object sender,System.ComponentModel.CancelEventArgs e)
  {if(vD.Count==0){return;}
   // An enabled HUB button means totals have not yet been turned into orders.
   if(cmboObracunajMio.Enabled){Javi.Poruka("HUBprimatelji");K_HubTisk();}
   if(gkView.Count>0){Javi.Poruka("IspisiVirmane");K_HubSave();}
  }
  private void btnOdustani_Click(object sender,System.EventArgs e)
  {K_HubSave();
   // Close raises Zatvaranje. K_HubSave has already cleared ds5, so gkView is empty there and
   // nothing is saved twice.
   Close();
  }
  private void K_HubSave()
  {Javi.Poruka("IspisVirmana");
   int rb=0;
   foreach (DataRowView v in gkView)
   {v.BeginEdit();
    // Rows are numbered from 1 in view order before the report reads them.
    v["Rb"]=++rb;
    v.EndEdit();
   }
   GkTemRep rep=new GkTemRep(gkView);
   rep.Preview();
   rep.CreatePdfFile();
   // The rows are saved only after preview and PDF export, then cleared so they are not queued
   // again.
   ds5.Da.Update(ds5.Table);
   ds5.Table.Clear();
  }
 }
}
