/*
 * A modal report dialog. When the user picks an entry in the report list, it loads employee or
 * payment rows for the year in the year box and tallies them into fixed category rows. Those rows
 * go into one in-memory result table, shown read-only in the grid. Every report clears that result
 * table before adding its rows, then sets new column captions on the grid. Three reports also
 * refill the shared payment table behind Isplate. The selection handler picks the report by list
 * index and makes the grid and form taller by a fixed amount for that report. Run creates the
 * dialog and shows it modally.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace Altetro
{
	public class IpodRAD1G : Form
	{
		private System.ComponentModel.Container components = null;
		private Label label2;
		private Label lblPromet;
		private IntEdit edtGodina;
		private ExitBtn btnOK;
		private Panel panel1;
		private HelpProvider hpPomoc;
		private Label label1;
		private ComboBox cmbVrste;
		private myGridView gvTablica;
		/// <summary>
		/// View over the result table that every report rewrites. Reports fill Naziv plus some of
		/// Drugi, Cetv and VozProd.
		/// </summary>
		private DataView dvTablica;
		/// <summary>
		/// Payment table holder, reused by several reports: its select command text is replaced and
		/// the table refilled on each run.
		/// </summary>
		private TIsplate isp;
		/// <summary>
		/// View over isp.Table. Reports test its Count to decide whether to clear the table before
		/// refilling, and iterate it to tally rows.
		/// </summary>
		public DataView Isplate;

		public IpodRAD1G()
		{
			// Builds the result table and adds the extra columns that reports write into.
			DataTable dtIspl = new DataTable();
			string[] kf = { "Drugi", "Trei", "Cetv", "Pet", "VozProd" };
			Data.AddTableColumns(dtIspl,kf);
			dvTablica = new DataView(dtIspl);

			// Loads isp.Table once at construction with the holder's own command, before any
			// report replaces that command.
			isp = new TIsplate();
			string[] kfIsp = { "Mat", "Nap", "Prih" };
			Data.AddTableColumns(isp.Table, kfIsp);
			Isplate = new DataView(isp.Table);
			isp.Da.Fill(isp.Table);

			// Controls only exist after InitializeComponent, so every control setting below must
			// follow it.
			InitializeComponent();
			this.Text = "Ispla-ena sredstva"+User.Naziv+" - studenoj";
			hpPomoc.HelpNamespace = User.WebHelp + "Isplati/IsplateNetoStud.htm";
			edtGodina.Value = User.Godina;
			gvTablica.ReadOnly = true;
			// The grid is bound at construction, so it is empty until a report is chosen.
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "Br.Isp"};
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPromet = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.hpPomoc = new System.Windows.Forms.HelpProvider();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbVrste = new System.Windows.Forms.ComboBox();
			this.gvTablica = new Altetro.myGridView();
			this.btnOK = new Altetro.ExitBtn();
			this.edtGodina = new Altetro.IntEdit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvTablica)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.edtGodina);
			this.panel1.Controls.Add(this.lblPromet);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(566, 78);
			this.panel1.TabIndex = 0;
			// 
			// lblPromet
			// 
			this.lblPromet.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPromet.ForeColor = System.Drawing.Color.Navy;
			this.lblPromet.Location = new System.Drawing.Point(-4, 39);
			this.lblPromet.Name = "lblPromet";
			this.lblPromet.Size = new System.Drawing.Size(540, 26);
			this.lblPromet.TabIndex = 11;
			this.lblPromet.Text = "PORESKO OSLOBA\u0110ANJE";
			this.lblPromet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.Location = new System.Drawing.Point(0, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(534, 26);
			this.label2.TabIndex = 10;
			this.label2.Text = "POREZ NA PLATE RADNIKA ZAPOSLENIH KOD AGENCIJA";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(19, 114);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 19);
			this.label1.TabIndex = 15;
			this.label1.Tag = ".0.0";
			this.label1.Text = "Izve\u0161taji";
			// 
			// cmbVrste
			// 
			this.cmbVrste.FormattingEnabled = true;
			this.cmbVrste.Items.AddRange(new object[] {
            "2.Stud. 5.Stud.",
            "1E.Vozrast",
            "2E.Golubov",
            "3E.Monopen",
            "1E.Dohoda",
            "2E.Osnova",
            "3E.Decko",
            "2E.Kalkul"});
			this.cmbVrste.Location = new System.Drawing.Point(114, 110);
			this.cmbVrste.Name = "cmbVrste";
			this.cmbVrste.Size = new System.Drawing.Size(400, 27);
			this.cmbVrste.TabIndex = 32;
			this.cmbVrste.SelectedIndexChanged += new System.EventHandler(this.gvTablica_Select);
			// 
			// gvTablica
			// 
			this.gvTablica.AdjustWidth = 0;
			this.gvTablica.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.gvTablica.ColArray = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvTablica.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gvTablica.ColumnHeadersHeight = 26;
			this.gvTablica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gvTablica.DefaultCellStyle = dataGridViewCellStyle2;
			this.gvTablica.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gvTablica.EnableHeadersVisualStyles = false;
			this.gvTablica.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gvTablica.Location = new System.Drawing.Point(23, 149);
			this.gvTablica.Name = "gvTablica";
			this.gvTablica.ReadOnly = true;
			this.gvTablica.RowHeadersVisible = false;
			this.gvTablica.RowHeadersWidth = 25;
			this.gvTablica.RowTemplate.Height = 24;
			this.gvTablica.Size = new System.Drawing.Size(491, 148);
			this.gvTablica.TabIndex = 22;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnOK.Location = new System.Drawing.Point(325, 321);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 30);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "        &Izlaz";
			// 
			// edtGodina
			// 
			this.edtGodina.DisplayMask = ".0";
			this.edtGodina.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edtGodina.ForeColor = System.Drawing.Color.Navy;
			this.edtGodina.Location = new System.Drawing.Point(449, 37);
			this.edtGodina.MaxLength = 4;
			this.edtGodina.Name = "edtGodina";
			this.edtGodina.Size = new System.Drawing.Size(51, 29);
			this.edtGodina.TabIndex = 2;
			this.edtGodina.Text = "0";
			this.edtGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// IpodRAD1G
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(537, 376);
			this.Controls.Add(this.cmbVrste);
			this.Controls.Add(this.gvTablica);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.hpPomoc.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "IpodRAD1G";
			this.hpPomoc.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Du\u0107anac";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvTablica)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Creates the dialog and blocks until it closes, returning the button's dialog result
		/// (btnOK is marked Cancel).
		/// </summary>
		[STAThread]
		static public DialogResult Run()
		{
			IpodRAD1G dlg  = new IpodRAD1G();
			return dlg.ShowDialog();
		}
		/// <summary>
		/// Runs the report for the chosen list index and resizes the grid and form. For example,
		/// index 3 gives a grid 148+72=220 tall and a form 410+72=482 tall. Indices 0–2, and no
		/// selection (-1), keep dod at 0 and restore the base sizes.
		/// </summary>
		private void gvTablica_Select(object sender, System.EventArgs e)
        {
            int dod = 0;
            switch (cmbVrste.SelectedIndex)
            {
				case 0: Studenti(); break; 
				case 1: Studenti2(); break; 
				case 2: EntitetiOsn(); break; 
				case 3: EntitetiVidOsn(); dod = 72; break; 
				case 4: StrForgNetata(); dod = 168; break; 
				case 5: LicaMonopr(); dod = 144; break; 
				case 6: PensDodatok(); dod = 168; break; 
				case 7: Kalkulat(); dod = 120; break;
			}
			gvTablica.Height = 148 + dod;
			this.Height = 410 + dod;
		}

		/// <summary>
		/// Counts KARTICA cards by start and end date against dt and against the month before it
		/// (dtD). Column Drugi gets all cards and VozProd gets those with status 1.
		/// </summary>
		private void Studenti()
		{
			string fd = ".0." + edtGodina.Text;
			DateTime dt = Convert.ToDateTime(fd);
			string fm = dt.AddMonths(-1).ToString("yyyyMMdd");
			DateTime dtD = dt.AddMonths(-1);
			//Da gi dade site Primanja od studentite vo god
			TRadnik Rad = new TRadnik();
            DataView dvPodat = new DataView(Rad.Table);
            StringBuilder sb = new StringBuilder(".0");
            sb.Append(" select K.Sif, K.Naz, K.Poc, K.Kraj, P.Prih");
            sb.Append(" from KARTICA K ");
            // The left outer join keeps cards with no PRESMETKA rows; their Prih is null.
            sb.Append(" left outer join (select Sif, sum(case when Dat<='" + fd + "' then NetoRab-NetoMinR else 0 end) as Prih");
            sb.Append(" from PRESMETKA P where Dat<='" + fm + "' group by Sif) P on K.Sif=P.Sif ");

			Rad.SelectCmnd.CommandText = sb.ToString();
            Rad.Da.Fill(Rad.Table);

            string[] kv = { "UkVraboteni", "VoDen", "NeVoDen", "Student" };
            int[] izd = { 0, 0, 0, 0 }; //Izvestai
            int[] vod = { 0, 0, 0, 0 }; //Vo den
            foreach (DataRowView drv in dvPodat)
            {
                int sta = Convert.ToInt16(drv["status"]);
                DateTime kr = Convert.ToDateTime(drv["Poc"]);
                DateTime pr = Convert.ToDateTime(drv["Kraj"]);
                // The two start-date tests are exhaustive, so every card lands in exactly one of
                // rows 0 and 1.
                if (kr <= dtD)
                {
                    izd[0]++;
                    if (sta==1) vod[0]++;
                }
                if (kr > dtD)
                {
                    izd[1]++;
                    if (sta==1) vod[1]++;
                }
                // End dates on or before dt are counted separately, and can overlap with either
                // start row.
                if (pr <= dt)
                {
                    izd[2]++;
                    if (sta==1) vod[2]++;
                }
            }
			// Fourth row is started-before plus started-after minus ended. For example, 10 + 3 − 2
			// = 11.
			izd[3]=izd[0]+izd[1]-izd[2];
			vod[3]=vod[0]+vod[1]-vod[2];
			
			// Clearing first keeps rows from the previous report out of the grid.
			dvTablica.Table.Clear();
			for (int i=0; i<4; i++)
			{
				DataRowView r1 = (DataRowView)dvTablica.AddNew();
				r1.BeginEdit();
				r1["Naziv"] = kv[i];
				r1["Drugi"] = izd[i];
				r1["VozProd"] = vod[i];
				r1.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "UkIzv","Stud"};
		}
		/// <summary>
		/// Same query as Studenti plus K.Vid, grouping cards by Vid instead of by dates.
		/// </summary>
		private void Studenti2()
		{
			string fd = ".0." + edtGodina.Text;
			DateTime dt = Convert.ToDateTime(fd);
			string fm = dt.AddMonths(-1).ToString("yyyyMMdd");
			DateTime dtD = dt.AddMonths(-1);
			//Da gi dade site Primanja od studentite vo god
			TRadnik Rad = new TRadnik();
            DataView dvPodat = new DataView(Rad.Table);
            StringBuilder sb = new StringBuilder(".0");
            sb.Append(" select K.Sif, K.Naz, K.Poc, K.Kraj, P.Prih,K.Vid");
            sb.Append(" from KARTICA K ");
            sb.Append(" left outer join (select Sif, sum(case when Dat<='" + fd + "' then NetoRab-NetoMinR else 0 end) as Prih");
            sb.Append(" from PRESMETKA P where Dat<='" + fd + "' group by Sif) P on K.Sif=P.Sif ");

			Rad.SelectCmnd.CommandText = sb.ToString();
            Rad.Da.Fill(Rad.Table);

			string[] kv = {"UkVraboteni","Do10Ges","Preku10","Ostanati"};
			int[] izd = {0,0,0,0}; //Izvestai
			int[] vod = {0,0,0,0}; //Vo den
			foreach(DataRowView drv in dvPodat)
			{
            int sta = Convert.ToInt16(drv["status"]);
            // Vid is an offset: 0, 1 and 2 go to rows 1, 2 and 3. Any other value indexes outside
            // the four-slot arrays and throws.
            int vid = Convert.ToInt16(drv["Vid"]);
            // Row 0 counts every card regardless of Vid.
            izd[0]++;
            izd[vid + 1]++;
            if (sta == 1)
            {
                vod[0]++;
                vod[vid + 1]++;
            }
			}			
			dvTablica.Table.Clear();
			for (int i=0; i<4; i++)
			{
				DataRowView r1 = (DataRowView)dvTablica.AddNew();
				r1.BeginEdit();
				r1["Naziv"] = kv[i];
				r1["Drugi"] = izd[i];
				r1["VozProd"] = vod[i];
				r1.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "UkIzv","Stud"};
		}
		/// <summary>
		/// Groups cards by K.Ent; row 0 is the total.
		/// </summary>
		private void EntitetiOsn()
		{
			string fd = ".0." + edtGodina.Text;
			DateTime dt = Convert.ToDateTime(fd);
			string fm = dt.AddMonths(-1).ToString("yyyyMMdd");
			DateTime dtD = dt.AddMonths(-1);
			TRadnik Rad = new TRadnik();
			DataView dvPodat = new DataView(Rad.Table);
			StringBuilder sb = new StringBuilder(".0");
			sb.Append(" select K.Sif, K.Naz, K.Poc, K.Kraj, P.Prih,K.Ent");
			sb.Append(" from KARTICA K ");
			sb.Append(" left outer join (select Sif, sum(case when Dat<='" + fd + "' then NetoRab-NetoMinR else 0 end) as Prih");
			sb.Append(" from PRESMETKA P where Dat<='" + fd + "' group by Sif) P on K.Sif=P.Sif ");

			Rad.SelectCmnd.CommandText = sb.ToString();
			Rad.Da.Fill(Rad.Table);

			string[] kv = {"UkVraboteni","Entitet1","Entitet2","Entitet3"};
			int[] izd = {0,0,0,0};
			int[] vod = {0,0,0,0};
			foreach(DataRowView drv in dvPodat)
			{
				int sta = Convert.ToInt16(drv["status"]);
				int ent = Convert.ToInt16(drv["Ent"]);
				izd[0]++;
				if (sta == 1) vod[0]++;
				// Ent indexes the arrays directly: 1–3 fill their own rows, 0 adds to row 0 a
				// second time, and values above 3 throw.
				izd[ent]++;
				if (sta == 1) vod[ent]++;
			}
			dvTablica.Table.Clear();
			for (int i=0; i<4; i++)
			{
				DataRowView r1 = (DataRowView)dvTablica.AddNew();
				r1.BeginEdit();
				r1["Naziv"] = kv[i];
				r1["Drugi"] = izd[i];
				r1["VozProd"] = vod[i];
				r1.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "UkIzv","Stud"};
		}

		/// <summary>
		/// Sorts RADNICI by U1RAB NapMin and Oveska into 23 rows. It shows only a count per row, in
		/// Drugi.
		/// </summary>
		private void EntitetiVidOsn()
		{
			// Period key is the year text without its first two characters.
			string brRab = edtGodina.Text.Substring(2) + ".0";
			//Sega gi zema matichnite Napla,Prih,Otprem
			StringBuilder sb = new StringBuilder(".0");
			sb.Append(" SELECT K.Mat, J.NapMin, J.Oveska");
			sb.Append(" FROM RADNICI K");
			sb.Append(" LEFT OUTER JOIN U1RAB J ");
			// Putting the filters in the ON clause keeps employees with no matching U1RAB row;
			// their NapMin and Oveska are null.
			sb.Append(" ON (K.Mat=J.Mat and J.Rf="+brRab+" and J.Tab=0)");
			sb.Append(" ORDER BY K.Mat");
			// Clearing before Fill stops rows of an earlier report staying in isp.Table.
			if (Isplate.Count > 0) isp.Table.Clear();
			isp.SelectCmnd.CommandText = sb.ToString();
            isp.Da.Fill(isp.Table);
			string fMat=".0";
			// Relies on ORDER BY K.Mat keeping equal Mat values adjacent. The first row per Mat is
			// kept and later ones deleted; deleted rows leave the default view, so the next loop
			// sees one row per Mat.
			foreach(DataRowView drv in Isplate)
			{
				if (drv["Mat"].ToString()!=fMat) fMat=drv["Mat"].ToString();
				else drv.Delete();//Zemaat se pvpat
			}
			//Sega gi biduvam
			string[] br = new string[23];
			int[] kol = new int[23];

			br[0]="Iznosi";
			br[1] = "Do-1";
			br[2] = "Do2200";
			int da1 = 2200;
			int pr1 = 300;
			// Builds band labels 3–20. Width is 300 up to 3100, then 400 to 3500, 500 to 7000,
			// 1000 to 8000, 2000 to 18000 and 3000 to 21000. Example: i=3 is 2201–2500 and i=20 is
			// 18001–21000. Each width switch fires only when da1 equals its threshold exactly.
			for (int i=3; i<21; i++)
			{
				br[i] = "Od " + (da1+1) + "-" + (da1+pr1);
				da1 += pr1;
				if (da1==3100) pr1=400;
				if (da1==3500) pr1=500;
				if (da1==7000) pr1=1000;
				if (da1==8000) pr1=2000;
				if (da1==18000) pr1=3000;
			}
			br[21] = "Nad21001";
			br[22] = "NeVaz";
			foreach(DataRowView drv in Isplate)
			{
				kol[0]++;
				int nap = Convert.ToInt32(drv["NapMin"]);
				// NapMin below 160 goes to row 1 and above 200 to row 22. Only 160–200 inclusive
				// is banded by Oveska.
				if (nap<160) kol[1]++;
				else if (nap>200) kol[22]++;//Neta
				else
				{
					// Reset needed because the label loop left da1 and pr1 at their final values.
					da1 = 2200;
					pr1 = 300;
					int ovp = Convert.ToInt32(drv["Oveska"]);
					// Oveska up to 2200 goes to slot 2. Values from 2201 to 21000 find their band
					// in the loop. Values above 21000 go to slot 21.
					if (ovp<=da1) kol[2]++;
					else
					{
						// Repeats the label walk, so bucket i matches label i. Example: Oveska
						// 3300 fails 2201–2500, 2501–2800 and 2801–3100, then hits 3101–3500, so
						// it is counted in row 6.
						for (int i=3; i<21; i++)
						{
							if (ovp>=da1+1 && ovp<=da1+pr1)
							{
								kol[i]++;
								break;
							}
							da1 += pr1;
							if (da1==3100) pr1=400;
							if (da1==3500) pr1=500;
							if (da1==7000) pr1=1000;
							if (da1==8000) pr1=2000;
							if (da1==18000) pr1=3000;
						}//For
						// Only values above 21000 leave the loop without a match.
						if (ovp>21000) kol[21]++;
					}
				}
			}//foreach

			dvTablica.Table.Clear();
			for (int i=0; i<23; i++)
			{
				DataRowView row = (DataRowView)dvTablica.AddNew();
				row.BeginEdit();
				row["Naziv"] = br[i];
				row["Drugi"] = kol[i];
				row.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Ovp.Plati", "UkIsp"};
		}

		/// <summary>
		/// Sums U1INST amounts and Oveska for the previous year per status and per Tip. It counts
		/// only employees who have a positive PLABRUTO amount of the Tip read from U1INST.
		/// </summary>
		private void StrForgNetata()
		{
            string ent = ".0" + (edtGodina.Value - 1).ToString().Substring(2);
            string brRab = (edtGodina.Value - 1).ToString().Substring(2) + ".0";
            // Reads the Tip value that filters PLABRUTO rows below.
            string seldvP = Data.ReadStringValue("SELECT Tip from U1INST WHERE Rf=" + ent + ".0 and Mat=812");
            TPlabruto Pb = new TPlabruto();
            DataView dvPb = new DataView(Pb.Table);
			// Filter and sort are set before Fill, and the view applies them to rows as they load.
			// The Mat sort is what dvPb.Find searches on.
			dvPb.RowFilter = "Tip=" + seldvP + " and Iznos>0";
			dvPb.Sort = "Mat";
			StringBuilder sb = new StringBuilder(".0");
			sb.Append(" SELECT Mat,Iznos,Tip ");
			sb.Append(" FROM PLABRUTO ");
			sb.Append(" WHERE Rf="+brRab+".0 ");
			sb.Append(" ORDER BY Rf,Mat");
            Pb.SelectCmnd.CommandText = sb.ToString();
            Pb.Da.Fill(Pb.Table);

			//Sega gi zema matichnite Napla,Prih,Otprem
			sb = new StringBuilder(".0");
			sb.Append(" SELECT distinct K.Mat, K.Naz, K.Tip, K.Status ");
            sb.Append(" , P.Iznos, P.Oveska"); 
            sb.Append(" FROM RADNICI K ");
            sb.Append(" left outer join U1INST P on (K.Mat=P.Mat and P.Rf=" + brRab + ") ");
            // Requiring P.Mat makes the left join keep only employees with a U1INST row for that
            // period.
            sb.Append(" where P.Mat is not null "); //Site sto imaat primanja
            sb.Append(" ORDER BY K.Mat");
			if (Isplate.Count > 0) isp.Table.Clear();
			isp.SelectCmnd.CommandText = sb.ToString();
            isp.Da.Fill(isp.Table);
			//Sega gi biduvam
			string[] br = {"Iznosi","Neaktivni","Aktivni","DoTip2","Tip3"
							 ,"Tip4","Tip5","Tip6","Tip7"
							 ,"Tip8","Tip9"};
			int[] izn = new int[11];
			int[] ovs = new int[11];
			int[] kol = new int[11];
			foreach(DataRowView drv in Isplate)
			{
				string mat = drv["Mat"].ToString();
				if (dvPb.Find(mat) >= 0)
				{
					int iznos = Convert.ToInt32(drv["Iznos"]);
					int ovp = Convert.ToInt32(drv["Oveska"]);
					izn[0] += iznos;
					ovs[0] += ovp;
					kol[0]++;
					// Status 0 goes to row 1; any other status goes to row 2.
					if (Convert.ToInt16(drv["Status"]) == 0)
					{
						izn[1] += iznos;
						ovs[1] += ovp;
						kol[1]++;
					}
					else
					{
						izn[2] += iznos;
						ovs[2] += ovp;
						kol[2]++;
					}
					// Tip below 2 is raised to 2, so it lands in row 3. Tips 2–9 map to rows 3–10;
					// for example, Tip 5 goes to row 6. Tips above 9 throw.
					int tip = Convert.ToInt16(drv["Tip"]);
					if (tip<2) tip=2;
					izn[tip+1] += iznos;
					ovs[tip+1] += ovp;
					kol[tip+1]++;
				}
			}

			dvTablica.Table.Clear();
			// Drugi gets the amount sum, VozProd the Oveska sum and Cetv the count.
			for (int i=0; i<11; i++)
			{
				DataRowView row = (DataRowView)dvTablica.AddNew();
				row.BeginEdit();
				row["Naziv"] = br[i];
				row["Drugi"] = izn[i];
				row["VozProd"] = ovs[i];
				row["Cetv"] = kol[i];
				row.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "Iznos", "Ovp.Plati", "UkIsp"};
		}

		/// <summary>
		/// Counts KARTICA cards by age band; VozProd counts those with status 1.
		/// </summary>
		private void LicaMonopr()
		{
			string iz = ".0." + (edtGodina.Value-1).ToString();
			//Da gi dade site Primanja od studentite vo god
			TRadnik Rad = new TRadnik();
            DataView dvPodat = new DataView(Rad.Table);
            StringBuilder sb = new StringBuilder(".0");
            sb.Append(" select K.Sif, K.Naz, K.Status, K.Dat, P.Prih");
            sb.Append(" from KARTICA K ");
            sb.Append(" left outer join (select Sif, sum(case when Dat<='" + iz + ".1231' then NetoRab-NetoMinR else 0 end) as Prih from PRESMETKA P where YEAR(Dat)='" + iz + "' group by Sif) P on K.Sif=P.Sif ");
            if (dvPodat.Count > 0) Rad.Table.Clear();
            Rad.SelectCmnd.CommandText = sb.ToString();
            Rad.Da.Fill(Rad.Table);

			string[] kv = {"UkVraboteni", "Do17god", "18-24god", "25-29god"
							 ,"30-34god", "35-39god", "40-44god", "45-49god"
							 ,"50-54god", "55-59god", "60-64god", "65-69god"};
			int[] br = new int[12];
			int[] izn = new int[12];
			foreach(DataRowView drv in dvPodat)
			{
				int sta = Convert.ToInt16(drv["Status"]);
				// Age is the current calendar year minus the year of Dat. It uses the clock, not
				// the year box, so results shift with the run date.
				int god = DateTime.Now.Year-Convert.ToDateTime(drv["Dat"]).Year;//Vo godini
				br[0]++;
				if (sta==1) izn[0]++;
				if (god<18)//Do 17 god
				{
					br[1]++;
					if (sta==1) izn[1]++;
				}
				else if (god<=24)//Do 24 god
				{
					br[2]++;
					if (sta==1) izn[2]++;
				}
				else 
				{
					// Five-year bands from 25–29 (row 3) to 65–69 (row 11). Example: age 37 skips
					// 25–29 and 30–34 and lands in row 5. Ages 70 and over count only in row 0.
					int pr = 24; int int1 = 5;//Do 29,34,39,44,49,54,59,64,69 god
					for(int i=3; i<12; i++)
					{
						if (god>=pr+1 && god<=pr+int1)
						{
							br[i]++;
							// Breaking before izn++ means cards with another status are counted in
							// br only.
							if (sta!=1) break;
							izn[i]++;
							break;
						}
						pr += int1;
					}
				}
			}				

			dvTablica.Table.Clear();
			for (int i=0; i<12; i++)
			{
				DataRowView rw = (DataRowView)dvTablica.AddNew();
				rw.BeginEdit();
				rw["Naziv"] = kv[i];
				rw["Drugi"] = br[i];
				rw["VozProd"] = izn[i];
				rw.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "UkIzv","Stud"};
		}

		/// <summary>
		/// Counts KARTICA cards by the PP0 value. Row 0 is the total and rows 1–10 match PP0 values
		/// 2–11.
		/// </summary>
		private void PensDodatok()
		{
            string iz = ".0." + (edtGodina.Value - 1).ToString();
			//Da gi dade site Primanja od studentite vo god
			TRadnik Rad = new TRadnik();
            DataView dvPodat = new DataView(Rad.Table);
            StringBuilder sb = new StringBuilder(".0");
            sb.Append(" select K.Sif, K.Naz, K.Status, K.PP0, P.Prih");
            sb.Append(" from KARTICA K ");
            sb.Append(" left outer join (select Sif, sum(case when Dat<='" + iz + ".1231' then NetoRab-NetoMinR else 0 end) as Prih from PRESMETKA P where YEAR(Dat)='" + iz + "' group by Sif) P on K.Sif=P.Sif ");

            if (dvPodat.Count > 0) Rad.Table.Clear();
			Rad.SelectCmnd.CommandText = sb.ToString();
            Rad.Da.Fill(Rad.Table);

			string[] kv = {"UkVraboteni"
							 ,"Prilog", "PregVikend", "Prekuvremeno","Proverka"
							 ,"0-9god","10-19god","20-29god","30-39god"
							 ,"40-49god", "50-59god"};
			int[] izd = new int[12];
			int[] vod = new int[12];
			foreach(DataRowView drv in dvPodat)
			{
				int sta = Convert.ToInt16(drv["Status"]);
				int god = Convert.ToInt16(drv["PP0"]);

				izd[0]++;
				if (sta==1) vod[0]++;
				// PP0 0 or 1 is also tallied at index 10 or 11 and is then treated as 2, so it
				// counts in row 1 as well. Example: PP0=0 adds to rows 10 and 1.
				if (god<2)
				{
					izd[god+10]++;
					if (sta==1)vod[god+10]++;
					god=2;
				}
				for(int i=1; i<11; i++)
				{
					if (god-1== i)
					{
						izd[i]++;
						if (sta!=1) break;
						vod[i]++;
						break;
					}
				}
			}				

			dvTablica.Table.Clear();
			// Eleven rows are written, so index 11 of the arrays is not shown.
			for (int i=0; i<11; i++)
			{
				DataRowView rw = (DataRowView)dvTablica.AddNew();
				rw.BeginEdit();
				rw["Naziv"] = kv[i];
				rw["Drugi"] = izd[i];
				rw["VozProd"] = vod[i];
				rw.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "UkIzv","Stud"};
		}
		/// <summary>
		/// Builds nine previous-year summary figures from PLABRUTO, PRESMETKA and P1INST. They are
		/// written as formatted text in Drugi.
		/// </summary>
		private void Kalkulat()
		{
            string iz = (edtGodina.Value - 1).ToString().Substring(2)+".0";
            //sega gi taka Plati
            TPlabruto Pb = new TPlabruto();
            DataView dvPb = new DataView(Pb.Table);
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT Mat,Iznos");
            sb.Append(", Naz, Tip ");
            sb.Append(" FROM PLABRUTO ");
            sb.Append(" WHERE Rf=" + iz + ".0 ");
            sb.Append(" ORDER BY Mat");
            Pb.Da.SelectCommand.CommandText = sb.ToString();
            Pb.Da.Fill(Pb.Table);
            string[] kva=new string[] {"Radnici","Vkupno","Uplateno","Odbitok","Vkupnata","Plate","OdMesec"
							 ,"Oslob","BrMesec"};
			double[] kol= new double[9];

            // Row 0 sums every amount. Tip 1 is split by whether Naz contains "US": without it
            // goes to row 1, with it to row 5. Tip 3 goes to row 2. Rows 4 and 6 stay zero.
            for (int i=0; i<dvPb.Count; i++)
			{
                int iznos = Convert.ToInt32(dvPb[i]["Iznos"]);
                int tip = Convert.ToInt16(dvPb[i]["Tip"]);
                string naz = dvPb[i]["Naz"].ToString();
                kol[0]+=iznos;
				if (tip==1) 
				{			
					if (naz.IndexOf("US")<0) kol[1]+=iznos; //Site srabotni
					else kol[5]+=iznos;//US
				}
				if (tip==3) kol[2]+=iznos;
			}
            // Adds the magnitude of negative T values for Mesec 0, stored in row 3 and also added
            // into the total.
            string odb = " select sum(case when T<0 then -T else 0 end) from PRESMETKA P where Godina='" + iz + "' and Mesec=0";
            kol[3] = Data.ReadAsDouble(odb);
            kol[0] += kol[3];

            sb = new StringBuilder(".0");
            sb.Append(" SELECT Mat,Iznos ");
            sb.Append(" FROM P1INST ");
            sb.Append(" WHERE Rf=" + iz + " and Iznos>0");
            if (Isplate.Count > 0) isp.Table.Clear();
            isp.SelectCmnd.CommandText = sb.ToString();
            isp.Da.Fill(isp.Table);
            // Row 7 is positive P1INST rows divided by 12, and row 8 is total over row 7. For
            // example, 240 rows give 20, and a total of 1,000,000 gives 50,000. With no rows, the
            // double division yields infinity or NaN rather than throwing.
            kol[7] = Isplate.Count / 12d;
            kol[8] = kol[0] / kol[7];

			dvTablica.Table.Clear();
			for (int i=0; i<9; i++)
			{
				DataRowView r1 = (DataRowView)dvTablica.AddNew();
				r1.BeginEdit();
				r1["Naziv"] = kva[i];
				r1["Drugi"] = kol[i].ToString(".0");
				r1.EndEdit();
			}
			gvTablica.DataSource = dvTablica;
			gvTablica.ColArray = new string[] { "Kolona", "BrLica"};
		}
	}
}
