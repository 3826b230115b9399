using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The premises (table PROSTOR), with the fields of the Prostor and ProstorKom forms; the code
    /// (Sifra) is the key.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TProstor : BaseDAL
    {
        public TProstor()
        {
            Table.TableName = "Prostor";
            Polje = new string[] { "Sifra", "Naziv", "Prostor", "ID_Prostor", "TipPr", "Adresa", "Mjesto", "Oznaka",
                "Djelatnost", "Namjena", "Zona", "Grupa", "Razmjestaj", "Povrs", "Povrsina", "Koef", "Koef_Posta", "Place",
                "Placilo", "Vrplac", "Uso", "Akt", "KljBroj", "Podatum", "Datum", "DUgovor", "DCjenik", "Reg_Ugovor",
                "Reg_Cjenik", "Iznajm_Stari", "Ocitovati", "Odgodjeno_Placanje" };
            Data.TableCommands(this, "PROSTOR", "Sifra");
        }
    }
}
