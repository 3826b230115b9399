/*
 * Opens the invoice form prefilled to reverse an existing invoice row, with the same type and
 * customer, a new number and no payment slip.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Altetro
{
	public class JlsFakStorno : JlsFak
	{
		DataRowView ss;
		
		public JlsFakStorno()
		{
			ImaVirman= false;
			Odustat.Enter += new EventHandler(Odustat_Enter);
		}

		[STAThread]
        static public DialogResult Run(DataRowView row)
		{
			JlsFakStorno frm= new JlsFakStorno();
			frm.ss= row;
			return frm.ShowDialog();
		}
		
		protected override void KomFak_Load(Object sender, EventArgs e)
		{
			Broj.Value= Data.Rb(Rm.Broj,tKfa.Table);
			Vrsta.SelectedIndex= (int)Convert.ToInt16(ss[Rm.VrstaFakture]);
			Vrsta_SelectedIndexChanged(this, e);

			KUP.Text=ss[Rm.Sifra].ToString();
		}
		
		void Odustat_Enter(Object c, EventArgs e)
		{
			// A negative total means the lines are already negated, so entering Odustat again does
			// not flip them back. The header's Stopa gets the negated total, and Opis names the
			// reversed invoice.
			if (IZNOS.Value<0.00) return;
			foreach (DataRowView rw in Racline)
			{
				rw[Rm.Iznos]= -Convert.ToDouble(rw[Rm.Iznos]);
				rw[Rm.Stopa]= -Convert.ToDouble(rw[Rm.Stopa]);
			}
			double iznos= -IZNOS.Value;
			drv[Rm.Stopa]= iznos;
			OPIS.Text= "Storno " + Vrsta.Text + " " + ss[Rm.SifFakture].ToString().Trim();
			drv[Rm.Opis]= OPIS.Text;
		}
	}
}
