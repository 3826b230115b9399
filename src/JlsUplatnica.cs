/*
 * Builds a HUB3 payment slip for one communal invoice. The Stampat click calls NadjiRacun, which
 * loads the invoice row by its number into tKfa, derives the open amount and the reference, and
 * fills xRac and the single line of tRacline. JlsUplatnicaRep is then built from the form itself,
 * so these public fields must be filled before the report is created. In NadjiRacun the chosen
 * kind only enters the description, and the IBAN box starts from the user's IBAN and goes to the
 * slip as typed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	/// <summary>
	/// Payment slip of a communal invoice ("Knjižica uplatnica"): the invoice is found by its
	/// number, its open amount goes on a HUB3 slip under the invoice (JlsUplatnicaRep), printed or
	/// previewed and kept as a PDF. The agricultural kind pays to the IBAN given here.
	/// </summary>
	public class JlsUplatnica : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private Label label2;
		private Label label3;
		public ComboBox Vrsta;
		public BrojEdit Broj;
		public TextBox IBAN;
		private PrintBtn Stampat;
		private ExitBtn Odustat;
		public TKfa tKfa;
		public DataView Kfa;
		private DataTable tRacline;
		public DataView Racline;
		public XRac xRac;

		public JlsUplatnica()
		{
			tKfa = new TKfa();
			Kfa = new DataView(tKfa.Table);
			tRacline = new DataTable("Racline");
			// These are the columns of the one slip line; their order matches the values
			// NadjiRacun passes to Rows.Add.
			Data.AddTableColumns(tRacline, "Rb", "OPIS", "IZNOS", "POREZ", "POB", "KLASIFIKACIJA");
			Racline = new DataView(tRacline);
			xRac = new XRac();
			InitializeComponent();
			Text = "Knjižica uplatnica - " + User.Naziv;
			Vrsta.SelectedIndex = 0;
			IBAN.Text = User.Iban;
			Stampat.Enabled = User.Valid;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.Vrsta = new ComboBox();
			this.Broj = new BrojEdit();
			this.IBAN = new TextBox();
			this.Stampat = new PrintBtn();
			this.Odustat = new ExitBtn();
			this.SuspendLayout();
			this.label1.Location = new Point(20, 24);
			this.label1.Size = new Size(140, 22);
			this.label1.Text = "Vrsta računa:";
			this.Vrsta.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Vrsta.Items.AddRange(new object[] { "Račun", "Poziv", "Poziv iz računa", "Ugovor", "Poljoprivredna", "Ponuda" });
			this.Vrsta.Location = new Point(170, 20);
			this.Vrsta.Size = new Size(220, 26);
			this.Vrsta.TabIndex = 0;
			this.label2.Location = new Point(20, 64);
			this.label2.Size = new Size(140, 22);
			this.label2.Text = "Broj računa:";
			this.Broj.Location = new Point(170, 60);
			this.Broj.Size = new Size(80, 26);
			this.Broj.TabIndex = 1;
			this.label3.Location = new Point(20, 104);
			this.label3.Size = new Size(140, 22);
			this.label3.Text = "IBAN primatelja:";
			this.IBAN.Location = new Point(170, 100);
			this.IBAN.Size = new Size(260, 26);
			this.IBAN.TabIndex = 2;
			this.Stampat.Location = new Point(60, 150);
			this.Stampat.PreviewText = "Pregled uplatnice";
			this.Stampat.PrintText = "Ispis uplatnice";
			this.Stampat.Text = "Ispis uplatnice";
			this.Stampat.TabIndex = 3;
			this.Stampat.Click += new EventHandler(this.Stampat_Click);
			this.Odustat.DialogResult = DialogResult.Cancel;
			this.Odustat.Location = new Point(260, 150);
			this.Odustat.Text = "Izlaz";
			this.Odustat.TabIndex = 4;
			this.ClientSize = new Size(460, 220);
			this.Controls.AddRange(new Control[] { label1, Vrsta, label2, Broj, label3, IBAN, Stampat, Odustat });
			this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "JlsUplatnica";
			this.ResumeLayout(false);
		}

		[STAThread]
		public static DialogResult Run()
		{
			JlsUplatnica frm = new JlsUplatnica();
			return frm.ShowDialog();
		}

		/// <summary>
		/// Reads the invoice of the number typed and fills the slip from it: the open amount (the
		/// amount less what is paid), the payer and the reference. False, with a message, where no
		/// invoice has that number.
		/// </summary>
		public bool NadjiRacun()
		{
			// Both tables are cleared first, so a repeated search does not leave the previous
			// invoice or a second line behind.
			tKfa.Table.Clear();
			tRacline.Clear();
			tKfa.Da.SelectCommand.CommandText = "SELECT Broj, Datum, MPId_limpBroj, MPId_logor, ukPPP, Valuta, ukZat, datZat, storno, Id_rac, MPId_kpPsifra FROM KFA WHERE BROJ=@BROJ";
			tKfa.Da.SelectCommand.Parameters.Clear();
			tKfa.Da.SelectCommand.Parameters.Add(new FbParameter("@BROJ", Broj.Text));
			tKfa.Da.Fill(tKfa.Table);
			if (Kfa.Count == 0)
			{
				Javi.Poruka("Ne postoji račun broj " + Broj.TrimText);
				Broj.Focus();
				return false;
			}
			DataRowView r = Kfa[0];
			// The open amount is the total less what is paid, and a missing value counts as 0. For
			// example, a total of 125.00 with 25.00 paid gives 100.00.
			double iznos = Convert.ToDouble(r["ukPPP"] == DBNull.Value ? 0 : r["ukPPP"])
				- Convert.ToDouble(r["ukZat"] == DBNull.Value ? 0 : r["ukZat"]);
			// The reference is the MPId_limpBroj value, a dash, and the typed number; for example,
			// 12 and 345 give 12-345.
			string pob = r["MPId_limpBroj"].ToString().Trim() + "-" + Broj.TrimText;
			DateTime datum = Convert.ToDateTime(r["Datum"]);
			// Without a due date, the invoice date serves as the due date.
			DateTime valuta = r["Valuta"] == DBNull.Value ? datum : Convert.ToDateTime(r["Valuta"]);
			xRac.Broj = Broj.TrimText;
			xRac.Naziv = r["MPId_logor"].ToString().Trim();
			xRac.Opis = Vrsta.Text + " " + Broj.TrimText;
			xRac.Datum = datum.ToString("dd.MM.yyyy");
			xRac.PrtDatum = datum.ToString("dd.MM.yyyy");
			xRac.Valuta = valuta.ToString("dd.MM.yyyy");
			xRac.PrtValuta = valuta.ToString("dd.MM.yyyy");
			// Invariant culture keeps a dot decimal separator (100.00) in the amount the slip
			// encodes, while PrtIznos uses the current culture for print.
			xRac.Iznos = iznos.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
			xRac.PrtIznos = iznos.ToString("N2");
			xRac.VirIznos = "EUR" + xRac.Iznos;
			xRac.Mod = "HR00";
			xRac.Pob = pob;
			xRac.Iban = IBAN.Text.Trim();
			xRac.Namjena = "OTHR";
			// The line is number 1, with no tax, the reference as POB, and an empty
			// classification.
			tRacline.Rows.Add(1, xRac.Opis, iznos, 0.0, pob, "");
			return true;
		}

		private void Stampat_Click(object sender, EventArgs e)
		{
			if (!NadjiRacun()) return;
			JlsUplatnicaRep rep = new JlsUplatnicaRep(this);
			// Mod 1 previews the slip; any other value prints it.
			if (Stampat.Mod == 1)
				rep.Preview();
			else
				rep.Print();
			// The PDF is made after either a preview or a print, and its path is kept on xRac.
			xRac.PdfPath = rep.CreatePdfFile();
		}
	}
}
