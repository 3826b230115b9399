/*
 * Supplier-invoice entry form built on UraBase, which supplies the controls, the current row and
 * the table adapters. Upisat_Click copies the screen into the row and saves the supplier and
 * invoice tables. Unless Uvod is set, it then posts matching ledger lines through Knjizenje and,
 * for invoices not closed on entry, prepares a payment order in IspisPriznanice. After each save
 * the form resets for the next invoice with the number raised by one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using Altetro;


namespace Altetro
{
	public class UraUpis : UraBase
	{
		private System.ComponentModel.IContainer components;

		//********************************** U v o d  ***********************************
		public UraUpis()
		{
			 // Set before initialization. False means the posting and payment-order steps run and
			 // the account panel stays visible on load.
			 Uvod = false;
			Inicijalizacija();

			this.Text = "Knjiga dobavljača: " + User.Naziv + " - Unos";
			helpProvider.HelpNamespace = User.WebHelp + "Ulazni računi.html";
			Ppo.Visible = true;

		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
                if ( components != null )
				   components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void Inicijalizacija()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(792, 616);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "UraUpis";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Knjiga dobavljača - Unos";
			this.Load += new EventHandler(UraUpis_Load);
			this.PnKonto.ResumeLayout(false);
			this.PnKonto.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// --------------------------- Run --------------------------------
		[STAThread]
		public static DialogResult Run() 
		{
			// Each call builds a new form and blocks until the modal dialog closes, then returns
			// its result.
			UraUpis aun = new UraUpis();
			return aun.ShowDialog();
		}

		private void UraUpis_Load(object sender, System.EventArgs e)
		{
			// When User.PdvObracun is above 1, Tab skips the VAT field, but it can still be
			// clicked and edited.
			if ( 1 < User.PdvObracun )
				PdPorez.TabStop = false;
			// Default share for the base line in Knjizenje: 50 posts half the amount.
			Postotak.Value = 50;

			PnKonto.Visible = true;
			if ( Uvod )
			{
				PnKonto.Visible = false;
				Broj.ReadOnly = false;
			}

			// Calls the selection handler directly so dependent fields match the initial cBox
			// choice.
			this.cBox_SelectedIndexChanged(cBox, e);
		}
	
		protected override void Upisat_Click(object sender, System.EventArgs e)
		{
			row.BeginEdit();
            row["KNJIJ"] = cBox.SelectedIndex;
            row["BROJ"] = Broj.Text;
            row["VRSTAEU"] = VrstaEU.SelectedIndex.ToString();
            row["DOB_ID"] = DobId.Text;
            row["EX_BROJ"] = ExBroj.Text;
            row["DATUM"] = Datum.Value;
            row["VALUTA"] = Valuta.Text;
            row["OPIS"] = Opis.Text;
			// With Ppo checked, the whole tax goes to PDPOR and PdPorez is zeroed before Knjizenje
			// runs, so Knjizenje then adds no VAT line.
			if ( Ppo.Checked )
			{
                row["PDPOR"] = PdPorez.Value;
				PdPorez.Value = 0;
			}
			else
			{
			// stopaPdv picks the rate column pair. Any value other than 1, 2 or 3 writes no tax or
			// non-deductible amount.
			switch ( stopaPdv )
			{
				case 1:
                    row["POR23"] = PdPorez.Value;
                    row["ODB23"] = BezOdbit.Value;
					break;
				case 2:
                    row["POR10"] = PdPorez.Value;
                    row["ODB10"] = BezOdbit.Value;
					break;
				case 3:
					row["POR5"] = PdPorez.Value;
                    row["ODB5"] = BezOdbit.Value;
					break;
			}
			if ( 0 == Porez )
                row["ODBITAK"] = 2;
			}
            row["IZNOS"] = Iznos.Value;
			// Closing on entry records the full amount as paid, with DatPla as the payment date,
			// and later skips the payment order.
			if ( Zatvorit.Checked )
			{
                row["KUPLACENO"] = row["IZNOS"];
                row["DPLACEN"] = DatPla.Value;
                row["ZATVOREN"] = 1;
			}
			row.EndEdit();

			// Supplier edits made on this form are committed and saved before the invoice, whether
			// or not the invoice is then saved.
			if ( Dobav[0].IsEdit )
			{
				Dobav[0].EndEdit();
				tDobav.Da.Update(tDobav.Table);
			}
			// A zero amount saves nothing. The values written to row above stay in memory, and
			// focus returns to OSNOVA.
			if ( 0 != Iznos.Value )
			{
				tUra.Da.Update(tUra.Table);
				if ( ! Uvod )
					Knjizenje();
				Javi.Poruka("Za račun br. " + Broj.Text.TrimStart());

				if ( ! Uvod && ! Zatvorit.Checked )
					IspisPriznanice();

				Ppo.Checked = false;
                // Raises the number for the next invoice, so 125 becomes 126. mDob keeps the last
                // supplier for UraInit.
                Broj.Value = Broj.Value + 1;
				OSNOVA.Value = 0;
				OSNOVA13.Value = 0;
				OSNOVA5.Value = 0;
				mDob = DobId.Text;
				UraInit();
				DobId.Focus();
			}
			else
			{
				Javi.Poruka(Poruka.Upozorenje, "Obavezno treba unijeti iznos računa !!!");
				OSNOVA.Focus();
			}
		}

		/// <summary>
		/// Builds every ledger line in a fresh TGk table and writes them all with one Update at the
		/// end, so nothing is written if an earlier step throws.
		/// </summary>
		private void Knjizenje()
		{
			TGk tgk = new TGk();
			DataView dvGk = new DataView(tgk.Table);

			// The supplier account is a slot prefix plus the supplier code. Code "1" uses slot 2,
			// giving "23120" + "1" = "231201"; any other code uses slot 9.
			int pStopa = 2;
			if ( Dobav[0]["SIFRA"].ToString() != "1" )
				pStopa = 9;
			string DobKp = User.Kpl[pStopa] + Dobav[0]["SIFRA"];

			DataRowView dvrGk = dvGk.AddNew();
			dvrGk.BeginEdit();
            dvrGk[TKgk.Vrdok] = mDok; 
            dvrGk[Gk.Br] = Broj.Text;
            dvrGk["DATUM"] = Datum.Value;
            dvrGk["OPIS"] = Opis.Text;
            dvrGk[Gk.Konto] = Konto1.Text;
            dvrGk[TKgk.Iznos] = Iznos.Value;
            dvrGk[Gk.Konto2] = DobKp;
            dvrGk["PARTNER"] = DobId.Text;
            dvrGk[TKgk.Operater] = User.Op;
			dvrGk.EndEdit();

			// The VAT line pairs slot 35 with the first line's Konto, or uses slots 32 and 33 when
			// cBox index 2 is chosen.
			if ( PdPorez.Value != 0 )
			{
                string Pnbr = dvrGk[Gk.Konto].ToString();
				dvrGk = dvGk.AddNew();		// PDV
				dvrGk.BeginEdit();
                dvrGk[TKgk.Vrdok] = mDok; 
                dvrGk[Gk.Br] = Broj.Text;
                dvrGk["DATUM"] = Datum.Value;
                dvrGk["OPIS"] = "Ura-ul."+Broj.Text.TrimStart();
                dvrGk[Gk.Konto] = User.Kpl[35];
                dvrGk[Gk.Konto2] = Pnbr;
				if ( 2 == cBox.SelectedIndex )
				{
                    dvrGk[Gk.Konto] = User.Kpl[32];
                    dvrGk[Gk.Konto2] = User.Kpl[33];
				}
                dvrGk[TKgk.Iznos] = PdPorez.Value;
                dvrGk["PARTNER"] = DobId.Text;
                dvrGk[TKgk.Operater] = User.Op;
				dvrGk.EndEdit();
			}

			// Vrsta 1 and 3 move the full amount from the supplier account to 23210. Vrsta 3 also
			// gets the base line below.
			if ( Vrsta.SelectedIndex == 1 | Vrsta.SelectedIndex == 3 )
			{	// dobav.
				dvrGk = dvGk.AddNew();
				dvrGk.BeginEdit();
                dvrGk[TKgk.Vrdok] = mDok;
                dvrGk[Gk.Br] = Broj.Text;
                dvrGk["DATUM"] = Datum.Value;
                dvrGk["OPIS"] = "Dob."+Broj.Text.TrimStart()+" ter.";
                dvrGk[Gk.Konto] = DobKp;
                dvrGk[TKgk.Iznos] = Iznos.Value;
                dvrGk[Gk.Konto2] = "23210";;
                dvrGk["PARTNER"] = DobId.Text;
                dvrGk[TKgk.Operater] = User.Op;
				dvrGk.EndEdit();
			}
			if ( Vrsta.SelectedIndex == 2 | Vrsta.SelectedIndex == 3 )
			{	// osnova
				// The base amount is the rounded percentage share, e.g. 1000.00 × 50 / 100 =
				// 500.00.
				double Izn = Math.Round( Iznos.Value * Postotak.Value / 100, 2);
				dvrGk=dvGk.AddNew();
				dvrGk.BeginEdit();
                dvrGk[TKgk.Vrdok] = mDok;
                dvrGk[Gk.Br] = Broj.Text;
                dvrGk["DATUM"] = Datum.Value;
                dvrGk["OPIS"] = "OSN.Dob."+Broj.Text.TrimStart();
                dvrGk[TKgk.Iznos] = Izn;      
                dvrGk[Gk.Konto] = Konto2.Text;
                dvrGk[Gk.Konto2] = Konto1.Text;      
                dvrGk["PARTNER"] = DobId.Text;
                dvrGk[TKgk.Operater] = User.Op;
				dvrGk.EndEdit();
			}

			// Vrsta 4 posts the non-deductible amount instead of the total. Vrsta 0 gives only the
			// invoice line and the optional VAT line.
			if ( Vrsta.SelectedIndex == 4 ) // nove 
			{
				dvrGk=dvGk.AddNew();
				dvrGk.BeginEdit();
                dvrGk[TKgk.Vrdok] = mDok;
                dvrGk[Gk.Br] = Broj.Text;
                dvrGk["DATUM"] = Datum.Value;
                dvrGk["OPIS"] = "ST.BEZ.Dob."+Broj.Text.TrimStart();
                dvrGk[Gk.Konto] = Konto2.Text;
                dvrGk[TKgk.Iznos] = BezOdbit.Value;
                dvrGk[Gk.Konto2] = Konto1.Text;
                dvrGk["PARTNER"] = DobId.Text;
                dvrGk[TKgk.Operater] = User.Op;
				dvrGk.EndEdit();
			}

			tgk.Da.Update(tgk.Table);
		}

		/// <summary>
		/// Builds one payment-order row from the invoice and the supplier's bank data. POZIVNA2
		/// joins the supplier code and invoice number, e.g. "1-125".
		/// </summary>
		private void IspisPriznanice()
		{
			TVir tXXX = new TVir();
			DataView dvXXX = new DataView(tXXX.Table);

			DataRowView dvrXXX = dvXXX.AddNew();
			dvrXXX.BeginEdit();
            dvrXXX["OPIS"] = "Plaćanje po računu "+ExBroj.Text.TrimStart();
            dvrXXX["VALUTA"] = row["VALUTA"];
            dvrXXX["IZNOS"] = Iznos.Value;
            dvrXXX["POZIVNA"] = Dobav[0]["POZIVNA"];
            dvrXXX["OPCINA_ID"] = "K";
            dvrXXX["POZIVNA2"] = Dobav[0]["SIFRA"].ToString()+"-"+Broj.Text.TrimStart();
            dvrXXX["SCHEMA"] = Dobav[0]["SCHEMA"];
            dvrXXX["MODEL"] = Dobav[0]["MODEL"].ToString();
            dvrXXX["POZIVNAODOB"] = Dobav[0]["POZIVNAODOB"];
            dvrXXX["MJESTO"] = "K";
            dvrXXX["BROJRACUNA"] = ExBroj.Text;
            dvrXXX.EndEdit();
          
			// With User.IspisVirmana above 0, the table and view go to Hub3. Otherwise the row is
			// only saved and the table emptied.
			if ( 0 < User.IspisVirmana )
				Hub3.Run(tXXX,dvXXX,0);
			else
			{
				tXXX.Da.Update(tXXX.Table);
				tXXX.Table.Clear();
			}
		}



	}
}
