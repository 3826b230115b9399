/*
 * Builds a drop-down menu item with five subitems. Each subitem's Click handler opens a modal
 * dialog through that dialog's static Run. The ReadOnly property enables or disables the subitems.
 */
using System;
using System.Windows.Forms;

namespace Altetro {
	public class DiMenu : ToolStripMenuItem {
		ToolStripMenuItem mi1, mi2, mi3, mi4, mi5;
		bool mReadOnly = false;

		public DiMenu() {
			// Define menus & submenus

			mi1 = new ToolStripMenuItem();
			mi2 = new ToolStripMenuItem();
			mi3 = new ToolStripMenuItem();
			mi4 = new ToolStripMenuItem();
			mi5 = new ToolStripMenuItem();
			this.DropDownItems.AddRange(new ToolStripItem[] { this.mi1, this.mi2, this.mi3, this.mi4, this.mi5 });

			this.Text = a.q.탄킹();
			this.mi1.Text = a.q.탄탂();

			this.mi1.Click += new System.EventHandler(this.imovina);

			this.mi2.Text = a.q.탄탌();
			this.mi2.Image = Udf.GetImageFromResx(a.q.탄킀());
			this.mi2.Click += new System.EventHandler(this.otpis);

			this.mi3.Text = a.q.탄큭();

			this.mi3.Click += new System.EventHandler(this.Relacije);
			// The third subitem is hidden, not just disabled, when User.PdvObracun is above 1.
			// ReadOnly later changes only its Enabled state, so it stays hidden.
			if (User.PdvObracun > 1) this.mi3.Visible = false;
			this.mi4.Text = a.q.탄큿();

			this.mi4.Click += new System.EventHandler(this.EksporKIf);

			this.mi5.Text = a.q.탄킇();
			this.mi5.Click += new System.EventHandler(this.PromCijene);
		}
		#region Properties
		/// <summary>
		/// Setting this to true disables the first, second, third and fifth subitems. The fourth
		/// stays enabled either way.
		/// </summary>
		public bool ReadOnly {
			get { return mReadOnly; }
			set {
				mReadOnly = value;
				mi1.Enabled = !mReadOnly;
				mi2.Enabled = !mReadOnly;
				mi3.Enabled = !mReadOnly;
				mi5.Enabled = !mReadOnly;
			}
		}
		#endregion
		#region  Events

		void imovina(object c, EventArgs e) {
			Dimovina.Run();
		}
		void otpis(object c, EventArgs e) {
			DiOtpis.Run();
		}
		void Relacije(object c, EventArgs e) {
		}
		void EksporKIf(object c, EventArgs e) {
			DiKartica.Run();
		}
		void PromCijene(object c, EventArgs e) {
			DiOtpisTem.Run();
		}
		#endregion
	}
}
