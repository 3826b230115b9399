/*
 * Builds the printed sections of invoices, offers and e-invoices by placing labels and frame lines
 * on a ReportBand. The data comes from the static User profile, a DataRowView or DataView, or an
 * XRac object. The y position returned by LabelsBlok is carried forward, so each block is placed
 * below the one before it. The amount methods clear the band's labels before they add their own.
 * PotpisFakture sets the band height from the last y position, and ReduceZeroCol separately
 * narrows zero-valued columns in a column specification so the layout fits a target width.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections.Specialized;
using System.Drawing;

namespace Altetro
{
    /// <summary>
    /// Stateless helper class: every member is static and works only on the band and data passed
    /// in, plus the static User and Cons values.
    /// </summary>
    public class myReport
    {
        /// <summary>
        /// Redukcija kolona
        /// </summary>
        public static string[] ReduceZeroCol(string[] ColArray, DataRowView row, int Width)
        {
            // Holds one row for each column whose value is zero: slot 0 keeps the column's index
            // in ColArray and slot 1 keeps its width; nCol counts the filled rows.
            int[,] II = new int[ColArray.Length, 2];
            int SumW = 0, nCol = 0;
            for (int i = 0; i < ColArray.Length; i++)
            {
                // Each spec is split on the characters of Cons.Crta. Field 2 must be a width that
                // parses as a 16-bit integer, and field 4, when present, names the data column to
                // test.
                string[] rowS = ColArray[i].Split(Cons.Crta.ToCharArray());
                int cW = Convert.ToInt16(rowS[2].Trim());
                // Every column's width counts toward SumW, not only the zero-valued ones, so the
                // excess over Width is measured across the whole table.
                SumW += cW;
                if (rowS.Length >= 5)
                {
                    string Col = rowS[4].TrimStart();
                    // Only columns whose row value converts to exactly 0 are chosen to absorb the
                    // reduction.
                    if (Convert.ToDouble(row[Col]) == 0)
                    {
                        II[nCol, 0] = i;
                        II[nCol, 1] = cW;
                        nCol++;
                    }
                }
            }
            // The excess is shared evenly across the zero columns, and r gives the last one the
            // rounding remainder. Example: SumW 700, Width 600 and 3 zero columns give d =
            // round(33.33) = 33 and r = 100 - 66 = 34, so the cuts are 33, 33 and 34. Math.Round
            // here rounds halves to even, so 12.5 becomes 12.
            int d = (int)Math.Round((SumW - Width) / (double)nCol, 0);
            int r = SumW - Width - d * (nCol - 1);
            string[] Cols = new string[ColArray.Length];
            int iCol = 0;
            for (int i = 0; i < ColArray.Length; i++)
            {
                Cols[i] = ColArray[i];
                // Columns are visited in the same order they were recorded in II. Once all nCol
                // zero columns are handled, or when i is not the next recorded index, the spec is
                // copied unchanged.
                if (iCol == nCol || i != II[iCol, 0]) { continue; }
                int nw = II[iCol, 1] - d;
                // The new width is written by replacing the old width's text inside the spec
                // string with the reduced number.
                Cols[i] = ColArray[i].Replace(II[iCol, 1].ToString(), nw.ToString());
                iCol++;
                // After the second-to-last zero column is handled, d switches to the remainder r,
                // so the last column takes up whatever the equal cuts left over.
                if (iCol == nCol - 1)
                {
                    d = r;
                }
            }
            return Cols;
        } // end ReduceCol ==

        /// <summary>
        /// Zaglavlje
        /// </summary>
        public static int Zaglavlje(ReportBand Band)
        {
            // Draws the issuer's header from the User profile: the name and address on the left in
            // the large font, and the contact and payment details on the right in the smaller
            // font.
            Font largeFont = new Font(Cons.ArialStd, 14, FontStyle.Bold);
            Font smallFont = new Font(Cons.ArialStd, 12, FontStyle.Bold);
            Band.AddLabel(User.Naziv, 0, 0, 320, 28, 1, largeFont);
            string[] StrL = new string[2] { User.Ulica + Cons.Zap1, User.Posta + Cons.BBlank + User.Grad + Cons.Zap1 };
            int yW = 33;
            int[] xYwh = new int[4] { 0, yW, 320, yW };
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
            // Seven-element layout array. Other calls in this class use four-element arrays, so
            // LabelsBlok accepts both shapes.
            xYwh = new int[7] { 345, 15, 270, 25, 0, -205, 230 };
            // sve na visinu velikog slova istog kao ispod
            string Telefon = Cons.TelC + User.Tel;
            if (User.Fax.Length > 0) { Telefon += Cons.FaxC + User.Fax; }
            string Iban = User.Iban;
            // When the stored IBAN contains Cons.Y2, User.DefaultIban is printed instead.
            if (Iban.IndexOf(Cons.Y2) > -1) { Iban = User.DefaultIban; }
            StrL = new string[] { Telefon, User.Email, Cons.WebC + User.Web + Cons.Zap1, Iban + Cons.Zap1,
                                          Cons.Ziro, User.Oib + Cons.Zap1};
            // The five added to the y position returned by LabelsBlok leaves a small gap before
            // whatever the caller places next.
            return Band.LabelsBlok(StrL, xYwh, smallFont, null) + 5;
        } // end ==

        /// <summary>
        /// Naslov WW fakture
        /// </summary>
        public static void KupacFakture(ReportBand Band, XRac xRac)
        {
            // Buyer box built from an XRac. The layout matches the DataRowView overload except for
            // the fifth layout value (167 here, 162 there) and the postal line, which is built
            // from Posta and Grad.
            Font largeFont = new Font(Cons.ArialStd, 14, FontStyle.Bold);
            Font smallFont = new Font(Cons.ArialStd, 8, FontStyle.Regular);
            // The framed "Kupac" label is added first. The two empty white labels added after it
            // fall inside and across its area.
            Band.AddLabel(Cons.Kupac, 0, 150, 310, 145).DrawFrame = true;
            Band.AddLabel(Cons.Empty, -5, 165, 320, 115).BackColor = Color.White;
            Band.AddLabel(Cons.Empty, 15, 145, 280, 155).BackColor = Color.White;
            int[] xYwh = new int[7] { 10, 128, 115, 20, 167, 0, 170 };
            string[] StrL = new string[]{ Cons.NazivC, Cons.Empty, Cons.OibC, xRac.Oib };
            Band.LabelsBlok(StrL, xYwh, largeFont, smallFont);
            string postaC = xRac.Posta + Cons.BBlank + xRac.Grad;
            xYwh = new int[4] { 10, 179, 290, 34 };
            StrL = new string[]{ xRac.Naziv + Cons.Zap1, xRac.Ulica + Cons.Zap2, postaC + Cons.Zap2 };
            Band.LabelsBlok(StrL, xYwh, largeFont, smallFont);
        } // end ==

        /// <summary>
        /// Naslov faktura
        /// </summary>
        public static void KupacFakture(ReportBand Band, DataRowView drv)
        {
            // Same buyer box as the XRac overload, but every field is read from the row by the
            // Cons column names, and the postal line uses only the Posta column.
            Font largeFont = new Font(Cons.ArialStd, 14, FontStyle.Bold);
            Font smallFont = new Font(Cons.ArialStd, 8, FontStyle.Regular);
            Band.AddLabel(Cons.Kupac, 0, 150, 310, 145).DrawFrame = true;
            Band.AddLabel(Cons.Empty, -5, 165, 320, 115).BackColor = Color.White;
            Band.AddLabel(Cons.Empty, 15, 145, 280, 155).BackColor = Color.White;
            int[] xYwh = new int[7] { 10, 128, 115, 20, 162, 0, 170 };
            string[] StrL = new string[]{ Cons.NazivC, Cons.Empty, Cons.OibC, drv[Cons.Oib].ToString() };
            Band.LabelsBlok(StrL, xYwh, largeFont, smallFont);
            xYwh = new int[4] { 10, 179, 290, 34 };
            StrL = new string[]{ drv[Cons.Naziv] + Cons.Zap1, drv[Cons.Ulica] + Cons.Zap2, drv[Cons.Posta] + Cons.Zap2 };
            Band.LabelsBlok(StrL, xYwh, largeFont, smallFont);
        } // end ==

        /// <summary>
        /// Naslov računa
        /// </summary>
        public static void RacunFakture(ReportBand Band)
        {
            // datum nadnevak
            Font largeFont = new Font(Cons.ArialStd, 14, FontStyle.Bold);
            // Prints only captions (number, date, payment method, seller) with no values. The
            // operator label is added as a data label (IsData = 1) with Alignment 1.
            int[] xYwh = new int[7] { 400, 180, 190, 32, 0, 0, 150 };
            string[] StrL = new string[]{ Cons.Broj, Cons.NadnevakC };
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
            xYwh = new int[7] { 480, 235, 120, 32, 0, 0, 150 };
            StrL = new string[]{ Cons.DatumC, Cons.SifraC, Cons.NacinPlacanja, Cons.ProdavacC};
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
            ReportLabel rlOperater = Band.AddLabel(Cons.OperMod, 397, 310, 325, 25);
            rlOperater.Alignment = 1;
            rlOperater.IsData = 1;
        } // end == Naslov za fakture

        /// <summary>
        /// Naslov za eRačune, uvjet: da ima nadnevak i vrijeme, kod bankarskog dana nema!!
        /// </summary>
        public static void RacunFaktureX(ReportBand Band, XRac xRac, string Dokument = "Račun")
        {
            // datum nadnevak
            Font largeFont = new Font(Cons.ArialStd, 14, FontStyle.Bold);
            // E-invoice heading. The document word, Račun by default, is joined to Cons.Broj, and
            // the invoice number appears beside it.
            int[] xYwh = new int[7] { 400, 180, 190, 32, 0, 0, 150 };
            string[] StrL = new string[] { Dokument + Cons.Broj, xRac.Broj + Cons.Zap1 };
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
            // Date and time are joined into one value. Substring(0, 5) keeps the first five
            // characters of Vrijeme, so Vrijeme must have at least five characters or this call
            // throws.
            string NdtD = xRac.PrtDatum + Cons.Zap2 + xRac.Vrijeme.Substring(0, 5);
            xYwh = new int[7] { 450, 235, 120, 32, 0, 0, 130 };
            StrL = new string[] { Cons.DatumC, NdtD, Cons.NacinPlacanja, xRac.PrtValuta + Cons.ProdavacC };
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
            string OperModC = xRac.Mod + Cons.Zap2 + xRac.Pob;
            xYwh = new int[7] { 360, 310, 105, 32, 0, 0, 240 };
            StrL = new string[] { Cons.Operater, OperModC + Cons.ProdavacC };
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
        } // end ==

        /// <summary>
        /// Naslov za faktura odr.
        /// </summary>
        /// <param name="Dokument">Glavni dio dokumenta: ŽIRO RAČUN, PONUDA, RAČUN, ...</param>
        public static void RacunFakture(ReportBand Band, DataView dv, string Dokument)
        {
            // datum nadnevak
            Font largeFont = new Font(Cons.ArialStd, 14, FontStyle.Bold);
            // Every value is read from the first row of dv, so the view must hold at least one
            // row.
            int[] xYwh = new int[7] { 400, 180, 190, 32, 0, 0, 150 };
            string[] StrL = new string[] { Dokument + Cons.Broj, dv[0][Cons.BrojF].ToString() + Cons.Zap1 };
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
            xYwh = new int[7] { 470, 235, 120, 32, 0, 0, 160 };
            // The issue date uses Cons.DatumPS and the payment due date (RokP) uses Cons.DatumS,
            // so the two dates can be printed in different formats.
            StrL = new string[] { Cons.DatumC, Convert.ToDateTime(dv[0][Cons.Datum]).ToString(Cons.DatumPS), 
                                        Cons.NacinPlacanja, Convert.ToDateTime(dv[0][Cons.RokP]).ToString(Cons.DatumS)};
            Band.LabelsBlok(StrL, xYwh, largeFont, null);
            string OperModC = dv[0][Cons.OperaterP].ToString().Trim();
            // The "Primio" block is drawn only when the operator column is non-blank after
            // trimming.
            if (OperModC != Cons.Empty)
            {
                xYwh = new int[7] { 480, 310, 120, 32, 0, 0, 150 };
                StrL = new string[] { Cons.Primio, OperModC };
                Band.LabelsBlok(StrL, xYwh, largeFont, null);
            }
        } // end ==

        /// <summary>
        /// Naslov WW slip za WW fakt. i faktura održ.
        /// </summary>
        public static void RacunGotFak(ReportBand Band, DataRowView drv, string dokument)
        {
            Font largeFont = new Font(Cons.ArialStd, 14, FontStyle.Bold);
            Font smallFont = new Font(Cons.ArialStd, 10, FontStyle.Regular);
            string dokS = dokument;
            // An empty document name falls back to the word RAČUN.
            if (dokument == Cons.Empty) { dokS = "RAČUN"; }
            int[] stringinjacL = new int[7] { 430, 150, 130, 60, 0, 0, 140 };
            string[] StrL = new string[]{ dokS + Cons.Broj, drv[Cons.BrojF].ToString() + Cons.Zap2, 
                                          Cons.DatumC, Convert.ToDateTime(drv[Cons.Datum]).ToString(Cons.DatumPS)};
            int yPos = Band.LabelsBlok(StrL, stringinjacL, largeFont, null);
            // The buyer and delivery-place lines start 35 units below the position returned by the
            // number and date block above.
            stringinjacL = new int[4] { 410, yPos + 35, 350, 20 };
            StrL = new string[]{ drv[Cons.Naziv].ToString() + Cons.Zap1, Cons.MjestoIspor + drv[Cons.KupacM].ToString() + Cons.Zap1 };
            Band.LabelsBlok(StrL, stringinjacL, smallFont, null);
        } // end ==

        /// <summary>
        /// Iznos za račune
        /// </summary>
        /// <returns>yPos</returns>
        public static int IznosFakture(ReportBand Band, DataRowView drv, int bandW)
        {
            // The source table's name is kept to decide later whether the customer discount block
            // applies.
            string sTable = drv.DataView.Table.TableName;
            Font smallFont = new Font(Cons.ArialStd, 12, FontStyle.Bold);
            // Clears the band before filling it, so calling this again rebuilds the totals rather
            // than adding duplicate labels.
            Band.Labels.Clear();
            int yPos = 5;
            double rabat = Convert.ToDouble(drv[Cons.XRPostotaka]);
            if (rabat != 0)
            {
                Band.AddLabel(Cons.Rabat + rabat.ToString(Cons.Fmt2), 130, yPos, 250, 25);
            }
            double VrarP = Convert.ToDouble(drv[Cons.Iznos]);
            double porez = Convert.ToDouble(drv["porez"]);
            double kartic = Convert.ToDouble(drv["Brc"]);
            double IznosG = Convert.ToDouble(drv["IznosGot"]);
            double junakD = Convert.ToDouble(drv["junakD"]);
            // The leading "ŠIFRARSKI IZNOS" amount is the total minus tax, card discount, cash
            // paid and junakD. Example: Iznos 100, porez 20, Brc 5, IznosGot 0 and junakD 0 give
            // 75.
            double rata = VrarP - porez - kartic - IznosG - junakD;
            StringCollection StrL = new StringCollection();
            StrL.Add("ŠIFRARSKI IZNOS: ");
            StrL.Add(rata.ToString(Cons.Fmt2) + " kn");
            // Each optional line is added as a caption and value pair, and only when its amount is
            // non-zero, so the collection always holds an even number of strings.
            if (porez != 0) { StrL.Add("Iznos poreza: "); StrL.Add(porez.ToString(Cons.Fmt2) + " kn"); }
            if (kartic != 0) { StrL.Add("Popust kartica: "); StrL.Add(kartic.ToString(Cons.Fmt2) + " kn"); }
            if (IznosG != 0) { StrL.Add("Dospjelo gotovinom: "); StrL.Add(IznosG.ToString(Cons.Fmt2) + " kn"); }
            if (junakD != 0) { StrL.Add("Razlika za doplatu: "); StrL.Add(junakD.ToString(Cons.Fmt2) + " kn"); }
            string[] StrA = new string[StrL.Count];
            StrL.CopyTo(StrA, 0);
            int[] stringinjac = new int[7] { 435, yPos, 160, 25, 0, 0, 110 };
            yPos = Band.LabelsBlok(StrA, stringinjac, smallFont, null);
            // Opis iznosa
            if (sTable == Cons.SifrarnikV && Convert.ToDouble(drv[Cons.Popust]) != 0)
            {
                string[] OpisPopust = (string[])drv.DataView.Table.Columns[Cons.GrpPopust]
                                                                        .ExtendedProperties[Cons.OpisPopust];
                string grpPopust = OpisPopust[(int)Convert.ToInt16(drv[Cons.GrpPopust])];
                stringinjac = new int[7] { 280, yPos, 315, 25, 0, 0, 110 };
                StrA = new string[] { grpPopust + Cons.Y1, Convert.ToDouble(drv[Cons.Popust]).ToString(Cons.Fmt2) + " kn" };
                yPos = Band.LabelsBlok(StrA, stringinjac, smallFont, null);
            } // end popust za musterije
            // Separator line from x = 450 to the band's right edge (bandW), drawn just below the
            // last amount.
            Band.DrawFrame((400 + 50), (yPos + 5), (bandW - 400 - 50), 0);
            yPos += 10;
            stringinjac = new int[7] { 440 + 5, yPos, 140, 25, 0, 0, 120 };
            StrA = new string[]{ Cons.IznosC, Convert.ToDouble(drv[Cons.Iznos]).ToString(Cons.Fmt2) + " kn" };
            yPos = Band.LabelsBlok(StrA, stringinjac, smallFont, null);
            yPos += 10;
            //  Potpis za fakturu održ.
            if (drv[Cons.Bilj].ToString().Trim() != Cons.Empty)
            {
                string Napomena = Cons.Zap1 + drv[Cons.Bilj].ToString();
                Band.AddLabel(Napomena, 15, yPos, 715, 25);
                yPos += 25;
            } // end if
            return yPos;
        } // end == StampaSveRac

        /// <summary>
        /// Iznos za eRačune kune i EUR
        /// </summary>
        public static int IznosFaktureX2(ReportBand Band, XRac xRac, DataView Porez, int bandW)
        {
            Font smallFont = new Font(Cons.ArialStd, 12, FontStyle.Bold);
            // Like IznosFakture, this clears the band first. The tax table is then laid out as
            // rows of three strings: a header row with the base amount, then one row per tax rate.
            Band.Labels.Clear();
            int yPos = 5;
            if (xRac.PrtRabat != Cons.Nula)
            {
                Band.AddLabel(Cons.Rabat + xRac.PrtRabat, 130, yPos, 250, 25);
            }
            StringCollection StrL = new StringCollection();
            StrL.Add("POREZNA OSNOVICA: "); StrL.Add(Cons.Empty); StrL.Add(xRac.Osnovica + Cons.Y2);
            // For each row of the Porez view: the rate, then iznosP and Iznos formatted with
            // Cons.Fmt2, each followed by Cons.Y2.
            foreach (DataRowView row in Porez)
            {
                StrL.Add(row[Cons.Postotak].ToString() + Cons.Y2);
                StrL.Add(Convert.ToDouble(row["iznosP"]).ToString(Cons.Fmt2) + Cons.Y2);
                StrL.Add(Convert.ToDouble(row[Cons.Iznos]).ToString(Cons.Fmt2) + Cons.Y2);
            }
            string[] StrA = new string[StrL.Count];
            StrL.CopyTo(StrA, 0);
            // LabelsRow receives x, y, a value of 25 and three widths. The three widths (505, 100,
            // 100) match the three strings added per row.
            int[] xW = new int[6] { 0, yPos, 25, 505, 100, 100 };
            yPos = Band.LabelsRow(StrA, xW, null, null);
            // Separator from x = 200 to bandW under the tax table, before the grand total.
            Band.DrawFrame((200), (yPos + 5), (bandW - 200), 0);
            yPos += 10;
            int[] stringinjac = new int[7] { 440 + 5, yPos, 140, 25, 0, 0, 120 };
            StrA = new string[]{ Cons.IznosC, xRac.PrtIznos + Cons.Y1 };
            yPos = Band.LabelsBlok(StrA, stringinjac, smallFont, null);
            yPos += 10;
            //  Potpis za fakturu održ.
            if (xRac.Koment != Cons.Empty)
            {
                string Napomena = Cons.Zap1 + xRac.Koment;
                Band.AddLabel(Napomena, 15, yPos, 715, 25);
                yPos += 25;
            } // end if
            return yPos;
        } // end ==

        /// <summary>
        /// Eura
        /// </summary>
        public static int IznosFaktureX(ReportBand Band, XRac xRac)
        {
            // Short total block for an e-invoice: only the grand total and an optional comment.
            Font smallFont = new Font(Cons.ArialStd, 12, FontStyle.Bold);
            Band.Labels.Clear();
            int yPos = 10;
            int[] stringinjac = new int[7] { 460, yPos, 120, 25, 0, 0, 120 };
            string[] StrA = new string[]{ Cons.IznosC, xRac.PrtIznos + Cons.Y1 };
            yPos = Band.LabelsBlok(StrA, stringinjac, smallFont, null);
            //  Potpis za fakturu održ.
            yPos += 15;
            if (xRac.Koment != Cons.Empty)
            {
                string Napomena = Cons.Zap1 + xRac.Koment;
                Band.AddLabel(Napomena, 15, yPos, 715, 22);
            } // end if
            return yPos;
        } // end ==

        /// <summary>
        /// Iznos za PONUDU
        /// </summary>
        public static int IznosPonude(ReportBand Band, DataRowView drv, int bandW)
        {
            // Offer totals: an optional discount percentage and the grand total, with no tax
            // breakdown.
            Font smallFont = new Font(Cons.ArialStd, 12, FontStyle.Bold);
            Band.Labels.Clear();
            int yPos = 5;
            double rabat = Convert.ToDouble(drv[Cons.XRPostotaka]);
            if (rabat != 0)
            {
                Band.AddLabel(Cons.Rabat + rabat.ToString(Cons.Fmt2), 130, yPos, 250, 25);
            }
            int[] stringinjac = new int[7] { 440 + 5, yPos, 140, 25, 0, 0, 120 };
            string[] StrA = new string[]{ Cons.IznosC, Convert.ToDouble(drv[Cons.Iznos]).ToString(Cons.Fmt2) + " kn" };
            yPos = Band.LabelsBlok(StrA, stringinjac, smallFont, null);
            // Adds 75 units of empty space after the total before the optional note.
            yPos += 75;
            //  Potpis za fakturu održ.
            if (drv[Cons.Bilj].ToString().Trim() != Cons.Empty)
            {
                string Napomena = Cons.Zap1 + drv[Cons.Bilj].ToString();
                Band.AddLabel(Napomena, 15, yPos, 715, 25);
                yPos += 25;
            } // end if
            return yPos;
        } // end ==

        /// <summary>
        /// Potpis faktura i izvještaj
        /// </summary>
        public static void PotpisFakture(ReportBand Band, int bandW, int yPos, string txt1, string txt2)
        {
            // Closes the band with the signature area. It must run after the other blocks, because
            // it sets Band.Height from the final y position.
            Font smallFont = new Font(Cons.ArialStd, 10, FontStyle.Regular);
            int yPos0 = yPos + 5;
            // Full-width separator line (height 0) drawn 5 units below the given position.
            Band.DrawFrame(0, yPos0, bandW, 0);
            if (txt1 != Cons.Empty)
            {
                // When either text equals Cons.OpM2 it is replaced: by Cons.OpN2 for the first
                // text and by Cons.OpN3 for the second. Each printed line moves the position down
                // (21 after the first, 16 after the second).
                string txtA = txt1; if (txtA == Cons.OpM2) { txtA = Cons.OpN2; }
                Band.AddLabel(txtA, 20, yPos0 + 5, 710, 16, 0, smallFont);
                yPos0 += 21;
            }
            if (txt2 != Cons.Empty)
            {
                string txtA = txt2; if (txtA == Cons.OpM2) { txtA = Cons.OpN3; }
                Band.AddLabel(txtA, 20, yPos0, 710, 16, 0, smallFont);
                yPos0 += 16;
            }
            // The extra note that stamping is not required is added only when the company name
            // equals Cons.DaliLio.
            if (User.Naziv == Cons.DaliLio)
            {
                Font font1 = new Font(Cons.ArialStd, 9, FontStyle.Regular);
                Band.AddLabel("(Ovjera pečatom nije neophodna!!)", 20, yPos0, 730, 16, 0, font1);
                yPos0 += 16;
            } // end if
            // Signature block 30 units below the texts: the buyer caption and the
            // stamp-and-signature caption, then the processing person's name and the director's
            // name, taken from User.
            int[] stringinjacL = new int[7] { 60, yPos0 + 30, 150, 25, 10, 300, 155 };
            string[] StrL = new string[]{ Cons.Kupac, Cons.PotpisPecat, User.Obrada + Cons.Zap1, User.Direktor + Cons.Zap1 };
            yPos0 = Band.LabelsBlok(StrL, stringinjacL, null, null);
            // Band height is set to the final position plus 10, so any label added after this call
            // would fall outside the band's height.
            Band.Height = yPos0 + 10;
        } // end == PotpisFakture

    }// end class
}
