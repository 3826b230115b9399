/*
 * Defines three drop-down menus for reports and plans, the last of which, PlnKonsoMenu, is nested
 * as the final item of PlanMenu. Each constructor creates its child items, adds them in display
 * order, sets captions and wires each Click to a private handler. Most handlers call one static
 * method on a report class: Run for the ordinary entries and Konsolidirani for the consolidated
 * ones; three IzvestMenu handlers have empty bodies. Each class keeps its own readOnly flag, and
 * its setter disables only a chosen subset of its items. PlanMenu does not pass its flag down to
 * PlnKonsoMenu.
 */
using System;
using System.Windows.Forms;

namespace Altetro {
// =================== class IzvestMenu ======================
public class IzvestMenu : ToolStripMenuItem {
   /// <summary>
   /// Top-level items fall into three groups split by sep1 and sep2, with Pregled and the Konso
   /// submenu at the end.
   /// </summary>
   private ToolStripMenuItem mnuKeshFlow;
   private ToolStripMenuItem mnuObveze;
   private ToolStripMenuItem mnuRevizija;
   private ToolStripSeparator sep1;
   private ToolStripMenuItem mnuZavrsniRacun;
   private ToolStripMenuItem mnuZrPodskupine;
   private ToolStripMenuItem mnuRobnaRazmjena;
   private ToolStripMenuItem mnuPopisImovine;
   private ToolStripMenuItem mnuIzvanbilans;
   private ToolStripSeparator sep2;
   private ToolStripMenuItem mnuPregled;
   private ToolStripMenuItem mnuPoKontu;
   private ToolStripMenuItem mnuPoAktivnosti;
   private ToolStripMenuItem mnuPoIdBrojkama;
   private ToolStripMenuItem mnuPregledBilansa;
   private ToolStripMenuItem mnuKonso;

   /// <summary>
   /// Holds the last value given to ReadOnly; only the getter reads it.
   /// </summary>
   private bool readOnly;
   // ---------------------- init & load & save ---------------------
   public IzvestMenu() {
      mnuKeshFlow = new ToolStripMenuItem();
      mnuObveze = new ToolStripMenuItem();
      mnuRevizija = new ToolStripMenuItem();
      sep1 = new ToolStripSeparator();
      mnuZavrsniRacun = new ToolStripMenuItem();
      mnuZrPodskupine = new ToolStripMenuItem();
      mnuRobnaRazmjena = new ToolStripMenuItem();
      mnuPopisImovine = new ToolStripMenuItem();
      mnuIzvanbilans = new ToolStripMenuItem();
      sep2 = new ToolStripSeparator();
      mnuPregled = new ToolStripMenuItem();
      mnuPoKontu = new ToolStripMenuItem();
      mnuPoAktivnosti = new ToolStripMenuItem();
      mnuPoIdBrojkama = new ToolStripMenuItem();
      mnuPregledBilansa = new ToolStripMenuItem();
      // mnuKonso is a KonsoMenu, a submenu object of its own. Here it only gets a place in the
      // list and is switched off by ReadOnly; no caption or handler is set for it in this class.
      mnuKonso  = new KonsoMenu();

      // The four Pregled children are left out of this array because they go into the Pregled
      // submenu further down.
      DropDownItems.AddRange(new ToolStripItem[] {
         mnuKeshFlow, mnuObveze, mnuRevizija, sep1, mnuZavrsniRacun, mnuZrPodskupine, mnuRobnaRazmjena, mnuPopisImovine, mnuIzvanbilans, sep2, mnuPregled});
      // Added separately after the array, which places Konso as the last top-level item, right
      // after Pregled.
      DropDownItems.Add(mnuKonso);
      Text = "Izvjestaji";

      mnuKeshFlow.Text = "Keš flow"; mnuKeshFlow.Click += new EventHandler(this.OnKeshFlow);
      mnuObveze.Text = "Obveze"; mnuObveze.Click += new EventHandler(OnObveze);
      mnuRevizija.Text = "Revizija Bilansa"; mnuRevizija.Click += new EventHandler(OnRevizija);
      // The icon is loaded by resource name through Udf.GetImageFromResx. It is the only item in
      // these menus with an image.
      mnuZavrsniRacun.Text = "Završni račun za SDZ" ; mnuZavrsniRacun.Image = Udf.GetImageFromResx("StandardProg.resources.zstatska.gif"); mnuZavrsniRacun.Click += new EventHandler(OnZavrsniRacun);
      mnuZrPodskupine.Text = "ZR za SDZ sa podskupinama"; mnuZrPodskupine.Click += new EventHandler(OnZrPodskupine);
      // Robna razmjena stays in DropDownItems with a handler wired, but it is not displayed, so it
      // cannot be clicked.
      mnuRobnaRazmjena.Visible = false; 
      mnuRobnaRazmjena.Text = "Robna razmjena"; mnuRobnaRazmjena.Click += new EventHandler(OnRobnaRazmjena);
      mnuPopisImovine.Text = "Popis imovine i obaveza"; mnuPopisImovine.Click += new EventHandler(OnPopisImovine);
      mnuIzvanbilans.Text = "Izvanbilans" ; mnuIzvanbilans.Click += new EventHandler(OnIzvanbilans);

      // Pregled is only a parent item with no Click handler of its own; its four children carry
      // the actions.
      mnuPregled.DropDownItems.AddRange(new ToolStripItem[] {
         mnuPoKontu, mnuPoAktivnosti, mnuPoIdBrojkama, mnuPregledBilansa});
      mnuPregled.Text = "Pregled Konta i Klasif";
      mnuPoKontu.Text = "Po Kontu"; mnuPoKontu.Click += new EventHandler(OnPoKontu);
      mnuPoAktivnosti.Text = "Po Aktivnosti"; mnuPoAktivnosti.Click += new EventHandler(OnPoAktivnosti);
      mnuPoIdBrojkama.Text = "Po Id Brojkama"; mnuPoIdBrojkama.Click += new EventHandler(OnPoIdBrojkama);
      mnuPregledBilansa.Text = "Pregled Bilansa";mnuPregledBilansa.Click += new EventHandler(OnPregledBilansa);
   } // IzvestMenu

   // ---------------------------- public ----------------------------

   public bool ReadOnly {
      get { return readOnly; }
      set {
         readOnly = value;
         // Read-only disables three of the four Pregled children and the whole Konso submenu.
         // Pregled Bilansa and each report item above the second separator stay usable. A disabled
         // parent item does not open its drop-down, so Konso's own items are blocked as well.
         mnuPoKontu.Enabled = !readOnly;
         mnuPoAktivnosti.Enabled = !readOnly;
         mnuPoIdBrojkama.Enabled = !readOnly;
         mnuKonso.Enabled = !readOnly;
      }
   }
   
   // -------------------------- event handling -------------------------

   // on click "Keš flow"
   private void OnKeshFlow(object c, EventArgs e) { KeshFlow.Run(); }

   // on click "Obveze"
   private void OnObveze(object c, EventArgs e) { Obveze.Run(); }

   // on click "Revizija Bilansa"
   private void OnRevizija(object c, EventArgs e) { Revizija.Run(); }

   // on click "Završni račun za SDZ"
   private void OnZavrsniRacun(object c, EventArgs e) { Iproracun.Run(); }

   // on click "ZR sa podskupinama"
   private void OnZrPodskupine(object c, EventArgs e) { IpodRAD1G.Run(); }

   // on click "Robna razmjena"
   private void OnRobnaRazmjena(object c, EventArgs e) { }

   // on click "Popis imovine i obaveza"
   private void OnPopisImovine(object c, EventArgs e) { }

   // on click "Izvanbilans"
   private void OnIzvanbilans(object c, EventArgs e) { }

   // on click "Pregled klasifikacija po Kontu"
   private void OnPoKontu(object c, EventArgs e) { KlasifKonto.Run(); }

   // on click "Pregled klasifikacija po Aktivnosti"
   private void OnPoAktivnosti(object c, EventArgs e) { KlasifAktiv.Run(); }

   // on click "Pregled id brojeva"
   private void OnPoIdBrojkama(object c, EventArgs e) { KlasifId.Run(); }

   // on click "Pregled Bilansa"
   private void OnPregledBilansa(object c, EventArgs e) { KlasifList.Run(); }

} // IzvestMenu


/// <summary>
/// Plan menu: nine plain items in two groups split by sep1, followed directly by the consolidated
/// PlnKonsoMenu as the last item.
/// </summary>
public class PlanMenu : ToolStripMenuItem {
   private ToolStripMenuItem mnuPrihodi;
   private ToolStripMenuItem mnuRashodi;
   private ToolStripMenuItem mnuProgram;
   private ToolStripMenuItem mnuPrihvati;
   private ToolStripSeparator sep1;
   private ToolStripMenuItem mnuOstvaNeostva;
   private ToolStripMenuItem mnuOstvareniAktivnosti;
   private ToolStripMenuItem mnuOstvareniPozicije;
   private ToolStripMenuItem mnuIzvori;
   private ToolStripMenuItem mnuFunkcijska;
   private ToolStripMenuItem mnuKonsolidirani;

   private bool readOnly;

   public PlanMenu() {
      mnuPrihodi = new ToolStripMenuItem();
      mnuRashodi = new ToolStripMenuItem();
      mnuProgram = new ToolStripMenuItem();
      mnuPrihvati = new ToolStripMenuItem();
      sep1 = new ToolStripSeparator();
      mnuOstvaNeostva = new ToolStripMenuItem();
      mnuOstvareniAktivnosti = new ToolStripMenuItem();
      mnuOstvareniPozicije = new ToolStripMenuItem();
      mnuIzvori = new ToolStripMenuItem();
      mnuFunkcijska = new ToolStripMenuItem();
      
      // PlnKonsoMenu sets its own caption, handlers and visibility in its constructor, which runs
      // here. The caption lines below therefore leave mnuKonsolidirani alone.
      mnuKonsolidirani = new PlnKonsoMenu();
      DropDownItems.AddRange(new ToolStripItem[] {
         mnuPrihodi, mnuRashodi, mnuProgram, mnuPrihvati, sep1, mnuOstvaNeostva, mnuOstvareniAktivnosti, mnuOstvareniPozicije, mnuIzvori, mnuFunkcijska, mnuKonsolidirani});

      Text = "Plan";

      mnuPrihodi.Text = "Prihodi"; mnuPrihodi.Click += new EventHandler(this.OnPrihodi);
      mnuRashodi.Text = "Rashodi" ; mnuRashodi.Click += new EventHandler(OnRashodi);
      mnuProgram.Text = "Program" ; mnuProgram.Click += new EventHandler(OnProgram);
      mnuPrihvati.Text = "Prihvati" ; mnuPrihvati.Click += new EventHandler(OnPrihvati);
      mnuOstvaNeostva.Text = "Ostva i neostva prihoda"; mnuOstvaNeostva.Click += new EventHandler(OnOstvaNeostva);
      mnuOstvareniAktivnosti.Text = "Ostvareni po aktivnostima"; mnuOstvareniAktivnosti.Click += new EventHandler(OnOstvareniAktivnosti);
      mnuOstvareniPozicije.Text = "Ostvareni po pozicijama" ; mnuOstvareniPozicije.Click += new EventHandler(OnOstvareniPozicije);
      mnuIzvori.Text = "Po izvorima financiranja" ; mnuIzvori.Click += new EventHandler(OnIzvori);
      mnuFunkcijska.Text = "Po funkcijskoj i organizacijskoj klasifikaciji" ; mnuFunkcijska.Click += new EventHandler(OnFunkcijska);
      
   } // PlanMenu

   // ---------------------------- public ----------------------------
   public bool ReadOnly {
      get { return readOnly; }
      set {
         // Only Prihodi, Prihvati and Ostva i neostva are disabled. The other items and the nested
         // PlnKonsoMenu keep their state, because its ReadOnly is not set from here.
         readOnly = value;
         mnuPrihodi.Enabled = !readOnly;
         mnuPrihvati.Enabled = !readOnly;
         mnuOstvaNeostva.Enabled = !readOnly;
      }
   }
   
   // event handling
   private void OnPrihodi(object c, EventArgs e) { PlnPlanList.Run(); }
   private void OnRashodi(object c, EventArgs e) { PlnPlanOpci.Run(); }
   private void OnProgram(object c, EventArgs e) { PlnPlanPos.Run(); }
   private void OnPrihvati(object c, EventArgs e) { PlnPrihvat.Run(); }
   /// <summary>
   /// These five handlers call Run on the same five classes whose Konsolidirani method PlnKonsoMenu
   /// calls, so each class is reached from both menus.
   /// </summary>
   private void OnOstvaNeostva(object c, EventArgs e) { PlnOstva.Run(); }
   private void OnOstvareniAktivnosti(object c, EventArgs e) { PlnOstvaOpci.Run(); }
   private void OnOstvareniPozicije(object c, EventArgs e) { PlnOstvaPos.Run(); }
   private void OnIzvori(object c, EventArgs e) { PlnOstvaIzvor.Run(); }
   private void OnFunkcijska(object c, EventArgs e) { PlnOstvaFun.Run(); }
} // class PlanMenu



// =================== class PlnKonsoMenu ======================
public class PlnKonsoMenu : ToolStripMenuItem {
   /// <summary>
   /// Five consolidated report items, each mapped to the Konsolidirani method of one class.
   /// </summary>
   private ToolStripMenuItem mnuUkupno;
   private ToolStripMenuItem mnuOstvareni;
   private ToolStripMenuItem mnuOstvareniAktivnosti;
   private ToolStripMenuItem mnuIzvori;
   private ToolStripMenuItem mnuFunkcijska;

   private bool readOnly;
   // -------------------------- init & load & save ------------------------
   public PlnKonsoMenu() {
      mnuUkupno = new ToolStripMenuItem();
      mnuOstvareni = new ToolStripMenuItem();
      mnuOstvareniAktivnosti = new ToolStripMenuItem();
      mnuIzvori = new ToolStripMenuItem();
      mnuFunkcijska = new ToolStripMenuItem();

      DropDownItems.AddRange(new ToolStripItem[] {
         mnuUkupno, mnuOstvareni, mnuOstvareniAktivnosti, mnuIzvori, mnuFunkcijska});
      Text = "KONSOLIDIRANI IZVJE?TAJI PO PROGRAMSKOJ KLASIFIKACIJI";
      // Visibility is decided once, when the object is built. For any User.Oib other than this
      // fixed value the whole submenu is hidden, and a later change of User.Oib is not picked up.
      if(User.Oib != "12345678903") 
	  Visible = false;

      mnuUkupno.Text = "Ukupno"; mnuUkupno.Click += new EventHandler(this.OnUkupno);
      mnuOstvareni.Text = "Ostvareni" ; mnuOstvareni.Click += new EventHandler(OnOstvareni);
      mnuOstvareniAktivnosti.Text = "Ostvareni po aktivnostima"; mnuOstvareniAktivnosti.Click += new EventHandler(OnOstvareniAktivnosti);
      mnuIzvori.Text = "Po izvorima financiranja"; mnuIzvori.Click += new EventHandler(OnIzvori);
      mnuFunkcijska.Text = "Po funkcijskoj i organizacijskoj klasifikaciji" ; mnuFunkcijska.Click += new EventHandler(OnFunkcijska);
   } // PlnKonsoMenu

   // ------------------------------ public ------------------------------

   public bool ReadOnly {
      get { return readOnly; }
      set {
         // Read-only disables only Ukupno and Po izvorima financiranja. Ostvareni, Ostvareni po
         // aktivnostima and the functional classification item stay enabled.
         readOnly = value;
	 mnuIzvori.Enabled = !readOnly;
      	 mnuUkupno.Enabled = !readOnly;
      }
   }
   // -------------------------- event handling ---------------------------
   
   // on click "Konsolidirani Plan - Ukupno"
   private void OnUkupno(object c, EventArgs e) { PlnOstva.Konsolidirani(); }

   // on click "Konsolidirani Plan - Ostvareni"
   private void OnOstvareni(object c, EventArgs e) { PlnOstvaOpci.Konsolidirani(); }
   
   // on click "Konsolidirani Plan - Ostvareni po aktivnostima"
   private void OnOstvareniAktivnosti(object c, EventArgs e) { PlnOstvaPos.Konsolidirani(); }

   // on click "Konsolidirani Plan - Po izvorima financiranja"
   private void OnIzvori(object c, EventArgs e) { PlnOstvaIzvor.Konsolidirani(); }

   // on click "Konsolidirani Plan - Po funkcijskoj i organizacijskoj klasifikaciji"
   private void OnFunkcijska(object c, EventArgs e) { PlnOstvaFun.Konsolidirani(); }
} // PlnKonsoMenu

} // Altetro
