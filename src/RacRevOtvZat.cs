/*
 * A modal dialog that shows the data of the RacRevOtv form that opens it. Run sets the parent and
 * opens the dialog, and Load then fills two grids and three amount fields from that parent. The
 * upper grid lists the parent's ledger postings (Gk) and the lower, editable grid lists its rows
 * in dtView. Snimi sets a flag on the edited rows that are paid within 0.01 and closes with OK,
 * and Storno and odustat close with Cancel. Nothing is written to a database here; changes stay in
 * the parent's DataSet.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Altetro
{
	public class RacRevOtvZat : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Saldo;
		private NumEdit Ostalo;
		private myGridView rvGrid;
		private myGridView Grid3DF;
        private NumEdit OtvSaldo;
        private ProcesBtn Snimi;
        private ProcesBtn Storno;
        private ExitBtn odustat;
        private NumEdit Preplaceno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label naslov;
        private System.Windows.Forms.HelpProvider Help;

		/// <summary>
		/// Suffixes added to two column headers of Grid3DF. Load replaces both when parent.Key
		/// matches, so it must pick them before it builds the headers.
		/// </summary>
		private string cName = a.q.큶킃();
		private string cName2 = a.q.큶큵();

		/// <summary>
		/// Load reads this, so the form has to be opened through Run.
		/// </summary>
		private RacRevOtv parent;

		public RacRevOtvZat()
		{
			InitializeComponent();
			this.Text = a.q.탁클() + User.Naziv + a.q.큶큯();                   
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

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.Label2 = new System.Windows.Forms.Label();
            this.Saldo = new System.Windows.Forms.Label();
            this.Ostalo = new Altetro.NumEdit();
            this.rvGrid = new Altetro.myGridView();
            this.OtvSaldo = new Altetro.NumEdit();
            this.Snimi = new Altetro.ProcesBtn();
            this.Storno = new Altetro.ProcesBtn();
            this.odustat = new Altetro.ExitBtn();
            this.naslov = new System.Windows.Forms.Label();
            this.Grid3DF = new Altetro.myGridView();
            this.Preplaceno = new Altetro.NumEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.Help = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.rvGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid3DF)).BeginInit();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Font = new System.Drawing.Font(a.q.큤(), 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label2.Location = new System.Drawing.Point(0, 248);
            this.Label2.Name = a.q.탁큠();
            this.Label2.Size = new System.Drawing.Size(712, 32);
            this.Label2.TabIndex = 0;
            this.Label2.Text = a.q.큶킎();
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Saldo
            // 
            this.Saldo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Saldo.Font = new System.Drawing.Font(a.q.큤(), 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Saldo.Location = new System.Drawing.Point(0, 488);
            this.Saldo.Name = a.q.큶큶();
            this.Saldo.Size = new System.Drawing.Size(712, 32);
            this.Saldo.TabIndex = 1;
            this.Saldo.Text = a.q.큶킂();
            this.Saldo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ostalo
            // 
            this.Ostalo.DisplayMask = a.q.큰();
            this.Ostalo.Location = new System.Drawing.Point(552, 251);
            this.Ostalo.MaxLength = 13;
            this.Ostalo.Name = a.q.킻킴();
            this.Ostalo.Size = new System.Drawing.Size(130, 26);
            this.Ostalo.TabIndex = 2;
            this.Ostalo.TabStop = false;
            this.Ostalo.Text = a.q.킫();
            this.Ostalo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Ostalo.Value = 0;
            // 
            // rvGrid
            // 
            this.rvGrid.AdjustWidth = 0;
            this.rvGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.rvGrid.ColArray = null;
            this.rvGrid.DataMember = a.q.탁큽();
            this.rvGrid.Location = new System.Drawing.Point(0, 40);
            this.rvGrid.Name = a.q.탁큫();
            this.rvGrid.ReadOnly = true;
            this.rvGrid.Size = new System.Drawing.Size(712, 208);
            this.rvGrid.TabIndex = 1;
            this.rvGrid.TabStop = false;
            // 
            // OtvSaldo
            // 
            this.OtvSaldo.DisplayMask = a.q.큰();
            this.OtvSaldo.Location = new System.Drawing.Point(560, 491);
            this.OtvSaldo.MaxLength = 13;
            this.OtvSaldo.Name = a.q.큶킚();
            this.OtvSaldo.Size = new System.Drawing.Size(120, 26);
            this.OtvSaldo.TabIndex = 5;
            this.OtvSaldo.TabStop = false;
            this.OtvSaldo.Text = a.q.킫();
            this.OtvSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.OtvSaldo.Value = 0;
            // 
            // Snimi
            // 
            this.Snimi.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Snimi.Location = new System.Drawing.Point(104, 529);
            this.Snimi.Name = a.q.탁킃();
            this.Snimi.Size = new System.Drawing.Size(120, 30);
            this.Snimi.TabIndex = 6;
            this.Snimi.Text = a.q.탁큵();
            this.Snimi.Click += new System.EventHandler(this.Snimi_Click);
            // 
            // Storno
            // 
            this.Storno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Storno.Location = new System.Drawing.Point(296, 528);
            this.Storno.Name = a.q.큶킘();
            this.Storno.Size = new System.Drawing.Size(120, 30);
            this.Storno.TabIndex = 7;
            this.Storno.Text = a.q.큶킑();
            this.Storno.Click += new System.EventHandler(this.Storno_Click);
            // 
            // odustat
            // 
            this.odustat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.odustat.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.odustat.Location = new System.Drawing.Point(480, 528);
            this.odustat.Name = a.q.탁큨();
            this.odustat.Size = new System.Drawing.Size(120, 30);
            this.odustat.TabIndex = 8;
            this.odustat.Text = a.q.탁킌();
            this.odustat.Click += new System.EventHandler(this.odustat_Click);
            // 
            // naslov
            // 
            this.naslov.Font = new System.Drawing.Font(a.q.큤(), 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.naslov.Location = new System.Drawing.Point(0, 0);
            this.naslov.Name = a.q.큶킔();
            this.naslov.Size = new System.Drawing.Size(712, 40);
            this.naslov.TabIndex = 0;
            this.naslov.Text = a.q.큶킗();
            this.naslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Grid3DF
            // 
            this.Grid3DF.AdjustWidth = 0;
            this.Grid3DF.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.Grid3DF.ColArray = null;
            this.Grid3DF.DataMember = a.q.탁큽();
            this.Grid3DF.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Grid3DF.Location = new System.Drawing.Point(0, 280);
            this.Grid3DF.Name = a.q.큶탑();
            this.Grid3DF.ReadOnly = true;
            this.Grid3DF.Size = new System.Drawing.Size(712, 208);
            this.Grid3DF.TabIndex = 3;
            this.Grid3DF.TabStop = false;
            // 
            // Preplaceno
            // 
            this.Preplaceno.DisplayMask = a.q.큰();
            this.Preplaceno.Location = new System.Drawing.Point(82, 490);
            this.Preplaceno.MaxLength = 13;
            this.Preplaceno.Name = a.q.큶큗();
            this.Preplaceno.Size = new System.Drawing.Size(104, 26);
            this.Preplaceno.TabIndex = 4;
            this.Preplaceno.TabStop = false;
            this.Preplaceno.Text = a.q.킫();
            this.Preplaceno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Preplaceno.Value = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font(a.q.큤(), 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(7, 493);
            this.label1.Name = a.q.큩();
            this.label1.Size = new System.Drawing.Size(73, 23);
            this.label1.TabIndex = 12;
            this.label1.Text = a.q.큶큗();
            // 
            // RacRevOtvZat
            // 
            AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            ClientSize = new System.Drawing.Size(712, 572);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Preplaceno);
            this.Controls.Add(this.OtvSaldo);
            this.Controls.Add(this.Ostalo);
            this.Controls.Add(this.Grid3DF);
            this.Controls.Add(this.naslov);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Saldo);
            this.Controls.Add(this.rvGrid);
            this.Controls.Add(this.Snimi);
            this.Controls.Add(this.Storno);
            this.Controls.Add(this.odustat);
            this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = a.q.큶큙();
            this.Help.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = a.q.큶킛();
            this.Load += new System.EventHandler(this.RacRevOtvZat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rvGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid3DF)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		[STAThread]
		public static DialogResult Run( RacRevOtv parentForm)
		{
			RacRevOtvZat revzat = new RacRevOtvZat();
			// This must be set before ShowDialog, because Load runs inside ShowDialog.
			revzat.parent = parentForm;
			revzat.Help.HelpNamespace = revzat.parent.Help.HelpNamespace;
			return revzat.ShowDialog();
		}

		private void RacRevOtvZat_Load(object sender, System.EventArgs e)
		{
			if( parent.Key == a.q.큶탃() )
			{
				cName = a.q.큳킍();
				cName2 = a.q.큶탏();
				Storno.Text = a.q.큶킢();
				this.Text = a.q.탁클() + User.Naziv + a.q.큶킝();
			}
			naslov.Text = parent.SubIme;
			rvGrid.DataSource = parent.Gk;
			rvGrid.ColArray = new string[]{a.q.큶킒(), a.q.큶킣(), a.q.큶큥(), a.q.큶킭(), a.q.큶킐(), a.q.큶킴()};
			Ostalo.Value = parent.Saldo;
			// Moves the cursor to the last posting, where there is one.
			if ( parent.Gk.Count > 0 ) rvGrid.CurrentCell =  rvGrid[ 0, parent.Gk.Count-1];

			Grid3DF.DataSource = parent.dtView;
			// The first and third headers end in cName and cName2, as chosen by the Key check
			// above.
			Grid3DF.ColArray = new string[]{a.q.큶큢() + cName, a.q.큶킿(), a.q.큶킧() + cName2, a.q.탁탖(), a.q.큶킾(), a.q.큶탅(),a.q.큶킄()};
			// The grid is made editable so that the user's changes mark rows as Modified in the
			// parent's data, and Snimi_Click checks those rows.
			Grid3DF.ReadOnly = false;
			Grid3DF.ExitTo = Snimi;

			OtvSaldo.Value = parent.Otvoreno;
			// This is the difference between the two balances. For example, a balance of 1000 with
			// 800 open gives 200.
			Preplaceno.Value = Ostalo.Value - OtvSaldo.Value;
		}

		private void Snimi_Click(object sender, System.EventArgs e)
		{
			if( parent.ds.HasChanges() == true )
			{
				foreach (DataRowView row in parent.dtView)
				{
					// Rows that are added or unchanged are skipped; only edited rows can get the
					// flag.
					if ( row.Row.RowState == DataRowState.Modified )
					{
						double iznos = Convert.ToDouble( row[ a.q.탁킚() ] );
						// For example, with an amount of 100.00 and 99.99 entered, the difference
						// is 0.01 and the flag is set. A row that falls short by 0.02 or more is
						// left as it is, and a flag that is already set is never cleared here.
						if ( Convert.ToDouble( row[ a.q.탑() ] ) - iznos <= 0.01 )    //da pokrije moguće 0.01 zaokruž.
						{
							row.BeginEdit();
							row[ a.q.큷탁() ] = 1;
							row.EndEdit();
						}
					}
				}
			}
		}

		private void Storno_Click(object sender, System.EventArgs e)
		{
			// Closes with Cancel, the button's DialogResult, and leaves parent.Izlaz unchanged.
			rvGrid.DataSource = null;
			Grid3DF.DataSource = null;
			Close();
		}

		private void odustat_Click(object sender, System.EventArgs e)
		{
			// This differs from Storno only in that it sets parent.Izlaz before closing.
			parent.Izlaz = true;
			Close();
		}
	}
}
