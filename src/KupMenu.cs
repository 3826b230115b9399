/*
 * Adds a menu item with two entries: one runs the Kupac dialog and the other runs the KupList
 * dialog.
 */
using System;
using System.Windows.Forms;

namespace Altetro
{
	public class KupMenu : ToolStripMenuItem
	{
		ToolStripMenuItem KupMenuUnos;
		ToolStripMenuItem KupMenuSpisak;
		private bool readOnly;

		public KupMenu()
		{
			KupMenuUnos = new ToolStripMenuItem();
			KupMenuSpisak = new ToolStripMenuItem();
			
			this.DropDownItems.AddRange(new ToolStripItem[] { KupMenuUnos, KupMenuSpisak });
			this.Text = a.q.킠킄();

            KupMenuUnos.Text = a.q.킠큼();
			KupMenuUnos.Click += new EventHandler(KupMenuUnos_Click);

            KupMenuSpisak.Text = a.q.킠킋();
			KupMenuSpisak.Click += new EventHandler(KupMenuSpisak_Click);
		}
		public bool ReadOnly
		{
			get {return readOnly;}
			set 
			{
				readOnly = value ;
				// ReadOnly disables only the entry that runs Kupac. The KupList entry stays
				// enabled.
				KupMenuUnos.Enabled = !readOnly;
			}
		}
		private void KupMenuUnos_Click(object sender, EventArgs e)
		{
			Kupac.Run();
		}

		private void KupMenuSpisak_Click(object sender, EventArgs e)
		{
			KupList.Run();
		}
	}
}
