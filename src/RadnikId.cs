/*
 * Edits one worker record in a modal dialog. The constructor fills a worker table through
 * TRadnik's adapter and exposes it through a DataView, and Load binds every field control to that
 * view. Whenever the code box loses focus, the view is filtered to the typed code, a row is added
 * if none matches, and an edit is started on it. Save ends that edit and writes the table back
 * through the adapter. Run shows the dialog on its own data, while AddNew shows it on a caller's
 * TRadnik and returns the code entered.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>Forma za promjenu podataka o radniku - Radnik ID</summary>
    public class RadnikId : Form
    {
        ///<summary>Metoda RadnikId (.ctor) inicijalizira novu instancu klase RadnikId</summary>
        public RadnikId()
        {
            // The view is created over the table before Fill runs, and a DataView follows its
            // table, so the rows Fill loads appear in dvRadnik.
            tRadnik = new TRadnik();
            dvRadnik = new DataView(tRadnik.Table);
            tRadnik.Da.Fill(tRadnik.Table);

            // Combos bound to the same list object share one position in the form's
            // BindingContext, so this separate list lets the residence municipality combo keep its
            // own selection apart from cmbOpcina.
            var clan = new MOpcina();
            dvOpcina = clan.Dv;

            InitializeComponent();

            Text = a.q.탁클() + User.Naziv + a.q.타킈();
            lblNaziv.Text = User.Naziv;
            helpProvider.HelpNamespace = User.WebHelp + a.q.타큩();

            // ValueMember decides what SelectedValue returns, and that is what
            // cmbPosta_SelectedIndexChanged copies into the read-only postal number box.
            cmbPosta.DataSource = MPosta.Instance.Dv;
            cmbPosta.DisplayMember = a.q.탁킷();
            cmbPosta.ValueMember = a.q.탁킺();

            cmbOpcina.DataSource = MOpcina.Instance.Dv;
            cmbOpcina.DisplayMember = a.q.탁킷();
            cmbOpcina.ValueMember = a.q.킁킸();

            cmbOpcinaPrebivalista.DataSource = dvOpcina;
            cmbOpcinaPrebivalista.DisplayMember = a.q.탁킷();
            cmbOpcinaPrebivalista.ValueMember = a.q.킁킸();

            // This prefills the code box with the first row's code, so the txtSifra_Leave call
            // made during Load opens an existing record. If the table is empty, the box keeps its
            // initial text.
            if (dvRadnik.Count > 0)
            {
                txtSifra.Text = dvRadnik[0][a.q.킯킷()].ToString();
            }
        }

        ///<summary>Povezivanje kontrola s podacima radnika</summary>
        private void PoveziKontrole()
        {
            // Every binding targets dvRadnik, so the controls show whichever row the view
            // currently points at; after txtSifra_Leave filters the view, that is its single row.
            // This method runs once, from Load, because binding the same control property a second
            // time throws.
            Data.Bind(ref txtOsobni1, dvRadnik, a.q.킁탒());
            Data.Bind(ref txtOsobni2, dvRadnik, a.q.탁킙());

            cmbPosta.DataBindings.Add(new Binding(a.q.킠큺(), dvRadnik, a.q.탁킺()));
            cmbOpcina.DataBindings.Add(new Binding(a.q.킠큺(), dvRadnik, a.q.킁킸()));

            Data.Bind(ref txtOib, dvRadnik, a.q.킓());
            Data.Bind(ref txtOsobni3, dvRadnik, a.q.타큧());

            // The combo items are a string array kept in the column's ExtendedProperties; a
            // missing entry gives null here, and AddRange then throws.
            var ar = (string[])tRadnik.Table.Columns[a.q.탒킜()].ExtendedProperties[a.q.킠킕()];
            cmbOsobni4.Items.AddRange(ar);
            cmbOsobni4.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.탒킜()));

            dteOsobni5.DataBindings.Add(new Binding(a.q.탐(), dvRadnik, a.q.탒큤()));
            mtbOsobni6.DataBindings.Add(new Binding(a.q.탐(), dvRadnik, a.q.탋킈()));
            mtbOsobni7.DataBindings.Add(new Binding(a.q.탐(), dvRadnik, a.q.킠큸()));
            Data.Bind(ref txtEmail, dvRadnik, a.q.킠킪());

            Data.Bind(ref txtZaposlenje1, dvRadnik, a.q.타탔());
            numZaposlenje2.DataBindings.Add(new Binding(a.q.킚(), dvRadnik, a.q.타킶()));
            numZaposlenje4.DataBindings.Add(new Binding(a.q.킚(), dvRadnik, a.q.킜킉()));
            numZaposlenje3.DataBindings.Add(new Binding(a.q.킚(), dvRadnik, a.q.타큰()));

            Data.Bind(ref txtIban, dvRadnik, a.q.킻킙());
            Data.Bind(ref txtIban2, dvRadnik, a.q.타킫());
            dteZaposlenje3.DataBindings.Add(new Binding(a.q.킚(), dvRadnik, a.q.타큠()));

            ar = (string[])tRadnik.Table.Columns[a.q.킠킫()].ExtendedProperties[a.q.킠킕()];
            cmbZaposlenje7.Items.AddRange(ar);
            cmbZaposlenje7.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.킠킫()));

            ar = (string[])tRadnik.Table.Columns[a.q.킉큜()].ExtendedProperties[a.q.킠킕()];
            cmbZaposlenje5.Items.AddRange(ar);
            cmbZaposlenje5.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.킉큜()));

            ar = (string[])tRadnik.Table.Columns[a.q.킞큫()].ExtendedProperties[a.q.킠킕()];
            cmbZaposlenje6.Items.AddRange(ar);
            cmbZaposlenje6.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.킞큫()));

            dteZaposlenje6.DataBindings.Add(new Binding(a.q.킚(), dvRadnik, a.q.킞탁()));

            // This combo is bound to a different column from cmbOpcina, so the residence
            // municipality is stored separately from the one on the personal panel.
            cmbOpcinaPrebivalista.DataBindings.Add(new Binding(a.q.킠큺(), dvRadnik, a.q.킁킕()));

            ar = (string[])tRadnik.Table.Columns[a.q.탒킒()].ExtendedProperties[a.q.킠킕()];
            cmbObracun1.Items.AddRange(ar);
            cmbObracun1.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.탒킒()));

            ar = (string[])tRadnik.Table.Columns[a.q.탒탖()].ExtendedProperties[a.q.킠킕()];
            cmbObracun2.Items.AddRange(ar);
            cmbObracun2.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.탒탖()));

            ar = (string[])tRadnik.Table.Columns[a.q.탒큸()].ExtendedProperties[a.q.킠킕()];
            cmbObracun3.Items.AddRange(ar);
            cmbObracun3.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.탒큸()));

            ar = (string[])tRadnik.Table.Columns[a.q.킯탉()].ExtendedProperties[a.q.킠킕()];
            cmbObracun4.Items.AddRange(ar);
            cmbObracun4.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.킯탉()));

            Data.Bind(ref txtObracun5, dvRadnik, a.q.킞킻());
            txtObracun6.DataBindings.Add(new Binding(a.q.탐(), dvRadnik, a.q.킞킁()));
            Data.Bind(ref txtObracun7, dvRadnik, a.q.킞킠());
            dteDokument1.DataBindings.Add(new Binding(a.q.탐(), dvRadnik, a.q.킞킯()));
            dteDokument2.DataBindings.Add(new Binding(a.q.킚(), dvRadnik, a.q.탒킉()));
            Data.Bind(ref txtDokument3, dvRadnik, a.q.킞탒());
            Data.Bind(ref txtDokument4, dvRadnik, a.q.킞큳());
            Data.Bind(ref txtDokument5, dvRadnik, a.q.킞탊());
            Data.Bind(ref txtDokument6, dvRadnik, a.q.킞킼());
            Data.Bind(ref txtDokument7, dvRadnik, a.q.킞킆());
            Data.Bind(ref txtDokument8, dvRadnik, a.q.킞큷());
            Data.Bind(ref txtIsprava1, dvRadnik, a.q.킞큨());
            Data.Bind(ref txtIsprava2, dvRadnik, a.q.킞킌());
            dteIsprava3.DataBindings.Add(new Binding(a.q.킚(), dvRadnik, a.q.탒킍()));
            Data.Bind(ref txtIsprava4, dvRadnik, a.q.킞킹());
            Data.Bind(ref txtIsprava5, dvRadnik, a.q.킞탂());
            Data.Bind(ref txtOstalo2, dvRadnik, a.q.킞탌());
            Data.Bind(ref txtOstalo1, dvRadnik, a.q.킞킀());

            ar = (string[])tRadnik.Table.Columns[a.q.킁킍()].ExtendedProperties[a.q.킠킕()];
            cmbOstalo3.Items.AddRange(ar);
            cmbOstalo3.DataBindings.Add(new Binding(a.q.킠큮(), dvRadnik, a.q.킁킍()));
        }

        ///<summary>Metoda Dispose - Čisti svaki korišteni resurs</summary>
        /// <param name="disposing">postavi na <c>true</c> ako upravljani objekti trebaju biti dispose-ani, inače <c>false</c></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent, so disposing it also
            // disposes the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///<summary>Metoda InitializeComponent - Inicijalizacija resursa</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblNaziv = new System.Windows.Forms.Label();
            pnlSifra = new System.Windows.Forms.Panel();
            lblSifra = new System.Windows.Forms.Label();
            txtSifra = new System.Windows.Forms.TextBox();
            tabControl = new System.Windows.Forms.TabControl();
            tabOsnovno = new System.Windows.Forms.TabPage();
            pnlZaposlenje = new System.Windows.Forms.Panel();
            lblBanka2 = new System.Windows.Forms.Label();
            txtBanka2 = new System.Windows.Forms.TextBox();
            lblIban2 = new System.Windows.Forms.Label();
            txtIban2 = new System.Windows.Forms.TextBox();
            lblZaposlenje7 = new System.Windows.Forms.Label();
            cmbZaposlenje7 = new System.Windows.Forms.ComboBox();
            dteZaposlenje6 = new DateEdit();
            lblZaposlenje5 = new System.Windows.Forms.Label();
            lblDatumZaposlenje6 = new System.Windows.Forms.Label();
            cmbZaposlenje5 = new System.Windows.Forms.ComboBox();
            lblZaposlenje6 = new System.Windows.Forms.Label();
            dteZaposlenje3 = new DateEdit();
            cmbZaposlenje6 = new System.Windows.Forms.ComboBox();
            numZaposlenje2 = new NumEdit();
            txtZaposlenje1 = new System.Windows.Forms.TextBox();
            numZaposlenje3 = new NumEdit();
            lblZaposlenje1 = new System.Windows.Forms.Label();
            lblZaposlenje2 = new System.Windows.Forms.Label();
            lblZaposlenje4 = new System.Windows.Forms.Label();
            lblZaposlenje3 = new System.Windows.Forms.Label();
            lblBanka = new System.Windows.Forms.Label();
            lblIban = new System.Windows.Forms.Label();
            numZaposlenje4 = new NumEdit();
            txtBanka = new System.Windows.Forms.TextBox();
            txtIban = new System.Windows.Forms.TextBox();
            pnlOsobni = new System.Windows.Forms.Panel();
            cmbPosta = new System.Windows.Forms.ComboBox();
            lblEmail = new System.Windows.Forms.Label();
            txtEmail = new System.Windows.Forms.TextBox();
            lblOsobni6 = new System.Windows.Forms.Label();
            lblOsobni7 = new System.Windows.Forms.Label();
            mtbOsobni6 = new System.Windows.Forms.MaskedTextBox();
            mtbOsobni7 = new System.Windows.Forms.MaskedTextBox();
            lblOsobni4 = new System.Windows.Forms.Label();
            cmbOsobni4 = new System.Windows.Forms.ComboBox();
            lblOsobni2 = new System.Windows.Forms.Label();
            lblPosta = new System.Windows.Forms.Label();
            lblOib = new System.Windows.Forms.Label();
            lblOpcina = new System.Windows.Forms.Label();
            lblOsobni3 = new System.Windows.Forms.Label();
            lblOsobni5 = new System.Windows.Forms.Label();
            cmbOpcina = new System.Windows.Forms.ComboBox();
            txtOsobni1 = new System.Windows.Forms.TextBox();
            txtOsobni2 = new System.Windows.Forms.TextBox();
            txtPostanskiBroj = new System.Windows.Forms.TextBox();
            txtOib = new System.Windows.Forms.TextBox();
            txtOsobni3 = new System.Windows.Forms.TextBox();
            dteOsobni5 = new DateEdit();
            lblOsobni1 = new System.Windows.Forms.Label();
            tabDodatno = new System.Windows.Forms.TabPage();
            pnlIsprava = new System.Windows.Forms.Panel();
            txtIsprava4 = new System.Windows.Forms.TextBox();
            dteIsprava3 = new DateEdit();
            txtIsprava1 = new System.Windows.Forms.TextBox();
            txtIsprava2 = new System.Windows.Forms.TextBox();
            txtIsprava5 = new System.Windows.Forms.TextBox();
            lblIsprava5 = new System.Windows.Forms.Label();
            lblIsprava3 = new System.Windows.Forms.Label();
            lblIsprava4 = new System.Windows.Forms.Label();
            lblIsprava1 = new System.Windows.Forms.Label();
            lblIsprava2 = new System.Windows.Forms.Label();
            pnlDokument = new System.Windows.Forms.Panel();
            txtDokument7 = new System.Windows.Forms.TextBox();
            txtDokument6 = new System.Windows.Forms.TextBox();
            lblDokument7 = new System.Windows.Forms.Label();
            txtDokument3 = new System.Windows.Forms.TextBox();
            lblDokument2 = new System.Windows.Forms.Label();
            lblDokument3 = new System.Windows.Forms.Label();
            lblDokument4 = new System.Windows.Forms.Label();
            lblDokument5 = new System.Windows.Forms.Label();
            lblDokument8 = new System.Windows.Forms.Label();
            dteDokument1 = new DateEdit();
            dteDokument2 = new DateEdit();
            txtDokument4 = new System.Windows.Forms.TextBox();
            txtDokument5 = new System.Windows.Forms.TextBox();
            txtDokument8 = new System.Windows.Forms.TextBox();
            lblDokument1 = new System.Windows.Forms.Label();
            lblDokument6 = new System.Windows.Forms.Label();
            pnlObracun = new System.Windows.Forms.Panel();
            txtObracun6 = new System.Windows.Forms.TextBox();
            cmbObracun4 = new System.Windows.Forms.ComboBox();
            cmbObracun3 = new System.Windows.Forms.ComboBox();
            cmbObracun2 = new System.Windows.Forms.ComboBox();
            cmbOpcinaPrebivalista = new System.Windows.Forms.ComboBox();
            lblObracun6 = new System.Windows.Forms.Label();
            cmbObracun1 = new System.Windows.Forms.ComboBox();
            lblObracun1 = new System.Windows.Forms.Label();
            lblObracun2 = new System.Windows.Forms.Label();
            lblObracun3 = new System.Windows.Forms.Label();
            lblObracun4 = new System.Windows.Forms.Label();
            lblObracun5 = new System.Windows.Forms.Label();
            lblObracun7 = new System.Windows.Forms.Label();
            txtObracun5 = new System.Windows.Forms.TextBox();
            txtObracun7 = new System.Windows.Forms.TextBox();
            lblOpcinaPrebivalista = new System.Windows.Forms.Label();
            pnlOstalo = new System.Windows.Forms.Panel();
            cmbOstalo3 = new System.Windows.Forms.ComboBox();
            lblOstalo3 = new System.Windows.Forms.Label();
            lblOstalo1 = new System.Windows.Forms.Label();
            lblOstalo2 = new System.Windows.Forms.Label();
            txtOstalo1 = new System.Windows.Forms.TextBox();
            txtOstalo2 = new System.Windows.Forms.TextBox();
            helpProvider = new System.Windows.Forms.HelpProvider();
            toolTip = new MyToolTip(components);
            btnSpremi = new SaveBtn();
            btnIzlaz = new ExitBtn();
            pnlSifra.SuspendLayout();
            tabControl.SuspendLayout();
            tabOsnovno.SuspendLayout();
            pnlZaposlenje.SuspendLayout();
            pnlOsobni.SuspendLayout();
            tabDodatno.SuspendLayout();
            pnlIsprava.SuspendLayout();
            pnlDokument.SuspendLayout();
            pnlObracun.SuspendLayout();
            pnlOstalo.SuspendLayout();
            SuspendLayout();
            // 
            // lblNaziv
            // 
            lblNaziv.BorderStyle = BorderStyle.Fixed3D;
            lblNaziv.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lblNaziv.Location = new Point(0, 0);
            lblNaziv.Name = a.q.킠킚();
            lblNaziv.Size = new Size(224, 60);
            lblNaziv.TabIndex = 0;
            lblNaziv.Text = a.q.킠킚();
            lblNaziv.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlSifra
            // 
            pnlSifra.BackColor = Color.Aqua;
            pnlSifra.BorderStyle = BorderStyle.Fixed3D;
            pnlSifra.Controls.Add(lblSifra);
            pnlSifra.Controls.Add(txtSifra);
            pnlSifra.Font = new Font(a.q.큤(), 15.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            pnlSifra.ForeColor = SystemColors.HotTrack;
            pnlSifra.Location = new Point(223, 0);
            pnlSifra.Name = a.q.탁탄();
            pnlSifra.Size = new Size(570, 61);
            pnlSifra.TabIndex = 1;
            // 
            // lblSifra
            // 
            lblSifra.Location = new Point(4, 18);
            lblSifra.Name = a.q.탁킶();
            lblSifra.Size = new Size(421, 24);
            lblSifra.TabIndex = 0;
            lblSifra.Text = a.q.킞큭();
            lblSifra.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtSifra
            // 
            txtSifra.Location = new Point(427, 16);
            txtSifra.MaxLength = 3;
            txtSifra.Name = a.q.킞큿();
            txtSifra.Size = new Size(53, 32);
            txtSifra.TabIndex = 1;
            txtSifra.TextAlign = HorizontalAlignment.Center;
            txtSifra.KeyDown += txtSifra_KeyDown;
            txtSifra.Leave += txtSifra_Leave;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabOsnovno);
            tabControl.Controls.Add(tabDodatno);
            tabControl.Location = new Point(0, 61);
            tabControl.Name = a.q.킞킇();
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(795, 463);
            tabControl.TabIndex = 2;
            // 
            // tabOsnovno
            // 
            tabOsnovno.Controls.Add(pnlZaposlenje);
            tabOsnovno.Controls.Add(pnlOsobni);
            tabOsnovno.Location = new Point(4, 28);
            tabOsnovno.Name = a.q.킞킦();
            tabOsnovno.Padding = new Padding(3);
            tabOsnovno.Size = new Size(787, 431);
            tabOsnovno.TabIndex = 0;
            tabOsnovno.Text = a.q.킞큽();
            tabOsnovno.UseVisualStyleBackColor = true;
            // 
            // pnlZaposlenje
            // 
            pnlZaposlenje.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlZaposlenje.BorderStyle = BorderStyle.Fixed3D;
            pnlZaposlenje.Controls.Add(lblBanka2);
            pnlZaposlenje.Controls.Add(txtBanka2);
            pnlZaposlenje.Controls.Add(lblIban2);
            pnlZaposlenje.Controls.Add(txtIban2);
            pnlZaposlenje.Controls.Add(lblZaposlenje7);
            pnlZaposlenje.Controls.Add(cmbZaposlenje7);
            pnlZaposlenje.Controls.Add(dteZaposlenje6);
            pnlZaposlenje.Controls.Add(lblZaposlenje5);
            pnlZaposlenje.Controls.Add(lblDatumZaposlenje6);
            pnlZaposlenje.Controls.Add(cmbZaposlenje5);
            pnlZaposlenje.Controls.Add(lblZaposlenje6);
            pnlZaposlenje.Controls.Add(dteZaposlenje3);
            pnlZaposlenje.Controls.Add(cmbZaposlenje6);
            pnlZaposlenje.Controls.Add(numZaposlenje2);
            pnlZaposlenje.Controls.Add(txtZaposlenje1);
            pnlZaposlenje.Controls.Add(numZaposlenje3);
            pnlZaposlenje.Controls.Add(lblZaposlenje1);
            pnlZaposlenje.Controls.Add(lblZaposlenje2);
            pnlZaposlenje.Controls.Add(lblZaposlenje3);
            pnlZaposlenje.Controls.Add(lblBanka);
            pnlZaposlenje.Controls.Add(lblIban);
            pnlZaposlenje.Controls.Add(numZaposlenje4);
            pnlZaposlenje.Controls.Add(txtBanka);
            pnlZaposlenje.Controls.Add(txtIban);
            pnlZaposlenje.Controls.Add(lblZaposlenje4);
            pnlZaposlenje.Location = new Point(393, 0);
            pnlZaposlenje.Name = a.q.킠킖();
            pnlZaposlenje.Size = new Size(394, 430);
            pnlZaposlenje.TabIndex = 1;
            // 
            // lblBanka2
            // 
            lblBanka2.AutoSize = true;
            lblBanka2.Location = new Point(60, 247);
            lblBanka2.Name = a.q.킆큮();
            lblBanka2.Size = new Size(37, 19);
            lblBanka2.TabIndex = 25;
            lblBanka2.Text = a.q.킞탋();
            // 
            // txtBanka2
            // 
            txtBanka2.BackColor = SystemColors.HighlightText;
            txtBanka2.Location = new Point(107, 242);
            txtBanka2.MaxLength = 30;
            txtBanka2.Name = a.q.킞킷();
            txtBanka2.ReadOnly = true;
            txtBanka2.Size = new Size(260, 26);
            txtBanka2.TabIndex = 26;
            txtBanka2.TabStop = false;
            // 
            // lblIban2
            // 
            lblIban2.AutoSize = true;
            lblIban2.Location = new Point(21, 215);
            lblIban2.Name = a.q.킷탔();
            lblIban2.Size = new Size(99, 19);
            lblIban2.TabIndex = 15;
            lblIban2.Text = a.q.킞킙();
            // 
            // txtIban2
            // 
            txtIban2.Location = new Point(138, 210);
            txtIban2.MaxLength = 30;
            txtIban2.Name = a.q.타킫();
            txtIban2.Size = new Size(228, 26);
            txtIban2.TabIndex = 16;
            txtIban2.TabStop = false;
            txtIban2.TextChanged += txtIban2_TextChanged;
            txtIban2.Validating += txtIban2_Validating;
            // 
            // lblZaposlenje7
            // 
            lblZaposlenje7.Location = new Point(20, 384);
            lblZaposlenje7.Name = a.q.탁킠();
            lblZaposlenje7.Size = new Size(262, 19);
            lblZaposlenje7.TabIndex = 23;
            lblZaposlenje7.Text = a.q.킞킺();
            // 
            // cmbZaposlenje7
            // 
            cmbZaposlenje7.Location = new Point(299, 379);
            cmbZaposlenje7.Name = a.q.킞킡();
            cmbZaposlenje7.Size = new Size(47, 27);
            cmbZaposlenje7.TabIndex = 24;
            // 
            // dteZaposlenje6
            // 
            dteZaposlenje6.Day = 1;
            dteZaposlenje6.Flags = 0;
            dteZaposlenje6.Location = new Point(202, 348);
            dteZaposlenje6.Month = 1;
            dteZaposlenje6.Name = a.q.킞탁();
            dteZaposlenje6.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dteZaposlenje6.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            dteZaposlenje6.Size = new Size(105, 26);
            dteZaposlenje6.TabIndex = 22;
            dteZaposlenje6.Text = a.q.탁킱();
            dteZaposlenje6.TextAlign = HorizontalAlignment.Center;
            dteZaposlenje6.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            dteZaposlenje6.Visible = false;
            dteZaposlenje6.Year = 2000;
            // 
            // lblZaposlenje5
            // 
            lblZaposlenje5.Location = new Point(17, 289);
            lblZaposlenje5.Name = a.q.킁탂();
            lblZaposlenje5.Size = new Size(178, 19);
            lblZaposlenje5.TabIndex = 17;
            lblZaposlenje5.Text = a.q.킞탉();
            // 
            // lblDatumZaposlenje6
            // 
            lblDatumZaposlenje6.Location = new Point(130, 351);
            lblDatumZaposlenje6.Name = a.q.킞킮();
            lblDatumZaposlenje6.Size = new Size(65, 19);
            lblDatumZaposlenje6.TabIndex = 21;
            lblDatumZaposlenje6.Text = a.q.킞탍();
            lblDatumZaposlenje6.Visible = false;
            // 
            // cmbZaposlenje5
            // 
            cmbZaposlenje5.Location = new Point(201, 283);
            cmbZaposlenje5.Name = a.q.킞킅();
            cmbZaposlenje5.Size = new Size(181, 27);
            cmbZaposlenje5.TabIndex = 18;
            // 
            // lblZaposlenje6
            // 
            lblZaposlenje6.Location = new Point(18, 321);
            lblZaposlenje6.Name = a.q.킁킀();
            lblZaposlenje6.Size = new Size(145, 19);
            lblZaposlenje6.TabIndex = 19;
            lblZaposlenje6.Text = a.q.킞킸();
            // 
            // dteZaposlenje3
            // 
            dteZaposlenje3.Day = 1;
            dteZaposlenje3.Flags = 65536;
            dteZaposlenje3.Location = new Point(273, 74);
            dteZaposlenje3.Month = 1;
            dteZaposlenje3.Name = a.q.타큠();
            dteZaposlenje3.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dteZaposlenje3.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            dteZaposlenje3.Size = new Size(95, 26);
            dteZaposlenje3.TabIndex = 6;
            dteZaposlenje3.Text = a.q.탁킱();
            dteZaposlenje3.TextAlign = HorizontalAlignment.Center;
            dteZaposlenje3.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            dteZaposlenje3.Year = 2000;
            // 
            // cmbZaposlenje6
            // 
            cmbZaposlenje6.Location = new Point(187, 316);
            cmbZaposlenje6.Name = a.q.킞큫();
            cmbZaposlenje6.Size = new Size(180, 27);
            cmbZaposlenje6.TabIndex = 20;
            cmbZaposlenje6.SelectedIndexChanged += cmbZaposlenje6_SelectedIndexChanged;
            // 
            // numZaposlenje2
            // 
            numZaposlenje2.DisplayMask = a.q.큰();
            numZaposlenje2.Location = new Point(134, 42);
            numZaposlenje2.MaxLength = 13;
            numZaposlenje2.Name = a.q.타킶();
            numZaposlenje2.Size = new Size(87, 26);
            numZaposlenje2.TabIndex = 3;
            numZaposlenje2.Text = a.q.킫();
            numZaposlenje2.TextAlign = HorizontalAlignment.Right;
            numZaposlenje2.Value = 0d;
            // 
            // txtZaposlenje1
            // 
            txtZaposlenje1.Location = new Point(98, 10);
            txtZaposlenje1.MaxLength = 30;
            txtZaposlenje1.Name = a.q.타탔();
            txtZaposlenje1.Size = new Size(271, 26);
            txtZaposlenje1.TabIndex = 1;
            // 
            // numZaposlenje3
            // 
            numZaposlenje3.DisplayMask = a.q.큰();
            numZaposlenje3.Location = new Point(166, 74);
            numZaposlenje3.MaxLength = 13;
            numZaposlenje3.Name = a.q.타큰();
            numZaposlenje3.Size = new Size(45, 26);
            numZaposlenje3.TabIndex = 5;
            numZaposlenje3.Text = a.q.킫();
            numZaposlenje3.TextAlign = HorizontalAlignment.Right;
            numZaposlenje3.Value = 0d;
            // 
            // lblZaposlenje1
            // 
            lblZaposlenje1.AutoSize = true;
            lblZaposlenje1.Location = new Point(20, 13);
            lblZaposlenje1.Name = a.q.킠탃();
            lblZaposlenje1.Size = new Size(72, 19);
            lblZaposlenje1.TabIndex = 0;
            lblZaposlenje1.Text = a.q.킞킜();
            // 
            // lblZaposlenje2
            // 
            lblZaposlenje2.AutoSize = true;
            lblZaposlenje2.Location = new Point(20, 46);
            lblZaposlenje2.Name = a.q.킠탈();
            lblZaposlenje2.Size = new Size(261, 19);
            lblZaposlenje2.TabIndex = 2;
            lblZaposlenje2.Text = a.q.킞킉();
            // 
            // lblZaposlenje4
            // 
            lblZaposlenje4.AutoSize = true;
            lblZaposlenje4.Location = new Point(20, 110);
            lblZaposlenje4.Name = a.q.큥();
            lblZaposlenje4.Size = new Size(281, 19);
            lblZaposlenje4.TabIndex = 7;
            lblZaposlenje4.Text = a.q.킞킍();
            // 
            // lblZaposlenje3
            // 
            lblZaposlenje3.AutoSize = true;
            lblZaposlenje3.Location = new Point(20, 79);
            lblZaposlenje3.Name = a.q.탁킲();
            lblZaposlenje3.Size = new Size(254, 19);
            lblZaposlenje3.TabIndex = 4;
            lblZaposlenje3.Text = a.q.킞킕();
            // 
            // lblBanka
            // 
            lblBanka.AutoSize = true;
            lblBanka.Location = new Point(59, 182);
            lblBanka.Name = a.q.킆킧();
            lblBanka.Size = new Size(37, 19);
            lblBanka.TabIndex = 11;
            lblBanka.Text = a.q.킞탋();
            // 
            // lblIban
            // 
            lblIban.AutoSize = true;
            lblIban.Location = new Point(20, 152);
            lblIban.Name = a.q.큭탔();
            lblIban.Size = new Size(47, 19);
            lblIban.TabIndex = 9;
            lblIban.Text = a.q.킻킙();
            // 
            // numZaposlenje4
            // 
            numZaposlenje4.DisplayMask = a.q.큰();
            numZaposlenje4.Location = new Point(175, 106);
            numZaposlenje4.MaxLength = 13;
            numZaposlenje4.Name = a.q.킜킉();
            numZaposlenje4.Size = new Size(96, 26);
            numZaposlenje4.TabIndex = 8;
            numZaposlenje4.Text = a.q.킫();
            numZaposlenje4.TextAlign = HorizontalAlignment.Right;
            numZaposlenje4.Value = 0d;
            // 
            // txtBanka
            // 
            txtBanka.BackColor = SystemColors.HighlightText;
            txtBanka.Location = new Point(106, 177);
            txtBanka.MaxLength = 30;
            txtBanka.Name = a.q.킷큲();
            txtBanka.ReadOnly = true;
            txtBanka.Size = new Size(260, 26);
            txtBanka.TabIndex = 12;
            txtBanka.TabStop = false;
            // 
            // txtIban
            // 
            txtIban.Location = new Point(106, 145);
            txtIban.MaxLength = 34;
            txtIban.Name = a.q.킻킙();
            txtIban.Size = new Size(240, 26);
            txtIban.TabIndex = 10;
            toolTip.SetToolTip(txtIban, a.q.킞타());
            txtIban.TextChanged += txtIban_TextChanged;
            txtIban.Validating += txtIban_Validating;
            // 
            // pnlOsobni
            // 
            pnlOsobni.BorderStyle = BorderStyle.Fixed3D;
            pnlOsobni.Controls.Add(cmbPosta);
            pnlOsobni.Controls.Add(lblEmail);
            pnlOsobni.Controls.Add(txtEmail);
            pnlOsobni.Controls.Add(lblOsobni6);
            pnlOsobni.Controls.Add(lblOsobni7);
            pnlOsobni.Controls.Add(mtbOsobni6);
            pnlOsobni.Controls.Add(mtbOsobni7);
            pnlOsobni.Controls.Add(lblOsobni4);
            pnlOsobni.Controls.Add(cmbOsobni4);
            pnlOsobni.Controls.Add(lblOsobni2);
            pnlOsobni.Controls.Add(lblPosta);
            pnlOsobni.Controls.Add(lblOib);
            pnlOsobni.Controls.Add(lblOpcina);
            pnlOsobni.Controls.Add(lblOsobni3);
            pnlOsobni.Controls.Add(lblOsobni5);
            pnlOsobni.Controls.Add(cmbOpcina);
            pnlOsobni.Controls.Add(txtOsobni1);
            pnlOsobni.Controls.Add(txtOsobni2);
            pnlOsobni.Controls.Add(txtPostanskiBroj);
            pnlOsobni.Controls.Add(txtOib);
            pnlOsobni.Controls.Add(txtOsobni3);
            pnlOsobni.Controls.Add(dteOsobni5);
            pnlOsobni.Controls.Add(lblOsobni1);
            pnlOsobni.Location = new Point(0, 0);
            pnlOsobni.Name = a.q.킠킱();
            pnlOsobni.Size = new Size(394, 430);
            pnlOsobni.TabIndex = 0;
            // 
            // cmbPosta
            // 
            cmbPosta.Location = new Point(199, 74);
            cmbPosta.Name = a.q.탁킺();
            cmbPosta.Size = new Size(175, 27);
            cmbPosta.TabIndex = 6;
            cmbPosta.SelectedIndexChanged += cmbPosta_SelectedIndexChanged;
            // 
            // lblEmail
            // 
            lblEmail.ImageAlign = ContentAlignment.MiddleLeft;
            lblEmail.Location = new Point(20, 385);
            lblEmail.Name = a.q.킠킨();
            lblEmail.Size = new Size(58, 18);
            lblEmail.TabIndex = 22;
            lblEmail.Text = a.q.킠큾();
            lblEmail.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            txtEmail.Location = new Point(96, 376);
            txtEmail.MaxLength = 40;
            txtEmail.Name = a.q.킠킪();
            txtEmail.Size = new Size(190, 26);
            txtEmail.TabIndex = 20;
            txtEmail.Validating += txtEmail_Validating;
            // 
            // lblOsobni6
            // 
            lblOsobni6.ImageAlign = ContentAlignment.MiddleLeft;
            lblOsobni6.Location = new Point(20, 321);
            lblOsobni6.Name = a.q.킠킘();
            lblOsobni6.Size = new Size(61, 18);
            lblOsobni6.TabIndex = 17;
            lblOsobni6.Text = a.q.킠킳();
            lblOsobni6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOsobni7
            // 
            lblOsobni7.ImageAlign = ContentAlignment.MiddleLeft;
            lblOsobni7.Location = new Point(20, 353);
            lblOsobni7.Name = a.q.킷키();
            lblOsobni7.Size = new Size(61, 18);
            lblOsobni7.TabIndex = 21;
            lblOsobni7.Text = a.q.킠킃();
            lblOsobni7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mtbOsobni6
            // 
            mtbOsobni6.Location = new Point(96, 312);
            mtbOsobni6.Mask = a.q.킠큵();
            mtbOsobni6.Name = a.q.킞킞();
            mtbOsobni6.PromptChar = ' ';
            mtbOsobni6.Size = new Size(110, 26);
            mtbOsobni6.TabIndex = 18;
            mtbOsobni6.TextAlign = HorizontalAlignment.Center;
            // 
            // mtbOsobni7
            // 
            mtbOsobni7.Location = new Point(96, 344);
            mtbOsobni7.Mask = a.q.킠큵();
            mtbOsobni7.Name = a.q.킞큺();
            mtbOsobni7.PromptChar = ' ';
            mtbOsobni7.Size = new Size(110, 26);
            mtbOsobni7.TabIndex = 19;
            mtbOsobni7.TextAlign = HorizontalAlignment.Center;
            // 
            // lblOsobni4
            // 
            lblOsobni4.AutoSize = true;
            lblOsobni4.Location = new Point(20, 211);
            lblOsobni4.Name = a.q.킞큡();
            lblOsobni4.Size = new Size(111, 19);
            lblOsobni4.TabIndex = 13;
            lblOsobni4.Text = a.q.킞큲();
            lblOsobni4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbOsobni4
            // 
            cmbOsobni4.Location = new Point(227, 203);
            cmbOsobni4.Name = a.q.탒킜();
            cmbOsobni4.Size = new Size(105, 27);
            cmbOsobni4.TabIndex = 14;
            // 
            // lblOsobni2
            // 
            lblOsobni2.AutoSize = true;
            lblOsobni2.Location = new Point(20, 46);
            lblOsobni2.Name = a.q.킻킝();
            lblOsobni2.Size = new Size(76, 19);
            lblOsobni2.TabIndex = 2;
            lblOsobni2.Text = a.q.킠킬();
            lblOsobni2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPosta
            // 
            lblPosta.AutoSize = true;
            lblPosta.Location = new Point(20, 79);
            lblPosta.Name = a.q.킠킩();
            lblPosta.Size = new Size(86, 19);
            lblPosta.TabIndex = 4;
            lblPosta.Text = a.q.킞킰();
            lblPosta.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOib
            // 
            lblOib.AutoSize = true;
            lblOib.Location = new Point(20, 112);
            lblOib.Name = a.q.킠킽();
            lblOib.Size = new Size(36, 19);
            lblOib.TabIndex = 7;
            lblOib.Text = a.q.킓();
            lblOib.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOpcina
            // 
            lblOpcina.AutoSize = true;
            lblOpcina.Location = new Point(20, 145);
            lblOpcina.Name = a.q.킐();
            lblOpcina.Size = new Size(88, 19);
            lblOpcina.TabIndex = 9;
            lblOpcina.Text = a.q.킞큶();
            lblOpcina.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOsobni3
            // 
            lblOsobni3.AutoSize = true;
            lblOsobni3.Location = new Point(20, 178);
            lblOsobni3.Name = a.q.킁큿();
            lblOsobni3.Size = new Size(91, 19);
            lblOsobni3.TabIndex = 11;
            lblOsobni3.Text = a.q.킞큸();
            lblOsobni3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOsobni5
            // 
            lblOsobni5.Location = new Point(20, 244);
            lblOsobni5.Name = a.q.킉탍();
            lblOsobni5.Size = new Size(133, 19);
            lblOsobni5.TabIndex = 15;
            lblOsobni5.Text = a.q.킞킪();
            lblOsobni5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbOpcina
            // 
            cmbOpcina.Location = new Point(125, 138);
            cmbOpcina.Name = a.q.킁킸();
            cmbOpcina.Size = new Size(145, 27);
            cmbOpcina.TabIndex = 10;
            // 
            // txtOsobni1
            // 
            txtOsobni1.Location = new Point(125, 10);
            txtOsobni1.MaxLength = 25;
            txtOsobni1.Name = a.q.킁탒();
            txtOsobni1.Size = new Size(250, 26);
            txtOsobni1.TabIndex = 1;
            // 
            // txtOsobni2
            // 
            txtOsobni2.Location = new Point(125, 42);
            txtOsobni2.MaxLength = 20;
            txtOsobni2.Name = a.q.탁킙();
            txtOsobni2.Size = new Size(249, 26);
            txtOsobni2.TabIndex = 3;
            // 
            // txtPostanskiBroj
            // 
            txtPostanskiBroj.BackColor = SystemColors.HighlightText;
            txtPostanskiBroj.ForeColor = SystemColors.WindowText;
            txtPostanskiBroj.Location = new Point(125, 74);
            txtPostanskiBroj.MaxLength = 5;
            txtPostanskiBroj.Name = a.q.킞클();
            txtPostanskiBroj.ReadOnly = true;
            txtPostanskiBroj.Size = new Size(68, 26);
            txtPostanskiBroj.TabIndex = 5;
            txtPostanskiBroj.TabStop = false;
            txtPostanskiBroj.TextAlign = HorizontalAlignment.Center;
            // 
            // txtOib
            // 
            txtOib.Location = new Point(125, 106);
            txtOib.MaxLength = 11;
            txtOib.Name = a.q.킂();
            txtOib.Size = new Size(164, 26);
            txtOib.TabIndex = 8;
            txtOib.Validating += txtOib_Validating;
            // 
            // txtOsobni3
            // 
            txtOsobni3.Location = new Point(178, 171);
            txtOsobni3.MaxLength = 15;
            txtOsobni3.Name = a.q.타큧();
            txtOsobni3.Size = new Size(155, 26);
            txtOsobni3.TabIndex = 12;
            // 
            // dteOsobni5
            // 
            dteOsobni5.Day = 1;
            dteOsobni5.Flags = 0u;
            dteOsobni5.Location = new Point(227, 236);
            dteOsobni5.Month = 1;
            dteOsobni5.Name = a.q.탒큤();
            dteOsobni5.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dteOsobni5.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            dteOsobni5.Size = new Size(105, 26);
            dteOsobni5.TabIndex = 16;
            dteOsobni5.Text = a.q.탁킱();
            dteOsobni5.TextAlign = HorizontalAlignment.Center;
            dteOsobni5.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            dteOsobni5.Year = 2000;
            // 
            // lblOsobni1
            // 
            lblOsobni1.Location = new Point(20, 13);
            lblOsobni1.Name = a.q.탁큠();
            lblOsobni1.Size = new Size(99, 19);
            lblOsobni1.TabIndex = 0;
            lblOsobni1.Text = a.q.킞큘();
            lblOsobni1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabDodatno
            // 
            tabDodatno.Controls.Add(pnlIsprava);
            tabDodatno.Controls.Add(pnlDokument);
            tabDodatno.Controls.Add(pnlObracun);
            tabDodatno.Controls.Add(pnlOstalo);
            tabDodatno.Location = new Point(4, 22);
            tabDodatno.Name = a.q.킞큮();
            tabDodatno.Padding = new Padding(3);
            tabDodatno.Size = new Size(787, 437);
            tabDodatno.TabIndex = 1;
            tabDodatno.Text = a.q.킞큼();
            tabDodatno.UseVisualStyleBackColor = true;
            // 
            // pnlIsprava
            // 
            pnlIsprava.BorderStyle = BorderStyle.Fixed3D;
            pnlIsprava.Controls.Add(txtIsprava4);
            pnlIsprava.Controls.Add(dteIsprava3);
            pnlIsprava.Controls.Add(txtIsprava1);
            pnlIsprava.Controls.Add(txtIsprava2);
            pnlIsprava.Controls.Add(txtIsprava5);
            pnlIsprava.Controls.Add(lblIsprava5);
            pnlIsprava.Controls.Add(lblIsprava3);
            pnlIsprava.Controls.Add(lblIsprava4);
            pnlIsprava.Controls.Add(lblIsprava1);
            pnlIsprava.Controls.Add(lblIsprava2);
            pnlIsprava.Location = new Point(-1, 257);
            pnlIsprava.Name = a.q.탍큷();
            pnlIsprava.Size = new Size(479, 175);
            pnlIsprava.TabIndex = 2;
            pnlIsprava.Text = a.q.탏();
            // 
            // txtIsprava4
            // 
            txtIsprava4.Location = new Point(254, 104);
            txtIsprava4.MaxLength = 25;
            txtIsprava4.Name = a.q.킞킹();
            txtIsprava4.Size = new Size(205, 26);
            txtIsprava4.TabIndex = 7;
            // 
            // dteIsprava3
            // 
            dteIsprava3.Day = 1;
            dteIsprava3.Flags = 0u;
            dteIsprava3.Location = new Point(291, 73);
            dteIsprava3.Month = 1;
            dteIsprava3.Name = a.q.탒킍();
            dteIsprava3.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dteIsprava3.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            dteIsprava3.Size = new Size(130, 26);
            dteIsprava3.TabIndex = 5;
            dteIsprava3.Text = a.q.탁킱();
            dteIsprava3.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(dteIsprava3, a.q.킞탄());
            dteIsprava3.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            dteIsprava3.Year = 2000;
            // 
            // txtIsprava1
            // 
            txtIsprava1.Location = new Point(291, 11);
            txtIsprava1.MaxLength = 15;
            txtIsprava1.Name = a.q.킞큨();
            txtIsprava1.Size = new Size(168, 26);
            txtIsprava1.TabIndex = 1;
            // 
            // txtIsprava2
            // 
            txtIsprava2.Location = new Point(254, 42);
            txtIsprava2.MaxLength = 25;
            txtIsprava2.Name = a.q.킞킌();
            txtIsprava2.Size = new Size(205, 26);
            txtIsprava2.TabIndex = 3;
            // 
            // txtIsprava5
            // 
            txtIsprava5.Location = new Point(280, 136);
            txtIsprava5.MaxLength = 15;
            txtIsprava5.Name = a.q.킞탂();
            txtIsprava5.Size = new Size(179, 26);
            txtIsprava5.TabIndex = 9;
            // 
            // lblIsprava5
            // 
            lblIsprava5.AutoSize = true;
            lblIsprava5.Location = new Point(23, 141);
            lblIsprava5.Name = a.q.탁킘();
            lblIsprava5.Size = new Size(248, 19);
            lblIsprava5.TabIndex = 8;
            lblIsprava5.Text = a.q.킞킱();
            // 
            // lblIsprava3
            // 
            lblIsprava3.AutoSize = true;
            lblIsprava3.Location = new Point(23, 76);
            lblIsprava3.Name = a.q.킞탓();
            lblIsprava3.Size = new Size(206, 19);
            lblIsprava3.TabIndex = 4;
            lblIsprava3.Text = a.q.킞킩();
            // 
            // lblIsprava4
            // 
            lblIsprava4.AutoSize = true;
            lblIsprava4.Location = new Point(23, 108);
            lblIsprava4.Name = a.q.킞킵();
            lblIsprava4.Size = new Size(189, 19);
            lblIsprava4.TabIndex = 6;
            lblIsprava4.Text = a.q.킞킨();
            // 
            // lblIsprava1
            // 
            lblIsprava1.AutoSize = true;
            lblIsprava1.Location = new Point(23, 14);
            lblIsprava1.Name = a.q.킞킲();
            lblIsprava1.Size = new Size(184, 19);
            lblIsprava1.TabIndex = 0;
            lblIsprava1.Text = a.q.킞킬();
            // 
            // lblIsprava2
            // 
            lblIsprava2.AutoSize = true;
            lblIsprava2.Location = new Point(23, 45);
            lblIsprava2.Name = a.q.킞킽();
            lblIsprava2.Size = new Size(195, 19);
            lblIsprava2.TabIndex = 2;
            lblIsprava2.Text = a.q.킞킖();
            // 
            // pnlDokument
            // 
            pnlDokument.BorderStyle = BorderStyle.Fixed3D;
            pnlDokument.Controls.Add(txtDokument7);
            pnlDokument.Controls.Add(txtDokument6);
            pnlDokument.Controls.Add(lblDokument7);
            pnlDokument.Controls.Add(txtDokument3);
            pnlDokument.Controls.Add(lblDokument2);
            pnlDokument.Controls.Add(lblDokument3);
            pnlDokument.Controls.Add(lblDokument4);
            pnlDokument.Controls.Add(lblDokument5);
            pnlDokument.Controls.Add(lblDokument8);
            pnlDokument.Controls.Add(dteDokument1);
            pnlDokument.Controls.Add(dteDokument2);
            pnlDokument.Controls.Add(txtDokument4);
            pnlDokument.Controls.Add(txtDokument5);
            pnlDokument.Controls.Add(txtDokument8);
            pnlDokument.Controls.Add(lblDokument1);
            pnlDokument.Controls.Add(lblDokument6);
            pnlDokument.Location = new Point(394, 0);
            pnlDokument.Name = a.q.킞킟();
            pnlDokument.Size = new Size(394, 258);
            pnlDokument.TabIndex = 3;
            // 
            // txtDokument7
            // 
            txtDokument7.Location = new Point(214, 192);
            txtDokument7.MaxLength = 25;
            txtDokument7.Name = a.q.킞킆();
            txtDokument7.Size = new Size(164, 26);
            txtDokument7.TabIndex = 13;
            // 
            // txtDokument6
            // 
            txtDokument6.Location = new Point(213, 162);
            txtDokument6.MaxLength = 20;
            txtDokument6.Name = a.q.킞킼();
            txtDokument6.Size = new Size(165, 26);
            txtDokument6.TabIndex = 11;
            // 
            // lblDokument7
            // 
            lblDokument7.AutoSize = true;
            lblDokument7.Location = new Point(3, 195);
            lblDokument7.Name = a.q.킞큦();
            lblDokument7.Size = new Size(157, 19);
            lblDokument7.TabIndex = 12;
            lblDokument7.Text = a.q.킞탇();
            lblDokument7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDokument3
            // 
            txtDokument3.Location = new Point(188, 70);
            txtDokument3.MaxLength = 10;
            txtDokument3.Name = a.q.킞탒();
            txtDokument3.Size = new Size(190, 26);
            txtDokument3.TabIndex = 5;
            // 
            // lblDokument2
            // 
            lblDokument2.AutoSize = true;
            lblDokument2.Location = new Point(3, 43);
            lblDokument2.Name = a.q.킞킏();
            lblDokument2.Size = new Size(116, 19);
            lblDokument2.TabIndex = 2;
            lblDokument2.Text = a.q.킞큾();
            lblDokument2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDokument3
            // 
            lblDokument3.AutoSize = true;
            lblDokument3.Location = new Point(3, 73);
            lblDokument3.Name = a.q.킞탃();
            lblDokument3.Size = new Size(122, 19);
            lblDokument3.TabIndex = 4;
            lblDokument3.Text = a.q.킞큝();
            lblDokument3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDokument4
            // 
            lblDokument4.AutoSize = true;
            lblDokument4.Location = new Point(3, 103);
            lblDokument4.Name = a.q.킞탈();
            lblDokument4.Size = new Size(150, 19);
            lblDokument4.TabIndex = 6;
            lblDokument4.Text = a.q.킞킳();
            lblDokument4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDokument5
            // 
            lblDokument5.AutoSize = true;
            lblDokument5.Location = new Point(3, 134);
            lblDokument5.Name = a.q.킞탐();
            lblDokument5.Size = new Size(138, 19);
            lblDokument5.TabIndex = 8;
            lblDokument5.Text = a.q.킞킃();
            lblDokument5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDokument8
            // 
            lblDokument8.AutoSize = true;
            lblDokument8.Location = new Point(3, 225);
            lblDokument8.Name = a.q.킞큵();
            lblDokument8.Size = new Size(203, 19);
            lblDokument8.TabIndex = 14;
            lblDokument8.Text = a.q.킞큯();
            lblDokument8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dteDokument1
            // 
            dteDokument1.Day = 1;
            dteDokument1.Flags = 0u;
            dteDokument1.Location = new Point(256, 9);
            dteDokument1.Month = 1;
            dteDokument1.Name = a.q.킞킯();
            dteDokument1.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dteDokument1.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            dteDokument1.Size = new Size(122, 26);
            dteDokument1.TabIndex = 1;
            dteDokument1.Text = a.q.탁킱();
            dteDokument1.TextAlign = HorizontalAlignment.Center;
            dteDokument1.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            dteDokument1.Year = 2000;
            // 
            // dteDokument2
            // 
            dteDokument2.Day = 1;
            dteDokument2.Flags = 0u;
            dteDokument2.Location = new Point(256, 40);
            dteDokument2.Month = 1;
            dteDokument2.Name = a.q.탒킉();
            dteDokument2.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dteDokument2.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            dteDokument2.Size = new Size(122, 26);
            dteDokument2.TabIndex = 3;
            dteDokument2.Text = a.q.탁킱();
            dteDokument2.TextAlign = HorizontalAlignment.Center;
            dteDokument2.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            dteDokument2.Year = 2000;
            // 
            // txtDokument4
            // 
            txtDokument4.Location = new Point(187, 101);
            txtDokument4.MaxLength = 25;
            txtDokument4.Name = a.q.킞큳();
            txtDokument4.Size = new Size(191, 26);
            txtDokument4.TabIndex = 7;
            // 
            // txtDokument5
            // 
            txtDokument5.Location = new Point(188, 131);
            txtDokument5.MaxLength = 15;
            txtDokument5.Name = a.q.킞탊();
            txtDokument5.Size = new Size(190, 26);
            txtDokument5.TabIndex = 9;
            // 
            // txtDokument8
            // 
            txtDokument8.Location = new Point(213, 221);
            txtDokument8.MaxLength = 25;
            txtDokument8.Name = a.q.킞큷();
            txtDokument8.Size = new Size(165, 26);
            txtDokument8.TabIndex = 15;
            // 
            // lblDokument1
            // 
            lblDokument1.AutoSize = true;
            lblDokument1.Location = new Point(3, 13);
            lblDokument1.Name = a.q.킞킎();
            lblDokument1.Size = new Size(159, 19);
            lblDokument1.TabIndex = 0;
            lblDokument1.Text = a.q.킞킂();
            lblDokument1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDokument6
            // 
            lblDokument6.AutoSize = true;
            lblDokument6.Location = new Point(3, 165);
            lblDokument6.Name = a.q.킞킚();
            lblDokument6.Size = new Size(215, 19);
            lblDokument6.TabIndex = 10;
            lblDokument6.Text = a.q.킞킘();
            lblDokument6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlObracun
            // 
            pnlObracun.BorderStyle = BorderStyle.Fixed3D;
            pnlObracun.Controls.Add(txtObracun6);
            pnlObracun.Controls.Add(cmbObracun4);
            pnlObracun.Controls.Add(cmbObracun3);
            pnlObracun.Controls.Add(cmbObracun2);
            pnlObracun.Controls.Add(cmbOpcinaPrebivalista);
            pnlObracun.Controls.Add(lblObracun6);
            pnlObracun.Controls.Add(cmbObracun1);
            pnlObracun.Controls.Add(lblObracun1);
            pnlObracun.Controls.Add(lblObracun2);
            pnlObracun.Controls.Add(lblObracun3);
            pnlObracun.Controls.Add(lblObracun4);
            pnlObracun.Controls.Add(lblObracun5);
            pnlObracun.Controls.Add(lblObracun7);
            pnlObracun.Controls.Add(txtObracun5);
            pnlObracun.Controls.Add(txtObracun7);
            pnlObracun.Controls.Add(lblOpcinaPrebivalista);
            pnlObracun.Location = new Point(-1, 0);
            pnlObracun.Name = a.q.탍탊();
            pnlObracun.Size = new Size(394, 258);
            pnlObracun.TabIndex = 0;
            // 
            // txtObracun6
            // 
            txtObracun6.Location = new Point(242, 191);
            txtObracun6.MaxLength = 2;
            txtObracun6.Name = a.q.킞킁();
            txtObracun6.Size = new Size(136, 26);
            txtObracun6.TabIndex = 13;
            // 
            // cmbObracun4
            // 
            cmbObracun4.Location = new Point(218, 129);
            cmbObracun4.Name = a.q.킯탉();
            cmbObracun4.Size = new Size(144, 27);
            cmbObracun4.TabIndex = 9;
            // 
            // cmbObracun3
            // 
            cmbObracun3.Location = new Point(218, 99);
            cmbObracun3.Name = a.q.탒큸();
            cmbObracun3.Size = new Size(144, 27);
            cmbObracun3.TabIndex = 7;
            // 
            // cmbObracun2
            // 
            cmbObracun2.Location = new Point(218, 69);
            cmbObracun2.Name = a.q.탒탖();
            cmbObracun2.Size = new Size(144, 27);
            cmbObracun2.TabIndex = 5;
            // 
            // cmbOpcinaPrebivalista
            // 
            cmbOpcinaPrebivalista.Location = new Point(218, 9);
            cmbOpcinaPrebivalista.Name = a.q.킁킕();
            cmbOpcinaPrebivalista.Size = new Size(160, 27);
            cmbOpcinaPrebivalista.TabIndex = 1;
            // 
            // lblObracun6
            // 
            lblObracun6.AutoSize = true;
            lblObracun6.Location = new Point(11, 195);
            lblObracun6.Name = a.q.킞킑();
            lblObracun6.Size = new Size(223, 19);
            lblObracun6.TabIndex = 12;
            lblObracun6.Text = a.q.킞킔();
            lblObracun6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbObracun1
            // 
            cmbObracun1.Location = new Point(218, 39);
            cmbObracun1.Name = a.q.탒킒();
            cmbObracun1.Size = new Size(144, 27);
            cmbObracun1.TabIndex = 3;
            // 
            // lblObracun1
            // 
            lblObracun1.AutoSize = true;
            lblObracun1.Location = new Point(11, 43);
            lblObracun1.Name = a.q.킞킗();
            lblObracun1.Size = new Size(195, 19);
            lblObracun1.TabIndex = 2;
            lblObracun1.Text = a.q.킞탑();
            lblObracun1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblObracun2
            // 
            lblObracun2.AutoSize = true;
            lblObracun2.Location = new Point(11, 73);
            lblObracun2.Name = a.q.킞큗();
            lblObracun2.Size = new Size(180, 19);
            lblObracun2.TabIndex = 4;
            lblObracun2.Text = a.q.킞큙();
            lblObracun2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblObracun3
            // 
            lblObracun3.AutoSize = true;
            lblObracun3.Location = new Point(11, 103);
            lblObracun3.Name = a.q.킞킛();
            lblObracun3.Size = new Size(135, 19);
            lblObracun3.TabIndex = 6;
            lblObracun3.Text = a.q.킞탏();
            lblObracun3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblObracun4
            // 
            lblObracun4.AutoSize = true;
            lblObracun4.Location = new Point(11, 134);
            lblObracun4.Name = a.q.킞킢();
            lblObracun4.Size = new Size(139, 19);
            lblObracun4.TabIndex = 8;
            lblObracun4.Text = a.q.킞킝();
            lblObracun4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblObracun5
            // 
            lblObracun5.AutoSize = true;
            lblObracun5.Location = new Point(11, 165);
            lblObracun5.Name = a.q.킞킒();
            lblObracun5.Size = new Size(175, 19);
            lblObracun5.TabIndex = 10;
            lblObracun5.Text = a.q.킞킣();
            lblObracun5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblObracun7
            // 
            lblObracun7.AutoSize = true;
            lblObracun7.Location = new Point(11, 225);
            lblObracun7.Name = a.q.킞큥();
            lblObracun7.Size = new Size(174, 19);
            lblObracun7.TabIndex = 14;
            lblObracun7.Text = a.q.킞킭();
            lblObracun7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtObracun5
            // 
            txtObracun5.Location = new Point(315, 161);
            txtObracun5.MaxLength = 2;
            txtObracun5.Name = a.q.킞킻();
            txtObracun5.Size = new Size(63, 26);
            txtObracun5.TabIndex = 11;
            // 
            // txtObracun7
            // 
            txtObracun7.Location = new Point(193, 221);
            txtObracun7.MaxLength = 15;
            txtObracun7.Name = a.q.킞킠();
            txtObracun7.Size = new Size(185, 26);
            txtObracun7.TabIndex = 15;
            // 
            // lblOpcinaPrebivalista
            // 
            lblOpcinaPrebivalista.Location = new Point(11, 13);
            lblOpcinaPrebivalista.Name = a.q.킞킐();
            lblOpcinaPrebivalista.Size = new Size(159, 19);
            lblOpcinaPrebivalista.TabIndex = 0;
            lblOpcinaPrebivalista.Text = a.q.킞킴();
            lblOpcinaPrebivalista.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlOstalo
            // 
            pnlOstalo.BorderStyle = BorderStyle.Fixed3D;
            pnlOstalo.Controls.Add(cmbOstalo3);
            pnlOstalo.Controls.Add(lblOstalo3);
            pnlOstalo.Controls.Add(lblOstalo1);
            pnlOstalo.Controls.Add(lblOstalo2);
            pnlOstalo.Controls.Add(txtOstalo1);
            pnlOstalo.Controls.Add(txtOstalo2);
            pnlOstalo.Location = new Point(479, 258);
            pnlOstalo.Name = a.q.킞큢();
            pnlOstalo.Size = new Size(308, 174);
            pnlOstalo.TabIndex = 3;
            // 
            // cmbOstalo3
            // 
            cmbOstalo3.Location = new Point(132, 135);
            cmbOstalo3.Name = a.q.킁킍();
            cmbOstalo3.Size = new Size(161, 27);
            cmbOstalo3.TabIndex = 5;
            // 
            // lblOstalo3
            // 
            lblOstalo3.AutoSize = true;
            lblOstalo3.Location = new Point(10, 138);
            lblOstalo3.Name = a.q.킷킐();
            lblOstalo3.Size = new Size(95, 19);
            lblOstalo3.TabIndex = 4;
            lblOstalo3.Text = a.q.킞킿();
            lblOstalo3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOstalo1
            // 
            lblOstalo1.Location = new Point(10, 44);
            lblOstalo1.Name = a.q.킷킫();
            lblOstalo1.Size = new Size(111, 19);
            lblOstalo1.TabIndex = 0;
            lblOstalo1.Text = a.q.킞킧();
            // 
            // lblOstalo2
            // 
            lblOstalo2.Location = new Point(10, 75);
            lblOstalo2.Name = a.q.킞킾();
            lblOstalo2.Size = new Size(95, 19);
            lblOstalo2.TabIndex = 2;
            lblOstalo2.Text = a.q.킞탅();
            // 
            // txtOstalo1
            // 
            txtOstalo1.Location = new Point(132, 41);
            txtOstalo1.MaxLength = 12;
            txtOstalo1.Name = a.q.킞킀();
            txtOstalo1.Size = new Size(163, 26);
            txtOstalo1.TabIndex = 1;
            // 
            // txtOstalo2
            // 
            txtOstalo2.Location = new Point(132, 72);
            txtOstalo2.MaxLength = 11;
            txtOstalo2.Name = a.q.킞탌();
            txtOstalo2.Size = new Size(163, 26);
            txtOstalo2.TabIndex = 3;
            // 
            // toolTip
            // 
            toolTip.AutomaticDelay = 6000;
            toolTip.AutoPopDelay = 60000;
            toolTip.InitialDelay = 10;
            toolTip.IsBalloon = true;
            toolTip.ReshowDelay = 10;
            // 
            // btnSpremi
            // 
            btnSpremi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSpremi.Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnSpremi.Location = new Point(170, 541);
            btnSpremi.Name = a.q.킠탒();
            btnSpremi.Size = new Size(120, 30);
            btnSpremi.TabIndex = 3;
            btnSpremi.Text = a.q.킠큳();
            btnSpremi.Click += btnSpremi_Click;
            // 
            // btnIzlaz
            // 
            btnIzlaz.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnIzlaz.DialogResult = DialogResult.Cancel;
            btnIzlaz.Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnIzlaz.Location = new Point(510, 541);
            btnIzlaz.Name = a.q.탁큨();
            btnIzlaz.Size = new Size(120, 30);
            btnIzlaz.TabIndex = 4;
            btnIzlaz.Text = a.q.탁킌();
            btnIzlaz.Click += btnIzlaz_Click;
            // 
            // RadnikId
            // 
            AutoScaleBaseSize = new Size(7, 19);
            ClientSize = new Size(792, 586);
            Controls.Add(tabControl);
            Controls.Add(pnlSifra);
            Controls.Add(btnSpremi);
            Controls.Add(btnIzlaz);
            Controls.Add(lblNaziv);
            Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            Name = a.q.킞킄();
            helpProvider.SetShowHelp(this, true);
            StartPosition = FormStartPosition.CenterScreen;
            Text = a.q.킯탒();
            Load += RadnikId_Load;
            pnlSifra.ResumeLayout(false);
            pnlSifra.PerformLayout();
            tabControl.ResumeLayout(false);
            tabOsnovno.ResumeLayout(false);
            pnlZaposlenje.ResumeLayout(false);
            pnlZaposlenje.PerformLayout();
            pnlOsobni.ResumeLayout(false);
            pnlOsobni.PerformLayout();
            tabDodatno.ResumeLayout(false);
            pnlIsprava.ResumeLayout(false);
            pnlIsprava.PerformLayout();
            pnlDokument.ResumeLayout(false);
            pnlDokument.PerformLayout();
            pnlObracun.ResumeLayout(false);
            pnlObracun.PerformLayout();
            pnlOstalo.ResumeLayout(false);
            pnlOstalo.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>Prikaži Radnik ID</summary>
        [STAThread()]
        public static DialogResult Run()
        {
            // The form loads its own worker table in the constructor; pressing Exit returns Cancel
            // because that button's DialogResult is Cancel.
            RadnikId tmp = new RadnikId();
            return tmp.ShowDialog();
        }

        /// <summary>Dodaj novu šifru radnika u bazu podataka</summary>
        /// <param name="refTRadnik">Trenutni SQL adapter</param>
        /// <param name="mRadnik">Šifra radnika</param>
        /// <returns>Šifra unesenog radnika</returns>
        public static string AddNew(TRadnik refTRadnik, string mRadnik)
        {
            // The constructor has already filled its own TRadnik, which the next lines replace.
            // That works only because the controls are bound in Load, after ShowDialog starts, so
            // the bindings and the save both use the caller's table.
            RadnikId tmp = new RadnikId();
            tmp.tRadnik = refTRadnik;
            // The view must be rebuilt because the one made in the constructor still wraps the
            // replaced table.
            tmp.dvRadnik = new DataView(tmp.tRadnik.Table);
            // This overrides the code the constructor copied from the first row, so the Leave call
            // during Load opens or creates the caller's code.
            tmp.txtSifra.Text = mRadnik;
            // Only an OK result keeps the typed code; any other result stores the fallback value
            // instead.
            if (tmp.ShowDialog() == DialogResult.OK)
                sifraRadnika = tmp.txtSifra.Text;
            else
                sifraRadnika = a.q.킏();
            // sifraRadnika is static, so the last result is shared by all instances.
            return sifraRadnika;
        }

        ///<summary>Događaj Load</summary>
        private void RadnikId_Load(object obj, System.EventArgs eve)
        {
            // Binding must come before the Leave call; otherwise the row chosen by the filter
            // would not reach the controls.
            PoveziKontrole();
            txtSifra_Leave(this, eve);
        }

        ///<summary>Događaj KeyDown</summary>
        private void txtSifra_KeyDown(object obj, KeyEventArgs eve)
        {
            // F2 opens the search over dvRadnik, with any RowFilter left by the last Leave still
            // applied. The chosen code is loaded only when the box later loses focus.
            if (eve.KeyCode == Keys.F2)
            {
                txtSifra.Text = RadnikTrazi.Run(dvRadnik);
            }
        }

        ///<summary>Događaj Leave</summary>
        private void txtSifra_Leave(object obj, System.EventArgs eve)
        {
            // Moving focus to Exit skips the lookup, so closing neither shows the message nor adds
            // a row.
            if (btnIzlaz.Focused)
            {
                return;
            }
            tabControl.SelectedIndex = 0;

            // This value is also sifraRadnika's initial value. Matching it shows a message and
            // puts focus back, so the user cannot leave the box.
            if (txtSifra.Text == a.q.탁큽())
            {
                Javi.Poruka(a.q.킞킋());
                txtSifra.Focus();
                return;
            }

            // The filter narrows the view to rows for the typed code, so index 0 below is the
            // matching row.
            dvRadnik.RowFilter = a.q.킁킉() + txtSifra.Text + a.q.탁큭();
            if (dvRadnik.Count == 0)
            {
                // When nothing matches, the new row stays visible in the filtered view until it is
                // committed, so index 0 then refers to it.
                dvRadnik.AddNew();
            }

            drvRadnik = dvRadnik[0];
            // The edit stays open until Save calls EndEdit, so bound changes are held on this row
            // until then.
            drvRadnik.BeginEdit();
            // A new row gets the typed code in its key column and takes its post office and both
            // municipalities from User's defaults.
            if (drvRadnik.IsNew)
            {
                drvRadnik[a.q.킯킷()] = txtSifra.Text;
                cmbPosta.SelectedValue = User.Posta;
                cmbOpcina.SelectedValue = User.Opcina;
                cmbOpcinaPrebivalista.SelectedValue = User.Opcina;
            }
        }

        ///<summary>Događaj SelectedIndexChanged</summary>
        private void cmbPosta_SelectedIndexChanged(object obj, System.EventArgs eve)
        {
            // At index -1 nothing is selected, so there is no value to show.
            if (cmbPosta.SelectedIndex > -1)
            {
                txtPostanskiBroj.Text = cmbPosta.SelectedValue.ToString();
            }
        }

        ///<summary>Događaj Validating</summary>
        private void txtOib_Validating(object obj, System.ComponentModel.CancelEventArgs eve)
        {
            // A true result from Udf.ValidOib sets Cancel, which keeps focus in the box; the OIB,
            // email and IBAN validators all follow this rule.
            eve.Cancel = Udf.ValidOib((TextBox)obj);
        }

        ///<summary>Događaj Validating control des_Email</summary>
        private void txtEmail_Validating(object obj, System.ComponentModel.CancelEventArgs eve)
        {
            eve.Cancel = Udf.ValidEmail((TextBox)obj);
        }

        ///<summary>Događaj Validating</summary>
        private void txtIban_Validating(object obj, System.ComponentModel.CancelEventArgs eve)
        {
            eve.Cancel = Udf.ValidIbanExt((TextBox)obj);
        }

        ///<summary>Događaj TextChanged (IBAN banke)</summary>
        private void txtIban_TextChanged(object obj, System.EventArgs eve)
        {
            // The bank name is looked up again on every text change, filling the read-only bank
            // box.
            txtBanka.Text = MBanka.GetNaziv(txtIban.Text);
        }

        ///<summary>Događaj Validating</summary>
        private void txtIban2_Validating(object obj, System.ComponentModel.CancelEventArgs eve)
        {
            eve.Cancel = Udf.ValidIbanExt((TextBox)obj);
        }

        ///<summary>Događaj TextChanged (IBAN banke)</summary>
        private void txtIban2_TextChanged(object obj, System.EventArgs eve)
        {
            txtBanka2.Text = MBanka.GetNaziv(txtIban2.Text);
        }

        ///<summary>Događaj Click (Spremi)</summary>
        private void btnSpremi_Click(object obj, System.EventArgs eve)
        {
            // The post office's display text goes into a column other than the one cmbPosta is
            // bound to, and the municipality value is written straight from the combo before the
            // edit is committed.
            drvRadnik[a.q.킠킞()] = cmbPosta.Text;
            drvRadnik[a.q.킁킸()] = cmbOpcina.SelectedValue.ToString();
            // EndEdit commits the row to the table; a row created by AddNew becomes part of the
            // table only at this point.
            drvRadnik.EndEdit();
            try
            {
                // After a successful Update, AcceptChanges marks the rows unchanged. On any
                // exception a message is shown and AcceptChanges is skipped.
                tRadnik.Da.Update(tRadnik.Table);
                tRadnik.Table.AcceptChanges();
            }
            catch
            {
                Javi.Poruka(a.q.킞큜());
            }
            // Returning focus to the code box means the next time it loses focus, txtSifra_Leave
            // runs again and starts a new edit.
            txtSifra.Focus();
        }

        ///<summary>Događaj Click (Izlaz)</summary>
        private void btnIzlaz_Click(object obj, System.EventArgs eve)
        {
            Close();
        }

        ///<summary>Događaj SelectedIndexChanged</summary>
        private void cmbZaposlenje6_SelectedIndexChanged(object obj, System.EventArgs eve)
        {
            // Only the second item, index 1, shows the date field and its label; every other
            // index, including -1, hides them.
            dteZaposlenje6.Visible = cmbZaposlenje6.SelectedIndex == 1;
            lblDatumZaposlenje6.Visible = cmbZaposlenje6.SelectedIndex == 1;
        }

        /// <summary>Šifra trenutno unesene osobe</summary>
        private static string sifraRadnika = a.q.탁큽();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblNaziv;
        private System.Windows.Forms.Panel pnlSifra;
        private System.Windows.Forms.Label lblSifra;
        private System.Windows.Forms.TextBox txtSifra;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabOsnovno;
        private System.Windows.Forms.TabPage tabDodatno;
        private SaveBtn btnSpremi;
        private ExitBtn btnIzlaz;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ComboBox cmbObracun3;
        private System.Windows.Forms.TextBox txtDokument7, txtDokument6, txtDokument5, txtDokument4, txtDokument3, txtDokument8, txtIsprava5, txtIsprava4;
        private System.Windows.Forms.TextBox txtIsprava2;
        private DateEdit dteOsobni5;
        private DateEdit dteIsprava3;
        private System.Windows.Forms.TextBox txtIsprava1;
        private DateEdit dteDokument2;
        private DateEdit dteDokument1;
        private System.Windows.Forms.TextBox txtObracun7;
        private System.Windows.Forms.TextBox txtOsobni3;
        private System.Windows.Forms.TextBox txtObracun6;
        private System.Windows.Forms.TextBox txtObracun5;
        private System.Windows.Forms.ComboBox cmbOsobni4, cmbObracun2, cmbObracun1, cmbObracun4, cmbOstalo3;
        private System.Windows.Forms.Panel pnlZaposlenje;
        private DateEdit dteZaposlenje3;
        private NumEdit numZaposlenje2;
        private System.Windows.Forms.TextBox txtZaposlenje1;
        private NumEdit numZaposlenje3;
        private System.Windows.Forms.Label lblZaposlenje1, lblZaposlenje2, lblZaposlenje4, lblZaposlenje3, lblBanka, lblIban;
        private NumEdit numZaposlenje4;
        private System.Windows.Forms.TextBox txtBanka;
        private System.Windows.Forms.TextBox txtIban;
        private System.Windows.Forms.Panel pnlOsobni;
        private System.Windows.Forms.Label lblOsobni2, lblPosta, lblOib, lblOpcina, lblOsobni3, lblOsobni5;
        private System.Windows.Forms.ComboBox cmbOpcina;
        private System.Windows.Forms.TextBox txtOsobni1;
        private System.Windows.Forms.TextBox txtOsobni2;
        private System.Windows.Forms.TextBox txtPostanskiBroj;
        private System.Windows.Forms.TextBox txtOib;
        private System.Windows.Forms.Label lblOsobni1, lblZaposlenje6, lblZaposlenje7;
        private System.Windows.Forms.ComboBox cmbZaposlenje6, cmbZaposlenje7;
        private System.Windows.Forms.Label lblOsobni4;
        private System.Windows.Forms.Panel pnlOstalo;
        private System.Windows.Forms.Label lblOstalo1;
        private System.Windows.Forms.Label lblOstalo2;
        private System.Windows.Forms.TextBox txtOstalo1;
        private System.Windows.Forms.TextBox txtOstalo2;
        private System.Windows.Forms.Panel pnlDokument;
        private System.Windows.Forms.Label lblDokument7;
        private System.Windows.Forms.Label lblDokument2, lblDokument3, lblDokument4;
        private System.Windows.Forms.Label lblDokument5;
        private System.Windows.Forms.Label lblDokument6;
        private System.Windows.Forms.Label lblDokument8;
        private System.Windows.Forms.Label lblDokument1;
        private System.Windows.Forms.Panel pnlObracun;
        private System.Windows.Forms.Label lblObracun6;
        private System.Windows.Forms.Label lblObracun1;
        private System.Windows.Forms.Label lblObracun2;
        private System.Windows.Forms.Label lblObracun3;
        private System.Windows.Forms.Label lblObracun4;
        private System.Windows.Forms.Label lblObracun5;
        private System.Windows.Forms.Label lblObracun7;
        private System.Windows.Forms.Label lblOpcinaPrebivalista;
        private System.Windows.Forms.ComboBox cmbOpcinaPrebivalista;
        private System.Windows.Forms.Panel pnlIsprava;
        private System.Windows.Forms.Label lblIsprava5;
        private System.Windows.Forms.Label lblIsprava3;
        private System.Windows.Forms.Label lblIsprava4;
        private System.Windows.Forms.Label lblIsprava1;
        private System.Windows.Forms.Label lblIsprava2;
        private System.Windows.Forms.Label lblOstalo3;
        private MyToolTip toolTip;
        private DateEdit dteZaposlenje6;
        private System.Windows.Forms.Label lblDatumZaposlenje6;
        private System.Windows.Forms.Label lblZaposlenje5;
        private System.Windows.Forms.ComboBox cmbZaposlenje5;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblOsobni6;
        private System.Windows.Forms.Label lblOsobni7;
        private System.Windows.Forms.MaskedTextBox mtbOsobni6;
        private System.Windows.Forms.MaskedTextBox mtbOsobni7;
        private System.Windows.Forms.Label lblIban2;
        private System.Windows.Forms.TextBox txtIban2;
        private System.Windows.Forms.ComboBox cmbPosta;
        private System.Windows.Forms.Label lblBanka2;
        private System.Windows.Forms.TextBox txtBanka2;
        /// <summary>
        /// Holds the worker table and its adapter; AddNew replaces it with the caller's instance.
        /// </summary>
        private TRadnik tRadnik;
        /// <summary>
        /// Every control binding goes through this view; txtSifra_Leave sets its RowFilter and
        /// btnSpremi_Click saves its table.
        /// </summary>
        private DataView dvRadnik;
        /// <summary>
        /// The row under edit, set by txtSifra_Leave and committed by btnSpremi_Click; it stays
        /// null until the first successful Leave.
        /// </summary>
        private DataRowView drvRadnik;
        /// <summary>
        /// A separate municipality list used only by cmbOpcinaPrebivalista.
        /// </summary>
        private DataView dvOpcina;
    }
}
