/*
 * Dialog in which the user picks the working year from a list; it writes that year and three
 * strings derived from it into the shared User settings. The constructor fills the combo box
 * through Data.ListaGodina and preselects an entry. Confirming stores the chosen year, decides
 * whether the session is valid and recolours the main menu passed to Run. Exit restores the year
 * that was in effect when the dialog opened. NowYear sets the same User fields for the current
 * calendar year without showing the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Altetro {
	public class SetYear : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private ExitBtn exitBtn;
		private ProcesBtn procesBtn;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		int currentYear;
		int previousYear;
		private MMenu mainMenu;
		public SetYear()
		{
			InitializeComponent();
			this.Text = a.q.탁클() + User.Naziv + a.q.킙탕();
			helpProvider1.HelpNamespace = User.WebHelp + a.q.킙큚();
			currentYear = System.DateTime.Now.Year;
			previousYear = User.Godina;
			// popuniti listu sa godinama
			Data.ListaGodina(a.q.킻탒(), ref comboBox1);
			// An empty list gets the current User year, so there is always at least one entry to
			// select.
			if(comboBox1.Items.Count ==0) comboBox1.Items.Add(User.Godina);
			if(comboBox1.Items.Count > 0)
			{
				if(comboBox1.Items.Count >= 2)
				{
					// If both the User year and the preselected entry equal the current year, the
					// second-to-last entry is selected, otherwise the last one; with three entries
					// and that condition true, index 1 is chosen.
					int aktGod = Convert.ToInt16(comboBox1.SelectedItem);
					if(User.Godina == currentYear && currentYear == aktGod) comboBox1.SelectedIndex = comboBox1.Items.Count-2;
					else comboBox1.SelectedIndex = comboBox1.Items.Count-1;
				}
				else comboBox1.SelectedIndex = 0;
			}else { comboBox1.SelectedIndex = 0; procesBtn.Enabled = false; }
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.exitBtn = new ExitBtn();
			this.procesBtn = new ProcesBtn();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font(a.q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label1.Location = new System.Drawing.Point(0, 16);
			this.label1.Name = a.q.탁킲();
			this.label1.Size = new System.Drawing.Size(448, 23);
			this.label1.TabIndex = 3;
			this.label1.Text = a.q.킙킊();
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(41, 59);
			this.label2.Name = a.q.탁큠();
			this.label2.Size = new System.Drawing.Size(269, 19);
			this.label2.TabIndex = 4;
			this.label2.Text = a.q.킙킓();
			// 
			// exitBtn
			// 
			this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.exitBtn.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.exitBtn.Location = new System.Drawing.Point(269, 104);
			this.exitBtn.Name = a.q.탁큨();
			this.exitBtn.ButtonSize = 1;
			this.exitBtn.TabIndex = 2;
			this.exitBtn.Text = a.q.탁킌();
			this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
			// 
			// procesBtn
			// 
			this.procesBtn.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.procesBtn.Location = new System.Drawing.Point(74, 104);
			this.procesBtn.Name = a.q.킙큱();
			this.procesBtn.ButtonSize = 1;
			this.procesBtn.TabIndex = 1;
			this.procesBtn.Text = a.q.킙킥();
			this.procesBtn.Click += new System.EventHandler(this.procesBtn_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.MaxDropDownItems = 4;
			this.comboBox1.Location = new System.Drawing.Point(315, 55);
			this.comboBox1.Name = a.q.킙큤();
			this.comboBox1.Size = new System.Drawing.Size(77, 27);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.TabStop = false;
			this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
			// 
			// SetYear
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(446, 155);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.exitBtn);
			this.Controls.Add(this.procesBtn);
			this.Controls.Add(this.comboBox1);
			this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = a.q.킙키();
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		[STAThread]
		public static DialogResult Run(MMenu refMenu){
			SetYear sy = new SetYear();
			sy.mainMenu=refMenu;
			return sy.ShowDialog();
		}
		public static void NowYear(){
			User.Godina = DateTime.Now.Year;
			User.PrviPrvi = a.q.킌탇() + User.Godina;
			User.PrviPrvi2 = a.q.킌탇() + (User.Godina+1);
			User.KrajGodine = a.q.큭킎() + User.Godina;
		}
		private void comboBox1_SelectedValueChanged(object c, System.EventArgs e) {
			// The check uses User.Godina, which changes only on confirm, not the newly selected
			// entry. It warns when that year is more than one year behind the calendar year and
			// the user level is above 1.
			if(currentYear - User.Godina > 1 && User.Nivo > 1) {
				Javi.Poruka(Poruka.Upozorenje, a.q.킙큹());
				comboBox1.Focus();
			}
		}	
		private void procesBtn_Click(object c, System.EventArgs e) {
			User.Godina = Convert.ToInt16(comboBox1.Text);
			User.PrviPrvi = a.q.킌탇() + User.Godina 		;
			User.PrviPrvi2 = a.q.킌탇() + (User.Godina +1);
			User.KrajGodine = a.q.큭킎() + User.Godina;
			User.Valid = true;
			// For any other year the menu turns pink. Valid stays true only for an earlier year
			// chosen in months 1 to 4; in May or later, or for a later year, it becomes false.
			if(User.Godina != currentYear) {
				mainMenu.BackColor = Color.Pink;
				mainMenu.BackgroundImage = null;
				if(DateTime.Now.Month > 4) User.Valid = false;
				if(User.Godina > currentYear-1) User.Valid = false;
			} else mainMenu.BackColor = Color.PowderBlue;
			Close();
		}
		private void exitBtn_Click(object c, System.EventArgs e) {
			// The cancel path puts back the year saved in the constructor.
			User.Godina = previousYear;
			Close();
		}
	}
}
