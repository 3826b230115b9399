/*
 * A modal window lists every row of PROIZVOD joined with article, partner and location data, adds
 * computed running totals to each row, and can preview or print them through a report. The
 * constructor prepares the table and its extra columns. The Load handler binds the grid and runs
 * the query through the combo handler, which refills and recomputes on each new selection. The
 * report reads the form's public view and the grid's column list, which is set in Load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Altetro
{
	public class ProList : Form
	{
		private System.ComponentModel.IContainer components;
		public myGridView Grid;
		private Panel pnlParam;
		private Label lblParam;
		private ComboBox cmbParam;
		private PrintBtn prp;
		private ExitBtn brn;
		private ToolTip toolTip1;
		private Panel pnlSum;
		private HelpProvider helpProvider1;
		private TProstor Ds;
		public DataView Prostor;

		public ProList()
		{
			Ds = new TProstor();
			Prostor = new DataView(Ds.Table);
			string[] Columns = {"ID", "Katbr", "Naziv", "Količina", "Ukupno"};
			// The computed columns must exist before the fill, because the loop below writes into
			// them.
			Data.AddTableColumns(Ds.Table, Columns);
			InitializeComponent();
			Text = "Lager : Prostor  -  Korisnik: " + User.Naziv + "  -  F1: Pomoć";
			helpProvider1.HelpNamespace = User.WebHelp + "lager/prostor_artikala.htm";
			// Mod 1 makes the print button show a preview instead of printing directly.
			prp.Mod = 1;
			cmbParam.SelectedIndex = 0;
		}


		// Clean up any resources being used.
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
			this.components = new System.ComponentModel.Container();
			this.Grid = new myGridView();
			this.pnlParam = new System.Windows.Forms.Panel();
			this.cmbParam = new System.Windows.Forms.ComboBox();
			this.lblParam = new System.Windows.Forms.Label();
			this.prp = new PrintBtn();
			this.brn = new ExitBtn();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlSum = new System.Windows.Forms.Panel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.pnlParam.SuspendLayout();
			this.SuspendLayout();
			// Grid
			this.Grid.AdjustWidth = 0;
			this.Grid.AllowUserToAddRows = false;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.ColArray = null;
			this.Grid.DataMember = "";
			this.Grid.Location = new System.Drawing.Point(0, 70);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.Size = new System.Drawing.Size(792, 418);
			this.Grid.TabIndex = 0;
			this.Grid.TabStop = false;
			// pnlParam
			this.pnlParam.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlParam.Controls.Add(this.cmbParam);
			this.pnlParam.Controls.Add(this.lblParam);
			this.pnlParam.Location = new System.Drawing.Point(0, 0);
			this.pnlParam.Name = "pnlParam";
			this.pnlParam.Size = new System.Drawing.Size(792, 75);
			this.pnlParam.TabIndex = 0;
			// cmbParam
			this.cmbParam.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmbParam.Items.AddRange(new object[] {
            "Status. saldo & komitenti",
            "Status. saldo po artiklima",
            "Status. art.vlastitom robom",
            "Status. art.(mpc) vlastitom robom",
            "Status. po skladištima",
            "Stanje po skladištima u komad."});
			this.cmbParam.Location = new System.Drawing.Point(343, 22);
			this.cmbParam.Name = "cmbParam";
			this.cmbParam.Size = new System.Drawing.Size(242, 32);
			this.cmbParam.TabIndex = 1;
			this.cmbParam.TabStop = false;
			this.cmbParam.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
			// lblParam
			this.lblParam.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblParam.ForeColor = System.Drawing.Color.Blue;
			this.lblParam.Location = new System.Drawing.Point(0, 0);
			this.lblParam.Name = "lblParam";
			this.lblParam.Size = new System.Drawing.Size(790, 70);
			this.lblParam.TabIndex = 0;
			this.lblParam.Text = "Kriterij prikaza - PROIZVODA, DOBARA, STANJE PROSTORA, LAGER";
			this.lblParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// prp
			this.prp.BackColor = System.Drawing.SystemColors.Control;
			this.prp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.prp.Location = new System.Drawing.Point(170, 530);
			this.prp.Mod = 0;
			this.prp.Name = "prp";
			this.prp.PreviewText = "Pregled";
			this.prp.PrintText = "Ispis";
			this.prp.Simplex = false;
			this.prp.Size = new System.Drawing.Size(120, 30);
			this.prp.TabIndex = 1;
			this.prp.Text = "Ispis";
			this.prp.Click += new System.EventHandler(this.prp_Click);
			// brn
			this.brn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.brn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.brn.Location = new System.Drawing.Point(510, 530);
			this.brn.Name = "brn";
			this.brn.Size = new System.Drawing.Size(120, 30);
			this.brn.TabIndex = 2;
			this.brn.Text = "Izlaz";
			// pnlSum
			this.pnlSum.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.pnlSum.Location = new System.Drawing.Point(0, 493);
			this.pnlSum.Name = "pnlSum";
			this.pnlSum.Size = new System.Drawing.Size(784, 24);
			this.pnlSum.TabIndex = 15;
			// ProList
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.pnlSum);
			this.Controls.Add(this.pnlParam);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.prp);
			this.Controls.Add(this.brn);
			this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ProList";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.ProList_Load);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.pnlParam.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		[STAThread]
		public static DialogResult Run()
		{
			ProList aForm = new ProList();
			return aForm.ShowDialog();
		}


		private void ProList_Load(object sender, EventArgs e)
		{
			Grid.DataSource = Prostor;
			Grid.AdjustWidth = 1;
			// The report reuses this array as its column list.
			Grid.ColArray  = new string[]{"SifraProstora", "SifraArtikla", "Naziv", "Kolicina", "Ukupno", "Cijena", "Vrijednost" };
			cmbParam_SelectedIndexChanged(this, e);
			Grid.SumEditBox(pnlSum);
		}


		private void cmbParam_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Fill adds to the table, so without clearing, rows from the previous selection would
			// stay.
			Prostor.Table.Clear();
			// The query is the same for every selection; only selections 0 and 5 change the
			// computation below.
			System.Text.StringBuilder sql = new System.Text.StringBuilder("Select *");
			sql.Append(" From PROIZVOD as a ");
			sql.Append("       Left Join ARTIKL as b on a.SifraArtikla=b.SifraArtikla ");
			sql.Append("       Left Join TPARTNER as c on a.SifraPartnera=c.SifraPartnera ");
			sql.Append("       Left Join PARTNER as e on a.SifraPartnera=e.IDPARTNER ");
			sql.Append("       Left Join PROSTOR as d on a.SifraProstora=d.SifraProstora ");
			sql.Append(" Where 1=1 ");
			Ds.Da.SelectCommand.CommandText = sql.ToString();
			Ds.Da.Fill(Ds.Table);
			decimal ukUkupno, ukVrijednost;
			ukUkupno = ukVrijednost = 0;
			for (int i=0; i < Prostor.Count; i++)
			{
				DataRowView row = Prostor[i];
				// A row with no amount, or whose article is missing or has no price, counts as 0.
				decimal  Ukupno = Convert.ToDecimal(row["Ukupno"] == DBNull.Value ? 0 : row["Ukupno"]);
				decimal  Cijena = Convert.ToDecimal(row["NabCijena"] == DBNull.Value ? 0 : row["NabCijena"]);
				// Value is rounded to cents; for example 3 pieces at 12.40 gives 37.20.
				decimal  Vrijednost = Math.Round(Ukupno * Cijena, 2);
				decimal  MpcVrijednost = 0;

				// Selection 0 adds the retail value, MPC times Zaliha, rounded to cents.
				if (cmbParam.SelectedIndex == 0)
				   MpcVrijednost = Math.Round(Convert.ToDecimal(row["MPC"] == DBNull.Value ? 0 : row["MPC"]) * Convert.ToDecimal(row["Zaliha"] == DBNull.Value ? 0 : row["Zaliha"]), 2);
				// Selection 5 shows the unit purchase price instead of quantity times price.
				if (cmbParam.SelectedIndex == 5)
					Vrijednost = Cijena;
				decimal  UkVrijednost = Vrijednost + MpcVrijednost;
				row.BeginEdit();
				ukUkupno += Ukupno;
				ukVrijednost += UkVrijednost;
				// Kolicina and Vrijednost hold running totals up to this row, while Cijena holds
				// the row's own value. For example, amounts 2 and 3 give Kolicina 2, then 5.
				row["Kolicina"] = ukUkupno;
				row["Cijena"] = UkVrijednost;
				row["Vrijednost"] = ukVrijednost;
				row.EndEdit();
			}
		}


		private void prp_Click(object sender, EventArgs e)
		{
			ProListRep rep = new ProListRep(this);
			if (prp.Mod == 1)
				rep.Preview();
			else
				rep.Print();
		}
	}


	// --------------------------------- Report -----------------------------------
	public class ProListRep: StandardReport
	{
		private ProList refForm;

		public ProListRep(ProList refForm)
		{
			this.refForm = refForm;
			dataView = this.refForm.Prostor;
			this.Naslov.Text = "PROSTOR ARTIKALA / STANJE !!!";
			this.pNaslov.Text = "";

			this.PageHeader.Height = 80;
			this.DetailBand.Height = 18;
			this.PageFooter.Height = 25;
			// Shares the grid's columns, so the report prints the same fields the grid shows.
			this.Columns = this.refForm.Grid.ColArray;
		}
	}
}
