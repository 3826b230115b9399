/*
 * Tests the fixed-asset write-off forms against the test database: the yearly calculation in
 * DiOtpis with its saving and GFI xml, the asset card DiKartica and the ledger lines of
 * DiOtpisTem. Each test empties IMOVINA, OTP and INVENTAR and inserts its own rows with SQL. It
 * then opens the form, drives private handlers through Call and reads results through Field. Asset
 * dates are relative to G, the previous calendar year, which DiOtpis calculates when no period is
 * typed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class DiTests
    {
        public DiTests() { TestDb.Init(); }

        /// <summary>
        /// Picks the overload by the runtime types of the arguments, counting null as object. With
        /// exactly two arguments it looks for an (object, EventArgs) event handler, so a null
        /// sender still matches. With no arguments it finds a parameterless method.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            Type[] types = Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType());
            if (args.Length == 2) types = new[] { typeof(object), typeof(EventArgs) };
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, types, null)
                .Invoke(o, args);
        }
        /// <summary>
        /// Reads an instance field by name whatever its visibility.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        // An asset: number, purchase value, rate (STOPAOTPISA; STOPA holds the years, 100 / rate), first use, last write-off date, remaining value, release date.
        static void Imovina(string inv, double nabavna, int stopa, DateTime datum, DateTime otpisano, double ostatak, DateTime oslobodjen)
        {
            // STOPA gets 100 / stopa in integer division: rate 20 gives 5, rate 10 gives 10.
            TestDb.Sql("INSERT INTO IMOVINA(INVENTURNI, NAZIV, DATUM, NABAVNA, STOPA, STOPAOTPISA, IDDESIFRU, DATOTPISA, STARAVR, DATUMOSLOBADANJA) VALUES('" +
                inv + "', 'Sredstvo " + inv + "', '" + datum.ToString("yyyy-MM-dd") + "', " + nabavna + ", " + 100 / stopa + ", " + stopa + ", 0, '" +
                otpisano.ToString("yyyy-MM-dd") + "', " + ostatak + ", '" + oslobodjen.ToString("yyyy-MM-dd") + "')");
        }

        /// <summary>
        /// The previous calendar year, taken when the class is first used.
        /// </summary>
        static readonly int G = DateTime.Now.Year - 1;
        /// <summary>
        /// A release date far after any period calculated here, so such an asset is not released
        /// within it.
        /// </summary>
        static readonly DateTime UUporabi = new DateTime(3000, 12, 31);

        static void Prazno()
        {
            TestDb.Sql("DELETE FROM IMOVINA"); TestDb.Sql("DELETE FROM OTP");
            TestDb.Sql("DELETE FROM INVENTAR");
        }

        /// <summary>
        /// With null dates the form keeps its own period; otherwise both texts are set before
        /// pOpt_Leave runs the calculation.
        /// </summary>
        static DiOtpis Obracun(string od, string @do)
        {
            DiOtpis f = new DiOtpis();
            f.Show();
            Field<DataGridView>(f, "GridOtpis").AllowUserToAddRows = false;   // Mono's grid offers its own new row even when read-only
            if (od != null) { f.PoDat.Text = od; f.ZaDat.Text = @do; }
            Call(f, "pOpt_Leave", null, EventArgs.Empty);
            return f;
        }

        /// <summary>
        /// Returns the row with the given inventory number, or null when there is none.
        /// </summary>
        static DataRowView Red(DiOtpis f, string inv)
        {
            foreach (DataRowView r in f.Otpis) if (r["InvBroj"].ToString() == inv) return r;
            return null;
        }

        /// <summary>
        /// Asset 9101 costs 10000 at 20 %, which is 2000 a year; it was written off to the end of
        /// G-1 with 6000 left, so year G takes 2000 and leaves 4000.
        /// </summary>
        [Fact]
        public void DiOtpis_calculates_the_previous_year_saves_it_and_writes_the_GFI_xml()
        {
            Prazno();
            Imovina("9101", 10000, 20, new DateTime(G - 2, 1, 1), new DateTime(G - 1, 12, 31), 6000, UUporabi);
            Imovina("9102", 5000, 20, new DateTime(G - 2, 1, 1), new DateTime(G, 12, 31), 3000, UUporabi);   // already written off
            TestDb.Sql("UPDATE IMOVINA SET DATUMOSLOBADANJA = NULL WHERE INVENTURNI = '9101'");   // in use: no release date
            DiOtpis f = Obracun(null, null);
            // Only 9101 is listed, since 9102 is already written off through the end of G.
            Assert.Equal(1, f.Otpis.Count);
            Assert.Equal(2000.0, Convert.ToDouble(f.Otpis[0]["OtpisTekucaGodina"]));
            // A whole-year period can be saved.
            Assert.True(Field<Control>(f, "cmdSave").Enabled);

            // The GFI form, as printing writes it after the report.
            string arhiva = User.Earhiva, dir = Path.Combine(Path.GetTempPath(), "opcina-di-" + Guid.NewGuid().ToString("N"));
            // The archive folder is swapped for a fresh temporary one and restored in finally, so
            // the xml can be found and other tests keep the setting.
            User.Earhiva = dir + "/";
            // With no arguments Call finds the parameterless cmdSave_Click, which writes the xml;
            // the two-argument call below saves.
            try { Call(f, "cmdSave_Click"); }
            finally { User.Earhiva = arhiva; }
            XNamespace gfi = "http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/DI_O-TPIS_GFI/v1-0";
            // The file is found anywhere under the temporary folder by the end of its name, and
            // the folder is removed afterwards.
            XDocument doc = XDocument.Parse(File.ReadAllText(Directory.GetFiles(dir, "*DI-OTPIS.xml", SearchOption.AllDirectories)[0]));
            Directory.Delete(dir, true);
            XElement stavka = doc.Root.Element(gfi + "TPIS").Element(gfi + "TPIS_REDAK").Element(gfi + "STAVKA_TPIS");
            Assert.Equal("9101", stavka.Element(gfi + "SIFRA_SREDSTVA").Value);
            Assert.Equal("Sredstvo 9101", stavka.Element(gfi + "NAZIV_SREDSTVA").Value);
            // An asset with no release date gives an empty element.
            Assert.Equal("", stavka.Element(gfi + "DATUM_OSLOBODJENJA").Value);
            Assert.Equal(Udf.NumPointSep(10000.0), doc.Root.Element(gfi + "TPIS").Element(gfi + "NABAVNA_VRIJEDNOST").Value);
            // The remaining value after the year is 6000 - 2000 = 4000, and the write-off is 2000.
            Assert.Equal(new[] { Udf.NumPointSep(4000.0), Udf.NumPointSep(2000.0) }, new[] { "OSTATAK", "OBRACUN_OTPISA" }.Select(n => doc.Root.Element(gfi + "TPIS").Element(gfi + n).Value));
            Assert.Null(doc.Root.Element(gfi + "ZAGLAVLJE").Element(gfi + "PODACI_SASTAVLJACA"));

            // Saving moves the asset's last write-off date and remaining value on.
            Call(f, "cmdSave_Click", null, EventArgs.Empty);
            // Saving sets STARAVR to 4000 and DATOTPISA to the end of G, and stores the year's
            // 2000 in OTP under the inventory number.
            Assert.Equal(4000.0, Data.ReadAsDouble("SELECT STARAVR FROM IMOVINA WHERE INVENTURNI='9101'"));
            Assert.Equal(1, Data.ExecuteReader("SELECT 1 FROM IMOVINA WHERE INVENTURNI='9101' AND DATOTPISA='" + G + "-12-31'"));
            Assert.Equal(2000.0, Data.ReadAsDouble("SELECT KOL_VRI FROM OTP WHERE KOL_POD='9101'"));

            f.Close();
        }

        /// <summary>
        /// Asset 9112 would take 10000 * 20 % = 2000 but has 1500 left, so it takes 1500 and keeps
        /// 0. Asset 9113 takes 12000 * 10 % = 1200 a year; released at the end of June after six
        /// months, it takes 600.
        /// </summary>
        [Fact]
        public void DiOtpis_counts_the_months_to_the_release_and_never_exceeds_the_remaining_value()
        {
            Prazno();
            Imovina("9112", 10000, 20, new DateTime(G - 5, 1, 1), new DateTime(G - 1, 12, 31), 1500, UUporabi); // capped at what is left
            Imovina("9113", 12000, 10, new DateTime(G - 3, 1, 1), new DateTime(G - 1, 12, 31), 5000, new DateTime(G, 6, 30)); // released in June
            DiOtpis f = Obracun(null, null);
            Assert.Equal(1500.0, Convert.ToDouble(Red(f, "9112")["OtpisTekucaGodina"]));
            Assert.Equal(0.0, Convert.ToDouble(Red(f, "9112")["ZarOtpis"]));
            Assert.Equal(600.0, Convert.ToDouble(Red(f, "9113")["OtpisTekucaGodina"]));
            // The calculation for 9113 ends on its release date.
            Assert.Equal(new DateTime(G, 6, 30), Convert.ToDateTime(Red(f, "9113")["DatDo"]));
            // the last row carries the totals
            Assert.Equal(2100.0, Convert.ToDouble(f.Otpis[f.Otpis.Count - 1]["eOtpis"]));
            f.Close();
        }

        [Fact]
        public void DiOtpis_a_period_that_is_not_a_whole_year_is_calculated_but_not_saved()
        {
            Prazno();
            Imovina("9121", 10000, 20, new DateTime(G - 2, 1, 1), new DateTime(G - 1, 12, 31), 6000, UUporabi);
            // January to June of G is half a year: 2000 * 6 / 12 = 1000.
            DiOtpis f = Obracun("0101" + G, "3006" + G);
            Assert.Equal(1000.0, Convert.ToDouble(f.Otpis[0]["OtpisTekucaGodina"]));
            // The period is not a whole year, so saving is disabled.
            Assert.False(Field<Control>(f, "cmdSave").Enabled);
            f.Close();
        }

        [Fact]
        public void DiOtpis_shows_the_write_offs_stored_for_the_period_without_calculating()
        {
            Prazno();
            Imovina("9131", 10000, 20, new DateTime(G - 2, 1, 1), new DateTime(G - 1, 12, 31), 6000, UUporabi);
            DiOtpis f = Obracun(null, null);   // nothing stored: the year is calculated
            Assert.Equal(2000.0, Convert.ToDouble(f.Otpis[0]["OtpisTekucaGodina"]));
            Assert.True(Field<Control>(f, "cmdSave").Enabled);
            // Saving stores the year, so the next opening of the same period finds it.
            Call(f, "cmdSave_Click", null, EventArgs.Empty);
            f.Close();
            f = Obracun(null, null);   // the saved year, opened again
            // Stored values come back as saved: 6000 before the year, a write-off of 2000 and 4000
            // left.
            Assert.Equal(new object[] { "9131", "Sredstvo 9131", 10000.0, 6000.0, 2000.0, 4000.0 }, new[] { "InvBroj", "NazOsnSred", "VrVrOsnSred", "staraVr", "OtpisTekucaGodina", "ZarOtpis" }
                .Select(c => f.Otpis.Cast<DataRowView>().Single()[c]).Select(x => x is string ? x : (object)Convert.ToDouble(x)).ToArray());
            // A stored year cannot be saved again.
            Assert.False(Field<Control>(f, "cmdSave").Enabled);
            f.Close();
        }

        /// <summary>DiKartica (DiMenu) narrows the card to the chosen inventory number, which is text.</summary>
        [Fact]
        public void DiKartica_shows_the_write_offs_of_the_chosen_asset()
        {
            // The inventory numbers include A-19, which is not numeric.
            Prazno();
            foreach (string inv in new[] { "4417", "4418", "A-19" })
                Imovina(inv, 10000, 20, new DateTime(G - 2, 1, 1), new DateTime(G - 1, 12, 31), 6000, UUporabi);
            TestDb.Sql("UPDATE IMOVINA SET TROSKOVI = 250.75");   // Mono validates every bound box on closing, and an empty cost does not parse
            // Write-offs: two years for 4417, and one each for 4418 and A-19.
            foreach (object[] o in new[] { new object[] { "4417", G - 2, "4200.30" }, new object[] { "4417", G - 1, "3150.25" }, new object[] { "4418", G - 1, "1000" }, new object[] { "A-19", G - 1, "99.99" } })
                TestDb.Sql("INSERT INTO OTP(KOL_POD, KOL_DAT, KOL_VRI) VALUES('" + o[0] + "', '" + o[1] + "-12-31', " + o[2] + ")");
            // Opens the form from the DiMenu item mi4 and runs the checks on it.
            GkTests.Open(Field<ToolStripMenuItem>(new DiMenu(), "mi4"), f =>
            {
                DiKartica k = (DiKartica)f;
                // Nothing is listed before a number is chosen.
                Assert.Equal(0, k.Otpis.Count);
                // Each case holds the number expected in Imovina followed by its write-off
                // amounts, so 4418's amount must not appear.
                foreach (object[] izbor in new[] { new object[] { "4417", 4200.30, 3150.25 }, new object[] { "A-19", 99.99 } })
                {
                    Field<TextBox>(k, "txtBroj").Text = (string)izbor[0];
                    Call(k, "CmdFilter", null, EventArgs.Empty);
                    Assert.Equal(izbor, new[] { k.Imovina.Cast<DataRowView>().Single()["Inventurni"] }
                        .Concat(k.Otpis.Cast<DataRowView>().Select(r => (object)Convert.ToDouble(r["kol_vri"]))).ToArray());
                }
            });
        }

        /// <summary>DiOtpisTem (DiMenu) makes the ledger lines of the year's write-offs; leaving the
        /// year again makes them anew. (Its print, which posts them, builds GkTemRep first, whose
        /// preview dialog stops at hidden strings.)</summary>
        [Fact]
        public void DiOtpisTem_makes_a_ledger_line_for_each_write_off_of_the_year_once()
        {
            // Items 9301 and 9303 are dated in User.Godina and 9302 in the year before, though its
            // write-off falls in User.Godina; 9303 has no SIFRAPODGRK and its write-off no amount.
            Prazno();
            TestDb.Sql("INSERT INTO INVENTAR(INVENTURNI, SIFRAPODGR, SIFRAPODGRK, DATUMOBRA) VALUES('9301', '11', '1', '" + User.Godina + "-03-01')");
            TestDb.Sql("INSERT INTO INVENTAR(INVENTURNI, SIFRAPODGR, SIFRAPODGRK, DATUMOBRA) VALUES('9302', '11', '2', '" + (User.Godina - 1) + "-03-01')");
            TestDb.Sql("INSERT INTO INVENTAR(INVENTURNI, SIFRAPODGR, DATUMOBRA) VALUES('9303', '12', '" + User.Godina + "-06-30')");
            TestDb.Sql("INSERT INTO OTP(KOL_POD, KOL_DAT, KOL_VRI) VALUES('9301', '" + User.Godina + "-03-01', 120.45)");
            TestDb.Sql("INSERT INTO OTP(KOL_POD, KOL_DAT, KOL_VRI) VALUES('9302', '" + User.Godina + "-03-01', 99.99)");
            TestDb.Sql("INSERT INTO OTP(KOL_POD, KOL_DAT) VALUES('9303', '" + User.Godina + "-06-30')");
            // DiMenu's texts are hidden, so its item is taken by its field.
            GkTests.Open(Field<ToolStripMenuItem>(new DiMenu(), "mi5"), f =>
            {
                Field<DataGridView>(f, "dgPregled").AllowUserToAddRows = false;   // Mono's grid loses its own new row on a refill
                Call(f, "CmdFilter", null, EventArgs.Empty);
                // Running the filter twice still gives two lines, so the lines are rebuilt, not
                // added.
                Call(f, "CmdFilter", null, EventArgs.Empty);   // the year left a second time
                DataView gk = Field<DataView>(f, "Gk");
                // There is one line each for 9301 and 9303, and none for 9302.
                Assert.Equal(2, gk.Count);
                // Lines are numbered from 1 in RB, dated 30 December of User.Godina and carry
                // User.Op.
                Assert.Equal(new object[] { 1, "Otpisano sredstvo 9301", new DateTime(User.Godina, 12, 30), User.Op },
                    new[] { gk[0]["RB"], gk[0]["OPIS"], gk[0]["DATUM"], gk[0]["OPUNOS"] });
                // The second line takes Primka from SIFRAPODGR and leaves PrimkaK DBNull, as 9303
                // has no SIFRAPODGRK.
                Assert.Equal(new object[] { 2, "Otpisano sredstvo 9303", "12", DBNull.Value }, new[] { gk[1]["RB"], gk[1]["OPIS"], gk[1]["Primka"], gk[1]["PrimkaK"] });
            });
        }

        [Fact]
        public void DiOtpisTem_takes_a_write_off_of_the_last_days_of_december()
        {
            Prazno();
            // The write-off is dated 28 December, two days before the date the lines carry.
            TestDb.Sql("INSERT INTO INVENTAR(INVENTURNI, SIFRAPODGR, DATUMOBRA) VALUES('9304', '13', '" + User.Godina + "-12-28')");
            TestDb.Sql("INSERT INTO OTP(KOL_POD, KOL_DAT) VALUES('9304', '" + User.Godina + "-12-28')");
            GkTests.Open(Field<ToolStripMenuItem>(new DiMenu(), "mi5"), f =>
            {
                Field<DataGridView>(f, "dgPregled").AllowUserToAddRows = false;
                Call(f, "CmdFilter", null, EventArgs.Empty);
                // That write-off still gets its line.
                Assert.Equal("Otpisano sredstvo 9304", Field<DataView>(f, "Gk").Cast<DataRowView>().Single()["OPIS"]);
            });
        }
    }
}
