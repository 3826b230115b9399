using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Overview of the balance (IzvestMenu, Pregled "Pregled Bilansa"): the lines of the balance,
    /// the classifications (KLASIFI) marked with a balance line (OZNAKA_RED), in the order of
    /// their KPL, each with the account it is booked to; the entry narrows them to a KPL prefix.
    /// </summary>
    public class KlasifList : PlnPregled
    {
        public KlasifList()
        {
            Name = "KlasifList";
            Text = "Pregled Bilansa - " + User.Naziv;
            Naslov.Text = "PREGLED BILANSA";
            lblUnos.Text = "Kpl od :";
            Stupci = new string[] { "KPL", "OZNAKA_RED", "KLSIFRA", "NAZIV", "OPC_KONTO1" };
        }

        [STAThread]
        public static DialogResult Run()
        {
            KlasifList f = new KlasifList();
            return f.ShowDialog();
        }

        protected override void Puni()
        {
            Data.FillTable(Tablica, "SELECT KPL, OZNAKA_RED, KLSIFRA, NAZIV, OPC_KONTO1 FROM KLASIFI " +
                "WHERE OZNAKA_RED > '' AND COALESCE(KPL, '') STARTING WITH @P0 ORDER BY KPL, KLSIFRA", Unos.Text.Trim());
            Data.AddTableColumns(Tablica, Stupci);
            Naslovi("Kpl", "Oznaka", "Klasifikacija", "Naziv", "Konto");
        }
    }
}
