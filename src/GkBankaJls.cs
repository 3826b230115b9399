using System;
using System.Windows.Forms;

namespace Altetro
{
  /// <summary>
  /// The bank statement form of the ledger ("Kontrola grupiranja"): GkZiroBase with its own
  /// account lookups and no invoices to close.
  /// </summary>
  public class GkBankaJls : GkZiroBase
  {
    [STAThread]
    public static DialogResult Run()
    { GkBankaJls frm = new GkBankaJls(); return frm.ShowDialog(); }
  }
}
