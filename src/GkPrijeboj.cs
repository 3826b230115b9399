/*
 * Builds a dialog that offsets open supplier and customer invoices against each other in one
 * ledger order. The constructor loads accounts, partners and the invoices with Saldo>0 into sorted
 * DataViews, and new rows in Komp get header values as the binding position moves. Entering the
 * Opis or Duguje cell of a row looks up the linked invoice in Ura (via RacunFVeza) or Kfa (via
 * RacunVeza) and fills the amount, description, accounts and invoice keys. Entering the save
 * button totals the rows and warns on an imbalance. Clicking it writes a numbered copy of the
 * rows, prints it, and then settles each linked invoice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Resources;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	public class GkPrijeboj : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Altetro.myGridView Grid;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label3;
		private Altetro.BrojEdit Tb_IdDok;
		private Altetro.DateEdit Tb_Datum;
		private Altetro.ExitBtn BtnExit;
		private Altetro.SaveBtn BtnSave;
		private Altetro.NumEdit Tb_Iznos;	
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label9;
		private Altetro.DateEdit Tb_DatDok;
		private Altetro.BrojEdit Tb_Rbr;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Tb_IdDob;
		private System.Windows.Forms.TextBox Tb_IdKup;
		private System.Windows.Forms.Label Lb_NazDob;
		private System.Windows.Forms.Label Lb_NazKup;
		private System.Windows.Forms.Label Lb_NazKon;
		private System.Windows.Forms.Label label13;

		/// <summary>
		/// tGk holds the rows being entered and Komp is the grid's view of them. Row is the current
		/// grid row, set by RedakChanged and written by the lookup methods.
		/// </summary>
		private TGk tGk;	
		protected System.Data.DataView Komp;
		System.Data.DataRowView Row;

		private TKonto tKonto;
		protected System.Data.DataView Konto;

		protected TUra tUra;
		protected System.Data.DataView Ura;

		private TDobav tDobav;
		private System.Data.DataView DobNaz;

		protected TKfa tKfa;
		protected System.Data.DataView Kfa;

		private TKupci tKupci;
		protected System.Data.DataView Kupci;

		/// <summary>
		/// Primici and Izdaci hold the current row's RacunVeza and RacunFVeza text, where "[NONE]"
		/// means no reference. sKonto carries the account that the lookups settle on.
		/// </summary>
		protected string Primici = "[NONE]";
		protected string Izdaci = "[NONE]";
		string sKonto = "[NONE]";
		string sOpis;

		BindingManagerBase bm;

		public GkPrijeboj()
		{			
			tGk = new TGk();
			Komp = new DataView( tGk.Table );
			string[] s = {"Opis","Konto","Duguje","Potrazuje","Nalog"};
			Data.AddTableColumns( tGk.Table,s );
			
			tKonto = new TKonto();
			tKonto.Da.Fill( tKonto.Table );
			Konto = new DataView( tKonto.Table );
			Konto.Sort = "Konto";

			tUra = new TUra();
			// The filter is appended before Fill, so only invoices with a positive Saldo are
			// loaded and can be picked or settled.
			tUra.Da.SelectCommand.CommandText += " Where Saldo>0";
			tUra.Da.Fill( tUra.Table );
			Ura = new DataView( tUra.Table );
			Ura.Sort = "IdDok";
						
			tDobav = new TDobav();
			tDobav.Da.Fill( tDobav.Table );
			DobNaz = new DataView( tDobav.Table );
			DobNaz.Sort = "Naziv";
					
			tKfa = new TKfa();
			tKfa.Da.SelectCommand.CommandText += " Where Saldo>0";
			tKfa.Da.Fill( tKfa.Table );
			Kfa = new DataView( tKfa.Table );
			Kfa.Sort = "IdDok";
			
			tKupci = new TKupci();
			tKupci.Da.Fill( tKupci.Table );
			Kupci = new DataView( tKupci.Table );
			Kupci.Sort = "Naziv";
			
			// The handler is attached before the grid exists. Once Grid.DataSource is set to Komp
			// below, the grid moves this same currency manager, and RedakChanged fires.
			bm = this.BindingContext[Komp];
			bm.PositionChanged  += new EventHandler( RedakChanged );
			
			InitializeComponent();
			this.Text = "Prijeboj računa  -  " + User.Naziv + "  -  unos";			
			BtnSave.Enabled = User.Valid;
			helpProvider1.HelpNamespace = User.WebHelp + "/racuni/interni/prijenos/unos_prijenosa.htm";
			// The posting date is limited to the range from User.PrviPrvi to User.KrajGodine and
			// starts at today.
			Tb_Datum.RangeMin = Convert.ToDateTime( User.PrviPrvi );
			Tb_Datum.RangeMax = Convert.ToDateTime( User.KrajGodine );
			Tb_Datum.Value = DateTime.Now;				
			Grid.DataSource = Komp;		
			Grid.AdjustWidth = 1;
			Grid.ColArray = new string[] {"Konto","Opis","Duguje","Potrazuje"};
			Grid.ReadOnly = false;
			Grid.ExitTo = BtnSave;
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
			this.panel2 = new System.Windows.Forms.Panel();
			this.Lb_NazKon = new System.Windows.Forms.Label();
			this.Tb_IdDob = new System.Windows.Forms.TextBox();
			this.Tb_IdKup = new System.Windows.Forms.TextBox();
			this.Lb_NazDob = new System.Windows.Forms.Label();
			this.Lb_NazKup = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Tb_IdDok = new Altetro.BrojEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.Tb_Datum = new Altetro.DateEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.Grid = new Altetro.myGridView();
			this.BtnExit = new Altetro.ExitBtn();
			this.BtnSave = new Altetro.SaveBtn();
			this.Tb_Rbr = new Altetro.BrojEdit();
			this.Tb_DatDok = new Altetro.DateEdit();
			this.Tb_Iznos = new Altetro.NumEdit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.Lb_NazKon);
			this.panel2.Controls.Add(this.Tb_IdDob);
			this.panel2.Controls.Add(this.Tb_IdKup);
			this.panel2.Controls.Add(this.Lb_NazDob);
			this.panel2.Controls.Add(this.Lb_NazKup);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.Tb_IdDok);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.Tb_Datum);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(709, 154);
			this.panel2.TabIndex = 0;
			this.panel2.Validated += new System.EventHandler(this.panel2_Validated);
			// 
			// Lb_NazKon
			// 
			this.Lb_NazKon.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.Lb_NazKon.Location = new System.Drawing.Point(31, 125);
			this.Lb_NazKon.Name = "label5";
			this.Lb_NazKon.Size = new System.Drawing.Size(607, 19);
			this.Lb_NazKon.TabIndex = 9;
			this.Lb_NazKon.Text = "F2 traži šifru odabrane evidencije";
			// 
			// Tb_IdDob
			// 
			this.Tb_IdDob.Location = new System.Drawing.Point(241, 62);
			this.Tb_IdDob.Name = "Tb_IdDob";
			this.Tb_IdDob.Size = new System.Drawing.Size(50, 26);
			this.Tb_IdDob.TabIndex = 3;
			this.Tb_IdDob.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Tb_IdDob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_IdDob_KeyDown);
			this.Tb_IdDob.Leave += new System.EventHandler(this.Tb_IdDob_Leave);
			// 
			// Tb_IdKup
			// 
			this.Tb_IdKup.Location = new System.Drawing.Point(241, 90);
			this.Tb_IdKup.Name = "Tb_IdKup";
			this.Tb_IdKup.Size = new System.Drawing.Size(50, 26);
			this.Tb_IdKup.TabIndex = 4;
			this.Tb_IdKup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Tb_IdKup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_IdDok_KeyDown);
			this.Tb_IdKup.Leave += new System.EventHandler(this.Tb_IdKup_Leave);
			// 
			// Lb_NazDob
			// 
			this.Lb_NazDob.AutoSize = true;
			this.Lb_NazDob.Location = new System.Drawing.Point(304, 65);
			this.Lb_NazDob.Name = "label1";
			this.Lb_NazDob.Size = new System.Drawing.Size(71, 19);
			this.Lb_NazDob.TabIndex = 8;
			this.Lb_NazDob.Text = "label16";
			this.Lb_NazDob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lb_NazKup
			// 
			this.Lb_NazKup.AutoSize = true;
			this.Lb_NazKup.Location = new System.Drawing.Point(304, 95);
			this.Lb_NazKup.Name = "label4";
			this.Lb_NazKup.Size = new System.Drawing.Size(50, 19);
			this.Lb_NazKup.TabIndex = 7;
			this.Lb_NazKup.Text = "label4";
			this.Lb_NazKup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(110, 65);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(128, 21);
			this.label6.TabIndex = 6;
			this.label6.Text = "Šifra dobav.";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(114, 92);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(124, 21);
			this.label2.TabIndex = 5;
			this.label2.Text = "Šifra kupca";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Tb_IdDok
			// 
			this.Tb_IdDok.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Tb_IdDok.Location = new System.Drawing.Point(556, 3);
			this.Tb_IdDok.MaxLength = 5;
			this.Tb_IdDok.Name = "Tb_IdDok";
			this.Tb_IdDok.Size = new System.Drawing.Size(53, 26);
			this.Tb_IdDok.TabIndex = 1;
			this.Tb_IdDok.Text = "0";
			this.Tb_IdDok.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new System.Drawing.Point(1, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(706, 30);
			this.label3.TabIndex = 4;
			this.label3.Text = "ULAZNI I IZLAZNI RAČUNI";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Tb_Datum
			// 
			this.Tb_Datum.Flags = 65536;
			this.Tb_Datum.Location = new System.Drawing.Point(370, 34);
			this.Tb_Datum.Name = "Tb_Datum";
			this.Tb_Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.Tb_Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.Tb_Datum.Size = new System.Drawing.Size(94, 26);
			this.Tb_Datum.TabIndex = 2;
			this.Tb_Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(173, 37);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(193, 21);
			this.label7.TabIndex = 1;
			this.label7.Text = "Datum otpremnice";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(414, 49);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(69, 21);
			this.label9.TabIndex = 1;
			this.label9.Text = "Datum dokumenta";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label10.Location = new System.Drawing.Point(-4, 11);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(790, 30);
			this.label10.TabIndex = 4;
			this.label10.Text = "P R I J E N O S N I A L O G";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(378, 493);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(160, 19);
			this.label13.TabIndex = 7;
			this.label13.Text = "F2 nastavak kursora";
			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.ColumnHeadersHeight = 26;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.Grid.ColArray = null;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EnableHeadersVisualStyles = false;
			this.Grid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Grid.Location = new System.Drawing.Point(0, 153);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowHeadersWidth = 25;
			this.Grid.RowTemplate.Height = 24;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid.Size = new System.Drawing.Size(707, 334);
			this.Grid.TabIndex = 1;
			this.Grid.ColKeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
			this.Grid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellEnter);
			// 
			// BtnExit
			// 
			this.BtnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnExit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtnExit.Location = new System.Drawing.Point(458, 529);
			this.BtnExit.Name = "BtnExit";
			this.BtnExit.Size = new System.Drawing.Size(120, 30);
			this.BtnExit.TabIndex = 3;
			this.BtnExit.Text = "Odustani";
			// 
			// BtnSave
			// 
			this.BtnSave.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtnSave.Location = new System.Drawing.Point(130, 529);
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new System.Drawing.Size(120, 30);
			this.BtnSave.TabIndex = 2;
			this.BtnSave.Text = "Snimi nalog";
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnSave.Enter += new System.EventHandler(this.BtnSave_Enter);
			// 
			// Tb_Rbr
			// 
			this.Tb_Rbr.Location = new System.Drawing.Point(270, 46);
			this.Tb_Rbr.MaxLength = 5;
			this.Tb_Rbr.Name = "Tb_Rbr";
			this.Tb_Rbr.Size = new System.Drawing.Size(53, 26);
			this.Tb_Rbr.TabIndex = 1;
			this.Tb_Rbr.Text = "0";
			this.Tb_Rbr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Tb_DatDok
			// 
			this.Tb_DatDok.Flags = 65536;
			this.Tb_DatDok.Location = new System.Drawing.Point(487, 46);
			this.Tb_DatDok.Name = "Tb_DatDok";
			this.Tb_DatDok.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.Tb_DatDok.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.Tb_DatDok.Size = new System.Drawing.Size(94, 26);
			this.Tb_DatDok.TabIndex = 2;
			this.Tb_DatDok.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Tb_Iznos
			// 
			this.Tb_Iznos.DisplayMask = "f2";
			this.Tb_Iznos.Location = new System.Drawing.Point(541, 489);
			this.Tb_Iznos.MaxLength = 13;
			this.Tb_Iznos.Name = "Tb_Iznos";
			this.Tb_Iznos.Size = new System.Drawing.Size(140, 26);
			this.Tb_Iznos.TabIndex = 6;
			this.Tb_Iznos.TabStop = false;
			this.Tb_Iznos.Text = "0";
			this.Tb_Iznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Tb_Iznos.Value = 0;
			// 
			// GkPrijeboj
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(706, 573);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.BtnExit);
			this.Controls.Add(this.BtnSave);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.Tb_Rbr);
			this.Controls.Add(this.Tb_DatDok);
			this.Controls.Add(this.Tb_Iznos);
			this.Controls.Add(this.label9);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "GkPrijeboj";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Računi  -  unos";
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		[STAThread]
		public static DialogResult Run( )
		{
			GkPrijeboj c = new GkPrijeboj( );
			return c.ShowDialog();
		}

		/// <summary>
		/// Runs when focus leaves the header panel, but not when it leaves for the exit button. It
		/// resets the total and rebuilds the description prefix from Tb_IdDok. It also drops any
		/// entered rows so they do not carry over to new header values.
		/// </summary>
		private void panel2_Validated(object sender, System.EventArgs e)
		{	
			if ( BtnExit.Focused )
				return;			
			Tb_Iznos.Value = 0;
			sOpis = "Uplata / Isplata po računima iz primarke uz - " + Tb_IdDok.TrimText + " - od ";
			if ( Komp.Count > 0 )
			{
				tGk.Table.Clear();
			}
		}//panel2_Validated
		
		/// <summary>
		/// Attached to Tb_IdKup's KeyDown. F2 opens the customer search over Kupci and puts the
		/// returned value in the field.
		/// </summary>
		private void Tb_IdDok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == System.Windows.Forms.Keys.F2 )
				Tb_IdKup.Text = KupTrazi.Run( Kupci );
		}
		
		private void Tb_IdDob_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == System.Windows.Forms.Keys.F2 )
				Tb_IdDob.Text = DobTrazi.Run( DobNaz );
		}

		private void Tb_IdDob_Leave(object sender, System.EventArgs e)
		{
			// DobNaz is sorted by Naziv, so Find matches the typed text against that column. On no
			// match the label keeps its previous text.
			int j = DobNaz.Find( Tb_IdDob.Text );
			if (j > -1)
				Lb_NazDob.Text = DobNaz[j]["Naziv"].ToString();				
		}

		private void Tb_IdKup_Leave(object sender, System.EventArgs e)
		{
			// Kupci is sorted by Naziv, so the typed text is matched against that column, the same
			// way as for suppliers.
			int k = Kupci.Find( Tb_IdKup.Text );
			if (k > -1)
				Lb_NazKup.Text = Kupci[k]["Naziv"].ToString();		
		}
		
		private void RedakChanged( object sender, EventArgs e )
		{		
			// Position is -1 when the view has no current row.
			if ( bm.Position < 0 )
				return;
			Row = (System.Data.DataRowView) Komp[bm.Position];
			// Only a freshly added row is stamped. Existing rows keep the header values they got
			// when they were created.
			if ( Row.IsNew ) 
			{
				Row.BeginEdit();
				Row["IdDok"] = Tb_IdDok.Text;
				Row["Flag"] = "F";
				Row["Datum"] = Tb_Datum.Value;
				Row["IdKorisn"] = User.Op;
				Row.EndEdit();
			}//if ( Row.IsNew ) 		
		}//RedakChanged

		private void Grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == System.Windows.Forms.Keys.F2 )
			{
				int kolona = Grid.CurrentCell.ColumnIndex;
			}
		}
		
		/// <summary>
		/// Set to 1 after a customer invoice is taken in the Duguje column. While it is 1, entering
		/// column 0 sends Shift+Tab.
		/// </summary>
		int vrstaunosa = 0;

		private void Grid_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Cell changes made while the grid lacks focus start no lookups.
			if ( Grid.Focused == false )
				return;
			switch (e.ColumnIndex)
			{
				case 0 : //konto
					if ( vrstaunosa == 1 )
						System.Windows.Forms.SendKeys.Send("+{TAB}");					
					break;
				case 1 : //opis					
					// The case comments name Konto, Opis and Duguje, which are the first three
					// names in ColArray. A supplier reference is resolved here, and when that
					// succeeds one column is skipped.
					Izdaci = Row["RacunFVeza"].ToString().Trim();
					if ( Izdaci != "[NONE]" )					
					{
						vrstaunosa = 0;
						if ( DefUra() == true )
						{
							Primici = "[NONE]";
							Grid.SkipCol(1);
						}						
					}//if
					break;					
				case 2 : //duguje					
					// A customer reference takes priority. When the row has neither reference, the
					// cursor jumps back two columns.
					Primici = Row["RacunVeza"].ToString().Trim();										
					if ( Primici != "[NONE]" )
					{						
						Izdaci = "[NONE]";
						vrstaunosa = 1;							
						DefIfa();
						break;
					}//if					
					if ( Izdaci == "[NONE]" )
					{
						vrstaunosa = 0;						
						Grid.SkipCol(-2);
					}//if
					break;				
			}//switch
		}//Grid_CellEnter

		/// <summary>
		/// A reference of six or more characters is used directly as the account. A shorter one is
		/// treated as an invoice number: the account is built from User.Kpl[2] plus the supplier
		/// field, and UraVeza may then replace it. For example, "123" gives User.Kpl[2] +
		/// Tb_IdDob.Text. The supplier account goes in Konto and User.Kpl[8] goes in Konto1. The
		/// result must exist in Konto, or the method shows a message and returns false.
		/// </summary>
		private bool DefUra()
		{
			Row["RacunF"] = "[NONE]";
			sKonto = Izdaci;
			Row["Opis"] = sOpis;
			if (Izdaci.Length < 6)
			{
				sKonto = User.Kpl[2] + Tb_IdDob.Text;
				if ( UraVeza() == false )
					return false;						
			}
			Row["Konto"] = sKonto;
			Row["Konto1"] = User.Kpl[8];
			int k = Konto.Find( sKonto );
			if ( k < 0 )
			{
				Javi.Poruka( "Ne postoji konto " + sKonto + " u kontnom planu!" );
				return false;
			}
			Lb_NazKon.Text = sKonto + " - " + Konto[k]["Naziv"].ToString();
			return true;
		}

		/// <summary>
		/// Restricts Ura to the supplier, then tries the padded invoice number. If there is no
		/// match, the picker is shown with Ura sorted by IdDok1, DatDok. The chosen index belongs
		/// to that sort, so the IdDok is read first and then found again under the IdDok sort. A
		/// cancel leaves i1 negative. The RowFilter stays on this supplier after the method
		/// returns.
		/// </summary>
		private bool UraVeza()
		{
			Ura.RowFilter = "DOB_ID = '" + Tb_IdDob.Text + "'";
			if ( Ura.Count == 0 )
			{
				Javi.Poruka( "Ne postoji ovakav dobavljač!" );
				return false;
			}
			string tmp = Udf.LeadSpace( Izdaci, 5 );
			int i1 = Ura.Find(tmp);
			while ( i1 < 0 )
			{
				Ura.Sort = "IdDok1, DatDok";
				i1 = UraTrazi.Run( Ura, "računi za partnera: " + Lb_NazDob.Text );
				if ( i1 <= -1 )
					break;
				tmp = Ura[i1]["IdDok"].ToString();
				Ura.Sort = "IdDok";
				i1 = Ura.Find(tmp);
			}
			Ura.Sort = "IdDok";

			// When no invoice is chosen the method still succeeds, but RacunF stays "[NONE]", so
			// ZatvoriRacune skips the row.
			if ( i1 < 0 )
			{
				Row["Opis"] = sOpis;
				return true;
			}

			// The amount is Potrazuje minus SaldoSt of the invoice, for example 1000 - 250 = 750.
			// IdOtprVeza 0 tells ZatvoriRacune to look in Ura.
			Row["Potrazuje"] = Convert.ToDouble(Ura[i1]["Potrazuje"]) - Convert.ToDouble(Ura[i1]["SaldoSt"]); 
			Row["Opis"] = sOpis + "junskog [pr.]računa " + tmp.Trim();				
			Row["RacunF"] = Ura[i1]["IdDok"];
			Row["RacunFVeza"] = Ura[i1]["IdDok"];
			Row["IdOtpr"] = Convert.ToDateTime(Ura[i1]["Datum"]).ToString("d");
			Row["IdOtprVeza"] = 0;
			//ava veza
			sKonto = DefAVA("B1",Row["RacunF"].ToString(),Row["IdOtpr"].ToString(),"Konto1");
			return true;
		}//UraVeza

		private string DefAVA(string sPot, string sMpp, string sFspoz, string sLveza)  
		{
			// The table and column names are concatenated into the query, while the invoice values
			// are passed as parameters. This reads the first matching row only; if nothing
			// matches, "[NONE]" is returned.
			System.Text.StringBuilder sb = new System.Text.StringBuilder ("Select " + sLveza );
			sb.Append(" from " + sPot + " where RacunF = @sMpp" );
			sb.Append(" and IdOtpr = @sFspoz" );

			string tSql = sb.ToString();
			// A connection is opened for each call. Once Open succeeds, the reader and the
			// connection are closed in finally, even if the query throws. GetString requires the
			// selected column to hold text.
			FbConnection tConn = new MyConn().Conn;

			FbCommand myComm = new FbCommand(tSql,tConn );
			myComm.Parameters.AddWithValue("@sMpp", sMpp);
			myComm.Parameters.AddWithValue("@sFspoz", sFspoz);
			tConn.Open();
			System.Data.Common.DbDataReader dr1 = null;
			string tmp1 = "[NONE]";
			try
			{
				dr1 = myComm.ExecuteReader();
				if ( dr1.Read() && !dr1.IsDBNull(0) )
					tmp1 = dr1.GetString(0);
			}
			finally
			{
				if ( dr1 != null )
					dr1.Close();
				tConn.Close();
			}
			return tmp1;					
		}
	
		/// <summary>
		/// This mirrors DefUra for customers, with the accounts reversed. The base account
		/// User.Kpl[8] goes in Konto, and the customer account (User.Kpl[1] plus the customer
		/// field, or the long reference itself) goes in Konto1.
		/// </summary>
		protected bool DefIfa()
		{
			Row["RacunF"] = "[NONE]";			
			sKonto = Primici;
			Row["Opis"] = sOpis;
			if (Primici.Length < 6)
			{
				sKonto = User.Kpl[1] + Tb_IdKup.Text;	
				if ( KfaVeza() == false )
					return false;
			}
			//DU osnovni konto			
			Row["Konto"] = User.Kpl[8];
			//POT protukonto
			Row["Konto1"] = sKonto;
			int k = Konto.Find( sKonto );
			if ( k < 0 )
			{
				Javi.Poruka( "Ne postoji konto " + sKonto + " u kontnom planu!" );
				return false;
			}
			Lb_NazKon.Text = sKonto + " - " + Konto[k]["Naziv"].ToString();
			return true;
		}

		/// <summary>
		/// Uses the same search loop as UraVeza, over Kfa filtered to the customer. Here the IdDok
		/// sort is restored inside the cancel branch. The row is marked with IdOtprVeza 2, and the
		/// account is read from column Konto of B2.
		/// </summary>
		private bool KfaVeza()
		{
			Kfa.RowFilter = "IdKup = '" + Tb_IdKup.Text + "'";				
			if ( Kfa.Count == 0 )
			{
				Javi.Poruka( "Ne postoji ovakav kupac!" );
				return false;
			}
			string tmp = Udf.LeadSpace( Primici, 5 );
			int i1 = Kfa.Find(tmp);
			while ( i1 < 0 )
			{
				Kfa.Sort = "IdDok1, DatDok";
				i1 = KfaTrazi.Run( Kfa, "računi za partnera: " + Lb_NazKup.Text );
				if ( i1 < 0 )
				{
					Kfa.Sort = "IdDok";
					break;
				}
				tmp = Kfa[i1]["IdDok"].ToString();
				Kfa.Sort = "IdDok";
				i1 = Kfa.Find(tmp);
			}//while

			if ( i1 < 0 )
			{
				Row["Opis"] = sOpis;
				return true;
			}

			Row["Potrazuje"] = Convert.ToDouble(Kfa[i1]["Potrazuje"]) - Convert.ToDouble(Kfa[i1]["SaldoSt"]); 
			Row["Opis"] = sOpis + "ajdovskog [ul.]računa " + tmp.Trim();
			Row["RacunF"] = Kfa[i1]["IdDok"];
			Row["RacunVeza"] = Kfa[i1]["IdDok"];
			Row["IdOtpr"] = Convert.ToDateTime(Kfa[i1]["Datum"]).ToString("d");
			Row["IdOtprVeza"] = 2;
			//ava veza
			sKonto = DefAVA("B2",Row["RacunF"].ToString(),Row["IdOtpr"].ToString(),"Konto");
			return true;
		}//KfaVeza
		
		private void BtnSave_Enter(object sender, System.EventArgs e)
		{
			// A row with a supplier reference adds its amount to both totals, and any other row
			// subtracts from ukupdu. For example, supplier 750 and customer 500 leave a difference
			// of 250.00, which is reported, and the displayed total is 750. Zero-amount rows are
			// deleted from Komp.
			double ukupdug = 0, ukupdu=0;
			foreach ( System.Data.DataRowView Red in Komp )
			{
				double iznos = Convert.ToDouble(Red["Potrazuje"]);
				if ( Red["RacunFVeza"].ToString().Trim() != "[NONE]" )
				{
					ukupdug = ukupdug + iznos;
					ukupdu = ukupdu+ iznos;
				}
				else
				{
					ukupdu = ukupdu - iznos;
				}
				if ( iznos == 0 )
					Red.Delete();
			}//foreach
			Tb_Iznos.Value = ukupdug;
			if ( Math.Round(ukupdu,2) != 0 )
				Javi.Poruka("Nalog nije prebijen.Razlika na nalogu = " + ukupdu.ToString("0.00") + " !");
		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// Snimi and ZatvoriRacune both read Komp, so the rows can only be cleared after both
			// have run.
			Snimi();
			ZatvoriRacune();			
			tGk.Table.Clear();			
			this.Refresh();	

			Tb_IdDok.Text = "[NONE]";
			Tb_IdDob.Text = "[NONE]";
			Tb_IdKup.Text = "[NONE]";
			Tb_Iznos.Value = 0;
			Tb_IdDok.Focus();			
		}

		/// <summary>
		/// Copies each entered row into a fresh table. The rows are numbered from 1 and all share
		/// one padded order number from Data.Rb. The copy is printed and exported to PDF before the
		/// table is written back.
		/// </summary>
		private void Snimi()
		{
			TGk tGk1 = new TGk();
			string[] s = {"Nalog"};
			Data.AddTableColumns( tGk1.Table, s );			
			System.Data.DataView Kom1 = new DataView(tGk1.Table);

			int i = 1;
			
			int rbr = Data.Rb("Nalog","GkTem");

			foreach ( System.Data.DataRowView Red in Komp )
			{		
				System.Data.DataRowView Red1 = (System.Data.DataRowView) Kom1.AddNew();
				Red1.BeginEdit();
				
				Red1["Rbr"] = i++;
				Red1["Flag"] = "F";
				Red1["IdDok"] = Udf.LeadSpace( rbr.ToString(), 5 );
				Red1["Datum"] = Tb_Datum.Value;
				Red1["Opis"] = Red["Opis"];
				Red1["Konto"] = Red["Konto"];
				Red1["Potrazuje"] = Red["Potrazuje"];
				Red1["Konto1"] = Red["Konto1"];
				Red1["Vrsta"] = "[NONE]";
				Red1["IdKorisn"] = User.Op;
				
				Red1.EndEdit();				
			}//foreach
			
			GkTemRep r = new GkTemRep( Kom1 );
			r.Print();
			r.CreatePdfFile();
			tGk1.Da.Update( tGk1.Table );
			tGk1.Table.Clear();
		}

		protected virtual void ZatvoriRacune()
		{			
			// Only rows linked to an invoice are settled. Each one reuses the source invoice found
			// by number and date, with IdOtprVeza choosing Ura (0) or Kfa (2), and passes it to
			// Data.ZatRac with the row amount and posting date.
			foreach ( System.Data.DataRowView Red in Komp )
			{				
				string rac = Red["RacunF"].ToString();
				if ( rac != "[NONE]" )
				{	
					short vrsta = Convert.ToInt16(Red["IdOtprVeza"]);					
					// The filter pairs the quoted invoice number with the Datum string written into
					// IdOtpr by UraVeza or KfaVeza, so both must use the same "d" date format.
					string tmp = "IdDok = '" + rac +"' and Datum = '" + Red["IdOtpr"].ToString() + "'";					
					System.Data.DataRowView r1=null;
					if (vrsta == 0)
					{	
						Ura.RowFilter = tmp;
						// This filter replaces the supplier filter that UraVeza left on the view.
						r1 = (System.Data.DataRowView) Ura[0];
					}
					if ( vrsta == 2 )
					{
						Kfa.RowFilter = tmp;
						r1 = (System.Data.DataRowView) Kfa[0];
					}
					double iznos = Convert.ToDouble(Red["Potrazuje"]);
					Data.ZatRac( r1, iznos,Tb_Datum.Value );
				}//if
			}//foreach
			// Both invoice tables are written back once every row has been processed.
			tUra.Da.Update( tUra.Table );
			tKfa.Da.Update( tKfa.Table );
		}//ZatvoriRacune		
	}//class GkPrijeboj


}//namespace Altetro
