/*
 * Lets the operator pick a user record by its MB code and fills a Word contract template with that
 * record's data. The constructor loads the user table through a view filtered to VRDOK=0 and binds
 * the display controls to that view. Leaving the code box narrows the filter to one MB, so the
 * bound controls show that row, and the bank name is derived from it. The print button saves an
 * edited ZASTUPNIK back to the database. PrintWord then replaces the placeholders in the template,
 * saves a named copy into a yearly archive folder and opens it. The d2 and upisiOk2 fields carry
 * state from one of these steps to the next.
 */
namespace Altetro
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Data;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Microsoft.Office.Interop.Word;
	public class UdrugaUgovor : Form {
		private System.ComponentModel.IContainer components;
		private PrintBtn pbPrint;
		private ExitBtn cbExit;
		private HelpProvider helpProvider1;
		private Panel panel1;
		private TextBox txtDBCode;
		private Label label1;
		private Panel panel2;
		private TextBox txtNazivKorisnika;
		private TextBox txtAdresa;
		public TextBox OIB;
		private Label label7;
		private Panel panel3;
		public DateEdit DATUM;
		public TextBox URBROJ;
		public TextBox KLASA;
		private Label label6;
		public string Opis;
		private TextBox txtZiro2;
		private TextBox txtMjesto;
		private Label label5;
		private Label label4;
		private Label label14;
		public DataRowView row;
		private Panel panel4;
		private Button brDok;
		private string d1;
		private TextBox tDokument;
		private Label label10;
		private Panel panel5;
		public TextBox BANKA;
		private Label label15;
		public TextBox IBAN;
		private Label label16;
		public TextBox AKTIVNOST;
		private Label label8;
		public TextBox ZASTUPNIK;
		private Label label12;
		public NumEdit IZNOS;
		private Label label11;
		private TKorisnik K;
		public DataView Korisnik;
		private Microsoft.Office.Interop.Word.Application wApp;
		private Document wDoc;
		private string d2, upisiOk2;
		/// <summary>
		/// The table is filled after the view is created, and the view reflects its rows. The
		/// default template path depends on the working directory at construction time, not on
		/// where the executable lives.
		/// </summary>
		public UdrugaUgovor() {
			K = new TKorisnik();
			Korisnik = new DataView(K.Table) { RowFilter = "VRDOK=0" };
			K.Da.Fill(K.Table);
			InitializeComponent();
			this.Text = "Ugovor u udruzi "+User.Naziv+"";
			helpProvider1.HelpNamespace = User.WebHelp + "/HELP/IOPCI.html#_UPLATNICE";
			DATUM.Value = DateTime.Now;
			d1 = Directory.GetCurrentDirectory();
			tDokument.Text = d1+ @"\Predlošci\ugovor o dodjeli novčanih sredstava 2017.docx";
			binding();
	}
		/// <summary>
		/// Every control is bound to the same view, so it shows that view's current row. Once
		/// OnLeave filters the view down to one MB, all of them show that user.
		/// </summary>
		private void binding() {
			Data.Bind(ref this.txtNazivKorisnika, Korisnik, "NAZIV");
			Data.Bind(ref this.txtMjesto, Korisnik, "MJESTO");
			Data.Bind(ref this.txtAdresa, Korisnik, "ADRESA");
			Data.Bind(ref this.txtZiro2, Korisnik, "ZIROP");
			Data.Bind(ref this.OIB, Korisnik, "OIB");
			Data.Bind(ref this.ZASTUPNIK, Korisnik, "ZASTUPNIK");
			Data.Bind(ref this.AKTIVNOST, Korisnik, "MEMO");
			IZNOS.DataBindings.Add(new System.Windows.Forms.Binding("Value", Korisnik, "IZNOS"));
			Data.Bind(ref this.IBAN, Korisnik, "TR");
		}
		protected override void Dispose(bool disposing) {
			if(disposing&&(components!=null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The designer date of 2009 is overwritten by the constructor. panel2 is disabled, so the
		/// user's name, address and OIB fields cannot be edited.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtDBCode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtNazivKorisnika = new System.Windows.Forms.TextBox();
			this.txtMjesto = new System.Windows.Forms.TextBox();
			this.txtAdresa = new System.Windows.Forms.TextBox();
			this.txtZiro2 = new System.Windows.Forms.TextBox();
			this.OIB = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.DATUM = new DateEdit();
			this.URBROJ = new System.Windows.Forms.TextBox();
			this.KLASA = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.brDok = new System.Windows.Forms.Button();
			this.tDokument = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.pbPrint = new PrintBtn();
			this.cbExit = new ExitBtn();
			this.panel5 = new System.Windows.Forms.Panel();
			this.BANKA = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.IBAN = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.AKTIVNOST = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.ZASTUPNIK = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.IZNOS = new NumEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.txtDBCode);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panel1.ForeColor = System.Drawing.Color.Blue;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(762, 50);
			this.panel1.TabIndex = 0;
			this.txtDBCode.Location = new System.Drawing.Point(566, 9);
			this.txtDBCode.MaxLength = 5;
			this.txtDBCode.Name = "txtDBCode";
			this.txtDBCode.Size = new System.Drawing.Size(72, 29);
			this.txtDBCode.TabIndex = 0;
			this.txtDBCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDBCode.WordWrap = false;
			this.txtDBCode.Enter += new System.EventHandler(this.OnEnter);
			this.txtDBCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.txtDBCode.Leave += new System.EventHandler(this.OnLeave);
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.Location = new System.Drawing.Point(1, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(759, 27);
			this.label1.TabIndex = 1;
			this.label1.Text = "Ugovor o dodjeli novčanih sredstava za 2017.godinu";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.txtNazivKorisnika);
			this.panel2.Controls.Add(this.txtMjesto);
			this.panel2.Controls.Add(this.txtAdresa);
			this.panel2.Controls.Add(this.txtZiro2);
			this.panel2.Controls.Add(this.OIB);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Enabled = false;
			this.panel2.Location = new System.Drawing.Point(380, 51);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(380, 151);
			this.panel2.TabIndex = 2;
			this.panel2.Text = "panel2";
			this.txtNazivKorisnika.BackColor = System.Drawing.SystemColors.HighlightText;
			this.txtNazivKorisnika.Location = new System.Drawing.Point(29, 10);
			this.txtNazivKorisnika.Name = "txtNazivKorisnika";
			this.txtNazivKorisnika.Size = new System.Drawing.Size(319, 26);
			this.txtNazivKorisnika.TabIndex = 6;
			this.txtMjesto.BackColor = System.Drawing.SystemColors.HighlightText;
			this.txtMjesto.Location = new System.Drawing.Point(122, 80);
			this.txtMjesto.Name = "txtMjesto";
			this.txtMjesto.Size = new System.Drawing.Size(227, 26);
			this.txtMjesto.TabIndex = 5;
			this.txtMjesto.TabStop = false;
			this.txtAdresa.BackColor = System.Drawing.SystemColors.HighlightText;
			this.txtAdresa.Location = new System.Drawing.Point(29, 45);
			this.txtAdresa.Name = "txtAdresa";
			this.txtAdresa.Size = new System.Drawing.Size(319, 26);
			this.txtAdresa.TabIndex = 1;
			this.txtAdresa.TabStop = false;
			this.txtZiro2.BackColor = System.Drawing.SystemColors.HighlightText;
			this.txtZiro2.Location = new System.Drawing.Point(29, 80);
			this.txtZiro2.Name = "txtZiro2";
			this.txtZiro2.Size = new System.Drawing.Size(81, 26);
			this.txtZiro2.TabIndex = 2;
			this.txtZiro2.TabStop = false;
			this.OIB.BackColor = System.Drawing.SystemColors.HighlightText;
			this.OIB.Location = new System.Drawing.Point(112, 115);
			this.OIB.Name = "OIB";
			this.OIB.Size = new System.Drawing.Size(238, 26);
			this.OIB.TabIndex = 4;
			this.OIB.TabStop = false;
			this.OIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.label7.Location = new System.Drawing.Point(66, 118);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(40, 23);
			this.label7.TabIndex = 3;
			this.label7.Text = "OIB:";
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.label6);
			this.panel3.Controls.Add(this.label14);
			this.panel3.Controls.Add(this.DATUM);
			this.panel3.Controls.Add(this.URBROJ);
			this.panel3.Controls.Add(this.KLASA);
			this.panel3.Controls.Add(this.label5);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Location = new System.Drawing.Point(0, 51);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(380, 151);
			this.panel3.TabIndex = 1;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(57, 108);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 19);
			this.label6.TabIndex = 7;
			this.label6.Text = "Datum:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(56, 76);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(71, 19);
			this.label14.TabIndex = 6;
			this.label14.Text = "URBROJ:";
			this.DATUM.Day = 10;
			this.DATUM.Flags = 0;
			this.DATUM.Location = new System.Drawing.Point(134, 105);
			this.DATUM.Month = 9;
			this.DATUM.Name = "DATUM";
			this.DATUM.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.DATUM.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DATUM.Size = new System.Drawing.Size(103, 26);
			this.DATUM.TabIndex = 4;
			this.DATUM.Text = "10.09.2009";
			this.DATUM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.DATUM.Value = new System.DateTime(2009, 9, 10, 0, 0, 0, 0);
			this.DATUM.Year = 2009;
			this.URBROJ.Location = new System.Drawing.Point(132, 73);
			this.URBROJ.Name = "URBROJ";
			this.URBROJ.Size = new System.Drawing.Size(189, 26);
			this.URBROJ.TabIndex = 2;
			this.URBROJ.Text = "textBox2";
			this.KLASA.Location = new System.Drawing.Point(168, 41);
			this.KLASA.Name = "KLASA";
			this.KLASA.Size = new System.Drawing.Size(152, 26);
			this.KLASA.TabIndex = 1;
			this.KLASA.Text = "textBox1";
			this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.Location = new System.Drawing.Point(66, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 23);
			this.label5.TabIndex = 0;
			this.label5.Text = "Opći podaci";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(56, 45);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(115, 19);
			this.label4.TabIndex = 5;
			this.label4.Text = "KLASA OPĆINA:";
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panel4.Controls.Add(this.brDok);
			this.panel4.Controls.Add(this.tDokument);
			this.panel4.Controls.Add(this.label10);
			this.panel4.Location = new System.Drawing.Point(0, 369);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(760, 41);
			this.panel4.TabIndex = 4;
			this.panel4.Text = "panel4";
			this.brDok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.brDok.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.brDok.Location = new System.Drawing.Point(656, 7);
			this.brDok.Name = "brDok";
			this.brDok.Size = new System.Drawing.Size(33, 27);
			this.brDok.TabIndex = 2;
			this.brDok.TabStop = false;
			this.brDok.Text = "...";
			this.brDok.UseVisualStyleBackColor = true;
			this.brDok.Click += new System.EventHandler(this.BrDokClick);
			this.tDokument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tDokument.Location = new System.Drawing.Point(179, 8);
			this.tDokument.Name = "tDokument";
			this.tDokument.Size = new System.Drawing.Size(469, 26);
			this.tDokument.TabIndex = 1;
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(57, 11);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(113, 19);
			this.label10.TabIndex = 0;
			this.label10.Text = "Dokument word";
			this.pbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pbPrint.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pbPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.pbPrint.Location = new System.Drawing.Point(160, 419);
			this.pbPrint.Mod = 1;
			this.pbPrint.Name = "pbPrint";
			this.pbPrint.PreviewText = "Pregled";
			this.pbPrint.PrintText = "Printaj dokument";
			this.pbPrint.Simplex = false;
			this.pbPrint.Size = new System.Drawing.Size(120, 30);
			this.pbPrint.TabIndex = 5;
			this.pbPrint.Text = "Pregled";
			this.pbPrint.Click += new System.EventHandler(this.UplatnicaDP);
			this.cbExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cbExit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cbExit.Location = new System.Drawing.Point(495, 419);
			this.cbExit.Name = "cbExit";
			this.cbExit.Size = new System.Drawing.Size(120, 30);
			this.cbExit.TabIndex = 6;
			this.cbExit.Text = "Izlaz";
			this.panel5.Controls.Add(this.BANKA);
			this.panel5.Controls.Add(this.label15);
			this.panel5.Controls.Add(this.IBAN);
			this.panel5.Controls.Add(this.label16);
			this.panel5.Controls.Add(this.AKTIVNOST);
			this.panel5.Controls.Add(this.label8);
			this.panel5.Controls.Add(this.ZASTUPNIK);
			this.panel5.Controls.Add(this.label12);
			this.panel5.Controls.Add(this.label11);
			this.panel5.Location = new System.Drawing.Point(0, 201);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(762, 168);
			this.panel5.TabIndex = 3;
			this.BANKA.BackColor = System.Drawing.SystemColors.HighlightText;
			this.BANKA.Location = new System.Drawing.Point(448, 126);
			this.BANKA.Name = "BANKA";
			this.BANKA.Size = new System.Drawing.Size(294, 26);
			this.BANKA.TabIndex = 9;
			this.BANKA.TabStop = false;
			this.BANKA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.label15.Location = new System.Drawing.Point(407, 128);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(37, 23);
			this.label15.TabIndex = 8;
			this.label15.Text = "Banka:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.IBAN.BackColor = System.Drawing.SystemColors.HighlightText;
			this.IBAN.Location = new System.Drawing.Point(144, 126);
			this.IBAN.Name = "IBAN";
			this.IBAN.Size = new System.Drawing.Size(254, 26);
			this.IBAN.TabIndex = 7;
			this.IBAN.TabStop = false;
			this.IBAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.label16.Location = new System.Drawing.Point(24, 128);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(114, 23);
			this.label16.TabIndex = 6;
			this.label16.Text = "IBAN korisnika:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AKTIVNOST.BackColor = System.Drawing.SystemColors.HighlightText;
			this.AKTIVNOST.Location = new System.Drawing.Point(191, 88);
			this.AKTIVNOST.Name = "AKTIVNOST";
			this.AKTIVNOST.Size = new System.Drawing.Size(551, 26);
			this.AKTIVNOST.TabIndex = 5;
			this.AKTIVNOST.TabStop = false;
			this.AKTIVNOST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.label8.Location = new System.Drawing.Point(20, 90);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(165, 23);
			this.label8.TabIndex = 4;
			this.label8.Text = "Naziv aktivnosti:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZASTUPNIK.BackColor = System.Drawing.SystemColors.HighlightText;
			this.ZASTUPNIK.Location = new System.Drawing.Point(286, 16);
			this.ZASTUPNIK.Name = "ZASTUPNIK";
			this.ZASTUPNIK.Size = new System.Drawing.Size(302, 26);
			this.ZASTUPNIK.TabIndex = 1;
			this.ZASTUPNIK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.label12.Location = new System.Drawing.Point(115, 18);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(165, 23);
			this.label12.TabIndex = 0;
			this.label12.Text = "Zastupnik:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.IZNOS.BackColor = System.Drawing.SystemColors.HighlightText;
			this.IZNOS.DisplayMask = "#.##0,00";
			this.IZNOS.ForeColor = System.Drawing.Color.Black;
			this.IZNOS.Location = new System.Drawing.Point(448, 50);
			this.IZNOS.MaxLength = 13;
			this.IZNOS.Name = "IZNOS";
			this.IZNOS.Size = new System.Drawing.Size(110, 26);
			this.IZNOS.TabIndex = 3;
			this.IZNOS.TabStop = false;
			this.IZNOS.Text = "0,0";
			this.IZNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.IZNOS.Value = ((double)(0));
			this.label11.Location = new System.Drawing.Point(149, 53);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(293, 19);
			this.label11.TabIndex = 2;
			this.label11.Text = "IZNOS SREDSTAVA DODIJELJENIH UDRUZI U 2020.GODINI:";
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(762, 465);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.IZNOS);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pbPrint);
			this.Controls.Add(this.cbExit);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "UdrugaUgovor";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ugovor u udruzi";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the form modally. The exit button carries DialogResult.Cancel, so closing through
		/// it returns Cancel.
		/// </summary>
		[STAThread]
		public static DialogResult Run() {
			UdrugaUgovor dlg = new UdrugaUgovor();	
			return dlg.ShowDialog();
		}
		void OnEnter(object sender,EventArgs e) {
			// Restores the full filter and selects up to five characters, which matches the code
			// box's MaxLength.
			Korisnik.RowFilter = "VRDOK=0";
			txtDBCode.SelectionStart = 0;
			txtDBCode.SelectionLength = 5;
		}
		void OnKeyDown(object sender,KeyEventArgs e) {
			if(e.KeyCode==Keys.F2) {
				// Moving focus to KLASA fires OnLeave, which validates the code that the search
				// returned.
				txtDBCode.Text = KorTrazi.Run(K,8);
				KLASA.Focus();
			}
		}
		void OnLeave(object sender,EventArgs e) {
			// Skipping validation here lets the dialog close while the code box is empty or
			// invalid.
			if(cbExit.Focused)return;
			if(txtDBCode.Text == "") {
				Javi.Poruka("Upišite korisnika!");
				txtDBCode.Focus();
				return;
			}
			long mbKod;
			if(!long.TryParse(txtDBCode.Text.Trim(), out mbKod)) {
				Javi.Poruka("Ne postoji korisnik pod tom šifrom!");
				txtDBCode.Focus();
				return;
			}
			// Only the parsed number is put into the filter, so an input of " 42 " becomes
			// "VRDOK=0 AND MB=42".
			Korisnik.RowFilter = "VRDOK=0 AND MB=" + mbKod + "";
			if(Korisnik.Count == 0) {
				Javi.Poruka("Ne postoji korisnik pod tom šifrom!");
				txtDBCode.Focus();
				return;
			}
			else {
				row = Korisnik[0];
				// A TR value shorter than 11 characters leaves the bank name empty. The
				// seven characters from index 4 to 10 are the code passed to MBanka.GetNaziv.
				string tr = row["TR"].ToString();
				string smj1 = tr.Length >= 11 ? tr.Substring(4, 7) : "";
				BANKA.Text = smj1 != "" ? MBanka.GetNaziv(smj1) : "";
				// Remembers the representative as loaded, so UplatnicaDP can tell whether the user
				// edited it.
				upisiOk2 = ZASTUPNIK.Text;
			}
		}
		// Browse for Word document
		void BrDokClick(object sender,EventArgs e) {
			// The file dialog starts in the directory that holds the configuration file.
			string dir1 = Udf.DirFromPath(User.CfgFile);
			OpenFileDialog FileOpen = new OpenFileDialog {
				InitialDirectory = dir1
			};
			FileOpen.Filter = "Word doc (*.docx)|*.docx";
			if(FileOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK && FileOpen.FileName.Length > 0) {
				tDokument.Text = FileOpen.FileName;
			}
			else tDokument.Focus();
		}
		void UplatnicaDP(object sender,EventArgs e) {
			cbExit.Focus();
			// The representative is written back only when it was edited. Quotes are doubled for
			// the SQL literal, so O'Neil becomes O''Neil.
			if(ZASTUPNIK.Text != upisiOk2) {
				long mb;
				if(long.TryParse(txtDBCode.Text.Trim(), out mb)) {
					Data.ExecuteCommand("UPDATE KORISNIK SET ZASTUPNIK='" + ZASTUPNIK.Text.Replace("'", "''") + "' WHERE MB=" + mb + "");
				}
			}
			PrintWord();
			// d2 is null after a failed PrintWord, so only a saved file is opened.
			if(d2 != null) Process.Start(d2);
		}
		void PrintWord() {
			string brojevi = Udf.Slovima(IZNOS.Value);
			// The ZIROP and MJESTO texts are joined with a comma and two spaces, so "A" and "B"
			// give "A,  B".
			string adMjesto = txtZiro2.Text.Trim() + ",  " + txtMjesto.Text.Trim();
			var keys = new Dictionary<string, string> {
					{ "NAZIV",txtNazivKorisnika.Text.Trim()},	{ "ADRESA",txtAdresa.Text.Trim()},	{ "MJESTO",adMjesto},{ "OIB",OIB.Text},{ "DIONICZA",ZASTUPNIK.Text.Trim()},
					{ "DATUM",DATUM.Value.ToString("dd.MM.yyyy") },	{ "IZNOS",IZNOS.Text},	{ "IZNOSSLOVIMA",brojevi},	{ "AKTIVNOST",AKTIVNOST.Text.Trim()},	{ "IBAN",IBAN.Text.Trim()},
					{ "BANKA",BANKA.Text.Trim()},{ "KLASA",KLASA.Text.Trim()},{ "URBROJ",URBROJ.Text.Trim()}
			};
			int l1 = tDokument.Text.LastIndexOf("\\");
			string ss1 = tDokument.Text.Substring(l1).Replace(".docx",txtNazivKorisnika.Text.Trim() + ".docx");
			string dir1 = Udf.GetArhivaDir("DOPISI",DateTime.Now.Year.ToString());
			d2 = dir1 + @"\" + ss1;
			try {
				wApp = null;
				wDoc = null;
				// Any failure to create or drive the COM object ends up in the catch below.
				Type wordType = Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046"));
				wApp = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(wordType);
				wDoc = wApp.Documents.Open(tDokument.Text);
				foreach(var de in keys) {
					UpisiZaUzorak(de.Key,de.Value);
				}
				// The archive folder must exist before SaveAs2 writes into it.
				if(!Directory.Exists(dir1)) {
					Directory.CreateDirectory(dir1);
				}
				wDoc.SaveAs2(d2, WdSaveFormat.wdFormatDocumentDefault);
				wDoc.Close();
				wApp.Quit();
			}
			catch(Exception ex) {
				// Closes whatever was opened and clears d2, so the caller does not try to open a
				// file that was not saved.
				if(wDoc != null) wDoc.Close();
				if(wApp != null) wApp.Quit();
				d2 = null;
				Javi.Poruka(ex.Message);
			}
		}
		/// <summary>
		/// Wrap 1 and replace 2 are wdFindContinue and wdReplaceAll. Each placeholder is replaced
		/// everywhere it occurs, matched case-sensitively as a whole word with no wildcards.
		/// </summary>
		void UpisiZaUzorak(string word_translate,string replace_what) {
			string what = word_translate;
			string with = replace_what;
			bool matchCase = true;
			bool matchWholeWord = true;
			bool matchWildcards = false;
			bool matchSoundsLike = false;
			bool matchAllWordFroms = false;
			bool format = false;
			int wrap = 1;
			bool forward = true;
			int replace1 = 2;
			wApp.Selection.Find.Execute(what,matchCase,matchWholeWord,matchWildcards,matchSoundsLike,matchAllWordFroms,
				forward,wrap,format,with,replace1,Type.Missing,Type.Missing,Type.Missing,Type.Missing);
		}
    }
}
