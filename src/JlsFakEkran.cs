/*
 * Runs a modal invoice screen built around one row that the caller passes in. Run sets that row
 * before the form is shown, and the Load handler then binds the header controls to it and to an
 * XRac object, builds the payment reference, and rebuilds the item grid from Prostor rows that
 * match the customer and the selected type. Whether the row's TECAJ is zero decides the Storno
 * layout. The F A K T U R A button opens a file whose name comes from the invoice number and the
 * date's month, using the program associated with it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Diagnostics;
using System.IO;

namespace Altetro
{	
	public class JlsFakEkran : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Panel Zaglavlje;
		protected Panel IdRacuna;
		private System.Windows.Forms.Label label12;
		private Label label11;
		private Label label10;
		public DateEdit DATUM;
		public DateEdit VALUTA;
		public BrojEdit Broj;
		private Panel KUPAC;
		private System.Windows.Forms.Label label27;
		public TextBox Naziv;
		public TextBox Ulica;
		public TextBox Posta;
		public TextBox OIB;
		protected Panel PnIznos;
		private Label label7;
		public NumEdit IZNOS;
		private Panel panel15;
		private ProcesBtn Obradi;
		private ExitBtn ExitBtn1;
		public TextBox Pob;
		private MyToolTip mtt;
		protected HelpProvider Help;
		public TextBox Koment;
		private Label label5;
		public myGridView Grid;
		private ProcesBtn ProcKol;
		private Panel Panel1;
		public TextBox KUP;
		protected Label KupBr;
		protected Label NazivFak;
		private Label label25;
		private Label label24;
		public TextBox OPIS;
		public ComboBox Vrsta;
		public TextBox Mod;
		public TextBox Grad;
		private Panel panel1;
		private NumEdit Tecaj;
		private Label label3;
		private Label label2;
		private DateEdit DatTec;
		public TKfa tKfa;
		public DataView Kfa;
		public DataRowView drv;
		private TProstor tProstor;
		public DataView Prostor;
		public XRac xRac;
		private VRacline vRacline;
		public DataView Racline;
		bool storno;
		/// <summary>
		/// The Prostor table is filled at once so TijeloFakture can filter it later. Kfa's table is
		/// used here only for the item list stored in the VRSTA column's extended properties.
		/// </summary>
		public JlsFakEkran()
		{
			tKfa=new TKfa();
			Kfa = new DataView(tKfa.Table);

			tProstor=new TProstor();
			tProstor.Da.Fill(tProstor.Table);
			Prostor = new DataView(tProstor.Table);

			xRac = new XRac();

			vRacline = new VRacline();
			Racline = new DataView(vRacline.Table);

			InitializeComponent();
			Text="Fakturiranje: `"+User.Naziv+"`";
			Help.HelpNamespace=User.WebHelp+"JlsFakture.htm";
			Grid.DataSource=Racline;
			Grid.ColArray=new[]{"Br","Naziv","Kol","Jmj","Cijena","Iznos","Rbr"};
			Grid.ReadOnly=false;
			Grid.ExitTo=OPIS;
			Grid.Columns[1].DefaultCellStyle.WrapMode=DataGridViewTriState.True;
			Grid.AutoSizeRowsMode=DataGridViewAutoSizeRowsMode.AllCells;
			// Vrsta binds SelectedIndex to VRSTA, so the position of each item in this array is
			// the number stored in the row.
			string[] sfl=(string[])Kfa.Table.Columns["VRSTA"].ExtendedProperties["WhenNewItem"];
			Vrsta.Items.AddRange(sfl);
		}
		public bool Storno
		{
			get{return storno;}
			set
			{
				storno=value;
				// With Storno on, the exchange-rate panel is hidden, ProcKol is shown and the
				// three buttons are spread to 106/336/566. With it off, ProcKol is hidden and the
				// two remaining buttons sit at 182/488.
				if(storno==true)
				{
					panel1.Visible=false;
					Obradi.Left=106;
					ProcKol.Visible=true; 
					ProcKol.Left=336;
					ExitBtn1.Left=566; 
				}
				else
				{
					panel1.Visible=true;
					ProcKol.Visible=false;
					Obradi.Left=182;
					ExitBtn1.Left=488;  
				}
			}
		}
		/// <summary>
		/// drv must already be set. Calling this a second time would bind the same control
		/// properties again, which WinForms rejects. Mod, Pob and Koment bind to xRac, not to the
		/// row.
		/// </summary>
		private void Bind()
		{
			Vrsta.DataBindings.Add(new Binding("SelectedIndex", drv, "VRSTA"));
			KUP.DataBindings.Add(new Binding("Text", drv, "KUP"));
			Naziv.DataBindings.Add(new Binding("Text", drv, "NAZIV"));
			Ulica.DataBindings.Add(new Binding("Text", drv, "ADRESA"));
			Posta.DataBindings.Add(new Binding("Text", drv, "POSTA"));
			OIB.DataBindings.Add(new Binding("Text", drv, "OIB"));
			Broj.DataBindings.Add(new Binding("Text", drv, "BR"));
			DATUM.DataBindings.Add(new Binding("Value", drv, "DATUM"));
			VALUTA.DataBindings.Add(new Binding("Value", drv, "VALUTA"));
			Mod.DataBindings.Add(new Binding("Text", xRac, "Mod"));
			Pob.DataBindings.Add(new Binding("Text", xRac, "Pob"));
			IZNOS.DataBindings.Add(new Binding("Value", drv, "IZNOS"));
			OPIS.DataBindings.Add(new Binding("Text", drv, "OPIS"));
			Koment.DataBindings.Add(new Binding("Text", xRac, "Koment"));
			DatTec.DataBindings.Add(new Binding("Text", drv, "DATTEC"));
			Tecaj.DataBindings.Add(new Binding("Text", drv, "TECAJ"));
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.Zaglavlje = new System.Windows.Forms.Panel();
			this.IdRacuna = new System.Windows.Forms.Panel();
			this.Mod = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.Pob = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.DATUM = new Altetro.DateEdit();
			this.VALUTA = new Altetro.DateEdit();
			this.Broj = new Altetro.BrojEdit();
			this.KUPAC = new System.Windows.Forms.Panel();
            this.Grad = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.Naziv = new System.Windows.Forms.TextBox();
			this.Ulica = new System.Windows.Forms.TextBox();
			this.Posta = new System.Windows.Forms.TextBox();
			this.OIB = new System.Windows.Forms.TextBox();
			this.PnIznos = new System.Windows.Forms.Panel();
			this.label24 = new System.Windows.Forms.Label();
			this.Koment = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.IZNOS = new Altetro.NumEdit();
			this.panel15 = new System.Windows.Forms.Panel();
			this.OPIS = new System.Windows.Forms.TextBox();
			this.Help = new System.Windows.Forms.HelpProvider();
			this.NazivFak = new System.Windows.Forms.Label();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Vrsta = new System.Windows.Forms.ComboBox();
			this.KUP = new System.Windows.Forms.TextBox();
			this.KupBr = new System.Windows.Forms.Label();
			this.ProcKol = new Altetro.ProcesBtn();
			this.Obradi = new Altetro.ProcesBtn();
			this.ExitBtn1 = new Altetro.ExitBtn();
			this.Grid = new Altetro.myGridView();
			this.mtt = new Altetro.MyToolTip(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.Tecaj = new Altetro.NumEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.DatTec = new Altetro.DateEdit();
			this.Zaglavlje.SuspendLayout();
			this.IdRacuna.SuspendLayout();
			this.KUPAC.SuspendLayout();
			this.PnIznos.SuspendLayout();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Zaglavlje
			// 
			this.Zaglavlje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Zaglavlje.Controls.Add(this.IdRacuna);
			this.Zaglavlje.Controls.Add(this.KUPAC);
			this.Zaglavlje.Location = new System.Drawing.Point(0, 0);
			this.Zaglavlje.Name = "Zaglavlje";
			this.Zaglavlje.Size = new System.Drawing.Size(792, 210);
			this.Zaglavlje.TabIndex = 0;
			this.Zaglavlje.Text = "Zaglavlje";
			// 
			// IdRacuna
			// 
			this.IdRacuna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IdRacuna.Controls.Add(this.Mod);
			this.IdRacuna.Controls.Add(this.label25);
			this.IdRacuna.Controls.Add(this.Pob);
			this.IdRacuna.Controls.Add(this.label12);
			this.IdRacuna.Controls.Add(this.label11);
			this.IdRacuna.Controls.Add(this.label10);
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
            this.Mod.Text = "HR68";
			this.Mod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(19, 134);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(94, 19);
			this.label25.TabIndex = 6;
			this.label25.Text = "Model, Broj Pri.";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(110, 21);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(115, 24);
			this.label12.TabIndex = 0;
			this.label12.Text = "Broj R A Č U N A";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(80, 68);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(133, 19);
			this.label11.TabIndex = 1;
			this.label11.Text = "D A T U M";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(80, 98);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(133, 19);
			this.label10.TabIndex = 2;
			this.label10.Text = "D A T U M  valute";
			// 
			// DATUM
			// 
			this.DATUM.Day = 1;
			this.DATUM.Flags = 0;
			this.DATUM.Location = new System.Drawing.Point(219, 64);
			this.DATUM.MaxLength = 18;
			this.DATUM.Month = 1;
			this.DATUM.Name = "DATUM";
			this.DATUM.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.DATUM.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DATUM.Size = new System.Drawing.Size(99, 26);
			this.DATUM.TabIndex = 2;
			this.DATUM.TabStop = false;
			this.DATUM.Text = "01.01.2007";
			this.DATUM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.DATUM.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
			this.DATUM.Year = 2007;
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
			this.VALUTA.Text = "08.06.2006";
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
			this.Broj.Text = "12345";
			this.Broj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// KUPAC
			// 
			this.KUPAC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.KUPAC.Controls.Add(this.Grad);
			this.KUPAC.Controls.Add(this.label27);
			this.KUPAC.Controls.Add(this.Naziv);
			this.KUPAC.Controls.Add(this.Ulica);
			this.KUPAC.Controls.Add(this.Posta);
			this.KUPAC.Controls.Add(this.OIB);
			this.KUPAC.Location = new System.Drawing.Point(0, 38);
			this.KUPAC.Name = "KUPAC";
			this.KUPAC.Size = new System.Drawing.Size(393, 172);
			this.KUPAC.TabIndex = 0;
			// 
			// Grad
			// 
			this.Grad.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Grad.Location = new System.Drawing.Point(141, 88);
			this.Grad.Name = "Grad";
			this.Grad.ReadOnly=true;
			this.Grad.Size = new System.Drawing.Size(214, 26);
			this.Grad.TabIndex = 6;
			this.Grad.TabStop = false;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(86, 126);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(104, 19);
			this.label27.TabIndex = 1;
			this.label27.Text = "Područje djelat.";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Naziv
			// 
			this.Naziv.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Naziv.Location = new System.Drawing.Point(35, 17);
			this.Naziv.Name = "Naziv";
			this.Naziv.ReadOnly=true;
			this.Naziv.Size = new System.Drawing.Size(320, 26);
			this.Naziv.TabIndex = 1;
			this.Naziv.TabStop = false;
			// 
			// Ulica
			// 
			this.Ulica.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Ulica.Location = new System.Drawing.Point(35, 53);
			this.Ulica.Name = "Ulica";
			this.Ulica.ReadOnly=true;
			this.Ulica.Size = new System.Drawing.Size(320, 26);
			this.Ulica.TabIndex = 2;
			this.Ulica.TabStop = false;
			// 
			// Posta
			// 
			this.Posta.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Posta.Location = new System.Drawing.Point(35, 88);
			this.Posta.Name = "Posta";
			this.Posta.ReadOnly=true;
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
			this.OIB.ReadOnly=true;
			this.OIB.Size = new System.Drawing.Size(158, 26);
			this.OIB.TabIndex = 5;
			this.OIB.TabStop = false;
			this.OIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PnIznos
			// 
			this.PnIznos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.PnIznos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PnIznos.Controls.Add(this.label24);
			this.PnIznos.Controls.Add(this.Koment);
			this.PnIznos.Controls.Add(this.label5);
			this.PnIznos.Controls.Add(this.label7);
			this.PnIznos.Controls.Add(this.IZNOS);
			this.PnIznos.Controls.Add(this.panel15);
			this.PnIznos.Controls.Add(this.OPIS);
			this.PnIznos.Location = new System.Drawing.Point(0, 331);
			this.PnIznos.Name = "PnIznos";
			this.PnIznos.Size = new System.Drawing.Size(792, 147);
			this.PnIznos.TabIndex = 4;
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label24.Location = new System.Drawing.Point(10, 104);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(117, 15);
			this.label24.TabIndex = 20;
			this.label24.Text = "Interni prijenos fakturiranih količina";
			// 
			// Koment
			// 
			this.Koment.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Koment.Location = new System.Drawing.Point(83, 61);
			this.Koment.Name = "Koment";
			this.Koment.Size = new System.Drawing.Size(687, 22);
			this.Koment.TabIndex = 4;
			this.Koment.TabStop = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.Location = new System.Drawing.Point(10, 65);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 15);
			this.label5.TabIndex = 3;
			this.label5.Text = "Komentar:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(440, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(194, 19);
			this.label7.TabIndex = 1;
			this.label7.Text = "U  K U P N O  --> kn";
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
			// panel15
			// 
			this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel15.Location = new System.Drawing.Point(620, -72);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(2, 371);
			this.panel15.TabIndex = 19;
			this.panel15.Text = "panel15";
			// 
			// OPIS
			// 
			this.OPIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OPIS.Location = new System.Drawing.Point(133, 99);
			this.OPIS.Name = "OPIS";
			this.OPIS.Size = new System.Drawing.Size(319, 26);
			this.OPIS.TabIndex = 3;
			this.OPIS.TabStop = false;
			// 
			// NazivFak
			// 
			this.NazivFak.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.NazivFak.Location = new System.Drawing.Point(74, 7);
			this.NazivFak.Name = "NazivFak";
			this.Help.SetShowHelp(this.NazivFak, false);
			this.NazivFak.Size = new System.Drawing.Size(331, 23);
			this.NazivFak.TabIndex = 6;
			this.NazivFak.Text = "Fakturiranje uredskog materijala -->";
			this.NazivFak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Panel1
			// 
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Panel1.Controls.Add(this.Vrsta);
			this.Panel1.Controls.Add(this.KUP);
			this.Panel1.Controls.Add(this.KupBr);
			this.Panel1.Controls.Add(this.NazivFak);
			this.Panel1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Panel1.Location = new System.Drawing.Point(1, 1);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(791, 38);
			this.Panel1.TabIndex = 0;
			// 
			// Vrsta
			// 
			this.Vrsta.Location = new System.Drawing.Point(233, 3);
			this.Vrsta.Name = "Vrsta";
			this.Vrsta.Size = new System.Drawing.Size(216, 30);
			this.Vrsta.TabIndex = 19;
			this.Vrsta.TabStop = false;
			// 
			// KUP
			// 
			this.KUP.Location = new System.Drawing.Point(599, 3);
			this.KUP.MaxLength = 5;
			this.KUP.Name = "KUP";
			this.KUP.Size = new System.Drawing.Size(54, 29);
			this.KUP.TabIndex = 18;
			this.KUP.TabStop = false;
			this.KUP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// KupBr
			// 
			this.KupBr.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.KupBr.Location = new System.Drawing.Point(488, 7);
			this.KupBr.Name = "KupBr";
			this.KupBr.Size = new System.Drawing.Size(108, 23);
			this.KupBr.TabIndex = 7;
			this.KupBr.Text = "Broj kupca -->";
			this.KupBr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProcKol
			// 
			this.ProcKol.BackColor = System.Drawing.SystemColors.Control;
			this.ProcKol.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ProcKol.Location = new System.Drawing.Point(336, 500);
			this.ProcKol.Name = "ProcKol";
			this.ProcKol.Size = new System.Drawing.Size(120, 30);
			this.ProcKol.TabIndex = 0;
			this.ProcKol.Text = "Polog:kol.";
			this.ProcKol.Click += new System.EventHandler(this.ProcKol_Click);
			// 
			// Obradi
			// 
			this.Obradi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Obradi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Obradi.Location = new System.Drawing.Point(106, 502);
			this.Obradi.Name = "Obradi";
			this.Obradi.Size = new System.Drawing.Size(120, 30);
			this.Obradi.TabIndex = 6;
			this.Obradi.Text = "F A K T U R A";
			this.Obradi.Click += new System.EventHandler(this.Obradi_Click);
			// 
			// ExitBtn1
			// 
			this.ExitBtn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ExitBtn1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ExitBtn1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ExitBtn1.Location = new System.Drawing.Point(550, 502);
			this.ExitBtn1.Name = "ExitBtn1";
			this.ExitBtn1.Size = new System.Drawing.Size(120, 30);
			this.ExitBtn1.TabIndex = 7;
			this.ExitBtn1.Text = "O D U S T A N A K";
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
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.ColumnHeadersHeight = 24;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EnableHeadersVisualStyles = false;
			this.Grid.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Grid.Location = new System.Drawing.Point(0, 211);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowHeadersWidth = 25;
			this.Grid.RowTemplate.Height = 24;
			this.Grid.Size = new System.Drawing.Size(792, 120);
			this.Grid.TabIndex = 1;
			this.Grid.TabStop = false;
			// 
			// mtt
			// 
			this.mtt.AutomaticDelay = 6000;
			this.mtt.AutoPopDelay = 60000;
			this.mtt.InitialDelay = 10;
			this.mtt.IsBalloon = true;
			this.mtt.ReshowDelay = 10;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Ivory;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.Tecaj);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.DatTec);
			this.panel1.Location = new System.Drawing.Point(12, 324);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(406, 75);
			this.panel1.TabIndex = 21;
			this.panel1.Visible = false;
			// 
			// Tecaj
			// 
			this.Tecaj.DisplayMask = "### ### ### ##0.00";
			this.Tecaj.Location = new System.Drawing.Point(137, 40);
			this.Tecaj.MaxLength = 13;
			this.Tecaj.Name = "Tecaj";
			this.Tecaj.Size = new System.Drawing.Size(110, 26);
			this.Tecaj.TabIndex = 3;
			this.Tecaj.TabStop = false;
			this.Tecaj.Text = "0,00";
			this.Tecaj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Tecaj.Value = 0;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(35, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(149, 19);
			this.label3.TabIndex = 0;
			this.label3.Text = "Tečaj";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(35, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(269, 19);
			this.label2.TabIndex = 1;
			this.label2.Text = "Datum tečaja";
			// 
			// DatTec
			// 
			this.DatTec.Day = 1;
			this.DatTec.Flags = 65536;
			this.DatTec.Location = new System.Drawing.Point(190, 9);
			this.DatTec.MaxLength = 10;
			this.DatTec.Month = 1;
			this.DatTec.Name = "DatTec";
			this.DatTec.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.DatTec.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DatTec.Size = new System.Drawing.Size(109, 26);
			this.DatTec.TabIndex = 2;
			this.DatTec.TabStop = false;
			this.DatTec.Text = "01.01.2007";
			this.DatTec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.DatTec.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
			this.DatTec.Year = 2007;
			// 
			// JlsFakEkran
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(792, 549);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.ProcKol);
			this.Controls.Add(this.Zaglavlje);
			this.Controls.Add(this.Obradi);
			this.Controls.Add(this.ExitBtn1);
			this.Controls.Add(this.PnIznos);
			this.Controls.Add(this.Grid);
			this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "JlsFakEkran";
			this.Help.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Izrada novog računa";
			this.Load += new System.EventHandler(this.JlsRacunEkran_Load);
			this.Zaglavlje.ResumeLayout(false);
			this.IdRacuna.ResumeLayout(false);
			this.IdRacuna.PerformLayout();
			this.KUPAC.ResumeLayout(false);
			this.KUPAC.PerformLayout();
			this.PnIznos.ResumeLayout(false);
			this.PnIznos.PerformLayout();
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		
		[STAThread]
		public static DialogResult Run(DataRowView Row)
		{
			// The object initializer assigns drv before ShowDialog raises Load, and Bind depends
			// on that.
			return new JlsFakEkran{drv=Row}.ShowDialog();
		}
		private void JlsRacunEkran_Load(object c, EventArgs e)
		{
			Bind();
			if(Convert.ToDouble(drv["TECAJ"])==0) Storno=true; 
			else Storno=false;
			Grad.Text=MPosta.GetNaziv(Posta.Text);
			xRac.Grad=Grad.Text;
			xRac.Mod="HR68";
			int vr=Vrsta.SelectedIndex;
			// For example, vr=1, OIB "12345678901" and Broj " 42 " give "HrSo12345678901-42".
			xRac.Pob=PozivNaBroj(vr)+OIB.Text+"-"+Broj.Text.Trim();
			TijeloFakture(vr);
		}
		/************* POZIV NA BROJ prema vrsti dokumenta *************/
		public static string PozivNaBroj(int Vr)
		{
			// There are ten entries, so Vr must be 0 to 9. A SelectedIndex of -1 throws here.
			return new[]{"Synon","HrSo","HrSo","Kr.uz","HrSo","Kamion","Platf.","Platf.","Platf.","Platf."}[Vr];
		}
		/************* STAVKE - TIJELO RAČUNA prema vrsti dokumenta *************/
		public bool TijeloFakture(int Vr)
		{
			// "01.03.2007" gives "03.2007", the month and year used in each line's OPIS.
			string Mj=this.DATUM.Text.Substring(3);
			// Clearing first keeps a rebuild from doubling the existing lines.
			if(Racline.Count>0) Racline.Table.Clear();
			// Single quotes in the customer code are doubled so the filter expression stays valid.
			this.Prostor.RowFilter="SIFRA='"+drv["KUP"].ToString().Replace("'","''")+"' and VRSTA="+Vr+" and VRSTA2 is null";
			foreach(DataRowView ppc in this.Prostor)
			{
				DataRowView R =Racline.AddNew();
				R.BeginEdit();
				// The new row is already counted, so numbering starts at 1.
				R["Rbr"]=Racline.Count;
				R["Naziv"]=ppc["naziv"].ToString().Trim();
				R["Jmj"]="komad";
				string dva="Platf.";
				if(Vr==0) dva="da";
				R["OPIS"]=Vrsta.Text+" "+ppc["NAZIV"].ToString().Trim()+dva+") mj.: "+Mj;
				R["Valuta"]="kn";
				R["Cijena"]=Convert.ToDouble(ppc["cijena"]);
				R["Kol"]=1;
				R["Rabat"]="15";
				R["IznRab"]=Convert.ToDouble(ppc["IznRab"]);
				// For type 5, t1 compares the global Euro rate with the document rate times the
				// constant. With t=7.5 and TecDok=3.8, t1≈1.009, so i1 stays IznRab×3.8. Above
				// 1.1, i1 is recomputed from t instead.
				if(Vr==5)
				{
					double t=Convert.ToDouble(MGlobal.GetValue("Valute","Euro"));
					double t1=t/(Convert.ToDouble(ppc["TecDok"])*1.955829869);
					double i1=Convert.ToDouble(ppc["IznRab"])*Convert.ToDouble(ppc["TecDok"]);
					if(t1>1.1) i1=Convert.ToDouble(ppc["IznRab"])*t/1.955829869;
					R["Valuta"]="Euro";
					R["Kol"]=1;
					R["IznRab"]=Math.Round(i1,2);
				}
				// The amount is rounded to cents, so Kol 1 × IznRab 10.456 gives 10.46.
				R["IZNOS"]=Math.Round(Convert.ToDouble(R["Kol"])*Convert.ToDouble(R["IznRab"]),2);
				R.EndEdit();
			}
			return true;
		}
		/************* F A K T U R A *************/
		void Obradi_Click(object c, EventArgs e)
		{
			ExitBtn1.Focus();
			string naz="ura."+Broj.Text.Trim();
			// "15.03.2007" gives "03", so the file is looked up as "ura.<number>" in the "Ura03"
			// archive directory.
			string mjes=this.DATUM.Text.Substring(3,2);
			string path=Udf.GetArhivaDir("Ura"+mjes)+naz;
			if(!File.Exists(path))
			{
				if(Javi.Poruka(Poruka.Pitanje, "Nepostojeća datoteka narudžbe:"+path+" Selektirati drugu narudžbu?")==DialogResult.No) 
				{	
					ExitBtn1.Focus();
					return;
				}
				OpenFileDialog fd=new OpenFileDialog();
				fd.InitialDirectory=Udf.GetArhivaDir("Fakture");
				fd.Filter="Sve datoteke (*.*)|*.*";

				// Cancelling the picker or choosing an empty name leaves without opening anything.
				if(fd.ShowDialog()==DialogResult.OK && fd.FileName.Length>0)
				{
					path=fd.FileName;
				}
				else return;
			}

			Process PrPr=new Process();
			PrPr.StartInfo=new ProcessStartInfo(path);
			PrPr.Start();
			// Close only releases this Process object. The started program keeps running.
			PrPr.Close();
		}
		void ProcKol_Click(object c, EventArgs e)
		{
			// Closing a modal form this way makes ShowDialog return Cancel to Run's caller.
			Close();
		}
	}
}
