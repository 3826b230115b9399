/*
 * Builds the "Izvršenje" drop-down for the main menu strip. The constructor creates the items,
 * fills this item's DropDownItems in display order, and then gives each entry its text and a Click
 * handler. Two nested submenus are built the same way. Each handler only calls the static Run of
 * one other form or module, so the menu keeps no state of its own apart from the read-only flag.
 * Setting ReadOnly disables a fixed subset of entries and passes the flag on to the embedded
 * KupMenu, which is the same object as miJlsMeniOfs.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Altetro;

namespace Altetro
{
	public class KomMenu : ToolStripMenuItem
	{
		private ToolStripMenuItem tsmJlsSmetIzr;
		private ToolStripMenuItem tsmJlsSmetOps;
		private ToolStripMenuItem tsmJlsUplate;
		private ToolStripMenuItem tsmJlsFakIzr;
		private ToolStripMenuItem tsmJlsFakOpzakl;
		private ToolStripMenuItem tsmJlsFakIzrBk;
		private ToolStripSeparator tssPredait;
		private ToolStripMenuItem tsmJlsOtpSmet;
		private ToolStripMenuItem tsmJlsFakOtv;
		private ToolStripMenuItem tsmJlsKorisnik;
		private ToolStripMenuItem tsmJlsFakList;
		private ToolStripSeparator tssKpr;
		private ToolStripMenuItem tsmPr;
		private ToolStripMenuItem tsmPrrod;
		private ToolStripMenuItem tsmPrberba;
		private ToolStripMenuItem tsmPrrjes;
		private ToolStripMenuItem tsmPrZalbeK;
		private ToolStripMenuItem tsmPrZalbe;
		private ToolStripMenuItem tsmDot;
		private ToolStripMenuItem tsmDotRacun;
		private ToolStripMenuItem tsmDotBonovi;
		private ToolStripMenuItem tsmDotNaravi;
		private ToolStripMenuItem tsmDotUdruge;
		private ToolStripMenuItem miJlsMeniOfs;
		/// <summary>
		/// Created by the field initializer, so it already exists when the constructor body places
		/// it in the list as miJlsMeniOfs. The ReadOnly setter also reaches it through this field.
		/// </summary>
		KupMenu tsiKlist = new KupMenu();

		public KomMenu()
		{
			this.tsmJlsSmetIzr = new ToolStripMenuItem();
			this.tsmJlsSmetOps = new ToolStripMenuItem();
			this.tsmJlsUplate = new ToolStripMenuItem();
			this.tsmJlsFakIzr = new ToolStripMenuItem();
			this.tsmJlsFakOpzakl = new ToolStripMenuItem();
			this.tsmJlsFakIzrBk = new ToolStripMenuItem();
			this.tssPredait = new ToolStripSeparator();
			this.tsmJlsOtpSmet = new ToolStripMenuItem();
			this.tsmJlsFakOtv = new ToolStripMenuItem();
			this.tsmJlsKorisnik = new ToolStripMenuItem();
			this.tsmJlsFakList = new ToolStripMenuItem();
			this.tssKpr = new ToolStripSeparator();
			// Points to the existing KupMenu instead of creating a new item, so the entry shown in
			// the list and the one that receives ReadOnly are the same object.
			this.miJlsMeniOfs = tsiKlist;
			this.tsmPr = new ToolStripMenuItem();
			this.tsmPrZalbeK = new ToolStripMenuItem();
			this.tsmPrZalbe = new ToolStripMenuItem();
			this.tsmPrberba = new ToolStripMenuItem();
			this.tsmPrrjes = new ToolStripMenuItem();
			this.tsmDot = new ToolStripMenuItem();
			this.tsmPrrod = new ToolStripMenuItem();
			this.tsmDotRacun = new ToolStripMenuItem();
			this.tsmDotBonovi = new ToolStripMenuItem();
			this.tsmDotNaravi = new ToolStripMenuItem();
			this.tsmDotUdruge = new ToolStripMenuItem();

			// Order in this array is the on-screen order. The two separators split the list into
			// three groups, and the last three entries open further menus.
			this.DropDownItems.AddRange(new ToolStripItem[]{
														this.tsmJlsSmetIzr,
														this.tsmJlsSmetOps,
														this.tsmJlsUplate,
														this.tsmJlsFakIzr,
														this.tsmJlsFakOpzakl,
														this.tsmJlsFakIzrBk,
														this.tssPredait,
														this.tsmJlsOtpSmet,
														this.tsmJlsFakOtv,
														this.tsmJlsKorisnik,
														this.tsmJlsFakList,
														this.tssKpr,
														this.miJlsMeniOfs,
														this.tsmPr,
														this.tsmDot});
			Text = "Izvršenje";

			this.tsmJlsSmetIzr.Text = "J.L.S. - Račun troškova (dug)";
            // Handler names do not follow item names: this entry runs JlsFakAuto, and the next two
            // run JlsFak and JlsUplatnica.
            this.tsmJlsSmetIzr.Click += new EventHandler(tsmJlsFakAuto_Click);

			this.tsmJlsSmetOps.Text = "J.L.S. - Račun troškova (potr)";
            this.tsmJlsSmetOps.Click += new EventHandler(tsmLogKovnFak_Click);

			this.tsmJlsUplate.Text = "J.L.S - Knjižica uplatnica";
            this.tsmJlsUplate.Click += new EventHandler(tsmLogUplatnica_Click);

			this.tsmJlsFakIzr.Text = "J.L.S. - Račun prihoda";
            this.tsmJlsFakIzr.Click += new EventHandler(tsmJlsFakIzr_Click);
			// Hidden entries stay in the list and keep their handlers; only Visible keeps them off
			// screen. ReadOnly still toggles Enabled on this one and the next.
			this.tsmJlsFakIzr.Visible = false;

			this.tsmJlsFakOpzakl.Text = "J.L.S. - Predujam za račun troškova";
            this.tsmJlsFakOpzakl.Click += new EventHandler(tsmJlsFakOpzakl_Click);
			this.tsmJlsFakOpzakl.Visible = false;

			this.tsmJlsFakIzrBk.Text = "J.L.S. - Obavijest o dospijeću neplaćenog duga";
			this.tsmJlsFakIzrBk.Click += new EventHandler(tsmJlsFakIzrBk_Click);

			this.tsmJlsOtpSmet.Text = "J.L.S - Otpremnica - porudžbenica";
			this.tsmJlsOtpSmet.Click += new EventHandler(tsmJlsOtpSmet_Click);
			this.tsmJlsOtpSmet.Visible = false;

			this.tsmJlsFakOtv.Text = "J.L.S - Zaključnica - otvaranje gotovinske blagajne";
			this.tsmJlsFakOtv.ToolTipText = "Otvaranje gotovinske blagajne";
            this.tsmJlsFakOtv.Click += new EventHandler(tsmJlsFakOtv_Click);

			this.tsmJlsKorisnik.Text = "J.L.S - Korisnik - sifrarnik";
            // The Korisnik entry opens KfaOpomene, and the debt list below opens KomPotraz.
            this.tsmJlsKorisnik.Click += new EventHandler(tsmJlsKorisnik_Click);

            this.tsmJlsFakList.Text = "Lista dugova";
            this.tsmJlsFakList.ToolTipText = "list of bills yet to pay";
            this.tsmJlsFakList.Click += new EventHandler(tsmJlsFakList_Click);  

			// Entries appear in this order, not the field order. The ReadOnly setter never
			// disables the parent, so Žalba and Rješenje stay usable in read-only mode.
			this.tsmPr.DropDownItems.AddRange(new ToolStripItem[]{
				this.tsmPrberba,
				this.tsmPrrjes,
				this.tsmPrZalbe,
				this.tsmPrZalbeK});
			this.tsmPr.Text = "Prigoni";

			this.tsmPrberba.Text = "Prigoni - unos";
			this.tsmPrberba.Click += new EventHandler(tsmPrberba_Click);

			this.tsmPrrjes.Text = "Odluka";
			this.tsmPrrjes.Click += new EventHandler(tsmPrrjes_Click);

			this.tsmPrZalbe.Text = "Žalba";
			this.tsmPrZalbe.Click += new EventHandler(tsmPrZalbe_Click);

			this.tsmPrZalbeK.Text = "Rješenje";
			this.tsmPrZalbeK.Click += new EventHandler(tsmPrZalbeK_Click);

			// tsmPrrod sits third in this submenu despite its prefix. ReadOnly disables tsmDot
			// itself, which makes all five entries unreachable together.
			this.tsmDot.DropDownItems.AddRange(new ToolStripItem[]{
				this.tsmDotRacun,
				this.tsmDotNaravi,
				this.tsmPrrod,
				this.tsmDotBonovi,
				this.tsmDotUdruge});
			this.tsmDot.Text = "Dotacije";

			this.tsmDotRacun.Text = "Dotacije - račun";
			this.tsmDotRacun.Click += new EventHandler(tsmDotRacun_Click);

			this.tsmDotNaravi.Text = "Dotacije u naravi";
			this.tsmDotNaravi.Click += new EventHandler(tsmDotNaravi_Click);

			this.tsmDotUdruge.Text = "Udruge - ugovori";
			this.tsmDotUdruge.Click += new EventHandler(tsmDotUdruge_Click);

			this.tsmPrrod.Text = "Izbor rođendana";
			this.tsmPrrod.Click += new EventHandler(tsmPrrod_Click);

			this.tsmDotBonovi.Text = "Dotacije - bonovi";
			this.tsmDotBonovi.Click += new EventHandler(tsmDotBonovi_Click);
		}

		/// <summary>
		/// Backing field for ReadOnly. It starts false, so the entries the setter handles stay
		/// enabled until it first runs.
		/// </summary>
		private bool tsiReadOnly;
        public bool ReadOnly
        {
            get
            {
                return tsiReadOnly;
            }
            set
            {
                tsiReadOnly = value;
			// Each listed entry is enabled exactly when the flag is false. tsmJlsOtpSmet,
			// tsmJlsKorisnik, tsmJlsFakList, tsmPr, tsmPrZalbe and tsmPrZalbeK are not touched and
			// keep their current state.
			tsmJlsSmetIzr.Enabled = ! tsiReadOnly;
			tsmJlsSmetOps.Enabled = ! tsiReadOnly;
			tsmJlsUplate.Enabled = ! tsiReadOnly;
			tsmJlsFakIzr.Enabled = ! tsiReadOnly;
			tsmJlsFakOpzakl.Enabled = ! tsiReadOnly;
			tsmJlsFakIzrBk.Enabled = ! tsiReadOnly;
			tsmJlsFakOtv.Enabled = ! tsiReadOnly;
			// The embedded KupMenu gets the flag itself rather than an Enabled change, so its own
			// setter decides which of its entries to disable.
			tsiKlist.ReadOnly = tsiReadOnly;
			tsmPrberba.Enabled = ! tsiReadOnly;
			tsmPrrjes.Enabled = ! tsiReadOnly;
			// Disabling the parent blocks its whole drop-down, so the Dotacije children need no
			// separate change.
			tsmDot.Enabled = ! tsiReadOnly;
            }
        }

        /// <summary>
        /// Each handler below ignores sender and arguments and just starts its target through a
        /// static Run; any return value is dropped.
        /// </summary>
        private void tsmJlsFakAuto_Click(object sender, EventArgs e)
        {
            JlsFakAuto.Run();
        }
        private void tsmLogKovnFak_Click(object sender, EventArgs e)
        {
            JlsFak.Run();
        }
        private void tsmLogUplatnica_Click(object sender, EventArgs e)
        {
            JlsUplatnica.Run();
        }
        private void tsmJlsFakIzr_Click(object sender, EventArgs e)
        {
        }
        private void tsmJlsFakOpzakl_Click(object sender, EventArgs e)
        {
        }
        private void tsmJlsFakIzrBk_Click(object sender, EventArgs e)
        {
            JlsFakOpca.Run();
        }
        private void tsmJlsOtpSmet_Click(object sender, EventArgs e)
        {
        }
        private void tsmJlsFakOtv_Click(object sender, EventArgs e)
        {
            IfaVrtOtv.Run();
        }
        private void tsmJlsFakList_Click(object sender, EventArgs e)
        {
            KomPotraz.Run();
        }
        private void tsmJlsKorisnik_Click(object sender, EventArgs e)
        {
            KfaOpomene.Run();
        }
		private void tsmPrberba_Click(object sender, EventArgs e)
		{
			ProstorKom.Run();
		}
		private void tsmPrrjes_Click(object sender, EventArgs e)
		{
			Prostor.Run();
		}
		private void tsmPrZalbe_Click(object sender, EventArgs e)
		{
			ProList.Run();
		}
		private void tsmPrZalbeK_Click(object sender, EventArgs e)
		{
			ProRjesenje.Run();
		}
		/// <summary>
		/// The "Izbor rođendana" entry, shown under Dotacije, opens KorisnikId.
		/// </summary>
		private void tsmPrrod_Click(object sender, EventArgs e)
		{
			KorisnikId.Run();
		}
		private void tsmDotRacun_Click(object sender, EventArgs e)
		{
			DotnaRacun.Run();
		}
		private void tsmDotBonovi_Click(object sender, EventArgs e)
		{
			DotBonova.Run();
		}
		private void tsmDotNaravi_Click(object sender, EventArgs e)
		{
			DotuNaravi.Run();
		}
		private void tsmDotUdruge_Click(object sender, EventArgs e)
		{
			UdrugaUgovor.Run();
		}
	}
}
