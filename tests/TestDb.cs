using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Altetro;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Opcina.Tests
{
    /// <summary>
    /// Points the program at the test database (OPCINA_TEST_DB, made by db/create.sh) through a
    /// settings file of its own, as the program reads it, and starts behind the sign-in and the
    /// licence check, as the tests may. Messages are answered by Odgovori instead of a dialog.
    /// </summary>
    public static class TestDb
    {
        public static string Path = Environment.GetEnvironmentVariable("OPCINA_TEST_DB") ?? "/tmp/opcina-test/test.fdb";
        public static System.Collections.Generic.List<string> Poruke = new System.Collections.Generic.List<string>();
        public static DialogResult Odgovor = DialogResult.Yes;
        static bool ready;

        public static void Init()
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("hr-HR");
            Javi.Odgovor = (vrsta, text) => { Poruke.Add(text); return Odgovor; };
            // Forms an earlier test left open would be taken for this test's dialog.
            foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                f.Dispose();
            Application.DoEvents();   // and what they left queued goes now, not into this test's dialog
            if (ready) return;
            User.CfgFile = WriteCfg(Path);
            Assert.Equal(0, ConfigData.GetCfgData());
            User.ReadOnly = false;   // tests begin behind the licence check and the sign-in
            ready = true;
        }

        public static string WriteCfg(string database, string key = "")
        {
            ConfigData cfg = new ConfigData("");
            DataRow r = cfg.USER.NewRow();
            r["Naziv"] = "Testna općina"; r["OIB"] = "12345678903"; r["Server"] = "127.0.0.1";
            r["Databaza"] = database; r["Korisnik"] = "SYSDBA"; r["Lozinka"] = Password();
            r["Godina"] = DateTime.Now.Year; r["Aktivan"] = 1; r["Sis"] = "FIN"; r["KSEF"] = key;
            cfg.USER.Rows.Add(r);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "opcina-test-" + Guid.NewGuid().ToString("N") + ".cfg");
            cfg.Ds.WriteXml(file);
            return file;
        }

        public static string Password()
        {
            string p = Environment.GetEnvironmentVariable("ISC_PASSWORD");
            if (!string.IsNullOrEmpty(p)) return p;
            foreach (string line in File.ReadAllLines("/etc/firebird/3.0/SYSDBA.password"))
                if (line.StartsWith("ISC_PASSWORD="))
                    return line.Substring(13).Trim('"');
            return "";
        }

        public static void Sql(string sql)
        {
            using (FbConnection c = new MyConn().Conn)
            {
                c.Open();
                new FbCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
