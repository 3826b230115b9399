/*
 * For the employee picked in the combo and the year typed, the form reads that employee's ISPLATE
 * rows of the year. It computes each row's net into an added NETO column, sums the totals into
 * public fields, and shows them in a label. Picking an employee or leaving the year field reloads
 * the data. The print button passes the same view to PlaKarticaRep with a fixed set of columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// The yearly pay card of an employee (PlaGodMenu): the employee's payouts of the year, month
    /// by month, with their totals; printed as PlaKarticaRep.
    /// </summary>
    public class PlaKartica : Form
    {
        private TRadnik tRadnik;
        private TIsplate tIsplate;
        public DataView Radnik, Isplate;
        public double Bruto, DoprinosIz, Porez, Prirez, Neto;

        private Label lblRadnik, lblGodina, lblUkupno;
        public ComboFindItem CbRadnik;
        public TextBox Godina;
        private DataGridView grid;
        private PrintBtn ispis;
        private ExitBtn izlaz;

        public PlaKartica()
        {
            tRadnik = new TRadnik();
            // Employees are read once, when the form is built, and are not refreshed while it is
            // open.
            tRadnik.Da.Fill(tRadnik.Table);
            Radnik = new DataView(tRadnik.Table);
            // The combo is bound to this same sorted view, so its SelectedIndex indexes Radnik in
            // name order. Ucitaj relies on that to find the code.
            Radnik.Sort = TRadnik.PREZIME_IME;
            tIsplate = new TIsplate();
            Data.AddTableColumns(tIsplate.Table, "NETO");
            Isplate = new DataView(tIsplate.Table);
            Isplate.Sort = "DATUM";

            InitializeComponent();

            Text = "KARTICA PLAĆE - " + User.Naziv;
            Godina.Text = User.Godina.ToString();
            CbRadnik.DataSource = Radnik;
            CbRadnik.DisplayMember = TRadnik.PREZIME_IME;
            grid.DataSource = Isplate;
        }

        private void InitializeComponent()
        {
            lblRadnik = new Label { Text = "Radnik", Location = new Point(12, 12), Size = new Size(80, 20) };
            CbRadnik = new ComboFindItem { Name = "CbRadnik", StartIt = 0, Location = new Point(100, 12), Size = new Size(250, 21) };
            lblGodina = new Label { Text = "Godina", Location = new Point(370, 12), Size = new Size(60, 20) };
            Godina = new TextBox { Name = "Godina", Location = new Point(430, 12), Size = new Size(50, 20) };
            grid = new DataGridView { Name = "grid", Location = new Point(12, 45), Size = new Size(660, 260), ReadOnly = true, AllowUserToAddRows = false };
            lblUkupno = new Label { Name = "lblUkupno", Location = new Point(12, 312), Size = new Size(660, 20) };
            ispis = new PrintBtn { Name = "ispis", Text = "Ispis", Location = new Point(12, 340) };
            izlaz = new ExitBtn { Name = "izlaz", Text = "Izlaz", Location = new Point(580, 340) };

            CbRadnik.SelectedIndexChanged += delegate { Ucitaj(); };
            Godina.Leave += delegate { Ucitaj(); };
            ispis.Click += new EventHandler(ispis_Click);
            izlaz.Click += delegate { Close(); };

            ClientSize = new Size(684, 380);
            Controls.AddRange(new Control[] { lblRadnik, CbRadnik, lblGodina, Godina, grid, lblUkupno, ispis, izlaz });
            StartPosition = FormStartPosition.CenterScreen;
            Name = "PlaKartica";
        }

        [STAThread]
        public static DialogResult Run()
        {
            PlaKartica form = new PlaKartica();
            return form.ShowDialog();
        }

        /// <summary>
        /// Reads the employee's payouts of the year and totals them; the net of each is the gross
        /// less the contributions from pay, the tax and the surtax.
        /// </summary>
        public void Ucitaj()
        {
            // With no employee picked or a year that is not a number, nothing is reloaded and the
            // previous rows stay on screen.
            if (grid == null || CbRadnik.SelectedIndex < 0) return;
            int godina;
            if (!int.TryParse(Godina.Text, out godina)) return;
            tIsplate.Table.Clear();
            tIsplate.SelectCmnd.CommandText = "SELECT * FROM ISPLATE WHERE RADNIK = @RADNIK AND DATUM BETWEEN @OD AND @DO ORDER BY DATUM";
            tIsplate.SelectCmnd.Parameters.Clear();
            tIsplate.SelectCmnd.Parameters.Add("@RADNIK", FirebirdSql.Data.FirebirdClient.FbDbType.Char).Value = Radnik[CbRadnik.SelectedIndex][TRadnik.KOD];
            tIsplate.SelectCmnd.Parameters.Add("@OD", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = new DateTime(godina, 1, 1);
            // BETWEEN includes both ends, so payouts on 1 January and 31 December both count.
            tIsplate.SelectCmnd.Parameters.Add("@DO", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = new DateTime(godina, 12, 31);
            tIsplate.Da.Fill(tIsplate.Table);

            Bruto = DoprinosIz = Porez = Prirez = Neto = 0;
            foreach (DataRowView r in Isplate)
            {
                // Unlike the JOPPD net, IZDATAK plays no part here. Example: BRUTO 1000,
                // DOPRINOS_IZ 150, STAZ 50, POREZ 60 and PRIREZ 6 give 734.
                double neto = Iznos(r["BRUTO"]) - Iznos(r["DOPRINOS_IZ"]) - Iznos(r["STAZ"]) - Iznos(r["POREZ"]) - Iznos(r["PRIREZ"]);
                r["NETO"] = Math.Round(neto, 2);
                Bruto += Iznos(r["BRUTO"]);
                // The contributions total includes the second pillar (STAZ).
                DoprinosIz += Iznos(r["DOPRINOS_IZ"]) + Iznos(r["STAZ"]);
                Porez += Iznos(r["POREZ"]);
                Prirez += Iznos(r["PRIREZ"]);
                // Adds the unrounded net, so the total can differ by a cent from the sum of the
                // rounded NETO column.
                Neto += neto;
            }
            // Marks the computed NETO values as unchanged, so the table keeps no pending edits.
            tIsplate.Table.AcceptChanges();
            lblUkupno.Text = "Bruto " + Bruto.ToString("n2") + "   Doprinosi " + DoprinosIz.ToString("n2") +
                "   Porez " + Porez.ToString("n2") + "   Prirez " + Prirez.ToString("n2") + "   Neto " + Neto.ToString("n2");
        }

        /// <summary>
        /// Unlike the JOPPD helper, blank text is not treated as zero here.
        /// </summary>
        private static double Iznos(object o)
        {
            return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
        }

        private void ispis_Click(object sender, EventArgs e)
        {
            if (Isplate.Count == 0) return;
            PlaKarticaRep rep = new PlaKarticaRep();
            // The report prints the same rows the grid shows, in DATUM order.
            rep.dataView = Isplate;
            rep.Columns = new string[] {
                "DATUM" + "=0=80=Datum", "BRUTO=2=90=Bruto=S", "DOPRINOS_IZ=2=90=Doprinosi iz=S",
                "STAZ=2=90=II. stup=S", "POREZ=2=90=Porez=S", "PRIREZ=2=90=Prirez=S", "NETO=2=90=Neto=S" };
            rep.Preview();
            rep.CreatePdfFile();
        }
    }
}
