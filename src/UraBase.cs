using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
	/// <summary>
	/// Base of the supplier book entry (UraUpis): the invoice fields, the supplier looked up by its
	/// code (SIFRA) in DOBAV (a code not found starts a new supplier, written before the invoice), the
	/// bases at 25, 13 and 5 percent with their tax and total, and the posting accounts. The
	/// subclass writes the row on Upisat.
	/// </summary>
	public class UraBase : Form
	{
		protected HelpProvider helpProvider;
		protected Panel PnKonto;
		protected BrojEdit Broj;
		protected ComboBox cBox, VrstaEU, Vrsta;
		protected TextBox DobId, DobNaziv, ExBroj, Opis, Konto1, Konto2;
		protected DateEdit Datum, Valuta, DatPla;
		protected NumEdit OSNOVA, OSNOVA13, OSNOVA5, PdPorez, BezOdbit, Iznos, Postotak;
		protected CheckBox Ppo, Zatvorit;
		protected SaveBtn Upisat;
		protected ExitBtn Odustat;

		protected TUra tUra;
		protected DataView Ura;
		protected DataRowView row;
		protected TDobav tDobav;
		protected DataView Dobav;

		/// <summary>Opening entries: the invoice is only recorded, not posted.</summary>
		protected bool Uvod;
		/// <summary>The ledger document type of the postings.</summary>
		protected string mDok = "URA";
		/// <summary>The last supplier, offered again for the next invoice.</summary>
		protected string mDob = "";
		/// <summary>The rate pair the tax goes to: 1 for 25, 2 for 13, 3 for 5 percent.</summary>
		protected int stopaPdv = 1;
		/// <summary>0 where the tax is not deductible (the firm does not reckon VAT).</summary>
		protected int Porez = 1;

		public UraBase()
		{
			tUra = new TUra();
			Ura = new DataView(tUra.Table);
			tDobav = new TDobav();
			tDobav.Da.Fill(tDobav.Table);
			Dobav = new DataView(tDobav.Table);
			Dobav.RowFilter = "SIFRA = ''";
			Porez = User.PdvObracun > 1 ? 0 : 1;
			Komponente();
			Data.Bind(ref DobNaziv, Dobav, "NAZIV");
			UraInit();
		}

		Label Natpis(Control parent, string text, int x, int y)
		{
			Label l = new Label { Text = text, Location = new Point(x, y), AutoSize = true };
			parent.Controls.Add(l);
			return l;
		}

		T Polje<T>(Control parent, T c, int x, int y, int w) where T : Control
		{
			c.Location = new Point(x, y);
			c.Width = w;
			parent.Controls.Add(c);
			return c;
		}

		private void Komponente()
		{
			helpProvider = new HelpProvider();
			SuspendLayout();
			Natpis(this, "Knjiga", 10, 12);
			cBox = Polje(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 120, 8, 200);
			cBox.Items.AddRange(new object[] { "URA", "URA - predujmovi", "URA - EU stjecanje" });
			cBox.SelectedIndexChanged += cBox_SelectedIndexChanged;
			Natpis(this, "Broj", 340, 12);
			Broj = Polje(this, new BrojEdit(), 400, 8, 70);
			Broj.ReadOnly = true;
			Natpis(this, "EU", 490, 12);
			VrstaEU = Polje(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 530, 8, 200);
			VrstaEU.Items.AddRange(new object[] { "tuzemni", "EU roba", "EU usluge", "treće zemlje" });
			VrstaEU.SelectedIndex = 0;

			Natpis(this, "Dobavljač", 10, 48);
			DobId = Polje(this, new TextBox(), 120, 44, 70);
			DobId.Leave += DobId_Leave;
			DobNaziv = Polje(this, new TextBox(), 200, 44, 380);
			Natpis(this, "Račun dobavljača", 10, 84);
			ExBroj = Polje(this, new TextBox(), 160, 80, 160);
			Natpis(this, "Datum", 340, 84);
			Datum = Polje(this, new DateEdit(), 400, 80, 110);
			Datum.Leave += Datum_Leave;
			Natpis(this, "Valuta", 530, 84);
			Valuta = Polje(this, new DateEdit(), 600, 80, 110);
			Natpis(this, "Opis", 10, 120);
			Opis = Polje(this, new TextBox { MaxLength = 40 }, 120, 116, 590);

			Natpis(this, "Osnovica 25%", 10, 160);
			OSNOVA = Polje(this, new NumEdit(), 160, 156, 120);
			Natpis(this, "Osnovica 13%", 10, 192);
			OSNOVA13 = Polje(this, new NumEdit(), 160, 188, 120);
			Natpis(this, "Osnovica 5%", 10, 224);
			OSNOVA5 = Polje(this, new NumEdit(), 160, 220, 120);
			foreach (NumEdit n in new[] { OSNOVA, OSNOVA13, OSNOVA5 })
				n.Leave += Osnova_Leave;
			Natpis(this, "PDV", 320, 160);
			PdPorez = Polje(this, new NumEdit(), 440, 156, 120);
			PdPorez.Leave += PdPorez_Leave;
			Natpis(this, "Bez odbitka", 320, 192);
			BezOdbit = Polje(this, new NumEdit(), 440, 188, 120);
			Natpis(this, "Iznos", 320, 224);
			Iznos = Polje(this, new NumEdit(), 440, 220, 120);
			Ppo = Polje(this, new CheckBox { Text = "PPO" }, 600, 156, 120);
			Ppo.Visible = false;
			Zatvorit = Polje(this, new CheckBox { Text = "Plaćeno" }, 600, 188, 120);
			DatPla = Polje(this, new DateEdit(), 600, 220, 110);

			PnKonto = new Panel { Location = new Point(4, 260), Size = new Size(780, 110), BorderStyle = BorderStyle.Fixed3D };
			Controls.Add(PnKonto);
			Natpis(PnKonto, "Konto", 6, 10);
			Konto1 = Polje(PnKonto, new TextBox(), 116, 6, 100);
			Natpis(PnKonto, "Protukonto", 240, 10);
			Konto2 = Polje(PnKonto, new TextBox(), 350, 6, 100);
			Natpis(PnKonto, "Knjiženje", 6, 46);
			Vrsta = Polje(PnKonto, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 116, 42, 300);
			Vrsta.Items.AddRange(new object[] { "račun", "račun i dobavljač", "račun i osnova", "račun, dobavljač i osnova", "račun i iznos bez odbitka" });
			Vrsta.SelectedIndex = 0;
			Natpis(PnKonto, "Postotak", 440, 46);
			Postotak = Polje(PnKonto, new NumEdit(), 530, 42, 80);

			Upisat = Polje(this, new SaveBtn { Text = "Upiši" }, 170, 400, 120);
			Upisat.Height = 30;
			Upisat.Click += (s, e) => Upisat_Click(s, e);
			Odustat = Polje(this, new ExitBtn { Text = "Izlaz" }, 510, 400, 120);
			Odustat.Height = 30;
			CancelButton = Odustat;
			cBox.SelectedIndex = 0;
			ResumeLayout(false);
		}

		/// <summary>
		/// A new invoice row with the date of today, the fields emptied and the last supplier
		/// offered again.
		/// </summary>
		protected void UraInit()
		{
			if (Ura.Count > 0) tUra.Table.Clear();
			row = Ura.AddNew();
			ExBroj.Text = "";
			Opis.Text = "";
			Datum.Value = DateTime.Today;
			Valuta.Value = DateTime.Today;
			DatPla.Value = DateTime.Today;
			foreach (NumEdit n in new[] { OSNOVA, OSNOVA13, OSNOVA5, PdPorez, BezOdbit, Iznos })
				n.Value = 0;
			Zatvorit.Checked = false;
			DobId.Text = mDob;
		}

		/// <summary>
		/// The book chosen gives the next number: one more than the highest of that book.
		/// </summary>
		protected void cBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cBox.SelectedIndex < 0) return;
			Broj.Value = (int)Data.ReadAsDouble("SELECT MAX(CAST(BROJ AS INTEGER)) FROM URA WHERE KNJIJ = " + cBox.SelectedIndex) + 1;
		}

		/// <summary>
		/// Finds the supplier by its code; a code not found starts a new supplier row (left in edit
		/// until the invoice is written) whose name is typed in beside it.
		/// </summary>
		private void DobId_Leave(object sender, EventArgs e)
		{
			if (Odustat.Focused) return;
			string id = DobId.Text.Trim();
			Dobav.RowFilter = "SIFRA = '" + id.Replace("'", "''") + "'";
			if (Dobav.Count == 0 && id != "")
			{
				DataRowView d = Dobav.AddNew();
				d["SIFRA"] = id;
				d.EndEdit();
				Dobav[0].BeginEdit();
				Javi.Poruka("Novi dobavljač " + id + ": upišite naziv.");
			}
			else if (Dobav.Count > 0)
				Dobav[0].BeginEdit();
		}

		private void Datum_Leave(object sender, EventArgs e)
		{
			if (Valuta.Value < Datum.Value) Valuta.Value = Datum.Value;
		}

		/// <summary>
		/// The tax of the three bases (25, 13 and 5 percent) and the total; the tax goes to the rate
		/// of the last base given.
		/// </summary>
		private void Osnova_Leave(object sender, EventArgs e)
		{
			if (OSNOVA.Value != 0) stopaPdv = 1;
			if (OSNOVA13.Value != 0) stopaPdv = 2;
			if (OSNOVA5.Value != 0) stopaPdv = 3;
			PdPorez.Value = Math.Round(OSNOVA.Value * 0.25 + OSNOVA13.Value * 0.13 + OSNOVA5.Value * 0.05, 2);
			PdPorez_Leave(sender, e);
		}

		private void PdPorez_Leave(object sender, EventArgs e)
		{
			Iznos.Value = Math.Round(OSNOVA.Value + OSNOVA13.Value + OSNOVA5.Value + PdPorez.Value, 2);
		}

		protected virtual void Upisat_Click(object sender, EventArgs e)
		{
		}
	}
}
