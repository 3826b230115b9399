/*
 * Opens the base ObvezePotraz form unchanged: Vrsta stays "DUGOVANJA", the captions keep their
 * defaults, and rows outside MaxDob are renamed "NAZIV".
 */
using System;
using System.Windows.Forms;

namespace Altetro
{
    public class UraObveze : ObvezePotraz
    {
        //---------------------------------------------------------------------------
        public UraObveze()
        {
        }
        //---------------------------------------------------------------------------
        [STAThread]
        public static DialogResult Run()
        {
            // Run blocks until the dialog closes and returns its DialogResult.
            UraObveze po = new UraObveze();
            return po.ShowDialog();
        }
        //---------------------------------------------------------------------------
    }
}
//---------------------------------------------------------------------------
