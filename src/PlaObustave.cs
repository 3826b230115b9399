/*
 * Edits deduction rows for one worker at a time. A combo box of workers filters the deduction view
 * by the chosen worker key. Leaving the combo makes sure at least one row exists and starts
 * editing it. Up and Down in the name box step through the rows or add new ones. Save drops
 * zero-amount rows and writes the table back through its adapter. The handlers share sifraRadnika,
 * drvCurrent and the binding position.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
	public class PlaObustave : Form
	{
		private IContainer components;

		private ComboBox cmbRadnik;

		private Panel pnlTop;

		private Label lblRadnik;

		private HelpProvider helpProvider;

		private Panel pnlData;

		private Label lblModel;

		private TextBox txtModel;

		private Label lblOpis;

		private TextBox txtOpis;

		private Label lblNaziv;

		private Label lblDatum;

		private Label lblBroj;

		private Label lblIban;

		private Label lblIznos;

		private TextBox txtNaziv;

		private DateEdit dteDatum;

		private TextBox txtBroj;

		private TextBox txtIban;

		private NumEdit numIznos;

		private Label lblPoziv;

		private TextBox txtPoziv;

		private ExitBtn btnExit;

		private SaveBtn btnSave;

		private MyToolTip toolTip;

		private TObustave tObustave;

		private DataView dvObustave;

		private DataRowView drvCurrent;

		private BindingManagerBase bmObustave;

		private TRadnik tRadnik;

		private DataView dvRadnik;

		private string sifraRadnika = a.q.탁큽();

		public PlaObustave()
		{
			tObustave = new TObustave();
			dvObustave = new DataView(tObustave.Table);
			tObustave.Da.Fill(tObustave.Table);
			tRadnik = new TRadnik();
			dvRadnik = new DataView(tRadnik.Table);
			tRadnik.Da.Fill(tRadnik.Table);
			dvRadnik.RowFilter = a.q.큸킘();
			dvRadnik.Sort = a.q.킁탒();
			// The Binding objects added in BindControls use this same manager for dvObustave, so
			// changing its Position moves every one of those controls to the new row.
			bmObustave = BindingContext[dvObustave];
			InitializeComponent();
			Text = a.q.킏() + User.Naziv + a.q.클킠();
			helpProvider.HelpNamespace = User.WebHelp + a.q.클킯();
			// Save stays disabled, as InitializeComponent leaves it, unless the user is valid.
			if (User.Valid)
			{
				btnSave.Enabled = true;
			}
			cmbRadnik.DataSource = dvRadnik;
			cmbRadnik.DisplayMember = a.q.킁탒();
			BindControls();
		}

		private void BindControls()
		{
			Data.Bind(ref txtNaziv, dvObustave, a.q.큗());
			dteDatum.DataBindings.Add(new Binding(a.q.킚(), dvObustave, a.q.킯킠()));
			numIznos.DataBindings.Add(new Binding(a.q.킚(), dvObustave, a.q.탑()));
			Data.Bind(ref txtOpis, dvObustave, a.q.탁킷());
			Data.Bind(ref txtBroj, dvObustave, a.q.킠킞());
			Data.Bind(ref txtIban, dvObustave, a.q.킻킙());
			Data.Bind(ref txtModel, dvObustave, a.q.킯킝());
			Data.Bind(ref txtPoziv, dvObustave, a.q.킯킒());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			pnlTop = new Panel();
			cmbRadnik = new ComboBox();
			lblRadnik = new Label();
			btnExit = new ExitBtn();
			btnSave = new SaveBtn();
			helpProvider = new HelpProvider();
			pnlData = new Panel();
			lblPoziv = new Label();
			txtPoziv = new TextBox();
			lblModel = new Label();
			txtModel = new TextBox();
			lblOpis = new Label();
			txtOpis = new TextBox();
			lblNaziv = new Label();
			lblDatum = new Label();
			lblBroj = new Label();
			lblIban = new Label();
			lblIznos = new Label();
			txtNaziv = new TextBox();
			dteDatum = new DateEdit();
			txtBroj = new TextBox();
			txtIban = new TextBox();
			numIznos = new NumEdit();
			toolTip = new MyToolTip(components);
			pnlTop.SuspendLayout();
			pnlData.SuspendLayout();
			SuspendLayout();
			pnlTop.BorderStyle = BorderStyle.Fixed3D;
			pnlTop.Controls.Add(cmbRadnik);
			pnlTop.Controls.Add(lblRadnik);
			pnlTop.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			pnlTop.Location = new Point(0, 0);
			pnlTop.Name = a.q.탁큩();
			pnlTop.Size = new Size(640, 70);
			pnlTop.TabIndex = 0;
			pnlTop.Text = a.q.탏();
			cmbRadnik.Location = new Point(298, 17);
			cmbRadnik.Name = a.q.킯큳();
			cmbRadnik.Size = new Size(232, 30);
			cmbRadnik.TabIndex = 5;
			cmbRadnik.SelectedIndexChanged += cmbRadnik_SelectedIndexChanged;
			cmbRadnik.Leave += cmbRadnik_Leave;
			lblRadnik.Font = new Font(a.q.큤(), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			lblRadnik.Location = new Point(43, 13);
			lblRadnik.Name = a.q.탁킲();
			lblRadnik.Size = new Size(249, 36);
			lblRadnik.TabIndex = 1;
			lblRadnik.Text = a.q.클탒();
			lblRadnik.TextAlign = ContentAlignment.MiddleCenter;
			btnExit.DialogResult = DialogResult.Cancel;
			btnExit.Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
			btnExit.Location = new Point(387, 384);
			btnExit.Name = a.q.탁큨();
			btnExit.Size = new Size(120, 30);
			btnExit.TabIndex = 3;
			btnExit.Text = a.q.탁킌();
			btnSave.Enabled = false;
			btnSave.Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
			btnSave.Location = new Point(107, 384);
			btnSave.Name = a.q.탁킆();
			btnSave.Size = new Size(120, 30);
			btnSave.TabIndex = 2;
			btnSave.Text = a.q.킠큳();
			btnSave.Click += btnSave_Click;
			pnlData.BorderStyle = BorderStyle.Fixed3D;
			pnlData.Controls.Add(lblPoziv);
			pnlData.Controls.Add(txtPoziv);
			pnlData.Controls.Add(lblModel);
			pnlData.Controls.Add(txtModel);
			pnlData.Controls.Add(lblOpis);
			pnlData.Controls.Add(txtOpis);
			pnlData.Controls.Add(lblNaziv);
			pnlData.Controls.Add(lblDatum);
			pnlData.Controls.Add(lblBroj);
			pnlData.Controls.Add(lblIban);
			pnlData.Controls.Add(lblIznos);
			pnlData.Controls.Add(txtNaziv);
			pnlData.Controls.Add(dteDatum);
			pnlData.Controls.Add(txtBroj);
			pnlData.Controls.Add(txtIban);
			pnlData.Controls.Add(numIznos);
			pnlData.Location = new Point(0, 72);
			pnlData.Name = a.q.킠킖();
			pnlData.Size = new Size(640, 295);
			pnlData.TabIndex = 1;
			lblPoziv.Location = new Point(256, 252);
			lblPoziv.Name = a.q.큟();
			lblPoziv.Size = new Size(96, 18);
			lblPoziv.TabIndex = 10;
			lblPoziv.Text = a.q.클큳();
			lblPoziv.TextAlign = ContentAlignment.MiddleRight;
			txtPoziv.Location = new Point(352, 248);
			txtPoziv.MaxLength = 22;
			txtPoziv.Name = a.q.클탊();
			txtPoziv.Size = new Size(232, 26);
			txtPoziv.TabIndex = 7;
			lblModel.Location = new Point(0, 253);
			lblModel.Name = a.q.킠킟();
			lblModel.Size = new Size(190, 18);
			lblModel.TabIndex = 8;
			lblModel.Text = a.q.클킼();
			lblModel.TextAlign = ContentAlignment.MiddleRight;
			txtModel.Location = new Point(200, 249);
			txtModel.MaxLength = 4;
			txtModel.Name = a.q.킯킝();
			txtModel.Size = new Size(44, 26);
			txtModel.TabIndex = 6;
			txtModel.Text = a.q.킝();
			lblOpis.Location = new Point(0, 136);
			lblOpis.Name = a.q.킠킏();
			lblOpis.Size = new Size(190, 18);
			lblOpis.TabIndex = 6;
			lblOpis.Text = a.q.탍탋();
			lblOpis.TextAlign = ContentAlignment.MiddleRight;
			txtOpis.Location = new Point(200, 132);
			txtOpis.MaxLength = 30;
			txtOpis.Name = a.q.킃();
			txtOpis.Size = new Size(224, 26);
			txtOpis.TabIndex = 3;
			lblNaziv.Location = new Point(0, 20);
			lblNaziv.Name = a.q.킠탃();
			lblNaziv.Size = new Size(190, 18);
			lblNaziv.TabIndex = 0;
			lblNaziv.Text = a.q.클킆();
			lblNaziv.TextAlign = ContentAlignment.MiddleRight;
			lblDatum.Location = new Point(0, 57);
			lblDatum.Name = a.q.킠탈();
			lblDatum.Size = new Size(190, 18);
			lblDatum.TabIndex = 1;
			lblDatum.Text = a.q.클큷();
			lblDatum.TextAlign = ContentAlignment.MiddleRight;
			lblBroj.Location = new Point(0, 175);
			lblBroj.Name = a.q.큥();
			lblBroj.Size = new Size(190, 18);
			lblBroj.TabIndex = 2;
			lblBroj.Text = a.q.클큨();
			lblBroj.TextAlign = ContentAlignment.MiddleRight;
			lblIban.Location = new Point(0, 214);
			lblIban.Name = a.q.킐();
			lblIban.Size = new Size(190, 18);
			lblIban.TabIndex = 3;
			lblIban.Text = a.q.클킌();
			lblIban.TextAlign = ContentAlignment.MiddleRight;
			lblIznos.Location = new Point(0, 97);
			lblIznos.Name = a.q.킒();
			lblIznos.Size = new Size(190, 18);
			lblIznos.TabIndex = 4;
			lblIznos.Text = a.q.클킹();
			lblIznos.TextAlign = ContentAlignment.MiddleRight;
			txtNaziv.Location = new Point(200, 15);
			txtNaziv.MaxLength = 60;
			txtNaziv.Name = a.q.탎();
			txtNaziv.Size = new Size(416, 26);
			txtNaziv.TabIndex = 0;
			toolTip.SetToolTip(txtNaziv, a.q.클탂());
			txtNaziv.KeyDown += txtNaziv_KeyDown;
			dteDatum.Day = 1;
			dteDatum.Flags = 65536;
			dteDatum.Location = new Point(200, 54);
			dteDatum.MaxLength = 10;
			dteDatum.Month = 1;
			dteDatum.Name = a.q.킅큧();
			dteDatum.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			dteDatum.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			dteDatum.Size = new Size(110, 26);
			dteDatum.TabIndex = 1;
			dteDatum.Text = a.q.탁킱();
			dteDatum.TextAlign = HorizontalAlignment.Center;
			dteDatum.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
			dteDatum.Year = 2000;
			txtBroj.Location = new Point(200, 171);
			txtBroj.MaxLength = 20;
			txtBroj.Name = a.q.킎();
			txtBroj.Size = new Size(168, 26);
			txtBroj.TabIndex = 4;
			txtIban.Location = new Point(200, 210);
			txtIban.MaxLength = 34;
			txtIban.Name = a.q.킻킙();
			txtIban.Size = new Size(224, 26);
			txtIban.TabIndex = 5;
			txtIban.Validating += txtIban_Validating;
			numIznos.DisplayMask = a.q.큰();
			numIznos.Location = new Point(200, 93);
			numIznos.MaxLength = 13;
			numIznos.Name = a.q.큺킦();
			numIznos.Size = new Size(110, 26);
			numIznos.TabIndex = 2;
			numIznos.Text = a.q.킫();
			numIznos.TextAlign = HorizontalAlignment.Right;
			numIznos.Value = 0.0;
			toolTip.AutomaticDelay = 6000;
			toolTip.AutoPopDelay = 60000;
			toolTip.InitialDelay = 10;
			toolTip.IsBalloon = true;
			toolTip.ReshowDelay = 10;
			AutoScaleBaseSize = new Size(7, 19);
			ClientSize = new Size(640, 427);
			Controls.Add(pnlData);
			Controls.Add(pnlTop);
			Controls.Add(btnExit);
			Controls.Add(btnSave);
			Font = new Font(a.q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
			helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			Name = a.q.클탌();
			helpProvider.SetShowHelp(this, true);
			StartPosition = FormStartPosition.CenterScreen;
			Text = a.q.클킀();
			pnlTop.ResumeLayout(false);
			pnlData.ResumeLayout(false);
			pnlData.PerformLayout();
			ResumeLayout(false);
		}

		[STAThread]
		public static DialogResult Run()
		{
			PlaObustave plaObustave = new PlaObustave();
			return plaObustave.ShowDialog();
		}

		private void cmbRadnik_SelectedIndexChanged(object c, EventArgs e)
		{
			// Reads the worker key from the selected dvRadnik row, then rebuilds the deduction
			// filter around that key.
			sifraRadnika = dvRadnik[cmbRadnik.SelectedIndex][a.q.킯킷()].ToString();
			dvObustave.RowFilter = a.q.킁킉() + sifraRadnika + a.q.탁큭();
		}

		private void cmbRadnik_Leave(object c, EventArgs e)
		{
			// Leaving toward the exit button skips row creation, so closing adds no blank row.
			if (btnExit.Focused)
			{
				return;
			}
			// An empty filtered view gets a committed row tagged with the worker key, so index 0
			// below always exists.
			if (dvObustave.Count == 0)
			{
				drvCurrent = dvObustave.AddNew();
				drvCurrent.BeginEdit();
				drvCurrent[a.q.킯킷()] = sifraRadnika;
				drvCurrent.EndEdit();
			}
			// This row is the one Save later commits through EndEdit.
			drvCurrent = dvObustave[0];
			drvCurrent.BeginEdit();
		}

		private void txtNaziv_KeyDown(object c, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				// With 2 rows at position 1, the else branch appends a third row and Position
				// becomes 2.
				if (bmObustave.Position < dvObustave.Count - 1)
				{
					bmObustave.Position++;
					drvCurrent = dvObustave[bmObustave.Position];
				}
				else
				{
					drvCurrent = dvObustave.AddNew();
					drvCurrent[a.q.킯킷()] = sifraRadnika;
					bmObustave.Position++;
					drvCurrent.BeginEdit();
				}
			}
			if (e.KeyCode == Keys.Up && bmObustave.Position > 0)
			{
				// An unsaved appended row is removed instead of kept, so stepping back discards
				// it.
				if (drvCurrent.IsNew)
				{
					drvCurrent.Delete();
				}
				else
				{
					bmObustave.Position--;
				}
				drvCurrent = dvObustave[bmObustave.Position];
			}
		}

		private void txtIban_Validating(object c, CancelEventArgs e)
		{
			// Focus stays in the box whenever ValidIbanExt returns true.
			e.Cancel = Udf.ValidIbanExt((TextBox)c);
		}

		private void btnSave_Click(object c, EventArgs e)
		{
			// Commits the pending edit so its amount is checked below.
			drvCurrent.EndEdit();
			int i = 0;
			// i only advances when a row is kept, because Delete shifts later rows down. For
			// example, with amounts 0 and 5 at i=0, the first row is deleted and the 5 moves to
			// index 0, where it is checked next.
			while (i < dvObustave.Count)
			{
				if (Convert.ToDouble(dvObustave[i][a.q.탑()]) == 0.0)
				{
					string text = dvObustave[i][a.q.큗()].ToString();
					Javi.Poruka(a.q.클큭() + text + a.q.클큿());
					dvObustave[i].Delete();
				}
				else
				{
					i++;
				}
			}
			// Sends the added, changed and deleted rows to the database.
			tObustave.Da.Update(tObustave.Table);
			cmbRadnik.Focus();
		}
	}
}
