using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The incoming invoices (table URA), with the fields the UraUpis entry writes; the number (BROJ)
    /// is the key, the supplier is DOB_ID.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TUra : BaseDAL
    {
        public TUra()
        {
            Table.TableName = "Ura";
            Polje = new string[] { "BROJ", "KNJIJ", "VRSTAEU", "DOB_ID", "EX_BROJ", "DATUM", "VALUTA", "OPIS", "IZNOS",
                "PDPOR", "POR23", "ODB23", "POR10", "ODB10", "POR5", "ODB5", "ODBITAK", "KUPLACENO", "DPLACEN", "ZATVOREN", "STATUS", "URA", "IDK", "DUCAT", "UPLATA",
                "SALDO", "IDDOK", "IDDOK1", "DATDOK", "POTRAZUJE", "SALDOST" };
            Data.TableCommands(this, "URA", "BROJ");
        }
    }
}
