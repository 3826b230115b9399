namespace Altetro
{
    /// <summary>
    /// Names the asset card's report takes: the archive folder of its PDF and its title.
    /// </summary>
    public static class Global
    {
        /// <summary>The archive folder of the fixed assets.</summary>
        public static string SecureDir() { return "DI"; }

        /// <summary>The title of the asset card, before the inventory number.</summary>
        public static string NaslovDugKart() { return "KARTICA DUGOTRAJNE IMOVINE - INV. BROJ "; }
    }
}
