using System;
using System.Data;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Obligations (IzvestMenu "Obveze"): the partners' open amounts as of the date in Datum, as
    /// ObvezePotraz lists them. The year-end report (Iproracun) runs the calculation for its end
    /// date and reads the result through TablaExc.
    /// </summary>
    public class Obveze : ObvezePotraz
    {
        public DataView TablaExc;

        [STAThread]
        public static DialogResult Run()
        {
            Obveze f = new Obveze();
            return f.ShowDialog();
        }

        public new void CalcObveze()
        {
            base.CalcObveze();
            TablaExc = TablaPrt;
        }
    }
}
