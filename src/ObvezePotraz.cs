/*
 * Shows partners' RKONTO amounts for a chosen date, grouped by partner and by how late they are,
 * with a total, and prints that summary. Leaving the header panel runs CalcObveze. A first query
 * picks up to Max distinct partner names into MaxDob, and a second loads RKONTO rows dated up to
 * that date into the table behind dvTable. ReduceRow then folds partners not in MaxDob into one
 * "0" group, CalcKasni gives each row a lateness class, and TablaZaIzvjestaj builds TablaPrt from
 * them. The print button passes the form to ObvezePotrazRep, which reads TablaPrt, Naslov, Datum
 * and SumIZNOS.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Printing; // print

namespace Altetro
{
    public class ObvezePotraz : Form
    {
        private System.ComponentModel.Container components = null;
        private Label lblSumaIZNOS;
        protected myGridView Grid;
        private PrintBtn btnPrint;
        private ExitBtn btnExit;
        public NumEdit SumIZNOS;
        private Panel pnlObveze;
        public Label Naslov;
        private Label pLabel;
        public DateEdit Datum;
        private HelpProvider helpProvider;
        protected IntEdit Max;
        private Label lblMax;
        /// <summary>
        /// Adapter and table that CalcObveze fills; dvTable views its Table unless a subclass
        /// replaces dvTable.
        /// </summary>
        private TUra U;
        protected DataView dvTable;
        /// <summary>
        /// Per-partner, per-lateness summary built by TablaZaIzvjestaj; the report prints this
        /// view.
        /// </summary>
        public DataView TablaPrt;
        /// <summary>
        /// Partner names that keep their own group, followed by "0" for all others; empty when the
        /// first query returns no rows.
        /// </summary>
        protected string[] MaxDob;
        private string Tabela = "DUGOVANJA";
        /// <summary>
        /// Column that ReduceRow and TablaZaIzvjestaj group on.
        /// </summary>
        private string NazivDug = "PARTNEROVNAZIV";
        /// <summary>
        /// Text written into PARTNERNAZIV of every row outside MaxDob, so those rows add up under
        /// one name in TablaPrt; Vrsta changes it.
        /// </summary>
        private string NazivUra = "NAZIV";
        //---------------------------------------------------------------------------
        public ObvezePotraz()
        {
            U = new TUra();
            string[] cl = { "DOKUMENT", "PARTNEROVNAZIV", "PARTNEROVNASEL", "KASNJENJE" };
            Data.AddTableColumns(U.Table, cl);
            dvTable = new DataView(U.Table);

            InitializeComponent();

            this.Text = Local.Rf + User.Naziv + Local.Potraz;
            helpProvider.HelpNamespace = User.WebHelp + "obvezepotraz.htm";
            // Mod 1 makes the print button open a preview instead of printing; see btnPrint_Click.
            btnPrint.Mod = 1;
            Datum.Value = DateTime.Now;
            Grid.DataSource = dvTable;
            Grid.ColArray = new string[] { "DATUM", "BROJ RACUNA", "SADRZAJ", "DATUM DOSPIJEĆA", "BROJ DANA", "IZNOS" };
        }
        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //---------------------------------------------------------------------------
        #region Windows Form Designer generated code
        private void InitializeComponent() // Windows Form Designer 
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSumaIZNOS = new System.Windows.Forms.Label();
            this.pnlObveze = new System.Windows.Forms.Panel();
            this.Max = new IntEdit();
            this.lblMax = new System.Windows.Forms.Label();
            this.Naslov = new System.Windows.Forms.Label();
            this.pLabel = new System.Windows.Forms.Label();
            this.Datum = new DateEdit();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.Grid = new Altetro.myGridView();
            this.btnPrint = new Altetro.PrintBtn();
            this.btnExit = new Altetro.ExitBtn();
            this.SumIZNOS = new NumEdit();
            this.pnlObveze.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSumaIZNOS
            // 
            this.lblSumaIZNOS.Location = new System.Drawing.Point(393, 498);
            this.lblSumaIZNOS.Name = "lblSumaIZNOS";
            this.lblSumaIZNOS.Size = new System.Drawing.Size(67, 19);
            this.lblSumaIZNOS.TabIndex = 0;
            this.lblSumaIZNOS.Text = "UKUPNO:";
            // 
            // pnlObveze
            // 
            this.pnlObveze.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlObveze.Controls.Add(this.Max);
            this.pnlObveze.Controls.Add(this.lblMax);
            this.pnlObveze.Controls.Add(this.Naslov);
            this.pnlObveze.Controls.Add(this.pLabel);
            this.pnlObveze.Controls.Add(this.Datum);
            this.pnlObveze.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pnlObveze.ForeColor = System.Drawing.Color.Blue;
            this.pnlObveze.Location = new System.Drawing.Point(0, 0);
            this.pnlObveze.Name = "pnlObveze";
            this.pnlObveze.Size = new System.Drawing.Size(778, 93);
            this.pnlObveze.TabIndex = 0;
            this.pnlObveze.Text = " ";
            this.pnlObveze.Leave += new System.EventHandler(this.Obvezepnl_Leave);
            // 
            // Max
            // 
            this.Max.DisplayMask = "N0";
            this.Max.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Max.Location = new System.Drawing.Point(368, 62);
            this.Max.MaxLength = 10;
            this.Max.Name = "Max";
            this.Max.Size = new System.Drawing.Size(23, 26);
            this.Max.TabIndex = 4;
            this.Max.Text = "10";
            this.Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMax
            // 
            this.lblMax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMax.ForeColor = System.Drawing.Color.Black;
            this.lblMax.Location = new System.Drawing.Point(247, 64);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(331, 20);
            this.lblMax.TabIndex = 3;
            this.lblMax.Text = "Ukupan broj potrazivanja po partneru:";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Naslov
            // 
            this.Naslov.Location = new System.Drawing.Point(1, 1);
            this.Naslov.Name = "Naslov";
            this.Naslov.Size = new System.Drawing.Size(790, 33);
            this.Naslov.TabIndex = 0;
            this.Naslov.Text = "OBVEZE";
            this.Naslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pLabel
            // 
            this.pLabel.Location = new System.Drawing.Point(288, 36);
            this.pLabel.Name = "pLabel";
            this.pLabel.Size = new System.Drawing.Size(72, 19);
            this.pLabel.TabIndex = 1;
            this.pLabel.Text = "DATUM :";
            // 
            // Datum
            // 
            this.Datum.Day = 1;
            this.Datum.Flags = ((uint)(0u));
            this.Datum.Location = new System.Drawing.Point(367, 32);
            this.Datum.Month = 1;
            this.Datum.Name = "Datum";
            this.Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.Datum.Size = new System.Drawing.Size(103, 29);
            this.Datum.TabIndex = 2;
            this.Datum.Text = "01.01.2000";
            this.Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Datum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.Datum.Year = 2000;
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeight = 24;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EnableHeadersVisualStyles = false;
            this.Grid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Grid.Location = new System.Drawing.Point(0, 94);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidth = 25;
            this.Grid.RowTemplate.Height = 24;
            this.Grid.Size = new System.Drawing.Size(779, 399);
            this.Grid.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPrint.Location = new System.Drawing.Point(170, 530);
            this.btnPrint.Mod = 0;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PreviewText = "Pregled";
            this.btnPrint.PrintText = "Štampa";
            this.btnPrint.Simplex = false;
            this.btnPrint.Size = new System.Drawing.Size(120, 30);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Štampa";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnExit.Location = new System.Drawing.Point(497, 530);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(120, 30);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "Zatvori";
            // 
            // SumIZNOS
            // 
            this.SumIZNOS.DisplayMask = "N2";
            this.SumIZNOS.Location = new System.Drawing.Point(464, 495);
            this.SumIZNOS.MaxLength = 13;
            this.SumIZNOS.Name = "SumIZNOS";
            this.SumIZNOS.Size = new System.Drawing.Size(120, 26);
            this.SumIZNOS.TabIndex = 2;
            this.SumIZNOS.Text = "0,00";
            this.SumIZNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SumIZNOS.Value = 0;
            // 
            // ObvezePotraz
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(779, 573);
            this.Controls.Add(this.lblSumaIZNOS);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.SumIZNOS);
            this.Controls.Add(this.pnlObveze);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "ObvezePotraz";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlObveze.ResumeLayout(false);
            this.pnlObveze.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        //---------------------------------------------------------------------------
        public string Vrsta
        {
            get { return Tabela; }
            set
            {
                // Only "UPLATE" and "ISPLATE" rewrite the captions, help page and NazivUra; any
                // other value keeps the earlier texts. Grid.Columns must already hold at least
                // three columns when this is set.
                Tabela = value;
                if (Tabela == "UPLATE")
                {
                    this.Text = Local.Rf + User.Naziv + Local.Obveza;
                    Naslov.Text = "OBVEZE";
                    lblMax.Text = "Maksimalan broj obaveza:";
                    helpProvider.HelpNamespace = User.WebHelp + "obveze.htm";
                    Grid.Columns[0].HeaderText = "NAZIV DOBAVLJACA";
                    Grid.Columns[2].HeaderText = "OPIS OBAVEZE";
                    NazivDug = "PARTNEROVNAZIV";
                    NazivUra = "OBVEZENAZIV";
                }
                if (Tabela == "ISPLATE")
                {
                    this.Text = Local.Rf + User.Naziv + Local.Obveza;
                    Naslov.Text = "OBVEZE";
                    lblMax.Text = "Maksimalan broj zaduženja:";
                    helpProvider.HelpNamespace = User.WebHelp + "obveze.htm";
                    Grid.Columns[0].HeaderText = "NAZIV KUPCA";
                    Grid.Columns[2].HeaderText = "OPIS ZADUŽENJA";
                    NazivDug = "PARTNEROVNAZIV";
                    NazivUra = "ZADUZENJENAZIV";
                }
            }
        }
        //---------------------------------------------------------------------------
        private void Obvezepnl_Leave(object sender, System.EventArgs e)
        {
            // Leaving the panel toward Zatvori does not run the queries, so closing the form skips
            // the reload.
            if (btnExit.Focused) return;
            CalcObveze();
        }
        //---------------------------------------------------------------------------
        protected virtual void CalcObveze()
        {
            // Reloads everything for the date in Datum; each step after the queries reads what the
            // one before it left in dvTable, MaxDob or TablaPrt.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT PARTNERID, ");
            sbSql.Append("       PARTNEROVNAZIV, ");
            // The date is bound as the text in Datum (dd.MM.yyyy, e.g. "15.03.2024") and cast to a date.
            sbSql.Append("       (CAST(@DATUM AS DATE) - DATUMDOSPJECA) AS DANA ");
            sbSql.Append("  FROM DUGOVANJA ");
            sbSql.Append(" WHERE BEZSTORNA = 0 ");
            // Rows come by PARTNERID and then most days first, so the names kept are the first met
            // in PARTNERID order.
            sbSql.Append(" ORDER BY 1, 3 DESC ");
            U.Da.SelectCommand.CommandText = sbSql.ToString();
            U.Da.SelectCommand.Parameters.Clear();
            PostaviParametar(U.Da.SelectCommand, "@DATUM", Datum.Text);
            U.Table.Clear();
            U.Da.Fill(U.Table);
            // Example: with Max = 10 and 25 rows, up to 10 distinct names are kept and the last
            // slot holds "0". With 4 rows from 3 partners, the 3 names are kept and slot 3 holds "0".
            int op = (dvTable.Count > Max.Value) ? Max.Value + 1 : (dvTable.Count > 0 ? dvTable.Count + 1 : 0);
            // Each partner name is kept once, however many rows it has in the first result.
            MaxDob = new string[op];
            int n = 0;
            for (int i = 0; i < dvTable.Count && n < op - 1; i++)
            {
                string naziv = dvTable[i]["PARTNEROVNAZIV"].ToString();
                if (Array.IndexOf(MaxDob, naziv, 0, n) < 0) MaxDob[n++] = naziv;
            }
            // The guard keeps an empty result from making a group. MaxDob then stays empty.
            if (op > 0) { Array.Resize(ref MaxDob, n + 1); MaxDob[n] = "0"; }

            sbSql = new StringBuilder();
            sbSql.Append("SELECT PARTNERID, ");
            sbSql.Append("       PARTNERNAZIV, ");
            sbSql.Append("       SADRZAJ, ");
            sbSql.Append("       (CAST(@DATUM AS DATE) - DATUM) AS DANA, ");
            // The name again under the column ReduceRow matches on, and the amount CalcKasni sums.
            sbSql.Append("       PARTNERNAZIV AS PARTNEROVNAZIV, ");
            sbSql.Append("       IZNOS ");
            sbSql.Append("  FROM RKONTO WHERE DATUM <= @DATUM ");
            sbSql.Append(" ORDER BY 1, 3 DESC ");
            U.Da.SelectCommand.CommandText = sbSql.ToString();
            U.Da.SelectCommand.Parameters.Clear();
            PostaviParametar(U.Da.SelectCommand, "@DATUM", Datum.Text);
            U.Table.Clear();
            U.Da.Fill(U.Table);

            // The order matters: ReduceRow needs MaxDob, and TablaZaIzvjestaj reads the KASNJENJE
            // values that CalcKasni writes.
            ReduceRow();
            CalcKasni();
            TablaZaIzvjestaj();
        }
        //---------------------------------------------------------------------------
        protected void ReduceRow()
        {
            // Rows whose NazivDug value is not in MaxDob move to the "0" group and get NazivUra as
            // PARTNERNAZIV. "0" is in MaxDob whenever MaxDob is not empty, so rows already folded
            // stay as they are; when MaxDob is empty, every row is folded.
            foreach (DataRowView dvRow in dvTable)
            {
                string tmpDOKUMENT = dvRow[NazivDug].ToString();
                bool Found = false;
                for (int i = 0; i < MaxDob.Length; i++)
                {
                    if (tmpDOKUMENT == MaxDob[i])
                    {
                        Found = true;
                        break;
                    }
                }
                if (!Found)
                {
                    dvRow.BeginEdit();
                    dvRow[NazivDug] = "0";
                    dvRow["PARTNERNAZIV"] = NazivUra;
                    dvRow.EndEdit();
                }
            }
        }
        //---------------------------------------------------------------------------
        protected void CalcKasni()
        {
            // Puts each row into a lateness class in KASNJENJE and sums IZNOS. Example: DANA 45
            // moves the date back 45 days, so rl is 45 and the class is 2; DANA 10 gives 1, 120
            // gives 3, and 0 or a negative count gives 0.
            double totIznos = 0;
            foreach (DataRowView dvRow in dvTable)
            {
                DateTime DANA = this.Datum.Value.AddDays(-System.Convert.ToDouble(dvRow["DANA"]));
                totIznos = totIznos + System.Convert.ToDouble(dvRow["IZNOS"]);
                int Bsrb = 0;
                if (Datum.Value > DANA)
                {
                    int rl = (this.Datum.Value - DANA).Days;
                    if (rl < 1) Bsrb = 0;
                    if (rl > 0) Bsrb = 1;
                    if (rl > 30) Bsrb = 2;
                    if (rl > 90) Bsrb = 3;
                }
                dvRow.BeginEdit();
                dvRow["KASNJENJE"] = Bsrb;
                dvRow.EndEdit();
            }
            // When CalcObveze runs this, TablaZaIzvjestaj later sets SumIZNOS again; that gives
            // the same figure unless MaxDob is empty, when it gives 0.
            SumIZNOS.Value = totIznos;
        }
        //---------------------------------------------------------------------------
        protected void TablaZaIzvjestaj()
        {
            // Builds TablaPrt with one row per PARTNERNAZIV and lateness label, holding the summed
            // IZNOS and a TOTAL, by walking dvTable one MaxDob group at a time.
            DataTable dt = new DataTable();
            string[] cl = { "PARTNERNAZIV", "BROJ RACUNA", "IZNOS", "PLACENO", "KASNJENJE", "TOTAL" };
            Data.AddTableColumns(dt, cl);
            TablaPrt = new DataView(dt);
            double ukupno = 0;

            // This sort stays on dvTable afterwards, so the grid shows rows in PARTNERID order.
            dvTable.Sort = "PARTNERID";

            string[] Bs = { "30 dana", "31 - 90 dana", "preko 90 dana", "preko 1 godine" };
            DataRowView drwNew;

            for (int i = 0; i < MaxDob.Length; i++)
            {
                double partner = 0;
                // The name is quoted into the filter text, with a single quote inside it doubled.
                dvTable.RowFilter = NazivDug + "='" + MaxDob[i].Replace("'", "''") + "'";
                foreach (DataRowView dvR in dvTable)
                {
                    string PARTNERNAZIV = dvR["PARTNERNAZIV"].ToString();
                    double BRUTORAZ = System.Convert.ToDouble(dvR["IZNOS"]);
                    // Classes 0 and 1 both give index 0 ("30 dana"), class 2 gives "31 - 90 dana"
                    // and class 3 gives "preko 90 dana".
                    int KASNJENJE = Math.Max(System.Convert.ToInt16(dvR["KASNJENJE"]) - 1, 0);
                    ukupno += BRUTORAZ;
                    partner += BRUTORAZ;
                    TablaPrt.RowFilter = "PARTNERNAZIV='" + PARTNERNAZIV.Replace("'", "''") + "' AND KASNJENJE = '" + Bs[KASNJENJE] + "'";
                    if (TablaPrt.Count == 0)
                    {
                        // A new pair starts at zero so the additions below can read its fields.
                        drwNew = TablaPrt.AddNew();
                        drwNew["IZNOS"] = 0.0;
                        drwNew["TOTAL"] = 0.0;
                    }
                    else
                    {
                        drwNew = TablaPrt[0];
                    }

                    drwNew.BeginEdit();
                    drwNew["PARTNERNAZIV"] = PARTNERNAZIV;
                    drwNew["KASNJENJE"] = Bs[KASNJENJE];
                    drwNew["IZNOS"] = System.Convert.ToDouble(drwNew["IZNOS"]) + BRUTORAZ;
                    // The TOTAL set here is overwritten by the pass below.
                    drwNew["TOTAL"] = System.Convert.ToDouble(drwNew["TOTAL"]) + partner;
                    drwNew.EndEdit();
                }
            }
            // The filters are cleared so the grid and the report see all rows.
            dvTable.RowFilter = "";
            SumIZNOS.Value = ukupno;
            TablaPrt.RowFilter = "";


            //------------------total
            double tot = 0;
            // Rewrites TOTAL as a running sum of IZNOS within each run of equal PARTNERNAZIV, in
            // TablaPrt's insertion order. Example: rows A 100, A 50 and B 20 get TOTAL 100, 150
            // and 20.
            string NazivPartnera = "";
            foreach (DataRowView drw in TablaPrt)
            {
                double BRUTORAZ = System.Convert.ToDouble(drw["IZNOS"]);

                if (NazivPartnera != drw["PARTNERNAZIV"].ToString())
                {
                    tot = 0;
                    NazivPartnera = drw["PARTNERNAZIV"].ToString();
                }

                tot = tot + BRUTORAZ;
                drw.BeginEdit();
                drw["TOTAL"] = tot;
                drw.EndEdit();
            }
        }
        //---------------------------------------------------------------------------
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The report is built from the form's current state, so it shows the last CalcObveze
            // result.
            ObvezePotrazRep Rpt = new ObvezePotrazRep(this);
            if (btnPrint.Mod == 1) Rpt.Preview();
            else Rpt.Print();
        }
        //---------------------------------------------------------------------------
        private static void PostaviParametar(IDbCommand cmd, string naziv, object vrijednost)
        {
            // Creates a parameter of the command's own provider type and adds it under naziv;
            // CalcObveze clears the collection first, so each query holds one @DATUM.
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = naziv;
            p.Value = vrijednost;
            cmd.Parameters.Add(p);
        }
    }
}
//---------------------------------------------------------------------------
