/*
 * Builds a quarterly spreadsheet report from ledger balance data in a Windows Forms dialog, either
 * for one unit or, when opened through Konsolidirani, for the consolidated data. Choosing quarter
 * and year and leaving the period panel derives the period text, the end date, the archive folder
 * and the default template and output paths. The process button copies the template to the output
 * path, reloads the balance table up to the end date, and reads last year's figures from the
 * matching earlier output file. It then fills the general, income and expense, financing and
 * liabilities sheets, and for the fourth quarter also the annual and special sheets. The excel,
 * Bilanca, prviRed and zadnjiRed fields carry state between these fill steps, and Bilanca exists
 * only after Load has run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Altetro
{
    public class Iproracun : Form
    {
        private IContainer components;
        private Label lblPeriod;
        private Label lblNaslov;
        private IntEdit txtGodina;
        private ExitBtn btnIzlaz;
        private Panel pnlPeriod;
        private HelpProvider helpProvider;
        private ComboBox cmbKvartal;
        private ProcesBtn btnObrada;
        private ProgressBar progressBar;
        private Label lblStatus;
        private Panel pnlDatoteke;
        private Button btnOdaberi;
        private Label lblPredlozak;
        private Label lblIzlaz;
        private TextBox txtPredlozak;
        private TextBox txtIzlaz;
        /// <summary>
        /// Table for the consolidated balance; Load puts it behind Bilanca only when konsolidirani
        /// is set.
        /// </summary>
        private TKonsolbil konsolData;
        /// <summary>
        /// Table for the single-unit balance, behind Bilanca when konsolidirani is false.
        /// </summary>
        private TBilanca bilancaData;
        /// <summary>
        /// View over whichever table Load picked; since it wraps that table, a later Clear and Fill
        /// show up in its Count and rows.
        /// </summary>
        public System.Data.DataView Bilanca;
        private VkExcel excel;
        /// <summary>
        /// Previous-year values for the income and expense rows, indexed by row minus prviRed; null
        /// when the earlier file is missing, unreadable or of an unaccepted version, and then those
        /// cells are not written.
        /// </summary>
        private string[] prosleVrijednosti;
        /// <summary>
        /// Previous-year values for the annual sheet, read only when the fourth quarter is
        /// selected.
        /// </summary>
        private string[] prosleGodisnje;
        /// <summary>
        /// Folder holding template and output; set when the period panel is left, and replaced when
        /// the template path points to another folder.
        /// </summary>
        private string arhivaDir;
        /// <summary>
        /// First and last worksheet rows of the range being filled; each fill method overwrites
        /// both through ParseRaspon.
        /// </summary>
        private int prviRed;
        private int zadnjiRed;
        private bool konsolidirani;
        /// <summary>
        /// Select text as it was before the first run, kept so that each run appends the date
        /// filter once instead of stacking filters.
        /// </summary>
        private string konsolUpit;
        private string bilancaUpit;
        private string razdoblje = a.q.큿큮();
        private string kvartalRange = a.q.큿큼();
        /// <summary>
        /// End date of the chosen quarter, replaced through the out parameter of
        /// Udf.GetKvartalRange when the period panel is left.
        /// </summary>
        private string datumDo = a.q.큿큼();
        private string verzija = a.q.큿탄();
        private string prihvaceneVerzije = a.q.큿킱();
        /// <summary>
        /// Cell ranges whose row bounds ParseRaspon extracts; the fill loops write one worksheet
        /// row per step within them.
        /// </summary>
        private string rasponRacuna = a.q.큿탓();
        private string rasponFinanciranja = a.q.큿킩();
        private string rasponPosebni = a.q.큿킵();
        private string rasponGodisnji = a.q.큿킨();
        private string rasponObveza = a.q.큿킲();

        /// <summary>
        /// Both tables get the same two extra columns before the form is built, so either can serve
        /// as the source of Bilanca.
        /// </summary>
        public Iproracun()
        {
            this.bilancaData = new TBilanca();
            string[] pravi = new string[]
            {
                a.q.큿킬(),
                a.q.큿킽()
            };
            Data.AddTableColumns(this.bilancaData.Table, pravi);
            this.konsolData = new TKonsolbil();
            pravi = new string[]
            {
                a.q.큿킬(),
                a.q.큿킽()
            };
            Data.AddTableColumns(this.konsolData.Table, pravi);
            this.InitializeComponent();
            base.Text = a.q.탁클() + User.Naziv + a.q.큿킖();
            this.helpProvider.HelpNamespace = User.WebHelp + a.q.큿킟();
            // Processing is possible only for a valid user; the other controls stay usable.
            this.btnObrada.Enabled = User.Valid;
            // The default is the last finished quarter: in May, floor((5 - 1) / 3) = 1, so index 0
            // (first quarter) is selected; in January the index is 0, so index 3, the fourth
            // quarter, is chosen.
            int index = (int)Math.Floor((double)(DateTime.Now.Month - 1) / 3.0);
            if (index == 0)
            {
                this.cmbKvartal.SelectedIndex = 3;
            }
            else
            {
                this.cmbKvartal.SelectedIndex = index - 1;
            }
            this.txtGodina.Value = User.Godina;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the period panel, file panel, progress bar, status label and buttons, and wires
        /// the Leave, Click and Load handlers the rest of the form depends on; the quarter combo
        /// gets four items, and index 3 is the one that adds the annual and special sheets.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlPeriod = new Panel();
            this.cmbKvartal = new ComboBox();
            this.lblPeriod = new Label();
            this.lblNaslov = new Label();
            this.helpProvider = new HelpProvider();
            this.btnObrada = new ProcesBtn();
            this.progressBar = new ProgressBar();
            this.lblStatus = new Label();
            this.pnlDatoteke = new Panel();
            this.btnOdaberi = new Button();
            this.lblPredlozak = new Label();
            this.lblIzlaz = new Label();
            this.txtPredlozak = new TextBox();
            this.txtIzlaz = new TextBox();
            this.btnIzlaz = new ExitBtn();
            this.txtGodina = new IntEdit();
            this.pnlPeriod.SuspendLayout();
            this.pnlDatoteke.SuspendLayout();
            base.SuspendLayout();
            this.pnlPeriod.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.pnlPeriod.Controls.Add(this.cmbKvartal);
            this.pnlPeriod.Controls.Add(this.txtGodina);
            this.pnlPeriod.Controls.Add(this.lblPeriod);
            this.pnlPeriod.Controls.Add(this.lblNaslov);
            this.pnlPeriod.Location = new Point(0, 0);
            this.pnlPeriod.Name = a.q.탁큩();
            this.pnlPeriod.Size = new Size(557, 83);
            this.pnlPeriod.TabIndex = 0;
            this.pnlPeriod.Leave += new EventHandler(this.pnlPeriod_Leave);
            this.cmbKvartal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKvartal.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.cmbKvartal.ForeColor = Color.Navy;
            this.cmbKvartal.FormattingEnabled = true;
            this.cmbKvartal.Items.AddRange(new object[]
            {
                a.q.탒큼(),
                a.q.큿큦(),
                a.q.큿탇(),
                a.q.큭킩()
            });
            this.cmbKvartal.Location = new Point(193, 42);
            this.cmbKvartal.Name = a.q.큿킏();
            this.cmbKvartal.Size = new Size(48, 30);
            this.cmbKvartal.TabIndex = 1;
            this.lblPeriod.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lblPeriod.ForeColor = Color.Navy;
            this.lblPeriod.Location = new Point(2, 45);
            this.lblPeriod.Name = a.q.킁탂();
            this.lblPeriod.Size = new Size(552, 22);
            this.lblPeriod.TabIndex = 9;
            this.lblPeriod.Text = a.q.큿큾();
            this.lblPeriod.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNaslov.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lblNaslov.ForeColor = Color.Navy;
            this.lblNaslov.Location = new Point(2, 6);
            this.lblNaslov.Name = a.q.탁킲();
            this.lblNaslov.Size = new Size(552, 33);
            this.lblNaslov.TabIndex = 10;
            this.lblNaslov.Text = a.q.큿탃();
            this.lblNaslov.TextAlign = ContentAlignment.MiddleCenter;
            this.btnObrada.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnObrada.Location = new Point(85, 204);
            this.btnObrada.Name = a.q.큿큝();
            this.btnObrada.ButtonSize = 1;
            this.btnObrada.TabIndex = 5;
            this.btnObrada.Text = a.q.큿탈();
            this.btnObrada.Click += new EventHandler(this.btnObrada_Click);
            this.progressBar.Location = new Point(16, 170);
            this.progressBar.Name = a.q.킼킕();
            this.progressBar.Size = new Size(527, 10);
            this.progressBar.TabIndex = 7;
            this.lblStatus.Font = new Font(a.q.큤(), 10f, FontStyle.Italic, GraphicsUnit.Point, 238);
            this.lblStatus.Location = new Point(12, 183);
            this.lblStatus.Name = a.q.큿킳();
            this.lblStatus.Size = new Size(531, 18);
            this.lblStatus.TabIndex = 12;
            this.lblStatus.Text = a.q.탏();
            this.pnlDatoteke.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.pnlDatoteke.Controls.Add(this.btnOdaberi);
            this.pnlDatoteke.Controls.Add(this.lblPredlozak);
            this.pnlDatoteke.Controls.Add(this.lblIzlaz);
            this.pnlDatoteke.Controls.Add(this.txtPredlozak);
            this.pnlDatoteke.Controls.Add(this.txtIzlaz);
            this.pnlDatoteke.Location = new Point(0, 81);
            this.pnlDatoteke.Name = a.q.탁탁();
            this.pnlDatoteke.Size = new Size(557, 92);
            this.pnlDatoteke.TabIndex = 14;
            this.btnOdaberi.Font = new Font(a.q.큤(), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.btnOdaberi.Location = new Point(507, 15);
            this.btnOdaberi.Name = a.q.킻킻();
            this.btnOdaberi.Size = new Size(36, 28);
            this.btnOdaberi.TabIndex = 18;
            this.btnOdaberi.TabStop = false;
            this.btnOdaberi.Text = a.q.탊킬();
            this.btnOdaberi.UseVisualStyleBackColor = true;
            this.btnOdaberi.Click += new EventHandler(this.btnOdaberi_Click);
            this.lblPredlozak.Location = new Point(12, 19);
            this.lblPredlozak.Name = a.q.탁큠();
            this.lblPredlozak.Size = new Size(73, 19);
            this.lblPredlozak.TabIndex = 16;
            this.lblPredlozak.Text = a.q.큿탐();
            this.lblIzlaz.Location = new Point(12, 57);
            this.lblIzlaz.Name = a.q.킻킝();
            this.lblIzlaz.Size = new Size(86, 19);
            this.lblIzlaz.TabIndex = 17;
            this.lblIzlaz.Text = a.q.큿킃();
            this.txtPredlozak.Location = new Point(85, 16);
            this.txtPredlozak.Name = a.q.탁탔();
            this.txtPredlozak.Size = new Size(423, 26);
            this.txtPredlozak.TabIndex = 14;
            this.txtPredlozak.Leave += new EventHandler(this.txtPredlozak_Leave);
            this.txtIzlaz.Location = new Point(101, 55);
            this.txtIzlaz.Name = a.q.큿큵();
            this.txtIzlaz.Size = new Size(442, 26);
            this.txtIzlaz.TabIndex = 15;
            this.txtIzlaz.TextAlign = HorizontalAlignment.Center;
            this.btnIzlaz.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnIzlaz.Location = new Point(354, 204);
            this.btnIzlaz.Name = a.q.탁큨();
            this.btnIzlaz.ButtonSize = 1;
            this.btnIzlaz.TabIndex = 6;
            this.btnIzlaz.Text = a.q.탁킌();
            this.txtGodina.DisplayMask = a.q.탁큽();
            this.txtGodina.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.txtGodina.ForeColor = Color.Navy;
            this.txtGodina.Location = new Point(319, 43);
            this.txtGodina.MaxLength = 4;
            this.txtGodina.Name = a.q.킁큰();
            this.txtGodina.Size = new Size(52, 29);
            this.txtGodina.TabIndex = 2;
            this.txtGodina.Text = a.q.킁킷();
            this.txtGodina.TextAlign = HorizontalAlignment.Center;
            base.AutoScaleBaseSize = new Size(7, 19);
            base.ClientSize = new Size(557, 250);
            base.Controls.Add(this.pnlDatoteke);
            base.Controls.Add(this.lblStatus);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.btnObrada);
            base.Controls.Add(this.btnIzlaz);
            base.Controls.Add(this.pnlPeriod);
            base.Load += new EventHandler(this.Iproracun_Load);
            this.Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            base.Name = a.q.큿큯();
            this.helpProvider.SetShowHelp(this, true);
            this.Text = a.q.큿킎();
            this.pnlPeriod.ResumeLayout(false);
            this.pnlPeriod.PerformLayout();
            this.pnlDatoteke.ResumeLayout(false);
            this.pnlDatoteke.PerformLayout();
            base.ResumeLayout(false);
        }

        [STAThread]
        public static DialogResult Run()
        {
            // Opens the dialog for the single-unit balance.
            Iproracun iproracun = new Iproracun();
            return iproracun.ShowDialog();
        }

        public static DialogResult Konsolidirani()
        {
            // The flag is set before ShowDialog so that the Load handler already sees it when it
            // picks the table.
            Iproracun iproracun = new Iproracun
            {
                konsolidirani = true
            };
            return iproracun.ShowDialog();
        }

        private void Iproracun_Load(object sender, EventArgs e)
        {
            // The view must exist before processing, which reads Bilanca.Count right after filling
            // the table.
            if (konsolidirani)
            {
                Bilanca = new System.Data.DataView(this.konsolData.Table);
            }
            else
            {
                Bilanca = new System.Data.DataView(this.bilancaData.Table);
            }
            Bilanca.Sort = a.q.탇();
        }

        private void pnlPeriod_Leave(object sender, EventArgs e)
        {
            // Leaving the panel is the only trigger that recomputes period, end date and paths;
            // until then the field initial values stay in force.
            razdoblje = txtGodina.Text + a.q.탁탍() + cmbKvartal.Text;
            kvartalRange = Udf.GetKvartalRange(out datumDo, cmbKvartal.SelectedIndex, txtGodina.Value);
            arhivaDir = Udf.GetArhivaDir(a.q.큿킂(), txtGodina.Text);
            // The template name carries the expected template version from verzija, the same value
            // later checked inside the copied output.
            txtPredlozak.Text = arhivaDir + a.q.큿킚() + verzija + a.q.큿킘();
            if (konsolidirani)
            {
                // Consolidated and single-unit outputs differ only in the prefix between folder
                // and period, so both can share one archive folder.
                txtIzlaz.Text = string.Concat(new string[]
                {
                    arhivaDir,
                    a.q.큿킑(),
                    razdoblje,
                    a.q.큿킔()
                });
            }
            else
            {
                txtIzlaz.Text = string.Concat(new string[]
                {
                    arhivaDir,
                    a.q.큿킗(),
                    razdoblje,
                    a.q.큿킔()
                });
            }
            txtPredlozak.Focus();
        }

        private void txtPredlozak_Leave(object sender, EventArgs e)
        {
            // Moving focus to exit or to the file browser skips the checks, so cancelling or
            // browsing doesn't first start a download.
            if (btnIzlaz.Focused || btnOdaberi.Focused)
            {
                return;
            }
            // When the typed template lies in another folder, the output path follows it there,
            // keeping template and output side by side.
            string text = Udf.DirFromPath(txtPredlozak.Text) + a.q.탊킭();
            if (text != arhivaDir)
            {
                arhivaDir = text;
                txtIzlaz.Text = string.Concat(new string[]
                {
                    arhivaDir,
                    konsolidirani ? a.q.큿킑() : a.q.큿킗(),
                    razdoblje,
                    a.q.큿킔()
                });
            }
            // A missing template is fetched from a fixed address and saved under the typed path,
            // so the later File.Copy finds it.
            if (File.Exists(txtPredlozak.Text) == false)
            {
                Javi.Poruka(a.q.큿탑() + txtPredlozak.Text + a.q.큿큗());
                WebClient webClient = new WebClient();
                string address = a.q.큿큙();
                webClient.DownloadFile(address, txtPredlozak.Text);
                Javi.Poruka(a.q.큿킛());
            }
        }

        private void btnOdaberi_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = arhivaDir;
            openFileDialog.Filter = a.q.큿탏();
            // Both branches return focus to the template box, so its Leave handler later checks
            // the chosen path as well.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                if (fileName.Length > 0)
                {
                    txtPredlozak.Text = fileName;
                    txtPredlozak.Focus();
                    return;
                }
            }
            txtPredlozak.Focus();
        }

        private void btnObrada_Click(object sender, EventArgs e)
        {
            string text = txtIzlaz.Text;
            if (File.Exists(text))
            {
                // An existing output is deleted only after the user agrees, because File.Copy
                // below fails when the target exists.
                if (Javi.Pitaj(a.q.큿킢() + text + a.q.큿킝()) == DialogResult.No)
                {
                    btnIzlaz.Focus();
                    return;
                }
                File.Delete(text);
            }
            else
            {
                // A new output folder is created first, since File.Copy does not create
                // directories.
                string dir = Udf.DirFromPath(text);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            File.Copy(txtPredlozak.Text, text);
            if (konsolidirani)
            {
                // The date filter is appended to the select text as it was before the first run,
                // and the table is emptied before it is filled again.
                if (konsolUpit == null)
                {
                    konsolUpit = konsolData.Da.SelectCommand.CommandText;
                }
                // The filter is built from the saved original text plus datumDo, so repeated runs
                // with another quarter replace the date rather than adding a second filter.
                konsolData.Da.SelectCommand.CommandText = konsolUpit + a.q.큷탖() + datumDo + a.q.탁큭();
                konsolData.Table.Clear();
                konsolData.Da.Fill(konsolData.Table);
                // No rows up to the end date means nothing to report; the output copy stays on
                // disk as a plain template.
                if (Bilanca.Count == 0)
                {
                    Javi.Poruka(Poruka.Upozorenje, a.q.큿킒() + datumDo);
                    btnIzlaz.Focus();
                    return;
                }
                VkExcel.KonsolSaldo(Bilanca);
            }
            else
            {
                if (bilancaUpit == null)
                {
                    bilancaUpit = this.bilancaData.Da.SelectCommand.CommandText;
                }
                this.bilancaData.Da.SelectCommand.CommandText = bilancaUpit + a.q.큷탖() + datumDo + a.q.탁큭();
                this.bilancaData.Table.Clear();
                this.bilancaData.Da.Fill(this.bilancaData.Table);
                if (Bilanca.Count == 0)
                {
                    Javi.Poruka(Poruka.Upozorenje, a.q.큿킣() + datumDo);
                    btnIzlaz.Focus();
                    return;
                }
                VkExcel.Saldo(Bilanca);
            }
            base.Cursor = Cursors.WaitCursor;
            // A fresh Excel wrapper per run; UcitajProsleVrijednosti uses it to open and close the
            // previous-year file before the new output is opened.
            this.excel = new VkExcel(false);
            this.UcitajProsleVrijednosti();
            this.excel.vk_read_only = false;
            this.excel.vk_save_changes = true;
            this.excel.vk_route_workbook = true;
            if (this.excel.OpenFile(text, a.q.탁큽()) == a.q.큿큥())
            {
                this.excel.GetExcelSheets();
                this.excel.FindExcelWorksheet(a.q.큿킭());
                // The copied output must carry the expected version in its version cell, otherwise
                // nothing is written and Excel is stopped.
                if (this.excel.GetCellValue(a.q.큿킐()).IndexOf(verzija) < 0)
                {
                    Javi.Poruka(this.txtPredlozak.Text + a.q.큿킴() + verzija);
                    this.excel.CloseFile();
                    this.excel.stopExcel();
                }
                else
                {
                    this.PopuniOpcePodatke();
                    this.PopuniPrihodeRashode();
                    this.PopuniFinanciranje();
                    this.PopuniObveze();
                    // Index 3 is the fourth quarter, the only period that also fills the annual
                    // and special sheets.
                    if (this.cmbKvartal.SelectedIndex == 3)
                    {
                        this.PopuniGodisnje();
                        this.PopuniPosebni();
                    }
                    if (!konsolidirani)
                    {
                        // The name passed on starts at the last separator and keeps that
                        // character, together with a figure read from the first sheet after
                        // filling.
                        int startIndex = text.LastIndexOf(a.q.큿큢());
                        string text2 = text.Substring(startIndex);
                        this.excel.FindExcelWorksheet(a.q.큿킭());
                        Web.CheckProrac(text2, Convert.ToDouble(this.excel.GetCellValue(a.q.큿킿())).ToString(a.q.큳큳()));
                    }
                    this.lblStatus.Text = a.q.큿킧();
                    this.progressBar.Minimum = 0;
                    this.progressBar.Value = 0;
                    base.Refresh();
                    this.excel.CloseFile();
                    this.excel.stopExcel();
                }
            }
            else
            {
                Javi.Poruka(Poruka.Informacija, a.q.큿킾() + text);
                this.excel.stopExcel();
            }
            this.btnIzlaz.Focus();
            base.Cursor = Cursors.Default;
            // This closing message appears after every path that gets this far, including a failed
            // open or a version mismatch.
            Javi.Poruka(a.q.큿탅());
        }

        private void UcitajProsleVrijednosti()
        {
            lblStatus.Text = a.q.큿킄();
            base.Refresh();
            prosleVrijednosti = null;
            // String.Replace swaps every occurrence of the year text, so an output path with year
            // 2024 in both folder and file name points at 2023 in both places.
            string text = txtIzlaz.Text.Replace(txtGodina.Text, (txtGodina.Value - 1).ToString());
            if (!File.Exists(text))
            {
                Javi.Poruka(Poruka.Upozorenje, a.q.큿킋() + text);
                base.Refresh();
                return;
            }
            if (excel.OpenFile(text, a.q.탁큽()) == a.q.큿큥())
            {
                excel.GetExcelSheets();
                excel.FindExcelWorksheet(a.q.큿킭());
                string text2 = excel.GetCellValue(a.q.큿킐());
                // Only the last six characters of the version cell are compared against the
                // accepted versions, so earlier files of several template versions can be read.
                text2 = text2.Substring(text2.Length - 6);
                if (prihvaceneVerzije.IndexOf(text2) < 0)
                {
                    Javi.Poruka(Poruka.Upozorenje, text + a.q.큿큜() + verzija + a.q.큿탕());
                    excel.CloseFile();
                    return;
                }
                excel.FindExcelWorksheet(a.q.큿큚());
                // The previous-year values come from a range derived from rasponRacuna by a text
                // replacement, keeping the same rows as the range being filled.
                string text3 = rasponRacuna.Replace(a.q.킆큶(), a.q.킀큞());
                prosleVrijednosti = excel.GetRange(text3);
                excel.CloseFile();
            }
            else
            {
                Javi.Poruka(Poruka.Upozorenje, a.q.큿킊());
                base.Refresh();
            }
            // The annual figures come from the same earlier file, opened a second time; here a
            // version mismatch only warns and reading goes on.
            if (this.cmbKvartal.SelectedIndex == 3)
            {
                if (excel.OpenFile(text, a.q.탁큽()) == a.q.큿큥())
                {
                    excel.GetExcelSheets();
                    excel.FindExcelWorksheet(a.q.큿킭());
                    if (excel.GetCellValue(a.q.큿킐()).IndexOf(verzija) < 0)
                    {
                        Javi.Poruka(Poruka.Upozorenje, text + a.q.큿킓() + verzija + a.q.큿탕());
                    }
                    excel.FindExcelWorksheet(a.q.큿큱());
                    string text5 = rasponGodisnji.Replace(a.q.킆큶(), a.q.킀큞());
                    prosleGodisnje = excel.GetRange(text5);
                    excel.CloseFile();
                }
                else
                {
                    Javi.Poruka(Poruka.Upozorenje, a.q.큿킥());
                    base.Refresh();
                }
            }
        }

        /// <summary>
        /// Writes identification, period and contact data from User into fixed cells of the first
        /// sheet; if that sheet is missing, nothing is written.
        /// </summary>
        private void PopuniOpcePodatke()
        {
            this.lblStatus.Text = a.q.큿큤();
            base.Refresh();
            if (!this.excel.FindExcelWorksheet(a.q.큿킭()))
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = this.excel.excelSheets[a.q.큿킭()];
            this.excel.SetCellValue(a.q.큿키(), User.Hzzo);
            this.excel.SetCellValue(a.q.큿큹(), this.razdoblje);
            this.excel.SetCellValue(a.q.큿큪(), User.MatBroj);
            this.excel.SetCellValue(a.q.큿큻(), User.Naziv);
            this.excel.SetCellValue(a.q.큿탆(), a.q.킌탇() + this.txtGodina.Text);
            this.excel.SetCellValue(a.q.큿크(), User.Posta);
            this.excel.SetCellValue(a.q.큿큞(), User.Mjesto);
            this.excel.SetCellValue(a.q.큿큛(), this.datumDo);
            this.excel.SetCellValue(a.q.큿탖(), User.Ulica);
            this.excel.SetCellValue(a.q.큿큣(), User.Oib);
            // The report type cell differs between consolidated and single-unit runs.
            string value = this.konsolidirani ? a.q.큿큟() : a.q.큿탎();
            this.excel.SetCellValue(a.q.큿킈(), value);
            this.excel.SetCellValue(a.q.큿큩(), User.Djelatnost);
            this.excel.SetCellValue(a.q.큿큧(), a.q.킻큟());
            this.excel.SetCellValue(a.q.큿탔(), User.Opcina);
            this.excel.SetCellValue(a.q.큿킶(), User.Obrada);
            this.excel.SetCellValue(a.q.큿큰(), User.Tel);
            this.excel.SetCellValue(a.q.큿킫(), User.Fax);
            this.excel.SetCellValue(a.q.큿큠(), User.OpMail);
            this.excel.SetCellValue(a.q.킇큫(), User.Email);
            this.excel.SetCellValue(a.q.킇탁(), User.Direktor);
        }

        private void PopuniPrihodeRashode()
        {
            this.lblStatus.Text = a.q.킇킻();
            base.Refresh();
            if (!this.excel.FindExcelWorksheet(a.q.큿큚()))
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = this.excel.excelSheets[a.q.큿큚()];
            // Row bounds and group codes come from the same range, so array[i - prviRed] is the
            // code of worksheet row i.
            this.ParseRaspon(rasponRacuna, out this.prviRed, out this.zadnjiRed);
            string[] array = this.excel.GetRange(rasponRacuna);
            this.progressBar.Minimum = this.prviRed;
            this.progressBar.Maximum = this.zadnjiRed;
            string text = a.q.탁큽();
            string text2 = a.q.탁큽();
            for (int i = this.prviRed; i <= this.zadnjiRed; i++)
            {
                this.progressBar.Value = i;
                if (this.prosleVrijednosti != null)
                {
                    this.excel.SetCellValue(a.q.킇킁() + i, this.prosleVrijednosti[i - this.prviRed]);
                }
                string group = array[i - this.prviRed];
                // A sum is written only when the code differs from the one of the row above; with
                // rows 10 and 11 both holding one code, only row 10 gets the total, and row 11
                // stays as in the template.
                if (group != text)
                {
                    text = group;
                    text2 = VkExcel.GetSumGrupa(this.Bilanca, group, a.q.큭킂());
                    this.excel.SetCellValue(a.q.킀큞() + i, text2);
                }
            }
            // Single-unit runs also fill three cells, each a sum of one group over a different
            // balance column.
            if (this.konsolidirani == false)
            {
                text2 = VkExcel.GetSumGrupa(this.Bilanca, a.q.킇킠(), a.q.킇킯());
                this.excel.SetCellValue(a.q.킇탒(), text2);
                text2 = VkExcel.GetSumGrupa(this.Bilanca, a.q.킇킠(), a.q.큨탋());
                this.excel.SetCellValue(a.q.킇큳(), text2);
                text2 = VkExcel.GetSumGrupa(this.Bilanca, a.q.킇킠(), a.q.큨킷());
                this.excel.SetCellValue(a.q.킇탊(), text2);
            }
        }

        private void PopuniFinanciranje()
        {
            lblStatus.Text = a.q.킇킼();
            base.Refresh();
            if (!excel.FindExcelWorksheet(a.q.큿큚()))
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = excel.excelSheets[a.q.큿큚()];
            ParseRaspon(rasponFinanciranja, out prviRed, out zadnjiRed);
            string[] array = excel.GetRange(rasponFinanciranja);
            progressBar.Minimum = prviRed;
            progressBar.Maximum = zadnjiRed;
            string value = a.q.탁큽();
            // Unlike the income and expense sheet, every row is written, even when neighbouring
            // rows share a code.
            for (int i = prviRed; i <= zadnjiRed; i++)
            {
                progressBar.Value = i;
                string group = array[i - prviRed];
                value = VkExcel.GetSumGrupa(Bilanca, group, a.q.큭킂());
                excel.SetCellValue(a.q.킇킁() + i, value);
            }
        }

        private void PopuniPosebni()
        {
            lblStatus.Text = a.q.킇킆();
            base.Refresh();
            if (!excel.FindExcelWorksheet(a.q.킇큷()))
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = excel.excelSheets[a.q.킇큷()];
            ParseRaspon(rasponPosebni, out prviRed, out zadnjiRed);
            string[] array = excel.GetRange(rasponPosebni);
            progressBar.Minimum = prviRed;
            progressBar.Maximum = zadnjiRed;
            // Each row gets two sums of its group, taken from two different balance columns and
            // written to two columns.
            for (int i = prviRed; i <= zadnjiRed; i++)
            {
                progressBar.Value = i;
                string group = array[i - prviRed];
                string value = VkExcel.GetSumGrupa(Bilanca, group, a.q.킇킯());
                excel.SetCellValue(a.q.킇킁() + i, value);
                value = VkExcel.GetSumGrupa(Bilanca, group, a.q.큭킂());
                excel.SetCellValue(a.q.킀큞() + i, value);
            }
        }

        private void PopuniGodisnje()
        {
            lblStatus.Text = a.q.킇큨();
            base.Refresh();
            if (!excel.FindExcelWorksheet(a.q.큿큱()))
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = excel.excelSheets[a.q.큿큱()];
            ParseRaspon(rasponGodisnji, out prviRed, out zadnjiRed);
            string[] array = excel.GetRange(rasponGodisnji);
            // The annual figures need their own query filtered by datumDo, so a separate table
            // with one added column is filled here rather than using Bilanca.
            TBilanca tbilanca = new TBilanca();
            string[] pravi = new string[]
            {
                a.q.킇킌()
            };
            Data.AddTableColumns(tbilanca.Table, pravi);
            System.Data.DataView dataView = new System.Data.DataView(tbilanca.Table);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(a.q.킇킹());
            stringBuilder.Append(a.q.킇탂());
            stringBuilder.Append(a.q.킇탌());
            stringBuilder.Append(a.q.킇킀());
            stringBuilder.Append(a.q.킇큭());
            stringBuilder.Append(a.q.킇큿() + datumDo + a.q.킇킇());
            stringBuilder.Append(a.q.킇킦());
            tbilanca.Da.SelectCommand.CommandText = stringBuilder.ToString();
            tbilanca.Da.Fill(tbilanca.Table);
            progressBar.Minimum = prviRed;
            progressBar.Maximum = zadnjiRed;
            for (int i = prviRed; i <= zadnjiRed; i++)
            {
                progressBar.Value = i;
                if (prosleGodisnje != null)
                {
                    excel.SetCellValue(a.q.킇킁() + i, prosleGodisnje[i - prviRed]);
                }
                // Only the first matching row is used; rows whose code finds no match keep what
                // the template holds.
                dataView.RowFilter = a.q.킇큽() + array[i - prviRed] + a.q.탁큭();
                if (dataView.Count != 0)
                {
                    string value = Convert.ToDouble(dataView[0][a.q.큭킂()]).ToString(a.q.킇탋());
                    excel.SetCellValue(a.q.킀큞() + i, value);
                }
            }
        }

        /// <summary>
        /// Sums one column of the rows matching a group code in the given view; the first character
        /// of the code picks the column, with digits above 5 using the other one, so codes starting
        /// with 3 and 7 read different columns. A code that is empty or doesn't start with a digit
        /// returns at once without filtering. The filter is reset before returning, so the caller's
        /// view is not left filtered.
        /// </summary>
        public static string KashGrupa(System.Data.DataView Kesh, string Grupa)
        {
            int num;
            try
            {
                num = Convert.ToInt16(Grupa.Substring(0, 1));
            }
            catch
            {
                return a.q.탁큽();
            }
            string text = a.q.킯킌();
            if (num > 5)
            {
                text = a.q.킇킙();
            }
            Kesh.RowFilter = string.Format(a.q.킇킺(), Grupa);
            double num2 = 0.0;
            foreach (System.Data.DataRowView dataRowView in Kesh)
            {
                num2 += Convert.ToDouble(dataRowView[text]);
            }
            Kesh.RowFilter = a.q.탁큽();
            return num2.ToString(a.q.킇탋());
        }

        private void PopuniObveze()
        {
            lblStatus.Text = a.q.킇킡();
            base.Refresh();
            if (!excel.FindExcelWorksheet(a.q.킇탉()))
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = excel.excelSheets[a.q.킇탉()];
            ParseRaspon(rasponObveza, out prviRed, out zadnjiRed);
            string[] array = excel.GetRange(rasponObveza);
            progressBar.Minimum = prviRed;
            progressBar.Maximum = zadnjiRed;
            // One fixed cell gets a single group sum before the row loop.
            string value = VkExcel.GetSumGrupa(Bilanca, a.q.탊큷(), a.q.킇킯());
            excel.SetCellValue(a.q.킇킮(), value);
            string text = a.q.큨탋();
            string text2 = a.q.큨킷();
            // Consolidated data is summed from a different pair of columns.
            if (konsolidirani)
            {
                text = a.q.큷탎();
                text2 = a.q.큷큟();
            }
            string text3 = text2;
            // The loop stops one row before zadnjiRed, so the last row of the range is not written
            // here.
            for (int i = prviRed; i <= zadnjiRed - 1; i++)
            {
                progressBar.Value = i;
                // From worksheet row 33 onward the other column is summed; with prviRed 20, rows
                // 20 to 32 read text2 and rows 33 and up read text.
                if (i == 33)
                {
                    text3 = text;
                }
                string group = array[i - prviRed];
                // Blank code cells are skipped; otherwise the cell may list several codes, split
                // on separator characters, whose sums are added.
                if (group.Trim() != a.q.탁큽())
                {
                    double num = 0.0;
                    string[] array2 = group.Split(a.q.탁킿().ToCharArray());
                    for (int j = 0; j < array2.Length; j++)
                    {
                        string group2 = array2[j].Trim();
                        double sumgrupaDbl = VkExcel.DblSumGrupa(Bilanca, group2, text3);
                        if (sumgrupaDbl != 0.0)
                        {
                            num += sumgrupaDbl;
                        }
                    }
                    string text4 = num.ToString(a.q.킇탋());
                    excel.SetCellValue(a.q.킇킁() + i, text4);
                }
            }
            // The remaining liability figures come from the Obveze calculation for the same end
            // date; each of its rows names a target cell and a value, written as is.
            Obveze obveze = new Obveze();
            obveze.Datum.Text = datumDo;
            obveze.CalcObveze();
            for (int i = 0; i < obveze.TablaExc.Count; i++)
            {
                object obj = obveze.TablaExc[i][a.q.탑()];
                string text5 = obveze.TablaExc[i][a.q.킇탍()].ToString();
                string text6 = Convert.ToDouble(obj).ToString(a.q.킇탋());
                excel.SetCellValue(text5, text6);
            }
        }

        /// <summary>
        /// Reads both row numbers out of a range text: with the separator found at index 3, prvi is
        /// the text at indexes 1 and 2 and zadnji is everything from index 5. The code therefore
        /// expects exactly one character before each row number and one after the separator.
        /// </summary>
        private void ParseRaspon(string raspon, out int prvi, out int zadnji)
        {
            int num = raspon.IndexOf(a.q.킇킅());
            prvi = Convert.ToInt32(raspon.Substring(1, num - 1));
            zadnji = Convert.ToInt32(raspon.Substring(num + 2));
        }
    }
}
