using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The chart of accounts (table KONTO): the account and its name.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TKonto : BaseDAL
    {
        public TKonto()
        {
            Table.TableName = "Konto";
            Polje = new string[] { "Konto", "Naziv", "Rang_RTG" };
            Data.TableCommands(this, "KONTO", "Konto");
            // The account's code and name as GkSubKonto reads them.
            Table.Columns.Add("Sifra", typeof(object), "Konto");
            Table.Columns.Add("Naslov", typeof(object), "Naziv");
        }
    }
}
