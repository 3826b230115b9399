/*
 * Payroll report helpers that query the database through table wrapper objects and return a
 * derived value: a code built from a date, the yearly hours fund, a worker count from summed
 * hours, and the number of distinct employees paid in a month. Each method builds its SQL, puts it
 * in a fresh wrapper's select command, fills that wrapper's table and reads the result through a
 * DataView, so the methods share no state.
 */
#region using

using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

#endregion

namespace Altetro
{
   public class PlaData
	{
     #region JOPPD

     /// <summary>
     /// Gives the two-digit year followed by the three-digit day of the year. For example,
     /// "2024-03-01" gives "24" + "061" = "24061". The string is parsed with Convert.ToDateTime
     /// under the current culture.
     /// </summary>
     public static string JoppdBroj(string Datum)
     {
      DateTime broj = Convert.ToDateTime(Datum);
      return broj.ToString("dd.MM.yyyy").Substring(8) +
             broj.DayOfYear.ToString("d3");
     }

     public static int FondSati(string Godina)
     {
			// Uses June 1 of the given year. For example, "2024" gives 2024-06-01.
			string Datum = Godina + "-06-01";
      TPladef Tpladef = new TPladef();
      DataView Pladef = new DataView(Tpladef.Table);

      StringBuilder sb = new StringBuilder("");
      sb.Append("SELECT FIRST 1 Pladef.Fond_sati ");
      sb.Append("FROM Pladef ");
      sb.Append("WHERE Pladef.Datum <= " + "'" + Datum + "'" + " ");
      sb.Append("ORDER BY Pladef.Datum DESC");
      Tpladef.SelectCmnd.CommandText = sb.ToString();
      Tpladef.Da.Fill(Tpladef.Table);
      // Uses the latest Fond_sati dated on or before June 1, and throws if no row qualifies.
      return Convert.ToInt32(Pladef[0]["Fond_sati"]);
     }

     public static int RadniSati(string Godina,int fondSati)
     {
			string Datum = Godina + "-06-01";
      TPlabruto Tplabruto = new TPlabruto();
      DataView Plabruto = new DataView(Tplabruto.Table);

      StringBuilder sb = new StringBuilder("");
      sb.Append("SELECT Plabruto.Sati ");
      sb.Append("FROM Plabruto ");
      sb.Append("WHERE Plabruto.Datum = " + "'" + Datum + "'" + " ");
      if (Plabruto.Count > 0)
         Tplabruto.Table.Clear();
  
      Tplabruto.SelectCmnd.CommandText = sb.ToString();
      Tplabruto.Da.Fill(Tplabruto.Table);
      double SveRadniSati = 0;
      foreach(DataRowView Row in Plabruto)
          SveRadniSati = SveRadniSati + Convert.ToDouble(Row["Sati"]);
      // The cast applies to the total before the division, so this is integer division: 3456.5
      // hours with a fund of 2000 gives 3456 / 2000 = 1. A fund of 0 throws.
      return (int) SveRadniSati/fondSati;
     }

     public static string BrojZaposlenih(string Godina,string mjesec)
     {
      // The month's first and last day. For example, "2024" and "03" give 2024-03-01 and 2024-03-31.
      DateTime Datum = new DateTime(Convert.ToInt32(Godina), Convert.ToInt32(mjesec), 1);
      TIsplate Tisplate = new TIsplate();
      DataView Isplate = new DataView(Tisplate.Table);

      StringBuilder sb = new StringBuilder("");
      sb.Append("SELECT DISTINCT Isplate.Radnik ");
      sb.Append("FROM Isplate ");
      sb.Append("WHERE Isplate.Datum BETWEEN " + "'" + Datum.ToString("yyyy-MM-dd") + "' AND '" + Datum.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd") + "'" + " ");
      if (Isplate.Count > 0)
        Tisplate.Table.Clear();
  
      Tisplate.SelectCmnd.CommandText = sb.ToString();
      Tisplate.Da.Fill(Tisplate.Table);
      // One row per employee, so an employee with two payouts in the month is counted once.
      return Isplate.Count.ToString();
     }
     #endregion

    }
}
