/*
 * A JOPPD dialog variant labelled as a calculation for supplementing M4O. The user picks a start
 * date (PoDat) and an end date (Datum), and leaving Datum reloads payout rows from Firebird for
 * that range. The rows are then numbered and grouped, and sides B and A and the Obrazac view are
 * rebuilt. The report mark defaults to the two-digit year plus day of year, and its validator
 * turns an edited mark back into DatumIzv. ReadJOPPDdata does the same load without the Poziv
 * filter and returns false when nothing matches.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Radi JOPPD za dopunu obrasca M4O
    /// </summary>
    public class PlaNopJOPPD : PlaJOPPD
    {
        public PlaNopJOPPD()
        {
            Label2.Text = "II. Izračun plaće : Nedostajući izračuni";
            Label4.Text = "IZRAČUN ZA DOPUNU M4O ZA PROVJERU UREDNOSTI";
            PoDat.Visible = true;
            Datum.Left = 328;
            Oznaka.ReadOnly = false;
            Oznaka.Validating += new System.ComponentModel.CancelEventHandler(tOznaka_Validating);
            Help.HelpNamespace = User.WebHelp + "#Plaće_Obrasci_JOPPD";
            // Subtracting today's day of month lands on the last day of the previous month.
            Datum.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
            // Replaces the first two characters of the date text, so with a dd.MM.yyyy display the
            // start date reads "01.MM.yyyy".
            PoDat.Text = "01" + Datum.Text.Substring(2);
        }

        [STAThread]
        public new static DialogResult Run()
        {
            PlaNopJOPPD dialog = new PlaNopJOPPD();
            return dialog.ShowDialog();
        }

        protected override void Datum_Leave(object sender, EventArgs e)
        {
            // Leaving while Odustat or PoDat holds focus does nothing, so moving between the two
            // date boxes does not reload.
            if (Odustat.Focused || PoDat.Focused)
                return;

            DatumIzv = DateTime.Now;
            // Two-digit year from the dd.MM.yyyy text plus the day of year padded to three digits;
            // day 36 gives a mark ending in 036.
            OznakaIzv = DateTime.Now.ToString("dd.MM.yyyy").Substring(8) + DateTime.Now.DayOfYear.ToString("000");
            Oznaka.Text = OznakaIzv;

            // Old rows are cleared so the fill does not append to the previous selection.
            if (Isplate.Count > 0)
                tIsplate.Table.Clear();

            var statement = new System.Text.StringBuilder("");
            statement.Append("SELECT i.Is001, i.Is002, i.Is003, i.Is004, i.Is005, i.Is006, i.Is007, i.Is008, i.Is009," +
                "i.Is010, i.Is011, i.Is012, i.Is013, i.Is014, i.Is015, i.Is016, i.Is017, i.Is018," +
                "i.Is019, i.Is020, i.Is021, ");
            statement.Append("p.Os003, os1.Os072, os1.Os001, os1.Os008, os1.os017, os0.Os044, os0.Os048," +
                "(SELECT trim(os002)||\" \"||trim(os001) FROM osobe where os022 > 0 and os026='1')," +
                "(SELECT min(os003) FROM osobe where os022 > 0 and os026='1')");
            statement.Append(" FROM isplate i, primpl p, osobe os1, osobe os0" +
                " WHERE i.Is023 = '0000'" +
                " AND p.Id = i.IdRad AND os1.ID = i.IdRad AND os0.ID = 1");
            // Loads only rows whose Is005 lies inclusively between the two bound values; Poziv = 1
            // narrows them further.
            statement.Append(" AND i.Is005 between @od AND @do");
            statement.Append(" AND i.Poziv = 1");
            statement.Append(" ORDER BY 1,2,3,6");
            tIsplate.SelectCmnd.CommandText = statement.ToString();
            SetDateParameters();
            tIsplate.Da.Fill(tIsplate.Table);

            if (Isplate.Count == 0)
            {
                Javi.Poruka("Nema zapisa za izvješće!");
                Odustat.Focus();
                return;
            }

            // Side B runs first: it numbers rows, sets group numbers and counts persons before
            // side A and the Obrazac view are built.
            CalcStranaB();
            CalcStranaA();
            FillObrazac();

            if (StranaA.Visible)
                StranaA.Focus();
        }

        /// <summary>
        /// Priprema podataka za M4O obrazac (bez doprinosa)
        /// </summary>
        /// <returns>false ako nema zapisa</returns>
        protected virtual bool ReadJOPPDdata()
        {
            //ponisti podatke
            if (Isplate.Count > 0)
                tIsplate.Table.Clear();

            var statement = new System.Text.StringBuilder("");
            statement.Append("SELECT i.Is001, i.Is002, i.Is003, i.Is004, i.Is005, i.Is006, i.Is007, i.Is008, i.Is009," +
                "i.Is010, i.Is011, i.Is012, i.Is013, i.Is014, i.Is015, i.Is016, i.Is017, i.Is018," +
                "i.Is019, i.Is020, i.Is021, ");
            statement.Append("p.Os003, os1.Os072, os1.Os001, os1.Os008, os1.os017, os0.Os044, os0.Os048," +
                "(SELECT os002||\" \"||os001 FROM osobe where os022 > 0 and os026='1')," +
                "(SELECT os020 FROM osobe where os022 > 0 and os026='1')");
            statement.Append(" FROM isplate i, primpl p, osobe os1, osobe os0" +
                " WHERE i.Is023 = '0000'" +
                " AND p.Id = i.IdRad AND os1.ID = i.IdRad AND os0.ID = 1");
            statement.Append(" AND i.Is005 between @od AND @do");
            statement.Append(" ORDER BY 1,2,3,6");
            tIsplate.SelectCmnd.CommandText = statement.ToString();
            SetDateParameters();
            tIsplate.Da.Fill(tIsplate.Table);

            // With no rows, Javi.Poruka reports it, focus returns to Datum and the caller gets
            // false.
            if (Isplate.Count == 0)
            {
                Javi.Poruka("Nema zapisa za izvješće!");
                Datum.Focus();
                return false;
            }

            return true;
        }

        private void SetDateParameters()
        {
            var cmd = tIsplate.SelectCmnd;
            // Cleared first so repeated loads do not stack duplicate @od and @do parameters.
            cmd.Parameters.Clear();

            var odDat = cmd.CreateParameter();
            odDat.ParameterName = "@od";
            // Both values are the displayed text of the date boxes, not DateTime values.
            odDat.Value = PoDat.Text;
            cmd.Parameters.Add(odDat);

            var doDat = cmd.CreateParameter();
            doDat.ParameterName = "@do";
            doDat.Value = Datum.Text;
            cmd.Parameters.Add(doDat);
        }

        /// <summary>
        /// Korisničke formule za B-stranicu
        /// </summary>
        protected override void CalcStranaB()
        {
            BrojOsoba = 0;
            string oib = "";
            int pp = 1;
            int row = 1;
            foreach (DataRowView drv in Isplate)
            {
                // A person is counted whenever OIB differs from the previous row, so a person's
                // rows count once only if they are adjacent.
                if (oib != drv["OIB"].ToString())
                {
                    oib = drv["OIB"].ToString();
                    BrojOsoba++;
                }

                drv.BeginEdit();
                drv["PP"] = pp;
                drv["Red"] = row++;
                // Red runs from 1, and PP rises when the next Red is a multiple of 6 and still
                // below the row count. Records 1–5 get PP 1, 6–11 PP 2, 12–17 PP 3. With exactly 6
                // rows, record 6 stays in PP 1.
                if (row % 6 == 0 && row < Isplate.Count) pp++;

                string isplata, offset = drv["Is011"].ToString().Trim();

                isplata = drv["Is019"].ToString().Trim();
                // Is019 and Is011 are replaced by Udf.Model05 of their trimmed text prefixed with
                // '+'; offset holds the Is011 text read before the overwrite.
                drv["Is019"] = Udf.Model05("+" + isplata);
                drv["Is011"] = Udf.Model05("+" + offset);
                drv["VrstaR"] = 0;
                // Every row gets the period start and end text and a zero VrstaR, and Isl010
                // copies Os072.
                drv["DatObr"] = PoDat.Text;
                drv["NazObr"] = Datum.Text;
                drv["Isl010"] = drv["Os072"];
                drv.EndEdit();
            }
        }

        private void tOznaka_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The first two characters are the year after 2000 and the rest the day of year. A
                // mark ending 001 gives 1 January and 032 gives 1 February of that year.
                DateTime pocetak = Convert.ToDateTime("01.01.20" + Oznaka.Text.Substring(0, 2));
                int dani = Convert.ToInt16(Oznaka.Text.Substring(2)) - 1;
                DatumIzv = pocetak.AddDays(dani);
                Javi.Poruka("Datum izvješća: " + DatumIzv.ToString("dd.MM.yyyy"));
            }
            catch
            {
                // Any parse failure, such as a mark that is too short or contains non-digits,
                // shows a warning and cancels, so focus stays in the box.
                Javi.Poruka(Poruka.Upozorenje, "Neispravna oznaka izvješća!");
                e.Cancel = true;
            }
        }
    }
}
