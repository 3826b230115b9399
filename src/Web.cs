/*
 * Talks to a web server to check an application's validity date, keep a demo limit date in step,
 * report versions and replace the running executable with a newer download. Each public check
 * first calls IsOnline and returns quietly when it fails. It then builds a "}|"-separated text
 * with the computer name and user data, passes it through an ISO-8859-1 round trip, and posts it.
 * Upit sends the POST body and returns the request, and Odgovor then reads the reply, so the two
 * must be called in that order. The shared state lives in User and ConfigData, which several
 * methods read and update.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Data;
using System.Reflection;
using System.Text;
using System.Net.NetworkInformation;

namespace Altetro
{
    public class Web
    {
        /// <summary>
        /// Demo users, whose name starts with Strings.Demo, get only the limit-date sync. Everyone
        /// else goes through the auto-update path.
        /// </summary>
        public static void CheckWeb()
        {
            if (User.Ime.IndexOf(Strings.Demo) == 0)
            {
                CheckDemo();
                return;
            }

            CheckAplikacije();
        }

        /// <summary>
        /// Returns true when the machine is offline or when the server date is still in the future.
        /// Returns false once the current time is past that date.
        /// </summary>
        public static bool CheckxApp(string Naziv)
        {
            string ComputerName = SystemInformation.ComputerName;

            #region>>>BEZ PROVJERE
            // This one computer name returns true at once, before any network access.
            if(ComputerName == "D34259")
                return true;
            #endregion
            
            if (!IsOnline())
                return true;

            string Url = Strings.Webpages;
            string textUpit;

            string Verzija = Assembly.GetEntryAssembly().GetName().Version.ToString();

            textUpit = "Computer={" + ComputerName + "}|" + Naziv + "}|" + Verzija + "}|All";

            // Converting the UTF-8 bytes to ISO-8859-1 and back to text replaces characters
            // Latin-1 cannot hold. Upit later re-encodes the result as UTF-8.
            Encoding iso = Encoding.GetEncoding("ISO-8859-1");
            Encoding utf8 = Encoding.UTF8;

            byte[] utfBytes = utf8.GetBytes(textUpit);
            byte[] isoBytes = Encoding.Convert(utf8, iso, utfBytes);

            textUpit = iso.GetString(isoBytes);

            string netDate = "01.01.1965.";

            try
            {
                // If the request or the reply fails, the exception is swallowed and netDate keeps
                // its initial value for the comparison below.
                netDate = Odgovor(Upit(Url + "/GetData.php", textUpit)).Trim();
            }
            catch
            {
            }

            //Datum valjanosti aplikacije
            if (DateTime.Now > Convert.ToDateTime(netDate))
                return false;

            return true;
        }

        /// <summary>
        /// Asks the server for the demo limit date. The stored value is written only when the reply
        /// differs from User.LimitDate.
        /// </summary>
        public static void CheckDemo()
        {
            if (!IsOnline())
                return;

            string Url = Strings.Webpages;
            string textUpit;

            User.Verzija = Assembly.GetEntryAssembly().GetName().Version.ToString();

            StringBuilder sbText = new StringBuilder("Computer={");
            sbText.Append(SystemInformation.ComputerName + "}|");
            sbText.Append(User.Naziv + "}|");
            sbText.Append(User.Verzija + "}|");
            sbText.Append(User.LimitDate);

            #region>>>FIKSNA VERZIJA METODE - ?UTF-8?<<<
            Encoding iso = Encoding.GetEncoding("ISO-8859-1");
            Encoding utf8 = Encoding.UTF8;

            byte[] utfBytes = utf8.GetBytes(sbText.ToString());
            byte[] isoBytes = Encoding.Convert(utf8, iso, utfBytes);

            textUpit = iso.GetString(isoBytes);
            #endregion

            string netDate = "01.01.1965.";

            try
            {
                netDate = Odgovor(Upit(Url + "/GetData.php", textUpit)).Trim();
            }
            catch
            { }

            // After a failed request netDate still holds its initial text, so that value is what
            // gets compared and possibly stored.
            if (User.LimitDate != netDate)
                ConfigData.SetLimitDate(netDate);
        }

        /// <summary>
        /// Runs only when User.AutoUpdate is set and the host answers a ping. The server reply
        /// decides whether the local exe is replaced.
        /// </summary>
        public static void CheckAplikacije()
        {
            if (!User.AutoUpdate) return;
            if (!IsOnline())
                return;

            string Url = Strings.Webpages;
            string textUpit;
            // The exe path is built from the current directory, not the assembly location, so it
            // depends on the process working directory.
            string exeName = Assembly.GetEntryAssembly().GetName().Name + Strings.ExtExe;
            string exeFileName = Directory.GetCurrentDirectory() + Char.Parse(@"\") + exeName;

            User.Verzija = Assembly.GetEntryAssembly().GetName().Version.ToString();

            StringBuilder sbText = new StringBuilder("Computer={");
            sbText.Append(SystemInformation.ComputerName + "}|");
            sbText.Append(User.ImePrograma + "}|");
            sbText.Append(User.Verzija + "}|");
            sbText.Append(User.LimitDate + "}|");
            sbText.Append(exeName);

            #region>>>FIKSNA VERZIJA METODE - ?UTF-8?<<<
            Encoding iso = Encoding.GetEncoding("ISO-8859-1");
            Encoding utf8 = Encoding.UTF8;

            byte[] utfBytes = utf8.GetBytes(sbText.ToString());
            byte[] isoBytes = Encoding.Convert(utf8, iso, utfBytes);

            textUpit = iso.GetString(isoBytes);
            #endregion

            string responseData = "01.01.1965.";
            try
            {
                responseData = Odgovor(Upit(Url + "/GetExe.php", textUpit)).TrimEnd();
            }
            catch
            {
                // A network failure is reported to the user and stops the update. Nothing on disk
                // has been touched yet at this point.
                Javi.Poruka(Poruka.Upozorenje, Strings.Webnetwork);
                return;
            }

            // A reply that contains Strings.NaNadan means there is nothing to do.
            if (responseData.IndexOf(Strings.NaNadan) > -1) return;

            // Split treats '}' and '|' each as a separator, so the indexes below count the pieces
            // produced by both characters.
            string[] textPovrat = responseData.Split("}|".ToCharArray());

            string extractedDate = textPovrat[0];
            User.Verzija = textPovrat[1];
            string extractedLimitDate = textPovrat[2];

            // The limit date is stored before the update decision, so it is kept even when no
            // download follows.
            if (User.LimitDate != extractedLimitDate)
                ConfigData.SetLimitDate(extractedLimitDate);

            if (extractedDate.Trim() == (string.Empty)) return;

            // A download happens only when the exe file's last write time is earlier than the
            // server date.
            if (File.GetLastWriteTime(exeFileName) >= Convert.ToDateTime(extractedDate)) return;

            // Backup rotation: an existing .bck file is moved to .tmp (an old .tmp is deleted
            // first), then the running exe becomes the new .bck. This frees the original name for
            // the download.
            string oldFile = exeFileName.Replace(Strings.ExtExe, Strings.ExtBck);

            string tmpFile;
            if (File.Exists(oldFile))
            {
                tmpFile = oldFile.Replace(Strings.ExtBck, Strings.ExtTmp);
                if (File.Exists(tmpFile))
                    File.Delete(tmpFile);

                File.Move(oldFile, tmpFile);
            }

            File.Move(exeFileName, oldFile);

            tmpFile = Url + "/" + exeName;

            try
            {
                WebClient webClient = new WebClient();
                // The new exe is downloaded to the original path. User.versionDownload records the
                // success for the caller.
                webClient.DownloadFile(tmpFile, exeFileName);
                User.versionDownload = true;
            }
            catch
            {
                // On failure, any partly written file is deleted and the backup is moved back, so
                // the original exe is restored.
                if (File.Exists(exeFileName))
                    File.Delete(exeFileName);
                File.Move(oldFile, exeFileName);
                Javi.Poruka(Poruka.Upozorenje, Strings.Webdownload);
            }
        }

        /// <summary>
        /// Posts the version data to Versions.php. It never calls Odgovor, so no reply is read and
        /// no exception is caught here.
        /// </summary>
        public static void NoteVersion()
        {
            if (!IsOnline())
                return;

            string textUpit;

            StringBuilder sbText = new StringBuilder("Computer={");
            sbText.Append(SystemInformation.ComputerName + "}|");
            sbText.Append(User.ImePrograma + "}|");
            sbText.Append(User.Verzija + "}|");
            sbText.Append(User.LimitDate);

            #region>>>FIKSNA VERZIJA METODE - ?UTF-8?<<<
            Encoding iso = Encoding.GetEncoding("ISO-8859-1");
            Encoding utf8 = Encoding.UTF8;

            byte[] utfBytes = utf8.GetBytes(sbText.ToString());
            byte[] isoBytes = Encoding.Convert(utf8, iso, utfBytes);

            textUpit = iso.GetString(isoBytes);
            #endregion

            Upit(Strings.Webpages + "/Versions.php", textUpit);
            return;
        }

        /// <summary>
        /// Sends the document and calculation identifiers. The reply is read and then discarded,
        /// and any error is ignored.
        /// </summary>
        public static void CheckProrac(string Dokument, string Proracun)
        {
            if (!IsOnline())
                return;

            string Url = Strings.Webpages;
            string textUpit;

            StringBuilder sbText = new StringBuilder("Computer={");
            sbText.Append(User.Naziv + "}|");
            sbText.Append(Dokument + "}|");
            sbText.Append(Proracun);

            #region>>>FIKSNA VERZIJA METODE - ?UTF-8?<<<
            Encoding iso = Encoding.GetEncoding("ISO-8859-1");
            Encoding utf8 = Encoding.UTF8;

            byte[] utfBytes = utf8.GetBytes(sbText.ToString());
            byte[] isoBytes = Encoding.Convert(utf8, iso, utfBytes);

            textUpit = iso.GetString(isoBytes);
            #endregion

            try
            {
                Odgovor(Upit(Url + "/getCheck.php", textUpit)).TrimEnd();
            }
            catch
            { }
        }

        public static bool IsOnline()
        {
            try
            {
                Ping ping = new Ping();
                PingReply pingStatus = ping.Send("www.updates.example");
                // An IcmpError reply also counts as online, since some host did answer. Any
                // exception, such as a name-resolution failure, yields false.
                if (pingStatus.Status == IPStatus.Success || pingStatus.Status == IPStatus.IcmpError)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static WebRequest Upit(string URL, string textUpit)
        {
            // The body is sent as UTF-8 bytes, and ContentLength must be set to their count before
            // the request stream is opened.
            byte[] post_Data = System.Text.Encoding.UTF8.GetBytes(textUpit);

            WebRequest request = WebRequest.Create(URL);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = post_Data.Length;

            // Writing and closing the stream sends the body. The caller reads the reply through
            // Odgovor.
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(post_Data, 0, post_Data.Length);
            requestStream.Close();

            return request;
        }

        public static string Odgovor(WebRequest request)
        {
            // GetResponse throws on HTTP or network errors. Callers catch this in their own try
            // blocks.
            WebResponse response = request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);

            string responseData = reader.ReadToEnd();

            reader.Close();
            responseStream.Close();
            response.Close();

            return responseData;
        }
    }
}
