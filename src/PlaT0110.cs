/*
 * Shows, for a year entered on the form, a count of each worker's payment rows, and prints the
 * result. Leaving the year field runs a Firebird query over PlaAgregPP for that year. The rows
 * come back ordered by worker, and the code collapses each worker's rows into one line: counts of
 * month-1 and other-month rows, a sum of amounts, and a count for each payment kind 1 to 4. The
 * running values live in form fields, which DodajRow resets and DodajRed writes into Tabela; the
 * grid shows Tabela through Tablica. The print button hands the form to PlaT0110Rep, which reads
 * Tablica and the year field.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Data.Common;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using System.Management;


namespace Altetro
{
    public class PlaT0110 : Form
    {
        private IContainer components;
        private PrintBtn printBtn;
        private ExitBtn exitBtn;
        private myGridView gridView;
        private Panel panelTop;
        private Label label1;
        private Label label2;
        public IntEdit fGodina;
        private HelpProvider helpProvider;

        /// <summary>
        /// Tabela holds one output row per worker. Tablica is the view bound to the grid and read
        /// by the report, so rows added through it land in Tabela.
        /// </summary>
        private DataTable Tabela;
        public DataView Tablica;
        /// <summary>
        /// Ispl supplies the data adapter and the table the query fills; vIsplaT02 is a view over
        /// that table, used to walk the fetched rows.
        /// </summary>
        private TIsplate Ispl;
        private DataView vIsplaT02;
        public DataRowView row;

        /// <summary>
        /// Accumulators for the worker being grouped in fGodina_Leave. DodajRow zeroes them and
        /// DodajRed writes them out as one row. rbr counts the workers seen and, while 0, shows
        /// that nothing has been accumulated yet.
        /// </summary>
        private int rbr;
        private string radnik;
        private int Pol01;
        private int Pol02;
        private double Iznos;
        private int Uplata;
        private int Prijevoz;
        private int Prehrana;
        private int Bolovanje;

        public PlaT0110()
        {
            Tabela = new DataTable();
            Tablica = new DataView(Tabela);
            string[] ColumnsT = { "Rbr", "KncProlaz", "Radnik", "Pol01", "Pol02", "uPlata", "Prijevoz", "Prehrana", "Bolovanje", "Ukupno", "Iznos" };
            Data.AddTableColumns(Tabela, ColumnsT);
            Ispl = new TIsplate();
            vIsplaT02 = new DataView(Ispl.Table);
            // Init has to run before the lines below, because it creates the helpProvider, fGodina
            // and gridView objects they set.
            Init();            
            // Replaces the title that Init sets.
            this.Text = "Evidencija isplate na račune po radnicima - " + User.Naziv + " / ";
            helpProvider.HelpNamespace = User.WebHelp + @"Forms\Psi\PlaProgIspl.htm";
            // In January the previous year is preselected; in any other month, the current year.
            if (DateTime.Now.Month > 1)
                fGodina.Value = DateTime.Now.Year;
            else
                fGodina.Value = DateTime.Now.Year - 1;
            
            gridView.DataSource = Tablica;
            gridView.ColArray = new string[] { "Kućni\nred", "Radnik", "Naziv", "Pol\n01", "Pol\n02", "Uplatnica", "Naknada\npržjevoz", "Regres", "Bolovanje", "Ukupno" };
            // Set after Init, replacing the 26-point header height set there so the two-line
            // captions fit.
            gridView.ColumnHeadersHeight = 60;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void Init()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.fGodina = new IntEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.gridView = new myGridView();
            this.printBtn = new PrintBtn();
            this.exitBtn = new ExitBtn();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.fGodina);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(782, 93);
            this.panelTop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(551, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Prikaz isplata za godinu:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fGodina
            // 
            this.fGodina.DisplayMask = "####";
            this.fGodina.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fGodina.Location = new System.Drawing.Point(588, 38);
            this.fGodina.MaxLength = 13;
            this.fGodina.Name = "fGodina";
            this.fGodina.Size = new System.Drawing.Size(57, 26);
            this.fGodina.TabIndex = 0;
            this.fGodina.Text = "0";
            this.fGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // Leaving the year field is what loads the data; the grid stays empty until this event
            // fires.
            this.fGodina.Leave += new System.EventHandler(this.fGodina_Leave);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(-2, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(782, 34);
            this.label2.TabIndex = 1;
            this.label2.Text = "Evidencija isplate na račune po radnicima";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridView
            // 
            this.gridView.AdjustWidth = 0;
            this.gridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.gridView.ColArray = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridView.ColumnHeadersHeight = 26;
            this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridView.EnableHeadersVisualStyles = false;
            this.gridView.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridView.Location = new System.Drawing.Point(0, 94);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowHeadersWidth = 25;
            this.gridView.RowTemplate.Height = 24;
            this.gridView.Size = new System.Drawing.Size(782, 398);
            this.gridView.TabIndex = 1;
            this.gridView.TabStop = false;
            // 
            // printBtn
            // 
            this.printBtn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.printBtn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printBtn.Location = new System.Drawing.Point(120, 513);
            this.printBtn.Mod = 1;
            this.printBtn.Name = "printBtn";
            this.printBtn.PreviewText = "&Pregled";
            this.printBtn.PrintText = "&Ispiši";
            this.printBtn.Simplex = false;
            this.printBtn.Size = new System.Drawing.Size(120, 30);
            this.printBtn.TabIndex = 2;
            this.printBtn.Text = "&Pregled";
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // exitBtn
            // 
            this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitBtn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.exitBtn.Location = new System.Drawing.Point(527, 513);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(120, 30);
            this.exitBtn.TabIndex = 3;
            this.exitBtn.Text = "exitBtn";
            // 
            // PlaT0110
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.exitBtn);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "PlaT0110";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evidencija isplate na račune po radnicima";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        [STAThread]
        public static DialogResult Run()
        {
            PlaT0110 dlg = new PlaT0110();
            // Opens the form modally and returns how it was closed.
            return dlg.ShowDialog();
        }


        private void fGodina_Leave(object sender, EventArgs arg)
        {
            // When focus leaves the field for the exit button, the query is skipped, so closing
            // the form does not first reload data.
            if (exitBtn.Focused)
                return;
            // Keeps the year's characters after the first two: "2024" gives "24", so the range
            // becomes "01/24" to "12/24". Text shorter than two characters makes Substring throw
            // ArgumentOutOfRangeException.
            string year = fGodina.Text.ToString().Substring(2);
            StringBuilder sb = new StringBuilder();
            // Mjesec is the first two characters of Kumulativ cast to an integer. Rows are ordered
            // by Radnik first, so each worker's rows arrive together, which the grouping below
            // depends on.
            sb.Append("SELECT PartnerID4, Radnik, Naziv, Nacin, IznosLip, PartnerID1, CAST(SUBSTR(Kumulativ, 1, 2)AS INT) Mjesec ");
            sb.Append("FROM PlaAgregPP ");
            sb.Append("WHERE RecType = 1 ");
            sb.Append("AND ZiroRn2 <> '' ");
            sb.Append("AND Kumulativ BETWEEN @KumOd AND @KumDo ");
            sb.Append("ORDER BY 2, 1, 7 ");
            // Reuses the adapter's select command; clearing the parameters first keeps repeated
            // leaves from stacking @KumOd and @KumDo.
            DbCommand cmd = Ispl.Da.SelectCommand;
            cmd.CommandText = sb.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add(new FbParameter("@KumOd", "01/" + year));
            cmd.Parameters.Add(new FbParameter("@KumDo", "12/" + year));
            // Both tables are emptied before refilling, so choosing another year replaces the rows
            // instead of appending to them.
            if (Ispl.Table.Rows.Count > 0)
                Ispl.Table.Clear();
            Ispl.Da.Fill(Ispl.Table);
            if (Tabela.Rows.Count > 0)
                Tabela.Clear();
            string radnikToken = "";
            rbr = 0;
            DodajRow();
            foreach (DataRowView wRowView in vIsplaT02)
            {
                // Group key: Radnik without its first two characters, plus the year. Example:
                // Radnik "AB01" with year "24" gives "0124", and its first two characters, "01",
                // go to Doznak for the display name. A Radnik shorter than two characters makes
                // Substring throw.
                string radnikTokenT = wRowView["Radnik"].ToString().Substring(2) + year;
                double wIznos = Convert.ToDouble(wRowView["IznosLip"]);
                if (radnikToken != radnikTokenT)
                {
                    // A new key closes the previous worker's group. For the first row rbr is still
                    // 0, so DodajRed adds nothing; the accumulators are then cleared and the
                    // counter moves on.
                    DodajRed(rbr, radnik, Pol01, Pol02, Iznos, Uplata, Prijevoz, Prehrana, Bolovanje);
                    DodajRow();
                    rbr++;
                    radnikToken = radnikTokenT;
                    radnik = Doznak(radnikToken.Substring(0, 2));
                }
                // Rows from month 1 count in Pol01; rows from every other month count in Pol02.
                if (Convert.ToInt16(wRowView["Mjesec"]) == 1)
                    Pol01++;
                else
                    Pol02++;
                // Every row's amount is added, whatever its payment kind.
                Iznos = Iznos + wIznos;
                int uplataReg = Convert.ToInt16(wRowView["PartnerID1"]);
                // PartnerID1 selects which payment-kind counter rises. Values other than 1 to 4
                // raise none of them but still add to Iznos.
                switch (uplataReg)
                {
                    case 1:
                        Uplata++;
                        break;
                    case 2:
                        Prijevoz++;
                        break;
                    case 3:
                        Prehrana++;
                        break;
                    case 4:
                        Bolovanje++;
                        break;
                } // switch
            } // foreach
            // Writes out the last worker; with no fetched rows rbr is 0, so nothing is added.
            DodajRed(rbr, radnik, Pol01, Pol02, Iznos, Uplata, Prijevoz, Prehrana, Bolovanje);
        }

        private string Doznak(string radnik)
        {
            // Fixed table from two-character codes to display names, rebuilt on every call. A code
            // missing from it gives null from the Hashtable, and that null is returned as the
            // name.
            Hashtable hash = new Hashtable();
            hash["01"] = "Primjer Ana";
            hash["02"] = "Primjer Bruno";
            hash["03"] = "Primjer Cvijeta";
            hash["04"] = "Primjer Damir";
            hash["11"] = "Primjer Ema";
            hash["12"] = "Primjer Filip";
            hash["13"] = "Primjer Goran";
            hash["14"] = "Primjer Hana";
            hash["26"] = "Primjer Igor";
            hash["39"] = "Primjer Jana";
            hash["44"] = "Primjer Karlo";
            hash["56"] = "Primjer Lea";
            return (string)hash[radnik];
        }

        private void DodajRed(int rbr, string radnik, int pol01, int pol02, double iznos, int uplata, int prijevoz, int prehrana, int bolovanje)
        {
            // rbr 0 means no worker has been accumulated yet, which is the case on the first key
            // change and on an empty result.
            if (rbr == 0)
                return;
            DataRowView wRow = Tablica.AddNew();
            wRow.BeginEdit();
            // The row number is padded to four digits with two trailing spaces, so 7 becomes "0007
            // ".
            wRow["Rbr"] = rbr.ToString("0000") + "  ";
            wRow["Radnik"] = radnik;
            wRow["Pol01"] = pol01;
            // Zero counts are left unset so the grid shows a blank cell rather than 0; Pol01 and
            // Iznos are always written.
            if (pol02 > 0)
                wRow["Pol02"] = pol02;
            wRow["Iznos"] = iznos;
            if (uplata > 0)
                wRow["uPlata"] = uplata;
            if (prijevoz > 0)
                wRow["Prijevoz"] = prijevoz;
            if (prehrana > 0)
                wRow["Prehrana"] = prehrana;
            if (bolovanje > 0)
                wRow["Bolovanje"] = bolovanje;
            // Ukupno is the total of the four payment-kind counts, for example 2 uplata and 1
            // prijevoz give 3; it stays blank when all four are 0.
            int sum = uplata + prijevoz + prehrana + bolovanje;
            if (sum > 0)
                wRow["Ukupno"] = sum;
            // EndEdit commits the new row into Tabela through the view.
            wRow.EndEdit();
        }

        private void DodajRow()
        {
            // Resets the per-worker accumulators; the caller handles rbr.
            radnik = "";
            Pol01 = 0;
            Pol02 = 0;
            Iznos = 0.00;
            Uplata = 0;
            Prijevoz = 0;
            Prehrana = 0;
            Bolovanje = 0;
        }

        private void printBtn_Click(object sender, EventArgs arg)
        {
            // The report reads Tablica and the year field from this form, so it prints what the
            // grid currently holds.
            PlaT0110Rep rpt = new PlaT0110Rep(this);
            // Mod 1 shows a preview and any other value prints directly; the PDF file is written
            // afterwards in both cases.
            if (printBtn.Mod == 1)
                rpt.Preview();
            else
                rpt.Print();
            rpt.CreatePdfFile();
        }
    }
}
