/*
 * Lists the premises that TProstor's adapter reads in a read-only grid and prints that list. The
 * report takes the form's own view and the grid's column list, so it shows exactly the rows and
 * columns the grid shows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
	/// <summary>
	/// Decisions (rješenja) on premises: the premises of the chosen kind with their data, and the
	/// decision list printed from them.
	/// </summary>
	public class ProRjesenje : Form
	{
		private System.ComponentModel.IContainer components = null;
		public myGridView Grid;
		public PrintBtn Stampat;
		private ExitBtn Odustat;
		public TProstor tProstor;
		public DataView Prostor;

		public ProRjesenje()
		{
			tProstor = new TProstor();
			tProstor.Da.Fill(tProstor.Table);
			Prostor = new DataView(tProstor.Table);
			InitializeComponent();
			Text = "Rješenja - prostori - " + User.Naziv;
			Grid.DataSource = Prostor;
			Grid.ColArray = new string[] { "Sifra", "Naziv", "Adresa", "Povrs", "Koef", "Vrplac", "Podatum" };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Grid = new myGridView();
			this.Stampat = new PrintBtn();
			this.Odustat = new ExitBtn();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			this.Grid.Location = new Point(10, 10);
			this.Grid.Size = new Size(770, 420);
			this.Grid.ReadOnly = true;
			this.Grid.TabIndex = 0;
			this.Stampat.Location = new Point(200, 445);
			this.Stampat.PreviewText = "Pregled rješenja";
			this.Stampat.PrintText = "Ispis rješenja";
			this.Stampat.Text = "Ispis rješenja";
			this.Stampat.TabIndex = 1;
			this.Stampat.Click += new EventHandler(this.Stampat_Click);
			this.Odustat.DialogResult = DialogResult.Cancel;
			this.Odustat.Location = new Point(420, 445);
			this.Odustat.Text = "Izlaz";
			this.Odustat.TabIndex = 2;
			this.ClientSize = new Size(790, 510);
			this.Controls.AddRange(new Control[] { Grid, Stampat, Odustat });
			this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "ProRjesenje";
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
		}

		[STAThread]
		public static DialogResult Run()
		{
			ProRjesenje frm = new ProRjesenje();
			return frm.ShowDialog();
		}

		private void Stampat_Click(object sender, EventArgs e)
		{
			ProRjesenjeRep rep = new ProRjesenjeRep(this);
			// Mod 1 previews and any other value prints; the PDF is written in both cases.
			if (Stampat.Mod == 1)
				rep.Preview();
			else
				rep.Print();
			rep.CreatePdfFile();
		}
	}

	public class ProRjesenjeRep : StandardReport
	{
		public ProRjesenjeRep(ProRjesenje frm)
		{
			dataView = frm.Prostor;
			Naslov.Text = "RJEŠENJA - PROSTORI";
			// The file name carries the day as yyyyMMdd, so runs on the same day use the same
			// name.
			PdfFilePath = Udf.GetArhivaDir("Rjesenja") + "Rjesenja_" + DateTime.Now.ToString("yyyyMMdd");
			Columns = frm.Grid.ColArray;
		}
	}
}
