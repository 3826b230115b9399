namespace Altetro
{
  public partial class User
  {
    /// <summary>The way of payment a new premises gets (ProstorKom): by decision.</summary>
    public static string Rjes = "Rješenje";

    /// <summary>
    /// The condition that keeps the premises of the working year and before (appended to
    /// TProstor's select in ProstorKom).
    /// </summary>
    public static string FiscWhereST
    {
      get { return " WHERE (Datum IS NULL OR EXTRACT(YEAR FROM Datum) <= " + Godina + ")"; }
    }
  }
}
