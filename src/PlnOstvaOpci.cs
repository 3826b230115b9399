using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Altetro
{
	public class PlnOstvaOpci : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private ExitBtn btnClose;
		public myGridView Grid;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private PrintBtn btnPrint;
		public System.Windows.Forms.ComboBox Datum;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ComboBox comboIndex;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.CheckBox Analitika;
		public System.Windows.Forms.NumericUpDown StartPage;
		private System.Windows.Forms.Label label4;
		private ProcesBtn btnProces;
		
		private TPlnostva pp;
		public System.Data.DataView Plnostva;
        private DataRowView drow;
        private TKlasifi kk;
		private DataView klasifi;
		private string seq_tag;
		private string pp_izvor;
		private int levelx;
		private Int32 pp_ident;
		private double[]			sumaSek;
		private double[]			prihSek;
		private double[]			rashSek;
		private double[]			rashTekucihSek;
        private double[]            rashKapitalnihSek;
		private double[]			rashPrenessek;

        private string[] pojmurg = {"Primanja", "Rashodi", "Indeks 1/2"};

        public int Godina = 0;
        private int cons_mod = 0;

        public int Mod
        {
            get 
            {
                return cons_mod; 
            }
            set 
            { 
                cons_mod = value;
                if (cons_mod == 1)
                {
                    label1.Text = "Izvršenje konsolidiranog plana prihoda i rashoda";
                }
            }
        }

		public PlnOstvaOpci()
		{
			pp = new TPlnostva();
			string[] zaglavlje = {"izvor", "tag1", "tag2", "ident"};
			Data.AddTableColumns(pp.Table, zaglavlje);
			Plnostva = new DataView(pp.Table, "", "tag2", DataViewRowState.CurrentRows);

			kk = new TKlasifi();
			kk.Da.Fill(kk.Table);
			klasifi = new DataView(kk.Table, "seq_mod=2", "tag1", DataViewRowState.CurrentRows);
			InitializeComponent();
			Text = "Izršenje Plana Prihoda i Primanja u " + User.Naziv;
			helpProvider1.HelpNamespace = User.WebHelp + "reports_plnostva_rj.htm";
			comboIndex.SelectedIndex = 3;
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
			this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Datum = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnProces = new Altetro.ProcesBtn();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.comboIndex = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Analitika = new System.Windows.Forms.CheckBox();
            this.StartPage = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.Grid = new Altetro.myGridView();
            this.btnPrint = new Altetro.PrintBtn();
            this.btnClose = new Altetro.ExitBtn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.Datum);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panel1.ForeColor = System.Drawing.Color.Blue;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(971, 75);
            this.panel1.TabIndex = 0;
            this.panel1.Text = " ";
            this.panel1.Leave += new System.EventHandler(this.panel1_Leave);
            // 
            // Datum
            // 
            this.Datum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Datum.Location = new System.Drawing.Point(447, 35);
            this.Datum.Name = "Datum";
            this.Datum.Size = new System.Drawing.Size(115, 30);
            this.Datum.TabIndex = 4;
            this.toolTip1.SetToolTip(this.Datum, "Datum na koji se izvršenje odnosi.");
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(931, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "Izvršenje plana prihoda i rashoda";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(1, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(931, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "Rekapitulacija svih prihoda i primanja i rashoda i izdataka";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnProces
            // 
            this.btnProces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProces.BackColor = System.Drawing.Color.Transparent;
            this.btnProces.ButtonColor = 0;
            this.btnProces.ButtonSize = 0;
            this.btnProces.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProces.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnProces.ForeColor = System.Drawing.Color.Black;
            this.btnProces.Location = new System.Drawing.Point(426, 528);
            this.btnProces.Name = "btnProces";
            this.btnProces.Size = new System.Drawing.Size(120, 30);
            this.btnProces.TabIndex = 11;
            this.btnProces.TabStop = false;
            this.btnProces.Text = "&Procesiraj";
            this.toolTip1.SetToolTip(this.btnProces, "Pokreće proces kojim se računaju vrijednosti pojedinih polja u tablici.");
            this.btnProces.Click += new System.EventHandler(this.btnProces_Click);
            // 
            // comboIndex
            // 
            this.comboIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIndex.Items.AddRange(new object[] {
            "1. Primanja/Rashodi",
            "2. Rashodi/Primanja",
            "3. Primanja/Primanja",
            "4. Rashodi/Rashodi"});
            this.comboIndex.Location = new System.Drawing.Point(160, 491);
            this.comboIndex.Name = "comboIndex";
            this.comboIndex.Size = new System.Drawing.Size(96, 27);
            this.comboIndex.TabIndex = 2;
            this.comboIndex.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(25, 491);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 27);
            this.label3.TabIndex = 6;
            this.label3.Text = "Formula indeksa :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Analitika
            // 
            this.Analitika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Analitika.Checked = true;
            this.Analitika.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Analitika.Location = new System.Drawing.Point(415, 491);
            this.Analitika.Name = "Analitika";
            this.Analitika.Size = new System.Drawing.Size(192, 27);
            this.Analitika.TabIndex = 3;
            this.Analitika.TabStop = false;
            this.Analitika.Text = "Kontna analitička razina";
            // 
            // StartPage
            // 
            this.StartPage.Location = new System.Drawing.Point(886, 492);
            this.StartPage.Name = "StartPage";
            this.StartPage.Size = new System.Drawing.Size(40, 26);
            this.StartPage.TabIndex = 8;
            this.StartPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(683, 490);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(197, 27);
            this.label4.TabIndex = 9;
            this.label4.Text = "Ispis od početne strane :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Grid
            // 
            this.Grid.AdjustWidth = 0;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.ColArray = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeight = 26;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EnableHeadersVisualStyles = false;
            this.Grid.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Grid.Location = new System.Drawing.Point(0, 75);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidth = 25;
            this.Grid.RowTemplate.Height = 24;
            this.Grid.Size = new System.Drawing.Size(972, 412);
            this.Grid.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrint.ButtonColor = 0;
            this.btnPrint.ButtonSize = 0;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPrint.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Location = new System.Drawing.Point(170, 528);
            this.btnPrint.Mod = 1;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PreviewText = "Pregled";
            this.btnPrint.PrintText = "Ispis";
            this.btnPrint.Simplex = false;
            this.btnPrint.Size = new System.Drawing.Size(120, 30);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Pregled";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonColor = 0;
            this.btnClose.ButtonSize = 0;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(680, 528);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Zatvori";
            // 
            // PlnOstvaOpci
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(972, 574);
            this.Controls.Add(this.btnProces);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.StartPage);
            this.Controls.Add(this.Analitika);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboIndex);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "PlnOstvaOpci";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Izvršenje plana";
            this.Load += new System.EventHandler(this.PlnOstvaFin_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StartPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		[STAThread]
		public static DialogResult Run()
		{
			PlnOstvaOpci fopci = new PlnOstvaOpci();
            return fopci.ShowDialog();
		}

        public static DialogResult Konsolidirani() 
        {
            PlnOstvaOpci fopci = new PlnOstvaOpci();
            fopci.Mod = 1;
            return fopci.ShowDialog();
        }

		private void PlnOstvaFin_Load (object sender, System.EventArgs e)
		{
			Data.ListaDatuma("2", ref Datum, "data naziv from v_period where id=2 and mod_ind=" + Mod + " and dat_zavrs<current_date");
			Grid.DataSource = Plnostva;
            int tgodina = User.Godina - 1;
			Grid.ColArray = new string[] {"izvor","tag1","tag2", "Izvršenje u " + tgodina, "Plan", "Izvršenje u", "% Izvršenja", "% Udjela"};
		}

		private void panel1_Leave (object sender, System.EventArgs e)
		{
			if (btnClose.Focused)
				return;
			if (Datum.Text.Length <= 6)
				return;
			Int32 mm = Convert.ToInt32(Datum.Text.Substring(6));
			
			System.Text.StringBuilder cmd = new System.Text.StringBuilder();
			cmd.Append("select ");
			cmd.Append(" coalesce(klasifikacije.izvor,'0') as izvor, klasifikacije.ident, klasifikacije.njteskident as tag1, plan.tag2, coalesce(znosi.znos,0.0) as znos ");
			cmd.Append(" from klasifikacije left join plan on klasifikacije.ident=plan.tag1 ");
			cmd.Append(" left join (select * from exec_plan_per('" + Datum.Text.Replace("'", "''") + "') where mod_ind=" + Mod + ") as znosi ");
            cmd.Append(" on plan.tag2=znosi.tag2 where klasifikacije.seq_mod=2 and plan.verzia=1 ");
			pp.Da.SelectCommand.CommandText = cmd.ToString();
			pp.Table.Clear();
			pp.Da.Fill(pp.Table);
			Plnostva.RowFilter = "";
			klasifi.RowFilter = "opc_konto1 not like '96151%'";
			Plnostva.Sort = "tag2";
			LevelZapis(4);
			LevelZapis(3);
			LevelZapis(2);
			prihSek = new double[6];
			rashSek = new double[6];
            rashTekucihSek = new double[6];
            rashKapitalnihSek = new double[6];
			rashPrenessek = new double[6];
            LevelZapis(1);
			Plnostva.Sort = "tag2";

			RacunajTotal("TOTAL", "ukupno realizacija", prihSek, 11, 1);
            RacunajTotal("TOTAL", "ukupno ostvareno", rashSek, 11, 3);
			double[] vv = KomData.DifSuma(prihSek, rashSek);
			RacunajTotal("TOTAL", "K A     S A L D O", vv, 12, 4);
            RacunajTotal("TOTAL", "UKUPNO TEKUĆI RASHODI + KAPITALNI RASHODI", rashTekucihSek, 11, 6);
            RacunajTotal("TOTAL", "UKUPNO OSTALO + KAPITALNI RASHODI", rashKapitalnihSek, 11, 8);
            double[] dd = KomData.DifSuma(rashTekucihSek, rashKapitalnihSek);
            RacunajTotal("TOTAL", "S V E U K U P N O", dd, 12, 9);
            double[] tt = KomData.AddSuma(vv, dd);
            tt = KomData.AddSuma(tt, rashPrenessek);
            RacunajTotal("TOTAL", "*** K U M U L A T I V     S A L D O ***", tt, 12, 12);
            double[] aa = KomData.AddSuma(prihSek, rashTekucihSek);
            RacunajTotal("TOTAL", "UKUPNO TEKUĆI", aa, 12, 14);
            double[] bb = KomData.AddSuma(rashSek, rashKapitalnihSek);
            RacunajTotal("TOTAL", "UKUPNO OSTALO + KAPITALNI", bb, 12, 15);
			Plnostva.RowFilter = "seq_tag='TOTAL'";
			Data.CalcIndex(Plnostva, pojmurg[2], pojmurg[0], "ind1");
			Data.CalcIndex(Plnostva, pojmurg[2], pojmurg[1], "ind2");
			Data.CalcUdio(Plnostva, pojmurg[2], prihSek[2], "udio");
			Grid.DataSource = Plnostva;
		}
        
        private void LevelZapis(int etag)
		{
			levelx = etag;
			DataRowView trow = Plnostva[0];
			seq_tag = Udf.SubString(trow["tag2"].ToString(), 0, etag);
			pp_izvor = "0";
			sumaSek = new double[6];
			for (int i = 0; i < Plnostva.Count; i++)
			{
				trow = Plnostva[i];
				string novitag = Udf.SubString(trow["tag2"].ToString(), 0, etag);
				if (seq_tag != novitag) 
				{
					PopuniTagom(seq_tag);
					i++;
					seq_tag = novitag;
				}
				pp_ident = Convert.ToInt16(trow["ident"]);
                if (Convert.ToInt16(trow["level"]) == 0)
				{
					sumaSek = KomData.AddSumPoplja(trow, pojmurg, sumaSek);
					pp_izvor = KomData.AddIzvor(pp_izvor, trow["izvor"].ToString());
				}
			}
			PopuniTagom(seq_tag);
		}
        private void PopuniTagom(string ss_tag)
		{
			drow = Plnostva.AddNew();
			drow.BeginEdit();
			drow["izvor"] = pp_izvor;
			drow["tag2"] = ss_tag;
			for (int i = 0; i < pojmurg.Length; i++)
				drow[pojmurg[i]] = sumaSek[i];

			drow["level"] = levelx;
			drow["ident"] = pp_ident;
			int pnd = klasifi.Find(ss_tag);
			if (pnd > -1) drow["opc_konto1"] = klasifi[pnd]["opc_konto1"].ToString();
			drow.EndEdit();
			if (levelx == 1 ) 
				switch (ss_tag)
				{
					case "3":
                        rashSek = KomData.AddSuma(rashSek, sumaSek);
						break;
					case "4":
                        rashSek = KomData.AddSuma(rashSek, sumaSek);
						break;
					case "5":
						rashKapitalnihSek = KomData.AddSuma(rashKapitalnihSek, sumaSek);
						break;
					case "6":
						prihSek = KomData.AddSuma(prihSek, sumaSek);
						break;
					case "7":
						prihSek = KomData.AddSuma(prihSek, sumaSek);
						break;
					case "8":
						rashTekucihSek = KomData.AddSuma(rashTekucihSek, sumaSek);
						break;
					case "9":
                        rashPrenessek = KomData.AddSuma(rashPrenessek, sumaSek);
                        break;
				}
			sumaSek= new double[6];
			pp_izvor="0";
        }
        private void RacunajTotal(string ss_tag, string ss_izvor, double[] ss_znos, int tgl, int tidx) 
		{
			drow = Plnostva.AddNew();
			drow.BeginEdit();
			drow["tag2"] = ss_tag;
			drow["opc_konto1"] = ss_izvor;
			for (int i = 0; i < pojmurg.Length; i++)
				drow[pojmurg[i]] = ss_znos[i];

			drow["level"] = tgl;
			drow["ident"] = tidx;
			drow.EndEdit();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PlnOstvaOpciRep intf3;
            String ss = "(级";
            ss = ss + (comboIndex.SelectedIndex + 1);
            ss = ss + "(ﻑ";
            if (Analitika.Checked == false) ss = ss + "﻿ﻭﻭ%";
            Plnostva.RowFilter = ss;
            intf3 = new PlnOstvaOpciRep(this);
            if (btnPrint.Mod == 0)
            {
                intf3.Print();
                intf3.CreatePdfFile();
            }
            else
            {
                intf3.Preview();
            }
        }

        private void btnProces_Click(object sender, System.EventArgs e)
        {
            String ss = "Temp\\filtera.xml";
            Data.SaveDataAsXml(Plnostva, ss);
            btnClose.Focus();
        }
    }
}
