/*
 * Static helpers that add named row values into running totals, combine six-element total arrays,
 * merge semicolon-separated codes, and add a paid amount to one stored TKfa or TUra record,
 * marking it storno when little remains.
 */
using System; 
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
 public class KomData
 {
  /// <summary>
  /// Adds row[SumPolja[i]] to Suma[i] in place and returns that same array, so Suma needs at least
  /// SumPolja.Length slots.
  /// </summary>
  public static double[] AddSumPoplja(DataRowView row, string[] SumPolja, double[] Suma)
  {
   for (int i = 0; i < SumPolja.Length; i++)
    Suma[i] += Convert.ToDouble(row[SumPolja[i]]);
   return Suma;
  }
  /// <summary>
  /// Presence is a substring test: with Izvor "AB" and iv "B" nothing is appended, and an empty
  /// piece is never appended either.
  /// </summary>
  public static string AddIzvor(string Izvor, string iv)
  {
   if (Izvor == "")
    Izvor = iv;
   else if (iv.Length == 1)
   {
    if (Izvor.IndexOf(iv) == -1)
     Izvor += ";" + iv;
   }
   else
   {
    string[] ivs = iv.Split(new char[] { ';' });
    for (int i = 0; i < ivs.Length; i++)
     if (Izvor.IndexOf(ivs[i]) == -1)
      Izvor += ";" + ivs[i];
   }
   return Izvor;
  }
  public static double[] AddSuma(double[] suma1, double[] suma2)
  {
   double[] sum = new double[6];
   for (int i = 0; i < 6; i++)
    sum[i] = suma1[i] + suma2[i];
   return sum;
  }
  public static double[] DifSuma(double[] suma1, double[] suma2)
  {
   double[] sum = new double[6];
   for (int i = 0; i < 6; i++)
    sum[i] = suma1[i] - suma2[i];
   return sum;
  }
  /// <summary>
  /// The adapter's SELECT must have no WHERE, since one is appended here; if no row matches nothing
  /// is written, else storno becomes 1 once ukPPP minus the new ukZat is at most 0.01, e.g. 100 -
  /// 99.995.
  /// </summary>
  public static void ZatvoriRac(int rac, string broj, string datum, double iznos, DateTime datZat)
  {
   FbDataAdapter da = null;
   DataTable tbl = null;
   switch (rac)
   {
    case (int)OznVrRac.urInt:
     TUra objUra = new TUra();
     da = objUra.Da;
     tbl = objUra.Table;
     break;
    case (int)OznVrRac.kfa:
     TKfa objKfa = new TKfa();
     da = objKfa.Da;
     tbl = objKfa.Table;
     break;

   }
   string SelectCommandText = da.SelectCommand.CommandText;
   SelectCommandText += " where broj=@Broj and datum=@Datum";
   da.SelectCommand.CommandText = SelectCommandText;
   da.SelectCommand.Parameters.AddWithValue("@Broj", broj);
   da.SelectCommand.Parameters.AddWithValue("@Datum", datum);
   da.Fill(tbl);
   DataView dv = new DataView(tbl);
   if (dv.Count > 0)
   {
    DataRowView row = dv[0];
    row.BeginEdit();
    double ukZat = Convert.ToDouble(row["ukZat"]);
    ukZat += iznos;
    row["ukZat"] = ukZat;
    row["datZat"] = datZat;
    if (Convert.ToDouble(row["ukPPP"]) - ukZat <= 0.01)
     row["storno"] = 1;
    row.EndEdit();
    da.Update(tbl);
   }
  }
 }
}
