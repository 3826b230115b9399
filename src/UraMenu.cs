/*
 * Menu item that groups about a dozen commands, each of which opens its own dialog through a
 * static Run call. The constructor adds the items in display order, places two separators between
 * them and nests a print submenu with two entries. ReadOnly enables or disables four of the items,
 * three at the top level and one in the print submenu, and leaves the rest available.
 */
using System;
using System.Windows.Forms;

using a;

namespace Altetro
{
	public class UraMenu :  ToolStripMenuItem 
	{
		ToolStripMenuItem mnUpis = new ToolStripMenuItem();
		ToolStripMenuItem mnIspis = new ToolStripMenuItem();
		ToolStripMenuItem mnStorno = new ToolStripMenuItem();
		ToolStripSeparator sep1 = new ToolStripSeparator();
		ToolStripMenuItem mnEkran = new ToolStripMenuItem();
		ToolStripMenuItem mnDob = new ToolStripMenuItem();
		ToolStripMenuItem mnOtv = new ToolStripMenuItem();
		ToolStripMenuItem mnRevOtv = new ToolStripMenuItem();
		ToolStripMenuItem mnPartners = new ToolStripMenuItem();
		ToolStripSeparator sep2 = new ToolStripSeparator();

		ToolStripMenuItem mnPrint = new ToolStripMenuItem();

		ToolStripMenuItem mnSlist = new ToolStripMenuItem();
		ToolStripMenuItem mnDobList = new ToolStripMenuItem();
		/// <summary>
		/// The field starts as true, but the items stay enabled until the setter is called.
		/// </summary>
		bool readOnly = true;


		public UraMenu()
		{
			// This array sets the display order, which places mnOtv before mnDob, unlike the order
			// of the field declarations; mnSlist and mnDobList are added to mnPrint, not here.
			DropDownItems.AddRange(new ToolStripItem[]{mnUpis, mnIspis, mnStorno, sep1, mnEkran, mnOtv, mnDob, mnRevOtv, mnPartners, sep2, mnPrint });

			this.Text = q.큶킷();

			mnUpis.Text = q.큶킙();				// unos
			mnUpis.Click += new EventHandler(mnUpis_Click);

			mnIspis.Text = q.큶킺();			// trazi i ispisi
			mnIspis.Click += new EventHandler(mnIspis_Click);

			mnStorno.Text = q.큶킡();
			mnStorno.Click += new EventHandler(mnStorno_Click);

			mnEkran.Text = q.큶탉();
			mnEkran.Click += new EventHandler(mnEkran_Click);

			mnOtv.Text = q.큡킶();
			mnOtv.Click += new EventHandler(mnOtv_Click);

			mnDob.Text = q.큶킮();
			mnDob.Click +=new EventHandler(mnDob_Click);

			mnRevOtv.Text = q.큶탍();
			mnRevOtv.Click +=new EventHandler(mnRevOtv_Click);

			mnPartners.Text = q.큶킅();
			mnPartners.Click += new EventHandler(mnPartners_Click);

			// Gives mnPrint its own dropdown, so the two report commands appear one level deeper.
			mnPrint.DropDownItems.AddRange(new ToolStripItem[]{mnSlist, mnDobList });
			mnPrint.Text = q.큶킸();

			mnSlist.Text = q.큭킘();
			mnSlist.Click += new EventHandler(mnSlist_Click);

			mnDobList.Text = q.큶킜();
			mnDobList.Click += new EventHandler(mnDobList_Click);

		}	// end konstruktor
		
		public bool ReadOnly
		{
			// get set
			get { return readOnly; }
			// mnEkran, mnOtv, mnDob, mnRevOtv, mnPartners and mnDobList stay enabled whatever the
			// value.
			set { readOnly = value; mnUpis.Enabled = !readOnly; mnIspis.Enabled = !readOnly ; mnStorno.Enabled = !readOnly ; mnSlist.Enabled = !readOnly ; }
		}


		// events
		private void mnUpis_Click(object E, EventArgs s)
		{
			UfkUpis.Run();
		}
		private void mnIspis_Click(object E, EventArgs s)
		{
			UraEracun.Run();
		}

		private void mnStorno_Click(object s, EventArgs e)
		{
			UraStorno.Run();
		}

		private void mnEkran_Click(object s, EventArgs e)
		{
			UraEkran.Run();
		}

		private void mnOtv_Click(object s, EventArgs e)
		{
			UraOtv.Run();

		}

		private void mnDob_Click(object s, EventArgs e)
		{
			UraDob.Run();
		}

		private void mnRevOtv_Click(object s, EventArgs e)
		{
			UraRevOtv.Run();
		}

		private void mnPartners_Click(object s, EventArgs e)
		{
			UraList.Run();
		}	

		private void mnSlist_Click(object s, EventArgs e)
		{
			Dobavljac.Run();
		}

		private void mnDobList_Click(object s, EventArgs e)
		{
			DobList.Run();
		}

	}
}
