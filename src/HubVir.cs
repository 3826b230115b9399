/*
 * Shows payment orders from one table that is loaded through its adapter. The grid sees them
 * through a view filtered by the two combo indices: the order type (F2) and the list the order is
 * in (FIL). Choosing a list sets that filter and decides which panels and buttons are shown.
 * Moving an order to another list means writing a new FIL value and saving through the adapter,
 * which drops the row from the current view. From list 1 the shown orders can be printed or
 * written to an XML collective payment file, and then they get FIL 3. New orders are added to the
 * same view, can be pre-filled from a second table, and are opened through Hub3.Run by their row
 * index.
 */
namespace Altetro
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml.Linq;

    public class HubVir : System.Windows.Forms.Form
    {
		/// <summary>
		/// View the grid is bound to. Row indices passed to Hub3.Run and read from grid.CurrentRow
		/// index this view, not the table.
		/// </summary>
		DataView tVir2;
		DataView tDobav2;
		/// <summary>
		/// Row being edited, shared by SetState, btnTipo_Click and Isprazni_Click. Each of them
		/// sets it again before use.
		/// </summary>
		DataRowView record;

		private System.ComponentModel.Container components = null;

		private TVir tVir;
		private TDobav tDobav;

		#region 	KomponenteForme
		private ProcesBtn Ok;
		private ProcesBtn btnObrisSve;
		private Panel panelSum;
		private Label Oznaka;
		private Label Datum;
		private NumEdit SumaIznosa;
		private IntEdit BrojStavki;
		private Panel panelOpet;
		private Label opozOpet;
		private IntEdit opozDG;
		private ExitBtn Otkazi;
		private Panel panelPretumb;
		private Panel panelFiltr;
		private Label txtVL;
		private Label txtFil;
		private DateEdit Filtr1;
		private ComboBox Filtr2;
		private myGridView grid;
		private ComboBox prikaziFIL;
		private Panel IbanFilter;
		private Label labelIBAN;
		private ComboBox filIbanCbx;
		private Panel panelTipo;
		private ProcesBtn btnTipo;
		private PrintBtn btnPRINT;
		private Panel panelPrvi;
		private ProcesBtn Isprazni;
		private ProcesBtn btnBrisi;
		private System.Windows.Forms.RichTextBox rtbNapomena;
		/// <summary>
		/// Account sent to the balance print and to the XML file. Set on load and whenever the
		/// account combo changes.
		/// </summary>
		private string printIban;
		private System.Windows.Forms.HelpProvider hlpVir;

		#endregion
		#region	Konstruktor
		public HubVir()
		{
			tVir = new TVir();
			tVir.Da.Fill(tVir.Table);
			tVir2 = new DataView(tVir.Table);

			tDobav = new TDobav();
			tDobav.Da.Fill(tDobav.Table);
			tDobav2 = new DataView(tDobav.Table);

			InitializeComponent();

			this.Text = "Nalozi za isplatu (" + User.Naziv + ")";
			hlpVir.HelpNamespace = User.WebHelp + "doc/HTML/"+MID.VIR+".pdf";
			this.btnPRINT.Enabled=User.Valid;

			// The type combo's items come from the "MOG" extended property of the F2 column, cast
			// to a string array. Setting index 0 below needs at least one item.
			string[] tipArr=(string[])tVir.Table.Columns[ColumnName.F2].ExtendedProperties["MOG"];
			this.Filtr2.Items.Clear();
			this.Filtr2.Items.AddRange(tipArr);

			this.Filtr2.SelectedIndex=0;

			
			this.grid.DataSource=tVir2;
			this.grid.ColArray= new string[] {"OZNAKAPD","KONTRAGENT","NAZIVKNTR","DANAG"};
			this.grid.RowHeadersVisible=true;
		}
		#endregion
		#region	Destruktor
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
		#endregion

		#region	Windows 	
		/// <summary>
		/// panelSum and panelOpet share one location, and so do panelTipo and panelPrvi.
		/// prikaziFIL_SelectedIndexChanged shows only one of each pair. btnTipo ("Printati nalog")
		/// runs btnBrisi_Click, and btnBrisi ("Brisati") runs btnTipo_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.Ok=new ProcesBtn();
			this.btnObrisSve=new ProcesBtn();

			this.panelSum=new System.Windows.Forms.Panel();

			this.BrojStavki=new IntEdit();
			this.SumaIznosa=new NumEdit();
			this.Oznaka=new System.Windows.Forms.Label();
			this.Datum=new System.Windows.Forms.Label();
			
			this.panelOpet=new System.Windows.Forms.Panel();

			this.opozDG=new IntEdit();
			this.opozOpet=new System.Windows.Forms.Label();
			this.Otkazi=new ExitBtn();
			this.panelPretumb=new System.Windows.Forms.Panel();
			this.panelFiltr=new System.Windows.Forms.Panel();
			this.txtVL=new System.Windows.Forms.Label();
			this.txtFil=new System.Windows.Forms.Label();
			this.Filtr1=new DateEdit();
			this.Filtr2=new System.Windows.Forms.ComboBox();
			this.grid=new myGridView();
			this.prikaziFIL=new System.Windows.Forms.ComboBox();
			this.IbanFilter=new System.Windows.Forms.Panel();
			this.labelIBAN=new System.Windows.Forms.Label();
			this.filIbanCbx=new System.Windows.Forms.ComboBox();
			this.panelTipo=new System.Windows.Forms.Panel();
			this.btnPRINT=new PrintBtn();
			this.btnTipo=new ProcesBtn();
			this.panelPrvi=new System.Windows.Forms.Panel();
			this.Isprazni=new ProcesBtn();
			this.btnBrisi=new ProcesBtn();
			this.hlpVir=new System.Windows.Forms.HelpProvider();
			this.rtbNapomena=new System.Windows.Forms.RichTextBox();
			this.panelSum.SuspendLayout();
			this.panelOpet.SuspendLayout();
			this.panelPretumb.SuspendLayout();
			this.panelFiltr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.IbanFilter.SuspendLayout();
			this.panelTipo.SuspendLayout();
			this.panelPrvi.SuspendLayout();
			this.SuspendLayout();
			// 
			// Ok
			// 
			this.Ok.Location = new System.Drawing.Point(624, 316);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(150, 30);
			this.Ok.TabIndex = 0;
			this.Ok.Text = "Izvršiti prebacivanje";
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// panelSum
			// 
			this.panelSum.BackColor = System.Drawing.Color.Silver;
			this.panelSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSum.Controls.Add(this.BrojStavki);
			this.panelSum.Controls.Add(this.SumaIznosa);
			this.panelSum.Controls.Add(this.Oznaka);
			this.panelSum.Controls.Add(this.Datum);
			this.panelSum.Location = new System.Drawing.Point(0, 531);
			this.panelSum.Name = "panelSum";
			this.panelSum.Size = new System.Drawing.Size(608, 40);
			this.panelSum.TabIndex = 1;
			this.panelSum.Text = " ";
			// 
			// BrojStavki
			// 
			this.BrojStavki.Location = new System.Drawing.Point(82, 2);
			this.BrojStavki.MaxLength = 5;
			this.BrojStavki.Name = "BrojStavki";
			this.BrojStavki.Size = new System.Drawing.Size(47, 26);
			this.BrojStavki.TabIndex = 3;
			this.BrojStavki.Text = "0";
			this.BrojStavki.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SumaIznosa
			// 
			this.SumaIznosa.DisplayMask = "N2ST";
			this.SumaIznosa.Location = new System.Drawing.Point(468, 2);
			this.SumaIznosa.MaxLength = 13;
			this.SumaIznosa.Name = "SumaIznosa";
			this.SumaIznosa.Size = new System.Drawing.Size(115, 26);
			this.SumaIznosa.TabIndex = 2;
			this.SumaIznosa.Text = "0.00";
			this.SumaIznosa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SumaIznosa.Value = 0;
			// 
			// opozOznaka
			// 
			this.Oznaka.Location = new System.Drawing.Point(401, 5);
			this.Oznaka.Name = "opozOznaka";
			this.Oznaka.Size = new System.Drawing.Size(63, 20);
			this.Oznaka.TabIndex = 0;
			this.Oznaka.Text = "OznKup";
			this.Oznaka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Datum
			// 
			this.Datum.Location = new System.Drawing.Point(16, 5);
			this.Datum.Name = "Datum";
			this.Datum.Size = new System.Drawing.Size(64, 20);
			this.Datum.TabIndex = 1;
			this.Datum.Text = "Broj stavki";
			this.Datum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelOpet
			// 
			this.panelOpet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelOpet.Controls.Add(this.opozDG);
			this.panelOpet.Controls.Add(this.btnObrisSve);
			this.panelOpet.Controls.Add(this.opozOpet);
			this.panelOpet.Location = new System.Drawing.Point(0, 531);
			this.panelOpet.Name = "panelOpet";
			this.panelOpet.Size = new System.Drawing.Size(608, 36);
			this.panelOpet.TabIndex = 2;
			// 
			// opozDG
			// 
			this.opozDG.Location = new System.Drawing.Point(301, 3);
			this.opozDG.MaxLength = 5;
			this.opozDG.Name = "opozDG";
			this.opozDG.Size = new System.Drawing.Size(48, 26);
			this.opozDG.TabIndex = 1;
			this.opozDG.Text = "0";
			this.opozDG.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.opozDG.Value = 90;
			// 
			// btnObrisSve
			// 
			this.btnObrisSve.Location = new System.Drawing.Point(481, 4);
			this.btnObrisSve.Name = "  Izvršiti";
			this.btnObrisSve.ButtonSize = 1;
			this.btnObrisSve.TabIndex = 2;
			this.btnObrisSve.Text = "  Izvršiti";
			this.btnObrisSve.Click += new System.EventHandler(this.Ok2_Click);
			// 
			// opozOpet
			// 
			this.opozOpet.Location = new System.Drawing.Point(33, 8);
			this.opozOpet.Name = "opozOpet";
			this.opozOpet.Size = new System.Drawing.Size(370, 17);
			this.opozOpet.TabIndex = 0;
			this.opozOpet.Text = "Brisati starije od:  -- 	  dana";
			this.opozOpet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Otkazi
			// 
			this.Otkazi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Otkazi.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Otkazi.Location = new System.Drawing.Point(624, 498);
			this.Otkazi.Name = "Otkazi";
			this.Otkazi.Size = new System.Drawing.Size(150, 30);
			this.Otkazi.TabIndex = 3;
			this.Otkazi.Text = "&Zatvoriti";
			this.Otkazi.Click += new System.EventHandler(this.Otkazi_Click);
			// 
			// panelPretumb
			// 
			this.panelPretumb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelPretumb.Controls.Add(this.panelFiltr);
			this.panelPretumb.Location = new System.Drawing.Point(606, -1);
			this.panelPretumb.Name = "panelPretumb";
			this.panelPretumb.Size = new System.Drawing.Size(186, 162);
			this.panelPretumb.TabIndex = 4;
			this.panelPretumb.Text = " ";
			// 
			// panelFiltr
			// 
			this.panelFiltr.BackColor = System.Drawing.Color.Yellow;
			this.panelFiltr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelFiltr.Controls.Add(this.txtVL);
			this.panelFiltr.Controls.Add(this.txtFil);
			this.panelFiltr.Controls.Add(this.Filtr1);
			this.panelFiltr.Controls.Add(this.Filtr2);
			this.panelFiltr.Location = new System.Drawing.Point(1, 1);
			this.panelFiltr.Name = "panelFiltr";
			this.panelFiltr.Size = new System.Drawing.Size(184, 160);
			this.panelFiltr.TabIndex = 0;
			this.panelFiltr.Text = " ";
			// 
			// txtVL
			// 
			this.txtVL.Location = new System.Drawing.Point(1, 55);
			this.txtVL.Name = "txtVL";
			this.txtVL.Size = new System.Drawing.Size(178, 19);
			this.txtVL.TabIndex = 0;
			this.txtVL.Text = "Vrsta loga";
			this.txtVL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtFil
			// 
			this.txtFil.Location = new System.Drawing.Point(1, 83);
			this.txtFil.Name = "txtFil";
			this.txtFil.Size = new System.Drawing.Size(178, 17);
			this.txtFil.TabIndex = 1;
			this.txtFil.Text = "Filter za prikaz";
			this.txtFil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Filtr1
			// 
			this.Filtr1.Flags = 65536;
			this.Filtr1.Location = new System.Drawing.Point(37, 113);
			this.Filtr1.MaxLength = 10;
			this.Filtr1.Name = "Filtr1";
			this.Filtr1.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.Filtr1.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.Filtr1.Size = new System.Drawing.Size(110, 26);
			this.Filtr1.TabIndex = 2;
			this.Filtr1.Text = "2013.11.25";
			this.Filtr1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tipW
			// 
			this.Filtr2.Location = new System.Drawing.Point(16, 14);
			this.Filtr2.Name = "tipW";
			this.Filtr2.Size = new System.Drawing.Size(150, 27);
			this.Filtr2.TabIndex = 3;
			// 
			// myGridView
			// 
			this.grid.AdjustWidth = 0;
			this.grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.grid.ColArray = null;
			this.grid.DataMember = "";
			this.grid.Location = new System.Drawing.Point(0, 36);
			this.grid.Name = "myGridView";
			this.grid.ReadOnly = true;
			this.grid.AllowUserToAddRows = false;
			this.grid.Size = new System.Drawing.Size(608, 495);
			this.grid.TabIndex = 5;
			this.grid.TabStop = false;
			this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
			// 
			// prikaziFIL
			// 
			this.prikaziFIL.BackColor = System.Drawing.Color.White;
			this.prikaziFIL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.prikaziFIL.Items.AddRange(new object[] {
            "Matična svi",
            "Matična nije se šalje",
            "Matična za slanje",
            "Užička svi",
            "Užička nije se šalje"});
			this.prikaziFIL.Location = new System.Drawing.Point(150, 3);
			this.prikaziFIL.Name = "prikaziFIL";
			this.prikaziFIL.Size = new System.Drawing.Size(310, 27);
			this.prikaziFIL.TabIndex = 6;
			this.prikaziFIL.SelectedIndexChanged += new System.EventHandler(this.prikaziFIL_SelectedIndexChanged);
			// 
			// IbanFilter
			// 
			this.IbanFilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IbanFilter.Controls.Add(this.labelIBAN);
			this.IbanFilter.Controls.Add(this.filIbanCbx);
			this.IbanFilter.Location = new System.Drawing.Point(608, 160);
			this.IbanFilter.Name = "IbanFilter";
			this.IbanFilter.Size = new System.Drawing.Size(183, 72);
			this.IbanFilter.TabIndex = 7;
			this.IbanFilter.Text = " ";
			this.IbanFilter.Visible = false;
			// 
			// labelIBAN
			// 
			this.labelIBAN.Location = new System.Drawing.Point(1, 7);
			this.labelIBAN.Name = "labelIBAN";
			this.labelIBAN.Size = new System.Drawing.Size(178, 17);
			this.labelIBAN.TabIndex = 0;
			this.labelIBAN.Text = "Isplate sa konta:";
			this.labelIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// filIbanCbx
			// 
			this.filIbanCbx.Items.AddRange(new object[] {
            "090532987000015"});
			this.filIbanCbx.Location = new System.Drawing.Point(1, 33);
			this.filIbanCbx.Name = "filIbanCbx";
			this.filIbanCbx.Size = new System.Drawing.Size(181, 27);
			this.filIbanCbx.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.filIbanCbx.TabIndex = 1;
			this.filIbanCbx.SelectedIndexChanged += new System.EventHandler(this.IbanCbx_SelectedIndexChanged);
			// 
			// panelTipo
			// 
			this.panelTipo.Controls.Add(this.btnPRINT);
			this.panelTipo.Controls.Add(this.btnTipo);
			this.panelTipo.Location = new System.Drawing.Point(621, 362);
			this.panelTipo.Name = "panelTipo";
			this.panelTipo.Size = new System.Drawing.Size(165, 110);
			this.panelTipo.TabIndex = 8;
			this.panelTipo.Text = " ";
			// 
			// btnPRINT
			// 
			this.btnPRINT.Enabled = false;
			this.btnPRINT.Location = new System.Drawing.Point(5, 15);
			this.btnPRINT.Name = "btnPRINT";
			this.btnPRINT.Size = new System.Drawing.Size(150, 30);
			this.btnPRINT.TabIndex = 1;
			this.btnPRINT.Text = "Printati balans";
			this.btnPRINT.Click += new System.EventHandler(this.btnPRINT_Click);
			// 
			// btnTipo
			// 
			this.btnTipo.Location = new System.Drawing.Point(5, 70);
			this.btnTipo.Name = "btnTipo";
			this.btnTipo.Size = new System.Drawing.Size(150, 30);
			this.btnTipo.TabIndex = 0;
			this.btnTipo.Text = "Printati nalog";
			this.btnTipo.Click += new System.EventHandler(this.btnBrisi_Click);
			// 
			// panelPrvi
			// 
			this.panelPrvi.Controls.Add(this.Isprazni);
			this.panelPrvi.Controls.Add(this.btnBrisi);
			this.panelPrvi.Location = new System.Drawing.Point(618, 372);
			this.panelPrvi.Name = "panelPrvi";
			this.panelPrvi.Size = new System.Drawing.Size(165, 110);
			this.panelPrvi.TabIndex = 9;
			this.panelPrvi.Text = " ";
			// 
			// Isprazni
			// 
			this.Isprazni.Location = new System.Drawing.Point(5, 60);
			this.Isprazni.Name = "Isprazni";
			this.Isprazni.Size = new System.Drawing.Size(150, 30);
			this.Isprazni.TabIndex = 0;
			this.Isprazni.Text = "Isprazni listu";
			this.Isprazni.Click += new System.EventHandler(this.Isprazni_Click);
			// 
			// btnBrisi
			// 
			this.btnBrisi.Location = new System.Drawing.Point(5, 5);
			this.btnBrisi.Name = "btnBrisi";
			this.btnBrisi.Size = new System.Drawing.Size(150, 30);
			this.btnBrisi.TabIndex = 1;
			this.btnBrisi.Text = "Brisati";
			this.btnBrisi.Click += new System.EventHandler(this.btnTipo_Click);
			// 
			// rtbNapomena
			// 
			this.rtbNapomena.Location = new System.Drawing.Point(16, 240);
			this.rtbNapomena.Name = "rtbNapomena";
			this.rtbNapomena.Size = new System.Drawing.Size(592, 64);
			this.rtbNapomena.TabIndex = 10;
			this.rtbNapomena.Text = "Nalozi koji imaju indikatore 1:matične kompanije ili 2:užičke isplate za koje je o" +
    "dbačeno  da se prenose KOMITENTU  -- neće biti prebačeni u karticu za kompaniju";
			// 
			// HubVir
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.panelPrvi);
			this.Controls.Add(this.panelTipo);
			this.Controls.Add(this.Ok);
			this.Controls.Add(this.Otkazi);
			this.Controls.Add(this.panelPretumb);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.prikaziFIL);
			this.Controls.Add(this.IbanFilter);
			this.Controls.Add(this.panelSum);
			this.Controls.Add(this.panelOpet);
			this.Controls.Add(this.rtbNapomena);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.hlpVir.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "HubVir";
			this.hlpVir.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HubVir";
			this.Load += new System.EventHandler(this.HubVir_Load);
			this.panelSum.ResumeLayout(false);
			this.panelOpet.ResumeLayout(false);
			this.panelPretumb.ResumeLayout(false);
			this.panelFiltr.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.IbanFilter.ResumeLayout(false);
			this.panelTipo.ResumeLayout(false);
			this.panelPrvi.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		public static DialogResult Run()
		{
			HubVir dlg = new HubVir();
			return dlg.ShowDialog();
		}

		#region	Dogadjaji
		private void HubVir_Load(object sender, System.EventArgs e)
		{

			// Assigns a different filter and then puts the saved one back, so the view ends with
			// the filter it had before.
			string saveSort=tVir2.RowFilter;
			tVir2.RowFilter=ColumnName.ID+">0";
			tVir2.RowFilter=saveSort;

			this.Filtr1.Value=System.DateTime.Now;
			this.Filtr2.SelectedIndex=0;
			this.prikaziFIL.SelectedIndex=0;
			// When the user's account text holds the separator, the account panel is shown with
			// one entry per part, and the entry equal to the default account is selected.
			// Otherwise the whole text is used as the single account.
			if(User.Iban.IndexOf(fs.ZARAZ)>-1)
			{
				this.IbanFilter.Visible=true;
				string[] ibanovi=User.Iban.Split(fs.ZARAZ.ToCharArray());
				this.filIbanCbx.Items.Clear();
				this.filIbanCbx.Items.AddRange(ibanovi);
				for (int i=0;i<this.filIbanCbx.Items.Count; i++)
					if (this.filIbanCbx.Items[i].ToString()==User.DefaultIban)
						this.filIbanCbx.SelectedIndex=i;

				printIban=this.filIbanCbx.Text;
			}
			else
				printIban=User.Iban;
		}
		/// <summary>
		/// filtrira listu kojoj se vidi sta se prebacuje
		/// </summary>
		private void prikaziFIL_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.panelOpet.Visible=false;
			this.panelTipo.Visible=false;
			this.panelPrvi.Visible=true;
			this.panelSum.Visible=false;
			this.Isprazni.Enabled=true;
			this.Ok.Visible=true;
			// Filters on both indices, for example type index 0 and list index 1 give "<F2>='0'
			// AND <FIL>='1'". Each list therefore shows only rows whose FIL equals that combo
			// index.
			tVir2.RowFilter=
				ColumnName.F2 +"='"+Filtr2.SelectedIndex +"' AND "+ColumnName.FIL+"='"+prikaziFIL.SelectedIndex+"'";

			switch (prikaziFIL.SelectedIndex)
			{
				case 0 :												//svi za sve
					this.Ok.Text="Izvršiti prebacivanje";
					this.Ok.Invalidate();

					GetPodaci();

				break;

				case 1 :												//komit
					this.Ok.Text="Izvršiti brisanje";
					this.Ok.Invalidate();

					this.panelTipo.Visible=true;
					this.panelPrvi.Visible=false;
				
					GetPodaci();

				break;

				// Lists 2 and 3 skip GetPodaci, so the sum panel stays hidden and the
				// delete-older-than panel takes its place.
				case 2 :												//prebaceni
					this.panelOpet.Visible=true;
					this.Isprazni.Enabled=false;
					this.Ok.Text="Rollback prebacivanja";

				break;

				case 3 :												//solid
					this.panelOpet.Visible=true;
					this.Isprazni.Enabled=false;
					this.Ok.Text="Rollback prebacivanja";

				break;
				case 4 :
					this.Ok.Visible=false;
					break;
			}

			// Only when rows are shown, since indexing an empty grid would fail.
			if(tVir2.Count!=0)
				this.grid.CurrentCell=this.grid[0,tVir2.Count-1];		//pozicioinira na zadnji red
		}

		/// <summary>
		/// Counts the shown rows and adds up their amounts into the two total fields. SetState
		/// later lowers these totals one row at a time instead of recounting.
		/// </summary>
		private void GetPodaci()
		{
			this.panelSum.Visible=true;

			int br=0;
			double suma=0;
			foreach (DataRowView r in tVir2)
			{
				br++;
				suma+=Convert.ToDouble(r[ColumnName.IZNOS]);
			}

			this.BrojStavki.Value=br;
			this.SumaIznosa.Value=suma;
		}

		/// <summary>
		/// List 0 sends the row to list 1, and list 1 sends it back to 0. In other lists a
		/// double-click does nothing.
		/// </summary>
		private void grid_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.prikaziFIL.SelectedIndex==0)
				SetState(1);			//obrise - filter svi za sve
			if (this.prikaziFIL.SelectedIndex==1)
				SetState(0);			//vrati u isaljati - filter nije se salje
		}

		/// <summary>
		/// Lists 2 and 3 both return the current row to list 0. List 4 has no case here, and its Ok
		/// button is hidden anyway.
		/// </summary>
		private void Ok_Click(object sender, System.EventArgs e)
		{
			switch (this.prikaziFIL.SelectedIndex)
			{
				case 0 :										//svi za sve
					SetState(2);			//Isaljati
					break;
				case 1 :										//komit
					SetState(0);			//Isaljati
					break;
				case 2 :										//prebaceni
				case 3 :										//prebaceni
					SetState(0);			//Isaljati
					break;
			}
		}

		/// <summary>
		/// Removes the current row's amount and one item from the totals, then sets its FIL to mark
		/// and saves at once. The row leaves the view because it no longer matches the FIL filter.
		/// Nothing happens on an empty view.
		/// </summary>
		private void SetState(int mark)
		{
			if	(tVir2.Count==0) return; 

			record=tVir2[grid.CurrentRow.Index];

			this.SumaIznosa.Value-=Convert.ToDouble(record[ColumnName.IZNOS]);
			this.BrojStavki.Value--;

			record.BeginEdit();
			record[ColumnName.FIL]=mark;
			record.EndEdit();

			tVir.Da.Update(tVir.Table);
		}

		/// <summary>
		/// sanjirani datum od kada se gasi 
		/// </summary>
		private void Ok2_Click(object sender, System.EventArgs e)
		{
			// Pending row changes are saved before the delete command runs, because the table is
			// reloaded afterwards.
			tVir.Da.Update(tVir.Table);
			string str;
			int ret;

			DateTime d=DateTime.Now;
			// With the default value 90, the cutoff is the day 90 days before today. Rows in list
			// 2 of the current type whose DANAG is on or before that day are deleted. DANAG is
			// compared as text, which keeps date order because the format is yyyyMMdd.
			d=d.AddDays(-this.opozDG.Value);
			str=d.ToString("yyyyMMdd");
			ret=Data.ExecuteCommand("DELETE FROM VIR WHERE "+ColumnName.FIL+"=2 and DANAG <='"+str +"' and "+ColumnName.F2+"='"+Filtr2.SelectedIndex+"'");
			Javi.Poruka("Brisao stavki-> "+ret+"\n  Moguće izvorni dokument nije trajno izbrisan !!!");

			// Reloads the table after the delete, then switches back to list 0 so the view is
			// filtered again.
			tVir.Table.Clear();
			tVir.Da.Fill(tVir.Table);
			this.prikaziFIL.SelectedIndex=0;

		}

		private void IbanCbx_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			printIban=this.filIbanCbx.Text;
		}

		/// <summary>
		/// navodi printanje naloga ili za banku
		/// </summary>
		private void btnTipo_Click(object sender, System.EventArgs e)
		{
			// Runs from the "Brisati" button. A row in list 4 is copied field by field into a new
			// row in list 0 with the current type. Switching to list 0 then moves the current cell
			// to the last row before Hub3.Run gets the index.
			if	(tVir2.Count==0) return; 
			record=tVir2[grid.CurrentRow.Index];
			
			if(Convert.ToInt16(record[ColumnName.FIL])==4)				//sa zagljucavanje zbog komentara
			{
				string kontr=record[ColumnName.NKNTR].ToString();
				string nazkntr=record[ColumnName.NAZIVKNTR].ToString();
				string modelpb1=record[ColumnName.MODELPB].ToString();
				string pbr=record[ColumnName.KNTRN].ToString();
				string iban=record[ColumnName.IBAN].ToString();
				double iznos=Convert.ToDouble(record[ColumnName.IZNOS]);
				string op=record[ColumnName.OPIS].ToString();
				string par=record[ColumnName.DATUM].ToString();
				string modelpb2=record[ColumnName.MODEL2].ToString();
				string ozn=record[ColumnName.OZNAKA].ToString();

				// AddNew on the view adds the row to the underlying table. EndEdit commits it, but
				// it is only saved when the adapter runs Update later.
				record=tVir2.AddNew();
				record.BeginEdit();
				record[ColumnName.NKNTR]=kontr;
				record[ColumnName.NAZIVKNTR]=nazkntr;
				record[ColumnName.MODELPB]=modelpb1;
				record[ColumnName.KNTRN]=pbr;
				record[ColumnName.IBAN]=iban;
				record[ColumnName.IZNOS]=iznos;
				record[ColumnName.OPIS]=op;
				record[ColumnName.DATUM]=par;
				record[ColumnName.MODEL2]=modelpb2;
				record[ColumnName.OZNAKA]=ozn;

				record[ColumnName.FIL]=0;
				record[ColumnName.F2]=Filtr2.SelectedIndex;
				record.EndEdit();
				this.prikaziFIL.SelectedIndex=0;
			}
			Hub3.Run(tVir ,tVir2,grid.CurrentRow.Index);				// prosledjuje se redni broj transakcije za stampu
		}

		/// <summary>
		/// dodaje novi nalog u listu
		/// </summary>
		private void Isprazni_Click(object sender, System.EventArgs e)
		{
			// The new row starts in the list currently shown, with model "97" and the current
			// type. The current cell moves to the last row so Hub3.Run gets its index.
			record=tVir2.AddNew();
			record.BeginEdit();
			record[ColumnName.MODELPB]="97";
			record[ColumnName.F2]=Filtr2.SelectedIndex;
			record[ColumnName.FIL]=prikaziFIL.SelectedIndex;
			record.EndEdit();
			this.grid.CurrentCell=this.grid[0,tVir2.Count-1];

			if (this.prikaziFIL.SelectedIndex==0)
			{
				// In list 0 a supplier code is chosen in a dialog, and the first row of the second
				// table with that SIFRA fills the payee fields. With no match the row keeps only
				// the defaults above. The supplier view keeps this filter afterwards.
				string sifra=DobTrazi.Run(tDobav);
				tDobav2.RowFilter="SIFRA='"+sifra+"'";
				if (tDobav2.Count>0)
				{
					record.BeginEdit();
					record[ColumnName.OPIS]=tDobav2[0][ColumnName.OPIS];
					record[ColumnName.DATUM]=tDobav2[0][ColumnName.DATUM];
					record[ColumnName.IBAN]=tDobav2[0][ColumnName.IBAN];
					record[ColumnName.MODELPB]=tDobav2[0][ColumnName.MODELPB];
					record[ColumnName.NKNTR]="-";
					record[ColumnName.NAZIVKNTR]=tDobav2[0]["NAZIV"]+" ";
					record[ColumnName.MODEL2]="-";
					record[ColumnName.KNTRN]="000";
					record.EndEdit();
				}
			}
			Hub3.Run(tVir ,tVir2, grid.CurrentRow.Index); // prosledjuje se redni broj transakcije za stampu
		}

		private void Otkazi_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Azurira se grid sa nalogima za isplatu
		/// </summary>
		private void btnPRINT_Click(object sender, System.EventArgs e)			//promenjen status
		{
			// The grid is detached while the rows change, and the report is printed before the
			// loop, from the rows still shown.
			this.grid.DataSource=null;
			new Hub3Rep(tVir2,printIban).Print();

			// Setting FIL to 3 removes each row from the filtered view, so the first row changes
			// every time and the loop ends when the view is empty. The form shows this button only
			// in list 1, whose filter excludes FIL 3.
			while (tVir2.Count >0)
			{
				DataRow drow=tVir2[0].Row;
				drow.BeginEdit();
				drow[ColumnName.FIL]=3;
				drow.EndEdit();
			}
			tVir.Da.Update(tVir.Table);
			      
			this.grid.DataSource=tVir2;
			this.prikaziFIL.SelectedIndex=0;
			this.Otkazi.Focus();
		}

		/// <summary>
		/// brise nalog u privremenom modu 
		/// </summary>
		private void btnBrisi_Click(object sender, System.EventArgs e)
		{
			if (tVir2.Count>0)
			{
				// Runs while the list 1 filter is still set, because PrintUExml writes the shown
				// rows and the total fields filled for that list.
				PrintUExml();
				// With the filter empty, every row in the table is checked, not just the visible
				// ones. Only rows of the kind shown with FIL 1, the rows written above, move to 3.
				tVir2.RowFilter="";										//celokupna lista
				foreach (DataRowView r in tVir2)
				{
					if(Convert.ToInt16(r[ColumnName.FIL]	)==1 && Convert.ToInt16(r[ColumnName.F2])==Filtr2.SelectedIndex)
					{
						r.BeginEdit();
						r[ColumnName.FIL]=3;
						r.EndEdit();
					}
				}

				tVir.Da.Update(tVir.Table);
			}

			// The loop left the view unfiltered. Choosing list 0 puts a filter back and recounts
			// the totals.
			this.prikaziFIL.SelectedIndex=0;
			this.Otkazi.Focus();
		}

		/// <summary>
		/// Writes the shown orders as one XML collective payment. The header holds the record count
		/// and total from the form fields, plus the paying account and its BIC. Each view row
		/// becomes one PAYMENTS element.
		/// </summary>
		private void PrintUExml()
		{
			string imeFajl=Udf.GetArhivaDir("UPLUEXML",this.Filtr1.Text.Substring(6))
				+ "/komito" + Udf.GGGGMMDD(this.Filtr1.Text)+".xml";

			// If the file exists, the two characters before ".xml" are read as a number and
			// increased. A name ending in 07.xml is tried again as 08.xml, until no file has that
			// name.
			while(File.Exists(imeFajl))
			{
				int len=imeFajl.Length;
				int b =Convert.ToInt16(imeFajl.Substring(len-6,2)) +1;
				imeFajl=imeFajl.Substring(0,len - 6) + b.ToString("00") + ".xml";
			}

			// The FILENAME element gets only the part after the last backslash.
			int ind=imeFajl.LastIndexOf(@"\");
			string ime=imeFajl.Substring(ind+1);
			string BICnaloga=MBanka.BICbanke(printIban);


			XNamespace colNamespace=XNamespace.Get("http://eib.marknet.slususmm.xml.models/UPUKolektivni.xsd");
			XDocument xDoc=new XDocument (
				new XDeclaration("1.0",null,null),new XComment("Obrada u FONET-u - transakcije slusajo u zavirsnom dnevniku 6013"),
					new XElement(colNamespace+"ALRAC",
						new XElement(colNamespace+"BODY",
							new XElement(colNamespace+"HEAD",
								new XElement(colNamespace+"FILENAME",ime),
								new XElement(colNamespace+"FILEDATE", DateTime.Now.ToString("yyyyMMdd")),
								new XElement(colNamespace+"NUMBERRECORDS", BrojStavki.Value.ToString() ),
								new XElement(colNamespace+"TOTALSUM", Udf.strPointSep(SumaIznosa.Value)),
								new XElement(colNamespace+"CREATED",
									new XElement(colNamespace+"COMPANYNAME", User.Naziv)
								)
							),
							new XElement(colNamespace+"TRANSACTIONS",
								new XElement(colNamespace+"TRANSACTIONCODE","SB6453"),
								new XElement(colNamespace+"TRANSTYPE","6013"),
								new XElement(colNamespace+"DATESUBMITTED",this.Filtr1.Value.ToString("yyyyMMdd")),
								new XElement(colNamespace+"SUBMITTER",
									new XElement(colNamespace+"COMPANYNAME",User.Naziv),
									new XElement(colNamespace+"ADDRESS",
										new XElement(colNamespace+"ADDRESSLINE",User.Ulica),
										new XElement(colNamespace+"ADDRESSLINE",User.Grad)
									)
								),
								new XElement(colNamespace+"ACCOUNT",
									new XElement(colNamespace+"ACCOUNTID", 
										new XElement(colNamespace+"IBAN",printIban)
									),
									new XElement(colNamespace+"CURRENCY","RSD")
								),
								new XElement(colNamespace+"BANK",
									new XElement(colNamespace+"BANKID",
										new XElement(colNamespace+"BIC",BICnaloga)
									)
								)
							)
						)
					)
			);

			XElement xParent=xDoc.Element(colNamespace+"ALRAC").Element(colNamespace+"BODY").Element(colNamespace+"TRANSACTIONS");
			int rbtranser=1;
			foreach (DataRowView r in tVir2)
			{
				string bankaA=r[ColumnName.DATUM].ToString().Trim();
				XElement bank=null;

				// For one specific BIC the address text is written twice, as two ADDRESSLINE
				// elements.
				if(BICnaloga=="AIKBRSBG")
					bank=new XElement(colNamespace+"ADDRESSLINE",bankaA);
				
				XElement bn=new XElement(colNamespace+"ADDRESS",bank,new XElement(colNamespace+"ADDRESSLINE",bankaA));
				// An empty address text drops the whole ADDRESS element, and an empty model drops
				// PAYMENTNOTES. LINQ to XML skips null content.
				if(bankaA=="")
					bn=null;

				string model=r[ColumnName.MODELPB].ToString().Trim();
				XElement modP2 = new XElement(colNamespace+"PAYMENTNOTES",new XElement(colNamespace+"CODE",model));
				if(model=="")
					modP2=null;
				
				// TRANSACTIONNR is thirteen zeros followed by the running number, so its length
				// grows with it: 1 gives 14 characters and 10 gives 15.
				xParent.Add(new XElement(colNamespace+"PAYMENTS"	,	
					new XElement (colNamespace+"TRANSACTIONID",
						new XElement (colNamespace+"TRANSACTIONNR","0000000000000" + rbtranser.ToString()),
						new XElement (colNamespace+"TRANSID",r[ColumnName.NKNTR].ToString().Trim()+r[ColumnName.NAZIVKNTR].ToString().Trim())
					),		
					new XElement (colNamespace+"PAYMENT" ,
						new XElement(colNamespace+"AMOUNT",new XAttribute("CURRENCY","RSD"),Udf.strPointSep(Convert.ToDouble(r[ColumnName.IZNOS])))
					),
					new XElement (colNamespace+"PAYEE",
						new XElement(colNamespace+"COMPANYNAME",r[ColumnName.OPIS].ToString().Trim()),
						bn
					),
					new XElement (colNamespace+"PAYEEINFO",
						new XElement(colNamespace+"ACCOUNTID",
							new XElement(colNamespace+"IBAN",r[ColumnName.IBAN].ToString().Trim())
						)
					),
					modP2,					
					new XElement (colNamespace+"PAYMENTINFO",
						new XElement(colNamespace+"PAYMENTDETAILS",
							new XElement(colNamespace+"PAYMENTTYPE",
								new XElement(colNamespace+"REASONPAYMENT",
									new XElement(colNamespace+"REASONPAYMENTCODE",
										new XElement(colNamespace+"CODE","253415"	)
									)
								),
								new XElement(colNamespace+"REFERENCE",r[ColumnName.MODEL2].ToString().Trim()+r[ColumnName.OZNAKA].ToString().Trim())
							),
							new XElement(colNamespace+"PAYMENTPURPOSE",r[ColumnName.KNTRN].ToString().Trim())
						)
					)
				)) ;
				rbtranser++;
			}
		
			// The document is written only after all rows are added.
			xDoc.Save(imeFajl);
		}
	}
		#endregion
}
