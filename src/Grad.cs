/*
 * Edits one table row in a modal form. Leaving the code box filters a DataView to the typed code,
 * adds a row when none match, and begins the edit; controls bound to that view change the row's
 * columns. Saving ends the edit and writes the shared MOpcina table through its adapter, so the
 * code box must be left before saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Altetro
{
	/// <summary> Dijalog za unos novih podataka u tablicu tGrad.
	/// </summary>
  	public class Grad : Form
	{
		IContainer components=null;
		HelpProvider helpProvider;
		Panel panelSifra;
		Label labelSifra;
		TextBox textSifra;
		Panel panelData;
		Label labelGrad;
		Label labelStope;
		TextBox textGrad;
		NumEdit numStope;
		SaveBtn saveBtn;
		ExitBtn exitBtn;
		Label labelNaslov;

		DataView dv; // the current DataView
    	DataRowView drv; // a row in the DataView

		MOpcina tGrad;

		/// <summary> Konstruktor klase Grad </summary>
		public Grad() {
			InitializeComponent();
			Text = User.Grad + " " + User.Naziv + PmSabDj.Unos;
			helpProvider.HelpNamespace = User.WebHelp + User.PmSabDjPHP;
			labelNaslov.Text = User.Naziv;
		}
		void BindControls() {  // Bind database columns/fields and dialog text boxes
			// grad
			Data.Bind(ref textGrad, dv, "grad");
			// Bound to the view, so the control follows whichever row the filter leaves current.
			numStope.DataBindings.Add(new Binding("Value", dv, "stope"));
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components!=null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private void InitializeComponent() {
			components = new Container();
			panelSifra = new Panel();
			labelSifra = new Label();
			textSifra = new TextBox();
			panelData = new Panel();
			labelGrad = new Label();
			labelStope = new Label();
			textGrad = new TextBox();
			numStope = new NumEdit();
			saveBtn = new SaveBtn();
			exitBtn = new ExitBtn();
			labelNaslov = new Label();
			helpProvider = new HelpProvider();
			this.panelSifra.SuspendLayout();
			this.panelData.SuspendLayout(); 
			this.SuspendLayout();
			// 
			// panelSifra
			// 
			this.panelSifra.BackColor = System.Drawing.Color.Aqua;
			this.panelSifra.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSifra.Controls.Add(this.labelSifra);
			this.panelSifra.Controls.Add(this.textSifra);
			this.panelSifra.Font = new System.Drawing.Font(User.FntBlack, 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panelSifra.Location = new System.Drawing.Point(213, 0);
			this.panelSifra.Name = User.PmPoOpGS;
			this.panelSifra.Size = new System.Drawing.Size(310, 62);
			this.panelSifra.TabIndex = 0;
			// 
			// labelSifra
			// 
			this.labelSifra.Location = new System.Drawing.Point(10, 20);
			this.labelSifra.Name = User.PmPoOpCD;
			this.labelSifra.Size = new System.Drawing.Size(199, 24);
			this.labelSifra.TabIndex = 0;
			this.labelSifra.Text = User.PmPoOpCdOb;
			this.labelSifra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textSifra
			// 
			this.textSifra.Location = new System.Drawing.Point(212, 18);
			this.textSifra.Name = User.PmPoOpCdGD;
			this.textSifra.Size = new System.Drawing.Size(60, 29);
			this.textSifra.TabIndex = 1;
			this.textSifra.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textSifra.Leave += new System.EventHandler(this.textSifra_Leave);
			// 
			// panelData
			// 
			this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelData.Controls.Add(this.labelGrad);
			this.panelData.Controls.Add(this.textGrad);
			this.panelData.Controls.Add(this.numStope);
			this.panelData.Controls.Add(this.labelStope);
			this.panelData.Location = new System.Drawing.Point(0, 62);
			this.panelData.Name = User.PmOpDTB;
			this.panelData.Size = new System.Drawing.Size(522, 127);
			this.panelData.TabIndex = 0;
			// 
			// labelGrad
			// 
			this.labelGrad.Location = new System.Drawing.Point(80, 27);
			this.labelGrad.Name = User.PmPoOpPnm;
			this.labelGrad.Size = new System.Drawing.Size(81, 19);
			this.labelGrad.TabIndex = 0;
			this.labelGrad.Text = User.PmPoOpPnb;
			// 
			// labelStope
			// 
			this.labelStope.Location = new System.Drawing.Point(80, 75);
			this.labelStope.Name = User.PmPoOpBDc;
			this.labelStope.Size = new System.Drawing.Size(214, 19);
			this.labelStope.TabIndex = 2;
			this.labelStope.Text = User.PmPoOpBrOb;
			// 
			// textGrad
			// 
			this.textGrad.Location = new System.Drawing.Point(163, 24);
			this.textGrad.Name = "grad";
			this.textGrad.Size = new System.Drawing.Size(263, 26);
			this.textGrad.TabIndex = 0;
			// 
			// numStope
			// 
			this.numStope.DisplayMask = "##";
			this.numStope.Location = new System.Drawing.Point(198, 72);
			this.numStope.MaxLength = 13;
			this.numStope.Name = "stope";
			this.numStope.Size = new System.Drawing.Size(55, 26);
			this.numStope.TabIndex = 2;
			this.numStope.Text = "0";
			this.numStope.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numStope.Value = 0;
			// 
			// saveBtn
			// 
			this.saveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.saveBtn.Font = new System.Drawing.Font(User.FntBlack, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.saveBtn.Location = new System.Drawing.Point(88, 213);
			this.saveBtn.Name = User.PmPoStPB;
			this.saveBtn.Size = new System.Drawing.Size(120, 30);
			this.saveBtn.TabIndex = 2;
			this.saveBtn.Text = User.PmPoStBr;
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			// 
			// exitBtn
			// 
			this.exitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.exitBtn.Font = new System.Drawing.Font(User.FntBlack, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.exitBtn.Location = new System.Drawing.Point(304, 213);
			this.exitBtn.Name = User.PmPoExPB;
			this.exitBtn.Size = new System.Drawing.Size(120, 30);
			this.exitBtn.TabIndex = 3;
			this.exitBtn.Text = User.PmPoExKr;
			// 
			// labelNaslov
			// 
			this.labelNaslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelNaslov.Font = new System.Drawing.Font(User.FntBlack, 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelNaslov.Location = new System.Drawing.Point(0, 1);
			this.labelNaslov.Name = User.PmPoLoNa;
			this.labelNaslov.Size = new System.Drawing.Size(213, 60);
			this.labelNaslov.TabIndex = 4;
			this.labelNaslov.Text = User.PmPoLoNa;
			this.labelNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Grad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(522, 265);
			this.Controls.Add(this.panelSifra);
			this.Controls.Add(this.panelData);
			this.Controls.Add(this.saveBtn);
			this.Controls.Add(this.exitBtn);
			this.Controls.Add(this.labelNaslov);
			this.Font = new System.Drawing.Font(User.FntBlack, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = User.PmPoOpDx;
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = User.PmPoOpDx;
			this.panelSifra.ResumeLayout(false);
			this.panelSifra.PerformLayout();
			this.panelData.ResumeLayout(false);
			this.panelData.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		public static DialogResult Run() { // Dijalog za unjet. Poziva parent!
			Grad gra = new Grad();
			gra.dv = MOpcina.Instance.Dv;
			gra.BindControls();
			// Seeds the code box from the first row's 'stope' value, so the view must hold at
			// least one row.
			gra.textSifra.Text = gra.dv[0]["stope"].ToString();
			return gra.ShowDialog();
		}

		static string theNewGrad = User.PmPoBZ;

		public static string AddNew(MOpcina refTGrad, string mGrad)  {
			Grad gra = new Grad();
			gra.tGrad = refTGrad;
			gra.dv = new DataView(gra.tGrad.Table);
			gra.BindControls();
			gra.textSifra.Text = mGrad;

			DialogResult dr = gra.ShowDialog();
			if(dr == DialogResult.OK) 
				theNewGrad = gra.textSifra.Text;
			else 
				theNewGrad = User.PmPoBZ;
			return theNewGrad;
		}
		// Događaji:
		void textSifra_Leave(object sender, EventArgs e) { // poziva se kad idemo na bilo koji drugi widget
			if(!exitBtn.Focused) { // samo ako ne klikamo 'Izlaz'
				// An empty code shows a message and pulls focus back, so the box cannot be left
				// blank.
				if (textSifra.Text == "") {
					Javi.Poruka(User.PmPoOpCde);
					textSifra.Focus();
					return;
				}
		
			    // we select the grad with the entered mGrad
			  	dv.RowFilter = User.PmPoOpCw + textSifra.Text;

	  			//kreiranje novog - ako se nenadje grad
			  	if (dv.Count==0) {
			  		// With no match, a blank row is added to the view, so dv[0] below exists.
			  		dv.AddNew();
		  		}
		    	drv = dv[0];
		    	drv.BeginEdit();
	    		// Only a newly added row gets the typed code copied into 'stope'; an existing row
	    		// keeps its value.
	    		if (drv.IsNew) {
	    	    	drv["stope"] = textSifra.Text;
	    		}
	    	}
		} 
		void saveBtn_Click(object sender, EventArgs e) {
			drv.EndEdit(); // terminates Edit of the current row.
			try {
				MOpcina.Instance.Da.Update(MOpcina.Instance.Table);
				// Setting DialogResult closes the modal form with OK; on failure the form stays
				// open.
				DialogResult = DialogResult.OK;
			} catch {
				Javi.Poruka(User.Pmasda);
			}
			textSifra.Focus();
		}	
	}
}
