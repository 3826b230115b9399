using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
  /// <summary>
  /// Payment orders (table VIR): the rows of the HUB3 slips that the payment forms (HubVir,
  /// HubPeriodic, Hub3) and the forms that pay (invoices, payroll) write and print. ID is given by
  /// the database; the other fields are the ones those forms fill.
  /// </summary>
  public class TVir : BaseDAL
  {
    public static readonly string[] Kinds = { "Dobavljači", "Plaće", "Ostalo" };

    public TVir()
    {
      Table.TableName = "VIR";
      Polje = new string[] {
        "ID", "DATUM", "IZNOS", "IBAN", "OPIS", "OZNAKA", "MODEL2", "MODELPB", "KNTRN", "NKNTR",
        "NAZIVKNTR", "F2", "FIL", "NAZIV", "DANAG",
        "IPL_ID", "IPL_DATUM", "IPL_IZNOS", "IPL_NAMJENA", "IPL_ODOB", "IPL_REFODOB", "IPL_REFODOB2",
        "IPL_REFPOZ", "IPL_STATUS", "MJ", "MJ_NAZIV", "ODOB_MODEL", "UPLATITELJ",
        "IBAN_KUPCA", "KOL", "MJESTO", "MOD", "MOD_PREDL", "NAMJENA", "PLA_DAT", "PNB", "PREDL",
        "BROJRACUNA", "DOB_ID", "MODEL", "OPCINA_ID", "POZIVNA", "POZIVNA2", "POZIVNAODOB", "SCHEMA",
        "VALUTA", "ADRPRIM", "DANPOS", "IME", "ISPISAN", "MJPRIM", "NALOG", "NAZPRIM", "OBRIOS",
        "VRIJEDNOST", "IZVOD", "POD_VRIJ", "RATE", "REFER", "SMJER", "VIRM_TIP", "DRZAVA", "NALOZI" };
      Data.AddTableColumns(Table, Polje);
      // The kinds of order, in the order of their F2 codes (HubVir's filter).
      Table.Columns[ColumnName.F2].ExtendedProperties.Add("MOG", Kinds);

      string[] upis = new string[Polje.Length - 1];
      System.Array.Copy(Polje, 1, upis, 0, upis.Length);
      SelectCmnd.CommandText = "SELECT " + string.Join(", ", Polje) + " FROM VIR";
      InsertCmnd.CommandText = "INSERT INTO VIR(" + string.Join(", ", upis) + ") VALUES(@" + string.Join(", @", upis) + ") RETURNING ID";
      string[] set = new string[upis.Length];
      for (int i = 0; i < upis.Length; i++)
      {
        set[i] = upis[i] + "=@" + upis[i];
        InsertCmnd.Parameters.Add(Param(upis[i], DataRowVersion.Current));
        UpdateCmnd.Parameters.Add(Param(upis[i], DataRowVersion.Current));
      }
      // The new ID comes back into the row, so a later save can update or delete it.
      InsertCmnd.Parameters.Add(new FbParameter("@ID", FbDbType.Integer) { Direction = ParameterDirection.Output, SourceColumn = "ID" });
      UpdateCmnd.CommandText = "UPDATE VIR SET " + string.Join(", ", set) + " WHERE ID=@Original_ID";
      UpdateCmnd.Parameters.Add(Param("ID", DataRowVersion.Original, "Original_ID"));
      DeleteCmnd.CommandText = "DELETE FROM VIR WHERE ID=@Original_ID";
      DeleteCmnd.Parameters.Add(Param("ID", DataRowVersion.Original, "Original_ID"));
    }

    static FbParameter Param(string column, DataRowVersion version, string name = null)
    {
      FbParameter p = new FbParameter();
      p.ParameterName = "@" + (name ?? column);
      p.SourceColumn = column;
      p.SourceVersion = version;
      return p;
    }
  }

  /// <summary>
  /// Parents (table RODITELJ), the customers of the kindergarten's receipts (VrtFakOpca): looked
  /// up like customers, by code (Kupdob).
  /// </summary>
  public class TRoditelj : BaseDAL
  {
    public TRoditelj()
    {
      Table.TableName = "RODITELJ";
      Polje = new string[] { "KUPDOB", "NAZIV", "ADRESA", "MJESTO", "OIB" };
      Data.AddTableColumns(Table, Polje);
      SelectCmnd.CommandText = "SELECT KUPDOB, NAZIV, ADRESA, MJESTO, OIB FROM RODITELJ";
    }
  }
}
