namespace Altetro
{
    /// <summary>
    /// Picks one of a partner's incoming invoices from the caller's view; Run returns its place in
    /// the view (-1 for none).
    /// </summary>
    public class UraTrazi : DokTrazi
    {
        public UraTrazi()
        { }

        [System.STAThread]
        public static int Run(System.Data.DataView Ura, string Naziv)
        {
            UraTrazi frm = new UraTrazi { Text = "Ulazni računi: " + Naziv, dv = Ura };
            frm.Naslov.Text = frm.Text;
            frm.ShowDialog();
            return frm.Slog;
        }

        protected override void DokumentSet()
        {
            repColumns = new[] { "BROJ", "DATUM", "EX_BROJ", "IZNOS", "KUPLACENO", "VALUTA" };
        }
    }
}
