/*
 * Tests that drive the supplier-invoice forms directly. Each test empties the tables it reads,
 * seeds rows through TestDb.Sql, shows a form, and sets its private controls and calls its private
 * handlers by reflection (Polje, Zovi). It then checks the database through Skalar or checks the
 * form's own state. Dialogs that block the calling code are handled by a timer started before the
 * blocking call, which acts on the dialog once it is visible. Potrazivanja and
 * ProvjeriPotrazivanja seed and check the day-bucket report for whatever table name is passed in.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class UraTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestDb.Init runs before every test.
        /// </summary>
        public UraTests() { TestDb.Init(); }

        /// <summary>
        /// Inserts one invoice row dated 2026-03-01 with KNJIJ 0; the arguments are pasted into the
        /// SQL text, so broj and dob must not contain a quote.
        /// </summary>
        static void Ura(string broj, string dob, double iznos, double placeno, int zatvoren)
        {
            TestDb.Sql("INSERT INTO URA (BROJ, KNJIJ, DOB_ID, DATUM, IZNOS, KUPLACENO, ZATVOREN) VALUES ('" + broj + "', 0, '" + dob +
                "', '2026-03-01', " + iznos + ", " + placeno + ", " + zatvoren + ")");
        }

        /// <summary>
        /// Each test calls this first so rows left by an earlier test cannot change its counts; VIR
        /// and KONTO are not in the list, so the tests that read them clear them separately.
        /// </summary>
        static void Cisto()
        {
            foreach (string t in new[] { "URA", "DOBAV", "GK", "ULAZ", "PARTN" })
                TestDb.Sql("DELETE FROM " + t);
        }

        /// <summary>Runs the action on the modal form of type T once it is shown.</summary>
        internal static void KadSeOtvori<T>(Action<T> a) where T : Form
        {
            // A Windows Forms timer ticks on the UI message loop, which a modal form keeps
            // pumping, so the callback runs while ShowDialog is still blocking the caller.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                // A form can already be in OpenForms before it is shown, so the callback waits
                // until it is visible.
                if (f == null || !f.Visible) return;
                // Stopped before the action runs, so that a click that closes or opens forms
                // cannot fire the same action again; if no such form ever appears, the timer keeps
                // ticking.
                t.Stop();
                a(f);
            };
            t.Start();
        }

        static object Polje(object o, string ime)
        {
            // Designer controls are private fields, and GetField on a derived type does not return
            // private fields of its base classes, so each base type is tried in turn; a name that
            // no class declares ends in an exception once t becomes null.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                var f = t.GetField(ime, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
        }

        static object Zovi(object o, string metoda, params object[] args)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                // DeclaredOnly limits each step to methods declared on that type, so the most
                // derived declaration wins; a name with several overloads on one type makes
                // GetMethod throw.
                var m = t.GetMethod(metoda, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
        }

        /// <summary>
        /// Opens a fresh connection for each query and returns the first column of the first row,
        /// or null when no row matches.
        /// </summary>
        static object Skalar(string sql)
        {
            using (var c = new MyConn().Conn)
            {
                c.Open();
                return new FirebirdSql.Data.FirebirdClient.FbCommand(sql, c).ExecuteScalar();
            }
        }

        [Fact]
        public void UfkUpis_enters_an_invoice_with_its_ledger_line_and_payment_order()
        {
            Cisto();
            TestDb.Sql("DELETE FROM VIR");
            TestDb.Sql("DELETE FROM KONTO");
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV, IBAN, ROK) VALUES ('7', 'Drvo d.o.o.', 'HR1210010051863000160', 15)");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('4221', 'Uredska oprema')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('2321', 'Obveze prema dobavljacima')");
            User.IspisVirmana = 0;
            UfkUpis f = new UfkUpis();
            f.Show();
            Application.DoEvents();
            // The form fills in the document number itself; it is read here because the URA row
            // and the reference are checked against it.
            string broj = ((TextBox)Polje(f, "Broj")).Text;
            ((TextBox)Polje(f, "txtSifraDobavljaca")).Text = "7";
            Zovi(f, "txtSifraDobavljaca_Leave", f, EventArgs.Empty);
            ((TextBox)Polje(f, "txtRacun")).Text = "R-15";
            Zovi(f, "txtRacun_Leave", f, EventArgs.Empty);
            ((DateEdit)Polje(f, "dateDatum")).Value = new DateTime(2026, 3, 1);
            Zovi(f, "dateDatum_Leave", f, EventArgs.Empty);
            ((NumEdit)Polje(f, "numIznos")).Value = 3875.60;
            ((TextBox)Polje(f, "txtZaduzuje")).Text = "4221";
            Zovi(f, "txtZaduzuje_Leave", f, EventArgs.Empty);
            ((TextBox)Polje(f, "txtKontiranje")).Text = "2321";
            Zovi(f, "txtKontiranje_Leave", f, EventArgs.Empty);
            // The values are set without focus ever moving, so WriteValue pushes each bound
            // control's current value into its data source before saving.
            foreach (Control c in new Control[] { (Control)Polje(f, "numIznos"), (Control)Polje(f, "dateDatum"), (Control)Polje(f, "dateValuta"), (Control)Polje(f, "txtOpis"), (Control)Polje(f, "txtRacun") })
                foreach (Binding b in c.DataBindings) b.WriteValue();
            ((SaveBtn)Polje(f, "btnSpremi")).PerformClick();
            f.Close();

            Assert.Equal(3875.60, Convert.ToDouble(Skalar("SELECT IZNOS FROM URA WHERE BROJ = '" + broj + "'")));
            Assert.Equal("7", Skalar("SELECT DOB_ID FROM URA").ToString().Trim());
            // The ledger line debits 4221, and its counter-account is the liability account 2321
            // suffixed with the supplier code 7.
            Assert.Equal("2321-7", Skalar("SELECT KONTO2 FROM GK WHERE KONTO = '4221'").ToString());
            Assert.Equal(3875.60, Convert.ToDouble(Skalar("SELECT DUGUJE FROM GK")));
            Assert.NotNull(Skalar("SELECT KONTO FROM KONTO WHERE KONTO = '2321-7'"));
            // The sub-account created for the supplier joins the base account's name and the
            // supplier's name with a hyphen.
            Assert.Equal("Obveze prema dobavljacima-Drvo d.o.o.", Skalar("SELECT NAZIV FROM KONTO WHERE KONTO = '2321-7'"));
            // The payment order carries the full invoice amount.
            Assert.Equal(3875.60, Convert.ToDouble(Skalar("SELECT IZNOS FROM VIR")));
            // model 05 reference: the account with its control digit, the supplier, the number
            Assert.Equal("23213-7-" + broj.Trim(), Skalar("SELECT POZIVNA2 FROM VIR").ToString());
        }

        [Fact]
        public void UraMenu_items_open_their_forms()
        {
            Cisto();
            UraMenu m = new UraMenu();
            // Each menu item is paired with the exact form type it must open.
            foreach (var (stavka, forma) in new[] { ("mnUpis", typeof(UfkUpis)), ("mnOtv", typeof(UraOtv)), ("mnRevOtv", typeof(UraRevOtv)), ("mnDobList", typeof(DobList)) })
            {
                Form otvorena = null;
                // The timer must be started before PerformClick, because the click shows the form
                // modally and returns only after the timer closes it.
                Timer t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    // Matches on the exact type, so a subclass of the expected form would not
                    // count.
                    otvorena = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == forma && f.Visible);
                    if (otvorena == null) return;
                    t.Stop();
                    otvorena.Close();
                };
                t.Start();
                ((ToolStripMenuItem)Polje(m, stavka)).PerformClick();
                // Stays null if the click opened nothing or opened a different form type.
                Assert.NotNull(otvorena);
            }
        }

        [Fact]
        public void UfkUpis_an_unknown_supplier_code_opens_the_search_and_takes_the_one_chosen()
        {
            Cisto();
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('7', 'Drvo d.o.o.')");
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('8', 'Kamen d.o.o.')");
            UfkUpis f = new UfkUpis();
            f.Show();
            Application.DoEvents();
            ((TextBox)Polje(f, "txtSifraDobavljaca")).Text = "5";
            // Registered before the Leave handler is called, because code 5 is unknown and the
            // handler blocks in the DobTrazi search until this callback picks code 8 and confirms.
            KadSeOtvori<DobTrazi>(d =>
            {
                ((TextBox)Polje(d, "Trazi")).Text = "8";
                ((Button)Polje(d, "btnOk")).PerformClick();
            });
            Zovi(f, "txtSifraDobavljaca_Leave", f, EventArgs.Empty);
            // The code field and the name are both replaced by the supplier chosen in the search.
            Assert.Equal("8", ((TextBox)Polje(f, "txtSifraDobavljaca")).Text);
            Assert.Equal("Kamen d.o.o.", ((TextBox)Polje(f, "txtNaziv")).Text);
            f.Close();
        }

        [Fact]
        public void UfkUpis_saves_nothing_without_an_amount()
        {
            Cisto();
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV, ROK) VALUES ('7', 'Drvo d.o.o.', 15)");
            UfkUpis f = new UfkUpis();
            f.Show();
            Application.DoEvents();
            ((TextBox)Polje(f, "txtSifraDobavljaca")).Text = "7";
            Zovi(f, "txtSifraDobavljaca_Leave", f, EventArgs.Empty);
            ((NumEdit)Polje(f, "numIznos")).DataBindings[0].WriteValue();   // passed over, left at 0
            // Cleared just before the click, so only the messages raised by the save are compared.
            TestDb.Poruke.Clear();
            ((SaveBtn)Polje(f, "btnSpremi")).PerformClick();
            f.Close();
            // Exactly one message, and neither the invoice nor a ledger line is written.
            Assert.Equal(new[] { "ZA UPIS je potreban IZNOS !" }, TestDb.Poruke);
            Assert.Equal(0, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM URA")));
            Assert.Equal(0, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM GK")));
        }

        [Fact]
        public void UraUpis_new_supplier_and_tax_of_the_bases_go_to_the_invoice_ledger_and_payment_order()
        {
            Cisto();
            TestDb.Sql("DELETE FROM VIR");
            User.IspisVirmana = 0;
            UraUpis f = new UraUpis();
            f.Show();
            Application.DoEvents();
            Assert.Equal(1, ((BrojEdit)Polje(f, "Broj")).Value);   // first number of the book

            ((TextBox)Polje(f, "DobId")).Text = "9";
            Zovi(f, "DobId_Leave", f, EventArgs.Empty);   // unknown code: a new supplier
            Assert.Contains(TestDb.Poruke, p => p.StartsWith("Novi dobavljač 9"));
            ((TextBox)Polje(f, "DobNaziv")).Text = "Novi d.o.o.";
            ((TextBox)Polje(f, "DobNaziv")).DataBindings[0].WriteValue();   // as on leaving the field
            ((TextBox)Polje(f, "ExBroj")).Text = "R-44";
            ((TextBox)Polje(f, "Konto1")).Text = "4221";
            ((NumEdit)Polje(f, "OSNOVA")).Value = 1000;
            ((NumEdit)Polje(f, "OSNOVA13")).Value = 100;
            Zovi(f, "Osnova_Leave", f, EventArgs.Empty);
            // 1000 at 25% gives 250 and 100 at 13% gives 13.
            Assert.Equal(263, ((NumEdit)Polje(f, "PdPorez")).Value);   // 250 + 13
            // The total is both bases plus the tax: 1000 + 100 + 263.
            Assert.Equal(1363, ((NumEdit)Polje(f, "Iznos")).Value);
            ((SaveBtn)Polje(f, "Upisat")).PerformClick();
            f.Close();

            // The supplier created by the unknown code is saved with the name typed into the form.
            Assert.Equal("Novi d.o.o.", Skalar("SELECT NAZIV FROM DOBAV WHERE SIFRA = '9'"));
            Assert.Equal(1363, Convert.ToDouble(Skalar("SELECT IZNOS FROM URA WHERE DOB_ID = '9'")));
            Assert.Equal(263, Convert.ToDouble(Skalar("SELECT POR10 FROM URA")));   // the rate of the last base
            // The debit lines together come to 1626: the invoice total plus the tax.
            Assert.Equal(1363 + 263, Convert.ToDouble(Skalar("SELECT SUM(DUGUJE) FROM GK")));
            // The reference joins the supplier code 9 and the book number 1.
            Assert.Equal("9-1", Skalar("SELECT POZIVNA2 FROM VIR").ToString());
        }

        [Fact]
        public void DobList_lists_the_suppliers_by_name()
        {
            Cisto();
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('1', 'Zidar j.d.o.o.')");
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('2', 'Asfalt d.d.')");
            DobList f = new DobList();
            f.Show();
            Application.DoEvents();
            // Rows were inserted as Zidar then Asfalt, so the grid order comes from sorting by
            // name; the placeholder new row is skipped.
            Assert.Equal(new[] { "Asfalt d.d.", "Zidar j.d.o.o." }, f.Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["NAZIV"].Value.ToString()));
            f.Close();
        }

        [Fact]
        public void UraOtv_lists_open_invoices_by_partner_and_closes_one_when_paid()
        {
            Cisto();
            TestDb.Sql("INSERT INTO PARTN (PIDPAR, NAZIVPAR, MJESTOPAR) VALUES ('7', 'Drvo d.o.o.', 'Split')");
            // due (PPV) after the invoice date; the key is BROJ and PPV
            TestDb.Sql("INSERT INTO ULAZ (VRSTA, BROJ, DATUM, PPV, IZNOS, PLACENO, PARTNER, ISPLACENO) VALUES ('URA', 1, '2026-03-01', '2026-03-16', 1000.45, 200.20, '7', 0)");
            TestDb.Sql("INSERT INTO ULAZ (VRSTA, BROJ, DATUM, PPV, IZNOS, PLACENO, PARTNER, ISPLACENO) VALUES ('URA', 2, '2026-03-02', '2026-03-17', 500.30, 0, '7', 0)");
            TestDb.Sql("INSERT INTO ULAZ (VRSTA, BROJ, DATUM, PPV, IZNOS, PLACENO, PARTNER, ISPLACENO) VALUES ('URA', 3, '2026-03-03', '2026-03-03', 300, 300, '7', 1)");

            // The form is opened through the mnOtv item of a new UraMenu and checked inside the
            // callback passed to GkTests.Open.
            GkTests.Open((ToolStripMenuItem)Polje(new UraMenu(), "mnOtv"), forma =>
            {
                UraOtv f = (UraOtv)forma;
                Assert.Equal(2, f.Racuni.Count);   // the paid one is not open
                // Open amounts are IZNOS minus PLACENO: 1000.45 − 200.20 = 800.25, plus 500.30,
                // gives 1300.55.
                Assert.Equal(1300.55, f.TotRAZLIKA.Value, 2);
                // The partner filter starts with "Svi", followed by each partner that has open
                // rows.
                Assert.Equal(new[] { "Svi", "Drvo d.o.o." }, f.CBox.Items.Cast<string>());

                Zovi(f, "Grid_CellDoubleClick", f, new DataGridViewCellEventArgs(0, -1));   // a column header: nothing to close
                Assert.False(((Panel)Polje(f, "PnZat")).Visible);
                // Row 0 is invoice 1, whose unpaid remainder is offered as the payment.
                Zovi(f, "Grid_CellDoubleClick", f, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(800.25, ((NumEdit)Polje(f, "PLACENO")).Value, 2);   // what is left to pay
                ((ProcesBtn)Polje(f, "Vrati")).PerformClick();
                Assert.Equal(1, f.Racuni.Count);
                Assert.Equal(500.30, f.TotRAZLIKA.Value, 2);
                Assert.Equal(1, Convert.ToInt32(Skalar("SELECT ISPLACENO FROM ULAZ WHERE BROJ = 1")));
                Assert.Equal(1000.45, Convert.ToDouble(Skalar("SELECT PLACENO FROM ULAZ WHERE BROJ = 1")), 2);

                ((DateEdit)Polje(f, "Datum")).Value = new DateTime(2026, 2, 1);   // a date with nothing open
                Zovi(f, "Datum_Validated", f, EventArgs.Empty);
                Assert.Equal(0, f.Racuni.Count);
                Assert.Equal(0, f.TotRAZLIKA.Value);
            });
        }

        /// <summary>Each partner's account amounts up to the date, in buckets by days since the
        /// entry (the rows after the date are left out), as UraObveze and KomPotraz list them.</summary>
        internal static void Potrazivanja(string prvi)
        {
            // The table name is pasted into the SQL, so any table with these columns can be
            // seeded.
            foreach (string t in new[] { prvi, "RKONTO" }) TestDb.Sql("DELETE FROM " + t);
            TestDb.Sql("INSERT INTO " + prvi + " (PARTNERID, PARTNEROVNAZIV, DATUMDOSPJECA, BEZSTORNA, IZNOS) VALUES ('1', 'Alfa d.o.o.', '2024-01-10', 0, 150.35)");
            // The doubled quote is SQL escaping, so the stored name is Beta d'Oro.
            TestDb.Sql("INSERT INTO " + prvi + " (PARTNERID, PARTNEROVNAZIV, DATUMDOSPJECA, BEZSTORNA, IZNOS) VALUES ('2', 'Beta d''Oro', '2023-11-01', 0, 20.05)");
            TestDb.Sql("INSERT INTO RKONTO (PARTNERID, PARTNERNAZIV, SADRZAJ, DATUM, IZNOS) VALUES ('1', 'Alfa d.o.o.', 'R-1', '2024-01-01', 100.25)");
            TestDb.Sql("INSERT INTO RKONTO (PARTNERID, PARTNERNAZIV, SADRZAJ, DATUM, IZNOS) VALUES ('1', 'Alfa d.o.o.', 'R-2', '2024-03-01', 50.10)");
            TestDb.Sql("INSERT INTO RKONTO (PARTNERID, PARTNERNAZIV, DATUM, IZNOS) VALUES ('2', 'Beta d''Oro', '2023-11-01', 20.05)");
            // Dated after the check date of 2024-03-15, so its 999 must be left out of every
            // bucket.
            TestDb.Sql("INSERT INTO RKONTO (PARTNERID, PARTNERNAZIV, SADRZAJ, DATUM, IZNOS) VALUES ('1', 'Alfa d.o.o.', 'R-3', '2024-04-01', 999)");
        }

        /// <summary>
        /// At 2024-03-15, R-2 from 2024-03-01 is 14 days old (30 dana), R-1 from 2024-01-01 is 74
        /// days old (31 - 90 dana), and Beta from 2023-11-01 is 135 days old (preko 90 dana).
        /// </summary>
        internal static void ProvjeriPotrazivanja(Form f)
        {
            ((IntEdit)Polje(f, "Max")).Value = 10;
            ((DateEdit)Polje(f, "Datum")).Value = new DateTime(2024, 3, 15);
            Zovi(f, "Obvezepnl_Leave", f, EventArgs.Empty);
            ObvezePotraz o = (ObvezePotraz)f;
            // 50.10 + 100.25 + 20.05; R-3 is excluded.
            Assert.Equal(170.40, o.SumIZNOS.Value, 2);
            Assert.Equal(new[] { "Alfa d.o.o.|30 dana|50.10", "Alfa d.o.o.|31 - 90 dana|100.25", "Beta d'Oro|preko 90 dana|20.05" },
                o.TablaPrt.Cast<DataRowView>().Select(r => r["PARTNERNAZIV"] + "|" + r["KASNJENJE"] + "|"
                    + Convert.ToDouble(r["IZNOS"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).OrderBy(x => x));
        }

        [Fact]
        public void UraObveze_buckets_each_partners_amounts_by_days_at_the_date()
        {
            Potrazivanja("DUGOVANJA");
            // The DUGOVANJA table is seeded, and the report is opened from the OstaloMenu item
            // with this text.
            GkTests.Open(GkTests.Item(new OstaloMenu(), "Obveze prema dobavljačima"), ProvjeriPotrazivanja);
        }

        [Fact]
        public void UraRevOtv_lists_suppliers_with_open_invoices_and_reviews_one()
        {
            Cisto();
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('7', 'Drvo d.o.o.')");
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('8', 'Kamen d.o.o.')");
            // Supplier 7 owes 1000 − 200 + 500 = 1300 open; supplier 8's invoice 3 is paid and
            // closed.
            Ura("1", "7", 1000, 200, 0);
            Ura("2", "7", 500, 0, 0);
            Ura("3", "8", 300, 300, 1);
            TestDb.Sql("INSERT INTO URA (BROJ, KNJIJ, DOB_ID, DATUM, IZNOS) VALUES ('4', 0, '8', '2026-03-04', 120.35)");   // not posted
            // Ledger rows for partner 7 only: 1500 credited and 200 debited, which leaves a
            // balance of 1300.
            TestDb.Sql("INSERT INTO GK (BR, DATUM, KONTO, DUGUJE, POTRAZUJE, PARTNER) VALUES ('1', '2026-03-01', '2310', 0, 1500, '7')");
            TestDb.Sql("INSERT INTO GK (BR, DATUM, KONTO, DUGUJE, POTRAZUJE, PARTNER) VALUES ('2', '2026-03-05', '2310', 200, 0, '7')");

            UraRevOtv f = new UraRevOtv();
            f.Show();
            Application.DoEvents();
            DataTable partneri = (DataTable)Polje(f, "Partneri");
            // One row for each supplier with something open: 7 first, then 8.
            Assert.Equal(2, partneri.Rows.Count);
            Assert.Equal(1300, Convert.ToDouble(partneri.Rows[0]["OTVORENO"]));

            // Start at −1, so a callback that never runs fails the asserts instead of passing.
            int stavke = -1, knjizenja = -1;
            double ostalo = 0;
            KadSeOtvori<RacRevOtvZat>(z =>   // supplier 8: an open invoice, no ledger postings
            {
                knjizenja = ((DataGridView)Polje(z, "rvGrid")).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                ostalo = ((NumEdit)Polje(z, "OtvSaldo")).Value;
                ((ProcesBtn)Polje(z, "Storno")).PerformClick();
            });
            // Pregled blocks while the review dialog is open; the callback's Storno click closes
            // it.
            f.Pregled(1);
            Assert.Equal(0, knjizenja);
            Assert.Equal(120.35, ostalo, 2);

            KadSeOtvori<RacRevOtvZat>(z =>
            {
                stavke = ((DataGridView)Polje(z, "Grid3DF")).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                knjizenja = ((DataGridView)Polje(z, "rvGrid")).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                ostalo = ((NumEdit)Polje(z, "Ostalo")).Value;
                ((ExitBtn)Polje(z, "odustat")).PerformClick();   // leaves the review as well
            });
            // Row 0 is supplier 7; the review shows its two open invoices and its two ledger rows.
            f.Pregled(0);

            Assert.Equal("Drvo d.o.o.", f.SubIme);
            Assert.Equal(2, stavke);
            Assert.Equal(2, knjizenja);
            // The balance, what is left and what is open all agree at 1300 for supplier 7.
            Assert.Equal(1300, f.Saldo);
            Assert.Equal(1300, ostalo);
            Assert.Equal(1300, f.Otvoreno);
            Assert.True(f.Izlaz);
            Assert.False(f.Visible);
        }
    }
}
