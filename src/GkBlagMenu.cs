using System;
using System.Windows.Forms;

namespace Altetro
{
  /// <summary>
  /// The cash (blagajna) submenu of the ledger: the cash report (GkBlagIzvest). It only reads the
  /// ledger, so read-only leaves it open.
  /// </summary>
  public class GkBlagMenu : ToolStripMenuItem
  {
    private ToolStripMenuItem mnuIzvjestaj = new ToolStripMenuItem();
    private bool readOnly;

    public GkBlagMenu()
    {
      DropDownItems.Add(mnuIzvjestaj);
      mnuIzvjestaj.Text = "Blagajnički izvještaj";
      mnuIzvjestaj.Click += new EventHandler(OnIzvjestaj);
    }

    public bool ReadOnly
    {
      get { return readOnly; }
      set { readOnly = value; }
    }

    private void OnIzvjestaj(object c, EventArgs e) { GkBlagIzvest.Run(); }
  }
}
