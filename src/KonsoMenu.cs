/*
 * Adds the "Konsolidirani proračun" menu. Its two entries start GkBil and Iproracun.Konsolidirani,
 * and the whole menu is hidden unless User.Oib equals the literal it is compared with.
 */
using System;
using System.Windows.Forms;
using Altetro;

namespace Altetro
{

	public class KonsoMenu : ToolStripMenuItem
	{
		private ToolStripMenuItem miKondb;
		private ToolStripMenuItem miKonizv;

		public KonsoMenu()
		{
			this.miKondb = new ToolStripMenuItem();
			this.miKonizv = new ToolStripMenuItem();
			this.DropDownItems.AddRange(new ToolStripItem[]{
														this.miKondb,
														this.miKonizv});
			Text = "Konsolidirani proračun";
			// Checked once in the constructor, so a later change to User.Oib does not show or hide
			// the menu.
			if ( "00000000000" != User.Oib )
				this.Visible = false;

			miKondb.Text = "Proračun - bilješke";
			miKondb.Click += new EventHandler(tsmJlsFakAuto_Click);

			miKonizv.Text = "Proračun - rasporedi";
			miKonizv.Click += new EventHandler(Iproracun_Click);

		}

		private bool Readonly;
		public bool ReadOnly
		{
			get
			{
				return Readonly;
			}
			set
			{
				Readonly = value;
				// Only the notes entry follows the flag; the schedules entry stays enabled.
				miKondb.Enabled = ! Readonly;
			}
		}

		private void tsmJlsFakAuto_Click(object sender, EventArgs e)
		{
			GkBil.Run();
		}
		private void Iproracun_Click(object sender, EventArgs e)
		{
			Iproracun.Konsolidirani();
		}
	}
}
