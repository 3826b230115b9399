/*
 * Edits one row of the table held by TDobav through a modal form. The constructor fills that table
 * and wraps it in dv, and Load then binds the controls to dv. Leaving txtSifra filters dv to the
 * typed code, adds a row when none matches and opens an edit on it in drv. btnSpremi_Click later
 * ends that edit and writes the table back through its adapter. The country chosen in cmbDrzava,
 * kept in drzava, decides whether the postal lookups and the txtOib and txtIban checks run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    public class Dobavljac : Form
    {
        private IContainer components;
        private Panel pnlSifra;
        private Label lblNaslov;
        private TextBox txtSifra;
        private Panel pnlBanka;
        private Label lblIban;
        private TextBox txtIban;
        private Panel pnlKontakt;
        private Label lblKontakt;
        private Label lblTelefon;
        private Label lblOsoba;
        private Label lblTelefon2;
        private Label lblOznaka;
        private TextBox txtKontakt;
        private MaskedTextBox mtbTelefon;
        private MaskedTextBox mtbTelefon2;
        private TextBox txtOznaka;
        private TextBox txtOsoba;
        private Panel pnlAdresa;
        private Label lblNaziv;
        private Label lblAdresa;
        private Label lblPosta;
        private Label lblCrtica;
        private Label lblOib;
        private TextBox txtNaziv;
        private TextBox txtAdresa;
        private TextBox txtPosta;
        private TextBox txtMjesto;
        private TextBox txtOib;
        private Label lblRok;
        private Label lblDodatno;
        private TextBox txtDodatno;
        private TextBox txtRok;
        private ExitBtn btnIzlaz;
        private SaveBtn btnSpremi;
        private Panel pnlKorisnik;
        private Label lblKorisnik;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblFax;
        private MaskedTextBox mtbFax;
        private HelpProvider helpProvider;
        private MyToolTip toolTip;
        private Label lblNamjena;
        private TextBox txtNamjena;
        private Label lblDrzava;
        private ComboBox cmbDrzava;
        /// <summary>
        /// Holds the table and its Da adapter; AddNew replaces it with the caller's instance.
        /// </summary>
        private TDobav tDobav;
        private System.Data.DataView dv;
        /// <summary>
        /// Row under edit, set only in txtSifra_Leave and read again on save.
        /// </summary>
        private System.Data.DataRowView drv;
        /// <summary>
        /// Country code of the current row; only the value set in the constructor enables the
        /// postal lookups and the checks in the Validating handlers.
        /// </summary>
        private string drzava;

        public Dobavljac()
        {
            // The table is filled before InitializeComponent, so dv already holds rows when Run
            // reads its count.
            tDobav = new TDobav();
            dv = new System.Data.DataView(tDobav.Table);
            tDobav.Da.Fill(tDobav.Table);
            InitializeComponent();
            Text = a.q.탁클() + User.Naziv + a.q.킞탕();
            lblKorisnik.Text = User.Naziv;
            helpProvider.HelpNamespace = User.WebHelp + a.q.킞큚();
            cmbDrzava.DataSource = MDrzava.Instance.Dv;
            cmbDrzava.ValueMember = a.q.킠타();
            cmbDrzava.DisplayMember = a.q.탁킷();
            drzava = a.q.킠킜();
        }

        /// <summary>
        /// Runs from Load, so it binds to whatever dv holds when the form is shown; AddNew depends
        /// on that after it replaces dv.
        /// </summary>
        private void BindControls()
        {
            Data.Bind(ref txtNaziv, dv, a.q.탁킷());
            Data.Bind(ref txtAdresa, dv, a.q.탁킙());
            Data.Bind(ref txtPosta, dv, a.q.탁킺());
            Data.Bind(ref txtMjesto, dv, a.q.킠킞());
            // The combo's selected value follows the country column of the current row.
            cmbDrzava.DataBindings.Add(new Binding(a.q.킠큺(), dv, a.q.킠타()));
            Data.Bind(ref txtOib, dv, a.q.킓());
            Data.Bind(ref txtIban, dv, a.q.킻킙());
            Data.Bind(ref txtNamjena, dv, a.q.킯킢());
            txtRok.DataBindings.Add(new Binding(a.q.탐(), dv, a.q.킠큡()));
            Data.Bind(ref txtKontakt, dv, a.q.킠킰());
            mtbTelefon.DataBindings.Add(new Binding(a.q.탐(), dv, a.q.킠큶()));
            mtbFax.DataBindings.Add(new Binding(a.q.탐(), dv, a.q.킠큸()));
            Data.Bind(ref txtEmail, dv, a.q.킠킪());
            Data.Bind(ref txtOsoba, dv, a.q.킠클());
            mtbTelefon2.DataBindings.Add(new Binding(a.q.탐(), dv, a.q.킠큘()));
            Data.Bind(ref txtDodatno, dv, a.q.킞킊());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlSifra = new Panel();
            txtSifra = new TextBox();
            lblNaslov = new Label();
            pnlBanka = new Panel();
            lblNamjena = new Label();
            txtNamjena = new TextBox();
            txtRok = new TextBox();
            lblRok = new Label();
            txtOib = new TextBox();
            lblIban = new Label();
            lblOib = new Label();
            txtIban = new TextBox();
            pnlKontakt = new Panel();
            lblDodatno = new Label();
            txtDodatno = new TextBox();
            lblEmail = new Label();
            txtEmail = new TextBox();
            lblFax = new Label();
            mtbFax = new MaskedTextBox();
            lblKontakt = new Label();
            lblTelefon = new Label();
            lblTelefon2 = new Label();
            lblOznaka = new Label();
            txtKontakt = new TextBox();
            mtbTelefon = new MaskedTextBox();
            mtbTelefon2 = new MaskedTextBox();
            txtOznaka = new TextBox();
            txtOsoba = new TextBox();
            lblOsoba = new Label();
            pnlAdresa = new Panel();
            lblDrzava = new Label();
            cmbDrzava = new ComboBox();
            lblNaziv = new Label();
            lblCrtica = new Label();
            txtNaziv = new TextBox();
            txtAdresa = new TextBox();
            txtPosta = new TextBox();
            txtMjesto = new TextBox();
            lblAdresa = new Label();
            lblPosta = new Label();
            btnIzlaz = new ExitBtn();
            btnSpremi = new SaveBtn();
            pnlKorisnik = new Panel();
            lblKorisnik = new Label();
            helpProvider = new HelpProvider();
            toolTip = new MyToolTip(components);
            pnlSifra.SuspendLayout();
            pnlBanka.SuspendLayout();
            pnlKontakt.SuspendLayout();
            pnlAdresa.SuspendLayout();
            pnlKorisnik.SuspendLayout();
            SuspendLayout();
            pnlSifra.BackColor = Color.Aqua;
            pnlSifra.BorderStyle = BorderStyle.Fixed3D;
            pnlSifra.Controls.Add(txtSifra);
            pnlSifra.Controls.Add(lblNaslov);
            pnlSifra.Location = new Point(209, 0);
            pnlSifra.Name = a.q.탁탄();
            pnlSifra.Size = new Size(488, 64);
            pnlSifra.TabIndex = 0;
            txtSifra.Location = new Point(380, 17);
            txtSifra.MaxLength = 3;
            txtSifra.Name = a.q.킞킓();
            txtSifra.Size = new Size(41, 26);
            txtSifra.TabIndex = 2;
            txtSifra.TextAlign = HorizontalAlignment.Center;
            txtSifra.KeyDown += txtSifra_KeyDown;
            txtSifra.Leave += txtSifra_Leave;
            lblNaslov.Font = new Font(a.q.큤(), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblNaslov.ForeColor = Color.Navy;
            lblNaslov.Location = new Point(46, 18);
            lblNaslov.Name = a.q.탁킶();
            lblNaslov.Size = new Size(327, 25);
            lblNaslov.TabIndex = 0;
            lblNaslov.Text = a.q.큭킘();
            lblNaslov.TextAlign = ContentAlignment.MiddleCenter;
            pnlBanka.BorderStyle = BorderStyle.Fixed3D;
            pnlBanka.Controls.Add(lblNamjena);
            pnlBanka.Controls.Add(txtNamjena);
            pnlBanka.Controls.Add(txtRok);
            pnlBanka.Controls.Add(lblRok);
            pnlBanka.Controls.Add(txtOib);
            pnlBanka.Controls.Add(lblIban);
            pnlBanka.Controls.Add(lblOib);
            pnlBanka.Controls.Add(txtIban);
            pnlBanka.Location = new Point(3, 234);
            pnlBanka.Name = a.q.킠큯();
            pnlBanka.Size = new Size(358, 163);
            pnlBanka.TabIndex = 2;
            lblNamjena.Location = new Point(19, 84);
            lblNamjena.Name = a.q.킠킟();
            lblNamjena.Size = new Size(245, 26);
            lblNamjena.TabIndex = 7;
            lblNamjena.Text = a.q.킞큱();
            lblNamjena.TextAlign = ContentAlignment.MiddleLeft;
            txtNamjena.CharacterCasing = CharacterCasing.Upper;
            txtNamjena.Location = new Point(270, 84);
            txtNamjena.MaxLength = 4;
            txtNamjena.Name = a.q.킯킢();
            txtNamjena.Size = new Size(64, 26);
            txtNamjena.TabIndex = 2;
            txtNamjena.Tag = a.q.탏();
            txtNamjena.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(txtNamjena, a.q.킞킥());
            txtNamjena.KeyDown += txtNamjena_KeyDown;
            txtRok.Location = new Point(185, 123);
            txtRok.MaxLength = 3;
            txtRok.Name = a.q.킞큤();
            txtRok.Size = new Size(35, 26);
            txtRok.TabIndex = 3;
            txtRok.TextAlign = HorizontalAlignment.Center;
            lblRok.Location = new Point(15, 123);
            lblRok.Name = a.q.큨큞();
            lblRok.Size = new Size(277, 26);
            lblRok.TabIndex = 5;
            lblRok.Text = a.q.킞키();
            lblRok.TextAlign = ContentAlignment.MiddleLeft;
            txtOib.Location = new Point(189, 6);
            txtOib.MaxLength = 11;
            txtOib.Name = a.q.킓();
            txtOib.Size = new Size(145, 26);
            txtOib.TabIndex = 0;
            txtOib.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(txtOib, a.q.킞큹());
            txtOib.Validating += txtOib_Validating;
            lblIban.Location = new Point(15, 45);
            lblIban.Name = a.q.큢();
            lblIban.Size = new Size(79, 26);
            lblIban.TabIndex = 0;
            lblIban.Text = a.q.킻킙();
            lblIban.TextAlign = ContentAlignment.MiddleLeft;
            lblOib.Location = new Point(16, 6);
            lblOib.Name = a.q.킠킽();
            lblOib.Size = new Size(187, 26);
            lblOib.TabIndex = 4;
            lblOib.Text = a.q.킞큪();
            lblOib.TextAlign = ContentAlignment.MiddleLeft;
            txtIban.Location = new Point(95, 45);
            txtIban.Name = a.q.킻킙();
            txtIban.Size = new Size(240, 26);
            txtIban.TabIndex = 1;
            toolTip.SetToolTip(txtIban, a.q.킞큻());
            txtIban.Validating += txtIban_Validating;
            pnlKontakt.BorderStyle = BorderStyle.Fixed3D;
            pnlKontakt.Controls.Add(lblDodatno);
            pnlKontakt.Controls.Add(txtDodatno);
            pnlKontakt.Controls.Add(lblEmail);
            pnlKontakt.Controls.Add(txtEmail);
            pnlKontakt.Controls.Add(lblFax);
            pnlKontakt.Controls.Add(mtbFax);
            pnlKontakt.Controls.Add(lblKontakt);
            pnlKontakt.Controls.Add(lblTelefon);
            pnlKontakt.Controls.Add(lblTelefon2);
            pnlKontakt.Controls.Add(lblOznaka);
            pnlKontakt.Controls.Add(txtKontakt);
            pnlKontakt.Controls.Add(mtbTelefon);
            pnlKontakt.Controls.Add(mtbTelefon2);
            pnlKontakt.Controls.Add(txtOznaka);
            pnlKontakt.Controls.Add(txtOsoba);
            pnlKontakt.Controls.Add(lblOsoba);
            pnlKontakt.Location = new Point(366, 64);
            pnlKontakt.Name = a.q.킠킖();
            pnlKontakt.Size = new Size(330, 333);
            pnlKontakt.TabIndex = 3;
            lblDodatno.ImageAlign = ContentAlignment.MiddleRight;
            lblDodatno.Location = new Point(13, 288);
            lblDodatno.Name = a.q.킠킏();
            lblDodatno.Size = new Size(81, 26);
            lblDodatno.TabIndex = 14;
            lblDodatno.Text = a.q.킞탆();
            lblDodatno.TextAlign = ContentAlignment.MiddleRight;
            txtDodatno.Location = new Point(100, 288);
            txtDodatno.MaxLength = 20;
            txtDodatno.Name = a.q.킞크();
            txtDodatno.Size = new Size(200, 26);
            txtDodatno.TabIndex = 7;
            lblEmail.Location = new Point(36, 132);
            lblEmail.Name = a.q.킠탑();
            lblEmail.Size = new Size(58, 26);
            lblEmail.TabIndex = 13;
            lblEmail.Text = a.q.킠큾();
            lblEmail.TextAlign = ContentAlignment.MiddleRight;
            txtEmail.Location = new Point(100, 132);
            txtEmail.MaxLength = 30;
            txtEmail.Name = a.q.킹킺();
            txtEmail.Size = new Size(220, 26);
            txtEmail.TabIndex = 3;
            lblFax.Location = new Point(36, 93);
            lblFax.Name = a.q.킠큙();
            lblFax.Size = new Size(58, 26);
            lblFax.TabIndex = 11;
            lblFax.Text = a.q.킠킃();
            lblFax.TextAlign = ContentAlignment.MiddleRight;
            mtbFax.Location = new Point(100, 93);
            mtbFax.Mask = a.q.킠큵();
            mtbFax.Name = a.q.킞큺();
            mtbFax.PromptChar = ' ';
            mtbFax.Size = new Size(140, 26);
            mtbFax.TabIndex = 2;
            mtbFax.TextAlign = HorizontalAlignment.Center;
            lblKontakt.Location = new Point(9, 15);
            lblKontakt.Name = a.q.킠탃();
            lblKontakt.Size = new Size(85, 26);
            lblKontakt.TabIndex = 0;
            lblKontakt.Text = a.q.킠큝();
            lblKontakt.TextAlign = ContentAlignment.MiddleRight;
            lblTelefon.Location = new Point(11, 54);
            lblTelefon.Name = a.q.킠탈();
            lblTelefon.Size = new Size(83, 26);
            lblTelefon.TabIndex = 1;
            lblTelefon.Text = a.q.킠킳();
            lblTelefon.TextAlign = ContentAlignment.MiddleRight;
            lblTelefon2.Location = new Point(12, 210);
            lblTelefon2.Name = a.q.킐();
            lblTelefon2.Size = new Size(82, 26);
            lblTelefon2.TabIndex = 3;
            lblTelefon2.Text = a.q.킠킳();
            lblTelefon2.TextAlign = ContentAlignment.MiddleRight;
            lblOznaka.Location = new Point(13, 249);
            lblOznaka.Name = a.q.탁킲();
            lblOznaka.Size = new Size(171, 26);
            lblOznaka.TabIndex = 4;
            lblOznaka.Text = a.q.킠큦();
            lblOznaka.TextAlign = ContentAlignment.MiddleRight;
            txtKontakt.Location = new Point(100, 15);
            txtKontakt.MaxLength = 20;
            txtKontakt.Name = a.q.킞큞();
            txtKontakt.Size = new Size(200, 26);
            txtKontakt.TabIndex = 0;
            mtbTelefon.Location = new Point(100, 54);
            mtbTelefon.Mask = a.q.킠큵();
            mtbTelefon.Name = a.q.킞킞();
            mtbTelefon.PromptChar = ' ';
            mtbTelefon.Size = new Size(140, 26);
            mtbTelefon.TabIndex = 1;
            mtbTelefon.TextAlign = HorizontalAlignment.Center;
            mtbTelefon2.Location = new Point(100, 210);
            mtbTelefon2.Mask = a.q.킠큵();
            mtbTelefon2.Name = a.q.킞큛();
            mtbTelefon2.PromptChar = ' ';
            mtbTelefon2.Size = new Size(140, 26);
            mtbTelefon2.TabIndex = 5;
            mtbTelefon2.TextAlign = HorizontalAlignment.Center;
            txtOznaka.BackColor = SystemColors.HighlightText;
            txtOznaka.Location = new Point(190, 249);
            txtOznaka.Name = a.q.킠탇();
            txtOznaka.ReadOnly = true;
            txtOznaka.Size = new Size(51, 26);
            txtOznaka.TabIndex = 6;
            txtOznaka.TabStop = false;
            txtOznaka.TextAlign = HorizontalAlignment.Center;
            txtOsoba.Location = new Point(100, 171);
            txtOsoba.MaxLength = 20;
            txtOsoba.Name = a.q.킞탖();
            txtOsoba.Size = new Size(200, 26);
            txtOsoba.TabIndex = 4;
            lblOsoba.Location = new Point(2, 171);
            lblOsoba.Name = a.q.큥();
            lblOsoba.Size = new Size(92, 26);
            lblOsoba.TabIndex = 2;
            lblOsoba.Text = a.q.킠탐();
            lblOsoba.TextAlign = ContentAlignment.MiddleRight;
            pnlAdresa.BorderStyle = BorderStyle.Fixed3D;
            pnlAdresa.Controls.Add(lblDrzava);
            pnlAdresa.Controls.Add(cmbDrzava);
            pnlAdresa.Controls.Add(lblNaziv);
            pnlAdresa.Controls.Add(lblCrtica);
            pnlAdresa.Controls.Add(txtNaziv);
            pnlAdresa.Controls.Add(txtAdresa);
            pnlAdresa.Controls.Add(txtPosta);
            pnlAdresa.Controls.Add(txtMjesto);
            pnlAdresa.Controls.Add(lblAdresa);
            pnlAdresa.Controls.Add(lblPosta);
            pnlAdresa.Location = new Point(3, 64);
            pnlAdresa.Name = a.q.킠킱();
            pnlAdresa.Size = new Size(358, 168);
            pnlAdresa.TabIndex = 1;
            lblDrzava.Location = new Point(15, 132);
            lblDrzava.Name = a.q.킆큦();
            lblDrzava.Size = new Size(84, 26);
            lblDrzava.TabIndex = 6;
            lblDrzava.Text = a.q.킠킲();
            lblDrzava.TextAlign = ContentAlignment.MiddleLeft;
            cmbDrzava.Location = new Point(106, 132);
            cmbDrzava.MaxLength = 1;
            cmbDrzava.Name = a.q.킠타();
            cmbDrzava.Size = new Size(228, 27);
            cmbDrzava.TabIndex = 5;
            cmbDrzava.Tag = a.q.탏();
            cmbDrzava.Text = a.q.킠킜();
            cmbDrzava.SelectedIndexChanged += cmbDrzava_SelectedIndexChanged;
            lblNaziv.Location = new Point(15, 15);
            lblNaziv.Name = a.q.탁큠();
            lblNaziv.Size = new Size(68, 26);
            lblNaziv.TabIndex = 0;
            lblNaziv.Text = a.q.킃();
            lblNaziv.TextAlign = ContentAlignment.MiddleLeft;
            lblCrtica.Location = new Point(134, 97);
            lblCrtica.Name = a.q.탁킠();
            lblCrtica.Size = new Size(42, 26);
            lblCrtica.TabIndex = 3;
            lblCrtica.Text = a.q.킎();
            txtNaziv.Location = new Point(94, 15);
            txtNaziv.MaxLength = 30;
            txtNaziv.Name = a.q.탁킷();
            txtNaziv.Size = new Size(240, 26);
            txtNaziv.TabIndex = 0;
            txtAdresa.Location = new Point(95, 54);
            txtAdresa.MaxLength = 30;
            txtAdresa.Name = a.q.탁킙();
            txtAdresa.Size = new Size(240, 26);
            txtAdresa.TabIndex = 1;
            txtPosta.BackColor = SystemColors.HighlightText;
            txtPosta.Location = new Point(62, 93);
            txtPosta.MaxLength = 5;
            txtPosta.Name = a.q.탁킺();
            txtPosta.Size = new Size(69, 26);
            txtPosta.TabIndex = 2;
            txtPosta.TextAlign = HorizontalAlignment.Center;
            txtPosta.KeyDown += txtPosta_KeyDown;
            txtPosta.Leave += txtPosta_Leave;
            txtMjesto.Location = new Point(176, 93);
            txtMjesto.MaxLength = 20;
            txtMjesto.Name = a.q.킠킞();
            txtMjesto.Size = new Size(159, 26);
            txtMjesto.TabIndex = 3;
            txtMjesto.TabStop = false;
            lblAdresa.Location = new Point(15, 54);
            lblAdresa.Name = a.q.킻킝();
            lblAdresa.Size = new Size(84, 26);
            lblAdresa.TabIndex = 1;
            lblAdresa.Text = a.q.킠킬();
            lblAdresa.TextAlign = ContentAlignment.MiddleLeft;
            lblPosta.Location = new Point(15, 93);
            lblPosta.Name = a.q.킠킩();
            lblPosta.Size = new Size(44, 26);
            lblPosta.TabIndex = 2;
            lblPosta.Text = a.q.킠킵();
            lblPosta.TextAlign = ContentAlignment.MiddleLeft;
            btnIzlaz.BackColor = Color.Transparent;
            btnIzlaz.ButtonColor = 0;
            btnIzlaz.ButtonSize = 0;
            btnIzlaz.DialogResult = DialogResult.Cancel;
            btnIzlaz.Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btnIzlaz.ForeColor = Color.Black;
            btnIzlaz.Location = new Point(448, 415);
            btnIzlaz.Name = a.q.탁큨();
            btnIzlaz.Size = new Size(120, 30);
            btnIzlaz.TabIndex = 5;
            btnIzlaz.Text = a.q.탁킌();
            btnSpremi.BackColor = Color.Transparent;
            btnSpremi.ButtonColor = 0;
            btnSpremi.ButtonSize = 0;
            btnSpremi.DialogResult = DialogResult.OK;
            btnSpremi.Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btnSpremi.ForeColor = Color.Black;
            btnSpremi.Location = new Point(128, 415);
            btnSpremi.Name = a.q.탁킆();
            btnSpremi.Size = new Size(120, 30);
            btnSpremi.TabIndex = 4;
            btnSpremi.Text = a.q.킠큳();
            btnSpremi.Click += btnSpremi_Click;
            pnlKorisnik.BorderStyle = BorderStyle.Fixed3D;
            pnlKorisnik.Controls.Add(lblKorisnik);
            pnlKorisnik.Location = new Point(4, 0);
            pnlKorisnik.Name = a.q.킠킚();
            pnlKorisnik.Size = new Size(201, 63);
            pnlKorisnik.TabIndex = 7;
            lblKorisnik.Dock = DockStyle.Fill;
            lblKorisnik.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 238);
            lblKorisnik.Location = new Point(0, 0);
            lblKorisnik.Name = a.q.킠킘();
            lblKorisnik.Size = new Size(197, 59);
            lblKorisnik.TabIndex = 0;
            lblKorisnik.Text = a.q.킠킑();
            lblKorisnik.TextAlign = ContentAlignment.MiddleCenter;
            toolTip.AutomaticDelay = 6000;
            toolTip.AutoPopDelay = 60000;
            toolTip.InitialDelay = 10;
            toolTip.IsBalloon = true;
            toolTip.ReshowDelay = 10;
            AutoScaleBaseSize = new Size(7, 19);
            ClientSize = new Size(700, 462);
            Controls.Add(pnlBanka);
            Controls.Add(pnlSifra);
            Controls.Add(pnlKontakt);
            Controls.Add(pnlAdresa);
            Controls.Add(btnIzlaz);
            Controls.Add(btnSpremi);
            Controls.Add(pnlKorisnik);
            Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            Name = a.q.킞큣();
            helpProvider.SetShowHelp(this, true);
            StartPosition = FormStartPosition.CenterScreen;
            Text = a.q.킞탎();
            Activated += Dobavljac_Activated;
            Load += Dobavljac_Load;
            pnlSifra.ResumeLayout(false);
            pnlSifra.PerformLayout();
            pnlBanka.ResumeLayout(false);
            pnlBanka.PerformLayout();
            pnlKontakt.ResumeLayout(false);
            pnlKontakt.PerformLayout();
            pnlAdresa.ResumeLayout(false);
            pnlAdresa.PerformLayout();
            pnlKorisnik.ResumeLayout(false);
            ResumeLayout(false);
        }

        [STAThread]
        public static DialogResult Run()
        {
            Dobavljac dobavljac = new Dobavljac();
            // Preselects the code of the first row in the still unfiltered view when there is one.
            if (dobavljac.dv.Count > 0)
                dobavljac.txtSifra.Text = dobavljac.dv[0][a.q.킻킂()].ToString();
            return dobavljac.ShowDialog();
        }

        public static string AddNew(TDobav refTDob, string mDob)
        {
            Dobavljac dobavljac = new Dobavljac();
            // Swaps in the caller's table and a view over it before ShowDialog fires Load, so the
            // bindings and the saved edits go to refTDob.
            dobavljac.tDobav = refTDob;
            dobavljac.txtSifra.Text = mDob;
            dobavljac.dv = new System.Data.DataView(dobavljac.tDobav.Table);
            // Returns the saved code on OK, otherwise a fixed value.
            return dobavljac.ShowDialog() == DialogResult.OK ? dobavljac.txtSifra.Text : a.q.킏();
        }

        private void Dobavljac_Load(object c, EventArgs e)
        {
            BindControls();
        }

        private void Dobavljac_Activated(object c, EventArgs e)
        {
            // Selects the whole code (MaxLength is 3), so typing replaces it.
            txtSifra.SelectionStart = 0;
            txtSifra.SelectionLength = 3;
        }

        private void txtSifra_Leave(object c, System.EventArgs e)
        {
            // Leaving toward the Exit button skips the lookup, so cancelling creates no row.
            if (btnIzlaz.Focused) return;
            // Doubling single quotes keeps the typed code inside the filter's quoted literal; for
            // example O'K becomes O''K.
            dv.RowFilter = a.q.킻큦() + txtSifra.Text.Replace("'", "''") + a.q.탁큭();
            // With no match, a blank row is added through the view and becomes dv[0].
            if (dv.Count == 0) dv.AddNew();
            drv = dv[0];
            drv.BeginEdit();
            // A new row is seeded with the code, the user's post code, its place name and the
            // default country, then committed by EndEdit; an existing row stays in edit until
            // save.
            if (drv.IsNew)
            {
                drv[a.q.킻킂()] = txtSifra.Text;
                drv[a.q.탁킺()] = User.Posta;
                drv[a.q.킠킞()] = MPosta.GetNaziv(User.Posta);
                drv[a.q.킠타()] = a.q.킠킜();
                drv.EndEdit();
            }
            txtNaziv.Focus();
        }

        private void txtSifra_KeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) txtSifra.Text = DobTrazi.Run(dv);
        }

        private void txtPosta_KeyDown(object c, KeyEventArgs e)
        {
            // The F2 lookup is offered only for the default country.
            if (drzava != a.q.킠킜()) return;
            if (e.KeyCode == Keys.F2)
            {
                txtPosta.Text = PostaTrazi.Run();
                txtOib.Focus();
            }
        }

        private void txtPosta_Leave(object c, EventArgs e)
        {
            if (drzava == a.q.킠킜())
            {
                // The place name is derived from the post code only for the default country; for
                // other countries the typed text is kept.
                txtMjesto.Text = MPosta.GetNaziv(txtPosta.Text);
                txtOib.Focus();
            }
        }

        private void cmbDrzava_SelectedIndexChanged(object c, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. The same index is read from
            // MDrzava.Instance.Dv because that view is the combo's DataSource.
            int index = cmbDrzava.SelectedIndex;
            if (index < 0) return;
            drzava = MDrzava.Instance.Dv[index][a.q.킠타()].ToString();
            txtOznaka.Text = MDrzava.Instance.Dv[index][a.q.킠킝()].ToString();
            txtPosta.Focus();
        }

        private void txtOib_Validating(object c, CancelEventArgs e)
        {
            // For the default country, e.Cancel takes the check's result, so true keeps focus in
            // the box; otherwise a message is shown and input is never rejected.
            if (drzava == a.q.킠킜())
                e.Cancel = Udf.ValidOib((TextBox)c);
            else Javi.Poruka(a.q.킠킒());
        }

        private void txtIban_Validating(object c, CancelEventArgs e)
        {
            // Same rule as txtOib_Validating, using Udf.ValidIbanExt.
            if (drzava == a.q.킠킜())
                e.Cancel = Udf.ValidIbanExt((TextBox)c);
            else Javi.Poruka(a.q.킞큟());
        }

        private void txtNamjena_KeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                txtNamjena.Text = NamjenaTrazi.Run();
        }

        private void btnSpremi_Click(object c, EventArgs e)
        {
            try
            {
                // Copies the place name straight into the row before the edit ends.
                drv[a.q.킠킞()] = txtMjesto.Text;
                drv.EndEdit();
                // Pushes the table's pending changes to the database. On failure the error is
                // shown and the form stays open with the edits kept.
                tDobav.Da.Update(tDobav.Table);
                // Marks the saved rows unchanged, so a later Update does not send them again.
                tDobav.Table.AcceptChanges();
            }
            catch (Exception ex)
            {
                Javi.Poruka(Poruka.Upozorenje, ex.ToString());
                // btnSpremi has DialogResult OK, which would close the dialog; None keeps it open.
                DialogResult = DialogResult.None;
                return;
            }
            Close();
        }
    }
}
