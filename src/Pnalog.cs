/*
 * Records a single travel order in a modal dialog, moving from header and trip details to costs
 * and printing. Most steps run from focus and validation events. Leaving the header creates the
 * one order row in View. Leaving the return time works out the days and per diem, and leaving that
 * panel starts a fresh grid of route legs. Entering OdKm totals the legs and stores unknown
 * routes, entering the print button totals the other costs and fills the order row, and clicking
 * print saves it. The handlers share nalogRow, stavkaRow, the city fields and ukupnoKm, so the tab
 * order of the fields matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Altetro
{
    public class Pnalog : Form
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private Label lblInterniIznos;
        private Label lblIsInterno;
        public NumEdit IznosDnevnice;
        private NumEdit cijenaGoriva;
        private TabPage tabOdrediste;
        private Label lblRadnik;
        private Label lblRadnoMjesto;
        private Label lblOdrediste;
        private Label lblZadatak;
        private Label lblPrevoz;
        private Label lblRegistracija;
        public ComboFindItem cbRadnik;
        public TextBox RadnoMj;
        public TextBox Zadatak;
        public TextBox Odrediste;
        public ComboBox Prevoz;
        private ComboBox tipPrevoza;
        private NumEdit priplata;
        public TextBox Registracija;
        private TabPage tabTroskovi;
        private Panel panelPutnaNaknada;
        private Label lblPolazak;
        private Label lblPovratak;
        private Label lblSati;
        private Label lblDani;
        private Label lblCijenaDnevnice;
        private Panel panelNalog;
        private Label lblTroskovi;
        private Label lblPotrosak;
        private myGridView dgvRelacije;
        private Panel panelCilj;
        private Label lblCilj;
        private Panel panelOstali;
        private Label lblOstalo;
        private Panel panelUkupno;
        private Label lblUkupno;
        private PrintBtn printBtn;
        private ExitBtn exitBtn;
        private Panel panelZaglavlje;
        private Label lblPutniNalog;
        private Label lblBroj;
        private Label lblDatum;
        public BrojEdit Broj;
        public DateEdit Datum;
        private DateEdit datumUputa;
        private Panel panelPreko8h;
        public DateTimeEdit Polazak;
        public DateTimeEdit Povratak;
        public NumEdit Sati;
        public NumEdit Dani;
        public NumEdit Dnevnica;
        private Panel panelUmanjenje;
        private NumEdit umanjenje;
        private Label lblUmanjenje;
        private ListBox lbCilj;
        public IntEdit OdKm;
        public IntEdit DoKm;
        private NumEdit potrosak;
        public NumEdit Ostali;
        private NumEdit ukupno;
        private myGridView dgvOstali;
        private HelpProvider helpProvider;

        private TPnalog tPnalog;	   // tabela putnih naloga
        public DataView View;
        /// <summary>
        /// The order row being edited. pnalog_PrepareInsert creates it, printBtn_Enter fills in the
        /// totals, and Print_Click saves it.
        /// </summary>
        private DataRowView nalogRow;

        private TRadnik tRadnik;
        private DataView radnici;

        private TRelacije tRelacije;	 // table relacije
        private DataView relacije;

        /// <summary>
        /// In-memory route legs shown in dgvRelacije. They are never saved as legs; otr_Insert only
        /// copies new routes into relacije.
        /// </summary>
        private DataTable stavkeTable;
        public DataView Qry;

        /// <summary>
        /// Current leg row. gridRow and stavke_PositionChanged replace it, and
        /// dgvRelacije_CellEnter writes into it.
        /// </summary>
        private DataRowView stavkaRow;

        /// <summary>
        /// Currency manager for Qry in this form's binding context, so its Position moves with the
        /// current row of controls bound to Qry here.
        /// </summary>
        private BindingManagerBase stavkeManager;

        private DataTable ciljTable;
        public DataView Cilj;

        private DataTable ostaliTable;
        public DataView Otr;

        /// <summary>
        /// Sum of leg distances, set in OdKm_Enter and read by OdKm_Validated.
        /// </summary>
        int ukupnoKm;

        /// <summary>
        /// Start city given to each new leg; it is updated from the grid's second column.
        /// </summary>
        string prethodniGrad;	  // prethodni grad       
        /// <summary>
        /// City returned by the last route lookup.
        /// </summary>
        string tekuciGrad;	 // tekuci grad
        /// <summary>
        /// Carried over from the last printed order to prefill the next one.
        /// </summary>
        string predlogOdrediste = Data.Empty;		// Odrediste
        string predlogZadatak = Data.Empty;	 // Zadatak

        public Pnalog()
        {
            tPnalog = new TPnalog();	 // putni nalozi tabela
            // tPnalog is never filled, so View holds only the rows this form adds.
            View = new DataView(tPnalog.Table);

            tRadnik = new TRadnik();
            radnici = new DataView(tRadnik.Table);
            // Loaded before binding so cbRadnik and RadnoMj see the active employees in Sort1
            // order.
            tRadnik.Da.Fill(tRadnik.Table);
            radnici.RowFilter = Data.Aktivni;	  // filter za dataview radnika
            radnici.Sort = Data.Sort1;

            tRelacije = new TRelacije();
            relacije = new DataView(tRelacije.Table);
            tRelacije.Da.Fill(tRelacije.Table);

            stavkeTable = new DataTable();
            string[] colArray = { Data.Stavka, Data.PrethodniMjestoPolaskaKolona, Data.StavkaTekuciMjestoPolaskaKolona, Data.Udaljenost, Data.Naziv };
            Data.AddTableColumns(stavkeTable, colArray);
            Qry = new DataView(stavkeTable);
            // Taken before the grid is bound, so the handler is in place for the grid's first
            // position change.
            stavkeManager = this.BindingContext[Qry];
            stavkeManager.PositionChanged += stavke_PositionChanged;

            ostaliTable = new DataTable();
            Otr = new DataView(ostaliTable);
            colArray = new string[] { Data.RedniBroj, Data.Iznos };
            Data.AddTableColumns(ostaliTable, colArray);

            ciljTable = new DataTable();
            Cilj = new DataView(ciljTable);
            colArray = new string[] { Data.CiljMjestoKolona, Data.Tarifa };
            Data.AddTableColumns(ciljTable, colArray);
            Cilj.Sort = Data.TekuciMjestoPolaskaKolona;

            predlogZadatak = Data.PoslovnoPutovanje;	  // default vrijednost za zadatak

            // Controls are created here, so every property assignment below must come after this
            // call.
            InitializeComponent();

            this.Text = Data.PutniNalog + User.Naziv + Data.Zoom5;
            helpProvider.HelpNamespace = User.WebHelp + Data.PnalogHtm;
            if (User.Valid)
            {
                // The designer disables printing; only a valid user gets it enabled.
                printBtn.Enabled = true;
            }
            Sati.Width = 80; Dani.Width = 80; Dnevnica.Width = 80;
            cbRadnik.DataSource = radnici;
            cbRadnik.DisplayMember = Data.Sort1;
            Broj.Value = Data.Rb(Data.Nalog, Data.Empty);
            Datum.Value = DateTime.Now;
            IznosDnevnice.Text = MGlobal.GetValue(Data.PutniNalogDnevnica, Data.Inactive);
            IznosDnevnice.Value = Convert.ToDouble(IznosDnevnice.Text);
            umanjenje.Text = MGlobal.GetValue(Data.PutniNalogUmanjenje, Data.PutniNalogDnevnicePprva);
            umanjenje.Value = Convert.ToDouble(umanjenje.Text);
            cijenaGoriva.Text = MGlobal.GetValue(Data.Gorivo, Data.GorivoCijena);
            cijenaGoriva.Value = Convert.ToDouble(cijenaGoriva.Text);
            // Changing the selection from -1 to 0 fires tipPrevoza_SelectedIndexChanged, which
            // hides panelUmanjenje and focuses Zadatak.
            tipPrevoza.SelectedIndex = 0;
            panelUmanjenje.Visible = false;
            Prevoz.SelectedIndex = 0;
            dgvRelacije.DataSource = Qry;
            dgvRelacije.AdjustWidth = 2;
            dgvRelacije.ColArray = new string[] { Data.TekuciNaslov, Data.PrethodniNaslov, Data.TarifaNaslov, Data.IznosNaslov };
            dgvRelacije.ReadOnly = false;
            dgvRelacije.ExitTo = OdKm;

            dgvOstali.DataSource = Otr;
            dgvOstali.AdjustWidth = 2;
            dgvOstali.ColArray = new string[] { Data.OpisNaslov, Data.IznosNaslov };
            dgvOstali.ReadOnly = false;
            dgvOstali.ExitTo = printBtn;

            // Must run after View and radnici exist, since the bindings refer to them.
            BindControls();
        }

        private void BindControls()    // bind textboxes
        {
            // Bound to radnici rather than View, so it shows the workplace of the employee
            // currently selected in cbRadnik.
            Data.Bind(ref RadnoMj, radnici, Data.RadnoMjesto);
            Data.Bind(ref Odrediste, View, Data.OdredisteKolona);
            Data.Bind(ref Zadatak, View, Data.ZadatakKolona);
            Polazak.DataBindings.Add(new Binding(Data.Text, View, Data.PolazakKolona));
            Povratak.DataBindings.Add(new Binding(Data.Text, View, Data.PovratakKolona));
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle var = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle var2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle var3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle var4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblRadnik = new Label();
            this.lblRadnoMjesto = new Label();
            this.lblOdrediste = new Label();
            this.lblZadatak = new Label();
            this.lblPrevoz = new Label();
            this.lblRegistracija = new Label();
            this.cbRadnik = new ComboFindItem();
            this.RadnoMj = new TextBox();
            this.Zadatak = new TextBox();
            this.Odrediste = new TextBox();
            this.Prevoz = new ComboBox();
            this.tipPrevoza = new ComboBox();
            this.Registracija = new TextBox();
            this.panelPutnaNaknada = new Panel();
            this.Dnevnica = new NumEdit();
            this.Dani = new NumEdit();
            this.Sati = new NumEdit();
            this.Povratak = new DateTimeEdit();
            this.Polazak = new DateTimeEdit();
            this.lblPolazak = new Label();
            this.lblPovratak = new Label();
            this.lblSati = new Label();
            this.lblDani = new Label();
            this.lblCijenaDnevnice = new Label();
            this.panelNalog = new Panel();
            this.DoKm = new IntEdit();
            this.OdKm = new IntEdit();
            this.dgvRelacije = new myGridView();
            this.panelCilj = new Panel();
            this.lbCilj = new ListBox();
            this.lblCilj = new Label();
            this.lblTroskovi = new Label();
            this.lblPotrosak = new Label();
            this.potrosak = new NumEdit();
            this.panelOstali = new Panel();
            this.dgvOstali = new myGridView();
            this.Ostali = new NumEdit();
            this.lblOstalo = new Label();
            this.panelUkupno = new Panel();
            this.ukupno = new NumEdit();
            this.lblUkupno = new Label();
            this.printBtn = new PrintBtn();
            this.exitBtn = new ExitBtn();
            this.panelZaglavlje = new Panel();
            this.Datum = new DateEdit();
            this.Broj = new BrojEdit();
            this.lblPutniNalog = new Label();
            this.lblBroj = new Label();
            this.lblDatum = new Label();
            this.tabControl = new TabControl();
            this.tabOdrediste = new TabPage();
            this.datumUputa = new DateEdit();
            this.panelUmanjenje = new Panel();
            this.priplata = new NumEdit();
            this.umanjenje = new NumEdit();
            this.lblUmanjenje = new Label();
            this.panelPreko8h = new Panel();
            this.cijenaGoriva = new NumEdit();
            this.lblIsInterno = new Label();
            this.IznosDnevnice = new NumEdit();
            this.lblInterniIznos = new Label();
            this.tabTroskovi = new TabPage();
            this.helpProvider = new HelpProvider();
            this.panelPutnaNaknada.SuspendLayout();
            this.panelNalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelacije)).BeginInit();
            this.panelCilj.SuspendLayout();
            this.panelOstali.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOstali)).BeginInit();
            this.panelUkupno.SuspendLayout();
            this.panelZaglavlje.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabOdrediste.SuspendLayout();
            this.panelUmanjenje.SuspendLayout();
            this.panelPreko8h.SuspendLayout();
            this.tabTroskovi.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRadnik
            // 
            this.lblRadnik.Location = new System.Drawing.Point(26, 51);
            this.lblRadnik.Name = "lbCoworker";
            this.lblRadnik.Size = new System.Drawing.Size(100, 19);
            this.lblRadnik.TabIndex = 0;
            this.lblRadnik.Text = "Zaposlenik:";
            // 
            // lblRadnoMjesto
            // 
            this.lblRadnoMjesto.Location = new System.Drawing.Point(316, 52);
            this.lblRadnoMjesto.Name = "lbWorkingPosition";
            this.lblRadnoMjesto.Size = new System.Drawing.Size(124, 19);
            this.lblRadnoMjesto.TabIndex = 2;
            this.lblRadnoMjesto.Text = "Radnoe mjesto:";
            this.lblRadnoMjesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOdrediste
            // 
            this.lblOdrediste.Location = new System.Drawing.Point(72, 110);
            this.lblOdrediste.Name = "lbTokuSluzbenogPutovanja";
            this.lblOdrediste.Size = new System.Drawing.Size(138, 19);
            this.lblOdrediste.TabIndex = 4;
            this.lblOdrediste.Text = "Cilj strukovnog puta:";
            // 
            // lblZadatak
            // 
            this.lblZadatak.Location = new System.Drawing.Point(72, 216);
            this.lblZadatak.Name = "lbTask";
            this.lblZadatak.Size = new System.Drawing.Size(96, 19);
            this.lblZadatak.TabIndex = 0;
            this.lblZadatak.Text = "Zadatak:";
            // 
            // lblPrevoz
            // 
            this.lblPrevoz.Location = new System.Drawing.Point(72, 268);
            this.lblPrevoz.Name = "lbWhatCar";
            this.lblPrevoz.Size = new System.Drawing.Size(240, 19);
            this.lblPrevoz.TabIndex = 0;
            this.lblPrevoz.Text = "Prevozno sredstvo (marka motornog vozila):";
            // 
            // lblRegistracija
            // 
            this.lblRegistracija.Location = new System.Drawing.Point(304, 332);
            this.lblRegistracija.Name = "lbRegPlate";
            this.lblRegistracija.Size = new System.Drawing.Size(184, 19);
            this.lblRegistracija.TabIndex = 0;
            this.lblRegistracija.Text = "Registarski broj vozila:";
            // 
            // cbRadnik
            // 
            this.cbRadnik.Location = new System.Drawing.Point(128, 48);
            this.cbRadnik.Name = "cbRadnik";
            this.cbRadnik.Size = new System.Drawing.Size(185, 27);
            this.cbRadnik.TabIndex = 0;
            // 
            // RadnoMj
            // 
            this.RadnoMj.Location = new System.Drawing.Point(445, 48);
            this.RadnoMj.Name = "radnoMjesto";
            this.RadnoMj.Size = new System.Drawing.Size(224, 26);
            this.RadnoMj.TabIndex = 1;
            this.RadnoMj.TabStop = false;
            // 
            // Zadatak
            // 
            this.Zadatak.Location = new System.Drawing.Point(183, 214);
            this.Zadatak.Name = "zadatak";
            this.Zadatak.Size = new System.Drawing.Size(393, 26);
            this.Zadatak.TabIndex = 6;
            // 
            // Odrediste
            // 
            this.Odrediste.Location = new System.Drawing.Point(218, 105);
            this.Odrediste.Name = "odrediste";
            this.Odrediste.Size = new System.Drawing.Size(257, 26);
            this.Odrediste.TabIndex = 2;
            // 
            // Prevoz
            // 
            this.Prevoz.Items.AddRange(new object[] { "Osobno vozilo", "Autobus" });
            this.Prevoz.Location = new System.Drawing.Point(313, 264);
            this.Prevoz.Name = "Prevoz";
            this.Prevoz.Size = new System.Drawing.Size(112, 27);
            this.Prevoz.TabIndex = 7;
            this.Prevoz.TabStop = false;
            // 
            // tipPrevoza
            // 
            this.tipPrevoza.Items.AddRange(new object[] { "Nije definisano", "Osobno vozilo", "Autobus" });
            this.tipPrevoza.Location = new System.Drawing.Point(481, 105);
            this.tipPrevoza.Name = "tipCar";
            this.tipPrevoza.Size = new System.Drawing.Size(79, 27);
            this.tipPrevoza.TabIndex = 3;
            this.tipPrevoza.TabStop = false;
            this.tipPrevoza.SelectedIndexChanged += this.tipPrevoza_SelectedIndexChanged;
            // 
            // Registracija
            // 
            this.Registracija.Location = new System.Drawing.Point(431, 265);
            this.Registracija.Name = "registracija";
            this.Registracija.Size = new System.Drawing.Size(181, 26);
            this.Registracija.TabIndex = 8;
            // 
            // panelPutnaNaknada
            // 
            this.panelPutnaNaknada.BorderStyle = BorderStyle.Fixed3D;
            this.panelPutnaNaknada.Controls.Add(this.Dnevnica);
            this.panelPutnaNaknada.Controls.Add(this.Dani);
            this.panelPutnaNaknada.Controls.Add(this.Sati);
            this.panelPutnaNaknada.Controls.Add(this.Povratak);
            this.panelPutnaNaknada.Controls.Add(this.Polazak);
            this.panelPutnaNaknada.Controls.Add(this.lblPolazak);
            this.panelPutnaNaknada.Controls.Add(this.lblPovratak);
            this.panelPutnaNaknada.Controls.Add(this.lblSati);
            this.panelPutnaNaknada.Controls.Add(this.lblDani);
            this.panelPutnaNaknada.Controls.Add(this.lblCijenaDnevnice);
            this.panelPutnaNaknada.Location = new System.Drawing.Point(0, 0);
            this.panelPutnaNaknada.Name = "panelPutnaNaknada";
            this.panelPutnaNaknada.Size = new System.Drawing.Size(700, 74);
            this.panelPutnaNaknada.TabIndex = 0;
            this.panelPutnaNaknada.Leave += this.panelPutnaNaknada_Leave;
            // 
            // Dnevnica
            // 
            this.Dnevnica.DisplayMask = NumMask.Short;
            this.Dnevnica.Location = new System.Drawing.Point(592, 40);
            this.Dnevnica.MaxLength = 13;
            this.Dnevnica.Name = "Dnevnica";
            this.Dnevnica.Size = new System.Drawing.Size(130, 26);
            this.Dnevnica.TabIndex = 9;
            this.Dnevnica.TabStop = false;
            this.Dnevnica.Text = "0,00";
            this.Dnevnica.TextAlign = HorizontalAlignment.Right;
            this.Dnevnica.Value = 0;
            // 
            // Dani
            // 
            this.Dani.DisplayMask = NumMask.Short;
            this.Dani.Location = new System.Drawing.Point(480, 40);
            this.Dani.MaxLength = 13;
            this.Dani.Name = "Dani";
            this.Dani.Size = new System.Drawing.Size(88, 26);
            this.Dani.TabIndex = 8;
            this.Dani.TabStop = false;
            this.Dani.Text = "0,00";
            this.Dani.TextAlign = HorizontalAlignment.Right;
            this.Dani.Value = 0;
            // 
            // Sati
            // 
            this.Sati.DisplayMask = NumMask.Short;
            this.Sati.Location = new System.Drawing.Point(480, 8);
            this.Sati.MaxLength = 13;
            this.Sati.Name = "Sati";
            this.Sati.Size = new System.Drawing.Size(88, 26);
            this.Sati.TabIndex = 7;
            this.Sati.TabStop = false;
            this.Sati.Text = "0,00";
            this.Sati.TextAlign = HorizontalAlignment.Right;
            this.Sati.Value = 0;
            // 
            // Povratak
            // 
            this.Povratak.Location = new System.Drawing.Point(128, 40);
            this.Povratak.MaxLength = 19;
            this.Povratak.Name = "Povratak";
            this.Povratak.Size = new System.Drawing.Size(144, 26);
            this.Povratak.TabIndex = 6;
            this.Povratak.Text = "__.__.____ __:__";
            this.Povratak.TextAlign = HorizontalAlignment.Center;
            this.Povratak.Value = new DateTime(0L);
            this.Povratak.Leave += this.Povratak_Leave;
            // 
            // Polazak
            // 
            this.Polazak.Location = new System.Drawing.Point(128, 8);
            this.Polazak.MaxLength = 19;
            this.Polazak.Name = "Polazak";
            this.Polazak.Size = new System.Drawing.Size(144, 26);
            this.Polazak.TabIndex = 5;
            this.Polazak.Text = "__.__.____ __:__";
            this.Polazak.TextAlign = HorizontalAlignment.Center;
            this.Polazak.Value = new DateTime(0L);
            // 
            // lblPolazak
            // 
            this.lblPolazak.Location = new System.Drawing.Point(8, 10);
            this.lblPolazak.Name = "ltlDepart";
            this.lblPolazak.Size = new System.Drawing.Size(288, 19);
            this.lblPolazak.TabIndex = 0;
            this.lblPolazak.Text = "Datum i vrijeme po\u010Detka slu\u017Ebenog putovanja:";
            // 
            // lblPovratak
            // 
            this.lblPovratak.Location = new System.Drawing.Point(8, 41);
            this.lblPovratak.Name = "lblReturn";
            this.lblPovratak.Size = new System.Drawing.Size(288, 25);
            this.lblPovratak.TabIndex = 1;
            this.lblPovratak.Text = "Datum i vrijeme zavr\u0161etka slu\u017Ebenog putovanja:";
            // 
            // lblSati
            // 
            this.lblSati.Location = new System.Drawing.Point(349, 12);
            this.lblSati.Name = "lblWorkDays";
            this.lblSati.Size = new System.Drawing.Size(120, 19);
            this.lblSati.TabIndex = 2;
            this.lblSati.Text = "Ostvaren broj sati:";
            this.lblSati.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDani
            // 
            this.lblDani.Location = new System.Drawing.Point(370, 40);
            this.lblDani.Name = "lblDaysofWork";
            this.lblDani.Size = new System.Drawing.Size(103, 25);
            this.lblDani.TabIndex = 3;
            this.lblDani.Text = "\u201EDnevnica\u201D:";
            // 
            // lblCijenaDnevnice
            // 
            this.lblCijenaDnevnice.Location = new System.Drawing.Point(580, 18);
            this.lblCijenaDnevnice.Name = "lblPriceofWork";
            this.lblCijenaDnevnice.Size = new System.Drawing.Size(108, 19);
            this.lblCijenaDnevnice.TabIndex = 4;
            this.lblCijenaDnevnice.Text = "Cijena dnevnice:";
            // 
            // panelNalog
            // 
            this.panelNalog.BorderStyle = BorderStyle.Fixed3D;
            this.panelNalog.Controls.Add(this.DoKm);
            this.panelNalog.Controls.Add(this.OdKm);
            this.panelNalog.Controls.Add(this.dgvRelacije);
            this.panelNalog.Controls.Add(this.panelCilj);
            this.panelNalog.Controls.Add(this.lblTroskovi);
            this.panelNalog.Controls.Add(this.lblPotrosak);
            this.panelNalog.Controls.Add(this.potrosak);
            this.panelNalog.Location = new System.Drawing.Point(0, 74);
            this.panelNalog.Name = "Nalog";
            this.panelNalog.Size = new System.Drawing.Size(700, 230);
            this.panelNalog.TabIndex = 0;
            // 
            // DoKm
            // 
            this.DoKm.Location = new System.Drawing.Point(304, 200);
            this.DoKm.MaxLength = 13;
            this.DoKm.Name = "DoKm";
            this.DoKm.Size = new System.Drawing.Size(130, 26);
            this.DoKm.TabIndex = 5;
            this.DoKm.Text = "0";
            this.DoKm.TextAlign = HorizontalAlignment.Right;
            // 
            // OdKm
            // 
            this.OdKm.Location = new System.Drawing.Point(166, 200);
            this.OdKm.MaxLength = 13;
            this.OdKm.Name = "OdKm";
            this.OdKm.Size = new System.Drawing.Size(100, 26);
            this.OdKm.TabIndex = 4;
            this.OdKm.Text = "0";
            this.OdKm.TextAlign = HorizontalAlignment.Right;
            this.OdKm.Validated += this.OdKm_Validated;
            this.OdKm.Enter += this.OdKm_Enter;
            // 
            // dgvRelacije
            // 
            this.dgvRelacije.AdjustWidth = 0;
            this.dgvRelacije.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvRelacije.ColArray = null;
            var.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            var.BackColor = System.Drawing.Color.Khaki;
            var.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            var.ForeColor = System.Drawing.SystemColors.WindowText;
            var.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            var.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            var.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRelacije.ColumnHeadersDefaultCellStyle = var;
            this.dgvRelacije.ColumnHeadersHeight = 26;
            this.dgvRelacije.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            var2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            var2.BackColor = System.Drawing.SystemColors.Window;
            var2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            var2.ForeColor = System.Drawing.SystemColors.ControlText;
            var2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            var2.SelectionForeColor = System.Drawing.Color.Black;
            var2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRelacije.DefaultCellStyle = var2;
            this.dgvRelacije.EnableHeadersVisualStyles = false;
            this.dgvRelacije.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgvRelacije.Location = new System.Drawing.Point(0, 0);
            this.dgvRelacije.Name = "DGV_TablePutniNalog";
            this.dgvRelacije.ReadOnly = true;
            this.dgvRelacije.RowHeadersVisible = false;
            this.dgvRelacije.RowHeadersWidth = 25;
            this.dgvRelacije.RowTemplate.Height = 24;
            this.dgvRelacije.Size = new System.Drawing.Size(528, 200);
            this.dgvRelacije.TabIndex = 2;
            this.dgvRelacije.CellEnter += this.dgvRelacije_CellEnter;
            // 
            // panelCilj
            // 
            this.panelCilj.BorderStyle = BorderStyle.Fixed3D;
            this.panelCilj.Controls.Add(this.lbCilj);
            this.panelCilj.Controls.Add(this.lblCilj);
            this.panelCilj.Location = new System.Drawing.Point(528, 1);
            this.panelCilj.Name = "panelCilj";
            this.panelCilj.Size = new System.Drawing.Size(168, 230);
            this.panelCilj.TabIndex = 3;
            this.panelCilj.Text = "panelCilj";
            this.panelCilj.Visible = false;
            // 
            // lbCilj
            // 
            this.lbCilj.BackColor = System.Drawing.SystemColors.Info;
            this.lbCilj.ItemHeight = 19;
            this.lbCilj.Location = new System.Drawing.Point(0, 32);
            this.lbCilj.Name = "lbCilj";
            this.lbCilj.Size = new System.Drawing.Size(168, 194);
            this.lbCilj.TabIndex = 1;
            // 
            // lblCilj
            // 
            this.lblCilj.Location = new System.Drawing.Point(13, 8);
            this.lblCilj.Name = "lblCilj";
            this.lblCilj.Size = new System.Drawing.Size(139, 24);
            this.lblCilj.TabIndex = 0;
            this.lblCilj.Text = "Odredi\u0161te";
            this.lblCilj.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTroskovi
            // 
            this.lblTroskovi.Location = new System.Drawing.Point(552, 136);
            this.lblTroskovi.Name = "lblTroskovi";
            this.lblTroskovi.Size = new System.Drawing.Size(115, 19);
            this.lblTroskovi.TabIndex = 0;
            this.lblTroskovi.Text = "Pregled tro\u0161kova";
            this.lblTroskovi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPotrosak
            // 
            this.lblPotrosak.Location = new System.Drawing.Point(15, 203);
            this.lblPotrosak.Name = "lblPotrosak";
            this.lblPotrosak.Size = new System.Drawing.Size(370, 25);
            this.lblPotrosak.TabIndex = 1;
            this.lblPotrosak.Text = "Poslovna putovanja za vo\u017Enju privatnog vozila iznose";
            // 
            // potrosak
            // 
            this.potrosak.DisplayMask = NumMask.Short;
            this.potrosak.Location = new System.Drawing.Point(549, 176);
            this.potrosak.MaxLength = 13;
            this.potrosak.Name = "Potrosak";
            this.potrosak.Size = new System.Drawing.Size(130, 26);
            this.potrosak.TabIndex = 10;
            this.potrosak.TabStop = false;
            this.potrosak.Text = "0,00";
            this.potrosak.TextAlign = HorizontalAlignment.Right;
            this.potrosak.Value = 0;
            // 
            // panelOstali
            // 
            this.panelOstali.BorderStyle = BorderStyle.Fixed3D;
            this.panelOstali.Controls.Add(this.dgvOstali);
            this.panelOstali.Controls.Add(this.Ostali);
            this.panelOstali.Controls.Add(this.lblOstalo);
            this.panelOstali.Location = new System.Drawing.Point(0, 304);
            this.panelOstali.Name = "Others";
            this.panelOstali.Size = new System.Drawing.Size(700, 88);
            this.panelOstali.TabIndex = 0;
            this.panelOstali.Text = "Others";
            // 
            // dgvOstali
            // 
            this.dgvOstali.AdjustWidth = 0;
            this.dgvOstali.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvOstali.ColArray = null;
            var3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            var3.BackColor = System.Drawing.Color.Khaki;
            var3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            var3.ForeColor = System.Drawing.SystemColors.WindowText;
            var3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            var3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            var3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOstali.ColumnHeadersDefaultCellStyle = var3;
            this.dgvOstali.ColumnHeadersHeight = 26;
            this.dgvOstali.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            var4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            var4.BackColor = System.Drawing.SystemColors.Window;
            var4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            var4.ForeColor = System.Drawing.SystemColors.ControlText;
            var4.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            var4.SelectionForeColor = System.Drawing.Color.Black;
            var4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOstali.DefaultCellStyle = var4;
            this.dgvOstali.EnableHeadersVisualStyles = false;
            this.dgvOstali.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgvOstali.Location = new System.Drawing.Point(0, 0);
            this.dgvOstali.Name = "DGV_Others";
            this.dgvOstali.ReadOnly = true;
            this.dgvOstali.RowHeadersVisible = false;
            this.dgvOstali.RowHeadersWidth = 25;
            this.dgvOstali.RowTemplate.Height = 24;
            this.dgvOstali.Size = new System.Drawing.Size(528, 88);
            this.dgvOstali.TabIndex = 11;
            // 
            // Ostali
            // 
            this.Ostali.DisplayMask = NumMask.Short;
            this.Ostali.Location = new System.Drawing.Point(560, 56);
            this.Ostali.MaxLength = 13;
            this.Ostali.Name = "Ostali";
            this.Ostali.Size = new System.Drawing.Size(130, 26);
            this.Ostali.TabIndex = 10;
            this.Ostali.TabStop = false;
            this.Ostali.Text = "0,00";
            this.Ostali.TextAlign = HorizontalAlignment.Right;
            this.Ostali.Value = 0;
            // 
            // lblOstalo
            // 
            this.lblOstalo.Location = new System.Drawing.Point(573, 32);
            this.lblOstalo.Name = "lblOstalo";
            this.lblOstalo.Size = new System.Drawing.Size(109, 19);
            this.lblOstalo.TabIndex = 0;
            this.lblOstalo.Text = "Drugi tro\u0161kovi";
            this.lblOstalo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelUkupno
            // 
            this.panelUkupno.BackColor = System.Drawing.Color.Silver;
            this.panelUkupno.BorderStyle = BorderStyle.Fixed3D;
            this.panelUkupno.Controls.Add(this.ukupno);
            this.panelUkupno.Controls.Add(this.lblUkupno);
            this.panelUkupno.Location = new System.Drawing.Point(0, 392);
            this.panelUkupno.Name = "Total";
            this.panelUkupno.Size = new System.Drawing.Size(700, 34);
            this.panelUkupno.TabIndex = 0;
            this.panelUkupno.Text = "Total";
            // 
            // ukupno
            // 
            this.ukupno.DisplayMask = NumMask.Short;
            this.ukupno.Location = new System.Drawing.Point(560, 2);
            this.ukupno.MaxLength = 13;
            this.ukupno.Name = "Ukupno";
            this.ukupno.Size = new System.Drawing.Size(130, 26);
            this.ukupno.TabIndex = 11;
            this.ukupno.TabStop = false;
            this.ukupno.Text = "0,00";
            this.ukupno.TextAlign = HorizontalAlignment.Right;
            this.ukupno.Value = 0;
            // 
            // lblUkupno
            // 
            this.lblUkupno.Location = new System.Drawing.Point(479, 8);
            this.lblUkupno.Name = "lblUkupno";
            this.lblUkupno.Size = new System.Drawing.Size(77, 21);
            this.lblUkupno.TabIndex = 0;
            this.lblUkupno.Text = "Ukupno:";
            // 
            // printBtn
            // 
            this.printBtn.BackColor = System.Drawing.SystemColors.Control;
            this.printBtn.Enabled = false;
            this.printBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printBtn.Location = new System.Drawing.Point(157, 534);
            this.printBtn.Mod = 0;
            this.printBtn.Name = "PrintRacun";
            this.printBtn.PreviewText = "Pregled";
            this.printBtn.PrintText = "\u0160tampaj";
            this.printBtn.Simplex = false;
            this.printBtn.Size = new System.Drawing.Size(120, 30);
            this.printBtn.TabIndex = 2;
            this.printBtn.Text = "\u0160tampaj";
            this.printBtn.Click += this.Print_Click;
            this.printBtn.Enter += this.printBtn_Enter;
            // 
            // exitBtn
            // 
            this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.exitBtn.Location = new System.Drawing.Point(481, 533);
            this.exitBtn.Name = "Izlaz";
            this.exitBtn.Size = new System.Drawing.Size(120, 30);
            this.exitBtn.TabIndex = 3;
            this.exitBtn.Text = "Izlaz";
            // 
            // panelZaglavlje
            // 
            this.panelZaglavlje.BorderStyle = BorderStyle.Fixed3D;
            this.panelZaglavlje.Controls.Add(this.Datum);
            this.panelZaglavlje.Controls.Add(this.Broj);
            this.panelZaglavlje.Controls.Add(this.lblPutniNalog);
            this.panelZaglavlje.Controls.Add(this.lblBroj);
            this.panelZaglavlje.Controls.Add(this.lblDatum);
            this.panelZaglavlje.Location = new System.Drawing.Point(0, 0);
            this.panelZaglavlje.Name = "panelZaglavlje";
            this.panelZaglavlje.Size = new System.Drawing.Size(708, 65);
            this.panelZaglavlje.TabIndex = 0;
            this.panelZaglavlje.Validated += this.Pnalog_Validated;
            // 
            // Datum
            // 
            this.Datum.Flags = 0;
            this.Datum.Location = new System.Drawing.Point(440, 32);
            this.Datum.MaxLength = 10;
            this.Datum.Name = "Datum";
            this.Datum.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.Datum.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.Datum.Size = new System.Drawing.Size(100, 26);
            this.Datum.TabIndex = 1;
            this.Datum.Text = "__.__.____";
            this.Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Broj
            // 
            this.Broj.Location = new System.Drawing.Point(240, 32);
            this.Broj.MaxLength = 5;
            this.Broj.Name = "Broj";
            this.Broj.Size = new System.Drawing.Size(50, 26);
            this.Broj.TabIndex = 0;
            this.Broj.Text = "Broj";
            this.Broj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPutniNalog
            // 
            this.lblPutniNalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPutniNalog.Location = new System.Drawing.Point(1, 1);
            this.lblPutniNalog.Name = "lblPutniNalog";
            this.lblPutniNalog.Size = new System.Drawing.Size(706, 24);
            this.lblPutniNalog.TabIndex = 0;
            this.lblPutniNalog.Text = "Putni nalog";
            this.lblPutniNalog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBroj
            // 
            this.lblBroj.Location = new System.Drawing.Point(194, 35);
            this.lblBroj.Name = "lblBroj";
            this.lblBroj.Size = new System.Drawing.Size(46, 19);
            this.lblBroj.TabIndex = 1;
            this.lblBroj.Text = "Broj:";
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(362, 34);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(62, 19);
            this.lblDatum.TabIndex = 2;
            this.lblDatum.Text = "Datum:";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabOdrediste);
            this.tabControl.Controls.Add(this.tabTroskovi);
            this.tabControl.Location = new System.Drawing.Point(0, 64);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(712, 464);
            this.tabControl.TabIndex = 1;
            // 
            // tabOdrediste
            // 
            this.tabOdrediste.Controls.Add(this.datumUputa);
            this.tabOdrediste.Controls.Add(this.lblRadnik);
            this.tabOdrediste.Controls.Add(this.lblRadnoMjesto);
            this.tabOdrediste.Controls.Add(this.lblOdrediste);
            this.tabOdrediste.Controls.Add(this.lblPrevoz);
            this.tabOdrediste.Controls.Add(this.lblZadatak);
            this.tabOdrediste.Controls.Add(this.cbRadnik);
            this.tabOdrediste.Controls.Add(this.RadnoMj);
            this.tabOdrediste.Controls.Add(this.Zadatak);
            this.tabOdrediste.Controls.Add(this.Odrediste);
            this.tabOdrediste.Controls.Add(this.Prevoz);
            this.tabOdrediste.Controls.Add(this.tipPrevoza);
            this.tabOdrediste.Controls.Add(this.Registracija);
            this.tabOdrediste.Controls.Add(this.lblRegistracija);
            this.tabOdrediste.Controls.Add(this.panelUmanjenje);
            this.tabOdrediste.Controls.Add(this.panelPreko8h);
            this.tabOdrediste.Location = new System.Drawing.Point(4, 28);
            this.tabOdrediste.Name = "tabOdrediste";
            this.tabOdrediste.Size = new System.Drawing.Size(704, 432);
            this.tabOdrediste.TabIndex = 1;
            this.tabOdrediste.Text = "Usluge";
            this.tabOdrediste.Validated += this.tabOdrediste_Validated;
            // 
            // datumUputa
            // 
            this.datumUputa.Flags = 0;
            this.datumUputa.Location = new System.Drawing.Point(504, 330);
            this.datumUputa.MaxLength = 10;
            this.datumUputa.Name = "Datum";
            this.datumUputa.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.datumUputa.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.datumUputa.Size = new System.Drawing.Size(100, 26);
            this.datumUputa.TabIndex = 9;
            this.datumUputa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelUmanjenje
            // 
            this.panelUmanjenje.Controls.Add(this.priplata);
            this.panelUmanjenje.Controls.Add(this.umanjenje);
            this.panelUmanjenje.Controls.Add(this.lblUmanjenje);
            this.panelUmanjenje.Location = new System.Drawing.Point(55, 144);
            this.panelUmanjenje.Name = "panelDaily";
            this.panelUmanjenje.Size = new System.Drawing.Size(344, 48);
            this.panelUmanjenje.TabIndex = 4;
            // 
            // priplata
            // 
            this.priplata.DisplayMask = NumMask.Short;
            this.priplata.Location = new System.Drawing.Point(280, 13);
            this.priplata.MaxLength = 13;
            this.priplata.Name = "Priplata";
            this.priplata.Size = new System.Drawing.Size(51, 26);
            this.priplata.TabIndex = 1;
            this.priplata.Text = "0,00";
            this.priplata.TextAlign = HorizontalAlignment.Right;
            this.priplata.Value = 0;
            // 
            // umanjenje
            // 
            this.umanjenje.DisplayMask = NumMask.Short;
            this.umanjenje.Location = new System.Drawing.Point(171, 13);
            this.umanjenje.MaxLength = 13;
            this.umanjenje.Name = "PrijePredDana";
            this.umanjenje.Size = new System.Drawing.Size(55, 26);
            this.umanjenje.TabIndex = 0;
            this.umanjenje.Text = "0,00";
            this.umanjenje.TextAlign = HorizontalAlignment.Right;
            this.umanjenje.Value = 0;
            // 
            // lblUmanjenje
            // 
            this.lblUmanjenje.Location = new System.Drawing.Point(8, 15);
            this.lblUmanjenje.Name = "lblPrePreDana";
            this.lblUmanjenje.Size = new System.Drawing.Size(328, 19);
            this.lblUmanjenje.TabIndex = 1;
            this.lblUmanjenje.Text = "U slu\u010Daju da je slu\u017Ebeno putovanje traje\u0161e du\u017Ee od 8h:";
            // 
            // panelPreko8h
            // 
            this.panelPreko8h.Controls.Add(this.cijenaGoriva);
            this.panelPreko8h.Controls.Add(this.lblIsInterno);
            this.panelPreko8h.Controls.Add(this.IznosDnevnice);
            this.panelPreko8h.Controls.Add(this.lblInterniIznos);
            this.panelPreko8h.Location = new System.Drawing.Point(56, 144);
            this.panelPreko8h.Name = "panelPreko8h";
            this.panelPreko8h.Size = new System.Drawing.Size(576, 48);
            this.panelPreko8h.TabIndex = 5;
            // 
            // cijenaGoriva
            // 
            this.cijenaGoriva.DisplayMask = NumMask.Short;
            this.cijenaGoriva.Location = new System.Drawing.Point(463, 12);
            this.cijenaGoriva.MaxLength = 13;
            this.cijenaGoriva.Name = "ISDan";
            this.cijenaGoriva.Size = new System.Drawing.Size(55, 26);
            this.cijenaGoriva.TabIndex = 4;
            this.cijenaGoriva.TabStop = false;
            this.cijenaGoriva.Text = "0,00";
            this.cijenaGoriva.TextAlign = HorizontalAlignment.Right;
            this.cijenaGoriva.Value = 0;
            // 
            // lblIsInterno
            // 
            this.lblIsInterno.Location = new System.Drawing.Point(304, 16);
            this.lblIsInterno.Name = "lblIsInterno";
            this.lblIsInterno.Size = new System.Drawing.Size(248, 19);
            this.lblIsInterno.TabIndex = 3;
            this.lblIsInterno.Text = "Isplatiti internu dnevnicu u iznosu od";
            this.lblIsInterno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IznosDnevnice
            // 
            this.IznosDnevnice.DisplayMask = NumMask.Short;
            this.IznosDnevnice.Location = new System.Drawing.Point(171, 13);
            this.IznosDnevnice.MaxLength = 13;
            this.IznosDnevnice.Name = "InterniIznos";
            this.IznosDnevnice.Size = new System.Drawing.Size(55, 26);
            this.IznosDnevnice.TabIndex = 0;
            this.IznosDnevnice.TabStop = false;
            this.IznosDnevnice.Text = "0,00";
            this.IznosDnevnice.TextAlign = HorizontalAlignment.Right;
            this.IznosDnevnice.Value = 0;
            // 
            // lblInterniIznos
            // 
            this.lblInterniIznos.Location = new System.Drawing.Point(16, 16);
            this.lblInterniIznos.Name = "lblInterniIznos";
            this.lblInterniIznos.Size = new System.Drawing.Size(264, 19);
            this.lblInterniIznos.TabIndex = 1;
            this.lblInterniIznos.Text = "Ukoliko je tro\u0161ak ve\u0107i od";
            // 
            // tabTroskovi
            // 
            this.tabTroskovi.Controls.Add(this.panelPutnaNaknada);
            this.tabTroskovi.Controls.Add(this.panelNalog);
            this.tabTroskovi.Controls.Add(this.panelOstali);
            this.tabTroskovi.Controls.Add(this.panelUkupno);
            this.tabTroskovi.Location = new System.Drawing.Point(4, 28);
            this.tabTroskovi.Name = "tabTroskovi";
            this.tabTroskovi.Size = new System.Drawing.Size(704, 432);
            this.tabTroskovi.TabIndex = 2;
            this.tabTroskovi.Text = "Tro\u0161kovi";
            // 
            // Pnalog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(708, 566);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.exitBtn);
            this.Controls.Add(this.panelZaglavlje);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "frmPutniNalog";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formular za evidenciju putnih naloga";
            this.panelPutnaNaknada.ResumeLayout(false);
            this.panelPutnaNaknada.PerformLayout();
            this.panelNalog.ResumeLayout(false);
            this.panelNalog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelacije)).EndInit();
            this.panelCilj.ResumeLayout(false);
            this.panelOstali.ResumeLayout(false);
            this.panelOstali.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOstali)).EndInit();
            this.panelUkupno.ResumeLayout(false);
            this.panelUkupno.PerformLayout();
            this.panelZaglavlje.ResumeLayout(false);
            this.panelZaglavlje.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabOdrediste.ResumeLayout(false);
            this.tabOdrediste.PerformLayout();
            this.panelUmanjenje.ResumeLayout(false);
            this.panelUmanjenje.PerformLayout();
            this.panelPreko8h.ResumeLayout(false);
            this.panelPreko8h.PerformLayout();
            this.tabTroskovi.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        [STAThread]
        public static DialogResult Run()
        {
            // The dialog result comes from the buttons; exitBtn returns Cancel.
            Pnalog dlgPN = new Pnalog();
            return dlgPN.ShowDialog();
        }

        private void Pnalog_Validated(object sender, EventArgs e)
        {
            // Leaving the header by clicking Izlaz must not create a new order row.
            if (exitBtn.Focused)   // ignorisi dogodjaj na dugme za izlaz
            {
                return;
            }
            tabControl.SelectedIndex = 0;	 // uvijek prikazi tabOdrediste
            cbRadnik.Focus();
            // Runs on every exit from the header, so each pass starts a fresh order row.
            pnalog_PrepareInsert();
            datumUputa.Text = Datum.Text;	   // podaci na ovoj formi imaju isti datum
        }

        private void pnalog_PrepareInsert()
        {
            // Clearing first keeps View at exactly one row, which printBtn_Enter and Print_Click
            // depend on.
            if (View.Count > 0)
            {
                tPnalog.Table.Clear();
            }
            nalogRow = View.AddNew();
            nalogRow.BeginEdit();
            nalogRow[Data.Broj] = Broj.Value;    // na formi
            nalogRow[Data.Datum] = Datum.Value;  // na formi
            nalogRow[Data.ZadatakKolona] = predlogZadatak;
            nalogRow[Data.OdredisteKolona] = predlogOdrediste;
            // Departure and return both start at the header date, so the computed span is zero
            // until the user edits them.
            nalogRow[Data.PolazakKolona] = Datum.Value;	// inicijalno
            nalogRow[Data.PovratakKolona] = Datum.Value; // inicijalno
            nalogRow.EndEdit();

            // Definisi prethodni grad       
            if (User.Grad == Data.Grad)
            {
                prethodniGrad = Data.Sarajevo;
            }
            else
            {
                prethodniGrad = User.Grad;
            }

            if (Otr.Count > 0)
            {
                ostaliTable.Clear();
            }
        }

        private void tipPrevoza_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Nije definisano" and uses the full per diem; any other choice shows the
            // reduction inputs.
            if (tipPrevoza.SelectedIndex > 0)
            {
                panelUmanjenje.Visible = true;
                umanjenje.Focus();
            }
            else
            {
                panelUmanjenje.Visible = false;  // nije defino
                Zadatak.Focus();
            }
        }

        private void tabOdrediste_Validated(object sender, EventArgs e)
        {
            // Finishing the first tab moves on to the costs tab and the departure time.
            tabControl.SelectedIndex = 1;
            Polazak.Focus();
        }

        private void Povratak_Leave(object sender, EventArgs e)
        {
            int hours = 0;
            Dani.Value = ObracunDana(Polazak.Value, Povratak.Value, out hours);
            Sati.Value = hours;
            double dnevnica = 0;
            // With no transport type set, the full configured rate is used; otherwise the rate is
            // umanjenje × priplata, e.g. 10 × 0.7 = 7.00.
            if (tipPrevoza.SelectedIndex == 0)   // nije defino
            {
                dnevnica = IznosDnevnice.Value;	 // puna cijena
            }
            else  // aut.
            {
                dnevnica = System.Math.Round(umanjenje.Value * priplata.Value, 2);	 // umanjen
            }
            // For example, 1.5 days at 7.00 gives 10.50.
            Dnevnica.Value = Dani.Value * dnevnica;

        }

        public static double ObracunDana(DateTime Polazak, DateTime Povratak, out int Sati)
        {	 // po propisanoj formuli za obracun putne naknade
            // Minutes are ignored throughout. For example, 08:00 on one day to 18:30 the next
            // gives a span of 1 day 10 h 30 min, so Sati = 34, and 10 h adds 0.5, making 1.5 days.
            TimeSpan span = Povratak - Polazak;
            double days = (double)span.Days;

            Sati = span.Days * 24 + span.Hours;

            // Remaining hours from 8 to 11 add half a day and 12 to 23 add a whole day. If return
            // is before departure, Days and Hours are negative, nothing is added and the result is
            // negative.
            if (span.Hours >= 8)
            {
                if (span.Hours < 12)
                {
                    days += 0.5;
                }
                else
                {
                    days += 1.0;
                }

            }
            return days;
        }

        private void panelPutnaNaknada_Leave(object sender, EventArgs e)
        {
            // Each exit from the panel discards any legs already entered and starts again with a
            // single empty leg.
            if (Qry.Count > 0)
            {
                stavkeTable.Clear();
            }
            gridRow();
        }

        private void gridRow()
        {
            // A new leg starts with flag 0 (not a new route) and with the previous city as its
            // start point.
            stavkaRow = Qry.AddNew();
            stavkaRow.BeginEdit();
            stavkaRow[Data.StavkaKolona] = 0;
            stavkaRow[Data.StavkaPrethodniMjestoPolaskaKolona] = prethodniGrad;	   // ostaje prethodni
            stavkaRow.EndEdit();
            // Moves the current position onto the new row, which triggers stavke_PositionChanged.
            stavkeManager.Position++;
        }

        private void stavke_PositionChanged(object sender, EventArgs e)
        {
            // The position is -1 when Qry is empty.
            if (stavkeManager.Position < 0)
            {
                return;
            }

            stavkaRow = Qry[stavkeManager.Position];
        }

        private void dgvRelacije_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dr = dgvRelacije.CurrentRow;

            int col = e.ColumnIndex;
            switch (col)
            {
                case 1:	 // prethodni grad
                    // An empty first cell of the current row gives an empty search text.
                    string cilj = Convert.ToString(dr.Cells[0].Value);
                    int udaljenost = 0;
                    // Looks up the route for the first column's text and stores the returned city
                    // and distance in the current leg.
                    tekuciGrad = PnRelTrazi.Run(relacije, cilj, out udaljenost);
                    stavkaRow[Data.TekuciMjestoPolaskaKolona] = tekuciGrad;
                    stavkaRow[Data.UdaljenostKolona] = udaljenost;
                    break;
                case 2:  // tekući grad
                    // A changed start city flags the leg with 1, which makes OdKm_Enter pass it to
                    // otr_Insert.
                    prethodniGrad = dr.Cells[1].Value.ToString();
                    if (prethodniGrad != tekuciGrad) // ako je se promijenila polazna tacka
                    {
                        stavkaRow[Data.StavkaKolona] = 1;
                    }
                    break;
                case 3:   // tarifa
                    // Index 0 is "Osobno vozilo". The cost is distance × fuel price, e.g. 120 ×
                    // 0.35 = 42.00; for other transport types Cijena stays empty.
                    if (Prevoz.SelectedIndex == 0)  // putnicko vozilo
                    {
                        stavkaRow[Data.Cijena] = System.Math.Round(Convert.ToDouble(stavkaRow[Data.UdaljenostKolona]) * cijenaGoriva.Value, 2);
                    }
                    // Finishing the tariff column opens the next leg.
                    gridRow();
                    dgvRelacije.SkipCol(1);
                    break;
            }
        }

        private void OdKm_Enter(object sender, EventArgs e)	// ukupna udaljenost dgv
        {
            Data.DeleteZeroRow(Qry, Data.UdaljenostKolona); // skloni NUL redove

            double ukupnaCijena = 0;
            ukupnoKm = 0;
            // For example, legs of 120 and 80 km give ukupnoKm = 200. An empty Cijena counts as 0.
            foreach (DataRowView drv in Qry)
            {
                int udaljenost = Convert.ToInt32(drv[Data.UdaljenostKolona]);
                double cijena = drv[Data.Cijena] == DBNull.Value ? 0 : Convert.ToDouble(drv[Data.Cijena]);
                ukupnaCijena += cijena;
                ukupnoKm += udaljenost;
                if (Convert.ToInt16(drv[Data.StavkaKolona]) == 1)
                {
                    otr_Insert(drv);
                }
            }
            potrosak.Value = ukupnaCijena;
            // Resets the start reading so the user enters the odometer value fresh each time.
            OdKm.Value = 0;	 // iznuliraj
        }

        private void OdKm_Validated(object sender, EventArgs e)
        {
            // Relies on OdKm_Enter having set ukupnoKm, e.g. 45300 + 200 = 45500.
            DoKm.Value = OdKm.Value + ukupnoKm;
            dgvOstali.Focus();
        }

        private void otr_Insert(DataRowView drv)
        {
            string odakle = drv[Data.StavkaPrethodniMjestoPolaskaKolona].ToString();  // odakle
            string dokle = drv[Data.TekuciMjestoPolaskaKolona].ToString(); // dokle

            // The route is looked up in both directions; a match either way means it is already
            // known. The filter is cleared before each return so later lookups see all routes.
            relacije.RowFilter = Data.MjestoFilter + odakle + Data.I + dokle + Data.C;
            if (relacije.Count > 0)
            {
                relacije.RowFilter = Data.Empty;
                return;
            }
            relacije.RowFilter = Data.MjestoFilter + dokle + Data.I + odakle + Data.C;
            if (relacije.Count > 0)
            {
                relacije.RowFilter = Data.Empty;
                return;
            }
            relacije.RowFilter = Data.Empty;
            // A new route is added with flag 0 and the leg's cities and distance.
            DataRowView drv1 = relacije.AddNew();
            drv1.BeginEdit();
            drv1[Data.StavkaKolona] = 0;     // prema bazi
            drv1[Data.StavkaPrethodniMjestoPolaskaKolona] = drv[Data.StavkaPrethodniMjestoPolaskaKolona];
            drv1[Data.TekuciMjestoPolaskaKolona] = drv[Data.TekuciMjestoPolaskaKolona];
            drv1[Data.UdaljenostKolona] = drv[Data.UdaljenostKolona];
            drv1.EndEdit();
            // Saves every pending change in the relations table, not only this row.
            tRelacije.Da.Update(tRelacije.Table);
        }
        private void printBtn_Enter(object sender, EventArgs e)	 // ukupna suma dgv
        {
            double total = 0;
            // Sums the other costs and deletes rows whose amount is zero or empty.
            foreach (DataRowView drv in Otr)
            {
                double iznos = drv[Data.Cijena] == DBNull.Value ? 0 : Convert.ToDouble(drv[Data.Cijena]);
                total += iznos;

                if (iznos == 0)
                {
                    drv.Delete();
                }
            }
            Ostali.Value = total;	 // na formi

            // For example, 10.50 + 42.00 + 15.00 = 67.50.
            ukupno.Value = Dnevnica.Value + potrosak.Value + Ostali.Value;
            nalogRow.BeginEdit();	 // podaci o korisniku i ukupno
            // cbRadnik's data source is radnici, so its selected index points to the same row in
            // radnici.
            nalogRow[Data.RadnikIdKolona] = radnici[cbRadnik.SelectedIndex][Data.RadnikIdKolona];
            nalogRow[Data.UkupnoKolona] = ukupno.Value;	// nema okruglivanja
            nalogRow[Data.Polazak] = Polazak.Value;
            nalogRow[Data.Povratak] = Povratak.Value;
            nalogRow[Data.DnevnicaKolona] = Dnevnica.Value;
            nalogRow[Data.KmVozilom] = cijenaGoriva.Value;
            nalogRow[Data.PotrosakKolona] = potrosak.Value;
            nalogRow[Data.OstaloKolona] = Ostali.Value;
            // The row is only edited here; Print_Click writes it to the database.
            nalogRow.EndEdit();	 // azuriranje je kasnije
        }

        private void Print_Click(object sender, EventArgs e)
        {
            PnalogRep printObject = new PnalogRep(this);
            // Mod 1 shows a preview, and any other value prints. A PDF is created in both cases.
            if (printBtn.Mod == 1)
            {
                printObject.Preview();
            }
            else
            {
                printObject.Print();
            }
            printObject.CreatePdfFile();

            // Saves the order row filled in by printBtn_Enter.
            tPnalog.Da.Update(tPnalog.Table);

            predlogOdrediste = Odrediste.Text;	// za predlog sljedeceg putnog
            predlogZadatak = Zadatak.Text;

            // Focus returns to the header, so leaving it again fires Pnalog_Validated, which
            // prepares the next order with this number and the carried-over destination and task.
            Broj.Value++;	  // inkrement narednog putnog
            Datum.Focus();
        }
    }
}
