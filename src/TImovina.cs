using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The fixed assets (table IMOVINA); the inventory number (Inventurni) is the key.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TImovina : BaseDAL
    {
        public TImovina()
        {
            Table.TableName = "Imovina";
            Polje = new string[] { "Inventurni", "Naziv", "SifraN", "Konto", "Grupa", "Datum", "Stopa", "Nabavna", "Otpisano" };
            Data.TableCommands(this, "IMOVINA", "Inventurni");
        }
    }
}
