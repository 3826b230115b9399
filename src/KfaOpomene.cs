/*
 * Lists the overdue, unpaid communal invoices as of a chosen day. Opomene runs on load and again
 * each time the date is validated: it refills tKfa and computes the added DUG and DANA columns row
 * by row. The grid and KfaOpomeneRep read the same Kfa view and the grid's column list, so the
 * printout shows the rows and columns the grid shows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	/// <summary>
	/// Reminders for communal invoices (KFA): on the chosen day it lists the invoices past their
	/// due date that are not paid in full, with the debt and the days late, and prints the list.
	/// </summary>
	public class KfaOpomene : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		public DateEdit Datum;
		public myGridView Grid;
		private PrintBtn Stampat;
		private ExitBtn Odustat;
		public TKfa tKfa;
		public DataView Kfa;

		public KfaOpomene()
		{
			tKfa = new TKfa();
			// DUG and DANA are not in the SELECT; they are added to the table before any fill so
			// that Opomene can write them.
			Data.AddTableColumns(tKfa.Table, "DUG", "DANA");
			Kfa = new DataView(tKfa.Table);
			InitializeComponent();
			Text = "Opomene - " + User.Naziv;
			Datum.Value = DateTime.Today;
			Grid.DataSource = Kfa;
			Grid.ColArray = new string[] { "Broj", "Datum", "MPId_logor", "ukPPP", "ukZat", "Valuta", "DUG", "DANA" };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.Datum = new DateEdit();
			this.Grid = new myGridView();
			this.Stampat = new PrintBtn();
			this.Odustat = new ExitBtn();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new Point(20, 16);
			this.label1.Size = new Size(160, 22);
			this.label1.Text = "Dospjelo do dana:";
			this.Datum.Location = new Point(190, 12);
			this.Datum.Size = new Size(110, 26);
			this.Datum.TabIndex = 0;
			this.Datum.Validated += new EventHandler(this.Datum_Validated);
			this.Grid.Location = new Point(10, 50);
			this.Grid.Size = new Size(770, 380);
			this.Grid.ReadOnly = true;
			this.Grid.TabIndex = 1;
			this.Stampat.Location = new Point(200, 445);
			this.Stampat.PreviewText = "Pregled opomena";
			this.Stampat.PrintText = "Ispis opomena";
			this.Stampat.Text = "Ispis opomena";
			this.Stampat.TabIndex = 2;
			this.Stampat.Click += new EventHandler(this.Stampat_Click);
			this.Odustat.DialogResult = DialogResult.Cancel;
			this.Odustat.Location = new Point(420, 445);
			this.Odustat.Text = "Izlaz";
			this.Odustat.TabIndex = 3;
			this.ClientSize = new Size(790, 510);
			this.Controls.AddRange(new Control[] { label1, Datum, Grid, Stampat, Odustat });
			this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "KfaOpomene";
			this.Load += new EventHandler(this.KfaOpomene_Load);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
		}

		[STAThread]
		public static DialogResult Run()
		{
			KfaOpomene frm = new KfaOpomene();
			return frm.ShowDialog();
		}

		private void KfaOpomene_Load(object sender, EventArgs e)
		{
			Opomene();
		}

		private void Datum_Validated(object sender, EventArgs e)
		{
			// Leaving the date by clicking Izlaz does not reload the list.
			if (Odustat.Focused) return;
			Opomene();
		}

		/// <summary>
		/// Reads the invoices due before the chosen day with more than 0.01 unpaid, the most late
		/// first; the debt is the amount less what is paid.
		/// </summary>
		public void Opomene()
		{
			tKfa.Table.Clear();
			// Cancelled invoices are left out, with a null storno counting as not cancelled. The
			// 0.01 margin drops leftovers of a cent or less.
			tKfa.Da.SelectCommand.CommandText =
				"SELECT Broj, Datum, MPId_logor, ukPPP, ukZat, Valuta, datZat, storno, Id_rac, MPId_limpBroj, MPId_kpPsifra FROM KFA " +
				"WHERE Valuta < @DATUM AND COALESCE(storno, 0) = 0 AND ukPPP - COALESCE(ukZat, 0) > 0.01 ORDER BY Valuta, Broj";
			tKfa.Da.SelectCommand.Parameters.Clear();
			tKfa.Da.SelectCommand.Parameters.Add(new FbParameter("@DATUM", Datum.Value.Date));
			tKfa.Da.Fill(tKfa.Table);
			foreach (DataRow r in tKfa.Table.Rows)
			{
				double zat = r["ukZat"] == DBNull.Value ? 0 : Convert.ToDouble(r["ukZat"]);
				r["DUG"] = Math.Round(Convert.ToDouble(r["ukPPP"]) - zat, 2);
				// Days late is the chosen day less the due date; for example, due on the 1st and
				// checked on the 15th gives 14.
				r["DANA"] = (Datum.Value.Date - Convert.ToDateTime(r["Valuta"])).Days;
			}
			// AcceptChanges marks the computed values as unchanged, so the rows do not stand as
			// edited.
			tKfa.Table.AcceptChanges();
		}

		private void Stampat_Click(object sender, EventArgs e)
		{
			KfaOpomeneRep rep = new KfaOpomeneRep(this);
			if (Stampat.Mod == 1)
				rep.Preview();
			else
				rep.Print();
			rep.CreatePdfFile();
		}
	}

	public class KfaOpomeneRep : StandardReport
	{
		public KfaOpomeneRep(KfaOpomene frm)
		{
			dataView = frm.Kfa;
			Naslov.Text = "OPOMENE - DOSPJELI NEPLAĆENI RAČUNI NA DAN " + frm.Datum.Text;
			// The file name carries the chosen day as yyyyMMdd, so each day's list has its own
			// PDF.
			PdfFilePath = Udf.GetArhivaDir("Opomene") + "Opomene_" + frm.Datum.Value.ToString("yyyyMMdd");
			Columns = frm.Grid.ColArray;
		}
	}
}
