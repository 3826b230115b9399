/*
 * xUnit tests that drive the Kom module's data helpers and forms against a shared Firebird test
 * database. Each test seeds rows with TestDb.Sql, opens a form directly or through a KomMenu item
 * via GkTests, and sets controls or invokes non-public handlers by reflection. It then reads the
 * stored outcome back with Scalar. Tests share tables, so each one first deletes the keys it
 * inserts, and some empty a whole table (PROSTOR, VIR, PROIZVOD, IFAK). Forms are shown before
 * controls are touched so that their load code and data bindings are in place.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Altetro;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Opcina.Tests
{
    public class KomTests
    {
        /// <summary>
        /// xUnit creates a new instance for every Fact, so TestDb.Init runs before each test, not
        /// once per class.
        /// </summary>
        public KomTests() { TestDb.Init(); }

        /// <summary>
        /// Invokes a possibly non-public instance method by climbing from the runtime type to the
        /// first base type that declares it, so designer handlers such as Snimi_Click and protected
        /// members such as Control.OnLeave can be triggered directly. If no type in the chain
        /// declares the name, t becomes null and the next GetMethod call throws
        /// NullReferenceException. An overloaded name makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) t = t.BaseType;
            return t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }
        /// <summary>
        /// Reads a field, usually a private designer control, from the nearest type in the
        /// inheritance chain that declares it. Throws MissingFieldException when no type has it,
        /// and InvalidCastException when T does not match the stored value.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }
        /// <summary>
        /// Runs one query on its own connection, which the using block disposes. It returns the
        /// first column of the first row: null when no row matches, DBNull.Value when that column
        /// is NULL.
        /// </summary>
        static object Scalar(string sql, params object[] values)
        {
            using (FbConnection c = new MyConn().Conn)
            {
                c.Open();
                FbCommand cmd = new FbCommand(sql, c);
                // Values are bound by position, so the SQL must name them @p0, @p1 and so on in
                // the same order.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void ZatvoriRac_adds_payments_and_closes_the_invoice_when_at_most_a_cent_is_left()
        {
            TestDb.Sql("DELETE FROM KFA WHERE BROJ='901'");
            TestDb.Sql("INSERT INTO KFA(BROJ, DATUM, UKPPP, UKZAT, STORNO, ID_RAC) VALUES('901', '2024-03-01', 100.00, 0, 0, 901)");
            // The invoice totals 100.00. A payment of 60 raises UKZAT to 60, and with 40 still
            // open STORNO stays 0.
            KomData.ZatvoriRac((int)OznVrRac.kfa, "901", "2024-03-01", 60.00, new DateTime(2024, 3, 10));
            Assert.Equal(60.0, Convert.ToDouble(Scalar("SELECT UKZAT FROM KFA WHERE BROJ='901'")));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT STORNO FROM KFA WHERE BROJ='901'")));
            // The paid total becomes 60 + 39.995 = 99.995, which leaves 0.005, less than a cent.
            // The invoice is therefore closed, with STORNO 1 and DATZAT set to this payment's
            // date.
            KomData.ZatvoriRac((int)OznVrRac.kfa, "901", "2024-03-01", 39.995, new DateTime(2024, 3, 20));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT STORNO FROM KFA WHERE BROJ='901'")));
            Assert.Equal(new DateTime(2024, 3, 20), Convert.ToDateTime(Scalar("SELECT DATZAT FROM KFA WHERE BROJ='901'")));
        }

        [Fact]
        public void KomData_sums_and_sources()
        {
            // Sums work element by element: {1,2}+{2,3} gives {3,5}, and {1,2}-{2,3} gives
            // {-1,-1}. The zero tails stay zero.
            Assert.Equal(new double[] { 3, 5, 0, 0, 0, 0 }, KomData.AddSuma(new double[] { 1, 2, 0, 0, 0, 0 }, new double[] { 2, 3, 0, 0, 0, 0 }));
            Assert.Equal(new double[] { -1, -1, 0, 0, 0, 0 }, KomData.DifSuma(new double[] { 1, 2, 0, 0, 0, 0 }, new double[] { 2, 3, 0, 0, 0, 0 }));
            // Source lists separated by semicolons are merged without repeats, so 2 appears once.
            // An empty first list yields just the second one.
            Assert.Equal("1;2;3", KomData.AddIzvor("1;2", "2;3"));
            Assert.Equal("4", KomData.AddIzvor("", "4"));
        }

        [Fact]
        public void Kupac_saves_a_new_customer_and_finds_it_again()
        {
            TestDb.Sql("DELETE FROM KUPCI WHERE SIFRA='K77'");
            Kupac f = new Kupac();
            // Showing the form runs its load code before any control is set.
            f.Show();
            f.Sifra.Text = "K77";
            // Leaving the code box with an unknown code is what prepares a new customer record for
            // the fields typed next.
            f.Sifra_Leave(f, EventArgs.Empty);
            f.Naziv.Text = "Obrt Primjer";
            f.Ulica.Text = "Ulica 1";
            f.Mjesto.Text = "Zagreb";
            f.OIB.Text = "12345678903";
            Call(f, "Snimi_Click", f, EventArgs.Empty);
            f.Close();
            // Trim makes the comparison ignore any padding in the stored value.
            Assert.Equal("Obrt Primjer", Scalar("SELECT NAZIV FROM KUPCI WHERE SIFRA=@p0", "K77").ToString().Trim());
            Kupac g = new Kupac();
            g.Show();
            g.Sifra.Text = "K77";
            g.Sifra_Leave(g, EventArgs.Empty);
            // A second form, on leaving the same code, loads the saved row, which shows the insert
            // reached the database.
            Assert.Equal("Zagreb", g.Mjesto.Text);
            g.Close();
        }

        [Fact]
        public void Prostor_opens_on_a_premises_that_ProstorKom_saved_and_saves_it_with_its_customer()
        {
            // Emptying PROSTOR leaves only this test's premises, so "the last premises of kind 1"
            // and the unknown code P55 give fixed results.
            TestDb.Sql("DELETE FROM PROSTOR");
            TestDb.Sql("DELETE FROM KUPCI WHERE SIFRA='15'");
            TestDb.Sql("INSERT INTO KUPCI (SIFRA, NAZIV) VALUES ('15', 'Obrt Lipa')");
            // The Prigoni submenu opens ProstorKom through "Prigoni - unos" and the premises
            // decision form through "Odluka". GkTests.Open hands each opened form to the lambda.
            ToolStripMenuItem prigoni = GkTests.Item(new KomMenu(), "Prigoni");
            // ProstorKom saves premises 1 and 3 (of kinds 1 and 3) with no amounts or contract dates typed.
            GkTests.Open(GkTests.Item(prigoni, "Prigoni - unos"), k =>
            {
                foreach (string p in new[] { "1", "3" })
                {
                    Field<TextBox>(k, "tbxZirani").Text = p;
                    // Leaving the code box loads the premises or starts a new one, and the save
                    // then stores it with no amounts or contract dates.
                    Call(k, "tbxZirani_Leave", k, EventArgs.Empty);
                    Call(k, "btnSave_Click", k, EventArgs.Empty);
                }
            });
            string kupac = null;
            GkTests.Open(GkTests.Item(prigoni, "Odluka"), f =>
            {
                Assert.Equal("1", Field<TextBox>(f, "textBox4").Text);   // the last premises of kind 1
                DateEdit cjenik = Field<DateEdit>(f, "dateEdit1");
                Assert.Equal("", cjenik.Text);   // DCJENIK is NULL
                TextBox idKupca = Field<TextBox>(f, "textBox3");
                idKupca.Text = "15";
                // Leaving the customer box looks up code 15 and puts its name in textBox2. The
                // name is kept and checked against "Obrt Lipa" after the form closes.
                Call(f, "textBox3_Leave", f, EventArgs.Empty);
                kupac = Field<TextBox>(f, "textBox2").Text;
                Field<NumEdit>(f, "numEdit2").Value = 45.75;
                // No focus change happens here, so the values are pushed into the bound row
                // explicitly. Without this the save would store the old area, customer and
                // DCJENIK.
                foreach (Control c in new Control[] { Field<NumEdit>(f, "numEdit2"), idKupca, cjenik }) c.DataBindings[0].WriteValue();
                // Saves premises 1 with area 45.75, customer 15 and a NULL DCJENIK; the asserts at
                // the end check each of these.
                Call(f, "button2_Click", f, EventArgs.Empty);
                Field<TextBox>(f, "textBox4").Text = "P55";   // an unknown code is a new premises
                // KupLeave on an unknown code starts a new premises, which the next save stores as
                // a single P55 row.
                Call(f, "KupLeave", f, EventArgs.Empty);
                Field<TextBox>(f, "textBox1").Text = "Dvorana";
                Call(f, "button2_Click", f, EventArgs.Empty);
                Field<ComboBox>(f, "comboBox1").SelectedIndex = 3;   // kind 3 shows premises 3
                Assert.Equal("3", Field<TextBox>(f, "textBox4").Text);
                ComboBox obveznik = Field<ComboBox>(f, "comboBox2");
                obveznik.SelectedIndex = 1;   // Neporezni obveznik
                obveznik.DataBindings[0].WriteValue();
                // Stores premises 3 with OBVEZNIK 1, so concatenating the kind and OBVEZNIK gives
                // "3 1".
                Call(f, "button2_Click", f, EventArgs.Empty);
            });
            Assert.Equal("Obrt Lipa", kupac);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM PROSTOR WHERE SIFRA=@p0", "P55")));
            Assert.Equal(45.75, Convert.ToDouble(Scalar("SELECT POVRSINA FROM PROSTOR WHERE SIFRA='1'")));
            // ID_PROSTOR holds the customer code chosen in textBox3, not a premises code.
            Assert.Equal("15", Scalar("SELECT ID_PROSTOR FROM PROSTOR WHERE SIFRA='1'").ToString().Trim());
            Assert.Equal(DBNull.Value, Scalar("SELECT DCJENIK FROM PROSTOR WHERE SIFRA='1'"));
            Assert.Equal("3 1", Scalar("SELECT PROSTOR || ' ' || OBVEZNIK FROM PROSTOR WHERE SIFRA='3'"));
        }

        [Fact]
        public void KorisnikId_saves_an_edited_user()
        {
            TestDb.Sql("DELETE FROM KORISNIK WHERE ZIRO=991");
            TestDb.Sql("INSERT INTO KORISNIK(ZIRO, SIFVRS, TIPSIF, NAZIV) VALUES(991, 2, 0, 'Udruga A')");
            KorisnikId f = new KorisnikId();
            f.Show();
            // The filter leaves only the seeded row, so index 0 of the view is ZIRO 991, and the
            // edit goes through the view to its table.
            f.Korisnik.RowFilter = "ZIRO=991";
            f.Korisnik[0]["NAZIV"] = "Udruga B";
            // Snimi_Click writes the edited row back, which the query after Close confirms.
            Call(f, "Snimi_Click", f, EventArgs.Empty);
            f.Close();
            Assert.Equal("Udruga B", Scalar("SELECT NAZIV FROM KORISNIK WHERE ZIRO=991").ToString().Trim());
        }

        [Fact]
        public void UdrugaUgovor_fills_the_contract_of_the_association_up_to_the_Word_step()
        {
            TestDb.Sql("DELETE FROM KORISNIK WHERE MB IN (101, 102, 103)");
            // Association 101 has every field filled. Row 102 has only a TR, and row 103 has
            // neither a TR nor an amount, which lets later loads prove that old values are
            // cleared.
            TestDb.Sql("INSERT INTO KORISNIK(ZIRO, SIFVRS, NAZIV, ADRESA, MJESTO, ZIROP, ZASTUPNIK, MEMO, TR, VRDOK, MB, IZNOS) VALUES('981', 8, 'Udruga A', 'Ulica 1', 'Split', '21000', 'Ivo Ivić', 'Sport', 'HR1210010051863000160', 0, 101, 1500.55)");
            TestDb.Sql("INSERT INTO KORISNIK(ZIRO, SIFVRS, NAZIV, TR, VRDOK, MB) VALUES('982', 8, 'Udruga B', 'HR1210010051863000161', 0, 102)");
            TestDb.Sql("INSERT INTO KORISNIK(ZIRO, SIFVRS, NAZIV, VRDOK, MB) VALUES('983', 8, 'Udruga C', 0, 103)");
            UdrugaUgovor u = null;
            GkTests.Open(GkTests.Item(GkTests.Item(new KomMenu(), "Dotacije"), "Udruge - ugovori"), f =>
            {
                u = (UdrugaUgovor)f;
                TextBox sifra = Field<TextBox>(u, "txtDBCode");
                sifra.Text = "101";
                Call(sifra, "OnLeave", EventArgs.Empty);   // leaving the box
                // Leaving with code 101 copies its IZNOS of 1500.55 into the amount box.
                Assert.Equal(1500.55, u.IZNOS.Value);
                sifra.Text = "102";
                Call(sifra, "OnEnter", EventArgs.Empty);
                // Loading 102 after 101 must reset fields that 102 lacks: IZNOS goes back to 0 and
                // ZASTUPNIK to empty, so nothing from 101 remains.
                Call(sifra, "OnLeave", EventArgs.Empty);   // leaving the box
                Assert.Equal("Udruga B", Field<TextBox>(u, "txtNazivKorisnika").Text);
                Assert.Equal("HR1210010051863000161", u.IBAN.Text);
                Assert.Equal(0, u.IZNOS.Value);
                Assert.Equal("", u.ZASTUPNIK.Text);
                // Poruke is cleared so that the check below sees only the message raised by the
                // code "10a".
                TestDb.Poruke.Clear();
                sifra.Text = "10a";
                Call(sifra, "OnLeave", EventArgs.Empty);
                // A code that is not a number produces exactly one message and nothing else.
                Assert.Equal(new[] { "Ne postoji korisnik pod tom šifrom!" }, TestDb.Poruke);
                sifra.Text = "103";   // an association with no TR
                Call(sifra, "OnLeave", EventArgs.Empty);
                // With no TR on the row, the bank box stays empty.
                Assert.Equal("", u.BANKA.Text);
            });   // the Word step is not run: activating a COM class aborts some Mono runtimes
        }
            [Fact]
        public void JlsUplatnica_fills_the_slip_with_the_open_amount_and_its_PDF417_carries_it()
        {
            TestDb.Sql("DELETE FROM KFA WHERE ID_RAC=902");
            // BROJ is stored padded as '  902' while the form looks it up by the number 902. The
            // invoice totals 100.00 with 40.00 paid.
            TestDb.Sql("INSERT INTO KFA(BROJ, DATUM, MPID_LIMPBROJ, MPID_LOGOR, UKPPP, VALUTA, UKZAT, STORNO, ID_RAC) VALUES('  902', '2024-04-01', '12', 'Ivan Horvat, Ulica kralja Tomislava', 100.00, '2024-04-15', 40.00, 0, 902)");
            JlsUplatnica f = new JlsUplatnica();
            f.Show();
            f.Broj.Value = 902;
            Assert.True(f.NadjiRacun());
            // The open amount is 100.00 - 40.00 = 60.00, given as text with two decimals.
            Assert.Equal("60.00", f.xRac.Iznos);
            // The reference joins MPID_LIMPBROJ and the invoice number with a dash, giving 12-902,
            // and VALUTA is shown as day.month.year.
            Assert.Equal("12-902", f.xRac.Pob);
            Assert.Equal("15.04.2024", f.xRac.Valuta);
            // The user's accounts are saved here and restored right after the barcode is built,
            // because User is shared by other tests.
            string iban = User.Iban, dflt = User.DefaultIban;
            User.Iban = "HR1210010051863000160" + Opcina.bh.a.q.킻킉() + "HR1723600001101234565";   // two accounts
            User.DefaultIban = "HR1723600001101234565";
            System.Drawing.Bitmap img = (System.Drawing.Bitmap)Hub3.GetBarcodeImageX(f.xRac);
            User.Iban = iban; User.DefaultIban = dflt;
            // The decoder is limited to PDF417 and told to try harder. Decode returns null when it
            // finds no code, and then r.Text throws.
            ZXing.Result r = new ZXing.BarcodeReader { Options = { PossibleFormats = new[] { ZXing.BarcodeFormat.PDF_417 }, TryHarder = true } }.Decode(img);
            string[] lines = r.Text.Split('\n');
            Assert.Equal("HR1723600001101234565", lines[9].Trim());   // the default account only
            Assert.Equal("Ivan Horvat, Ulica kralja Tomi", lines[3].Trim());   // the slip's 30 characters
            Assert.Equal("12-902", lines[11].Trim());
            // No invoice 903 was seeded, so the lookup reports false.
            f.Broj.Value = 903;
            Assert.False(f.NadjiRacun());
            f.Close();
        }

        [Fact]
        public void KomPotraz_buckets_each_partners_amounts_by_days_at_the_date()
        {
            // The receivables data is seeded and checked by UraTests helpers, which are shared
            // with the Ura module's test of the same list.
            UraTests.Potrazivanja("DEVIZE");
            GkTests.Open(GkTests.Item(new KomMenu(), "Lista dugova"), UraTests.ProvjeriPotrazivanja);
        }

        [Fact]
        public void KfaOpomene_lists_the_overdue_unpaid_invoices_with_debt_and_days_late()
        {
            // Only 911 should be listed. 912 is closed (STORNO 1), 913 falls due only in March,
            // and 914 has just 0.005 left, under a cent.
            TestDb.Sql("DELETE FROM KFA WHERE ID_RAC BETWEEN 911 AND 914");
            TestDb.Sql("INSERT INTO KFA(BROJ, DATUM, UKPPP, VALUTA, UKZAT, STORNO, ID_RAC) VALUES('  911', '2024-01-01', 100.00, '2024-01-15', 30.00, 0, 911)");
            TestDb.Sql("INSERT INTO KFA(BROJ, DATUM, UKPPP, VALUTA, UKZAT, STORNO, ID_RAC) VALUES('  912', '2024-01-01', 100.00, '2024-01-15', 100.00, 1, 912)");
            TestDb.Sql("INSERT INTO KFA(BROJ, DATUM, UKPPP, VALUTA, UKZAT, STORNO, ID_RAC) VALUES('  913', '2024-01-01', 100.00, '2024-03-15', 0, 0, 913)");
            TestDb.Sql("INSERT INTO KFA(BROJ, DATUM, UKPPP, VALUTA, UKZAT, STORNO, ID_RAC) VALUES('  914', '2024-01-01', 100.00, '2024-01-10', 99.995, 0, 914)");
            KfaOpomene f = new KfaOpomene();
            // The date is set before Show so that loading the list already uses 14 February.
            f.Datum.Value = new DateTime(2024, 2, 14);
            f.Show();
            DataRow[] rows = f.tKfa.Table.Select("Id_rac >= 911 AND Id_rac <= 914");
            Assert.Single(rows);
            Assert.Equal(70.0, Convert.ToDouble(rows[0]["DUG"]));
            // 911 owes 100 - 30 = 70. It fell due on 15 January, and 16 days to the end of January
            // plus 14 in February give 30 days late.
            Assert.Equal(30, Convert.ToInt32(rows[0]["DANA"]));
            f.Close();
        }

        [Fact]
        public void ProRjesenje_lists_the_premises()
        {
            TestDb.Sql("DELETE FROM PROSTOR WHERE SIFRA='P56'");
            TestDb.Sql("INSERT INTO PROSTOR(SIFRA, NAZIV, POVRS) VALUES('P56', 'Dvorana B', 120)");
            ProRjesenje f = new ProRjesenje();
            f.Show();
            // Filtering on the seeded code shows that the premises list loaded P56.
            f.Prostor.RowFilter = "Sifra='P56'";
            Assert.Single(f.Prostor);
            f.Close();
        }
            [Fact]
        public void ProList_lists_each_premises_stock_in_cents_under_its_code_in_the_first_view()
        {
            // PROIZVOD is emptied so the view holds exactly the four rows seeded below.
            TestDb.Sql("DELETE FROM PROIZVOD");
            TestDb.Sql("DELETE FROM ARTIKL WHERE SIFRAARTIKLA IN ('S-1', 'S-2')");
            TestDb.Sql("INSERT INTO ARTIKL(SIFRAARTIKLA, NAZIV, NABCIJENA, MPC, ZALIHA) VALUES('S-1', 'Stol', 12.40, 15.90, 0)");
            TestDb.Sql("INSERT INTO ARTIKL(SIFRAARTIKLA, NABCIJENA, MPC, ZALIHA) VALUES('S-2', 3.35, 4.10, 0)");
            // Each amount is UKUPNO times NABCIJENA, not MPC: 3 x 12.40 = 37.20 for P7 and 10 x
            // 3.35 = 33.50 for P9.
            TestDb.Sql("INSERT INTO PROIZVOD(SIFRAPROSTORA, SIFRAARTIKLA, UKUPNO) VALUES('P7', 'S-1', 3)");
            TestDb.Sql("INSERT INTO PROIZVOD(SIFRAPROSTORA, SIFRAARTIKLA, UKUPNO) VALUES('P9', 'S-2', 10)");
            // an article that is not in ARTIKL, and a row with no amount: both count as 0
            TestDb.Sql("INSERT INTO PROIZVOD(SIFRAPROSTORA, SIFRAARTIKLA, UKUPNO) VALUES('P9', 'S-9', 4)");
            TestDb.Sql("INSERT INTO PROIZVOD(SIFRAPROSTORA, SIFRAARTIKLA) VALUES('P9', 'S-1')");
            GkTests.Open(GkTests.Item(GkTests.Item(new KomMenu(), "Prigoni"), "Žalba"), f =>
            {
                DataView v = ((ProList)f).Prostor;   // "Status. saldo & komitenti", shown on opening
                // The four rows are the two priced ones plus the two that count as 0.
                Assert.Equal(4, v.Count);
                // Vrijednost is a running total: 37.20, then 37.20 + 33.50 = 70.70, which stays at
                // 70.70 over both zero rows. The order of the two zero rows is not checked.
                Assert.Equal(new object[] { "P7", "S-1", 37.20m, 37.20m, "P9", "S-2", 33.50m, 70.70m, 0m, 70.70m, 0m, 70.70m }, new object[] {
                    v[0]["SifraProstora"], v[0]["SifraArtikla"], Convert.ToDecimal(v[0]["Cijena"]), Convert.ToDecimal(v[0]["Vrijednost"]),
                    v[1]["SifraProstora"], v[1]["SifraArtikla"], Convert.ToDecimal(v[1]["Cijena"]), Convert.ToDecimal(v[1]["Vrijednost"]),
                    Convert.ToDecimal(v[2]["Cijena"]), Convert.ToDecimal(v[2]["Vrijednost"]), Convert.ToDecimal(v[3]["Cijena"]), Convert.ToDecimal(v[3]["Vrijednost"]) });
            });
        }

        [Fact]
        public void HubVir_totals_the_orders_of_a_kind_and_marks_one_for_sending()
        {
            // Both seeded orders are of kind F2 0 with FIL 0, so the form starts with 2 items
            // totalling 10 + 25.5 = 35.5.
            TestDb.Sql("DELETE FROM VIR WHERE F2=0");
            TestDb.Sql("INSERT INTO VIR(F2, FIL, IZNOS, OPIS, IBAN) VALUES(0, 0, 10, 'Prvi', 'HR1210010051863000160')");
            TestDb.Sql("INSERT INTO VIR(F2, FIL, IZNOS, OPIS, IBAN) VALUES(0, 0, 25.5, 'Drugi', 'HR1210010051863000160')");
            HubVir f = new HubVir();
            f.Show();
            Assert.Equal(2, Field<IntEdit>(f, "BrojStavki").Value);
            Assert.Equal(35.5, Field<NumEdit>(f, "SumaIznosa").Value);
            // OK marks one order. It leaves the list, dropping the count to 1, and gets FIL 2 in
            // the database.
            Call(f, "Ok_Click", f, EventArgs.Empty);
            Assert.Equal(1, Field<IntEdit>(f, "BrojStavki").Value);
            f.Close();
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM VIR WHERE F2=0 AND FIL=2")));
        }

        [Fact]
        public void HubVir_export_marks_only_the_written_orders_of_the_kind_shown()
        {
            TestDb.Sql("DELETE FROM VIR");
            TestDb.Sql("INSERT INTO VIR(F2, FIL, IZNOS, OPIS, IBAN) VALUES(0, 1, 10, 'Prvi', 'HR1210010051863000160')");
            TestDb.Sql("INSERT INTO VIR(F2, FIL, IZNOS, OPIS, IBAN) VALUES(1, 1, 20, 'Drugi', 'HR1210010051863000160')");
            string oldArhiva = User.Earhiva;
            // Export files go to a unique temp folder, and the finally block restores the shared
            // archive path even if the export fails.
            User.Earhiva = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "opcina-vir-" + Guid.NewGuid().ToString("N")) + "/";
            try
            {
                HubVir f = new HubVir();
                f.Show();
                Field<ComboBox>(f, "prikaziFIL").SelectedIndex = 1;   // kind 0, not sent
                // Only the order of the kind shown is written and marked with FIL 3. The F2 1
                // order keeps FIL 1.
                Call(f, "btnBrisi_Click", f, EventArgs.Empty);
                f.Close();
            }
            finally { User.Earhiva = oldArhiva; }
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT FIL FROM VIR WHERE F2=0")));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT FIL FROM VIR WHERE F2=1")));   // not in the file, left as it was
        }

        [Fact]
        public void HubPeriodic_saves_four_quarterly_orders_from_a_template()
        {
            // Template rows (NALOZI 4) and earlier quarterly output are removed, so the count
            // below sees one set only.
            TestDb.Sql("DELETE FROM VIR WHERE NALOZI=4 OR IPL_ODOB LIKE 'Plin %'");
            TestDb.Sql("INSERT INTO VIR(NALOZI, IPL_DATUM, IPL_IZNOS, IZNOS, IPL_ODOB, IPL_REFODOB) VALUES(4, '2020-03-15', 50, 50, 'Plin', 'AB-0000')");
            HubPeriodic f = new HubPeriodic();
            f.Show();
            // Index 1 selects quarterly, which turns the single template into four orders.
            Field<ComboBox>(f, "periodCombo").SelectedIndex = 1;
            Call(f, "saveBtn_Click", f, EventArgs.Empty);
            Call(f, "saveBtn_Click", f, EventArgs.Empty);   // a second save replaces the first set
            f.Close();
            // Expected values come from the current date: the fourth order is named "Plin
            // 4.<year>", has reference AB04 plus the two-digit year, and is due on 15 December.
            string yy = DateTime.Now.ToString("yy");
            Assert.Equal(4, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM VIR WHERE IPL_ODOB LIKE 'Plin %'")));
            Assert.Equal("AB04" + yy, Scalar("SELECT IPL_REFODOB FROM VIR WHERE IPL_ODOB=@p0", "Plin 4." + DateTime.Now.Year).ToString());
            Assert.Equal(new DateTime(DateTime.Now.Year, 12, 15), Convert.ToDateTime(Scalar("SELECT IPL_DATUM FROM VIR WHERE IPL_ODOB=@p0", "Plin 4." + DateTime.Now.Year)));
        }
            [Fact]
        public void KomMenu_read_only_closes_the_entries_but_not_the_lists()
        {
            KomMenu m = new KomMenu();
            // Setting ReadOnly disables entry items and leaves list items enabled. This includes
            // the nested customer menu.
            m.ReadOnly = true;
            Assert.False(Field<ToolStripMenuItem>(m, "tsmJlsUplate").Enabled);
            Assert.False(Field<ToolStripMenuItem>(m, "tsmPrrjes").Enabled);
            Assert.False(Field<ToolStripMenuItem>(m, "tsmJlsFakOtv").Enabled);   // closes kindergarten invoices
            Assert.True(Field<ToolStripMenuItem>(m, "tsmJlsFakList").Enabled);
            // The customer submenu is a separate KupMenu, so its items are reached through it.
            KupMenu k = Field<KupMenu>(m, "tsiKlist");
            Assert.False(Field<ToolStripMenuItem>(k, "KupMenuUnos").Enabled);
            Assert.True(Field<ToolStripMenuItem>(k, "KupMenuSpisak").Enabled);
        }

        [Fact]
        public void IfaVrtOtv_lists_the_open_kindergarten_invoices_and_closes_one_when_paid()
        {
            // Invoice 1 has 60 open and invoice 2 has 50. Invoice 3 is fully paid with ISPLACENO
            // 1, so it is not listed.
            TestDb.Sql("DELETE FROM IFAK");
            TestDb.Sql("INSERT INTO IFAK(BROJ, DATUM, PPV, IME, IZNOS, PLACENO, ISPLACENO) VALUES(1, '2024-03-01', '2024-03-01', 'Ana Anić', 100, 40, 0)");
            TestDb.Sql("INSERT INTO IFAK(BROJ, DATUM, PPV, IME, IZNOS, PLACENO, ISPLACENO) VALUES(2, '2024-04-01', '2024-04-01', 'Ana Anić', 50, 0, 0)");
            TestDb.Sql("INSERT INTO IFAK(BROJ, DATUM, PPV, IME, IZNOS, PLACENO, ISPLACENO, DATPLA) VALUES(3, '2024-04-01', '2024-04-01', 'Ivo Ivić', 70, 70, 1, '2024-04-10')");
            IfaVrtOtv f = new IfaVrtOtv();
            f.Show();
            Assert.Equal(2, f.Racuni.Count);
            // The total difference is 60 + 50 = 110.
            Assert.Equal(110, f.TotRAZLIKA.Value);
            Assert.Equal("Ana Anić", f.CBox.Items[1]);
            // Double-clicking row 0 selects invoice 1, and Vrati closes it. It is marked ISPLACENO
            // 1, PLACENO is raised to the full 100, and it leaves the list.
            Call(f, "Grid_CellDoubleClick", f, new DataGridViewCellEventArgs(0, 0));
            Field<ProcesBtn>(f, "Vrati").PerformClick();
            Assert.Equal(1, f.Racuni.Count);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT ISPLACENO FROM IFAK WHERE BROJ=1")));
            Assert.Equal(100.0, Convert.ToDouble(Scalar("SELECT PLACENO FROM IFAK WHERE BROJ=1")));
            f.Close();
        }
            [Fact]
        public void ProstorKom_saves_a_new_premises_of_the_code_typed()
        {
            TestDb.Sql("DELETE FROM PROSTOR");   // rows of other tests leave the combo columns empty, which the form cannot bind
            TestDb.Sql("DELETE FROM KUPCI WHERE SIFRA='15'"); TestDb.Sql("INSERT INTO KUPCI (SIFRA, NAZIV) VALUES ('15', 'Obrt Lipa')");
            ProstorKom f = new ProstorKom();
            f.Show();
            Field<TextBox>(f, "tbxZirani").Text = "Z9";
            Call(f, "tbxZirani_Leave", f, EventArgs.Empty);
            bool trazi = false;   // only an unknown customer code opens the search
            // Registers an action for when a KupTrazi dialog opens. The action records that the
            // search opened and closes it with its exit button.
            UraTests.KadSeOtvori<KupTrazi>(d => { trazi = true; ((Button)d.Controls["btnIzlaz"]).PerformClick(); });
            Field<TextBox>(f, "tbxGZ").Text = "15";
            // The known customer 15 fills the name box without opening the search.
            Call(Field<TextBox>(f, "tbxGZ"), "OnLeave", EventArgs.Empty);
            Assert.Equal(new object[] { false, "15", "Obrt Lipa" }, new object[] { trazi, Field<TextBox>(f, "tbxGZ").Text, Field<TextBox>(f, "tbxBr").Text });
            Field<TextBox>(f, "tbxGZ").Text = "99";
            Call(Field<TextBox>(f, "tbxGZ"), "OnLeave", EventArgs.Empty);
            // The unknown code 99 opens the search dialog.
            Assert.True(trazi);
            Field<TextBox>(f, "tbxNaz").Text = "Garaža 9";
            Field<TextBox>(f, "tbxNaz").DataBindings[0].WriteValue();   // as leaving the box does
            Call(f, "btnSave_Click", f, EventArgs.Empty);
            f.Close();
            // The new premises is stored under the typed code Z9, which is queried in both PROSTOR
            // and SIFRA.
            Assert.Equal("Garaža 9", Scalar("SELECT NAZIV FROM PROSTOR WHERE PROSTOR=@p0", "Z9").ToString().Trim());
            // VRPLAC is filled from User.Rjes rather than from any box on the form.
            Assert.Equal(User.Rjes, Scalar("SELECT VRPLAC FROM PROSTOR WHERE SIFRA=@p0", "Z9").ToString().Trim());
        }
    }
}
