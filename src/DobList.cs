/*
 * Shows the suppliers of TDobav in a read-only grid sorted by NAZIV, and prints or previews them
 * as a list. The print button passes the form to DobListRep, which reuses the form's view and grid
 * columns, so the printout follows the grid's rows, order and columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
	/// <summary>
	/// The list of suppliers (DOBAV by name) in a grid, printed or previewed as a list.
	/// </summary>
	public class DobList : Form
	{
		public myGridView Grid = new myGridView();
		private PrintBtn btnPrint = new PrintBtn();
		private ExitBtn btnExit = new ExitBtn();
		private TDobav tDobav = new TDobav();
		public DataView Dob;

		public DobList()
		{
			Dob = new DataView(tDobav.Table);
			tDobav.Da.Fill(tDobav.Table);
			// Sorting the view leaves the table as filled; the report reads this same view, so it
			// prints in name order too.
			Dob.Sort = "NAZIV";
			Text = "Popis dobavljača - " + User.Naziv;
			Font = new Font("Arial", 12F);
			ClientSize = new Size(760, 560);
			StartPosition = FormStartPosition.CenterScreen;
			Grid.Location = new Point(0, 0);
			Grid.Size = new Size(760, 500);
			Grid.ReadOnly = true;
			btnPrint.Location = new Point(20, 515);
			btnPrint.Size = new Size(120, 30);
			btnPrint.Mod = pBtnMode.Preview;
			btnPrint.PreviewText = "Pregled";
			btnPrint.PrintText = "Ispis";
			btnPrint.Click += btnPrint_Click;
			btnExit.Text = "Izlaz";
			btnExit.Location = new Point(620, 515);
			btnExit.Size = new Size(120, 30);
			CancelButton = btnExit;
			Controls.Add(Grid);
			Controls.Add(btnPrint);
			Controls.Add(btnExit);
			Grid.DataSource = Dob;
			// DobListRep copies this array as its report columns, so changing it changes the
			// printout as well.
			Grid.ColArray = new string[] { "SIFRA", "NAZIV", "ADRESA", "POSTA", "MJESTO", "OIB", "IBAN" };
		}

		[STAThread]
		public static DialogResult Run()
		{
			DobList f = new DobList();
			return f.ShowDialog();
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			DobListRep rep = new DobListRep(this);
			// Preview mode shows a preview; any other mode prints directly.
			if (btnPrint.Mod == pBtnMode.Preview) rep.Preview();
			else rep.Print();
		}
	}

	public class DobListRep : StandardReport
	{
		public DobListRep(DobList f)
		{
			dataView = f.Dob;
			Naslov.Text = "POPIS DOBAVLJAČA";
			pNaslov.Text = User.Naziv;
			Columns = f.Grid.ColArray;
		}
	}
}
