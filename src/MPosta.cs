using System.Data;

namespace Altetro
{
    /// <summary>
    /// The post offices (table POSTA: the postal code and the place), read once and looked up by code.
    /// </summary>
    public class MPosta : BaseDAL
    {
        private static MPosta instance;
        public DataView Dv;

        public MPosta()
        {
            Table.TableName = "Posta";
            Polje = new string[] { "Posta", "Naziv" };
            Data.TableCommands(this, "POSTA", "Posta");
            Dv = new DataView(Table);
            try { Da.Fill(Table); } catch { }
            Dv.Sort = "Posta";
        }

        public static MPosta Instance
        {
            get { return instance ?? (instance = new MPosta()); }
        }

        /// <summary>
        /// The place of a postal code; empty where it is unknown.
        /// </summary>
        public static string GetNaziv(string posta)
        {
            int i = Instance.Dv.Find((posta ?? "").Trim());
            return i < 0 ? "" : Instance.Dv[i]["Naziv"].ToString().Trim();
        }
    }
}
