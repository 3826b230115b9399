/*
 * Shows the ledger lines of one account and one Kto code up to a chosen date, with running debit
 * and credit totals and the closing balance. The constructor fills the account, Dobav and Kupci
 * lookup tables. Leaving KontoId stores the code in Konto and puts the account name in the title.
 * Leaving panel1 queries the yearly table into Gk, so KontoId must be left first or the query
 * matches an empty code. GkSubKontoRep prints straight from the form's public controls and Gk.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using System.Windows.Forms;

namespace Altetro
{
	public class GkSubKonto : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Label Naslov;
		public System.Windows.Forms.Label pNaslov;
		public System.Windows.Forms.TextBox KontoId;
		public System.Windows.Forms.TextBox Kto;
		public DateEdit ZaDat;
		private System.Windows.Forms.Label label8;
		public myGridView Grid;
		private NumEdit nSuma;
		private PrintBtn PrintBtn;
		private ExitBtn Ponisti;
		private MyToolTip myToolTip;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label3;
		TGk dsGk;
		public DataView Gk;

		TKonto dsKonto;
		DataView KontoView;

		TKupci dsKupci;
		DataView KupciView;

		TDobav dsDobav;
		DataView DobavView;

		/// <summary>
		/// Account code compared with the Duguje and Potrazuje codes; empty until KontoId is left.
		/// </summary>
		String Konto;

		private System.Windows.Forms.HelpProvider hlpGK;
		/// <summary>
		/// Constructor
		/// </summary>
		public GkSubKonto()
		{
			dsGk = new TGk();
			Gk = new DataView(dsGk.Table);

			String [] ArrCol = {"Sifra","DatumD","NBroj","Duguje","Potrazuje"};
			Data.AddTableColumns(dsGk.Table,ArrCol);

			dsKonto = new TKonto();
			KontoView = new DataView(dsKonto.Table);
			dsKonto.Da.Fill(dsKonto.Table);

			dsKupci = new TKupci();
			KupciView = new DataView(dsKupci.Table);
			dsKupci.Da.Fill(dsKupci.Table);

			dsDobav = new TDobav();
			DobavView = new DataView(dsDobav.Table);
			dsDobav.Da.Fill(dsDobav.Table);			

			InitializeComponent();
			this.Text = "Glavna knjiga " + User.Naziv +" za";

			hlpGK.HelpNamespace = User.WebHelp + "/glavna_knjiga.htm";

			// The balance box follows the SALDO column of the current Gk row, and panel1_Leave
			// also sets its Value to the total.
			nSuma.DataBindings.Add(new System.Windows.Forms.Binding("Text", Gk, "SALDO"));
			Konto = "";

			ZaDat.Value = DateTime.Now;
			// A date past the working year falls back to the last day of that year, so the
			// query reads the whole table of the year being worked on.
			if (ZaDat.Value.Year > User.Godina)
			{
				ZaDat.Text = "31.12."+User.Godina;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support 
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.Naslov = new System.Windows.Forms.Label();
			this.KontoId = new System.Windows.Forms.TextBox();
			this.Kto = new System.Windows.Forms.TextBox();
			this.ZaDat = new Altetro.DateEdit();
			this.pNaslov = new System.Windows.Forms.Label();
			this.Ponisti = new Altetro.ExitBtn();
			this.Grid = new Altetro.myGridView();
			this.myToolTip = new Altetro.MyToolTip(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.nSuma = new Altetro.NumEdit();
			this.PrintBtn = new Altetro.PrintBtn();
			this.hlpGK = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.Naslov);
			this.panel1.Controls.Add(this.KontoId);
			this.panel1.Controls.Add(this.Kto);
			this.panel1.Controls.Add(this.ZaDat);
			this.panel1.Controls.Add(this.pNaslov);
			this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(728, 80);
			this.panel1.TabIndex = 0;
			this.panel1.Text = "panel1";
			this.panel1.Leave += new System.EventHandler(this.panel1_Leave);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(416, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 22);
			this.label3.TabIndex = 5;
			this.label3.Text = "za";
			// 
			// Naslov
			// 
			this.Naslov.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Naslov.Location = new System.Drawing.Point(8, 9);
			this.Naslov.Name = "Naslov";
			this.Naslov.Size = new System.Drawing.Size(468, 25);
			this.Naslov.TabIndex = 0;
			this.Naslov.Text = "Naslov";
			this.Naslov.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// KontoId
			// 
			this.KontoId.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.KontoId.Location = new System.Drawing.Point(483, 4);
			this.KontoId.Name = "KontoId";
			this.KontoId.Size = new System.Drawing.Size(99, 32);
			this.KontoId.TabIndex = 2;
			this.KontoId.Text = "";
			this.KontoId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			this.KontoId.Leave += new System.EventHandler(this.textBox1_Leave);
			// 
			// Kto
			// 
			this.Kto.Location = new System.Drawing.Point(355, 40);
			this.Kto.Name = "Kto";
			this.Kto.Size = new System.Drawing.Size(40, 29);
			this.Kto.TabIndex = 3;
			this.Kto.Text = "";
			this.Kto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Kto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Kto_KeyDown);
			this.Kto.Leave += new System.EventHandler(this.Kto_Leave);
			this.Kto.Enter += new System.EventHandler(this.Kto_Enter);
			// 
			// ZaDat
			// 
			this.ZaDat.Flags = 65536;
			this.ZaDat.Location = new System.Drawing.Point(450, 40);
			this.ZaDat.Name = "ZaDat";
			this.ZaDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.ZaDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.ZaDat.Size = new System.Drawing.Size(98, 29);
			this.ZaDat.TabIndex = 4;
			this.ZaDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// pNaslov
			// 
			this.pNaslov.Location = new System.Drawing.Point(12, 45);
			this.pNaslov.Name = "pNaslov";
			this.pNaslov.Size = new System.Drawing.Size(340, 22);
			this.pNaslov.TabIndex = 1;
			this.pNaslov.Text = "Knjiga u promet od";
			this.pNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Ponisti
			// 
			this.Ponisti.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Ponisti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Ponisti.Location = new System.Drawing.Point(481, 524);
			this.Ponisti.Name = "Ponisti";
			this.Ponisti.Size = new System.Drawing.Size(120, 30);
			this.Ponisti.TabIndex = 3;
			this.Ponisti.Text = "Poni&sti";
			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.ColArray = null;
			this.Grid.DataMember = "";
			this.Grid.Location = new System.Drawing.Point(1, 78);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.Size = new System.Drawing.Size(727, 411);
			this.Grid.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.nSuma);
			this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panel2.Location = new System.Drawing.Point(0, 490);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(728, 24);
			this.panel2.TabIndex = 11;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label8.Location = new System.Drawing.Point(40, 2);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 19);
			this.label8.TabIndex = 10;
			this.label8.Text = "Saldo";
			// 
			// nSuma
			// 
			this.nSuma.DisplayMask = "###,###,###,###,##0.00";
			this.nSuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.nSuma.Location = new System.Drawing.Point(104, 0);
			this.nSuma.MaxLength = 13;
			this.nSuma.Name = "nSuma";
			this.nSuma.Size = new System.Drawing.Size(120, 26);
			this.nSuma.TabIndex = 11;
			this.nSuma.Text = "";
			this.nSuma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nSuma.Value = 0;
			// 
			// PrintBtn
			// 
			this.PrintBtn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.PrintBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.PrintBtn.Location = new System.Drawing.Point(141, 524);
			this.PrintBtn.Mod = 1;
			this.PrintBtn.Name = "PrintBtn";
			this.PrintBtn.PreviewText = "&Pregled";
			this.PrintBtn.PrintText = "Is&pis";
			this.PrintBtn.Simplex = false;
			this.PrintBtn.Size = new System.Drawing.Size(120, 30);
			this.PrintBtn.TabIndex = 12;
			this.PrintBtn.Text = "&Pregled";
			this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
			// 
			// GkSubKonto
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(728, 566);
			this.Controls.Add(this.PrintBtn);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Ponisti);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.hlpGK.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "GkSubKonto";
			this.hlpGK.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Glavna knjiga";
			this.Load += new System.EventHandler(this.GkSubKonto_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		[STAThread]
		public static DialogResult Run()
		{
			GkSubKonto dlg = new GkSubKonto();
			return dlg.ShowDialog();
		}
		//=========================================================
		private void GkSubKonto_Load(object sender, System.EventArgs e)
		{
			Grid.DataSource = Gk;
			Grid.ColArray = new string[]{"Sifra","DatumD","Naslov","NBroj","Duguje","Potrazuje"};
			Grid.SumEditBox(panel2);
		}
		//=========================================================
		private void panel1_Leave(object sender, System.EventArgs e)
		{
			// Moving from the panel to the cancel button skips the query.
			if (Ponisti.Focused)return;
			// The grid stays unbound while the table is cleared, filled and rewritten, and is
			// bound again once the totals are in.
			Grid.DataSource = null;
		
			int Godina = ZaDat.Value.Year;
			// The year of the date picks the table, so 2023 reads CD2023; only the table name goes
			// into the text, the other values go as parameters.
			String tbl = "CD"+Godina;

			StringBuilder SelectStr = new StringBuilder("SELECT ");
			SelectStr.Append("gk.EVIDBR, gk.NBROJ, gk.DATUMD, gk.SIFRADOB, gk.SIFRAKUF, gk.IDVEZE, gk.DUGUJE, gk.POTRAZUJE, gk.OPIS, gk.IDOP ");
			SelectStr.Append(", gk.IZNOS AS Izn ");
			SelectStr.Append("FROM " + tbl + " gk WHERE gk.DATUMD<=@ZaDat ");
			// A row counts when the account is on either side and SIFRAKTO equals the Kto text;
			// ordering by date then number makes the running totals follow the book.
			SelectStr.Append("AND (gk.DUGUJE=@Konto1 OR gk.POTRAZUJE=@Konto2) ");
			SelectStr.Append("AND gk.SIFRAKTO=@Kto ORDER BY gk.DATUMD,gk.NBROJ ");
			
			FbCommand cmd = dsGk.Da.SelectCommand;
			cmd.CommandText = SelectStr.ToString();
			cmd.Parameters.Clear();
			cmd.Parameters.AddWithValue("@ZaDat", ZaDat.Value.Date);
			cmd.Parameters.AddWithValue("@Konto1", Konto);
			cmd.Parameters.AddWithValue("@Konto2", Konto);
			cmd.Parameters.AddWithValue("@Kto", Kto.Text);
			
			// Fill adds to rows already present, so an earlier result is dropped first.
			if (Gk.Count > 0) dsGk.Table.Clear () ;
			dsGk.Da.Fill(dsGk.Table);

			//============================
			Double Duguje = 0;
			Double Potrazuje = 0;
			// Duguje and Potrazuje arrive holding account codes. A side whose trimmed code equals
			// Konto is overwritten by the amount Izn and added to its running total, and a row
			// matching on both sides counts on both. Example: a debit line of 100 then a credit
			// line of 40 give running totals 100/0 and 100/40 and a balance of 60.
			for (int i=0;i<Gk.Count;i++)
			{
				Double iznos = Convert.ToDouble(Gk[i]["Izn"]);
				Gk[i].BeginEdit();
				
				if (Gk[i]["Duguje"].ToString().Trim() == Konto)
				{
					Gk[i]["Duguje"] = iznos;
					Duguje += iznos;
				}
				if (Gk[i]["Potrazuje"].ToString().Trim() == Konto)
				{
					Gk[i]["Potrazuje"] = iznos;
					Potrazuje += iznos;
				}
					
				Gk[i]["UkDuguje"] = Duguje;
				Gk[i]["UkPotrazuje"] = Potrazuje;
				Gk[i].EndEdit();
			}
			nSuma.Value = Duguje - Potrazuje;
			Grid.DataSource = Gk;
			// The last row is made current; its running totals equal the full sums.
			if (Gk.Count > 0)Grid.CurrentCell = Grid[0,Gk.Count-1];			
			PrintBtn.Focus();
		}
		//=========================================================
		private void textBox1_Leave(object sender, System.EventArgs e)
		{
			// Konto is kept even when the lookup fails; the message and refocus only ask for a new
			// code.
			Konto = this.KontoId.Text;
			KontoView.RowFilter = "Sifra='"+Konto+"'";
			
			if (KontoView.Count > 0)
			{
				this.Naslov.Text = KontoView[0]["Naslov"].ToString() ;
			}
			else
			{
				Javi.Poruka("Greska u šifri konta: "+Konto+" !");
				KontoId.Focus();
			}
		}
		//=========================================================
		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2, F3 and F4 search the account, Dobav and Kupci lists. The chosen code goes into
			// KontoId and is checked against the account table when the box is left.
			if(e.KeyCode == Keys.F2)
			{
				this.KontoId.Text = KontoTrazi.Run(dsKonto);
			}
			if(e.KeyCode == Keys.F3)
			{
				this.KontoId.Text = DobTrazi.Run(dsDobav);
			}
			if(e.KeyCode == Keys.F4)
			{
				this.KontoId.Text = KupTrazi.Run(dsKupci);
			}
		}
		//=========================================================
		private void Kto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 picks from Dobav and F4 from Kupci. When the code is found, its name after the
			// fixed prefix 5500 replaces the pNaslov text.
			if(e.KeyCode == Keys.F2)
			{
				Kto.Text = DobTrazi.Run(dsDobav);
				DobavView.RowFilter = "Sifra='"+Kto.Text+"'";
				if (DobavView.Count > 0)
				{
					pNaslov.Text = "5500" + DobavView[0]["Naslov"].ToString().Trim();
				}
			}
			if(e.KeyCode == Keys.F4)
			{
				Kto.Text = KupTrazi.Run(dsKupci);
				KupciView.RowFilter = "Sifra='"+Kto.Text+"'";
				if (KupciView.Count > 0)
				{
					pNaslov.Text = "5500" + KupciView[0]["Naslov"].ToString().Trim();
				}
			}
		}
		//=========================================================
		private void Kto_Enter(object sender, System.EventArgs e)
		{
			// Selects the first three characters so typing replaces them.
			Kto.SelectionStart = 0;
			Kto.SelectionLength = 3;
		}
		//=========================================================
		private void Kto_Leave(object sender, System.EventArgs e)
		{
			// Leaving looks only in Dobav, so a Kupci code keeps the label set by F4 unless Dobav
			// holds the same code.
			DobavView.RowFilter = "Sifra='"+Kto.Text+"'";
			if (DobavView.Count > 0)
			{
				pNaslov.Text = "5500" + DobavView[0]["Naslov"].ToString().Trim();
			}
		}
		//=========================================================
		private void PrintBtn_Click(object sender, System.EventArgs e)
		{
			// Mod 1 previews and any other value prints; a PDF is written in both cases.
			GkSubKontoRep dlg = new GkSubKontoRep(this);

			if (PrintBtn.Mod == 1)
			{
				dlg.Preview();
			}
			else
			{
				dlg.Print();
			}
			dlg.CreatePdfFile();
			this.KontoId.Focus();
		}
	}
	//=============================================================
	//=============================================================
	public class GkSubKontoRep: StandardReport
	{
		GkSubKonto frm;
		/// <summary>
		/// Copies the form's title, date, columns and Gk view, so it shows whatever panel1_Leave
		/// last loaded. The PDF name joins the archive folder for gkKonto with the KontoId and Kto
		/// texts.
		/// </summary>
		public GkSubKontoRep( GkSubKonto frm )
		{
			this.frm = frm;
			string titl = "GlavnaKnjiga-"+this.frm.KontoId.Text+"-"+this.frm.Kto.Text;
			PdfFilePath =Udf.GetArhivaDir("gkKonto")+titl;

			dataView = this.frm.Gk;
			Naslov.Text = frm.Naslov.Text+" - "+frm.KontoId.Text;
			pNaslov.Text = frm.pNaslov.Text +" - "+frm.ZaDat.Text;
			Columns = frm.Grid.ColArray;
		}
	}
	//=============================================================
}
