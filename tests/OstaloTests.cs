/*
 * Exercises the forms and helpers reached from the miscellaneous menu against the test database.
 * Each test seeds rows with TestDb.Sql, opens a form through OstaloMenu or directly, and drives
 * its private controls and handlers by reflection. It then reads the database back to see what was
 * saved. Katalog refreshes TFdb's table list, and the tests use its row positions as indexes into
 * the forms' table combos, so it has to run before such a combo is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class OstaloTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so TestDb.Init runs before each test in the
        /// class.
        /// </summary>
        public OstaloTests() { TestDb.Init(); }

        /// <summary>
        /// Reads a private instance field by name; a misspelt name makes GetField return null and
        /// the call throw NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
        /// <summary>
        /// Runs a private handler as an event would, with a null sender and EventArgs.Empty; the
        /// signature must be exactly (object, EventArgs) or GetMethod finds nothing.
        /// </summary>
        static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }
        /// <summary>
        /// Gives the position of a table in TFdb's catalog, or -1 when it is absent.
        /// </summary>
        static int Katalog(string tablica)
        {
            TFdb.OnDiskTable();
            // The filter is cleared so that one left by an earlier test cannot hide the row or
            // shift the positions.
            TFdb.Table.RowFilter = "";
            for (int i = 0; i < TFdb.Table.Count; i++)
                if (TFdb.Table[i]["TABLE_NAME"].ToString().Trim() == tablica) return i;
            return -1;
        }

        [Fact]
        public void DataBws_opens_a_table_filters_a_name_by_part_and_saves_an_edit_on_closing()
        {
            // Two items hold the searched word (one with a date and price, one without) and one
            // does not, so the contains filter must keep exactly two.
            TestDb.Sql("DELETE FROM IMOVINA");
            TestDb.Sql("INSERT INTO IMOVINA (INVENTURNI, NAZIV, DATUM, NABAVNA) VALUES ('9901', 'Stolno računalo', '2025-03-01', 1234.56)");
            TestDb.Sql("INSERT INTO IMOVINA (INVENTURNI, NAZIV) VALUES ('9902', 'Prijenosno računalo')");
            TestDb.Sql("INSERT INTO IMOVINA (INVENTURNI, NAZIV, NABAVNA) VALUES ('9903', 'Pisač', 99.99)");
            int imovina = Katalog("IMOVINA");
            // The form is opened from the menu; the edit made inside the callback has to reach the
            // database by the time the form closes.
            GkTests.Open(GkTests.Item(new OstaloMenu(), "Pregled podataka"), f =>
            {
                Field<ComboBox>(f, "lstTables").SelectedIndex = imovina;
                DataView dv = Field<DataView>(f, "dataView");
                // The column is picked by its index in the view's table, which assumes the combo
                // lists the columns in that same order.
                Field<ComboBox>(f, "cboGColumn").SelectedIndex = dv.Table.Columns.IndexOf("Naziv");
                ComboBox uvjet = Field<ComboBox>(f, "cboGCondition");
                uvjet.SelectedIndex = uvjet.Items.IndexOf(Resa.Condition7);   // contains
                Field<TextBox>(f, "txtGValue").Text = "računalo";
                // Leaving the filter panel is what applies the condition to dataView; setting the
                // controls alone is not enough.
                Call(f, "pnlGmtrLE_Leave");
                // Sorted so the expected order does not depend on the order the database returns.
                dv.Sort = "Inventurni";
                Assert.Equal(new[] { "9901", "9902" }, dv.Cast<DataRowView>().Select(r => r["Inventurni"].ToString()));
                Assert.Equal(1234.56, dv[0]["Nabavna"]);
                // An item stored without a price keeps DBNull in the view rather than 0.
                Assert.Equal(DBNull.Value, dv[1]["Nabavna"]);
                uvjet.SelectedIndex = uvjet.Items.IndexOf(Resa.Condition6);   // begins with
                // A lower-case entry against a capitalised name, so the begins-with match must
                // ignore case to find the row.
                Field<TextBox>(f, "txtGValue").Text = "prijenosno";
                Call(f, "pnlGmtrLE_Leave");
                Assert.Equal("9902", dv.Cast<DataRowView>().Single()["Inventurni"]);
                // Edited while the view holds a single row, so exactly that row is written back on
                // closing.
                dv[0]["Naziv"] = "Prijenosno računalo HP";
            });
            Assert.Equal("Prijenosno računalo HP", Data.ReadStringValue("SELECT NAZIV FROM IMOVINA WHERE INVENTURNI='9902'"));
        }

        [Fact]
        public void ExDataBws_opens_a_code_list_filters_it_and_saves()
        {
            // Only the two test accounts are removed; one name is unique, so an exact filter on it
            // must leave one row.
            TestDb.Sql("DELETE FROM KONTO WHERE KONTO IN ('99911', '99912')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('99911', 'Blagajna X9')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('99912', 'Banka')");
            // Only the refresh matters here; the form's combo is searched by name below instead of
            // by the returned index.
            Katalog("KONTO");
            ExDataBws f = new ExDataBws();
            f.Show();
            ComboBox baze = Field<ComboBox>(f, "CboDb");
            for (int i = 0; i < TFdb.Table.Count; i++)
                if (TFdb.Table[i]["TABLE_NAME"].ToString().Trim() == "KONTO") baze.SelectedIndex = i;
            DataView dv = Field<DataView>(f, "dv");
            Field<ComboBox>(f, "cboCol").SelectedIndex = dv.Table.Columns.IndexOf("Naziv");
            Field<ComboBox>(f, "cboOper").SelectedIndex = 0;
            Field<TextBox>(f, "txtFind").Text = "Blagajna X9";
            Call(f, "txtWhere_Leave");
            Assert.Equal(1, dv.Count);

            dv[0]["Naziv"] = "Glavna blagajna";
            // save has the (object, EventArgs) signature, so Call can invoke it.
            Call(f, "save");
            Assert.Equal("Glavna blagajna", Data.ReadStringValue("SELECT NAZIV FROM KONTO WHERE KONTO='99911'"));
            f.Close();
        }

        [Fact]
        public void ExDataBws_filters_on_a_value_with_an_apostrophe()
        {
            TestDb.Sql("DELETE FROM KONTO WHERE KONTO = '99913'");
            // The doubled apostrophe is SQL escaping, so the stored name has a single one, as does
            // the filter text below; the test checks that the form's filter still finds the row.
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('99913', 'Caffe D''Oro')");
            Katalog("KONTO");
            ExDataBws f = new ExDataBws();
            f.Show();
            for (int i = 0; i < TFdb.Table.Count; i++)
                if (TFdb.Table[i]["TABLE_NAME"].ToString().Trim() == "KONTO") Field<ComboBox>(f, "CboDb").SelectedIndex = i;
            DataView dv = Field<DataView>(f, "dv");
            Field<ComboBox>(f, "cboCol").SelectedIndex = dv.Table.Columns.IndexOf("Naziv");
            Field<ComboBox>(f, "cboOper").SelectedIndex = 0;
            Field<TextBox>(f, "txtFind").Text = "Caffe D'Oro";
            Call(f, "txtWhere_Leave");
            Assert.Equal("99913", dv.Cast<DataRowView>().Single()["Konto"]);
            f.Close();
        }

        [Fact]
        public void HubPeriodic_dates_each_payment_from_the_start_and_takes_ibans_as_printed()
        {
            TestDb.Sql("DELETE FROM VIR");
            // Both templates share NALOZI 4, but only the first carries a month and a reference;
            // the twelve payments of 45.37 expected below come from it alone.
            TestDb.Sql("INSERT INTO VIR (NALOZI, IPL_DATUM, IPL_IZNOS, IPL_ODOB, IPL_REFODOB, MJ) VALUES (4, '2020-01-31', 45.37, 'Plin', '01-0000', '10')");
            TestDb.Sql("INSERT INTO VIR (NALOZI, IPL_DATUM, IPL_IZNOS, IPL_ODOB) VALUES (4, '2020-02-15', 12.50, 'Voda')");
            // Cleared so the emptiness check below sees only messages raised by the validations.
            TestDb.Poruke.Clear();
            GkTests.Open(GkTests.Item(new OstaloMenu(), "HUB periodične uplatnice"), f =>
            {
                TextBox iban = Field<TextBox>(f, "modelBox");
                // One CancelEventArgs serves both validations, so a Cancel set by either one stays
                // set and fails the assertion.
                CancelEventArgs provjera = new CancelEventArgs();
                foreach (string upis in new[] { "HR12 1001 0051 8630 0016 0", "1001005-1863000160" })   // as printed; a giro account
                {
                    iban.Text = upis;
                    f.GetType().GetMethod("modelBox_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { iban, provjera });
                }
                Assert.False(provjera.Cancel);
                Assert.Empty(TestDb.Poruke);
                // Only the text left by the last validation, that of the giro account, is checked.
                Assert.Equal("HR1210010051863000160", iban.Text);
                Call(f, "saveBtn_Click");   // monthly, from the first template
            });
            DataTable uplate = new DataTable();
            // Ordered by date so the payments can be compared month by month.
            Data.FillTable(uplate, "SELECT IPL_DATUM, IPL_IZNOS FROM VIR WHERE IPL_ID = 0 ORDER BY IPL_DATUM");
            // AddMonths clamps to the last day of a month: from the 31st of January the second
            // payment falls on 28 or 29 February and the third on 31 March, because each date is
            // counted from the start and not from the previous payment.
            DateTime prvi = new DateTime(DateTime.Now.Year, 1, 31);
            Assert.Equal(Enumerable.Range(0, 12).Select(i => prvi.AddMonths(i)), uplate.Rows.Cast<DataRow>().Select(r => (DateTime)r[0]));
            Assert.All(uplate.Rows.Cast<DataRow>(), r => Assert.Equal(45.37, (double)r[1]));
        }

        [Fact]
        public void HubVir_deletes_the_sent_orders_of_the_kind_shown_older_than_the_days_given()
        {
            TestDb.Sql("DELETE FROM VIR");
            string danas = DateTime.Now.ToString("yyyyMMdd");
            // One order matches everything (kind 1, sent, old); each of the other three differs in
            // kind, date or sent state, and the amounts tell them apart.
            foreach (var (vrsta, fil, danag, iznos) in new[] { (1, 2, "20200115", "10.25"), (0, 2, "20200115", "20.50"), (1, 2, danas, "30.75"), (1, 0, "20200115", "40.10") })
                TestDb.Sql("INSERT INTO VIR (F2, FIL, DANAG, IZNOS) VALUES (" + vrsta + ", " + fil + ", '" + danag + "', " + iznos + ")");
            GkTests.Open(GkTests.Item(new OstaloMenu(), "Nalozi za isplatu"), f =>
            {
                Field<ComboBox>(f, "Filtr2").SelectedIndex = 1;   // the orders of kind 1
                Field<ComboBox>(f, "prikaziFIL").SelectedIndex = 2;   // that were sent
                // The old orders are years past 90 days, while today's order is not.
                Field<IntEdit>(f, "opozDG").Value = 90;
                Call(f, "Ok2_Click");
            });
            DataTable ostali = new DataTable();
            Data.FillTable(ostali, "SELECT IZNOS FROM VIR ORDER BY IZNOS");
            // Only the 10.25 order matched kind, sent state and age, so it is the only one
            // deleted.
            Assert.Equal(new[] { 20.50, 30.75, 40.10 }, ostali.Rows.Cast<DataRow>().Select(r => (double)r[0]));
        }

        [Fact]
        public void FdbArhRestore_writes_the_create_statement_of_a_table_from_its_columns()
        {
            string sql = FdbArhRestore.GetSqlString("OTP");
            // The VARCHAR lengths are left unchecked; only the column order and types are
            // compared.
            Assert.StartsWith("CREATE TABLE OTP (KOL_POD VARCHAR(", sql);
            Assert.Contains("KOL_DAT DATE, KOL_VRI DOUBLE PRECISION, KOL_TIP VARCHAR(", sql);
        }

        [Fact]
        public void FdbArhRestore_creates_the_empty_target_database_with_the_settings_user()
        {
            // The target sits beside the current database and is deleted first, so File.Exists
            // afterwards shows that this run created it; User.DataBase is restored in finally in
            // case the form changes it.
            string baza = User.DataBase, cilj = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(baza), "arhiva-cilj.fdb");
            System.IO.File.Delete(cilj);
            try
            {
                GkTests.Open(GkTests.Item(new OstaloMenu(), "Arhiva godine"), f =>
                {
                    f.GetType().GetField("dbFnameOld", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, cilj);
                    // Create_Empty_Destination reads dbFnameOld, so the field is set first; the
                    // call is expected to report true.
                    Assert.True((bool)f.GetType().GetMethod("Create_Empty_Destination", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null));
                });
                Assert.True(System.IO.File.Exists(cilj));
            }
            finally { User.DataBase = baza; }
        }

        [Fact]
        public void Udf_takes_the_text_between_the_markers()
        {
            // The first ] comes before any [, so the result must come from the ] that follows the
            // [, with the spaces around it trimmed.
            Assert.Equal("b", Udf.BetwenString("x]a[ b ]c", "[", "]"));   // an end marker before the start too
        }

        [Fact]
        public void Udf_KrajMjeseca_gives_the_last_day_of_the_dates_month()
        {
            // A 31-day month, then a leap-year February: 2024 is divisible by 4, so its month ends
            // on the 29th.
            Assert.Equal("31.01.2024", Udf.KrajMjeseca("30.01.2024"));
            Assert.Equal("29.02.2024", Udf.KrajMjeseca("01.02.2024"));
        }
    }
}
