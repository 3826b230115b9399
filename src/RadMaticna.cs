/*
 * A modal form that shows one employee's record as rows of field names and values, and prints it.
 * The constructor loads every employee from Radnik once. When an Id is typed, canceling shows the
 * surname or rejects an unknown Id. Check_Key runs when the panel is validated and rebuilds the
 * dtMaticna rows from the polja list, then binds them to the grid. Print_Data hands the form to
 * RadMaticnaRep, which reads Maticna and the grid's column list.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
#endregion

namespace Altetro
{
	public class RadMaticna : System.Windows.Forms.Form
	{

		#region Inizijalizacija forme

		private System.ComponentModel.IContainer components;

      private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private PrintBtn btnOpis;
		private ExitBtn btnCancel;

      public myGridView Grid;
		public TextBox  fRadnik;
		public TextBox  Prezime;

      private System.Windows.Forms.HelpProvider helpProvider1;
		private TRadnik tRadnik;

	   protected DataView Radnik;
     	public  DataRowView rowR;
      /// <summary>
      /// Holds one row per displayed item, with the employee Id, a label and the formatted value.
      /// Maticna is the view that both the grid and the report read.
      /// </summary>
      public  DataTable  dtMaticna;
      public  DataView   Maticna;

		#endregion

      /// <summary>
      /// Each entry has the form "label.column". Check_Key splits it on '.' to get the label to
      /// show and the Radnik column to read. Empty entries become blank rows that separate the
      /// worker's own data from each child's group.
      /// </summary>
      private string[] polja =
                   {
                    "Radnik.Id", "Prezime.Prezime",  "Ime.Ime",
                    "Ulica.Ulica", "Mjesto.Mjesto", "Telefon.Telefon",
                    "Strucna_kval.Strucna_kval",  "Studij.Studij",   "Invalid.Invalid",
                    "",
                    "Dd_djetetu1.Dd_djetetu1", "DdMjesec_djetetu1.DdMjesec_djetetu1",  "DdGodina_djetetu1.DdGodina_djetetu1",
                    "Invalid_dijete1.Invalid_dijete1", "Studij_dijete1.Studij_dijete1", "Ddisab_dijete1.Ddisab_dijete1",
                    "",
                    "Dd_djetetu2.Dd_djetetu2", "DdMjesec_djetetu2.DdMjesec_djetetu2",  "DdGodina_djetetu2.DdGodina_djetetu2",
                    "Invalid_dijete2.Invalid_dijete2",  "Studij_dijete2.Studij_dijete2",  "Ddisab_dijete2.Ddisab_dijete2",
                    "",
                    "Dd_djetetu3.Dd_djetetu3",  "DdMjesec_djetetu3.DdMjesec_djetetu3",  "DdGodina_djetetu3.DdGodina_djetetu3",
							"Invalid_dijete3.Invalid_dijete3", "Studij_dijete3.Studij_dijete3", "Ddisab_dijete3.Ddisab_dijete3"
							   
							  };

		public RadMaticna()
		{
         StringBuilder sb = new StringBuilder();
         sb.Append ("SELECT Radnik.Id, Prezime, Radnik.Ime,");
         sb.Append ("Radnik.Ulica, Radnik.Mjesto, Radnik.Telefon, Radnik.Strucna_kval,");
         sb.Append ("Radnik.Studij, Radnik.Invalid, Radnik.Dd_djetetu1,");
         sb.Append ("Radnik.DdMjesec_djetetu1, Radnik.DdGodina_djetetu1, Radnik.Invalid_dijete1,");
         sb.Append ("Radnik.Studij_dijete1, Radnik.Ddisab_dijete1, Radnik.Dd_djetetu2,");
         sb.Append ("Radnik.DdMjesec_djetetu2, Radnik.DdGodina_djetetu2, Radnik.Invalid_dijete2,");
         sb.Append ("Radnik.Studij_dijete2, Radnik.Ddisab_dijete2, Radnik.Dd_djetetu3,");
         sb.Append ("Radnik.DdMjesec_djetetu3, Radnik.DdGodina_djetetu3, Radnik.Invalid_dijete3,");
         sb.Append ("Radnik.Studij_dijete3, Radnik.Ddisab_dijete3 FROM Radnik;");

			this.tRadnik       = new TRadnik();
			this.tRadnik.Da.SelectCommand.CommandText = sb.ToString();
         this.tRadnik.Da.Fill (tRadnik.Table);

			this.Radnik        = new DataView (this.tRadnik.Table);

         this.dtMaticna = new DataTable();
         string[]  columns = {"Radnik","Naziv_polja","Vrijednost"};
         Data.AddTableColumns(dtMaticna,columns);
         Maticna  = new DataView (this.dtMaticna);

         this.InitializeComponent();
			this.Text = "Podaci o radniku - " + User.Naziv;

//       Help
         helpProvider1.HelpNamespace = User.WebHelp + "03_Placa/03_Kartoteke/01_RadnaMjesta.htm#Test";
         helpProvider1.SetShowHelp (this,true);

         // The grid is bound only while AdjustWidth and ColArray are set, and is then unbound. It
         // stays empty until Check_Key binds it to the filled Maticna.
         Grid.DataSource = Maticna;
         Grid.AdjustWidth = 1;
         Grid.ColArray = new string[] {"Radnik","Naziv_polja"};
         Grid.DataSource = null;
         Grid.ReadOnly = false;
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
			   
		/// <summary>
		/// Besides the layout, this wires panel1.Validating to Check_Key, fRadnik.Validating to
		/// canceling and btnOpis.Click to Print_Data. The grid starts read-only, and the
		/// constructor later makes it editable.
		/// </summary>
		private void InitializeComponent()
		{
         System.Windows.Forms.DataGridViewCellStyle gridCellStyle1 =
                       new System.Windows.Forms.DataGridViewCellStyle();

         System.Windows.Forms.DataGridViewCellStyle gridCellStyle2 =
                       new System.Windows.Forms.DataGridViewCellStyle();

         this.panel1 = new System.Windows.Forms.Panel();
			this.Prezime = new TextBox();
			this.fRadnik = new TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
         this.helpProvider1 = new System.Windows.Forms.HelpProvider();
         this.Grid = new myGridView();

         this.btnOpis = new PrintBtn();
			this.btnCancel = new ExitBtn();

         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
         this.SuspendLayout();

         panel1.Anchor =((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
         panel1.BorderStyle = BorderStyle.Fixed3D;
         panel1.Controls.Add (this.Prezime);
			panel1.Controls.Add (this.fRadnik);
			panel1.Controls.Add (this.label1);
			panel1.Controls.Add (this.label3);
         panel1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
         panel1.Location = new System.Drawing.Point (0, 0);
         panel1.Name = "panel1";
         panel1.Size = new System.Drawing.Size (655, 73);
         panel1.TabIndex = 1;
         panel1.Text = " ";
			panel1.Validating += new CancelEventHandler(this.Check_Key);

			this.Prezime.Location = new System.Drawing.Point (291, 39);
			this.Prezime.Name     = "Prezime";
			this.Prezime.Size     = new System.Drawing.Size (185, 26);
			this.Prezime.TabIndex = 3;
			this.Prezime.TabStop  = false;
			this.Prezime.Text     = "";

         this.fRadnik.Location  = new System.Drawing.Point (239, 39);
         this.fRadnik.Name      = "fRadnik";
         this.fRadnik.Size      = new System.Drawing.Size (41, 26);
         this.fRadnik.TabIndex  = 2;
         this.fRadnik.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.fRadnik.Validating += new CancelEventHandler(this.canceling);

         this.label1.Anchor    = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
         this.label1.Font = new System.Drawing.Font ("Times New Roman", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
         this.label1.Location  = new System.Drawing.Point (3, 1);
         this.label1.Name      = "label1";
         this.label1.Size      = new System.Drawing.Size (650, 32);
         this.label1.TabIndex  = 0;
         this.label1.Text      = "Podaci o radnicima";
         this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.label3.Location  = new System.Drawing.Point (124, 42);
         this.label3.Name      = "label3";
         this.label3.Size      = new System.Drawing.Size (109, 19);
         this.label3.TabIndex  = 1;
         this.label3.Text      = "Šifra radnika:";
         this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

         this.Grid.AdjustWidth             = 0;
         this.Grid.BackgroundColor         = System.Drawing.SystemColors.Control;
         this.Grid.ColArray                = null;

         gridCellStyle1.Alignment          = DataGridViewContentAlignment.MiddleCenter;
         gridCellStyle1.BackColor          = System.Drawing.Color.Khaki;
         gridCellStyle1.Font               = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         gridCellStyle1.ForeColor          = System.Drawing.SystemColors.WindowText;
         gridCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         gridCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         gridCellStyle1.WrapMode           = System.Windows.Forms.DataGridViewTriState.True;

         this.Grid.ColumnHeadersDefaultCellStyle = gridCellStyle1;
         this.Grid.ColumnHeadersHeight           = 24;
         this.Grid.ColumnHeadersHeightSizeMode   = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

         gridCellStyle2.Alignment          = DataGridViewContentAlignment.MiddleLeft;
         gridCellStyle2.BackColor          = System.Drawing.SystemColors.Window;
         gridCellStyle2.Font               = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         gridCellStyle2.ForeColor          = System.Drawing.SystemColors.ControlText;
         gridCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
         gridCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         gridCellStyle2.WrapMode           = System.Windows.Forms.DataGridViewTriState.False;

         this.Grid.DefaultCellStyle             = gridCellStyle2;
         this.Grid.EditMode                     = DataGridViewEditMode.EditOnEnter;
         this.Grid.EnableHeadersVisualStyles    = false;
         this.Grid.Font                         = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.Grid.Location                     = new System.Drawing.Point(0, 74);
         this.Grid.Name                         = "Grid";
         this.Grid.ReadOnly = true;
         this.Grid.RowHeadersVisible            = false;
         this.Grid.RowHeadersWidth              = 25;
         this.Grid.RowTemplate.Height           = 24;
         this.Grid.Size                         = new System.Drawing.Size(746, 367);
         this.Grid.TabIndex                     = 5;
         this.Grid.TabStop                      = false;

         this.btnOpis.BackColor   = System.Drawing.SystemColors.Control;
         this.btnOpis.Font        = new System.Drawing.Font("Microsoft Sans Serif",12F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.btnOpis.Location    = new System.Drawing.Point(110, 459);
         this.btnOpis.Mod         = 0;
         this.btnOpis.Name        = "btnOpis";
         this.btnOpis.PreviewText = "Preview.....";
         this.btnOpis.PrintText   = "Ispis";
         this.btnOpis.Simplex     = false;
         this.btnOpis.Size        = new System.Drawing.Size(120, 30);
         this.btnOpis.TabIndex    = 3;
         this.btnOpis.Text        = "Ispis";
         this.btnOpis.Click      += new System.EventHandler(this.Print_Data);

         this.btnCancel.DialogResult = DialogResult.Cancel;
         this.btnCancel.Font         = new System.Drawing.Font("Microsoft Sans Serif", 12F,FontStyle.Regular,GraphicsUnit.Point,((Byte)(238)));
         this.btnCancel.Location     = new System.Drawing.Point(405, 459);
         this.btnCancel.Name         = "btnCancel";
         this.btnCancel.Size         = new System.Drawing.Size(120, 30);
         this.btnCancel.TabIndex     = 4;
         this.btnCancel.Text         = "Izlaz";

         this.AutoScaleDimensions =  new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode       =  System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize          = new System.Drawing.Size(655, 509);
         this.Controls.Add        (Grid);
         this.Controls.Add        (btnOpis);
         this.Controls.Add        (btnCancel);
         this.Controls.Add        (panel1);
         this.Name                = "RadMaticna";
         this.Text                = "RadMaticna";

         panel1.ResumeLayout(false);
         panel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
         this.ResumeLayout(false);
		}

		[STAThread]
      public static System.Windows.Forms.DialogResult Run()
		{
	      RadMaticna tForm       = new RadMaticna();
	      return tForm.ShowDialog();
		}

     #region Metode

     void  canceling (Object sender, CancelEventArgs e)
     {
       // Skipped while the exit button has focus, so the form can be closed with an invalid Id
       // still in the box.
       if (btnCancel.Focused) return;

      string radnik = fRadnik.Text.Trim();
      if ( radnik == String.Empty)
      {
        // This filter matches only an Id of '@', so the view is normally left empty.
        Radnik.RowFilter = "Id = '@'";
        Prezime.Text = " ";
      }
      else
      {
        // Single quotes are doubled so the typed text stays inside the RowFilter string literal.
        Radnik.RowFilter = "Id = " + "'" + radnik.Replace("'", "''") + "'";
        if (Radnik.Count == 0)
        {
          // Cancelling validation keeps the focus in fRadnik until a known Id is entered.
          e.Cancel = true;
          Prezime.Text = "Nepoznati radnik";
        }
        else
        {
          Prezime.Text = Radnik[0]["Prezime"].ToString();
        }
      }
     }

     #region Filter_Data

     /// <summary>
     /// Rebuilds the rows each time the panel is validated, from the employee entered.
     /// </summary>
     private void Check_Key(Object sender, CancelEventArgs e)
     {
        // Cleared first so that validating again does not append a second copy of the rows.
        dtMaticna.Clear();
        string radnik = fRadnik.Text.ToString();
        if (radnik == String.Empty)
          Radnik.RowFilter = "Id = '@'";
        else
         Radnik.RowFilter = "Id = " + "'" + radnik.Replace("'", "''") + "'";

        foreach(DataRowView dr in Radnik)
        {
          for (int i = 0; i < polja.Length; i++)
          {
             // An empty entry gives an array of length 1, so the row keeps only its blank label.
             string[] array = polja[i].Split('.');
                  
             DataRowView row = Maticna.AddNew();
             row["Radnik"]       = dr["Id"];
             row["Naziv_polja"] = array[0];
             // A third part, when present, picks the formatting. D shows the column as dd.MM.yyyy.
             // R uses the stored number as an index into the string array in the column's "State"
             // extended property. J joins Mjesto, Ulica and Telefon.
             if (array.Length > 1)
             {
                string field = array[1].Trim();
                    	
                string value = dr[field].ToString();
                if (array.Length > 2)
                {
                  string format = array[2].Trim();
                  if (format == "D")
                    value = Convert.ToDateTime(dr[field]).ToString("dd.MM.yyyy");

                  if (format == "R")
                  {
                    string[] lState = (string[])tRadnik.Table.Columns[field].ExtendedProperties["State"];
                    int idx = Convert.ToInt16(dr[field]);
                    value = lState[idx];
                  }

                  if (format == "J")
                  {
	                 value = dr["Mjesto"].ToString().Trim() + "/" +
	                         dr["Ulica" ].ToString().Trim() + ", " +
                            dr["Telefon" ].ToString().Trim();
					  }
				  }	  
				    row["Vrijednost"] = value;
             }
          }
        }
			// With an empty or unknown Id, the grid is bound to an empty list.
			Grid.DataSource = Maticna;		                       
     }
  
     #endregion

   #endregion

   #region Upravljanje Logikom Forme

   void Print_Data(Object sender, EventArgs e)
   {
     // RadMaticnaRep reads the first row in its constructor, so nothing is printed when the list
     // is empty.
     if (Maticna.Count == 0) return;
     RadMaticnaRep Rep = new RadMaticnaRep(this);
     if (btnOpis.Mod == 1)
        Rep.Preview();
     else
       Rep.Print();
     // The PDF is written after either the preview or the print.
     Rep.CreatePdfFile();
   }

   #endregion

   }
}
