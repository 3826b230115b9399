using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Settings menu, "Ažuriranje parametara": the rows of the settings file (firm, server,
    /// database, year) in a grid; Save writes the file and takes the active row into User. The key
    /// and the limit date are shown but not edited.
    /// </summary>
    public class SetUser : Form
    {
        private ConfigData cfg;
        private DataGridView grid;
        private SaveBtn save;
        private ExitBtn exit;

        public SetUser()
        {
            cfg = new ConfigData(User.CfgFile);
            Text = "Ažuriranje parametara - " + User.Naziv;
            ClientSize = new Size(900, 400);
            StartPosition = FormStartPosition.CenterScreen;
            grid = new DataGridView { Dock = DockStyle.Top, Height = 340, DataSource = cfg.USER };
            save = new SaveBtn { Text = "Spremi", Location = new Point(520, 355) };
            exit = new ExitBtn { Text = "Izlaz", Location = new Point(680, 355), DialogResult = DialogResult.Cancel };
            save.Click += Save_Click;
            Controls.AddRange(new Control[] { grid, save, exit });
            grid.DataBindingComplete += (s, e) =>
            {
                grid.Columns["KSEF"].ReadOnly = true;
                grid.Columns["LimitDate"].ReadOnly = true;
            };
        }

        public static DialogResult Run()
        {
            return new SetUser().ShowDialog();
        }

        public void Save_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            cfg.WriteData();
            DataView active = new DataView(cfg.USER, "Aktivan = '1'", "", DataViewRowState.CurrentRows);
            if (active.Count > 0) ConfigData.SetUser(active[0]);
            Close();
        }
    }
}
