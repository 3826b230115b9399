using System;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Settings menu, "Provjera operativnog sistema": shows the operating system and runtime that the
    /// program runs on.
    /// </summary>
    public class SetOper
    {
        public static DialogResult Run()
        {
            return Javi.Poruka("Operativni sustav: " + Environment.OSVersion +
                (Environment.Is64BitOperatingSystem ? " (64-bit)" : " (32-bit)") +
                "\nRačunalo: " + SystemInformation.ComputerName +
                "\n.NET: " + Environment.Version +
                "\nBaza: " + User.Server + ":" + User.DataBase);
        }
    }
}
