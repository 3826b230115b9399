namespace Altetro
{
    public partial class Udf
    {
        /// <summary>The assets in use by the end of the working year.</summary>
        public static string FilterByGodina() { return "Datum <= #12/31/" + User.Godina + "#"; }

        /// <summary>The write-offs of the chosen inventory number: none until one is chosen.</summary>
        public static string FilterByInventurni() { return "kol_pod = ''"; }

        /// <summary>The start of a fixed-assets form's title, before the firm's name.</summary>
        public static string UstanoveOd() { return "Dugotrajna imovina ustanove "; }

        /// <summary>The end of the asset card's title: it is a view for looking through.</summary>
        public static string Webbrowser() { return " - pregled"; }

        /// <summary>The font family of the fixed-assets forms.</summary>
        public static string FontName() { return "Times New Roman"; }
    }
}
