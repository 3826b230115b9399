/*
 * A document lookup dialog over a caller's buyer view. Run titles it with KUP_ABC plus the given
 * name, shows it modally and returns Slog, while DokumentSet picks the displayed columns.
 */
namespace Altetro {
  public class KfaTrazi : DokTrazi {
    public KfaTrazi() {
    }
    [System.STAThread]
    public static int Run(System.Data.DataView Kfa, string Naziv) {
      KfaTrazi Trz = new KfaTrazi();
      Trz.Text = Constant.KUP_ABC + Naziv;
      Trz.dv = Kfa;
      Trz.ShowDialog();
      return Trz.Slog;
    }
    protected override void DokumentSet() {
      repColumns = new string[] {Constant.N_SIFRA, Constant.N_NAZIV,
                                 Constant.KUP_PRIM, Constant.KUP_ADMIN,
                                 Constant.V_NAZIV, Constant.MJESTO };
    }
  }
}
