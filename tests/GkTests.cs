/*
 * Runs the ledger jobs end to end in their real dialogs. Each test seeds tables with SQL, opens a
 * job through its menu item with Open, drives the dialog's controls and private handlers by
 * reflection, and checks the dialog's views or the rows it wrote. The constructor runs before each
 * test and resets TestDb, the working year's first and last dates and the accounts table; Dispose
 * empties what the tests wrote. Open starts a timer before clicking, and because the modal dialog
 * holds the click until it closes, the tick finds the dialog, runs the driving action and closes
 * it. TestDb.Odgovor answers the code's questions and TestDb.Poruke collects its messages.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    /// <summary>
    /// The ledger's jobs, each opened from its menu item as the program does (the modal dialog is
    /// driven from a timer and then closed), against the test database.
    /// </summary>
    public class GkTests : IDisposable
    {
        /// <summary>
        /// Read once, when the class is first used; the one test that changes User.Godina sets it
        /// back to this value in a finally block.
        /// </summary>
        static readonly int God = User.Godina;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test and each
        /// one starts from the same seeded accounts and an empty ledger.
        /// </summary>
        public GkTests()
        {
            TestDb.Init();
            // Questions are answered Yes by default; a test that needs No sets it after this runs,
            // as the unknown-account test does.
            TestDb.Odgovor = DialogResult.Yes;
            // Cleared so that message assertions see only what the test's own steps produced.
            TestDb.Poruke.Clear();
            // The year picked at sign-in (SetYear) sets these.
            User.PrviPrvi = "01.01." + God;
            User.KrajGodine = "31.12." + God;
            // BROJAC is emptied along with the ledger, which is why the first Temeljnica opened in
            // a test is numbered 1.
            foreach (string t in new[] { "GK", "BILANCA", "KONTO", "BROJAC" })
                TestDb.Sql("DELETE FROM " + t);
            // Each entry is "code|name", split on '|'; these names are what the account label and
            // the balance's NAZIV column show later.
            foreach (string k in new[] { "1000|Žiro račun", "2300|Obveze", "6300|Prihodi", "4100|Rashodi" })
                TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('" + k.Split('|')[0] + "', '" + k.Split('|')[1] + "')");
        }

        /// <summary>The rows these tests wrote go and the answer to questions goes back to Yes,
        /// for the tests that follow.</summary>
        public void Dispose()
        {
            // Restored here as well, since a test may have set No.
            TestDb.Odgovor = DialogResult.Yes;
            // Clears the tables the tests fill themselves, a wider list than the constructor
            // empties.
            foreach (string t in new[] { "GK", "BILANCA", "KONTO", "GKKNJ", "TPLAN", "BILSALDA", "DOBAV", "URA", "VIR" })
                TestDb.Sql("DELETE FROM " + t);
        }

        // ------------------------------------------------------------------ helpers
        static object Fld(object o, string name)
        {
            // Walks from the runtime type up through its base types with DeclaredOnly at each
            // level, so a private field declared on a base form is still found; the most derived
            // declaration of a name wins, and a name found nowhere throws MissingFieldException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Works like Fld but for instance methods: the first type up the chain that declares the
        /// name supplies the method, and GetMethod by name alone throws AmbiguousMatchException if
        /// that type declares several overloads.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m == null) continue;
                try { return m.Invoke(o, args); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// Runs a form's event handler by name with the form as sender and EventArgs.Empty, as if
        /// that event had been raised.
        /// </summary>
        static void Handler(object o, string name) { Call(o, name, o, EventArgs.Empty); }

        /// <summary>Leaves the header of GkTem, as going to its lines does.</summary>
        static BindingManagerBase TemHeader(Form f)
        {
            // The form's own validation handler closes the header; after that, new lines are added
            // through bmGk.
            Handler(f, "Panel1_Validated");
            return (BindingManagerBase)Fld(f, "bmGk");
        }

        /// <summary>Mono's grid fails on rows that come through its binding while it offers its
        /// own new row (it offers one even when read-only), so the tests turn that row off.</summary>
        static void NoNewRow(Control c)
        {
            // Recurses through every child control, so grids nested inside panels are reached too.
            if (c is DataGridView) ((DataGridView)c).AllowUserToAddRows = false;
            foreach (Control k in c.Controls) NoNewRow(k);
        }

        /// <summary>
        /// Looks only at the menu's direct drop-down items and matches the text exactly; a text
        /// that is not found throws ArgumentException carrying that text.
        /// </summary>
        internal static ToolStripMenuItem Item(ToolStripMenuItem menu, string text)
        {
            foreach (ToolStripItem i in menu.DropDownItems)
                if (i.Text == text) return (ToolStripMenuItem)i;
            throw new ArgumentException(text);
        }

        /// <summary>GkMenu's item of that text.</summary>
        static ToolStripMenuItem Menu(string text) { return Item(new GkMenu(), text); }

        /// <summary>Clicks the menu item; once its dialog is up, drives it and closes it. A dialog
        /// that closes before it is driven fails the test.</summary>
        internal static void Open(ToolStripItem item, Action<Form> drive)
        {
            // err and driven are written inside the Tick handler and read after the click returns.
            Exception err = null;
            bool driven = false;
            // A Windows Forms timer, so Tick runs on the UI thread inside the dialog's modal
            // message loop while PerformClick is still waiting.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Until the dialog is shown this finds nothing and the tick returns, trying again
                // every 50 ms.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);   // the dialog the click opened
                if (f == null) return;
                // Stopped before driving, so a later tick cannot start a second drive of the same
                // dialog.
                t.Stop();
                driven = true;
                // Any failure is kept in err instead of escaping the tick, and the close in
                // finally always ends the modal loop, so PerformClick can return.
                try { NoNewRow(f); drive(f); } catch (Exception ex) { err = ex; } finally { f.Close(); }
            };
            t.Start();
            // The timer is stopped and disposed even when the click itself throws.
            try { item.PerformClick(); } finally { t.Stop(); t.Dispose(); }
            // The driving error becomes the inner exception, so the test report shows both.
            if (err != null) throw new Exception("driving the dialog failed", err);
            // driven stays false when no modal dialog opened at all, or when the dialog closed
            // before any tick found it.
            Assert.True(driven, "the dialog of " + item.Text + " closed before it was driven");
        }

        /// <summary>A posted journal line as GkTem writes it (GkTem itself cannot post: its
        /// report, built before the save, stops at hidden strings).</summary>
        static void Line(DateTime datum, string br, int rb, string konto, double dug, double pot)
        {
            // Amounts are written with the invariant culture, so the decimal separator is a point
            // whatever the current culture; GODINA and MJESEC come from the date, and KODKNJIZ is
            // always 'GK'. For example, Line(15 January, "0", 1, "1000", 45.10, 0) writes DUGUJE
            // 45.1 and POTRAZUJE 0 in month 1.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, DUGUJE, POTRAZUJE) VALUES (" + rb + ", '" + br + "', '"
                + datum.ToString("yyyy-MM-dd") + "', " + datum.Year + ", " + datum.Month + ", 'GK', '" + konto + "', " + dug.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + pot.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
        }

        /// <summary>
        /// Fills a fresh DataTable through Data.FillTable, so assertions can read its rows and
        /// columns directly.
        /// </summary>
        static DataTable Query(string sql)
        {
            DataTable t = new DataTable();
            Data.FillTable(t, sql);
            return t;
        }

        // ------------------------------------------------------------------ jobs
        [Fact]
        public void Temeljnica_numbers_and_dates_new_lines_and_drops_empty_ones()
        {
            // The dialog's date is set to 15 March of the working year before any line is added,
            // because each new line takes the header's date.
            Open(Menu("Temeljnica"), f =>
            {
                ((DateEdit)Fld(f, "dateEdit1")).Value = new DateTime(God, 3, 15);
                BrojEdit broj = (BrojEdit)Fld(f, "brojEdit1");
                // Equals 1 because the constructor emptied BROJAC.
                Assert.Equal(1, broj.Value);   // the first journal of the counter
                BindingManagerBase bm = TemHeader(f);
                // Three lines: a debit of 250 on 1000, one with no account and no amounts, and a
                // credit of 250 on 6300.
                foreach (object[] l in new[] { new object[] { "1000", 250.0, 0.0 }, new object[] { null, 0.0, 0.0 }, new object[] { "6300", 0.0, 250.0 } })
                {
                    bm.AddNew();
                    DataRowView r = (DataRowView)bm.Current;
                    // Each new row gets its booking code, the journal number and the header date
                    // from the form before any field is typed.
                    Assert.Equal(Tpor.GK, r[Gk.KodKnjiz]);
                    Assert.Equal(broj.Text, r[Gk.Br]);
                    Assert.Equal(new DateTime(God, 3, 15), Convert.ToDateTime(r[Gk.Datum]).Date);
                    // The middle line's account is left untouched.
                    if (l[0] != null) r[NalStavka.Konto] = l[0];
                    r[NalStavka.Duguje] = l[1];
                    r[NalStavka.Potrazuje] = l[2];
                    // Commits the row to the view before the next AddNew.
                    bm.EndCurrentEdit();
                }
                DataView gk = (DataView)Fld(f, "dvGk");
                // Ordinal numbers follow the order in which the lines were added, the empty line
                // included.
                Assert.Equal(new object[] { 1, 2, 3 }, gk.Cast<DataRowView>().Select(r => r[Gk.RedniBroj]).ToArray());
                // A new line starts on the account of the line before.
                Assert.Equal("", gk[1][NalStavka.Konto]);
                // Entering the print button drops the line with no account and renumbers the rest,
                // so 6300 moves from 3 to 2.
                Handler(f, "BtnPrint_Enter");
                Assert.Equal(new[] { "1000|1", "6300|2" }, gk.Cast<DataRowView>().Select(r => r[NalStavka.Konto] + "|" + r[Gk.RedniBroj]).ToArray());
                // Iznos is 250 for the debit line and the credit line alike, so it holds the
                // line's amount whichever side it is on.
                Assert.Equal(new[] { 250.0, 250.0 }, gk.Cast<DataRowView>().Select(r => Convert.ToDouble(r[Gk.Iznos])).ToArray());
            });
        }

        [Fact]
        public void Temeljnica_asks_about_an_unknown_account_and_names_a_known_one()
        {
            // The question about creating the unknown account is answered No, so no account is
            // added.
            TestDb.Odgovor = DialogResult.No;
            Open(Menu("Temeljnica"), f =>
            {
                BindingManagerBase bm = TemHeader(f);
                bm.AddNew();
                ((DataRowView)bm.Current)[NalStavka.Konto] = "9999";
                // Entering column 3 of row 0 runs the account check for the current line.
                Call(f, "DataGridView1_CellEnter", f, new DataGridViewCellEventArgs(3, 0));
                Assert.Contains(TestDb.Poruke, p => p.Contains("Konto 9999 ne postoji"));
                ((DataRowView)bm.Current)[NalStavka.Konto] = "1000";
                Call(f, "DataGridView1_CellEnter", f, new DataGridViewCellEventArgs(3, 0));
                // A known account is shown in the label as its code, three spaces and its name.
                Assert.Equal("1000   Žiro račun", ((Label)Fld(f, "label23")).Text);
            });
            // ExecuteReader's result is compared as a row count: 9999 was not created, and nothing
            // reached GK because the dialog closed without saving.
            Assert.Equal(0, Data.ExecuteReader("SELECT * FROM KONTO WHERE KONTO='9999'"));
            Assert.Equal(0, Data.ExecuteReader("SELECT * FROM GK"));
        }

        [Fact]
        public void Dnevnik_lists_the_posted_journal_in_date_order()
        {
            // Six posted lines are inserted out of date order: journal "2" in May, "1" in February
            // and "0" in January.
            Line(new DateTime(God, 5, 2), "2", 1, "4100", 80.40, 0);
            Line(new DateTime(God, 5, 2), "2", 2, "1000", 0, 80.40);
            Line(new DateTime(God, 2, 1), "1", 1, "1000", 300.25, 0);
            Line(new DateTime(God, 2, 1), "1", 2, "6300", 0, 300.25);
            Line(new DateTime(God, 1, 15), "0", 1, "1000", 45.10, 0);
            Line(new DateTime(God, 1, 15), "0", 2, "6300", 0, 45.10);
            TestDb.Poruke.Clear();
            Open(Item(new GkGodMenu(), "Dnevnik"), f =>
            {
                ((IntEdit)Fld(f, "Godina")).Value = God;
                ((DateEdit)Fld(f, "Pocetak")).Text = "01.01." + God;
                ((DateEdit)Fld(f, "Kraj")).Text = "31.12." + God;
                // The list stays empty until the period panel is left.
                Assert.Equal(0, ((GkDnevnik)f).Gk.Count);
                ((Control)Fld(f, "prnPreview")).Focus();   // leaving the period panel loads it
                // Lets the focus change and its Leave events run before the count is read.
                Application.DoEvents();
                // All six lines of the year.
                Assert.Equal(6, ((GkDnevnik)f).Gk.Count);
                // Narrowed to February on and left again, the list holds that period's lines alone.
                ((DateEdit)Fld(f, "Pocetak")).Text = "01.02." + God;
                ((Control)Fld(f, "Pocetak")).Focus();
                Application.DoEvents();
                ((Control)Fld(f, "prnPreview")).Focus();
                Application.DoEvents();
                DataView gk = ((GkDnevnik)f).Gk;
                // The two January lines drop out, and February's pair comes before May's, so the
                // accounts read 1000, 6300, 4100, 1000.
                Assert.Equal(4, gk.Count);
                Assert.Equal(new[] { "1000", "6300", "4100", "1000" }, new[] { 0, 1, 2, 3 }.Select(i => gk[i]["KONTO"].ToString().Trim()).ToArray());
                // The fourth listed line carries item number 4, counted across the listed lines.
                Assert.Equal(4, Convert.ToInt32(gk[3]["Broj_stavke"]));
                // 300.25 twice plus 80.40 twice gives 761.30, so RACUN holds each line's amount
                // whichever side it is on.
                Assert.Equal(761.30, gk.Cast<DataRowView>().Sum(r => Convert.ToDouble(r["RACUN"])), 6);
            });
            // Each of the two loads put the one-page A4 question once.
            Assert.Equal(new[] { "Ukupno ima 1 stranica A4 ?", "Ukupno ima 1 stranica A4 ?" }, TestDb.Poruke);
        }

        /// <summary>Last year's ledger: 1000 +300.75 (contra 6300 on the same line), 4100 +120.20, 1000 -120.20.</summary>
        static void LastYear()
        {
            // Everything here is dated in the year before the working year.
            int y = God - 1;
            // The only line with KONTO2: the 300.75 debit on 1000 has 6300 as its contra, so 6300
            // ends last year with 300.75 on the credit side.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, KONTO2, DUGUJE, POTRAZUJE) VALUES (1, '1', '" + y + "-02-01', " + y + ", 2, 'GK', '1000', '6300', 300.75, 0)");
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, DUGUJE, POTRAZUJE) VALUES (1, '2', '" + y + "-06-01', " + y + ", 6, 'GK', '4100', 120.20, 0)");
            // Journal 2 moves 120.20 from 1000 to 4100, leaving 1000 at 300.75 less 120.20, which
            // is 180.55 in debit.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, DUGUJE, POTRAZUJE) VALUES (2, '2', '" + y + "-06-01', " + y + ", 6, 'GK', '1000', 0, 120.20)");
        }

        /// <summary>Carries last year's balances into this year through GkPrenos, all but the
        /// accounts named.</summary>
        static void Prenos(params string[] bez)
        {
            Open(Item(new GkGodMenu(), "Prijenos početnog stanja"), f =>
            {
                GkPrenos p = (GkPrenos)f;
                // The year the balances are carried into.
                p.lGodina.Value = God;
                Handler(f, "panel1_Leave");
                Handler(f, "panel1_Leave");   // left again, as going back to the year does
                // Each row whose Sifra is not among the excluded codes gets SeqNo 1 and the others
                // get 0; with no codes given, every row is marked.
                foreach (DataRowView r in p.Bilanca)
                    r["SeqNo"] = Array.IndexOf(bez, r["Sifra"].ToString().Trim()) < 0 ? 1 : 0;
                p.Bilanca.RowFilter = "SeqNo=1";   // as leaving the grid does
                // Saves the marked rows.
                Handler(f, "Snimi_Click");
            });
        }

        [Fact]
        public void Prenos_carries_each_accounts_net_balance_into_the_new_year_once()
        {
            LastYear();
            // 2300 ended last year in credit and is posted in February before the transfer runs.
            Line(new DateTime(God - 1, 9, 1), "3", 1, "2300", 0, 250.35);
            // This year's February credit on 2300 stays out of the carried balance, which remains
            // last year's 250.35.
            Line(new DateTime(God, 2, 3), "1", 1, "2300", 0, 40.10);
            Prenos();
            // Only the carried lines, booked with KODKNJIZ 'Ppp' in the working year, sorted by
            // account.
            DataTable gk = Query("SELECT KONTO, DUGUJE, POTRAZUJE, MJESEC, DATUM FROM GK WHERE GODINA=" + God + " AND KODKNJIZ='Ppp' ORDER BY KONTO");
            Assert.Equal(new[] { "1000", "2300", "4100", "6300" }, gk.Rows.Cast<DataRow>().Select(r => r["KONTO"].ToString()).ToArray());
            // 1000 carries 180.55 in debit, 2300 carries 250.35 in credit, 4100 carries 120.20 in
            // debit, and 6300, which appears only as a contra, carries 300.75 in credit.
            Assert.Equal(new[] { 180.55, 0, 120.20, 0.0 }, gk.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["DUGUJE"])).ToArray());
            Assert.Equal(new[] { 0.0, 250.35, 0.0, 300.75 }, gk.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["POTRAZUJE"])).ToArray());
            // Carried lines are in month 0 and dated 1 January.
            Assert.All(gk.Rows.Cast<DataRow>(), r => Assert.Equal(0, Convert.ToInt32(r["MJESEC"])));
            Assert.Equal(new DateTime(God, 1, 1), Convert.ToDateTime(gk.Rows[0]["DATUM"]));
            // Done once: a second run finds every balance carried over and closes.
            TestDb.Poruke.Clear();
            Prenos();
            Assert.Contains(TestDb.Poruke, p => p.StartsWith("Svi saldi su vec preneseni"));
            // Four carried lines plus the February line on 2300, so the second run wrote nothing.
            Assert.Equal(5, Data.ExecuteReader("SELECT * FROM GK WHERE GODINA=" + God));
        }

        [Fact]
        public void Prenos_leaves_a_grid_with_no_row_marked_twice_and_then_the_year_loads_the_balances_once()
        {
            LastYear();
            // Two years back 1000 and 4100 were posted; only 1000 was carried into last year.
            Line(new DateTime(God - 2, 5, 1), "1", 1, "1000", 50, 0);
            Line(new DateTime(God - 2, 5, 1), "1", 2, "4100", 20, 0);
            // The carried line for 1000 in last year, booked with KODKNJIZ 'Ppp' in month 0.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, DUGUJE) VALUES (1, 'Prenos', '" + (God - 1) + "-01-01', " + (God - 1) + ", 0, 'Ppp', '1000', 50)");
            Open(Item(new GkGodMenu(), "Prijenos početnog stanja"), f =>
            {
                GkPrenos p = (GkPrenos)f;
                // Carrying into last year lists the balances of the year before it.
                p.lGodina.Value = God - 1;
                Handler(f, "panel1_Leave");
                Handler(f, "Grid_Leave");   // nothing marked: no row stays shown
                Handler(f, "Grid_Leave");   // the empty grid left again
                // Nothing was marked, so leaving the grid filters every row out.
                Assert.Equal(0, p.Bilanca.Count);
                p.lGodina.Value = God;
                Handler(f, "panel1_Leave");   // back to the year, now this one, and on
                // Back on the working year, each of last year's accounts appears once by its code;
                // 2300, never posted in this test, is absent.
                Assert.Equal(new[] { "1000", "4100", "6300" }, p.Bilanca.Cast<DataRowView>().Select(r => r["Sifra"].ToString().Trim()));
            });
        }

        static GkBil Bilanca(string datum)
        {
            // Holds the form so its results can be read after Open has closed it.
            GkBil bil = null;
            Open(Item(new KonsoMenu(), "Proračun - bilješke"), f =>
            {
                bil = (GkBil)f;
                // The balance date as text in the same day.month.year form; leaving the field
                // loads the balance for it.
                bil.Datum.Text = datum;
                Handler(f, "Datum_Leave");
            });
            return bil;
        }

        [Fact]
        public void Bilanca_shows_the_stored_balance_and_flags_one_that_does_not_balance()
        {
            string d = "31.12." + God;
            // Each entry is account|POCETNO|POTRAZUJE: openings of 180.55 on 1000 and 120.20 on
            // 2300, and credits of 120.20, 100.25 and 80.30.
            foreach (string r in new[] { "1000|180.55|0", "2300|120.20|120.20", "23120-1|0|100.25", "23120-2|0|80.30" })
            {
                string[] v = r.Split('|');
                TestDb.Sql("INSERT INTO BILANCA (DATUM, KONTO, POCETNO, POTRAZUJE) VALUES ('" + d + "', '" + v[0] + "', " + v[1] + ", " + v[2] + ")");
            }
            GkBil bil = Bilanca(d);
            // Single fails if the account is listed more than once.
            DataRowView k = bil.Qry.Cast<DataRowView>().Single(x => x["KONTO"].ToString().Trim() == "1000");
            Assert.Equal("Žiro račun", k["NAZIV"].ToString());
            // The debit balance of 1000 is its 180.55 opening.
            Assert.Equal(180.55, Convert.ToDouble(k["SALDO_D"]));
            Assert.Equal(80.30, Convert.ToDouble(bil.Qry.Cast<DataRowView>().Single(x => x["KONTO"].ToString().Trim() == "23120-2")["SALDO_P"]));
            // The opening total 180.55 + 120.20 = 300.75 matches the credit total 120.20 + 100.25
            // + 80.30 = 300.75, so no error message is shown.
            Assert.Equal(300.75, bil.Suma[0], 6);
            Assert.Equal(300.75, bil.Suma[1], 6);
            Assert.DoesNotContain(TestDb.Poruke, p => p.StartsWith("Neispravna bilanca"));

            // The supplier accounts (User.Kpl[2], as MMenu.PostaviPolja sets it) end the balance:
            // shown analytically, their block ends at the last row and is totalled once.
            User.Kpl[1] = "1018";
            // With 23120 as Kpl[2], the rows 23120-1 and 23120-2 form one block.
            User.Kpl[2] = "23120";
            ((CheckBox)Fld(bil, "Analitika")).Checked = true;
            // Redraws the list with the analytic box now ticked.
            Handler(bil, "CheckBox_Click");
            DataRowView blok = bil.Qry.Cast<DataRowView>().Single(x => x["NAZIV"].ToString() == "UKUPNO 23120");
            // The block total takes 100.25 + 80.30 = 180.55 on the credit side.
            Assert.Equal(180.55, Convert.ToDouble(blok["POTRAZUJE"]), 6);

            // Opening balances that do not match the credit side do not balance.
            TestDb.Sql("UPDATE BILANCA SET POTRAZUJE = 0 WHERE KONTO = '23120-2'");
            // Reloading with the same date runs the check again; the returned form is not needed.
            Bilanca(d);
            Assert.Contains(TestDb.Poruke, p => p.StartsWith("Neispravna bilanca - greška na PoceTNO"));
        }

        [Fact]
        public void Bilanca_builds_a_new_balance_from_the_ledger_with_its_group_and_class_totals()
        {
            string d = "31.12." + God;
            // Opening balances (month 0), a receivable's invoiced base and VAT, a liability's tax.
            foreach (string r in new[] { "0|1000|180.55|0", "0|1001|20.20|0", "0|6300|0|200.75", "0|2391|0|800.80" })
            {
                // Each opening entry is month|account|debit|credit.
                string[] v = r.Split('|');
                TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, DUGUJE, POTRAZUJE) VALUES (1, 'PS', '" + God + "-01-01', " + God + ", " + v[0] + ", 'PS', '" + v[1] + "', " + v[2] + ", " + v[3] + ")");
            }
            // A receivable of 125.31 in month 5, whose invoiced base of 100.25 and VAT of 25.06
            // add up to it.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, DUGUJE, IP_OSNOVICA, IP_PDV) VALUES (1, '5', '" + God + "-05-01', " + God + ", 5, 'GK', '1310', 125.31, 100.25, 25.06)");
            // A credit of 50.12 on 2391 with KPL 23120, whose tax parts of 40.10 and 10.02 add up
            // to it.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, KPL, POTRAZUJE, IZ_POREZ, IZ_PDV) VALUES (2, '5', '" + God + "-05-01', " + God + ", 5, 'GK', '2391', '23120', 50.12, 40.10, 10.02)");
            // An opening line with no account is booked under its KPL.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, KONTO, KPL, DUGUJE) VALUES (2, 'PS', '" + God + "-01-01', " + God + ", 0, 'PS', '', '23120', 30.4)");
            // Builds the balance for the date from GK and writes its BILANCA rows, which the query
            // below reads back.
            GkBil bil = Bilanca(d);
            DataTable b = Query("SELECT KONTO, POCETNO, DUGUJE, NEIZISPISA, POTRAZUJE FROM BILANCA WHERE DATUM = '" + d + "' ORDER BY KONTO");
            // The opening line on 2391 has no KPL and so no tax item: no row without an account.
            Assert.Equal(new[] { "1000", "1001", "1310", "23120", "2391", "6300" }, b.Rows.Cast<DataRow>().Select(r => r["KONTO"].ToString()).ToArray());
            // POCETNO is the opening debit less the opening credit, so the credit openings on 2391
            // and 6300 come out negative; 1310 and 23120 had no opening.
            Assert.Equal(new[] { 180.55, 20.20, 0, 0, -800.80, -200.75 }, b.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["POCETNO"])).ToArray());
            // Row 2 is 1310, whose month-5 debit appears in DUGUJE.
            Assert.Equal(125.31, Convert.ToDouble(b.Rows[2]["DUGUJE"]), 6);
            // The 23120 row holds the 2391 line's 50.12 in NEIZISPISA and the 30.4 opening line
            // booked under its KPL in POTRAZUJE; both are rounded to cents before comparing.
            Assert.Equal(new[] { 50.12, 30.4 }, new[] { "NEIZISPISA", "POTRAZUJE" }.Select(c => Math.Round(Convert.ToDouble(b.Rows[3][c]), 2)).ToArray());
            DataRowView grupa = bil.Qry.Cast<DataRowView>().Single(x => x["NAZIV"].ToString() == "UKUPNO GRUPA 100");
            // Group 100 sums the openings of 1000 and 1001: 180.55 + 20.20 = 200.75.
            Assert.Equal(200.75, Convert.ToDouble(grupa["POCETNO"]), 6);
            DataRowView klasa = bil.Qry.Cast<DataRowView>().Single(x => x["NAZIV"].ToString() == "UKUPNO KLASA 1");
            // Class 1 takes the same 200.75 opening plus the 125.31 debit of 1310.
            Assert.Equal(new[] { 200.75, 125.31 }, new[] { Convert.ToDouble(klasa["POCETNO"]), Convert.ToDouble(klasa["DUGUJE"]) });
        }

        [Fact]
        public void Komitent_nets_the_partners_credit_against_its_debit_on_each_account()
        {
            // The account codes as the main window sets them: an account holding 170 is in an analytic run.
            object m = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MMenu));
            // The object comes from GetUninitializedObject, so no constructor ran; suppressing the
            // finalizer keeps one from running on that half-built window.
            GC.SuppressFinalize(m);
            // Sets the account codes on User as the main window does.
            Call(m, "PostaviPolja");
            string d = "31.12." + God;
            // RANG_RTG is read back on the 117100 row.
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV, RANG_RTG) VALUES ('117100', 'Potraživanja', 'A1')");
            foreach (string r in new[] { "117001|10.25|0|0|0", "117002|0|4.5|0|0", "117100|7.1|0|100.25|30.05", "230000|0|0|0|40.4" })
            {
                string[] v = r.Split('|');
                // Each entry is account|DUGUJE|POTRAZUJE|S_RA_P|S_RA_D; the account and DUGUJE go
                // in quoted, and the other three go in as numbers.
                TestDb.Sql("INSERT INTO BILANCA (DATUM, KONTO, DUGUJE, POTRAZUJE, S_RA_P, S_RA_D) VALUES ('" + d + "', '" + string.Join("', '", v.Take(2)) + "', " + string.Join(", ", v.Skip(2)) + ")");
            }
            Open(Menu("Komitent"), f =>
            {
                GkBil b = (GkBil)f;
                b.Datum.Text = d;
                // Loads the stored balance for the date before the boxes are ticked.
                Handler(f, "Datum_Leave");
                foreach (string c in new[] { "Analitika", "Grupa6" }) ((CheckBox)Fld(f, c)).Checked = true;
                // Redraws with the analytic rows and Grupa6 turned on.
                Handler(f, "CheckBox_Click");
                DataRowView[] k = new[] { "117100", "230000" }.Select(x => b.Qry.Cast<DataRowView>().Single(r => r["KONTO"].ToString().Trim() == x)).ToArray();
                // For 117100, 100.25 in S_RA_P less 30.05 in S_RA_D leaves 70.20 as InternaStavka;
                // 230000's 40.4 in S_RA_D lands in EksternaStavka.
                Assert.Equal(new[] { 70.2, 0.0, 0.0, 40.4 }, k.SelectMany(r => new[] { r["InternaStavka"], r["EksternaStavka"] }).Select(x => Math.Round(Convert.ToDouble(x), 2)).ToArray());
                // The rank comes from the KONTO row inserted above.
                Assert.Equal("A1", k[0]["Rang_RTG"]);
                // The run 117001-117002 has its row; 117100 after it is listed above and totalled,
                // and each subtotal takes both balances of the run once.
                foreach (string t in new[] { "A-koto170|10.25|4.5", "Podgrupa 117001|10.25|4.5", "Podgrupa 117|17.35|4.5" })
                {
                    // Each expected entry is name|SALDO_D|SALDO_P, and Single fails if a subtotal
                    // appears twice; Podgrupa 117 takes 10.25 + 7.10 = 17.35 in debit and 4.50 in
                    // credit.
                    DataRowView r = b.Qry.Cast<DataRowView>().Single(x => x["NAZIV"].ToString() == t.Split('|')[0]);
                    Assert.Equal(t.Split('|').Skip(1).Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)), new[] { r["SALDO_D"], r["SALDO_P"] }.Select(x => Math.Round(Convert.ToDouble(x), 2)));
                }
            });
        }

        [Fact]
        public void Zatvaranje_klasa_books_each_account_of_the_class_against_the_closing_account()
        {
            // A second class-4 account, closed from the credit side.
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('4200', 'Materijal')");
            // 4100 takes 120.55 in debit and later 20.10 in credit, leaving 100.45 in debit; 4200
            // takes 75.30 in credit.
            Line(new DateTime(God, 4, 1), "1", 1, "4100", 120.55, 0);
            Line(new DateTime(God, 4, 1), "1", 2, "1000", 0, 120.55);
            Line(new DateTime(God, 5, 1), "2", 1, "6300", 20.10, 0);
            Line(new DateTime(God, 5, 1), "2", 2, "4100", 0, 20.10);
            Line(new DateTime(God, 6, 1), "3", 1, "1000", 75.30, 0);
            Line(new DateTime(God, 6, 1), "3", 2, "4200", 0, 75.30);
            Open(Item(new GkGodMenu(), "Zatvaranje klasa"), f =>
            {
                ((TextBox)Fld(f, "tPros")).Text = "4";
                ((TextBox)Fld(f, "tRed")).Text = "5000";
                ((TextBox)Fld(f, "tPozicija")).Text = "84100";
                // zatClick, with class 4, closing account 5000 and position 84100, builds the
                // closing lines; btnSpremi_Click saves them.
                Handler(f, "zatClick");
                Handler(f, "btnSpremi_Click");
            });
            // The lines inserted here leave KONTO2 unset, so this selects only the closing lines;
            // ordering by KONTO2 puts the closing of 4100 first.
            DataTable gk = Query("SELECT KONTO, KONTO2, DUGUJE, DATUM, POZICIJA FROM GK WHERE KONTO2 <> '' ORDER BY KONTO2");
            Assert.Equal(2, gk.Rows.Count);
            // 4100 stands at 100.45 on the debit side, so the closing account takes it; 4200 at
            // 75.30 on the credit side takes the closing account as its contra.
            Assert.Equal(new[] { "5000|4100", "4200|5000" }, gk.Rows.Cast<DataRow>().Select(r => r["KONTO"] + "|" + r["KONTO2"]).ToArray());
            // Both closing amounts stand on the debit side of their line.
            Assert.Equal(new[] { 100.45, 75.30 }, gk.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["DUGUJE"])).ToArray());
            // Dated on the last day of the year.
            Assert.Equal(new DateTime(God, 12, 31), Convert.ToDateTime(gk.Rows[0]["DATUM"]));
            // The class's accounts are now closed in the journal.
            Assert.Equal(0.0, Data.ReadAsDouble("SELECT SUM(DBU_IZN - PTU_IZN) FROM STAVKA_GLAVNE_KNJIGE WHERE KONTO='4100'"), 6);
            // For 4200 as well, debit less credit in STAVKA_GLAVNE_KNJIGE sums to zero after the
            // closing.
            Assert.Equal(0.0, Data.ReadAsDouble("SELECT SUM(DBU_IZN - PTU_IZN) FROM STAVKA_GLAVNE_KNJIGE WHERE KONTO='4200'"), 6);
        }

        [Fact]
        public void Konsolidirani_promet_sums_each_accounts_turnover_of_the_year()
        {
            // 1000 takes 120 in credit and 50 in debit.
            Line(new DateTime(God, 4, 1), "1", 1, "4100", 120, 0);
            Line(new DateTime(God, 4, 1), "1", 2, "1000", 0, 120);
            Line(new DateTime(God, 5, 1), "2", 1, "1000", 50, 0);
            Line(new DateTime(God, 5, 1), "2", 2, "6300", 0, 50);
            Open(Menu("Konsolidirani promet"), f =>
            {
                // Leaving the year field loads the year's turnover per account.
                Handler(f, "lGodina_Leave");
                DataRowView r = ((PrebojList)f).Promet.Cast<DataRowView>().Single(x => x["KONTO"].ToString() == "1000");
                // SALDO is debit less credit: 50 - 120 = -70.
                Assert.Equal(new[] { 50.0, 120.0, -70.0 }, new[] { "DUGUJE", "POTRAZUJE", "SALDO" }.Select(c => Convert.ToDouble(r[c])).ToArray());
            });
        }

        [Fact]
        public void Blagajna_carries_the_balance_before_the_period_and_sums_its_receipts_and_payments()
        {
            // Called before reading Kpl, so the cash account code is set.
            User.KontniPlan();   // nothing in the program calls it yet; the cash account is Kpl[6]
            string k = User.Kpl[6];
            // Tables the cash book reads, emptied here because the constructor does not empty
            // them.
            foreach (string t in new[] { "GKKNJ", "TPLAN", "BILSALDA" }) TestDb.Sql("DELETE FROM " + t);
            // The cash account and both contra accounts go into the plan.
            foreach (string s in new[] { k, "6300", "4100" }) TestDb.Sql("INSERT INTO TPLAN (SIF) VALUES ('" + s + "')");
            // The cash account's opening balance of 100.40 on the debit side.
            TestDb.Sql("INSERT INTO BILSALDA (KONTO, KOL, P_DUGUJE, P_POTRAZUJE) VALUES ('" + k + "', 1, 100.40, '')");
            // Each entry is ZAP|month-day|EXTKEY|P_DUGUJE|P_POTRAZUJE, with the other account
            // written into P_POTRAZUJE: receipts of 500 on 1 February and 200 on 10 March, and
            // payments of 80 on 12 March and 999 on 2 April.
            foreach (string l in new[] { "1|02-01|" + k + "|500|6300", "2|03-10|" + k + "|200|6300", "3|03-12|4100|80|" + k, "4|04-02|4100|999|" + k })
            {
                string[] v = l.Split('|');
                TestDb.Sql("INSERT INTO GKKNJ (ZAP, DATUM, ID_DOK, ID_KNJ, EXTKEY, OPIS, P_DUGUJE, P_POTRAZUJE) VALUES (" + v[0] + ", '" + God + "-" + v[1] + "', 1, 'B', '" + v[2] + "', 'x', " + v[3] + ", '" + v[4] + "')");
            }
            Open(Menu("Blagajna"), f =>
            {
                GkBlagIzvest b = (GkBlagIzvest)f;
                // A period with no lines of its own, loaded first: the next load still starts over.
                b.PoDat.Value = b.ZaDat.Value = new DateTime(God, 3, 31);
                // Glava_Leave is public and is called directly.
                b.Glava_Leave(b, EventArgs.Empty);
                b.PoDat.Value = new DateTime(God, 3, 1);
                b.ZaDat.Value = new DateTime(God, 3, 31);
                b.Glava_Leave(b, EventArgs.Empty);
                // The balance carried into 1 March is the 100.40 opening plus February's 500
                // receipt.
                Assert.Equal(600.40, b.Donos, 6);
                // Only March's receipt and payment count; the April payment falls after the
                // period.
                Assert.Equal(new[] { 200.0, 80.0 }, new[] { b.Primitak.Value, b.Izdatak.Value });
                Assert.Equal(2, b.Gk.Count);
                b.PoDat.Value = new DateTime(God, 1, 1);   // the opening row is dated on the first day
                b.Glava_Leave(b, EventArgs.Empty);
                // From 1 January, nothing but the opening precedes the period.
                Assert.Equal(100.40, b.Donos, 6);
                // Receipts are now 500 + 200 = 700.
                Assert.Equal(new[] { 700.0, 80.0 }, new[] { b.Primitak.Value, b.Izdatak.Value });
            });
        }

        [Fact]
        public void Prekontiranje_moves_the_postings_from_the_date_on_and_refuses_a_used_account()
        {
            // Emptied here because the constructor does not empty them.
            foreach (string t in new[] { "GKKNJ", "TPLAN" }) TestDb.Sql("DELETE FROM " + t);
            // Each entry is month-day|account with a debit of 10: 1200 on 10 January and 10 June,
            // and 1300 on 11 June.
            foreach (string l in new[] { "01-10|1200", "06-10|1200", "06-11|1300" })
                TestDb.Sql("INSERT INTO GKKNJ (ZAP, DATUM, ID_DOK, EXTKEY, P_DUGUJE) VALUES (1, '" + God + "-" + l.Split('|')[0] + "', 1, '" + l.Split('|')[1] + "', 10)");
            // The plan entry for 1200, which the move renames.
            TestDb.Sql("INSERT INTO TPLAN (SIF, TIP, DATUM) VALUES ('1200', 'A', '" + God + "-12-31')");
            User.Nivo = 0;
            // The third item of the account menu.
            Open(new KontoMenu().DropDownItems[2], f =>
            {
                ((DateEdit)Fld(f, "deMinDatum")).Value = new DateTime(God, 6, 1);
                ((TextBox)Fld(f, "eKonto")).Text = "1200";
                ((TextBox)Fld(f, "eKontoNovi")).Text = "1300";   // already posted to from that date
                // The target 1300 already has a posting on or after 1 June, so the move is refused
                // with a message.
                Handler(f, "ProcesBtn_Click");
                Assert.Contains("1300 je postojeći konto!", TestDb.Poruke);
                ((TextBox)Fld(f, "eKontoNovi")).Text = "1210";
                // 1210 is unused, so the move goes ahead.
                Handler(f, "ProcesBtn_Click");
            });
            // Sorted by date: the January line keeps 1200, the 10 June line becomes 1210, and the
            // 11 June line stays 1300.
            Assert.Equal(new[] { "1200", "1210", "1300" }, Query("SELECT EXTKEY FROM GKKNJ ORDER BY DATUM").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            // The plan entry now carries the new code; TPLAN holds a single row.
            Assert.Equal("1210", Data.ReadStringValue("SELECT SIF FROM TPLAN"));
        }

        [Fact]
        public void Podracuni_list_a_suppliers_postings_on_its_accounts_with_running_totals_and_refuse_one_without_accounts()
        {
            TestDb.Sql("DELETE FROM DOBAV");
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('7', 'Dobavljač')");
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('8', 'Bez konta')");
            // Accounts are named code/partner, and 2200/70 belongs to partner 70.
            foreach (string k in new[] { "2200/7", "2210/7", "2200/70" }) TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('" + k + "', 'Obveze')");
            // A debit on 4100 with partner 7's 2200/7 as its contra.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, KODKNJIZ, KONTO, KONTO2, DUGUJE, POTRAZUJE) VALUES (1, '1', '" + God + "-02-01', 'GK', '4100', '2200/7', 500.25, 0)");
            // A credit on 1000 with 2210/7 as its contra.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, KODKNJIZ, KONTO, KONTO2, DUGUJE, POTRAZUJE) VALUES (1, '2', '" + God + "-03-01', 'GK', '1000', '2210/7', 0, 200.1)");
            // A line with no partner account as contra, which must not be listed.
            Line(new DateTime(God, 3, 2), "3", 1, "4100", 80, 0);
            // Partner 70's account and posting are not partner 7's.
            TestDb.Sql("INSERT INTO GK (RB, BR, DATUM, KODKNJIZ, KONTO, KONTO2, DUGUJE, POTRAZUJE) VALUES (1, '4', '" + God + "-03-03', 'GK', '2200/70', '1000', 60.3, 0)");
            Open(Menu("Podračuni"), f =>
            {
                GkKontoSub g = (GkKontoSub)f;
                ((ComboBox)Fld(f, "cboVrPar")).SelectedIndex = 1;   // suppliers
                ((TextBox)Fld(f, "txtPart")).Text = "8";   // one without accounts
                // Leaving the code field checks the supplier's accounts.
                Handler(f, "txtPart_Leave");
                Assert.Contains("Partner nema konta !", TestDb.Poruke);
                // UraTests.KadSeOtvori is given the action for the DobTrazi search: pressing
                // btnIzlaz cancels it.
                UraTests.KadSeOtvori<DobTrazi>(d => ((Button)d.Controls["btnIzlaz"]).PerformClick());   // an unknown code whose search is cancelled
                ((TextBox)Fld(f, "txtPart")).Text = "99";
                Handler(f, "txtPart_Leave");
                // A cancelled search empties the code.
                Assert.Equal("", ((TextBox)Fld(f, "txtPart")).Text);
                // An unknown code, here one that is not a number, opens the search, where 7 is chosen.
                UraTests.KadSeOtvori<DobTrazi>(d =>
                {
                    d.Controls["Trazi"].Text = "7";
                    ((Button)d.Controls["btnOk"]).PerformClick();
                });
                ((TextBox)Fld(f, "txtPart")).Text = "9a";
                // Pressing OK in the search writes the chosen code back into the field.
                Handler(f, "txtPart_Leave");
                Assert.Equal("7", ((TextBox)Fld(f, "txtPart")).Text);
                Assert.Equal("Dobavljač", g.NAZIV.Text);
                Assert.Equal(new[] { 0, 3 }, new[] { g.KontoId.SelectedIndex, g.KontoId.Items.Count });   // all of its two accounts
                g.ZaDat.Value = new DateTime(God, 12, 31);
                // Leaving the panel loads the postings up to 31 December.
                Handler(f, "Panel1_Leave");
                // Only the two lines with partner 7's accounts as contra are listed; 2200/70 does
                // not match 2200/7.
                Assert.Equal(2, g.Gk.Count);
                // The 500.25 debit on 4100 counts on the partner's credit side, so PotUk starts at
                // 500.25.
                Assert.Equal(new[] { 0.0, 500.25 }, new[] { "DugUk", "PotUk" }.Select(c => Convert.ToDouble(g.Gk[0][c])).ToArray());
                // The 200.1 credit on 1000 adds to DugUk while PotUk stays at 500.25; the
                // comparison rounds to cents.
                Assert.Equal(new[] { 200.1, 500.25 }, new[] { "DugUk", "PotUk" }.Select(c => Math.Round(Convert.ToDouble(g.Gk[1][c]), 2)).ToArray());
            });
        }

        [Fact]
        public void Glavna_knjiga_po_podkontima_lists_a_partners_lines_on_an_account_to_the_working_years_end_with_running_totals()
        {
            int g = God - 1;
            User.Godina = g;   // last year chosen as the working year
            // The finally block restores the working year even if an assertion fails.
            try
            {
                TestDb.Sql("DELETE FROM DOBAV");
                TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('7', 'Dobavljač')");
                // The year's lines of partner 7 on 2300 (by either side); another partner's and a line of the year before are not.
                foreach (string l in new[] { g + "-01-01|1|4100|'2300'|500.25|7", g + "-03-15|2|2300|NULL|200.1|7", g + "-06-20|3|2300|'1000'|50.05|7",
                    g + "-06-20|4|2300|NULL|70|8", (g - 1) + "-12-31|5|2300|NULL|999|7" })
                {
                    // Each entry is date|BR|KONTO|KONTO2|DUGUJE|PARTNER; KONTO2 is already quoted
                    // or NULL, so it goes in without quotes, and GODINA is the date's first four
                    // characters.
                    string[] v = l.Split('|');
                    TestDb.Sql("INSERT INTO GK (DATUM, GODINA, BR, KONTO, KONTO2, DUGUJE, PARTNER) VALUES ('" + v[0] + "', " + v[0].Substring(0, 4) + ", '"
                        + v[1] + "', '" + v[2] + "', " + v[3] + ", " + v[4] + ", '" + v[5] + "')");
                }
                Open(Item(new OstaloMenu(), "Glavna knjiga po podkontima"), f =>
                {
                    GkSubKonto k = (GkSubKonto)f;
                    // The end date opens on 31 December of the working year.
                    Assert.Equal(new DateTime(g, 12, 31), k.ZaDat.Value);
                    k.KontoId.Text = "2300";
                    // Leaving the account field, then the partner field, then the panel loads the
                    // list.
                    Handler(f, "textBox1_Leave");
                    k.Kto.Text = "7";
                    Handler(f, "Kto_Leave");
                    Handler(f, "panel1_Leave");
                    // The heading shows the name of 2300; the partner heading is checked as it
                    // stands.
                    Assert.Equal(new[] { "Obveze", "5500Dobavljač" }, new[] { k.Naslov.Text, k.pNaslov.Text });
                    // Per row, UkDuguje and UkPotrazuje: the 500.25 posted on 4100 against 2300
                    // counts on 2300's credit side, then debits of 200.1 and 50.05 bring UkDuguje
                    // to 250.15; partner 8's line and the line from the year before are not
                    // listed.
                    Assert.Equal(new[] { 0, 500.25, 200.1, 500.25, 250.15, 500.25 },
                        k.Gk.Cast<DataRowView>().SelectMany(r => new[] { r["UkDuguje"], r["UkPotrazuje"] }).Select(x => Math.Round(Convert.ToDouble(x), 2)));
                    // The last row's balance is 250.15 - 500.25 = -250.10, and nSuma shows the
                    // same.
                    Assert.Equal(-250.1, Math.Round(Convert.ToDouble(k.Gk[2]["SALDO"]), 2));
                    Assert.Equal(-250.1, Math.Round(((NumEdit)Fld(f, "nSuma")).Value, 2));
                });
            }
            finally { User.Godina = God; }
        }

        [Fact]
        public void Zakljucni_popis_posts_its_document_to_the_ledger_under_its_own_type()
        {
            foreach (string t in new[] { "DOBAV", "URA", "VIR" }) TestDb.Sql("DELETE FROM " + t);
            // Supplier 7, with an IBAN and a payment term of 15.
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV, IBAN, ROK) VALUES ('7', 'Drvo d.o.o.', 'HR1210010051863000160', 15)");
            User.IspisVirmana = 0;
            string dok = null, broj = null;
            Open(Menu("Zaključni popis"), f =>
            {
                // mDok and Broj are read before editing, so the saved line can be compared with
                // them.
                dok = (string)Fld(f, "mDok");
                broj = ((TextBox)Fld(f, "Broj")).Text;
                ((TextBox)Fld(f, "txtSifraDobavljaca")).Text = "7";
                // Each field's own Leave handler runs after the field is set, as tabbing out of it
                // would.
                Handler(f, "txtSifraDobavljaca_Leave");
                ((DateEdit)Fld(f, "dateDatum")).Value = new DateTime(God, 3, 1);
                Handler(f, "dateDatum_Leave");
                ((NumEdit)Fld(f, "numIznos")).Value = 300;
                ((TextBox)Fld(f, "txtZaduzuje")).Text = "4100";
                ((TextBox)Fld(f, "txtKontiranje")).Text = "2300";
                Handler(f, "txtKontiranje_Leave");
                // Writes the amount set in code through each of the control's bindings before
                // saving.
                foreach (Binding b in ((Control)Fld(f, "numIznos")).DataBindings) b.WriteValue();
                Handler(f, "Spremi_Click");
            });
            // Single fails unless exactly one ledger line was written.
            DataRow r = Query("SELECT KODKNJIZ, BR, KONTO, KONTO2, DUGUJE, DATUM FROM GK").Rows.Cast<DataRow>().Single();
            // The line is booked under the dialog's document type and number, with 4100 in debit,
            // KONTO2 set to 2300 and the supplier code joined by a hyphen, and an amount of 300.
            Assert.Equal(new object[] { dok, broj.Trim(), "4100", "2300-7", 300.0 }, new[] { "KODKNJIZ", "BR", "KONTO", "KONTO2", "DUGUJE" }.Select(c => c == "DUGUJE" ? (object)Convert.ToDouble(r[c]) : r[c].ToString().Trim()).ToArray());
            Assert.Equal(new DateTime(God, 3, 1), Convert.ToDateTime(r["DATUM"]));
        }

        [Fact]
        public void Izvod_opens_on_the_bank_accounts_balance_with_the_next_statement_number_and_day()
        {
            // Sets the plan codes before Kpl[5] is read.
            User.KontniPlan();
            string b = User.Kpl[5];   // the bank account
            // Each entry is BR|month-day|KONTO|KONTO2|DUGUJE|VRVEZ, each with the bank account in
            // PLEZT: 500 in on 1 March, 120 out on 5 March, and 999 on 9 March marked '*'.
            foreach (string l in new[] { "3|03-01|" + b + "|6300|500|", "4|03-05|4100|" + b + "|120|", "9|03-09|" + b + "|6300|999|*" })
            {
                string[] v = l.Split('|');
                TestDb.Sql("INSERT INTO GK (BR, DATUM, KONTO, KONTO2, DUGUJE, PLEZT, VRVEZ) VALUES ('" + v[0] + "', '" + God + "-" + v[1] + "', '"
                    + v[2] + "', '" + v[3] + "', " + v[4] + ", '" + b + "', '" + v[5] + "')");
            }
            // A line from the year before on the bank account.
            TestDb.Sql("INSERT INTO GK (BR, DATUM, KONTO, DUGUJE, PLEZT) VALUES ('8', '" + (God - 1) + "-12-30', '" + b + "', 70, '" + b + "')");
            Open(Menu("Kontrola grupiranja"), f =>
            {
                // 500 in less 120 out; the '*' line and the line from the year before are left
                // out.
                Assert.Equal(380.0, ((NumEdit)Fld(f, "Stanje")).Value);
                // One past statement 4, the highest one counted.
                Assert.Equal(5, ((BrojEdit)Fld(f, "ZapTbl")).Value);
                // The day after the last counted statement on 5 March.
                Assert.Equal(new DateTime(God, 3, 6), ((DateEdit)Fld(f, "Datum")).Value.Date);
                // A receipt and a payment, each with the other side empty: however the rows are
                // gone through, the balance is the one before plus the receipt less the payment.
                DataTable gk = ((DataView)Fld(f, "Gk")).Table;
                // Each entry is column|amount: placa 100.55 and uplata 30.2, each in a new row
                // with its other column empty.
                foreach (string c in new[] { "placa|100.55", "uplata|30.2" })
                {
                    DataRow r = gk.NewRow();
                    r[c.Split('|')[0]] = double.Parse(c.Split('|')[1], System.Globalization.CultureInfo.InvariantCulture);
                    gk.Rows.Add(r);
                }
                BindingManagerBase bm = (BindingManagerBase)Fld(f, "bmb1");
                // Moves between the two rows and back.
                foreach (int p in new[] { 1, 0, 1 }) bm.Position = p;
                // 380 + 100.55 - 30.2 = 450.35.
                Assert.Equal(450.35, Math.Round(((NumEdit)Fld(f, "Stanje")).Value, 2));
            });
        }

        [Fact]
        public void Prihodi_i_rashodi_sums_a_groups_revenue_into_its_redistribution_entry()
        {
            // The group accounts are the firm's own (hidden here), so the row's stand-in name is
            // booked as its account.
            Line(new DateTime(God, 2, 10), "1", 1, Str.Row7Account(), 0, 500);
            // Two credits in the year, 500 and 250, and one of 999 the following January.
            Line(new DateTime(God, 3, 10), "2", 1, Str.Row7Account(), 0, 250);
            Line(new DateTime(God + 1, 1, 10), "3", 1, Str.Row7Account(), 0, 999);
            Open(Menu("Prihodi i rashodi"), f =>
            {
                ((DateEdit)Fld(f, "dateFrom")).Value = new DateTime(God, 1, 1);
                ((DateEdit)Fld(f, "dateTo")).Value = new DateTime(God, 12, 31);
                // Leaving the header loads the period's lines.
                Handler(f, "HeaderPanel_Leave");
                // 500 + 250; next year's 999 falls after dateTo.
                Assert.Equal(750.0, ((NumEdit)Fld(f, "amount7Edit")).Value);
                DataView v = (DataView)Fld(f, "view");
                // Single requires exactly one redistribution entry.
                DataRowView e = v.Cast<DataRowView>().Single();
                Assert.Equal(Str.Row7TargetAccount(), e[Str.AccountColumn()]);
                Assert.Equal(750.0, Convert.ToDouble(e[Str.AmountColumn()]));
                // The entry's order column holds 8.
                Assert.Equal(8, Convert.ToInt32(e[Str.OrderColumn()]));
            });
        }
    }
}
