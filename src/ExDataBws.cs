/*
 * Lets the user pick a lookup table from a list, load its rows into an editable grid, and narrow
 * or sort them without another query. Choosing an entry in CboDb finds the entity type whose full
 * name matches the chosen base name, takes that type's DataTable and adapter, fills the table, and
 * binds a fresh DataView to the grid. The filter controls build a row filter string, which
 * refreshLwv2 applies to the view, and the sort box sets the view's sort. Edits stay in the table
 * until the grid loses focus, when save writes them back through the same adapter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
   public class ExDataBws : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components;
      private myGridView Gw;
      private System.Windows.Forms.Panel panelDb; 
      private System.Windows.Forms.ComboBox CboDb;
      private ExitBtn btnExit;
      private System.Windows.Forms.Label Label1;
      private System.Windows.Forms.HelpProvider helpProvider1;
      private MyToolTip ToolTip;
      private System.Windows.Forms.Label Label2;
      private System.Windows.Forms.ComboBox cboIndex;
      private System.Windows.Forms.Panel panelFilter;
      private System.Windows.Forms.Button btnReset;
      private System.Windows.Forms.ComboBox cboCol;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox txtFind;
      private System.Windows.Forms.ComboBox cboOper;
      private System.Windows.Forms.Label Label3;
      private System.Windows.Forms.CheckBox chkRowHeader;

      /// <summary>
      /// str lists the operators offered for text columns and str1 the operators for all other
      /// types. Their positions are the operator codes that makeSelBlok switches on, so their order
      /// must stay in step with its cases.
      /// </summary>
      string[] str, str1;
      FbConnection conn;
      FbDataAdapter da;
      /// <summary>
      /// dsMat holds only the currently chosen table, so HasChanges in save reports edits to that
      /// table alone.
      /// </summary>
      DataSet dsMat = new DataSet();
      DataTable dtMat;
      DataView dv;

      public  string NazivTable = null;
      /// <summary>
      /// Holds either a finished row filter expression or the sentinel "Bez selekcije", which
      /// refreshLwv2 turns into an empty filter.
      /// </summary>
      private string slFilter;

      public ExDataBws()
      {
         conn = new MyConn().Conn;
         InitializeComponent();
         this.Text = " Pregled podataka za " + User.Naziv + @"\Sys baza";

         helpProvider1.HelpNamespace = User.WebHelp + @"\Altetro\table_preview.htm";
         helpProvider1.SetShowHelp(this, true);

         // Overrides the designer's read-only setting so cells can be edited; save writes the
         // changes back.
         Gw.ReadOnly = false;
         str  = new String[] {"jednakost","nejednakost",">",       "<",     ">=",
                              "<=",       "pocetak",    "sadrji",  "zavrsavanje" };

         str1 = new String[] {"jednakost","nejednakost",">",       "<",
                              ">=",       "<=" };

         // Restricts the list to rows whose TIP is 'Šifarnici' before binding, so only those
         // tables appear in CboDb.
         TFdb.Table.RowFilter =  "TIP = 'Šifarnici'";
         CboDb.DataSource        = TFdb.Table;
         CboDb.ValueMember       = "NAZIV_BAZE";
         CboDb.DisplayMember     =  "NAZIV_TABELE";
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         this.panelDb = new System.Windows.Forms.Panel();
         this.Label1 = new System.Windows.Forms.Label();
         this.CboDb = new System.Windows.Forms.ComboBox();
         this.Label2 = new System.Windows.Forms.Label();
         this.cboIndex = new System.Windows.Forms.ComboBox();
         this.helpProvider1 = new System.Windows.Forms.HelpProvider();
         this.chkRowHeader = new System.Windows.Forms.CheckBox();
         this.panelFilter = new System.Windows.Forms.Panel();
         this.btnReset = new System.Windows.Forms.Button();
         this.cboCol = new System.Windows.Forms.ComboBox();
         this.label4 = new System.Windows.Forms.Label();
         this.txtFind = new System.Windows.Forms.TextBox();
         this.cboOper = new System.Windows.Forms.ComboBox();
         this.Label3 = new System.Windows.Forms.Label();
         this.Gw = new Altetro.myGridView();
         this.ToolTip = new Altetro.MyToolTip(this.components);
         this.btnExit = new Altetro.ExitBtn();
         this.panelDb.SuspendLayout();
         this.panelFilter.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.Gw)).BeginInit();
         this.SuspendLayout();
         // 
         // panelDb
         // 
         this.panelDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.panelDb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panelDb.Controls.Add(this.Label1);
         this.panelDb.Controls.Add(this.CboDb);
         this.panelDb.Location = new System.Drawing.Point(0, 0);
         this.panelDb.Name = "panelDb";
         this.panelDb.Size = new System.Drawing.Size(794, 52);
         this.panelDb.TabIndex = 1;
         this.panelDb.Text = "SELEKCIJA - ZA UČITAVANJE PODATAKA SA DOHVATANJEM";
         // 
         // Label1
         // 
         this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.Label1.Location = new System.Drawing.Point(161, 16);
         this.Label1.Name = "Label1";
         this.Label1.Size = new System.Drawing.Size(210, 19);
         this.Label1.TabIndex = 1;
         this.Label1.Text = "Šifarnici";
         this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // CboDb
         // 
         this.CboDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.CboDb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.CboDb.Location = new System.Drawing.Point(373, 12);
         this.CboDb.Name = "CboDb";
         this.CboDb.Size = new System.Drawing.Size(272, 27);
         this.CboDb.TabIndex = 0;
         this.CboDb.SelectedIndexChanged += new System.EventHandler(CboDb_SelectedIndexChanged);
         // 
         // Label2
         // 
         this.Label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.Label2.Font = new System.Drawing.Font("Arial", 11.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.Label2.Location = new System.Drawing.Point(64, 527);
         this.Label2.Name = "Label2";
         this.Label2.Size = new System.Drawing.Size(86, 19);
         this.Label2.TabIndex = 10;
         this.Label2.Text = "Poredjaj po : ";
         this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // cboIndex
         // 
         this.cboIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.cboIndex.Font = new System.Drawing.Font("Arial", 11.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.cboIndex.Location = new System.Drawing.Point(149, 525);
         this.cboIndex.Name = "cboIndex";
         this.cboIndex.Size = new System.Drawing.Size(130, 25);
         this.cboIndex.TabIndex = 11;
         this.cboIndex.SelectedIndexChanged += new System.EventHandler(cboIndex_SelectedIndexChanged);
         // 
         // chkRowHeader
         // 
         this.chkRowHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.chkRowHeader.AutoSize = true;
         this.chkRowHeader.Location = new System.Drawing.Point(317, 527);
         this.chkRowHeader.Name = "chkRowHeader";
         this.chkRowHeader.Size = new System.Drawing.Size(194, 23);
         this.chkRowHeader.TabIndex = 12;
         this.chkRowHeader.Text = "Prikazi zaglavlja kolona";
         this.chkRowHeader.UseVisualStyleBackColor = true;
         this.chkRowHeader.Click += new System.EventHandler(chkRowHeader_Click);
         // 
         // panelFilter
         // 
         this.panelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.panelFilter.Controls.Add(this.btnReset);
         this.panelFilter.Controls.Add(this.cboOper);
         this.panelFilter.Controls.Add(this.label4);
         this.panelFilter.Controls.Add(this.txtFind);
         this.panelFilter.Controls.Add(this.cboCol);
         this.panelFilter.Font = new System.Drawing.Font("Arial", 11.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.panelFilter.Location = new System.Drawing.Point(12, 488);
         this.panelFilter.Name = "panelFilter";
         this.panelFilter.Size = new System.Drawing.Size(535, 28);
         this.panelFilter.TabIndex = 13;
         this.panelFilter.Leave += new System.EventHandler(txtWhere_Leave);
         // 
         // btnReset
         // 
         this.btnReset.Font = new System.Drawing.Font("Wingdings 2", 12f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.btnReset.ForeColor = System.Drawing.Color.Red;
         this.btnReset.Location = new System.Drawing.Point(503, 3);
         this.btnReset.Name = "btnReset";
         this.btnReset.Size = new System.Drawing.Size(23, 23);
         this.btnReset.TabIndex = 11;
         this.btnReset.TabStop = false;
         this.btnReset.Text = "ê";
         this.ToolTip.SetToolTip(this.btnReset, "Poništavanje filtera");
         this.btnReset.UseVisualStyleBackColor = true;
         this.btnReset.Click += new System.EventHandler(btnReset_Click);
         // 
         // cboOper
         // 
         this.cboOper.Items.AddRange(new object[] {
            "Bez selekcije"});
         this.cboOper.Location = new System.Drawing.Point(225, 2);
         this.cboOper.Name = "cboOper";
         this.cboOper.Size = new System.Drawing.Size(124, 25);
         this.cboOper.TabIndex = 3;
         this.cboOper.SelectedIndexChanged += new System.EventHandler(cboOper_SelectedIndexChanged);
         // 
         // label4
         // 
         this.label4.Location = new System.Drawing.Point(25, 6);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(56, 19);
         this.label4.TabIndex = 0;
         this.label4.Text = "Pronadji:";
         // 
         // txtFind
         // 
         this.txtFind.Location = new System.Drawing.Point(364, 2);
         this.txtFind.Name = "txtFind";
         this.txtFind.Size = new System.Drawing.Size(130, 25);
         this.txtFind.TabIndex = 4;
         // 
         // cboCol
         // 
         this.cboCol.Location = new System.Drawing.Point(87, 2);
         this.cboCol.Name = "cboCol";
         this.cboCol.Size = new System.Drawing.Size(125, 25);
         this.cboCol.TabIndex = 2;
         this.cboCol.SelectedIndexChanged += new System.EventHandler(cboCol_SelectedIndexChanged);
         // 
         // Label3
         // 
         this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.Label3.Font = new System.Drawing.Font("Arial", 9.75f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.Label3.Location = new System.Drawing.Point(578, 483);
         this.Label3.Name = "Label3";
         this.Label3.Size = new System.Drawing.Size(207, 14);
         this.Label3.TabIndex = 15;
         this.Label3.Text = "Slogova ";
         this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // Gw
         // 
         this.Gw.AdjustWidth = 0;
         this.Gw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.Gw.BackgroundColor = System.Drawing.SystemColors.ControlLight;
         this.Gw.ColArray = null;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.Gw.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this.Gw.ColumnHeadersHeight = 24;
         this.Gw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this.Gw.DefaultCellStyle = dataGridViewCellStyle2;
         this.Gw.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
         this.Gw.EnableHeadersVisualStyles = false;
         this.Gw.Font = new System.Drawing.Font("Arial", 12f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.Gw.Location = new System.Drawing.Point(0, 52);
         this.Gw.Name = "Gw";
         this.Gw.ReadOnly = true;
         this.Gw.RowHeadersVisible = false;
         this.Gw.RowHeadersWidth = 25;
         this.Gw.RowTemplate.Height = 24;
         this.Gw.Size = new System.Drawing.Size(794, 431);
         this.Gw.TabIndex = 0;
         this.Gw.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(Gw_UserDeletingRow);
         this.Gw.Leave += new System.EventHandler(save);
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
         this.btnExit.Font = new System.Drawing.Font("Arial", 12f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.btnExit.Location = new System.Drawing.Point(610, 518);
         this.btnExit.Name = "btnExit";
         this.btnExit.Size = new System.Drawing.Size(120, 30);
         this.btnExit.TabIndex = 9;
         this.btnExit.Text = "&Izlaz";
         // 
         // ExDataBws
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
         this.ClientSize = new System.Drawing.Size(792, 566);
         this.Controls.Add(this.Label3);
         this.Controls.Add(this.panelFilter);
         this.Controls.Add(this.chkRowHeader);
         this.Controls.Add(this.cboIndex);
         this.Controls.Add(this.Gw);
         this.Controls.Add(this.panelDb);
         this.Controls.Add(this.btnExit);
         this.Controls.Add(this.Label2);
         this.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.Name = "ExDataBws";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Brzi pregled ";
         this.panelDb.ResumeLayout(false);
         this.panelFilter.ResumeLayout(false);
         this.panelFilter.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.Gw)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      [STAThread]
      public static DialogResult Run()  
      {
         ExDataBws dlgTest = new ExDataBws();
         return dlgTest.ShowDialog();
      }

      // -- selection of {table,list order}

      private void CboDb_SelectedIndexChanged(object sender, System.EventArgs e)
      {  	 
         // The selected index addresses the same filtered list that CboDb shows, so both values
         // come from the row the user picked.
         string tbl = TFdb.Table[CboDb.SelectedIndex]["NAZIV_BAZE"].ToString() ;
         NazivTable = TFdb.Table[CboDb.SelectedIndex]["NAZIV_TABELE"].ToString() ;
         // Builds the entity class name from NAZIV_BAZE, keeping the first letter as it is and
         // lowercasing the rest, for example "KUPCI" gives "Altetro.TKupci".
         string nazEntClass = "Altetro.T" + tbl.Substring(0,1) + tbl.Substring(1).ToLower()  ;

         // Scans this assembly's types for an exact full-name match. The matched type is created
         // through its parameterless constructor and must derive from BaseDAL, or the cast throws.
         foreach (Type tp in Assembly.GetExecutingAssembly().GetTypes())
         {
            if (tp.FullName == nazEntClass)
            {
               BaseDAL baseDal = (BaseDAL)Activator.CreateInstance(tp);
               dtMat = baseDal.Table;
               da    = baseDal.Da;
               break;
            }         
         }

         // The set is emptied first so that it never holds a previous table alongside the new one.
         dsMat.Tables.Clear();
         dsMat.Tables.Add(dtMat);
         da.Fill(dtMat);
         dv = new DataView(dtMat);

         // Binding a new view drops any filter and sort left over from the previous table.
         Gw.DataSource = dv;
         Gw.StyleFromTable();

         cboCol.SelectedIndex  = -1;   
         cboCol.Items.Clear();    
         cboIndex.Items.Clear();
         cboIndex.Items.Add("Bez sortiranja");
     
         // Both lists are filled in column order, so an index in cboCol matches the same index in
         // dtMat.Columns. The indexes in cboIndex are one higher because of its leading "Bez
         // sortiranja" entry.
         for (int i2 = 0; i2 < dtMat.Columns.Count; i2++)
         {
            cboCol.Items.Add(dtMat.Columns[i2]);
            cboIndex.Items.Add(dtMat.Columns[i2]);
         }

         // Clearing the filter after each table switch keeps an old expression from being applied
         // to the new table's columns.
         reset_Filter();
         refreshLwv2();
      }

      private void reset_Filter()
      {
         cboCol.SelectedIndex = -1;
         slFilter             = "Bez selekcije";
         btnReset.Enabled     = false;
      }

      private void cboCol_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Index -1 is set by reset_Filter and during a reload, and it has no column to look up.
         if (cboCol.SelectedIndex == -1) 
            return;
   
         Type t = dtMat.Columns[cboCol.SelectedIndex].DataType;
   
         cboOper.Items.Clear();
         // Only string columns get the three LIKE operators; other types get the first six, so
         // codes 6 to 8 never arise for them.
         if (t == typeof(System.String))  
            cboOper.Items.AddRange(str) ;
         else 
            cboOper.Items.AddRange(str1); 

         cboOper.SelectedIndex = 0;
         cboOper.Focus();   
      }

      private void cboOper_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (cboOper.SelectedIndex > 0)
            txtFind.Focus(); 
      }

      /// <summary>
      /// Runs when focus leaves the whole filter panel, so the filter is built from the three
      /// controls together rather than after each one changes.
      /// </summary>
      private void txtWhere_Leave(object sender, System.EventArgs e)
      {
         slFilter = makeSelBlok(cboCol.Text, cboOper.SelectedIndex, txtFind.Text); 
         btnReset.Enabled = slFilter != "Bez selekcije" ;
         refreshLwv2();       
      }
      private void btnReset_Click(object sender, System.EventArgs e)
      {
         reset_Filter(); 
         refreshLwv2();       
      }
  
      private string makeSelBlok(string Naziv, int tip, string str)
      {
         string vSel       = "Bez selekcije";
         // A missing column or operator yields the sentinel. Single quotes in the value are
         // doubled so they stay inside the literal; for example, column NAZIV, code 6 and O'B give
         // "NAZIV like 'O''B%'".
         if (Naziv == "Bez selekcije" || Naziv == "" || tip < 0) 
            return vSel;
         str = str.Replace("'", "''");

         switch (tip)
         {
            case  0  : vSel = Naziv + " = '"  + str +  "'" ; break;
            case  1  : vSel = Naziv + " <> '" + str +  "'" ; break;
            case  2  : vSel = Naziv + " > '"  + str +  "'" ; break;
            case  3  : vSel = Naziv + " < '"  + str +  "'" ; break;
            case  4  : vSel = Naziv + " >= '" + str +  "'" ; break;
            case  5  : vSel = Naziv + " <= '" + str +  "'" ; break;
            case  6  : vSel = Naziv + " like '" + str +  "%'" ; break;
            case  7  : vSel = Naziv + " like '%" + str +  "%'" ; break;
            case  8  : vSel = Naziv + " like '%" + str +  "'" ; break;
         }
         return vSel;
      }

      private void refreshLwv2()
      {
         // After filtering, the current cell moves to the first column of the last visible row;
         // with no rows it is left as it is.
         dv.RowFilter = slFilter == "Bez selekcije" ? "" : slFilter;
         if (dv.Count > 0)
            Gw.CurrentCell = Gw[0, dv.Count - 1];

         // The count uses the current culture's group separator; for example, 1234 rows show as
         // "1,234 slogova" under an English culture.
         Label3.Text = dv.Count.ToString("#,##0") + " slogova";
      }

      private void cboIndex_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Index 0 is "Bez sortiranja" and clears the sort; any other entry sorts ascending by
         // that column's name.
         dv.Sort = cboIndex.SelectedIndex > 0 ? cboIndex.Text : ""; 
      }

      private void Gw_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
      {
         // The placeholder new row is not a real row and needs no confirmation. Answering No
         // cancels the deletion; otherwise the row leaves the view and stays pending in dtMat
         // until save.
         if (e.Row.IsNewRow) 
             return;
             
         if (MessageBox.Show(@"Jeste li sigurni?", "",
           MessageBoxButtons.YesNo) == DialogResult.No)
         {
             e.Cancel = true;
         }

      }

      /// <summary>
      /// Called when the grid loses focus. da.Update sends the inserts, updates and deletes pending
      /// in dtMat, and the message appears only when there was something to write.
      /// </summary>
      void save(object sender, System.EventArgs e)
      {
         if (dsMat.HasChanges())
         {
            da.Update(dtMat);
            Javi.Poruka(@"Promene u tabeli : " + NazivTable + " su snimljene.");      
         }
      }

      private void chkRowHeader_Click(object sender, System.EventArgs e)
      {
         // With row headers shown, editing starts on F2; with them hidden, a cell enters edit mode
         // as soon as it is entered.
         if (chkRowHeader.Checked)
         {
            Gw.RowHeadersVisible = true;
            Gw.EditMode = DataGridViewEditMode.EditOnF2;
         }
         else
         {
            Gw.RowHeadersVisible = false;
            Gw.EditMode = DataGridViewEditMode.EditOnEnter;
         }
      }
   }
}
