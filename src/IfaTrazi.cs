/*
 * A modal search dialog over a view the caller passes in. Run sets the title and the view, then
 * returns Slog, and DokumentSet picks the displayed columns.
 */
namespace Altetro
{
  public class IfaTrazi : DokTrazi
  {
    public IfaTrazi()
    {  }

    [System.STAThread]
    public static int Run(System.Data.DataView Ifa, string Naziv)
    {
      IfaTrazi frm = new IfaTrazi { Text = @"Irska na: " + Naziv, dv = Ifa };
      frm.ShowDialog();
      return frm.Slog;
    }

    protected override void DokumentSet()
    {
      repColumns = new[] { @"IFA_IDE", @"IFA_DTS", @"IFA_IZD", @"IFA_RAT", @"IFA_OST", @"IFA_NU" };
    }
  }
}
