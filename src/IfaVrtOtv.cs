/*
 * Loads the rows for one entered date into a table that backs the inherited Racuni view, then
 * recomputes totals and reloads the combo items. Closing a row calls the inherited ZatRac,
 * refreshes the totals and hides the closing panel. RacOtvRep builds a report from such a form: it
 * reuses the form's Racuni view, copies its totals into summary labels, and takes the title,
 * column set and PDF path from Vrsta, the date text and the selected combo item. The form's date
 * and combo selection must therefore be set before the report is constructed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Text;
using Altetro.Kom;

namespace Altetro
{
    public class IfaVrtOtv : RacOtv
    {
        private TKfa tkfa;

        public IfaVrtOtv()
        {
            Vrsta = q.CASH_IFAK;
            this.tkfa = new TKfa();
            string[] dataFields = { q.IO, q.IME, q.IZNOS, q.MIO, q.DATUM, q.DATPLA, "Razlika", "Protekli", "NazivIznos", "NazivPlaceno", "NazivRazlika" };

            Data.AddTableColumns(this.tkfa.Table, dataFields);
            // The view is created once over the same table, so the Clear and refill in
            // Datum_Validated update it without rebinding.
            this.Racuni = new DataView(this.tkfa.Table);
        }

        [STAThread]
        public static DialogResult Run()
        {
            IfaVrtOtv thisform = new IfaVrtOtv();
            return thisform.ShowDialog();
        }

        protected override void Datum_Validated(object sender, EventArgs e)
        {
            DateTime datumUnosa;
            // An unparsable date returns before the table is touched, so the rows and totals
            // already loaded stay as they were.
            if (!DateTime.TryParse(Datum.Text, out datumUnosa))
            {
                return;
            }

            StringBuilder sb = new StringBuilder(q.SELECT_);

            sb.Append(q.KIO + q.KIME);     // uplatitelj IO, ime uplatitelja
            sb.Append(q.KIZNOS + q.KMIO);  // iznos racuna, majka IO
            sb.Append(q.KDATUM);           // DATE po nosu
            // The raw Datum text, not the parsed date, is concatenated into the SQL in two places.
            sb.Append(q.FROMAS + Datum.Text + q.JKUMAORG);
            sb.Append(q.WHEREMV + Datum.Text + q.TANDKUMAV);
            sb.Append(q.ORDERBMIO);

            // Clearing first keeps rows from an earlier date out of the new result.
            this.tkfa.Table.Clear();
            Data.FillTable(this.tkfa.Table, sb.ToString()); // puni se tkfa

            // Totals and combo items are rebuilt only after the fill, so they reflect the new
            // rows.
            SumaryFieldFill();
            CBoxItems(q.CASH_IFAK);
        }

        protected override void Zatvorit_Click(object sender, EventArgs e)
        {
            ZatRac(q.CASH_IFAK, row, PLACENO.Value, DATPLA.Text);
            // Totals are recomputed after closing, so the summary shows the changed row before the
            // panel is hidden.
            SumaryFieldFill();
            PnZat.Visible = false;
        }
    }

    public class RacOtvRep : ComboReport
    {
        private RacOtv rform;
        public RacOtvRep(RacOtv Rform)
        {
            this.rform = Rform;

            // The report shares the form's DataView, so it prints the rows in the view's current
            // state.
            dataView = rform.Racuni;
            this.Naslov.Text = "UPLATE POTRAŽIVANJA";
            // putanja  - pdf file
            string DirArhiv = q.ARHIVA + this.rform.Vrsta + q.ZATVORENI;
            if (this.rform.Vrsta == q.CASH_IFAK)
            {
                this.Naslov.Text = "UPLATE K IFAKOVIMA"; // novi naslov
            }
            else
            {
                GroupHeader.Labels[0].Text = q.RACUNDJECE;
            }

            // SelectedItem is dereferenced here and in the file name, so a combo selection must
            // exist when the report is built.
            pNaslov.Text = q.V_RACUNI + this.rform.CBox.SelectedItem.ToString().Trim() + q.OD + this.rform.Datum.Text;
            string fileName = q.V_UPLREGPO + this.rform.Datum.Text + q.V_RACSREDOTV + this.rform.CBox.SelectedItem.ToString().Trim();

            PdfFilePath = Udf.GetArhivaDir(DirArhiv) + fileName;
            // definicija naslova kolona
            if (this.rform.Vrsta == q.CASH_IFAK)
            {
                // The CASH_IFAK form gets eight columns; every other Vrsta gets a seven-column
                // set.
                Columns = new string[] { q.COLRBSIP, q.COLNAZIV, q.COLMIO, q.COLIZNOS, q.COLPLACENO, q.COLRAZ, q.COLDATUM, q.COLDATPLA };
            }
            else
            {
                Columns = new string[] { q.C_COLRBSIP, q.C_COLNAZIV, q.C_COLMIO, q.C_COLIZNOS, q.C_COLPLACENO, q.C_COLRAZ, q.C_COLDROPT };
            }

            // prepisati Labele
            SumaryBand.Labels[0].Text = q.V_IZNOS_NASLOVA;
            SumaryBand.Labels[0].Left -= 50;
            SumaryBand.Labels[0].Width += 50;
            // IsData is cleared and the text is copied from the form's total fields, so these
            // labels print the totals exactly as the form shows them.
            SumaryBand.Labels[1].IsData = 0;
            SumaryBand.Labels[1].Text = rform.TotIZNOS.Text;
            SumaryBand.Labels[2].IsData = 0;
            SumaryBand.Labels[2].Text = rform.TotPLACENO.Text;
            SumaryBand.Labels[3].IsData = 0;
            SumaryBand.Labels[3].Text = rform.TotRAZLIKA.Text;

            // Any selection past index 0 sets both band heights to zero, so the group header and
            // summary print only for the first combo item.
            if (rform.CBox.SelectedIndex > 0)
            {
                // sakrivamo Header za sumaciju ako se izvlači pojedinacni cash
                GroupHeader.Height = 0; //sakrivam header
                SumaryBand.Height = 0; //sakrivam footer
            }
        }
    }
}
