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
                "Reg_Cjenik", "Iznajm_Stari", "Ocitovati", "Odgodjeno_Placanje", "Obveznik" };
            Data.TableCommands(this, "PROSTOR", "Sifra");
            // The names behind the stored indexes: how the premises' bills are counted (Prostor)
            // and the kinds of premises (ProstorKom).
            Table.Columns["Ocitovati"].ExtendedProperties.Add("Lista", new string[] { "Ne", "Mjesečno", "Tromjesečno", "Godišnje" });
            Table.Columns["TipPr"].ExtendedProperties.Add("opis", new string[] { "Ugostiteljstvo", "Trgovina", "Uredi", "Proizvodnja", "Skladište", "Obrt", "Ostalo" });
            // A new premises (ProstorKom's too) starts with its amounts, its billing ("Ne") and its
            // taxpayer status ("Porezni obveznik") at 0, which Prostor's boxes bind.
            foreach (string c in new[] { "Povrsina", "Place", "Koef_Posta", "Iznajm_Stari", "Odgodjeno_Placanje", "Ocitovati", "Obveznik" })
                Table.Columns[c].DefaultValue = 0;
        }
    }
}
