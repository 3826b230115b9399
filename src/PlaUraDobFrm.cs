/*
 * Shows, for one year chosen in a combo box, the PLA_WRK rows joined to PLA_RADNIK where SIFRA_OD
 * is '51' or '73', with per-employee running totals and grand totals of IZNOS and PLACENO. The
 * form loads data when first shown and again whenever the year changes; each load refills the
 * employee combo and the table. Picking an employee filters the shared DataView. Sumiranje
 * recomputes the derived columns and the three total boxes from the rows the view currently
 * exposes. UraDobRep reads that same view and the formatted totals, so a report follows the
 * current filter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using MyExceptions;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace Altetro
{
	public class UraDob : Form
	{
        /// <summary>
        /// Holds the table and data adapter that LoadData refills; Ura is the view over that table,
        /// and both the grid and the report bind to it.
        /// </summary>
        protected TUra tUra;
        public System.Data.DataView Ura;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel Baza;
		public System.Windows.Forms.ComboBox Godina;
		public myGridView Grid;
		private System.Windows.Forms.Label Label4;
		private ExitBtn CancelBtn;
		private System.Windows.Forms.Label label10;
		public NumEdit SumIZNOS;
		public NumEdit SumPLACENO;
		public NumEdit SumRAZLIKA;
		private PrintBtn PrintBtn;
		private System.Windows.Forms.HelpProvider helpProvider;
		/// <summary>
		/// Grand totals of the rows visible in the view; Sumiranje resets them to zero on every
		/// pass.
		/// </summary>
		private double sumIZNOS, sumPLACENO;
		/// <summary>
		/// Stays true until the first LoadData finishes. While it is true, Selekt changes the
		/// filter without re-summing.
		/// </summary>
		private bool ok = true;
        public ComboFindItem cBox;
        private System.Windows.Forms.Label label1;
        //--------------------------------------------------------------------------
        public UraDob()
        {
            tUra = new TUra();
            string[] Column = { "IZNOS", "PLACENO", "SUM_IZNOS", "SUM_PLACENO"
                                , "RAZLIKA", "SUM_RAZLIKA" };
            // Adds the columns that Sumiranje writes into before the view and the grid bind to the
            // table.
            Data.AddTableColumns(tUra.Table, Column);
            Ura = new System.Data.DataView(tUra.Table);
            // With a sort on GOD_MJ alone, rows of different employees can interleave in the
            // unfiltered view, and Sumiranje restarts its running totals at each change of ID.
            Ura.Sort = "GOD_MJ";
			InitializeComponent();
            Text = "Uratci za dobrovoljna odricanja [" + User.Naziv + "]";
            helpProvider.HelpNamespace = User.WebHelp + @"pla\ura_dobrovoljna\ura_dobrovoljna.htm";
			helpProvider.SetShowHelp(this, true);
			// Fills the list with years from PLA_RADNIK, newest first; when the list is empty, Run
			// returns Cancel without showing the form.
			Data.ListaGodina("SELECT GOD_OBR FROM PLA_RADNIK GROUP BY GOD_OBR ORDER BY GOD_OBR DESC", ref Godina);
			Grid.Font = new Font("Tahoma",10, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
            Grid.DataSource = Ura;
            Grid.AdjustWidth = 1;
            Grid.ColArray = new string[] { "GOD_MJ", "RBR_OP", "IME", "ADRESA", "SUM_IZNOS", "SUM_PLACENO", "SUM_RAZLIKA", "RAZLIKA" };
			SumIZNOS.Width = 91;
			SumPLACENO.Width = 91;
			SumRAZLIKA.Width = 90;
		}
        //--------------------------------------------------------------------------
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.Baza = new System.Windows.Forms.Panel();
			this.cBox = new Altetro.ComboFindItem();
            this.Godina = new System.Windows.Forms.ComboBox();
			this.Label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.PrintBtn = new Altetro.PrintBtn();
            this.SumRAZLIKA = new Altetro.NumEdit();
            this.SumPLACENO = new Altetro.NumEdit();
            this.SumIZNOS = new Altetro.NumEdit();
            this.CancelBtn = new Altetro.ExitBtn();
            this.Grid = new Altetro.myGridView();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.Baza.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
			// 
			// Baza
			// 
			this.Baza.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Baza.Controls.Add(this.cBox);
			this.Baza.Controls.Add(this.Godina);
			this.Baza.Controls.Add(this.Label4);
			this.Baza.Controls.Add(this.label1);
			this.Baza.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Baza.Location = new System.Drawing.Point(0, 0);
			this.Baza.Name = "Baza";
			this.Baza.Size = new System.Drawing.Size(754, 59);
			this.Baza.TabIndex = 0;
			// 
			// cBox
			// 
			this.cBox.DropDownWidth = 300;
			this.cBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cBox.Location = new System.Drawing.Point(122, 14);
			this.cBox.Name = "cBox";
			this.cBox.Size = new System.Drawing.Size(364, 30);
			this.cBox.TabIndex = 0;
			this.cBox.SelectedIndexChanged += new System.EventHandler(this.Selekt);
			// 
			// Godina
			// 
			this.Godina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Godina.Location = new System.Drawing.Point(536, 14);
			this.Godina.MaxDropDownItems = 4;
			this.Godina.Name = "Godina";
			this.Godina.Size = new System.Drawing.Size(72, 30);
			this.Godina.TabIndex = 1;
			this.Godina.TabStop = false;
			this.Godina.SelectedIndexChanged += new System.EventHandler(this.LoadData);
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(504, 18);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(176, 22);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "ZA GODINU";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(56, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 19);
			this.label1.TabIndex = 9;
			this.label1.Text = "RADNIK";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label10.Location = new System.Drawing.Point(299, 483);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 23);
			this.label10.TabIndex = 9;
			this.label10.Text = "SVEUKUPNO:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PrintBtn
			// 
			this.PrintBtn.BackColor = System.Drawing.SystemColors.Control;
			this.PrintBtn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.PrintBtn.Location = new System.Drawing.Point(133, 520);
			this.PrintBtn.Mod = Altetro.pBtnMode.Print;
			this.PrintBtn.Name = "PrintBtn";
			this.PrintBtn.PreviewText = "Pregled liste";
			this.PrintBtn.PrintText = "Ispis liste";
			this.PrintBtn.Simplex = false;
			this.PrintBtn.Size = new System.Drawing.Size(120, 30);
			this.PrintBtn.TabIndex = 13;
			this.PrintBtn.Text = "Ispis liste";
			this.PrintBtn.Click += new System.EventHandler(this.Print);
			// 
			// SumRAZLIKA
			// 
			this.SumRAZLIKA.DisplayMask = "N2";
			this.SumRAZLIKA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.SumRAZLIKA.Location = new System.Drawing.Point(641, 481);
			this.SumRAZLIKA.MaxLength = 13;
			this.SumRAZLIKA.Name = "SUM_RAZLIKA";
			this.SumRAZLIKA.Size = new System.Drawing.Size(97, 26);
			this.SumRAZLIKA.TabIndex = 12;
			this.SumRAZLIKA.Text = "0.00";
			this.SumRAZLIKA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SumRAZLIKA.Value = 0;
			// 
			// SumPLACENO
			// 
			this.SumPLACENO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SumPLACENO.DisplayMask = "N2";
			this.SumPLACENO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.SumPLACENO.Location = new System.Drawing.Point(518, 481);
			this.SumPLACENO.MaxLength = 13;
			this.SumPLACENO.Name = "SUM_PLACENO";
			this.SumPLACENO.Size = new System.Drawing.Size(130, 26);
			this.SumPLACENO.TabIndex = 11;
			this.SumPLACENO.Text = "0.00";
			this.SumPLACENO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SumPLACENO.Value = 0;
			// 
			// SumIZNOS
			// 
			this.SumIZNOS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SumIZNOS.DisplayMask = "N2";
			this.SumIZNOS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.SumIZNOS.Location = new System.Drawing.Point(427, 481);
			this.SumIZNOS.MaxLength = 13;
			this.SumIZNOS.Name = "SUM_IZNOS";
			this.SumIZNOS.Size = new System.Drawing.Size(130, 26);
			this.SumIZNOS.TabIndex = 10;
			this.SumIZNOS.Text = "0.00";
			this.SumIZNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SumIZNOS.Value = 0;
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.CancelBtn.Location = new System.Drawing.Point(493, 521);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(120, 30);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Povratak";
			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColArray = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Grid.ColumnHeadersHeight = 24;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = dataGridViewCellStyle4;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EnableHeadersVisualStyles = false;
			this.Grid.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Grid.Location = new System.Drawing.Point(0, 58);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowHeadersWidth = 25;
			this.Grid.RowTemplate.Height = 24;
			this.Grid.Size = new System.Drawing.Size(756, 421);
			this.Grid.TabIndex = 1;
			this.Grid.TabStop = false;
			// 
			// UraDob
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(756, 566);
			this.Controls.Add(this.PrintBtn);
			this.Controls.Add(this.SumRAZLIKA);
			this.Controls.Add(this.SumPLACENO);
			this.Controls.Add(this.SumIZNOS);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.Baza);
			this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Name = "UraDob";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "UraDob";
			this.Shown += new System.EventHandler(this.UraDob_Shown);
			this.Baza.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
		#endregion
		//--------------------------------------------------------------------------
		[STAThread] 
		public static DialogResult Run()
		{
			UraDob Form = new UraDob();
			if(Form.Godina.Items.Count > 0)
				return Form.ShowDialog();
			else
				return DialogResult.Cancel;
		}
        //--------------------------------------------------------------------------
		private void UraDob_Shown(object sender, System.EventArgs e)
		{
			// The first load runs after the form becomes visible; later loads come from year
			// changes.
			LoadData(this, e);
		}
        //--------------------------------------------------------------------------
		private void Sumiranje()
		{
			sumIZNOS = 0;
			sumPLACENO = 0;
			double sum = 0, sumiznos = 0, sumplaceno = 0, sumrazlika = 0;
			// Seeding Id from the first row stops that row from triggering a reset. An empty view
			// gives "" and skips the loop, so all three boxes show 0.
			string Id = Ura.Count > 0 ? Ura[0]["ID"].ToString() : "";
			foreach(DataRowView dr in Ura)
			{
				double iznos = Convert.ToDouble(dr["IZNOS"]);
                double placeno = Convert.ToDouble(dr["PLACENO"]);
                double razlika = iznos - placeno;
				DateTime dpoc = Convert.ToDateTime(dr["DATOT"]);
                DateTime dzav = Convert.ToDateTime(dr["DATDO"]);
                // An open-ended period is counted only up to now.
                if (dzav > DateTime.Now)
                    dzav = DateTime.Now;
                // BR_DANA is overwritten only when the end is later than the start; otherwise it
                // keeps the fetched value. For example, DATOT of 1 March and DATDO of 31 March
                // give 30.
                if (dzav > dpoc)
                    dr["BR_DANA"] = (dzav - dpoc).Days;
                // Example: rows A 100/60, A 50/50, B 30/10 give SUM_IZNOS of 100, 150, 30,
                // SUM_PLACENO of 60, 110, 10 and SUM_RAZLIKA of 40, 40, 20.
                if(dr["ID"].ToString() != Id)
                {
				    sumiznos = 0;
				    sumplaceno = 0;
				    sumrazlika = 0;
				    Id = dr["ID"].ToString();
                }
                sumiznos += iznos;
				sumplaceno += placeno;
                sumrazlika += razlika;

                // These grand totals never reset. The example above gives 180, 120 and a
                // difference of 60.
                sumIZNOS += iznos;
                sumPLACENO += placeno;
                sum += razlika;

                // None of the written columns is GOD_MJ or RBR_OP, so rows keep their sort
                // position and filter match while the loop updates them.
                dr["RAZLIKA"] = razlika;
                dr["SUM_IZNOS"] = sumiznos;
                dr["SUM_PLACENO"] = sumplaceno;
                dr["SUM_RAZLIKA"] = sumrazlika;
			}
			SumIZNOS.Value  = sumIZNOS;
            SumPLACENO.Value = sumPLACENO;
            SumRAZLIKA.Value = sum;
		}
        //--------------------------------------------------------------------------
		private void LoadData(object sender, System.EventArgs e)
		{
			// Builds labels of the form "[RBR_OP] IME", which Selekt parses back to the number.
			StringBuilder SQL = new StringBuilder("SELECT ID, '[' || CAST(RBR_OP AS VARCHAR(11)) || '] ' || IME AS NAZIV FROM PLA_RADNIK");
			SQL.Append(" WHERE PLA_RADNIK.GOD_OBR");
			// The same year is used for both bounds, so only one year is selected.
			SQL.Append(" BETWEEN " + Godina.Text);
			SQL.Append(" AND " + Godina.Text + " ORDER BY IME");
			Data.FillComboFindBox(ref cBox, "NAZIV", SQL.ToString());
			// The 0.00 literals return the derived columns so that Sumiranje has values to
			// overwrite.
			SQL = new StringBuilder("SELECT GOD_MJ, PLA_WRK.ID, RBR_OP, IME, ADRESA, IZNOS, PLACENO, DATOT, DATDO, BR_DANA, 0.00 AS SUM_IZNOS, 0.00 AS SUM_PLACENO, ");
			SQL.Append("0.00 AS RAZLIKA, 0.00 AS SUM_RAZLIKA FROM PLA_WRK JOIN PLA_RADNIK ON PLA_WRK.KOR_ZUP = PLA_RADNIK.KOR_ZUP ");
			SQL.Append("AND PLA_WRK.ID = PLA_RADNIK.ID AND (SIFRA_OD = '51' OR SIFRA_OD = '73')");
			SQL.Append(" WHERE PLA_RADNIK.GOD_OBR");
			SQL.Append(" BETWEEN " + Godina.Text);
			SQL.Append(" AND " + Godina.Text + " ORDER BY GOD_MJ, ID");
            // Clearing before Fill stops rows of a previously chosen year from remaining in the
            // table.
            tUra.Table.Clear();
            tUra.Da.SelectCommand.CommandText = SQL.ToString();
            tUra.Da.Fill(tUra.Table);
			Sumiranje();
			// From here on, every employee selection re-sums the view.
			ok = false;
		}
        //--------------------------------------------------------------------------
		private void Selekt(object sender, System.EventArgs e)
		{
			// Index 0 means no employee filter. Any index above it filters the view by the
			// employee's number, which the item's text holds in brackets, e.g. "[12] Ivo Ivić".
			if(cBox.SelectedIndex > 0)
			{
				string Selekt = cBox.SelectedItem.ToString();
				// For "[7] Ana", IndexOf(']') is 2, so Substring(1, 1) yields "7".
				Ura.RowFilter = "RBR_OP = " + Selekt.Substring(1, Selekt.IndexOf(']') - 1);
				try
				{
					// Moves to the last row. For an empty view the index is -1, which throws, and
					// the empty catch ignores it.
					Grid.CurrentCell = Grid[0, Ura.Count - 1];
				}
				catch
				{
				}
			}
			else
				Ura.RowFilter = "";
			// Recomputes the totals for the newly filtered rows.
			if(!ok) Sumiranje();
		}
		//--------------------------------------------------------------------------
		private void Print(object sender, System.EventArgs e)
		{
            UraDobRep Report = new UraDobRep(this);
            // Shows a preview or prints, depending on the button's mode.
            if (PrintBtn.Mod == pBtnMode.Preview)
                Report.Preview();
            else
                Report.Print();
			// The PDF is created after either path.
			Report.CreatePdfFile();
		}
        //--------------------------------------------------------------------------
	}
	//--------------------------------------------------------------------------
	public class UraDobRep : ComboReport
    {
        private UraDob RForm;
        //--------------------------------------------------------------------------
        public UraDobRep(UraDob Rform)
        {
            RForm = Rform;
            string file = "uratdobr.pdf";
            // Each report writes to the same file name in the archive directory.
            PdfFilePath = Udf.GetArhivaDir(@"PLA\UratDobrovoljna") + file;
            PrintMargins = new System.Drawing.Printing.Margins(50, 50, 20, 40);
            this.Naslov.Text = "URATCI ZA DOBROVOLJNA ODRICANJA";
            this.pNaslov.Text = "ZA GODINU " + RForm.Godina.Text + ".\n";
            // A chosen employee replaces the year-only heading and sets Svi to false.
            if (RForm.cBox.SelectedIndex > 0)
            {
                pNaslov.Text = "ZA RADNIKA: " + RForm.cBox.SelectedItem.ToString().Trim() + ", GODINU " + RForm.Godina.Text + ".\n";
                Svi = false;
            }
            else
                Svi = true;
            // The report uses the form's view itself, so the active employee filter and the
            // computed columns carry over.
            dataView = RForm.Ura;
            Columns = new string[] { "GOD_MJ", "RBR_OP", "IME", "ADRESA", "SUM_IZNOS", "SUM_PLACENO", "SUM_RAZLIKA", "RAZLIKA" };
            SumaryBand.Labels[0].Text = "SVEUKUPNO";
            SumaryBand.Labels[0].Left -= 150;
            SumaryBand.Labels[0].Width += 120;
            SumaryBand.Labels[0].Alignment = (int)ReportLabel.Align.Right;
            // Summary labels 1 and 2 take the formatted text of the form's total boxes, not
            // recomputed values.
            SumaryBand.Labels[1].Text = RForm.SumIZNOS.Text;
            SumaryBand.Labels[1].IsData = 0;
            SumaryBand.Labels[2].Text = RForm.SumPLACENO.Text;
            SumaryBand.Labels[2].IsData = 0;
        }
	}
}
