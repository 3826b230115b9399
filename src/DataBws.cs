/*
 * Lets the user pick a database table from a list, load it into an editable grid, narrow it with
 * two independent filter rows, sort it, and export the current view. Choosing a table looks up a
 * data-access type by name and takes its DataTable and adapter. It fills the table and wraps it in
 * a DataView that the grid, filters and sort all share. Each filter panel builds its expression
 * when focus leaves it, and SetFilter joins both. Pending edits are written back through the same
 * adapter when the grid loses focus or the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	public class DataBws : Form
	{
		private System.ComponentModel.IContainer components = null;
		private myGridView dataGrid;
		private Panel panel1;
		private ComboBox lstTables;
		private Label lblTables;
		private ExitBtn btnExit;
		private ProcesBtn btnPreview;
		private MyToolTip ToolTip;
		private Label lblSort;
		private ComboBox cboSort;
		private HelpProvider TFhelp;
		private Panel pnlLmtrGE;
		private Button btnLGCancel;
		private ComboBox cboLColumn;
		private TextBox txtLValue;
		private Label lblL;
		private ComboBox cboLCondition;
		private Panel pnlGmtrLE;
		private Button btnGLCancel;
		private ComboBox cboGColumn;
		private Label lblGL;
		private TextBox txtGValue;
		private ComboBox cboGCondition;
		private CheckBox chkEditMode;
		/// <summary>
		/// All nine condition labels for string columns; their positions match the case numbers in
		/// MakeFilter.
		/// </summary>
		private string[] conditionList;
		/// <summary>
		/// The first six labels of conditionList, so non-string columns can only reach cases 0 to 5
		/// and never the LIKE cases.
		/// </summary>
		private string[] numConditionList;
		private FbConnection DatabaseConnection;
		private FbDataAdapter DataAdapter;
		private DataSet DataBase;
		private DataTable dataTable;
		private DataView dataView;
		private string conditionFilter;
		private string columnFilter;
		/// <summary>
		/// Stays true until Load, so the SelectedIndexChanged that the constructor's data binding
		/// raises on lstTables is ignored.
		/// </summary>
		private bool akt = true;
		private Label lblCount;

		public DataBws()
		{
			DatabaseConnection = new MyConn().Conn;
			DataBase = new DataSet();
			InitializeComponent();
			Text = Resa.TheProgram + User.Naziv + Resa.Sorted;
			TFhelp.HelpNamespace = User.WebHelp + Resa.DataBws_htm;
			TFhelp.SetShowHelp(this, true);
			// Overrides the ReadOnly = true set in InitializeComponent.
			dataGrid.ReadOnly = false;
			conditionList = new string[] { Resa.Condition0, Resa.Condition1, Resa.Condition2, Resa.Condition3, Resa.Condition4, Resa.Condition5, Resa.Condition6, Resa.Condition7, Resa.Condition8 };
			numConditionList = new string[] { Resa.Condition0, Resa.Condition1, Resa.Condition2, Resa.Condition3, Resa.Condition4, Resa.Condition5 };
			btnPreview.Enabled = false;
			TFdb.Table.RowFilter = Resa.No;
			lstTables.DataSource = TFdb.Table;
			lstTables.ValueMember = Resa.TableFile;
			lstTables.DisplayMember = Resa.TableTitle;
			// Leaves nothing selected, so no table is loaded until the user picks one.
			lstTables.SelectedIndex = -1;

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTables = new System.Windows.Forms.Label();
			this.lstTables = new System.Windows.Forms.ComboBox();
			this.btnPreview = new Altetro.ProcesBtn();
			this.lblSort = new System.Windows.Forms.Label();
			this.cboSort = new System.Windows.Forms.ComboBox();
			this.TFhelp = new System.Windows.Forms.HelpProvider();
			this.chkEditMode = new System.Windows.Forms.CheckBox();
			this.pnlLmtrGE = new System.Windows.Forms.Panel();
			this.btnLGCancel = new System.Windows.Forms.Button();
			this.cboLColumn = new System.Windows.Forms.ComboBox();
			this.txtLValue = new System.Windows.Forms.TextBox();
			this.lblL = new System.Windows.Forms.Label();
			this.cboLCondition = new System.Windows.Forms.ComboBox();
			this.pnlGmtrLE = new System.Windows.Forms.Panel();
			this.btnGLCancel = new System.Windows.Forms.Button();
			this.cboGCondition = new System.Windows.Forms.ComboBox();
			this.lblGL = new System.Windows.Forms.Label();
			this.txtGValue = new System.Windows.Forms.TextBox();
			this.cboGColumn = new System.Windows.Forms.ComboBox();
			this.lblCount = new System.Windows.Forms.Label();
			this.dataGrid = new Altetro.myGridView();
			this.ToolTip = new MyToolTip(this.components);
			this.btnExit = new Altetro.ExitBtn();
			this.panel1.SuspendLayout();
			this.pnlLmtrGE.SuspendLayout();
			this.pnlGmtrLE.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblTables);
			this.panel1.Controls.Add(this.lstTables);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(794, 52);
			this.panel1.TabIndex = 1;
			this.panel1.Text = "panel1";
			// 
			// lblTables
			// 
			this.lblTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTables.Location = new System.Drawing.Point(171, 16);
			this.lblTables.Name = "lblTables";
			this.lblTables.Size = new System.Drawing.Size(200, 19);
			this.lblTables.TabIndex = 1;
			this.lblTables.Text = "label1";
			this.lblTables.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lstTables
			// 
			this.lstTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lstTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstTables.Items.AddRange(new object[] {
            "AA",
            "BB",
            "CC",
            "DD",
            "EE",
            "FF"});
			this.lstTables.Location = new System.Drawing.Point(373, 12);
			this.lstTables.Name = "lstTables";
			this.lstTables.Size = new System.Drawing.Size(272, 27);
			this.lstTables.TabIndex = 0;
			this.lstTables.SelectedIndexChanged += new System.EventHandler(this.lstTables_SelectedIndexChanged);
			// 
			// btnPreview
			// 
			this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPreview.BackColor = System.Drawing.Color.Khaki;
			this.btnPreview.Location = new System.Drawing.Point(610, 487);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(120, 30);
			this.btnPreview.TabIndex = 10;
			this.btnPreview.Text = "btnPreview";
			this.ToolTip.SetToolTip(this.btnPreview, "Pregled aktivne tabele kao html");
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// lblSort
			// 
			this.lblSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSort.Location = new System.Drawing.Point(60, 532);
			this.lblSort.Name = "lblSort";
			this.lblSort.Size = new System.Drawing.Size(86, 19);
			this.lblSort.TabIndex = 10;
			this.lblSort.Text = "Sortiraj po:";
			this.lblSort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboSort
			// 
			this.cboSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboSort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cboSort.Location = new System.Drawing.Point(149, 530);
			this.cboSort.Name = "cboSort";
			this.cboSort.Size = new System.Drawing.Size(130, 25);
			this.cboSort.TabIndex = 11;
			this.cboSort.SelectedIndexChanged += new System.EventHandler(this.cboSort_SelectedIndexChanged);
			// 
			// chkEditMode
			// 
			this.chkEditMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkEditMode.AutoSize = true;
			this.chkEditMode.Location = new System.Drawing.Point(317, 532);
			this.chkEditMode.Name = "chkEditMode";
			this.chkEditMode.Size = new System.Drawing.Size(194, 23);
			this.chkEditMode.TabIndex = 12;
			this.chkEditMode.Text = "Zaglavlje unešeni text";
			this.chkEditMode.UseVisualStyleBackColor = true;
			this.chkEditMode.Click += new System.EventHandler(this.chkEditMode_Click);
			// 
			// pnlLmtrGE
			// 
			this.pnlLmtrGE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlLmtrGE.Controls.Add(this.btnLGCancel);
			this.pnlLmtrGE.Controls.Add(this.cboLColumn);
			this.pnlLmtrGE.Controls.Add(this.txtLValue);
			this.pnlLmtrGE.Controls.Add(this.lblL);
			this.pnlLmtrGE.Controls.Add(this.cboLCondition);
			this.pnlLmtrGE.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.pnlLmtrGE.Location = new System.Drawing.Point(12, 499);
			this.pnlLmtrGE.Name = "pnlLmtrGE";
			this.pnlLmtrGE.Size = new System.Drawing.Size(535, 28);
			this.pnlLmtrGE.TabIndex = 14;
			this.pnlLmtrGE.Leave += new System.EventHandler(this.pnlLmtrGE_Leave);
			// 
			// btnLGCancel
			// 
			this.btnLGCancel.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLGCancel.ForeColor = System.Drawing.Color.Red;
			this.btnLGCancel.Location = new System.Drawing.Point(503, 3);
			this.btnLGCancel.Name = "btnLGCancel";
			this.btnLGCancel.Size = new System.Drawing.Size(23, 23);
			this.btnLGCancel.TabIndex = 12;
			this.btnLGCancel.TabStop = false;
			this.btnLGCancel.Text = "Æ";
			this.ToolTip.SetToolTip(this.btnLGCancel, "Otkaži filter");
			this.btnLGCancel.UseVisualStyleBackColor = true;
			this.btnLGCancel.Click += new System.EventHandler(this.btnLGCancel_Click);
			// 
			// cboLColumn
			// 
			this.cboLColumn.Location = new System.Drawing.Point(86, 2);
			this.cboLColumn.Name = "cboLColumn";
			this.cboLColumn.Size = new System.Drawing.Size(125, 25);
			this.cboLColumn.TabIndex = 5;
			this.cboLColumn.SelectedIndexChanged += new System.EventHandler(this.cboLColumn_SelectedIndexChanged);
			// 
			// txtLValue
			// 
			this.txtLValue.Location = new System.Drawing.Point(364, 2);
			this.txtLValue.Name = "txtLValue";
			this.txtLValue.Size = new System.Drawing.Size(130, 25);
			this.txtLValue.TabIndex = 7;
			// 
			// lblL
			// 
			this.lblL.AutoSize = true;
			this.lblL.Location = new System.Drawing.Point(25, 7);
			this.lblL.Name = "lblL";
			this.lblL.Size = new System.Drawing.Size(53, 17);
			this.lblL.TabIndex = 1;
			this.lblL.Text = "Filter:";
			// 
			// cboLCondition
			// 
			this.cboLCondition.Location = new System.Drawing.Point(225, 2);
			this.cboLCondition.Name = "cboLCondition";
			this.cboLCondition.Size = new System.Drawing.Size(124, 25);
			this.cboLCondition.TabIndex = 6;
			this.cboLCondition.SelectedIndexChanged += new System.EventHandler(this.cboLCondition_SelectedIndexChanged);
			// 
			// pnlGmtrLE
			// 
			this.pnlGmtrLE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlGmtrLE.Controls.Add(this.btnGLCancel);
			this.pnlGmtrLE.Controls.Add(this.cboGCondition);
			this.pnlGmtrLE.Controls.Add(this.lblGL);
			this.pnlGmtrLE.Controls.Add(this.txtGValue);
			this.pnlGmtrLE.Controls.Add(this.cboGColumn);
			this.pnlGmtrLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.pnlGmtrLE.Location = new System.Drawing.Point(12, 470);
			this.pnlGmtrLE.Name = "pnlGmtrLE";
			this.pnlGmtrLE.Size = new System.Drawing.Size(535, 28);
			this.pnlGmtrLE.TabIndex = 13;
			this.pnlGmtrLE.Leave += new System.EventHandler(this.pnlGmtrLE_Leave);
			// 
			// btnGLCancel
			// 
			this.btnGLCancel.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGLCancel.ForeColor = System.Drawing.Color.Red;
			this.btnGLCancel.Location = new System.Drawing.Point(503, 3);
			this.btnGLCancel.Name = "btnGLCancel";
			this.btnGLCancel.Size = new System.Drawing.Size(23, 23);
			this.btnGLCancel.TabIndex = 11;
			this.btnGLCancel.TabStop = false;
			this.btnGLCancel.Text = "Æ";
			this.ToolTip.SetToolTip(this.btnGLCancel, "Otkaži filter");
			this.btnGLCancel.UseVisualStyleBackColor = true;
			this.btnGLCancel.Click += new System.EventHandler(this.btnGLCancel_Click);
			// 
			// cboGCondition
			// 
			this.cboGCondition.Items.AddRange(new object[] {
            "Nijedan"});
			this.cboGCondition.Location = new System.Drawing.Point(225, 2);
			this.cboGCondition.Name = "cboGCondition";
			this.cboGCondition.Size = new System.Drawing.Size(124, 25);
			this.cboGCondition.TabIndex = 3;
			this.cboGCondition.SelectedIndexChanged += new System.EventHandler(this.cboGCondition_SelectedIndexChanged);
			// 
			// lblGL
			// 
			this.lblGL.Location = new System.Drawing.Point(25, 6);
			this.lblGL.Name = "lblGL";
			this.lblGL.Size = new System.Drawing.Size(56, 19);
			this.lblGL.TabIndex = 0;
			this.lblGL.Text = "Filter:";
			// 
			// txtGValue
			// 
			this.txtGValue.Location = new System.Drawing.Point(364, 2);
			this.txtGValue.Name = "txtGValue";
			this.txtGValue.Size = new System.Drawing.Size(130, 25);
			this.txtGValue.TabIndex = 4;
			// 
			// cboGColumn
			// 
			this.cboGColumn.Location = new System.Drawing.Point(87, 2);
			this.cboGColumn.Name = "cboGColumn";
			this.cboGColumn.Size = new System.Drawing.Size(125, 25);
			this.cboGColumn.TabIndex = 2;
			this.cboGColumn.SelectedIndexChanged += new System.EventHandler(this.cboGColumn_SelectedIndexChanged);
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblCount.Location = new System.Drawing.Point(578, 465);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(207, 14);
			this.lblCount.TabIndex = 15;
			this.lblCount.Text = "lblCount";
			this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dataGrid
			// 
			this.dataGrid.AdjustWidth = 0;
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.dataGrid.ColArray = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGrid.ColumnHeadersHeight = 24;
			this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGrid.EnableHeadersVisualStyles = false;
			this.dataGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGrid.Location = new System.Drawing.Point(0, 52);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.RowHeadersWidth = 25;
			this.dataGrid.RowTemplate.Height = 24;
			this.dataGrid.Size = new System.Drawing.Size(794, 412);
			this.dataGrid.TabIndex = 0;
			this.dataGrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGrid_UserDeletingRow);
			this.dataGrid.Leave += new System.EventHandler(this.dataGrid_Leave);
			// 
			// ToolTip
			// 
			this.ToolTip.AutomaticDelay = 6000;
			this.ToolTip.AutoPopDelay = 60000;
			this.ToolTip.InitialDelay = 10;
			this.ToolTip.IsBalloon = true;
			this.ToolTip.ReshowDelay = 10;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(610, 523);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 9;
			this.btnExit.Text = "Odustani";
			// 
			// DataBws
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.pnlLmtrGE);
			this.Controls.Add(this.pnlGmtrLE);
			this.Controls.Add(this.chkEditMode);
			this.Controls.Add(this.lblSort);
			this.Controls.Add(this.cboSort);
			this.Controls.Add(this.dataGrid);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnPreview);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Name = "DataBws";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Preview";
			this.Load += new System.EventHandler(this.DataBws_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataBws_FormClosing);
			this.panel1.ResumeLayout(false);
			this.pnlLmtrGE.ResumeLayout(false);
			this.pnlLmtrGE.PerformLayout();
			this.pnlGmtrLE.ResumeLayout(false);
			this.pnlGmtrLE.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Shows the form modally; btnExit carries DialogResult.Cancel, so closing through it
		/// returns Cancel.
		/// </summary>
		[STAThread]
		public static DialogResult Run()
		{
			DataBws DB = new DataBws();
			return DB.ShowDialog();
		}

		private void DataBws_Load(object sender, EventArgs e)
		{
			akt = false;
		}


		private void lstTables_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (akt) return;
			// The data-access type name is the prefix plus the table file name with only its first
			// letter kept as is, e.g. "ORDERS" gives ClassPrefix + "Orders"; if no type matches,
			// dataTable and DataAdapter keep their earlier values.
			string selTable = TFdb.Table[lstTables.SelectedIndex][Resa.TableFile].ToString();
			string dlg = Resa.ClassPrefix + selTable.Substring(0, 1) + selTable.Substring(1).ToLower();
			foreach (System.Type c in System.Reflection.Assembly.GetExecutingAssembly().GetTypes())
			{
				if (c.Name == dlg)
				{
					BaseDAL c1 = (BaseDAL)Activator.CreateInstance(c);
					dataTable = c1.Table;
					DataAdapter = c1.Da;
					break;
				}
			}
			// Clearing first keeps only the current table in the DataSet, so HasChanges in the
			// save handlers reflects just that table.
			DataBase.Tables.Clear();
			DataBase.Tables.Add(dataTable);
			DataAdapter.Fill(dataTable);
			dataView = new DataView(dataTable);
			dataGrid.DataSource = dataView;
			btnPreview.Enabled = true;
			dataGrid.StyleFromTable();
			// Moves the current cell to the last row, in column 0.
			if (dataView.Count > 0) dataGrid.CurrentCell = dataGrid[0, dataView.Count - 1];

			// Resetting to -1 before clearing makes the column handlers return early instead of
			// reading a stale index.
			cboLColumn.SelectedIndex = -1;
			cboGColumn.SelectedIndex = -1;
			cboLColumn.Items.Clear();
			cboGColumn.Items.Clear();
			cboSort.Items.Clear();
			cboSort.Items.Add(Resa.Nothing);
			// Index i in cboLColumn and cboGColumn equals the column index, which the column
			// handlers rely on; cboSort is shifted by one because of its leading entry.
			for (int i = 0; i < dataTable.Columns.Count; i++)
			{
				cboLColumn.Items.Add(dataTable.Columns[i]);
				cboGColumn.Items.Add(dataTable.Columns[i]);
				cboSort.Items.Add(dataTable.Columns[i]);
			}
			cboLColumn_SelectedIndexChanged();
			cboGColumn_SelectedIndexChanged();

			SetFilter();
		}

		/// <summary>
		/// Clears the lower panel's column choice and its filter; used both on table change and by
		/// its cancel button.
		/// </summary>
		private void cboLColumn_SelectedIndexChanged()
		{
			cboLColumn.SelectedIndex = -1;
			columnFilter = Resa.Nothing;
			btnLGCancel.Enabled = false;
		}

		private void cboGColumn_SelectedIndexChanged()
		{
			cboGColumn.SelectedIndex = -1;
			conditionFilter = Resa.Nothing;
			btnGLCancel.Enabled = false;
		}

		/// <summary>
		/// Fills the condition list to match the chosen column's type and preselects the first
		/// condition.
		/// </summary>
		private void cboLColumn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboLColumn.SelectedIndex == -1) return;
			System.Type colType = dataTable.Columns[cboLColumn.SelectedIndex].DataType;
			cboLCondition.Items.Clear();
			if (colType == typeof(System.String)) cboLCondition.Items.AddRange(conditionList);
			else cboLCondition.Items.AddRange(numConditionList);
			cboLCondition.SelectedIndex = 0;
			cboLCondition.Focus();
		}

		private void cboLCondition_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboLCondition.SelectedIndex > 0) txtLValue.Focus();
		}

		/// <summary>
		/// The lower panel writes columnFilter and the upper panel writes conditionFilter; the
		/// expression is rebuilt each time focus leaves the panel.
		/// </summary>
		private void pnlLmtrGE_Leave(object sender, System.EventArgs e)
		{
			columnFilter = MakeFilter(cboLColumn.Text, cboLCondition.SelectedIndex, txtLValue.Text);
			btnLGCancel.Enabled = columnFilter != Resa.Nothing;
			SetFilter();
		}

		private void btnLGCancel_Click(object sender, System.EventArgs e)
		{
			cboLColumn_SelectedIndexChanged();
			SetFilter();
		}

		private void cboGColumn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboGColumn.SelectedIndex == -1) return;
			System.Type colType = dataTable.Columns[cboGColumn.SelectedIndex].DataType;
			cboGCondition.Items.Clear();
			if (colType == typeof(System.String)) cboGCondition.Items.AddRange(conditionList);
			else cboGCondition.Items.AddRange(numConditionList);
			cboGCondition.SelectedIndex = 0;
			cboGCondition.Focus();
		}

		private void cboGCondition_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboGCondition.SelectedIndex > 0) txtGValue.Focus();
		}

		private void pnlGmtrLE_Leave(object sender, System.EventArgs e)
		{
			conditionFilter = MakeFilter(cboGColumn.Text, cboGCondition.SelectedIndex, txtGValue.Text);
			btnGLCancel.Enabled = conditionFilter != Resa.Nothing;
			SetFilter();
		}

		private void btnGLCancel_Click(object sender, System.EventArgs e)
		{
			cboGColumn_SelectedIndexChanged();
			SetFilter();
		}

		private string MakeFilter(string firstPart, int condition, string secondPart)
		{
			string rslt = Resa.Nothing;
			// An unchosen column or condition yields Resa.Nothing, which SetFilter treats as no
			// filter.
			if (firstPart == Resa.Nothing || condition < 0) return rslt;
			// Doubling single quotes keeps the typed value inside the quoted literal of the
			// RowFilter expression, e.g. O'Neil becomes O''Neil.
			secondPart = secondPart.Replace("'", "''");
			switch (condition)
			{
				case 0:
					rslt = firstPart + Resa.Char_EQ + secondPart + Resa.Char_Quote;
					break;
				case 1:
					rslt = firstPart + Resa.Char_NE + secondPart + Resa.Char_Quote;
					break;
				case 2:
					rslt = firstPart + Resa.Char_LE + secondPart + Resa.Char_Quote;
					break;
				case 3:
					rslt = firstPart + Resa.Char_GE + secondPart + Resa.Char_Quote;
					break;
				case 4:
					rslt = firstPart + Resa.Char_GT + secondPart + Resa.Char_Quote;
					break;
				case 5:
					rslt = firstPart + Resa.Char_LT + secondPart + Resa.Char_Quote;
					break;
				case 6:
					rslt = firstPart + Resa.Char_Like + secondPart + Resa.Char_AnyQuote;
					break;
				case 7:
					rslt = firstPart + Resa.Char_LikeAny + secondPart + Resa.Char_AnyQuote;
					break;
				case 8:
					rslt = firstPart + Resa.Char_LikeAny + secondPart + Resa.Char_Quote;
					break;
			}
			return rslt;
		}

		private void SetFilter()
		{
			// dataView is null until a table has been chosen.
			if (dataView == null) return;
			// Both panel filters are combined, joined by Resa.And when both are set. If only one is
			// set, it is used alone.
			string Result = conditionFilter;
			if (columnFilter != Resa.Nothing)
			{
				if (conditionFilter == Resa.Nothing) Result = columnFilter;
				else Result = Result + Resa.And + columnFilter;
			}
			dataView.RowFilter = Result;
			if (dataView.Count > 0) dataGrid.CurrentCell = dataGrid[0, dataView.Count - 1];

			// Shows the row count after filtering.
			lblCount.Text = dataView.Count.ToString("C") + Resa.RecCount;
		}

		private void cboSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Uses the chosen column's name as the sort; the leading entry sets the sort to
			// Resa.Nothing.
			dataView.Sort = cboSort.Text;
		}

		private void dataGrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// The grid's placeholder new row is removed without asking.
			if (!e.Row.IsNewRow)
			{
				if (MessageBox.Show(Poruke.Erase, Poruke.AreYouSure, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			// Passes the view rather than the table, with the caption prefixed whenever a row
			// filter is active.
			string Caption = lstTables.Text.Trim();
			if (dataView.RowFilter != Resa.Nothing) Caption = Resa.FilteredPrefix + Caption;
			Data.SaveDataAsXml(dataView, Caption);
			btnExit.Focus();
		}

		private void chkEditMode_Click(object sender, System.EventArgs e)
		{
			// When checked, row headers are shown and editing starts on F2; when unchecked, the
			// EditOnEnter setup from InitializeComponent is restored.
			if (chkEditMode.Checked)
			{
				dataGrid.RowHeadersVisible = true;
				dataGrid.EditMode = DataGridViewEditMode.EditOnF2;
			}
			else
			{
				dataGrid.RowHeadersVisible = false;
				dataGrid.EditMode = DataGridViewEditMode.EditOnEnter;
			}
		}

		private void dataGrid_Leave(object sender, System.EventArgs e)
		{
			// If no table has been loaded the DataSet is empty and reports no changes, so the
			// adapter is not used.
			if (DataBase.HasChanges()) DataAdapter.Update(dataTable);
		}

		private void DataBws_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DataBase.HasChanges()) DataAdapter.Update(dataTable);
		}
	}
}
