/*
 * A modal form that looks up one record chosen by a number typed into Ufa, the cBox index and the
 * year in Godina, and shows its fields through data bindings on the shared Ura view. Leaving the
 * selection panel builds the SELECT text, refills tUra.Table and reads one extra value from the
 * database into lblSaldo. Leaving the Odustat button clears the table, which empties the bound
 * controls. The constructor's order matters: columns, view, controls, lists, then bindings.
 */
namespace Altetro
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using FirebirdSql.Data.FirebirdClient;
	using System.Text;

	public class UraEkran : Form
	{
		private System.ComponentModel.Container components = null;
		protected Panel Panel3;
		private Label lblZaglavlje1;
		private Label lblZaglavlje2;
		private Label lblZaglavlje3;
		private Label lblZaglavlje4;
		private Label lblZaglavlje5;
		private Panel linijaSredina;
		private Label lblIznos1;
		private Label lblIznos2;
		private Label lblUkupno;
		private Panel linijaGore;
		private Panel linijaDolje;
		private TextBox txtOpis;
		private NumEdit numIznos1;
		private NumEdit numIznos2;
		private NumEdit numUkupno;
		private NumEdit numIznos;
		protected Panel PnPla;
		private Label lblDatumPlacanja;
		private Label lblPlaceno;
		private DateEdit datPlacanja;
		private NumEdit numPlaceno;
		private Panel razdjelnik1;
		private Panel razdjelnik2;
		private Panel razdjelnik3;
		private Panel razdjelnik4;
		protected ExitBtn Odustat;
		private Panel pnOdabir;
		private Label lblGodina;
		protected ComboBox cBox;
		public BrojEdit Ufa;
		private Panel pnPartner;
		private Label lblSifra;
		private TextBox txtNaziv;
		private TextBox txtAdresa;
		private TextBox txtPosta;
		private TextBox txtMjesto;
		private TextBox txtSifra;
		private Panel pnDokument;
		private Label lblBrojRacuna;
		private Label lblDatum;
		private Label lblValuta;
		private Label lblOznaka;
		private TextBox txtOznaka;
		private DateEdit datValuta;
		protected DateEdit Datum;
		private System.Windows.Forms.TextBox txtBrojRacuna;
		private Label lblStanje;
		protected ComboBox Godina;
		protected HelpProvider Help;
		private Label lblBroj;
		private Label lblSaldo;
		protected TUra tUra;
		public DataView Ura;
		protected DataRowView row;
		protected string mUfa;

		public UraEkran()
		{
			tUra = new TUra();
			string[] FldNames = {"Datum","Opis","Iznos","Iznos1","Iznos2","Iznos3","Iznos4"};
			// The columns must exist before Ura is created and bound, or the bindings in
			// PoveziPodatke would have nothing to attach to.
			Data.AddTableColumns(tUra.Table, FldNames);

			Ura = new DataView(tUra.Table);

			InitializeComponent();
			Text = Mat.Tekst(12) + User.Naziv + Mat.Tekst(19);
			Help.HelpNamespace = User.WebHelp + Mat.Tekst(29);

			// The cBox items come from an extended property on a column. SelectedIndex later
			// enters the query as a number, so the item order is part of the query.
			string[] Odabranost = (string[])tUra.Table.Columns[Mat.Tekst(1)].ExtendedProperties[Mat.Tekst(8)];
			cBox.Items.AddRange(Odabranost);
			cBox.SelectedIndex = 0;

			// Godina is filled by reference. Run checks its item count before showing the form.
			Data.ListaGodina(Mat.Tekst(24), ref Godina);			
			PoveziPodatke();			

		}// UraEkran


		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );			
		}// Dispose

		private void InitializeComponent()
		{
			Panel3 = new Panel();
			lblZaglavlje1 = new Label();
			lblZaglavlje2 = new Label();
			lblZaglavlje3 = new Label();
			lblZaglavlje4 = new Label();
			lblZaglavlje5 = new Label();
			linijaSredina = new Panel();
			lblIznos1 = new Label();
			lblIznos2 = new Label();
			lblUkupno = new Label();
			linijaGore = new Panel();
			linijaDolje = new Panel();
			txtOpis = new TextBox();
			PnPla = new Panel();
			lblDatumPlacanja = new Label();
			lblPlaceno = new Label();
			razdjelnik1 = new Panel();
			razdjelnik2 = new Panel();
			razdjelnik3 = new Panel();
			razdjelnik4 = new Panel();
			pnOdabir = new Panel();
			Godina = new ComboBox();
			lblBroj = new Label();
			cBox = new ComboBox();
			lblGodina = new Label();
			pnPartner = new Panel();
			txtNaziv = new TextBox();
			txtAdresa = new TextBox();
			txtPosta = new TextBox();
			txtMjesto = new TextBox();
			txtSifra = new TextBox();
			lblSifra = new Label();
			pnDokument = new Panel();
			lblBrojRacuna = new Label();
			lblDatum = new Label();
			lblValuta = new Label();
			lblOznaka = new Label();
			txtOznaka = new TextBox();
			txtBrojRacuna = new TextBox();
			Help = new HelpProvider();
			lblStanje = new Label();
			lblSaldo = new Label();
			numIznos1 = new NumEdit();
			numIznos2 = new NumEdit();
			numUkupno = new NumEdit();
			numIznos = new NumEdit();
			numPlaceno = new NumEdit();
			datPlacanja = new DateEdit();
			Odustat = new ExitBtn();
			Ufa = new BrojEdit();
			datValuta = new DateEdit();
			Datum = new DateEdit();
			Panel3.SuspendLayout();
			PnPla.SuspendLayout();
			pnOdabir.SuspendLayout();
			pnPartner.SuspendLayout();
			pnDokument.SuspendLayout();
			SuspendLayout();
			// 
			// Panel3
			// 
			Panel3.BorderStyle = BorderStyle.Fixed3D;
			Panel3.Controls.Add(lblStanje);
			Panel3.Controls.Add(lblZaglavlje1);
			Panel3.Controls.Add(lblZaglavlje2);
			Panel3.Controls.Add(lblZaglavlje3);
			Panel3.Controls.Add(lblZaglavlje4);
			Panel3.Controls.Add(lblZaglavlje5);
			Panel3.Controls.Add(linijaSredina);
			Panel3.Controls.Add(lblIznos1);
			Panel3.Controls.Add(lblIznos2);
			Panel3.Controls.Add(lblUkupno);
			Panel3.Controls.Add(linijaGore);
			Panel3.Controls.Add(linijaDolje);
			Panel3.Controls.Add(txtOpis);
			Panel3.Controls.Add(numIznos1);
			Panel3.Controls.Add(numIznos2);
			Panel3.Controls.Add(numUkupno);
			Panel3.Controls.Add(numIznos);
			Panel3.Controls.Add(PnPla);
			Panel3.Controls.Add(razdjelnik1);
			Panel3.Controls.Add(razdjelnik2);
			Panel3.Controls.Add(razdjelnik3);
			Panel3.Controls.Add(razdjelnik4);
			Panel3.Location = new Point(2, 243);
			Panel3.Name = (Mat.Tekst(18)) ;
			Panel3.Size = new Size(788, 275);
			Panel3.TabIndex = 3;
			// 
			// lblZaglavlje1
			// 
			lblZaglavlje1.Location = new Point(10, 8);
			lblZaglavlje1.Name = (Mat.Tekst(51));
			lblZaglavlje1.Size = new Size(38, 19);
			lblZaglavlje1.TabIndex = 0;
			lblZaglavlje1.Text = Mat.Tekst(192);
			// 
			// lblZaglavlje2
			// 
			lblZaglavlje2.Location = new Point(96, 7);
			lblZaglavlje2.Name = (Mat.Tekst(194));
			lblZaglavlje2.Size = new Size(144, 19);
			lblZaglavlje2.TabIndex = 1;
			lblZaglavlje2.Text = Mat.Tekst(193);
			// 
			// lblZaglavlje3
			// 
			lblZaglavlje3.Location = new Point(432, 7);
			lblZaglavlje3.Name = (Mat.Tekst(22)) ;
			lblZaglavlje3.Size = new Size(64, 19);
			lblZaglavlje3.TabIndex = 2;
			lblZaglavlje3.Text = Mat.Tekst(195);
			// 
			// lblZaglavlje4
			// 
			lblZaglavlje4.Location = new Point(552, 7);
			lblZaglavlje4.Name = (Mat.Tekst(28)) ;
			lblZaglavlje4.Size = new Size(56, 19);
			lblZaglavlje4.TabIndex = 3;
			lblZaglavlje4.Text = Mat.Tekst(196);
			// 
			// lblZaglavlje5
			// 
			lblZaglavlje5.Location = new Point(688, 7);
			lblZaglavlje5.Name = (Mat.Tekst(34));
			lblZaglavlje5.Size = new Size(48, 19);
			lblZaglavlje5.TabIndex = 4;
			lblZaglavlje5.Text = Mat.Tekst(197);
			// 
			// linijaSredina
			// 
			linijaSredina.BackColor = Color.Black;
			linijaSredina.Location = new Point(-3, 99);
			linijaSredina.Name = (Mat.Tekst(25)) ;
			linijaSredina.Size = new Size(792, 1);
			linijaSredina.TabIndex = 5;
			// 
			// lblIznos1
			// 
			lblIznos1.Location = new Point(417, 129);
			lblIznos1.Name = (Mat.Tekst(42));
			lblIznos1.Size = new Size(163, 19);
			lblIznos1.TabIndex = 6;
			lblIznos1.Text = Mat.Tekst(205);
			// 
			// lblIznos2
			// 
			lblIznos2.Location = new Point(417, 159);
			lblIznos2.Name = (Mat.Tekst(45));
			lblIznos2.Size = new Size(189, 19);
			lblIznos2.TabIndex = 7;
			lblIznos2.Text = Mat.Tekst(206);
			// 
			// lblUkupno
			// 
			lblUkupno.Location = new Point(434, 227);
			lblUkupno.Name = (Mat.Tekst(48));
			lblUkupno.Size = new Size(134, 19);
			lblUkupno.TabIndex = 8;
			lblUkupno.Text = Mat.Tekst(207);
			// 
			// linijaGore
			// 
			linijaGore.BackColor = Color.Black;
			linijaGore.Location = new Point(-1, 38);
			linijaGore.Name = (Mat.Tekst(21)) ;
			linijaGore.Size = new Size(783, 1);
			linijaGore.TabIndex = 9;
			// 
			// linijaDolje
			// 
			linijaDolje.BackColor = Color.Black;
			linijaDolje.Location = new Point(73, 204);
			linijaDolje.Name = (Mat.Tekst(23)) ;
			linijaDolje.Size = new Size(711, 1);
			linijaDolje.TabIndex = 10;
			// 
			// txtOpis
			// 
			txtOpis.Location = new Point(58, 62);
			txtOpis.Name = (Mat.Tekst(126)) ;
			txtOpis.Size = new Size(333, 26);
			txtOpis.TabIndex = 13;
			txtOpis.TabStop = false;
			// 
			// PnPla
			// 
			PnPla.BackColor = Color.Ivory;
			PnPla.BorderStyle = BorderStyle.Fixed3D;
			PnPla.Controls.Add(numPlaceno);
			PnPla.Controls.Add(lblDatumPlacanja);
			PnPla.Controls.Add(lblPlaceno);
			PnPla.Controls.Add(datPlacanja);
			PnPla.Location = new Point(6, 115);
			PnPla.Name = (Mat.Tekst(38));
			PnPla.Size = new Size(406, 75);
			PnPla.TabIndex = 18;
			PnPla.Visible = false;
			// 
			// lblDatumPlacanja
			// 
			lblDatumPlacanja.Location = new Point(35, 11);
			lblDatumPlacanja.Name = (Mat.Tekst(172));
			lblDatumPlacanja.Size = new Size(149, 19);
			lblDatumPlacanja.TabIndex = 0;
			lblDatumPlacanja.Text = Mat.Tekst(162);
			// 
			// lblPlaceno
			// 
			lblPlaceno.Location = new Point(35, 43);
			lblPlaceno.Name = (Mat.Tekst(173));
			lblPlaceno.Size = new Size(269, 19);
			lblPlaceno.TabIndex = 1;
			lblPlaceno.Text = Mat.Tekst(161);
			// 
			// razdjelnik1
			// 
			razdjelnik1.BorderStyle = BorderStyle.Fixed3D;
			razdjelnik1.Location = new Point(400, 0);
			razdjelnik1.Name = (Mat.Tekst(125)) ;
			razdjelnik1.Size = new Size(2, 108);
			razdjelnik1.TabIndex = 19;
			razdjelnik1.Text = " ";
			// 
			// razdjelnik2
			// 
			razdjelnik2.BorderStyle = BorderStyle.Fixed3D;
			razdjelnik2.Location = new Point(510, 0);
			razdjelnik2.Name = " ";
			razdjelnik2.Size = new Size(2, 108);
			razdjelnik2.TabIndex = 20;
			razdjelnik2.Text = " ";
			// 
			// razdjelnik3
			// 
			razdjelnik3.BorderStyle = BorderStyle.Fixed3D;
			razdjelnik3.Location = new Point(51, 0);
			razdjelnik3.Name = (Mat.Tekst(181));
			razdjelnik3.Size = new Size(2, 108);
			razdjelnik3.TabIndex = 21;
			razdjelnik3.Text = " ";
			// 
			// razdjelnik4
			// 
			razdjelnik4.BorderStyle = BorderStyle.Fixed3D;
			razdjelnik4.Location = new Point(620, 0);
			razdjelnik4.Name = (Mat.Tekst(132)) ;
			razdjelnik4.Size = new Size(2, 270);
			razdjelnik4.TabIndex = 22;
			razdjelnik4.Text = " ";
			// 
			// pnOdabir
			// 
			pnOdabir.BorderStyle = BorderStyle.Fixed3D;
			pnOdabir.Controls.Add(Godina);
			pnOdabir.Controls.Add(Ufa);
			pnOdabir.Controls.Add(lblBroj);
			pnOdabir.Controls.Add(cBox);
			pnOdabir.Controls.Add(lblGodina);
			pnOdabir.Location = new Point(0, 0);
			pnOdabir.Name = (Mat.Tekst(37)) ;
			pnOdabir.Size = new Size(792, 52);
			pnOdabir.TabIndex = 0;
			pnOdabir.Leave += new EventHandler(Odabir_Leave);
			// 
			// Godina
			// 
			Godina.DropDownStyle = ComboBoxStyle.DropDownList;
			Godina.Location = new Point(622, 11);
			Godina.MaxDropDownItems = 4;
			Godina.Name = (Mat.Tekst(19)) ;
			Godina.Size = new Size(64, 27);
			Godina.TabIndex = 7;
			// 
			// lblBroj
			// 
			lblBroj.Location = new Point(338, 16);
			lblBroj.Name = (Mat.Tekst(17)) ;
			lblBroj.Size = new Size(56, 22);
			lblBroj.TabIndex = 4;
			lblBroj.Text = Mat.Tekst(185);
			// 
			// cBox
			// 
			cBox.Location = new Point(7, 11);
			cBox.Name = (Mat.Tekst(15)) ;
			cBox.Size = new Size(195, 27);
			cBox.TabIndex = 1;
			cBox.TabStop = false;
			// 
			// lblGodina
			// 
			lblGodina.Location = new Point(600, 15);
			lblGodina.Name = (Mat.Tekst(30)) ;
			lblGodina.Size = new Size(149, 22);
			lblGodina.TabIndex = 0;
			lblGodina.Text = Mat.Tekst(188);
			// 
			// pnPartner
			// 
			pnPartner.BorderStyle = BorderStyle.Fixed3D;
			pnPartner.Controls.Add(txtNaziv);
			pnPartner.Controls.Add(txtAdresa);
			pnPartner.Controls.Add(txtPosta);
			pnPartner.Controls.Add(txtMjesto);
			pnPartner.Controls.Add(txtSifra);
			pnPartner.Controls.Add(lblSifra);
			pnPartner.Location = new Point(3, 56);
			pnPartner.Name = (Mat.Tekst(40)) ;
			pnPartner.Size = new Size(387, 183);
			pnPartner.TabIndex = 1;
			// 
			// txtNaziv
			// 
			txtNaziv.Location = new Point(30, 58);
			txtNaziv.Name = (Mat.Tekst(193)) ;
			txtNaziv.Size = new Size(320, 26);
			txtNaziv.TabIndex = 1;
			txtNaziv.TabStop = false;
			// 
			// txtAdresa
			// 
			txtAdresa.Location = new Point(30, 98);
			txtAdresa.Name = (Mat.Tekst(201)) ;
			txtAdresa.Size = new Size(320, 26);
			txtAdresa.TabIndex = 2;
			txtAdresa.TabStop = false;
			// 
			// txtPosta
			// 
			txtPosta.Location = new Point(30, 138);
			txtPosta.Name = (Mat.Tekst(53)) ;
			txtPosta.Size = new Size(87, 26);
			txtPosta.TabIndex = 3;
			txtPosta.TabStop = false;
			// 
			// txtMjesto
			// 
			txtMjesto.Location = new Point(128, 138);
			txtMjesto.Name = (Mat.Tekst(130)) ;
			txtMjesto.Size = new Size(221, 26);
			txtMjesto.TabIndex = 4;
			txtMjesto.TabStop = false;
			// 
			// txtSifra
			// 
			txtSifra.Location = new Point(98, 18);
			txtSifra.Name = (Mat.Tekst(184)) ;
			txtSifra.Size = new Size(49, 26);
			txtSifra.TabIndex = 5;
			txtSifra.TabStop = false;
			// 
			// lblSifra
			// 
			lblSifra.Location = new Point(30, 23);
			lblSifra.Name = (Mat.Tekst(41));
			lblSifra.Size = new Size(74, 17);
			lblSifra.TabIndex = 0;
			lblSifra.Text = Mat.Tekst(204);
			// 
			// pnDokument
			// 
			pnDokument.BorderStyle = BorderStyle.Fixed3D;
			pnDokument.Controls.Add(lblBrojRacuna);
			pnDokument.Controls.Add(lblDatum);
			pnDokument.Controls.Add(lblValuta);
			pnDokument.Controls.Add(lblOznaka);
			pnDokument.Controls.Add(txtOznaka);
			pnDokument.Controls.Add(datValuta);
			pnDokument.Controls.Add(Datum);
			pnDokument.Controls.Add(txtBrojRacuna);
			pnDokument.Location = new Point(394, 56);
			pnDokument.Name = (Mat.Tekst(24)) ;
			pnDokument.Size = new Size(395, 183);
			pnDokument.TabIndex = 2;
			// 
			// lblBrojRacuna
			// 
			lblBrojRacuna.Location = new Point(106, 50);
			lblBrojRacuna.Name = (Mat.Tekst(25)) ;
			lblBrojRacuna.Size = new Size(89, 24);
			lblBrojRacuna.TabIndex = 0;
			lblBrojRacuna.Text = Mat.Tekst(198);
			// 
			// lblDatum
			// 
			lblDatum.Location = new Point(106, 102);
			lblDatum.Name = (Mat.Tekst(26));
			lblDatum.Size = new Size(102, 19);
			lblDatum.TabIndex = 1;
			lblDatum.Text = Mat.Tekst(199);
			// 
			// lblValuta
			// 
			lblValuta.Location = new Point(106, 141);
			lblValuta.Name = (Mat.Tekst(14));
			lblValuta.Size = new Size(70, 19);
			lblValuta.TabIndex = 2;
			lblValuta.Text = Mat.Tekst(203);
			// 
			// lblOznaka
			// 
			lblOznaka.Location = new Point(340, 9);
			lblOznaka.Name = (Mat.Tekst(13)) ;
			lblOznaka.Size = new Size(13, 24);
			lblOznaka.TabIndex = 3;
			lblOznaka.Text = Mat.Tekst(165);
			// 
			// txtOznaka
			// 
			txtOznaka.Location = new Point(357, 7);
			txtOznaka.MaxLength = 5;
			txtOznaka.Name = (Mat.Tekst(127)) ;
			txtOznaka.Size = new Size(24, 26);
			txtOznaka.TabIndex = 4;
			txtOznaka.TabStop = false;
			txtOznaka.TextAlign = HorizontalAlignment.Center;
			// 
			// txtBrojRacuna
			// 
			txtBrojRacuna.Location = new Point(226, 45);
			txtBrojRacuna.Name = (Mat.Tekst(128));
			txtBrojRacuna.Size = new Size(86, 26);
			txtBrojRacuna.TabIndex = 7;
			txtBrojRacuna.TabStop = false;
			// 
			// lblStanje
			// 
			lblStanje.AutoSize = true;
			lblStanje.Font = new Font(Mat.Tekst(8), 9.75f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
			lblStanje.Location = new Point(11, 252);
			lblStanje.Name = (Mat.Tekst(147));
			lblStanje.Size = new Size(148, 15);
			lblStanje.TabIndex = 23;
			lblStanje.Text = Mat.Tekst(208);
			// 
			// lblSaldo
			// 
			lblSaldo.AutoSize = true;
			lblSaldo.Font = new Font(Mat.Tekst(8), 11.25f, (FontStyle.Bold | FontStyle.Italic), GraphicsUnit.Point, ((byte)(238)));
			lblSaldo.Location = new Point(164, 496);
			lblSaldo.Name = (Mat.Tekst(146));
			lblSaldo.Size = new Size(46, 18);
			lblSaldo.TabIndex = 24;
			lblSaldo.Text = Mat.Tekst(164);
			// 
			// numIznos1
			// 
			numIznos1.DisplayMask = Mat.Tekst(36);
			numIznos1.Location = new Point(650, 121);
			numIznos1.MaxLength = 13;
			numIznos1.Name = (Mat.Tekst(49)) ;
			numIznos1.Size = new Size(110, 26);
			numIznos1.TabIndex = 14;
			numIznos1.TabStop = false;
			numIznos1.Text = Mat.Tekst(115);
			numIznos1.TextAlign = HorizontalAlignment.Right;
			numIznos1.Value = 0;
			// 
			// numIznos2
			// 
			numIznos2.DisplayMask = Mat.Tekst(36);
			numIznos2.Location = new Point(650, 159);
			numIznos2.MaxLength = 13;
			numIznos2.Name = (Mat.Tekst(50)) ;
			numIznos2.Size = new Size(110, 26);
			numIznos2.TabIndex = 15;
			numIznos2.TabStop = false;
			numIznos2.Text = Mat.Tekst(115);
			numIznos2.TextAlign = HorizontalAlignment.Right;
			numIznos2.Value = 0;
			// 
			// numUkupno
			// 
			numUkupno.DisplayMask = Mat.Tekst(36);
			numUkupno.Location = new Point(650, 221);
			numUkupno.MaxLength = 13;
			numUkupno.Name = (Mat.Tekst(197)) ;
			numUkupno.Size = new Size(110, 26);
			numUkupno.TabIndex = 16;
			numUkupno.TabStop = false;
			numUkupno.Text = Mat.Tekst(115);
			numUkupno.TextAlign = HorizontalAlignment.Right;
			numUkupno.Value = 0;
			// 
			// numIznos
			// 
			numIznos.DisplayMask = Mat.Tekst(36);
			numIznos.Location = new Point(650, 63);
			numIznos.MaxLength = 13;
			numIznos.Name = (Mat.Tekst(43)) ;
			numIznos.Size = new Size(110, 26);
			numIznos.TabIndex = 17;
			numIznos.TabStop = false;
			numIznos.Text = Mat.Tekst(115);
			numIznos.TextAlign = HorizontalAlignment.Right;
			numIznos.Value = 0;
			// 
			// numPlaceno
			// 
			numPlaceno.DisplayMask = Mat.Tekst(36);
			numPlaceno.Location = new Point(137, 40);
			numPlaceno.MaxLength = 13;
			numPlaceno.Name = (Mat.Tekst(171)) ;
			numPlaceno.Size = new Size(110, 26);
			numPlaceno.TabIndex = 3;
			numPlaceno.TabStop = false;
			numPlaceno.Text = Mat.Tekst(115);
			numPlaceno.TextAlign = HorizontalAlignment.Right;
			numPlaceno.Value = 0;
			// 
			// datPlacanja
			// 
			datPlacanja.Day = 1;
			datPlacanja.Flags = 65536;
			datPlacanja.Location = new Point(190, 9);
			datPlacanja.MaxLength = 10;
			datPlacanja.Month = 1;
			datPlacanja.Name = Mat.Tekst(172);
			datPlacanja.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			datPlacanja.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			datPlacanja.Size = new Size(109, 26);
			datPlacanja.TabIndex = 2;
			datPlacanja.TabStop = false;
			datPlacanja.Text = Mat.Tekst(32);
			datPlacanja.TextAlign = HorizontalAlignment.Center;
			datPlacanja.Value = new DateTime(2007, 1, 1, 0, 0, 0, 0);
			datPlacanja.Year = 2007;
			// 
			// Odustat
			// 
			Odustat.DialogResult = DialogResult.Cancel;
			Odustat.Font = new Font(Mat.Tekst(8), 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			Odustat.Location = new Point(528, 533);
			Odustat.Name = (Mat.Tekst(16)) ;
			Odustat.Size = new Size(120, 30);
			Odustat.TabIndex = 5;
			Odustat.Text = Mat.Tekst(194);
			Odustat.Leave += new EventHandler(Odustat_Leave);
			// 
			// Ufa
			// 
			Ufa.Location = new Point(394, 11);
			Ufa.MaxLength = 5;
			Ufa.Name = Mat.Tekst(127);
			Ufa.Size = new Size(58, 26);
			Ufa.TabIndex = 2;
			Ufa.Text = Mat.Tekst(166);
			Ufa.TextAlign = HorizontalAlignment.Center;
			// 
			// datValuta
			// 
			datValuta.Day = 1;
			datValuta.Flags = 65536;
			datValuta.Location = new Point(226, 138);
			datValuta.MaxLength = 10;
			datValuta.Month = 1;
			datValuta.Name = (Mat.Tekst(185)) ;
			datValuta.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			datValuta.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			datValuta.Size = new Size(81, 26);
			datValuta.TabIndex = 5;
			datValuta.TabStop = false;
			datValuta.Text = Mat.Tekst(32);
			datValuta.TextAlign = HorizontalAlignment.Center;
			datValuta.Value = new DateTime(2007, 1, 1, 0, 0, 0, 0);
			datValuta.Year = 2007;
			// 
			// Datum
			// 
			Datum.Day = 1;
			Datum.Flags = 65536;
			Datum.Location = new Point(226, 98);
			Datum.MaxLength = 10;
			Datum.Month = 1;
			Datum.Name = (Mat.Tekst(46)) ;
			Datum.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			Datum.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			Datum.Size = new Size(81, 26);
			Datum.TabIndex = 6;
			Datum.TabStop = false;
			Datum.Text = Mat.Tekst(32);
			Datum.TextAlign = HorizontalAlignment.Center;
			Datum.Value = new DateTime(2007, 1, 1, 0, 0, 0, 0);
			Datum.Year = 2007;
			// 
			// UraEkran
			// 
			AutoScaleBaseSize = new Size(7, 19);
			ClientSize = new Size(792, 573);
			Controls.Add(lblSaldo);
			Controls.Add(Panel3);
			Controls.Add(Odustat);
			Controls.Add(pnOdabir);
			Controls.Add(pnPartner);
			Controls.Add(pnDokument);
			Font = new Font(Mat.Tekst(8), 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			Help.SetHelpNavigator(this, HelpNavigator.Topic);
			Name = Mat.Tekst(50);
			Help.SetShowHelp(this, true);
			StartPosition = FormStartPosition.CenterScreen;
			Text = Mat.Tekst(17);
			Panel3.ResumeLayout(false);
			Panel3.PerformLayout();
			PnPla.ResumeLayout(false);
			PnPla.PerformLayout();
			pnOdabir.ResumeLayout(false);
			pnOdabir.PerformLayout();
			pnPartner.ResumeLayout(false);
			pnPartner.PerformLayout();
			pnDokument.ResumeLayout(false);
			pnDokument.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}// InitializeComponent

		[STAThread]
		public static DialogResult Run()
		{
			UraEkran dnEkr = new UraEkran();

			if(dnEkr.Godina.Items.Count > 0)
			{
				return dnEkr.ShowDialog();
			}
			else
			{
				return DialogResult.Cancel;
			}
			
		}// Run

		/// <summary>
		/// Every binding uses the same Ura view, so all controls follow one current row, which is
		/// the first row after each fill.
		/// </summary>
		private void PoveziPodatke()
		{
			Data.Bind(ref txtOpis, Ura, Mat.Tekst(1));

			numIznos1.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(186)));
			numIznos2.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(182)));
			numUkupno.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(175)));
			numIznos.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(177)));
			datPlacanja.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(174)));
			numPlaceno.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(176)));

			Data.Bind(ref txtNaziv, Ura, Mat.Tekst(180));
			Data.Bind(ref txtAdresa, Ura, Mat.Tekst(178));
			Data.Bind(ref txtPosta, Ura, Mat.Tekst(179));
			Data.Bind(ref txtMjesto, Ura, Mat.Tekst(167));
			Data.Bind(ref txtSifra, Ura, Mat.Tekst(169));
			txtOznaka.DataBindings.Add(new Binding(Mat.Tekst(31), Ura, Mat.Tekst(190)));
			datValuta.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(189)));
			Datum.DataBindings.Add(new Binding(Mat.Tekst(23), Ura, Mat.Tekst(191)));
			Data.Bind(ref txtBrojRacuna, Ura, Mat.Tekst(168));
		}// PoveziPodatke

		private void Odabir_Leave(object sender, EventArgs e)
		{
			// Moving focus to Odustat skips the lookup, so cancelling does not run a query first.
			if(Odustat.Focused) return;

			// Doubling single quotes lets the typed number sit inside a quoted literal in the SQL
			// text built by SelectString and below.
			mUfa = (Ufa.Text ?? string.Empty).Replace("'", "''");
			tUra.Da.SelectCommand.CommandText = SelectString();

			// Fill adds rows to those already present, so old rows are removed first.
			if(tUra.Table.Rows.Count > 0) tUra.Table.Clear();
			tUra.Da.Fill(tUra.Table);

			// nema podataka
			if(Ura.Count == 0)
			{
				// On no match the panel and lblSaldo keep their earlier state and focus returns to
				// the year.
				Javi.Poruka(Poruka.Informacija, (cBox.Text + Mat.Tekst(164) + Godina.SelectedItem + Mat.Tekst(133)));
				Godina.Focus();
				return;
			}

			row = Ura[0];

			// The payment panel shows only when that column is non-zero; for example, 0 hides it
			// and 150.5 shows it.
			if(Convert.ToDouble(row[Mat.Tekst(176)]) == 0)
			{
				PnPla.Visible = false;
			}
			else
			{
				PnPla.Visible = true;
			}

			string Iznos = Udf.NumPointSep(row[Mat.Tekst(175)]);
			
			StringBuilder sb = new StringBuilder();

			sb.Append(Mat.Tekst(154));
			sb.Append(Mat.Tekst(148) + mUfa + Mat.Tekst(120));
			sb.Append(Mat.Tekst(150) + Datum.Text + Mat.Tekst(130) + Iznos + Mat.Tekst(39));

			// A separate connection is opened for this one query, and only column 0 of the first
			// row is read.
			FbConnection MyConn = new MyConn().Conn;
			MyConn.Open();

			FbCommand DbCom = new FbCommand(sb.ToString(), MyConn);
			FbDataReader rR = DbCom.ExecuteReader();

			rR.Read();
			string Ost = rR.GetString(0);

			rR.Close();
			MyConn.Close();
			lblSaldo.Text = Ost;

		}// Odabir_Leave

		/// <summary>
		/// Virtual so a derived form can supply its own query. It reads mUfa, so mUfa must be set
		/// first, as Odabir_Leave does.
		/// </summary>
		protected virtual string SelectString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Mat.Tekst(151));
			sb.Append(Mat.Tekst(159));
			sb.Append(Mat.Tekst(156));
			sb.Append(Mat.Tekst(157));
			sb.Append(Mat.Tekst(155));
			sb.Append(Mat.Tekst(158));
			sb.Append(Mat.Tekst(152) + mUfa + Mat.Tekst(120));
			sb.Append(Mat.Tekst(160) + Godina.Text + Mat.Tekst(122));
			sb.Append(Mat.Tekst(153) + Godina.Text + Mat.Tekst(135));
			sb.Append(cBox.SelectedIndex + Mat.Tekst(39));
			
			return sb.ToString();
		}

		private void Odustat_Leave(object sender, EventArgs e)
		{
			// Resets the number and empties the table so the bound fields show nothing for the
			// next entry.
			Ufa.Text = Mat.Tekst(164);
			if(tUra.Table.Rows.Count > 0) tUra.Table.Clear();
		}// Odustat_Leave
	}// class

}// namespace
