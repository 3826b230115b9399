/*
 * Lets the operator pick a kind in the combo box, shows the matching rows of the loaded table in
 * the grid and numbers them. For a chosen number range, it writes one row per entry into the TVir
 * table on print and into the TNeopo table on save. The constructor loads and sorts the data
 * before the designer builds the controls. The first combo selection runs the change handler,
 * which sets the kind filter, the numbering and the range. Print then narrows the shared view and
 * save reads that same view, so only a print enables save.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro {
public class DotnaRacun : System.Windows.Forms.Form {
/// <summary>
/// Required designer variable.
/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private PrintBtn printBtn1;
		private ExitBtn exitBtn1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		private myGridView myGridView1;
		private IntEdit numEdit3;
		private IntEdit numEdit4;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private SaveBtn saveBtn1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private DateEdit dateEdit1;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label5;
		private TKorisnik korisnik;
		private DataView dvKorisnik;
		/// <summary>
		/// Index of the selected combo entry; it is the number compared in the row filter and picks
		/// the cases in the change handler and in print.
		/// </summary>
		private int vrsta;
		public DotnaRacun() {
			korisnik=new TKorisnik();
			// The extra column is added before the fill, so every loaded row has it from the
			// start.
			Data.AddTableColumns(korisnik.Table,new string[]{a.q.킠탕()});
			dvKorisnik=new DataView(korisnik.Table);
			korisnik.Da.Fill(korisnik.Table);
			dvKorisnik.Sort=a.q.큳킭();
			this.InitializeComponent();
			this.Text=a.q.킏()+User.Naziv+a.q.큳큜();
			helpProvider1.HelpNamespace=User.WebHelp+a.q.큳탕();
			dateEdit1.Value=DateTime.Now;
			// The formatted date is cut at positions 3 and 8 into two 2-character parts, giving
			// the four-character code in textBox1 that the change handler splits again.
			string s=DateTime.Now.ToString(a.q.탁큢());
			textBox1.Text=s.Substring(3,2)+(s.Substring(8,2));
			// The combo entries come from a string array kept in the column's extended properties;
			// an entry's position is the kind number used in the filter.
			string[] obj=(string[])dvKorisnik.Table.Columns[a.q.큳큯()].ExtendedProperties[a.q.킠킕()];
			comboBox1.Items.AddRange(obj);
			// Setting the first index raises the change handler, so filter, numbering and range
			// are set before the grid is bound.
			comboBox1.SelectedIndex=0;
			comboBox1.SelectedIndex=0;
			myGridView1.DataSource=dvKorisnik;
			myGridView1.ColArray=new string[]{a.q.큳큚(),a.q.큳킊(),a.q.큳킓(),a.q.큳큱(),a.q.큳킥()};
		}
/// <summary>
/// Clean up any resources being used.
/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
this.components = new System.ComponentModel.Container();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
this.label8 = new System.Windows.Forms.Label();
this.label9 = new System.Windows.Forms.Label();
this.panel1 = new System.Windows.Forms.Panel();
this.textBox4 = new System.Windows.Forms.TextBox();
this.label5 = new System.Windows.Forms.Label();
this.textBox3 = new System.Windows.Forms.TextBox();
this.label3 = new System.Windows.Forms.Label();
this.textBox2 = new System.Windows.Forms.TextBox();
this.label2 = new System.Windows.Forms.Label();
this.label6 = new System.Windows.Forms.Label();
this.textBox1 = new System.Windows.Forms.TextBox();
this.comboBox1 = new System.Windows.Forms.ComboBox();
this.label1 = new System.Windows.Forms.Label();
this.label4 = new System.Windows.Forms.Label();
this.label7 = new System.Windows.Forms.Label();
this.helpProvider1 = new System.Windows.Forms.HelpProvider();
this.saveBtn1 = new SaveBtn();
this.myGridView1 = new myGridView();
this.numEdit4 = new IntEdit();
this.numEdit3 = new IntEdit();
this.printBtn1 = new PrintBtn();
this.exitBtn1 = new ExitBtn();
this.dateEdit1 = new DateEdit();
this.panel1.SuspendLayout();
((ISupportInitialize)(this.myGridView1)).BeginInit();
this.SuspendLayout();
// 
// label8
// 
this.label8.Location = new System.Drawing.Point(312, 478);
this.label8.Name = a.q.큳큤();
this.label8.Size = new System.Drawing.Size(64, 19);
this.label8.TabIndex = 4;
this.label8.Text = a.q.큳키();
// 
// label9
// 
this.label9.Location = new System.Drawing.Point(95, 480);
this.label9.Name = a.q.탁큠();
this.label9.Size = new System.Drawing.Size(71, 19);
this.label9.TabIndex = 2;
this.label9.Text = a.q.큳큹();
// 
// panel1
// 
this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
												this.textBox4,
												this.label5,
												this.textBox3,
												this.label3,
												this.textBox2,
												this.label2,
												this.dateEdit1,
												this.label6,
												this.textBox1,
												this.comboBox1,
												this.label1,
												this.label4,
												this.label7});
this.panel1.Location = new System.Drawing.Point(0, 0);
this.panel1.Name = a.q.탁킶();
this.panel1.Size = new System.Drawing.Size(551, 139);
this.panel1.TabIndex = 0;
// 
// textBox4
// 
this.textBox4.Location = new System.Drawing.Point(142, 107);
this.textBox4.Name = a.q.큳큪();
this.textBox4.Size = new System.Drawing.Size(60, 26);
this.textBox4.TabIndex = 10;
this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.textBox4.MaxLength = 2;
// 
// label5
// 
this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
this.label5.Location = new System.Drawing.Point(11, 110);
this.label5.Name = a.q.탁킻();
this.label5.Size = new System.Drawing.Size(115, 19);
this.label5.TabIndex = 9;
this.label5.Text = a.q.큳큻();
this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// textBox3
// 
this.textBox3.Location = new System.Drawing.Point(423, 77);
this.textBox3.Name = a.q.큳탆();
this.textBox3.Size = new System.Drawing.Size(95, 26);
this.textBox3.TabIndex = 8;
this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
// 
// label3
// 
this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
this.label3.Location = new System.Drawing.Point(372, 80);
this.label3.Name = a.q.킁킒();
this.label3.Size = new System.Drawing.Size(60, 19);
this.label3.TabIndex = 7;
this.label3.Text = a.q.큳크();
this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// textBox2
// 
this.textBox2.Location = new System.Drawing.Point(52, 77);
this.textBox2.Name = a.q.탎();
this.textBox2.Size = new System.Drawing.Size(150, 26);
this.textBox2.TabIndex = 5;
this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
// 
// label2
// 
this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
this.label2.Location = new System.Drawing.Point(13, 80);
this.label2.Name = a.q.큩();
this.label2.Size = new System.Drawing.Size(42, 19);
this.label2.TabIndex = 4;
this.label2.Text = a.q.큳큞();
this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// label6
// 
this.label6.Font = new System.Drawing.Font(a.q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
this.label6.ForeColor = System.Drawing.Color.Blue;
this.label6.Location = new System.Drawing.Point(70, 7);
this.label6.Name = a.q.킻킫();
this.label6.Size = new System.Drawing.Size(234, 32);
this.label6.TabIndex = 0;
this.label6.Text = a.q.큳큛();
this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// textBox1
// 
this.textBox1.Location = new System.Drawing.Point(281, 49);
this.textBox1.Name = a.q.킠탔();
this.textBox1.Size = new System.Drawing.Size(42, 26);
this.textBox1.TabIndex = 3;
this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
// 
// comboBox1
// 
this.comboBox1.Font = new System.Drawing.Font(a.q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
this.comboBox1.ForeColor = System.Drawing.Color.Blue;
this.comboBox1.Location = new System.Drawing.Point(306, 7);
this.comboBox1.Name = a.q.큳킂();
this.comboBox1.Size = new System.Drawing.Size(139, 30);
this.comboBox1.TabIndex = 1;
this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
// 
// label1
// 
this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.label1.Location = new System.Drawing.Point(1, 52);
this.label1.Name = a.q.킁탂();
this.label1.Size = new System.Drawing.Size(549, 19);
this.label1.TabIndex = 2;
this.label1.Text = a.q.큳탖();
this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// label4
// 
this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
this.label4.Location = new System.Drawing.Point(198, 80);
this.label4.Name = a.q.큟();
this.label4.Size = new System.Drawing.Size(118, 19);
this.label4.TabIndex = 6;
this.label4.Text = a.q.큳큣();
this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// label7
// 
this.label7.Location = new System.Drawing.Point(273, 108);
this.label7.Name = a.q.킠킩();
this.label7.Size = new System.Drawing.Size(175, 19);
this.label7.TabIndex = 11;
this.label7.Text = a.q.큳탎();
// 
// saveBtn1
// 
this.saveBtn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
this.saveBtn1.Enabled = false;
this.saveBtn1.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
this.saveBtn1.Location = new System.Drawing.Point(213, 518);
this.saveBtn1.Name = a.q.탁킆();
this.saveBtn1.Size = new System.Drawing.Size(120, 30);
this.saveBtn1.TabIndex = 7;
this.saveBtn1.Text = a.q.탁큷();
this.saveBtn1.Click += new System.EventHandler(this.saveBtn1_Click);
// 
// myGridView1
// 
this.myGridView1.AdjustWidth = 0;
this.myGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.myGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
this.myGridView1.ColArray = null;
dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
dataGridViewCellStyle1.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.myGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
this.myGridView1.ColumnHeadersHeight = 24;
this.myGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
dataGridViewCellStyle2.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
this.myGridView1.DefaultCellStyle = dataGridViewCellStyle2;
this.myGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
this.myGridView1.EnableHeadersVisualStyles = false;
this.myGridView1.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
this.myGridView1.Location = new System.Drawing.Point(0, 139);
this.myGridView1.Name = a.q.탁큫();
this.myGridView1.ReadOnly = true;
this.myGridView1.RowHeadersVisible = false;
this.myGridView1.RowHeadersWidth = 25;
this.myGridView1.Size = new System.Drawing.Size(551, 333);
this.myGridView1.TabIndex = 1;
this.myGridView1.TabStop = false;
// 
// numEdit4
// 
this.numEdit4.DisplayMask = a.q.큳탋();
this.numEdit4.Location = new System.Drawing.Point(384, 476);
this.numEdit4.MaxLength = 13;
this.numEdit4.Name = a.q.큳큟();
this.numEdit4.Size = new System.Drawing.Size(64, 26);
this.numEdit4.TabIndex = 5;
this.numEdit4.Text = a.q.탏();
this.numEdit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
// 
// numEdit3
// 
this.numEdit3.DisplayMask = a.q.큳탋();
this.numEdit3.Location = new System.Drawing.Point(167, 476);
this.numEdit3.MaxLength = 13;
this.numEdit3.Name = a.q.큳킈();
this.numEdit3.Size = new System.Drawing.Size(72, 26);
this.numEdit3.TabIndex = 3;
this.numEdit3.Text = a.q.탏();
this.numEdit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
// 
// printBtn1
// 
this.printBtn1.BackColor = System.Drawing.SystemColors.Control;
this.printBtn1.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
this.printBtn1.Location = new System.Drawing.Point(58, 518);
this.printBtn1.Mod = 0;
this.printBtn1.Name = a.q.탁큳();
this.printBtn1.PreviewText = a.q.큳큩();
this.printBtn1.PrintText = a.q.큳큩();
this.printBtn1.Simplex = true;
this.printBtn1.Size = new System.Drawing.Size(120, 30);
this.printBtn1.TabIndex = 6;
this.printBtn1.Text = a.q.큳큩();
this.printBtn1.Click += new System.EventHandler(this.printBtn1_Click);
// 
// exitBtn1
// 
this.exitBtn1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.exitBtn1.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
this.exitBtn1.Location = new System.Drawing.Point(371, 518);
this.exitBtn1.Name = a.q.탁큨();
this.exitBtn1.Size = new System.Drawing.Size(120, 30);
this.exitBtn1.TabIndex = 8;
this.exitBtn1.Text = a.q.탁킌();
// 
// dateEdit1
// 
this.dateEdit1.Day = 1;
this.dateEdit1.Flags = 65536;
this.dateEdit1.Location = new System.Drawing.Point(423, 105);
this.dateEdit1.Month = 1;
this.dateEdit1.Name = a.q.킧();
this.dateEdit1.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
this.dateEdit1.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
this.dateEdit1.Size = new System.Drawing.Size(95, 26);
this.dateEdit1.TabIndex = 12;
this.dateEdit1.Text = a.q.탁킱();
this.dateEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.dateEdit1.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
this.dateEdit1.Year = 2000;
// 
// DotnaRacun
// 
this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
this.ClientSize = new System.Drawing.Size(551, 559);
this.Controls.Add(this.saveBtn1);
this.Controls.Add(this.myGridView1);
this.Controls.Add(this.numEdit4);
this.Controls.Add(this.numEdit3);
this.Controls.Add(this.label8);
this.Controls.Add(this.label9);
this.Controls.Add(this.printBtn1);
this.Controls.Add(this.exitBtn1);
this.Controls.Add(this.panel1);
this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
this.Name = a.q.큳큧();
this.helpProvider1.SetShowHelp(this, true);
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = a.q.큳킒();
this.panel1.ResumeLayout(false);
this.panel1.PerformLayout();
((ISupportInitialize)(this.myGridView1)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

		}
		[STAThread]
		public static DialogResult Run() {
			var fm = new DotnaRacun();
			return fm.ShowDialog();
		}
		private void comboBox1_SelectedIndexChanged(object c, System.EventArgs e) {
			// Kinds missing from the switch keep the name and texts assigned just above it.
			vrsta=comboBox1.SelectedIndex;
			string nm=a.q.탁큽();
			textBox4.Text=a.q.탁큽();
			textBox3.Text=a.q.탁큽();
			switch(vrsta){
			case 0: textBox3.Text=a.q.큳탔();
				nm=a.q.큳킶(); textBox4.Text=a.q.큳큰(); break;
			case 1: textBox3.Text=a.q.큳탔();
				nm=a.q.큳킫(); textBox4.Text=a.q.큳큰(); break;
			case 2: textBox3.Text=a.q.큳큠(); nm=a.q.탊큫(); break;
			case 3: textBox3.Text=User.Kpl[43]; nm=a.q.탊탁(); break;
			case 7: textBox3.Text=a.q.탁큽(); nm=a.q.탊킻(); break;
			case 9: textBox3.Text=a.q.탁큽(); nm=a.q.탊킁(); break;
			case 10: textBox3.Text=a.q.탁큽(); nm=a.q.탊킠(); break;
			}
			// Expects textBox1 to hold at least four characters. The text is user-editable, so a
			// shorter value is padded with spaces before it is split.
			string s=textBox1.Text.PadRight(4).Substring(0,2)+a.q.킯킰()+textBox1.Text.PadRight(4).Substring(2,2);
			textBox2.Text=nm+a.q.탏()+s;
			dvKorisnik.RowFilter=a.q.큳탐()+vrsta+a.q.탊킯();
			// Numbers the filtered rows in view order: with three matches they get 1, 2 and 3, and
			// the range set below becomes 1 to 3.
			for(int i=0;i<dvKorisnik.Count;i++) {
				dvKorisnik[i].BeginEdit();
				dvKorisnik[i][a.q.탁킅()]=i+1;
				dvKorisnik[i].EndEdit();
			}
			numEdit3.Value=1;
			numEdit4.Value=dvKorisnik.Count;
		}
		private void printBtn1_Click(object c, System.EventArgs e) {
			var tv=new TVir();
			var dv=new DataView(tv.Table);
			// Appends the number range to the kind filter. This narrowed view is also what the
			// save button records, so only the printed range is stored. Each print rebuilds the
			// filter from the kind, so only the current range applies.
			dvKorisnik.RowFilter=a.q.큳탐()+vrsta+a.q.탊킯()+a.q.탊탒()+numEdit3.Text+a.q.탊큳()+numEdit4.Text+a.q.탁큭();
			// Each new row is written by the adapter update inside the loop, one update per source
			// row.
			foreach(DataRowView dr in dvKorisnik) {
				var nr=dv.AddNew(); nr.BeginEdit();
				nr[a.q.큗()]=textBox2.Text+a.q.탏()+dr[a.q.탁킷()].ToString();
				nr[a.q.킑()]=dateEdit1.Value;
				nr[a.q.탑()]=dr[a.q.탑()];
				nr[a.q.킻킙()]=dr[a.q.킻킙()];
				nr[a.q.킯킛()]=a.q.킯킲();
				nr[a.q.킯탏()]=Udf.Model05(textBox3.Text);
				nr[a.q.탁킷()]=dr[a.q.탁킷()];
				nr[a.q.킠킞()]=MPosta.GetNaziv(dr[a.q.탁킺()].ToString());
				nr[a.q.킯킢()]=a.q.탊탊();
				nr[a.q.킯킝()]=a.q.탊킼();
				nr[a.q.킯킒()]=a.q.탁큽();
				// Kind 4 replaces two of the defaults just set, one with a value taken from the
				// source row.
				if(vrsta==4) {
					nr[a.q.킯킝()]=a.q.킝();
					nr[a.q.킯킒()]=dr[a.q.탊킆()].ToString();
				}
				nr[a.q.킁킍()]=1;
				nr[a.q.큳큯()]=0;
				nr.EndEdit();
				tv.Da.Update(tv.Table);
			}
			// Save is enabled only when the trimmed textBox4 differs from the value the handler
			// assigns it for kinds other than 0 and 1.
			if(textBox4.Text.Trim()!=a.q.탁큽()) {
				saveBtn1.Enabled=true;
				saveBtn1.Focus();
			}
		}
		private void saveBtn1_Click(object c, System.EventArgs e) {
			// Disabled first, so saving again needs another print.
			saveBtn1.Enabled=false;
			var np=new TNeopo();
			var dv=new DataView(np.Table);
			foreach(DataRowView dr in dvKorisnik) {
				var nr=dv.AddNew(); nr.BeginEdit();
				nr[a.q.킘()]=dateEdit1.Value;
				nr[a.q.킁탒()]=dr[a.q.탁킷()];
				nr[a.q.킓()]=dr[a.q.킓()];
				nr[a.q.킁킸()]=dr[a.q.킁킸()];
				nr[a.q.킁킕()]=a.q.킻큟();
				nr[a.q.킁킙()]=textBox4.Text;
				nr[a.q.킁타()]=dr[a.q.탑()];
				nr[a.q.킁킞()]=a.q.탊큷();
				nr[a.q.킟()]=textBox1.Text;
				nr[a.q.탁킦()]=User.Op;
				nr.EndEdit();
			}
			// Unlike print, all new rows are written by one update after the loop.
			np.Da.Update(np.Table);
			exitBtn1.Focus();
		}
	}
}
