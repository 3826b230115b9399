/*
 * Menu item with three sub-items for account entry, account listing and reposting, each of which
 * opens its own dialog. ReadOnly turns off the entry and reposting items but leaves the listing
 * available, and reposting opens only for users whose Nivo is 0.
 */
using System;
using System.Windows.Forms;

using a;

namespace Altetro
{
	public class KontoMenu : ToolStripMenuItem 
	{
		ToolStripMenuItem mnKonto = new ToolStripMenuItem();
		ToolStripMenuItem mnIzlaz = new ToolStripMenuItem();
		ToolStripMenuItem mnPrekont = new ToolStripMenuItem();
		bool readOnly = false ;

		public KontoMenu()
		{
			DropDownItems.AddRange(new ToolStripItem[]{mnKonto, mnIzlaz, mnPrekont});

			Text = q.큶킦();

			mnKonto.Text = q.큳탆()	;				// unos 
			mnKonto.Click += new EventHandler(mnKonto_Click);
            

			mnIzlaz.Text = q.큶큽();		// priprema
			mnIzlaz.Click += new EventHandler(mnIzlaz_Click);

			mnPrekont.Text = q.킁탕();		// prekontiranje
			mnPrekont.Image = Udf.GetImageFromResx(q.큶탋());
			mnPrekont.Click += new EventHandler(mnPrekont_Click);
		}
		
		public bool ReadOnly
		{
			// get set
			get { return readOnly; }
			// The setter both stores the flag and enables or disables the two items, so it must be
			// used rather than the field.
			set { readOnly = value; mnKonto.Enabled = !readOnly; mnPrekont.Enabled = !readOnly;}
		}

		private void mnKonto_Click(object E, EventArgs s)
		{
			KontoId.Run();
		}
		private void mnIzlaz_Click(object E, EventArgs s)
		{
			KontoList.Run();
		}
		private void mnPrekont_Click(object E, EventArgs s)
		{
			// For any other Nivo value the click does nothing.
			if(User.Nivo == 0)
			{
				Prekontiranje.Run();
			}
		}
	}
}
