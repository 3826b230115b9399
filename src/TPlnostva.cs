namespace Altetro
{
    /// <summary>
    /// The plan's execution statements (PLNOSTVA), saved per date and kind (KONS 0 single, 1
    /// consolidated). The reports read it with SQL of their own; the select here gives every row.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public class TPlnostva : BaseDAL
    {
        public TPlnostva()
        {
            Table.TableName = "PLNOSTVA";
            Polje = new string[] { "DATUM", "KONS" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT * FROM PLNOSTVA";
        }
    }
}
