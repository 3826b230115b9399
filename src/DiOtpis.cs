/*
 * Calculates write-offs of long-term assets for a chosen period, shows them in a grid, and can
 * save, print and export them as XML. The constructor loads the asset register into timv and
 * prepares the empty tOtpis table. Leaving the date panel does one of two things: it loads the
 * write-offs already stored for the period, or, if there are none, calculates new rows from the
 * register. It then fills running totals on every row. Saving stores the new rows and moves each
 * matched asset's last write-off date and remaining value forward. Printing shows or prints a
 * report over the same view, then writes the XML built from the rows and from the totals on the
 * last row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Altetro
{
	/// <summary>
	/// Summary description for Otpis.
	/// </summary>
	public class DiOtpis : System.Windows.Forms.Form
	{
		
		private System.ComponentModel.Container components = null;
		private SaveBtn cmdSave;
		private myGridView GridOtpis;
		private PrintBtn cmdPrint;
		private ExitBtn cmdExit;
		private System.Windows.Forms.Panel pOpt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        /// <summary>
        /// Public because DiOtpisRep reads both dates for its page header.
        /// </summary>
        public DateEdit PoDat;
        public DateEdit ZaDat;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// The asset register; cmdSave_Click writes updated write-off dates and remaining values
		/// back through its adapter.
		/// </summary>
		private TImovina timv;
		/// <summary>
		/// View over the register. pOpt_Leave() filters it to the assets due for the period, and
		/// cmdSave_Click searches it by IdOsnSred.
		/// </summary>
		private DataView StaroSred;
		private TOtpis tOtpis;
		/// <summary>
		/// Public so DiOtpisRep prints exactly the rows shown in the grid.
		/// </summary>
		public DataView Otpis;
		/// <summary>
		/// Row currently being written. pOpt_Leave() sets it before calling ObracunajOtpis, which
		/// reads and fills it, and cmdSave_Click reuses it for register rows.
		/// </summary>
		private DataRowView drB;

		public DiOtpis()
		{
			timv=new TImovina();timv.Da.Fill(timv.Table);
			StaroSred=new DataView(timv.Table);
			// StaroSred.Find in cmdSave_Click needs the view sorted on the key it searches.
			StaroSred.Sort="IdOsnSred";
			
			tOtpis=new TOtpis();
			string[] colarray ={"IdOsnSred","NazOsnSred","DatPoc","VrVrOsnSred","staraVr","Stopa","Datumoslobadanja","OtpisTekucaGodina","NabVrijPoOstatak","eOtpis","UkOtpisAPostotak","ZarOtpis"};
			Data.AddTableColumns(tOtpis.Table,colarray);

			Otpis=new DataView(tOtpis.Table);
            
			InitializeComponent();
			this.Text="Obračun otpisa dugotrajne imovine - "+User.Naziv+"";
            helpProvider1.HelpNamespace = User.WebHelp + "OtpisDugTrajneImovine.htm";
            helpProvider1.SetShowHelp(this, true); // enable help for the controls on the form
			// Printing is enabled only when User.Valid is true.
			cmdPrint.Enabled=User.Valid;
            // The default period is the whole previous calendar year. For example, run in 2024 the
            // texts become "01012023" and "31122023".
            int zadnjaGod = DateTime.Now.Year - 1;
            PoDat.Text = "0101" + zadnjaGod;
            ZaDat.Text = "3112" + zadnjaGod;
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            this.cmdSave = new Altetro.SaveBtn();
            this.GridOtpis = new Altetro.myGridView();
            this.cmdPrint = new Altetro.PrintBtn();
            this.cmdExit = new Altetro.ExitBtn();
            this.pOpt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.PoDat = new Altetro.DateEdit();
            this.ZaDat = new Altetro.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.GridOtpis)).BeginInit();
            this.pOpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSave.Enabled = false;
            this.cmdSave.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdSave.Location = new System.Drawing.Point(360, 528);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(120, 30);
            this.cmdSave.TabIndex = 2;
            this.cmdSave.Text = "&Zapiši u Imovinu";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // GridOtpis
            // 
            this.GridOtpis.AdjustWidth = 0;
            this.GridOtpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridOtpis.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridOtpis.ColArray = null;
            this.GridOtpis.DataMember = "";
            this.GridOtpis.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GridOtpis.Location = new System.Drawing.Point(0, 75);
            this.GridOtpis.Name = "GridOtpis";
            this.GridOtpis.ReadOnly = true;
            this.GridOtpis.Size = new System.Drawing.Size(832, 421);
            this.GridOtpis.TabIndex = 2;
            this.GridOtpis.TabStop = false;
            // 
            // cmdPrint
            // 
            this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmdPrint.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdPrint.Location = new System.Drawing.Point(130, 530);
            this.cmdPrint.Mod = 1;
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.PreviewText = "p&rikaz";
            this.cmdPrint.PrintText = "is&pis";
            this.cmdPrint.Simplex = false;
            this.cmdPrint.Size = new System.Drawing.Size(120, 30);
            this.cmdPrint.TabIndex = 1;
            this.cmdPrint.Text = "p&rikaz";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdExit.Location = new System.Drawing.Point(576, 528);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(120, 30);
            this.cmdExit.TabIndex = 3;
            this.cmdExit.Text = "Zatvo&ri";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // pOpt
            // 
            this.pOpt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOpt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pOpt.Controls.Add(this.label1);
            this.pOpt.Controls.Add(this.PoDat);
            this.pOpt.Controls.Add(this.ZaDat);
            this.pOpt.Controls.Add(this.label2);
            this.pOpt.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pOpt.Location = new System.Drawing.Point(0, 0);
            this.pOpt.Name = "pOpt";
            this.pOpt.Size = new System.Drawing.Size(832, 75);
            this.pOpt.TabIndex = 0;
            this.pOpt.Text = "Obračun otpisa za razdoblje";
            this.pOpt.Leave += new System.EventHandler(this.pOpt_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(855, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Obračun otpisa za razdoblje";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PoDat
            // 
            this.PoDat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PoDat.Flags = 65536;
            this.PoDat.Location = new System.Drawing.Point(315, 40);
            this.PoDat.MaxLength = 10;
            this.PoDat.Name = "PoDat";
            this.PoDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.PoDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.PoDat.Size = new System.Drawing.Size(105, 29);
            this.PoDat.TabIndex = 2;
            this.PoDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ZaDat
            // 
            this.ZaDat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ZaDat.Flags = 65536;
            this.ZaDat.Location = new System.Drawing.Point(464, 40);
            this.ZaDat.MaxLength = 10;
            this.ZaDat.Name = "ZaDat";
            this.ZaDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.ZaDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.ZaDat.Size = new System.Drawing.Size(105, 29);
            this.ZaDat.TabIndex = 3;
            this.ZaDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(272, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(266, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "od                                           do";
            // 
            // panel1
            // 
            this.panel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panel1.Location = new System.Drawing.Point(0, 496);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 25);
            this.panel1.TabIndex = 8;
            // 
            // DiOtpis
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(832, 566);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.GridOtpis);
            this.Controls.Add(this.cmdPrint);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.pOpt);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "DiOtpis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.DiOtpis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridOtpis)).EndInit();
            this.pOpt.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region Windows Controll
		[STAThread]
		public static  DialogResult Run()
		{
			DiOtpis frm=new DiOtpis();
            
		    return frm.ShowDialog();
		}
		// ucitava osnovna sredstva sa otpisima
		private void DiOtpis_Load(object sender, System.EventArgs e)
		{
			// The grid is bound only while its column list and the sum boxes in panel1 are set up;
			// pOpt_Leave binds it again after every load.
			GridOtpis.DataSource=Otpis;
			GridOtpis.ColArray=new string[]{"osnovnasredstvaotpisi.IdOsnSred",
			"customer.Name","osnovnasredstvaotpisi.DatPoc","osnovnasredstvaotpisi.VrVrOsnSred","staraVr",
				"osnovnasredstvaotpisi.Stopa","OtpisTekucaGodina","ZarOtpis","Datumoslobadanja"};
			GridOtpis.SumEditBox(panel1);
			GridOtpis.DataSource=null; // brise se cache tabele

		}
		// Obracunava otpis
		private void pOpt_Leave(object sender, System.EventArgs e)
		{
			// Returns when focus left the panel for the Exit button, so closing the form does not
			// start a load.
			if(cmdExit.Focused==true){return;}
            int zadnjaGod = PoDat.Value.Year;
            // Saving is offered only for exactly one whole calendar year of PoDat's year, such as
            // 01.01.2023 to 31.12.2023; stored rows found below turn it off again.
            if (PoDat.Text == "01.01." + zadnjaGod && ZaDat.Text == "31.12." + zadnjaGod)
			{
				cmdSave.Enabled=true;
			}
			else
			{
				cmdSave.Enabled=false;

			}
			// The write-offs stored for this period, with their assets' data under the names of the
			// calculated rows. The register keeps only the remaining value after the last stored
			// period, so the values before and after are those of that period.
			StringBuilder sb=new StringBuilder();
            sb.Append("SELECT	os.Inventurni AS IdOsnSred, os.Inventurni AS InvBroj, os.Naziv AS NazOsnSred, os.Datum AS DatPoc, os.Nabavna AS VrVrOsnSred, ");
            sb.Append("os.Stopa, os.StopaOtpisa, os.IdDesifru, os.Datumoslobadanja, o.KOL_DAT AS DatDo, o.KOL_VRI AS OtpisTekucaGodina, ");
            sb.Append("os.staraVr+o.KOL_VRI AS staraVr, os.staraVr AS ZarOtpis ");
			sb.Append("FROM		OTP o JOIN IMOVINA os ON os.Inventurni=o.KOL_POD");
			sb.Append(" WHERE");
            sb.Append(" o.KOL_DAT>=@PoDat AND o.KOL_DAT<=@ZaDat");
			sb.Append(" ORDER by");
			sb.Append(" os.Inventurni");

			tOtpis.Da.SelectCommand.CommandText=sb.ToString();
			// The handler can run many times, so old parameters are removed before the two dates
			// are added again.
			tOtpis.Da.SelectCommand.Parameters.Clear();
			var pPoDat=tOtpis.Da.SelectCommand.CreateParameter();
			pPoDat.ParameterName="@PoDat";
			pPoDat.Value=PoDat.Value;
			tOtpis.Da.SelectCommand.Parameters.Add(pPoDat);
			var pZaDat=tOtpis.Da.SelectCommand.CreateParameter();
			pZaDat.ParameterName="@ZaDat";
			pZaDat.Value=ZaDat.Value;
			tOtpis.Da.SelectCommand.Parameters.Add(pZaDat);
			// Clearing first keeps rows from an earlier period out of the table that Fill appends
			// to.
			if(tOtpis.Table.Rows.Count>0){tOtpis.Table.Clear();}
			tOtpis.Da.Fill(tOtpis.Table);
			// Stored rows mean the period was already saved, so only they are shown; with none,
			// new rows are calculated from the register.
			if(Otpis.Count>0)
			{
				cmdSave.Enabled=false; // brise se komanda izracuna
			}
			else
			{
				pOpt_Leave();
			}
			// Running totals are filled after either path, so the last row always carries the sums
			// used for the XML.
			EditUdate();
			GridOtpis.DataSource=Otpis;
			if(Otpis.Count>0)
			{
				// Puts the grid on the last row, which holds the totals.
				GridOtpis.CurrentCell=GridOtpis[0,Otpis.Count-1];
			}

		}

		// obracun amortizacije
		private void pOpt_Leave()
		{
			// Selects assets whose last write-off date is before the period start and which came
			// into use by its end.
			StaroSred.RowFilter="DatOtpisa<'"+PoDat.Text+"' AND DatPoc<='"+ZaDat.Text+"'";  // zadnja godina
			foreach (DataRowView r in StaroSred)
			{
				// Each qualifying asset adds one new row to tOtpis.Table through the Otpis view.
				drB=Otpis.AddNew();
				drB.BeginEdit();
	
				drB["IdOsnSred"]=r["IdOsnSred"];
				drB["NazOsnSred"]=r["Naziv"];
                drB["InvBroj"] = r["InvBroj"];
				drB["DatPoc"]=r["DatPoc"];
                drB["VrVrOsnSred"] = r["VrVrOsnSred"];
				drB["StopaOtpisa"]=r["StopaOtpisa"];
				drB["Stopa"]=r["Stopa"];
				drB["IdDesifru"]=r["IdDesifru"];
				// Writing off resumes the day after the last stored write-off; for example,
				// 31.12.2022 gives 01.01.2023.
				drB["DatOd"]=Convert.ToDateTime(r["DatOtpisa"]).AddDays(1);
                drB["DatDo"] = ZaDat.Value;
				drB["Datumoslobadanja"]=r["Datumoslobadanja"];
				
				// An asset released from use inside the period is written off only up to its
				// release date; one still in use has none.
				if(r["Datumoslobadanja"]!=DBNull.Value && Convert.ToDateTime(r["Datumoslobadanja"])>=PoDat.Value && Convert.ToDateTime(r["Datumoslobadanja"])<=ZaDat.Value)
				{drB["DatDo"]=r["Datumoslobadanja"];}

				// Remaining value before this period; ObracunajOtpis caps the write-off at it.
				drB["staraVr"]=r["staraVr"];
				ObracunajOtpis(r);
				drB.EndEdit();
			}
			
		}

		/// <summary>
		/// Fills OtpisTekucaGodina and ZarOtpis on drB and returns the write-off. The amount is a
		/// yearly rate applied for (end month − start month) of 12 months. The start month counts
		/// as 0 unless DatOd lies after the period start.
		/// </summary>
		private double ObracunajOtpis(DataRowView r)
		{
            double otpis;
            int mj = 0;
			int mjesec=12;
			if(Convert.ToDateTime(drB["DatOd"])>PoDat.Value){mj=Convert.ToDateTime(drB["DatOd"]).Month;}
			
            mjesec = Convert.ToDateTime(drB["DatDo"]).Month;
            if (mjesec > mj)
            {
                // Example: a value of 12000 at rate 20 from 01.01 to 31.12 gives
                // 12000·20/100·(12−0)/12 = 2400. Starting 15.04 gives mj=4 and 8 months, which is
                // 1600.
                otpis = Math.Round(Convert.ToDouble(r["VrVrOsnSred"]) * Convert.ToDouble(r["StopaOtpisa"]) / 100 * (mjesec - mj) / 12, 2);
            }
            else
            {
                otpis = 0;

            }
			
			double otpisgod=Convert.ToDouble(drB["staraVr"]);

			// Never writes off more than remains. With staraVr 1000 and a calculated 2400, otpis
			// becomes 1000 and ZarOtpis 0.
			if(otpis>otpisgod){otpis=otpisgod;}
			drB["OtpisTekucaGodina"]=otpis;
			drB["ZarOtpis"] = otpisgod - otpis;  //Zaostala nabavna vrijednost
			drB.EndEdit();
			return otpis;
		}

		// Azuriranje
		private void EditUdate()
		{
			// Stores cumulative sums in view order on each row, so every row holds the totals up
			// to itself. Values 100 and 200 give NabVrijPoOstatak 100 and then 300.
			double nabvr=0,otpis=0,pzotpis=0,bsotpis=0;  
			foreach (DataRowView r in Otpis)
			{
				r.BeginEdit();
				
				nabvr+=Convert.ToDouble(r["VrVrOsnSred"]);
				r["NabVrijPoOstatak"]=nabvr;
				otpis+=Convert.ToDouble(r["staraVr"]);
				r["UkOtpisAPostotak"]=otpis;
				pzotpis+=Convert.ToDouble(r["OtpisTekucaGodina"]);
				r["eOtpis"]=pzotpis;
				bsotpis+=Convert.ToDouble(r["ZarOtpis"]);
				r["UkZarOtpis"]=bsotpis;
				r.EndEdit();
			}
		}

		#endregion Windows Controll
		#region Print
		// prikaz ili ispis
		private void cmdPrint_Click(object sender, System.EventArgs e)
		{
            // The report takes this form to read Otpis and both dates.
            DiOtpisRep rep = new DiOtpisRep(this);
			if(cmdPrint.Mod==1)
			{rep.Preview();}
			else
			{rep.Print();}
			
			rep.CreatePdfFile();
		
			if(cmdSave.Enabled){cmdSave.Focus();}else{cmdExit.Focus();}
			// After the report, the XML export is written from the same rows.
			cmdSave_Click();
		}
		#endregion
		#region SaveOtpis
		// Zapisuje u tabelu osnovnih sredstava.
		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// The calculated rows go to the database first. The register below is then advanced so
			// the next period starts after them.
			tOtpis.Da.Update(tOtpis.Table);
			StaroSred.Sort="IdOsnSred";
			foreach (DataRowView r in Otpis)
			{
				string Ids=r["IdOsnSred"].ToString();
				// Find searches only the rows that pass the RowFilter set during calculation and
				// returns -1 when the key is absent.
				int i=StaroSred.Find(Ids);
				if(i>-1)
				{
					drB=StaroSred[i];
					drB.BeginEdit();
    				// The next calculation resumes the day after DatDo with the reduced remaining
    				// value.
    				drB["DatOtpisa"]=r["DatDo"];
					drB["staraVr"]=r["ZarOtpis"];
					drB.EndEdit();
				}

			}
			timv.Da.Update(timv.Table);
			cmdExit.Focus();


		}
		
		private void cmdSave_Click()
		{
			// With no rows there are no totals to export, so no file is written.
			if(Otpis.Count==0){return;}
			// The last row carries the running totals that EditUdate filled, which are used for
			// the summary elements.
			DataRowView r=Otpis[Otpis.Count-1];

			XNamespace gfi = XNamespace.Get("http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/DI_O-TPIS_GFI/v1-0");

			XDocument doc = new XDocument(
			new XDeclaration("1.0", "UTF-8", ""),
			new XComment("Xml kreiran u programu tankspirit"),
			new XElement(gfi+ "DI-O-TPIS",
				new XAttribute(XNamespace.Xmlns+ "gfi", "http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/DI_O-TPIS_GFI/v1-0"),
				new XAttribute("xmlns", gfi),

				Data.GetMetapodaci("DI_O-TPIS_GFI","1.0"),
				Data.GetZaglavlje(gfi,PoDat.Value,ZaDat.Value),
						new XElement(gfi + "TPIS",
							new XElement(gfi + "TPIS_REDAK"),
							new XElement(gfi + "NABAVNA_VRIJEDNOST",
								Udf.NumPointSep(Convert.ToDouble(r["NabVrijPoOstatak"]))),
							new XElement(gfi + "UKUPNO_OTPISANO",
								Udf.NumPointSep(Convert.ToDouble(r["UkOtpisAPostotak"]))),
							new XElement(gfi + "OSTATAK",
								Udf.NumPointSep(Convert.ToDouble(r["UkZarOtpis"]))),
							new XElement(gfi + "OBRACUN_OTPISA",
								Udf.NumPointSep(Convert.ToDouble(r["eOtpis"])))
							)

				)

			);

            // Adds contact and activity data of the user to the submitter part of the header that
            // Data.GetZaglavlje built.
            doc.Element(gfi + "DI-O-TPIS").Element(gfi + "ZAGLAVLJE").Element(gfi + "PODACI_PODNOSITELJA").Add(
                        new XElement(gfi + "PODN_MJESTO", Udf.TelFotmat(User.Tel, 0)),
                        new XElement(gfi + "PODN_EMAIL", User.Email),
                        new XElement(gfi + "DJELATNOST", User.Djelatnost));
            
	        
            doc.Element(gfi + "DI-O-TPIS").Element(gfi + "ZAGLAVLJE").Element(gfi + "PODACI_SASTAVLJACA").Remove();

			// Every asset row is added as a STAVKA_TPIS element under TPIS_REDAK, numbered from 1
			// by ras.
			XElement stavke=doc.Element(gfi + "DI-O-TPIS").Element(gfi+"TPIS").Element(gfi+"TPIS_REDAK");
			int ras=1;
            
			foreach (DataRowView d in Otpis)
			{
				string datOslob="";
				DateTime dd=d["Datumoslobadanja"]==DBNull.Value?DateTime.MinValue:Convert.ToDateTime(d["Datumoslobadanja"]);
				// Release dates outside this range, or none, are written as an empty element, so
				// assets still in use have no release date.
				if(dd>Convert.ToDateTime("01.01.1900") && dd<Convert.ToDateTime("31.12.3000"))
				{
					datOslob=dd.ToString("dd.MM.yyyy");
				}

				stavke.Add(new XElement(gfi + "STAVKA_TPIS",
					new XElement(gfi+"RBR",(ras++).ToString()),
					new XElement(gfi+"SIFRA_SREDSTVA",d["InvBroj"].ToString().Trim()),
					new XElement(gfi+"NAZIV_SREDSTVA",d["NazOsnSred"].ToString().Trim()),
					new XElement(gfi+"DATUM_PRVOG_KORISENJA",Convert.ToDateTime(d["DatPoc"]).ToString("dd.MM.yyyy")),
					new XElement(gfi+"NAB_VRIJ",Udf.NumPointSep(Convert.ToDouble(d["VrVrOsnSred"]))),
					new XElement(gfi+"PRETH_OTPIS",Udf.NumPointSep(Convert.ToDouble(d["staraVr"]))),
					new XElement(gfi+"STOPA_otpisa",Convert.ToInt16(d["StopaOtpisa"])),
					new XElement(gfi+"BROJ_GODINA",Convert.ToInt16(d["Stopa"])),
					new XElement(gfi+"TEKUCA_GOD_OTPIS",Udf.NumPointSep(Convert.ToDouble(d["OtpisTekucaGodina"]))),
					new XElement(gfi+"ZAOSTALA_NAB_VRIJEDNOST",Udf.NumPointSep(Convert.ToDouble(d["ZarOtpis"]))),
				    new XElement(gfi+"OSLOBODJEN_DR_IMOVINE",Convert.ToInt16(d["IdDesifru"]).ToString("0")),
					new XElement(gfi+"DATUM_OSLOBODJENJA",datOslob)
					));

			}

			// Characters from position 7 of the end date give the year, so "31.12.2023" files
			// under "2023". Saving again replaces the file.
			string file = Udf.GetArhivaDir("DI",ZaDat.Text.Substring(6))+ "DI-OTPIS.xml";
			doc.Save(file);
		}

#endregion produces 
		// Exit
		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
