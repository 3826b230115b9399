/*
 * Shows the general-ledger entries of one customer or supplier over a date period, with running
 * debit and credit totals per row. The user picks the partner type in cboVrPar and enters a
 * partner code in txtPart, where F2 opens a search. Leaving txtPart resolves the partner and fills
 * the two account combos, and leaving the top panel runs the getGKKonto query and computes the
 * totals. The fields skupina and predpart are set in txtPart_Leave and read by the query and grid
 * handlers, so a partner must be resolved before the panel is left. Printing hands the whole form
 * to GkKontoSubRep.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Altetro;

namespace Altetro
{
	public class GkKontoSub : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel Panel1;
		private System.Windows.Forms.Label Label1;
		public Altetro.DateEdit PoDat;
		public Altetro.DateEdit ZaDat;
		private System.Windows.Forms.ComboBox cboVrPar;
		public System.Windows.Forms.ComboBox NazivKonta;
		public System.Windows.Forms.ComboBox KontoId;
		private System.Windows.Forms.TextBox txtPart;
		public System.Windows.Forms.TextBox NAZIV;
		public Altetro.myGridView Grid;
		private Altetro.PrintBtn PrintBtn;
		private Altetro.ExitBtn ExitBtn;
		private System.Windows.Forms.Panel Panel2;
		private System.Windows.Forms.Label Label2;
		private Altetro.NumEdit DugUk;
		private System.Windows.Forms.HelpProvider helpProvider1;

		//Tablice
		private Altetro.TGk Tgk;
		/// <summary>
		/// Public because GkKontoSubRep reads its rows for the report.
		/// </summary>
		public System.Data.DataView Gk;
		
		private Altetro.TKonto Konto;
		private System.Data.DataView konto;
		
		private Altetro.TDobav Dobav;
		private System.Data.DataView dobav;

		private Altetro.TKupci Kupac;
		private System.Data.DataView kupac;

		/// <summary>
		/// Group digit that matching account codes must start with: "1" for a customer, "2" for a
		/// supplier.
		/// </summary>
		private string skupina;
		/// <summary>
		/// Partner code of the last successful lookup; account codes must end in "/" plus this
		/// value.
		/// </summary>
		private string predpart;

		private GkKontoSubRep repGkKonto;
		
		public GkKontoSub()
		{
			Tgk     = new TGk();
			Gk      = new DataView(Tgk.Table);
			// Panel1_Leave writes Duguje and Potrazuje into every row, so these named columns are
			// added to the table before any fill.
			String[] s = {"DatDok","DokOzn","NAZIV","Duguje","Potrazuje"};
			Data.AddTableColumns(Tgk.Table,s);

			Konto   = new TKonto();
			konto   = new DataView(Konto.Table);
			// Each partner and account table is loaded once here, and lookups later filter the
			// in-memory views with RowFilter.
			Konto.Da.Fill(Konto.Table);

			Dobav    = new TDobav();
			dobav    = new DataView(Dobav.Table);
			Dobav.Da.Fill(Dobav.Table);

			Kupac    = new TKupci();
			kupac    = new DataView(Kupac.Table);
			Kupac.Da.Fill(Kupac.Table);

			InitializeComponent();

			Text = " - " + User.Naziv + " - ";
			helpProvider1.HelpNamespace = User.WebHelp+ "djevic/help-gk_konto.htm";
			// Index 0 is "Kupac" (customer), index 1 is the supplier entry.
			cboVrPar.SelectedIndex = 0;
			// The period defaults to the start of User.Godina through today, and is clamped to the
			// last day of that year when today falls in a later year.
			PoDat.Text = "01.01."+User.Godina.ToString();
			ZaDat.Value = DateTime.Now;
			if (ZaDat.Value.Year > User.Godina) ZaDat.Text = "31.12."+User.Godina.ToString();
			DugUk.DataBindings.Add(new Binding("Value",Gk,"Duguje"));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Panel1 = new System.Windows.Forms.Panel();
			this.PoDat = new Altetro.DateEdit();
			this.ZaDat = new Altetro.DateEdit();
			this.Label1 = new System.Windows.Forms.Label();
			this.cboVrPar = new System.Windows.Forms.ComboBox();
			this.NazivKonta = new System.Windows.Forms.ComboBox();
			this.KontoId = new System.Windows.Forms.ComboBox();
			this.txtPart = new System.Windows.Forms.TextBox();
			this.NAZIV = new System.Windows.Forms.TextBox();
			this.PrintBtn = new Altetro.PrintBtn();
			this.ExitBtn = new Altetro.ExitBtn();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.Label2 = new System.Windows.Forms.Label();
			this.DugUk = new Altetro.NumEdit();
			this.Grid = new Altetro.myGridView();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.PoDat,
																				 this.ZaDat,
																				 this.Label1,
																				 this.cboVrPar,
																				 this.NazivKonta,
																				 this.KontoId,
																				 this.txtPart,
																				 this.NAZIV});
			this.Panel1.Font = new System.Drawing.Font("Adorned S MT", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Panel1.Location = new System.Drawing.Point(0, -1);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(728, 110);
			this.Panel1.TabIndex = 0;
			this.Panel1.Text = "Analitika konta, razdoblje";
			this.Panel1.Leave += new System.EventHandler(this.Panel1_Leave);
			// 
			// PoDat
			// 
			this.PoDat.Flags = 65536;
			this.PoDat.Location = new System.Drawing.Point(258, 75);
			this.PoDat.Name = "PoDat";
			this.PoDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.PoDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.PoDat.TabIndex = 5;
			this.PoDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ZaDat
			// 
			this.ZaDat.Flags = 65536;
			this.ZaDat.Location = new System.Drawing.Point(401, 75);
			this.ZaDat.Name = "ZaDat";
			this.ZaDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.ZaDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.ZaDat.TabIndex = 6;
			this.ZaDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(229, 80);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(273, 21);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Razdoblje";
			// 
			// cboVrPar
			// 
			this.cboVrPar.Items.AddRange(new object[] {
														  "Kupac",
														  "Dobavlja??"});
			this.cboVrPar.Location = new System.Drawing.Point(112, 5);
			this.cboVrPar.Name = "cboVrPar";
			this.cboVrPar.Size = new System.Drawing.Size(120, 27);
			this.cboVrPar.TabIndex = 0;
			this.cboVrPar.TabStop = false;
			this.cboVrPar.SelectedIndexChanged += new System.EventHandler(this.cboVrPar_SelectedIndexChanged);
			// 
			// NazivKonta
			// 
			this.NazivKonta.Location = new System.Drawing.Point(240, 39);
			this.NazivKonta.Name = "NazivKonta";
			this.NazivKonta.Size = new System.Drawing.Size(364, 27);
			this.NazivKonta.TabIndex = 4;
			this.NazivKonta.SelectedIndexChanged += new System.EventHandler(this.NazivKonta_SelectedIndexChanged);
			// 
			// KontoId
			// 
			this.KontoId.Location = new System.Drawing.Point(112, 39);
			this.KontoId.Name = "KontoId";
			this.KontoId.Size = new System.Drawing.Size(120, 27);
			this.KontoId.TabIndex = 3;
			this.KontoId.TabStop = false;
			this.KontoId.SelectedIndexChanged += new System.EventHandler(this.KontoId_SelectedIndexChanged);
			// 
			// txtPart
			// 
			this.txtPart.Location = new System.Drawing.Point(250, 5);
			this.txtPart.Name = "txtPart";
			this.txtPart.Size = new System.Drawing.Size(43, 27);
			this.txtPart.TabIndex = 1;
			this.txtPart.Text = "";
			this.txtPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPart_KeyDown);
			this.txtPart.Leave += new System.EventHandler(this.txtPart_Leave);
			// 
			// NAZIV
			// 
			this.NAZIV.Location = new System.Drawing.Point(314, 5);
			this.NAZIV.Name = "NAZIV";
			this.NAZIV.Size = new System.Drawing.Size(292, 27);
			this.NAZIV.TabIndex = 2;
			this.NAZIV.Text = "";
			// 
			// PrintBtn
			// 
			this.PrintBtn.BackColor = System.Drawing.SystemColors.Control;
			this.PrintBtn.Font = new System.Drawing.Font("Adorned S MT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.PrintBtn.Location = new System.Drawing.Point(155, 534);
			this.PrintBtn.Mod = 0;
			this.PrintBtn.Name = "PrintBtn";
			this.PrintBtn.PreviewText = "Prikaži karticu pregledan";
			this.PrintBtn.PrintText = "Ispiši karticu pregledan";
			this.PrintBtn.Simplex = false;
			this.PrintBtn.Size = new System.Drawing.Size(120, 30);
			this.PrintBtn.TabIndex = 2;
			this.PrintBtn.Text = "Ispis";
			this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
			// 
			// ExitBtn
			// 
			this.ExitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ExitBtn.Font = new System.Drawing.Font("Adorned S MT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ExitBtn.Location = new System.Drawing.Point(457, 534);
			this.ExitBtn.Name = "ExitBtn";
			this.ExitBtn.Size = new System.Drawing.Size(120, 30);
			this.ExitBtn.TabIndex = 3;
			this.ExitBtn.Text = "Izlaz";
			// 
			// Panel2
			// 
			this.Panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.Label2,
																				 this.DugUk});
			this.Panel2.Font = new System.Drawing.Font("Adorned S MT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Panel2.Location = new System.Drawing.Point(0, 496);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(728, 24);
			this.Panel2.TabIndex = 13;
			// 
			// Label2
			// 
			this.Label2.Font = new System.Drawing.Font("Adorned S MT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Label2.Location = new System.Drawing.Point(40, 2);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(64, 19);
			this.Label2.TabIndex = 10;
			this.Label2.Text = "Duguje:";
			// 
			// DugUk
			// 
			this.DugUk.DisplayMask = "##,##0.00";
			this.DugUk.Font = new System.Drawing.Font("Adorned S MT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.DugUk.Location = new System.Drawing.Point(104, 0);
			this.DugUk.MaxLength = 13;
			this.DugUk.Name = "DugUk";
			this.DugUk.Size = new System.Drawing.Size(120, 26);
			this.DugUk.TabIndex = 11;
			this.DugUk.Text = "0,00";
			this.DugUk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.DugUk.Value = 0;
			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.ColArray = null;
			this.Grid.DataMember = "";
			this.Grid.Location = new System.Drawing.Point(0, 112);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.Size = new System.Drawing.Size(728, 384);
			this.Grid.TabIndex = 1;
			this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
			this.Grid.ColKeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_ColKeyDown);
			// 
			// GkKontoSub
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(728, 578);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Panel1,
																		  this.Grid,
																		  this.Panel2,
																		  this.PrintBtn,
																		  this.ExitBtn});
			this.Font = new System.Drawing.Font("Adorned S MT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "GkKontoSub";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Analitika konta";
			this.Load += new System.EventHandler(this.GkKonto_Load);
			this.Panel1.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		public static DialogResult Run()
		{
			GkKontoSub Frm = new GkKontoSub();
			return Frm.ShowDialog();
		}

		private void GkKonto_Load(object sender, System.EventArgs e)
		{
			Grid.DataSource = Gk;
			// The report reuses this array as its column list.
			Grid.ColArray = new string[]{"DatDok","DokOzn","Duguje","Potrazuje","DugUk","PotUk","SaldoZa"};
			Grid.SumEditBox(Panel2);
			txtPart.Focus();
		}

		private void cboVrPar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtPart.Focus();
		}

		private void txtPart_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				if (cboVrPar.SelectedIndex == 0)
					txtPart.Text = KupTrazi.Run(Kupac);
				else txtPart.Text = DobTrazi.Run(Dobav);
			}
		}

		private void txtPart_Leave(object sender, System.EventArgs e)
		{
			// Moving to Exit, Print or the type combo skips the lookup, so the user can leave or
			// change type without being forced to pick a partner.
			if (ExitBtn.Focused || PrintBtn.Focused	) return;
			if (cboVrPar.Focused          )	return;
			
			if (cboVrPar.SelectedIndex == 0)
			{
				skupina = "1";
				// The code is text: quoted, with its quotes doubled, any entry gives a valid filter.
				kupac.RowFilter = "Sifra = '" + txtPart.Text.Replace("'", "''") + "'";
				// If the filter finds nothing, the search dialog is shown and the view is filtered
				// on the code chosen there; a cancelled search leaves no partner to show.
				if(kupac.Count == 0) kupac.RowFilter = "Sifra = '" + (txtPart.Text = KupTrazi.Run(Kupac)).Replace("'", "''") + "'";
				// With no partner found, skupina is already updated but predpart and both account
				// lists keep their previous contents.
				if(kupac.Count == 0) { txtPart.Focus(); return; }
				NAZIV.Text = kupac[0]["NAZIV"].ToString();
			}
			else
			{
				skupina = "2";
				dobav.RowFilter = "Sifra = '" + txtPart.Text.Replace("'", "''") + "'";
				if(dobav.Count == 0) dobav.RowFilter = "Sifra = '" + (txtPart.Text = DobTrazi.Run(Dobav)).Replace("'", "''") + "'";
				if(dobav.Count == 0) { txtPart.Focus(); return; }
	  			NAZIV.Text = dobav[0]["NAZIV"].ToString();
			}

			predpart = txtPart.Text;
			NazivKonta.Items.Clear();
			KontoId.Items.Clear();
			// Index 0 of both combos means "all of the partner's accounts"; Panel1_Leave tests for
			// it with SelectedIndex == 0.
			NazivKonta.Items.Add("-- svi konta --");
			KontoId.Items.Add("Svi konta s partikon" + predpart);
			for(int i=0;i < konto.Count;i++)
			{
				string konta = konto[i]["KONTO"].ToString();
				// An account belongs to the partner when it starts with the group digit and
				// ends in "/partner".
				if (konta.Substring(0,1) == skupina && konta.EndsWith("/"+predpart))
				{
					NazivKonta.Items.Add(konto[i]["NAZIV"].ToString());
					KontoId.Items.Add(konta);
				}
			}
			// With exactly one matching account (two items), that account is preselected;
			// otherwise the "all" entry is.
			int indx = 0;
			if (KontoId.Items.Count == 2) indx=1;
			NazivKonta.SelectedIndex = indx;
			KontoId.SelectedIndex = indx;
			if (NazivKonta.Items.Count == 1)
			{
				Javi.Poruka("Partner nema konta !");
				txtPart.Focus();
			}
		}

		private void KontoId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combos mirror each other's index. Setting an index that is already equal does
			// not change it, so the two handlers do not loop.
			NazivKonta.SelectedIndex = KontoId.SelectedIndex;
			ZaDat.Focus();
		}

		private void NazivKonta_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			KontoId.SelectedIndex = NazivKonta.SelectedIndex;
			ZaDat.Focus();
		}

		/// <summary>
		/// Runs when focus leaves the top panel. It replaces the grid contents with the entries for
		/// the chosen period and for either all of the partner's accounts or the single selected
		/// one.
		/// </summary>
		private void Panel1_Leave(object sender, System.EventArgs e)
		{
			if (ExitBtn.Focused) return;

			// Cleared first so the refill does not append to the previous result.
			Tgk.Table.Clear();
			Cursor.Current = Cursors.WaitCursor;

			IDbCommand cmd = Tgk.Da.SelectCommand;
			cmd.Parameters.Clear();
			StringBuilder sb = new StringBuilder("select * from getGKKonto(");
			sb.Append("'"); 
			sb.Append("','");
			sb.Append("',@PoDat,@ZaDat");
			AddParam(cmd, "@PoDat", PoDat.Text);
			AddParam(cmd, "@ZaDat", ZaDat.Text);
			if (KontoId.SelectedIndex == 0)
			{
				// In "all accounts" mode the group and partner are each passed twice; in
				// single-account mode the account code is passed twice.
				sb.Append(",@Skupina1,@Part1,@Skupina2,@Part2");
				AddParam(cmd, "@Skupina1", skupina);
				AddParam(cmd, "@Part1", txtPart.Text);
				AddParam(cmd, "@Skupina2", skupina);
				AddParam(cmd, "@Part2", txtPart.Text);
			}
			else
			{
				sb.Append(",@Konto1,@Konto2");
				AddParam(cmd, "@Konto1", KontoId.Text);
				AddParam(cmd, "@Konto2", KontoId.Text);
			}
			sb.Append(")");
			cmd.CommandText = sb.ToString();
			
			Tgk.Da.Fill(Tgk.Table);
			
			// SU and PU are running sums written into every row. For example, rows of 100 on the
			// debit side and then 40 on the credit side give DugUk 100, PotUk 0 and then DugUk
			// 100, PotUk 40. A row with neither side matching keeps the previous totals.
			double SU=0, PU=0;
			string part="/"+predpart;
			for(int i=0;i < Gk.Count;i++) 
			{
				double iznos = Convert.ToDouble(Gk[i]["Iznos"]);
				string duguje = Gk[i]["KONTODUG"].ToString();
				string potraz = Gk[i]["KONTOPOT"].ToString();
				Gk[i].BeginEdit();
				if (KontoId.SelectedIndex == 0)
				{
					// The account must end in "/partner", and the first
					// character must equal the group ("1" customer, "2" supplier), e.g. "1200/15"
					// matches partner 15 as a customer.
					if (duguje.EndsWith(part) && duguje.Substring(0,1) == skupina)
					{
						Gk[i]["Duguje"] = iznos;
						SU+=iznos;
					}
					if (potraz.EndsWith(part) && potraz.Substring(0,1) == skupina)
					{
						Gk[i]["Potrazuje"] = iznos; 
						PU+=iznos;
					}
				}
				else
				{
					if (duguje == KontoId.Text)
					{
						Gk[i]["Duguje"] = iznos;
						SU+=iznos;
					}
					if (potraz == KontoId.Text)
					{
						Gk[i]["Potrazuje"] = iznos; 
						PU+=iznos;
					}
				}
				Gk[i]["DugUk"] = SU;
				Gk[i]["PotUk"] = PU;
				Gk[i].EndEdit();
			}
			// The last row is selected so the final totals are visible.
			if (Gk.Count > 0) Grid.CurrentCell = Grid[0,Gk.Count-1];
			Cursor.Current = Cursors.Default;
		}

		private static void AddParam(IDbCommand cmd, string name, object value)
		{
			IDbDataParameter p = cmd.CreateParameter();
			p.ParameterName = name;
			// A null value is stored as DBNull.Value.
			p.Value = value ?? (object)System.DBNull.Value;
			cmd.Parameters.Add(p);
		}

		private void Grid_DoubleClick(object sender, System.EventArgs e)
		{
			// Shows whichever side holds the partner's account. It checks only the "/partner"
			// suffix, not the group digit.
			DataRowView drv = (DataRowView) Gk[Grid.CurrentRow.Index];
			string part="/"+predpart;
			if (drv["KONTODUG"].ToString().EndsWith(part))
				Javi.Poruka("Polje KONTODUG = "+drv["KONTODUG"].ToString());
			else Javi.Poruka("Polje KONTOPOT = "+drv["KONTOPOT"].ToString());
		}

		private void PrintBtn_Click(object sender, System.EventArgs e)
		{
			// The report reads the form's current rows, titles and period at construction.
			// PrintBtn.Mod 1 previews it, and any other value prints it.
			repGkKonto = new GkKontoSubRep(this);
			if (PrintBtn.Mod == 1) repGkKonto.Preview(); else repGkKonto.Print();
			KontoId.Focus();
		}

		private void Grid_ColKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 in a grid column shows the same account message as a double-click.
			if (e.KeyCode == Keys.F2)
			{	
				DataRowView drv = (DataRowView) Gk[Grid.CurrentRow.Index];
				string part="/"+predpart;
				string konto=drv["KONTODUG"].ToString();
				if (konto.EndsWith(part)) Javi.Poruka("Polje KONTODUG = "+konto);
				else Javi.Poruka("Polje KONTOPOT = "+drv["KONTOPOT"].ToString());
			}
		}
	}
}
