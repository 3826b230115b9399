/*
 * Modal form for editing one TImovina row, chosen by the ID typed into TxtID. The constructor
 * fills the table behind DvI, and the Load handler binds the edit controls to DvI. Leaving TxtID
 * filters DvI to that ID, adds a default row if none matches, and makes the first match the
 * current row Drv. The combo, panel and save handlers then work on Drv. Saving pushes the table
 * through the adapter and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Altetro {
	public class Dimovina : Form {
		private IContainer components;
		private Label  lblTvrtka;

		private Panel pnlImovina;
		private Label lblImovina;
		private TextBox TxtID;

		private Panel pnlOsnovna;
		private Label lblNaziv;
		private Label lblNazOsn;
		private Label lblKolOsn;
		private Label lblStopa;
		private Label lblStopaOpis;
		private Label lblVriOsn;
		private Label lblJm;

		private TextBox TxtNazOsn;
		private DateEdit edtDOd;
		private NumEdit edtOsnovica;
		private ComboBox cmbStopa;
		private NumEdit txtStopa;
		private NumEdit edtVriOsn;
		private ExitBtn btnOdustani;
		private SaveBtn btnSnimi;

		private Panel pnlPlan;
		private Label lblDatumAkc;
		private Label lblKonto;
		private Label lblPlan;
		private DateEdit edtDatumAkc;
		private TextBox edtKonto;
		private Panel pnlGrupa;
		private Label lblBruto;
		private DateEdit edtDatumIsk;
		private Label lblDatOsn;
		private TextBox TxtDatOsn;
		private Label lblKolPlan;
		private TextBox TxtID2;
		private TextBox TxtAnaliticka;
		private Label lblOpis2;
		private NumEdit edtKolOsn;

		private MyToolTip Tip;
		private HelpProvider HelpProvider1;
		private ComboBox cmbGrupa;
		private TextBox edtGrupa;
		private Label lblGrupa;
		TImovina mTImovina;
		System.Data.DataView DvI;
		System.Data.DataRowView Drv;

		System.Data.DataView DvK;
		TKonto mTKonto = new TKonto();


		public Dimovina() {
			this.mTImovina = new TImovina();

			mTImovina.Da.Fill(mTImovina.Table);
			DvI = new DataView(mTImovina.Table);
			mTKonto = new TKonto();
			DvK = new DataView(mTKonto.Table);
			mTKonto.Da.Fill(mTKonto.Table);

			InitializeComponent();
			this.Text = a.q.탁클() + User.Naziv + a.q.큼큚();
			HelpProvider1.HelpNamespace = User.WebHelp + a.q.큼킊();
			HelpProvider1.SetShowHelp(this, true);
			btnSnimi.Enabled = User.Valid;
			lblTvrtka.Text = User.Naziv;
		}

		/// <summary>
		/// Bindings are added here, not in the constructor, so they attach to whatever DvI holds
		/// when the form loads. AddNew swaps DvI before ShowDialog, so the controls bind to the
		/// caller's table.
		/// </summary>
		void Dimovina_Load() {
			{

				Data.Bind(ref TxtNazOsn, DvI, a.q.탁킷());

				edtDOd.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킚(), DvI, a.q.킘()));
				edtOsnovica.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킚(), DvI, a.q.큼큦()));
				Data.Bind(ref TxtDatOsn, DvI, a.q.킻킏());
				Data.Bind(ref TxtAnaliticka, DvI, a.q.큼킓());
				txtStopa.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킚(), DvI, a.q.큼탇()));
				edtVriOsn.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킚(), DvI, a.q.큼킏()));

				edtDatumAkc.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킚(), DvI, a.q.큼탃()));
				edtKolOsn.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킚(), DvI, a.q.큼킳()));
				Data.Bind(ref edtKonto, DvI, a.q.탇());
				Data.Bind(ref edtGrupa, DvI, a.q.큼큱());

				// popunjavanje itema combobox-a cmbGrupa
				string[] items = (string[])mTImovina.Table.Columns[a.q.킁킍()].ExtendedProperties[a.q.킠킕()];
				cmbGrupa.Items.AddRange(items);
				cmbGrupa.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킠큮(), DvI, a.q.킁킍()));
				edtDatumIsk.DataBindings.Add(new System.Windows.Forms.Binding(a.q.킚(), DvI, a.q.큼탈()));

			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lblTvrtka = new System.Windows.Forms.Label();
			this.pnlImovina = new System.Windows.Forms.Panel();
			this.lblImovina = new System.Windows.Forms.Label();
			this.TxtID = new System.Windows.Forms.TextBox();

			this.pnlOsnovna = new System.Windows.Forms.Panel();
			this.TxtAnaliticka = new System.Windows.Forms.TextBox();
			this.lblOpis2 = new System.Windows.Forms.Label();
			this.lblDatOsn = new System.Windows.Forms.Label();
			this.TxtDatOsn = new System.Windows.Forms.TextBox();
			this.cmbStopa = new System.Windows.Forms.ComboBox();
			this.lblNaziv = new System.Windows.Forms.Label();
			this.lblNazOsn = new System.Windows.Forms.Label();
			this.lblStopa = new System.Windows.Forms.Label();

			this.TxtNazOsn = new System.Windows.Forms.TextBox();
			this.edtDOd = new DateEdit();
			this.edtOsnovica = new NumEdit();
			this.txtStopa = new NumEdit();
			this.edtVriOsn = new NumEdit();
			this.lblKolOsn = new System.Windows.Forms.Label();
			this.lblVriOsn = new System.Windows.Forms.Label();
			this.lblJm = new System.Windows.Forms.Label();
			this.lblStopaOpis = new System.Windows.Forms.Label();
			this.pnlPlan = new System.Windows.Forms.Panel();
			this.edtGrupa = new System.Windows.Forms.TextBox();
			this.edtKolOsn = new NumEdit();
			this.lblDatumAkc = new System.Windows.Forms.Label();
			this.lblKonto = new System.Windows.Forms.Label();
			this.lblPlan = new System.Windows.Forms.Label();
			this.edtDatumAkc = new DateEdit();
			this.edtKonto = new System.Windows.Forms.TextBox();
			this.lblKolPlan = new System.Windows.Forms.Label();
			this.lblGrupa = new System.Windows.Forms.Label();
			this.TxtID2 = new System.Windows.Forms.TextBox();
			this.pnlGrupa = new System.Windows.Forms.Panel();
			this.cmbGrupa = new System.Windows.Forms.ComboBox();
			this.lblBruto = new System.Windows.Forms.Label();
			this.edtDatumIsk = new DateEdit();
			this.Tip = new MyToolTip(this.components);
			this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
			this.btnSnimi = new SaveBtn();
			this.btnOdustani = new ExitBtn();
			this.pnlImovina.SuspendLayout();
			this.pnlOsnovna.SuspendLayout();
			this.pnlPlan.SuspendLayout();
			this.pnlGrupa.SuspendLayout();
			this.SuspendLayout();
			// lblTvrtka
			this.lblTvrtka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTvrtka.Location = new System.Drawing.Point(1, -1);
			this.lblTvrtka.Name = a.q.킠킚();
			this.lblTvrtka.Size = new System.Drawing.Size(183, 64);
			this.lblTvrtka.TabIndex = 0;
			this.lblTvrtka.Text = a.q.킠킚();
			this.lblTvrtka.TextAlign = ContentAlignment.MiddleCenter;
			// pnlImovina
			this.pnlImovina.BackColor = System.Drawing.Color.Aqua;
			this.pnlImovina.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlImovina.Controls.Add(this.lblImovina);
			this.pnlImovina.Controls.Add(this.TxtID);
			this.pnlImovina.Location = new System.Drawing.Point(186, 0);
			this.pnlImovina.Name = a.q.탁탄();
			this.pnlImovina.Size = new System.Drawing.Size(361, 66);
			this.pnlImovina.TabIndex = 0;
			// lblImovina
			this.lblImovina.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.lblImovina.Location = new System.Drawing.Point(40, 21);
			this.lblImovina.Name = a.q.탁킶();
			this.lblImovina.Size = new System.Drawing.Size(216, 25);
			this.lblImovina.TabIndex = 0;
			this.lblImovina.Text = a.q.큼킥();
			// TxtID
			this.TxtID.Location = new System.Drawing.Point(269, 20);
			this.TxtID.Name = a.q.큼큤();
			this.TxtID.Size = new System.Drawing.Size(55, 26);
			this.TxtID.TabIndex = 1;
			this.TxtID.TextAlign = HorizontalAlignment.Center;
			this.Tip.SetToolTip(this.TxtID, a.q.큼키());
			this.TxtID.KeyDown += new KeyEventHandler(this.TxtKonto_KeyDown);
			this.TxtID.Leave += new System.EventHandler(this.txtID_Leave);
			// pnlOsnovna
			this.pnlOsnovna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlOsnovna.Controls.Add(this.TxtAnaliticka);
			this.pnlOsnovna.Controls.Add(this.lblOpis2);
			this.pnlOsnovna.Controls.Add(this.lblDatOsn);
			this.pnlOsnovna.Controls.Add(this.TxtDatOsn);
			this.pnlOsnovna.Controls.Add(this.cmbStopa);
			this.pnlOsnovna.Controls.Add(this.lblNaziv);
			this.pnlOsnovna.Controls.Add(this.lblNazOsn);
			this.pnlOsnovna.Controls.Add(this.lblStopa);
			this.pnlOsnovna.Controls.Add(this.TxtNazOsn);
			this.pnlOsnovna.Controls.Add(this.edtDOd);
			this.pnlOsnovna.Controls.Add(this.edtOsnovica);
			this.pnlOsnovna.Controls.Add(this.txtStopa);
			this.pnlOsnovna.Controls.Add(this.edtVriOsn);
			this.pnlOsnovna.Controls.Add(this.lblKolOsn);
			this.pnlOsnovna.Controls.Add(this.lblVriOsn);
			this.pnlOsnovna.Controls.Add(this.lblJm);
			this.pnlOsnovna.Controls.Add(this.lblStopaOpis);
			this.pnlOsnovna.Location = new System.Drawing.Point(0, 64);
			this.pnlOsnovna.Name = a.q.킠킱();
			this.pnlOsnovna.Size = new System.Drawing.Size(546, 256);
			this.pnlOsnovna.TabIndex = 1;
			this.pnlOsnovna.Leave += new System.EventHandler(this.pnlOsnovna_Leave);
			// TxtAnaliticka
			this.TxtAnaliticka.Location = new System.Drawing.Point(192, 96);
			this.TxtAnaliticka.Name = a.q.킞큣();
			this.TxtAnaliticka.Size = new System.Drawing.Size(272, 26);
			this.TxtAnaliticka.TabIndex = 3;
			// lblOpis2
			this.lblOpis2.Location = new System.Drawing.Point(56, 104);
			this.lblOpis2.Name = a.q.킆큮();
			this.lblOpis2.Size = new System.Drawing.Size(112, 19);
			this.lblOpis2.TabIndex = 9;
			this.lblOpis2.Text = a.q.큼큹();
			// lblDatOsn
			this.lblDatOsn.Location = new System.Drawing.Point(328, 68);
			this.lblDatOsn.Name = a.q.킠킟();
			this.lblDatOsn.Size = new System.Drawing.Size(96, 19);
			this.lblDatOsn.TabIndex = 8;
			this.lblDatOsn.Text = a.q.큼큪();
			// TxtDatOsn
			this.TxtDatOsn.Location = new System.Drawing.Point(432, 64);
			this.TxtDatOsn.MaxLength = 10;
			this.TxtDatOsn.Name = a.q.큼큻();
			this.TxtDatOsn.Size = new System.Drawing.Size(80, 26);
			this.TxtDatOsn.TabIndex = 2;
			// cmbStopa
			this.cmbStopa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStopa.Font = new Font(a.q.큤(), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.cmbStopa.ItemHeight = 17;
			this.cmbStopa.Items.AddRange(new object[] {
												a.q.큼탆(),
												a.q.큼크(),
												a.q.큼큞(),
												a.q.큼큛(),
												a.q.큼탖()});
			this.cmbStopa.Location = new System.Drawing.Point(8, 183);
			this.cmbStopa.Name = a.q.큷탕();
			this.cmbStopa.Size = new System.Drawing.Size(528, 25);
			this.cmbStopa.TabIndex = 5;
			this.cmbStopa.Leave += new System.EventHandler(this.cmbStopa_Leave);
			// lblNaziv
			this.lblNaziv.Location = new System.Drawing.Point(50, 29);
			this.lblNaziv.Name = a.q.탁큠();
			this.lblNaziv.Size = new System.Drawing.Size(110, 19);
			this.lblNaziv.TabIndex = 0;
			this.lblNaziv.Text = a.q.큼큣();
			// lblNazOsn
			this.lblNazOsn.Location = new System.Drawing.Point(50, 68);
			this.lblNazOsn.Name = a.q.킻킝();
			this.lblNazOsn.Size = new System.Drawing.Size(142, 19);
			this.lblNazOsn.TabIndex = 1;
			this.lblNazOsn.Text = a.q.큼탎();
			// lblStopa
			this.lblStopa.Font = new Font(a.q.큤(), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 238);
			this.lblStopa.Location = new System.Drawing.Point(8, 8);
			this.lblStopa.Name = a.q.큢();
			this.lblStopa.Size = new System.Drawing.Size(133, 19);
			this.lblStopa.TabIndex = 3;
			this.lblStopa.Text = a.q.큼큟();
			this.lblStopa.TextAlign = ContentAlignment.MiddleCenter;
			// TxtNazOsn
			this.TxtNazOsn.Location = new System.Drawing.Point(192, 27);
			this.TxtNazOsn.Name = a.q.킃();
			this.TxtNazOsn.Size = new System.Drawing.Size(321, 26);
			this.TxtNazOsn.TabIndex = 0;
			// edtDOd
			this.edtDOd.Day = 1;
			this.edtDOd.Flags = 65536;
			this.edtDOd.Location = new System.Drawing.Point(192, 64);
			this.edtDOd.MaxLength = 10;
			this.edtDOd.Month = 1;
			this.edtDOd.Name = a.q.킧();
			this.edtDOd.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.edtDOd.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.edtDOd.Size = new System.Drawing.Size(110, 26);
			this.edtDOd.TabIndex = 1;
			this.edtDOd.Text = a.q.킾();
			this.edtDOd.TextAlign = HorizontalAlignment.Center;
			this.edtDOd.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
			this.edtDOd.Year = 2007;
			// edtOsnovica
			this.edtOsnovica.DisplayMask = a.q.큰();
			this.edtOsnovica.Location = new System.Drawing.Point(192, 136);
			this.edtOsnovica.MaxLength = 13;
			this.edtOsnovica.Name = a.q.큼킈();
			this.edtOsnovica.Size = new System.Drawing.Size(120, 26);
			this.edtOsnovica.TabIndex = 4;
			this.edtOsnovica.Text = a.q.킫();
			this.edtOsnovica.TextAlign = HorizontalAlignment.Right;
			this.edtOsnovica.Value = 0;
			// txtStopa
			this.txtStopa.DisplayMask = a.q.큰();
			this.txtStopa.Location = new System.Drawing.Point(176, 215);
			this.txtStopa.MaxLength = 5;
			this.txtStopa.Name = a.q.큼큩();
			this.txtStopa.Size = new System.Drawing.Size(47, 26);
			this.txtStopa.TabIndex = 6;
			this.txtStopa.Text = a.q.킫();
			this.txtStopa.TextAlign = HorizontalAlignment.Center;
			this.txtStopa.Value = 0;
			// edtVriOsn
			this.edtVriOsn.DisplayMask = a.q.큰();
			this.edtVriOsn.Location = new System.Drawing.Point(432, 215);
			this.edtVriOsn.MaxLength = 13;
			this.edtVriOsn.Name = a.q.킅큩();
			this.edtVriOsn.Size = new System.Drawing.Size(45, 26);
			this.edtVriOsn.TabIndex = 7;
			this.edtVriOsn.Text = a.q.킫();
			this.edtVriOsn.TextAlign = HorizontalAlignment.Right;
			this.edtVriOsn.Value = 0;
			// lblKolOsn
			this.lblKolOsn.Location = new System.Drawing.Point(48, 136);
			this.lblKolOsn.Name = a.q.킠킩();
			this.lblKolOsn.Size = new System.Drawing.Size(318, 19);
			this.lblKolOsn.TabIndex = 2;
			this.lblKolOsn.Text = a.q.큼큧();
			// lblVriOsn
			this.lblVriOsn.Location = new System.Drawing.Point(48, 223);
			this.lblVriOsn.Name = a.q.큥();
			this.lblVriOsn.Size = new System.Drawing.Size(219, 19);
			this.lblVriOsn.TabIndex = 5;
			this.lblVriOsn.Text = a.q.큼탔();
			// lblJm
			this.lblJm.Location = new System.Drawing.Point(344, 223);
			this.lblJm.Name = a.q.킆킧();
			this.lblJm.Size = new System.Drawing.Size(168, 19);
			this.lblJm.TabIndex = 6;
			this.lblJm.Text = a.q.큼킶();
			// lblStopaOpis
			this.lblStopaOpis.Location = new System.Drawing.Point(8, 164);
			this.lblStopaOpis.Name = a.q.탁킲();
			this.lblStopaOpis.Size = new System.Drawing.Size(472, 19);
			this.lblStopaOpis.TabIndex = 4;
			this.lblStopaOpis.Text = a.q.큼큰();
			// pnlPlan
			this.pnlPlan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlPlan.Controls.Add(this.edtGrupa);
			this.pnlPlan.Controls.Add(this.edtKolOsn);
			this.pnlPlan.Controls.Add(this.lblDatumAkc);
			this.pnlPlan.Controls.Add(this.lblKonto);
			this.pnlPlan.Controls.Add(this.lblPlan);
			this.pnlPlan.Controls.Add(this.edtDatumAkc);
			this.pnlPlan.Controls.Add(this.edtKonto);
			this.pnlPlan.Controls.Add(this.lblKolPlan);
			this.pnlPlan.Controls.Add(this.lblGrupa);
			this.pnlPlan.Location = new System.Drawing.Point(0, 320);
			this.pnlPlan.Name = a.q.킠킖();
			this.pnlPlan.Size = new System.Drawing.Size(546, 96);
			this.pnlPlan.TabIndex = 2;
			// edtGrupa
			this.edtGrupa.Location = new System.Drawing.Point(425, 56);
			this.edtGrupa.MaxLength = 13;
			this.edtGrupa.Name = a.q.큼킫();
			this.edtGrupa.Size = new System.Drawing.Size(96, 26);
			this.edtGrupa.TabIndex = 4;
			this.edtGrupa.TextAlign = HorizontalAlignment.Center;
			this.edtGrupa.KeyDown += new KeyEventHandler(this.edtGrupa_KeyDown);
			// edtKolOsn
			this.edtKolOsn.DisplayMask = a.q.큰();
			this.edtKolOsn.Location = new System.Drawing.Point(166, 56);
			this.edtKolOsn.MaxLength = 13;
			this.edtKolOsn.Name = a.q.큼큠();
			this.edtKolOsn.Size = new System.Drawing.Size(120, 26);
			this.edtKolOsn.TabIndex = 1;
			this.edtKolOsn.Text = a.q.킫();
			this.edtKolOsn.TextAlign = HorizontalAlignment.Right;
			this.edtKolOsn.Value = 0;
			// lblDatumAkc
			this.lblDatumAkc.Location = new System.Drawing.Point(15, 24);
			this.lblDatumAkc.Name = a.q.킠탃();
			this.lblDatumAkc.Size = new System.Drawing.Size(159, 19);
			this.lblDatumAkc.TabIndex = 0;
			this.lblDatumAkc.Text = a.q.탄큫();
			// lblKonto
			this.lblKonto.Location = new System.Drawing.Point(338, 25);
			this.lblKonto.Name = a.q.킠탈();
			this.lblKonto.Size = new System.Drawing.Size(72, 19);
			this.lblKonto.TabIndex = 1;
			this.lblKonto.Text = a.q.탄탁();
			// lblPlan
			this.lblPlan.Font = new Font(a.q.큤(), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 238);
			this.lblPlan.Location = new System.Drawing.Point(8, 6);
			this.lblPlan.Name = a.q.탁킠();
			this.lblPlan.Size = new System.Drawing.Size(120, 16);
			this.lblPlan.TabIndex = 2;
			this.lblPlan.Text = a.q.탄킻();
			this.lblPlan.TextAlign = ContentAlignment.MiddleCenter;
			// edtDatumAkc
			this.edtDatumAkc.Day = 1;
			this.edtDatumAkc.Flags = 65536;
			this.edtDatumAkc.Location = new System.Drawing.Point(175, 21);
			this.edtDatumAkc.MaxLength = 10;
			this.edtDatumAkc.Month = 1;
			this.edtDatumAkc.Name = a.q.탄킁();
			this.edtDatumAkc.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.edtDatumAkc.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.edtDatumAkc.Size = new System.Drawing.Size(110, 26);
			this.edtDatumAkc.TabIndex = 0;
			this.edtDatumAkc.Text = a.q.탁킱();
			this.edtDatumAkc.TextAlign = HorizontalAlignment.Center;
			this.edtDatumAkc.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.edtDatumAkc.Year = 2000;
			// edtKonto
			this.edtKonto.Location = new System.Drawing.Point(425, 22);
			this.edtKonto.MaxLength = 13;
			this.edtKonto.Name = a.q.탇();
			this.edtKonto.Size = new System.Drawing.Size(96, 26);
			this.edtKonto.TabIndex = 2;
			this.edtKonto.TextAlign = HorizontalAlignment.Center;
			this.edtKonto.KeyDown += new KeyEventHandler(this.edtKonto_KeyDown);
			// lblKolPlan
			this.lblKolPlan.Location = new System.Drawing.Point(15, 59);
			this.lblKolPlan.Name = a.q.큨탎();
			this.lblKolPlan.Size = new System.Drawing.Size(151, 19);
			this.lblKolPlan.TabIndex = 1;
			this.lblKolPlan.Text = a.q.탄킠();
			// lblGrupa
			this.lblGrupa.Location = new System.Drawing.Point(299, 59);
			this.lblGrupa.Name = a.q.킠킨();
			this.lblGrupa.Size = new System.Drawing.Size(123, 19);
			this.lblGrupa.TabIndex = 3;
			this.lblGrupa.Text = a.q.탄킯();
			// TxtID2
			this.TxtID2.Location = new System.Drawing.Point(192, 56);
			this.TxtID2.MaxLength = 13;
			this.TxtID2.Name = a.q.탄탒();
			this.TxtID2.Size = new System.Drawing.Size(120, 20);
			this.TxtID2.TabIndex = 4;
			this.TxtID2.Text = a.q.킫();
			this.TxtID2.TextAlign = HorizontalAlignment.Right;
			// pnlGrupa
			this.pnlGrupa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlGrupa.Controls.Add(this.cmbGrupa);
			this.pnlGrupa.Controls.Add(this.lblBruto);
			this.pnlGrupa.Controls.Add(this.edtDatumIsk);
			this.pnlGrupa.Location = new System.Drawing.Point(0, 416);
			this.pnlGrupa.Name = a.q.킠큯();
			this.pnlGrupa.Size = new System.Drawing.Size(546, 40);
			this.pnlGrupa.TabIndex = 3;
			this.pnlGrupa.Text = a.q.탏();
			// cmbGrupa
			this.cmbGrupa.Location = new System.Drawing.Point(239, 5);
			this.cmbGrupa.Name = a.q.탄큳();
			this.cmbGrupa.Size = new System.Drawing.Size(134, 27);
			this.cmbGrupa.TabIndex = 1;
			this.cmbGrupa.Text = a.q.킆탅();
			this.cmbGrupa.SelectedIndexChanged += new System.EventHandler(this.cmbGrupa_SelectedIndexChanged);
			// lblBruto
			this.lblBruto.Location = new System.Drawing.Point(149, 8);
			this.lblBruto.Name = a.q.킐();
			this.lblBruto.Size = new System.Drawing.Size(84, 19);
			this.lblBruto.TabIndex = 0;
			this.lblBruto.Text = a.q.탄탊();
			// edtDatumIsk
			this.edtDatumIsk.Day = 1;
			this.edtDatumIsk.Flags = 65536;
			this.edtDatumIsk.Location = new System.Drawing.Point(375, 5);
			this.edtDatumIsk.MaxLength = 10;
			this.edtDatumIsk.Month = 1;
			this.edtDatumIsk.Name = a.q.탄킼();
			this.edtDatumIsk.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.edtDatumIsk.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.edtDatumIsk.Size = new System.Drawing.Size(97, 26);
			this.edtDatumIsk.TabIndex = 0;
			this.edtDatumIsk.Text = a.q.킾();
			this.edtDatumIsk.TextAlign = HorizontalAlignment.Center;
			this.edtDatumIsk.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
			this.edtDatumIsk.Visible = false;
			this.edtDatumIsk.Year = 2007;
			// Tip
			this.Tip.AutomaticDelay = 6000;
			this.Tip.AutoPopDelay = 60000;
			this.Tip.InitialDelay = 10;
			this.Tip.IsBalloon = true;
			this.Tip.ReshowDelay = 10;
			// btnSnimi
			this.btnSnimi.Font = new Font(a.q.큤(), 12, 
								 FontStyle.Regular, 
								 GraphicsUnit.Point, 238);
			this.btnSnimi.Location = new System.Drawing.Point(86, 472);
			this.btnSnimi.Name = a.q.탁킆();
			this.btnSnimi.Size = new System.Drawing.Size(120, 30);
			this.btnSnimi.TabIndex = 4;
			this.btnSnimi.Text = a.q.킠큳();
			this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
			// btnOdustani
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOdustani.Font = new Font(a.q.큤(), 12, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.btnOdustani.Location = new System.Drawing.Point(346, 472);
			this.btnOdustani.Name = a.q.탁큨();
			this.btnOdustani.Size = new System.Drawing.Size(120, 30);
			this.btnOdustani.TabIndex = 5;
			this.btnOdustani.Text = a.q.탁킌();
			// Dimovina
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(546, 518);
			this.Controls.Add(this.lblTvrtka);
			this.Controls.Add(this.pnlImovina);
			this.Controls.Add(this.pnlOsnovna);
			this.Controls.Add(this.pnlPlan);
			this.Controls.Add(this.pnlGrupa);
			this.Controls.Add(this.btnSnimi);
			this.Controls.Add(this.btnOdustani);
			this.Font = new Font(a.q.큤(), 12, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.Name = a.q.탄킆();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = a.q.킠탏();

			this.Load += new System.EventHandler(this.Dimovina_Load);
			this.pnlImovina.ResumeLayout(false);
			this.pnlImovina.PerformLayout();
			this.pnlOsnovna.ResumeLayout(false);
			this.pnlOsnovna.PerformLayout();
			this.pnlPlan.ResumeLayout(false);
			this.pnlPlan.PerformLayout();
			this.pnlGrupa.ResumeLayout(false);
			this.pnlGrupa.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		public static DialogResult Run() {
			Dimovina Dg = new Dimovina();
			// When rows exist, TxtID starts at the first row's ID. Leaving TxtID then selects that
			// row.
			if (Dg.DvI.Count > 0) {
				Dg.TxtID.Text = Dg.DvI[0][a.q.킹큚()].ToString();
			}
			return Dg.ShowDialog();
		}

		/// <summary>
		/// This field is static, so every AddNew call shares it and it holds the last result.
		/// </summary>
		static string RetValue = a.q.킏();

		public static string AddNew(TImovina refTImovina,	string mImovina) {
			Dimovina Dg = new Dimovina();
			// From here on the form works on the caller's table, so a save in this dialog updates
			// that same TImovina instance.
			Dg.mTImovina = refTImovina;
			Dg.DvI = new DataView(Dg.mTImovina.Table);
			Dg.TxtID.Text = mImovina;
			if (Dg.ShowDialog() == DialogResult.OK) RetValue = Dg.TxtID.Text;
			else RetValue = a.q.킏();
			return RetValue;
		}
		#region Events
		void Dimovina_Load(object c, EventArgs e) {
			this.Dimovina_Load();
		}

		void txtID_Leave(object c, EventArgs e) {
			// Leaving toward the cancel button skips the lookup and row creation.
			if (!btnOdustani.Focused) {
				if (TxtID.Text == a.q.탁큽()) {
					Javi.Poruka(a.q.탄큷());
					TxtID.Focus();
					return;
				}
				// Single quotes in the ID are doubled so they stay inside the quoted literal of
				// the filter expression.
				DvI.RowFilter = a.q.탄큨() + TxtID.Text.Replace("'", "''") + a.q.탁큭();
				if (DvI.Count == 0) {
					// No row has this ID, so a new one is added with the ID, two default dates and
					// 10 in the column the rate combo maps. The combo therefore lands on its fifth
					// entry.
					Drv = DvI.AddNew();
					Drv[a.q.킹큚()] = TxtID.Text;
					Drv[a.q.큼탃()] = Convert.ToDateTime(a.q.탁킱());
					Drv[a.q.큼킏()] = 10;
					Drv[a.q.큼탈()] = Convert.ToDateTime(a.q.킼탒());
					Drv.EndEdit();
				}
				Drv = DvI[0];
				// Values other than 5, 20, 25, 50 and 10 match no case and leave the combo's
				// selection as it was.
				int x = Convert.ToInt16(Drv[a.q.큼킏()]);
				switch (x) {
					case 5: cmbStopa.SelectedIndex = 0; break;
					case 20: cmbStopa.SelectedIndex = 1; break;
					case 25: cmbStopa.SelectedIndex = 2; break;
					case 50: cmbStopa.SelectedIndex = 3; break;
					case 10: cmbStopa.SelectedIndex = 4; break;
				}
			}
		}

		void cmbStopa_Leave(object c, EventArgs e) {
			int x = 0;
			// This is the inverse of the mapping in txtID_Leave. With nothing selected (index -1),
			// x stays 0 and the row is left untouched.
			switch (cmbStopa.SelectedIndex) {
				case 0: x = 5; break;
				case 1: x = 20; break;
				case 2: x = 25; break;
				case 3: x = 50; break;
				case 4: x = 10; break;
			}
			if (x == 0) return;
			Drv.BeginEdit();
			// Integer division: 5 gives 20, 20 gives 5, 25 gives 4, 50 gives 2 and 10 gives 10, so
			// every listed choice divides 100 exactly.
			Drv[a.q.큼탇()] = 100 / x;
			Drv[a.q.큼킏()] = x;
			Drv.EndEdit();
			edtDatumAkc.Focus();
		}


		void pnlOsnovna_Leave(object c, EventArgs e) {
			// If the date bound to edtDOd is later than the one bound to edtDatumAkc, edtDatumAkc
			// takes that date and edtKolOsn copies edtOsnovica.
			DateTime DtKnj = Convert.ToDateTime(Drv[a.q.킘()]);
			if (DtKnj > Convert.ToDateTime(Drv[a.q.큼탃()])) {
				edtDatumAkc.Value = DtKnj;
				edtKolOsn.Value = edtOsnovica.Value;
			}
		}

		void btnSnimi_Click(object c, EventArgs e) {
			// Commits the pending edit on the current row before the adapter writes the table's
			// changes.
			Drv.EndEdit();
			try {
				this.mTImovina.Da.Update(this.mTImovina.Table);
				this.mTImovina.Table.AcceptChanges();
			}
			catch (Exception) {
				Javi.Poruka(a.q.탄킌());
				TxtID.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		void TxtKonto_KeyDown(object c, KeyEventArgs e) {
			if (e.KeyCode == Keys.F2) {
				TxtID.Text = ImovinaTrazi.Run(DvI);
			}
		}

		void edtKonto_KeyDown(object c, KeyEventArgs e) {
			if (e.KeyCode == Keys.F2) {
				edtKonto.Text = KontoTrazi.Run(mTKonto);
			}
		}

		void edtGrupa_KeyDown(object c, KeyEventArgs e) {
			if (e.KeyCode == Keys.F2) {
				edtGrupa.Text = KontoTrazi.Run(mTKonto);
			}
		}
		void cmbGrupa_SelectedIndexChanged(object c, EventArgs e) {
			// Only the fourth group entry shows the edtDatumIsk date field. Any other selection
			// hides it.
			if (cmbGrupa.SelectedIndex == 3) {
				edtDatumIsk.Visible = true;
			}
			else {
				edtDatumIsk.Visible = false;
			}
		}


		#endregion
	}
}
