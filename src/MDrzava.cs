using System.Data;

namespace Altetro
{
    /// <summary>
    /// The countries (table DRZAVA: SIFRA, the code a supplier keeps, NAZIV and OZNAKA), read once;
    /// the Dobavljac form offers them in its country list.
    /// </summary>
    public class MDrzava : BaseDAL
    {
        private static MDrzava instance;
        public DataView Dv;

        public MDrzava() : base()
        {
            Table.TableName = "DRZAVA";
            Polje = new string[] { "SIFRA", "NAZIV", "OZNAKA" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT SIFRA, NAZIV, OZNAKA FROM DRZAVA ORDER BY NAZIV";
            Dv = new DataView(Table);
            try { Da.Fill(Table); } catch { }
        }

        public static MDrzava Instance
        {
            get { return instance ?? (instance = new MDrzava()); }
        }
    }
}
