namespace Altetro
{
    public partial class User
    {
        /// <summary>
        /// Marks a default account code that is not set (MMenu.PostaviPolja).
        /// </summary>
        public static string Nula = "0";
        /// <summary>
        /// Marks a default account code that stands for all accounts.
        /// </summary>
        public static string Svi = "Svi";
    }
}
