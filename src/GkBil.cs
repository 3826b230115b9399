/*
 * Builds and shows the BILANCA rows for one chosen date in a dialog form. When the top panel loses
 * focus, Datum_Leave loads the stored rows for the date in the combo. If none exist, or F5 was
 * pressed, NovaBilanca first builds them from GK. Datum_Leave then works out each row's saldo and
 * the totals in Suma, and FillQry copies the rows into the display table Qry, adding group, class
 * and analytic total rows as the checkboxes ask. Bilanca must stay sorted by KONTO, because
 * grouping and AddRecord's Find both rely on that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro {
	public class GkBil : Form {
		private System.ComponentModel.IContainer components;
		private PrintBtn btnPrint;
		private ExitBtn btnExit;
		private Panel pnlTop;
		private Label label1;
		private Label label3;
		protected myGridView Grid;
		protected CheckBox Grupa;
		protected CheckBox PoKlasama;
		protected CheckBox Analitika;
		private MyToolTip myToolTip1;
		private HelpProvider helpProvider1;
		public ComboBox Datum;
		protected CheckBox Grupa6;
		private ProcesBtn btnProcesso;
		private TBilanca tBilanca;
		protected DataView Bilanca;
		/// <summary>
		/// Current Bilanca row. CopyRow, AddRowValue and MinusRowValue all read it, so it must be
		/// set before each of those calls.
		/// </summary>
		protected DataRowView row;
		/// <summary>
		/// Base select text saved once, so each date filter is appended to the original command
		/// rather than to the previous filter.
		/// </summary>
		private String bilancaCommand;
		private TKonto tKonto;
		protected DataView Konto;
		private TKlasifi tKlasifi;
		private DataView rudi;
		private DateTime mDatum;
		protected DataTable QryT;
		public DataView Qry;
		/// <summary>
		/// Running totals for the current group and class. AddRow resets them to zero each time it
		/// emits a total row.
		/// </summary>
		public double[] mGrupa;
		public double[] mKlasa;
		/// <summary>
		/// Totals from Datum_Leave: [0] POCETNO, [1] POTRAZUJE, [2] DUGUJE, [3] NEIZIspisa, [4]
		/// debit saldo, [5] credit saldo.
		/// </summary>
		public double[] Suma;
		/// <summary>
		/// Set only while an F5 reload runs, to force NovaBilanca even when stored rows exist.
		/// </summary>
		private bool refresh;

		public GkBil()
		{
			tBilanca = new TBilanca();
			bilancaCommand = tBilanca.Da.SelectCommand.CommandText;

			// Column positions matter here. AddRowValue, MinusRowValue and AddRow read Bilanca
			// columns 1 to 6 by index, so changing this removal or the added columns shifts which
			// values are summed.
			tBilanca.Table.Columns.RemoveAt(5);
			String[] gUpda = {"DUGUJE","POTRAZUJE"};
			Data.AddTableColumns(tBilanca.Table,gUpda);

			Bilanca = new DataView(tBilanca.Table);
			tKonto = new TKonto();
			Konto = new DataView(tKonto.Table);
			tKonto.Da.Fill(tKonto.Table);
			tKlasifi = new TKlasifi();
			// Keeps only classification rows whose trimmed OZNAKA_RED is one character long; rudi
			// sorts them by kpl so AddRow can use Find.
			tKlasifi.Da.SelectCommand.CommandText += " WHERE LEN(RTRIM(OZNAKA_RED))=1";
			tKlasifi.Da.Fill(tKlasifi.Table);
			rudi = new DataView(tKlasifi.Table,"","kpl",DataViewRowState.CurrentRows);
			QryT = new DataTable{TableName= "Qry"};
			// AddRow and CopyRow fill only the columns whose names appear both here and in
			// Bilanca.
			String[] gFild = {"TIP", "OZNAKA_RED", "KONTO", "NAZIV", "POCETNO","POTRAZUJE","DUGUJE", "SALDO_D","SALDO_P"};
			Data.AddTableColumns(QryT,gFild);
			Qry = new DataView(QryT);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Text = "BILANCA USPJEHA za "+ User.Naziv;
			helpProvider1.HelpNamespace = User.WebHelp + "bi"+"la"+"nca"+"_"+"u"+"spj"+"eh"+"a"+("."+"ht"+"ml");
			
			btnPrint.Enabled = User.Valid;

			Data.ListaDatuma("bil"+"an"+"cau", ref Datum, "");
			// Warns when the date list holds more than 16 entries; the form still opens either
			// way.
			if (Datum.Items.Count>16) {
				Javi.Poruka(1,"Pred"+"ug"+"ačk"+"a"+"spisa"+" "+"dat"+"u"+"ma "+"za"+" "+"bil"+"anc"+("u"+"u"+"sp"+"jeha.\n"+"B"+"ri"+"šite"+" "+"st"+" "+"poda"+"ta"+"ke"+" "+"kao"+" "+"py"+"3"+"1/1"+"9"+"9"+"8"+" "+"d"+"a"+" "+"risa"+"tc"+" "+"p"+"otra"+"j"+" "+"utrošak"+" "+"memorije"+" "+"i"+" "+"uno"+" "+"v"+"rijemea"));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.Datum = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Grupa = new System.Windows.Forms.CheckBox();
			this.PoKlasama = new System.Windows.Forms.CheckBox();
			this.Analitika = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.Grupa6 = new System.Windows.Forms.CheckBox();
			this.btnPrint = new Altetro.PrintBtn();
			this.btnExit = new Altetro.ExitBtn();
			this.Grid = new Altetro.myGridView();
			this.myToolTip1 = new Altetro.MyToolTip( this.components );
			this.btnProcesso = new Altetro.ProcesBtn();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTop.BackColor = System.Drawing.SystemColors.Control;
			this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlTop.Controls.Add(this.Datum);
			this.pnlTop.Controls.Add(this.label1);
			this.pnlTop.Controls.Add( this.label3 );
			this.pnlTop.Font = new System.Drawing.Font("Ari"+"al", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.pnlTop.ForeColor = System.Drawing.Color.MediumBlue;
			this.pnlTop.Location = new System.Drawing.Point(  0,  0 );
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1067, 72);
			this.pnlTop.TabIndex = 0;
			this.pnlTop.Leave += new System.EventHandler(this.Datum_Leave);
			// 
			// Datum
			// 
			this.Datum.Location = new System.Drawing.Point(497, 31);
			this.Datum.Name = "Datum";
			this.Datum.Size = new System.Drawing.Size(128, 30);
			this.Datum.TabIndex = 5;
			this.myToolTip1.SetToolTip(this.Datum, "Pri"+"tis"+"n"+"i DE"+"LE"+"TE"+" za bri"+"sa"+"nje");
			this.Datum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GkBil_KeyDown);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Ari"+"al", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label1.Location = new System.Drawing.Point(0, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(1065, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "BIL"+"AN"+"CA"+" "+"U"+"SP"+"J"+"EH"+"A";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(426, 37);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 22);
			this.label3.TabIndex = 1;
			this.label3.Text = "Da"+"tum"+":";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Grupa
			// 
			this.Grupa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Grupa.Checked = true;
			this.Grupa.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Grupa.Font = new System.Drawing.Font("Ari"+"al", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Grupa.Location = new System.Drawing.Point(668, 491);
			this.Grupa.Name = "Grupa";
			this.Grupa.Size = new System.Drawing.Size(210, 19);
			this.Grupa.TabIndex = 7;
			this.Grupa.Text = "Pri"+"ka"+"ži"+" "+"tot"+"ale"+" "+"p"+"o "+"GRUP"+"I";
			this.Grupa.Click += new System.EventHandler(this.CheckBox_Click);
			// 
			// PoKlasama
			// 
			this.PoKlasama.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.PoKlasama.Checked = true;
			this.PoKlasama.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PoKlasama.Font = new System.Drawing.Font("Ari"+"al", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.PoKlasama.Location = new System.Drawing.Point(768, 510);
			this.PoKlasama.Name = "PoKlasama";
			this.PoKlasama.Size = new System.Drawing.Size(217, 19);
			this.PoKlasama.TabIndex = 8;
			this.PoKlasama.Text = "Pri"+"ka"+"ži"+" "+"tot"+"ale"+" "+"p"+"o K"+"LA"+"SI";
			this.PoKlasama.Click += new System.EventHandler(this.CheckBox_Click);
			// 
			// Analitika
			// 
			this.Analitika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Analitika.Font = new System.Drawing.Font("Ari"+"al", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Analitika.ForeColor = System.Drawing.Color.Blue;
			this.Analitika.Location = new System.Drawing.Point(12, 493);
			this.Analitika.Name = "Analitika";
			this.Analitika.Size = new System.Drawing.Size(337, 21);
			this.Analitika.TabIndex = 9;
			this.Analitika.TabStop = false;
			this.Analitika.Text = "AN"+"ALI"+"TI"+"ČK"+"I"+" "+"p"+"rik"+"a"+"z ro"+"ba"+" "+"i"+" "+"u"+"sluga "+"("+"RI"+")";
			this.Analitika.Click += new System.EventHandler(this.CheckBox_Click);
			// 
			// Grupa6
			// 
			this.Grupa6.AutoSize = true;
			this.Grupa6.Location = new System.Drawing.Point(877, 491);
			this.Grupa6.Name = "Grupa6";
			this.Grupa6.Size = new System.Drawing.Size(191, 21);
			this.Grupa6.TabIndex = 10;
			this.Grupa6.Text = "Bil"+"anc"+"a"+" "+"P"+"O"+" "+"MIO"+"ŠT"+"I"+"MA";
			this.Grupa6.UseVisualStyleBackColor = true;
			this.Grupa6.Visible = false;
			this.Grupa6.Click += new System.EventHandler(this.Grupa6_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrint.Font = new System.Drawing.Font("Ari"+"al", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnPrint.Location = new System.Drawing.Point( 200, 531 );
			this.btnPrint.Mod = 1;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.PreviewText = "Pr"+"egl"+"ed...";
			this.btnPrint.PrintText = "Šta"+"mpa"+"...";
			this.btnPrint.Simplex = false;
			this.btnPrint.Size = new System.Drawing.Size(130, 30);
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Text = "Pr"+"egl"+"ed...";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font("Ari"+"al", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnExit.Location = new System.Drawing.Point( 736, 531 );
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(130, 30);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "Iz"+"laz";
			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.ColArray = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Ari"+"al", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.ColumnHeadersHeight = 24;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Ari"+"al", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EnableHeadersVisualStyles = false;
			this.Grid.Font = new System.Drawing.Font("Ari"+"al", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Grid.Location = new System.Drawing.Point(0, 72);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowHeadersWidth = 25;
			this.Grid.RowTemplate.Height = 24;
			this.Grid.Size = new System.Drawing.Size(1067, 416);
			this.Grid.TabIndex = 1;
			// 
			// myToolTip1
			// 
			this.myToolTip1.AutomaticDelay = 6000;
			this.myToolTip1.AutoPopDelay = 60000;
			this.myToolTip1.InitialDelay = 10;
			this.myToolTip1.IsBalloon = true;
			this.myToolTip1.ReshowDelay = 10;
			// 
			// btnProcesso
			// 
			this.btnProcesso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.btnProcesso.Location = new System.Drawing.Point(463, 531);
			this.btnProcesso.Name = "btnProcesso";
			this.btnProcesso.TabIndex = 11;
			this.btnProcesso.TabStop = false;
			this.btnProcesso.Text = "Po"+"sP"+"roce"+"sso";
			this.myToolTip1.SetToolTip(this.btnProcesso, "Ev"+"id"+"en"+"tira"+" o"+"bje"+"kte"+","+" "+"pr"+"ekon"+"již"+"en"+"jaisl"+"."+"isl"+"."+".");
			this.btnProcesso.Click += new System.EventHandler(this.btnProcesso_Click);
			// 
			// GkBil
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 17);
			this.ClientSize = new System.Drawing.Size (1067, 569);
			this.Controls.Add(this.btnProcesso);
			this.Controls.Add( this.Grupa6 );
			this.Controls.Add( this.btnPrint );
			this.Controls.Add( this.btnExit);
			this.Controls.Add( this.pnlTop );
			this.Controls.Add( this.Grid );
			this.Controls.Add( this.Grupa);
			this.Controls.Add( this.PoKlasama);
			this.Controls.Add( this.Analitika);
			this.Font = new System.Drawing.Font("Ari"+"al", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "Gk"+"Bi"+"l";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bi"+"lan"+"ca"+" "+"u"+"sp"+"je"+"ha";
			this.Load += new System.EventHandler(this.GkBil_Load);
			this.pnlTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion

		[STAThread]

		public static DialogResult Run()
		{
			// Opens the form as a modal dialog and returns its result; the exit button carries
			// DialogResult.Cancel.
			GkBil gkBil = new GkBil();
			return gkBil.ShowDialog();
		}

		private void GkBil_Load(object sender, EventArgs e)
		{
			Grid.Font = new Font(User.FormFont,9);
			Grid.DataSource = Qry;
			Grid.AdjustWidth = 3;
			Grid.ColArray = new string[] {"Šifra","N a z i v","POCETNO", "POTRAZUJE","DUGUJE","SALDO_D","SALDO_P", "GL.KNJ."};
		}
		private void GkBil_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 reloads the date with refresh set, so the stored balance is rebuilt; the flag is
			// cleared right after so later loads only rebuild when empty.
			if (e.KeyCode==Keys.F5)
			{
				refresh=true;
				Datum_Leave(this,e);
				refresh=false;
			}
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool isViraz=false;
			// Acts only on Delete while the date combo has focus. After a Yes to the prompt, it
			// runs the command with the combo text bound to @DATUM, clears the loaded rows and
			// refills the date list.
			if (Datum.Focused)
			{
				if (msg.WParam.ToInt32()==(Int32)Keys.Delete)
				{
					if (Javi.Poruka(3,"Br"+"is"+"anj"+"e "+"b"+"i"+"lan"+"c"+"e"+" u"+"s"+"pje"+"ha"+" "+"z"+"a d"+"at"+"um"+" "+Datum.Text)==DialogResult.Yes){
						string command="D"+"ELE"+"TE"+" "+"FROM"+" "+"BILA"+"NCA"+" "+"" +
							"WH"+"ER"+"E"+" "+"D"+"ATU"+"M"+" "+"="+" "+"@DATUM";

						FbConnection myConnection = new MyConn().Conn;
						FbCommand myCommand = new FbCommand( command, myConnection );
						myCommand.Parameters.AddWithValue("@DATUM", Datum.Text);
						myConnection.Open();
						myCommand.ExecuteNonQuery();
						myConnection.Close();

						Javi.Poruka(""+"Izbr"+("isa"+"na"+" b"+"il"+"anca"+" u"+"sp"+"jeha"+" "+"za"+" d"+"at"+"um "+""+Datum.Text+"") );

						tBilanca.Table.Clear();
						Datum.Items.Clear();
						Data.ListaDatuma("bilancau", ref Datum, "");
					}
					// Returning true marks Delete as handled even when the prompt is declined, so
					// the combo does not also act on the key.
					isViraz=true;
				}
			}
			return isViraz;
		}
		private void Datum_Leave( object sender, EventArgs e )
		{
			// Leaving the panel toward the exit button skips validation and loading, so the form
			// can close without a valid date.
			if (btnExit.Focused)
			{
				return;
			}
			try
			{
				// Unparseable text shows a message and returns focus to the combo. Valid text is
				// rewritten as dd.MM.yyyy, the form used in the query and in NovaBilanca.
				mDatum = Convert.ToDateTime(Datum.Text);
				Datum.Text = mDatum.ToString("dd"+"."+"MM"+"."+"yyyy");
			}
			catch
			{
				Javi.Poruka("Datu"+"m je"+" "+"nei"+"sp"+"ravan"+".Un"+"es"+"ite das"+"tu"+"m i"+"spr"+"avn"+"o!");
				Datum.Focus();
				return;
			}
			if (Bilanca.Count>0)
			{
				tBilanca.Table.Clear();
			}
			tBilanca.Da.SelectCommand.CommandText= bilancaCommand +
				" AND DATUM = '" + "" + Datum.Text + "" + "'";
			tBilanca.Da.Fill(tBilanca.Table);
			// Sorting by KONTO keeps accounts of a group contiguous for FillQry and enables the
			// Find calls in AddRecord, which NovaBilanca uses on this view.
			Bilanca.Sort= "KONTO";
			Grid.DataSource = null;
			if (Bilanca.Count==0 || refresh)
			{
				NovaBilanca(tBilanca,Bilanca,mDatum);
			}
			Grid.DataSource = Bilanca;
			Suma = new double[6];
			foreach (DataRowView R in Bilanca)
			{
				double mPoc = Convert.ToDouble(R["PoceTNO"]);
				double mPot = Convert.ToDouble(R["POTRAZUJE"]);
				double mDug = Convert.ToDouble(R["DUGUJE"]);
				double mIsp = Convert.ToDouble(R["NEIZIspisa"]);
				// Example: POCETNO 100, DUGUJE 50, POTRAZUJE 30, NEIZIspisa 20 gives 100, stored
				// in SALDO_D. A result of -20 stores 20 in SALDO_P instead.
				double saldo= mPoc + mDug - mPot - mIsp;
				Suma[0]+=mPoc;Suma[1]+=mPot;Suma[2]+=mDug;Suma[3]+=mIsp;
				R.BeginEdit();
				if (saldo>=0)
				{
					R["SALDO_D"]=saldo;
					Suma[4]+=saldo;
				}
				else
				{
					R["SALDO_P"]= -saldo;
					Suma[5]-=saldo;
				}
				R.EndEdit();
			}
			// The 0.009 tolerance allows for floating-point rounding. The first check compares
			// total POCETNO with POTRAZUJE; the second compares DUGUJE with NEIZIspisa.
			if (Math.Abs(Suma[0]-Suma[1])>0.009)
			{
				Javi.Poruka("Neispra"+"vna"+" b"+"il"+"anca"+" "+"-"+" "+"gre"+"š"+"ka"+" "+"na"+" "+"P"+"oce"+"TNO");
			}
			if (Math.Abs(Suma[2]-Suma[3])>0.009)
			{
				Javi.Poruka("Neispra"+"vna"+" b"+"il"+"anca"+" "+"-"+" "+"gre"+"š"+"ka"+" "+"na"+" "+"" + "D" + "UG" + "UJE /" + " P" + "OTRAZUJE" + "");
			}
			FillQry();
		}

		private void CheckBox_Click( object sender, EventArgs e )
		{
			FillQry();
		}

		/// <summary>
		/// Rebuilds Qry from Bilanca in KONTO order. A group is the first three characters of KONTO
		/// and a class is the first character, so each account must have three characters when
		/// group totals are on. A total row is emitted when the prefix changes, and once more after
		/// the loop.
		/// </summary>
		public virtual void FillQry() {
			Cursor.Current=Cursors.WaitCursor;

			Grid.DataSource = null;
			QryT.Clear();
			double[] rAna = new double[6];
			double[] cAna = new double[6];
			mGrupa = new double[6];
			mKlasa = new double[6];
			string lastGrupa="";
			string lastKlasa="";

			for (int I=0;I<Bilanca.Count;I++)
			{
				row = Bilanca[I];
				String mKonto = row["KonTo"].ToString();

				// GRUPA
				if (Grupa.Checked)
				{
					if (mKonto.Substring(0,3)!= lastGrupa)
					{
						if (lastGrupa!="") AddRow(3, ""+"UKUP"+"NO"+" "+"GRU"+"PA"+" "+""+lastGrupa+"", mGrupa);
						lastGrupa= mKonto.Substring(0,3);
					}
					AddRowValue(mGrupa);
				}

				// KLASA
				if (PoKlasama.Checked)
				{
					if (mKonto.Substring(0,1)!= lastKlasa)
					{
						if (lastKlasa!="") AddRow(1, ""+"UKUP"+"NO"+" "+"KL"+"AS"+"A"+" "+""+lastKlasa+"", mKlasa);
						lastKlasa= mKonto.Substring(0,1);
					}
					AddRowValue(mKlasa);
				}
				if (Analitika.Checked)
				{
					// A row containing the User.Kpl[1] marker starts a block. The adds just made
					// for its first row are undone, the whole block is summed into rAna, and
					// AddAnalitika then puts the block total back into the group and class sums.
					// The block's rows are not copied; only its total row is added.
					if (mKonto.IndexOf(User.Kpl[1])>-1)
					{
						if (Grupa.Checked) MinusRowValue( mGrupa );
						if (PoKlasama.Checked) MinusRowValue( mKlasa );
						// Consumes consecutive rows containing the same marker; past the last
						// row the account is empty, so the block ends there.
						while (mKonto.IndexOf(User.Kpl[1])>-1)
						{
							row=Bilanca[I];
							AddRowValue(rAna);
							I=I+1;
							mKonto= I < Bilanca.Count ? Bilanca[I]["KONTO"].ToString() : "";
						}
						AddAnalitika(rAna);
						AddRow(13, ""+"UKUP"+"NO"+" "+""+User.Kpl[1]+"",rAna);
						I -= 1;
						continue;
					}
					// Same handling for the User.Kpl[2] marker, summed in cAna.
					if (mKonto.IndexOf(User.Kpl[2])>-1)
					{
						if (Grupa.Checked) MinusRowValue( mGrupa );
						if (PoKlasama.Checked) MinusRowValue( mKlasa );
						while (mKonto.IndexOf(User.Kpl[2])>-1)
						{
							row=Bilanca[I];
							AddRowValue(cAna);
							I=I+1;
							mKonto= I < Bilanca.Count ? Bilanca[I]["KONTO"].ToString() : "";
						}
						AddAnalitika(cAna);
						AddRow(13, ""+"UKUP"+"NO"+" "+""+User.Kpl[2]+"",cAna);
						I -= 1;
						continue;
					}
				}
				// REDOVI BILANCE
				CopyRow();
			}
			// Zadnji TOTAL po Grupi
			if (Grupa.Checked) 
				AddRow(3, ""+"UKUP"+"NO"+" "+"GRU"+"PA"+" "+""+lastGrupa+"", mGrupa);
			if (PoKlasama.Checked) 
				AddRow(1, ""+"UKUP"+"NO"+" "+"KL"+"AS"+"A"+" "+""+lastKlasa+"", mKlasa);

			// Dohvat naziva konta
			foreach (DataRowView R in Qry)
			{
				string mKonto = R["KonTo"].ToString();
				R.BeginEdit();
				Konto.RowFilter = "KonTo LIKE '" + "" + mKonto + "" + "'";
				if (Konto.Count>0)
				{
					string mNaziv = Konto[0]["NAZIV"].ToString();
					if (mNaziv.Length>0)
						R["NAZIV"] = mNaziv;
				}
				R.EndEdit();
			}

			Grid.DataSource = Qry;
			Cursor.Current = Cursors.Default;
		}
		protected void AddRow(int tip,String konto, double[] suma)
		{
			string konto2 = konto.Trim();
			int posz = konto2.IndexOf(" ");
			string kod = konto2.Substring(posz+1);

			int pos=-1;
			pos=rudi.Find(kod);

			DataRowView R=Qry.AddNew();
			R.BeginEdit();
			if (pos>-1)
			{
				R["KONTO"]=rudi[pos]["kpl"];
				R["NAZIV"]= Udf.MaxLength(rudi[pos]["NAZIV"].ToString(),40);
			} else {
				R["NAZIV"]=konto;
			}
			R["TIP"]=tip;
			for (int I=0;I<6;I++)
			{
				// Each sum goes to the Qry column of the Bilanca column AddRowValue read it from;
				// the sum is reset to zero here so the next group starts fresh.
				string col = Bilanca.Table.Columns[I+1].ColumnName;
				if (QryT.Columns.Contains(col)) R[col]=suma[I];
				suma[I]=0;
			}
			R.EndEdit();
		}
		/// <summary>
		/// Adds a finished analytic block's totals to the group and class sums, but only for the
		/// totals currently switched on.
		/// </summary>
		public virtual void AddAnalitika(double[] Analitika)
		{
			for (int i = 0; i < 6; i++)
			{
				if (Grupa.Checked)
				{
					mGrupa[i] += Analitika[i];
				}
				if (PoKlasama.Checked)
				{
					mKlasa[i] += Analitika[i];
				}
			}
		}

		protected void CopyRow ()
		{
			DataRowView R=Qry.AddNew();
			R.BeginEdit();
			// Copies the Bilanca columns that Qry has, by name.
			foreach (DataColumn c in QryT.Columns)
			{
				if (Bilanca.Table.Columns.Contains(c.ColumnName)) R[c.ColumnName]=row[c.ColumnName];
			}
			R["TIP"]=0;
			R.EndEdit();
		}
		protected void AddRowValue(double[] suma)
		{
			for (int I = 0; I < 6; ++I)
			{
				// Adds Bilanca columns 1 to 6 of the current row into suma[0..5], in the same
				// order AddRow writes back out.
				suma[I] += Convert.ToDouble(row[I+1]);
			}
		}
		protected void MinusRowValue(double[] suma)
		{
			for (int I = 0; I < 6; ++I)
			{
				suma[I] -= Convert.ToDouble(row[I+1]);
			}
		}

		// STATIC method for bilanca
		public static void NovaBilanca(TBilanca tBilanca,DataView Bilanca, DateTime mDatum){
			string mDat= mDatum.ToString("dd"+"."+"MM"+"."+"yyyy");
			bool bpo=true;
			// On 1 January a confirmation is asked; answering No sets bpo false, which adds
			// MJESEC>0 to the two later queries.
			if (mDat.Substring(0,5)=="01"+"."+"01" && 
				 Javi.Poruka(3, ""+"S"+"tvar"+"no"+" "+"žel"+"ite"+" "+"obr"+"isa"+"t"+"i p"+"ostoj"+"eć"+"u bil"+"an"+"cu?")==DialogResult.No) {
				 bpo=false;
			 }
			Cursor.Current = Cursors.WaitCursor;
			// Clearing the table empties the view, so this loop runs at most once.
			while (Bilanca.Count>0)
			{
				string command="D"+"ELE"+"TE"+" "+"FROM"+" "+"BILA"+"NCA"+" " +
					"W"+"HER"+"E"+" "+"D"+"ATU"+"M"+" "+"="+" "+"'"+ "" + mDat + "" + "'";
				Data.ExecuteCommand(command);
				Javi.Poruka(""+"Obr"+"isa"+"na"+" "+"bil"+"anca"+" "+"u"+"spj"+"eh"+"a"+" "+"za"+" "+"dat"+"um"+" "+""+mDat+"");
				tBilanca.Table.Clear();
			}
			TGk tGk = new TGk();
			DataView Gk= new DataView(tGk.Table);
			// stanje na POČETKU godine
			string kp="";
			double da=0;
			int yy= mDatum.Year;
			StringBuilder sql = new StringBuilder("SE"+"LE"+"CT"+" "+"K"+"O"+"NT"+"O"+",KPL"+",DUG"+"UJ"+"E"+"-"+"PO"+"TRA"+"ZUJE"+" "+"AS"+" "+"SA"+"LD"+"O");
			sql.Append(" FROM GK");
			sql.Append(" WHE"+"RE"+" "+"GO"+"DIN"+"A"+" "+"="+" "+""+yy+"" + " A" + "ND" + " MJ" + "ES" + "EC" + " <1 " + "");
			sql.Append(" ORD"+"ER"+" "+"BY"+" "+"K"+"O"+"NT"+"O");
			tGk.SelectCmnd.CommandText = sql.ToString();
			tGk.Table.Clear();
			tGk.Da.Fill(tGk.Table);
			foreach (DataRowView R in Gk)
			{
				kp= R["KONTO"].ToString();
				da= Convert.ToDouble(R["saldo"]);
				// Rows with a blank KONTO are booked by their KPL into POTRAZUJE; the others go
				// into POCETNO.
				if (kp.Trim().Length>0)
				{
					AddRecord(Bilanca,mDatum,kp,"POCETNO",da);
				} else {
					kp= R["KPL"].ToString();
					AddRecord(Bilanca,mDatum,kp,"POTRAZUJE",da);
				}
			}
			sql = new StringBuilder("SE"+"LE"+"CT"+" "+"K"+"O"+"NT"+"O"+",S"+"UM"+"("+"IP_"+"OSNOV"+"ICA+IP"+"_"+"PD"+"V"+"+"+"P"+"DV"+")" + " " + "AS" + " " + "SA" + "LD" + "O");
			sql.Append(" FROM GK");
			// Sums up to the chosen date, for accounts starting with 13 or 77, grouped by KONTO
			// into DUGUJE.
			sql.Append(" WHERE GODINA=" + yy + " AND DATUM<='" + mDatum.ToString("dd.MM.yyyy"));
			sql.Append("' AND (SUBSTRING(KONTO FROM 1 FOR 2)='13' OR SUBSTRING(KONTO FROM 1 FOR 2)='77')");
			if (!bpo) {
				sql.Append(" AND MJESEC>0");
			}
			sql.Append(" GR"+"OU"+"P"+" "+"BY"+" "+"K"+"O"+"NT"+"O");
			tGk.SelectCmnd.CommandText = sql.ToString();
			tGk.Table.Clear();
			tGk.Da.Fill(tGk.Table);
			foreach (DataRowView R in Gk)
			{
				kp= R["KONTO"].ToString();
				da= Convert.ToDouble(R["saldo"]);
				AddRecord(Bilanca,mDatum,kp,"DUGUJE",da);
			}
			sql = new StringBuilder("SE"+"LE"+"CT"+" "+"K"+"P"+"L"+",S"+"UM"+"("+"IZ_"+"POR"+"EZ"+"+IZ_"+"PD"+"V"+")" + " " + "AS" + " " + "SA" + "LD" + "O");
			sql.Append(" FROM GK");
			// Sums up to the chosen date, for accounts starting with 23 or 76, grouped by KPL into
			// NEIZIspisa; rows with a blank KPL are skipped.
			sql.Append(" WHERE GODINA=" + yy + " AND DATUM<='" + mDatum.ToString("dd.MM.yyyy"));
			sql.Append("' AND (SUBSTRING(KONTO FROM 1 FOR 2)='23' OR SUBSTRING(KONTO FROM 1 FOR 2)='76')");
			if (!bpo) {
				sql.Append(" AND MJESEC>0");
			}
			sql.Append(" GROUP BY KPL");
			tGk.SelectCmnd.CommandText = sql.ToString();
			tGk.Table.Clear();
			tGk.Da.Fill(tGk.Table);
			foreach (DataRowView R in Gk)
			{ 
				kp= R["KPL"].ToString();
				if (kp.Trim().Length==0) continue;
				da= Convert.ToDouble(R["saldo"]);
				AddRecord(Bilanca,mDatum,kp,"NEIZIspisa",da);
			}
			// Write BILANCA
			tBilanca.Da.Update(tBilanca.Table);

			// POREDIVANJE BILANCE I KONTNOG PLANA
			TKonto tKonto = new TKonto();
			DataView vKonto = new DataView(tKonto.Table);
			tKonto.Da.Fill(tKonto.Table);
			vKonto.Sort = "KONTO";
			string greska="";
			int brojac=0;
			foreach (DataRowView R in Bilanca)
			{
				String konto= R["KONTO"].ToString().Trim();
				// At most four unknown accounts are listed in the message; the rest are counted as
				// checked but not shown.
				if (vKonto.Find(konto)<0 && brojac<4)
				{
					greska += konto+"\n";
					brojac++;
				}
			}
			if (greska!="")
			{
				Javi.Poruka(""+"G"+"re"+"ška"+" "+"u"+" K"+"ON"+"TN"+"O"+"M P"+"LAN"+"U"+" "+"na"+" "+"dat"+"umi"+"m"+"a"+":"+"\n"+""+greska+"" + "O" + "BR" + "IŠ" + "ITE" + " "+"S"+"VE"+" "+"NE"+"IS"+"P"+"RAV"+"N"+"E"+" "+"b"+"il"+"anc"+"a"+"/"+"G"+"k"+" "+"!"+"");
			} else {
				Javi.Poruka(""+"No"+"v"+"e"+" "+"stav"+"ke"+" "+" "+"ili"+"jn"+"i"+" "+"m"+"j"+"es"+"ta"+" "+"s"+"u"+" "+"au"+"to"+"m"+"at"+"ski"+" "+"napra"+"vlje"+"n"+"e"+".Mog"+"u s"+"e p"+"rom"+"ije"+"niti"+".");
			}
			Cursor.Current = Cursors.Default;
		}

		private static void AddRecord(DataView view, DateTime mDatum, string konto, string kpo, double isp)
		{
			DataRowView R;
			// Find needs the view sorted by KONTO. A new account gets a row carrying the date, the
			// account and the value. An existing one accumulates; for example, POCETNO 100 then 50
			// gives 150.
			int pi = view.Find(konto);
			if (pi == -1) { //ne postoji
				R = view.AddNew();
				R.BeginEdit();
				R["datum"] = mDatum;
				R["konto"] = konto;
				R[kpo] = isp;
				R.EndEdit();
			} else {
				R = view[pi];
				R.BeginEdit();
				R[kpo] = Convert.ToDouble(R[kpo]) + isp;
				R.EndEdit();
			}
		}
		// Print Preview & Print
		private void btnPrint_Click (object sender,EventArgs e)
		{
			GkBilRep GK = new GkBilRep(this);
			// Mode 0 prints and also writes a PDF; any other mode only previews.
			if (btnPrint.Mod == 0)
			{
				GK.Print();
				GK.CreatePdfFile();
			} else {
				GK.Preview();
			}
			
		}
		private void btnProcesso_Click (object sender,EventArgs e)
		{
			// Saves the current Qry rows as XML under a name built from the date text.
			string fileName = "IP_" + Datum.Text;
			Data.SaveDataAsXml(Qry, fileName);
			// With focus on the exit button, a later Leave of the top panel returns early in
			// Datum_Leave.
			btnExit.Focus();
		}
		private void Grupa6_Click (object sender, EventArgs e)
		{
			FillQry();
		}
	}
}
