/*
 * Dialog for entering or editing one account record, found by its id, with its name. Run loads the
 * table, sorts and filters the view and pre-fills the first id; AddNew works on the caller's
 * TKonto and returns the id confirmed with OK. Leaving the id box finds or adds the matching row
 * and opens it for editing, and Save writes both fields back through the data adapter. F2 and F3
 * in the id box fill it from the two lookup dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using a;

namespace Altetro 
{
	public class KontoId : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components ;

		Label Poruka1;
		Label Poruka2;
		TextBox naziv;
		TextBox TxtId;
		SaveBtn Save;
		ExitBtn Cancel;
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// AddNew replaces this with the caller's instance, so a save there updates the caller's
		/// table.
		/// </summary>
		TKonto refTKonto = new TKonto();
		DataView Konto;
		private System.Data.DataRowView r; 
        private MyToolTip toolTip;
		/// <summary>
		/// Holds the name from the last F3 lookup, cut to 40 characters to fit naziv, and is copied
		/// into naziv only for a new row.
		/// </summary>
		string filter;

		public KontoId()
		{
			InitializeComponent();

			// druge inicijalizacije
			Konto = new DataView(refTKonto.Table);

			// dodatne inicijalizacije
			this.Text = q.탁클() + User.Naziv + q.큶탊() ;
			
			this.helpProvider1.HelpNamespace = User.WebHelp + q.큶킼() ;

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
			components = new System.ComponentModel.Container();
			Poruka1 = new System.Windows.Forms.Label();
			TxtId = new System.Windows.Forms.TextBox();
			Poruka2 = new System.Windows.Forms.Label();
			naziv = new System.Windows.Forms.TextBox();
			helpProvider1 = new System.Windows.Forms.HelpProvider();
			Save = new SaveBtn() ;
			Cancel = new ExitBtn() ;
			toolTip = new MyToolTip(this.components);
			this.SuspendLayout();
			// 
			// Poruka1
			// 
			this.Poruka1.Location = new System.Drawing.Point(101, 25);
			this.Poruka1.Name = q.탁킶();
			this.Poruka1.Size = new System.Drawing.Size(173, 24);
			this.Poruka1.TabIndex = 0;
			this.Poruka1.Text = q.큶킆();
			// 
			// Poruka2
			// 
			this.Poruka2.Location = new System.Drawing.Point(33, 72);
			this.Poruka2.Name = q.킆킧();
			this.Poruka2.Size = new System.Drawing.Size(47, 19);
			this.Poruka2.TabIndex = 1;
			this.Poruka2.Text = q.킃();
			// 
			// naziv
			// 
			this.naziv.Location = new System.Drawing.Point(80, 68);
			this.naziv.MaxLength = 40;
			this.naziv.Name = q.탁킷();
			this.naziv.Size = new System.Drawing.Size(420, 26);
			this.naziv.TabIndex = 1;
			// 
			// Id
			// 
			this.TxtId.Location = new System.Drawing.Point(297, 24);
			this.TxtId.MaxLength = 10;
			this.TxtId.Name = q.킋();
			this.TxtId.Size = new System.Drawing.Size(92, 26);
			this.TxtId.TabIndex = 0;
			this.TxtId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(this.TxtId, q.큶큷());

			this.TxtId.KeyDown += new KeyEventHandler(TxtId_KeyDown);
			this.TxtId.Leave += new EventHandler(TxtId_Leave);
			// 
			// Save
			// 
			this.Save.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left;
			this.Save.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Save.Location = new System.Drawing.Point(92, 112);
			this.Save.Name = q.킠탒();
			this.Save.Size = new System.Drawing.Size(120, 30);
			this.Save.TabIndex = 3;
			this.Save.Text = q.킠큳();
			this.Save.Click += new System.EventHandler(Save_Click);
			// 
			// Cancel
			// 
			this.Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Cancel.Location = new System.Drawing.Point(324, 112);
			this.Cancel.Name = q.탁큨();
			this.Cancel.Size = new System.Drawing.Size(120, 30);
			this.Cancel.TabIndex = 4;
			this.Cancel.Text = q.탁킌();
			// 
			// toolTip
			// 
			toolTip.AutomaticDelay = 6000;
			toolTip.AutoPopDelay = 60000;
			toolTip.InitialDelay = 10;
			toolTip.IsBalloon = true;
			toolTip.ReshowDelay = 10;
			// 
			// KontoId
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(532, 161);
			this.Controls.Add(this.Poruka1);
			this.Controls.Add(this.naziv);
			this.Controls.Add(this.TxtId);
			this.Controls.Add(this.Save);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.Poruka2);
			this.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = q.킆큚();
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = q.큶큨();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion


		[STAThread()]
		static public DialogResult Run()
		{
			KontoId app = new KontoId();

			app.refTKonto.Da.Fill(app.refTKonto.Table);			// Fill Table

			// The view is rebuilt after Fill so that sort and filter apply to the loaded rows.
			app.Konto = new DataView(app.refTKonto.Table);		// Create Konto DataView

			app.Konto.Sort = q.탇();
			app.Konto.RowFilter = q.큶킌();

			// The id box is pre-filled only when at least one row passes the filter.
			if(app.Konto.Count > 0)	
				app.TxtId.Text = app.Konto[0][q.탇()].ToString();

			return app.ShowDialog();
		}

		static public string AddNew(TKonto refTKonto, string mKonto)
		{
			string result = q.탁큽();
			KontoId app = new KontoId();

			app.refTKonto = refTKonto;
			app.Konto = new DataView(app.refTKonto.Table);		// Create Konto DataView
			app.TxtId.Text = mKonto;

			// Cancel or any other close leaves the initial result unchanged.
			if(app.ShowDialog() == DialogResult.OK)	
				result = app.TxtId.Text;

			// return
			return result;
		}

		private void TxtId_KeyDown(object sender, KeyEventArgs e)		// trazi u master
		{
			if (e.KeyCode == Keys.F2)
			{
				TxtId.Text = KontoTrazi.Run(Konto);
			}
			if (e.KeyCode == Keys.F3)
			{
				// NoviKontoTrazi adds the separator when it closes, so the split gives at least
				// two parts: the id first and then the name.
				string[] rs = NoviKontoTrazi.Run().Split(q.킻킉().ToCharArray());
				TxtId.Text = rs[0].Trim();
				filter = Udf.MaxLength(rs[1], 40);
			}
		}

		private void TxtId_Leave(object sender, EventArgs e)
		{
			// Moving focus to Cancel skips the checks, so the dialog can be closed without a valid
			// id.
			if(Cancel.Focused) return;

			if(TxtId.Text == q.탁큽())
			{
				Javi.Poruka(q.킆크());
				TxtId.Focus();
				return;
			}
			/* 
			 uredjivanje zapisa :
			*/
			Konto.RowFilter = q.탁킰() + TxtId.Text.Replace("'", "''") + q.탁큭();
			// With no match, a new row is added, which becomes the only row in the filtered view
			// at index 0.
			if(Konto.Count == 0)
			{
				r = Konto.AddNew(); // dodaj novi
			}
			r = Konto[0];
			r.BeginEdit();

			if (r.IsNew)
			{
				naziv.Text = filter;
			}
				
		}

		/// <summary>
		/// Depends on r having been set by TxtId_Leave.
		/// </summary>
		private void Save_Click(object sender, EventArgs e)
		{
			r[q.탇()] = TxtId.Text;
			r[q.탁킷()] = naziv.Text;

			r.EndEdit();
			// Da.Update sends every pending change in the table to the data source, not only this
			// row.
			refTKonto.Da.Update(refTKonto.Table);

			this.Close();
		}
	}
}
