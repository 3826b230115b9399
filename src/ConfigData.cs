using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// The program's settings: a plain XML file (Opcina.cfg beside the program, or User.CfgFile)
    /// whose USER table has a row for each firm and year; the active row names the Firebird server,
    /// the database file, its user and password, the firm's data, the limit date and the key.
    /// </summary>
    public class ConfigData
    {
        public const string DefaultFile = "Opcina.cfg";
        public static string DbUser = "SYSDBA", DbPassword = "";
        public static int Port = 3050;

        static readonly string[] Stupci = { "Naziv", "OIB", "Ulica", "Mjesto", "Posta", "Iban", "Server", "Port",
            "Databaza", "Korisnik", "Lozinka", "Godina", "Aktivan", "Sis", "LimitDate", "KSEF" };

        public DataSet Ds = new DataSet("CONFIG");
        public DataTable USER;

        public ConfigData(string fileName)
        {
            if (File.Exists(fileName))
                Ds.ReadXml(fileName);
            USER = Ds.Tables["USER"] ?? Ds.Tables.Add("USER");
            foreach (string s in Stupci)
                if (!USER.Columns.Contains(s)) USER.Columns.Add(s);
        }

        /// <summary>
        /// Writes the settings back to User.CfgFile.
        /// </summary>
        public void WriteData()
        {
            Ds.WriteXml(User.CfgFile);
        }

        /// <summary>
        /// Reads the settings and takes the active row into User. Returns 0, or -1 where there is
        /// no settings file or no active row, which ends the program. A row whose key does not
        /// fit it, or whose limit date has passed, leaves the program unlicensed: read-only
        /// (User.ReadOnly), as the menus take it.
        /// </summary>
        public static int GetCfgData()
        {
            if (!File.Exists(User.CfgFile))
                User.CfgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultFile);
            if (!File.Exists(User.CfgFile))
            {
                Javi.Poruka(Poruka.Upozorenje, "Nema datoteke postavki " + User.CfgFile);
                return -1;
            }
            DataView view;
            try
            {
                view = new DataView(new ConfigData(User.CfgFile).USER);
            }
            catch (Exception e)
            {
                Javi.Poruka(Poruka.Upozorenje, "Datoteka postavki " + User.CfgFile + " se ne može pročitati: " + e.Message);
                return -1;
            }
            view.RowFilter = "Aktivan = '1'";
            if (view.Count == 0)
            {
                Javi.Poruka(Poruka.Upozorenje, "U postavkama nema aktivne firme.");
                return -1;
            }
            SetUser(view[0]);
            if (view[0]["KSEF"].ToString() != GetKey(view[0]) || Istekao(User.LimitDate))
            {
                User.ReadOnly = true;
                Javi.Poruka(Poruka.Upozorenje, "Program nije licenciran: radi samo za pregled.");
            }
            return 0;
        }

        static bool Istekao(string limitDate)
        {
            DateTime d;
            if (!DateTime.TryParseExact(limitDate.Trim(), new[] { "dd.MM.yyyy.", "dd.MM.yyyy", "d.M.yyyy." },
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return true;
            return DateTime.Today > d;
        }

        /// <summary>
        /// Takes a settings row into User and the connection settings.
        /// </summary>
        public static void SetUser(DataRowView r)
        {
            User.Naziv = r["Naziv"].ToString();
            User.Oib = r["OIB"].ToString();
            User.Ulica = r["Ulica"].ToString();
            User.Mjesto = r["Mjesto"].ToString();
            User.Posta = r["Posta"].ToString();
            User.Iban = r["Iban"].ToString();
            if (r["Server"].ToString() != "") User.Server = r["Server"].ToString();
            int port;
            if (int.TryParse(r["Port"].ToString(), out port)) Port = port;
            User.DataBase = r["Databaza"].ToString();
            if (r["Korisnik"].ToString() != "") DbUser = r["Korisnik"].ToString();
            // An empty password is taken from ISC_PASSWORD, as Firebird's own tools do.
            DbPassword = r["Lozinka"].ToString() != "" ? r["Lozinka"].ToString() : Environment.GetEnvironmentVariable("ISC_PASSWORD") ?? "";
            int godina;
            if (int.TryParse(r["Godina"].ToString(), out godina) && godina > 0) User.Godina = godina;
            User.LimitDate = r["LimitDate"].ToString();
        }

        /// <summary>
        /// The key of a settings row, over the firm, its database, year and kind.
        /// </summary>
        public static string GetKey(DataRowView r)
        {
            string s = r["Naziv"] + "|" + r["OIB"] + "|" + r["Databaza"] + "|" + r["Godina"] + "|" + r["Sis"];
            using (SHA1 sha = SHA1.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(s));
                return BitConverter.ToString(h, 0, 8).Replace("-", "");
            }
        }

        /// <summary>
        /// Stores the limit date that the update server gave, in User and in the active row.
        /// </summary>
        public static void SetLimitDate(string date)
        {
            User.LimitDate = date;
            if (!File.Exists(User.CfgFile)) return;
            ConfigData cfg = new ConfigData(User.CfgFile);
            foreach (DataRow r in cfg.USER.Rows)
                if (r["Aktivan"].ToString() == "1") r["LimitDate"] = date;
            cfg.WriteData();
        }

        /// <summary>
        /// Codes (mode 0) or decodes (any other mode) a PIN as the PIN table keeps it.
        /// </summary>
        public static string CoDec(string text, int mode)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                int pomak = (i * 7 + 3) % 11 + 1;
                sb.Append((char)(mode == 0 ? text[i] + pomak : text[i] - pomak));
            }
            return sb.ToString();
        }
    }
}
