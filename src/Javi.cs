using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Kinds of message that Javi.Poruka shows.
    /// </summary>
    public class Poruka
    {
        public const int Informacija = 1, Upozorenje = 2, Pitanje = 3;
    }

    /// <summary>
    /// The kinds of message as the controls name them.
    /// </summary>
    public class JM
    {
        public const int Info = Poruka.Informacija, Warn = Poruka.Upozorenje, Ask = Poruka.Pitanje;
    }

    /// <summary>
    /// Texts of the common questions.
    /// </summary>
    public class Poruke
    {
        public const string Erase = "Obrisati označene zapise?";
        public const string AreYouSure = "Jeste li sigurni?";
    }

    /// <summary>
    /// Shows the program's messages: 1 information, 2 warning, 3 a question answered Yes or No.
    /// </summary>
    public class Javi
    {
        /// <summary>
        /// Where set, it answers in place of the message box (kind, text); a test sets it.
        /// </summary>
        public static Func<int, string, DialogResult> Odgovor;

        public static DialogResult Poruka(string text)
        {
            return Poruka(Altetro.Poruka.Informacija, text);
        }

        public static DialogResult Poruka(int vrsta, string text)
        {
            if (Odgovor != null) return Odgovor(vrsta, text);
            switch (vrsta)
            {
                case Altetro.Poruka.Upozorenje:
                    return MessageBox.Show(text, User.ImePrograma, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                case Altetro.Poruka.Pitanje:
                    return MessageBox.Show(text, User.ImePrograma, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                default:
                    return MessageBox.Show(text, User.ImePrograma, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Asks before a file or record is replaced; Yes goes on.
        /// </summary>
        public static DialogResult Pitaj(string text)
        {
            return Poruka(Altetro.Poruka.Pitanje, text);
        }
    }

    /// <summary>
    /// Texts and names of the update server's calls (Web).
    /// </summary>
    public class Strings
    {
        public const string Demo = "Demo";
        public const string ExtExe = ".exe", ExtBck = ".bck", ExtTmp = ".tmp";
        public const string NaNadan = "NA DAN";
        public const string Webnetwork = "Provjera nove verzije nije uspjela: nema veze s poslužiteljem.";
        public const string Webdownload = "Preuzimanje nove verzije nije uspjelo.";
        public const string Webpages = "http://www.updates.example";
    }
}
