/*
 * Edits one customer row. Sifra_Leave filters the customer view to the typed code and either takes
 * the row found or adds a new one, then fills the boxes from it. Snimi_Click writes the boxes back
 * into that row and updates the table. The field row links the two, so a code must be looked up
 * before saving. AddNew swaps in the caller's table, so the saved row also appears there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
	/// <summary>
	/// Entry of a customer (kupac): a code typed finds the customer or starts a new one, whose
	/// name, address, place and OIB are then written and saved. AddNew opens it on a caller's
	/// table (the customer search) for a new code.
	/// </summary>
	public class Kupac : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		public TextBox Sifra;
		public TextBox Naziv;
		public TextBox Ulica;
		public TextBox Mjesto;
		public TextBox OIB;
		public SaveBtn Snimi;
		private ExitBtn Odustat;
		private TKupci tKupci;
		public DataView Kupci;
		private DataRowView row;

		public Kupac()
		{
			tKupci = new TKupci();
			tKupci.Da.Fill(tKupci.Table);
			Kupci = new DataView(tKupci.Table);
			InitializeComponent();
			Text = "Kupac - " + User.Naziv;
			Snimi.Enabled = User.Valid;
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
			this.label4 = new Label();
			this.label5 = new Label();
			this.Sifra = new TextBox();
			this.Naziv = new TextBox();
			this.Ulica = new TextBox();
			this.Mjesto = new TextBox();
			this.OIB = new TextBox();
			this.Snimi = new SaveBtn();
			this.Odustat = new ExitBtn();
			this.SuspendLayout();
			Label[] labels = { label1, label2, label3, label4, label5 };
			TextBox[] boxes = { Sifra, Naziv, Ulica, Mjesto, OIB };
			string[] texts = { "Šifra:", "Naziv:", "Ulica:", "Mjesto:", "OIB:" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Location = new Point(20, 24 + i * 40);
				labels[i].Size = new Size(90, 22);
				labels[i].Text = texts[i];
				boxes[i].Location = new Point(120, 20 + i * 40);
				boxes[i].Size = new Size(i == 0 ? 100 : 330, 26);
				boxes[i].TabIndex = i;
			}
			this.Sifra.Leave += new EventHandler(this.Sifra_Leave);
			this.Snimi.Location = new Point(80, 230);
			this.Snimi.Text = "Snimi";
			this.Snimi.TabIndex = 5;
			this.Snimi.Click += new EventHandler(this.Snimi_Click);
			this.Odustat.DialogResult = DialogResult.Cancel;
			this.Odustat.Location = new Point(280, 230);
			this.Odustat.Text = "Izlaz";
			this.Odustat.TabIndex = 6;
			this.ClientSize = new Size(480, 300);
			this.Controls.AddRange(new Control[] { label1, Sifra, label2, Naziv, label3, Ulica, label4, Mjesto, label5, OIB, Snimi, Odustat });
			this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "Kupac";
			this.ResumeLayout(false);
		}

		[STAThread]
		public static DialogResult Run()
		{
			Kupac frm = new Kupac();
			return frm.ShowDialog();
		}

		/// <summary>
		/// Opens the form on the caller's table for a new code; returns the code once saved, else
		/// an empty string.
		/// </summary>
		public static string AddNew(TKupci refTKupci, string mKupac)
		{
			Kupac frm = new Kupac();
			frm.tKupci = refTKupci;
			frm.Kupci = new DataView(refTKupci.Table);
			frm.Sifra.Text = mKupac;
			// The lookup is called directly because no Leave fires before the form is shown; the
			// boxes then show the existing customer, or a new row is ready.
			frm.Sifra_Leave(frm, EventArgs.Empty);
			if (frm.ShowDialog() == DialogResult.OK)
				return frm.Sifra.Text;
			return "";
		}

		/// <summary>Finds the customer of the code typed, or adds a new row for it.</summary>
		public void Sifra_Leave(object sender, EventArgs e)
		{
			if (Odustat.Focused || Sifra.Text.Trim() == "") return;
			// Quotes in the code are doubled so the filter expression stays valid; for example,
			// O'B becomes 'O''B'.
			Kupci.RowFilter = TKupci.Kupdob + "='" + Sifra.Text.Trim().Replace("'", "''") + "'";
			if (Kupci.Count == 0)
			{
				// A new row gets only the code. EndEdit commits it to the table, and it goes to
				// the database as an insert on Snimi.
				row = Kupci.AddNew();
				row[TKupci.Kupdob] = Sifra.Text.Trim();
				row.EndEdit();
			}
			else
				row = Kupci[0];
			Naziv.Text = row[TKupci.Naziv].ToString().Trim();
			Ulica.Text = row[TKupci.Adresa].ToString().Trim();
			Mjesto.Text = row[TKupci.Mjesto].ToString().Trim();
			OIB.Text = row[TKupci.Oib].ToString().Trim();
		}

		private void Snimi_Click(object sender, EventArgs e)
		{
			// If a code was typed but the box not yet left, the lookup runs here; with an empty
			// code, row stays null.
			if (row == null) Sifra_Leave(this, e);
			if (row == null)
			{
				Javi.Poruka("Upišite šifru kupca!");
				Sifra.Focus();
				return;
			}
			row.BeginEdit();
			row[TKupci.Naziv] = Naziv.Text.Trim();
			row[TKupci.Adresa] = Ulica.Text.Trim();
			row[TKupci.Mjesto] = Mjesto.Text.Trim();
			row[TKupci.Oib] = OIB.Text.Trim();
			row.EndEdit();
			tKupci.Da.Update(tKupci.Table);
			// Setting OK closes the dialog and lets AddNew return the code.
			DialogResult = DialogResult.OK;
		}
	}
}
