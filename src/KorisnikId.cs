/*
 * Loads every user row into tKorisnik at construction and shows it in a grid edited in place.
 * Snimi pushes the edits back through the same adapter that filled the table; leaving with Izlaz
 * saves nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
	/// <summary>
	/// The code list of users (korisnici) of the communal services: all rows of TKorisnik in a grid,
	/// edited in place and saved.
	/// </summary>
	public class KorisnikId : Form
	{
		private System.ComponentModel.IContainer components = null;
		public myGridView Grid;
		public SaveBtn Snimi;
		private ExitBtn Odustat;
		public TKorisnik tKorisnik;
		public DataView Korisnik;

		public KorisnikId()
		{
			tKorisnik = new TKorisnik();
			tKorisnik.Da.Fill(tKorisnik.Table);
			Korisnik = new DataView(tKorisnik.Table);
			InitializeComponent();
			Text = "Korisnici - šifarnik - " + User.Naziv;
			Snimi.Enabled = User.Valid;
			Grid.DataSource = Korisnik;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Grid = new myGridView();
			this.Snimi = new SaveBtn();
			this.Odustat = new ExitBtn();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			this.Grid.Location = new Point(10, 10);
			this.Grid.Size = new Size(770, 420);
			this.Grid.TabIndex = 0;
			this.Snimi.Location = new Point(200, 445);
			this.Snimi.Text = "Snimi";
			this.Snimi.TabIndex = 1;
			this.Snimi.Click += new EventHandler(this.Snimi_Click);
			this.Odustat.DialogResult = DialogResult.Cancel;
			this.Odustat.Location = new Point(420, 445);
			this.Odustat.Text = "Izlaz";
			this.Odustat.TabIndex = 2;
			this.ClientSize = new Size(790, 510);
			this.Controls.AddRange(new Control[] { Grid, Snimi, Odustat });
			this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "KorisnikId";
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
		}

		[STAThread]
		public static DialogResult Run()
		{
			KorisnikId frm = new KorisnikId();
			return frm.ShowDialog();
		}

		private void Snimi_Click(object sender, EventArgs e)
		{
			// The grid's cell edit and the binding's row edit are both ended first; otherwise the
			// last changed cell or row would not yet be in the table and Update would miss it.
			Grid.EndEdit();
			BindingContext[Korisnik].EndCurrentEdit();
			// Update writes the added, changed and deleted rows of the table through the adapter's
			// commands.
			tKorisnik.Da.Update(tKorisnik.Table);
		}
	}
}
