namespace Altetro
{
  /// <summary>
  /// User members the ledger forms read.
  /// </summary>
  public partial class User
  {
    /// <summary>The font family of the ledger's lists.</summary>
    public static string FormFont = "Microsoft Sans Serif";
    /// <summary>The client name a bank line shows before its account is found: none.</summary>
    public static string cSlovima = "";
  }
}
