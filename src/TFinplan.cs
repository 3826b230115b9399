namespace Altetro
{
    /// <summary>
    /// The financial plan (FINPLAN): one row per plan item and date. The plan forms read it with
    /// SQL of their own; the select here gives every row.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public class TFinplan : BaseDAL
    {
        public TFinplan()
        {
            Table.TableName = "FINPLAN";
            Polje = new string[] { "DATUM", "STATUS", "KLASIFIKACIJA", "NAZIV", "VRSTA_RAC", "TIP_REDKA",
                                   "SIF_POS", "SIF_AKT", "SORT_AKT", "OIZVOR_F", "KLAS_NAZIV" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT * FROM FINPLAN";
        }
    }
}
