/*
 * Read-only grid listing the accounts sorted by id, with a year box above it. The table is loaded
 * in the constructor, and the view is bound to the grid on Load. The print button builds a
 * StandardReport from the same view and grid columns, and the year box text goes into the report's
 * subtitle.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using a;

namespace Altetro 
{
	public class KontoList : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label Poruka1;
		private myGridView Grid;
		private PrintBtn cmdPreview;
		private ExitBtn Cancel;
		private System.Windows.Forms.TextBox Txtgod;

		private TKonto refTKonto = new TKonto();
		private DataView Konto;
		private System.Windows.Forms.HelpProvider helpProvider1;

		public KontoList()
		{
			InitializeComponent();

			// druge inicijalizacije
			refTKonto.Da.Fill(refTKonto.Table);		// Fill Table
			Konto = new DataView(refTKonto.Table);	// Create DataView
			Konto.Sort = q.탇() ;
			// dodatne inicijalizacije
			this.Text = q.탁클() + User.Naziv + q.킆탖();

			this.helpProvider1.HelpNamespace = User.WebHelp + q.큶킹() ;
			// Pre-filled with the user's year; the edited text is used only in the printed
			// subtitle.
			Txtgod.Text = User.Godina.ToString();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Poruka1 = new System.Windows.Forms.Label();
			Grid = new myGridView();
			cmdPreview = new PrintBtn() ;
			Cancel = new ExitBtn() ;
			Txtgod = new System.Windows.Forms.TextBox();
			helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// Poruka1
			// 
			this.Poruka1.Font = new System.Drawing.Font(q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Poruka1.Location = new System.Drawing.Point(0, 3);
			this.Poruka1.Name = q.탁킲();
			this.Poruka1.Size = new System.Drawing.Size(544, 31);
			this.Poruka1.TabIndex = 1;
			this.Poruka1.Text = q.큶탂();
			this.Poruka1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Grid.AdjustWidth = 0;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.ColArray = null;
			this.Grid.DataMember = q.탁큽();
			this.Grid.Location = new System.Drawing.Point(6, 39);
			this.Grid.Name = q.탁큫();
			this.Grid.ReadOnly = true;
			this.Grid.Size = new System.Drawing.Size(538, 477);
			this.Grid.TabIndex = 2;
			this.Grid.TabStop = false;
			this.cmdPreview.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmdPreview.Location = new System.Drawing.Point(101, 531);
			this.cmdPreview.Mod = 0;
			this.cmdPreview.Name = q.탁큳();
			this.cmdPreview.PreviewText = q.탁탊();
			this.cmdPreview.PrintText = q.탁킼();
			cmdPreview.Simplex = false;

			this.cmdPreview.Size = new System.Drawing.Size(120, 30);
			this.cmdPreview.TabIndex = 3;
			this.cmdPreview.Text = q.탁킼();
			this.cmdPreview.Click += new System.EventHandler(Print_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Cancel.Location = new System.Drawing.Point(328, 531);

			this.Cancel.Name = q.탁큨();
			this.Cancel.Size = new System.Drawing.Size(120, 30);
			this.Cancel.TabIndex = 4;
			this.Cancel.Text = q.탁킌();
			// 
			// Txtgod
			// 
			this.Txtgod.Location = new System.Drawing.Point(331, 5);
			this.Txtgod.Name = q.큶탌();
			this.Txtgod.Size = new System.Drawing.Size(53, 26);
			this.Txtgod.TabIndex = 0;
			this.Txtgod.Text = q.탁큽();
			// 
			// KontoList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(551, 573);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.cmdPreview);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.Txtgod);
			this.Controls.Add(this.Poruka1);
			this.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = q.큶킀();
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.KontoList_Load);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		[STAThread()]
		static public DialogResult Run()
		{
			KontoList app = new KontoList();

			return app.ShowDialog();
		}

		private void KontoList_Load(object sender, EventArgs e)
		{
			Grid.DataSource = Konto;
			// The report reuses these columns, so they must be set before printing.
			Grid.ColArray  = new string[]{q.큶큭(), q.큶큿()};
		}

		private void Print_Click(object sender, System.EventArgs e)
		{
			// standard report
			StandardReport dr = new StandardReport();

			dr.dataView = Konto;

			dr.Naslov.Text = q.킹큢();
			dr.pNaslov.Text = q.큶킇() + Txtgod.Text + q.킆큰();

			dr.Columns  = Grid.ColArray;

			// Mod 1 opens a preview; any other value prints directly.
			if(cmdPreview.Mod == 1)
				dr.Preview();
			else
				dr.Print();
		}

	}
}
