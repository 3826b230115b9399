using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class OstaloTests
    {
        public OstaloTests() { TestDb.Init(); }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
        static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }
        static int Katalog(string tablica)
        {
            TFdb.OnDiskTable();
            TFdb.Table.RowFilter = "";
            for (int i = 0; i < TFdb.Table.Count; i++)
                if (TFdb.Table[i]["TABLE_NAME"].ToString().Trim() == tablica) return i;
            return -1;
        }

        [Fact]
        public void DataBws_opens_a_table_filters_it_and_saves_an_edit_on_closing()
        {
            TestDb.Sql("DELETE FROM KONTO WHERE KONTO IN ('99901', '99902')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('99901', 'Prvi')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('99902', 'Drugi')");
            int konto = Katalog("KONTO");
            DataBws f = new DataBws();
            f.Show();
            Field<ComboBox>(f, "lstTables").SelectedIndex = konto;
            DataView dv = Field<DataView>(f, "dataView");
            Assert.True(dv.Count >= 2);

            ComboBox stupac = Field<ComboBox>(f, "cboGColumn");
            stupac.SelectedIndex = dv.Table.Columns.IndexOf("Konto");
            Field<ComboBox>(f, "cboGCondition").SelectedIndex = 0;
            Field<TextBox>(f, "txtGValue").Text = "99902";
            Call(f, "pnlGmtrLE_Leave");
            Assert.Equal(1, dv.Count);
            Assert.Equal("Drugi", dv[0]["Naziv"]);

            dv[0]["Naziv"] = "Drugi konto";
            f.Close();
            Assert.Equal("Drugi konto", Data.ReadStringValue("SELECT NAZIV FROM KONTO WHERE KONTO='99902'"));
        }

        [Fact]
        public void ExDataBws_opens_a_code_list_filters_it_and_saves()
        {
            TestDb.Sql("DELETE FROM KONTO WHERE KONTO IN ('99911', '99912')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('99911', 'Blagajna X9')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('99912', 'Banka')");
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
            Call(f, "save");
            Assert.Equal("Glavna blagajna", Data.ReadStringValue("SELECT NAZIV FROM KONTO WHERE KONTO='99911'"));
            f.Close();
        }

        [Fact]
        public void FdbArhRestore_writes_the_create_statement_of_a_table_from_its_columns()
        {
            string sql = FdbArhRestore.GetSqlString("OTP");
            Assert.StartsWith("CREATE TABLE OTP (KOL_POD VARCHAR(", sql);
            Assert.Contains("KOL_DAT DATE, KOL_VRI DOUBLE PRECISION, KOL_TIP VARCHAR(", sql);
        }
    }
}
