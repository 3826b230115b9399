/*
 * When the date field is left, the form reads the payouts of that date from ISPLATE. It then
 * writes page B values into those rows, totals them for page A, and lists page A's lines in a
 * table of its own. Both grids are bound in the constructor to views that live as long as the
 * form, so each new read changes what they show in place. The steps must run in order: page A sums
 * the Neto that page B writes, and the form lines use BrojOsoba from page B. The print buttons
 * pass the whole form to the report classes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// JOPPD of the payouts (PlaMenu "JOPPD PRIMICI"): the payouts of one date are page B, one row
    /// per payout (PlaJOPPDRep2 prints them by JppodStranaB); their totals are page A, the rows of
    /// Obrazac (PlaJOPPDRep). PlaNopJOPPD builds on it with its own query and page B.
    /// </summary>
    public class PlaJOPPD : Form
    {
        protected Label Label1, Label2, Label3, Label4;
        public DateEdit Datum;
        protected DateEdit PoDat;
        protected TextBox Oznaka;
        protected DataGridView StranaA, StranaB;
        protected PrintBtn IspisA, IspisB;
        protected ExitBtn Odustat;
        protected HelpProvider Help;

        /// <summary>
        /// Its select text and parameters are rewritten on every read in Datum_Leave.
        /// </summary>
        protected TIsplate tIsplate;
        public DataView Isplate;
        private DataTable obrazac;
        public DataView Obrazac;
        public DateTime DatumIzv;
        public string OznakaIzv = "";
        /// <summary>Kind of report: 1 original.</summary>
        public string VrstaIzv = "1";
        public int BrojOsoba;

        /// <summary>Page B columns: caption=font style=field=width; from the second on in pairs of equal width.</summary>
        public string[] JppodStranaB = new string[]
        {
            "Red. br.=1=Red=40",
            "Šifra općine prebivališta=0=OPCINA=70", "Šifra općine rada=0=OPCINA=70",
            "OIB stjecatelja=0=OIB=90", "Ime i prezime=0=RADNIK=90",
            "Oznaka stjecatelja=0=IZVOR=60", "Oznaka primitka=0=PRIMITAK=60",
            "Razdoblje od=0=DatObr=70", "Razdoblje do=0=NazObr=70",
            "Bruto=0=BRUTO=70", "Izdatak=0=IZDATAK=70",
            "Doprinos I. stup=0=DOPRINOS_IZ=70", "Doprinos II. stup=0=STAZ=70",
            "Doprinos na=0=DOPRINOS_NA=70", "Dohodak=0=Dohodak=70",
            "Porez=0=POREZ=70", "Prirez=0=PRIREZ=70",
            "Neto=0=Neto=70", "Strana=0=PP=70"
        };

        // Page A totals, by the page A line they fill.
        protected double bruto, izdatak, doprinosIz, staz, doprinosNa, porez, prirez, neto;

        public PlaJOPPD()
        {
            tIsplate = new TIsplate();
            // Adds the working columns that CalcStranaB fills. This must happen before the view is
            // created and before the first Fill.
            Data.AddTableColumns(tIsplate.Table, "PP", "Red", "VrstaR", "DatObr", "NazObr", "Isl010", "Dohodak", "Neto");
            Isplate = new DataView(tIsplate.Table);

            // Three text columns: line number, description and a preformatted amount. FillObrazac
            // rebuilds the rows for each date.
            obrazac = new DataTable("OBRAZAC");
            obrazac.Columns.Add("Br.");
            obrazac.Columns.Add("Odnos prema osiguranoj osobi");
            obrazac.Columns.Add("Šifra plaćanja");
            Obrazac = new DataView(obrazac);

            InitializeComponent();

            Text = "JOPPD - " + User.Naziv;
            Help.HelpNamespace = User.WebHelp + "#Plaće_Obrasci_JOPPD";
            // Only sets the starting date; nothing is read until the field is left.
            Datum.Value = DateTime.Now;
            StranaA.DataSource = Obrazac;
            StranaB.DataSource = Isplate;
        }

        private void InitializeComponent()
        {
            Label1 = new Label { Text = "JOPPD", Location = new Point(12, 9), Size = new Size(300, 20), Font = new Font("Arial", 12F, FontStyle.Bold) };
            Label2 = new Label { Text = "II. Izračun plaće : Isplate na dan", Location = new Point(12, 40), Size = new Size(230, 20) };
            Label3 = new Label { Text = "Oznaka izvješća", Location = new Point(12, 70), Size = new Size(230, 20) };
            Label4 = new Label { Text = "IZVJEŠĆE O PRIMICIMA, POREZU NA DOHODAK I PRIREZU TE DOPRINOSIMA", Location = new Point(320, 9), Size = new Size(460, 20) };
            PoDat = new DateEdit { Name = "PoDat", Location = new Point(250, 40), Size = new Size(75, 20), Visible = false };
            Datum = new DateEdit { Name = "Datum", Location = new Point(250, 40), Size = new Size(75, 20) };
            Oznaka = new TextBox { Name = "Oznaka", Location = new Point(250, 70), Size = new Size(75, 20), ReadOnly = true };
            StranaA = new DataGridView { Name = "StranaA", Location = new Point(12, 100), Size = new Size(760, 200), ReadOnly = true, AllowUserToAddRows = false };
            StranaB = new DataGridView { Name = "StranaB", Location = new Point(12, 310), Size = new Size(760, 200), ReadOnly = true, AllowUserToAddRows = false };
            IspisA = new PrintBtn { Name = "IspisA", Text = "Strana A", Location = new Point(12, 520) };
            IspisB = new PrintBtn { Name = "IspisB", Text = "Strana B", Location = new Point(120, 520) };
            Odustat = new ExitBtn { Name = "Odustat", Text = "Izlaz", Location = new Point(680, 520) };
            Help = new HelpProvider();

            Datum.Leave += new EventHandler(Datum_Leave);
            IspisA.Click += new EventHandler(IspisA_Click);
            IspisB.Click += new EventHandler(IspisB_Click);
            Odustat.Click += new EventHandler(Odustat_Click);

            ClientSize = new Size(784, 560);
            Controls.AddRange(new Control[] { Label1, Label2, Label3, Label4, PoDat, Datum, Oznaka, StranaA, StranaB, IspisA, IspisB, Odustat });
            StartPosition = FormStartPosition.CenterScreen;
            Name = "PlaJOPPD";
        }

        [STAThread]
        public static DialogResult Run()
        {
            PlaJOPPD dialog = new PlaJOPPD();
            return dialog.ShowDialog();
        }

        /// <summary>
        /// Reads the payouts of the date, then builds page B, page A and the form.
        /// </summary>
        protected virtual void Datum_Leave(object sender, EventArgs e)
        {
            // When the focus has gone to Izlaz, nothing is read, so leaving the form does not
            // start a query or the empty-result message.
            if (Odustat.Focused)
                return;

            DatumIzv = Datum.Value;
            // The report mark is derived from the date's text as the field shows it, not from its
            // value.
            OznakaIzv = PlaData.JoppdBroj(Datum.Text);
            Oznaka.Text = OznakaIzv;

            // Fill adds to the rows already present, so the previous date's payouts are removed
            // first.
            if (Isplate.Count > 0)
                tIsplate.Table.Clear();
            tIsplate.SelectCmnd.CommandText = "SELECT * FROM ISPLATE WHERE DATUM = @DATUM ORDER BY OIB, ID";
            tIsplate.SelectCmnd.Parameters.Clear();
            // Date drops the time of day, which Datum carries from DateTime.Now.
            tIsplate.SelectCmnd.Parameters.Add("@DATUM", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = Datum.Value.Date;
            tIsplate.Da.Fill(tIsplate.Table);

            // With no payouts, none of the three steps runs and the focus moves to Izlaz.
            if (Isplate.Count == 0)
            {
                Javi.Poruka("Nema zapisa za izvješće!");
                Odustat.Focus();
                return;
            }

            // CalcStranaA sums the Neto this step writes, and FillObrazac prints the totals and
            // BrojOsoba, so this order must be kept.
            CalcStranaB();
            CalcStranaA();
            FillObrazac();

            if (StranaA.Visible)
                StranaA.Focus();
        }

        /// <summary>
        /// Page B: numbers the rows (six to a page), counts the persons by OIB (rows come sorted
        /// by OIB) and works out each payout's income and net.
        /// </summary>
        protected virtual void CalcStranaB()
        {
            BrojOsoba = 0;
            string oib = null;
            int pp = 1;
            int row = 1;
            // Isplate has no Sort, so rows come in query order, OIB then ID. A person is counted
            // at each change of OIB; the OIBs A, A, B give 2, which matches distinct persons only
            // because the query groups them.
            foreach (DataRowView drv in Isplate)
            {
                if (oib != drv["OIB"].ToString())
                {
                    oib = drv["OIB"].ToString();
                    BrojOsoba++;
                }
                // Income is gross less expense and both pension contributions. With BRUTO 1000,
                // IZDATAK 0, DOPRINOS_IZ 150 and STAZ 50, dohodak is 800; with POREZ 80 and PRIREZ
                // 8, Neto is 800 + 0 − 80 − 8 = 712.
                double dohodak = Iznos(drv, "BRUTO") - Iznos(drv, "IZDATAK") - Iznos(drv, "DOPRINOS_IZ") - Iznos(drv, "STAZ");
                drv.BeginEdit();
                drv["PP"] = pp;
                drv["Red"] = row++;
                // Runs after row has already moved past this row's number. With 12 payouts, rows 1
                // to 5 get PP 1 and rows 6 to 11 get PP 2. After row 11 the counter is 12, which
                // is not below 12, so row 12 also stays on PP 2.
                if (row % 6 == 0 && row < Isplate.Count) pp++;
                drv["VrstaR"] = 0;
                // Empty dates give empty text. Other values are written as day.month.year text for
                // the period columns.
                drv["DatObr"] = drv["KNTO"] == DBNull.Value ? "" : Convert.ToDateTime(drv["KNTO"]).ToString("dd.MM.yyyy");
                drv["NazObr"] = drv["POPNTO"] == DBNull.Value ? "" : Convert.ToDateTime(drv["POPNTO"]).ToString("dd.MM.yyyy");
                drv["Isl010"] = drv["PRIMITAK"];
                drv["Dohodak"] = Math.Round(dohodak, 2);
                drv["Neto"] = Math.Round(dohodak + Iznos(drv, "IZDATAK") - Iznos(drv, "POREZ") - Iznos(drv, "PRIREZ"), 2);
                drv.EndEdit();
            }
        }

        /// <summary>
        /// Page A: the totals of page B.
        /// </summary>
        protected void CalcStranaA()
        {
            // Reset so that reading a second date does not add to the first date's totals.
            bruto = izdatak = doprinosIz = staz = doprinosNa = porez = prirez = neto = 0;
            foreach (DataRowView drv in Isplate)
            {
                bruto += Iznos(drv, "BRUTO");
                izdatak += Iznos(drv, "IZDATAK");
                doprinosIz += Iznos(drv, "DOPRINOS_IZ");
                staz += Iznos(drv, "STAZ");
                doprinosNa += Iznos(drv, "DOPRINOS_NA");
                porez += Iznos(drv, "POREZ");
                prirez += Iznos(drv, "PRIREZ");
                // Sums the Neto rounded on page B, while the other totals sum the raw columns.
                neto += Iznos(drv, "Neto");
            }
        }

        /// <summary>
        /// The lines of page A, as PlaJOPPDRep prints them.
        /// </summary>
        protected void FillObrazac()
        {
            obrazac.Clear();
            Red("I.", "Datum izvješća", DatumIzv.ToString("dd.MM.yyyy"));
            Red("II.", "Oznaka izvješća", OznakaIzv);
            Red("", "Vrsta izvješća", VrstaIzv);
            Red("III.", "Broj osoba za koje se podnosi izvješće", BrojOsoba.ToString());
            // Counts rows, one per payout, whereas the previous line counts persons.
            Red("", "Broj redaka na stranici B", Isplate.Count.ToString());
            // Total advance is tax plus surtax. Like all amounts here, it is formatted with "n2"
            // in the current culture.
            Red("IV.1", "Ukupni iznos predujma poreza i prireza", (porez + prirez).ToString("n2"));
            Red("1.1", "Porez na dohodak", porez.ToString("n2"));
            Red("1.2", "Prirez porezu na dohodak", prirez.ToString("n2"));
            Red("V.1", "Doprinos za mirovinsko osiguranje, I. stup", doprinosIz.ToString("n2"));
            Red("V.2", "Doprinos za mirovinsko osiguranje, II. stup", staz.ToString("n2"));
            Red("V.3", "Doprinos za zdravstveno osiguranje", doprinosNa.ToString("n2"));
            Red("VI.", "Ukupni bruto primitak", bruto.ToString("n2"));
            Red("", "Izdatak", izdatak.ToString("n2"));
            Red("", "Neto isplata", neto.ToString("n2"));
        }

        private void Red(string br, string opis, string iznos)
        {
            obrazac.Rows.Add(br, opis, iznos);
        }

        protected static double Iznos(DataRowView drv, string col)
        {
            object o = drv[col];
            return o == null || o == DBNull.Value || o.ToString().Trim() == "" ? 0 : Convert.ToDouble(o);
        }

        private void IspisA_Click(object sender, EventArgs e)
        {
            if (Obrazac.Count == 0) return;
            // The report receives the form itself and reads Obrazac and the fields from it. The
            // preview comes first, then the PDF file.
            PlaJOPPDRep rep = new PlaJOPPDRep(this);
            rep.Preview();
            rep.CreatePdfFile();
        }

        private void IspisB_Click(object sender, EventArgs e)
        {
            if (Isplate.Count == 0) return;
            PlaJOPPDRep2 rep = new PlaJOPPDRep2(this);
            rep.Preview();
            rep.CreatePdfFile();
        }

        private void Odustat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
