namespace Altetro
{
    public partial class User
    {
        // The firm's web address on the letter-head of invoices (myReport.Zaglavlje); none is set.
        public static string Web = "";
    }
}
