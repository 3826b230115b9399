/*
 * Opens planning, report and consolidation forms through their menus as a user would, then checks
 * what they list. The forms are shown modally, so a menu click does not return until the form
 * closes. Otvori therefore starts a timer first, which finds the form, runs the test's actions on
 * it and closes it. Pregled builds on Otvori to type an entry, press Process and exit, returning
 * the form so its Tablica can be read afterwards. Klasifi and Plan seed the classification and
 * ledger fixtures that the tests read, and Gk writes one ledger line.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class PlnMenuTests
    {
        public PlnMenuTests() { TestDb.Init(); }

        /// <summary>
        /// Public and private fields are both searched, so one helper reaches designer controls and
        /// public members.
        /// </summary>
        static T Polje<T>(object o, string ime)
        {
            return (T)o.GetType().GetField(ime, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(o);
        }

        /// <summary>Opens the form as the menu does (run) and drives it with a once shown.</summary>
        static void Otvori<T>(Func<DialogResult> run, Action<T> a) where T : Form
        {
            Timer t = new Timer { Interval = 50 };
            int ticks = 0;
            t.Tick += (s, e) =>
            {
                // Waits for the form asked for; another modal form is closed only after 2 s, so a
                // menu item that opens the wrong form fails the test instead of hanging it.
                Form o = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Modal && x.Visible)
                    ?? (++ticks > 40 ? Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible) : null);
                if (o == null) return;
                // Stopped before the actions run, so a later tick cannot run them a second time.
                t.Stop();
                // A fallback form of another type is only closed and never given to the action, so
                // the test's own assertions then fail.
                if (o is T f) a(f);
                o.Close();
            };
            t.Start();
            // The ticks are handled inside run's modal loop; the finally disposes the timer even
            // when run throws.
            try { run(); } finally { t.Dispose(); }
        }

        /// <summary>
        /// Enters the entry, presses Procesiraj and leaves; gives back the form, whose Tablica holds
        /// what it showed.
        /// </summary>
        static T Pregled<T>(Func<DialogResult> run, string unos) where T : PlnPregled
        {
            // Captured inside the action, because Otvori returns nothing.
            T forma = null;
            Otvori<T>(run, f =>
            {
                forma = f;
                f.Unos.Text = unos;
                Polje<ProcesBtn>(f, "btnProces").PerformClick();
                Polje<ExitBtn>(f, "btnIzlaz").PerformClick();
            });
            // Tablica is read by callers after the form has closed.
            return forma;
        }

        /// <summary>Clicks the menu item found by its texts down the menu, as the user does.</summary>
        static Func<DialogResult> Meni(ToolStripMenuItem meni, params string[] put)
        {
            return () =>
            {
                ToolStripMenuItem m = meni;
                // Single fails when a text matches no item or more than one, at every level of the
                // path.
                foreach (string tekst in put) m = m.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == tekst);
                m.PerformClick();
                // The value only fills Otvori's Func signature.
                return DialogResult.None;
            };
        }

        static ToolStripMenuItem Konso()
        {
            // Expects exactly one PlnKonsoMenu among PlanMenu's items.
            return new PlanMenu().DropDownItems.OfType<PlnKonsoMenu>().Single();
        }

        static object[] Red(DataTable t, int i, params string[] stupci)
        {
            // Doubles stay numbers for exact comparison; everything else becomes trimmed text, so
            // padded CHAR columns and integers compare as strings (MJESEC 0 becomes "0").
            return stupci.Select(s => t.Rows[i][s] is double d ? (object)d : t.Rows[i][s].ToString().Trim()).ToArray();
        }

        static void Gk(string datum, int mjesec, string konto, double duguje, double potrazuje, string pozicija = null, string konto2 = null)
        {
            // GODINA is the first four characters of the date, while the month is passed
            // separately, so a line can carry month 0. The amounts use the invariant culture so a
            // decimal comma cannot break the SQL.
            TestDb.Sql("INSERT INTO GK (DATUM, GODINA, MJESEC, KONTO, DUGUJE, POTRAZUJE, POZICIJA, KONTO2) VALUES ('" + datum + "', " +
                datum.Substring(0, 4) + ", " + mjesec + ", '" + konto + "', " + FormattableString.Invariant($"{duguje}, {potrazuje}") + ", " +
                (pozicija == null ? "NULL" : "'" + pozicija + "'") + ", " + (konto2 == null ? "NULL" : "'" + konto2 + "'") + ")");
        }

        static void Klasifi()
        {
            TestDb.Sql("DELETE FROM KLASIFI");
            TestDb.Sql("DELETE FROM KONTO");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('3111', 'Plaće')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('6331', 'Pomoći')");
            // A100 is of kind 1 and has neither a row mark nor a KPL; the two kind-2 rows carry
            // both.
            TestDb.Sql("INSERT INTO KLASIFI (KLSIFRA, VRSTAID, NAZIV, OZNAKA_RED, KPL, OPC_KONTO1) VALUES ('A100', 1, 'Uprava', NULL, NULL, '3111')");
            TestDb.Sql("INSERT INTO KLASIFI (KLSIFRA, VRSTAID, NAZIV, OZNAKA_RED, KPL, OPC_KONTO1) VALUES ('B200', 2, 'Prihodi od pomoći', '6', '06', '6331')");
            TestDb.Sql("INSERT INTO KLASIFI (KLSIFRA, VRSTAID, NAZIV, OZNAKA_RED, KPL, OPC_KONTO1) VALUES ('B100', 2, 'Rashodi', '3', '03', '3111')");
        }

        static void Plan()
        {
            TestDb.Sql("DELETE FROM GK");
            TestDb.Sql("DELETE FROM FINPLAN");
            // R01 appears in two years; the later name, 'Plaće uprave', is the one the position
            // report shows.
            TestDb.Sql("INSERT INTO FINPLAN (DATUM, SIF_POS, NAZIV, OIZVOR_F) VALUES ('2025-01-10', 'R01', 'Stari naziv', '11')");
            TestDb.Sql("INSERT INTO FINPLAN (DATUM, SIF_POS, NAZIV, OIZVOR_F) VALUES ('2026-01-10', 'R01', 'Plaće uprave', '11')");
            TestDb.Sql("INSERT INTO FINPLAN (DATUM, SIF_POS, NAZIV, OIZVOR_F) VALUES ('2026-01-10', 'P05', 'Pomoći iz proračuna', '52')");
            Gk("2026-02-01", 2, "3111", 1000, 0, "R01");
            Gk("2026-03-01", 3, "3111", 0, 100, "R01");
            Gk("2026-03-02", 3, "6331", 0, 5000, "P05");
            Gk("2026-09-01", 9, "3111", 700, 0, "R01");   // after the date asked
            Gk("2025-12-01", 12, "3111", 50, 0, "R01");   // the year before
            Gk("2026-03-03", 3, "1111", 5000, 0);         // no position
        }

        [Fact]
        public void KeshFlow_gives_the_money_accounts_receipts_and_payments_by_month_with_the_balance()
        {
            TestDb.Sql("DELETE FROM GK");
            int godina = User.Godina;
            User.Godina = 2026;
            try
            {
                // A month-0 line holding an opening 300 received on a money account.
                Gk("2026-01-01", 0, "1111", 300, 0);
                Gk("2026-02-05", 2, "1111", 1000, 0);
                Gk("2026-02-20", 2, "1121", 0, 400);
                Gk("2026-02-20", 2, "3111", 400, 0);      // not a money account
                Gk("2025-02-20", 2, "1111", 999, 0);      // another year
                Gk("2026-03-05", 3, "3221", 250.35, 0, null, "1111");   // paid from the money account
                Gk("2026-03-06", 3, "6331", 0, 120.10, null, "1121");   // received on it
                // The expected rows count 1111 and 1121 and leave out 3111 and the other year.
                DataTable t = Pregled<KeshFlow>(Meni(new IzvestMenu(), "Keš flow"), "11").Tablica;
                Assert.Equal(3, t.Rows.Count);
                // Month 2: 1000 received, 400 paid, giving a running balance of 300+1000−400 =
                // 900.
                Assert.Equal(new object[] { "0", 300.0, 0.0, 300.0 }, Red(t, 0, "MJESEC", "PRIMICI", "IZDACI", "SALDO"));
                Assert.Equal(new object[] { "2", 1000.0, 400.0, 900.0 }, Red(t, 1, "MJESEC", "PRIMICI", "IZDACI", "SALDO"));
                // Month 3 goes 900−250.35+120.10 = 769.75, counting the two lines through their
                // KONTO2 money account.
                Assert.Equal(769.75, (double)t.Rows[2]["SALDO"], 6);
            }
            finally { User.Godina = godina; }
        }

        [Fact]
        public void KlasifId_lists_the_codes_that_begin_with_the_entry()
        {
            Klasifi();
            DataTable t = Pregled<KlasifId>(Meni(new IzvestMenu(), "Pregled Konta i Klasif", "Po Id Brojkama"), "B").Tablica;
            // Entry B keeps the codes beginning with B; A100 is left out.
            Assert.Equal(new[] { "B100", "B200" }, t.Rows.Cast<DataRow>().Select(r => r["KLSIFRA"].ToString().Trim()));
            Assert.Equal("Prihodi od pomoći", t.Rows[1]["NAZIV"]);
        }

        [Fact]
        public void KlasifKonto_gives_each_account_its_classifications()
        {
            Klasifi();
            DataTable t = Pregled<KlasifKonto>(Meni(new IzvestMenu(), "Pregled Konta i Klasif", "Po Kontu"), "3").Tablica;
            // Account 3111 has two classifications, A100 and B100; 6331 does not begin with 3.
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal(new object[] { "3111", "Plaće", "A100" }, Red(t, 0, "KONTO", "NAZIV_KONTA", "KLSIFRA"));
            Assert.Equal(new object[] { "3111", "Plaće", "B100" }, Red(t, 1, "KONTO", "NAZIV_KONTA", "KLSIFRA"));
        }

        [Fact]
        public void KlasifList_gives_the_balance_lines_in_their_order()
        {
            Klasifi();
            // An empty entry lists only the kind-2 rows.
            DataTable t = Pregled<KlasifList>(Meni(new IzvestMenu(), "Pregled Konta i Klasif", "Pregled Bilansa"), "").Tablica;
            Assert.Equal(new[] { "B100", "B200" }, t.Rows.Cast<DataRow>().Select(r => r["KLSIFRA"].ToString().Trim()));
            Assert.Equal(new object[] { "06", "6", "6331" }, Red(t, 1, "KPL", "OZNAKA_RED", "OPC_KONTO1"));
        }

        [Fact]
        public void PlnOstvaPos_sums_the_years_ledger_to_the_date_by_position()
        {
            Plan();
            PlnOstvaPos f = Pregled<PlnOstvaPos>(Meni(new PlanMenu(), "Ostvareni po pozicijama"), "30.06.2026");
            DataTable t = f.Tablica;
            Assert.Equal(2, t.Rows.Count);
            // September's 700, the previous year's 50 and the line without a position are all left
            // out; R01 realises 1000−100 = 900.
            Assert.Equal(new object[] { "P05", "Pomoći iz proračuna", 0.0, 5000.0, 5000.0 }, Red(t, 0, "POZICIJA", "NAZIV", "DUGUJE", "POTRAZUJE", "OSTVARENO"));
            Assert.Equal(new object[] { "R01", "Plaće uprave", 1000.0, 100.0, 900.0 }, Red(t, 1, "POZICIJA", "NAZIV", "DUGUJE", "POTRAZUJE", "OSTVARENO"));

            TestDb.Poruke.Clear();
            // Month 13 is rejected with a message and an empty table.
            Assert.Equal(0, Pregled<PlnOstvaPos>(Meni(new PlanMenu(), "Ostvareni po pozicijama"), "30.13.2026").Tablica.Rows.Count);
            Assert.Equal("Datum je neispravan. Unesite datum ispravno!", TestDb.Poruke.Single());
        }

        [Fact]
        public void PlnOstvaIzvor_sums_the_realisation_by_the_source_of_its_position()
        {
            Plan();
            DataTable t = Pregled<PlnOstvaIzvor>(Meni(new PlanMenu(), "Po izvorima financiranja"), "30.06.2026").Tablica;
            Assert.Equal(2, t.Rows.Count);
            // R01's 900 falls under source 11, and P05's 5000 under source 52.
            Assert.Equal(new object[] { "11", 900.0 }, Red(t, 0, "IZVOR", "OSTVARENO"));
            Assert.Equal(new object[] { "52", 5000.0 }, Red(t, 1, "IZVOR", "OSTVARENO"));
        }

        [Fact]
        public void The_consolidated_realisations_open_with_their_own_title()
        {
            Plan();
            PlnOstvaPos p = Pregled<PlnOstvaPos>(Meni(Konso(), "Ostvareni po aktivnostima"), "30.06.2026");
            // Mod 1 marks the consolidated run, which here lists the same two positions.
            Assert.Equal(1, p.Mod);
            Assert.Contains("KONSOLIDIRANOG", p.Naslov.Text);
            Assert.Equal(2, p.Tablica.Rows.Count);
            PlnOstvaIzvor i = Pregled<PlnOstvaIzvor>(Meni(Konso(), "Po izvorima financiranja"), "30.06.2026");
            Assert.Equal(1, i.Mod);
            Assert.Equal(2, i.Tablica.Rows.Count);
        }
        /// <summary>
        /// Revizija for a closed year: the account balances from that year's SALDAKONTI<year> as
        /// debit or credit, and the balance sheet: for each balance row's item, its lines.
        /// </summary>
        [Fact]
        public void Revizija_exports_the_chosen_years_account_balances_and_balance_sheet()
        {
            // The previous year's tables are created under names suffixed with the year; this
            // year's SALDAKONTI row with 999 must not appear.
            string g = (DateTime.Now.Year - 1).ToString();
            TestDb.Sql("DELETE FROM SALDAKONTI"); TestDb.Sql("DELETE FROM BILOPIS"); TestDb.Sql("DELETE FROM BILANCA");
            TestDb.Sql("INSERT INTO SALDAKONTI (SKLOP, GRUPA, KONTO, SALDOSN) VALUES ('1', '01', '0111', 999)");   // this year's
            // RECREATE drops any earlier table of that name before creating it.
            TestDb.Sql("RECREATE TABLE BILANA" + g + " (RBR INTEGER, SKLOP VARCHAR(10))");
            TestDb.Sql("RECREATE TABLE SALDAKONTI" + g + " (SKLOP VARCHAR(10), GRUPA VARCHAR(10), KONTO VARCHAR(20), " +
                "SALDOSN DOUBLE PRECISION, DUGUJE DOUBLE PRECISION, POTRAZUJE DOUBLE PRECISION, SALDOPOT DOUBLE PRECISION)");
            TestDb.Sql("INSERT INTO BILANA" + g + " VALUES (1, '1')");
            TestDb.Sql("INSERT INTO SALDAKONTI" + g + " VALUES ('1', '01', '0111', 100.25, 50.5, 30.1, 200)");
            TestDb.Sql("INSERT INTO SALDAKONTI" + g + " VALUES ('1', '02', '0121', 10, 90.05, 0, 0)");
            TestDb.Sql("INSERT INTO SALDAKONTI" + g + " VALUES ('2', NULL, '0211', 5.5, 0, 0, 0)");
            TestDb.Sql("INSERT INTO BILOPIS (TAG1, NAZIVAI) VALUES ('1', 'Aktiva')");
            TestDb.Sql("INSERT INTO BILOPIS (TAG1, NAZIVAI) VALUES ('101', 'Zemljište')");
            TestDb.Sql("INSERT INTO BILOPIS (TAG1, NAZIVAI) VALUES ('102', 'Zgrade')");
            TestDb.Sql("INSERT INTO BILANCA (DATUM, KONTO, POCETNO, ISKLRBR) VALUES ('" + g + "-12-31', '0111', 100.25, '1')");
            TestDb.Sql("INSERT INTO BILANCA (DATUM, KONTO, POCETNO) VALUES ('" + g + "-12-31', '0211', 5.5)");
            string arhiva = User.Earhiva;
            // A fresh temporary folder, ending in a separator, is deleted in finally along with
            // whatever the export wrote.
            User.Earhiva = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "opcina-pln-" + Guid.NewGuid().ToString("N")) + "/";
            try
            {
                Otvori<Revizija>(Meni(new IzvestMenu(), "Revizija Bilansa"), f =>
                {
                    Polje<TextBox>(f, "txtGodina").Text = g;
                    f.GetType().GetMethod("pnlGodina_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                    Polje<ProcesBtn>(f, "btnSaldakonti").PerformClick();
                    Polje<ProcesBtn>(f, "btnBilancaStanja").PerformClick();
                });
                DataRow[] saldo = Xml("SALDAKON" + g, "xsaldak").Select("", "konto");
                Assert.Equal(3, saldo.Length);
                // The balance is SALDOSN+DUGUJE−POTRAZUJE−SALDOPOT. For 0111 that is
                // 100.25+50.5−30.1−200 = −79.35, shown as credit; for 0121 it is 10+90.05 =
                // 100.05, shown as debit.
                Assert.Equal(new[] { 0, 79.35, 100.05, 0, 5.5, 0 }, saldo.SelectMany(r => new[] { Broj(r["saldoduge"]), Broj(r["saldopotr"]) }));
                DataRow[] stanje = Xml("BILANCAST" + g, "xbilst").Select("", "Aop");
                // Each item tagged under 1 gives one line, with the parent's name twice and then
                // the item's own name.
                Assert.Equal(new[] { "1 101 Aktiva Aktiva Zemljište", "1 102 Aktiva Aktiva Zgrade" }, stanje.Select(r => r["iSklRbr"] + " " + r["Aop"] + " " + r["Opis1"] + " " + r["Opis2"] + " " + r["Opis3"]));
            }
            finally
            {
                System.IO.Directory.Delete(User.Earhiva, true);
                User.Earhiva = arhiva;
            }
        }

        /// <summary>
        /// Parsed with the invariant culture and rounded to two places, so sums of doubles compare
        /// exactly.
        /// </summary>
        static double Broj(object o) { return Math.Round(double.Parse(o.ToString(), System.Globalization.CultureInfo.InvariantCulture), 2); }

        static DataTable Xml(string datoteka, string tablica)
        {
            DataSet ds = new DataSet();
            // Exactly one file matching the name is expected anywhere under the folder.
            ds.ReadXml(System.IO.Directory.GetFiles(User.Earhiva, "*" + datoteka + ".XML", System.IO.SearchOption.AllDirectories).Single());
            return ds.Tables[tablica];
        }

        [Fact]
        public void The_plan_menu_opens_PlnPrihvat()
        {
            Form otvoren = null;
            TestDb.Sql("DELETE FROM FINPLAN");
            TestDb.Sql("INSERT INTO FINPLAN (DATUM, KLASIFIKACIJA) VALUES ('2026-01-15', '3111')");
            // Otvori<Form> takes the first visible modal form, so the assertion checks which type
            // the item opened.
            Otvori<Form>(Meni(new PlanMenu(), "Prihvati"), f => otvoren = f);
            Assert.IsType<PlnPrihvat>(otvoren);
        }

        [Fact]
        public void KonsoMenu_notes_show_the_stored_balance_of_the_date()
        {
            TestDb.Sql("DELETE FROM BILANCA");
            // Account 1000 has an opening 180 on the debit side, expected as SALDO_D; account 6300
            // has 180 credit, expected as SALDO_P.
            TestDb.Sql("INSERT INTO BILANCA (DATUM, KONTO, POCETNO, POTRAZUJE) VALUES ('2026-12-31', '1000', 180, 0)");
            TestDb.Sql("INSERT INTO BILANCA (DATUM, KONTO, POCETNO, POTRAZUJE) VALUES ('2026-12-31', '6300', 0, 180)");
            GkBil bil = null;
            Otvori<GkBil>(Meni(new KonsoMenu(), "Proračun - bilješke"), f =>
            {
                bil = f;
                f.Datum.Text = "31.12.2026";
                f.GetType().GetMethod("Datum_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
            });
            Assert.Equal(180.0, Convert.ToDouble(bil.Qry.Cast<DataRowView>().Single(r => r["KONTO"].ToString().Trim() == "1000")["SALDO_D"]));
            Assert.Equal(180.0, Convert.ToDouble(bil.Qry.Cast<DataRowView>().Single(r => r["KONTO"].ToString().Trim() == "6300")["SALDO_P"]));
        }
    }
}
