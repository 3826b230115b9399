/*
 * Builds the general plan report for a PlnPlanList form. KreirajIzvještaj loads Finplan with a
 * query assembled from message texts and the Datum field. It then appends total rows to the same
 * view: first for each KLASIFIKACIJA prefix of 4, 3, 2 and 1 characters through Summary and Sum,
 * then overall rows built from the Prihodi, Rashodi, Primici, Izdaci and ViManjak arrays that Sum
 * fills at level 1. Index and share columns are computed last, and PlnPlanListRep prints the view
 * with its Opci layout.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Altetro
{
    public class PlnPlanOpci : PlnPlanList
    {
        //Constructor of form
        public PlnPlanOpci()
        {
            // PlnPlanListRep compares this value to choose the Opci layout.
            Izvjestaj = Klase.Msg(13073);
            this.Text = Klase.Msg(8120) + User.Naziv + Klase.Msg(13072);
            Help.HelpNamespace = User.WebHelp + Klase.Msg(17450);
        }
        /// <summary>
        /// Opens a new form modally and returns how it was closed.
        /// </summary>
        [STAThread]
        public new static DialogResult Run()
        {
            PlnPlanOpci R = new PlnPlanOpci();
            return R.ShowDialog();
        }
 
        //klasni zaglavlja
        protected override void FormaSetup()
        {
            // Izmjena 0 gives headings from Godina - 2 to Godina + 2 plus a Godina/Godina - 1
            // pair; a revision uses Ostvarenje's text, the revision number and the next two years.
            if (Izmjena == 0)
            {
                Grid.ColArray = new string[] { Klase.Msg(13074), Klase.Msg(13075),  Klase.Msg(13076) + (Godina - 2),  Klase.Msg(13077) +  (Godina - 1), Klase.Msg(13078) + Godina + ".", Klase.Msg(13079)+ (Godina + 1), Klase.Msg(13080)+ (Godina + 2), Klase.Msg(13081)+ Godina +"/" + (Godina - 1), Klase.Msg(13082) + Godina};
            }
            else
            {
                Grid.ColArray = new string[] { Klase.Msg(13074), Klase.Msg(13075), Klase.Msg(13083) + Ostvarenje.Text, Klase.Msg(13084)  + Godina +".", Klase.Msg(13085) + Izmjena +"."+ Godina, Klase.Msg(13086) ,Klase.Msg(13079)+ (Godina + 1), Klase.Msg(13080)+ (Godina + 2)};
            }
        }

        // Izrada izvjestaja
        protected override void KreirajIzvještaj()
        {
            StringBuilder q = new StringBuilder();
            q.Append(Klase.Msg(13133));
            q.Append(Klase.Msg(13135));
            q.Append(Klase.Msg(17407) + Datum.Text + Klase.Msg(17408));
            q.Append(Klase.Msg(13175));

            tFinplan.Da.SelectCommand.CommandText = q.ToString();
            // Fill adds to the rows already in the table, so clearing first keeps a rerun from
            // mixing in the previous result.
            if (Finplan.Count > 0) { tFinplan.Table.Clear(); }
            tFinplan.Da.Fill(tFinplan.Table);
            if (tFinplan.Table.Rows.Count == 0)
            {
                Javi.Poruka(Klase.Msg(17362));
                return;
            }

            // The first row is known to exist because an empty result returned above.
            Status = Convert.ToInt16(Finplan[0]["STATUS"]);
            if (Izmjena > 0)
            {
                StariPlan();
            }
            else
            {
                StaroIzvrsenje();
            }

            Klasifi.RowFilter = Klase.Msg(17356);
            Finplan.Sort = Klase.Msg(13176);

            // The longest prefix comes first. Summary only adds TIP_REDKA 0 rows, so totals from
            // earlier passes are never counted again. Level 1 runs last because only then does Sum
            // fill the arrays used below.
            Summary(4);
            Summary(3);
            Summary(2);
            Summary(1);

            Finplan.Sort = Klase.Msg(13176);
            AddSumaRow("", Klase.Msg(13177), Prihodi, 11, 1);
            AddSumaRow("", Klase.Msg(13178), Rashodi, 11, 3);
            double[] Dr = KomData.DifSuma(Prihodi, Rashodi);  // Izradi sumarni red DR = PR - RH
            AddSumaRow("", Klase.Msg(13179), Dr, 12, 4);
            AddSumaRow("", Klase.Msg(13180), Primici, 11, 6);
            AddSumaRow("", Klase.Msg(13181), Izdaci, 11, 8);
            double[] Pi = KomData.DifSuma(Primici, Izdaci);  // Izradi sumarni red PI = PM - IZ
            AddSumaRow("", Klase.Msg(13182), Pi, 12, 9);
            double[] IP = KomData.AddSuma(Dr, Pi);           // Izradi sumarni red IP = DR + PI
            // IP also includes ViManjak, which Sum collects from group 8VI.
            IP = KomData.AddSuma(IP, ViManjak);
            AddSumaRow("", Klase.Msg(13183), IP, 12, 12);
            double[] PM = KomData.AddSuma(Prihodi, Primici); // Izradi sumarni red PM = PR + PI
            AddSumaRow("", Klase.Msg(13184), PM, 12, 14);
            double[] IZ = KomData.AddSuma(Rashodi, Izdaci);  // Izradi sumarni red IZ = RH + IZ
            AddSumaRow("", Klase.Msg(13185), IZ, 12, 15);
            Finplan.RowFilter = ""; // ukini filter
            string Ias = Klase.Msg(13028);
            if (Izmjena > 0)
            {
                Ias = "";
            }
            Data.CalcIndex(Finplan, Klase.Msg(17338), Ias, Klase.Msg(17342)); // uključi prvi indeks, a izključi drugi 
            // Shares are taken against Prihodi[2], the third of the six summed values.
            Data.CalcUdio(Finplan, Klase.Msg(17338), Prihodi[2], Klase.Msg(13052)); // uključi prvi udio, a izključi drugi 
            Grid.DataSource = Finplan;

        }

        //Formiraj tabelu sumarnih redova
        private void Summary(int BrSimbola)
        {
            // Works as a control break: Grupa holds the first BrSimbola characters of
            // KLASIFIKACIJA, and a change of prefix makes Sum write the closed group's total. With
            // BrSimbola 2, rows 611, 612 and 621 close group 61 at 621.
            Tip = BrSimbola;
            DataRowView row = Finplan[0];
            Grupa = Udf.SubString(row["KLASIFIKACIJA"].ToString(), 0, BrSimbola);

            Suma = new double[6];

            for (int r = 0; r < Finplan.Count; r++)
            {
                row = Finplan[r];
                string BskKlasif = Udf.SubString(row["KLASIFIKACIJA"].ToString(), 0, BrSimbola);
                if (Grupa != BskKlasif) //promjena skupine
                {
                    Sum(Grupa);
                    r++;
                    Grupa = BskKlasif; //tekuca se kontrola aktivira
                }

                // Vr is set from each row read, so when Sum runs it carries the VRSTA_RAC of the
                // row read before the break.
                Vr = Convert.ToInt16(row["VRSTA_RAC"]);
                int timb = Convert.ToInt16(row["TIP_REDKA"]);

                if (timb == 0) // dodaj sumu
                {
                    Suma = KomData.AddSumPoplja(row, SumPolja, Suma);
                }
            }
            // The last group is followed by no change, so it is closed here.
            Sum(Grupa);

        }

        private void Sum(string skupina )
        {
            // Appends the total row through the view and copies the running sums into the SumPolja
            // columns, so SumPolja may hold at most six names.
            row = Finplan.AddNew();
            row.BeginEdit();
            row["KLASIFIKACIJA"] = skupina;
            for (int p = 0; p < SumPolja.Length ; p++)
            {
                row[SumPolja[p]] = Suma[p];  // upisivanje zbrajanja u tabelu
            }
            row["TIP_REDKA"] = Tip;
            row["VRSTA_RAC"] = Vr;

            // Find searches Klasifi on its sort key; a miss (-1) leaves KLAS_NAZIV unset.
            int ff = Klasifi.Find(skupina);
            if (ff > -1)
            {
                row["KLAS_NAZIV"] = Klasifi[ff]["KLAS_NAZIV"].ToString();
            }
           row.EndEdit();

            // Only level-1 totals feed the overall arrays: groups 9 and 8 go to Prihodi, 4 and 5
            // to Rashodi, and 5NN, 6VV and 8VI to Primici, Izdaci and ViManjak.
            if (Tip == 1)
            {
                switch (skupina)
                {
                    case "9":
                        Prihodi = KomData.AddSuma(Prihodi, Suma);
                        break;
                    case "8":
                        Prihodi = KomData.AddSuma(Prihodi, Suma);
                        break;
                    case "4":
                        Rashodi = KomData.AddSuma(Rashodi, Suma);
                        break;
                    case "5":
                        Rashodi = KomData.AddSuma(Rashodi, Suma);
                        break;
                    case "5NN":
                        Primici = KomData.AddSuma(Primici, Suma);
                        break;
                    case "6VV":
                        Izdaci = KomData.AddSuma(Izdaci, Suma);
                        break;
                    case "8VI":
                        ViManjak = KomData.AddSuma(ViManjak, Suma);
                        break;
                }
            }
            // A fresh zero array starts the next group.
            Suma = new double[6];
        }


    }
}
