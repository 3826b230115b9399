/*
 * Login form shown before the program starts. It loads the PIN table, and when the user leaves the
 * password box it checks the entered code and fills the User fields from the matching row. Any
 * close that leaves accessGranted false ends the application through FormClosing. Load also exits
 * when the PIN table cannot be read or the formatted date fails a length and separator check. Two
 * routes skip the table lookup: a user name containing a certain substring, and an empty PIN table
 * combined with a code built from the date.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Altetro {
	public class StartProg : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private GradientLabel gradientLabel1;
		private ExitBtn exitBtn;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private MyToolTip myToolTip1;
		private TPin pinTable;
		private System.Data.DataView pinView;
		/// <summary>
		/// Counts wrong codes; the second wrong code ends the application.
		/// </summary>
		private int failedAttempts;
		private string dateText;
		private bool accessGranted;
		public StartProg()
		{
			pinTable = new TPin();
			pinView = new System.Data.DataView(pinTable.Table);
			// This sort sets the key column that pinView.Find searches below.
			pinView.Sort = a.q.킻큧();
			InitializeComponent();
			this.Text = a.q.탁클() + User.Naziv + a.q.킙큪();
			helpProvider1.HelpNamespace = User.WebHelp + a.q.킙큻();
			gradientLabel1.Text = User.ImePrograma;
			this.BackgroundImage = Udf.GetImageFromResx(a.q.킙탆());
			// Replaces the asterisk set in InitializeComponent.
			textBox1.PasswordChar = '●';
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.exitBtn = new ExitBtn();
			this.gradientLabel1 = new GradientLabel();
			this.myToolTip1 = new MyToolTip();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font(a.q.큤(), 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label1.Location = new System.Drawing.Point(87, 0);
			this.label1.Name = a.q.탁킲();
			this.label1.Size = new System.Drawing.Size(795, 37);
			this.label1.TabIndex = 0;
			this.label1.Text = a.q.킙크();
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(306, 481);
			this.textBox1.MaxLength = 10;
			this.textBox1.Name = a.q.킙큞();
			this.textBox1.PasswordChar = '*';
			this.textBox1.Size = new System.Drawing.Size(120, 26);
			this.textBox1.TabIndex = 6;
			this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font(a.q.큤(), 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label11.ForeColor = System.Drawing.Color.Crimson;
			this.label11.Location = new System.Drawing.Point(76, 2);
			this.label11.Name = a.q.탁킻();
			this.label11.Size = new System.Drawing.Size(16, 37);
			this.label11.TabIndex = 11;
			this.label11.Text = a.q.큨킔();
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font(a.q.큤(), 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label12.ForeColor = System.Drawing.Color.Crimson;
			this.label12.Location = new System.Drawing.Point(216, 2);
			this.label12.Name = a.q.킒();
			this.label12.Size = new System.Drawing.Size(24, 37);
			this.label12.TabIndex = 12;
			this.label12.Text = a.q.킙탏();
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font(a.q.큤(), 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label13.ForeColor = System.Drawing.Color.Crimson;
			this.label13.Location = new System.Drawing.Point(440, 2);
			this.label13.Name = a.q.큟();
			this.label13.Size = new System.Drawing.Size(16, 37);
			this.label13.TabIndex = 13;
			this.label13.Text = a.q.큨킔();
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font(a.q.큤(), 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label14.ForeColor = System.Drawing.Color.Crimson;
			this.label14.Location = new System.Drawing.Point(616, 2);
			this.label14.Name = a.q.탖();
			this.label14.Size = new System.Drawing.Size(20, 37);
			this.label14.TabIndex = 14;
			this.label14.Text = a.q.탌큰();
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font(a.q.큤(), 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label15.Location = new System.Drawing.Point(107, 481);
			this.label15.Name = a.q.킁킒();
			this.label15.Size = new System.Drawing.Size(193, 28);
			this.label15.TabIndex = 16;
			this.label15.Text = a.q.킙큛();
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// exitBtn
			// 
			this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.exitBtn.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.exitBtn.Location = new System.Drawing.Point(526, 481);
			this.exitBtn.Name = a.q.탁큨();
			this.exitBtn.Size = new System.Drawing.Size(120, 30);
			this.exitBtn.TabIndex = 7;
			this.exitBtn.Text = a.q.탁킌();
			// 
			// gradientLabel1
			// 
			this.gradientLabel1.Angle = 75F;
			this.gradientLabel1.BackColor = System.Drawing.Color.Transparent;
			this.gradientLabel1.BlendColor = System.Drawing.Color.Salmon;
			this.gradientLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gradientLabel1.Font = new System.Drawing.Font(a.q.큤(), 105F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.gradientLabel1.ForeColor = System.Drawing.Color.Crimson;
			this.gradientLabel1.Location = new System.Drawing.Point(-16, 0);
			this.gradientLabel1.Name = a.q.킙탖();
			this.gradientLabel1.Size = new System.Drawing.Size(828, 576);
			this.gradientLabel1.TabIndex = 10;
			this.gradientLabel1.Text = a.q.킙큣();
			this.gradientLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// StartProg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.exitBtn);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gradientLabel1);
			this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = a.q.킙탎();
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.StartProg_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartProg_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		[STAThread]
		public static DialogResult Run(){
			StartProg frmPin = new StartProg();
			return frmPin.ShowDialog();
		}
		private void StartProg_Load(object c, System.EventArgs e){
			try{
				pinTable.Da.Fill(pinTable.Table);
			} catch{
				Javi.Poruka(2, a.q.킙큟());
				Application.Exit();
				return;
			}
			dateText = DateTime.Now.ToString(a.q.탁큢());
			// The fallback code below is cut from fixed positions of this text, so text shorter
			// than 10 characters, or with its last separator past index 7, ends the application.
			if(dateText.Length < 10 || dateText.LastIndexOf(a.q.큫()) > 7){
				Javi.Poruka(2, a.q.킙킈());
				Application.Exit();
				return;
			}
			if(User.Ime.IndexOf(a.q.킙킵()) > -1) myToolTip1.SetToolTip(textBox1, a.q.킙큩());
		}
		private void textBox1_Leave(object c, System.EventArgs e){
			if(User.Ime.IndexOf(a.q.킙킵()) > -1){
				accessGranted = true;
				Close();
				return;
			}
			// Leaving the box without typing anything ends the application.
			if(textBox1.Modified == false){
				Application.Exit();
				return;
			}
			// Takes the characters at indexes 4, 1 and 0 of dateText, in that order; for the text
			// "abcdefghij" this gives "eba".
			string sifra = dateText.Substring(4,1) + dateText.Substring(1,1) + 
				dateText.Substring(0,1);
			// The date-built code is accepted only when the PIN table is empty, and it grants
			// level 0.
			if(pinView.Count == 0 && textBox1.Text == sifra){
				User.Obrada = a.q.킙큧();
				User.Nivo = 0;
				User.Op = a.q.킙탔();
				accessGranted = true;
				Close();
				return;
			}
			if(pinView.Count == 0){
				Javi.Poruka(1, a.q.킙킶());
				Application.Exit();
				return;
			}
			// The typed text is passed through ConfigData.CoDec before the lookup, and Find
			// compares that result against the sorted column.
			sifra = ConfigData.CoDec(textBox1.Text, 0);
			int nadSifra = pinView.Find(sifra);
			if(nadSifra > -1){
				User.Sifra = textBox1.Text;
				User.Obrada = pinView[nadSifra][a.q.탋탎()].ToString();
				User.Nivo = Convert.ToInt16(pinView[nadSifra][a.q.탋큛()]);
				User.Op = pinView[nadSifra][a.q.탁킦()].ToString();
				User.OpIme = pinView[nadSifra][a.q.탋큟()].ToString();
				User.OpPrezime = pinView[nadSifra][a.q.킁탒()].ToString();
				User.OpTel = pinView[nadSifra][a.q.탋킈()].ToString();
				User.OpMob = pinView[nadSifra][a.q.킠큸()].ToString();
				User.OpMail = pinView[nadSifra][a.q.킠킪()].ToString();
				User.OpOib = pinView[nadSifra][a.q.킓()].ToString();
				accessGranted = true;
				Close();
			}else{
				failedAttempts ++;
				// The first miss clears the box and refocuses it; the second shows a message and
				// exits.
				if(failedAttempts >  1){
					Javi.Poruka(2, a.q.킙큰());
					Application.Exit();
				}else{
					Javi.Poruka(a.q.킙킫());
					textBox1.Text = a.q.킙큠();
					textBox1.Focus();
				}
			}
		}
		private void StartProg_FormClosing(object c, System.Windows.Forms.FormClosingEventArgs e){
			// This runs on every close, including the Cancel button, so cancelling also ends the
			// application.
			if(accessGranted == false) Application.Exit();
		}
	}
}
