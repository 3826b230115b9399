/*
 * A data-entry dialog that records supplier documents, one at a time, in the TUra table and,
 * unless opened through Uvod, also writes a ledger row to TGk and a payment-order row to TVir. The
 * constructor loads the supplier (TDob) and account (TBanka) tables and binds the text boxes
 * either to Ura, the document being entered, or to Dob, whose first row acts as the selected
 * supplier. On load, the next number is placed in Broj and AddNew starts a row that stays in edit
 * in URA. The Leave handlers narrow Dob and Bank to the typed codes, and Spremi_Click reads those
 * first rows, saves everything, raises the number and starts the next row.
 */
namespace Altetro
{
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Sifra = Altetro.Sifre;

public class UfkUpis : Form
{
   private System.ComponentModel.Container components;
   protected Label Label6;
   private SaveBtn btnSpremi;
   private ExitBtn btnIzlaz;
   private Panel pnlStavka;
   private Label lnStavkaGore, lblRedBr, lblDatum, lblValuta, lblKonto, lblIznos, lnStavkaDolje, lblUraIznos;
   private Panel lnOkomita1, lnOkomita2, lnOkomita3, lnOkomita4;
   private TextBox txtOpis;
   private NumEdit numIznos;
   protected BrojEdit Broj;
   private Panel pnlKontiranje;
   private Label lblZaduzuje, lblZaduzujeNaziv, lblKontiranje, lblKontiranjeNaziv;
   private TextBox txtZaduzuje, txtKontiranje;
   private Panel pnlDobavljac;
   private Label lblDobavljac;
   private TextBox txtNaziv, txtMjesto, txtZiro, txtDrzava, txtSifraDobavljaca;
   private Panel pnlDokument;
   private Label lblRacunDobavljaca;
   protected Label Label7;
   private Label lblIzvrsen, lblDospijece, lblPozivNaBroj;
   private TextBox txtRacunDobavljaca, txtRacun;
   private DateEdit dateValuta, dateDatum;
   private TextBox txtPozivNaBroj;
   private Panel lnDokument;
   protected HelpProvider Help;

   /// <summary>
   /// Each table wrapper is paired with a view over its table, and URA is the single pending row of
   /// Ura, kept in edit from AddNew until Spremi_Click.
   /// </summary>
   TUra TUra;  System.Data.DataView Ura;  DataRowView URA;
   TDobav TDob;  System.Data.DataView Dob;
   TKonto TBanka;  System.Data.DataView Bank;
   TGk TGk;  System.Data.DataView Gk;

   public UfkUpis()
   {
      mDok = Sifrarnici.DB.Dok3;
      TUra = new TUra();  Ura = new System.Data.DataView(TUra.Table);
      TDob = new TDobav();
      // Only the supplier and account tables are filled here, so Ura and Gk start empty and hold
      // only what this form adds.
      Dob = new System.Data.DataView(TDob.Table);  TDob.Da.Fill(TDob.Table);
      Dob.RowFilter = Sifrarnici.DB.Dok3Filter;
      TBanka = new TKonto();  Bank = new System.Data.DataView(TBanka.Table);  TBanka.Da.Fill(TBanka.Table);
      TGk = new TGk(); Gk = new System.Data.DataView(TGk.Table);
      // Controls are created only in InitializeComponent, so every binding below has to come after
      // this call.
      InitializeComponent();
      Text = Sifrarnici.DB.Paragraf22UPIS + User.Naziv + Sifrarnici.DB.UpisURa;
      Help.HelpNamespace = User.WebHelp + Sifrarnici.DB.UJP;
      // Until the date field is left, the ledger row is dated at the moment the form was opened.
      nalDatum = DateTime.Now;
      Data.Bind(ref txtOpis, Ura, Sifra.Opis);
      numIznos.DataBindings.Add(new Binding(Sifra.Value, Ura, Sid.Iznos));
      Data.Bind(ref txtNaziv, Dob, Sid.PNaziv);
      Data.Bind(ref txtMjesto, Dob, Sid.PMjesto);
      Data.Bind(ref txtZiro, Dob, Sid.PZiro);
      Data.Bind(ref txtDrzava, Dob, Sid.PDrzava);
      Data.Bind(ref txtRacunDobavljaca, Dob, Sid.PRacun);
      Data.Bind(ref txtRacun, Ura, Sid.Racun);
      dateValuta.DataBindings.Add(new Binding(Sifra.Value, Ura, Sid.Valuta));
      dateDatum.DataBindings.Add(new Binding(Sifra.Value, Ura, Sid.Datum));
      Data.Bind(ref txtPozivNaBroj, Dob, Sid.PPozivNaBroj);
   }

   protected override void Dispose( bool disposing )
   {
      if( disposing )
         if (components != null)
            components.Dispose();
      base.Dispose( disposing );
   }

   private void InitializeComponent()
   {
      this.Label6 = new System.Windows.Forms.Label();
      this.btnSpremi = new SaveBtn();
      this.btnIzlaz = new ExitBtn();
      this.pnlStavka = new System.Windows.Forms.Panel();
      this.txtOpis = new System.Windows.Forms.TextBox();
      this.lnStavkaGore = new System.Windows.Forms.Label();
      this.lblRedBr = new System.Windows.Forms.Label();
      this.lblDatum = new System.Windows.Forms.Label();
      this.lblValuta = new System.Windows.Forms.Label();
      this.lblKonto = new System.Windows.Forms.Label();
      this.lblIznos = new System.Windows.Forms.Label();
      this.lnStavkaDolje = new System.Windows.Forms.Label();
      this.lblUraIznos = new System.Windows.Forms.Label();
      this.lnOkomita1 = new System.Windows.Forms.Panel();
      this.lnOkomita2 = new System.Windows.Forms.Panel();
      this.lnOkomita3 = new System.Windows.Forms.Panel();
      this.lnOkomita4 = new System.Windows.Forms.Panel();
      this.numIznos = new NumEdit();
      this.Broj = new BrojEdit();
      this.pnlKontiranje = new System.Windows.Forms.Panel();
      this.lblZaduzujeNaziv = new System.Windows.Forms.Label();
      this.lblKontiranje = new System.Windows.Forms.Label();
      this.lblKontiranjeNaziv = new System.Windows.Forms.Label();
      this.txtZaduzuje = new System.Windows.Forms.TextBox();
      this.txtKontiranje = new System.Windows.Forms.TextBox();
      this.lblZaduzuje = new System.Windows.Forms.Label();
      this.pnlDobavljac = new System.Windows.Forms.Panel();
      this.lblDobavljac = new System.Windows.Forms.Label();
      this.txtNaziv = new System.Windows.Forms.TextBox();
      this.txtMjesto = new System.Windows.Forms.TextBox();
      this.txtZiro = new System.Windows.Forms.TextBox();
      this.txtDrzava = new System.Windows.Forms.TextBox();
      this.txtSifraDobavljaca = new System.Windows.Forms.TextBox();
      this.pnlDokument = new System.Windows.Forms.Panel();
      this.lnDokument = new System.Windows.Forms.Panel();
      this.lblRacunDobavljaca = new System.Windows.Forms.Label();
      this.Label7 = new System.Windows.Forms.Label();
      this.lblIzvrsen = new System.Windows.Forms.Label();
      this.lblDospijece = new System.Windows.Forms.Label();
      this.lblPozivNaBroj = new System.Windows.Forms.Label();
      this.txtRacunDobavljaca = new System.Windows.Forms.TextBox();
      this.txtRacun = new System.Windows.Forms.TextBox();
      this.dateValuta = new DateEdit();
      this.dateDatum = new DateEdit();
      this.txtPozivNaBroj = new System.Windows.Forms.TextBox();
      this.Help = new System.Windows.Forms.HelpProvider();
      this.pnlStavka.SuspendLayout();
      this.pnlKontiranje.SuspendLayout();
      this.pnlDobavljac.SuspendLayout();
      this.pnlDokument.SuspendLayout();
      this.SuspendLayout();
      this.Label6.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Label6.ForeColor = System.Drawing.Color.Blue;
      this.Label6.Location = new System.Drawing.Point(8, 15);
      this.Label6.Name = "Label6";
      this.Label6.Size = new System.Drawing.Size(280, 23);
      this.Label6.TabIndex = 0;
      this.Label6.Text = "URA broj:";
      this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSpremi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.btnSpremi.Location = new System.Drawing.Point(170, 511);
      this.btnSpremi.Name = "btnSpremi";
      this.btnSpremi.Size = new System.Drawing.Size(120, 30);
      this.btnSpremi.TabIndex = 5;
      this.btnSpremi.Text = "Upi&ši";
      this.btnSpremi.Click += new System.EventHandler(this.Spremi_Click);
      this.btnIzlaz.DialogResult = DialogResult.Cancel;
      this.btnIzlaz.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.btnIzlaz.Location = new System.Drawing.Point(510, 511);
      this.btnIzlaz.Name = "btnIzlaz";
      this.btnIzlaz.Size = new System.Drawing.Size(120, 30);
      this.btnIzlaz.TabIndex = 6;
      this.btnIzlaz.Text = "&Izlaz";
      this.pnlStavka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlStavka.Controls.Add(this.txtOpis);
      this.pnlStavka.Controls.Add(this.lnStavkaGore);
      this.pnlStavka.Controls.Add(this.lblRedBr);
      this.pnlStavka.Controls.Add(this.lblDatum);
      this.pnlStavka.Controls.Add(this.lblValuta);
      this.pnlStavka.Controls.Add(this.lblKonto);
      this.pnlStavka.Controls.Add(this.lblIznos);
      this.pnlStavka.Controls.Add(this.lnStavkaDolje);
      this.pnlStavka.Controls.Add(this.lblUraIznos);
      this.pnlStavka.Controls.Add(this.lnOkomita1);
      this.pnlStavka.Controls.Add(this.lnOkomita2);
      this.pnlStavka.Controls.Add(this.lnOkomita3);
      this.pnlStavka.Controls.Add(this.lnOkomita4);
      this.pnlStavka.Controls.Add(this.numIznos);
      this.pnlStavka.Location = new System.Drawing.Point(4, 235);
      this.pnlStavka.Name = "pnlStavka";
      this.pnlStavka.Size = new System.Drawing.Size(783, 170);
      this.pnlStavka.TabIndex = 3;
      this.txtOpis.Location = new System.Drawing.Point(56, 56);
      this.txtOpis.MaxLength = 30;
      this.txtOpis.Name = Sifra.Opis;
      this.txtOpis.Size = new System.Drawing.Size(342, 26);
      this.txtOpis.TabIndex = 12;
      this.txtOpis.Text = "";
      this.lnStavkaGore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lnStavkaGore.Location = new System.Drawing.Point(1, 37);
      this.lnStavkaGore.Name = "lnStavkaGore";
      this.lnStavkaGore.Size = new System.Drawing.Size(815, 1);
      this.lnStavkaGore.TabIndex = 0;
      this.lblRedBr.Location = new System.Drawing.Point(8, 9);
      this.lblRedBr.Name = "lblRedBr";
      this.lblRedBr.Size = new System.Drawing.Size(32, 19);
      this.lblRedBr.TabIndex = 1;
      this.lblRedBr.Text = "Re&d.br";
      this.lblDatum.Location = new System.Drawing.Point(96, 9);
      this.lblDatum.Name = "lblDatum";
      this.lblDatum.Size = new System.Drawing.Size(144, 19);
      this.lblDatum.TabIndex = 2;
      this.lblDatum.Text = "D&atum";
      this.lblValuta.Location = new System.Drawing.Point(416, 9);
      this.lblValuta.Name = "lblValuta";
      this.lblValuta.Size = new System.Drawing.Size(64, 19);
      this.lblValuta.TabIndex = 3;
      this.lblValuta.Text = "Valuta";
      this.lblKonto.Location = new System.Drawing.Point(542, 9);
      this.lblKonto.Name = "lblKonto";
      this.lblKonto.Size = new System.Drawing.Size(58, 19);
      this.lblKonto.TabIndex = 4;
      this.lblKonto.Text = "&Konto";
      this.lblIznos.Location = new System.Drawing.Point(686, 9);
      this.lblIznos.Name = "lblIznos";
      this.lblIznos.Size = new System.Drawing.Size(50, 19);
      this.lblIznos.TabIndex = 5;
      this.lblIznos.Text = "&Iznos";
      this.lnStavkaDolje.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lnStavkaDolje.Location = new System.Drawing.Point(0, 109);
      this.lnStavkaDolje.Name = "lnStavkaDolje";
      this.lnStavkaDolje.Size = new System.Drawing.Size(832, 1);
      this.lnStavkaDolje.TabIndex = 6;
      this.lblUraIznos.Location = new System.Drawing.Point(473, 131);
      this.lblUraIznos.Name = "lblUraIznos";
      this.lblUraIznos.Size = new System.Drawing.Size(120, 19);
      this.lblUraIznos.TabIndex = 7;
      this.lblUraIznos.Text = "&URA iznos";
      this.lnOkomita1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lnOkomita1.Location = new System.Drawing.Point(503, 0);
      this.lnOkomita1.Name = "label2";
      this.lnOkomita1.Size = new System.Drawing.Size(1, 110);
      this.lnOkomita1.TabIndex = 8;
      this.lnOkomita1.Text = "label2";
      this.lnOkomita2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lnOkomita2.Location = new System.Drawing.Point(48, 0);
      this.lnOkomita2.Name = "lnOkomita2";
      this.lnOkomita2.Size = new System.Drawing.Size(1, 110);
      this.lnOkomita2.TabIndex = 9;
      this.lnOkomita2.Text = "label2";
      this.lnOkomita3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lnOkomita3.Location = new System.Drawing.Point(619, 0);
      this.lnOkomita3.Name = "lnOkomita3";
      this.lnOkomita3.Size = new System.Drawing.Size(1, 163);
      this.lnOkomita3.TabIndex = 10;
      this.lnOkomita3.Text = "label2";
      this.lnOkomita4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lnOkomita4.Location = new System.Drawing.Point(382, 0);
      this.lnOkomita4.Name = "lnOkomita4";
      this.lnOkomita4.Size = new System.Drawing.Size(1, 110);
      this.lnOkomita4.TabIndex = 11;
      this.lnOkomita4.Text = "label2";
      this.numIznos.DisplayMask = Data.DisplayMaska;
      this.numIznos.Location = new System.Drawing.Point(642, 127);
      this.numIznos.MaxLength = 13;
      this.numIznos.Name = Sid.Iznos;
      this.numIznos.Size = new System.Drawing.Size(120, 26);
      this.numIznos.TabIndex = 13;
      this.numIznos.Text = "";
      this.numIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numIznos.Value = 0;
      this.Broj.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Broj.ForeColor = System.Drawing.Color.Blue;
      this.Broj.Location = new System.Drawing.Point(296, 8);
      this.Broj.MaxLength = 5;
      this.Broj.Name = "Broj";
      this.Broj.Size = new System.Drawing.Size(54, 32);
      this.Broj.TabIndex = 0;
      this.Broj.TabStop = false;
      this.Broj.Text = "";
      this.Broj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.pnlKontiranje.BackColor = System.Drawing.Color.LemonChiffon;
      this.pnlKontiranje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlKontiranje.Controls.Add(this.lblZaduzujeNaziv);
      this.pnlKontiranje.Controls.Add(this.lblKontiranje);
      this.pnlKontiranje.Controls.Add(this.lblKontiranjeNaziv);
      this.pnlKontiranje.Controls.Add(this.txtZaduzuje);
      this.pnlKontiranje.Controls.Add(this.txtKontiranje);
      this.pnlKontiranje.Controls.Add(this.lblZaduzuje);
      this.pnlKontiranje.Location = new System.Drawing.Point(4, 409);
      this.pnlKontiranje.Name = "pnlKontiranje";
      this.pnlKontiranje.Size = new System.Drawing.Size(783, 80);
      this.pnlKontiranje.TabIndex = 4;
      this.pnlKontiranje.Text = "label1";
      this.lblZaduzujeNaziv.Location = new System.Drawing.Point(264, 9);
      this.lblZaduzujeNaziv.Name = "lblZaduzujeNaziv";
      this.lblZaduzujeNaziv.Size = new System.Drawing.Size(450, 27);
      this.lblZaduzujeNaziv.TabIndex = 1;
      this.lblKontiranje.Location = new System.Drawing.Point(16, 43);
      this.lblKontiranje.Name = "lblKontiranje";
      this.lblKontiranje.Size = new System.Drawing.Size(155, 19);
      this.lblKontiranje.TabIndex = 2;
      this.lblKontiranje.Text = "&Kontiranje";
      this.lblKontiranjeNaziv.Location = new System.Drawing.Point(264, 43);
      this.lblKontiranjeNaziv.Name = "lblKontiranjeNaziv";
      this.lblKontiranjeNaziv.Size = new System.Drawing.Size(451, 27);
      this.lblKontiranjeNaziv.TabIndex = 3;
      this.lblKontiranjeNaziv.Text = "label1";
      this.txtZaduzuje.Location = new System.Drawing.Point(177, 9);
      this.txtZaduzuje.Name = "txtZaduzuje";
      this.txtZaduzuje.Size = new System.Drawing.Size(81, 26);
      this.txtZaduzuje.TabIndex = 0;
      this.txtZaduzuje.Text = "";
      this.txtZaduzuje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Pretrazivac2_KeyDown);
      this.txtZaduzuje.Leave += new System.EventHandler(this.txtZaduzuje_Leave);
      this.txtKontiranje.Location = new System.Drawing.Point(176, 43);
      this.txtKontiranje.Name = "txtKontiranje";
      this.txtKontiranje.Size = new System.Drawing.Size(81, 26);
      this.txtKontiranje.TabIndex = 2;
      this.txtKontiranje.Text = "";
      this.txtKontiranje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Pretrazivac3_KeyDown);
      this.txtKontiranje.Leave += new System.EventHandler(this.txtKontiranje_Leave);
      this.lblZaduzuje.Location = new System.Drawing.Point(18, 12);
      this.lblZaduzuje.Name = "lblZaduzuje";
      this.lblZaduzuje.Size = new System.Drawing.Size(166, 19);
      this.lblZaduzuje.TabIndex = 0;
      this.lblZaduzuje.Text = "&Zadužuje račun";
      this.pnlDobavljac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlDobavljac.Controls.Add(this.lblDobavljac);
      this.pnlDobavljac.Controls.Add(this.txtNaziv);
      this.pnlDobavljac.Controls.Add(this.txtMjesto);
      this.pnlDobavljac.Controls.Add(this.txtZiro);
      this.pnlDobavljac.Controls.Add(this.txtDrzava);
      this.pnlDobavljac.Controls.Add(this.txtSifraDobavljaca);
      this.pnlDobavljac.Location = new System.Drawing.Point(4, 50);
      this.pnlDobavljac.Name = "pnlDobavljac";
      this.pnlDobavljac.Size = new System.Drawing.Size(390, 183);
      this.pnlDobavljac.TabIndex = 0;
      this.lblDobavljac.Location = new System.Drawing.Point(22, 23);
      this.lblDobavljac.Name = "lblDobavljac";
      this.lblDobavljac.Size = new System.Drawing.Size(74, 17);
      this.lblDobavljac.TabIndex = 0;
      this.lblDobavljac.Text = "&Dobavljač";
      this.lblDobavljac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.txtNaziv.Location = new System.Drawing.Point(30, 58);
      this.txtNaziv.Name = Sid.PNaziv;
      this.txtNaziv.Size = new System.Drawing.Size(320, 26);
      this.txtNaziv.TabIndex = 1;
      this.txtNaziv.TabStop = false;
      this.txtNaziv.Text = "";
      this.txtMjesto.Location = new System.Drawing.Point(30, 98);
      this.txtMjesto.Name = "txtMjesto";
      this.txtMjesto.Size = new System.Drawing.Size(320, 26);
      this.txtMjesto.TabIndex = 2;
      this.txtMjesto.TabStop = false;
      this.txtMjesto.Text = "";
      this.txtZiro.Location = new System.Drawing.Point(30, 138);
      this.txtZiro.Name = Sid.PZiro;
      this.txtZiro.Size = new System.Drawing.Size(87, 26);
      this.txtZiro.TabIndex = 3;
      this.txtZiro.TabStop = false;
      this.txtZiro.Text = "";
      this.txtDrzava.Location = new System.Drawing.Point(128, 138);
      this.txtDrzava.Name = Sid.PDrzava;
      this.txtDrzava.Size = new System.Drawing.Size(221, 26);
      this.txtDrzava.TabIndex = 4;
      this.txtDrzava.TabStop = false;
      this.txtDrzava.Text = "";
      this.txtSifraDobavljaca.Location = new System.Drawing.Point(104, 18);
      this.txtSifraDobavljaca.Name = "txtSifraDobavljaca";
      this.txtSifraDobavljaca.Size = new System.Drawing.Size(49, 26);
      this.txtSifraDobavljaca.TabIndex = 0;
      this.txtSifraDobavljaca.Text = "";
      this.txtSifraDobavljaca.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtSifraDobavljaca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Pretrazivac1_KeyDown);
      this.txtSifraDobavljaca.Leave += new System.EventHandler(this.txtSifraDobavljaca_Leave);
      this.pnlDokument.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlDokument.Controls.Add(this.lnDokument);
      this.pnlDokument.Controls.Add(this.lblRacunDobavljaca);
      this.pnlDokument.Controls.Add(this.Label7);
      this.pnlDokument.Controls.Add(this.lblIzvrsen);
      this.pnlDokument.Controls.Add(this.lblDospijece);
      this.pnlDokument.Controls.Add(this.lblPozivNaBroj);
      this.pnlDokument.Controls.Add(this.txtRacunDobavljaca);
      this.pnlDokument.Controls.Add(this.txtRacun);
      this.pnlDokument.Controls.Add(this.dateValuta);
      this.pnlDokument.Controls.Add(this.dateDatum);
      this.pnlDokument.Controls.Add(this.txtPozivNaBroj);
      this.pnlDokument.Location = new System.Drawing.Point(398, 4);
      this.pnlDokument.Name = "pnlDokument";
      this.pnlDokument.Size = new System.Drawing.Size(390, 229);
      this.pnlDokument.TabIndex = 0;
      this.lnDokument.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lnDokument.Location = new System.Drawing.Point(8, 80);
      this.lnDokument.Name = "lnDokument";
      this.lnDokument.Size = new System.Drawing.Size(368, 1);
      this.lnDokument.TabIndex = 11;
      this.lblRacunDobavljaca.Location = new System.Drawing.Point(40, 46);
      this.lblRacunDobavljaca.Name = "lblRacunDobavljaca";
      this.lblRacunDobavljaca.Size = new System.Drawing.Size(80, 17);
      this.lblRacunDobavljaca.TabIndex = 0;
      this.lblRacunDobavljaca.Text = Sid.PRacun;
      this.Label7.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Label7.Location = new System.Drawing.Point(8, 99);
      this.Label7.Name = "Label7";
      this.Label7.Size = new System.Drawing.Size(184, 24);
      this.Label7.TabIndex = 2;
      this.Label7.Text = "Obrazloženje";
      this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblIzvrsen.Location = new System.Drawing.Point(90, 149);
      this.lblIzvrsen.Name = "lblIzvrsen";
      this.lblIzvrsen.Size = new System.Drawing.Size(102, 19);
      this.lblIzvrsen.TabIndex = 3;
      this.lblIzvrsen.Text = "&Izvršen";
      this.lblDospijece.Location = new System.Drawing.Point(90, 185);
      this.lblDospijece.Name = "lblDospijece";
      this.lblDospijece.Size = new System.Drawing.Size(78, 19);
      this.lblDospijece.TabIndex = 4;
      this.lblDospijece.Text = "V&aluta";
      this.lblPozivNaBroj.Location = new System.Drawing.Point(40, 21);
      this.lblPozivNaBroj.Name = "lblPozivNaBroj";
      this.lblPozivNaBroj.Size = new System.Drawing.Size(80, 17);
      this.lblPozivNaBroj.TabIndex = 5;
      this.lblPozivNaBroj.Text = Sid.PPozivNaBroj;
      this.txtRacunDobavljaca.Location = new System.Drawing.Point(127, 41);
      this.txtRacunDobavljaca.Name = Sid.PRacun;
      this.txtRacunDobavljaca.Size = new System.Drawing.Size(178, 26);
      this.txtRacunDobavljaca.TabIndex = 1;
      this.txtRacunDobavljaca.TabStop = false;
      this.txtRacunDobavljaca.Text = "";
      this.txtRacun.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.txtRacun.Location = new System.Drawing.Point(200, 95);
      this.txtRacun.Name = Sid.Racun;
      this.txtRacun.Size = new System.Drawing.Size(128, 32);
      this.txtRacun.TabIndex = 2;
      this.txtRacun.Text = "";
      this.txtRacun.Leave += new System.EventHandler(this.txtRacun_Leave);
      this.dateValuta.Flags = 65536;
      this.dateValuta.Location = new System.Drawing.Point(210, 182);
      this.dateValuta.Name = Sid.Valuta;
      this.dateValuta.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.dateValuta.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.dateValuta.TabIndex = 4;
      this.dateValuta.Text = "";
      this.dateValuta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.dateDatum.Flags = 65536;
      this.dateDatum.Location = new System.Drawing.Point(210, 146);
      this.dateDatum.Name = Sid.Datum;
      this.dateDatum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.dateDatum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.dateDatum.TabIndex = 3;
      this.dateDatum.Text = "";
      this.dateDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.dateDatum.Leave += new System.EventHandler(this.dateDatum_Leave);
      this.txtPozivNaBroj.Location = new System.Drawing.Point(127, 14);
      this.txtPozivNaBroj.Name = Sid.PPozivNaBroj;
      this.txtPozivNaBroj.Size = new System.Drawing.Size(114, 26);
      this.txtPozivNaBroj.TabIndex = 0;
      this.txtPozivNaBroj.TabStop = false;
      this.txtPozivNaBroj.Text = "";
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(792, 558);
      this.Controls.Add(this.Label6);
      this.Controls.Add(this.btnSpremi);
      this.Controls.Add(this.btnIzlaz);
      this.Controls.Add(this.pnlStavka);
      this.Controls.Add(this.Broj);
      this.Controls.Add(this.pnlKontiranje);
      this.Controls.Add(this.pnlDobavljac);
      this.Controls.Add(this.pnlDokument);
      this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "UfkUpis";
      this.Help.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "UPIS URA dokumenta";
      this.Load += new System.EventHandler(this.UfkUpis_Load);
      this.pnlStavka.ResumeLayout(false);
      this.pnlKontiranje.ResumeLayout(false);
      this.pnlDobavljac.ResumeLayout(false);
      this.pnlDokument.ResumeLayout(false);
      this.ResumeLayout(false);

   }
      [STAThread]
      public static DialogResult Run()
      {
         UfkUpis t1 = new UfkUpis();
         return t1.ShowDialog();
      }
      /// <summary>
      /// Opening the form this way changes the ledger type and the labels and sets mVr to 1 before
      /// ShowDialog, so Load and AddNew already use these values when the number is picked and the
      /// first row is created.
      /// </summary>
      public static DialogResult Zak()
      {
         UfkUpis t1 = new UfkUpis();
         t1.mDok = "ZAK"; t1.Label6.Text = "ZAK broj :"; t1.Label7.Text = "Predmet :";
         t1.mVr = 1;
         return t1.ShowDialog();
      }
      /// <summary>
      /// With uvod set, Spremi_Click saves only the document row, with no ledger or payment-order
      /// row, so the account panel is disabled and the number can be typed by hand.
      /// </summary>
      public static DialogResult Uvod()
      {
         UfkUpis t1 = new UfkUpis(); t1.uvod = true;
         t1.pnlKontiranje.Enabled = false;
         t1.Broj.ReadOnly = false;
         return t1.ShowDialog();
      }

   bool uvod;
   /// <summary>
   /// Stored in every new row's level column and used in the filter that picks the next number.
   /// </summary>
   protected int mVr;
   /// <summary>
   /// Becomes the type column of the ledger row.
   /// </summary>
   protected String mDok;


   private void UfkUpis_Load(object sender, EventArgs e)
   {
      Broj.Value = Data.Rb( Sifra.mlastkupac,Sifrarnici.DB.DokNovi+mVr+Sifrarnici.DB.FilterKraj);
      Broj.Text = Broj.Text;
      AddNew();
      txtSifraDobavljaca.Focus();
   }

   private void AddNew()
   {
      // The table is cleared so that Ura never holds more than the one pending row, which is the
      // row TUra.Da.Update saves.
      if( Ura.Count >0) TUra.Table.Clear();
      URA =Ura.AddNew(); URA.BeginEdit();
      URA[Sifra.mlevel] = mVr; 
      URA[Sifra.Sifra] = Broj.Text;
   }


   DateTime nalDatum;
    

   private void Pretrazivac1_KeyDown(object sender, KeyEventArgs e)
   {
      if (e.KeyCode == Keys.F2)
         txtSifraDobavljaca.Text = DobTrazi.Run( TDob);
   }

   private void txtSifraDobavljaca_Leave(object sender, EventArgs e)
   {
      // Leaving this box by clicking Exit would otherwise open the supplier search while the form
      // is closing.
      if (btnIzlaz.Focused) return;
      // The code is placed in the filter without quotes, so it is compared as a number; when
      // nothing matches, the search dialog supplies a code and the filter is applied again.
      Dob.RowFilter = Sid.PSifra+"="+txtSifraDobavljaca.Text+Sifrarnici.DB.FilterKraj; 
      if (Dob.Count == 0)
      {
         txtSifraDobavljaca.Text = DobTrazi.Run(TDob);
         Dob.RowFilter = Sid.PSifra + "=" + txtSifraDobavljaca.Text+Sifrarnici.DB.FilterKraj; 
      }

   }
   private void txtRacun_Leave(object sender, EventArgs e)
   {
      // Part of the generated description is selected, so typing straight away replaces that part.
      txtOpis.Text = "OBV.URA br."+txtRacun.Text+" TERET RESPUB."; txtOpis.SelectionStart = 7;
      txtOpis.SelectionLength = 23;
   }

   private void dateDatum_Leave(object sender, EventArgs e)
   {
      // The ledger row takes its date from this field, not from the bound Datum column.
      nalDatum = dateDatum.Value;
      // The due date is the document date plus the supplier's payment term in days, e.g. 1 March
      // plus 15 gives 16 March. This reads Dob[0], so it is skipped while no supplier is selected
      // or the supplier has no payment term.
      if (Dob.Count > 0 && !(Dob[0][Sid.PRok] is DBNull))
         dateValuta.Value = dateDatum.Value.AddDays(Convert.ToInt32(Dob[0][Sid.PRok]));
   }

   private void Pretrazivac2_KeyDown(object sender, KeyEventArgs e)
   {
      if (e.KeyCode == Keys.F2)
         txtZaduzuje.Text = KontoTrazi.Run( TBanka);
   }

   private void txtZaduzuje_Leave(object sender, System.EventArgs e)
   {
      // If no account matches, the name shows "!!!", the search dialog replaces the code and focus
      // returns to the box; the name is shown only once a match exists.
      Bank.RowFilter = Sid.Konto+"='"+txtZaduzuje.Text+"'"+Sifrarnici.DB.FilterKraj;
      if (Bank.Count == 0)
      {
         lblZaduzujeNaziv.Text = "!!!";
         txtZaduzuje.Text = KontoTrazi.Run( TBanka);
         Bank.RowFilter = Sid.Konto+"='"+txtZaduzuje.Text+"'"+Sifrarnici.DB.FilterKraj;
         txtZaduzuje.Focus();
      }
      if (Bank.Count > 0)
         lblZaduzujeNaziv.Text = Bank[0][Sid.PNaziv].ToString();
      txtZaduzuje.SelectionStart = 0;
      txtZaduzuje.SelectionLength = 10;
      }
private void Pretrazivac3_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.F2)
         txtKontiranje.Text = KontoTrazi.Run( TBanka);
      }

      private void txtKontiranje_Leave(object sender, System.EventArgs e)
      {
         Bank.RowFilter = Sid.Konto+"='"+txtKontiranje.Text+"'"+Sifrarnici.DB.FilterKraj;
         if (Bank.Count == 0 )
      {
         lblKontiranjeNaziv.Text = "!!!";
         txtKontiranje.Text = KontoTrazi.Run( TBanka);
         Bank.RowFilter = Sid.Konto+"='"+txtKontiranje.Text+"'"+Sifrarnici.DB.FilterKraj;
         txtKontiranje.Focus();
      }
      if (Bank.Count > 0)
         lblKontiranjeNaziv.Text = Bank[0][Sid.PNaziv].ToString();
      // A code without the separator becomes a supplier sub-account: code K and supplier S give K
      // + razd3 + S, and the name is joined the same way. If that combined account is not found,
      // it is added to the account table and saved at once.
      if (txtKontiranje.Text.IndexOf(Sifrarnici.DB.razd3) <0 ) 
      { 
         txtKontiranje.Text = txtKontiranje.Text.Trim()+ Sifrarnici.DB.razd3  +txtSifraDobavljaca.Text;
         lblKontiranjeNaziv.Text = lblKontiranjeNaziv.Text.Trim() + Sifrarnici.DB.razd3  +txtNaziv.Text;
         Bank.RowFilter = Sid.Konto + "='" + txtKontiranje.Text+"'"+Sifrarnici.DB.FilterKraj;
         if (Bank.Count == 0)
         {
            DataRowView o = Bank.AddNew(); o.BeginEdit();
            o[Sid.Konto] = txtKontiranje.Text;o[Sid.PNaziv] = lblKontiranjeNaziv.Text; o.EndEdit();TBanka.Da.Update(TBanka.Table);
         }
 }
      if (Bank.Count > 0)
         lblKontiranjeNaziv.Text = Bank[0][Sid.PNaziv].ToString();
      txtKontiranje.SelectionStart = 0;  
      txtKontiranje.SelectionLength = 10;  
   }

   private void Spremi_Click(object sender, System.EventArgs e)
   {
      // Pending edits to the supplier row are saved before its code is copied into the document.
      if (Dob[0].IsEdit) { Dob[0].EndEdit(); TDob.Da.Update(TDob.Table); }

         if (Convert.ToDouble(URA[Sid.Iznos]) != 0)
         {
            URA[Sid.DobId] = Dob[0][Sid.PSifra];
            URA[Sifra.Sifra] = Broj.Text;
            URA[Sid.Status] = "MD cbb"; URA.EndEdit();
            if( !uvod )
            {
            // Debit account from the first box, contra account from the second, and the supplier
            // code as the party. Clearing Gk after the update leaves the next save with only its
            // own new row.
            DataRowView RACUN = Gk.AddNew(); RACUN.BeginEdit();
            RACUN[Sid.Tip] = mDok;
            RACUN[Altetro.Gk.Br] = Broj.Text;
            RACUN[Sid.Datum] = nalDatum;
            RACUN[Sifra.Opis] = URA[Sifra.Opis];
            RACUN[Sid.Konto] = txtZaduzuje.Text;
            RACUN[TKgk.Iznos] = URA[Sid.Iznos];
            RACUN[Sid.Protukonto] = txtKontiranje.Text;
            RACUN[Sid.Partija] = URA[Sid.DobId].ToString();
            RACUN.EndEdit();
            TGk.Da.Update(TGk.Table);TGk.Table.Clear();
            }
            Javi.Poruka("Dokument : " + Broj.Text);
            // UplMal reads URA, so it runs after EndEdit and before AddNew clears the table.
            if( !uvod) UplMal();
            // This must precede AddNew, which clears TUra.Table and would discard the unsaved row.
            TUra.Da.Update(TUra.Table);
            Broj.Value += 1;
            AddNew();
         }
         else
         {
            Javi.Poruka("ZA UPIS je potreban IZNOS !");
         }
   }
   /// <summary>
   /// Builds one payment-order row from the current document and the selected supplier, with model
   /// "05" and a reference made by Udf.Model05 from the contra account, razd3 and the document
   /// number. When User.IspisVirmana is 1 the row goes to Hub3.Run; otherwise it is saved directly.
   /// </summary>
   void UplMal()
   {
      TVir TP = new TVir(); System.Data.DataView PL = new System.Data.DataView(TP.Table);
      DataRowView p = PL.AddNew();
      p.BeginEdit();
      p[Sifra.Opis] = "DOPR/PRIH-"+txtRacun.Text;
      p[Sid.Valuta] = URA[Sid.Valuta];
      p[Sid.Iznos] = URA[Sid.Iznos];
      p[Sid.PRacun] = Dob[0][Sid.PRacun];
      p[Sifra.Model] = "05";
      string s = txtKontiranje.Text + Sifrarnici.DB.razd3 + Broj.Text.TrimStart();  
      p[Sid.PDDF] =Udf.Model05(s) ;
      p[Sid.PNaziv] = Dob[0][Sid.PNaziv];
      p[Sid.PDrzava] = Dob[0][Sid.PDrzava];
      p[Sid.Orgj] = Sifrarnici.DB.OrganizacijskaJedinica;
      p[Sid.BPartija] = Sifrarnici.DB.BudzetskaOrgJed;
      p[Sifra.Opcina] = URA[Sid.Racun];
      p[Sid.Opt1] = 0;
      p.EndEdit();
      if (User.IspisVirmana == 1) 
         Hub3.Run(TP,PL,0);
      else
      {
         TP.Da.Update(TP.Table);
      }
   }
}
}
