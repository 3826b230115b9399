using System.Reflection;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Settings menu, "Provjera verzije programa": shows the program's version and, where the update
    /// server can be reached, lets Web check for a newer one.
    /// </summary>
    public class SetVer
    {
        public static DialogResult Run()
        {
            User.Verzija = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (!Web.IsOnline())
                return Javi.Poruka(Poruka.Upozorenje, "Verzija programa: " + User.Verzija + "\n" + Strings.Webnetwork);
            Web.CheckAplikacije();
            return Javi.Poruka("Verzija programa: " + User.Verzija);
        }
    }
}
