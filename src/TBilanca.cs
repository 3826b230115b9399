using System;
using System.Data;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
 /// <summary>
 /// The balance rows (table BILANCA) stored per date: each account's opening balance, debit,
 /// credit, the part not yet shown (NEIZISPISA) and the two balances. The amounts start at 0,
 /// since GkBil sums rows that only some of them are given. The select ends in a WHERE, so
 /// callers add their filter with AND. The six amounts follow the key (GkBil sums them by
 /// position); KPL (index 5) is a working column that is not stored. ISKLRBR is the balance item
 /// (sklop) of the row, as the balance audit (Revizija) reads it.
 /// </summary>
 [Obfuscation(Exclude = true)]
 public class TBilanca : BaseDAL
 {
  public TBilanca()
  {
   Table.TableName = "Bilanca";
   Polje = new string[] { "ID", "POCETNO", "POTRAZUJE", "DUGUJE", "SALDO_D", "KPL", "SALDO_P", "NEIZISPISA", "DATUM", "KONTO", "NAZIV", "S_RA_P", "S_TG_P", "S_RA_D", "S_TG_D", "ISKLRBR" };
   Data.AddTableColumns(Table, Polje);
   foreach (string c in new string[] { "POCETNO", "POTRAZUJE", "DUGUJE", "SALDO_D", "SALDO_P", "NEIZISPISA" })
    Table.Columns[c].DefaultValue = 0.0;

   SelectCmnd.CommandText = "SELECT ID, POCETNO, POTRAZUJE, DUGUJE, SALDO_D, SALDO_P, NEIZISPISA, DATUM, KONTO, NAZIV, S_RA_P, S_TG_P, S_RA_D, S_TG_D, ISKLRBR FROM BILANCA WHERE ID > 0";
   InsertCmnd.CommandText = "INSERT INTO BILANCA(DATUM, KONTO, NAZIV, POCETNO, POTRAZUJE, DUGUJE, SALDO_D, SALDO_P, NEIZISPISA) " +
    "VALUES(@DATUM, @KONTO, @NAZIV, @POCETNO, @POTRAZUJE, @DUGUJE, @SALDO_D, @SALDO_P, @NEIZISPISA)";
   AddParams(InsertCmnd);
   UpdateCmnd.CommandText = "UPDATE BILANCA SET DATUM=@DATUM, KONTO=@KONTO, NAZIV=@NAZIV, POCETNO=@POCETNO, POTRAZUJE=@POTRAZUJE, " +
    "DUGUJE=@DUGUJE, SALDO_D=@SALDO_D, SALDO_P=@SALDO_P, NEIZISPISA=@NEIZISPISA WHERE ID=@Original_ID";
   AddParams(UpdateCmnd);
   UpdateCmnd.Parameters.Add(new FbParameter("@Original_ID", FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
   DeleteCmnd.CommandText = "DELETE FROM BILANCA WHERE ID=@Original_ID";
   DeleteCmnd.Parameters.Add(new FbParameter("@Original_ID", FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
  }

  static void AddParams(FbCommand cmd)
  {
   cmd.Parameters.Add(new FbParameter("@DATUM", FbDbType.Date, 0, "DATUM"));
   cmd.Parameters.Add(new FbParameter("@KONTO", FbDbType.VarChar, 20, "KONTO"));
   cmd.Parameters.Add(new FbParameter("@NAZIV", FbDbType.VarChar, 60, "NAZIV"));
   foreach (string c in new string[] { "POCETNO", "POTRAZUJE", "DUGUJE", "SALDO_D", "SALDO_P", "NEIZISPISA" })
    cmd.Parameters.Add(new FbParameter("@" + c, FbDbType.Double, 8, c));
  }
 }
}
