using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Overview of the classification's id numbers (IzvestMenu, Pregled "Po Id Brojkama"): the
    /// codes of KLASIFI that begin with the entry (all where it is empty), with their kind, name
    /// and description.
    /// </summary>
    public class KlasifId : PlnPregled
    {
        public KlasifId()
        {
            Name = "KlasifId";
            Text = "Pregled id brojeva - " + User.Naziv;
            Naslov.Text = "PREGLED ID BROJEVA";
            lblUnos.Text = "Šifra od :";
            Stupci = new string[] { "KLSIFRA", "VRSTAID", "NAZIV", "OPIS" };
        }

        [STAThread]
        public static DialogResult Run()
        {
            KlasifId f = new KlasifId();
            return f.ShowDialog();
        }

        protected override void Puni()
        {
            Data.FillTable(Tablica, "SELECT KLSIFRA, VRSTAID, NAZIV, OPIS FROM KLASIFI WHERE KLSIFRA STARTING WITH @P0 " +
                "ORDER BY KLSIFRA", Unos.Text.Trim());
            Data.AddTableColumns(Tablica, Stupci);
            Naslovi("Id broj", "Vrsta", "Naziv", "Opis");
        }
    }
}
