/*
 * Static helpers for the forms cover several jobs: fixed-width padding and cutting of text, date
 * and month-code strings, check digits for reference numbers, OIB, ziro numbers and IBANs, and
 * amounts spelled in words. Others create archive folders, send one mail with an attachment, hash
 * files, load embedded images and validate XML against XSD. None of these methods store anything
 * between calls. Calls chain inside the class: ValidIbanExt through ValidZiro, IbanFromZiro and
 * ValidIban; ValidOib and ValidZiro through Valid11; Valid05 through Model05; ToInt32 and ToInt64
 * through TextToIntString; XsdSchemas builds the set ValidateXml uses. The TextBox validators ask
 * the user first and return true only when the entry should be rejected.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Drawing; 
namespace Altetro
{
    public partial class Udf
    {
        /// <summary>
        /// Returns the text unchanged when it fits, otherwise its first len characters, so "abcdef"
        /// with len 3 gives "abc". A null String throws on the Length read.
        /// </summary>
        public static string MaxLength(string String, int len)
        {
            var txt = String;
            int ln = txt.Length;
            if (txt.Length <= len)
            {
                return txt;
            }
            else
                return txt.Substring(0, len);
        }

        /// <summary>
        /// Returns the text between the first start marker and the next end marker after it,
        /// trimmed. "k=[ 7 ]" with start "[" and end "]" gives "7". A missing start marker gives an
        /// empty string.
        /// </summary>
        public static string BetwenString(string line, string start, string end)
        {
            int ps = line.IndexOf(start);
            if (ps < 0)
                return String.Empty;
            ps += start.Length;
            int kr = -1;
            if (end != null)
            {
                // ako smo poslali null za kraj onda vraćamo sve do kraja
                kr = line.IndexOf(end, ps);
            }
            // A null end and an end marker not found after start both fall back to taking
            // everything up to the end of the line.
            if (kr == -1)
                kr = line.Length;
            try
            {
                return line.Substring(ps, kr - ps).Trim();
            }
            catch
            {
                Javi.Poruka(line + "...........substr");
                return String.Empty;
            }
        }
        /// <summary>
        /// Clamps width so the cut never runs past the end. "abc" from start 1 with width 5 becomes
        /// width 2 and gives "bc". A start at or beyond the end gives an empty string.
        /// </summary>
        public static string SubString(string source, int start, int width)
        {
            int sall = source.Length;
            if (width > (sall - start))
            {
                width = sall - start;
                if (width < 1)
                    return String.Empty;
            }
            return source.Substring(start, width);
        }



        /// <summary>
        /// Pads with five zeros and keeps the last five characters. "42" gives "00042", and a
        /// longer "123456" keeps only "23456".
        /// </summary>
        public static string LSN(string strBroj)
        {
            string str = "00000" + strBroj;
            return str.Substring(str.Length - 5);
        }

        /// <summary>
        /// Right-aligns like LSN but for any width: it prepends Len zeros and keeps the last Len
        /// characters. "7" with Len 3 gives "007", and longer input loses its leading characters.
        /// </summary>
        public static string LeadZero(string String, int Len)
        {
            System.Text.StringBuilder Nula = new System.Text.StringBuilder();

            for (int ix = 0; ix < Len; ix++)
            {
                Nula.Append("0");
            }
            string Prazno = Nula.ToString() + String;
            return Prazno.Substring(Prazno.Length - Len);
        }

        /// <summary>
        /// Returns Len spaces; zero or a negative Len gives an empty string.
        /// </summary>
        public static string Space(int Len)
        {
            System.Text.StringBuilder Space = new System.Text.StringBuilder();

            for (int ix = 0; ix < Len; ix++)
            {
                Space.Append(" ");
            }
            return Space.ToString();
        }



        /// <summary>
        /// Right-aligns in Len characters by prepending Len spaces and keeping the tail, so "ab"
        /// with Len 4 gives "  ab". Longer text loses its leading characters.
        /// </summary>
        public static string LeadSpace(string String, int Len)
        {
            System.Text.StringBuilder Prazno = new System.Text.StringBuilder();

            for (int ix = 0; ix < Len; ix++)
            {
                Prazno.Append(" ");
            }

            string StrLead = Prazno.ToString() + String;
            return StrLead.Substring(StrLead.Length - Len);

        }

        /// <summary>
        /// Left-aligns in exactly Len characters: it appends Len spaces and then cuts to Len. Short
        /// text is padded and long text truncated.
        /// </summary>
        public static string SetLength(string String, int Len)
        {
            System.Text.StringBuilder Prazno = new System.Text.StringBuilder();

            for (int ix = 0; ix < Len; ix++)
            {
                Prazno.Append(" ");
            }
            return (String + Prazno.ToString()).Substring(0, Len);
        }

        /// <summary>
        /// Strips leading zeros and every dot, then joins the number to the fixed prefix. Mode 1
        /// inserts "://" and encodes spaces as %20; any other mode removes spaces. "01 234.5" in
        /// mode 0 gives the prefix followed by "12345".
        /// </summary>
        public static string TelFotmat(string Tel, int mod)
        {
            string flex = Tel.TrimStart("0".ToCharArray());
            flex = flex.Replace(".", string.Empty);
            string telefon = "9917";
            if (mod == 1)
                return telefon + "://" + flex.Replace(" ", "%20");
            else
                return telefon + flex.Replace(" ", string.Empty);

        }
        /// <summary>
        /// Concatenates User.Earhiva and User.Godina directly, so any separator between them must
        /// come from User.Earhiva. The folder is created when absent, so callers can write into the
        /// returned path at once.
        /// </summary>
        public static string GetArhivaDir(string subdir)
        {
            string mpath = User.Earhiva + User.Godina + "\\" + subdir + "\\";
            if (!Directory.Exists(mpath))
            {
                Directory.CreateDirectory(mpath);
            }

            return mpath;
        }

        /// <summary>
        /// Builds the path for the current year, then swaps in godina when it is non-empty and
        /// differs. Replace changes every occurrence of the current year text anywhere in the path,
        /// not only the year folder. The folder is created when missing.
        /// </summary>
        public static string GetArhivaDir(string subdir, string godina)
        {
            string targetyear = System.DateTime.Now.Year.ToString();
            string arhPath = User.Earhiva + targetyear + "\\" + subdir + "\\";

            if ((godina != string.Empty) && (godina != targetyear))
            {
                arhPath = arhPath.Replace(targetyear, godina);
            }

            if (!Directory.Exists(arhPath))
            {
                Directory.CreateDirectory(arhPath);
            }

            return arhPath;
        }

        /// <summary>
        /// Returns everything before the last backslash, without it, so "C:\a\b.txt" gives "C:\a".
        /// A path with no backslash gives Substring a length of -1, which throws.
        /// </summary>
        public static string DirFromPath(string Path)
        {
            int slash = Path.LastIndexOf(@"\");
            return Path.Substring(0, slash);

        }

        /// <summary>
        /// Takes the text between the last backslash and the last dot. For "C:\a\rep.xml" slash is
        /// 4 and point is 8, giving Substring(5, 3) = "rep". The last dot must come after the last
        /// backslash.
        /// </summary>
        public static string GetFileName(string path)
        {
            int slash = path.LastIndexOf(@"\");
            int point = path.LastIndexOf(".");
            return path.Substring(slash + 1, point - 1 - slash);
        }

        /// <summary>
        /// The new extension is "BAK" plus the old one without its dot, so "data.xml" becomes
        /// "data.BAKxml". A file with no extension makes Substring(1) throw, and MoveTo fails if
        /// the target name already exists.
        /// </summary>
        public static void RenameToBak(string filePath)
        {

            FileInfo fi = new FileInfo(filePath);
            string zamjena = "BAK" + (fi.Extension.Substring(1));
            fi.MoveTo(Path.ChangeExtension(fi.FullName, zamjena));
        }

        /// <summary>
        /// Sends one message with the file at Attached through MailServer, using the default
        /// credentials of the running process. A null Subject is replaced by the attachment's file
        /// name, taken after its last backslash.
        /// </summary>
        public static void SendMail(string From, string To, string Subject, string Body, string Attached, string MailServer)
        {

            string GrSt28;

            if (Subject == null)
            {
                int poz = Attached.LastIndexOf(@"\");
                Subject = Attached.Substring(poz + 1);
            }

            // GrSt28 only supplies the tail of the warning text. The later check wins, so the
            // empty-MailServer text replaces the empty-From text.
            GrSt28 = "odabir foldera datoteke and mail servera";
            if (From == string.Empty)
            {
                GrSt28 = "Podesi Mail svog pošiljaoca";
            }

            if (MailServer == string.Empty)
            {
                GrSt28 = "Podesi Mail servera za odlane poruke!";
            }

            // Any exception, whether from the client, the message, the attachment or the send,
            // ends in the single warning below. The method returns normally either way.
            try
            {
                SmtpClient smtp = new SmtpClient(MailServer);
                smtp.UseDefaultCredentials = true;
                MailMessage poruka = new MailMessage(From, To, Subject, Body);
                //Adding whatever you want to Header  
                poruka.Headers.Add("X-UserKey", From);
                //Setting DeliveryNotificationOptions to OnFailure  
                poruka.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                //Create the file attachment for this e-mail message.  
                poruka.Attachments.Add(new Attachment(Attached));
                smtp.Send(poruka);
            }
            catch
            {
                Javi.Poruka(Poruka.Upozorenje, "Problem prilikom zapisa!" + GrSt28);
            }
        }

        /// <summary>
        /// Raises a two-digit counter just before the extension until no file has that name: if
        /// "rep01.txt" exists, the next try is "rep02.txt". A path that does not exist comes back
        /// unchanged. The two characters before the last dot must be digits, or Convert.ToInt16
        /// throws.
        /// </summary>
        public static string FileWithSerial(string Path)
        {
            int p = Path.LastIndexOf(".");
            string Ext = Path.Substring(p);
            string serPath = Path;
            while (File.Exists(serPath))
            {
                int ser = Convert.ToInt16(serPath.Substring(p - 2, 2)) + 1;
                serPath = serPath.Substring(0, p - 2) + ser.ToString("00") + Ext;
            }
            return serPath;
        }

        /// <summary>
        /// vraća "1234.56" is decimalnog broja:1234.56
        /// </summary>
        /// <param name="iznos">(double)</param>
        /// <returns>string </returns>
        public static string strPointSep(double iznos)
        {
            // "F2" writes exactly two decimals with no group separators. Replacing a comma means
            // cultures with a comma decimal separator still produce "1234.56".
            return iznos.ToString("F2").Replace(",", ".");
        }

        public static string NumPointSep(object polje)
        {
            return Convert.ToDouble(polje).ToString("0.00").Replace(",", ".");
        }

        /// <summary>
        /// vraća "1234.56" is decimalnog broja:1234.56
        /// </summary>
        /// <param name="iznos">(double)</param>
        /// <returns>string </returns>
        public static string NumXml(double iznos)
        {
            return iznos.ToString("0.00").Replace(",", ".");
        }
        /// <summary>
        /// vraća "000001234" iz decimalnog broja:12.34 formatirano za zapis u trans.dat
        /// </summary>
        /// <param name="iznos">(double)</param>
        /// <returns>string (BROJ U SECIMA)</returns>
        public static string LeadZeroNum(double Iznos, int Len)
        {

            // Pad is the amount times 100 written with the default ToString, so an amount with
            // more than two decimals keeps a fractional part in Pad. Only zeros are ever added: a
            // Pad as long as Len or longer is returned whole, never cut.
            string Pad = (Iznos * 100).ToString();
            int Sub = Pad.Length;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int ix = 0; ix < (Len - Sub); ix++)
            {
                sb.Append("0");
            }
            return sb.ToString() + Pad;
        }


        public static string LeadZeroDecimal15(object polje)
        {


            // The format forces at least 15 integer digits and exactly 2 decimals. In a
            // comma-decimal culture, removing the comma leaves 17 digits, so 12.5 gives
            // "00000000000001250".
            return Convert.ToDouble(polje).ToString("000000000000000.00").Replace(",", string.Empty);
        }

        /// <summary>
        /// Keeps a leading minus, then only the digit characters wherever they stand: "-12a3" gives
        /// "-123" and "A-12" gives "12". The text must not be empty, because its first character is
        /// read before any length check.
        /// </summary>
        public static string TextToIntString(string text)
        {
            System.Text.StringBuilder nmr = new System.Text.StringBuilder();
            int pos = 0;
            if (text[0].ToString() == "-")
            {
                nmr.Append(text[0]);
                pos++;
            }
            for (int ix = pos; ix < text.Length; ix++)
            {
                if (char.IsDigit(text[ix]))
                    nmr.Append(text[ix]);
            }
            return nmr.ToString();
        }

        /// <summary>
        /// mice se alfa znakovi iz teksta, vraca se nula ako je string pretvoren u prazan
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int ToInt32(string text)
        {
            // TextToIntString runs outside the try, so an empty text still throws. Only conversion
            // failures give 0: nothing left, a lone "-", or a value too large for int.
            string ituks = TextToIntString(text);
            try
            {
                return Convert.ToInt32(ituks);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// mice se alfa znakovi iz teksta, vraca se nula ako je string pretvoren u prazan
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Int64 ToInt64(string text)
        {
            // As in ToInt32, only the conversion is guarded and its failures give 0; the accepted
            // range is that of Int64.
            string ituks = TextToIntString(text);
            try
            {
                return Convert.ToInt64(ituks);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Adding 32 days to the first of the month always lands in the next month, and subtracting
        /// that date's day number steps back to the last day of the starting month; 30.01.2024 gives
        /// 01.01.2024 plus 32, 02.02.2024, minus 2 days, 31.01.2024.
        /// </summary>
        public static string KrajMjeseca(string Datum)
        {
            // Convert.ToDateTime parses with the current culture, so Datum must be in a form that
            // culture accepts.
            DateTime DatDana = Convert.ToDateTime(Datum);
            DatDana = DatDana.AddDays(33 - DatDana.Day);
            return DatDana.AddDays(-DatDana.Day).ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Builds year, month and day joined by dashes, with month and day padded to two digits, so
        /// 5 March 2024 gives "2024-03-05".
        /// </summary>
        public static string enDate(DateTime Datum)
        {
            return (Datum.Year + "-" + Datum.Month.ToString("00") + "-" + Datum.Day.ToString("00"));
        }

        /// <summary>
        /// Cuts the month and the two-digit year out of the dd.MM.yyyy text, so 5 March 2024 gives
        /// "0324".
        /// </summary>
        public static string MMYY(DateTime Datum)
        {
            string StrDat = Datum.ToString("dd.MM.yyyy");
            return StrDat.Substring(3, 2) + StrDat.Substring(8);

        }
        /// <summary>
        /// Takes three characters from index 3, which keeps the dot after the month and gives
        /// "03.24". This is the layout SKIPMMYY reads.
        /// </summary>
        public static string SepMMYY(DateTime Datum)
        {
            string StrDat = Datum.ToString("dd.MM.yyyy");
            return StrDat.Substring(3, 3) + StrDat.Substring(8);
        }

        /// <summary>
        /// Reads the month from the first two characters and the year from index 3 on, then shifts
        /// the month by Korak and returns MMYY without the dot. "12.23" with step 1 gives month 13,
        /// wrapped to 1 with year 24, so "0124". Only one year crossing is handled, so Korak from
        /// -12 to 12 always lands in months 1 to 12.
        /// </summary>
        public static string SKIPMMYY(string sMjesec, int Korak)
        {
            Int16 sm = Convert.ToInt16(sMjesec.Substring(0, 2));
            int sy = Convert.ToInt16(sMjesec.Substring(3));
            int tm = sm + Korak;
            if (tm > 12)
            {
                tm = tm - 12;
                sy++;
            }
            if (tm < 1)
            {
                tm = tm + 12;
                sy--;
            }
            return tm.ToString("00") + sy.ToString("00");
        }

        /// <summary>
        /// The result keeps the four-digit year, so 5 March 2024 gives "05032024".
        /// </summary>
        public static string DDMMYY(DateTime Datum)
        {
            string StrDat = Datum.ToString("dd.MM.yyyy");
            return StrDat.Substring(0, 2) + StrDat.Substring(3, 2) + StrDat.Substring(6, 4);
        }

        /// <summary>
        /// Reorders a dd.MM.yyyy text into yyyyMMdd by fixed positions, so "05.03.2024" gives
        /// "20240305". The input must have exactly that layout.
        /// </summary>
        public static string GGGGMMDD(string strDate)
        {
            return strDate.Substring(6) + strDate.Substring(3, 2) + strDate.Substring(0, 2);
        }
        /// <summary>
        /// Preselects the quarter before the current one, using the same indexes 0 to 3 as
        /// GetKvartalRange. October to December picks index 2 (July to September), and January to
        /// March picks index 3 with the previous year. Kvartal needs at least four items, or
        /// setting SelectedIndex throws.
        /// </summary>
        public static void GetKvartal(ComboBox Kvartal, IntEdit Godina)
        {
            DateTime danas = DateTime.Now;
            int mj = danas.Month;
            int god = danas.Year;
            int kv;
            if (mj > 9)
            {
                kv = 2;
            }
            else if (mj > 6)
            {
                kv = 1;
            }

            else if (mj > 3)
            {
                kv = 0;
            }
            else
            {
                kv = 3;
                god--;
            }
            Godina.Value = god;
            Kvartal.SelectedIndex = kv;
        }

        /// <summary>
        /// Returns the first day of the quarter and passes its last day out through DoDana, both as
        /// dd.MM.yyyy text. A Kvartal outside 0 to 3 leaves both empty.
        /// </summary>
        public static string GetKvartalRange(out string DoDana, int Kvartal, int Godina)
        {
            string Range = string.Empty;
            DoDana = string.Empty;
            switch (Kvartal)
            {
                case 0:
                    Range = "01.01." + Godina;
                    DoDana = "31.03." + Godina;
                    break;
                case 1:
                    Range = "01.04." + Godina;
                    DoDana = "30.06." + Godina;
                    break;
                case 2:
                    Range = "01.07." + Godina;
                    DoDana = "30.09." + Godina;
                    break;
                case 3:
                    Range = "01.10." + Godina;
                    DoDana = "31.12." + Godina;
                    break;
            }

            return Range;
        }

        /// <summary>
        /// Walks every day of Datum's month with a weekday counter dan and adds hours per day from
        /// baza. The counter starts at the DayOfWeek value (Sunday 0 to Saturday 6) of the day
        /// before the first of the month.
        /// </summary>
        public static int MjesecniFondSati(DateTime Datum, int baza)
        {
            // Pocetak is the first of the month and Kraj its last day, so ukupno is the month's
            // number of days.
            DateTime Pocetak = Datum.AddDays(1 - Datum.Day);
            DateTime Kraj = Pocetak.AddMonths(1).AddDays(-1);
            int ukupno = Kraj.Day;
            int dan = (int)Kraj.AddDays(-ukupno).DayOfWeek;
            int nRad = 0;
            for (int ix = 0; ix < ukupno; ix++)
            {
                // A counter value of 6 resets to 0 and consumes one extra iteration with no hours
                // added. The break stops the loop when that extra step reaches the end of the
                // month.
                if (dan == 6)
                {
                    dan = 0;
                    ix++;
                    if (ix == ukupno) break;
                }
                // A counter value of 5 adds 5 hours only when baza is 7; every other value adds
                // baza.
                if (dan == 5)
                {
                    if (baza == 7)
                        nRad += 5;
                }
                else
                {
                    nRad += baza;
                }
                dan++;
            }
            return nRad;
        }

        /// <summary>
        /// Appends a modulo 11 check digit to the part before the first dash. Digits are weighted
        /// 2, 3, 4 and so on from the right, and the check digit is 11 minus the remainder, with 10
        /// and 11 becoming 0. "12" gives 2·2 + 1·3 = 7 and check digit 4, so "124"; "12-3" gives
        /// "124-3".
        /// </summary>
        public static string Model05(string PobPo)
        {
            if (PobPo == null) return string.Empty;

            string bPo = string.Empty;
            string bZa = string.Empty;
            int pozDecZn = PobPo.IndexOf("-");
            if (pozDecZn > 0)
            {
                bPo = PobPo.Substring(0, pozDecZn);
                bZa = PobPo.Substring(pozDecZn);
            }
            else
            {
                pozDecZn = PobPo.Length;
                bPo = PobPo;
                bZa = string.Empty;
            }
            /*---- poziv na broj  -----*/
            Int16 k = 2;
            int umno = 0;
            for (int ix = pozDecZn - 1; ix >= 0; ix--)
            {
                umno += Convert.ToInt16(bPo.Substring(ix, 1)) * k;
                k++;
            }
            // umno minus par times 11 is the remainder of umno divided by 11.
            int par = umno / 11;
            int kontr = 11 - (umno - par * 11);
            if (kontr > 9) kontr = 0;
            return bPo + kontr.ToString() + bZa;
        }

        /// <summary>
        /// Recomputes the check digit from all but the last character and compares it with the last
        /// character, so "124" is valid and "125" is not.
        /// </summary>
        public static bool Valid05(string strBroj)
        {
            int L = strBroj.Length;
            string brojda = strBroj.Substring(0, L - 1);
            if (strBroj.Substring(L - 1) == Model05(brojda).Substring(L - 1)) return true;
            return false;
        }

        /// <summary>
        /// Appends a check digit by running a chain over the digits, starting from 10. Each step
        /// adds the digit and takes 10 off when the sum is above 10, then doubles it and takes 11
        /// off when above 11. The check digit is 11 minus the final value, with 10 becoming 0. "1"
        /// gives 10+1 = 11, reduced to 1, doubled to 2, check 9, so "19".
        /// </summary>
        public static string Model11(string StrBroj)
        {
            int iRez = 10;
            for (int ix = 0, In = StrBroj.Length; ix < In; ix++)
            {
                iRez = iRez + Convert.ToInt16(StrBroj.Substring(ix, 1));
                if (iRez > 10)
                {
                    iRez = iRez - 10;
                }
                iRez = iRez * 2;
                if (iRez > 11)
                {
                    iRez = iRez - 11;
                }
            }
            iRez = 11 - iRez;
            if (iRez == 10)
            {
                iRez = 0;
            }
            return StrBroj + iRez.ToString();
        }
        /// <summary>
        /// Runs the same chain as Model11 over the first Len−1 characters, using % 10 with 0
        /// counting as 10, then % 11, and compares the result with the character at Len−1. "19"
        /// with Len 2 is valid. Characters past Len are ignored, a shorter text is invalid, and any
        /// checked non-digit makes Convert.ToInt16 throw.
        /// </summary>
        public static bool Valid11(string StrBroj, int Len)
        {
            if (StrBroj.Length < Len) return false;
            int Lenov1 = Len - 1;
            int iRez = 10;
            for (int ix = 0; ix < Lenov1; ix++)
            {
                int in1 = (iRez + Convert.ToInt16(StrBroj.Substring(ix, 1))) % 10;
                if (in1 == 0) in1 = 10;
                iRez = (in1 * 2) % 11;
            }
            int eKontr = 11 - iRez;
            if (eKontr == 10) eKontr = 0;
            if (Convert.ToInt16(StrBroj.Substring(Lenov1, 1)) == eKontr)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Checks the trimmed text as an 11-character Valid11 number. It returns true only when the
        /// number is invalid and the user does not answer Yes, so callers treat true as a reason to
        /// stop.
        /// </summary>
        public static bool ValidOib(TextBox OIB)
        {
            bool Greska = !Valid11(OIB.Text.Trim(), 11);
            if (Greska)
            {
                if (Javi.Pitaj("Krivo upisan OIB. Nastaviti unos?") == DialogResult.Yes)
                {
                    Greska = !Greska;
                }
            }
            return Greska;
        }
        /// <summary>
        /// Removes spaces and dashes, then checks the allowed characters, so an IBAN typed in its
        /// printed groups passes.
        /// </summary>
        public static bool ValidIban(string ibanValue)
        {
            bool flag = true;  // success
            ibanValue = ibanValue.Replace(" ", string.Empty);
            ibanValue = ibanValue.Replace("-", string.Empty);
            // The pattern allows only upper-case letters, digits and dots, so lower-case input is
            // rejected with the warning.
            flag = System.Text.RegularExpressions.Regex.IsMatch(ibanValue, "^[A-Z0-9.]*$");
            if (ibanValue.Length < 5)
            {
                flag = false;
            }
            if (!flag)
            {
                Javi.Poruka(Poruka.Upozorenje, "Krivo upisan Iban broj");
                return false;
            }

            // This is the IBAN mod 97 check. The first four characters move to the end, and each
            // letter becomes c − 55 (A = 10, Z = 35). The resulting digit string must leave
            // remainder 1 when divided by 97.
            string beginning = ibanValue.Substring(4, ibanValue.Length - 4);
            string ending = ibanValue.Substring(0, 4);
            string dv = beginning + ending;   // preuredi tako da su na kraju 4 pe
            int alpha = 55;
            System.Text.StringBuilder ibanDigits = new System.Text.StringBuilder();

            foreach (char c in dv)
            {
                int trueAmount = char.IsLetter(c) ? (c - alpha) : int.Parse(c.ToString());
                ibanDigits.Append(trueAmount);  // svako slovo zamijeni brojem
            }

            string t = ibanDigits.ToString(); // odrezi string na brojeve

            {
                // Reducing modulo 97 after each digit keeps checkSum below 97. This lets a digit
                // string far longer than any integer type be processed without overflow.
                int checkSum = int.Parse(t.Substring(0, 1));
                for (int i = 1; i < t.Length; i++)
                {
                    int digit = int.Parse(t.Substring(i, 1));
                    checkSum *= 10;
                    checkSum += digit;
                    checkSum %= 97;
                }

                return (checkSum == 1);
            }
        }

        /// <summary>
        /// An 18-character entry is treated as a ziro number and anything else as an IBAN. A valid
        /// ziro number is rewritten in the box as an IBAN through IbanFromZiro. It returns true
        /// only when the entry is invalid and the user answers No. An invalid ziro number gets
        /// ValidZiro's warning before the question.
        /// </summary>
        public static bool ValidIbanExt(TextBox IBAN)
        {

            string ibanValue;
            ibanValue = IBAN.Text.Trim();
            if (ibanValue.Length == 18)        // ziro račun
            {
                if (!ValidZiro(ibanValue))
                {
                    if (Javi.Pitaj("Krivo upisan broj Žiro računa.\n Nastaviti unos?") == DialogResult.No)
                        return true;
                }
                else
                {
                    IBAN.Text = IbanFromZiro(ibanValue);
                }
            }
            else
            {
                if (!Udf.ValidIban(ibanValue))
                {   // Upisan je pogrešan Iban
                    if (Javi.Pitaj("Krivo upisan Iban broj.\n Nastaviti unos?") == DialogResult.No)
                        return true;
                }
            }

            return false;
        }
        /// <summary>
        /// vrači 21-znakovni iban iz 18-znakovnog žiro računa
        /// </summary>
        /// <param name="ziro">string</param>
        /// <returns>21-znakovni iban</returns>
        public static string IbanFromZiro(string ziro)
        {
            // Dashes are removed first, so an 18-character ziro number with one dash yields the 17
            // digits placed after "HR" and the check digits.
            string ibanVal = ziro.Replace("-", string.Empty);
            string beginning = ibanVal + "172700";   // HR00, H = 17 and R = 27
            // Uses the same digit-by-digit mod 97 reduction as ValidIban. 98 minus the remainder
            // gives check digits from 2 to 98, padded to two places.
            int i = int.Parse(beginning.Substring(0, 1));   // izračun kontrole iz pretvorenog ziro računa i oznake zemlje
            for (int idx = 1; idx < beginning.Length; idx++)
            {
                int k = int.Parse(beginning.Substring(idx, 1));
                i *= 10;
                i += k;
                i %= 97;
            }

            int MOD97PART2 = 98 - i;
            return ("HR" + MOD97PART2.ToString("00") + ibanVal);
        }

        /// <summary>
        /// Returns true when both parts pass Valid11: the first 7 characters, then the 10 after the
        /// dash. Despite the variable name Greska, true here means valid. Each failing part shows
        /// its own warning, and the second part is checked only when the first passes.
        /// </summary>
        public static bool ValidZiro(string ZiroText)
        {
            int divider = ZiroText.IndexOf("-");
            bool Greska = Valid11(ZiroText.Substring(0, 9).Trim(), 7);
            if (!Greska)
            {
                Javi.Poruka(Poruka.Upozorenje, "Krivo upisan poziv žiro računa");
                return Greska;
            }
            Greska = Valid11(ZiroText.Substring(divider + 1, 10).Trim(), 10);
            if (!Greska)
            {
                Javi.Poruka(Poruka.Upozorenje, "Krivo upisan broj žiro računa");
            }
            return Greska;
        }

        /// <summary>
        /// Trims the text in the box, then tests it against the pattern. It returns true only when
        /// the address does not match and the user answers No; a match, or choosing to continue,
        /// gives false.
        /// </summary>
        public static bool ValidEmail(TextBox EMAIL)
        {
            EMAIL.Text = EMAIL.Text.Trim();
            try
            {
                System.Text.RegularExpressions.Regex rEmail = new System.Text.RegularExpressions.Regex("^([a-zA-Z0-9_-])([a-zA-Z0-9_-])*@(([0-9a-zA-Z])+([-\\w]*[0-9a-zA-Z])*\\.)+[a-zA-Z]{2,9}$");
                if (rEmail.IsMatch(EMAIL.Text))
                    return false;
                if (Javi.Pitaj("Krivo definirana Emai adresa.\n Nastaviti?") == DialogResult.No)
                    return true;
            }
            catch (Exception)
            {
                throw;
            }
            return false;
        }

        /// <summary>
        /// Reads the whole file into memory and returns its SHA-1 hash as 40 lowercase hex
        /// characters, two per byte via {0:x2}.
        /// </summary>
        public static string GetSHA1(string path)
        {

            FileStream fs = File.OpenRead(path);
            byte[] fileIn = new byte[fs.Length];
            fs.Read(fileIn, 0, fileIn.Length);

            UnicodeEncoding UE = new UnicodeEncoding();
            System.Security.Cryptography.SHA1Managed shaM = new System.Security.Cryptography.SHA1Managed();
            byte[] resultHash = shaM.ComputeHash(fileIn);
            string hash = string.Empty;

            foreach (byte a in resultHash)
            {
                hash += string.Format("{0:x2}", a);
            }
            return hash;
        }

        /// <summary>
        /// Creates the directory when missing and returns the same path, so it can wrap a path
        /// expression inline.
        /// </summary>
        public static string CheckDir(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Keeps everything up to and including the last backslash and adds subDir with a trailing
        /// backslash, so "C:\data\f.txt" with "out" gives "C:\data\out\". A path with no backslash
        /// gives just "out\", relative to the current directory.
        /// </summary>
        public static string CheckDir(string path, string subDir)
        {
            int slash = path.LastIndexOf(@"\");
            string subPath = path.Substring(0, slash + 1) + subDir + @"\";
            if (!Directory.Exists(subPath))
            {
                Directory.CreateDirectory(subPath);
            }
            return subPath;
        }

        /// <summary>
        /// Spells the absolute value of an amount as words from the four digit tables, joined with
        /// no spaces. The amount is formatted with at least 12 integer digits and two decimals. The
        /// text is then walked one character at a time, skipping the decimal separator.
        /// </summary>
        public static string Slovima(double nIznos)
        {
            nIznos = Math.Abs(nIznos);
            string[] Dec1 = { "", "nula", "dva", "tri", "četiri", "pet", "šest", "sedam", "osam", "devet" };
            string[] Dec2 = { "deset", "jedanaest", "dvanaest", "trinaest", "četrnaest", "petnaest", "šesnaest", "sedamnaest", "osamnaest", "devetnaest" };
            string[] Dec3 = { "", "deset", "dvadeset", "trideset", "četrdeset", "pedeset", "šezdeset", "sedamdeset", "osamdeset", "devedeset" };
            string[] Dec4 = { "", "sto", "dvjesto", "tristo", "četiristo", "petsto", "šeststo", "sedamsto", "osamsto", "devetsto" };
            string ispis; string broj;
            bool desPreko;
            bool nRazlicit = false;
            bool imaSto;
            if (nIznos >= 1)
            { imaSto = true; }
            else
            { imaSto = false; }
            // For amounts below 10^12, broj has 15 characters, so oLen is 0 and pos equals the
            // character index; the two decimals sit at positions 13 and 14.
            broj = nIznos.ToString("000000000000.00");
            int bLen = broj.Length;
            int oLen = 15 - bLen;

            // desPreko is set when the last two characters, the hundredths, are not 00. It decides
            // the connecting word and the trailing unit words.
            if (Convert.ToInt16(broj.Substring(bLen - 2)) > 0)
            { desPreko = true; }
            else
            { desPreko = false; }
            ispis = "";
            // iliJed carries a tens digit of 1 forward. The tens position adds nothing, and the
            // next unit position takes its word from Dec2 instead of Dec1. Decimals "15" set
            // iliJed at position 13, and position 14 then adds Dec2[5].
            bool iliJed = false;
            for (int pos = oLen; pos < 15; pos++)
            {
                string broj1 = broj.Substring(pos - oLen, 1);
                if (broj1 == "." || broj1 == ",")
                    continue;
                string dez1 = "";
                int broj2 = Convert.ToInt16(broj1);
                // This shortcut applies only when oLen is 3, 7 or 11.
                if (pos == oLen && broj2 == 1) // ako je prvi pogodak, a string jedne decadi
                {
                    if (oLen == 3)
                    { ispis += "iljadu"; continue; }
                    if (oLen == 7)
                    { ispis += "milijun"; continue; }
                    if (oLen == 11)
                    { ispis += "milijardu"; continue; }
                }
                // The switch picks a table by position. Positions with no case, such as 0, add no
                // digit word, but the suffix checks below still run.
                switch (pos)
                {
                    case 1: // prvi dio "milijarde"
                    case 5: // prvi dio "miliona"
                    case 9: // prvi dio "hiljada"
                        ispis += Dec4[broj2];
                        break;
                    case 2: // dugi 3 brojke u prvom dijelu "milijarde"
                    case 6: // dugi 3 brojke "miliona"
                    case 10: // dugi 3 brojke "hiljada"
                    case 13: // dugi 3 brojke (prije decimala u glavnom dijelu)
                        if (broj2 == 1)
                        {
                            iliJed = true;
                            continue;
                        }
                        ispis += Dec3[broj2];
                        break;
                    case 3: // ostale 3 brojke "milijarde"
                    case 4: // ostale 3 brojke "milijarde"
                    case 7: // ostale 3 brojke "miliona"
                    case 8: // ostale 3 brojke "miliona"
                    case 11: // ostale 3 brojke "hiljada"
                    case 12: // ostale 3 brojke "hiljada"
                    case 14: // ostale 3 brojke (dioba poslije decimale u glavnom dijelu)
                        // nRazlicit is reset at every unit position. Outside the teen case it is
                        // set for a digit 2 away from position 3, or for any digit at positions 3
                        // and 4. It chooses between the two suffix forms after positions 7, 11 and
                        // 14.
                        nRazlicit = false;
                        if (iliJed)
                        {
                            iliJed = false;
                            dez1 = Dec2[broj2];
                        }
                        else
                        {
                            dez1 = Dec1[broj2];
                            if (broj2 == 1 & pos != 3)
                            {
                                dez1 = "jedno";
                            }
                            if (broj2 == 2 & pos != 3)
                            {
                                dez1 = "dvoje";
                                nRazlicit = true;
                            }
                            if (pos == 3 | pos == 4)
                            { nRazlicit = true; }
                        }
                        ispis += dez1;
                        break;
                }
                // Suffix words follow fixed positions 3, 7, 11 and 14; the one at 14 is added only
                // when there are hundredths.
                if (pos == 3) { ispis += "tisuća"; }
                if (pos == 7)
                {
                    if (nRazlicit)
                    {
                        ispis += "milijuna";
                    }
                    else
                    {
                        ispis += "milijun";
                    }
                }
                // At position 11 the wording depends on imaSto, which is set when the amount is at
                // least 1; amounts below 1 take the branch after it.
                if (pos == 11)
                {
                    if (imaSto)
                    {
                        if (nRazlicit)
                        {
                            ispis += "milijardi";
                        }
                        else
                            ispis += "milijarda";
                        if (desPreko)
                        {
                            ispis += "i";
                        }
                    }
                }
                if (pos == 11 & (!imaSto))
                {
                    if (desPreko)
                    {
                        ispis += "kuna";
                    }
                    else
                    {
                        ispis += "kuna0";
                    }
                }
                if (pos == 14 & desPreko)
                {
                    if (nRazlicit)
                    {
                        ispis += "lipe";
                    }
                    else
                    {
                        ispis += "lipa";
                    }
                }
            }
            return ispis;
        }

    /// <summary>
    /// Searches direktorij, or the current directory when it is null, for files matching "*." plus
    /// ext, so ext is given without its dot. It returns the folder joined with whichever file
    /// GetFiles lists first, or an empty string when none match.
    /// </summary>
    public static string GetFileExt(string direktorij, string ext)
        {
            string folder;
            if (direktorij == null)
            {
                folder = Directory.GetCurrentDirectory();
            }
            else
            {
                folder = direktorij;
            }
            DirectoryInfo di = new DirectoryInfo(folder);
            FileInfo[] Files = di.GetFiles("*." + ext);
            if (Files.Length == 0)
            {
                return string.Empty;
            }
            else
            { 
                return folder + "\\" + Files[0]; 
            }
        }

        public static string ProcesorId()
        {
            string Processor = string.Empty;

            return Processor;
        }

        public static void HdSerialNumber()
        {
        }

        /// <summary>
        /// Returns slike iz slike imbedovanih u Resources datoteku
        /// </summary>
        /// <param name="imgName"> Naziv slike</param>
        public static Image GetImageFromResx(string imgName)
        {
            // Looks imgName up in the embedded resource set and casts it to Image. A name not in
            // the set gives null, since GetObject returns null for missing entries.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Resources.ResourceManager rm =
                new System.Resources.ResourceManager("Opcina.Properties.Resource1", assembly);
            return (Image)rm.GetObject(imgName);
        }

        /// <summary>
        /// Uses the same lookup, cast to Bitmap. A zero width or height returns the stored bitmap.
        /// Otherwise the bitmap is drawn, stretched to exactly desiredWidth by desiredHeight
        /// without keeping the aspect ratio, onto a new 32-bit ARGB bitmap with bicubic
        /// interpolation. The Graphics is disposed before the new bitmap is returned.
        /// </summary>
        public static Bitmap GetBitmapFromResx(string nameOfFile, int desiredWidth, int desiredHeight)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Resources.ResourceManager rm =
               new System.Resources.ResourceManager("Opcina.Properties.Resource1", assembly);
            Bitmap thisone = (Bitmap)rm.GetObject(nameOfFile);
            if (desiredHeight == 0 || desiredWidth == 0)
            {
                return thisone;
            }
            Bitmap img = new Bitmap(desiredWidth, desiredHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics graphic = Graphics.FromImage(img);
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphic.DrawImage(thisone, 0, 0, img.Width, img.Height);
            graphic.Dispose();
            return img;
        }


        #region Javne_funkcije_XML

        /// <summary>
        /// Otvara xsd fajlove iz projekta k broju koji je određen u xmlchema.Schemas konstruktoru
        /// i smješta ih u XmlSchemaSet
        /// </summary>
        /// <param name="Validator"> Projekt u kojemu se nalazi datoteke s epcijom</param>
        /// <param name="xsdFiles"> Niz za xsd datoteke. </param>
        /// <returns> XmlSchemaSet</returns>
        public static XmlSchemaSet XsdSchemas(string Validator, string[] xsdFiles)
        {
            // Any failure while reading a resource or parsing a schema shows one message and
            // returns null, so callers get either every schema or none.
            try
            {
                XmlSchemaSet xmlschema = new XmlSchemaSet();
                XmlSchema sShema;
                // The resource base name is "XmlSchema." followed by Validator, and each entry of
                // xsdFiles must be a string resource in that set.
                System.Resources.ResourceManager rm =
                           new System.Resources.ResourceManager("XmlSchema." + Validator, System.Reflection.Assembly.GetExecutingAssembly());
                foreach (string schemaName in xsdFiles)
                {
                    // Each resource holds the text of one xsd file, read into a schema of its own.
                    sShema = XmlSchema.Read(new StringReader(rm.GetString(schemaName)), null);
                    xmlschema.Add(sShema);
                }
                return xmlschema;
            }
            catch
            {
                Javi.Poruka("Problem s otvaranjem XSD datoteka iz " + Validator + " projekta.");
                return null;
            }
        }

        /// <summary>
        /// Validira xml iz xmlUri za odgovarajućej schemeSET
        /// </summary>
        /// <param name="xmlUri"> Uri, u stvari je to filepath</param>
        /// <param name="xsdShemas"> XmlSchemaSet</param>
        /// <returns>lose može biti: Missing xml declaration line - nije dobro imenovana prva linija xml datoteke</returns>
        public static bool ValidateXml(string xmlUri, XmlSchemaSet xsdShemas)
        {

            // Reads the whole file through a validating reader. With a ValidationEventHandler
            // attached, schema warnings and errors go to the handler instead of throwing. The
            // result is false only when the reader itself throws, such as on malformed XML or a
            // file that cannot be opened.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.Schemas = xsdShemas;
            readerSettings.ValidationType = ValidationType.Schema;
            readerSettings.ValidationEventHandler += new ValidationEventHandler(readerSettings_ValidationEventHandler);

            try
            {
                XmlReader reader = XmlReader.Create(xmlUri, readerSettings);
                while (reader.Read()) { };
                reader.Close();
                return true;
            }
            catch { Javi.Poruka(xmlUri + "\nxml datoteka se ne može validirati."); return false; }
        }

        /// <summary>
        /// Both branches report the file and position in the same way: they drop the first eight
        /// characters of SourceUri and then append ".xml" and the line and column.
        /// </summary>
        static void readerSettings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            string poruka = string.Empty;
            if (e.Severity == XmlSeverityType.Warning)
            {
                poruka = e.Exception.SourceUri.Substring(8) + ".xml :linija broj " + e.Exception.LineNumber +
                                              " - pozicija " + e.Exception.LinePosition;
                Javi.Poruka("Upozorenje za datoteku :\n" + poruka);
            }
            else if (e.Severity == XmlSeverityType.Error)
            {
                poruka = e.Exception.SourceUri.Substring(8) + ".xml :linija broj " + e.Exception.LineNumber +
                                              " - pozicija " + e.Exception.LinePosition;
                Javi.Poruka("Pogreška u datoteci :\n" + poruka);
            }
        }

        #endregion
    }
}
