/*
 * Delivers a document according to XRac.TipDostave. Depending on the value it renders a PDF
 * through ERacun and mails it, mails an existing PDF, or copies a fresh PDF into a folder named
 * from part of the date. SendMail first checks the user's mail settings and the file name, then
 * sends one SMTP message with the file attached. After each send attempt it appends one line to a
 * log file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Net.Mail;

namespace Altetro
{
    public class Dostava
    {
        /// <summary>
        /// Case 3 sends xRac.PdfPath as it stands, without rendering a new PDF.
        /// </summary>
        public static void Faktura(XRac xRac, DataView Racline, DataView Porez)
        {
            string pdf;
            switch (xRac.TipDostave)
            {
                case 2:
                    pdf = CreateFaktPdf(xRac, Racline, Porez);
                    SendMail(xRac.AdresaDostave, pdf);
                    break;
                case 3:
                    SendMail(xRac.AdresaDostave, xRac.PdfPath);
                    break;
                case 4:
                    // The copy runs only when User.Oib equals this literal; for any other value,
                    // case 4 does nothing.
                    if (User.Oib == "00000000001")
                    {
                        pdf = CreateFaktPdf(xRac, Racline, Porez);
                        // The name comes from xRac.PdfPath, but the copied content is the PDF just
                        // rendered. Substring(5) needs Datum to be at least five characters long.
                        // AdresaDostave must end with its own separator, because only the period
                        // gets a backslash appended.
                        string fname = Udf.GetFileName(xRac.PdfPath);
                        string period = xRac.Datum.Substring(5);
                        string finalDir = xRac.AdresaDostave + period + "\\";
                        if (!Directory.Exists(finalDir)) { Directory.CreateDirectory(finalDir); }
                        string finalName = finalDir + fname + ".pdf";
                        // Without an overwrite argument, File.Copy throws when finalName already
                        // exists, so delivering the same name twice in a period fails.
                        File.Copy(pdf, finalName);
                    }
                    break;
                default: break;
            }
        }
        private static string CreateFaktPdf(XRac xRac, DataView Racline, DataView Porez)
        {
            ERacun eRacun = new ERacun();
            return eRacun.Create(xRac, Racline, Porez);
        }
        /// <summary>
        /// The checks run in order and each one overwrites msg, so the last failing check is the
        /// one reported. If both the sender address and the file name are missing, the user sees
        /// Txt.NemaDatoteke(). An early return writes no log line.
        /// </summary>
        private static void SendMail(string to, string FileName)
        {
            string msg = Txt.Prazno();
            if (User.Email.Trim() == Txt.Prazno()) { msg = Txt.NemaEmaila(); }
            if (User.MailServer.Trim() == Txt.Prazno()) { msg = Txt.NemaMailServera(); }
            if (FileName == Txt.Prazno()) { msg = Txt.NemaDatoteke(); }
            if (msg != Txt.Prazno()) { Javi.Poruka(JM.Warn, msg); return; }

            // When FileName has no backslash, LastIndexOf returns -1 and Substring(0) keeps the
            // whole name, so from becomes User.Ime plus the separator plus the full FileName.
            int n = FileName.LastIndexOf(Txt.Backslash());
            string from = User.Ime + Txt.Separator() + FileName.Substring(n + 1);
            string body = Txt.MailTijelo();
            if (from.IndexOf(Txt.OznakaBezTijela()) > -1) { body = Txt.Prazno(); }

            string subj = Txt.MailUvod() + from + Txt.MailSredina() + body + Txt.MailKraj() + User.Obrada;
            string post = DateTime.Now.ToString(Txt.LogFormat()) + Txt.LogPoslano() + to.ToString() + Txt.Separator() + FileName;
            try
            {
                // The MailMessage constructor takes from, to, subject and body, so the variable
                // named from becomes the subject and subj becomes the body.
                using (MailMessage mail = new MailMessage(User.Email, to, from, subj))
                {
                    mail.Headers.Add(Txt.MailZaglavlje(), User.Email);
                    mail.Attachments.Add(new Attachment(FileName));
                    using (SmtpClient client = new SmtpClient(User.MailServer))
                    {
                        client.Send(mail);
                    }
                }
            }
            catch (Exception)
            {
                Javi.Poruka(JM.Warn, to.ToString() + Txt.MailNijePoslan());
                // On failure the log line is rebuilt in a different order, with the recipient
                // first and the timestamp after Txt.LogGreska().
                post = to.ToString() + Txt.LogGreska() + DateTime.Now.ToString(Txt.LogFormat()) + Txt.Odvojnik() + FileName;
            }
            // The log is written after both success and failure; the archive directory is created
            // first if it is missing.
            string path = Udf.GetArhivaDir(Txt.MailArhiva());
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
            using (StreamWriter w = File.AppendText(path + Txt.MailLog()))
            {
                w.WriteLine(post);
            }
        }
        private static void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MailMessage mail = (MailMessage)e.UserState;
                Javi.Poruka(JM.Warn, mail.To.ToString() + Txt.MailNijePoslan());
            }
        }
    }
}
