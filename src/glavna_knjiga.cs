/*
 * Carries each account's balance from the previous year into the year in lGodina as opening ledger
 * lines. Leaving panel1 sums debit and credit per account over the previous year into Bilanca and
 * loads the new year's ledger rows. It then drops accounts with a zero balance or an existing
 * opening line and nets the rest onto one side. Entering column 2 or 3 of a row toggles its SeqNo
 * mark, and leaving the grid filters Bilanca to marked rows; the report and Snimi both read that
 * view. Snimi adds one opening row per shown account, writes them and closes.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	public class GkPrenos : Form
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Label pNaslov;
		private System.Windows.Forms.Label label9;
		public IntEdit lGodina;
		public myGridView Grid;
		private PrintBtn PrintBtn;
		private ExitBtn Ponisti;
		private SaveBtn Snimi;
		private System.Windows.Forms.ProgressBar Progres;
		private System.Windows.Forms.HelpProvider hlpGK;

	    TBilanca dsBilanca;
		public DataView Bilanca;
		/// <summary>
		/// Current balance row, shared by the carry-over loop and the cell handler.
		/// </summary>
		DataRowView rBil;

		TGk dsGk;
		DataView GkView;
		/// <summary>
		/// Base select text of the ledger adapter, taken before any filter is added.
		/// </summary>
		String gkSelect;
		
		String broj;
		/// <summary>
		/// The source year, one less than lGodina.
		/// </summary>
		int pGodiste;

		public GkPrenos()
		{
			dsBilanca = new TBilanca();
			String [] ArrCol = {"Id","Sifra","Naslov","SeqNo","Duguje","Potrazuje"};
			Data.AddTableColumns(dsBilanca.Table,ArrCol);

			String[] cols = {"Key1","Caption"};
			dsBilanca.Table.Columns["SeqNo"].ExtendedProperties.Add("behaviorOptions",cols);
			Bilanca = new DataView(dsBilanca.Table);

			dsGk = new TGk();
			gkSelect = dsGk.Da.SelectCommand.CommandText;
			GkView = new DataView(dsGk.Table);

			InitializeComponent();
			this.Text = "Glavna knjiga " + User.Naziv +" - Prenos salda";

			hlpGK.HelpNamespace = User.WebHelp + "/glavna_knjiga.htm";

			// Saving is offered only when User.Valid is set.
			Snimi.Enabled = User.Valid;
			lGodina.Value = User.Godina;
			GetIntervalLabel();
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.lGodina = new Altetro.IntEdit();
			this.pNaslov = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.Grid = new Altetro.myGridView();
			this.Ponisti = new Altetro.ExitBtn();
			this.Snimi = new Altetro.SaveBtn();
			this.Progres = new System.Windows.Forms.ProgressBar();
			this.PrintBtn = new Altetro.PrintBtn();
			this.hlpGK = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lGodina);
			this.panel1.Controls.Add(this.pNaslov);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panel1.ForeColor = System.Drawing.Color.Navy;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(785, 75);
			this.panel1.TabIndex = 0;
			this.panel1.Text = "panel1";
			this.panel1.Leave += new System.EventHandler(this.panel1_Leave);
			// 
			// lGodina
			// 
			this.lGodina.Location = new System.Drawing.Point(408, 35);
			this.lGodina.MaxLength = 13;
			this.lGodina.Name = "Godiste";
			this.lGodina.Size = new System.Drawing.Size(53, 32);
			this.lGodina.TabIndex = 2;
			this.lGodina.Text = "";
			this.lGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// pNaslov
			// 
			this.pNaslov.Location = new System.Drawing.Point(1, 36);
			this.pNaslov.Name = "pNaslov";
			this.pNaslov.Size = new System.Drawing.Size(776, 29);
			this.pNaslov.TabIndex = 0;
			this.pNaslov.Text = "Saldo prenosi se u ";
			this.pNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(1, 1);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(776, 35);
			this.label9.TabIndex = 1;
			this.label9.Text = "Saldo konta";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.DataMember = "";
			this.Grid.Location = new System.Drawing.Point(0, 75);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.Size = new System.Drawing.Size(785, 421);
			this.Grid.TabIndex = 1;
			this.Grid.TabStop = false;
			this.Grid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellEnter);
			this.Grid.Leave += new System.EventHandler(this.Grid_Leave);
			// 
			// Ponisti
			// 
			this.Ponisti.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Ponisti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Ponisti.Location = new System.Drawing.Point(550, 524);
			this.Ponisti.Name = "Ponisti";
			this.Ponisti.Size = new System.Drawing.Size(120, 30);
			this.Ponisti.TabIndex = 3;
			this.Ponisti.Text = "Poni&sti";
			// 
			// Snimi
			// 
			this.Snimi.Location = new System.Drawing.Point(340, 524);
			this.Snimi.Name = "Snimi";
			this.Snimi.TabIndex = 5;
			this.Snimi.Text = "&Snimi";
			this.Snimi.Click += new System.EventHandler(this.Snimi_Click);
			// 
			// Progres
			// 
			this.Progres.Location = new System.Drawing.Point(0, 496);
			this.Progres.Name = "Progres";
			this.Progres.Size = new System.Drawing.Size(785, 8);
			this.Progres.TabIndex = 6;
			// 
			// PrintBtn
			// 
			this.PrintBtn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.PrintBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.PrintBtn.Location = new System.Drawing.Point(130, 524);
			this.PrintBtn.Mod = 1;
			this.PrintBtn.Name = "PrintBtn";
			this.PrintBtn.PreviewText = "&Pregled";
			this.PrintBtn.PrintText = "Is&pis";
			this.PrintBtn.Simplex = false;
			this.PrintBtn.Size = new System.Drawing.Size(120, 30);
			this.PrintBtn.TabIndex = 7;
			this.PrintBtn.Text = "&Pregled";
			this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
			// 
			// GkPrenos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(790, 578);
			this.Controls.Add(this.PrintBtn);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.Ponisti);
			this.Controls.Add(this.Snimi);
			this.Controls.Add(this.Progres);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.hlpGK.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "GkPrenos";
			this.hlpGK.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pregled saldinog konta za prenos u novu godinu";
			this.Load += new System.EventHandler(this.SaldoKonta_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Prikaza dijalog 
		/// </summary>
		[STAThread]
		public static DialogResult Run()
		{
			GkPrenos dlg = new GkPrenos();
			return dlg.ShowDialog();
		}
		//========================================================
		//========================================================
		private void SaldoKonta_Load(object sender, System.EventArgs e)
		{
			Grid.DataSource = Bilanca;
			Grid.ColArray = new string[]{"Sifra","Naslov","SeqNo","Duguje","Potrazuje"};
			Grid.RowHeadersVisible = true;
			Grid.ExitTo = PrintBtn ; // postavi Exit button
		}
		//========================================================
		private void GetIntervalLabel()
		{
			// Example: lGodina 2024 gives pGodiste 2023, broj "01.01.2023" and a label for 2023
			// into 2024.
			pGodiste =  lGodina.Value - 1;
			broj =  "01.01." + pGodiste;
			pNaslov.Text = "Saldo konta iz "+ pGodiste +". godine prenosi se u "+
				lGodina.Text +". godinu";
		}
		//========================================================
		private void panel1_Leave(object sender, System.EventArgs e)
		{
			if (Ponisti.Focused)return;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor; 
			// Recomputed because lGodina may have been edited in the panel.
			GetIntervalLabel();

			/* ucitaj saldo konta */
			string PCD = "01.01." + (lGodina.Value - 1);
			// Balances are summed per account over the previous year. The dates are put into the
			// SQL as literals in day.month.year form.
			StringBuilder SelectStr = new StringBuilder("SELECT 0 AS Id, s.sifrasr AS Sifra, s.naslov AS Naslov ");
			// SeqNo starts at 0 on every row, so no account is marked after a load.
			SelectStr.Append(",CAST(0 as INTEGER) AS SeqNo");
			SelectStr.Append(",SUM(s.duguje) AS Duguje ");
			SelectStr.Append(",SUM(s.potrazuje) AS Potrazuje ");
			SelectStr.Append("FROM pkonto s ");
			SelectStr.Append("WHERE s.DATUMD>='" + PCD + "' AND s.DATUMD<'01.01." + lGodina.Value + "'");
			SelectStr.Append(" GROUP BY 1,2,3 ORDER BY s.SIFRASR");
			dsBilanca.Da.SelectCommand.CommandText = SelectStr.ToString();
		
			// Clears a SeqNo=1 filter from an earlier grid leave so the loop sees every row of the
			// new fill.
			Bilanca.RowFilter = "";
			dsBilanca.Table.Clear ();
			dsBilanca.Da.Fill(dsBilanca.Table);

			// The filter goes on the text the constructor set, so a second leave has one WHERE.
			string GkSelect = gkSelect;
			// Rows of the new year from January 1 on; they serve the carry-over check and receive
			// the rows Snimi adds.
			GkSelect = GkSelect + " WHERE DATUM>='01.01." + lGodina.Value + "'";
			dsGk.Da.SelectCommand.CommandText = GkSelect;

			dsGk.Table.Clear ();
			dsGk.Da.Fill(dsGk.Table);
			
			if (Bilanca.Count == 0)
			{
				Javi.Poruka(Poruka.Upozorenje, "Glavena knjiga za "+ pGodiste +"\ngodinu nije otvorena!");
				Close();
				return;
			}

			Progres.Maximum = Bilanca.Count;
			int i = 0;
			int j = 0;
			// j advances only for a kept row: a deleted row leaves the view, and the next one
			// moves to index j. i counts every row visited, which equals the starting count, so
			// the progress bar ends at its Maximum.
			while (j < Bilanca.Count)
			{
				i++;
				Progres.Value = i;

				rBil = Bilanca[j];
				Double saldo = Convert.ToDouble(rBil["Duguje"]) - Convert.ToDouble(rBil["Potrazuje"]);
				// Rounding to cents lets a residue such as 0.0000001 count as zero.
				saldo = Math.Round (saldo,2);
				if (saldo == 0)
				{
					// nije saldo, brisi
					rBil.Delete() ;
				}
				else
				{
					/* provjeri da li je prenesen saldo u novoj godini*/
					string sifra = rBil["Sifra"].ToString();
					// An opening line of the new year (month 0) that names the account means its
					// balance was already carried over, so the account is dropped.
					GkView.RowFilter = "Mjesec=0 AND (Konto='"+sifra+"' OR Konto2='"+sifra+"')";

					if (GkView.Count > 0)
					{
						rBil.Delete();
					}
					else
					{
						rBil.BeginEdit();
						// The net amount goes to one side only. For example, debit 300 and credit
						// 120 become debit 180 and credit 0.
						if (saldo > 0)
						{
							rBil["Duguje"] = saldo; rBil["Potrazuje"] = 0;
						}
						else
						{
							rBil["Potrazuje"] = Math.Abs(saldo); rBil["Duguje"] = 0;
						}
						rBil["SeqNo"] = 0;
						rBil.EndEdit();
						j++;
					}
				}
			}
			// Every account was removed, so there is nothing to carry.
			if (Bilanca.Count == 0)
			{
				Javi.Poruka(Poruka.Informacija, "Svi saldi su vec preneseni u "+ pGodiste +"\ngodinu!");
				Close();
			}
			System.Windows.Forms.Cursor.Current = Cursors.Default; 
		}
		//=========================================================
		private void Grid_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// The grid row index picks the Bilanca row. Each entry flips SeqNo between 0 and 1 and
			// the row selection with it.
			int abc = e.ColumnIndex;
			if (abc == 2 || abc == 3)
			{
				if (Bilanca.Count == 0) return;
				rBil = Bilanca[Grid.CurrentRow.Index] ;
				rBil.BeginEdit();
				if (Convert.ToInt32(rBil["SeqNo"]) == 1)
				{
					Grid.Rows[Grid.CurrentRow.Index].Selected = false;
					rBil["SeqNo"] = 0;
				}
				else
				{
					Grid.Rows[Grid.CurrentRow.Index].Selected = true;
					rBil["SeqNo"] = 1;
				}
				rBil.EndEdit();
			}
		}
		//=========================================================
		private void Grid_Leave(object sender, System.EventArgs e)
		{
			// The first cell is in column 0, so moving there does not toggle a mark; the filter
			// then keeps only marked rows.
			if (Grid.Rows.Count > 0) Grid.CurrentCell = Grid[0,0];
			Bilanca.RowFilter = "SeqNo=1";
		}
		//=========================================================
		//=========================================================
		private void PrintBtn_Click(object sender, System.EventArgs e)
		{
			GkPrenosRep dlg = new GkPrenosRep(this);
			if (PrintBtn.Mod == 1)
			{
				dlg.Preview();
			}
			else
			{
				dlg.Print();
			}
			dlg.CreatePdfFile();
			Snimi.Enabled = User.Valid;
			Snimi.Focus();
		}
		//=========================================================
		private void Snimi_Click(object sender, System.EventArgs e)
		{
			// Drops the Mjesec filter left by the carry-over check.
			GkView.RowFilter = "";

			foreach (DataRowView r in Bilanca)
			{
				// The net was put on one side on leaving the panel, so this gives it back with its
				// sign.
				Double saldo = Convert.ToDouble(r["Duguje"]) - Convert.ToDouble(r["Potrazuje"]);
				saldo = Math.Round (saldo,2);

				String sifra = r["Sifra"].ToString().Trim();

				// Each row is an opening line dated January 1 of lGodina with Mjesec 0, the mark
				// the carry-over check looks for, so a later run skips these accounts. Only one
				// side is set; a balance of -75.5 puts 75.5 in Potrazuje.
				DataRowView rv = GkView.AddNew() ;
				rv.BeginEdit () ;
				rv["Br"] = "Prenos";
				rv["KodKnjiz"] = "Ppp";
				
				rv["Datum"] = new DateTime (lGodina.Value,1,1);
				rv["Mjesec"] = 0;
				rv["Opis"] = "za KONTO "+ sifra + " IZ " + pGodiste;
				rv["Konto"] = sifra;
				if (saldo > 0)
				{
					rv["Duguje"] = saldo;
				}
				else
				{
					rv["Potrazuje"] = Math.Abs (saldo);
				}
				rv["OpUnos"] = User.Op;
				rv.EndEdit ();
			}
			// update svih promjena u bazi
			dsGk.Da.Update(dsGk.Table);

			Close ();
		}
	}
	//==============================================================
	public class GkPrenosRep: StandardReport
	{
		GkPrenos frm;
		/// <summary>
		/// Reads the form's Bilanca view with whatever filter it has, so after the grid is left
		/// only marked rows print, and SeqNo is left out of the columns. The PDF name joins the
		/// archive folder for GlKnjiga with Prenos and the lGodina text.
		/// </summary>
		public GkPrenosRep( GkPrenos frm )
		{
			this.frm = frm;
			string titl = "Prenos"+this.frm.lGodina.Text;
			PdfFilePath =Udf.GetArhivaDir("GlKnjiga")+titl;

			dataView = this.frm.Bilanca;
			Naslov.Text = "Saldo konta";
			pNaslov.Text = frm.pNaslov.Text ;
			Columns = new string[]{"Sifra","Naslov","Duguje","Potrazuje"};
		}
	}
}
