/*
 * Checks the settings form and the version check. SetUser is tested against a temporary settings
 * file so that saving never touches the real one; the test confirms the edited value both in User
 * and in the file read back. SetVer.Run is expected to give exactly one message naming the
 * network.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class SetTests
    {
        public SetTests() { TestDb.Init(); }

        [Fact]
        public void SetUser_saves_the_settings_and_takes_the_active_row()
        {
            string cfgFile = User.CfgFile;
            // The real settings path is kept and put back in finally.
            User.CfgFile = TestDb.WriteCfg(TestDb.Path);
            try
            {
                SetUser form = new SetUser();
                form.Show();
                DataTable rows = (DataTable)form.Controls.OfType<DataGridView>().Single().DataSource;
                rows.Rows[0]["Ulica"] = "Trg 1";
                // The save handler is called directly, with a null sender and null arguments.
                form.Save_Click(null, null);
                Assert.Equal("Trg 1", User.Ulica);
                // Reading the file anew confirms that the value was written to disk, not only
                // copied into User.
                Assert.Equal("Trg 1", new ConfigData(User.CfgFile).USER.Rows[0]["Ulica"]);
                form.Dispose();
            }
            finally { User.CfgFile = cfgFile; }
        }

        [Fact]
        public void SetVer_offline_says_there_is_no_connection()
        {
            TestDb.Poruke.Clear();
            SetVer.Run();
            // Single also checks that the version check shows exactly one message.
            Assert.Contains(Strings.Webnetwork, TestDb.Poruke.Single());
        }
    }
}
