/*
 * Builds the plan-by-position report. KreirajIzvještaj loads Finplan, checks IzvjestajIsOk and
 * calls StaroIzvrsenje or StariPlan. It then layers total rows onto the view in passes, where each
 * pass sums the previous one's output. Summary writes classification totals (types 1 to 4) within
 * each SIF_POS and SORT_AKT. SumAkt sums those type-1 rows by SORT_AKT prefix (types 11 to 13),
 * and SumTot2 sums the type-11 rows by SIF_POS prefix (types 22 and 21) while collecting the
 * program total. Every pass writes through Sum, sharing Tip, Grupa, Suma and vIzvore with it.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Altetro
{
    public class PlnPlanPos: PlnPlanList
    {
        /// <summary>
        /// Source codes collected by KomData.AddIzvor from the summed rows; Sum writes at most nine
        /// characters of it and then clears it.
        /// </summary>
        private string vIzvore;
        /// <summary>
        /// Program total summed from the three-character SIF_POS groups and written last as the
        /// type-31 row.
        /// </summary>
        private double[] SumPro;
 
        //Constructor of form
        public PlnPlanPos()
        {
          
            // PlnPlanListRep compares this value with Klase.Msg(13073) to choose its layout;
            // PlnPlanOpci uses that message, and this form sets its own.
            Izvjestaj = Klase.Msg(17344);
            this.Text = Klase.Msg(8120) + User.Naziv + Klase.Msg(17345);
            Naslov.Text =  Klase.Msg(17360);
            Help.HelpNamespace = User.WebHelp + Klase.Msg(17347);
        }
        [STAThread]
        public new static DialogResult Run()
        {
            PlnPlanPos R = new PlnPlanPos();
            return R.ShowDialog();
        }

        //klasni zaglavlja
        protected override void FormaSetup()
        {
            // Both heading sets have eleven entries: the first is built around Godina - 2 to
            // Godina + 2, the second holds the revision columns.
            if (Izmjena == 0)
            {
                Grid.ColArray = new string[] { Klase.Msg(13145), Klase.Msg(13146), Klase.Msg(13148), Klase.Msg(13147), Klase.Msg(13169), Klase.Msg(13160) + (Godina - 2), Klase.Msg(13161) + (Godina - 1), Klase.Msg(13162) + Godina + ".", Klase.Msg(13163) + (Godina + 1), Klase.Msg(13164) + (Godina + 2), Klase.Msg(13165) + Godina + "/" + (Godina - 1) };
            }
            else
            {
                Grid.ColArray = new string[] {Klase.Msg(13145),Klase.Msg(13146),Klase.Msg(13148), Klase.Msg(13147), Klase.Msg(13172), Klase.Msg(13166) + Ostvarenje.Text  ?? "", Klase.Msg(13170) + Godina + ".", Klase.Msg(13171) + Izmjena + ".", Klase.Msg(13086), Klase.Msg(13079) + (Godina + 1) ?? "", Klase.Msg(13080) + (Godina + 2) ?? "" };
            }
        }

        //Posebnitretman kolona
        protected override void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Cells without a value get no tooltip; columns 4 and 7, the two that react to
            // double-clicks below, get one each.
            if (e.Value == null) { return; }

            if (e.ColumnIndex == 4)
            {
                Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = Klase.Msg(13168);
            }

             if (e.ColumnIndex == 7)
            {
                Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = Klase.Msg(13173);
            }
        }

        protected override void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on the header row (RowIndex -1) or on an empty view; the row is taken
            // from Finplan by the grid row index.
            if (Finplan.Count == 0 || e.RowIndex < 0) { return; }
            DataRowView row = Finplan[e.RowIndex];
            //Brisanje reda 
            if (e.ColumnIndex == 4)
            {
                // Column 4 deletes the row from the view's table.
                row.Delete();
            }
            //Preracunaj
            if (e.ColumnIndex == 7)
            {
                row.BeginEdit();
                // Column 7 zeroes the two columns named by the same messages that KreirajIzvještaj
                // passes to CalcIndex.
                row[Klase.Msg(17338)] = 0;
                row[Klase.Msg(17342)] = 0;
                row.EndEdit();
            }
        }

        // Izrada izvjestaja
        protected override void KreirajIzvještaj()
        {
            StringBuilder q = new StringBuilder();
            q.Append(Klase.Msg(13174));
            q.Append(Klase.Msg(13130));
            q.Append(Klase.Msg(13135));
            q.Append(Klase.Msg(13152));
            q.Append(Klase.Msg(13157));
            q.Append(Klase.Msg(17407) + Datum.Text + Klase.Msg(17408));
            q.Append(Klase.Msg(17346));

            tFinplan.Da.SelectCommand.CommandText = q.ToString();
            // Clearing first keeps Fill from adding the new result to rows left from a previous
            // run.
            if (Finplan.Count > 0) { tFinplan.Table.Clear(); }
            tFinplan.Da.Fill(tFinplan.Table);
            if (tFinplan.Table.Rows.Count == 0)
            {
                Javi.Poruka(Klase.Msg(17362));
                return;
            }
            Status = Convert.ToInt16(Finplan[0]["STATUS"]);

            // A false result stops after loading, before any totals are added.
            if (!IzvjestajIsOk()) { return; } // prekoči stvaranje izvještaja ostvarenje izvršenja
            if (Izmjena == 0)
            {
                StaroIzvrsenje();
            }
            if (Izmjena > 0)
            {
                StariPlan();
            }

            Klasifi.RowFilter = Klase.Msg(17356);
            Finplan.Sort = Klase.Msg(17358);

            // Levels 4 to 1; each pass adds only TIP_REDKA 0 rows, so it ignores totals from the
            // passes before. Level 1 must exist before SumAkt runs, because SumAkt sums only
            // type-1 rows.
            Summary(4);
            Summary(3);
            Summary(2);
            Summary(1);

            // ukupni redovi po vrsti rashoda
            Klasifi.RowFilter = "ZAGLAVLJE > 0 and RAZRED = 2";
            // SumAkt sees only rows below type 10. It leaves out SIF_AKT values that sort as
            // strings between K and K999, and rows with VRSTA_RAC of 0 or less.
            Finplan.RowFilter = "TIP_REDKA < 10 and (SIF_AKT < 'K' or SIF_AKT > 'K999')  and VRSTA_RAC > 0";
            SumAkt(6);
            SumAkt(4);
            SumAkt(2);

            // ukupni za projekat , program
            Klasifi.RowFilter = "ZAGLAVLJE = 0 and RAZRED < 3";
            // Only type-11 rows are summed. The TIP_REDKA < 20 filter keeps the type-22 rows from
            // the first pass out of the second, because a DataView leaves out added rows that fail
            // its filter.
            Finplan.RowFilter = "TIP_REDKA < 20";
            SumTot2(5);
            // SumPro restarts at zero before the three-character pass, the only pass that adds to
            // it, so a rerun does not carry over the previous total.
            SumPro = new double[6];
            SumTot2(3);

            Finplan.RowFilter = "";  // ukini filter
            // With the filter removed, the program total joins the view as type 31.
            AddSumaRow("PROGRAM", "UKUPAN IZNOS ZA PROGRAM: ", SumPro, 31, 3);
            Data.CalcIndex(Finplan, Klase.Msg(17338), Klase.Msg(13028), Klase.Msg(17342)); // uključi prvi indeks, a izključi drugi 

        }
       
        /// <summary>
        /// Works as a three-level control break: a change of SIF_POS, else of SORT_AKT, else of the
        /// KLASIFIKACIJA prefix, closes the current group through Sum. Other rows of type 0 add
        /// their amounts and source codes. With BrSimbola 3, moving from 3111 to 3121 under the
        /// same position and activity writes a total for 311.
        /// </summary>
        private void Summary(int BrSimbola)
        {
            Tip = BrSimbola;
            DataRowView row = Finplan[0];

            Grupa = Udf.SubString(row["KLASIFIKACIJA"].ToString(), 0, BrSimbola);
            string Kla = row["SORT_AKT"].ToString() ;
            string sifPos = row["SIF_POS"].ToString();
            string Naz = "";
            Suma = new double[6];
            vIzvore = "";

            for (int r = 0; r < Finplan.Count; r++)
            {
                row = Finplan[r];
                string BskKlasif = Udf.SubString(row["KLASIFIKACIJA"].ToString(), 0, BrSimbola);
                string BskPoj = row["SORT_AKT"].ToString().Trim();
                string pPos = row["SIF_POS"].ToString().Trim();
                if (sifPos != pPos)
                {
                    // A position change resets all three keys, an activity change keeps the
                    // position, and a classification change keeps both.
                    Sum(sifPos, Kla, Grupa, Naz);
                    sifPos = pPos;
                    Kla = BskPoj;
                    Grupa = BskKlasif;
                }
                else if (Kla != BskPoj)   //promjena skupine
                {
                    Sum(sifPos, Kla, Grupa, Naz);
                    Kla = BskPoj;
                    Grupa = BskKlasif; //tekuca se kontrola aktivira
                }
                else if (Grupa != BskKlasif)
                {
                    Sum(sifPos, Kla, Grupa, Naz);
                    Grupa = BskKlasif;
                }
                else 
                {
                    // Naz keeps the NAZIV of the last row read in this branch and is written into
                    // the next total.
                    Naz = row["NAZIV"].ToString();
                    int timb = Convert.ToInt16(row["TIP_REDKA"]);
                    if (timb == 0) // dodaj sumu
                    {
                        Suma = KomData.AddSumPoplja(row, SumPolja, Suma);
                        vIzvore = KomData.AddIzvor(vIzvore, row["OIZVOR_F"].ToString() );
                    }
                }
            }
            Sum(sifPos, Kla, Grupa, Naz);
        }

        /// <summary>
        /// Sums type-1 rows by the first BrSimbola characters of SORT_AKT: 6 gives type 13, 4 gives
        /// type 12, 2 gives type 11, and any other length also gives 13. Each total row gets the
        /// SIF_POS of the first row of its group.
        /// </summary>
        private void SumAkt(int BrSimbola)
        {
            Tip = 13;
            if (BrSimbola == 4) { Tip = 12; }
            if (BrSimbola == 2) { Tip = 11; }
            DataRowView row = Finplan[0];
            Grupa = Udf.SubString(row["SORT_AKT"].ToString(), 0, BrSimbola);
            string sifPos = row["SIF_POS"].ToString();
            Suma = new double[6];
            for (int r = 0; r < Finplan.Count; r++)
            {
                row = Finplan[r];
                string BskAkt = Udf.SubString(row["SORT_AKT"].ToString(), 0, BrSimbola);
                string pPos = row["SIF_POS"].ToString().Trim();
                if (Grupa != BskAkt) //promjena skupine
                {
                    // Grupa is passed as kla, so the activity prefix goes into SORT_AKT and
                    // KLASIFIKACIJA is left empty.
                    Sum(sifPos, Grupa, "", "");
                    sifPos = pPos;
                    Grupa = BskAkt;
                }
                else if (Convert.ToInt16(row["TIP_REDKA"]) == 1) // dodaj sumu
                {
                    Suma = KomData.AddSumPoplja(row, SumPolja, Suma);
                    vIzvore = KomData.AddIzvor(vIzvore, row["OIZVOR_F"].ToString());
                }
            }
            Sum(sifPos, Grupa, "", "");
        }
  
        /// <summary>
        /// Sums type-11 rows by SIF_POS prefix: 5 characters give type 22, 3 give type 21.
        /// </summary>
        private void SumTot2(int BrSimbola)
        {
            // izvršiti sabiranje iznosa totala programa
            Tip = 21;
            if (BrSimbola == 5) { Tip = 22; }
            vIzvore = "";
            DataRowView row = Finplan[0];
            Grupa = Udf.SubString(row["SIF_POS"].ToString(), 0, BrSimbola);
            Suma = new double[6];
            for (int r = 0; r < Finplan.Count; r++)
            {
                row = Finplan[r];
                string BskKlasif = Udf.SubString(row["SIF_POS"].ToString(), 0, BrSimbola);
                if (Grupa != BskKlasif) //promjena skupine
                {
                    if (BrSimbola == 3)
                    {
                        // This must come before Sum, which replaces Suma with zeros.
                        SumPro = KomData.AddSuma(SumPro, Suma);
                    }
                    Sum(Grupa, "", "", "");
                    Grupa = BskKlasif; //tekuca se kontrola aktivira
                }
                else
                {
                    int timb = Convert.ToInt16(row["TIP_REDKA"]);
                    if (timb == 11) // dodaj sumu
                    {
                        Suma = KomData.AddSumPoplja(row, SumPolja, Suma);
                    }
                }
            }
            if (BrSimbola == 3)
            {
                SumPro = KomData.AddSuma(SumPro, Suma);
            }
            Sum(Grupa, "", "", "");
        }

        /// <summary>
        /// Shared writer for every pass: it appends a row with the given keys, the running sums and
        /// the current Tip, then zeroes Suma and vIzvore for the next group.
        /// </summary>
        private void Sum(string sifpos, string kla, string skupina , string naziv)
        {
            // A 12-character source list keeps its first 9 characters.
            if (vIzvore.Length > 9) { vIzvore = vIzvore.Substring(0, 9); }
            row = Finplan.AddNew();
            row.BeginEdit();
            row["SORT_AKT"] = kla;
            row["SIF_POS"] = sifpos;
            row["NAZIV"] = naziv;
            row["OIZVOR_F"] = vIzvore;
            row["KLASIFIKACIJA"] = skupina;
            for (int p = 0; p < SumPolja.Length ; p++)
            {
                row[SumPolja[p]] = Suma[p];  // upisivanje zbrajanja u tabelu
            }
            row["TIP_REDKA"] = Tip;

            // Type 13 rows take KLAS_NAZIV and SIF_AKT from Aktivnost; other types take the name
            // from Klasifi, cut to 40 characters. Both look up the Grupa field, which every caller
            // still holds on the closed group when it calls Sum.
            if (Tip == 13)
            {
                int fff = Aktivnost.Find(Grupa);
                if (fff > -1)
                {
                    row["KLAS_NAZIV"] = Aktivnost[fff]["KLAS_NAZIV"].ToString();
                    row["SIF_AKT"] = Aktivnost[fff]["SIF_AKT"].ToString();
                }
            }
            else
            {
                int ff = Klasifi.Find(Grupa);
                if (ff > -1)
                {
                    row["KLAS_NAZIV"] = Udf.MaxLength(Klasifi[ff]["KLAS_NAZIV"].ToString(), 40);
                }
            }

            row.EndEdit();
            Suma = new double[6];
            vIzvore = "";
        }

    }
}
