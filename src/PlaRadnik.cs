/*
 * Loads the employee, payroll definition, payout and gross-item tables whole into DataViews.
 * Whenever the month or the employee changes, Odaberi narrows the payout and gross-item views by
 * row filters. It also resets the shared state: Broj, the selected payout row, the employee row
 * rowR, BRUTO, NETO, ValutaPlace, Krediti and imaZasticeni, which PlaRadnikRep reads from this
 * form when printing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// An employee's payslip (PlaMenu "RADNICI..."): the month (Broj, MMYY) and the employee are
    /// picked, the employee's payouts and gross items of that month are shown, and the chosen
    /// payout is printed as the payment order PlaRadnikRep. PlaJavniRad keeps its calculation in
    /// the same fields and prints through it.
    /// </summary>
    public class PlaRadnik : Form
    {
        public TRadnik tRadnik;
        public TPladef tPladef;
        public TIsplate tIsplate;
        public TPlabruto tPlabruto;
        /// <summary>
        /// Obustave is built here with only a name column and an amount column and no rows; Odaberi
        /// sums its amounts into Krediti.
        /// </summary>
        public DataView Radnik, Pladef, Isplate, Plabruto, Obustave;
        /// <summary>
        /// row is the payout to print, null when the month has none; rowR is the selected
        /// employee's row.
        /// </summary>
        public DataRowView row, rowR;
        /// <summary>The month MMYY.</summary>
        public string Broj = "";
        public string ValutaPlace = "";
        public double StopaPrireza, Krediti;
        public bool imaZasticeni;
        public List<string> stopePoreza = new List<string>();

        private Label lblMjesec, lblRadnik, lblNapomena;
        public TextBox Mjesec, OIB, ULICA, GRAD, P0, Napomena;
        public ComboFindItem CbRadnik;
        public NumEdit BRUTO, NETO, NEOPO, REFUND, ZASTICENI;
        private DataGridView grid;
        private PrintBtn ispis;
        private ExitBtn izlaz;

        public PlaRadnik()
        {
            tRadnik = new TRadnik();
            tRadnik.Da.Fill(tRadnik.Table);
            Radnik = new DataView(tRadnik.Table);
            Radnik.Sort = TRadnik.PREZIME_IME;
            tPladef = new TPladef();
            tPladef.Da.Fill(tPladef.Table);
            Pladef = new DataView(tPladef.Table);
            tIsplate = new TIsplate();
            tIsplate.Da.Fill(tIsplate.Table);
            Isplate = new DataView(tIsplate.Table);
            tPlabruto = new TPlabruto();
            tPlabruto.Da.Fill(tPlabruto.Table);
            Plabruto = new DataView(tPlabruto.Table);
            DataTable obustave = new DataTable("OBUSTAVE");
            obustave.Columns.Add(uv.naziv);
            obustave.Columns.Add(uv.iznos, typeof(double));
            Obustave = new DataView(obustave);

            InitializeComponent();

            Text = "ISPLATNI LISTIĆ - " + User.Naziv;
            CbRadnik.DataSource = Radnik;
            CbRadnik.DisplayMember = TRadnik.PREZIME_IME;
            Data.Bind(ref OIB, Radnik, "OIB");
            Data.Bind(ref ULICA, Radnik, TRadnik.ULICA);
            Data.Bind(ref GRAD, Radnik, TRadnik.MJESTO);
            grid.DataSource = Isplate;
            if (Pladef.Count > 0)
            {
                // The form opens on the period of the last definition in table order, e.g. PERIOD
                // 0324 shows as 03.24; a PERIOD shorter than two characters makes Substring throw.
                string m = Pladef[Pladef.Count - 1]["PERIOD"].ToString();
                Mjesec.Text = m.Substring(0, 2) + "." + m.Substring(2);
            }
            Odaberi();
        }

        private void InitializeComponent()
        {
            lblMjesec = new Label { Text = "Mjesec (MM.GG)", Location = new Point(12, 12), Size = new Size(110, 20) };
            Mjesec = new TextBox { Name = "Mjesec", Location = new Point(130, 12), Size = new Size(60, 20) };
            lblRadnik = new Label { Text = "Radnik", Location = new Point(12, 40), Size = new Size(110, 20) };
            CbRadnik = new ComboFindItem { Name = "CbRadnik", StartIt = 0, Location = new Point(130, 40), Size = new Size(250, 21) };
            OIB = new TextBox { Name = "OIB", Location = new Point(390, 40), Size = new Size(100, 20), ReadOnly = true };
            ULICA = new TextBox { Name = "ULICA", Location = new Point(130, 68), Size = new Size(200, 20), ReadOnly = true };
            GRAD = new TextBox { Name = "GRAD", Location = new Point(340, 68), Size = new Size(150, 20), ReadOnly = true };
            grid = new DataGridView { Name = "grid", Location = new Point(12, 100), Size = new Size(560, 180), ReadOnly = true, AllowUserToAddRows = false };
            BRUTO = new NumEdit { Name = "BRUTO", Location = new Point(12, 290), Size = new Size(90, 20), ReadOnly = true };
            NETO = new NumEdit { Name = "NETO", Location = new Point(110, 290), Size = new Size(90, 20), ReadOnly = true };
            NEOPO = new NumEdit { Name = "NEOPO", Location = new Point(210, 290), Size = new Size(90, 20) };
            REFUND = new NumEdit { Name = "REFUND", Location = new Point(310, 290), Size = new Size(90, 20) };
            ZASTICENI = new NumEdit { Name = "ZASTICENI", Location = new Point(410, 290), Size = new Size(90, 20) };
            P0 = new TextBox { Name = "P0", Location = new Point(510, 290), Size = new Size(60, 20), Text = "0" };
            lblNapomena = new Label { Text = "Napomena", Location = new Point(12, 320), Size = new Size(110, 20) };
            Napomena = new TextBox { Name = "Napomena", Location = new Point(130, 320), Size = new Size(440, 20) };
            ispis = new PrintBtn { Name = "ispis", Text = "Ispis", Location = new Point(12, 355) };
            izlaz = new ExitBtn { Name = "izlaz", Text = "Izlaz", Location = new Point(480, 355) };

            Mjesec.Leave += delegate { Odaberi(); };
            CbRadnik.SelectedIndexChanged += delegate { Odaberi(); };
            ispis.Click += new EventHandler(ispis_Click);
            izlaz.Click += delegate { Close(); };

            ClientSize = new Size(584, 395);
            Controls.AddRange(new Control[] { lblMjesec, Mjesec, lblRadnik, CbRadnik, OIB, ULICA, GRAD, grid,
                BRUTO, NETO, NEOPO, REFUND, ZASTICENI, P0, lblNapomena, Napomena, ispis, izlaz });
            StartPosition = FormStartPosition.CenterScreen;
            Name = "PlaRadnik";
        }

        [STAThread]
        public static DialogResult Run()
        {
            PlaRadnik form = new PlaRadnik();
            return form.ShowDialog();
        }

        /// <summary>
        /// Filters the payouts and gross items to the employee and the month (payout date within
        /// it) and takes the month's first payout as the one to print.
        /// </summary>
        private void Odaberi()
        {
            if (Mjesec == null || grid == null) return;
            Broj = Mjesec.Text.Replace(".", "");
            row = null;
            BRUTO.Value = NETO.Value = 0;
            // With no employee picked or a month not of four characters, the filter 1 = 0 empties
            // both views, so nothing from an earlier choice stays on screen.
            if (CbRadnik.SelectedIndex < 0 || Broj.Length != 4)
            {
                Isplate.RowFilter = Plabruto.RowFilter = "1 = 0";
                return;
            }
            rowR = Radnik[CbRadnik.SelectedIndex];
            // Single quotes are doubled so a code containing one stays inside the quoted filter
            // literal.
            string sifra = rowR[TRadnik.KOD].ToString().Replace("'", "''");
            // Broj 0324 gives 1 March 2024, so the filter covers DATUM from 03/01/2024 up to but
            // not including 04/01/2024, in the invariant MM/dd/yyyy form that DataView date
            // literals take; non-digits or a month outside 01 to 12 throw here.
            DateTime od = new DateTime(2000 + Convert.ToInt32(Broj.Substring(2)), Convert.ToInt32(Broj.Substring(0, 2)), 1);
            string mjesec = "#" + od.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# AND DATUM < #" +
                od.AddMonths(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#";
            Isplate.RowFilter = "RADNIK = '" + sifra + "' AND DATUM >= " + mjesec;
            Plabruto.RowFilter = "RADNIK = '" + sifra + "' AND DATUM >= " + mjesec;
            if (Isplate.Count > 0)
            {
                row = Isplate[0];
                BRUTO.Value = Broj0(row["BRUTO"]);
                // Net is gross less DOPRINOS_IZ, STAZ, POREZ and PRIREZ, e.g. 1000 - 200 - 0 - 120
                // - 18 = 662; null columns count as 0 through Broj0.
                NETO.Value = Math.Round(BRUTO.Value - Broj0(row["DOPRINOS_IZ"]) - Broj0(row["STAZ"]) - Broj0(row["POREZ"]) - Broj0(row["PRIREZ"]), 2);
                ValutaPlace = Convert.ToDateTime(row["DATUM"]).ToString("dd.MM.yyyy");
            }
            Krediti = 0;
            foreach (DataRowView o in Obustave)
                Krediti += Broj0(o[uv.iznos]);
            // This reflects ZASTICENI only as of this call; a later edit of that box counts only
            // once Odaberi runs again.
            imaZasticeni = ZASTICENI.Value > 0;
        }

        private static double Broj0(object o)
        {
            return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
        }

        private void ispis_Click(object sender, EventArgs e)
        {
            if (row == null)
            {
                Javi.Poruka("Nema isplate radnika za mjesec " + Mjesec.Text + "!");
                return;
            }
            // The report takes this form and reads the fields Odaberi last set; the preview is
            // shown before the PDF file is written.
            PlaRadnikRep rep = new PlaRadnikRep(this);
            rep.Preview();
            rep.CreatePdfFile();
        }
    }
}
