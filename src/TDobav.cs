using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The suppliers (table DOBAV), with the fields of the Dobavljac form; the code (Sifra) is the key.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TDobav : BaseDAL
    {
        public TDobav()
        {
            Table.TableName = "Dobav";
            Polje = new string[] { "Sifra", "Naziv", "Adresa", "Posta", "Mjesto", "Drzava", "Oznaka", "Oib", "Iban",
                "Telefon", "Telefon2", "Fax", "Email", "Kontakt", "Osoba", "Rok", "Dodatno", "Namjena",
                "Pozivna", "Schema", "Model", "PozivnaOdob", "Konto" };
            Data.TableCommands(this, "DOBAV", "Sifra");
            Table.Columns.Add("Naslov", typeof(object), "Naziv");   // the name as GkSubKonto reads it
        }
    }
}
