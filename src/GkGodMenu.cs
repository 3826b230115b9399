/*
 * Builds the Glavna knjiga menu entry with four sub-items, each opening its dialog modally through
 * that form's static Run. ReadOnly turns off the opening-balance transfer and class-closing items,
 * while ledger cards and the journal stay available. The setter applies the change at once, so it
 * can be toggled after construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Management;

namespace Altetro {
  #region Menu

  // *****************
  // *** GkGodMenu ***
  // *****************
  public class GkGodMenu : ToolStripMenuItem {
    private ToolStripMenuItem Prenos;
    private ToolStripMenuItem Klas;
    private ToolStripMenuItem kartice;
    private ToolStripMenuItem dnev;
    /// <summary>
    /// Starts false, so all four items are enabled until ReadOnly is set.
    /// </summary>
    private bool _readOnly = false;
    public GkGodMenu() {
      Prenos = new ToolStripMenuItem();
      Klas = new ToolStripMenuItem();
      kartice = new ToolStripMenuItem();
      dnev = new ToolStripMenuItem();
      //
      DropDownItems.AddRange(new ToolStripItem[]
         { Prenos, Klas, kartice, dnev });
      Text = "Glavna knjiga";
      //
      Prenos.Text = "Prijenos početnog stanja";
      Prenos.Click += new EventHandler(prenosClick);
      //
      Klas.Text = "Zatvaranje klasa";
      Klas.Click += new EventHandler(klasClick);
      //
      kartice.Text = "Kartice konta";
      kartice.Click += new EventHandler(kartice_Click);
      //
      dnev.Text = "Dnevnik";
      dnev.Click += new EventHandler(dnev_Click);
      //
    }
    public bool ReadOnly {
      get { return _readOnly; }
      set {
        _readOnly = value;
        Prenos.Enabled = !_readOnly;
        Klas.Enabled = !_readOnly;
      }
    }
    private void prenosClick(object sender, EventArgs e) {
      GkPrenos.Run();
    }
    private void klasClick(object sender, EventArgs e) {
      GkZatKlasa.Run();
    }
    private void kartice_Click(object sender, EventArgs e) {
      GkKartice.Run();
    }
    private void dnev_Click(object sender, EventArgs e) {
      // Each handler ignores the dialog result that Run returns.
      GkDnevnik.Run();
    }
  }
  #endregion Menu
}
