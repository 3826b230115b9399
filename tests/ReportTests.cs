using System.Reflection;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class ReportTests
    {
        public ReportTests() { TestDb.Init(); }

        /// <summary>
        /// PdfDocs (its menu item): a path typed in the box opens in the PDF reader when the box
        /// is left; a missing file is reported and the path stays.
        /// </summary>
        [Fact]
        public void PdfDocs_opens_a_written_pdf_and_reports_a_missing_one()
        {
            string dir = Path.Combine(Path.GetTempPath(), "opcina-i4-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string pdf = Path.Combine(dir, "Knjizice.pdf"), log = Path.Combine(dir, "reader.log");
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            string reader = Path.Combine(dir, "reader.sh");
            File.WriteAllText(reader, "#!/bin/sh\necho \"$@\" > '" + log + "'\n");
            Process.Start("chmod", "+x " + reader).WaitForExit();
            string oldReader = User.PdfReader, oldArhiva = User.Earhiva;
            User.PdfReader = reader;
            User.Earhiva = dir + "/";
            TestDb.Poruke.Clear();
            string missing = Path.Combine(dir, "nema.pdf");
            try
            {
                // The form as Run() makes it, shown without blocking; leaving the box (not for
                // Odustani) runs txt_Fach, called directly since focus under Xvfb is not reliable.
                PdfDocs f = new PdfDocs();
                f.Show();
                TextBox txt = (TextBox)f.Controls["txtFile"];
                var leave = f.GetType().GetMethod("txt_Fach", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                txt.Text = pdf; leave.Invoke(f, null);
                txt.Text = missing; leave.Invoke(f, null);
                Assert.Equal(missing, txt.Text);
                f.Dispose();
                for (int i = 0; i < 200 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal(pdf, File.ReadAllText(log).Trim());
                Assert.Contains(TestDb.Poruke, p => p.StartsWith(missing) && p.Contains("ne postoji"));
            }
            finally { User.PdfReader = oldReader; User.Earhiva = oldArhiva; }
        }
    }
}
