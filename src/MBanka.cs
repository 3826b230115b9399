using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// The banks (table BANKA: VBDI, the seven-digit code that stands at places 5 to 11 of a
    /// Croatian IBAN, NAZIV and BIC), read once and looked up by IBAN or by code.
    /// </summary>
    public class MBanka : BaseDAL
    {
        private static MBanka instance;
        public DataView Dv;

        public MBanka() : base()
        {
            Table.TableName = "BANKA";
            Polje = new string[] { "VBDI", "NAZIV", "BIC" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT VBDI, NAZIV, BIC FROM BANKA";
            Dv = new DataView(Table);
            try { Da.Fill(Table); } catch { }
            Dv.Sort = "VBDI";
        }

        public static MBanka Instance
        {
            get { return instance ?? (instance = new MBanka()); }
        }

        static DataRowView Nadji(string ibanIliKod)
        {
            string s = (ibanIliKod ?? "").Replace(" ", "").Trim();
            string kod = s.Length >= 11 && !Char.IsDigit(s[0]) ? s.Substring(4, 7) : s;
            int i = Instance.Dv.Find(kod);
            return i < 0 ? null : Instance.Dv[i];
        }

        /// <summary>
        /// The name of the bank of an IBAN or a bank code; empty where it is unknown.
        /// </summary>
        public static string GetNaziv(string ibanIliKod)
        {
            DataRowView r = Nadji(ibanIliKod);
            return r == null ? "" : r["NAZIV"].ToString().Trim();
        }

        /// <summary>
        /// The BIC of the bank of an IBAN; empty where it is unknown.
        /// </summary>
        public static string BICbanke(string iban)
        {
            DataRowView r = Nadji(iban);
            return r == null ? "" : r["BIC"].ToString().Trim();
        }
    }
}
