using System.Data;

namespace Altetro
{
    public static partial class Data
    {
        /// <summary>
        /// Fills a ComboFindItem: first "Svi" (index 0, no choice made, where its search does not
        /// look), then each value of the query's column once, in the query's order; "Svi" is
        /// selected.
        /// </summary>
        public static void FillComboFindBox(ref ComboFindItem combo, string column, string sql)
        {
            DataTable t = new DataTable();
            FillTable(t, sql);
            combo.Items.Clear();
            combo.Items.Add(Txt.Svi());
            foreach (DataRow r in t.Rows)
            {
                string s = r[column].ToString().Trim();
                if (!combo.Items.Contains(s)) combo.Items.Add(s);
            }
            combo.SelectedIndex = 0;
        }
    }
}
