using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Classifications by account (IzvestMenu, Pregled "Po Kontu"): each account of the chart
    /// (KONTO) that begins with the entry, with the classifications (KLASIFI) booked to it
    /// through their account OPC_KONTO1.
    /// </summary>
    public class KlasifKonto : PlnPregled
    {
        public KlasifKonto()
        {
            Name = "KlasifKonto";
            Text = "Pregled klasifikacija po Kontu - " + User.Naziv;
            Naslov.Text = "PREGLED KLASIFIKACIJA PO KONTU";
            lblUnos.Text = "Konto od :";
            Stupci = new string[] { "KONTO", "NAZIV_KONTA", "KLSIFRA", "NAZIV" };
        }

        [STAThread]
        public static DialogResult Run()
        {
            KlasifKonto f = new KlasifKonto();
            return f.ShowDialog();
        }

        protected override void Puni()
        {
            Data.FillTable(Tablica, "SELECT K.KONTO, K.NAZIV AS NAZIV_KONTA, L.KLSIFRA, L.NAZIV FROM KONTO K " +
                "JOIN KLASIFI L ON L.OPC_KONTO1 = K.KONTO WHERE K.KONTO STARTING WITH @P0 ORDER BY K.KONTO, L.KLSIFRA",
                Unos.Text.Trim());
            Data.AddTableColumns(Tablica, Stupci);
            Naslovi("Konto", "Naziv konta", "Klasifikacija", "Naziv klasifikacije");
        }
    }
}
