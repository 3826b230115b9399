/*
 * Checks the table classes, the running-number counter, connection failure, PIN coding and
 * settings loading against the test database. Each test first clears the tables it uses through
 * TestDb.Sql, so tests do not depend on one another's rows. TKfa and TRadnik are used as a pair: a
 * DataTable in Table and a data adapter in Da that sends added, changed and deleted rows back to
 * the database. Tests that swap static User settings put them back in finally blocks, because
 * later tests share those values.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Altetro;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Opcina.Tests
{
    public class BaseTests
    {
        public BaseTests() { TestDb.Init(); }

        [Fact]
        public void TKfa_loads_inserts_updates_and_deletes_rows()
        {
            // Emptying KFA first lets Assert.Single below count only the row this test adds.
            TestDb.Sql("DELETE FROM KFA");
            TKfa kfa = new TKfa();
            DataRow r = kfa.Table.NewRow();
            r["Broj"] = "00001"; r["Datum"] = new DateTime(2026, 3, 1); r["MPId_limpBroj"] = "001";
            r["MPId_logor"] = "Kupac d.o.o."; r["ukPPP"] = 125.5; r["Valuta"] = new DateTime(2026, 3, 16);
            r["ukZat"] = 0.0; r["datZat"] = DBNull.Value; r["storno"] = 0; r["Id_rac"] = 7; r["MPId_kpPsifra"] = "01";
            kfa.Table.Rows.Add(r);
            // The new row is in the Added state, so Update sends it to the database as an insert.
            kfa.Da.Update(kfa.Table);

            // A fresh instance filled from the database shows what was stored, not the rows still
            // held in memory by kfa.
            TKfa again = new TKfa();
            again.Da.Fill(again.Table);
            Assert.Single(again.Table.Rows);
            Assert.Equal(125.5, Convert.ToDouble(again.Table.Rows[0]["ukPPP"]));
            again.Table.Rows[0]["ukZat"] = 125.5;
            again.Table.Rows[0]["storno"] = 1;
            // Both changed columns leave the row Modified, so this Update goes out as an update of
            // the stored row.
            again.Da.Update(again.Table);

            TKfa third = new TKfa();
            third.Da.Fill(third.Table);
            Assert.Equal(1, Convert.ToInt32(third.Table.Rows[0]["storno"]));
            // Delete only marks the row; the Update on the next line removes it from the database.
            third.Table.Rows[0].Delete();
            third.Da.Update(third.Table);
            Assert.Equal(0, Data.ExecuteReader("SELECT * FROM KFA"));
        }

        [Fact]
        public void TRadnik_reads_all_employees()
        {
            TestDb.Sql("DELETE FROM RADNIK");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME, MJESTO) VALUES ('007', 'Horvat Ivan', 'Split')");
            // MJESTO is left out of this insert, so the row has an empty column for the next test
            // to work on.
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME) VALUES ('008', 'Kovač Ana')");
            TRadnik rad = new TRadnik();
            rad.Da.Fill(rad.Table);
            Assert.Equal(2, rad.Table.Rows.Count);
            // Trim lets a padded fixed-width value compare equal to the plain name.
            Assert.Equal("Horvat Ivan", rad.Table.Select("KOD = '007'")[0][TRadnik.PREZIME_IME].ToString().Trim());
        }

        [Fact]
        public void TRadnik_updates_and_deletes_an_employee_with_empty_columns()
        {
            TestDb.Sql("DELETE FROM RADNIK");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME) VALUES ('008', 'Kovač Ana')");
            TRadnik rad = new TRadnik();
            rad.Da.Fill(rad.Table);
            // The row inserted without MJESTO gets a value here, so the update has to find a row
            // whose other columns are empty.
            rad.Table.Rows[0][TRadnik.MJESTO] = "Zadar";
            rad.Da.Update(rad.Table);
            Assert.Equal(1, Data.ExecuteReader("SELECT * FROM RADNIK WHERE MJESTO = 'Zadar'"));
            rad.Table.Rows[0].Delete();
            rad.Da.Update(rad.Table);
            Assert.Equal(0, Data.ExecuteReader("SELECT * FROM RADNIK"));
        }

        [Fact]
        public void Rb_gives_each_counter_its_own_running_numbers()
        {
            TestDb.Sql("DELETE FROM BROJAC");
            // With BROJAC emptied, each counter key starts at 1 and goes up by one per call:
            // "Nalog"/"GkTem" gives 1, then 2.
            Assert.Equal(1, Data.Rb("Nalog", "GkTem"));
            Assert.Equal(2, Data.Rb("Nalog", "GkTem"));
            // A different key, here a year and "BrObr", runs its own sequence and starts again at
            // 1.
            Assert.Equal(1, Data.Rb(2026, "BrObr"));
        }

        [Fact]
        public void Failed_connection_throws_and_the_table_class_fills_nothing()
        {
            string db = User.DataBase;
            // The database file is one the test never creates, so every connection attempt has to
            // fail.
            User.DataBase = "/tmp/opcina-test/nema.fdb";
            try
            {
                TKfa kfa = new TKfa();
                Assert.ThrowsAny<FbException>(() => kfa.Da.Fill(kfa.Table));
                // The failed Fill leaves the table with no rows.
                Assert.Empty(kfa.Table.Rows);
                Assert.ThrowsAny<FbException>(() => Data.ExecuteCommand("DELETE FROM KFA"));
            }
            finally { User.DataBase = db; }
        }

        [Fact]
        public void CoDec_round_trips_and_hides_the_pin()
        {
            // Mode 0 codes the PIN and mode 1 turns the coded text back, so the test only checks
            // that the coded form differs and that the round trip returns "4711".
            string coded = ConfigData.CoDec("4711", 0);
            Assert.NotEqual("4711", coded);
            Assert.Equal("4711", ConfigData.CoDec(coded, 1));
        }

        [Fact]
        public void Settings_without_the_right_key_leave_the_program_unlicensed()
        {
            string cfg = User.CfgFile, db = User.DataBase;
            try
            {
                // The settings file carries "0000" in KSEF, a key that does not license the
                // program.
                User.CfgFile = TestDb.WriteCfg("/tmp/x.fdb", "0000");
                TestDb.Poruke.Clear();
                // Reading still succeeds with result 0, but the program ends up read-only, with
                // the database path taken from the file and exactly one message shown.
                Assert.Equal(0, ConfigData.GetCfgData());
                Assert.True(User.ReadOnly);
                Assert.Equal("/tmp/x.fdb", User.DataBase);
                Assert.Single(TestDb.Poruke);

                User.CfgFile = "/tmp/opcina-test/nema.cfg";
                // The -1 result for a missing settings file is asserted only when no default
                // settings file sits beside the test binaries.
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigData.DefaultFile);
                if (!File.Exists(exe))
                    Assert.Equal(-1, ConfigData.GetCfgData());
            }
            finally { User.CfgFile = cfg; User.DataBase = db; User.ReadOnly = false; }
        }
    }
}
