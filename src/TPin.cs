using System.Data;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// The operators and their PINs (table PIN), read by the sign-in (StartProg): the PIN is kept
    /// as ConfigData.CoDec codes it, with the operator's data and level.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TPin : BaseDAL
    {
        public TPin()
        {
            Table.TableName = "PIN";
            Polje = new string[] { "SIFRA", "OBRADA", "NIVO", "OP", "IME", "PREZIME", "TEL", "MOB", "MAIL", "OIB" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT SIFRA, OBRADA, NIVO, OP, IME, PREZIME, TEL, MOB, MAIL, OIB FROM PIN";
        }
    }
}
