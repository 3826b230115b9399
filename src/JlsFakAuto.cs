/*
 * Issues a batch of invoices from one dialog. The user picks an invoice type and a billing period,
 * and the customer list is queried for that pair. Rows are then marked in the grid, and the print
 * button builds, prints and, when Mod is 0, posts one JlsFak per marked row. The marks live in the
 * Zabiljezi column of the table behind dvKf. The view's filter is cleared on each reload and
 * narrowed to marked rows before printing.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

namespace Altetro
{
	public class JlsFakAuto : Form
	{
		private System.ComponentModel.IContainer components=null;
		private Label label1;
		private PrintBtn cmdOK;
		private ExitBtn cmdCancel;
		private Panel panel1;
		private Label label2;
		private TextBox tb1;
		public ComboBox Vrsta;
		public ComboBox Period;
		private Panel panel2;
		private Label label6;
		private Label label4;
		private Label label5;
		private ProgressBar tbKursor;
		private DateEdit Datum;
		private DateEdit RokPlac;
		private BrojEdit BrF;
		private myGridView grid;
		private HelpProvider ff;
		private CheckBox kvacica;
        private Label label15;
        private ComboBox Printer;
		private MyToolTip Savjet;

		TKupci tku;
		DataView dvKf;
		JlsFak fak;
        public double Tecaj;
        int DanDoDosp= Convert.ToInt16(MGlobal.GetValue(Tcp.Vr0rn, Tcp.RnPla));
		int VrstaFakture;

		public JlsFakAuto()
		{
			tku= new TKupci();
            // The query in FakAutoFaktura_Load returns Za_dobiti alongside the customer columns,
            // so the table gets that column before the grid is bound to it.
            string[] columns= { Rm.Za_dobiti };
			Data.AddTableColumns(tku.Table, columns);
			dvKf= new DataView(tku.Table);

			InitializeComponent();
			Text= "Automatsko vođenje fakture  " + User.Naziv;
			ff.HelpNamespace = User.WebHelp + "#auto";

            #region Inicijalizacija
            //Tipovi fakture
            String[] vrsta = (String[])(new TKfa()).Table.Columns[Rm.VrstaFakture].ExtendedProperties[Rm.Uvjet];
            Vrsta.Items.AddRange(vrsta);
			Vrsta.SelectedIndex= 0;
			Period.SelectedIndex= 0;
			grid.ReadOnly = true;
			grid.DataSource= dvKf;
			grid.ColArray= new string[]{ Rm.Sifra,Rm.KpNaziv,Rm.Za_dobiti };
			grid.ExitTo= cmdOK;
            InitPrinters();
            kvacica.Checked=false;
            #endregion
        }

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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.tb1 = new System.Windows.Forms.TextBox();
			this.Vrsta = new System.Windows.Forms.ComboBox();
			this.Period = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.kvacica = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tbKursor = new System.Windows.Forms.ProgressBar();
			this.ff = new System.Windows.Forms.HelpProvider();
			this.label15 = new System.Windows.Forms.Label();
			this.Printer = new System.Windows.Forms.ComboBox();
			this.cmdOK = new PrintBtn();
			this.grid = new myGridView();
			this.Datum = new DateEdit();
			this.RokPlac = new DateEdit();
			this.BrF = new BrojEdit();
			this.cmdCancel = new ExitBtn();
			this.Savjet = new MyToolTip(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(56, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(4, 19);
			this.label1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.tb1);
			this.panel1.Controls.Add(this.Vrsta);
			this.panel1.Controls.Add(this.Period);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(575, 85);
			this.panel1.TabIndex = 0;
			this.panel1.Leave += new System.EventHandler(this.FakAutoFaktura_Load);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(234, 32);
			this.label2.TabIndex = 0;
			this.label2.Text = "Tip, Mjesec,Dan dospijeća :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tb1
			// 
			this.tb1.Location = new System.Drawing.Point(333, 51);
			this.tb1.Name = "tb1";
			this.tb1.Size = new System.Drawing.Size(100, 26);
			this.tb1.TabIndex = 1;
			// 
			// Vrsta
			// 
			this.Vrsta.Location = new System.Drawing.Point(250, 11);
			this.Vrsta.Name = "Vrsta";
			this.Vrsta.Size = new System.Drawing.Size(246, 27);
			this.Vrsta.TabIndex = 0;
			this.Vrsta.SelectedIndexChanged += new System.EventHandler(this.Vrsta_SelectedIndexChanged);
			// 
			// Period
			// 
			this.Period.Items.AddRange(new object[] {
            "Mjesec",
            "Kvartal",
            "Godišnji"});
			this.Period.Location = new System.Drawing.Point(210, 51);
			this.Period.Name = "Period";
			this.Period.Size = new System.Drawing.Size(120, 27);
			this.Period.TabIndex = 0;
			this.Period.SelectedIndexChanged += new System.EventHandler(this.Period_SelectedIndexChanged);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.kvacica);
			this.panel2.Controls.Add(this.Datum);
			this.panel2.Controls.Add(this.RokPlac);
			this.panel2.Controls.Add(this.BrF);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Location = new System.Drawing.Point(0, 85);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(575, 136);
			this.panel2.TabIndex = 1;
			this.panel2.Text = " ";
			// 
			// kvacica
			// 
			this.kvacica.AutoSize = true;
			this.kvacica.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.kvacica.Location = new System.Drawing.Point(419, 107);
			this.kvacica.Name = "kvacica";
			this.kvacica.Size = new System.Drawing.Size(136, 23);
			this.kvacica.TabIndex = 7;
			this.kvacica.Text = "Nova faktura/klik";
			this.kvacica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.kvacica.UseVisualStyleBackColor = true;
			this.kvacica.CheckedChanged += new System.EventHandler(this.kvacica_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(97, 85);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(208, 19);
			this.label5.TabIndex = 2;
			this.label5.Text = "Rok plaćanja";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(97, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(199, 19);
			this.label4.TabIndex = 0;
			this.label4.Text = "Datum fakture";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(97, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(142, 19);
			this.label6.TabIndex = 1;
			this.label6.Text = "Početni broj  faktura";
			// 
			// tbKursor
			// 
			this.tbKursor.Location = new System.Drawing.Point(2, 497);
			this.tbKursor.Name = "tbKursor";
			this.tbKursor.Size = new System.Drawing.Size(572, 8);
			this.tbKursor.TabIndex = 5;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label15.Location = new System.Drawing.Point(5, 510);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(77, 17);
			this.label15.TabIndex = 7;
			this.label15.Text = "Printer :";
			// 
			// Printer
			// 
			this.Printer.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Printer.FormattingEnabled = true;
			this.Printer.Location = new System.Drawing.Point(86, 506);
			this.Printer.Name = "Printer";
			this.Printer.Size = new System.Drawing.Size(231, 25);
			this.Printer.TabIndex = 8;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cmdOK.Location = new System.Drawing.Point(92, 548);
			this.cmdOK.Mod = 0;
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.PreviewText = "Priprema fakture";
			this.cmdOK.PrintText = "Ispis fakture";
			this.cmdOK.Simplex = false;
			this.cmdOK.Size = new System.Drawing.Size(120, 30);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "Ispis fakture";
			this.Savjet.SetToolTip(this.cmdOK, "Ispis fakture");
			this.cmdOK.Click += new System.EventHandler(this.AccounBtn_Click);
			this.cmdOK.Enter += new System.EventHandler(this.cmdOK_Enter);
			// 
			// grid
			// 
			this.grid.AdjustWidth = 0;
			this.grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.grid.ColArray = null;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.grid.ColumnHeadersHeight = 24;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle6;
			this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.grid.EnableHeadersVisualStyles = false;
			this.grid.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.grid.Location = new System.Drawing.Point(0, 221);
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowHeadersVisible = false;
			this.grid.RowHeadersWidth = 25;
			this.grid.Size = new System.Drawing.Size(575, 277);
			this.grid.TabIndex = 2;
			this.grid.TabStop = false;
			this.grid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEnter);
			// 
			// Datum
			// 
			this.Datum.Day = 1;
			this.Datum.Flags = 0;
			this.Datum.Location = new System.Drawing.Point(323, 12);
			this.Datum.Month = 1;
			this.Datum.Name = "Datum";
			this.Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.Datum.Size = new System.Drawing.Size(120, 26);
			this.Datum.TabIndex = 3;
			this.Datum.Text = "  .  .";
			this.Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Datum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.Datum.Year = 2000;
			this.Datum.Validating += new System.ComponentModel.CancelEventHandler(this.Datum_Validating);
			// 
			// RokPlac
			// 
			this.RokPlac.Day = 1;
			this.RokPlac.Flags = 0;
			this.RokPlac.Location = new System.Drawing.Point(323, 47);
			this.RokPlac.Month = 1;
			this.RokPlac.Name = "RokPlac";
			this.RokPlac.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.RokPlac.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.RokPlac.Size = new System.Drawing.Size(120, 26);
			this.RokPlac.TabIndex = 4;
			this.RokPlac.Text = "  .  .";
			this.RokPlac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Savjet.SetToolTip(this.RokPlac, "nula je danas");
			this.RokPlac.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.RokPlac.Year = 2000;
			// 
			// BrF
			// 
			this.BrF.Location = new System.Drawing.Point(324, 81);
			this.BrF.MaxLength = 5;
			this.BrF.Name = "BrF";
			this.BrF.Size = new System.Drawing.Size(68, 26);
			this.BrF.TabIndex = 5;
			this.BrF.Text = "123";
			this.BrF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cmdCancel.Location = new System.Drawing.Point(357, 548);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(120, 30);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Odustani";
			// 
			// Savjet
			// 
			this.Savjet.AutomaticDelay = 6000;
			this.Savjet.AutoPopDelay = 60000;
			this.Savjet.InitialDelay = 10;
			this.Savjet.IsBalloon = true;
			this.Savjet.ReshowDelay = 10;
			// 
			// JlsFakAuto
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(576, 598);
			this.Controls.Add(this.Printer);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.tbKursor);
			this.Controls.Add(this.cmdCancel);
			this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ff.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "JlsFakAuto";
			this.ff.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JlsFakAuto";
			this.Load += new System.EventHandler(this.JlsFakAuto_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		[STAThread]
		static public DialogResult Run()
		{
            JlsFakAuto frm = new JlsFakAuto();
			return frm.ShowDialog();
		}
		
		private void InitPrinters()
		{
			foreach (string printerName in PrinterSettings.InstalledPrinters )
			{
				Printer.Items.Add(printerName);
			}
			if (User.Oib == "00000000000")
			{
				Printer.SelectedIndex= 2;
				return;
			}
			PrintDocument p= new PrintDocument();
			string q= p.PrinterSettings.PrinterName;
			Printer.SelectedIndex= Printer.Items.IndexOf( q );
		}

		private void JlsFakAuto_Load(object sender, EventArgs e)
		{
            //postavi Datum, dan dospijeća i broj fakture
            Datum.Value = DateTime.Now.AddDays(1-DateTime.Now.Day);
            RokPlac.Value= Datum.Value.AddDays(DanDoDosp);
            BrF.Value= Data.Rb(Rm.Broj, new TKfa().Table);
		    Vrsta.Focus();
		}

		private void Datum_Validating(Object sender, CancelEventArgs e)
		{
			if (Period.SelectedIndex == 0)
			    RokPlac.Value = Datum.Value.AddDays(DanDoDosp);
		}

		public void Vrsta_SelectedIndexChanged(Object sender, EventArgs e)
		{
			VrstaFakture= Vrsta.SelectedIndex;
			DanDoDosp= Convert.ToInt16(MGlobal.GetValue(Tcp.Vr0rn, Tcp.RnPla));
			if (VrstaFakture==1)
				DanDoDosp= Convert.ToInt16(MGlobal.GetValue(Tcp.Roba0rn, Tcp.RnPla));
			if (VrstaFakture==5) {
				string valuta= MGlobal.GetValue("Valuta", "EUR");
				Javi.Poruka("Valuta za fakturiranje je "+valuta);
				// Type 5 takes the rate from the same setting a single invoice of this type uses
				// (JlsFak); the currency setting above is a code, not a number.
				Tecaj= Convert.ToDouble(MGlobal.GetValue("F_TEC", "8"));
			}
			// Clearing the all-rows box unmarks the list only if it was checked, since
			// CheckedChanged fires only on a change.
			kvacica.Checked=false;
		}

		public void Period_SelectedIndexChanged(Object sender, EventArgs e)
		{
			switch (Period.SelectedIndex)
			{
				case 0: 
					// With a one-character date separator, March 2024 formats as "03/2024" and
					// Substring(3) leaves "2024".
					tb1.Text= DateTime.Now.ToString("MM/yyyy").Substring(3);
					break;
				case 2:
					Datum.Value= DateTime.Now;
					tb1.Text= "1-3 "+User.Godina;
					RokPlac.Text= "1-3 "+User.Godina;
					// From July on, tb1 shows "4-6" and RokPlac shows "1-6" with the user's year;
					// before July both show "1-3". Index 1 matches no case and changes nothing.
					if (DateTime.Now.Month>6)
					{
						tb1.Text= "4-6 "+User.Godina;
					    RokPlac.Text= "1-6 "+User.Godina;
					}
					break;
			}
		}

		/// <summary>
		/// This is wired to panel1's Leave event, not to form load, so the customer list is
		/// reloaded for the current choice each time focus leaves the type and period controls.
		/// Only rows with no Secanje, a matching type, Za_dobiti above 900 and SmjerFakture equal
		/// to the period index are kept.
		/// </summary>
		private void FakAutoFaktura_Load(Object sender, EventArgs e)
		{
			StringBuilder sb= new StringBuilder("");
			sb.Append("SELECT Kupci.*, Prjkt.Za_dobiti  ");
			sb.Append("FROM Kupci INNER JOIN Prjkt ON Kupci.Sifra = Prjkt.Sifra ");
			sb.Append("WHERE ");
			sb.Append("Secanje is NULL and ");
			sb.Append("Prjkt.VrstaFakture="+VrstaFakture+" and ");
			sb.Append("Prjkt.Za_dobiti > 900.00 and ");
			// A space separates this condition from ORDER BY, so the period index does not run
			// into the keyword.
			sb.Append("Prjkt.SmjerFakture="+Period.SelectedIndex+" ");
			sb.Append("ORDER BY Prjkt.VrstaFakture, Prjkt.Mjesec, Kupci.Naziv");
			tku.Da.SelectCommand.CommandText= sb.ToString();
            // The filter set in cmdOK_Enter is dropped first so that Count and Clear see the whole
            // table; clearing keeps a reload from appending to the previous rows.
            dvKf.RowFilter= "";
            if (dvKf.Count>0) 
			    dvKf.Table.Clear();
			tku.Da.Fill(tku.Table);
			if (Period.SelectedIndex == 0)
			{
				Datum.Text = "0000."+tb1.Text;
				RokPlac.Value = Datum.Value.AddDays(DanDoDosp);
			}
		}

		private void kvacica_CheckedChanged(Object sender, EventArgs e)
		{
			foreach (DataRowView r in dvKf)
			{
				r[Rm.Zabiljezi]= kvacica.Checked;
				r.EndEdit();
			}
		}

		private void grid_CellEnter(Object sender, DataGridViewCellEventArgs e)
		{
			// Entering the third column toggles that row's mark and its selection, then sends Tab
			// to move off the cell so that the next entry toggles again. The row is looked up in
			// dvKf by the grid's current row index.
			if (e.ColumnIndex == 2)
			{
				if (dvKf.Count == 0)
					return;
				DataRowView r= dvKf[grid.CurrentRow.Index];
				r.BeginEdit();
                if (Convert.ToBoolean(r[Rm.Zabiljezi]))
				{
					grid.Rows[grid.CurrentRow.Index].Selected= false;
					r[Rm.Zabiljezi]=false;
				}
				else
				{
					grid.Rows[grid.CurrentRow.Index].Selected= true;
					r[Rm.Zabiljezi]=true;
				}
			    r.EndEdit();
				SendKeys.Send("{TAB}");
			}
		}

		private void cmdOK_Enter(Object sender, EventArgs e)
		{
            //Odbaci sve fakture koje nisu automatske - nemaju kvačicu
            dvKf.RowFilter= Rm.Zabiljezi + "=True";
		}
		
		void AccounBtn_Click(Object sender, EventArgs e)
		{
            tbKursor.Maximum= dvKf.Count;
			tbKursor.Value= 0;
            dvKf.RowFilter= Rm.Zabiljezi + "=True";
			foreach (DataRowView r in dvKf)
			{
                // Each marked row gets a fresh JlsFak in auto mode with the chosen type, the month
                // text from tb1 and, for type 5, the rate read in Vrsta_SelectedIndexChanged.
                fak= new JlsFak();
				fak.AutoFak= true;
				fak.Vr= VrstaFakture;
				if (VrstaFakture==5)
					fak.Tecaj= Tecaj;
				fak.Mjesec= tb1.Text;
				Novafak(r);
                fak.VrstaFakture(VrstaFakture);
                if (fak.IzradaFakture())
				{
					// When Mod is 0 the invoice is also posted. BrF moves on only after a success,
					// so a rejected invoice does not use up a number.
					fak.StampatiRacun(cmdOK.Mod,Printer.Text);
					if (cmdOK.Mod == 0)
					   fak.KnjizitiRacun();
					BrF.Value++;
					tbKursor.Value++;
				}
			}
			Close();
		}
		void Novafak(DataRowView r)
		{
			string sif= r["Sifra"].ToString();
			// The number is set before KfaInit and the header row fields after it; the customer's
			// address, tax number and delivery details are copied from the list row into xRac.
			fak.Broj.Value= BrF.Value;
			fak.KfaInit();

            fak.drv.BeginEdit();
            fak.drv[Rm.Sifra] = sif;
            fak.drv[Rm.DatumIzdavanja] = Datum.Value;
            fak.drv[Rm.RokPlacanja] = RokPlac.Value;
            fak.drv.EndEdit();
			//Nova fakture upis vrijednosti iz sifarnika KUpci
            fak.xRac.Naziv = r[Rm.KpNaziv].ToString().Trim(); 
            fak.xRac.Ulica = r[Rm.KpUlica].ToString().Trim();
            fak.xRac.Posta= r[Rm.KpPosta].ToString();
            fak.xRac.Grad= r["Grad"].ToString();
			fak.xRac.Oib= r["Oib"].ToString().Trim();
			fak.xRac.TipDostave=  Convert.ToInt16(r["T_Dostave"]);
			fak.xRac.AdresaDostave = r["Adresa_Dostave"].ToString().Trim();

			fak.KUP.Text= sif;
		}
	}
}
