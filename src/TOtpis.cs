using System.Data;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// The write-offs of the fixed assets (table OTP): one row an asset and write-off, its
    /// inventory number (kol_pod), date (kol_dat), amount (kol_vri) and kind (kol_tip), as the
    /// asset card and the write-off journal read them. The yearly calculation (DiOtpis) works in
    /// the same table with its own columns and stores each asset's write-off for the period: its
    /// inventory number, the end of the period and the amount of the year.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TOtpis : BaseDAL
    {
        public TOtpis()
        {
            Table.TableName = "Otp";
            Polje = new string[] { "kol_pod", "kol_dat", "kol_vri", "kol_tip" };
            Data.AddTableColumns(Table, Polje);
            Data.AddTableColumns(Table, "InvBroj", "StopaOtpisa", "IdDesifru", "DatOd", "DatDo");
            // Amounts of the calculation start at 0, so rows read without them still total.
            foreach (string c in new string[] { "staraVr", "OtpisTekucaGodina", "ZarOtpis", "UkZarOtpis" })
                Table.Columns.Add(c, typeof(double)).DefaultValue = 0.0;

            SelectCmnd.CommandText = "SELECT KOL_POD, KOL_DAT, KOL_VRI, KOL_TIP FROM OTP";
            InsertCmnd.CommandText = "INSERT INTO OTP (KOL_POD, KOL_DAT, KOL_VRI, KOL_TIP) VALUES (@KOL_POD, @KOL_DAT, @KOL_VRI, @KOL_TIP)";
            InsertCmnd.Parameters.Add(new FbParameter("@KOL_POD", FbDbType.VarChar, 10, "InvBroj"));
            InsertCmnd.Parameters.Add(new FbParameter("@KOL_DAT", FbDbType.Date, 8, "DatDo"));
            InsertCmnd.Parameters.Add(new FbParameter("@KOL_VRI", FbDbType.Double, 8, "OtpisTekucaGodina"));
            InsertCmnd.Parameters.Add(new FbParameter("@KOL_TIP", FbDbType.VarChar, 10, "kol_tip"));
        }
    }
}
