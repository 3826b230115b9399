/*
 * Shows a worker's year-end income tax balance and can save the difference as a new payout row.
 * The constructor loads the working year's payout rows, the Pladef settings and the active
 * workers. It reads a monthly threshold and two rates from global settings and binds the worker
 * list to cbRadnik. On Load the form closes unless it is December and Pladef has a matching row.
 * Picking a worker runs OnPortfolioChanged, which sets the annual deduction and surtax rate and
 * calls Opcine to sum the year's payouts, compute tax through Porez and show the differences;
 * bbSave_Click then saves one row built from those displayed values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace Altetro
{
	/// <summary>
	/// Summary description for PlaBalansPoreza.
	///  izracun godisnjeg poreza za plaću. zajednicki dio funkcija nalazi se u MOpcina.cs	  
	///
	/// </summary>
	public class PlaBalansPoreza : Form
	{
		/// <summary>
		/// Owns the tooltip component created in Init, so that Dispose releases it together with
		/// the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label lbGodina;
		private Panel panel1;
		private SaveBtn bbSave;
		private ExitBtn bbExit;
		/// <summary>
		/// Opcine decides what each box holds, whatever its name: nePlaca is annual pay,
		/// neStopaPoreza is contributions, nePorezNaPrirez is the taxable base, neOsobniOdbitak is
		/// the computed annual tax, neIznosStanowanja is tax already withheld, neUkupniPorez is the
		/// tax difference, neStopaPrireza is surtax on the computed tax, neIsplata is surtax
		/// already withheld and neNetoIsplata is the surtax difference.
		/// </summary>
		private NumEdit nePlaca;
		private NumEdit neStopaPoreza;
		private NumEdit neStopaPrireza;
		private NumEdit neUkupniPorez;
		private NumEdit neOsobniOdbitak;
		/// <summary>
		/// Annual deduction, set in OnPortfolioChanged as the worker's monthly amount times 12, and
		/// subtracted from the base in Opcine.
		/// </summary>
		private NumEdit neRezijskiTroskovi;
		private NumEdit neIznosStanowanja;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label lbOpomena;
		private NumEdit neNetoIsplata;
		private Label label8;
		private NumEdit nePorezNaPrirez;
		private Label label9;
		private HelpProvider helpProvider1;
		private Label label10;
		public ComboFindItem cbRadnik;
		private NumEdit neIsplata;
		private MyToolTip Tool;
		private Panel panel2;
		/// <summary>
		/// Working-year payout table filled in the constructor; bbSave_Click adds its new row
		/// through VIsplate and writes it back with this object's adapter.
		/// </summary>
		private TIsplate TIsplate;
		private DataView VIsplate;
		private TPladef TPladef;
		protected DataView Pladef;
		private TRadnik TRadnik;
		protected DataView Radnik;
		/// <summary>
		/// Row of the selected worker, set in OnPortfolioChanged; bbSave_Click copies key columns
		/// from it, so it stays null until a worker has been picked.
		/// </summary>
		public DataRowView rowR;
		private string sifraRadnik;
		/// <summary>
		/// Surtax percentage of the worker's municipality, divided by 100 in Opcine, so a value of
		/// 10 adds 10% of the computed tax.
		/// </summary>
		public double stopaPrireza;
		/// <summary>
		/// Deduction left unused when the base comes out negative; Opcine resets it to 0 for each
		/// worker and bbSave_Click stores it in the Neoporezivo column.
		/// </summary>
		private double neoporeziviOstatak;
		/// <summary>
		/// Monthly amount taxed at the first rate; Porez multiplies it by 12 to get the yearly
		/// bracket limit.
		/// </summary>
		private double neoporezovaTocka1Slobodno;
		/// <summary>
		/// Working year as text, set in Load; only its last two characters are used, both in the
		/// Pladef filter and in the saved Ener code.
		/// </summary>
		private string godina;
		/// <summary>
		/// Both rates are kept as fractions, already divided by 100 in the constructor.
		/// </summary>
		private double Hz_Stopa_1;
		private double Hz_Stopa_2;

		/// <summary>
		/// Data is loaded before Init builds the controls, and the worker list is bound last. The
		/// handler from Init is therefore already attached when cbRadnik gets its data source.
		/// </summary>
		public PlaBalansPoreza()
		{
			TIsplate = new TIsplate();
			// Limits the payout rows to the working year, so VIsplate, where bbSave_Click adds,
			// holds only that year's payouts.
			TIsplate.Da.SelectCommand.CommandText +=" where godina="+User.Godina+ "order by Clan desc";
			TIsplate.Da.Fill(TIsplate.Table);
			VIsplate = new DataView(TIsplate.Table);
			// Sorted by name order and newest calculation date first.
			VIsplate.Sort="RbrImena,DatObr desc";

			TPladef = new TPladef();
			TPladef.Da.Fill(TPladef.Table);
			Pladef = new DataView(TPladef.Table);

			TRadnik = new TRadnik();
			// The subquery returns A.Sifra exactly when Primanja has a row for that worker in the
			// working year. Only active ('D') workers with income that year are listed, sorted by
			// surname and first name.
			string order=" where  A.Sifra in (select max(Z.Sifra) from Primanja Z  where Z.SIFRA=A.SIFRA and Z.Godina=" + User.Godina + ") and A.AKTIV='D' order by A.Prezime, A.Ime";
			TRadnik.Da.SelectCommand.CommandText += order;
			TRadnik.Da.Fill(TRadnik.Table);
			Radnik = new DataView(TRadnik.Table);
		
			//
			// Required for Windows Form Designer support
			Init();
			// Replaces the fixed captions set in Init with text built from resources and the
			// user's settings.
			this.Text = Res.rPLabosUsMj + User.Naziv + Res._rPlBaPoUs;
			helpProvider1.HelpNamespace = User.WebHelp + Res.rPbPorez;
			helpProvider1.SetShowHelp(this, true);
			lbGodina.Text = Res.rIzracunPoreza + User.Godina + Res.ri;			

			neoporezovaTocka1Slobodno = Convert.ToDouble(MGlobal.GetValue(Res.jn1, Res.jn2) ) ;
			// Settings hold percentages, so a stored 20 becomes 0.2 here, the form Porez
			// multiplies by.
			Hz_Stopa_1 =  Convert.ToDouble(MGlobal.GetValue(Res.jn15, Res.jn16) )/ 100d;
			Hz_Stopa_2 = Convert.ToDouble(MGlobal.GetValue(Res.jn13, Res.jn14) ) / 100d;

			//punjenje naziva radnika u ekranima
			cbRadnik.DataSource=Radnik;
			cbRadnik.DisplayMember= Res.rNaziv; 
		} 



		/// <summary>
		/// Releases the components container (the tooltip) when disposing, then lets the base form
		/// release the controls.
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
		/// Creates and places every control, sets display masks and fonts and wires three handlers:
		/// worker selection to OnPortfolioChanged, the save button to bbSave_Click and the form's
		/// Load to PlaBalansPoreza_Load.
		/// </summary>
		private void Init()
		{
			this.components = new System.ComponentModel.Container();
			this.lbGodina = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbRadnik = new ComboFindItem();
			this.label10 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lbOpomena = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel2 = new System.Windows.Forms.Panel();
			this.neIsplata = new NumEdit();
			this.nePlaca = new NumEdit();
			this.neNetoIsplata = new NumEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.neStopaPoreza = new NumEdit();
			this.neStopaPrireza = new NumEdit();
			this.neUkupniPorez = new NumEdit();
			this.neOsobniOdbitak = new NumEdit();
			this.neRezijskiTroskovi = new NumEdit();
			this.neIznosStanowanja = new NumEdit();
			this.nePorezNaPrirez = new NumEdit();
			this.bbSave = new SaveBtn();
			this.bbExit = new ExitBtn();
			this.Tool = new MyToolTip(this.components);
			// Layout is suspended while properties are set and resumed at the end, so the controls
			// are laid out once.
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbGodina
			// 
			this.lbGodina.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lbGodina.Font = new System.Drawing.Font(Res.FontBold, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lbGodina.Location = new System.Drawing.Point(0, 0);
			this.lbGodina.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbGodina.Name = "lbGodina";
			this.lbGodina.Size = new System.Drawing.Size(510, 40);
			this.lbGodina.TabIndex = 0;
			// Placeholder caption; the constructor replaces it with the working year after Init
			// returns.
			this.lbGodina.Text = "Izračun poreza za 2022. godinu";
			this.lbGodina.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.cbRadnik);
			this.panel1.Controls.Add(this.lbGodina);
			this.panel1.Location = new System.Drawing.Point(-1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(512, 83);
			this.panel1.TabIndex = 0;
			// 
			// cbRadnik
			// 
			this.cbRadnik.DropDownWidth = 206;
			this.cbRadnik.Font = new System.Drawing.Font(Res.FontBold, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cbRadnik.Location = new System.Drawing.Point(177, 40);
			this.cbRadnik.Name = "cbRadnik";
			this.cbRadnik.Size = new System.Drawing.Size(190, 27);
			this.cbRadnik.TabIndex = 2;
			// Each change of the selected worker recomputes the whole balance.
			this.cbRadnik.SelectedIndexChanged += new System.EventHandler(this.OnPortfolioChanged);
			// 
			// label10
			// 
			this.label10.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font(Res.FontBold, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label10.Location = new System.Drawing.Point(142, 43);
			this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(23, 19);
			this.label10.TabIndex = 1;
			this.label10.Text = "SR";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(40, 237);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(177, 19);
			this.label4.TabIndex = 17;
			this.label4.Text = "3. Rezijski troškovi (25%)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(40, 269);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(208, 19);
			this.label5.TabIndex = 19;
			this.label5.Text = "4. Iznos stanovanja (163,05)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(40, 205);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(272, 19);
			this.label6.TabIndex = 15;
			this.label6.Text = "2. Osnovica za porez (NET - RT - IS)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(40, 141);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(180, 19);
			this.label7.TabIndex = 11;
			this.label7.Text = "1. Stopa poreza (20+20%)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Hint shown when the pointer rests on this label.
			this.Tool.SetToolTip(this.label7, "Tačka 5.7.3. Živo za 2020., Vel. Tačka 4.7.3.  KST 2021. Novčana primanja (neopo" +
				"rezivi dio con.f.117), pravo na odbitak od 2022.g, porezno priznata primanja i " +
				"pravo na odbitak (con.117.f.1 tačka 2. b)");
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(40, 173);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(208, 19);
			this.label8.TabIndex = 13;
			this.label8.Text = "2. Porezna osnovica (BPD-OA)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(40, 109);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(204, 19);
			this.label9.TabIndex = 9;
			this.label9.Text = "2. Ukupno plaćeni porezi";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(40, 77);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(197, 19);
			this.label1.TabIndex = 7;
			this.label1.Text = "2. Obračunski porez (PO)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(40, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(243, 19);
			this.label2.TabIndex = 3;
			this.label2.Text = "5. Obračunski porez (PO)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(40, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(215, 19);
			this.label3.TabIndex = 1;
			this.label3.Text = "1. Bruto plaća uključ.IO(2.B-YB)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbOpomena
			// 
			this.lbOpomena.AutoSize = true;
			this.lbOpomena.Location = new System.Drawing.Point(38, 301);
			this.lbOpomena.Name = "lbOpomena";
			this.lbOpomena.Size = new System.Drawing.Size(280, 19);
			this.lbOpomena.TabIndex = 21;
			this.lbOpomena.Text = "10. Može se platiti (Neto + KUM + FH)";
			this.lbOpomena.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.neIsplata);
			this.panel2.Controls.Add(this.nePlaca);
			this.panel2.Controls.Add(this.neNetoIsplata);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.lbOpomena);
			this.panel2.Controls.Add(this.neStopaPoreza);
			this.panel2.Controls.Add(this.neStopaPrireza);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.neUkupniPorez);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.neOsobniOdbitak);
			this.panel2.Controls.Add(this.neRezijskiTroskovi);
			this.panel2.Controls.Add(this.neIznosStanowanja);
			this.panel2.Controls.Add(this.nePorezNaPrirez);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Location = new System.Drawing.Point(0, 86);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(512, 334);
			this.panel2.TabIndex = 25;
			// 
			// neIsplata
			//
			this.neIsplata.BackColor = System.Drawing.SystemColors.Window;
			this.neIsplata.DisplayMask = "n2";
			// Most result boxes are disabled, so they only display values written by Opcine.
			// neNetoIsplata and neUkupniPorez stay enabled, and bbSave_Click reads their Value as
			// it is at click time.
			this.neIsplata.Enabled = false;
			this.neIsplata.Location = new System.Drawing.Point(336, 266);
			this.neIsplata.MaxLength = 13;
			this.neIsplata.Name = "neIsplata";
			this.neIsplata.Size = new System.Drawing.Size(130, 26);
			this.neIsplata.TabIndex = 20;
			this.neIsplata.Text = "0,00";
			this.neIsplata.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neIsplata.Value = 0;
			// 
			// nePlaca
			//
			this.nePlaca.BackColor = System.Drawing.SystemColors.Window;
			this.nePlaca.DisplayMask = "n2";
			this.nePlaca.Enabled = false;
			this.nePlaca.Location = new System.Drawing.Point(336, 10);
			this.nePlaca.MaxLength = 13;
			this.nePlaca.Name = "nePlaca";
			this.nePlaca.Size = new System.Drawing.Size(130, 26);
			this.nePlaca.TabIndex = 2;
			this.nePlaca.TabStop = false;
			this.nePlaca.Text = "0,00";
			this.nePlaca.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nePlaca.Value = 0;
			// 
			// neNetoIsplata
			//
			this.neNetoIsplata.BackColor = System.Drawing.SystemColors.Window;
			this.neNetoIsplata.DisplayMask = "n2";
			this.neNetoIsplata.Location = new System.Drawing.Point(336, 298);
			this.neNetoIsplata.MaxLength = 13;
			this.neNetoIsplata.Name = "neNetoIsplata";
			this.neNetoIsplata.Size = new System.Drawing.Size(130, 26);
			this.neNetoIsplata.TabIndex = 22;
			this.neNetoIsplata.TabStop = false;
			this.neNetoIsplata.Text = "0,00";
			this.neNetoIsplata.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neNetoIsplata.Value = 0;
			// 
			// neStopaPoreza
			//
			this.neStopaPoreza.BackColor = System.Drawing.SystemColors.Window;
			this.neStopaPoreza.DisplayMask = "n2";
			this.neStopaPoreza.Enabled = false;
			this.neStopaPoreza.Font = new System.Drawing.Font(Res.FontBold, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.neStopaPoreza.Location = new System.Drawing.Point(336, 42);
			this.neStopaPoreza.MaxLength = 13;
			this.neStopaPoreza.Name = "neStopaPoreza";
			this.neStopaPoreza.ReadOnly = true;
			this.neStopaPoreza.Size = new System.Drawing.Size(130, 26);
			this.neStopaPoreza.TabIndex = 4;
			this.neStopaPoreza.Text = "0,00";
			this.neStopaPoreza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neStopaPoreza.Value = 0;
			// 
			// neStopaPrireza
			//
			this.neStopaPrireza.BackColor = System.Drawing.SystemColors.Window;
			this.neStopaPrireza.DisplayMask = "n2";
			this.neStopaPrireza.Enabled = false;
			this.neStopaPrireza.Location = new System.Drawing.Point(336, 234);
			this.neStopaPrireza.MaxLength = 13;
			this.neStopaPrireza.Name = "neStopaPrireza";
			this.neStopaPrireza.Size = new System.Drawing.Size(130, 26);
			this.neStopaPrireza.TabIndex = 18;
			this.neStopaPrireza.Text = "0,00";
			this.neStopaPrireza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neStopaPrireza.Value = 0;
			// 
			// neUkupniPorez
			// 
			this.neUkupniPorez.BackColor = System.Drawing.SystemColors.Window;
			this.neUkupniPorez.DisplayMask = "n2";
			this.neUkupniPorez.Location = new System.Drawing.Point(336, 202);
			this.neUkupniPorez.MaxLength = 13;
			this.neUkupniPorez.Name = "neUkupniPorez";
			this.neUkupniPorez.Size = new System.Drawing.Size(130, 26);
			this.neUkupniPorez.TabIndex = 16;
			this.neUkupniPorez.TabStop = false;
			this.neUkupniPorez.Text = "0,00";
			this.neUkupniPorez.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neUkupniPorez.Value = 0;
			// 
			// neOsobniOdbitak
			// 
			this.neOsobniOdbitak.BackColor = System.Drawing.SystemColors.Window;
			this.neOsobniOdbitak.DisplayMask = "n2";
			this.neOsobniOdbitak.Enabled = false;
			this.neOsobniOdbitak.Location = new System.Drawing.Point(336, 138);
			this.neOsobniOdbitak.MaxLength = 13;
			this.neOsobniOdbitak.Name = "neOsobniOdbitak";
			this.neOsobniOdbitak.Size = new System.Drawing.Size(130, 26);
			this.neOsobniOdbitak.TabIndex = 12;
			this.neOsobniOdbitak.Text = "0,00";
			this.neOsobniOdbitak.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neOsobniOdbitak.Value = 0;
			// 
			// neRezijskiTroskovi
			//
			this.neRezijskiTroskovi.DisplayMask = "n2";
			this.neRezijskiTroskovi.Enabled = false;
			this.neRezijskiTroskovi.Location = new System.Drawing.Point(336, 74);
			this.neRezijskiTroskovi.MaxLength = 13;
			this.neRezijskiTroskovi.Name = "neRezijskiTroskovi";
			this.neRezijskiTroskovi.Size = new System.Drawing.Size(130, 26);
			this.neRezijskiTroskovi.TabIndex = 8;
			this.neRezijskiTroskovi.Text = "0,00";
			this.neRezijskiTroskovi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neRezijskiTroskovi.Value = 0;
			// 
			// neIznosStanowanja
			// 
			this.neIznosStanowanja.BackColor = System.Drawing.SystemColors.Window;
			this.neIznosStanowanja.DisplayMask = "n2";
			this.neIznosStanowanja.Enabled = false;
			this.neIznosStanowanja.Location = new System.Drawing.Point(336, 170);
			this.neIznosStanowanja.MaxLength = 13;
			this.neIznosStanowanja.Name = "neIznosStanowanja";
			this.neIznosStanowanja.ReadOnly = true;
			this.neIznosStanowanja.Size = new System.Drawing.Size(130, 26);
			this.neIznosStanowanja.TabIndex = 14;
			this.neIznosStanowanja.Text = "0,00";
			this.neIznosStanowanja.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.neIznosStanowanja.Value = 0;
			// 
			// nePorezNaPrirez
			//
			this.nePorezNaPrirez.DisplayMask = "n2";
			this.nePorezNaPrirez.Enabled = false;
			this.nePorezNaPrirez.Location = new System.Drawing.Point(336, 106);
			this.nePorezNaPrirez.MaxLength = 13;
			this.nePorezNaPrirez.Name = "nePorezNaPrirez";
			this.nePorezNaPrirez.Size = new System.Drawing.Size(130, 26);
			this.nePorezNaPrirez.TabIndex = 10;
			this.nePorezNaPrirez.Text = "0,00";
			this.nePorezNaPrirez.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nePorezNaPrirez.Value = 0;
			// 
			// bbSave
			// 
			this.bbSave.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.bbSave.Font = new System.Drawing.Font(Res.FontBold, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bbSave.Location = new System.Drawing.Point(72, 433);
			this.bbSave.Name = "bbSave";
			this.bbSave.Size = new System.Drawing.Size(120, 30);
			this.bbSave.TabIndex = 23;
			this.bbSave.Text = "Zapiši u Isplatu";
			this.bbSave.Click += new System.EventHandler(this.bbSave_Click);
			// 
			// bbExit
			// 
			this.bbExit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			// A button with DialogResult Cancel closes the modal dialog and returns Cancel from
			// ShowDialog without a click handler.
			this.bbExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bbExit.Font = new System.Drawing.Font(Res.FontBold, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bbExit.Location = new System.Drawing.Point(327, 433);
			this.bbExit.Name = "bbExit";
			this.bbExit.Size = new System.Drawing.Size(120, 30);
			this.bbExit.TabIndex = 24;
			this.bbExit.Text = "&1   Izlaz";
			// 
			// Tool
			// 
			this.Tool.AutomaticDelay = 6000;
			this.Tool.AutoPopDelay = 60000;
			this.Tool.InitialDelay = 10;
			this.Tool.IsBalloon = true;
			this.Tool.ReshowDelay = 10;
			// 
			// PlaBalansPoreza
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(512, 485);
			this.Controls.Add(this.panel2);	        
			this.Controls.Add(this.bbSave);
			this.Controls.Add(this.bbExit);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font(Res.FontBold, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "PlaBalansPoreza";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "2022. Izračun poreza za isplatu plaća";
			// The year and Pladef checks in PlaBalansPoreza_Load run when the form is first shown.
			this.Load += new System.EventHandler(this.PlaBalansPoreza_Load);
			// Resuming with false and then calling PerformLayout lays out each panel once, after
			// all its children are added.
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}     
	
        #endregion   

		[STAThread]
		public static DialogResult Run()
		{
			// Builds the form, which loads its data in the constructor, shows it modally and
			// returns how it was closed; Cancel comes from the exit button.
			PlaBalansPoreza dialog = new PlaBalansPoreza();
			return dialog.ShowDialog();
		}



		/// <summary>
		/// Runs when the form is first shown and closes it when the balance cannot be done now.
		/// </summary>
		private void PlaBalansPoreza_Load(object sender, EventArgs e)
		{
		    // The balance is allowed only in December of the current calendar month check; in any
		    // other month a message is shown and the form is closed.
		    if (DateTime.Now.Month != 12)
			{
                Javi.Poruka( Res.rPrAkoJeGodina);
				this.Close();
			}
			godina = User.Godina.ToString();
			// Filter code from a resource prefix plus the year's last two digits; for a working
			// year of 2022 the digits are "22".
			string opMaska = Res.OP + godina.Substring(2);

			// postavi ostale parametre iz tabele PLA_PARF
			Pladef.RowFilter= Res.SifraPla + opMaska+Res.sSqlCitFilt2 ; 
			if (Pladef.Count == 0)
			{
                Javi.Poruka(Res.rNijeUCilj + opMaska + Res.rPainUparF);
				this.Close();
			}		
		}




		/// <summary>
		/// Reacts to a new worker in cbRadnik by filling the annual deduction and surtax rate, then
		/// running Opcine for that worker.
		/// </summary>
		private void OnPortfolioChanged(object sender, EventArgs e)
		{
			// Skips the recalculation while the exit button has focus, so leaving the form does
			// not trigger a new query.
			if (bbExit.Focused)
				return;

			// Works because cbRadnik is bound to Radnik, so the same index addresses the same
			// worker in both.
			rowR = (DataRowView)Radnik[cbRadnik.SelectedIndex];			
			sifraRadnik = rowR[Res.Sifra].ToString();
            // Monthly amount times 12 gives the annual deduction; a monthly 500 becomes 6000.
            neRezijskiTroskovi.Value = Convert.ToDouble( rowR[Res.Kreadnik]) * 12;		
            
			string opcina = rowR[Res.RcScOs].ToString();
           
			// The surtax rate comes from the worker's municipality code through MOpcina.GetPrirez.
			stopaPrireza = MOpcina.GetPrirez(opcina);
			Opcine(sifraRadnik);
		}


		/// <summary>
		/// Sums the worker's payouts for the working year and fills every result box. It computes
		/// the taxable base, the tax from Porez, and the tax and surtax differences against what
		/// was already withheld, and enables save when the tax difference is not zero.
		/// </summary>
		private void Opcine(string sifra)
		{
			// This local table hides the field of the same name, so the summary rows never enter
			// the table that bbSave_Click saves.
			TIsplate TIsplate = new TIsplate();
			StringBuilder sb= new StringBuilder();
			sb.Append(" select coalesce(sum(P.AdvPoreza),0) AdvPoreza, coalesce(sum(P.PorezNaPrirez),0) PorezNaPrirez, ");
			sb.Append(" coalesce(sum(OsnVNM),0) OsnVNM, coalesce(sum(Neoporezivo),0) Neoporezivo, ");			
			// Pay is summed as Placa plus the other pay components, all within one
			// expression.
			sb.Append(" coalesce(sum(Placa+OsnNaknada+OsnODatum+Drprimanja+OstaliPom),0) as Placa, ");  
			// Total of the four contribution columns, shown later in neStopaPoreza together with
			// OsnVNM.
			sb.Append(" coalesce(sum(PorezNMIO + PorezZdr + PorezOsnDoh+NadDoh),0) NMIO ");
			// Only rows with Clan '1' for the given worker and working year are counted; the
			// worker code goes in as a parameter.
			sb.Append(" from Isplate P where Sifra = @Sifra and Godina=" + User.Godina+ " and Clan='1' ");
			// Leaves out payouts whose Ener code matches any Pladef code for the year. The Pladef
			// code is trimmed and left-padded to four characters before comparing, which also
			// leaves out earlier balance rows with such codes.
			sb.Append(" and Ener not in (select LPad(Trim(Ener),4) from Pladef where Godina=" + User.Godina + ") "); 			
			TIsplate.Da.SelectCommand.CommandText = sb.ToString();
			TIsplate.Da.SelectCommand.Parameters.AddWithValue("@Sifra", sifra);
			// An aggregate with no GROUP BY yields one row, and coalesce turns empty sums into 0.
			// A worker without payouts thus still gives view1[0], filled with zeros.
			TIsplate.Da.Fill(TIsplate.Table);
			DataView view1 = new DataView(TIsplate.Table);

			nePlaca.Value = Convert.ToDouble(view1[0][Res.Placa]);
			neStopaPoreza.Value = Convert.ToDouble(view1[0][Res.OsnVNM]) + Convert.ToDouble(view1[0][Res.NMIO]);
			// Taxable base = pay − contributions − annual deduction; with pay 30000, contributions
			// 9000 and deduction 6000 it is 15000.
			nePorezNaPrirez.Value = nePlaca.Value - neStopaPoreza.Value - neRezijskiTroskovi.Value;
			neoporeziviOstatak = 0;
			// A negative base means the deduction exceeded what it could cover. If the deduction
			// less the non-taxable sum still exceeds the shortfall, the rest is kept: deduction
			// 6000, Neoporezivo 1000 and base −2000 leave 3000. The user is told, and the base is
			// set to 0.
			if (nePorezNaPrirez.Value < 0)
			{
				double iskoristenoOdbitka = neRezijskiTroskovi.Value - Convert.ToDouble(view1[0][Res.Neoporezivo]);
				if ((iskoristenoOdbitka + nePorezNaPrirez.Value) > 0)
					neoporeziviOstatak = iskoristenoOdbitka + nePorezNaPrirez.Value;

				Javi.Poruka(Res.rZakljucenNeoporOstanak + neoporeziviOstatak.ToString("n2") + Res.rAko);
				nePorezNaPrirez.Value = 0;
			}

			// Computed annual tax on the base, rounded to cents by Porez.
			neOsobniOdbitak.Value = Porez(nePorezNaPrirez.Value);
            neIznosStanowanja.Value = Convert.ToDouble(view1[0][Res.AdvPoreza]);
			// Tax difference = computed tax − tax already withheld; positive means more is owed,
			// negative means an overpayment.
			neUkupniPorez.Value = neOsobniOdbitak.Value - neIznosStanowanja.Value;
			// With a tax difference, surtax is recalculated as a percentage of the whole computed
			// tax and save is enabled. With none, the withheld surtax is shown as is, so the
			// surtax difference below comes out zero.
			if (neUkupniPorez.Value != 0)
			{
				neStopaPrireza.Value = Math.Round(neOsobniOdbitak.Value * stopaPrireza / 100d, 2);
				bbSave.Enabled = true;
				bbSave.Focus();
			}
			else
			{
				neStopaPrireza.Value = Convert.ToDouble(view1[0][Res.PorezNaPrirez]);
			}
			neIsplata.Value = Convert.ToDouble(view1[0][Res.PorezNaPrirez]);
			// Surtax difference = surtax on the computed tax − surtax already withheld.
			neNetoIsplata.Value = neStopaPrireza.Value - neIsplata.Value;
		}

		/// <summary>
		/// Two-bracket tax on a yearly base. Up to 12 times the monthly threshold the first rate
		/// applies, and only the part above it takes the second rate. With a 1000 threshold (12000
		/// a year), rates 0.2 and 0.3 and a base of 15000, the tax is 2400 + 900 = 3300; a base of
		/// exactly 12000 gives only 2400.
		/// </summary>
		private double Porez(double osnovica)
		{
			double porez1 = 0;
			double porez2 = 0;
			double porez3 = 0;

            double Porezni_razred = neoporezovaTocka1Slobodno *12;
			porez1 = osnovica * Hz_Stopa_1;
			if (osnovica > Porezni_razred)
			{
				porez1 = Porezni_razred * Hz_Stopa_1;
				porez2 = (osnovica - Porezni_razred) * Hz_Stopa_2;
			}
			// porez3 stays 0, so the result is the two bracket parts rounded to two decimals.
			return Math.Round(porez1 + porez2 + porez3, 2);
		}

		/// <summary>
		/// Appends one balance row for the selected worker, carrying the tax and surtax differences
		/// shown on screen, and saves it to the database at once.
		/// </summary>
		private void bbSave_Click(object sender, EventArgs e)
		{
			// The button is disabled before anything else, so one calculation can be saved only
			// once; it is enabled again only when Opcine finds a non-zero tax difference.
			bbSave.Enabled = false;   // ne može se ponoviti
			// Nothing is written when the tax and surtax differences add up to zero.
			if (neUkupniPorez.Value + neNetoIsplata.Value == 0)
			{
				return;
			}
			// Ener for the new row puts the year digits first and the resource code second.
			string ener = godina.Substring(2) + Res.OP;
			// ažuriraj Isplatu						
			DataRowView drNew = VIsplate.AddNew();
			drNew.BeginEdit();
			int year = DateTime.Now.Year;
			drNew[Res.Ener] = ener;
			// Uses the first Pladef row left by the filter set in Load.
			drNew[Res.Ci] = Pladef[0][Res.EnerP];
			drNew[Res.Sifra] = rowR[Res.Sifra];
			drNew[Res.RcScOs] = rowR[Res.RcScOs];
			drNew[Res.RbrImena] = rowR[Res.RbrImena];
			// The Clan column is filled from the worker's Osnovica column.
			drNew[Res.Clan] = rowR[Res.Osnovica];
			// Godina is set to the working year.
			drNew[Res.Godina] = User.Godina;
			// Calculation and value dates are built from resource text plus the current calendar
			// year, not from User.Godina.
			drNew[Res.DatObr] = System.Convert.ToDateTime(Res._31_12 + year);
			drNew[Res.DatVal] = System.Convert.ToDateTime(Res._1_1_ + year);
			drNew[Res.RbrOp] = Res.Bilans;			
			drNew[Res.NazOp] = Res.Povrat;
			// Stores the values displayed in the boxes, including any unused deduction found in
			// Opcine.
			drNew[Res.Neoporezivo] = neoporeziviOstatak;
			drNew[Res.AdvPoreza] = neUkupniPorez.Value;
			drNew[Res.PorezNaPrirez] = neNetoIsplata.Value;
			drNew[Res.GrupaPP] = Res.simsciis;
			drNew[Res.RadnoMjesto] = "PW";
			drNew[Res.Djelatnik] = User.Op;
			drNew.EndEdit();
			// Sends the new row to the database through the adapter from the constructor.
			TIsplate.Da.Update(TIsplate.Table);
			// Moves focus to exit, so the handler in OnPortfolioChanged skips recalculating while
			// the user leaves.
			bbExit.Focus();		

		}
	}
}
