using System.Windows.Forms;

namespace Altetro
{
    public static partial class Data
    {
        /// <summary>
        /// Fills a search combo with the named column of a query, after a first item that stands
        /// for all (index 0), and selects that first item.
        /// </summary>
        public static void FillComboFindBox(ref ComboFindItem combo, string column, string sql)
        {
            System.Data.DataTable t = new System.Data.DataTable();
            FillTable(t, sql);
            combo.Items.Clear();
            combo.Items.Add("<--- SVI --->");
            foreach (System.Data.DataRow r in t.Rows)
                combo.Items.Add(r[column].ToString().Trim());
            combo.SelectedIndex = 0;
        }
    }
}
