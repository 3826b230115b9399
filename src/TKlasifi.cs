using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The budget classification (table KLASIFI): a code (KlSifra), its kind (VrstaID), name and
    /// description, and the fields the reports group by.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TKlasifi : BaseDAL
    {
        public TKlasifi()
        {
            Table.TableName = "Klasifi";
            Polje = new string[] { "KlSifra", "VrstaID", "Naziv", "Opis", "Oznaka_Red", "Kpl", "Opc_Konto1" };
            Data.TableCommands(this, "KLASIFI", "KlSifra");
        }
    }
}
