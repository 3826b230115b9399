/*
 * Builds the Ostalo drop-down with the asset submenu first, then thirteen items. Each item is
 * bound by a lambda to the static Run of one form, so a click opens that form and its result is
 * discarded. ReadOnly forwards its value to the asset submenu and enables or disables six of the
 * items.
 */
using System;
using System.Windows.Forms;

namespace Altetro {
	/// <summary>
	/// Menu "Ostalo": the fixed-asset menu and the forms that no other menu opens. Each item opens
	/// its own dialog.
	/// </summary>
	public class OstaloMenu : ToolStripMenuItem {
		DiMenu miDi;
		ToolStripMenuItem miAlarm, miDataBws, miExDataBws, miArhiva, miSubKonto, miHubPeriodic, miHubVir,
			miKamata, miNaslov, miPdfDocs, miUraObveze, miUraUpis, miVrtFakOpca;
		/// <summary>
		/// Starts false, so every item starts enabled. Only the ReadOnly setter changes Enabled
		/// afterwards.
		/// </summary>
		bool mReadOnly = false;

		public OstaloMenu() {
			miDi = new DiMenu();
			miAlarm = Stavka("Podsjetnici", (c, e) => AlarmEdit.Run());
			miDataBws = Stavka("Pregled podataka", (c, e) => DataBws.Run());
			miExDataBws = Stavka("Pregled šifarnika", (c, e) => ExDataBws.Run());
			miArhiva = Stavka("Arhiva godine", (c, e) => FdbArhRestore.Run());
			miSubKonto = Stavka("Glavna knjiga po podkontima", (c, e) => GkSubKonto.Run());
			miHubPeriodic = Stavka("HUB periodične uplatnice", (c, e) => HubPeriodic.Run());
			miHubVir = Stavka("Nalozi za isplatu", (c, e) => HubVir.Run());
			miKamata = Stavka("Kamate", (c, e) => Kamata.Run());
			miNaslov = Stavka("Obrasci", (c, e) => Naslov.Run());
			miPdfDocs = Stavka("Pregled PDF knjižica", (c, e) => PdfDocs.Run());
			miUraObveze = Stavka("Obveze prema dobavljačima", (c, e) => UraObveze.Run());
			miUraUpis = Stavka("Unos knjige dobavljača", (c, e) => UraUpis.Run());
			miVrtFakOpca = Stavka("Opći račun vrtića", (c, e) => VrtFakOpca.Run());
			// The order of this array is the order on screen.
			this.DropDownItems.AddRange(new ToolStripItem[] { miDi, miAlarm, miDataBws, miExDataBws, miArhiva,
				miSubKonto, miHubPeriodic, miHubVir, miKamata, miNaslov, miPdfDocs, miUraObveze, miUraUpis, miVrtFakOpca });
			// The ampersand makes O the access key of the menu.
			this.Text = "&Ostalo";
		}

		/// <summary>
		/// Creates one item with its caption and attaches the click handler. The lambdas passed in
		/// ignore the sender and the arguments.
		/// </summary>
		ToolStripMenuItem Stavka(string text, EventHandler klik) {
			ToolStripMenuItem mi = new ToolStripMenuItem(text);
			mi.Click += klik;
			return mi;
		}

		/// <summary>
		/// Passed down to the asset menu; the items that write switch off with it, the views stay.
		/// </summary>
		public bool ReadOnly {
			get { return mReadOnly; }
			set {
				mReadOnly = value;
				miDi.ReadOnly = mReadOnly;
				// Any item left out of this list stays enabled whatever ReadOnly is set to.
				foreach (ToolStripMenuItem mi in new[] { miAlarm, miArhiva, miHubPeriodic, miHubVir, miUraUpis, miVrtFakOpca })
					mi.Enabled = !mReadOnly;
			}
		}
	}
}
