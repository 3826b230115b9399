/*
 * Provides a Windows Forms base dialog for keying one bank (giro) account statement into
 * general-ledger rows, keeping the running balance on screen. On startup the constructor loads the
 * account, supplier and open-invoice tables and computes the opening balance and next statement
 * number. For a private account, selecting a bank in the combo box triggers that load; for a
 * business account, DefaultData runs directly. Leaving the header panel locks it and empties the
 * row table. Grid cell events then steer the cursor with SendKeys and resolve each payment's
 * account and invoice, using Xred and the current row as shared state. Saving runs the subclass
 * hook, writes the rows, and moves the header to the next statement.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
namespace Altetro
{
    /// <summary>
    /// Subclasses supply behaviour through Grid_ColKeyDown, DefPKonto and ZatvoriRacune; the base
    /// versions do nothing or return a constant.
    /// </summary>
    public abstract class GkZiroBase : Form
    {
        private System.ComponentModel.Container components;
        protected myGridView Grid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label Info;
        private System.Windows.Forms.Label label8;
        private BrojEdit ZapTbl;
        private DateEdit Datum;
        private System.Windows.Forms.ComboBox BankCb;
        private ExitBtn BtnExit;
        private SaveBtn BtnSave;
        private NumEdit Stanje;
        private NumEdit Uplaceno;
        private NumEdit Isplaceno;
        private NumEdit PredhodnoStanje;
        protected System.Windows.Forms.HelpProvider Help;
        private MyToolTip toolTip1;

        /// <summary>
        /// tGk.Table holds only the rows keyed in for the current statement; save writes them and
        /// then clears it.
        /// </summary>
        TGk tGk;
        protected DataView Gk;
        protected DataRowView row;
        protected TKonto tKonto;
        protected DataView Konto;
        protected TUra tUra;
        protected DataView Ura;
        protected TDobav tDobav;
        DataView Dobav;
        UraTrazi Trazi;

        /// <summary>
        /// Konto value put into every new row: "Prj" plus the 1-based combo index for a private
        /// account, or User.Kpl[32] for a business one.
        /// </summary>
        private string plZiro;       // placatelj
        /// <summary>
        /// Payer code: the Plezt filter in DefaultData, and the value Output_R writes to Vrvez or
        /// Konto depending on the direction.
        /// </summary>
        private string Pla;          // placatelj
        protected string mKonto;     // kupac/dobavljac
        private double Prenos;       // Predhodni iznos
        /// <summary>
        /// Cursor mode carried between GridRowEnter calls: 0 after a payment was entered in column
        /// 1, 1 after a receipt in column 2.
        /// </summary>
        private int Xred;

        /// <summary>
        /// Primici holds the Uplata cell text and Izdaci the Placa cell text; an empty string means
        /// that side was not entered.
        /// </summary>
        protected string Primici;        // placa: DUG/POTR
        protected string Izdaci;         // placa: kupac/dobavljac
        private string mUra;         // broj racuna
        private string cNaz;         // naziv konta
        protected string mKup;           // uplatitelj: kupac
        protected string mDob;           // uplatitelj: dobavljac

        private BindingManagerBase bmb1;

        public GkZiroBase()
        {
            Pla = "";
            mKonto = "";
            Primici = ""; Izdaci = "";

            tGk = new TGk();
            Gk  = new DataView(tGk.Table);

            // The row handlers read and write these columns by name, so they must exist before the
            // view is bound.
            string[] polja = { "rbr", "placa", "uplata", "dUra", "Ura", "dKonto", "Konto" };
            Data.AddTableColumns(tGk.Table, polja);
            // A row's receipt or payment left empty is 0, as the balance sums them.
            tGk.Table.Columns["placa"].DefaultValue = tGk.Table.Columns["uplata"].DefaultValue = 0.0;

            tKonto = new TKonto();
            tKonto.Da.Fill(tKonto.Table);
            Konto  = new DataView(tKonto.Table);
            // Sorted by Konto so DefSaveData can use Konto.Find with an account code.
            Konto.Sort = "Konto";

            tUra = new TUra();
            // The filter is appended as a new WHERE clause, so the adapter's base SELECT must not
            // already contain one; only open invoices with MkMp='U' are loaded.
            string oldSql = tUra.Da.SelectCommand.CommandText;
            tUra.Da.SelectCommand.CommandText = oldSql + " WHERE MkMp='U' and ZatOb=0 ORDER BY rokpl DESC";
            tUra.Da.Fill(tUra.Table);
            Ura = new DataView(tUra.Table);
            // Find in DefSaveData searches on the sort key, so the sort must stay on Ura for
            // invoice lookups.
            Ura.Sort = "Ura";

            tDobav = new TDobav();
            tDobav.Da.Fill(tDobav.Table);
            Dobav = new DataView(tDobav.Table);
            // Sorted by supplier code so Dobav.Find(mDob) returns the supplier's name.
            Dobav.Sort = "konto";

            Trazi = new UraTrazi();

            // The handler is attached before InitializeComponent, but the controls it writes to
            // are only created by that call.
            bmb1 = this.BindingContext[Gk];
            bmb1.PositionChanged += new EventHandler(bmb1_Position);

            InitializeComponent();

            Text = "Žiro račun - " + User.Naziv;
            BtnSave.Enabled = User.Valid;
            Help.HelpNamespace = User.WebHelp + "ZiroRacun.htm";

            // Dialog setup
            Grid.DataSource = Gk;
            Grid.AdjustWidth = 1;
            Grid.ColArray = new String[] { "rbr", "isplata", "uplata", "Konto", "Ura", "Datum" };
            Grid.ReadOnly = false;
            Grid.ExitTo = BtnSave;

           // privatni žiroračun
            if (User.Iban.IndexOf(";") > 0)
            {
                string[] ZiroRn = User.Iban.Split(";".ToCharArray());
                label8.Text = "Privatni žiro račun " + ZiroRn[0];
                BankCb.Items.Clear();
                BankCb.Items.AddRange(ZiroRn);
                BankCb.SelectedIndex = 0;
                BankCb.Visible = true;
                plZiro = "Prj" + (BankCb.SelectedIndex + 1);
            }
            else
            {
                // poslovni žiroračun
                plZiro = User.Kpl[32];
                Pla = User.Kpl[5];
                DefaultData();
            }
        }

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Builds the layout. The wiring that matters is panel1.Validated to DataSetup,
        /// BankCb.SelectedIndexChanged, BtnSave.Click, and the grid's ColKeyDown, CellEnter and
        /// Leave events.
        /// </summary>
        private void InitializeComponent()
        {
          this.Grid = new myGridView();
          this.panel1 = new System.Windows.Forms.Panel();
          this.BankCb = new System.Windows.Forms.ComboBox();
          this.PredhodnoStanje = new Altetro.NumEdit();
          this.label5 = new System.Windows.Forms.Label();
          this.Info = new System.Windows.Forms.Label();
          this.label8 = new System.Windows.Forms.Label();
          this.ZapTbl = new Altetro.BrojEdit();
          this.Datum = new Altetro.DateEdit();
          this.label1 = new System.Windows.Forms.Label();
          this.label3 = new System.Windows.Forms.Label();
          this.BtnExit = new Altetro.ExitBtn();
          this.BtnSave = new Altetro.SaveBtn();
          this.Stanje = new Altetro.NumEdit();
          this.Isplaceno = new Altetro.NumEdit();
          this.Uplaceno = new Altetro.NumEdit();
          this.toolTip1 = new Altetro.MyToolTip(this.components);
          this.Help = new System.Windows.Forms.HelpProvider();
          ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
          this.panel1.SuspendLayout();
          this.SuspendLayout();
          // 
          // Grid
          // 
          this.Grid.AdjustWidth = 0;
          this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
          this.Grid.DataMember = "";
          this.Grid.Location = new System.Drawing.Point(0, 95);
          this.Grid.Name = "Grid";
          this.Grid.ReadOnly = true;
          this.Grid.Size = new System.Drawing.Size(792, 392);
          this.Grid.TabIndex = 1;
          this.Grid.ColKeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_ColKeyDown);
          this.Grid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridRowEnter);
          this.Grid.Leave += new System.EventHandler(this.Grid_Leave);
          // 
          // panel1
          // 
          this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.panel1.Controls.Add(this.BankCb);
          this.panel1.Controls.Add(this.PredhodnoStanje);
          this.panel1.Controls.Add(this.label5);
          this.panel1.Controls.Add(this.Info);
          this.panel1.Controls.Add(this.label8);
          this.panel1.Controls.Add(this.ZapTbl);
          this.panel1.Controls.Add(this.Datum);
          this.panel1.Controls.Add(this.label1);
          this.panel1.Controls.Add(this.label3);
          this.panel1.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.panel1.Location = new System.Drawing.Point(0, 0);
          this.panel1.Name = "panel1";
          this.panel1.Size = new System.Drawing.Size(792, 95);
          this.panel1.TabIndex = 0;
          this.panel1.Validated += new System.EventHandler(this.DataSetup);
          // 
          // BankCb
          // 
          this.BankCb.Font = new System.Drawing.Font("Comic Sans MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.BankCb.Items.AddRange(new object[] {
            "Prj1"});
          this.BankCb.Location = new System.Drawing.Point(410, 2);
          this.BankCb.Name = "BankCb";
          this.BankCb.Size = new System.Drawing.Size(245, 30);
          this.BankCb.TabIndex = 0;
          this.BankCb.Visible = false;
          this.BankCb.SelectedIndexChanged += new System.EventHandler(this.BankCb_SelectedIndexChanged);
          // 
          // PredhodnoStanje
          // 
          this.PredhodnoStanje.DisplayMask = "N2";
          this.PredhodnoStanje.Location = new System.Drawing.Point(640, 63);
          this.PredhodnoStanje.MaxLength = 13;
          this.PredhodnoStanje.Name = "PredhodnoStanje";
          this.PredhodnoStanje.Size = new System.Drawing.Size(123, 26);
          this.PredhodnoStanje.TabIndex = 3;
          this.PredhodnoStanje.Text = "0,00";
          this.PredhodnoStanje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.PredhodnoStanje.Value = 0;
          // 
          // label5
          // 
          this.label5.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label5.Location = new System.Drawing.Point(533, 67);
          this.label5.Name = "label5";
          this.label5.Size = new System.Drawing.Size(106, 19);
          this.label5.TabIndex = 2;
          this.label5.Text = "Deviza   EUR";
          // 
          // Info
          // 
          this.Info.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.Info.Location = new System.Drawing.Point(2, 72);
          this.Info.Name = "Info";
          this.Info.Size = new System.Drawing.Size(494, 26);
          this.Info.TabIndex = 3;
          this.Info.Text = "Info";
          // 
          // label8
          // 
          this.label8.Font = new System.Drawing.Font("Comic Sans MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label8.Location = new System.Drawing.Point(1, 1);
          this.label8.Name = "label8";
          this.label8.Size = new System.Drawing.Size(790, 30);
          this.label8.TabIndex = 4;
          this.label8.Text = "Opcinski žiroračun";
          this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // ZapTbl
          // 
          this.ZapTbl.Location = new System.Drawing.Point(275, 36);
          this.ZapTbl.MaxLength = 5;
          this.ZapTbl.Name = "ZapTbl";
          this.ZapTbl.Size = new System.Drawing.Size(53, 26);
          this.ZapTbl.TabIndex = 1;
          this.ZapTbl.Text = "";
          this.toolTip1.SetToolTip(this.ZapTbl, "Fb Medunarodni broj");
          this.ZapTbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          // 
          // Datum
          // 
          this.Datum.Flags = 65536;
          this.Datum.Location = new System.Drawing.Point(492, 36);
          this.Datum.Name = "Datum";
          this.Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
          this.Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
          this.Datum.Size = new System.Drawing.Size(94, 26);
          this.Datum.TabIndex = 2;
          this.Datum.Text = "";
          this.Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          // 
          // label1
          // 
          this.label1.Location = new System.Drawing.Point(182, 39);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(90, 21);
          this.label1.TabIndex = 0;
          this.label1.Text = "FBr  broj";
          // 
          // label3
          // 
          this.label3.Location = new System.Drawing.Point(419, 39);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(69, 21);
          this.label3.TabIndex = 1;
          this.label3.Text = "Datum";
          // 
          // BtnExit
          // 
          this.BtnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.BtnExit.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.BtnExit.Location = new System.Drawing.Point(520, 529);
          this.BtnExit.Name = "BtnExit";
          this.BtnExit.Size = new System.Drawing.Size(120, 30);
          this.BtnExit.TabIndex = 3;
          this.BtnExit.Text = "&Izlaz";
          // 
          // BtnSave
          // 
          this.BtnSave.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.BtnSave.Location = new System.Drawing.Point(150, 529);
          this.BtnSave.Name = "BtnSave";
          this.BtnSave.Size = new System.Drawing.Size(120, 30);
          this.BtnSave.TabIndex = 2;
          this.BtnSave.Text = "&Snimi";
          this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
          // 
          // Stanje
          // 
          this.Stanje.DisplayMask = "N2";
          this.Stanje.Location = new System.Drawing.Point(345, 487);
          this.Stanje.MaxLength = 13;
          this.Stanje.Name = "Stanje";
          this.Stanje.Size = new System.Drawing.Size(120, 26);
          this.Stanje.TabIndex = 4;
          this.Stanje.Text = "0,00";
          this.Stanje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.Stanje.Value = 0;
          // 
          // Isplaceno
          // 
          this.Isplaceno.DisplayMask = "N2";
          this.Isplaceno.Location = new System.Drawing.Point(527, 488);
          this.Isplaceno.MaxLength = 13;
          this.Isplaceno.Name = "Isplaceno";
          this.Isplaceno.Size = new System.Drawing.Size(121, 26);
          this.Isplaceno.TabIndex = 5;
          this.Isplaceno.Text = "0,00";
          this.Isplaceno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.Isplaceno.Value = 0;
          // 
          // Uplaceno
          // 
          this.Uplaceno.DisplayMask = "N2";
          this.Uplaceno.Location = new System.Drawing.Point(648, 488);
          this.Uplaceno.MaxLength = 13;
          this.Uplaceno.Name = "Uplaceno";
          this.Uplaceno.Size = new System.Drawing.Size(121, 26);
          this.Uplaceno.TabIndex = 6;
          this.Uplaceno.Text = "0,00";
          this.Uplaceno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.Uplaceno.Value = 0;
          // 
          // DlgGkZiro
          // 
          this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
          this.ClientSize = new System.Drawing.Size(792, 573);
          this.Controls.Add(this.Grid);
          this.Controls.Add(this.panel1);
          this.Controls.Add(this.BtnExit);
          this.Controls.Add(this.BtnSave);
          this.Controls.Add(this.Stanje);
          this.Controls.Add(this.Isplaceno);
          this.Controls.Add(this.Uplaceno);
          this.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
          this.Name = "DlgGkZiro";
          this.Help.SetShowHelp(this, true);
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Text = "Preuzimanje GK";
          ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
          this.panel1.ResumeLayout(false);
          this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// For index i the account becomes "Prj(i+1)"; the payer comes from settings slot 5 for i=0
        /// and slots 66–69 for i=1–4. Any higher index keeps the previous payer. The balance and
        /// statement number are then reloaded.
        /// </summary>
        void BankCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            plZiro = "Prj" + (BankCb.SelectedIndex + 1);
            switch (BankCb.SelectedIndex)
            {
                case 0: Pla = User.Kpl[5]; break;
                case 1: Pla = User.Kpl[66]; break;
                case 2: Pla = User.Kpl[67]; break;
                case 3: Pla = User.Kpl[68]; break;
                case 4: Pla = User.Kpl[69]; break;
            }

            DefaultData();
        }

        /// <summary>
        /// Sums this year's ledger rows for the payer into an opening balance and takes the next
        /// statement number and date from the last row. The reader uses column positions 0, 1, 3
        /// and 4 of the gk table.
        /// </summary>
        private void DefaultData()
        {
            int Rbr = 1;
            double Iznos = 0.0;

            // Pla goes in as a parameter. The year bounds are put into the SQL text as strings
            // taken from User.
            string sqlTxt = "SELECT * FROM gk WHERE Plezt = @pla and Vrvez <> '*' "
                          + "and dokum between '" + User.PrviPrvi + "' and '" + User.KrajGodine + "' ORDER by dokum";

           FbConnection conn = new MyConn().Conn;
            var cmd = new FbCommand(sqlTxt, conn);
            cmd.Parameters.AddWithValue("@pla", Pla);
            conn.Open();
            FbDataReader tbl = cmd.ExecuteReader();
            int Brojac = 0;
            string JBroj = "";
            // With no rows the date stays today, so the next date becomes tomorrow.
            DateTime LastD = DateTime.Now;

            // An amount counts positive when column 1 equals the payer and negative otherwise. For
            // example, a row of 100 for the payer and one of 30 for someone else give 70. Because
            // rows come ordered by dokum, the last row read supplies the number and date.
            while (tbl.Read())
            {
                double prenos = Convert.ToDouble(tbl.GetDouble(3));

                if (tbl.GetString(1).Trim() == Pla)
                    Iznos += prenos;
                else
                    Iznos -= prenos;

                JBroj = tbl.GetString(0);
                LastD = tbl.GetDateTime(4);
                Brojac++;

            }
            tbl.Close();
            conn.Close();

            // The new statement is dated the day after the last booked document.
            User.Datum = LastD.AddDays(1);

            // A last number of "12" gives 13. Text that is not numeric, or a value above 32767,
            // throws, leaving Rbr at 1. The message appears only when rows were read and the
            // number is not empty.
            try
            {
                Rbr = Convert.ToInt16(JBroj) + 1;
            }
            catch (Exception)
            {
                if (Brojac > 0 && JBroj != "")
                    Javi.Poruka(" Broj '" + JBroj + "' nije broj fb. izvoda");
            }

            ZapTbl.Value = Rbr;
            Stanje.Value = Iznos;

            MyInit();
        }

        /// <summary>
        /// Resets the header for a new statement. The computed balance becomes the previous
        /// balance, so after a save the closing balance carries into the next statement.
        /// </summary>
        private void MyInit()
        {
            Datum.Value = User.Datum;
            PredhodnoStanje.Value = Stanje.Value;
            Isplaceno.Value = 0;
            Uplaceno.Value = 0;
            if (User.Iban.IndexOf(";") == -1)
                ZapTbl.Focus();
            else
                BankCb.Focus();
        }

        // Datum i rbr su dobri ?
        private void DataSetup(object sender, EventArgs e)
        {
            if (BtnExit.Focused == true) return;

            User.Datum  = Datum.Value;
            Prenos = PredhodnoStanje.Value;
            if (Gk.Count > 0)
            {
                tGk.Table.Clear();
            }
            panel1.Enabled = false;
        }

        /// <summary>
        /// Position -1 means the view has no current row. Totals are recomputed over all rows on
        /// every move.
        /// </summary>
        private void bmb1_Position(object sender, EventArgs e)
        {
            if (bmb1.Position == -1) return;

            double U = 0; double I = 0;
            foreach (DataRowView R in Gk)
            {
                U += Convert.ToDouble(R["Uplata"]);
                I += Convert.ToDouble(R["Placa"]);
            }
            Isplaceno.Value = U;
            Uplaceno.Value = I;
            // The balance is the previous balance plus the receipts less the payments.
            Stanje.Value    = PredhodnoStanje.Value + I - U;
            row = Gk[bmb1.Position];
            // A new row gets the statement number, account, date and description as defaults.
            // mKonto is cleared so the previous row's account is not reused.
            if (row.IsNew)
            {
                mKonto = "";
                row["Ura"]  = ZapTbl.Text;
                row["Konto"]   = plZiro;
                row["Datum"]   = User.Datum;
                row["Opis"]    = User.Op;
            }
        }

        // pravila za unos u gk
        private void GridRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0:
                    if (Xred == 1)
                        SendKeys.Send("{TAB}");
                    break;
                // A non-empty Placa is resolved into account and invoice before the cursor moves
                // on. The check against the save button stops this when the cell is entered while
                // focus is going to the button.
                case 1:
                    Izdaci = row["Placa"].ToString().Trim();
                    if (Izdaci != "")
                    {
                        if (BtnSave.Focused == true) return;
                        Xred = 0; // za upis je neparni izvod
                        Primici = "";// ne racuna pocetni saldo
                        DefSaveData();
                        SendKeys.Send("{TAB}");
                    }
                    break;

                // A non-empty Uplata switches to receipt mode and lets the subclass resolve the
                // account.
                case 2: // potrazuje -> ura, konto
                    Primici = row["Uplata"].ToString().Trim();
                    if (Primici != "")
                    {
                        Izdaci = "";
                        Xred = 1; // stanje je u parnom izvodu
                        DefPKonto();
                    }
                    // With no resolved account the cursor is sent back with Shift+Tab, so an
                    // account must be entered before moving forward.
                    if (mKonto == "")
                    {
                        Xred = 0; SendKeys.Send("+{TAB}"); if (Xred == 0) SendKeys.Send("+{TAB}");
                    }
                    else if (row["Konto"].ToString() != "")
                        SendKeys.Send("{TAB}");
                    break;

                case 3:
                    if (Xred == 1) SendKeys.Send("{TAB}");
                    break;
                case 4:
                    // In payment mode a zero Placa sends the cursor back; otherwise the cell is
                    // skipped.
                    if (Xred == 0 && Convert.ToDouble(row["Placa"]) == 0) SendKeys.Send("+{TAB}");
                    else if (Xred == 0) SendKeys.Send("{TAB}");
                    break;
                // A receipt row with a zero Uplata goes back. Every other row is completed by
                // Output_R on reaching the last column.
                case 5:
                    if (Xred == 1 && Convert.ToDouble(row["Uplata"]) == 0)
                    {
                        SendKeys.Send("+{TAB}");
                        break;
                    }
                    Output_R();
                    SendKeys.Send("{TAB}");
                    break;
            }
        }

        /// <summary>
        /// Puts the amount into Uplata in both directions and sets the two account columns by
        /// direction. For example, a payment of 50 gives Uplata 50, Konto mKonto and Vrvez the
        /// payer. A receipt gives Konto the payer and Vrvez mKonto.
        /// </summary>
        private void Output_R()
        {
            double P = Convert.ToDouble(row["Placa"]);
            double U = Convert.ToDouble(row["Uplata"]);
            if (P != 0)
            {
                row["Konto"] = mKonto;
                row["Uplata"]   = P;
                row["Vrvez"]  = Pla;
            }
            else
            {
                row["Konto"] = Pla;
                row["Uplata"]   = U;
                row["Vrvez"]  = mKonto;
            }
        }

        protected virtual void Grid_ColKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Parses the payment text. With no slash, the whole text is the account. "123/45" gives
        /// supplier "123", invoice from "45", and account Kpl[2]+"123". For "2200/123 77" the slash
        /// is at index 4, giving supplier "123", invoice from index 9, and account "2200/123".
        /// Returns the account, or "" when the user declines to create an unknown account.
        /// </summary>
        private string DefSaveData()
        {
            row["Ura"] = "";
            mUra = "";
            cNaz = User.cSlovima;

            int Cm = Izdaci.IndexOf("/");

            if (Cm > 0)
            {
                if (Cm == 3)
                {
                    mDob = Izdaci.Substring(0, 3);
                    mUra = Udf.LSN(Izdaci.Substring(4)); // Ura
                    mKonto = User.Kpl[2] + mDob;
                }
                else
                {
                    mDob = Izdaci.Substring(Cm + 1, Math.Min(3, Izdaci.Length - Cm - 1));
                    if (Izdaci.Length > Cm + 5) mUra = Udf.LSN(Izdaci.Substring(Cm + 5));
                    mKonto = Izdaci.Substring(0, Math.Min(Cm + 4, Izdaci.Length));
                }
            }
            else
                mKonto = Izdaci;

            // Konto stavke
            int kRow = Konto.Find(mKonto);
            if (kRow > -1)
                cNaz = Konto[kRow]["Naziv"].ToString();
            else
                if (Cm == -1)
                {
                    if (Javi.Poruka(Poruka.Pitanje, "Upisati novo glavno Konto " + mKonto + " ?") == DialogResult.Yes)
                        KontoId.AddNew(tKonto, mKonto);
                    else
                        return "";
                }
            Info.Text = "Klijent: " + cNaz;

            // The invoice search is skipped when the invoice is "BO".
            if (Cm > 0)
            {
                if (mUra != "BO")
                {
                    // Only the supplier's open invoices stay visible; quotes are doubled so the
                    // code is a valid filter literal.
                    Ura.RowFilter = "Idk ='" + mDob.Replace("'", "''") + "'";
                    if (Ura.Count > 0)
                    {
                        int d = Dobav.Find(mDob);
                        if (d > -1) cNaz = Dobav[d]["Naziv"].ToString();

                        int Iu;
                        // Looks the invoice up by number. When it is missing, the picker opens
                        // with the supplier's name. A pick is looked up again by its number; a
                        // cancel (-1 or less) ends the loop. The sort is set back to Ura before
                        // each Find.
                        while (true)
                        {
                            Iu = Ura.Find(mUra);
                            if (Iu >= 0) break;
                            Ura.Sort = "Ura";
                            Iu = UraTrazi.Run(Ura, cNaz);
                            if (Iu <= -1) break;
                            mUra = Ura[Iu]["Ura"].ToString();
                            Ura.Sort = "Ura";
                        }
                        Ura.Sort = "Ura";
                        // No invoice chosen: the row is marked "NEMA URE" and Placa becomes
                        // supplier/BO.
                        if (Iu < 0)
                        {
                            mUra = "BO";
                            row["Vrvez"]  = "NEMA URE";
                            row["Placa"] = mDob + '/' + mUra; // Konto se ne mjenja
                            return mKonto;
                        }
                        row["Uplata"]    = Convert.ToDouble(Ura[Iu]["Ducat"]) - Convert.ToDouble(Ura[Iu]["uplata"]);
                        row["Ura"]       = Ura[Iu]["Ura"];
                        row["dUra"]      = Convert.ToDateTime(Ura[Iu]["Datum"]).ToString("dd-MM-yyyy");
                        row["Uplata"]    = 0;
                        mUra = Ura[Iu]["Ura"].ToString();
                    }
                    else
                    {   // nema nijedne robne URE za tog dobavljaca
                        Javi.Poruka("Nema robnih IZLAZNIH RAČUNA !!");
                        mUra = "";
                    }

                    // Rewrites Placa in the same form it was typed, with the resolved invoice
                    // number.
                    if (Cm == 3)
                        Izdaci = mDob + '/' + mUra;
                    else
                        Izdaci = mKonto + '/' + mUra;
                    row["Placa"] = Izdaci;
                    row["Vrvez"]  = "Naplata: " + mUra.Trim();
                }
                else
                    row["Vrvez"] = "NEMA URE";
            }

            return mKonto;
        }

        /// <summary>
        /// Receipt hook called from GridRowEnter, which discards the returned value.
        /// </summary>
        protected virtual int DefPKonto()
        {
            return 2;
        }

        /// <summary>
        /// On leaving the grid, deletes rows whose two amounts sum to zero and recomputes the
        /// totals before focus goes to save.
        /// </summary>
        private void Grid_Leave(object sender, EventArgs e)
        {
            double U = 0.0;
            double I = 0.0;
            double pU, pI;

            foreach (DataRowView Row in Gk)
            {
                pU = Convert.ToDouble(Row["Uplata"]);
                pI = Convert.ToDouble(Row["Placa"]);
                U += pU;
                I += pI;
                if ((pU + pI) == 0.0)
                    Row.Delete();
            }
            Isplaceno.Value = U;
            Uplaceno.Value = I;
            // The balance is recomputed from the opening balance.
            Stanje.Value = PredhodnoStanje.Value + I - U;

            BtnSave.Focus();
        }

        /// <summary>
        /// The steps run in order: unlock the header, let the subclass close invoices before the
        /// adapter writes, clear the rows, then advance the statement number and date and reset the
        /// header.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            panel1.Enabled = true;
            ZatvoriRacune();
            tGk.Da.Update(tGk.Table);
            tGk.Table.Clear();

            //Nakon upisa se stvaraju novi defoltni pocetni parametri
            ZapTbl.Value++;
            User.Datum = User.Datum.AddDays(1.0);
            MyInit();

            Refresh();
        }

        protected virtual void ZatvoriRacune() { }
    }
}
