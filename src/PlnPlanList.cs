/*
 * Shows a financial plan in a read-only grid and lets derived forms build the report for a date
 * picked from a list. Construction loads the lookup tables, fills the date list and binds the grid
 * to Finplan. Leaving the header panel reads the revision number and year, calls the virtual
 * FormaSetup and KreirajIzvještaj hooks, then rebinds the grid. The protected helpers let those
 * hooks check the source plan, copy figures from older plans and append sum rows, all through
 * Finplan's key lookup. Printing filters Finplan and hands the form to PlnPlanListRep, and saving
 * writes Finplan to XML.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.Text;
using System;

namespace Altetro
{
	public class PlnPlanList : Form
	{
		private System.ComponentModel.IContainer components;
		private ExitBtn btnIzlaz;
		public myGridView Grid;
		private Panel pnlZaglavlje;
		protected TFinplan tFinplan;
		public DataView Finplan;
		public Label Naslov;
		public Label pNaslov;
		protected string Grupa;
		protected int Tip, Vr;
		private PrintBtn btnIspis;
		public ComboBox Datum;
		protected HelpProvider Help;
		private TKlasifi tKlasifi;
		protected DataView Klasifi;
		private TAktivnost tAktivnost;
		protected DataView Aktivnost;
		protected ComboBox cbxTip;
		private Label lblTip;
		public CheckBox Analitika;
		private Label lblStranica;
		public NumericUpDown StartPage;
		private ProcesBtn btnSpremi;
		private Panel pnlIzmjena;
		private IntEdit ieIzmjena;
		protected DateEdit Ostvarenje;
		private Label lblOstvarenje;
		private Label lblIzmjena;
		private MyToolTip toolTip;
		protected DataRowView row;
		/// <summary>
		/// Prihodi through ViManjak get six slots in pnlZaglavlje_Leave, one per SumPolja column.
		/// AddSumaRow reads suma[i] for every SumPolja index, so an array shorter than six throws.
		/// </summary>
		protected double[] Suma, Prihodi, Rashodi, Primici, Izdaci, ViManjak;
		protected string[] SumPolja = { a.q.큽킓(), a.q.탋큨(), a.q.킦킔(), a.q.탁킒(), a.q.큽큱(),
                                          a.q.큽킥() };
		protected int Godina;
		public int Izmjena;
		private int status;
		/// <summary>
		/// AddSumaRow compares Izvjestaj with this initial value to choose which column receives
		/// the row key.
		/// </summary>
		public string Izvjestaj = a.q.탋킌();

		public PlnPlanList( )
		{
			tFinplan = new TFinplan( );

			string[] str = { a.q.탋킹(), a.q.탋탂(), a.q.탋탌(), a.q.킇킌(), a.q.킦큣(), a.q.탋킀(),
                             a.q.탋큭(), a.q.탋큿(), a.q.큽킞() };
			// The extra columns go into the table before the view is built, so both Finplan and
			// the grid see them.
			Data.AddTableColumns( tFinplan.Table, str );
			Finplan = new DataView( tFinplan.Table );
			// Every Finplan.Find in the helpers searches this sort key; StaroIzvrsenje does not
			// re-sort and relies on it.
			Finplan.Sort = a.q.탇();

			tKlasifi = new TKlasifi( );
			// Only the lookup tables are filled here; Finplan's table is left empty for
			// KreirajIzvještaj to fill.
			tKlasifi.Da.Fill( tKlasifi.Table );
			Klasifi = new DataView( tKlasifi.Table );
			Klasifi.RowFilter = a.q.큽큺();
			Klasifi.Sort = a.q.킆킕();

			tAktivnost = new TAktivnost( );
			tAktivnost.Da.Fill( tAktivnost.Table );
			Aktivnost = new DataView( tAktivnost.Table );
			Aktivnost.Sort = a.q.탊큾();

			InitializeComponent( );
			Text = a.q.탁클() + User.Naziv + a.q.탋킇();
			Help.HelpNamespace = User.WebHelp + a.q.탋킦();
			Data.ListaDatuma( a.q.탂탌(), ref Datum, a.q.탁큽() );
			// cbxTip holds four items, so index 3 is the last one; printing later turns it into
			// filter value 4.
			cbxTip.SelectedIndex = 3;
			// This runs after InitializeComponent and overrides the designer's header height of
			// 26.
			Grid.ColumnHeadersHeight = 45;
			Grid.DataSource = Finplan;
		}

		/// <summary>
		/// Opens the form modally; the exit button closes it with DialogResult.Cancel.
		/// </summary>
		[STAThread]
		public static DialogResult Run( )
		{
			PlnPlanList R = new PlnPlanList( );
			return R.ShowDialog( );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )

				components.Dispose( );

			base.Dispose( disposing );
		}

		/// <summary>
		/// The revision panel starts hidden until a date is picked, and the grid is read-only, so
		/// rows change only through the double-click handler.
		/// </summary>
		private void InitializeComponent( )
		{
			components = new System.ComponentModel.Container( );
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle( );
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle( );
			pnlZaglavlje = new Panel( );
			pnlIzmjena = new Panel( );
			ieIzmjena = new IntEdit( );
			Ostvarenje = new DateEdit( );
			lblOstvarenje = new Label( );
			lblIzmjena = new Label( );
			Datum = new ComboBox( );
			Naslov = new Label( );
			pNaslov = new Label( );
			toolTip = new MyToolTip( components );
			btnSpremi = new ProcesBtn( );
			Help = new HelpProvider( );
			cbxTip = new ComboBox( );
			lblTip = new Label( );
			Analitika = new CheckBox( );
			lblStranica = new Label( );
			StartPage = new NumericUpDown( );
			btnIspis = new PrintBtn( );
			Grid = new myGridView( );
			btnIzlaz = new ExitBtn( );
			pnlZaglavlje.SuspendLayout( );
			pnlIzmjena.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize ) ( StartPage ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( Grid ) ).BeginInit( );
			SuspendLayout( );

			toolTip.AutomaticDelay = 6000;
			toolTip.AutoPopDelay = 60000;
			toolTip.InitialDelay = 10;
			toolTip.IsBalloon = true;
			toolTip.ReshowDelay = 10;

			pnlZaglavlje.Anchor = ( ( AnchorStyles ) ( ( ( AnchorStyles.Top | AnchorStyles.Left )
							| AnchorStyles.Right ) ) );
			pnlZaglavlje.BorderStyle = BorderStyle.Fixed3D;
			pnlZaglavlje.Controls.Add( pnlIzmjena );
			pnlZaglavlje.Controls.Add( Datum );
			pnlZaglavlje.Controls.Add( Naslov );
			pnlZaglavlje.Controls.Add( pNaslov );
			pnlZaglavlje.Font = new Font( a.q.큤(), 14.25F, ( ( FontStyle ) ( ( FontStyle.Bold ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			pnlZaglavlje.ForeColor = Color.Blue;
			pnlZaglavlje.Location = new Point( 0, 0 );
			pnlZaglavlje.Name = a.q.탁큩();
			pnlZaglavlje.Size = new Size( 1078, 75 );
			pnlZaglavlje.TabIndex = 0;
			pnlZaglavlje.Text = a.q.탏();
			pnlZaglavlje.Leave += new EventHandler( pnlZaglavlje_Leave );

			pnlIzmjena.Controls.Add( ieIzmjena );
			pnlIzmjena.Controls.Add( Ostvarenje );
			pnlIzmjena.Controls.Add( lblOstvarenje );
			pnlIzmjena.Controls.Add( lblIzmjena );
			pnlIzmjena.Font = new Font( a.q.큤(), 9.75F, ( ( FontStyle ) ( ( FontStyle.Regular ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			pnlIzmjena.Location = new Point( 869, 5 );
			pnlIzmjena.Name = a.q.탋큽();
			pnlIzmjena.Size = new Size( 203, 63 );
			pnlIzmjena.TabIndex = 3;
			pnlIzmjena.Visible = false;

			ieIzmjena.DisplayMask = a.q.큳탋();
			ieIzmjena.Location = new Point( 62, 11 );
			ieIzmjena.MaxLength = 10;
			ieIzmjena.Name = a.q.탋탋();
			ieIzmjena.Size = new Size( 14, 22 );
			ieIzmjena.TabIndex = 1;
			ieIzmjena.Text = a.q.킁킷();
			ieIzmjena.TextAlign = HorizontalAlignment.Right;

			Ostvarenje.Day = 1;
			Ostvarenje.Flags = 0;
			Ostvarenje.Location = new Point( 119, 32 );
			Ostvarenje.Month = 1;
			Ostvarenje.Name = a.q.탋킷();
			Ostvarenje.RangeMax = new DateTime( 9998, 12, 31, 0, 0, 0, 0 );
			Ostvarenje.RangeMin = new DateTime( 1900, 1, 1, 0, 0, 0, 0 );
			Ostvarenje.Size = new Size( 73, 22 );
			Ostvarenje.TabIndex = 3;
			Ostvarenje.Text = a.q.탁킱();
			Ostvarenje.TextAlign = HorizontalAlignment.Center;
			Ostvarenje.Value = new DateTime( 2000, 1, 1, 0, 0, 0, 0 );
			Ostvarenje.Year = 2000;

			lblOstvarenje.AutoSize = true;
			lblOstvarenje.Location = new Point( 16, 36 );
			lblOstvarenje.Name = a.q.킒();
			lblOstvarenje.Size = new Size( 163, 15 );
			lblOstvarenje.TabIndex = 2;
			lblOstvarenje.Text = a.q.탋킙();

			lblIzmjena.AutoSize = true;
			lblIzmjena.Location = new Point( 15, 13 );
			lblIzmjena.Name = a.q.큩();
			lblIzmjena.Size = new Size( 146, 15 );
			lblIzmjena.TabIndex = 0;
			lblIzmjena.Text = a.q.탋킺();

			Datum.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
			Datum.Location = new Point( 510, 35 );
			Datum.Name = a.q.킧();
			Datum.Size = new Size( 115, 30 );
			Datum.TabIndex = 2;
			toolTip.SetToolTip( Datum, a.q.킁킫() );
			Datum.SelectedIndexChanged += new EventHandler( Datum_SelectedIndexChanged );

			Naslov.Anchor = ( ( AnchorStyles ) ( ( ( AnchorStyles.Top | AnchorStyles.Left )
								| AnchorStyles.Right ) ) );
			Naslov.Location = new Point( 0, 0 );
			Naslov.Name = a.q.탁킶();
			Naslov.Size = new Size( 1078, 36 );
			Naslov.TabIndex = 0;
			Naslov.Text = a.q.탋킡();
			Naslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			pNaslov.Anchor = ( ( AnchorStyles ) ( ( ( AnchorStyles.Top | AnchorStyles.Left )
								| AnchorStyles.Right ) ) );
			pNaslov.Location = new Point( 0, 33 );
			pNaslov.Name = a.q.킻킶();
			pNaslov.Size = new Size( 1078, 30 );
			pNaslov.TabIndex = 1;
			pNaslov.Text = a.q.탋탉();
			pNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			btnSpremi.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
			btnSpremi.Location = new Point( 482, 528 );
			btnSpremi.Name = a.q.킦큥();
			btnSpremi.TabIndex = 8;
			btnSpremi.TabStop = false;
			btnSpremi.Text = a.q.킦킭();
			toolTip.SetToolTip( btnSpremi, a.q.킦킐() );
			btnSpremi.Click += new EventHandler( btnSpremi_Click );

			cbxTip.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
			cbxTip.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxTip.Items.AddRange( new object[] { a.q.큽큲(), a.q.큽킰(), a.q.큽큶(), a.q.큽큸() } );
			cbxTip.Location = new Point( 160, 491 );
			cbxTip.Name = a.q.큽킪();
			cbxTip.Size = new Size( 96, 27 );
			cbxTip.TabIndex = 2;
			cbxTip.TabStop = false;

			lblTip.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
			lblTip.Location = new Point( 10, 491 );
			lblTip.Name = a.q.큟();
			lblTip.Size = new Size( 150, 27 );
			lblTip.TabIndex = 6;
			lblTip.Text = a.q.큽클();
			lblTip.TextAlign = ContentAlignment.MiddleLeft;

			Analitika.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
			Analitika.Checked = true;
			Analitika.CheckState = CheckState.Checked;
			Analitika.Location = new Point( 484, 491 );
			Analitika.Name = a.q.큽큘();
			Analitika.Size = new Size( 192, 27 );
			Analitika.TabIndex = 3;
			Analitika.TabStop = false;
			Analitika.Text = a.q.큽큮();

			lblStranica.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
			lblStranica.ImageAlign = ContentAlignment.MiddleRight;
			lblStranica.Location = new Point( 799, 490 );
			lblStranica.Name = a.q.탖();
			lblStranica.Size = new Size( 197, 27 );
			lblStranica.TabIndex = 7;
			lblStranica.Text = a.q.킦큢();
			lblStranica.TextAlign = ContentAlignment.MiddleRight;

			StartPage.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
			StartPage.Location = new Point( 1002, 492 );
			StartPage.Name = a.q.킦킴();
			StartPage.Size = new Size( 40, 26 );
			StartPage.TabIndex = 10;
			StartPage.Value = new decimal( new int[] { 1, 0, 0, 0 } );

			btnIspis.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
			btnIspis.BackColor = Color.WhiteSmoke;
			btnIspis.Font = new Font( a.q.큤(), 12F, ( ( FontStyle ) ( ( FontStyle.Regular ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			btnIspis.Location = new Point( 218, 528 );
			btnIspis.Mod = 1;
			btnIspis.Name = a.q.탁큳();
			btnIspis.PreviewText = a.q.탁탊();
			btnIspis.PrintText = a.q.탁킼();
			btnIspis.Simplex = false;
			btnIspis.Size = new Size( 120, 30 );
			btnIspis.TabIndex = 4;
			btnIspis.Text = a.q.탁탊();
			btnIspis.Click += new EventHandler( btnIspis_Click );

			Grid.AdjustWidth = 0;
			Grid.Anchor = ( ( AnchorStyles ) ( ( ( ( AnchorStyles.Top | AnchorStyles.Bottom )
							| AnchorStyles.Left )
							| AnchorStyles.Right ) ) );
			Grid.BackgroundColor = SystemColors.ControlLight;
			Grid.ColArray = null;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = Color.Khaki;
			dataGridViewCellStyle1.Font = new Font( a.q.큤(), 12F, ( ( FontStyle ) ( ( FontStyle.Bold ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			Grid.ColumnHeadersHeight = 26;
			Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font( a.q.큤(), 12F, ( ( FontStyle ) ( ( FontStyle.Regular ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = Color.Black;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			Grid.DefaultCellStyle = dataGridViewCellStyle2;
			Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			Grid.EnableHeadersVisualStyles = false;
			Grid.Font = new Font( a.q.큤(), 12F, ( ( FontStyle ) ( ( FontStyle.Regular ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			Grid.Location = new Point( 0, 75 );
			Grid.Name = a.q.탁큫();
			Grid.ReadOnly = true;
			Grid.RowHeadersVisible = false;
			Grid.RowHeadersWidth = 25;
			Grid.RowTemplate.Height = 24;
			Grid.Size = new Size( 1080, 412 );
			Grid.TabIndex = 1;
			Grid.CellDoubleClick += new DataGridViewCellEventHandler( Grid_CellDoubleClick );
			Grid.CellFormatting += new DataGridViewCellFormattingEventHandler( Grid_CellFormatting );

			btnIzlaz.Anchor = ( ( AnchorStyles ) ( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
			btnIzlaz.DialogResult = DialogResult.Cancel;
			btnIzlaz.Font = new Font( a.q.큤(), 12F, ( ( FontStyle ) ( ( FontStyle.Regular ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			btnIzlaz.Location = new Point( 754, 528 );
			btnIzlaz.Name = a.q.탁큨();
			btnIzlaz.Size = new Size( 120, 30 );
			btnIzlaz.TabIndex = 5;
			btnIzlaz.Text = a.q.탁킌();

			AutoScaleBaseSize = new Size( 7, 19 );
			ClientSize = new Size( 1080, 574 );
			Controls.Add( lblStranica );
			Controls.Add( StartPage );
			Controls.Add( Analitika );
			Controls.Add( lblTip );
			Controls.Add( cbxTip );
			Controls.Add( btnIspis );
			Controls.Add( pnlZaglavlje );
			Controls.Add( Grid );
			Controls.Add( btnSpremi );
			Controls.Add( btnIzlaz );
			Font = new Font( a.q.큤(), 12F, ( ( FontStyle ) ( ( FontStyle.Regular ) ) ), GraphicsUnit.Point, ( ( System.Int32 ) ( ( System.Byte ) ( 238 ) ) ) );
			Help.SetHelpNavigator( this, HelpNavigator.Topic );
			Name = a.q.탋킮();
			Help.SetShowHelp( this, true );
			StartPosition = FormStartPosition.CenterScreen;
			Text = a.q.탋탍();

			pnlZaglavlje.ResumeLayout( false );
			pnlIzmjena.ResumeLayout( false );
			pnlIzmjena.PerformLayout( );
			( ( System.ComponentModel.ISupportInitialize ) ( StartPage ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( Grid ) ).EndInit( );
			ResumeLayout( false );
		}

		/// <summary>
		/// The setter rebuilds the subtitle from Izmjena and Godina, so it must be set after both
		/// are assigned. A revision of 0 gives the yearly wording, and status 0 or non-zero picks
		/// the prefix.
		/// </summary>
		public int Status
		{
			get => status;
            set
			{
				status = value;
				if ( Izmjena == 0 )
				{
					if ( status == 0 )
						pNaslov.Text = a.q.탋킅() + Godina + a.q.킆큰();
					else
						pNaslov.Text = a.q.탋킸() + Godina + a.q.킆큰();
				}
				else
				{
					if ( status == 0 )
						pNaslov.Text = a.q.탋킜() + Izmjena + a.q.탋킉() + Godina;
					else
						pNaslov.Text = Izmjena + a.q.탋킉() + Godina;
				}
			}
		}

		private void Datum_SelectedIndexChanged( object sender, EventArgs e )
		{
			string str = Datum.Items[Datum.SelectedIndex].ToString( );
			Ostvarenje.Text = str;
			ieIzmjena.Value = 0;
			// Each list entry must be at least six characters long. Entries starting with the
			// fixed prefix hide the revision panel and keep revision 0; any other entry shows the
			// panel with revision 1.
			if ( str.Substring( 0, 6 ) == a.q.킌탇() )
			{
				pnlIzmjena.Visible = false;
				return;
			}
			pnlIzmjena.Visible = true;
			ieIzmjena.Value = 1;
		}

		private void pnlZaglavlje_Leave( object sender, EventArgs e )
		{
			// Moving focus to the exit button skips the rebuild, so closing the form does not
			// build a report.
			if ( btnIzlaz.Focused )
				return;
			Datum.Visible = false;
			Izmjena = ieIzmjena.Value;
			// The year is the text after the first six characters; an entry whose remaining text
			// is 2015 gives Godina 2015.
			Godina = Convert.ToInt32( Datum.Text.Substring( 6 ) );
			FormaSetup( );
			// The sums are reset on every rebuild so totals from an earlier date do not carry
			// over.
			Prihodi = new double[6];
			Rashodi = new double[6];
			Primici = new double[6];
			Izdaci = new double[6];
			ViManjak = new double[6];
			KreirajIzvještaj( );
			Grid.DataSource = Finplan;
		}

		virtual protected void FormaSetup( )
		{
		}

		virtual protected void Grid_CellFormatting( Object sender,
								DataGridViewCellFormattingEventArgs e )
		{
			if ( e.Value == null )
				return;
			// These tooltips mark the two columns that Grid_CellDoubleClick acts on.
			if ( e.ColumnIndex == 1 ) Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
								a.q.탋킍();
			if ( e.ColumnIndex == 4 ) Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
								a.q.탋킕();
		}

		virtual protected void Grid_CellDoubleClick( object sender,
								  DataGridViewCellEventArgs e )
		{
			if ( Finplan.Count == 0 || e.RowIndex < 0 )
				return;
			// The row is taken at the clicked row index, which only lines up with the view
			// because the grid is bound directly to Finplan.
			DataRowView drv = Finplan[e.RowIndex];
			// Column 1 deletes the row; column 4 zeroes three of its value columns.
			if ( e.ColumnIndex == 1 ) drv.Delete( );
			if ( e.ColumnIndex == 4 )
			{
				drv.BeginEdit( );
				drv[a.q.킦킔()] = 0;
				drv[a.q.킦큞()] = 0;
				drv[a.q.큽탇()] = 0;
				drv.EndEdit( );
			}
		}

		virtual protected void KreirajIzvještaj()
		{
		}

		protected bool IzvjestajIsOk()
		{
			string cmd;
			TFinplan tWorkPlan = new TFinplan();
			StringBuilder rawSql = new StringBuilder();
			rawSql.Append(a.q.탋타());
			// Single quotes are doubled so the date text stays inside the SQL string literal.
			rawSql.Append(a.q.큷탖() + Datum.Text.Replace("'", "''") + a.q.큨큭());
			tWorkPlan.Da.SelectCommand.CommandText = rawSql.ToString();
			tWorkPlan.Da.Fill(tWorkPlan.Table);
			DataView dw = new DataView(tWorkPlan.Table);
			Finplan.Sort = a.q.탇();
			foreach (DataRowView dr in dw)
			{
				cmd = dr[a.q.탇()].ToString();
				// The key's first character must be a digit or the conversion throws. The break
				// assumes rows arrive in key order, since dw has no sort of its own.
				int ii = Convert.ToUInt16(cmd.Substring(0, 1));
				if (ii < 3) continue;
				if (ii > 5) break;
				if (Finplan.Find(cmd) < 0)
				{
					Javi.Poruka(a.q.탋킞() + cmd + a.q.탋큺());
					Datum.Visible = true;
					Datum.Focus( );
					return false;
				}
			}
			return true;
		}
		protected void StaroIzvrsenje()
		{
			// Loads rows for the year two before Godina (2015 gives 2013) and copies one column
			// into the Finplan rows with the same key. Keys missing from Finplan are skipped.
			TPlnostva tPlnostva = new TPlnostva();
			StringBuilder rawSql = new StringBuilder();
			rawSql.Append(a.q.킦탔());
			rawSql.Append(a.q.킦큱());
			rawSql.Append(a.q.킦킶());
			rawSql.Append(a.q.탋큡() + (Godina - 2) + a.q.탁큭());
			rawSql.Append(a.q.큽킵());
			tPlnostva.Da.SelectCommand.CommandText = rawSql.ToString();
			tPlnostva.Da.Fill(tPlnostva.Table);
			DataView srcv = new DataView(tPlnostva.Table);
			srcv.Sort = a.q.탇();
			foreach (DataRowView dr in srcv)
			{
				string cmd = dr[a.q.탇()].ToString();
				int pos = Finplan.Find(cmd);
				if (pos > -1)
				{
					row = Finplan[pos];
					row.BeginEdit();
					row[a.q.탋큨()] = dr[a.q.킦킗()];
					row.EndEdit();
				}
			}
		}
		protected void StariPlan()
		{
			string SmjernaKlasifi;
			// Uses the previous list entry when one exists; for example, index 2 reads entry 1,
			// and index 0 reads itself.
			if (Datum.SelectedIndex > 0) SmjernaKlasifi = Datum.Items[Datum.SelectedIndex - 1].ToString();
			else SmjernaKlasifi = Datum.Items[Datum.SelectedIndex].ToString();
			TFinplan tWorkPlan = new TFinplan();
			StringBuilder rawSql = new StringBuilder();
			rawSql.Append(a.q.탋큲());
			rawSql.Append(a.q.탋킰());
			rawSql.Append(a.q.큷탖() + SmjernaKlasifi.Replace("'", "''") + a.q.탁큭());
			rawSql.Append(a.q.탋큶());
			tWorkPlan.Da.SelectCommand.CommandText = rawSql.ToString();
			tWorkPlan.Da.Fill(tWorkPlan.Table);
			DataView dw = new DataView(tWorkPlan.Table);
			Finplan.Sort = a.q.탇();
			foreach (DataRowView drv in dw)
			{
				string cmd = drv[a.q.탇()].ToString();
				int pos = Finplan.Find(cmd);
				if (pos > -1)
				{
					row = Finplan[pos];
					row.BeginEdit();
					row[a.q.탋큨()] = drv[a.q.킦킔()];
					row.EndEdit();
				}
			}
			foreach (DataRowView drv in Finplan)
			{
				drv.BeginEdit();
				drv[a.q.탁킒()] = Convert.ToDouble(drv[a.q.킦킔()]) - Convert.ToDouble(drv[a.q.탋큨()]);
				drv.EndEdit();
			}
		}
		protected void AddSumaRow(string indexCol, string opis, double[] suma, int Tip, int Vr)
		{
			row = Finplan.AddNew();
			row.BeginEdit();
			// The parameters Tip and Vr hide the fields of the same name, so the row gets the
			// values passed in.
			if (Izvjestaj == a.q.탋킌())
				row[a.q.탇()] = indexCol;
			else
				row[a.q.킆큡()] = indexCol;
			row[a.q.탁킷()] = opis;
			for (int i = 0; i < SumPolja.Length; i++)
				row[SumPolja[i]] = suma[i];
			row[a.q.큨탊()] = Tip;
			row[a.q.탁킇()] = Vr;
			row.EndEdit();
		}

		private void btnIspis_Click( object sender, EventArgs e )
		{
			// Item indexes 0 to 3 become filter values 1 to 4. The filter stays on Finplan after
			// printing, and the PDF is created after both preview and print.
			string str = a.q.큽큾() + ( cbxTip.SelectedIndex + 1 ) + a.q.큽탃();
			if ( Analitika.Checked == false ) str += a.q.큽큝();
			Finplan.RowFilter = str;
			PlnPlanListRep ppl = new PlnPlanListRep( this );
			if ( btnIspis.Mod == 1 )
				ppl.Preview( );
			else
				ppl.Print( );
			ppl.CreatePdfFile( );
		}

		private void btnSpremi_Click( object sender, EventArgs e )
		{
			string str = a.q.탋큸() + Datum.Text + a.q.탒킖() + Izvjestaj + a.q.탋킪();
			Data.SaveDataAsXml( Finplan, str );
			// With the exit button focused, a later leave of the header panel returns without
			// rebuilding.
			btnIzlaz.Focus( );
		}
	}
}
