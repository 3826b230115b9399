/*
 * Restores an archived firm's year into a newly created Firebird database through a modal form.
 * Save_Click drives the run: Create_File_Struct copies the working database into the chosen folder
 * under a year-tagged name and writes an archive config, and Create_Empty_Destination creates an
 * empty database under the original file name with the shared domains. Each table listed in
 * TFdb.Table is then created from the copy's schema and filled row by row, until one fails. The
 * global User.DataBase is switched between the two paths around every new connection and put back
 * at the end. Fields such as dataView and byteCount carry state from the SQL builders to the copy
 * methods, and the list box log is finally saved as Restore.txt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Altetro
{
    /// <summary>
    /// Opened through Run as a modal dialog; the list box serves both as the progress log and as
    /// the content of the saved report.
    /// </summary>
    public class FdbArhRestore : Form
    {
        #region Controls
        private IContainer components;

        private SaveBtn btnSave;
        private ExitBtn btnExit;
        private Label label9;
        private Label label1;
        private ListBox lBox;
        private Label label2;

        private BrojEdit edBrojFirme;
        private HelpProvider hpMain;
        private TextBox edPath;
        private FindBtn btnFindPath;
        private Label label3;

        private MyToolTip myToolTip;

        private ProgressBar progressBar1;
        #endregion

        #region Fields
        /// <summary>
        /// Field list (name, length, type code, domain) of the table last passed to Definition.
        /// insertParams and Insert_Into_Table read it by index, so Definition must run for the same
        /// table first.
        /// </summary>
        private DataView dataView;
        /// <summary>
        /// Log note set by sqlStrings that says which rows are copied; Copy_Data prints it right
        /// after building the select.
        /// </summary>
        private string byteCount;
        /// <summary>
        /// Target folder taken from edPath, always ending in a backslash so that file names can be
        /// appended directly.
        /// </summary>
        private string folderPath;
        /// <summary>
        /// User.DataBase as it was when the form opened; Save_Click puts it back after the run,
        /// whatever the outcome.
        /// </summary>
        private string database;
        /// <summary>
        /// Path of the copy of the working database, named with the year and BIB. Despite the name,
        /// it is the source of schema and rows for the table copy.
        /// </summary>
        private string dbFnameNew;
        /// <summary>
        /// Path under the working database's original file name inside the target folder.
        /// Create_Empty_Destination creates it empty, and every table and row is written into it.
        /// </summary>
        private string dbFnameOld;
        private string edBrojFienum;
        /// <summary>
        /// True only when every table was created and copied; it selects the success or the failure
        /// summary.
        /// </summary>
        private bool viewFlag;
        /// <summary>
        /// Tick count taken when Save_Click starts, used for the total elapsed minutes. Copy_Data
        /// and Copy_Data_Psaldo time themselves with their own locals.
        /// </summary>
        private int timeStart;
        /// <summary>
        /// Arhiv column of the current TFdb.Table row. sqlStrings uses it to pick the filter: 0
        /// means the chosen year, 1 or 2 means the dictionary filter, and any other value means all
        /// rows.
        /// </summary>
        private int fbArhiv;
        #endregion

        #region Constructor
        public FdbArhRestore()
        {
            database = User.DataBase;
            // MyInit must run before the help provider is used here, because it is what creates
            // hpMain.
            MyInit();

            Text = "eRačunovodstvo " + User.Naziv + " arhiva za firmu ";
            hpMain.HelpNamespace = User.WebHelp + @"arhiva.htm";
            hpMain.SetShowHelp(this, true);
        }

        // Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initialize fields, controls, and child forms.
        private void MyInit()
        {
            this.components = new System.ComponentModel.Container();

            label1 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            lBox = new System.Windows.Forms.ListBox();
            label2 = new System.Windows.Forms.Label();
            hpMain = new System.Windows.Forms.HelpProvider();
            edPath = new System.Windows.Forms.TextBox();
            btnFindPath = new FindBtn();
            label3 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            edBrojFirme = new BrojEdit();
            btnExit = new ExitBtn();
            btnSave = new SaveBtn();
            // Built on components, so Dispose releases the tool tip together with the form.
            this.myToolTip = new MyToolTip(this.components);
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(100, 23);
            label1.TabIndex = 0;
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(0, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(100, 23);
            label9.TabIndex = 0;
            // 
            // lBox
            // 
            this.lBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
                        | System.Windows.Forms.AnchorStyles.Left;
            this.lBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lBox.ItemHeight = 17;
            // Placeholder content only; Init_Form may replace it, and Create_File_Struct clears it
            // when a run starts.
            this.lBox.Items.AddRange(new object[] {
            "",
            "SIFARNICI:",
            "",
            "Banka",
            "Djelatnik",
            "Domena",
            "Iznosnica",
            "KomitentSif",
            "Konto",
            "Mjesto",
            "Obracun",
            "Opcina",
            "Partnerid",
            "Posrh",
            "Proizvod",
            "Proizvodgrupa",
            "Rabat",
            "ReferentskiBroj",
            "Zposrh",
            "Ztrosak",
            "Ztroskovnik",
            "",
            "",
            ""});
            this.lBox.Location = new System.Drawing.Point(2, 105);
            this.lBox.Name = "lBox";
            this.lBox.Size = new System.Drawing.Size(556, 412);
            this.lBox.TabIndex = 6;
            this.lBox.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
                        | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(-1, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(560, 53);
            this.label2.TabIndex = 0;
            this.label2.Text = "Povrat arhivske firme u bazu podataka";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edPath
            // 
            this.edPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
                        | System.Windows.Forms.AnchorStyles.Right;
            this.edPath.Location = new System.Drawing.Point(174, 61);
            this.edPath.Name = "edPath";
            this.edPath.Size = new System.Drawing.Size(316, 26);
            this.edPath.TabIndex = 11;
            // Default folder, replaced by Find_Path; Create_Folder turns whatever text is here
            // into the target directory.
            this.edPath.Text = "C:\\eRac2004\\Baze";
            this.myToolTip.SetToolTip(this.edPath, "Bajt- blok arhive; sd- starost podataka");
            // 
            // btnFindPath
            // 
            this.btnFindPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnFindPath.Location = new System.Drawing.Point(498, 60);
            this.btnFindPath.Name = "btnFindPath";
            this.btnFindPath.TabIndex = 12;
            this.btnFindPath.TabStop = false;
            this.btnFindPath.Click += new System.EventHandler(this.Find_Path);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(37, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 19);
            this.label3.TabIndex = 13;
            this.label3.Text = "Radni direktorij:";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left 
                        | System.Windows.Forms.AnchorStyles.Right;
            this.progressBar1.Location = new System.Drawing.Point(1, 517);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(557, 8);
            this.progressBar1.TabIndex = 20;
            // 
            // edBrojFirme
            // 
            this.edBrojFirme.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edBrojFirme.Location = new System.Drawing.Point(381, 23);
            // Four characters fit a year. Leaving the field reruns Fill_Grid so the derived values
            // follow the edit.
            this.edBrojFirme.MaxLength = 4;
            this.edBrojFirme.Name = "edBrojFirme";
            this.edBrojFirme.Size = new System.Drawing.Size(60, 29);
            this.edBrojFirme.TabIndex = 2;
            // Replaced by the stored year in Init_Form. Note that 2005 is also the placeholder
            // year that sqlStrings rewrites in the SQL filters.
            this.edBrojFirme.Text = "2005";
            this.edBrojFirme.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.edBrojFirme.Leave += new System.EventHandler(this.Fill_Grid);
            this.myToolTip.SetToolTip(this.edBrojFirme, "Godina poslovanja (posljednja zatvorena godina)");
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // The Cancel result makes this button close the modal dialog, and it becomes the value
            // that Run returns.
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnExit.Location = new System.Drawing.Point(356, 544);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(120, 30);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "Izlaz";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSave.Location = new System.Drawing.Point(79, 544);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Arhiviraj";
            // The only entry point to the restore run.
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // myToolTip
            // 
            this.myToolTip.AutomaticDelay = 6000;
            this.myToolTip.AutoPopDelay = 60000;
            this.myToolTip.InitialDelay = 10;
            this.myToolTip.IsBalloon = true;
            this.myToolTip.ReshowDelay = 10;
            // 
            // ArhRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 597);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnFindPath);
            this.Controls.Add(this.edPath);
            this.Controls.Add(this.edBrojFirme);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lBox);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((Byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ArhRestore";
            this.Text = "Restore arhiva";
            // Runs Init_Form when the form is first shown, so the stored year and the save check
            // apply before any input.
            this.Load += new System.EventHandler(this.Init_Form);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Form events

        // Main function.
        [STAThread]
        public static DialogResult Run()
        {
            // Shows the form modally and returns how it was closed; btnExit yields Cancel.
            FdbArhRestore man = new FdbArhRestore();
            return man.ShowDialog();
        }

        private void Init_Form(object sender, EventArgs e)
        {
            string key = "UserGodina";
            string vstr = @"Software\EldaVel\" + key + @"\";

            // The stored year text is read through Data.ReadStringValue with the key path built
            // above, and it overwrites the default in the year field.
            edBrojFirme.Text = Data.ReadStringValue(vstr);

            Fill_Grid();
            // Restoring is allowed only for years at least five before the current one. With a
            // current year Y, the value must be Y-5 or lower; otherwise the list is replaced by a
            // hint to close the needed years first.
            btnSave.Enabled = (edBrojFirme.Value < DateTime.Now.Year - 4);
            if (!btnSave.Enabled)
            {
                lBox.Items.Clear();
                lBox.Items.Add("");
                lBox.Items.Add("");
                lBox.Items.Add("Pokušajte zatvaranje potrebnih godina!");
            }
        }

        private void Fill_Grid()
        {
            // Year after the chosen one, kept as text.
            edBrojFienum = (edBrojFirme.Value + 1).ToString();
            // The tool tip shows only the last segment of User.Earhiva followed by the year; with no
            // backslash, LastIndexOf gives -1 and the whole string is kept.
            string be_path = User.Earhiva.Substring(User.Earhiva.LastIndexOf('\\') + 1);
            myToolTip.SetToolTip(edPath, "Restore iz arhive: " + be_path + edBrojFirme.Value);
        }

        /// <summary>
        /// Leave handler for the year field; it only forwards to the parameterless overload.
        /// </summary>
        private void Fill_Grid(object sender, EventArgs e)
        {
            Fill_Grid();
        }

        // Find firm archive (eRac0004)
        private void Find_Path(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.Description = "Direktorij za smještaj baze podataka arhivirane firme!";
            // Browsing starts at the process working directory. If the dialog is cancelled, edPath
            // keeps its text.
            fb.SelectedPath = Directory.GetCurrentDirectory();
            if (fb.ShowDialog() == DialogResult.OK)
            {
                edPath.Text = fb.SelectedPath;
                edPath.Focus();
            }
            // Focus ends on btnExit whether or not a folder was chosen.
            btnExit.Focus();
        }

        // Run application
        private void Save_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            timeStart = Environment.TickCount;
            viewFlag = false;

            // The steps are nested, so a failure or a No answer in either preparation step skips
            // the table loop. Control then falls through to the failure summary and the report.
            if (Create_File_Struct())
            {
                lBox.Refresh();
                if (Create_Empty_Destination())
                {
                    lBox.Refresh();
                    // Set before the loop; every iteration sets it again right before GetSqlString
                    // anyway.
                    User.DataBase = dbFnameNew;

                    bool copyOK = true;
                    // One pass per TFdb.Table row: create the table in dbFnameOld from
                    // dbFnameNew's schema, then copy its rows. The first failing table stops the
                    // loop and leaves copyOK false.
                    for (int i = 0; i < TFdb.Table.Count; i++)
                    {
                        lBox.SelectedIndex = lBox.Items.Count - 1;
                        lBox.Refresh();
                        string strTable = TFdb.Table[i]["TABLE_NAME"].ToString();
                        fbArhiv = Convert.ToInt16(TFdb.Table[i]["Arhiv"]);
                        lBox.Items.Add("");
                        // For example, the third of twenty tables named Banka logs "3/20 -
                        // Tablica: Banka".
                        string status = (i + 1).ToString() + @"/" + TFdb.Table.Count + @" - Tablica: " + strTable;
                        lBox.Items.Add(status);

                        // GetSqlString builds its connection while User.DataBase names the copied
                        // database. The switch to dbFnameOld before Create_Tables makes the CREATE
                        // run against the new empty database.
                        User.DataBase = dbFnameNew;
                        // Primary table creation
                        string sqlCreate = GetSqlString(strTable);
                        User.DataBase = dbFnameOld;
                        // Short-circuit: Copy_Data runs only when the table was created.
                        if (!Create_Tables(strTable, sqlCreate) || !Copy_Data(strTable))
                        {
                            copyOK = false;
                            break;
                        }
                        // SALDKON gets a second pass through Copy_Data_Psaldo after its normal
                        // copy, and a failure there also stops the loop.
                        if (strTable == "SALDKON" && !Copy_Data_Psaldo())
                        {
                            copyOK = false;
                            break;
                        }
                    }

                    // Final report
                    viewFlag = copyOK;
                }

            }

            lBox.SelectedIndex = lBox.Items.Count - 1;
            lBox.Refresh();

            // Restores the database path captured in the constructor, so the application keeps
            // working on its original database after the run.
            User.DataBase = database;

            if (viewFlag)
            {
                lBox.Items.Add("");
                lBox.Items.Add("VEZE BAZE I DATOTEKA");
                lBox.Items.Add("");
                // This line shows the restored original path held in database, not either of the
                // new files.
                lBox.Items.Add(@"Nova baza: " + database);
                lBox.Items.Add(@"Arhivirana firma " + dbFnameOld + "  povraćena u (" + database + ")");
                lBox.Items.Add("Podatci o arhivskim podatcima sadrže linkove na:");

                // Milliseconds to minutes: for example, 90000 ticks give 1.50 min.
                double minutes = (Environment.TickCount - timeStart) / (60.0 * 1000);
                lBox.Items.Add("Proteklo vrijeme je: " + minutes.ToString("0.00") + @" min.");
            }
            else
            {
                lBox.Items.Add(" ");
                lBox.Items.Add("Povrat arhive nije završen!");
                lBox.Items.Add("Provjerite poruke u popisu.");

            }



            lBox.SelectedIndex = lBox.Items.Count - 1;
            lBox.Refresh();

            // Create text report
            string repFname = folderPath + "Restore.txt";
            try
            {
                // The file is overwritten on each run and gets every list line, including the
                // summary. A write failure only adds a log line and does not stop the method.
                StreamWriter strWriter = new StreamWriter(repFname, false);

                foreach (object obj in lBox.Items)
                    strWriter.Write(obj.ToString() + Environment.NewLine);

                strWriter.Close();

                lBox.Items.Add("");
                lBox.Items.Add(@"Spremljeno rješenje u fajl: " + repFname);
            }
            catch
            {
                lBox.Items.Add("");
                lBox.Items.Add(@"Rješenje nije moguće spremiti u fajl: " + repFname);
            }

            btnExit.Focus();
            this.Cursor = Cursors.Default;

            // Shown whatever the outcome; success or failure is visible only in the list.
            Javi.Poruka(Poruka.Upozorenje, "Postupak povrata arhive je završen.");

        }
        #endregion

        #region Creating of database and sql commands
        /// <summary>
        /// Builds a CREATE TABLE statement for tableName from Firebird's system tables, with one
        /// column per field in field-position order. A column is typed by its domain when
        /// Data.Domain knows that domain, and otherwise from its type code. It is static and uses
        /// its own MyConn connection.
        /// </summary>
        public static string GetSqlString(string tableName)
        {
            StringBuilder qb = new StringBuilder();
            qb.Append(@"SELECT TRIM(rdb$relation_fields.rdb$field_name) AS Field,");
            qb.Append(@"rdb$fields.rdb$field_length AS Length,rdb$fields.rdb$field_type AS Type,");
            qb.Append(@"rdb$fields.rdb$null_flag AS Not_Null,TRIM(rdb$relation_fields.rdb$field_source) AS Domena,");
            qb.Append(@"TRIM(rdb$relation_fields.rdb$default_source) AS Defau FROM rdb$relation_fields, rdb$fields ");
            qb.Append(@"WHERE rdb$fields.rdb$field_name = rdb$relation_fields.rdb$field_source ");
            qb.Append(@"AND rdb$relation_fields.rdb$relation_name = @tableName ");
            qb.Append(@"ORDER BY rdb$relation_fields.rdb$field_position;");

            FbConnection myConn = new MyConn().Conn;

            FbDataAdapter da = new FbDataAdapter();
            da.SelectCommand = new FbCommand(qb.ToString(), myConn);
            da.SelectCommand.Parameters.AddWithValue("@tableName", tableName);
            var tableTemp = new DataTable();
            // Fill opens the closed connection itself and closes it again afterwards.
            da.Fill(tableTemp);

            var viewTable = new DataView(tableTemp);    // List of fields
            var strBuild = new StringBuilder();
            strBuild.Append(@"CREATE TABLE " + tableName + @" (");
            int n = 0;
            foreach (DataRowView r in viewTable)
            {
                string fieldName = r["FIELD"].ToString().Trim();
                short typeId = Convert.ToInt16(r["TYPE"]);
                string length = r["LENGTH"].ToString();
                strBuild.Append(fieldName + @" ");

                string strType = "";
                string domain = r["DOMENA"].ToString().Trim();
                // A known domain name is used directly as the column type, so the new table keeps
                // the domain link.
                if (Data.Domain.ContainsKey(domain))
                    strType = domain;
                else
                {
                    string typeDef = "";
                    // Firebird type codes: 14 CHAR, 12 DATE, 27 DOUBLE PRECISION, 7 SMALLINT, 8
                    // INTEGER, 37 VARCHAR, 261 BLOB and 35 TIMESTAMP. Any other code leaves
                    // strType empty, so the column is written with no type.
                    switch (typeId)
                    {
                        case 14:    // Char
                            typeDef = @"CHAR(" + length + @")";
                            // Reuses the first domain whose definition text matches exactly. For
                            // example, a type 14 field of length 10 becomes the domain defined as
                            // CHAR(10), or the plain CHAR(10) if there is none.
                            strType = Data.Domain.FirstOrDefault(d => d.Value == typeDef).Key ?? typeDef;
                            break;
                        case 12:
                            strType = @"DATE";
                            break;
                        case 27:
                            strType = @"DOUBLE PRECISION";
                            break;
                        case 7:
                            strType = @"SMALLINT";
                            break;
                        case 8:
                            strType = @"INTEGER";
                            break;
                        case 37:    // Varchar
                            typeDef = @"VARCHAR(" + length + @")";
                            // Same lookup for VARCHAR: a field of length 40 maps to a domain
                            // defined as VARCHAR(40), or else to that literal type.
                            strType = Data.Domain.FirstOrDefault(d => d.Value == typeDef).Key ?? typeDef;
                            break;
                        case 261:
                            strType = @"BLOB";
                            break;
                        case 35:
                            strType = @"TIMESTAMP";
                            break;
                    }
                }

                strBuild.Append(strType);
                // A separator is added after every field but the last. With three fields, n runs
                // 0, 1, 2 and only the first two get a comma, giving for example "CREATE TABLE T
                // (A INTEGER, B DATE, C VARCHAR(40));".
                if (n++ < viewTable.Count - 1)
                    strBuild.Append(@", ");
            }
            strBuild.Append(@");");
            return strBuild.ToString();
        }

        /// <summary>
        /// First step of a run. It prepares the folder, copies the working database there under the
        /// year-tagged name, and creates the archive config and help file. It returns false, which
        /// ends the run, if the folder fails, the copy already exists, the user declines, or the
        /// copy fails.
        /// </summary>
        bool Create_File_Struct()
        {
            if (!Create_Folder())
                return false;


            lBox.Items.Clear();
            lBox.Items.Add("");
            lBox.Items.Add("PREPARING STRUCTURE OF DIRECTORIES FOR FIRM ARHIVE FILES");
            lBox.Items.Add("");

            // Index just after the last backslash, or 0 when there is none, so Substring keeps the
            // bare file name.
            int fiLength = User.DataBase.LastIndexOf(@"\") + 1;
            // For example, a working file eRac2004.fdb with year 2010 gives ERAC2010BIB.FDB for
            // dbFnameNew, while dbFnameOld keeps eRac2004.fdb. If the name has no 2004, only the
            // case changes.
            string dbName = User.DataBase.Substring(fiLength).ToUpper().Replace(@"2004", edBrojFirme.Value + @"BIB");
            dbFnameNew = folderPath + dbName;
            dbFnameOld = folderPath + User.DataBase.Substring(fiLength);

            // An existing copy stops the run, so that copy is never overwritten.
            if (File.Exists(dbFnameNew))
            {
                lBox.Items.Add(@"...Firma arhive već postoji u direktoriju arhive.");
                return false;
            }

            if (Javi.Poruka(Poruka.Pitanje, "Kopirati bazu podataka u direktorij arhive?") != DialogResult.Yes)
            {
                lBox.Items.Add("Preskačem kopiranje arhivske podatkovne baze!");
                btnExit.Focus();
                return false;
            }

            // stepOver marks a failed copy. Because the target was absent just before, a failed
            // copy normally leaves no file and the run stops; if a file is there anyway, the run
            // goes on with it.
            bool stepOver = false;
            try
            {
                File.Copy(User.DataBase, dbFnameNew);
            }
            catch
            {
                stepOver = true;
                Javi.Poruka(@"Baza ... " + dbFnameNew + " ... u izabranom direktoriju već postoji?!");
            }

            if (stepOver && !File.Exists(dbFnameNew))
            {
                lBox.Items.Add("Kopiranje baze podataka u direktorij arhive nije napravljeno - prekidam postupak!");
                return false;
            }

            lBox.Items.Add("Preliminarno kopiranje podatkovne baze pod radnim imenom...");
            lBox.Items.Add("");
            lBox.Items.Add(@"Odredišni direktorij: " + folderPath);
            lBox.Items.Add(@"Od naziva baze: " + dbName);

            // Copy CFG
            fiLength = User.CfgFile.LastIndexOf(@"\") + 1;
            string cfgFname = folderPath + User.CfgFile.Substring(fiLength);
            // The config name gets the same year tag, with 0004 replaced by the year and BIB.
            cfgFname = cfgFname.Replace("0004", edBrojFirme.Value + "BIB");

            if (!File.Exists(cfgFname))
            {
                string cfgTempPath = User.CfgFile;

                ConfigData cfgReader = new ConfigData(User.CfgFile);
                var viewUser = new DataView(cfgReader.USER);
                // With more than one user row, the row for User.Oib is picked. With a single row
                // no filter is set, and strFilter stays empty for the reload below.
                if (viewUser.Count > 1)
                    viewUser.RowFilter = @"OIB = '" + User.Oib + @"'";
                string strFilter = viewUser.RowFilter;
                DataRowView r = viewUser[0];
                // The user row is pointed at the year-tagged copy, with year 0, active flag 1 and
                // system ARH. KSEF is recomputed by GetKey from the already edited row, so it must
                // come after the other assignments.
                r["Databaza"] = dbFnameNew;
                r["Godina"] = 0;
                r["Aktivan"] = 1;
                r["Sis"] = "ARH";
                r["KSEF"] = ConfigData.GetKey(r);

                // User.CfgFile names the archive file only while WriteData runs, and then gets its
                // original path back.
                User.CfgFile = cfgFname;
                cfgReader.WriteData();
                User.CfgFile = cfgTempPath;

                // Osvježi stvarni config u USER
                viewUser = new DataView((new ConfigData(User.CfgFile).USER));
                viewUser.RowFilter = strFilter;
                ConfigData.SetUser(viewUser[0]);

                lBox.Items.Add(@"Kreiran arhivski file: " + cfgFname);
                lBox.Items.Add(@"Korišten je config prethodne godine firme");
            }
            else
                lBox.Items.Add(@"Arhivski config file je već postojao -> Nije kopiran!");


            // fiLength now comes from the config path, so the help file is taken from the config
            // file's folder. It is copied only when the target folder does not already have it.
            string hlpSource = User.CfgFile.Substring(0, fiLength) + Application.ProductName + " Help.chm";
            string hlpFname = folderPath + Application.ProductName + " Help.chm";
            if (!File.Exists(hlpFname))
            {
                File.Copy(hlpSource, hlpFname);
                lBox.Items.Add(@"Kreiran arhivski file: " + hlpFname);
            }
            else
                lBox.Items.Add("PREPARING STRUCTURE OF DIRECTORIES FOR FIRM ARHIVE FILES");

            return true;
        }

        /// <summary>
        /// The edPath text plus a backslash becomes folderPath, for example C:\eRac2004\Baze
        /// becomes C:\eRac2004\Baze\. CreateDirectory also makes missing parent folders. The method
        /// returns false only when creating throws.
        /// </summary>
        private bool Create_Folder()
        {
            // Whatever is in edPath becomes the folder.
            folderPath = edPath.Text + @"\";
            try
            {
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
            }
            catch
            {
                Javi.Poruka(@"Direktorij arhive nije moguće kreirati!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Second step: creates the empty target database at dbFnameOld and defines the shared
        /// domains in it. It leaves User.DataBase naming dbFnameOld.
        /// </summary>
        bool Create_Empty_Destination()
        {
            lBox.Items.Add(@"");
            lBox.Items.Add(@"DRUGI KORAK");
            lBox.Items.Add(@"");
            User.DataBase = dbFnameOld;

            // Only a No answer stops the method; any other answer deletes the existing file before
            // it is created again.
            if (File.Exists(User.DataBase))
            {
                // Delete old file!
                if (Javi.Pitaj(@"Datoteka " + User.DataBase + @" već postoji. Zamijeniti?") == DialogResult.No)
                    return false;
                File.Delete(User.DataBase);
            }

            // Create empty firebird database on new path
            StringBuilder sb = new StringBuilder(@"User=" + ConfigData.DbUser + @";Password=" + ConfigData.DbPassword + @";");
            sb.Append(@"DataSource=localhost;");
            sb.Append(@"Database=" + User.DataBase + @";");
            sb.Append(@"PageSize=16384;");

            // overwrite is false, which is why any old file was deleted above.
            FbConnection.CreateDatabase(sb.ToString(), overwrite: false);

            // Create domains on new database
            FbConnection myConn = new MyConn().Conn;
            myConn.Open();

            // Domains are created in Data.Domain's enumeration order up to, but not including, the
            // key UNUSED; entries after it are skipped. Each becomes for example "CREATE DOMAIN X
            // AS CHAR(10)". A failing statement is not caught here.
            foreach(var item in Data.Domain)
            {
                // Stop at end of file (UNUSED is some last one)
                if (item.Key == "UNUSED")
                    break;
                new FbCommand(@"CREATE DOMAIN " + item.Key + @" AS " + item.Value, myConn).ExecuteNonQuery();
            }
            myConn.Close();

            lBox.Items.Add(@"Kreirana baza: " + User.DataBase);
            lBox.Items.Add(@"");
            return true;
        }

        // Copy data
        private bool Create_Tables(string tableName, string sqlCreate)
        {
            bool retOK = true;
            FbConnection myConn = new MyConn().Conn;
            myConn.Open();

            FbCommand cmd = new FbCommand(sqlCreate, myConn);
            try
            {
                cmd.ExecuteNonQuery();
                lBox.Items.Add(@"Kreiranje tablice: " + tableName + @" - OK");
            }
            catch
            {
                lBox.Items.Add(@"Kreiranje tablice ... " + tableName + @" ... NE!");
                retOK = false;
            }

            myConn.Close();
            lBox.Refresh();
            return retOK;

        }

        private bool Copy_Data(string tableName)
        {

            // Local timer for this table, separate from the run timer in the field of the same
            // name.
            int timeStart = Environment.TickCount;
            bool retOK = true;

            // sqlStrings must come first. Through Definition it loads dataView for this table
            // while User.DataBase still names dbFnameOld, and it sets byteCount for the log line.
            string sqlSelect = sqlStrings(tableName);
            lBox.Items.Add(byteCount);
            lBox.SelectedIndex = lBox.Items.Count - 1;
            lBox.Refresh();

            // The rows are read from the year-tagged copy, and the whole table is loaded into
            // memory.
            User.DataBase = dbFnameNew;

            FbConnection myConn1 = new MyConn().Conn;
            FbDataAdapter da = new FbDataAdapter();
            var tableSelect = new DataTable();

            myConn1.Open();
            da.SelectCommand = new FbCommand(sqlSelect, myConn1);
            da.Fill(tableSelect);
            myConn1.Close();

            User.DataBase = dbFnameOld;

            // Created after switching back to dbFnameOld, so the inserts go to the new database.
            // Insert_Into_Table opens and closes it for each row.
            FbConnection myConn2 = new MyConn().Conn;

            // For every row in tableSelect insert command InsertParams
            progressBar1.Maximum = tableSelect.Rows.Count;
            int progress = 0;

            string InsertParams = insertParams(tableName);
            foreach (DataRow r in tableSelect.Rows)
            {
                // The value is set before the increment, so it stays within 0 to Count-1 under
                // Maximum. With 3 rows the bar shows 0, 1, 2 and progress ends at 3.
                progressBar1.Value = progress++;
                // Copies all
                retOK = this.Insert_Into_Table(r, InsertParams, myConn2);
                // The first failed insert stops the table, and the count line is skipped.
                if (!retOK)
                    break;
            }

            if (retOK)
            {
                double minutes = (Environment.TickCount - timeStart) / (60.0 * 1000);
                lBox.Items.Add("Broj zapisa: " + progress + ", proteklo vrijeme:" + minutes.ToString("0.00") + @" min.");
            }

            return retOK;
        }

        /// <summary>
        /// Second SALDKON pass. It reads rows with GODDOK above zero from the copy and inserts each
        /// one only when the new database has no PRIMKA row for the same KTO whose IZPOD is greater
        /// than that GODDOK.
        /// </summary>
        private bool Copy_Data_Psaldo()
        {
            int timeStart = Environment.TickCount;
            bool retOK = true;

            // Definition reloads dataView for SALDKON, and the all_ alias it declares is what the
            // WHERE clause refers to.
            string sqlSelect = Definition(@"SALDKON") + @" WHERE all_.GODDOK > 0";
            lBox.Items.Add("Ispis zadnjjeg saldakonta s dokumentima ostavljene firme!");
            lBox.SelectedIndex = lBox.Items.Count - 1;
            lBox.Refresh();

            User.DataBase = dbFnameNew;

            FbConnection myConn1 = new MyConn().Conn;
            FbDataAdapter da = new FbDataAdapter();
            var tableSelect = new DataTable();

            myConn1.Open();
            da.SelectCommand = new FbCommand(sqlSelect, myConn1);
            da.Fill(tableSelect);
            myConn1.Close();

            User.DataBase = dbFnameOld;

            FbConnection myConn2 = new MyConn().Conn;

            // For every row in tableSelect insert command InsertParams
            progressBar1.Maximum = tableSelect.Rows.Count;
            int progress = 0;
            int numOf = 0;

            string InsertParams = insertParams(@"SALDKON");
            foreach (DataRow r in tableSelect.Rows)
            {
                progressBar1.Value = progress++;
                // For example, a row with GODDOK 2008 and KTO 1200 is skipped if any PRIMKA row
                // for account 1200 has an IZPOD above 2008. Each row opens and closes myConn2 for
                // this count.
                FbCommand cmdCount = new FbCommand(@"SELECT COUNT(*) FROM PRIMKA WHERE IZPOD > @GODDOK AND KTO = @KTO", myConn2);
                cmdCount.Parameters.AddWithValue("@GODDOK", r["GODDOK"]);
                cmdCount.Parameters.AddWithValue("@KTO", r["KTO"].ToString());
                myConn2.Open();
                int isBigger = Convert.ToInt32(cmdCount.ExecuteScalar());
                myConn2.Close();

                if (isBigger <= 0)
                {
                    // numOf counts only the inserted rows, while progress counts every row read.
                    numOf++;
                    retOK = this.Insert_Into_Table(r, InsertParams, myConn2);
                    if (!retOK)
                        break;
                }
            }

            if (retOK)
            {
                double minutes = (Environment.TickCount - timeStart) / (60.0 * 1000);
                lBox.Items.Add("Broj zapisa: " + numOf + ", proteklo vrijeme:" + minutes.ToString("0.00") + @" min.");
            }

            return retOK;
        }


        /// <summary>
        /// Appends a VALUES list to InsertParams with every value as a quoted string literal.
        /// Positions line up because the select and InsertParams both take their column order from
        /// dataView. For example, a row of "AB", 3,5 and a date of 1 March gives VALUES
        /// ('AB','3.5','01.03.yyyy');.
        /// </summary>
        private bool Insert_Into_Table(DataRow r, string InsertParams, FbConnection myConn2)
        {
            // Concatanate insert params
            var cmdFields = new StringBuilder(@" VALUES ('");          // InsertParams has Into <database fields>

            for (int i = 0; i < dataView.Count; i++)
            {
                string fieldValue = r[i].ToString();
                // DATE values are written as dd.MM.yyyy. A DBNull turns into an empty string, so
                // nulls are sent as ''.
                if (Convert.ToInt16(dataView[i]["TYPE"]) == 12 && r[i] != DBNull.Value)
                {
                    fieldValue = Convert.ToDateTime(r[i]).ToString("dd.MM.yyyy");
                }
                if (Convert.ToInt16(dataView[i]["TYPE"]) == 35 && r[i] != DBNull.Value)
                {
                    // TIMESTAMP values use the current culture's default date and time format.
                    fieldValue = Convert.ToDateTime(r[i]).ToString();
                }
                if (Convert.ToInt16(dataView[i]["TYPE"]) == 27)
                {
                    // Decimal separator is "," for Croatian data
                    fieldValue = r[i].ToString().Replace(@",", @".");
                }
                // Doubling single quotes keeps values inside the literal: a'b becomes 'a''b'.
                fieldValue = fieldValue.Replace(@"'", @"''");

                if (i < dataView.Count - 1)
                    cmdFields.Append(fieldValue + @"','");
                else
                    cmdFields.Append(fieldValue + @"');");
            }

            try
            {
                // A new command is run for each row. On error, the VALUES text is logged and false
                // is returned, which stops the calling copy loop.
                myConn2.Open();
                new FbCommand(InsertParams + cmdFields.ToString(), myConn2).ExecuteNonQuery();
                myConn2.Close();
                return true;
            }
            catch
            {
                lBox.Items.Add(@" Prethodni zapis ne mozda ispisati!");
                lBox.Items.Add(@"Komanda SQL-Insert: " + cmdFields.ToString());
                return false;
            }

        }

        #endregion

        #region Help Functions

        #region SQL Strings
        /// <summary>
        /// Row filters per table for Arhiv modes 1 and 2, appended after Definition's select. 2005
        /// and 2006 are placeholders that sqlStrings replaces with the chosen year and the next.
        /// </summary>
        public static Dictionary<string, string> WhereString = new Dictionary<string, string>
        {
	        { "Djelatnik", @"WHERE DSIFRDJEL LIKE 'RAAK%' " },
	        { "Konto", @"WHERE DSIFRDJEL LIKE 'RAAK%' " },
	        { "ReferentskiBroj", @" WHERE RBRBROJREFERENT = '0'  " },
	        { "Banka", @" WHERE CODE = 0 " },
	        { "Partner", @" WHERE GUID = '5454148640469' " },
	        { "Posrh", @" WHERE POSGODDOK > 2005 " },
	        { "Opcina", @" WHERE CODE = 0 " },
	        { "Iznosnica", @" WHERE IZNGODDOK = 2005 " },
	        { "KomitentSif", @" where  KPTIP <> 'UNUSED' AND KPOPCINA <> 'UNUSED'  " },
	        { "Proizvod", @" WHERE ISIFPROIZVOD <> 'UNUSED'  " },
	        { "Proizvodgrupa", @" WHERE PGISIFGRUP <> 'UNUSED'  " },
	        { "Rabat", @" WHERE SIFRAB <> '' " },
	        { "SALDKON", @" WHERE GODDOK = 2005 " },
	        { "Ztroskovnik", @" " }
        };

        /// <summary>
        /// Log notes for the same tables, shown through byteCount. A table with mode 1 or 2 needs a
        /// key here and in WhereString, or the lookup in sqlStrings throws.
        /// </summary>
        public static Dictionary<string, string> Koment = new Dictionary<string, string>
        {
	        { "Djelatnik", @" RAAK* " },
	        { "Konto", @" BEZ ARH " },
	        { "ReferentskiBroj", @" PRAZNO " },
	        { "Banka", @" DEFAULT " },
	        { "Partner", @" DEFAULT " },
	        { "Posrh", @" TEKUĆI U KOME JE POSREF " },
	        { "Opcina", @" DEFAULT " },
	        { "Iznosnica", @" LONJSKA " },
	        { "KomitentSif", @" BEZ OPCINA " },
	        { "Proizvod", @" BEZ UNUSED " },
	        { "Proizvodgrupa", @" BEZ UNUSED " },
	        { "Rabat", @" BEZ PRAZNOG SIFRA " },
	        { "SALDKON", @" POSLJEDNJA GODINA " },
	        { "Ztroskovnik", @" SVI ZAPISI " }
        };
        #endregion

        #region Sql strings

        // Select command for copying of table data
        private string sqlStrings(string tableName)
        {
            // Definition also refreshes dataView for this table, which the insert methods rely on
            // afterwards.
            string selectStr = Definition(tableName);
            if (fbArhiv == 0)
            {
                // Mode 0 copies only the chosen year. With year 2010 this gives "... FROM T all_
                // WHERE all_.GODDOK = 2010 ".
                byteCount = @" DEFAULT " + edBrojFirme.Value;
                return selectStr + @" WHERE all_.GODDOK = " + edBrojFirme.Value + @" ";
            }

            if (fbArhiv == 1 || fbArhiv == 2)
            {
                // The dictionary lookups throw KeyNotFoundException when the table has no entry.
                string whereStr = WhereString[tableName];
                byteCount = Koment[tableName];
                byteCount = byteCount.Replace(@"2005", edBrojFirme.Value.ToString());
                byteCount = byteCount.Replace(@"2006", (edBrojFirme.Value + 1).ToString());

                // Only the Partner table is limited to its first 5 rows.
                if (tableName == @"Partner")
                {
                    selectStr = selectStr.Replace(@"SELECT ", @"SELECT FIRST 5 ");
                }
                if (tableName == @"Partner")
                {
                    // Partner's note is replaced so the log shows that only five rows are taken.
                    byteCount = @"SAMO PRVIH 5 ZAPISA ZBOG VREMENA IZVRŠAVANJA!";
                    whereStr = whereStr.Replace(@"Konto", @"VREDNOST");
                }

                // For example, with year 2010 Posrh's filter becomes " WHERE POSGODDOK > 2010 "
                // and Iznosnica's becomes " WHERE IZNGODDOK = 2010 ".
                whereStr = whereStr.Replace(@"2005", edBrojFirme.Value.ToString());
                whereStr = whereStr.Replace(@"2006", (edBrojFirme.Value + 1).ToString());
                return selectStr + whereStr;
            }

            // Any other Arhiv value copies the whole table without a filter.
            byteCount = @" SVI ZAPISI TABLICE ";
            return selectStr;
        }

        // InsertParams for new file
        private string insertParams(string tableName)
        {
            // Builds for example "INSERT INTO T (A, B, C)" from dataView, and Insert_Into_Table
            // appends the VALUES part. It needs at least one field, since the last one is read at
            // index Count-1.
            StringBuilder qb = new StringBuilder(@"INSERT INTO " + tableName + @" (");

            for (int i = 0; i < dataView.Count - 1; i++)
            {
                qb.Append(dataView[i]["FIELD"].ToString().Trim() + @", ");
            }
            qb.Append(dataView[dataView.Count - 1]["FIELD"].ToString().Trim() + @")");

            return qb.ToString();
        }

        // Reads the list of fields and builds the select of all fields
        private string Definition(string tableName)
        {

            // Uses the same system-table query as GetSqlString, but the result is kept in dataView
            // so the insert methods can see the field names and type codes.
            StringBuilder qb = new StringBuilder();
            qb.Append(@"SELECT Trim(rdb$relation_fields.rdb$field_name) AS Field,");
            qb.Append(@"rdb$fields.rdb$field_length AS Length,rdb$fields.rdb$field_type AS Type,");
            qb.Append(@"rdb$fields.rdb$null_flag AS Not_Null,TRIM(rdb$relation_fields.rdb$field_source) AS Domena,");
            qb.Append(@"TRIM(rdb$relation_fields.rdb$default_source) AS Defau FROM rdb$relation_fields, rdb$fields ");
            qb.Append(@"WHERE rdb$fields.rdb$field_name = rdb$relation_fields.rdb$field_source ");
            qb.Append(@"AND rdb$relation_fields.rdb$relation_name = @tableName ");
            qb.Append(@"ORDER BY rdb$relation_fields.rdb$field_position;");

            FbConnection myConn = new MyConn().Conn;

            FbDataAdapter da = new FbDataAdapter();
            da.SelectCommand = new FbCommand(qb.ToString(), myConn);
            da.SelectCommand.Parameters.AddWithValue("@tableName", tableName);
            var table = new DataTable();
            da.Fill(table);

            dataView = new DataView(table);    // List of fields

            // For example, fields A and B give "SELECT all_.A, all_.B FROM T all_ ", and WHERE
            // clauses are appended after the trailing space.
            qb = new StringBuilder(@"SELECT ");
            for (int i = 0; i < dataView.Count - 1; i++)
            {
                qb.Append(@"all_." + dataView[i]["FIELD"].ToString().Trim() + @", ");
            }
            qb.Append(@"all_." + dataView[dataView.Count - 1]["FIELD"].ToString().Trim() + @" FROM " + tableName + @" all_ ");
            return qb.ToString();
        }
        #endregion
        #endregion
    }
}
