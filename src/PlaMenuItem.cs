/*
 * Builds the payroll top-level menu and its nested submenus in code, and wires each clickable item
 * to a handler that hands off to the static Run method of another class. PlaMenu fills sixteen
 * top-level entries, two of them separators, plus a four-item and a three-item nested submenu. It
 * also places a PlaGodMenu, which builds its own eight items. After construction the only state is
 * the ReadOnly flag, whose setter enables or disables a fixed subset of items and leaves the rest
 * usable.
 */
using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Fills only its own DropDownItems and Text; where it sits in a menu strip is left to the code
    /// that creates it.
    /// </summary>
    public class PlaMenu : ToolStripMenuItem
    {
        //--------------------------------------------------------------------------
        private ToolStripMenuItem PlaDefInitMnu;
        /// <summary>
        /// Disabled by the ReadOnly setter, like the five entries that follow it except PlaPodMnu.
        /// </summary>
        private ToolStripMenuItem PlaRadnikMnu;
        /// <summary>
        /// Stays enabled in read-only mode.
        /// </summary>
        private ToolStripMenuItem PlaPodMnu;
        private ToolStripMenuItem DiskipRadMnu;
        private ToolStripMenuItem PlaVolonterMnu;
        private ToolStripMenuItem JavniRadMnu;
        private ToolStripMenuItem NeopoRadMnu;
        /// <summary>
        /// Starts hidden, and its Click handler has an empty body, so clicking does nothing even if
        /// it is made visible.
        /// </summary>
        private ToolStripMenuItem PnaTik4Mnu;
        /// <summary>
        /// Also hidden, and bound to the same empty PnaTik4Mnu_Click handler.
        /// </summary>
        private ToolStripMenuItem PlaPoduzetnikMnu;
        /// <summary>
        /// Separates the per-category entries from the two JOPPD entries.
        /// </summary>
        private ToolStripSeparator toolStripSeparatorSlj1;
        private ToolStripMenuItem PlaJOPPDMnu;
        private ToolStripMenuItem PlaNopJOPPDMnu;
        /// <summary>
        /// Separates the JOPPD entries from the submenus that follow.
        /// </summary>
        private ToolStripSeparator toolStripSeparatorSlj2;
        /// <summary>
        /// Parent only: no Click handler is attached, so only its four children act.
        /// </summary>
        private ToolStripMenuItem sifPrimMnu;
        private ToolStripMenuItem RadnikIdMnu;
        private ToolStripMenuItem PlaPredlozakMnu;
        private ToolStripMenuItem PlaObustaveMnu;
        private ToolStripMenuItem sifMjestoMnu;
        /// <summary>
        /// Typed as the base class, but the constructor assigns a PlaGodMenu, whose own constructor
        /// fills the submenu.
        /// </summary>
        private ToolStripMenuItem PlaGodMnu;
        /// <summary>
        /// Parent only, with three children and no Click handler of its own.
        /// </summary>
        private ToolStripMenuItem PnaNalogMnu;
        private ToolStripMenuItem PlaNalogMnu;
        private ToolStripMenuItem PlaNalogListaMnu;
        private ToolStripMenuItem PnaInoDneMnu;
        /// <summary>
        /// Backing field for ReadOnly; false by default, so every item starts enabled until the
        /// setter runs.
        /// </summary>
        private bool readOnly = false;
        //--------------------------------------------------------------------------
        public PlaMenu()
        {
            // All items are created first so the AddRange calls below can place them by reference
            // before their texts and handlers are set.
            PlaDefInitMnu = new ToolStripMenuItem();
            PlaRadnikMnu = new ToolStripMenuItem();
            PlaPodMnu = new ToolStripMenuItem();
            DiskipRadMnu = new ToolStripMenuItem();
            PlaVolonterMnu = new ToolStripMenuItem();
            JavniRadMnu = new ToolStripMenuItem();
            NeopoRadMnu = new ToolStripMenuItem();
            PnaTik4Mnu = new ToolStripMenuItem();
            PlaPoduzetnikMnu = new ToolStripMenuItem();
            toolStripSeparatorSlj1 = new ToolStripSeparator();
            PlaJOPPDMnu = new ToolStripMenuItem();
            PlaNopJOPPDMnu = new ToolStripMenuItem();
            toolStripSeparatorSlj2 = new ToolStripSeparator();
            sifPrimMnu = new ToolStripMenuItem();
            RadnikIdMnu = new ToolStripMenuItem();
            PlaPredlozakMnu = new ToolStripMenuItem();
            PlaObustaveMnu = new ToolStripMenuItem();
            sifMjestoMnu = new ToolStripMenuItem();
            // PlaGodMenu's constructor builds its whole dropdown, so here it is only placed in the
            // list; ReadOnly never touches it or its items.
            PlaGodMnu = new PlaGodMenu();
            PnaNalogMnu = new ToolStripMenuItem();
            PlaNalogMnu = new ToolStripMenuItem();
            PlaNalogListaMnu = new ToolStripMenuItem();
            PnaInoDneMnu = new ToolStripMenuItem();
            // 
            // PlaMenu
            // 
            this.DropDownItems.AddRange(new ToolStripItem[] {
            PlaDefInitMnu,
            PlaRadnikMnu,
            PlaPodMnu,
            DiskipRadMnu,
            PlaVolonterMnu,
            JavniRadMnu,
            NeopoRadMnu,
            PnaTik4Mnu,
            PlaPoduzetnikMnu,
            toolStripSeparatorSlj1,
            PlaJOPPDMnu,
            PlaNopJOPPDMnu,
            toolStripSeparatorSlj2,
            sifPrimMnu,
            PlaGodMnu,
            PnaNalogMnu});
            // An ampersand marks the next letter as the access key, here L; the same convention
            // applies to the item texts below.
            this.Text = "P&L";
            // 
            // PlaDefInitMnu
            // 
            PlaDefInitMnu.Text = "&ISPLATNILISTIĆI...";
            // Each handler is attached once here and only forwards to a static Run method, so the
            // menu keeps no reference to the screens it opens.
            PlaDefInitMnu.Click += new EventHandler(PlaDefInitMnu_Click);
            // 
            // PlaRadnikMnu
            // 
            PlaRadnikMnu.Text = "&RADNICI...";
            // This item is disabled by ReadOnly; the PlaDefInitMnu entry above it is not.
            PlaRadnikMnu.Click += new EventHandler(PlaRadnikMnu_Click);
            // 
            // PlaPodMnu
            // 
            PlaPodMnu.Text = "&PODUZETNICI...";
            // PlaPodMnu is left out of the ReadOnly setter, so it stays clickable in read-only
            // mode.
            PlaPodMnu.Click += new EventHandler(PlaPodMnu_Click);
            // 
            // DiskipRadMnu
            // 
            DiskipRadMnu.Text = "&ISPLATA YU NAKNADE...";
            // The handler name differs from the field name; DrdDiskMnu_Click is the method that
            // runs for this item.
            DiskipRadMnu.Click += new EventHandler(DrdDiskMnu_Click);
            //
            // PlaVolonterMnu
            //
            PlaVolonterMnu.Text = "V&OLONTERI...";
            // Disabled by ReadOnly.
            PlaVolonterMnu.Click += new EventHandler(PlaVolonterMnu_Click);
            //
            // JavniRadMnu
            //
            JavniRadMnu.Text = "&JAVNI RADOVI...";
            // Disabled by ReadOnly.
            JavniRadMnu.Click += new EventHandler(JavniRadMnu_Click);
            // 
            // PnaTik4Mnu
            // 
            PnaTik4Mnu.Text = "&OBRAČUN PAUŠALA...";
            // Hidden items stay in the dropdown and are still toggled by ReadOnly; the user just
            // cannot see them.
            PnaTik4Mnu.Visible = false;
            // The handler's body is empty.
            PnaTik4Mnu.Click += new EventHandler(PnaTik4Mnu_Click);
            // 
            // PlaPoduzetnikMnu
            // 
            PlaPoduzetnikMnu.Text = "POSEBNI &POREZ...";
            // Hidden like PnaTik4Mnu.
            PlaPoduzetnikMnu.Visible = false;
            // Bound to the same empty handler as PnaTik4Mnu, so this entry does nothing when
            // clicked.
            PlaPoduzetnikMnu.Click += new EventHandler(PnaTik4Mnu_Click);
            // 
            // NeopoRadMnu
            // 
            NeopoRadMnu.Text = "N&EOPOREZIVA PRIMANJA...";
            // This item is configured after PnaTik4Mnu and PlaPoduzetnikMnu but shown before them,
            // because display order comes only from the AddRange list above.
            NeopoRadMnu.Click += new EventHandler(NeopoRadMnu_Click);
            // 
            // PlaJOPPDMnu
            // 
            PlaJOPPDMnu.Text = "JOPPD PRIMICI";
            // Neither JOPPD entry is affected by ReadOnly.
            PlaJOPPDMnu.Click += new EventHandler(PlaJOPPDMnu_Click);
            // 
            // PlaNopJOPPDMnu
            // 
            PlaNopJOPPDMnu.Text = "JOPPD NEOPOREZIVA PRIMANJA";
            // The texts of the two JOPPD items have no ampersand, so neither item gets an access
            // key.
            PlaNopJOPPDMnu.Click += new EventHandler(PlaNopJOPPDMnu_Click);
            // 
            // sifPrimMnu
            // 
            sifPrimMnu.DropDownItems.AddRange(new ToolStripItem[] {
            RadnikIdMnu,
            PlaPredlozakMnu,
            PlaObustaveMnu,
            sifMjestoMnu});
            // No Click handler is attached; this item only opens the four items added above.
            sifPrimMnu.Text = "RI SIFRA IZVJESTAJA";
            // 
            // RadnikIdMnu
            // 
            RadnikIdMnu.Text = "AZU&RIRANJE RADNIKA...";
            // This item and its three siblings are not toggled by ReadOnly themselves; they become
            // unreachable because the setter disables their parent.
            RadnikIdMnu.Click += new EventHandler(RadnikIdMnu_Click);
            // 
            // PlaPredlozakMnu
            // 
            PlaPredlozakMnu.Text = "PRIMICI, PREDL&OŠCI...";
            // Stays enabled under ReadOnly but cannot be reached while sifPrimMnu is disabled.
            PlaPredlozakMnu.Click += new EventHandler(PlaPredlozakMnu_Click);
            // 
            // PlaObustaveMnu
            // 
            PlaObustaveMnu.Text = "OBUS&TAVE...";
            // Same reachability rule as its siblings under sifPrimMnu.
            PlaObustaveMnu.Click += new EventHandler(PlaObustaveMnu_Click);
            // 
            // sifMjestoMnu
            // 
            sifMjestoMnu.Text = "&MJESTA...";
            // The handler opens Grad, not a class named after this item.
            sifMjestoMnu.Click += new EventHandler(sifMjestoMnu_Click);
            //
            // PnaNalogMnu
            //
            PnaNalogMnu.DropDownItems.AddRange(new ToolStripItem[] {
            PlaNalogMnu,
            PlaNalogListaMnu,
            PnaInoDneMnu});
            // The parent carries the same text as its first child but has no handler; clicking it
            // only opens the three children.
            PnaNalogMnu.Text = "&NALOG ZA UPLATU...";
            //
            // PlaNalogMnu
            //
            PlaNalogMnu.Text = "&NALOG ZA UPLATU...";
            // Disabled by ReadOnly, while the list item next to it is not.
            PlaNalogMnu.Click += new EventHandler(PlaNalogMnu_Click);
            //
            // PnaInoDneMnu
            //
            PnaInoDneMnu.Text = "INOZEMNI &DOHODAK...";
            // Disabled by ReadOnly.
            PnaInoDneMnu.Click += new EventHandler(PnaInoDneMnu_Click);
            //
            // PlaNalogListaMnu
            //
            PlaNalogListaMnu.Text = "&NALOGA LISTA...";
            // This is the only child of PnaNalogMnu left enabled in read-only mode, and it stays
            // reachable because the parent is never disabled.
            PlaNalogListaMnu.Click += new EventHandler(PlaNalogListaMnu_Click);
        }
        //--------------------------------------------------------------------------
        public bool ReadOnly
        {
            get
            {
                // Returns the last value given to the setter, or false if the setter has never
                // run.
                return readOnly;
            }
            set
            {
                // The setter only assigns Enabled and raises no event; assigning the same value
                // again just re-applies it, and visibility is never changed.
                readOnly = value;
                // Ten items are disabled. PlaDefInitMnu, PlaPodMnu, both JOPPD items, PlaGodMnu
                // with its whole submenu, the PnaNalogMnu parent and PlaNalogListaMnu stay
                // enabled.
                PlaRadnikMnu.Enabled = !readOnly;
                DiskipRadMnu.Enabled = !readOnly;
                PlaVolonterMnu.Enabled = !readOnly;
                JavniRadMnu.Enabled = !readOnly;
                NeopoRadMnu.Enabled = !readOnly;
                PnaTik4Mnu.Enabled = !readOnly;
                PlaPoduzetnikMnu.Enabled = !readOnly;
                // Disabling this parent also blocks its four children, which are not listed here.
                sifPrimMnu.Enabled = !readOnly;
                // Only two of PnaNalogMnu's three children are disabled.
                PlaNalogMnu.Enabled = !readOnly;
                PnaInoDneMnu.Enabled = !readOnly;
            }
        }
        //--------------------------------------------------------------------------
        private void PlaDefInitMnu_Click(object sender, EventArgs e)
        {
            // Opens the screen through its static entry point; the menu does not use any value it
            // returns.
            PlaDef.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaRadnikMnu_Click(object sender, EventArgs e)
        {
            // Same forwarding pattern as the handlers below.
            PlaRadnik.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaPodMnu_Click(object sender, EventArgs e)
        {
            // Reachable in read-only mode.
            PlaPod.Run();
        }
		//--------------------------------------------------------------------------
		private void DrdDiskMnu_Click(object sender, EventArgs e)
		{
            // Runs DrdIsplata for the item stored in DiskipRadMnu.
            DrdIsplata.Run();
		}
		//--------------------------------------------------------------------------
		private void PlaVolonterMnu_Click(object sender, EventArgs e)
		{
			// Forwards to PlaVolonter.
			PlaVolonter.Run();
		}
		//--------------------------------------------------------------------------
		private void JavniRadMnu_Click(object sender, EventArgs e)
		{
			// The handler name and the target class name differ; this opens PlaJavniRad.
			PlaJavniRad.Run();
		}
        //--------------------------------------------------------------------------
        private void PnaTik4Mnu_Click(object sender, EventArgs e)
        {
        }
		//--------------------------------------------------------------------------
		private void NeopoRadMnu_Click(object sender, EventArgs e)
		{
			// Forwards to PlaNeopo.
			PlaNeopo.Run();
		}
        //--------------------------------------------------------------------------
        private void PlaJOPPDMnu_Click(object sender, EventArgs e)
        {
            // Reachable in read-only mode, like the next handler.
            PlaJOPPD.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaNopJOPPDMnu_Click(object sender, EventArgs e)
        {
            // Forwards to PlaNopJOPPD.
            PlaNopJOPPD.Run();
        }
        //--------------------------------------------------------------------------
        private void RadnikIdMnu_Click(object sender, EventArgs e)
        {
            // This handler and the next three run only when sifPrimMnu is enabled.
            RadnikId.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaPredlozakMnu_Click(object sender, EventArgs e)
        {
            // Forwards to PlaPredlozak.
            PlaPredlozak.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaObustaveMnu_Click(object sender, EventArgs e)
        {
            // Forwards to PlaObustave.
            PlaObustave.Run();
        }
        //--------------------------------------------------------------------------
        private void sifMjestoMnu_Click(object sender, EventArgs e)
        {
            // Forwards to Grad.
            Grad.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaNalogMnu_Click(object sender, EventArgs e)
        {
            // Forwards to Pnalog.
            Pnalog.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaNalogListaMnu_Click(object sender, EventArgs e)
        {
            // Forwards to PnalogList.
            PnalogList.Run();
        }
        //--------------------------------------------------------------------------
        private void PnaInoDneMnu_Click(object sender, EventArgs e)
        {
            // Forwards to PnaInoDne.
            PnaInoDne.Run();
        }
        //--------------------------------------------------------------------------
    }
    //------------------------------------------------------------------------------
    public class PlaGodMenu : ToolStripMenuItem
    {
        //--------------------------------------------------------------------------
        private ToolStripMenuItem PlaIP4Mnu;
        /// <summary>
        /// Each of these fields is paired with a handler that forwards to a static Run method.
        /// </summary>
        private ToolStripMenuItem DrdPotvrda4Mnu;
        private ToolStripMenuItem PlaKarticaMnu;
        private ToolStripMenuItem PlaBalPorezaMnu;
        private ToolStripMenuItem PlaGodSatiMnu;
        private ToolStripMenuItem RadMaticnaMnu;
        private ToolStripMenuItem PlaWrkT0110Mnu;
        private ToolStripMenuItem PlaDNRMnu;
        // -------------------------------------------------------------------------
        public PlaGodMenu()
        {
            // Items are created before the AddRange call below places them.
            PlaIP4Mnu = new ToolStripMenuItem();
            DrdPotvrda4Mnu = new ToolStripMenuItem();
            PlaKarticaMnu = new ToolStripMenuItem();
            PlaBalPorezaMnu = new ToolStripMenuItem();
            PlaGodSatiMnu = new ToolStripMenuItem();
            RadMaticnaMnu = new ToolStripMenuItem();
            PlaWrkT0110Mnu = new ToolStripMenuItem();
            PlaDNRMnu = new ToolStripMenuItem();
            //
            // PlaGodMenu
            // 
            this.DropDownItems.AddRange(new ToolStripItem[] {
            PlaBalPorezaMnu,
            PlaIP4Mnu,
            DrdPotvrda4Mnu,
            PlaKarticaMnu,
            PlaGodSatiMnu,
            RadMaticnaMnu,
            PlaWrkT0110Mnu,
            PlaDNRMnu});
            // The item's own text; it has no Click handler and only opens the eight items.
            this.Text = "OBRAČUN MJESEČNOG POREZA I DOPRINOSA";
            // 
            // PlaBalPorezaMnu
            // 
            PlaBalPorezaMnu.Text = "UČRADNIK MATIČNE EVIDENCIJE PRIMANJA";
            // This item is shown first because the AddRange list puts it first, although it is
            // declared after PlaIP4Mnu.
            PlaBalPorezaMnu.Click += new EventHandler(PlaBalPorezaMnu_Click);
            // 
            // PlaIP4Mnu
            //
            PlaIP4Mnu.Text = "PAROVI SIFRI IZVJESTAJA ZA GODINU";
            // None of these item texts has an ampersand, so no item in this submenu gets an access
            // key.
            PlaIP4Mnu.Click += new EventHandler(PlaIP4Mnu_Click);
            // 
            // DrdPotvrda4Mnu
            // 
            DrdPotvrda4Mnu.Text = "KARTICE OBRAČUNA POREZA";
            // Forwards to DrdPotvrda4 when clicked.
            DrdPotvrda4Mnu.Click += new EventHandler(DrdPotvrda4Mnu_Click);
            // 
            // PlaKarticaMnu
            // 
            PlaKarticaMnu.Text = "ISTEK GODINE ZA RADNIKA";
            // Forwards to PlaKartica when clicked.
            PlaKarticaMnu.Click += new EventHandler(PlaKarticaMnu_Click);
            // 
            // PlaGodSatiMnu
            // 
            PlaGodSatiMnu.Text = "GODIŠNJI SATI";
            // Forwards to PlaGodSati when clicked.
            PlaGodSatiMnu.Click += new EventHandler(PlaGodSatiMnu_Click);
            // 
            // RadMaticnaMnu
            // 
            RadMaticnaMnu.Text = "MATIČNA EVIDENCIJA RADNIKA";
            // Forwards to RadMaticna when clicked.
            RadMaticnaMnu.Click += new EventHandler(RadMaticnaMnu_Click);
			// 
			// PlaWrkT0110Mnu
			// 
			PlaWrkT0110Mnu.Text = "T0110 GODIŠNJI OBRAČUN ZA RADNIKA";
			// Forwards to PlaT0110, a class name that differs from the field name.
			PlaWrkT0110Mnu.Click += new EventHandler(PlaWrkT0110Mnu_Click);
			// 
			// PlaDNRMnu
			// 
			PlaDNRMnu.Text = "PRIJAVA/ODJAVA DNR";
			// Forwards to PlaDNR when clicked.
			PlaDNRMnu.Click += new EventHandler(PlaDNRMnu_Click);
		}
        //--------------------------------------------------------------------------
        private void PlaIP4Mnu_Click(object sender, EventArgs e)
        {
            // As in PlaMenu, the handler forwards to a static Run method and discards any result.
            PlaIP4.Run();
        }
        //--------------------------------------------------------------------------
        private void DrdPotvrda4Mnu_Click(object sender, EventArgs e)
        {
            DrdPotvrda4.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaKarticaMnu_Click(object sender, EventArgs e)
        {
            PlaKartica.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaBalPorezaMnu_Click(object sender, EventArgs e)
        {
            // Opens PlaBalansPoreza; the class name is spelled differently from the field.
            PlaBalansPoreza.Run();
        }
        //--------------------------------------------------------------------------
        private void PlaGodSatiMnu_Click(object sender, EventArgs e)
        {
            // Forwards to PlaGodSati.
            PlaGodSati.Run();
        }
		//--------------------------------------------------------------------------
		private void RadMaticnaMnu_Click(object sender, EventArgs e)
		{
			// Forwards to RadMaticna.
			RadMaticna.Run();
		}
		//--------------------------------------------------------------------------
		private void PlaWrkT0110Mnu_Click(object sender, EventArgs e)
		{
			// Forwards to PlaT0110.
			PlaT0110.Run();
		}
		//--------------------------------------------------------------------------
        private void PlaDNRMnu_Click(object sender, EventArgs e)
        {
            // Forwards to PlaDNR.
            PlaDNR.Run();
        }
        //--------------------------------------------------------------------------
    }
}
