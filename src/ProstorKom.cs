/*
 * Edits premises rows in a modal form whose controls are bound to dvProstor, a view over the
 * premises table loaded with the User.FiscWhereST condition. Leaving the code box filters the view
 * to the typed code, then either picks the existing row or adds a new one with defaults, and keeps
 * it in hRow. For a new garage or parking row, ZoneChanged can copy the data of another premise.
 * The customer code box filters dvKupci, whose Naziv feeds tbxBr. Saving commits hRow and writes
 * the premises table, then adds or renames an account row keyed by a prefix plus the customer
 * code.
 */
using System;
using System.ComponentModel;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;

//******************************************************************************************
namespace Altetro
{
	public partial class ProstorKom : Form
	{
		IContainer components;
		Panel panel1;
		private Label label3;
		Label label2;
		Label label1;
		TextBox tbxNaz;
		private NumEdit nmbPovrs;
		private TextBox tbxGZ;
		private TextBox tbxBr;
		private IntEdit intZona;
		private NumEdit nmbKoef;
		ExitBtn btnX;
		private SaveBtn btnSave;
		Panel panel2;
		Label label12;
		Label label10;
		Label label9;
		Label label4;
		TextBox tbxVrPlac;
		TextBox tbxAkt;
		DateEdit dedOd;
		ComboBox cbxNam;
		private HelpProvider hlpDB;
		MyToolTip ToolTip1;
		Label label8;
		TextBox tbxOznaka;
		Panel panel3;
		TextBox tbxZirani;
		Label label7;
		Label label5;
		ComboBox cbxGrupa;
		ComboBox cbxZona;
		Label label62;
		Label label49;
		Panel panel4;
		TextBox tbxVL;
		TextBox tbxVD;
		Label label6;
		Label label53;
		TextBox tbxMjesto;
		Label label47;
		TextBox tbxAdresa;
		Label label46;
		ComboBox cbxVrPlac;
		Panel panel5;

		/// <summary>
		/// Premises table wrapper whose Da adapter fills and updates its Table; AddNew swaps in the
		/// caller's instance, so edits land in the caller's table.
		/// </summary>
		TProstor lbTProstor;
		DataView dvProstor;
		/// <summary>
		/// Row being edited, set by tbxZirani_Leave and used by ZoneChanged and btnSave_Click; it
		/// is null until a code has been looked up.
		/// </summary>
		DataRowView hRow;
		TKupci lbTKupci;
		DataView dvKupci;
		TKonto lbTKonto;
		DataView dvKonto;
		/// <summary>
		/// True only right after tbxZirani_Leave created a row; it lets a group change offer
		/// copying, and ZoneChanged clears it once the offer is accepted.
		/// </summary>
		bool bAddNew;
		double zoneKoef;
		double namKoef;

//********************************************************************************
		public ProstorKom()
		{												// Obvezan konstruktor WF 
			lbTProstor = new TProstor();
			dvProstor = new DataView(lbTProstor.Table);
			// The condition is appended to the select text before Fill, so only matching premises
			// are loaded and later updated.
			lbTProstor.Da.SelectCommand.CommandText += User.FiscWhereST;
			lbTProstor.Da.Fill(lbTProstor.Table);
			// Find in ZoneChanged searches this sort key, so the view must stay sorted by Prostor.
			dvProstor.Sort = "Prostor";
			lbTKupci = new TKupci();
			dvKupci = new DataView(lbTKupci.Table);
			lbTKupci.Da.Fill(lbTKupci.Table);
			lbTKonto = new TKonto();
			dvKonto = new DataView(lbTKonto.Table);
			// Sorting by Konto is what lets btnSave_Click locate an account with Find.
			dvKonto.Sort = "Konto";
			lbTKonto.Da.Fill(lbTKonto.Table);
			// Controls exist only from here on, so every line below that touches them must follow
			// it.
			InitializeComponent();
			Text = Izvadak.ZUC + User.Naziv + " - Prostori";
			hlpDB.HelpNamespace = User.WebHelp + @"prostori.htm";
			// The zone box gets the item "Nema" at index 0, which is selected below.
			cbxZona.Items.Add("Nema");
			// Vrste prostora
			string[] lTipPr = (string[])lbTProstor.Table.Columns["TipPr"].ExtendedProperties["opis"];
			// The premises type names come from the TipPr column's extended property "opis"; the
			// bound SelectedIndex stores the position in this list.
			cbxNam.Items.AddRange(lTipPr);
			cbxGrupa.SelectedIndex = 1;
			cbxZona.SelectedIndex = 0;
		}
//*******************************************************************************
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
//*******************************************************************************
		[STAThread]
		public static DialogResult Run()
		{
			// Uses the premises loaded by the constructor and hands back the dialog result.
			ProstorKom tk = new ProstorKom();
			return tk.ShowDialog();
		}
//************************************************************************************
		public static string AddNew(TProstor refTProstor, string mProstor)
		{
			// The constructor still loads its own tables; the initializer then replaces
			// lbTProstor, and the view is rebuilt and re-sorted over the caller's table.
			ProstorKom tk = new ProstorKom { lbTProstor = refTProstor };
			tk.dvProstor = new DataView(tk.lbTProstor.Table);
			tk.dvProstor.Sort = "Prostor";
			// Binding here leaves bindings on the group box, so ProstorKom_Load does not bind a
			// second time.
			tk.UseFormat();
			// A preset code keeps Load from picking the last premise; on OK the code in the box is
			// returned, otherwise an empty string.
			tk.tbxZirani.Text = mProstor;
			if (tk.ShowDialog() == DialogResult.OK)
				return tk.tbxZirani.Text;
			return "";
		}
//*****************************************************************************
		void UseFormat()
		{										// bindanje
			// Combo boxes bind SelectedIndex, so the integer columns Grupa, Zona, Placilo and
			// TipPr hold list positions. This must run once per form; Load checks cbxGrupa's
			// bindings for that.
			cbxGrupa.DataBindings.Add(new Binding("SelectedIndex", dvProstor, "Grupa"));
			cbxZona.DataBindings.Add(new Binding("SelectedIndex", dvProstor, "Zona"));
			intZona.DataBindings.Add(new Binding("Value", dvProstor, "Namjena"));
			Data.Bind(ref tbxNaz, dvProstor, "Naziv");
			Data.Bind(ref tbxOznaka, dvProstor, "Oznaka");
			nmbPovrs.DataBindings.Add(new Binding("Value", dvProstor, "Povrs"));
			nmbKoef.DataBindings.Add(new Binding("Value", dvProstor, "Koef"));
			Data.Bind(ref tbxAdresa, dvProstor, "Adresa");
			Data.Bind(ref tbxMjesto, dvProstor, "Mjesto");
			Data.Bind(ref tbxVL, dvProstor, "Razmjestaj");
			Data.Bind(ref tbxVD, dvProstor, "Djelatnost");
			Data.Bind(ref tbxGZ, dvProstor, "Uso");
			// tbxBr follows dvKupci, not the premise: it shows the Naziv of the customer left
			// current by the Sifra filter in tbxGZ_Leave.
			Data.Bind(ref tbxBr, dvKupci, "Naziv");
			cbxVrPlac.DataBindings.Add(new Binding("SelectedIndex", dvProstor, "Placilo"));
			Data.Bind(ref tbxVrPlac, dvProstor, "Vrplac");
			Data.Bind(ref tbxAkt, dvProstor, "Akt");
			dedOd.DataBindings.Add(new Binding("Value", dvProstor, "Podatum"));
			cbxNam.DataBindings.Add(new Binding("SelectedIndex", dvProstor, "TipPr"));
		}
//*******************************************************************************
		private void ProstorKom_Load(object sender, EventArgs e)
		{										// učitavanje
			// No bindings on the group box means AddNew did not bind, so the form binds here.
			if (cbxGrupa.DataBindings.Count == 0)
				UseFormat();
			// Without a preset code the last row in Prostor order is taken; with codes 001, 002
			// and 010 the box gets 010.
			if (dvProstor.Count > 0 && tbxZirani.Text == "")
			{
				hRow = dvProstor[dvProstor.Count - 1];
				tbxZirani.Text = hRow["Prostor"].ToString();
			}
			// Called directly so the row is found or created before the user types anything.
			tbxZirani_Leave(this, e);
			tbxZirani.Focus();
		}
//**************************************************************************************
		private void tbxZirani_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				// The chosen code only replaces the text; the row is looked up when the box is
				// left.
				tbxZirani.Text = ProTrazi.Run(dvProstor);
			}
		}
//**************************************************************************************
		private void tbxZirani_Leave(object sender, EventArgs e)
		{										//Nadji upisani prostor
			if (btnX.Focused)					//ako je exit focus, ne radi
				return;
			// An empty code is refused and focus goes back, so no row is looked up or created
			// without a code.
			if (tbxZirani.Text == "")
			{
				Javi.Poruka("Prostor ne može biti neupisan");
				tbxZirani.Focus();
				return;
			}
			// Single quotes are doubled for the filter expression, so the code A'1 becomes 'A''1'.
			// The filter also makes the bound controls show only this code's row.
			dvProstor.RowFilter = "Prostor = '" + tbxZirani.Text.Replace("'", "''") + "'";
			if (dvProstor.Count == 0)
			{
				// A new row gets the code as both Prostor and Sifra, group 1, use 1, payment text
				// from User.Rjes and the current time as both dates. It matches the filter, so
				// after EndEdit it is the row the view shows.
				hRow = dvProstor.AddNew();
				hRow.BeginEdit();
				hRow["KljBroj"] = 0;
				hRow["Prostor"] = tbxZirani.Text;
				hRow["Sifra"] = tbxZirani.Text;
				hRow["Grupa"] = 1;
				hRow["Namjena"] = 1;
				hRow["Vrplac"] = User.Rjes;
				hRow["Akt"] = " ";
				hRow["Podatum"] = DateTime.Now;
				hRow["Datum"] = DateTime.Now;
				// Clears the customer name left from the previously shown premise.
				tbxBr.Text = "";
				hRow.EndEdit();
				bAddNew = true;
			}
			else
			{
				hRow = dvProstor[0];
				bAddNew = false;
			}
			// For an existing premise with a customer code, the lookup positions dvKupci so tbxBr
			// shows that customer.
			if (hRow["Uso"].ToString() != "" && !bAddNew)
				tbxGZ_Leave(this, e);
		}
//****************************************************************************
		void cbxGrupa_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The zone box is shown only for groups 0 and 3; every other index leaves it hidden.
			cbxZona.Visible = false;
			switch (cbxGrupa.SelectedIndex)
			{
				case 0:
					cbxZona.Visible = true;
					break;
				case 2:		// Garaza
					if (bAddNew)
						ZoneChanged(cbxGrupa.SelectedIndex, "Za garažu možete zadati područje");
					break;
				case 3:		// Parking -prostor-
					cbxZona.Visible = true;
					if (bAddNew)
						ZoneChanged(cbxGrupa.SelectedIndex, "Za parking -prostor- možete zadati područje");
					break;
			}
		}
//***** Promjena zone
		void ZoneChanged(int iGr, string cGo)
		{
			// Answering No returns before bAddNew is cleared, so the question comes again on the
			// next group change.
			if (Javi.Pitaj(cGo + " unutar prostora?") == DialogResult.No)
				return;
			// Cleared before the search, so even a cancelled search ends further offers for this
			// row.
			bAddNew = false;
			string lTest = ProTrazi.Run(dvProstor);
			if (lTest == "")
				return;
			// Find looks up the chosen code in the Prostor sort key, and its position selects the
			// source row.
			int iFind = dvProstor.Find(lTest);
			DataRowView refRow = dvProstor[iFind];
			// Copies the descriptive fields but not Povrs, Koef or Namjena; Prostor, Sifra and
			// KljBroj stay those of the new row, and Grupa takes the chosen group index.
			hRow.BeginEdit();
			hRow["Naziv"] = refRow["Naziv"];
			hRow["Oznaka"] = refRow["Oznaka"];
			hRow["Grupa"] = iGr;
			hRow["Zona"] = refRow["Zona"];
			hRow["Adresa"] = refRow["Adresa"];
			hRow["Mjesto"] = refRow["Mjesto"];
			hRow["Razmjestaj"] = refRow["Razmjestaj"];
			hRow["Djelatnost"] = refRow["Djelatnost"];
			hRow["Uso"] = refRow["Uso"];
			hRow["Placilo"] = refRow["Placilo"];
			hRow["Vrplac"] = refRow["Vrplac"];
			hRow["Akt"] = refRow["Akt"];
			hRow["Podatum"] = refRow["Podatum"];
			hRow["TipPr"] = refRow["TipPr"];
			hRow.EndEdit();
			// The filter on the current code is applied again, so the view and the bound controls
			// show hRow.
			dvProstor.RowFilter = "Prostor = '" + tbxZirani.Text.Replace("'", "''") + "'";
			// Looks up the customer code just copied into Uso.
			tbxGZ_Leave();
		}
//*****  ***** 
		void intZona_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling keeps focus in the box for values outside 1 to 3, the only values for
			// which Zona - 1 indexes ZonaKoef.
			if (intZona.Value < 1 || intZona.Value > 3)
				e.Cancel = true;
		}
//****************************************************************************
		void intZona_Leave(object sender, EventArgs e)
		{
			// Runs only for the one User.Oib value compared here. The group index, the zone box
			// index and the intZona value go in as Grupa, Namjena and Zona; group 0, zone box
			// index 1 and intZona 2 give 1.5 * 0.2 * 1.25 = 0.375.
			if (User.Oib == "02505812264")
				nmbKoef.Value = PravilnikWelnolix(cbxGrupa.SelectedIndex, cbxZona.SelectedIndex, (int)intZona.Value);
		}
//**************************************************************************************
		public static double PravilnikWelnolix(out double Bod, out double koefZona,
												int Zona, int Grupa, int Namjena)
		{
			// Returns only the use factor; points and zone factor come back through Bod and
			// koefZona for the caller to multiply. The parameter order Zona, Grupa, Namjena
			// differs from the three-int overload. Zona outside 1 to 3, or Namjena outside 0 to 6
			// for groups 0 and 3, throws IndexOutOfRangeException; groups 1, 2 and any other group
			// keep 1. Group 3 with Namjena 0 returns 5 * 0.1 = 0.5.
			double[] ZonaKoef = new Double[3] { 1, 0.2, 0.15 };
			double[] NamjKoef = new double[7] { 5, 1.25, 1.05, 2, 2, 1.75, 0 };
			Bod = 1.5;			// sa usvajanjem Uredbe
			koefZona = ZonaKoef[Zona - 1];
			double ppb = 1;
			switch (Grupa)
			{
				case 0:                                              // Profitni Objekti
					ppb = NamjKoef[Namjena];
					break;
				case 1:
				case 2:
					break;
				case 3:                                        // Parkiralište
					ppb = NamjKoef[Namjena] * 0.1;
					break;
				case 4:                                           // Neprofitni objekti
					ppb = 0.05;
					break;
			}
			return ppb;
		}
//**************************************************************************************
		public static double PravilnikEvlerio
								(out double Bod, out double koefZona, int Zona, int Grupa, int Namjena)
		{											// sa usvajanjem Uredbe
			// Same shape as the out overload of PravilnikWelnolix, with other numbers: points
			// 0.25, zone factors 1, 0.7 and 0.7, and 1/6 for groups 1, 2 and any unlisted group.
			// Parking is fixed at 0.125 whatever Namjena is.
			double[] ZonaKoef = new Double[3] { 1, 0.7, 0.7 };
			double[] NamjKoef = new double[7] { 5, 1.25, 1.05, 2, 2, 1.75, 0 };
			Bod = 0.25;
			koefZona = ZonaKoef[Zona - 1];
			double ppb = 1.0 / 6.0;
			switch (Grupa)
			{
				case 0:                                              // Profitni Objekti
					ppb = NamjKoef[Namjena];
					break;
				case 1:
				case 2:
					break;
				case 3:                                        // Parkiralište
					ppb = 0.125;
					break;
				case 4:                                           // Neprofitni objekti
					ppb = 0.05;
					break;
			}
			return ppb;
		}
//**************************************************************************************
		public static double PravilnikWelnolix(int Grupa, int Namjena, int Zona)
		{
			// Folds the points and zone factor into the result: group 4 with Zona 3 gives 1.5 *
			// 0.15 * 0.05 = 0.01125, and group 1 with Zona 1 gives 1.5.
			double[] ZonaKoef = new Double[3] { 1, 0.2, 0.15 };
			double[] NamjKoef = new double[7] { 5, 1.25, 1.05, 2, 2, 1.75, 0 };
			double bod = 1.5;
			double zonaKoef = ZonaKoef[Zona - 1];
			double ppb = 1;
			switch (Grupa)
			{
				case 0:                                              // Profitni Objekti
					ppb = NamjKoef[Namjena];
					break;
				case 1:
				case 2:
					break;
				case 3:                                        // Parkiralište
					ppb = NamjKoef[Namjena] * 0.1;
					break;
				case 4:                                           // Neprofitni objekti
					ppb = 0.05;
					break;
			}
			return bod * zonaKoef * ppb;
		}
//*******************************************************************
		private void tbxGZ_KeyDown(object sender, KeyEventArgs e)
		{
			// F2 replaces the customer code with the one picked in the search over dvKupci.
			if (e.KeyCode == Keys.F2)
				tbxGZ.Text = KupTrazi.Run(dvKupci);
		}
//***************************************************************************
		private void tbxGZ_Leave(object sender, EventArgs e)
		{
			tbxGZ_Leave();
		}
//***************************************************************************
		void tbxGZ_Leave()
		{
			// The Sifra filter leaves only matching customers in dvKupci, which drives tbxBr, with
			// quotes doubled as in the premises filter. With no match the search opens and the
			// picked code goes into the box.
			dvKupci.RowFilter = "Sifra = '" + tbxGZ.Text.Replace("'", "''") + "'";
			if (dvKupci.Count == 0)
				tbxGZ.Text = KupTrazi.Run(dvKupci);
		}
//**************************************************************************
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Ends the pending edit so bound changes are in the row before Update writes the
			// table's added and changed rows.
			hRow.EndEdit();
			lbTProstor.Da.Update(lbTProstor.Table);
			//***//Dodaj u KONTO ukoliko ne postoji
			string lSif = User.Kpl[40] + tbxGZ.Text;
			// The account code is the prefix User.Kpl[40] followed by the customer code; with an
			// empty customer code it is the prefix alone. Find relies on the Konto sort, and -1
			// leads to a new account row.
			int iFind = dvKonto.Find(lSif);
			DataRowView refRow;
			if (iFind > -1)
				refRow = dvKonto[iFind];
			else
				refRow = dvKonto.AddNew();
			refRow.BeginEdit();
			refRow["Konto"] = lSif;
			// The name is a prefix plus the customer name, cut to 40 characters; a 12-character
			// prefix and a 35-character name give 47, of which the first 40 are kept.
			string lNaz = User.KplNaziv[40] + tbxBr.Text;
			if (lNaz.Length > 40)
				lNaz = lNaz.Substring(0, 40);
			refRow["Naziv"] = lNaz;
			refRow.EndEdit();
			lbTKonto.Da.Update(lbTKonto.Table);
			// Focus returns to the code box, so leaving it again runs the next lookup.
			tbxZirani.Focus();
		}
	}
}
