/*
 * Base form of the overviews. A subclass sets Stupci and overrides Puni. Pressing Enter in Unos or
 * clicking Procesiraj replaces Tablica with a new table named after the form, runs Puni to fill
 * it, and binds it to the grid with Stupci as the shown columns. Razdoblje and Naslovi are helpers
 * for Puni.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// The overviews of the reports menus (Keš flow, the classification overviews, the plan's
    /// realisation by positions and by sources): a title, one entry (a code to begin with, or a
    /// date), and the grid that Procesiraj fills through Puni from the rows the entry selects.
    /// </summary>
    public class PlnPregled : Form
    {
        private Panel pnlZaglavlje;
        public Label Naslov;
        protected Label lblUnos;
        public TextBox Unos;
        public myGridView Grid;
        protected ProcesBtn btnProces;
        protected ExitBtn btnIzlaz;
        public DataTable Tablica = new DataTable();
        protected string[] Stupci;

        public PlnPregled()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            pnlZaglavlje = new Panel();
            Naslov = new Label();
            lblUnos = new Label();
            Unos = new TextBox();
            Grid = new myGridView();
            btnProces = new ProcesBtn();
            btnIzlaz = new ExitBtn();
            ((System.ComponentModel.ISupportInitialize)(Grid)).BeginInit();
            SuspendLayout();

            pnlZaglavlje.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlZaglavlje.BorderStyle = BorderStyle.Fixed3D;
            pnlZaglavlje.Controls.Add(Naslov);
            pnlZaglavlje.Controls.Add(lblUnos);
            pnlZaglavlje.Controls.Add(Unos);
            pnlZaglavlje.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            pnlZaglavlje.ForeColor = Color.Blue;
            pnlZaglavlje.Location = new Point(0, 0);
            pnlZaglavlje.Size = new Size(800, 75);

            Naslov.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Naslov.Location = new Point(1, 1);
            Naslov.Size = new Size(794, 34);
            Naslov.TextAlign = ContentAlignment.MiddleCenter;

            lblUnos.Location = new Point(200, 38);
            lblUnos.Size = new Size(220, 30);
            lblUnos.TextAlign = ContentAlignment.MiddleRight;

            Unos.Location = new Point(430, 38);
            Unos.Size = new Size(130, 30);
            Unos.KeyDown += new KeyEventHandler(Unos_KeyDown);

            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.BackgroundColor = SystemColors.ControlLight;
            Grid.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Grid.Location = new Point(0, 75);
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.Size = new Size(800, 412);

            btnProces.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnProces.Location = new Point(170, 500);
            btnProces.Size = new Size(120, 30);
            btnProces.Text = "&Procesiraj";
            btnProces.Click += new EventHandler(btnProces_Click);

            btnIzlaz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnIzlaz.DialogResult = DialogResult.Cancel;
            btnIzlaz.Location = new Point(510, 500);
            btnIzlaz.Size = new Size(120, 30);
            btnIzlaz.Text = "&Izlaz";

            AutoScaleBaseSize = new Size(7, 19);
            ClientSize = new Size(800, 545);
            Controls.Add(pnlZaglavlje);
            Controls.Add(Grid);
            Controls.Add(btnProces);
            Controls.Add(btnIzlaz);
            Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(Grid)).EndInit();
            ResumeLayout(false);
        }

        private void Unos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnProces.PerformClick();
        }

        private void btnProces_Click(object sender, EventArgs e)
        {
            // A fresh table each run keeps columns and rows of an earlier run out; when Puni stops
            // early the grid shows an empty table.
            Tablica = new DataTable(Name);
            Puni();
            Grid.DataSource = Tablica;
            Grid.ColArray = Stupci;
        }

        /// <summary>Reads the rows of the overview into Tablica.</summary>
        protected virtual void Puni()
        {
        }

        /// <summary>Gives the columns of Tablica their headings, in the order of Stupci.</summary>
        protected void Naslovi(params string[] naslovi)
        {
            // Captions pair with Stupci by position, so there must be no more captions than Stupci
            // entries, and each named column must already exist in Tablica.
            for (int i = 0; i < naslovi.Length; i++)
                Tablica.Columns[Stupci[i]].Caption = naslovi[i];
        }

        /// <summary>
        /// The date of Unos, with the first day of its year; false (and a message) when Unos holds
        /// no date.
        /// </summary>
        protected bool Razdoblje(out DateTime od, out DateTime doDatuma)
        {
            od = doDatuma = DateTime.MinValue;
            if (!DateTime.TryParse(Unos.Text, out doDatuma))
            {
                Javi.Poruka("Datum je neispravan. Unesite datum ispravno!");
                Unos.Focus();
                return false;
            }
            // The period runs from 1 January of the entered date's year, e.g. 15.06.2024 gives
            // 01.01.2024 to 15.06.2024; the text is parsed in the current culture.
            od = new DateTime(doDatuma.Year, 1, 1);
            return true;
        }
    }
}
