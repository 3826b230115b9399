/*
 * Editable grid dialog over the whole TPlakoef table, loaded at construction and shown through a
 * view sorted by Udf.SifraRP. A new row started in the grid gets SifraRP 1 as soon as it becomes
 * current. Entering the save button warns about rows with an empty Kliq value or a missing or zero
 * Bp2 value. Clicking it writes all pending changes through the adapter and closes with OK.
 */
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Drawing;
using System.Data.Common;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace Altetro
{
   public class PlaPredlozak : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblNaslov;
        private myGridView grid;
        private SaveBtn btnSpremi;
        private ExitBtn btnOdustani;
        private HelpProvider helpProvider;
        private TPlakoef koef;
        public  System.Data.DataView Plakoef;
        private System.Data.DataRowView redKoef;
        private BindingManagerBase bindingManager;

        public PlaPredlozak()
        {
          koef = new TPlakoef();
          koef.Da.Fill(koef.Table);
          Plakoef = new System.Data.DataView(koef.Table);
          Plakoef.Sort=Udf.SifraRP;
          // The form's currency manager for Plakoef; the grid, bound to the same view, moves its
          // Position as rows are selected or added.
          bindingManager = this.BindingContext[Plakoef];
          bindingManager.PositionChanged += new System.EventHandler(this.bindingManager_PositionChanged);

          InitializeComponent();
          Text = Udf.Prvipr_cap + User.Naziv + Udf.Plako_cap2;
          helpProvider.HelpNamespace = User.WebHelp + Udf.Plako_web;
               
          // Overrides the ReadOnly set in InitializeComponent so cells can be edited in place.
          grid.ReadOnly = false;
                  grid.DataSource = Plakoef;
                  grid.ColArray = new string[] { 
               Udf.Sifra_naziv, 
               Udf.Kratica_naziv, 
               Udf.Iznos_naziv
          };
          grid.ExitTo = btnSpremi;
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
          this.components = new System.ComponentModel.Container();
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
          this.helpProvider = new System.Windows.Forms.HelpProvider();
          this.lblNaslov = new System.Windows.Forms.Label();
          this.grid = new Altetro.myGridView();
          this.btnOdustani = new Altetro.ExitBtn();
          this.btnSpremi = new Altetro.SaveBtn();
          ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
          this.SuspendLayout();
          // 
          // label1
          // 
          this.lblNaslov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                            | System.Windows.Forms.AnchorStyles.Right)));
          this.lblNaslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.lblNaslov.Font = new System.Drawing.Font(Udf.Tr_font, 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.lblNaslov.Location = new System.Drawing.Point(2, 0);
          this.lblNaslov.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.lblNaslov.Name = "label1";
          this.lblNaslov.Size = new System.Drawing.Size(625, 64);
          this.lblNaslov.TabIndex = 0;
          this.lblNaslov.Text = Udf.Plako_naslov;
          this.lblNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // grid
          // 
          this.grid.AdjustWidth = 0;
          this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                            | System.Windows.Forms.AnchorStyles.Left) 
                            | System.Windows.Forms.AnchorStyles.Right)));
          this.grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
          this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.grid.ColArray = null;
          dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
          dataGridViewCellStyle1.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
          dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
          dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
          dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
          this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
          this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
          dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
          dataGridViewCellStyle2.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
          dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
          dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
          dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
          this.grid.DefaultCellStyle = dataGridViewCellStyle2;
          this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
          this.grid.EnableHeadersVisualStyles = false;
          this.grid.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.grid.Location = new System.Drawing.Point(0, 64);
          this.grid.Name = "grid";
          this.grid.ReadOnly = true;
          this.grid.RowHeadersVisible = false;
          this.grid.RowHeadersWidth = 25;
          this.grid.RowTemplate.Height = 24;
          this.grid.Size = new System.Drawing.Size(629, 294);
          this.grid.TabIndex = 1;
          // 
          // btnOdustani
          // 
          this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnOdustani.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.btnOdustani.Location = new System.Drawing.Point(414, 379);
          this.btnOdustani.Name = "btnOdustani";
          this.btnOdustani.Size = new System.Drawing.Size(120, 30);
          this.btnOdustani.TabIndex = 3;
          this.btnOdustani.Text = Udf.Exit_naziv;
          // 
          // BtnSpremi
          // 
          this.btnSpremi.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.btnSpremi.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.btnSpremi.Location = new System.Drawing.Point(107, 379);
          this.btnSpremi.Name = "BtnSpremi";
          this.btnSpremi.Size = new System.Drawing.Size(120, 30);
          this.btnSpremi.TabIndex = 2;
          this.btnSpremi.Text = Udf.Save_naziv;
          this.btnSpremi.Click += new System.EventHandler(this.BtnSpremi_Click);
          this.btnSpremi.Enter += new System.EventHandler(this.btnSpremi_Enter);
          // 
          // PlaPredlozak
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(629, 427);
          this.Controls.Add(this.btnOdustani);
          this.Controls.Add(this.btnSpremi);
          this.Controls.Add(this.grid);
          this.Controls.Add(this.lblNaslov);
          this.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
          this.Margin = new System.Windows.Forms.Padding(4);
          this.Name = Udf.Plako_name;
          this.helpProvider.SetShowHelp(this, true);
          this.Text = Udf.Prosjpredlozak;
          ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
          this.ResumeLayout(false);

        }

  
       [STAThread]
       public static DialogResult Run()
       {
         PlaPredlozak u = new PlaPredlozak();
         return u.ShowDialog();
       }
       


        private void bindingManager_PositionChanged(object sender, System.EventArgs e)
        {
          // Position is -1 when the view has no rows.
          if (bindingManager.Position < 0) { return; }
          redKoef =  Plakoef[bindingManager.Position];
              // A row the user has just started adding gets SifraRP 1 before any other cell is
              // typed.
              if (redKoef.IsNew == true)
              {
                   redKoef.BeginEdit();
                           redKoef[Udf.SifraRP] = 1;

              }
        }

        private void btnSpremi_Enter(object sender, EventArgs e)
        {
          // Runs on every focus to the save button and shows at most one message per row; the zero
          // check comes later, so a row failing both shows Plako_0_naz.
          foreach (System.Data.DataRowView dKor in Plakoef)
          {
            string s = Udf.Prazno;
            if (dKor[Udf.Kliq].ToString().Trim() == Udf.Prazno) s= Udf.Plako_prazno_naz;
            if (dKor[Udf.Bp2_kol] == DBNull.Value || System.Convert.ToDouble(dKor[Udf.Bp2_kol]) == 0) s = Udf.Plako_0_naz;
            if (s != Udf.Prazno) Javi.Poruka(s);
            System.Convert.ToInt16(dKor[Udf.SifraRP]);
          }
        }

       private void BtnSpremi_Click(object sender, EventArgs e)
        {
// Writes every added, changed and deleted row; btnSpremi's DialogResult.OK then closes the dialog.
koef.Da.Update(koef.Table);
btnOdustani.Focus();

}
    }
}
