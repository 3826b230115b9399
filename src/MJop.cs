/*
 * Loads three JOPPD code lists, each from its own table into a DataTable the first time its
 * Instance is read, and keeps it for the life of the program. Each constructor names its columns
 * and lets Data.PlaCommands prepare the commands for the table and its key. It then appends an
 * ordering by SIFRA and fills the table at once, with no try around Fill. Of the three, only
 * MJopprim offers a lookup by code.
 */
using System.Data;

namespace Altetro
{
    /// <summary>
    /// The JOPPD code lists, each read once: kinds of receipt (MJopprim: SIFRA, OPIS), of
    /// non-taxable receipt (MJopneopo) and ways of payment (MJopnacisp: SIFRA, NAZIV).
    /// </summary>
    public class MJopprim : BaseDAL
    {
        private static MJopprim instance;
        public DataView Dv;

        public MJopprim()
        {
            Polje = new string[] { "SIFRA", "OPIS" };
            Data.PlaCommands(this, "JOPPRIM", "SIFRA");
            // Appended to the select text that PlaCommands left, so the rows arrive in code order
            // and Dv shows them in that order without a Sort.
            SelectCmnd.CommandText += " ORDER BY SIFRA";
            Dv = new DataView(Table);
            Da.Fill(Table);
        }

        public static MJopprim Instance
        {
            get
            {
                // Created on first access. A constructor that throws leaves instance null, so the
                // next access tries to read the table again.
                if (instance == null) instance = new MJopprim();
                return instance;
            }
        }

        /// <summary>The description of a kind of receipt, empty for an unknown code.</summary>
        public static string GetNaziv(string sifra)
        {
            // Scans Table.Rows in fill order rather than Dv, trimming the code on both sides. The
            // first match wins, so a duplicate code gives the first row's OPIS, untrimmed. A null
            // sifra throws at its Trim.
            foreach (DataRow r in Instance.Table.Rows)
                if (r["SIFRA"].ToString().Trim() == sifra.Trim())
                    return r["OPIS"].ToString();
            return "";
        }
    }

    public class MJopneopo : BaseDAL
    {
        private static MJopneopo instance;
        public DataView Dv;

        public MJopneopo()
        {
            Polje = new string[] { "SIFRA", "NAZIV" };
            Data.PlaCommands(this, "JOPNEOPO", "SIFRA");
            SelectCmnd.CommandText += " ORDER BY SIFRA";
            Dv = new DataView(Table);
            Da.Fill(Table);
        }

        public static MJopneopo Instance
        {
            get
            {
                if (instance == null) instance = new MJopneopo();
                return instance;
            }
        }
    }

    public class MJopnacisp : BaseDAL
    {
        private static MJopnacisp instance;
        public DataView Dv;

        public MJopnacisp()
        {
            Polje = new string[] { "SIFRA", "NAZIV" };
            Data.PlaCommands(this, "JOPNACISP", "SIFRA");
            SelectCmnd.CommandText += " ORDER BY SIFRA";
            Dv = new DataView(Table);
            Da.Fill(Table);
        }

        public static MJopnacisp Instance
        {
            get
            {
                if (instance == null) instance = new MJopnacisp();
                return instance;
            }
        }
    }
}
