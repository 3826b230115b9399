using System;
using System.Data;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
 /// <summary>
 /// The ledger postings (table GK): one journal line a row, its account (KONTO) with the debit
 /// and credit amounts, the contra account and partner of the order form, the document number and
 /// date. GODINA and MJESEC follow from the date unless the row gives them (MJESEC 0 is the
 /// opening balance). The select has no WHERE, so callers append their own filter.
 /// </summary>
 [Obfuscation(Exclude = true)]
 public class TGk : BaseDAL
 {
  public TGk()
  {
   Table.TableName = "Gk";
   Polje = new string[] { "ID", Gk.RedniBroj, Gk.Br, Gk.Datum, "GODINA", "MJESEC", Gk.KodKnjiz, TKgk.Opis,
    Gk.Konto, Gk.Konto2, NalStavka.Duguje, NalStavka.Potrazuje, NalStavka.Partner, NalStavka.Kolicina,
    NalStavka.Jedinica, Gk.OpUnos, "KPL", "POZICIJA", "VRVEZ" };
   Data.AddTableColumns(Table, Polje);
   Table.Columns[NalStavka.Duguje].DefaultValue = 0.0;
   Table.Columns[NalStavka.Potrazuje].DefaultValue = 0.0;
   // The amount of a line, whichever side it stands on (a line without one is dropped on print):
   // editing a side sets it; a query may bring it as it is (GkKontoSub's postings).
   Table.Columns.Add(Gk.Iznos, typeof(double)).DefaultValue = 0.0;
   // GkSubKonto's running totals of a line and the balance they leave (SALDO, which a query
   // such as PrebojList's may bring as it is).
   foreach (string c in new[] { "UkDuguje", "UkPotrazuje", "SALDO" }) Table.Columns.Add(c, typeof(double)).DefaultValue = 0.0;
   Table.ColumnChanged += (s, e) =>
   {
    if (e.Column.ColumnName == NalStavka.Duguje || e.Column.ColumnName == NalStavka.Potrazuje)
     e.Row[Gk.Iznos] = Num(e.Row[NalStavka.Duguje]) + Num(e.Row[NalStavka.Potrazuje]);
    if (e.Column.ColumnName == "UkDuguje" || e.Column.ColumnName == "UkPotrazuje")
     e.Row["SALDO"] = Num(e.Row["UkDuguje"]) - Num(e.Row["UkPotrazuje"]);
   };

   SelectCmnd.CommandText = "SELECT " + string.Join(", ", Polje) + " FROM GK";
   InsertCmnd.CommandText = "INSERT INTO GK(RB, BR, DATUM, GODINA, MJESEC, KODKNJIZ, OPIS, KONTO, KONTO2, DUGUJE, POTRAZUJE, " +
    "PARTNER, KOLICINA, JEDINICA, OPUNOS, KPL, POZICIJA) VALUES(@RB, @BR, @DATUM, " +
    "COALESCE(@GODINA, EXTRACT(YEAR FROM CAST(@DATUM AS DATE))), COALESCE(@MJESEC, EXTRACT(MONTH FROM CAST(@DATUM AS DATE))), " +
    "@KODKNJIZ, @OPIS, @KONTO, @KONTO2, COALESCE(CAST(@DUGUJE AS DOUBLE PRECISION), 0), COALESCE(CAST(@POTRAZUJE AS DOUBLE PRECISION), 0), @PARTNER, @KOLICINA, @JEDINICA, @OPUNOS, @KPL, @POZICIJA)";
   AddParams(InsertCmnd);
   UpdateCmnd.CommandText = "UPDATE GK SET RB=@RB, BR=@BR, DATUM=@DATUM, GODINA=COALESCE(@GODINA, EXTRACT(YEAR FROM CAST(@DATUM AS DATE))), " +
    "MJESEC=COALESCE(@MJESEC, EXTRACT(MONTH FROM CAST(@DATUM AS DATE))), KODKNJIZ=@KODKNJIZ, OPIS=@OPIS, KONTO=@KONTO, KONTO2=@KONTO2, " +
    "DUGUJE=COALESCE(CAST(@DUGUJE AS DOUBLE PRECISION), 0), POTRAZUJE=COALESCE(CAST(@POTRAZUJE AS DOUBLE PRECISION), 0), PARTNER=@PARTNER, KOLICINA=@KOLICINA, JEDINICA=@JEDINICA, " +
    "OPUNOS=@OPUNOS, KPL=@KPL, POZICIJA=@POZICIJA WHERE ID=@Original_ID";
   AddParams(UpdateCmnd);
   UpdateCmnd.Parameters.Add(new FbParameter("@Original_ID", FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
   DeleteCmnd.CommandText = "DELETE FROM GK WHERE ID=@Original_ID";
   DeleteCmnd.Parameters.Add(new FbParameter("@Original_ID", FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
  }

  static double Num(object o) { double v; return o is double ? (double)o : double.TryParse(Convert.ToString(o), out v) ? v : 0; }

  static void AddParams(FbCommand cmd)
  {
   Param(cmd, "RB", FbDbType.Integer, Gk.RedniBroj);
   Param(cmd, "BR", FbDbType.VarChar, Gk.Br);
   Param(cmd, "DATUM", FbDbType.Date, Gk.Datum);
   Param(cmd, "GODINA", FbDbType.SmallInt, "GODINA");
   Param(cmd, "MJESEC", FbDbType.SmallInt, "MJESEC");
   Param(cmd, "KODKNJIZ", FbDbType.VarChar, Gk.KodKnjiz);
   Param(cmd, "OPIS", FbDbType.VarChar, TKgk.Opis);
   Param(cmd, "KONTO", FbDbType.VarChar, Gk.Konto);
   Param(cmd, "KONTO2", FbDbType.VarChar, Gk.Konto2);
   Param(cmd, "DUGUJE", FbDbType.Double, NalStavka.Duguje);
   Param(cmd, "POTRAZUJE", FbDbType.Double, NalStavka.Potrazuje);
   Param(cmd, "PARTNER", FbDbType.VarChar, NalStavka.Partner);
   Param(cmd, "KOLICINA", FbDbType.Double, NalStavka.Kolicina);
   Param(cmd, "JEDINICA", FbDbType.VarChar, NalStavka.Jedinica);
   Param(cmd, "OPUNOS", FbDbType.VarChar, Gk.OpUnos);
   Param(cmd, "KPL", FbDbType.VarChar, "KPL");
   Param(cmd, "POZICIJA", FbDbType.VarChar, "POZICIJA");
  }

  static void Param(FbCommand cmd, string name, FbDbType type, string column)
  {
   cmd.Parameters.Add(new FbParameter("@" + name, type, 0, ParameterDirection.Input, true, 0, 0, column, DataRowVersion.Current, null));
  }
 }
}
