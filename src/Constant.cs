namespace Altetro
{
    /// <summary>
    /// Named texts of the program: titles, and the names of the columns that the forms show.
    /// </summary>
    public static partial class Constant
    {
        // AktivnostTrazi: title and the columns shown.
        public const string AKTIV_TRAZI = "Traženje aktivnosti";
        public const string Sifra = "Sifra";
        public const string OL_NAZIV = "Naziv";

        // KfaTrazi: title before the partner's name, and the columns of the customer's invoices.
        public const string KUP_ABC = "Kupac: ";
        public const string N_SIFRA = "Sifra";
        public const string N_NAZIV = "Naziv";
        public const string KUP_PRIM = "Primatelj";
        public const string KUP_ADMIN = "Admin";
        public const string V_NAZIV = "Vrsta";
        public const string MJESTO = "Mjesto";
    }
}
