using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	/// <summary>
	/// Review of the open items of one partner at a time: the partners are listed, and the one
	/// chosen (double click or Enter) opens RacRevOtvZat with its ledger postings (Gk, balance
	/// Saldo) and its open invoices (dtView in ds, open balance Otvoreno), which are edited there
	/// and written back here when it ends with OK. Its Izlaz closes this form too.
	/// </summary>
	public abstract class RacRevOtv : Form
	{
		public HelpProvider Help = new HelpProvider();
		protected myGridView Grid = new myGridView();
		protected ExitBtn Odustat = new ExitBtn();
		protected DataTable Partneri = new DataTable();

		/// <summary>The kind of items reviewed.</summary>
		public string Key = "";
		/// <summary>The name of the partner under review.</summary>
		public string SubIme = "";
		public DataView Gk;
		public DataSet ds = new DataSet();
		public DataView dtView;
		public double Saldo, Otvoreno;
		public bool Izlaz;

		protected RacRevOtv()
		{
			Font = new Font("Arial", 12F);
			ClientSize = new Size(760, 560);
			StartPosition = FormStartPosition.CenterScreen;
			Grid.Location = new Point(0, 0);
			Grid.Size = new Size(760, 500);
			Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Grid.ReadOnly = true;
			Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pregled(e.RowIndex); };
			Grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && Grid.CurrentRow != null) Pregled(Grid.CurrentRow.Index); };
			Odustat.Text = "Izlaz";
			Odustat.Location = new Point(620, 515);
			Odustat.Size = new Size(120, 30);
			Odustat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			CancelButton = Odustat;
			Controls.Add(Grid);
			Controls.Add(Odustat);
			Help.SetShowHelp(this, true);
			Load += (s, e) => { Partneri.Clear(); Data.FillTable(Partneri, PartneriSql()); Grid.DataSource = Partneri; };
		}

		/// <summary>The partners with items to review: code (first column) and name (second).</summary>
		protected abstract string PartneriSql();

		/// <summary>Fills Gk, dtView, Saldo and Otvoreno for the partner.</summary>
		protected abstract void Ucitaj(string sifra);

		/// <summary>Writes back the changed open items.</summary>
		protected abstract void Spremi();

		public void Pregled(int red)
		{
			DataRow p = Partneri.Rows[red];
			SubIme = p[1].ToString().Trim();
			Ucitaj(p[0].ToString().Trim());
			if (RacRevOtvZat.Run(this) == DialogResult.OK && ds.HasChanges())
				Spremi();
			if (Izlaz) Close();
		}
	}

	/// <summary>
	/// Open items of the suppliers: their postings in the ledger (GK by PARTNER) and their incoming
	/// invoices not yet closed (URA by DOB_ID, ZATVOREN not 1).
	/// </summary>
	public class UraRevOtv : RacRevOtv
	{
		private TUra tUra;
		private TGk tGk;

		public UraRevOtv()
		{
			Key = "URA";
			Text = "Otvorene stavke dobavljača - " + User.Naziv;
			Help.HelpNamespace = User.WebHelp + "UraRevOtv.html";
		}

		[STAThread]
		public static DialogResult Run()
		{
			UraRevOtv f = new UraRevOtv();
			return f.ShowDialog();
		}

		protected override string PartneriSql()
		{
			return "SELECT D.SIFRA, D.NAZIV, SUM(U.IZNOS - COALESCE(U.KUPLACENO, 0)) AS OTVORENO FROM DOBAV D " +
				"JOIN URA U ON U.DOB_ID = D.SIFRA WHERE COALESCE(U.ZATVOREN, 0) <> 1 GROUP BY D.SIFRA, D.NAZIV ORDER BY D.NAZIV";
		}

		protected override void Ucitaj(string sifra)
		{
			tGk = new TGk();
			tGk.SelectCmnd.CommandText += " WHERE PARTNER = @PARTNER ORDER BY DATUM";
			tGk.SelectCmnd.Parameters.Add("@PARTNER", FbDbType.VarChar).Value = sifra;
			tGk.Da.Fill(tGk.Table);
			Gk = new DataView(tGk.Table);
			Saldo = 0;
			foreach (DataRowView r in Gk)
				Saldo += Convert.ToDouble(r[NalStavka.Potrazuje]) - Convert.ToDouble(r[NalStavka.Duguje]);

			tUra = new TUra();
			ds = new DataSet();
			ds.Tables.Add(tUra.Table);
			tUra.SelectCmnd.CommandText += " WHERE DOB_ID = @DOB_ID AND COALESCE(ZATVOREN, 0) <> 1 ORDER BY DATUM";
			tUra.SelectCmnd.Parameters.Add("@DOB_ID", FbDbType.VarChar).Value = sifra;
			tUra.Da.Fill(tUra.Table);
			dtView = new DataView(tUra.Table);
			Otvoreno = 0;
			foreach (DataRowView r in dtView)
				Otvoreno += Convert.ToDouble(r["IZNOS"]) - (r["KUPLACENO"] == DBNull.Value ? 0 : Convert.ToDouble(r["KUPLACENO"]));
		}

		protected override void Spremi()
		{
			tUra.Da.Update(tUra.Table);
		}
	}
}
