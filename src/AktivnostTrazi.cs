/*
 * A lookup dialog that lists activities by code and name, with its grid bound to a view of its own
 * TAktivnost table when it is constructed.
 */
namespace Altetro {
  using System.Data;
  using System.Data.OleDb;
  using System.Windows.Forms;

  public class AktivnostTrazi : BaseTrazi {
    private TAktivnost tAktivnost;
    public AktivnostTrazi() {
      tAktivnost = new TAktivnost();
      Dv = new DataView(tAktivnost.Table);
      Naslov.Text = Constant.AKTIV_TRAZI;
      Grid.DataSource = Dv;
      Grid.ColArray = new string[] { Constant.Sifra, Constant.OL_NAZIV };
    }

    static public string Run(TAktivnost tAktivnost) {
      AktivnostTrazi ftz = new AktivnostTrazi();
      // Run swaps in the caller's table and a new view, opens the dialog modally and returns
      // RetValue.
      ftz.tAktivnost = tAktivnost;
      ftz.Dv = new DataView(tAktivnost.Table);
      ftz.Novi = false;
      ftz.SortIndex = 0;
      ftz.ShowDialog();
      return ftz.RetValue;
    }
  }
}
