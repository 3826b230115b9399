using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// Column names of the users of services (table KORISNIK), as DotBonova addresses them.
    /// </summary>
    public static class KOR
    {
        public const string ZIRO = "ZIRO";      // the user's number (account) within its kind
        public const string SIFVRS = "SIFVRS";  // kind of user
        public const string TIPSIF = "TIPSIF";  // 1: number not in use
        public const string NAZIV = "NAZIV";
        public const string ADRESA = "ADRESA";
        public const string POZIV = "POZIV";
        public const string TEL = "TEL";
        public const string KORSIF = "KORSIF";  // municipality code
        public const string TIP = "TIP";        // order number once issued
        public const string DATUM = "DATUM";
        public const string VALUES = "VALUES";  // extended property of SIFVRS: names of the kinds
    }

    /// <summary>
    /// The users of services (table KORISNIK); a user is its number (ZIRO) within its kind (SIFVRS).
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TKorisnik : BaseDAL
    {
        public TKorisnik()
        {
            Table.TableName = "Korisnik";
            Polje = new string[] { KOR.ZIRO, KOR.SIFVRS, KOR.TIPSIF, KOR.NAZIV, KOR.ADRESA, KOR.POZIV, KOR.TEL, "OIB",
                KOR.KORSIF, KOR.TIP, "IZNOS", KOR.DATUM, "OPIS", "MJESTO", "ZIROP", "ZASTUPNIK", "MEMO", "TR", "VRDOK", "MB" };
            Data.TableCommands(this, "KORISNIK", KOR.ZIRO, KOR.SIFVRS);
            Table.Columns["IZNOS"].DefaultValue = 0.0;   // UdrugaUgovor binds it to a NumEdit, which takes no NULL
        }
    }
}
