/*
 * Checks the plan-acceptance form and the per-cent helpers of Data. The form test drives
 * PlnPrihvat through its private controls, read by reflection through Field, and then checks what
 * the click wrote into STARTINIT. The helper test builds an in-memory table and traces CalcIndex
 * and CalcUdio row by row, including a zero base and a zero total.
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
    public class PlnTests
    {
        public PlnTests() { TestDb.Init(); }

        static T Field<T>(object form, string name)
        {
            // Public and non-public instance fields are both searched; a name with no matching
            // field makes GetField return null, so GetValue then throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void PlnPrihvat_hands_the_plan_date_to_the_host_settings_row()
        {
            TestDb.Sql("DELETE FROM FINPLAN");
            // Clearing GODINA and DATPLAN means any values found later can only have come from the
            // button click.
            TestDb.Sql("UPDATE STARTINIT SET GODINA = NULL, DATPLAN = NULL");
            TestDb.Poruke.Clear();
            PlnPrihvat empty = new PlnPrihvat();
            empty.Show();
            // With no plan rows, showing the form reports exactly this one message.
            Assert.Equal("Finansijski plan nije formiran.", TestDb.Poruke.Single());
            empty.Close();

            TestDb.Sql("INSERT INTO FINPLAN (DATUM, KLASIFIKACIJA) VALUES ('2026-01-15', '3111')");
            PlnPrihvat form = new PlnPrihvat();
            form.Show();
            // The single plan row dated 2026-01-15 fills deDatum.
            Assert.Equal(new DateTime(2026, 1, 15), Field<DateEdit>(form, "deDatum").Value);
            // The text of deDatumPl is taken before the click, because the click is expected to
            // store exactly that text in GODINA.
            string datumPlana = Field<DateEdit>(form, "deDatumPl").Text;
            Field<Button>(form, "btnPreuzmi").PerformClick();

            object[] row = (object[])Data.ExecuteRowReader("SELECT GODINA, DATPLAN FROM STARTINIT")[0];
            Assert.Equal(datumPlana, row[0].ToString());
            // DATPLAN is compared as text in the program's date format, so the check follows the
            // format Txt.DatumFormat returns.
            Assert.Equal(new DateTime(2026, 1, 15).ToString(Txt.DatumFormat()), row[1].ToString());
        }

        [Fact]
        public void CalcIndex_and_CalcUdio_give_per_cent_of_the_base_and_of_the_total()
        {
            DataTable t = new DataTable();
            t.Columns.Add("Plan", typeof(double));
            t.Columns.Add("Izvrseno", typeof(double));
            t.Rows.Add(200.0, 150.0);
            t.Rows.Add(0.0, 50.0);
            DataView v = new DataView(t);

            // Indeks is Izvrseno divided by Plan times 100: row 1 gives 150 / 200 * 100 = 75, and
            // row 2, with a Plan of 0, gives 0.
            Data.CalcIndex(v, "Izvrseno", "Plan", "Indeks");
            // Udio divides by the fixed total 200: 150 gives 75 and 50 gives 25.
            Data.CalcUdio(v, "Izvrseno", 200.0, "Udio");
            // An empty base column name adds no column.
            Data.CalcIndex(v, "Izvrseno", "", "Drugi");

            Assert.Equal(new object[] { 75.0, 0.0 }, new[] { t.Rows[0]["Indeks"], t.Rows[1]["Indeks"] });
            Assert.Equal(new object[] { 75.0, 25.0 }, new[] { t.Rows[0]["Udio"], t.Rows[1]["Udio"] });
            Assert.False(t.Columns.Contains("Drugi"));
            // A total of 0 sets the share to 0.
            Data.CalcUdio(v, "Izvrseno", 0, "Udio");
            Assert.Equal(0.0, t.Rows[0]["Udio"]);
        }
    }
}
