/*
 * Builds a dialog that prints a numbered grant order for a municipality, and a report class that
 * lays out that order. The constructor loads the TKorisnik table into a DataView, filters it by
 * kind (tipind) and excludes rows with TIPSIF 1. It binds the recipient boxes and the municipality
 * combo to the view's current row. Picking a kind in TIPIND refilters the view and copies the
 * amount and description from the latest row. Leaving ZIRO finds or creates the row for the typed
 * number and keeps it in dr. Ispis stamps that row with a serial, saves it and passes the form to
 * DotBonovaRep, which reads the form's public fields.
 */
#pragma warning disable
using System;
using System.Data;
using System.Media;
using System.Data.Sql;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace Altetro
{
	//===========================================================================
	public class DotBonova : Form
	{
		//---------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		private PrintBtn printBtn;
		private ExitBtn cancelBtn;
		private Panel panel1;
		private Label lab2;
		private Panel panel2;
		private Label label2;
		private HelpProvider Hlp;
		public NumEdit IZNOS;
		private Label label1;
		private TextBox ZIRO;
		private Label label6;
		public ComboBox OPCINA;
		private Label label10;
		private Label label11;
		private Label label13;
		private Label Vrsind;
		public TextBox NAZIV;
		public TextBox ADRESA;
		public TextBox OIB;
		private Label label12;
		private ComboBox TIPIND;
		private TextBox POZIV;
		public TextBox Opis;
		private MyToolTip Tip;
		private TextBox openTel;
		//--------------------------------------------------------------
		private TKorisnik kor;
		private DataView dv;
		private DataRowView dr;
		private int redniBroj;
		private int tipind = 2;
		//===============================================================
		public DotBonova()
		{
			kor = new TKorisnik();
			dv = new DataView(kor.Table);
			// The view is created before Fill, so it picks up the rows as the adapter adds them.
			kor.Da.Fill(kor.Table);
			dv.Sort     = KOR.DATUM;
			// With tipind 2 this yields SIFVRS=2 AND TIPSIF<>1. Every handler below rebuilds this
			// same expression after narrowing or re-sorting the view.
			dv.RowFilter = KOR.SIFVRS + "=" + tipind + " AND " + KOR.TIPSIF + "<>1";
			InitializeComponent();
			Text        = this.Text + User.Naziv;
			Hlp.HelpNamespace = User.WebHelp + "korisnik.html";
			IZNOS.Value = 100;
			// popuni combo
			string[] s = (string[])dv.Table.Columns[KOR.SIFVRS].ExtendedProperties[KOR.VALUES];
			TIPIND.Items.AddRange(s);
			// The handler is already wired by InitializeComponent, so this raises
			// SelectedIndexChanged and IndSifraTip runs before OPCINA gets its source and
			// bindings.
			TIPIND.SelectedIndex = 2;
			OPCINA.DataSource = MOpcina.Instance.Dv;
			OPCINA.ValueMember = KOR.KORSIF;
			OPCINA.DisplayMember = KOR.NAZIV;
			//
			Data.Bind(ref NAZIV, dv, KOR.NAZIV);
			Data.Bind(ref ADRESA, dv, KOR.ADRESA);
			Data.Bind(ref POZIV, dv, KOR.POZIV);
			Data.Bind(ref openTel, dv, KOR.TEL);
			Data.Bind(ref OIB, dv, S.OIB);
			// Choosing a municipality writes its KORSIF value into the current row of dv.
			OPCINA.DataBindings.Add(new Binding(KProp.SelectedValue, dv, KOR.KORSIF));
		}
		//===============================================================
		public int RedniBroj
		 { get {return redniBroj;} set {redniBroj=value;} }
		//===============================================================
		protected override void Dispose( bool disposing )
		{
			if( disposing ) { if( components != null ) components.Dispose(); }
			base.Dispose( disposing );
		}
		#region InitializeComponent
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.Opis = new System.Windows.Forms.TextBox();
			this.TIPIND = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.IZNOS = new Altetro.NumEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.lab2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.openTel = new System.Windows.Forms.TextBox();
			this.POZIV = new System.Windows.Forms.TextBox();
			this.OPCINA = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.Vrsind = new System.Windows.Forms.Label();
			this.NAZIV = new System.Windows.Forms.TextBox();
			this.ADRESA = new System.Windows.Forms.TextBox();
			this.OIB = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.ZIRO = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.Hlp = new System.Windows.Forms.HelpProvider();
			this.printBtn = new Altetro.PrintBtn();
			this.cancelBtn = new Altetro.ExitBtn();
			this.Tip = new MyToolTip(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.Opis);
			this.panel1.Controls.Add(this.TIPIND);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.IZNOS);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.lab2);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(472, 108);
			this.panel1.TabIndex = 0;
			// 
			// Opis
			// 
			this.Opis.Location = new System.Drawing.Point(84, 74);
			this.Opis.MaxLength = 50;
			this.Opis.Name = "Opis";
			this.Opis.Size = new System.Drawing.Size(341, 26);
			this.Opis.TabIndex = 5;
			this.Opis.Text = "";
			this.Opis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// TIPIND
			// 
			this.TIPIND.Font = new System.Drawing.Font("Arial", (float)14.25, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TIPIND.ForeColor = System.Drawing.Color.Blue;
			this.TIPIND.Location = new System.Drawing.Point(293, 7);
			this.TIPIND.Name = "TIPIND";
			this.TIPIND.Size = new System.Drawing.Size(110, 30);
			this.TIPIND.TabIndex = 1;
			this.TIPIND.SelectedIndexChanged += new System.EventHandler(this.IndSifraTip);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(40, 79);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 19);
			this.label2.TabIndex = 4;
			this.label2.Text = "Opis:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// IZNOS
			// 
			this.IZNOS.DisplayMask = "f2";
			this.IZNOS.Location = new System.Drawing.Point(236, 41);
			this.IZNOS.MaxLength = 13;
			this.IZNOS.Name = "IZNOS";
			this.IZNOS.Size = new System.Drawing.Size(56, 26);
			this.IZNOS.TabIndex = 3;
			this.IZNOS.Text = "";
			this.IZNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.IZNOS.Value = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(2, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(469, 19);
			this.label1.TabIndex = 2;
			this.label1.Text = "Iznos isplatnice";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab2
			// 
			this.lab2.Font = new System.Drawing.Font("Arial", (float)14.25, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lab2.ForeColor = System.Drawing.Color.Blue;
			this.lab2.Location = new System.Drawing.Point(1, 6);
			this.lab2.Name = "lab2";
			this.lab2.Size = new System.Drawing.Size(470, 32);
			this.lab2.TabIndex = 0;
			this.lab2.Text = "DOTACIJA OPĆINI";
			this.lab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.openTel);
			this.panel2.Controls.Add(this.POZIV);
			this.panel2.Controls.Add(this.OPCINA);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.label13);
			this.panel2.Controls.Add(this.Vrsind);
			this.panel2.Controls.Add(this.NAZIV);
			this.panel2.Controls.Add(this.ADRESA);
			this.panel2.Controls.Add(this.OIB);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.ZIRO);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Location = new System.Drawing.Point(0, 109);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(472, 239);
			this.panel2.TabIndex = 1;
			this.panel2.Text = " ";
			// 
			// openTel
			// 
			this.openTel.Location = new System.Drawing.Point(232, 125);
			this.openTel.Name = "openTel";
			this.openTel.Size = new System.Drawing.Size(163, 26);
			this.openTel.TabIndex = 8;
			// 
			// POZIV
			// 
			this.POZIV.Location = new System.Drawing.Point(156, 125);
			this.POZIV.Name = "POZIV";
			this.POZIV.Size = new System.Drawing.Size(69, 26);
			this.POZIV.TabIndex = 7;
			this.POZIV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// OPCINA
			// 
			this.OPCINA.Location = new System.Drawing.Point(226, 195);
			this.OPCINA.Name = "OPCINA";
			this.OPCINA.Size = new System.Drawing.Size(170, 27);
			this.OPCINA.TabIndex = 12;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(70, 198);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(145, 19);
			this.label10.TabIndex = 11;
			this.label10.Text = "Opčina isplate:";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(70, 58);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(74, 19);
			this.label11.TabIndex = 2;
			this.label11.Text = "Naziv:";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(70, 93);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(80, 19);
			this.label13.TabIndex = 4;
			this.label13.Text = "Adresa:";
			// 
			// Vrsind
			// 
			this.Vrsind.Location = new System.Drawing.Point(70, 163);
			this.Vrsind.Name = "Vrsind";
			this.Vrsind.Size = new System.Drawing.Size(125, 19);
			this.Vrsind.TabIndex = 9;
			this.Vrsind.Text = "OIB:";
			// 
			// NAZIV
			// 
			this.NAZIV.Location = new System.Drawing.Point(156, 55);
			this.NAZIV.Name = "NAZIV";
			this.NAZIV.Size = new System.Drawing.Size(240, 26);
			this.NAZIV.TabIndex = 3;
			// 
			// ADRESA
			// 
			this.ADRESA.Location = new System.Drawing.Point(156, 90);
			this.ADRESA.Name = "ADRESA";
			this.ADRESA.Size = new System.Drawing.Size(240, 26);
			this.ADRESA.TabIndex = 5;
			// 
			// OIB
			// 
			this.OIB.Location = new System.Drawing.Point(205, 160);
			this.OIB.MaxLength = 11;
			this.OIB.Name = "OIB";
			this.OIB.Size = new System.Drawing.Size(168, 26);
			this.OIB.TabIndex = 10;
			this.OIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.OIB.Validating += new System.ComponentModel.CancelEventHandler(this.ValidirajOib);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(70, 128);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(94, 19);
			this.label12.TabIndex = 6;
			this.label12.Text = "Izvršni telefon:";
			// 
			// ZIRO
			// 
			this.ZIRO.Location = new System.Drawing.Point(235, 16);
			this.ZIRO.MaxLength = 3;
			this.ZIRO.Name = "ZIRO";
			this.ZIRO.Size = new System.Drawing.Size(70, 26);
			this.ZIRO.TabIndex = 1;
			this.ZIRO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ZIRO.Enter += new System.EventHandler(this.DefBrojVrijednost);
			this.ZIRO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZiroKeyDown);
			this.ZIRO.Leave += new System.EventHandler(this.ZiroLeave);
			this.ZIRO.Validating += new System.ComponentModel.CancelEventHandler(this.ValidirajOtvRac);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(129, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 19);
			this.label6.TabIndex = 0;
			this.label6.Text = "Redni broj:";
			// 
			// printBtn
			// 
			this.printBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.printBtn.BackColor = System.Drawing.SystemColors.Control;
			this.printBtn.ButtonColor = 0;
			this.printBtn.ButtonSize = 0;
			this.printBtn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.printBtn.Font = new System.Drawing.Font("Arial", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.printBtn.ForeColor = System.Drawing.Color.Black;
			this.printBtn.Location = new System.Drawing.Point(60, 364);
			this.printBtn.Mod = 0;
			this.printBtn.Name = "printBtn";
			this.printBtn.PreviewText = "Pregled otvorenog računa";
			this.printBtn.PrintText = "Ispis otvorenog računa";
			this.printBtn.Simplex = false;
			this.printBtn.Size = new System.Drawing.Size(120, 30);
			this.printBtn.TabIndex = 2;
			this.printBtn.Text = "F9-Ispis";
			this.printBtn.Click += new System.EventHandler(this.Ispis);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
			this.cancelBtn.ButtonColor = 0;
			this.cancelBtn.ButtonSize = 0;
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Font = new System.Drawing.Font("Arial", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cancelBtn.ForeColor = System.Drawing.Color.Black;
			this.cancelBtn.Location = new System.Drawing.Point(289, 364);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(120, 30);
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "F6-Povratak";
			// 
			// Tip
			// 
			this.Tip.AutomaticDelay = 6000;
			this.Tip.AutoPopDelay = 60000;
			this.Tip.InitialDelay = 10;
			this.Tip.IsBalloon = true;
			this.Tip.ReshowDelay = 10;
			// 
			// OtvRac
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(472, 413);
			this.Controls.Add(this.printBtn);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Arial", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Hlp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "OtvRac";
			this.Hlp.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dotacija ";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		//==============================================================
		[STAThread]
		public static DialogResult Run()
		{
			DotBonova frm = new DotBonova();
			// The result is Cancel when cancelBtn closes the form, because that button's
			// DialogResult is Cancel.
			return  frm.ShowDialog();
		}
		//===============================================================
		void IndSifraTip(object sender, EventArgs e)
		{
			// Only indices 2 and 3 are accepted. Any other choice is set back to 2, which raises
			// the event again; that second run passes this check.
			if ( TIPIND.SelectedIndex < 2 || TIPIND.SelectedIndex > 3 )
				TIPIND.SelectedIndex = 2;
			// The combo index is used directly as the SIFVRS value in the filter.
			tipind = TIPIND.SelectedIndex;
			dv.Sort      = KOR.DATUM;
			dv.RowFilter = KOR.SIFVRS +"="+tipind+" AND " + KOR.TIPSIF + "<>1";
			if ( dv.Count > 0 )
			{
				// dv is sorted by DATUM ascending, so the last row is the latest entry.
				DataRowView r = dv[dv.Count - 1];
				IZNOS.Value = Convert.ToDouble(r[S.IZNOS]);
				Opis.Text   = r["OPIS"].ToString();
				SpremiOd(Convert.ToDateTime(r[KOR.DATUM]));
			}
			// Re-sorted by ZIRO, so the dv[0] read in DefBrojVrijednost is the first number in
			// that order.
			dv.Sort = KOR.ZIRO;
			dv.RowFilter = KOR.SIFVRS + "=" + tipind+ " AND " + KOR.TIPSIF + "<>1";
		}
		//===============================================================
		void SpremiOd(DateTime dat)
		{
			// The method returns with no change when Nivo is above 0 or the latest date is within
			// 30 days. For example, with Nivo 0 and a latest date 45 days back, the question is
			// asked.
			if ( User.Nivo > 0 || dat > DateTime.Now.AddDays(-30) )
				return;
			if ( Javi.Pitaj("Stariji katalog korisnika od " + dat.ToString("dd.MM.yyyy") + " ces izgubiti! \n\n Zelite li nastaviti brisanje!?") == DialogResult.No  )
				return;
			foreach ( DataRowView r in dv )
			{
				r.BeginEdit();
				r[KOR.TIP] = 0;
				r.EndEdit();
			}
			kor.Da.Update(kor.Table);
		}
		//===============================================================
		void DefBrojVrijednost(object sender, EventArgs e)
		{
			// This reads dv[0] only when the view has at least one row.
			if ( dv.Count > 0 )
				ZIRO.Text   = dv[0][KOR.ZIRO].ToString();
			// Selecting three characters matches the MaxLength of 3, so typing replaces the
			// suggested number.
			ZIRO.SelectionStart = 0;
			ZIRO.SelectionLength = 3;
			// Restores the kind-only filter after ZiroLeave has narrowed the view to one number.
			dv.RowFilter = KOR.SIFVRS +"="+tipind+ " AND " + KOR.TIPSIF + "<>1";
		}
		//===============================================================
		void ValidirajOtvRac(object sender, CancelEventArgs e)
		{
			// The check is skipped while the cancel button has focus, so the dialog can close with
			// ZIRO empty.
			if ( cancelBtn.Focused )
				return;
			if (ZIRO.Text == "")
			{
				Javi.Poruka ( 2, "Broj ne može biti 0!\n\n Unesite novi broj!");
				e.Cancel = true;
			}
		}
		//===============================================================
		void ZiroKeyDown(object sender, KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.F2 )
			{
				// F2 searches the same view for the current kind. The TAB that follows moves focus
				// on, so the Leave handler runs for the number that was chosen.
				ZIRO.Text = KorTrazi.Run ( dv, tipind);
				SendKeys.Send("{TAB}");
			}
		}
		//===============================================================
		void ZiroLeave(object sender, System.EventArgs e)
		{
			if ( cancelBtn.Focused )
				return;
			  // ZIRO.Text goes into the filter expression as it is, so only a numeric value is used.
			  long broj;
			  if ( !long.TryParse(ZIRO.Text, out broj) )
				  return;
			  // For example, "12" with tipind 2 gives ZIRO = 12 AND SIFVRS=2 AND TIPSIF<>1.
			  dv.RowFilter = KOR.ZIRO + " = " + ZIRO.Text + " AND "
				  + KOR.SIFVRS + "=" + tipind + " AND " + KOR.TIPSIF + "<>1";
			// When no row matches, AddNew adds a pending row, and it becomes dv[0].
			if ( dv.Count == 0 )
				dv.AddNew();
			dr = dv[0];
			dr.BeginEdit();
			if ( dr.IsNew )
			{
				dr[KOR.ZIRO]   = ZIRO.Text;
				dr[KOR.SIFVRS] = tipind;
				dr[KOR.KORSIF] = Constants.Cap;
			}
			else
			{
				// A TIP above 0 means a serial is already stored for this row. The name and date
				// are shown, focus goes back to ZIRO, and the method returns before EndEdit.
				if ( Convert.ToInt16(dr[KOR.TIP])>0 )
				{
					Javi.Poruka(dr[KOR.NAZIV].ToString().Trim()+ " s datumom " +
						Convert.ToDateTime( dr["DATUM"]).ToString("dd.MM.yyyy"));
					ZIRO.Focus();
					return;
				}
				printBtn.Focus();
			}
			dr.EndEdit();
		}
		//===============================================================
		void ValidirajOib(object sender, CancelEventArgs e)
		{
			// Focus stays in OIB whenever ValidOib returns true.
			e.Cancel = Udf.ValidOib((TextBox)sender);
		}
		//===============================================================
		void Ispis(object sender, EventArgs e)
		{
			string red = Data.ReadStringValue(Constants.DotBonovaPath);
			// The serial is the stored value plus one, so "41" gives 42. Convert.ToInt32 throws if
			// the stored text is not a number.
			RedniBroj = Convert.ToInt32(red) + 1;
			// dr is set only by ZiroLeave. Printing before leaving ZIRO would use a null row. With a
			// number already issued, nothing is printed.
			if ( dr[KOR.TIP] != DBNull.Value && Convert.ToInt32(dr[KOR.TIP]) > 0 )
			{
				ZIRO.Focus();
				return;
			}
			dr[S.IZNOS] = IZNOS.Value;
			dr[S.DATUM] = DateTime.Now;
			// Writing the serial into TIP is what makes a later leave of ZIRO for this number stop
			// at the message.
			dr[KOR.TIP] = RedniBroj;
			dr["OPIS"]  = Opis.Text;
			dr.EndEdit();
			kor.Da.Update(kor.Table);
			// The report reads RedniBroj and the form's fields in its constructor, so they must be
			// set before this line.
			DotBonovaRep r = new DotBonovaRep(this);
			// A Mod of 0 prints and any other value previews. In both cases a PDF file is written
			// afterwards.
			if ( printBtn.Mod == 0 )
				r.Print();
			else
				r.Preview();
			r.CreatePdfFile();
			dv.RowFilter = KOR.SIFVRS + "=" + tipind+" AND " + KOR.TIPSIF + "<>1";
			ZIRO.Focus();
		}
		//---------------------------------------------------------------
	}
	//===============================================================
	public class DotBonovaRep : BaseReport
	{
		//----------------------------------------------
		private DotBonova owner;
		//===========================================================
		public DotBonovaRep(DotBonova frm)
		{
			owner = frm;
			string datum = S.UPLATA + owner.RedniBroj.ToString();
			// The file name is S.UPLATA followed by the serial, placed in the archive folder for
			// S.DOTACIJE.
			PdfFilePath  = Udf.GetArhivaDir(S.DOTACIJE) + datum;
			//-------------------------------------------
			Header();
			// Footer copies header labels, so it must run after Header.
			Footer();
		}
		//===========================================================
		void Header()
		{
			PageHeader.Labels.Clear();
			int[] l = new int[] { 0, 0, bandW, 20 };
			string[] s = new string[]{
				User.Naziv, User.Ulica, User.Posta + " " + User.Grad,
				"OIB:" + User.Oib, "IBAN:" + User.Iban,"",User.Mjesto + " " + DateTime.Now.ToString("dd.MM.yyyy"),
				"", S.UPLATA + owner.RedniBroj.ToString() + "/" + DateTime.Now.Year.ToString(), "Iznos:" + owner.IZNOS.Text.Trim() + " kuna"
			};
			// LabelsBlok returns a vertical position, and the next block starts 25 below it.
			int x = PageHeader.LabelsBlok(s, l, font14b, null);
			//----------------------------------------
			l = new int[] { 0, x + 25, bandW, 40 };
			string d1 = owner.NAZIV.Text.Trim() + "  " + owner.ADRESA.Text.Trim()
				 + "    OIB:" + owner.OIB.Text.Trim();
			// Text is the display name of the chosen item.
			string d2 = owner.OPCINA.Text;
			s = new string[]{
							   "Uplatiti dotaciju za: "+owner.Opis.Text.Trim()+".",
							   d1 + " dostaviti uz račun u 2 primjerka.",
							   "Dotacija je namijenjena isključivo za plaćanje dijela temeljnice Općine "+d2+".",
							   "Potvrdu o provedenoj uplati dostaviti na broj faxa 01-234-5678 Općine "+d2+"."
						   };
			x = PageHeader.LabelsBlok(s, l, font10, font12b);
			PageHeader.PotpisLine("Nalogodavac", 400, x + 60, 250, 30, font10, true);
			PageHeader.AddBandwLabel("Za Općinu " + d2, x + 80, font10, 0);
			PageHeader.AddBandwLabel("Ravnatelj", x + 120, font10, 0);
			PageHeader.AddBandwLabel("Ravnatelj", x + 120, font10, 2);
			// The fixed height of 550 holds the signature lines placed at x + 60 to x + 120.
			PageHeader.Height = 550;
		}
		//===========================================================
		void Footer()
		{
			PageFooter.DrawTop = false;
			PageFooter.Labels.Clear();
			for (int i = 0; i < PageHeader.Labels.Count - 2; i++)
			{
				ReportLabel ds = PageHeader.Labels[i];
				PageFooter.Labels.Add(ds);
			}
			PageFooter.AddBandwLabel("Trgovačka KNJIGA SVEUKUPNOG POSLOVANJA", 0, font10, 2);
			PageFooter.AddBandwLabel("NOVAC KAO IMOVINA", 510, font10, 0);
		}
	}
	//-------------------------------------------
} //end of namespace Altetro.
