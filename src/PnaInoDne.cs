/*
 * Shows a modal dialog that builds a two-row ledger entry for one worker picked from a filtered
 * worker list. The constructor loads the workers and prepares an empty ledger table. Leaving each
 * input group then fills in the next values: the header panel copies the document date into the
 * period, the period panel derives the day counts, the rate field computes the first amount, and
 * the base panel computes the second amount and rebuilds both rows. Print renders those rows under
 * a header block. Save writes the table through its adapter and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Altetro
{
	public class PnaInoDne: Form
	{
		private System.ComponentModel.Container components = null;
		private Label label2;
		private TextBox tbMB;
		private TextBox tbPreziIme;
		private TextBox tbAdresa;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label8;
		private PrintBtn printBtn;
		private SaveBtn saveBtn;
		private ExitBtn exitBtn;
		private Panel panel11;
		private Label CenterlabelNamjena;
		protected ComboBox cbRadnik;
		private NumEdit tbSati;
		private BrojEdit txtBroj;
		private DateEdit txtDat;
		private NumEdit tbUMj;
		private NumEdit tbUpIzCj;
		private Panel peRazdoblje;
		private Label label9;
		private Label label11;
		private DateTimeEdit tbDatOd;
		private DateTimeEdit tbDatPrije;
		private ComboBox cbOO;
		private NumEdit tbOsnova;
		private NumEdit tbRad;
		private Panel peOsnovica;
		private Label label18;
		private Label label20;
		private Label label10;
		private Label Label7;
		private NumEdit tbIndex;
		private IntEdit tbOO;
		private NumEdit tbUkoe;
		private TextBox tbDok;
		private HelpProvider helpProvider;
		private TRadnik trad;
		protected DataView Radnik;
		protected DataRowView rowR;
		private TGk tgk;
		private DataView dvgk;

		public PnaInoDne()
		{
			trad = new TRadnik();
			// The worker table is filled before the view wraps it, so the combo box and the
			// bindings see rows from the start.
			trad.Da.Fill( trad.Table );
			Radnik = new DataView( trad.Table );
			Radnik.RowFilter = Query.IznosGarOb0;
			tgk = new TGk( );
			// The row indexes 1 to 10 used in peOsnovica_Leave depend on the column order that
			// this call adds.
			Data.AddTableColumns( tgk.Table, Query.gkPnDekl );
			dvgk = new DataView( tgk.Table );

			InitializeComponent();

			Text = Query.MaskaNaslov + User.Naziv + Query.NaslovKraj;
			saveBtn.Enabled = User.Valid;
			helpProvider.HelpNamespace = User.WebHelp + Query.GetRadnici;
			cbRadnik.DataSource = Radnik;
			cbRadnik.DisplayMember = Query.Sifra;
			Data.Bind( ref tbMB, Radnik, Query.MbZaPu );
			Data.Bind( ref tbPreziIme, Radnik, Query.PreziImeZaPu );
			Data.Bind( ref tbAdresa, Radnik, Query.AdresaMj );
			// The starting document number comes from Data.Rb, using the document code and the
			// second column name of gkPnDekl.
			txtBroj.Value = Data.Rb( Query.gkPnIz, Query.gkPnDekl[1] );
			txtDat.Value = DateTime.Now;
			// This selection raises cbColOO_SelectedIndexChanged, which sets tbOsnova to 46.48.
			cbOO.SelectedIndex = 0;
			tbIndex.Value = 1951.25;
			tbUkoe.Value = 20;
			tbUpIzCj.Value = 7.35;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			label2 = new System.Windows.Forms.Label();
			tbMB = new System.Windows.Forms.TextBox();
			tbPreziIme = new System.Windows.Forms.TextBox();
			tbAdresa = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			printBtn = new PrintBtn();
			saveBtn = new SaveBtn();
			exitBtn = new ExitBtn();
			panel11 = new System.Windows.Forms.Panel();
			txtBroj = new BrojEdit();
			txtDat = new DateEdit();
			label20 = new System.Windows.Forms.Label();
			CenterlabelNamjena = new System.Windows.Forms.Label();
			cbRadnik = new System.Windows.Forms.ComboBox();
			tbSati = new NumEdit();
			tbUMj = new NumEdit();
			tbUpIzCj = new NumEdit();
			peRazdoblje = new System.Windows.Forms.Panel();
			tbDatOd = new DateTimeEdit();
			tbDatPrije = new DateTimeEdit();
			label11 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			cbOO = new System.Windows.Forms.ComboBox();
			tbOsnova = new NumEdit();
			tbRad = new NumEdit();
			peOsnovica = new System.Windows.Forms.Panel();
			tbOO = new IntEdit();
			label10 = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			Label7 = new System.Windows.Forms.Label();
			tbIndex = new NumEdit();
			tbUkoe = new NumEdit();
			tbDok = new System.Windows.Forms.TextBox();
			helpProvider = new System.Windows.Forms.HelpProvider();
			panel11.SuspendLayout();
			peRazdoblje.SuspendLayout();
			peOsnovica.SuspendLayout();
			SuspendLayout();
			// 
			// label2
			// 
			label2.Location = new System.Drawing.Point(57, 181);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(151, 19);
			label2.TabIndex = 0;
			label2.Text = "OIB:";
			// 
			// tbMB
			// 
			tbMB.Location = new System.Drawing.Point(329, 103);
			tbMB.Name = "tbMB";
			tbMB.ReadOnly = true;
			tbMB.Size = new System.Drawing.Size(181, 26);
			tbMB.TabIndex = 1;
			tbMB.TabStop = false;
			tbMB.Text = "";
			// 
			// tbPreziIme
			// 
			tbPreziIme.Location = new System.Drawing.Point(329, 123);
			tbPreziIme.Name = "tbPreziIme";
			tbPreziIme.ReadOnly = true;
			tbPreziIme.Size = new System.Drawing.Size(145, 26);
			tbPreziIme.TabIndex = 2;
			tbPreziIme.TabStop = false;
			tbPreziIme.Text = "";
			// 
			// tbAdresa
			// 
			tbAdresa.Location = new System.Drawing.Point(329, 143);
			tbAdresa.Name = "tbAdresa";
			tbAdresa.ReadOnly = true;
			tbAdresa.Size = new System.Drawing.Size(145, 26);
			tbAdresa.TabIndex = 3;
			tbAdresa.TabStop = false;
			tbAdresa.Text = "";
			// 
			// label3
			// 
			label3.Location = new System.Drawing.Point(57, 368);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(183, 19);
			label3.TabIndex = 4;
			label3.Text = "7. Neto plaća:";
			// 
			// label4
			// 
			label4.Location = new System.Drawing.Point(57, 492);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(111, 19);
			label4.TabIndex = 5;
			label4.Text = "12. Naknada:";
			// 
			// label5
			// 
			label5.Location = new System.Drawing.Point(57, 274);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(103, 25);
			label5.TabIndex = 6;
			label5.Text = "5. Radni sati:";
			// 
			// label6
			// 
			label6.Location = new System.Drawing.Point(57, 337);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(368, 25);
			label6.TabIndex = 7;
			label6.Text = "6. Ukupna neto plaća:";
			// 
			// label8
			// 
			label8.Location = new System.Drawing.Point(56, 304);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(480, 19);
			label8.TabIndex = 8;
			label8.Text = "4. Uplate iz ostalih country-ja:";
			// 
			// printBtn
			// 
			printBtn.BackColor = System.Drawing.SystemColors.Control;
			printBtn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			printBtn.Location = new System.Drawing.Point(56, 536);
			printBtn.Mod = 0;
			printBtn.Name = "printBtn";
			printBtn.PreviewText = "Pregled   ";
			printBtn.PrintText = "Ispis    ";
			printBtn.Simplex = false;
			printBtn.Size = new System.Drawing.Size(120, 30);
			printBtn.TabIndex = 11;
			printBtn.Text = "Ispis    ";
			printBtn.Click += new System.EventHandler(printBtn_Click);
			// 
			// saveBtn
			// 
			saveBtn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			saveBtn.Location = new System.Drawing.Point(223, 535);
			saveBtn.Name = "saveBtn";
			saveBtn.Size = new System.Drawing.Size(120, 30);
			saveBtn.TabIndex = 12;
			saveBtn.Text = "     Unos";
			saveBtn.Click += new System.EventHandler(saveBtn_Click);
			// 
			// exitBtn
			// 
			exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			exitBtn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			exitBtn.Location = new System.Drawing.Point(387, 535);
			exitBtn.Name = "exitBtn";
			exitBtn.Size = new System.Drawing.Size(120, 30);
			exitBtn.TabIndex = 13;
			exitBtn.Text = "    Povratak";
			// 
			// panel11
			// 
			panel11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			panel11.Controls.Add(txtBroj);
			panel11.Controls.Add(txtDat);
			panel11.Controls.Add(label20);
			panel11.Controls.Add(CenterlabelNamjena);
			panel11.Location = new System.Drawing.Point(0, 0);
			panel11.Name = "panel11";
			panel11.Size = new System.Drawing.Size(563, 88);
			panel11.TabIndex = 0;
			panel11.Text = "";
			panel11.Leave += new System.EventHandler(panel11_Leave);
			// 
			// txtBroj
			// 
			txtBroj.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			txtBroj.ForeColor = System.Drawing.Color.Blue;
			txtBroj.Location = new System.Drawing.Point(249, 48);
			txtBroj.MaxLength = 5;
			txtBroj.Name = "txtBroj";
			txtBroj.Size = new System.Drawing.Size(60, 29);
			txtBroj.TabIndex = 0;
			txtBroj.TabStop = false;
			txtBroj.Text = "0";
			txtBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDat
			// 
			txtDat.Flags = 0;
			txtDat.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			txtDat.ForeColor = System.Drawing.Color.Blue;
			txtDat.Location = new System.Drawing.Point(400, 48);
			txtDat.Name = "txtDat";
			txtDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			txtDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			txtDat.Size = new System.Drawing.Size(97, 29);
			txtDat.TabIndex = 1;
			txtDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label20
			// 
			label20.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			label20.ForeColor = System.Drawing.Color.Blue;
			label20.Location = new System.Drawing.Point(0, 45);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(561, 35);
			label20.TabIndex = 3;
			label20.Text = "3. Iznos na ime radnika (format 1001 ili 2001)";
			label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CenterlabelNamjena
			// 
			CenterlabelNamjena.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			CenterlabelNamjena.ForeColor = System.Drawing.Color.Blue;
			CenterlabelNamjena.Location = new System.Drawing.Point(0, 4);
			CenterlabelNamjena.Name = "CenterlabelNamjena";
			CenterlabelNamjena.Size = new System.Drawing.Size(561, 40);
			CenterlabelNamjena.TabIndex = 0;
			CenterlabelNamjena.Text = "2. Datum dokumenta";
			CenterlabelNamjena.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbRadnik
			// 
			cbRadnik.Location = new System.Drawing.Point(42, 106);
			cbRadnik.Name = "cbRadnik";
			cbRadnik.Size = new System.Drawing.Size(272, 27);
			cbRadnik.TabIndex = 1;
			// 
			// tbSati
			// 
			tbSati.DisplayMask = "-###,###,###,##0.00";
			tbSati.Location = new System.Drawing.Point(358, 366);
			tbSati.MaxLength = 13;
			tbSati.Name = "tbSati";
			tbSati.Size = new System.Drawing.Size(120, 26);
			tbSati.TabIndex = 8;
			tbSati.TabStop = false;
			tbSati.Text = "0.00";
			tbSati.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbSati.Value = 0;
			// 
			// tbUMj
			// 
			tbUMj.DisplayMask = "-###,###,###,##0.00";
			tbUMj.Location = new System.Drawing.Point(350, 271);
			tbUMj.MaxLength = 13;
			tbUMj.Name = "tbUMj";
			tbUMj.Size = new System.Drawing.Size(57, 26);
			tbUMj.TabIndex = 4;
			tbUMj.Text = "0.00";
			tbUMj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbUMj.Value = 0;
			// 
			// tbUpIzCj
			// 
			tbUpIzCj.DisplayMask = "-###,###,###,##0.00";
			tbUpIzCj.Location = new System.Drawing.Point(283, 334);
			tbUpIzCj.MaxLength = 13;
			tbUpIzCj.Name = "tbUpIzCj";
			tbUpIzCj.Size = new System.Drawing.Size(71, 26);
			tbUpIzCj.TabIndex = 7;
			tbUpIzCj.Text = "0.00";
			tbUpIzCj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbUpIzCj.Value = 0;
			tbUpIzCj.Leave += new System.EventHandler(tbUpIzCj_Leave);
			// 
			// peRazdoblje
			// 
			peRazdoblje.Controls.Add(tbDatOd);
			peRazdoblje.Controls.Add(tbDatPrije);
			peRazdoblje.Controls.Add(label11);
			peRazdoblje.Controls.Add(label9);
			peRazdoblje.Location = new System.Drawing.Point(57, 208);
			peRazdoblje.Name = "peRazdoblje";
			peRazdoblje.Size = new System.Drawing.Size(446, 59);
			peRazdoblje.TabIndex = 3;
			peRazdoblje.Text = "";
			peRazdoblje.Leave += new System.EventHandler(peRazdoblje_Leave);
			// 
			// tbDatOd
			// 
			tbDatOd.Location = new System.Drawing.Point(218, 2);
			tbDatOd.MaxLength = 16;
			tbDatOd.Name = "tbDatOd";
			tbDatOd.Size = new System.Drawing.Size(136, 26);
			tbDatOd.TabIndex = 0;
			tbDatOd.Text = "";
			tbDatOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			tbDatOd.Value = new System.DateTime(((long)(0)));
			// 
			// tbDatPrije
			// 
			tbDatPrije.Location = new System.Drawing.Point(217, 32);
			tbDatPrije.MaxLength = 16;
			tbDatPrije.Name = "tbDatPrije";
			tbDatPrije.Size = new System.Drawing.Size(135, 26);
			tbDatPrije.TabIndex = 1;
			tbDatPrije.Text = "";
			tbDatPrije.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			tbDatPrije.Value = new System.DateTime(((long)(0)));
			// 
			// label11
			// 
			label11.Location = new System.Drawing.Point(0, 36);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(449, 25);
			label11.TabIndex = 1;
			label11.Text = "2. Datum završetka rada:";
			// 
			// label9
			// 
			label9.Location = new System.Drawing.Point(0, 5);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(437, 19);
			label9.TabIndex = 0;
			label9.Text = "1. Datum početka rada:";
			// 
			// cbOO
			// 
			cbOO.Items.AddRange(new object[] {
                                                 "46,48",
                                                 "51,13"});
			cbOO.Location = new System.Drawing.Point(181, 301);
			cbOO.Name = "cbOO";
			cbOO.Size = new System.Drawing.Size(158, 27);
			cbOO.TabIndex = 5;
			cbOO.SelectedIndexChanged += new System.EventHandler(cbColOO_SelectedIndexChanged);
			// 
			// tbOsnova
			// 
			tbOsnova.DisplayMask = "-###,###,###,##0.00";
			tbOsnova.Location = new System.Drawing.Point(403, 301);
			tbOsnova.MaxLength = 13;
			tbOsnova.Name = "tbOsnova";
			tbOsnova.Size = new System.Drawing.Size(63, 26);
			tbOsnova.TabIndex = 6;
			tbOsnova.Text = "0.00";
			tbOsnova.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbOsnova.Value = 0;
			// 
			// tbRad
			// 
			tbRad.DisplayMask = "-###,###,###,##0.00";
			tbRad.Location = new System.Drawing.Point(356, 489);
			tbRad.MaxLength = 13;
			tbRad.Name = "tbRad";
			tbRad.Size = new System.Drawing.Size(120, 26);
			tbRad.TabIndex = 10;
			tbRad.Text = "0.00";
			tbRad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbRad.Value = 0;
			// 
			// peOsnovica
			// 
			peOsnovica.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			peOsnovica.Controls.Add(tbOO);
			peOsnovica.Controls.Add(label10);
			peOsnovica.Controls.Add(label18);
			peOsnovica.Controls.Add(Label7);
			peOsnovica.Controls.Add(tbIndex);
			peOsnovica.Controls.Add(tbUkoe);
			peOsnovica.Location = new System.Drawing.Point(57, 396);
			peOsnovica.Name = "peOsnovica";
			peOsnovica.Size = new System.Drawing.Size(440, 85);
			peOsnovica.TabIndex = 9;
			peOsnovica.Text = "";
			peOsnovica.Leave += new System.EventHandler(peOsnovica_Leave);
			// 
			// tbOO
			// 
			tbOO.Location = new System.Drawing.Point(328, 56);
			tbOO.MaxLength = 2;
			tbOO.Name = "tbOO";
			tbOO.Size = new System.Drawing.Size(57, 26);
			tbOO.TabIndex = 5;
			tbOO.Text = "20";
			tbOO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			label10.Location = new System.Drawing.Point(0, 2);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(192, 19);
			label10.TabIndex = 0;
			label10.Text = "Osnovica za doprinose:";
			// 
			// label18
			// 
			label18.Location = new System.Drawing.Point(0, 33);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(160, 19);
			label18.TabIndex = 1;
			label18.Text = "Koeficijent za OO:";
			// 
			// Label7
			// 
			Label7.Location = new System.Drawing.Point(0, 64);
			Label7.Name = "Label7";
			Label7.Size = new System.Drawing.Size(128, 19);
			Label7.TabIndex = 2;
			Label7.Text = "Broj radnih dana:";
			// 
			// tbIndex
			// 
			tbIndex.DisplayMask = "-###,###,###,##0.00";
			tbIndex.Location = new System.Drawing.Point(299, -1);
			tbIndex.MaxLength = 13;
			tbIndex.Name = "tbIndex";
			tbIndex.Size = new System.Drawing.Size(120, 26);
			tbIndex.TabIndex = 0;
			tbIndex.Text = "0.00";
			tbIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbIndex.Value = 0;
			// 
			// tbUkoe
			// 
			tbUkoe.DisplayMask = "-###,###,###,##0.00";
			tbUkoe.Location = new System.Drawing.Point(299, 30);
			tbUkoe.MaxLength = 13;
			tbUkoe.Name = "tbUkoe";
			tbUkoe.Size = new System.Drawing.Size(120, 26);
			tbUkoe.TabIndex = 1;
			tbUkoe.Text = "0.00";
			tbUkoe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbUkoe.Value = 0;
			// 
			// tbDok
			// 
			tbDok.Location = new System.Drawing.Point(256, 176);
			tbDok.MaxLength = 8;
			tbDok.Name = "tbDok";
			tbDok.Size = new System.Drawing.Size(80, 26);
			tbDok.TabIndex = 2;
			tbDok.Text = "0";
			tbDok.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PnaInoDne
			// 
			AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			ClientSize = new System.Drawing.Size(563, 586);
			Controls.Add(tbDok);
			Controls.Add(tbMB);
			Controls.Add(tbPreziIme);
			Controls.Add(tbAdresa);
			Controls.Add(tbSati);
			Controls.Add(tbUMj);
			Controls.Add(tbUpIzCj);
			Controls.Add(tbOsnova);
			Controls.Add(tbRad);
			Controls.Add(label2);
			Controls.Add(label3);
			Controls.Add(label4);
			Controls.Add(label5);
			Controls.Add(printBtn);
			Controls.Add(saveBtn);
			Controls.Add(exitBtn);
			Controls.Add(panel11);
			Controls.Add(cbRadnik);
			Controls.Add(peRazdoblje);
			Controls.Add(cbOO);
			Controls.Add(peOsnovica);
			Controls.Add(label8);
			Controls.Add(label6);
			Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			Name = "PnaInoDne";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "--> innero dne/dnw/dnn";
			helpProvider.SetShowHelp(this, true);
			panel11.ResumeLayout(false);
			peRazdoblje.ResumeLayout(false);
			peOsnovica.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

		[STAThread]
		public static DialogResult Run()
		{
			PnaInoDne obrazac = new PnaInoDne();
			return obrazac.ShowDialog();
		}

		private void cbColOO_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any other index, such as -1 when nothing is selected, leaves tbOsnova unchanged.
			switch(cbOO.SelectedIndex)
			{
				case 0:
					tbOsnova.Value = 46.48;
					break;
				case 1:
					tbOsnova.Value = 51.13;
					break;
			}
		}

		private void panel11_Leave(object sender, EventArgs e)
		{
			// The copy is skipped while the exit button has focus, so leaving to close does not
			// overwrite the period dates.
			if(exitBtn.Focused) return;
			tbDatOd.Value = txtDat.Value;
			tbDatPrije.Value = txtDat.Value;
		}

		private void peRazdoblje_Leave(object sender, EventArgs e)
		{
			int broj = 0;
			// The count returned through broj is not used; only the return value fills tbUMj.
			tbUMj.Value = Pnalog.ObracunDana( tbDatOd.Value, tbDatPrije.Value, out broj );
			// The value is rounded up to a whole number, so 12.5 becomes 13.
			tbOO.Value = (int)Math.Ceiling( tbUMj.Value );
		}

		private void tbUpIzCj_Leave(object sender, EventArgs e)
		{
			// For example, 10 × 46.48 × 7.35 gives 3416.28.
			tbSati.Value = Math.Round( tbUMj.Value * tbOsnova.Value * tbUpIzCj.Value, 2 );
		}

		private void peOsnovica_Leave(object sender, EventArgs e)
		{
			// The day count becomes a fraction of a 30-day month.
			double sati = tbOO.Value / 30.00;
			// With the defaults and 30 days, 1951.25 × 20 × 1 / 100 gives 390.25.
			tbRad.Value = Math.Round( tbIndex.Value * tbUkoe.Value * sati / 100, 2 );

			// The table is cleared first, so leaving the panel again replaces both rows instead of
			// appending duplicates.
			if( dvgk.Count > 0 )
				tgk.Table.Clear();
			
			DataRowView Row = dvgk.AddNew();
			
			Row.BeginEdit();
			Row[1] = 1;                            //[RedniBroj]
			Row[2] = Query.gkPnIz;                 //[Dokument]
			Row[3] = txtBroj.Text;                 //[Broj]
			Row[4] = txtDat.Value;                 //[Datum]
			string opis = tbDok.Text.Trim() + " za " + cbRadnik.Text.ToString() + " Isplata prijenosa fin. gdje se traži oslobodjenje doprinosa";
			// The description is cut to 30 characters, so the end of the text may be lost.
			Row[5] = Udf.MaxLength( opis, 30 );       //[Opis]
			Row[6] = Query.dgUpl;                       //[Vrsta]
			Row[7] = tbSati.Value;                 //[Iznos]
			Row[8] = Query.dgUpLb;                  //[StrPla]
			Row[9] = Query.Nista;                  //[Radnalog]
			Row[10] = User.Op;                     //[Operater]
			Row.EndEdit();
			
			DataRowView Row2 = dvgk.AddNew();

			Row2.BeginEdit();
			Row2[1] = 2;                            //[RedniBroj]
			Row2[2] = Query.gkPnIz;                //[Dokument]
			Row2[3] = txtBroj.Text;                //[Broj]
			Row2[4] = txtDat.Value;                //[Datum]
			Row2[5] = Query.PrijeniosObracuna + txtDat.Text;             //[Opis]
			Row2[6] = Query.dgUhOo;                     //[Vrsta]
			Row2[7] = tbRad.Value;                 //[Iznos]
			Row2[8] = Query.dgUhOoLbr;                   //[StrPla]
			Row2[9] = Query.Nista;                 //[Radnalog]
			Row2[10] = User.Op;                    //[Operater]
			Row2.EndEdit();
		}

		private void printBtn_Click(object sender, EventArgs e)
		{
   			// The report reads dvgk, so it has no rows until the base panel has been left once.
   			GkTemRep rep = new GkTemRep( dvgk );
   			Zaglavlje2( rep );
			
			if(printBtn.Mod == 1)
				rep.Preview();
			else
				rep.Print();
            // The PDF file is created after both preview and print.
            rep.CreatePdfFile();
        }

		private void Zaglavlje2(GkTemRep rep)
		{
			int[]    colB2 = {  60, 150, 450, 30, 0, -90, 160 };                        
			string[] colB1 = 
					    {  "Redni",          Query.Nista,  "Opis stavke",      cbRadnik.Text + Query.cR,
						   "7. Neto plaća:",   tbDok.Text + Query.cR,     "8. Naknada:",   tbUMj.Text + Query.cR,
						   "9. Osnovica za doprinose (min RV):", tbOsnova.Text + Query.cR, "10. Radnih sati:", tbUpIzCj.Text + Query.cR, 
						   "11. Odbitak svog iznosa poreznog dugovanja za uplatu doprinosa:", tbSati.Text + Query.cKn, 
						   Query.Nista, Query.Nista,
   						   "Vrijednost 1,0 jedinice",  Query.Nista,  "Broj 1", tbIndex.Text + Query.cR, "Suma",
   						   tbUkoe.Text + Query.cR, "Jedinica", tbOO.Text + Query.cR, "Porezna Uprava", tbRad.Text + Query.cKn};
			// The header height is 30 plus the height that LabelsBlok returns for the laid-out
			// block.
			rep.PageHeader.Height = 30 + rep.PageHeader.LabelsBlok( colB1, colB2, null, rep.font12b );
		}

		void saveBtn_Click(object sender, EventArgs e)
		{
			// Close without a DialogResult makes ShowDialog return Cancel here too, the same as
			// the exit button.
			tgk.Da.Update( tgk.Table );             // unos stavaka
			Close();
		}

   }
}
