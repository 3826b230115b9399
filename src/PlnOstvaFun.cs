/*
 * Shows a plan-versus-realisation table for sales, summed per classification group and per
 * partner, and lets it be printed or saved as XML. The constructor creates the data tables and
 * views first and the controls after them. The Load handler binds the grid to Qry and sets its
 * column list from the year in Datum. Whenever the top panel loses focus, PageLeave reloads the
 * source rows into plnostva.Table, clears QryT and rebuilds it: Qrys adds one row per
 * two-character Klasifi prefix, Qrys2 adds one per run of a partner, and a last row carries the
 * sum of the Qrys rows. PlnOstvaFunRep prints Qry as the form left it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
public class PlnOstvaFun : Form
{
	#region Objekti-parametri-globale
    DataRowView NewRow;
    /// <summary>
    /// Names of the three figure columns summed into group rows; each index matches the same index
    /// of Total and Sum.
    /// </summary>
    string[] kol = {"PlanS","PlanR","PlanI"};
    /// <summary>
    /// Partner of the last source row in the current Klasifi group, written to that group's row by
    /// BreakUp and then reset to empty.
    /// </summary>
    string OldCompleteSifra;
    /// <summary>
    /// Running figures of the group being built, reset to a new three-element array after each
    /// group row is written.
    /// </summary>
    double[] Total;
    /// <summary>
    /// Holds the sum of the Qrys group rows only, because BreakUp2 does not add to it, so the final
    /// ORGANIZIRANA PRODAJA row excludes the partner rows.
    /// </summary>
    double[] Sum;
    /// <summary>
    /// VrstaID of the last source row read, copied onto the next group row.
    /// </summary>
    int Vri;
    public int Godina;
	#endregion

    #region Load
        public PlnOstvaFun()
		{
            // FormLoad must run before the lines below because it calls InitializeComponent, which
            // creates helpProvider and Datum.
            this.FormLoad();
            Text = "Plan - Ostvarenje - " + User.Naziv + " - Funkcije";
            helpProvider.HelpNamespace = User.WebHelp + "programi/PlnOstvaFun.html";

            // Fills the date list under a key that includes Mod, which is still 0 at this point.
            Data.ListaDatuma("Launcher", ref Datum, "POFP_" + this.Mod + "_Datum");

		}		
		#endregion

    #region Parametri

    public int Mod
	{
		get { return imode; }
		// Setting Mod to 1 retitles the panel and loads Datum again under the mode-1 key. Any
		// other value only stores the number.
		set 
		{ 
			imode = value;
            if (imode == 1)
            {
                lNaslov2.Text = User.GOsnov;
                Data.ListaDatuma("Launcher", ref Datum, "POFP_" + this.Mod + "_Datum");
            }
        }
	}
	private int imode = 0;
    #endregion
	#region Dizajniranje

		private System.ComponentModel.IContainer components;
		
        private ExitBtn BtaExit;
        public myGridView Grid;
        private System.Windows.Forms.Panel PanelProp;
        private System.Windows.Forms.Label lNaslov2;
        private System.Windows.Forms.Label lPodnaslov;
        private PrintBtn BtaPrint;
        public System.Windows.Forms.ComboBox Datum;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.HelpProvider helpProvider;
        public System.Windows.Forms.NumericUpDown StartPage;
        private System.Windows.Forms.Label STR;
        private ProcesBtn BtaProcesiraj;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires PanelProp.Leave to the data reload, the process button to the XML save, the print
        /// button to PrintClick and the form's Load event to the grid setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.PanelProp = new System.Windows.Forms.Panel();
            this.Datum = new System.Windows.Forms.ComboBox();
            this.lNaslov2 = new System.Windows.Forms.Label();
            this.lPodnaslov = new System.Windows.Forms.Label();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.BtaProcesiraj = new ProcesBtn();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.StartPage = new System.Windows.Forms.NumericUpDown();
            this.STR = new System.Windows.Forms.Label();
            this.Grid = new myGridView();
            this.BtaPrint = new PrintBtn();
            this.BtaExit = new ExitBtn();
            this.PanelProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelProp
            // 
            this.PanelProp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PanelProp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelProp.Controls.Add(this.Datum);
            this.PanelProp.Controls.Add(this.lNaslov2);
            this.PanelProp.Controls.Add(this.lPodnaslov);
            this.PanelProp.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.PanelProp.ForeColor = System.Drawing.Color.Blue;
            this.PanelProp.Location = new System.Drawing.Point(0, 0);
            this.PanelProp.Name = "PanelProp";
            this.PanelProp.Size = new System.Drawing.Size(971, 75);
            this.PanelProp.TabIndex = 0;
            this.PanelProp.Text = "";
            this.PanelProp.Leave += new System.EventHandler(this.PageLeave);
            // 
            // Datum
            // 
            this.Datum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Datum.Location = new System.Drawing.Point(447, 35);
            this.Datum.Name = "Datum";
            this.Datum.Size = new System.Drawing.Size(115, 30);
            this.Datum.TabIndex = 4;
            this.tip.SetToolTip(this.Datum, "Datum");
            // 
            // lNaslov2
            // 
            this.lNaslov2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lNaslov2.Location = new System.Drawing.Point(1, 1);
            this.lNaslov2.Name = "lNaslov2";
            this.lNaslov2.Size = new System.Drawing.Size(931, 37);
            this.lNaslov2.TabIndex = 0;
            this.lNaslov2.Text = "PLAN - OSTVARENJE PO FUNKCIJAMA";
            this.lNaslov2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lPodnaslov
            // 
            this.lPodnaslov.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lPodnaslov.Location = new System.Drawing.Point(1, 36);
            this.lPodnaslov.Name = "lPodnaslov";
            this.lPodnaslov.Size = new System.Drawing.Size(931, 30);
            this.lPodnaslov.TabIndex = 1;
            this.lPodnaslov.Text = "";
            this.lPodnaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtaProcesiraj
            // 
            this.BtaProcesiraj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtaProcesiraj.BackColor = System.Drawing.Color.Transparent;
            this.BtaProcesiraj.ButtonColor = 0;
            this.BtaProcesiraj.ButtonSize = 0;
            this.BtaProcesiraj.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtaProcesiraj.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtaProcesiraj.ForeColor = System.Drawing.Color.Black;
            this.BtaProcesiraj.Location = new System.Drawing.Point(426, 528);
            this.BtaProcesiraj.Name = "BtaProcesiraj";
            this.BtaProcesiraj.Size = new System.Drawing.Size(120, 30);
            this.BtaProcesiraj.TabIndex = 11;
            this.BtaProcesiraj.TabStop = false;
            this.BtaProcesiraj.Text = "Procesiraj";
            this.tip.SetToolTip(this.BtaProcesiraj, "Procesiraj");
            this.BtaProcesiraj.Click += new System.EventHandler(this.WinXmlUnload);
            // 
            // StartPage
            // 
            this.StartPage.Location = new System.Drawing.Point(886, 492);
            this.StartPage.Name = "StartPage";
            this.StartPage.Size = new System.Drawing.Size(40, 26);
            this.StartPage.TabIndex = 8;
            this.StartPage.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // STR
            // 
            this.STR.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.STR.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.STR.Location = new System.Drawing.Point(683, 490);
            this.STR.Name = "STR";
            this.STR.Size = new System.Drawing.Size(197, 27);
            this.STR.TabIndex = 9;
            this.STR.Text = "STR :";
            this.STR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Grid
            // 
            this.Grid.AdjustWidth = 0;
            this.Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.ColArray = null;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.Khaki;
            headerStyle.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.Grid.ColumnHeadersHeight = 26;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = cellStyle;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EnableHeadersVisualStyles = false;
            this.Grid.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Grid.Location = new System.Drawing.Point(0, 75);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidth = 25;
            this.Grid.RowTemplate.Height = 24;
            this.Grid.Size = new System.Drawing.Size(972, 412);
            this.Grid.TabIndex = 1;
            // 
            // BtaPrint
            // 
            this.BtaPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtaPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BtaPrint.ButtonColor = 0;
            this.BtaPrint.ButtonSize = 0;
            this.BtaPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtaPrint.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtaPrint.ForeColor = System.Drawing.Color.Black;
            this.BtaPrint.Location = new System.Drawing.Point(170, 528);
            this.BtaPrint.Mod = 1;
            this.BtaPrint.Name = "BtaPrint";
            this.BtaPrint.PreviewText = "Pregled";
            this.BtaPrint.PrintText = "Ispis";
            this.BtaPrint.Simplex = false;
            this.BtaPrint.Size = new System.Drawing.Size(120, 30);
            this.BtaPrint.TabIndex = 4;
            this.BtaPrint.Text = "Pregled";
            this.BtaPrint.Click += new System.EventHandler(this.PrintClick);
            // 
            // BtaExit
            // 
            this.BtaExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtaExit.BackColor = System.Drawing.Color.Transparent;
            this.BtaExit.ButtonColor = 0;
            this.BtaExit.ButtonSize = 0;
            this.BtaExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtaExit.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtaExit.ForeColor = System.Drawing.Color.Black;
            this.BtaExit.Location = new System.Drawing.Point(680, 528);
            this.BtaExit.Name = "BtaExit";
            this.BtaExit.Size = new System.Drawing.Size(120, 30);
            this.BtaExit.TabIndex = 5;
            this.BtaExit.Text = "Izlaz";
            // 
            // PlnOstvaFun
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(972, 574);
            this.Controls.Add(this.BtaProcesiraj);
            this.Controls.Add(this.STR);
            this.Controls.Add(this.StartPage);
            this.Controls.Add(this.BtaPrint);
            this.Controls.Add(this.PanelProp);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.BtaExit);
            this.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "PlnOstvaFun";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlnOstvaFun";
            this.Load += new System.EventHandler(this.FormLoad);
            this.PanelProp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StartPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion
	
    #region Konstruktori

    TPlnostva plnostva;
    public DataView Plnostva;
    DataView KlasifiView;

    /// <summary>
    /// Builds the data objects before the controls exist. plnostva.Table gains the three plan
    /// columns. The classification table is loaded once and sorted so that Find can look up VrstaID
    /// and KlSifra together. QryT copies plnostva.Table's columns but none of its rows.
    /// </summary>
    private void FormLoad()
        {
            plnostva = new TPlnostva();
            string[] defcol = { "PlanS", "PlanR", "PlanI" };
            Data.AddTableColumns(plnostva.Table, defcol);
            Plnostva = new DataView(plnostva.Table);

            TKlasifi klasifi = new TKlasifi();
            klasifi.Da.Fill(klasifi.Table);
            KlasifiView = new DataView(klasifi.Table);
            KlasifiView.Sort = "VrstaID, KlSifra";

            QryT = plnostva.Table.Clone();
            Qry = new DataView(QryT);
            Qry.Sort = "Dummy";

			InitializeComponent();
        }
		#endregion	
	
		#region Run

		[STAThread()]
		public static DialogResult Run() 
		{ 
			PlnOstvaFun g = new PlnOstvaFun(); 
			return g.ShowDialog(); 
		}
		#endregion	
		/// <summary>
		/// Same as Run, but with Mod set to 1 before the dialog is shown.
		/// </summary>
		public static DialogResult Konsolidirani() 
		{ 
			PlnOstvaFun g = new PlnOstvaFun(); 
            g.Mod = 1;
			return g.ShowDialog(); 
		}


    #region Definiranje Grida i prikaz podataka - FormLoad

    public DataView Qry;
    protected DataTable QryT;
    /// <summary>
    /// Runs on the form's Load event. If Datum.Text reads 2024 from index 6 on, pgod is 2023 and
    /// the fourth column is RebRaspi_2023. The text must hold a number from index 6 on, or
    /// Convert.ToInt32 throws.
    /// </summary>
    void FormLoad(object sender, System.EventArgs e)
    {
        Grid.DataSource = Qry;

        var res = Datum.Text.Substring(6);
        var pgod = Convert.ToInt32(res) - 1;

        Grid.ColArray = new string[]
        {
            "Opis",
            "KlSifra",
            "PlanI",
            "RebRaspi_" + pgod,
            "RebRasP",
            "GOST",
            "VrstaID",
            "Udio"
        };
    }

    #endregion

    #region Kontrola inputa

    /// <summary>
    /// Rebuilds the grid data when focus leaves the top panel, but not while the exit button has
    /// focus, so leaving the panel to close the form runs no query.
    /// </summary>
    void PageLeave(object sender, System.EventArgs e)
    {
        if (BtaExit.Focused)
        {
            return;
        }
        // Sums quantity and amount per VrstaId, Partner, Klasifi, Price, Tarifa and Rabat for
        // VrstaId 3, 6 and 7. The range runs from January 1 of the Datum year up to the Datum
        // text. Rabat counts as 0 on rows dated before 2013, and Mod is passed as the last
        // argument.
        string qry = " SELECT VrstaId,Partner,Klasifi,Price,Tarifa, "
            + " CASE WHEN EXTRACT(YEAR FROM DatNar) < 2013 THEN 0 ELSE Rabat END AS Rabat, "
            + " SUM(Kol) AS KolR, SUM(Izn*Kol) AS Izn "
            + " FROM Fin_NarDetSum('" + this.Datum.Text.Substring(6).Replace("'", "''") + "-01-01', '" + this.Datum.Text.Replace("'", "''") + "',0,0," + this.Mod + ") AS det "
            + " WHERE (VrstaId=3 OR VrstaID=6 OR VrstaID=7) "
            + " GROUP BY 1,2,3,4,5,6 ";

        plnostva.Da.SelectCommand.CommandText = qry;
        // Fill appends to plnostva.Table, so the table is cleared first each time the panel loses
        // focus.
        plnostva.Table.Clear();
        plnostva.Da.Fill(plnostva.Table);

        // Order matters: Sum and QryT are reset before Qrys and Qrys2 append their rows, and the
        // total row is added last from Sum.
        Sum = new double[3];
        QryT.Clear();
        Qrys();
        Qrys2();

        NewRow = Qry.AddNew();
        NewRow.BeginEdit();
        NewRow["Opis"] = "ORGANIZIRANA PRODAJA";
        for (var i = 0; i < kol.Length; i++)
        {
            NewRow[kol[i]] = Sum[i];
        }
        
        NewRow["RowColor"] = (int)RowColor.LightSkyBlue;
        NewRow["VrstaID"] = 8;
 
        NewRow.EndEdit();

        // Clears any filter so every row, the total row included, is in the view passed to
        // CalcIndex.
        Qry.RowFilter = "";
        // Derives the Plan and Tekuca columns from PlanI paired with PlanS and PlanR respectively.
        Data.CalcIndex(Qry, "PlanI", "PlanS", "Plan");
        Data.CalcIndex(Qry, "PlanI", "PlanR", "Tekuca");

        Grid.DataSource = Qry;
    }

    #region NacQry
    /// <summary>
    /// Plnostva rows are grouped by the first two characters of Klasifi. Groups only break at a
    /// change between adjacent rows, so the view is sorted on Klasifi for this pass. Nothing is
    /// written when the view is empty.
    /// </summary>
    void Qrys()
    {
        // Limits the Find in BreakUp to classification rows of VrstaID 3.
        KlasifiView.RowFilter = "VrstaID=3";

        string KomSifra = "";

        if (Plnostva.Count == 0)
        {
            return;
        }
        Plnostva.Sort = "Klasifi";
        // Example: Klasifi values 0112, 0119 and 0230 give two group rows, with keys 01 and 02.
        KomSifra = Udf.SubString(Plnostva[0]["Klasifi"].ToString(), 0, 2);

        OldCompleteSifra = "";
        Total = new double[3];

        foreach (DataRowView row in Plnostva)
        {
            var newKomSifra = Udf.SubString(row["Klasifi"].ToString(), 0, 2);
            if (KomSifra != newKomSifra)
            {
                BreakUp(KomSifra);
                KomSifra = newKomSifra;
            }
            Vri = Convert.ToInt16(row["VrstaID"]);
            Total = KomData.AddSumPoplja(row, kol, Total);
            OldCompleteSifra = row["Partner"].ToString();
        }
        // Writes the last group, which no change of key closes inside the loop.
        BreakUp(KomSifra);
        // Sort is cleared, so Qrys2 walks Plnostva in the table's own row order.
        Plnostva.Sort = "";
    }
    /// <summary>
    /// Appends one group row with RowColor Empty, the Total figures and the classification text,
    /// and adds it into Sum. It then resets Total and OldCompleteSifra for the next group.
    /// </summary>
    void BreakUp(string Kom)
    {
        NewRow = Qry.AddNew();
        NewRow.BeginEdit();
        NewRow["Partner"] = OldCompleteSifra;
        NewRow["Klasifi"] = Kom;

        for (int i = 0; i < kol.Length; i++)
        {
            NewRow[kol[i]] = Total[i];
        }
        
        NewRow["RowColor"] = (int)RowColor.Empty;
        NewRow["VrstaID"] = Vri;

        // Find searches on the view's sort key, "VrstaID, KlSifra", passing a value for each column.
        // If nothing matches, Opis stays empty.
        int i1 = KlasifiView.Find(new object[] { 3, Kom });
        if (i1 > -1)
        {
            NewRow["Opis"] = KlasifiView[i1]["Opis"].ToString();
        }
        NewRow.EndEdit();
        Sum = KomData.AddSumPoplja(NewRow, kol, Sum);
        Total = new double[3];
        OldCompleteSifra = "";
    }
    #endregion

    
    #region NacQry - PoPartneru
    /// <summary>
    /// Groups rows by Partner the way Qrys groups by prefix, but without sorting first, so a
    /// partner gives one row for each run of adjacent rows. Descriptions come from classification
    /// rows of VrstaID 5.
    /// </summary>
    void Qrys2()
    {
        KlasifiView.RowFilter = "VrstaID=5";

        string PartnerID = "";

        if (Plnostva.Count == 0)
        {
            return;
        }
        PartnerID = Plnostva[0]["Partner"].ToString();

        Total = new double[3];

        foreach (DataRowView row in Plnostva)
        {
            var newPartnerID = row["Partner"].ToString();
            if (PartnerID != newPartnerID)
            {
                BreakUp2(PartnerID);
                PartnerID = newPartnerID;
            }
            Vri = Convert.ToInt16(row["VrstaID"]);
            Total = KomData.AddSumPoplja(row, kol, Total);
        }
        BreakUp2(PartnerID);
    }
    /// <summary>
    /// Appends a Moccasin partner row. Unlike BreakUp, it leaves Sum unchanged and does not set
    /// Klasifi.
    /// </summary>
    void BreakUp2(string PartnerID)
    {
        NewRow = Qry.AddNew();
        NewRow.BeginEdit();
        NewRow["Partner"] = PartnerID;

        for (int i = 0; i < kol.Length; i++)
        {
            NewRow[kol[i]] = Total[i];
        }
        
        NewRow["RowColor"] = (int)RowColor.Moccasin;
        NewRow["VrstaID"] = Vri;

        int i1 = KlasifiView.Find(new object[] { 5, PartnerID });
        if (i1 > -1)
        {
            NewRow["Opis"] = KlasifiView[i1]["Opis"].ToString();
        }
        NewRow.EndEdit();
        Total = new double[3];
    }
    #endregion
    #endregion


    #region Print
    /// <summary>
    /// A BtaPrint.Mod of 0 sends the report to the printer, and any other value opens a preview;
    /// the PDF file is written in both cases.
    /// </summary>
    void PrintClick(object sender, System.EventArgs e)
	{
		PlnOstvaFunRep rep = new PlnOstvaFunRep(this);

		if (BtaPrint.Mod == 0)
		{
			rep.Print();
		}
		else
		{
			rep.Preview();
		}
        rep.CreatePdfFile();
	}
	#endregion

    #region WinXmlUnload
    /// <summary>
    /// Saves the source rows in Plnostva, not the grouped Qry rows, as XML under the name Plnostva,
    /// then moves focus to the exit button.
    /// </summary>
    void WinXmlUnload(object sender, EventArgs e)
    {
        string winName = "Plnostva";
        Data.SaveDataAsXml(Plnostva, winName);
        BtaExit.Focus();
    }
    #endregion
}
}
