namespace Altetro
{
public partial class User {
  /// <summary>
  /// Heading of the consolidated plan reports (PlnOstvaFun in consolidated mode).
  /// </summary>
  public static string GOsnov = "";
}
}
