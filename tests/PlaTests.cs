using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class PlaTests
    {
        public PlaTests() { TestDb.Init(); }

        static T F<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);

        [Fact]
        public void PlaDef_saves_a_new_month_with_its_hours_fund()
        {
            TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM ISPLATE"); TestDb.Sql("DELETE FROM RADNIK");
            TestDb.Sql("INSERT INTO PLADEF (PERIOD, DATUM, PRDSEVN, PRDONE, PLACU, PRDTWO, PRDTHR, PRDFOR, PRDFIV, PRDSIX, PRDEIGHT) VALUES ('0226', '2026-02-28', '2026-03-15', 160, 40, 15, 5, 16.5, 20, 35, 0)");
            PlaDef form = new PlaDef();
            form.Show();
            F<TextBox>(form, "txtPeriod").Text = "0326";
            Call(form, "txtPeriod_Leave", form, EventArgs.Empty);
            Assert.True(F<SaveBtn>(form, "btnSave").Visible);
            F<SaveBtn>(form, "btnSave").PerformClick();

            TPladef saved = new TPladef();
            saved.Da.Fill(saved.Table);
            DataRow r = saved.Table.Select("PERIOD = '0326'")[0];
            Assert.Equal(new DateTime(2026, 3, 31), Convert.ToDateTime(r["DATUM"]));
            Assert.Equal(new DateTime(2026, 4, 15), Convert.ToDateTime(r["PRDSEVN"]));
            Assert.Equal(Udf.MjesecniFondSati(new DateTime(2026, 3, 31), 7), Convert.ToInt32(r["PRDONE"]));
            Assert.Equal(20.0, Convert.ToDouble(r["PRDFIV"]));   // carried over from the latest month
        }

        [Fact]
        public void PlaDef_hides_save_for_a_month_that_has_payouts()
        {
            TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM ISPLATE");
            TestDb.Sql("INSERT INTO ISPLATE (RADNIK, PERIOD) VALUES ('001', '2603')");
            PlaDef form = new PlaDef();
            form.Show();
            F<TextBox>(form, "txtPeriod").Text = "0326";
            Call(form, "txtPeriod_Leave", form, EventArgs.Empty);
            Assert.False(F<SaveBtn>(form, "btnSave").Visible);
        }
    
        [Fact]
        public void PlaPredlozak_saves_templates_and_warns_of_empty_ones()
        {
            TestDb.Sql("DELETE FROM PLAKOEF");
            PlaPredlozak form = new PlaPredlozak();
            form.Show();
            form.Plakoef.Table.Rows.Add(5, "REGRES", 100.0);
            form.Plakoef.Table.Rows.Add(6, "", 0.0);
            form.BindingContext[form.Plakoef].CancelCurrentEdit();   // the grid's empty new row, left unedited
            TestDb.Poruke.Clear();
            Call(form, "btnSpremi_Enter", form, EventArgs.Empty);
            Assert.Equal(new[] { Udf.Plako_0_naz }, TestDb.Poruke.ToArray());
            Call(form, "BtnSpremi_Click", form, EventArgs.Empty);
            Assert.Equal(100.0, Data.ReadAsDouble("SELECT IZNOS FROM PLAKOEF WHERE SIFRA = 5"));
            Assert.Equal(2, Data.ExecuteReader("SELECT * FROM PLAKOEF"));
        }
    
        [Fact]
        public void JoppdBroj_is_the_year_and_the_day_of_the_year()
        {
            Assert.Equal("24065", PlaData.JoppdBroj("05.03.2024"));
            Assert.Equal("26001", PlaData.JoppdBroj("01.01.2026"));
            Assert.Equal("24366", PlaData.JoppdBroj("31.12.2024"));
        }
    }
}
