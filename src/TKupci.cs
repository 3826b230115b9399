using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The customers (table KUPCI), with the columns JlsFak selects; the code (Sifra) is the key.
    /// The constants name the columns for the forms that address them by role.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TKupci : BaseDAL
    {
        public const string Kupdob = "Sifra";
        public const string Naziv = "Naziv";
        public const string Adresa = "Ulica";
        public const string Mjesto = "Mjesto";
        public const string Oib = "OIB";

        public TKupci()
        {
            Table.TableName = "Kupci";
            Polje = new string[] { "Sifra", "ID_Kupca", "Naziv", "Ulica", "Mjesto", "Email", "OIB", "T_Dostave",
                "Adresa_Dostave", "Grad", "IBAN", "Opcina", "Mobitel", "Telefon" };
            Data.TableCommands(this, "KUPCI", "Sifra");
            Table.Columns.Add("Naslov", typeof(object), "Naziv");   // the name as GkSubKonto reads it
        }
    }
}
