/*
 * Shows the stored financial plan's date and lets the user record it, together with a second date,
 * into STARTINIT. On load the FINPLAN rows are read into Tfinplan's table, the first row's DATUM
 * fills deDatum, and deDatumPl is set to today. The button asks for confirmation, then updates
 * STARTINIT from the text of both date fields and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
 
namespace Altetro
{
   public class PlnPrihvat : System.Windows.Forms.Form
   {
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.Label Label2;
      private System.Windows.Forms.Label Label1;
      private ExitBtn btnExit;
      private System.Windows.Forms.HelpProvider helpProvider1;
      private System.Windows.Forms.Button btnPreuzmi;
      private DateEdit deDatum;
      private DateEdit deDatumPl;
      private System.Windows.Forms.Label Label3;
      private TFinplan Tfinplan;
      private System.Data.DataView dv;

      public PlnPrihvat()
      {
         Tfinplan = new TFinplan();
         // The view is created before the table is filled and still sees the rows loaded later in
         // PlnPrihvat_Load.
         dv      = new System.Data.DataView(Tfinplan.Table);

         InitializeComponent();
         this.Text = " Preuzimanje finansijskog plana u " + User.Naziv + " host ";

         helpProvider1.HelpNamespace = User.WebHelp + @"\Altetro\prihvat_plana.htm";  
         // The button is enabled only when User.Valid is true.
         btnPreuzmi.Enabled = User.Valid;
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
         this.Label1 = new System.Windows.Forms.Label();
         this.Label2 = new System.Windows.Forms.Label();
         this.helpProvider1 = new System.Windows.Forms.HelpProvider();
         this.btnPreuzmi = new System.Windows.Forms.Button();
         this.Label3 = new System.Windows.Forms.Label();
         this.deDatumPl = new Altetro.DateEdit();
         this.btnExit = new Altetro.ExitBtn();
         this.deDatum = new Altetro.DateEdit();
         this.SuspendLayout();
         // 
         // Label1
         // 
         this.Label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
         this.Label1.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
         this.Label1.ForeColor = Color.Black;
         this.Label1.Location = new System.Drawing.Point(1, 64);
         this.Label1.Name = "Label1";
         this.Label1.Size = new System.Drawing.Size(482, 22);
         this.Label1.TabIndex = 1;
         this.Label1.Text = "ključ PLANA";
         this.Label1.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // Label2
         // 
         this.Label2.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
         this.Label2.Font = new System.Drawing.Font("Arial", 14.25f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.Label2.ForeColor = Color.Black;
         this.Label2.Location = new System.Drawing.Point(-3, 0);
         this.Label2.Name = "Label2";
         this.Label2.Size = new System.Drawing.Size(489, 50);
         this.Label2.TabIndex = 0;
         this.Label2.Text = "PREUZIMANJE FINANSIJSKOG PLANA"; 
         this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // btnPreuzmi
         // 
         this.btnPreuzmi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         this.btnPreuzmi.Location = new System.Drawing.Point(72, 151);
         this.btnPreuzmi.Name = "btnPreuzmi";
         this.btnPreuzmi.Size = new System.Drawing.Size(120, 30);
         this.btnPreuzmi.TabIndex = 5;
         this.btnPreuzmi.Text = "Preuzmi plan";
         this.btnPreuzmi.UseVisualStyleBackColor = true;
         this.btnPreuzmi.Click += new System.EventHandler(btnDatPl_Click);
         // 
         // Label3
         // 
         this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.Label3.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.Label3.ForeColor = System.Drawing.Color.Black;
         this.Label3.Location = new System.Drawing.Point(1, 105);
         this.Label3.Name = "Label3";
         this.Label3.Size = new System.Drawing.Size(482, 22);
         this.Label3.TabIndex = 3;
         this.Label3.Text = "datum plana";
         this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // deDatumPl
         // 
         this.deDatumPl.Day = 1;
         this.deDatumPl.Flags = 0;
         this.deDatumPl.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.deDatumPl.Location = new System.Drawing.Point(269, 102);
         this.deDatumPl.Month = 1;
         this.deDatumPl.Name = "deDatumPl";
         this.deDatumPl.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
         this.deDatumPl.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
         this.deDatumPl.Size = new System.Drawing.Size(96, 26);
         this.deDatumPl.TabIndex = 4;
         this.deDatumPl.Text = "01.01.2004.";
         this.deDatumPl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.deDatumPl.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
         this.deDatumPl.Year = 2000;
         // 
         // btnExit
         // 
         this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.btnExit.DialogResult = DialogResult.Cancel;
         this.btnExit.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
         this.btnExit.Location = new System.Drawing.Point(288, 151);
         this.btnExit.Name = "btnExit";
         this.btnExit.Size = new System.Drawing.Size(120, 30);
         this.btnExit.TabIndex = 6;
         this.btnExit.Text = "Izlaz";
         // 
         // deDatum
         // 
         this.deDatum.Day = 1;
         this.deDatum.Flags = 0;
         this.deDatum.Font = new System.Drawing.Font("Arial", 12f, ((System.Drawing.FontStyle.Bold)), GraphicsUnit.Point, ((System.Byte)(238)));
         this.deDatum.Location = new System.Drawing.Point(285, 61);
         this.deDatum.Month = 1;
         this.deDatum.Name = "deDatum";
         this.deDatum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
         this.deDatum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
         this.deDatum.Size = new System.Drawing.Size(97, 26);
         this.deDatum.TabIndex = 2;
         this.deDatum.Text = "01.01.2004.";
         this.deDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.deDatum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
         this.deDatum.Year = 2000;
         // 
         // PlnPrihvat
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
         this.ClientSize = new System.Drawing.Size(485, 206);
         this.Controls.Add(this.deDatumPl);
         this.Controls.Add(this.btnPreuzmi);
         this.Controls.Add(this.Label3);
         this.Controls.Add(this.btnExit);
         this.Controls.Add(this.deDatum);
         this.Controls.Add(this.Label1);
         this.Controls.Add(this.Label2);
         this.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
         this.Name = "PlnPrihvat";
         this.helpProvider1.SetShowHelp(this, true);
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = "  PREUZIMANJE FINANSIJSKOG PLANA U HOST            ";
         this.Load += new System.EventHandler(PlnPrihvat_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      [STAThread]
      public static DialogResult Run()  
      {
         PlnPrihvat dlgTest = new PlnPrihvat();
         return dlgTest.ShowDialog();
      }


#region action 


      private void PlnPrihvat_Load(object sender, System.EventArgs e)
      {
         Tfinplan.Da.SelectCommand.CommandText = "Select * From FINPLAN";
         Tfinplan.Da.Fill(Tfinplan.Table); 
         // With no plan rows, both dates keep their designer defaults and focus moves to the exit
         // button.
         if (Tfinplan.Table.Rows.Count == 0)
         {
            Javi.Poruka("Finansijski plan nije formiran.");
            btnExit.Focus();
            return;
         }
      
         // dv has no sort or filter, so row 0 is the first row in the order the adapter filled
         // them.
         deDatum.Text = dv[0]["DATUM"].ToString(); 
         deDatumPl.Value = DateTime.Now;
      }
      

      private void btnDatPl_Click(object sender, System.EventArgs e)
      {
         if(Javi.Poruka(Poruka.Pitanje, "Predjite u HOST da preuzmete finansijski plan.") == DialogResult.No)
         {
            btnExit.Focus();
            return;
         }

         // The statement has no WHERE clause, so every row of STARTINIT receives the same two
         // values.
         string vSql = "Update STARTINIT Set GODINA = @Godina, DATPLAN = @DatPlan";

         FbConnection Konekcija = new MyConn().Conn;
         FbCommand DbComm = new FbCommand(vSql, Konekcija);
         // GODINA gets the text of deDatumPl and DATPLAN the text of deDatum, both passed as
         // strings.
         DbComm.Parameters.AddWithValue("@Godina", deDatumPl.Text);
         DbComm.Parameters.AddWithValue("@DatPlan", deDatum.Text);
         Konekcija.Open();
         DbComm.ExecuteNonQuery();      

         Konekcija.Close();
         btnExit.Focus();
         Close();
      }
#endregion

   }
}
