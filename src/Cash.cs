/*
 * Two dialog forms and a report built on the journal tables. GkBlagIzvest reads postings from
 * GKKNJ and opening balances from BILSALDA for the account in bKonto. Glava_Leave sums the rows
 * before PoDat into Donos, then filters to the period, rewrites those rows and totals them into
 * Primitak and Izdatak. Ispis hands the form to GkBlagIzvesRep, which reads the form's view,
 * columns and totals, so a query has to run before printing. Prekontiranje moves postings and
 * chart entries from one account code to another from a chosen date on, and logs the counts it
 * changed.
 */
namespace Altetro
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class GkBlagIzvest : Form {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel Glava;
        public System.Windows.Forms.Label Naslov;
        private System.Windows.Forms.Label pNaslov;
        public DateEdit PoDat;
        public DateEdit ZaDat;
        public myGridView Grid;
        private PrintBtn dfBtn;
        private ExitBtn exBtn;
        private MyToolTip toolTip;
        private Panel Data;
        private Label lsum;
        public NumEdit Primitak;
        public NumEdit Izdatak;
        private HelpProvider hpOpis;
        private TGk GkTable;
        public DataView Gk;
        /// <summary>
        /// Carried-in balance, written by Glava_Leave and read by the report through Donos.
        /// </summary>
        private double fDonos;

        /// <summary>
        /// Anything other than exactly "ULAZ" selects the second account and title in the Vrsta
        /// setter.
        /// </summary>
        private string sVrsta ="ULAZ";

        /// <summary>
        /// Account whose rows are queried and totalled; the Vrsta setter replaces it with Kpl[6] or
        /// Kpl[7].
        /// </summary>
        public string bKonto = User.Kpl[6];
        
        public GkBlagIzvest() {
            GkTable = new TGk();
            Gk      = new DataView(GkTable.Table);

            string[] cols = new string[]{ "Zap", "Datum","Opis" };
            // Called before InitializeComponent, so the table already has these columns when Load
            // binds the view to the grid.
            Altetro.Data.AddTableColumns(GkTable.Table, cols);

            this.InitializeComponent();
            
            // Temporary title; the Vrsta setter run from Load replaces it.
            this.Text       = "Pre­gled blagajnič­kog izvje­šta :  " + User.Naziv + "	";
            hpOpis.HelpNamespace = User.WebHelp + "/cash/cash.htm";
            // Both dates start at today, so the first query covers only the current day until the
            // user edits them.
            PoDat.Value     = System.DateTime.Now;
            ZaDat.Value     = System.DateTime.Now;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
   
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Glava = new System.Windows.Forms.Panel();
            this.Naslov = new System.Windows.Forms.Label();
            this.pNaslov = new System.Windows.Forms.Label();
            this.Data = new System.Windows.Forms.Panel();
            this.lsum = new System.Windows.Forms.Label();
            this.hpOpis = new System.Windows.Forms.HelpProvider();
            this.Izdatak = new NumEdit();
            this.Primitak = new NumEdit();
            this.Grid = new myGridView();
            this.PoDat = new DateEdit();
            this.ZaDat = new DateEdit();
            this.dfBtn = new PrintBtn();
            this.exBtn = new ExitBtn();
            this.toolTip = new MyToolTip(this.components);
            this.Glava.SuspendLayout();
            this.Data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Glava
            // 
            this.Glava.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Glava.Controls.Add(this.Naslov);
            this.Glava.Controls.Add(this.PoDat);
            this.Glava.Controls.Add(this.ZaDat);
            this.Glava.Controls.Add(this.pNaslov);
            this.Glava.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Glava.Location = new System.Drawing.Point(0, 0);
            this.Glava.Name = "pGlava";
            this.Glava.Size = new System.Drawing.Size(728, 80);
            this.Glava.TabIndex = 0;
            this.Glava.Text = "";
            this.Glava.Leave += new System.EventHandler(this.Glava_Leave);
            // 
            // Naslov
            // 
            this.Naslov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Naslov.Font = new System.Drawing.Font("Courier New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Naslov.Location = new System.Drawing.Point(-1, 9);
            this.Naslov.Name = "Naslov";
            this.Naslov.Size = new System.Drawing.Size(727, 25);
            this.Naslov.TabIndex = 0;
            this.Naslov.Text = "Blagajnič­ki primi­tak";
            this.Naslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.Naslov, "Mijenjanje ključ­nih riječi");
            this.Naslov.Click += new System.EventHandler(this.Naslov_Click);
            // 
            // pNaslov
            // 
            this.pNaslov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pNaslov.Location = new System.Drawing.Point(0, 42);
            this.pNaslov.Name = "pNaslov";
            this.pNaslov.Size = new System.Drawing.Size(722, 22);
            this.pNaslov.TabIndex = 1;
            this.pNaslov.Text = "Za razdoblje od / do";
            this.pNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Data
            // 
            this.Data.Controls.Add(this.lsum);
            this.Data.Controls.Add(this.Izdatak);
            this.Data.Controls.Add(this.Primitak);
            this.Data.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Data.Location = new System.Drawing.Point(0, 480);
            this.Data.Name = "Data";
            this.Data.Size = new System.Drawing.Size(728, 24);
            this.Data.TabIndex = 2;
            // 
            // lsum
            // 
            this.lsum.Location = new System.Drawing.Point(420, 1);
            this.lsum.Name = "lsum";
            this.lsum.Size = new System.Drawing.Size(80, 23);
            this.lsum.TabIndex = 0;
            this.lsum.Text = "U K U P N O";
            // 
            // Izdatak
            // 
            this.Izdatak.DisplayMask = "F";
            this.Izdatak.Location = new System.Drawing.Point(606, 0);
            this.Izdatak.MaxLength = 13;
            this.Izdatak.Name = "Izdatak";
            this.Izdatak.Size = new System.Drawing.Size(130, 26);
            this.Izdatak.TabIndex = 2;
            this.Izdatak.TabStop = false;
            this.Izdatak.Text = "0";
            this.Izdatak.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Izdatak.Value = 0;
            // 
            // Primitak
            // 
            this.Primitak.DisplayMask = "F";
            this.Primitak.Location = new System.Drawing.Point(506, 0);
            this.Primitak.MaxLength = 13;
            this.Primitak.Name = "Primitak";
            this.Primitak.Size = new System.Drawing.Size(130, 26);
            this.Primitak.TabIndex = 1;
            this.Primitak.TabStop = false;
            this.Primitak.Text = "0";
            this.Primitak.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Primitak.Value = 0;
            // 
            // Grid
            // 
            this.Grid.AdjustWidth = 0;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.ColArray = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeight = 24;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EnableHeadersVisualStyles = false;
            this.Grid.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Grid.Location = new System.Drawing.Point(1, 80);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidth = 25;
            this.Grid.RowTemplate.Height = 24;
            this.Grid.Size = new System.Drawing.Size(727, 400);
            this.Grid.TabIndex = 1;
            this.Grid.TabStop = false;
            // 
            // PoDat
            // 
            this.PoDat.Day = 1;
            this.PoDat.Flags = 65536;
            this.PoDat.Location = new System.Drawing.Point(292, 40);
            this.PoDat.Month = 1;
            this.PoDat.Name = "PoDat";
            this.PoDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.PoDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.PoDat.Size = new System.Drawing.Size(97, 29);
            this.PoDat.TabIndex = 3;
            this.PoDat.Text = "00.00.0000";
            this.PoDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PoDat.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.PoDat.Year = 2000;
            // 
            // ZaDat
            // 
            this.ZaDat.Day = 1;
            this.ZaDat.Flags = 65536;
            this.ZaDat.Location = new System.Drawing.Point(446, 40);
            this.ZaDat.Month = 1;
            this.ZaDat.Name = "ZaDat";
            this.ZaDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.ZaDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.ZaDat.Size = new System.Drawing.Size(98, 29);
            this.ZaDat.TabIndex = 4;
            this.ZaDat.Text = "00.00.0000";
            this.ZaDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZaDat.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.ZaDat.Year = 2000;
            // 
            // dfBtn
            // 
            this.dfBtn.BackColor = System.Drawing.SystemColors.Control;
            this.dfBtn.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dfBtn.Location = new System.Drawing.Point(136, 520);
            this.dfBtn.Mod = 0;
            this.dfBtn.Name = "dfBtn";
            this.dfBtn.PreviewText = "Pre­gled";
            this.dfBtn.PrintText = "Ispis";
            this.dfBtn.Simplex = false;
            this.dfBtn.Size = new System.Drawing.Size(120, 30);
            this.dfBtn.TabIndex = 3;
            this.dfBtn.Text = "Ispis";
            this.dfBtn.Click += new System.EventHandler(this.Ispis);
            // 
            // exBtn
            // 
            this.exBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exBtn.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.exBtn.Location = new System.Drawing.Point(481, 520);
            this.exBtn.Name = "exBtn";
            this.exBtn.Size = new System.Drawing.Size(120, 30);
            this.exBtn.TabIndex = 4;
            this.exBtn.Text = "I­zlaz";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 6000;
            this.toolTip.AutoPopDelay = 60000;
            this.toolTip.InitialDelay = 10;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 10;
            // 
            // GkBlagIzvest
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(728, 566);
            this.Controls.Add(this.Data);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.Glava);
            this.Controls.Add(this.dfBtn);
            this.Controls.Add(this.exBtn);
            this.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hpOpis.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "GkBlagIzvest";
            this.hpOpis.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GkBlagIzvest";
            this.Load += new System.EventHandler(this.GkBlagIzvest_Load);
            this.Glava.ResumeLayout(false);
            this.Glava.PerformLayout();
            this.Data.ResumeLayout(false);
            this.Data.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Valid only after Glava_Leave has run; otherwise it keeps its last value, or 0 on a new
        /// form.
        /// </summary>
        public double Donos {
            get { return fDonos; }
            set { fDonos = value; }
        }

		[STAThread]
        public static DialogResult Run() {
            // Opens a new form modally and returns its dialog result; the exit button returns
            // Cancel.
            GkBlagIzvest dlg = new GkBlagIzvest();
            return dlg.ShowDialog();
        }

        private void Naslov_Click(object sender, System.EventArgs e) {
        
        }

        public string Vrsta {
            get { return sVrsta; }
            set { 
                sVrsta = value;
                // The comparison is exact and case-sensitive.
                if(sVrsta==("ULAZ"))
                {
                    Naslov.Text="Blagajnič­ki primi­tak";
                    bKonto = User.Kpl[6];
                }else
                {
                    Naslov.Text = "Blagajnič­ki izda­tak";
                    bKonto = User.Kpl[7];
                }
                this.Text = "Pre­gled blagajnič­kog izvje­šta : " + User.Naziv + " -" + Naslov.Text;
            }
        }

        private void GkBlagIzvest_Load(object sender, System.EventArgs e) {
            // Reassigning the field runs the setter, so the title and bKonto match sVrsta even
            // when Vrsta was never set from outside.
            Vrsta=sVrsta;
            Grid.DataSource = Gk;
            Grid.AdjustWidth = 2;
            // The report reuses this array as its Columns, so its seven entries line up with the
            // report's seven-entry width arrays.
            Grid.ColArray = new string[] {"Zap", "Datum", "P", "Opis", "Primitak", "Izdatak", "Dob"};
            Grid.ArageSumary(Data);
            Grid.ExitTo = dfBtn;
        }
        
        public void Glava_Leave(object sender, System.EventArgs e) {
            // Skips the query when focus moves to the exit button, so closing the form does not
            // reload data.
            if (exBtn.Focused){
                return;
            }

            // Works only for text in dd.MM.yyyy form, where index 6 starts the four-digit year
            // used for the opening-balance date.
            string year = this.ZaDat.Text.Substring(6);

            StringBuilder sb = new StringBuilder("select PRETHODNO,SVI.ZAP,SVI.DATUM,SVI.ID_DOK,SVI.ID_KNJ,SVI.KONTO,SVI.ID_PAR,PARTNERI.NAZIV,SVI.OPIS,SVI.P_DUGUJE,SVI.P_POTRAZUJE ");
            sb.Append("from ");
            // Postings come in with PRETHODNO 0. The second branch adds one opening row per
            // BILSALDA account, dated January 1 of ZaDat's year, with PRETHODNO 1 and ID_KNJ 'P'.
            sb.Append(" (select  0  as PRETHODNO, ZAP,DATUM,ID_DOK,ID_KNJ,EXTKEY as KONTO,ID_PAR,OPIS,P_DUGUJE,P_POTRAZUJE  from GKKNJ where EXTKEY in(select sif from tplan) union all ");
            sb.Append(" select  1  as PRETHODNO, 0  as ZAP,cast('01.01." + year + "' as date) as DATUM,1 as ID_DOK,'P' as ID_KNJ,KONTO,'PRIJENOS' as ID_PAR,'Prijenos stanja' as OPIS,P_DUGUJE,P_POTRAZUJE from BILSALDA where KOL>0  and KONTO in(select sif from tplan)) as SVI  left outer join PARTNERI on SVI.ID_PAR=PARTNERI.ID_PAR  where SVI.ID_DOK>0 and SVI.DATUM<='" + ZaDat.Text + "'");
            // A row qualifies when the account appears in either KONTO or P_POTRAZUJE. The
            // ordering puts opening rows first.
            sb.Append(" and (SVI.KONTO='" + bKonto + "' or SVI.P_POTRAZUJE='" + bKonto + "')");
            sb.Append("  order by PRETHODNO, SVI.DATUM,SVI.ID_KNJ,SVI.ZAP");

            GkTable.Da.SelectCommand.CommandText = sb.ToString();

            // Clears the last result so that leaving the header again does not add the rows twice.
            if (GkTable.Table.Rows.Count>0) GkTable.Table.Clear();
            GkTable.Da.Fill(GkTable.Table);

            // Keeps rows dated before PoDat plus every opening row. P_DUGUJE is added when KONTO
            // is the account and subtracted when P_POTRAZUJE is. For example, an opening 1000 and
            // an earlier 200 paid out give Donos 800. A row matching both sides nets to zero.
            Gk.RowFilter=("(DATUM<'" + PoDat.Text + "' OR PRETHODNO=1)" );
            Donos = 0;
            foreach( DataRowView rowView in Gk)
            {
                double Value = System.Convert.ToDouble(rowView["P_DUGUJE"]);
                if (rowView["KONTO"].ToString().Trim() == bKonto)
                {
                    Donos = Donos + Value;
                }
                if (rowView["P_POTRAZUJE"].ToString().Trim() == bKonto)
                {
                    Donos = Donos - Value;
                }
            }

            // Keeps only in-period postings, and adds the same amounts to the receipt or payment
            // total as above.
            Gk.RowFilter=("PRETHODNO =0 and DATUM>='"+PoDat.Text+"'" );
            double Ulazi = 0;
            double Izlazi = 0;
            foreach (DataRowView rowView in Gk)
            {
                double Value = System.Convert.ToDouble(rowView["P_DUGUJE"]);
                rowView.BeginEdit();
                if (rowView["KONTO"].ToString().TrimEnd(null) == bKonto)
                {
                    rowView["P_POTRAZUJE"]= rowView["P_POTRAZUJE"];
                    rowView["P_DUGUJE"]=Value;
                    Ulazi = Ulazi + Value;
                }
                if (rowView["P_POTRAZUJE"].ToString().TrimEnd(null) == bKonto)
                {
                    // Puts the row's KONTO into P_POTRAZUJE so the grid shows the other account;
                    // the amount stays in P_DUGUJE.
                    rowView["P_POTRAZUJE"] = rowView["KONTO"];
                    rowView["P_DUGUJE"] = Value;
                    Izlazi = Izlazi + Value;
                }
                rowView.EndEdit();
            }

            // Moves the current cell to the last row to scroll it into view, then clears the
            // selection.
            if (Gk.Count > 0) Grid.CurrentCell = Grid[0, Gk.Count - 1];
            Grid.CurrentCell = null;

            Primitak.Value = Ulazi;
            Izdatak.Value = Izlazi;
        }

        private void Ispis(object sender, System.EventArgs e) {
           
            // The report copies the form's current values, so it reflects the last query.
            GkBlagIzvesRep Rep = new GkBlagIzvesRep(this);
            
            // Mod 1 previews and any other value prints. The PDF is written in both cases.
            if (dfBtn.Mod == 1) { Rep.Preview(); }else{ Rep.Print(); }
            Rep.CreatePdfFile();
        }
    }

    public class GkBlagIzvesRep : StandardReport
	{
        private GkBlagIzvest Frm;

		public GkBlagIzvesRep(GkBlagIzvest frm)
		{
			this.Frm = frm;

			// The file name is built from both date texts. The folder depends on Vrsta.
			string dat = "za razdoblje_" +this.Frm.PoDat.Text +"_do_"+ this.Frm.ZaDat.Text ;
            string dir = "blagajnica";
            if (this.Frm.Vrsta != "ULAZ")
            {
                dir = "blagajnica_izdaci";
            }
            PdfFilePath = Altetro.Udf.GetArhivaDir(dir) + dat;

            dataView = Frm.Gk;
			Naslov.Text = Frm.Naslov.Text;
			pNaslov.Text = "BLAGAJNIČ­KI DNEVNIK U RAZDOBLJU : " + Frm.PoDat.Text + " DO "+ Frm.ZaDat.Text;

            Columns = Frm.Grid.ColArray;
			// Each width array has one entry per column, in ColArray order.
			int[] wid = new int[] {326, 0, 25, 180, 100, 100, 100};
			string[] sumcol = new string[] {"PRETHODNO STANJE", Frm.Primitak.Text + " KAPARA", Frm.Izdatak.Text + " KAPARA"};
			SumaryBand.LabelsRow(sumcol, wid, null, null);

            // Closing balance, for example 800 + 500 - 300 = 1000.
            double Stanje = Frm.Donos + Frm.Primitak.Value - Frm.Izdatak.Value;

			wid = new int[] {326, 28, 180, 25, 7, 0, 100};
			sumcol = new string[] {"PRETHODNO STANJE NA DAN " + Frm.PoDat.Text, Frm.Donos.ToString("F") + " KAPARA", "KONTO  STANJA : " + Frm.ZaDat.Text ,Stanje.ToString("F") + " KAPARA"};
			
			int to = SumaryBand.LabelsBlok(sumcol, wid, null, null);
		
			// Both signature lines sit 40 below the value LabelsBlok returned, so they follow the
			// summary block.
			SumaryBand.PotpisLine("Blagajnik",100,to+40,200,50,font10,false);
            SumaryBand.PotpisLine("Voditelj", 430, to + 40, 200, 50, font10, false);    
		}
	}

    public class Prekontiranje : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panTitle;
        private Label lTitle;
        private Label lKonto;
        private Label lDatum;
        private ExitBtn btExit;
        private ProcesBtn btOk;
        private TextBox eKonto;
        private TextBox eKontoNovi;
        private Label lSifra;
        private ListBox lbLog;
        private DateEdit deMinDatum;
        private CheckBox cbPusti;
        private CheckBox cbPustiKe;
        private HelpProvider Pomoc;
        private String sql;
        /// <summary>
        /// Replaced in the constructor by the stored date, which deMinDatum_Leave compares against.
        /// </summary>
        private System.DateTime MaxDatum = System.DateTime.Now;

        public Prekontiranje()
        {
            this.InitializeComponent();

            this.Text = "Konsolidacija klase " + User.Naziv + " "; 
            Pomoc.HelpNamespace = User.WebHelp + "/support/utils.htm#prenaming";

            // The sql field briefly holds a setting key here; the stored date fills deMinDatum and
            // MaxDatum.
            sql = "KonfigPrekontiranje";
            this.deMinDatum.Text = Data.ReadStringValue(this.sql);
            this.MaxDatum = deMinDatum.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lTitle = new System.Windows.Forms.Label();
            this.panTitle = new System.Windows.Forms.Panel();
            this.cbPustiKe = new System.Windows.Forms.CheckBox();
            this.cbPusti = new System.Windows.Forms.CheckBox();
            this.deMinDatum = new DateEdit();
            this.lSifra = new System.Windows.Forms.Label();
            this.eKontoNovi = new System.Windows.Forms.TextBox();
            this.lKonto = new System.Windows.Forms.Label();
            this.eKonto = new System.Windows.Forms.TextBox();
            this.lDatum = new System.Windows.Forms.Label();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.Pomoc = new System.Windows.Forms.HelpProvider();
            this.btExit = new ExitBtn();
            this.btOk = new ProcesBtn();
            this.panTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTitle.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTitle.Location = new System.Drawing.Point(0, 1);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(544, 41);
            this.lTitle.TabIndex = 0;
            this.lTitle.Text = "Prekontiranje/Maženje konta";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panTitle
            // 
            this.panTitle.Controls.Add(this.cbPustiKe);
            this.panTitle.Controls.Add(this.cbPusti);
            this.panTitle.Controls.Add(this.deMinDatum);
            this.panTitle.Controls.Add(this.lSifra);
            this.panTitle.Controls.Add(this.eKontoNovi);
            this.panTitle.Controls.Add(this.lKonto);
            this.panTitle.Controls.Add(this.eKonto);
            this.panTitle.Controls.Add(this.lDatum);
            this.panTitle.Location = new System.Drawing.Point(0, 40);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(544, 192);
            this.panTitle.TabIndex = 1;
            // 
            // cbPustiKe
            // 
            this.cbPustiKe.AutoSize = true;
            this.cbPustiKe.Location = new System.Drawing.Point(95, 161);
            this.cbPustiKe.Name = "cbPustiKe";
            this.cbPustiKe.Size = new System.Drawing.Size(285, 23);
            this.cbPustiKe.TabIndex = 7;
            this.cbPustiKe.TabStop = false;
            this.cbPustiKe.Text = "Prekontiraj i kolone ulaznih kalkulacija";
            this.cbPustiKe.UseVisualStyleBackColor = true;
            // 
            // cbPusti
            // 
            this.cbPusti.AutoSize = true;
            this.cbPusti.Location = new System.Drawing.Point(95, 130);
            this.cbPusti.Name = "cbPusti";
            this.cbPusti.Size = new System.Drawing.Size(356, 23);
            this.cbPusti.TabIndex = 6;
            this.cbPusti.TabStop = false;
            this.cbPusti.Text = "Kopiraj podatke novog konta a star ne briši!";
            this.cbPusti.UseVisualStyleBackColor = true;
            // 
            // deMinDatum
            // 
            this.deMinDatum.Day = 1;
            this.deMinDatum.Flags = 0;
            this.deMinDatum.Location = new System.Drawing.Point(289, 14);
            this.deMinDatum.Month = 1;
            this.deMinDatum.Name = "deMinDatum";
            this.deMinDatum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.deMinDatum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.deMinDatum.Size = new System.Drawing.Size(110, 26);
            this.deMinDatum.TabIndex = 1;
            this.deMinDatum.Text = "00.00.0000";
            this.deMinDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.deMinDatum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.deMinDatum.Year = 2000;
            this.deMinDatum.Leave += new System.EventHandler(this.deMinDatum_Leave);
            // 
            // lSifra
            // 
            this.lSifra.Location = new System.Drawing.Point(121, 16);
            this.lSifra.Name = "lSifra";
            this.lSifra.Size = new System.Drawing.Size(152, 23);
            this.lSifra.TabIndex = 0;
            this.lSifra.Text = "Datum promjene";
            this.lSifra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // eKontoNovi
            // 
            this.eKontoNovi.Location = new System.Drawing.Point(289, 94);
            this.eKontoNovi.Name = "eKontoNovi";
            this.eKontoNovi.Size = new System.Drawing.Size(110, 26);
            this.eKontoNovi.TabIndex = 5;
            this.eKontoNovi.Text = "0000000";
            // 
            // lKonto
            // 
            this.lKonto.Location = new System.Drawing.Point(144, 96);
            this.lKonto.Name = "lKonto";
            this.lKonto.Size = new System.Drawing.Size(127, 23);
            this.lKonto.TabIndex = 4;
            this.lKonto.Text = "Novi konto ili grupa";
            this.lKonto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // eKonto
            // 
            this.eKonto.Location = new System.Drawing.Point(289, 54);
            this.eKonto.Name = "eKonto";
            this.eKonto.Size = new System.Drawing.Size(110, 26);
            this.eKonto.TabIndex = 3;
            this.eKonto.Text = "000000";
            this.eKonto.Validating += new System.ComponentModel.CancelEventHandler(this.eKonto_Validating);
            // 
            // lDatum
            // 
            this.lDatum.Location = new System.Drawing.Point(60, 56);
            this.lDatum.Name = "lDatum";
            this.lDatum.Size = new System.Drawing.Size(211, 23);
            this.lDatum.TabIndex = 2;
            this.lDatum.Text = "Šifra starog konta ili grupe";
            this.lDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLog
            // 
            this.lbLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLog.FormattingEnabled = true;
            this.lbLog.ItemHeight = 19;
            this.lbLog.Items.AddRange(new object[] {
            "",
            "Maje▌a je na konawima 4xxxxx i 6xxxxx ne dira ji.",
            "",
            "",
            "Ukoliko koristite i modul ERK nakon promjene trebate izvršiti export",
            "knjiženja SVIH ERK dokumenata s istim brojem na novi konto!"});
            this.lbLog.Location = new System.Drawing.Point(26, 231);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(494, 137);
            this.lbLog.TabIndex = 2;
            // 
            // btExit
            // 
            this.btExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btExit.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btExit.Location = new System.Drawing.Point(348, 387);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(120, 30);
            this.btExit.TabIndex = 4;
            this.btExit.Text = "Izlaz";
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOk.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btOk.Location = new System.Drawing.Point(71, 386);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(130, 30);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "Prekontiraj";
            this.btOk.Click += new System.EventHandler(this.ProcesBtn_Click);
            // 
            // Prekontiranje
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(544, 436);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.panTitle);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btOk);
            this.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Pomoc.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "Prekontiranje";
            this.Pomoc.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prekontiranje";
            this.panTitle.ResumeLayout(false);
            this.panTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        [STAThread]
        public static DialogResult Run()
        {
            Prekontiranje dlg = new Prekontiranje();
            return dlg.ShowDialog();
        }

        private void deMinDatum_Leave(object sender, System.EventArgs e)
        {
            // A date later than the stored one unchecks and locks the ERK option.
            if (deMinDatum.Value > MaxDatum)
            {
                cbPustiKe.Checked = false;
                cbPustiKe.Enabled = false;
            }else
            {
                cbPustiKe.Enabled = true;
            }
        }

        private void eKonto_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (btExit.Focused) 
                return;
        
            // Rejects the old code if it, or any code that starts with it, has postings before the
            // change date. Cancelling keeps focus in the box.
            sql = "select * from gkknj where (EXTKEY = '" + eKonto.Text.Replace("'", "''") + "' or EXTKEY like '" + eKonto.Text.Replace("'", "''") + "%') and DATUM<'" + deMinDatum.Text + "'";
            if (Data.ExecuteReader(sql) > 0) 
            {
                Javi.Poruka("Stare  KNJIŽENJA NE SMJETE PREKONBITIRATI");
                e.Cancel = true;
            }
        }

        private void ProcesBtn_Click(object sender, System.EventArgs e)
        {
            // Moving focus to the exit button first makes eKonto_Validating return early, so its
            // check does not run again here.
            btExit.Focus();
            int RCount = 0;
            // Unless copying is allowed, stops when the new code or any code starting with it
            // already has postings from the date on.
            if (!cbPusti.Checked)
            {
                sql = "select * from gkknj where (EXTKEY='" + eKontoNovi.Text.Replace("'", "''") + "' or EXTKEY like '" + eKontoNovi.Text.Replace("'", "''") + "%') and DATUM>='" + deMinDatum.Text + "'";
                RCount = Data.ExecuteReader(sql);
                if (RCount > 0)
                {
                    Javi.Poruka(eKontoNovi.Text + " je postojeći konto!");
                    return;
                }
            }

            // Only exact matches of the old code dated on or after deMinDatum are renamed, unlike
            // the prefix match used in the checks.
            sql = " UPDATE GKKNJ SET EXTKEY='" + eKontoNovi.Text.Replace("'", "''") + "' where EXTKEY='" + eKonto.Text.Replace("'", "''") + "' and DATUM>='" + deMinDatum.Text + "'"; 
            RCount=Data.ExecuteCommand(sql);
            lbLog.Items.Clear();
            lbLog.Items.Add("");
            lbLog.Items.Add("");
            lbLog.Items.Add(string.Format("Promjenjeno je {0} stavki knjiženja sa konta {1} na konto {2} ", RCount, eKonto.Text, eKontoNovi.Text));
            lbLog.Refresh();

            // Only TIP 'A' chart rows from the date on are renamed.
            sql = "UPDATE TPLAN SET SIF='" + eKontoNovi.Text.Replace("'", "''") + "' where  TIP='A' and SIF='" + eKonto.Text.Replace("'", "''") + "' and DATUM>='" + deMinDatum.Text + "'";
            RCount = Data.ExecuteCommand(sql);
            lbLog.Items.Add("");
            lbLog.Items.Add(string.Format("Promjenjeno je {0} stavki kontnog plana sa konta {1} na konto {2} ", RCount, eKonto.Text, eKontoNovi.Text));
            lbLog.Refresh();
  
            // The ERK update has no date condition, and the log entry appears only when rows
            // changed.
            if (!cbPustiKe.Checked) return;
            sql = "UPDATE ERK SET KONTO_KUP='" + eKontoNovi.Text.Replace("'", "''") + "' WHERE KONTO_KUP = '" + eKonto.Text.Replace("'", "''") + "'";
            RCount = Data.ExecuteCommand(sql);
            if (RCount > 0)
            {
                lbLog.Items.Add("");
                lbLog.Items.Add("Promjenjene su kalkulacije sa konta " + eKonto.Text + " na konto " + eKontoNovi.Text + " ");
                lbLog.Refresh();
            }

        }

        private void btExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
