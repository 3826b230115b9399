/*
 * Loads every row of a TKupci table through its data adapter, shows the rows read-only in a grid
 * dialog, and prints or previews them as a report. KupList builds the DataView before
 * InitializeComponent and binds it to the grid afterwards. KupListRep then reads that same
 * DataView and the grid's column list from the form, so the report shows the same rows and columns
 * as the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Altetro
{
	public class KupList : Form
	{
		private System.ComponentModel.Container components = null;
		public myGridView Grid;
		private PrintBtn PPrint;
		private ExitBtn BtnIzad;
		private Label NaslovLbl;
		private HelpProvider helpProvider1;
		TKupci Tabela;
		public DataView Kupci;

		public KupList()
		{
			Tabela = new TKupci(); 
			Tabela.Da.Fill(Tabela.Table) ;
			Kupci = new DataView(Tabela.Table);
			InitializeComponent();
			Text = a.q.탁클() + User.Naziv + a.q.킠큥();
			helpProvider1.HelpNamespace = User.WebHelp + a.q.킠킭();
			// The DataView is bound here, after InitializeComponent, because Grid is created there
			// and is still null before that call.
			Grid.DataSource = Kupci;
			Grid.ColArray = new string[] { a.q.킠킐(), a.q.킠킴(), a.q.킠큢(), a.q.킠킿(),
										   a.q.킠킧() };		
		}

		//------------------------------------------------	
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
		//------------------------------------------------------
		private void InitializeComponent()
		{
			this.Grid = new myGridView();
			this.PPrint = new PrintBtn();
			this.BtnIzad = new ExitBtn();
			this.NaslovLbl = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();

			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.ColArray = null;
			this.Grid.DataMember = a.q.탁큽();
			this.Grid.Location = new System.Drawing.Point(0, 50);
			this.Grid.Name = a.q.탁큫();
			this.Grid.ReadOnly = true;
			this.Grid.Size = new System.Drawing.Size(792, 463);
			this.Grid.TabIndex = 0;
			this.Grid.TabStop = false;
			// 
			// PPrint
			// 
			this.PPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.PPrint.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(238)));
			this.PPrint.Location = new System.Drawing.Point(168, 530);
			this.PPrint.Mod = 0;
			this.PPrint.Name = a.q.탁큳();
			this.PPrint.PreviewText = a.q.탁탊();
			this.PPrint.PrintText = a.q.탁킼();
			this.PPrint.Simplex = false;
			this.PPrint.Size = new System.Drawing.Size(120, 30);
			this.PPrint.TabIndex = 1;
			this.PPrint.Text = a.q.탁킼();
			this.PPrint.Click += new System.EventHandler(this.PPrint_Click);
			// 
			// BtnIzad
			// 
			this.BtnIzad.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnIzad.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(238)));
			this.BtnIzad.Location = new System.Drawing.Point(520, 530);
			this.BtnIzad.Name = a.q.탁큨();
			this.BtnIzad.Size = new System.Drawing.Size(120, 30);
			this.BtnIzad.TabIndex = 2;
			this.BtnIzad.Text = a.q.탁킌();
			// 
			// NaslovLbl
			// 
			this.NaslovLbl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
				System.Windows.Forms.AnchorStyles.Right;
			this.NaslovLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.NaslovLbl.Font = new System.Drawing.Font(a.q.큤(), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(238)));
			this.NaslovLbl.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.NaslovLbl.Location = new System.Drawing.Point(0, 0);
			this.NaslovLbl.Name = a.q.탁탄();
			this.NaslovLbl.Size = new System.Drawing.Size(792, 50);
			this.NaslovLbl.TabIndex = 3;
			this.NaslovLbl.Text = a.q.킠킾();
			this.NaslovLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.PPrint);
			this.Controls.Add(this.BtnIzad);
			this.Controls.Add(this.NaslovLbl);
			this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = a.q.킠탅();
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		//----------------------------------------------------
		[STAThread]
		public static DialogResult Run()
		{
			KupList f=new KupList() ;
			return f.ShowDialog() ;
		}

		//---------------------------------------
		private void PPrint_Click(object sender, System.EventArgs e)
		{
		    KupListRep Rep = new KupListRep (this) ;
			// When Mod is 1 the report is previewed; any other value prints it. The PDF file is
			// written in both cases.
			if (PPrint.Mod == 1)
				Rep.Preview() ;
			else 
				Rep.Print() ;
			Rep.CreatePdfFile();
		}
	}

	//------------------------------------------------------------
	//------------------------------------------------------------
	//------------------------------------------------------------
	public class KupListRep: StandardReport
	{
		KupList refForm;
	    
		public KupListRep(KupList refForm)
		{
			this.refForm = refForm;
			string sFileName = a.q.큦큽() ;
			PdfFilePath = Udf.GetArhivaDir(a.q.큦탋())+sFileName; 
			
			dataView = refForm.Kupci ;
			Naslov.Text = a.q.킠킾();
			pNaslov.Text = a.q.탁큽();
			PageHeader.Height = 125;
			Columns = refForm.Grid.ColArray ;
		}
	}
}
