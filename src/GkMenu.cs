/*
 * Builds the "GlavnaKnjiga" drop-down menu. The constructor creates the child items, fixes their
 * order with two separators, sets their captions and wires each Click to a private handler that
 * only calls a static Run on another class. Three children are full submenu objects (GkBlagMenu,
 * KontoMenu, GkGodMenu). They are created at field initialisation, so they exist before the
 * constructor body runs. The ReadOnly flag is the only shared state: setting it disables a fixed
 * subset of the plain items and passes the same value down to the three submenus.
 */
using System;
using System.Windows.Forms;

namespace Altetro {
// =================== class GkMenu ======================
public class GkMenu : ToolStripMenuItem {
   private ToolStripMenuItem mnuPromjenaXp;
   private ToolStripMenuItem mnuBlagajna;
   private ToolStripMenuItem mnuTemeljnica;
   private ToolStripMenuItem mnuPotvrde;
   private ToolStripMenuItem mnuKontrolaGrupiranja;
   private ToolStripMenuItem mnuPrihodiRashodi;
   private ToolStripMenuItem mnuZakljucniPopis;
   private ToolStripSeparator sep1;
   private ToolStripMenuItem mnuKontniPlan;
   private ToolStripMenuItem mnuPodracuni;
   private ToolStripMenuItem mnuKomitent;
   private ToolStripMenuItem mnuKonsolidiraniPromet;
   private ToolStripSeparator sep2;
   private ToolStripMenuItem mnuKonto;
   private ToolStripMenuItem mnuGodina;

   /// <summary>
   /// Backing value for ReadOnly. It only records the last value set; the item states are changed
   /// in the setter.
   /// </summary>
   private bool readOnly;

   /// <summary>
   /// The three submenus keep their own typed fields so that ReadOnly can reach their ReadOnly
   /// properties. The constructor also stores them in the base-typed mnu fields used for layout.
   /// </summary>
   private GkBlagMenu blagMenu = new GkBlagMenu();
   private KontoMenu kontoMenu = new KontoMenu();
   private GkGodMenu godMenu = new GkGodMenu();
   // -------------------------- init & load & save ------------------------
   public GkMenu() {
      mnuPromjenaXp = new ToolStripMenuItem();
      mnuTemeljnica = new ToolStripMenuItem();
      mnuPotvrde = new ToolStripMenuItem();
      mnuKontrolaGrupiranja = new ToolStripMenuItem();
      mnuPrihodiRashodi = new ToolStripMenuItem();
      mnuZakljucniPopis = new ToolStripMenuItem();
      sep1 = new ToolStripSeparator();
      mnuKontniPlan = new ToolStripMenuItem();
      mnuPodracuni = new ToolStripMenuItem();
      mnuKomitent = new ToolStripMenuItem();
      mnuKonsolidiraniPromet = new ToolStripMenuItem();
      sep2 = new ToolStripSeparator();
      // These assignments must come before AddRange below, otherwise mnuBlagajna, mnuKonto and
      // mnuGodina would still be null inside the item array.
      mnuBlagajna = blagMenu;
      mnuKonto = kontoMenu;
      mnuGodina = godMenu;
      
      // The array order is the on-screen order, so Blagajna sits between Ispis potvrda and
      // Kontrola grupiranja although it is assigned last.
      DropDownItems.AddRange(new ToolStripItem[] {
         mnuPromjenaXp, mnuTemeljnica, mnuPotvrde, mnuBlagajna, mnuKontrolaGrupiranja, mnuPrihodiRashodi, mnuZakljucniPopis, sep1, mnuKontniPlan, mnuPodracuni, mnuKomitent, mnuKonsolidiraniPromet, sep2, mnuKonto, mnuGodina});
      Text = "GlavnaKnjiga";

      // Only these two items carry a tooltip, and the texts warn what the action changes for the
      // records of the current group.
      mnuPromjenaXp.Text = "Promjena za XP ?"; mnuPromjenaXp.AutoToolTip = true;
         mnuPromjenaXp.ToolTipText = "Revizija Glavne knjige. Promjena svih slogova tipa S izabranih trenutnom grupom.";  	
	 mnuPromjenaXp.Click += new EventHandler(this.OnPromjenaXp);
      mnuKontrolaGrupiranja.Text = "Kontrola grupiranja"; mnuKontrolaGrupiranja.AutoToolTip = true;
         mnuKontrolaGrupiranja.ToolTipText = "Kontrola logike grupiranja. Poništava se izbor trenutne grupe.";  	
	 mnuKontrolaGrupiranja.Click += new EventHandler(OnKontrolaGrupiranja);
      mnuTemeljnica.Text = "Temeljnica"; mnuTemeljnica.Click += new EventHandler(OnTemeljnica);
      mnuPotvrde.Text = "Ispis potvrda"; mnuPotvrde.Click += new EventHandler(OnPotvrde);
      // mnuBlagajna is the GkBlagMenu instance, so this attaches OnBlagajna as a Click handler on
      // that submenu object.
      mnuBlagajna.Text = "Blagajna"; mnuBlagajna.Click += new EventHandler(OnBlagajna);
      mnuPrihodiRashodi.Text = "Prihodi i rashodi"; mnuPrihodiRashodi.Click += new EventHandler(OnPrihodiRashodi);
      mnuZakljucniPopis.Text = "Zaključni popis"; mnuZakljucniPopis.Click += new EventHandler(OnZakljucniPopis);
      // Kontni plan, Podračuni, Komitent and Konsolidirani promet are never touched by ReadOnly,
      // so they stay usable in read-only mode.
      mnuKontniPlan.Text = "Računi - Kontni plan"; mnuKontniPlan.Click += new EventHandler(OnKontniPlan);
      mnuPodracuni.Text = "Podračuni"; mnuPodracuni.Click += new EventHandler(OnPodracuni);
      mnuKomitent.Text = "Komitent"; mnuKomitent.Click += new EventHandler(OnKomitent);
      mnuKonsolidiraniPromet.Text = "Konsolidirani promet"; mnuKonsolidiraniPromet.Click += new EventHandler(OnKonsolidiraniPromet);
   } // GkMenu

   // ------------------------------ public ------------------------------

   public bool ReadOnly {
      get { return readOnly; }
      set {
         // Read-only disables six plain items. Blagajna, Konto and Godina are not disabled here;
         // each is handed the flag through its own ReadOnly instead.
         readOnly = value;
         mnuPromjenaXp.Enabled = !readOnly;
         mnuKontrolaGrupiranja.Enabled = !readOnly;
         mnuTemeljnica.Enabled = !readOnly;
         mnuPotvrde.Enabled = !readOnly;
         mnuPrihodiRashodi.Enabled = !readOnly;
         mnuZakljucniPopis.Enabled = !readOnly;
         blagMenu.ReadOnly = readOnly;
	 kontoMenu.ReadOnly = readOnly;
	 godMenu.ReadOnly = readOnly;
      }
   }
   // -------------------------- event handling ---------------------------
   
   // on click "Promjena za XP"
   private void OnPromjenaXp(object c, EventArgs e) { GkZiroJls.Run(); }

  // on click "Temeljnica"
   private void OnTemeljnica(object c, EventArgs e) { GkTem.Run(); }
   
   // on click "Kontrola grupiranja"
   private void OnKontrolaGrupiranja(object c, EventArgs e) { GkBankaJls.Run(); }

   // on click "Ispis potvrda"
   private void OnPotvrde(object c, EventArgs e) { GkPrijeboj.Run(); }

   // on click "Blagajna"
   private void OnBlagajna(object c, EventArgs e) { GkBlagIzvest.Run(); }

   // on click "Prihodi i rashodi"
   private void OnPrihodiRashodi(object c, EventArgs e) { GkPrihodOp.Run(); }

   // on click "Zaključni popis"
   private void OnZakljucniPopis(object c, EventArgs e) { ZakPog.Run(); }

   // on click "Kontni plan"
   private void OnKontniPlan(object c, EventArgs e) { KontoList.Run(); }

   // on click "Podračuni"
   private void OnPodracuni(object c, EventArgs e) { GkKontoSub.Run(); }

   // on click "Komitent"
   private void OnKomitent(object c, EventArgs e) { GkKomBil.Run(); }

   // on click "Konsolidirani promet"
   private void OnKonsolidiraniPromet(object c, EventArgs e) { PrebojList.Run(); }
} // GkMenu

} // Altetro
