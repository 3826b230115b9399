using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// Other invoices (table IFA); the invoice number (Broj) is the key, the customer is TKupci.Kupdob.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TIfa : BaseDAL
    {
        public const string Broj = "Broj";
        public const string Datum = "Datum";
        public const string Vrdok = "Vrdok";
        public const string Konto = "Konto";

        public TIfa()
        {
            Table.TableName = "Ifa";
            Polje = new string[] { Broj, Datum, "Valuta", Vrdok, TKupci.Kupdob, "Opis", "Iznos", Konto, "PKonto", "Operater" };
            Data.TableCommands(this, "IFA", Broj);
        }
    }
}
