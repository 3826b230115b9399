/*
 * A reversal screen for the first invoice row (Ura[0]) shown by the UraEkran base form. The
 * constructor loads the ledger table once. RacStorno_Load negates the invoice amounts and finds
 * the invoice's ledger postings to take their accounts. btnPrint_Click builds a new invoice row
 * with a new number and the reversal date, prints it, and enables Save. Save_Click then adds one
 * or two ledger rows and writes both tables, so printing has to come before saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Altetro
{
	public class UraStorno : UraEkran
	{
		private SaveBtn Save;
		private Panel panel1;
		private Label label3;
		public DateEdit	StornoDat;
		private PrintBtn btnPrint;
		/// <summary>
		/// Ledger rows read once in the constructor; dvGk filters this in-memory copy for each
		/// invoice.
		/// </summary>
		private TGk	tGk;
        private System.Data.DataView dvGk;

		public string mBroj;

		private DateTime mDat;
		private string mDok;
		private string mKonto = a.q.탁큽();
		public string mVr;
		private string mOpis = a.q.탁큽();
		private string mKonto1 = a.q.탁큽();
        /// <summary>
        /// These hold the negated amounts of the first invoice row; an invoice total of 1250
        /// becomes -1250.
        /// </summary>
        private double mIznosUkupno, mIznosOs, mIznosPdv, mIznosMio, mIznosUra;

        /// <summary>
        /// The account of the second matching ledger row, used for the second posting in
        /// Save_Click.
        /// </summary>
        private string mCD1 = a.q.탁큽();

		public UraStorno()
		{
			tGk = new TGk();
			// A clause is appended to the select text before the single Fill, so dvGk only ever
			// sees the rows that this query returned.
			tGk.Da.SelectCommand.CommandText = tGk.Da.SelectCommand.CommandText + a.q.킟킆();
			tGk.Da.Fill(tGk.Table);
			dvGk = new DataView(tGk.Table);

			InitializeComponent();
			this.Text = a.q.탁클() + User.Naziv + a.q.킟큷();
			this.Help.HelpNamespace = User.WebHelp + a.q.킟큨();
			PnPla.Visible = true;
			StornoDat.Value = DateTime.Now;
		}
				
		private void InitializeComponent()
		{
            this.Save = new Altetro.SaveBtn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.StornoDat = new Altetro.DateEdit();
            this.btnPrint = new Altetro.PrintBtn();
            this.Panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ura)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.panel1);
            this.Panel3.Name = a.q.킠킖();
            this.Panel3.Controls.SetChildIndex(this.PnPla, 0);
            this.Panel3.Controls.SetChildIndex(this.panel1, 0);
            // 
            // PnPla
            // 
            this.PnPla.Name = a.q.큡킺();
            // 
            // Odustat
            // 
            this.Odustat.Name = a.q.탁큨();
            // 
            // cBox
            // 
            this.cBox.Name = a.q.킼큠();
            this.cBox.Size = new System.Drawing.Size(195, 27);
            // 
            // Ufa
            // 
            this.Ufa.Name = a.q.큶킃();
            // 
            // Datum
            // 
            this.Datum.Name = a.q.킧();
            // 
            // Godina
            // 
            this.Godina.Name = a.q.킁큰();
            this.Godina.Size = new System.Drawing.Size(64, 27);
            // 
            // Save
            // 
            this.Save.Enabled = false;
            this.Save.Location = new System.Drawing.Point(336, 536);
            this.Save.Name = a.q.킼킬();
            this.Save.TabIndex = 7;
            this.Save.Text = a.q.킼킬();
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.StornoDat);
            this.panel1.Location = new System.Drawing.Point(6, 193);
            this.panel1.Name = a.q.킟킌();
            this.panel1.Size = new System.Drawing.Size(410, 75);
            this.panel1.TabIndex = 23;
            this.panel1.Text = a.q.탏();
            this.panel1.Leave += new System.EventHandler(this.RacStorno_Load);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(39, 27);
            this.label3.Name = a.q.큚();
            this.label3.Size = new System.Drawing.Size(198, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = a.q.킟킹();
            // 
            // StornoDat
            // 
            this.StornoDat.Flags = 65536;
            this.StornoDat.Location = new System.Drawing.Point(252, 25);
            this.StornoDat.MaxLength = 10;
            this.StornoDat.Name = a.q.킟탂();
            this.StornoDat.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.StornoDat.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.StornoDat.Size = new System.Drawing.Size(89, 26);
            this.StornoDat.TabIndex = 1;
            this.StornoDat.Text = a.q.킾();
            this.StornoDat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrint.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPrint.Location = new System.Drawing.Point(136, 536);
            this.btnPrint.Mod = 0;
            this.btnPrint.Name = a.q.탁큳();
            this.btnPrint.PreviewText = a.q.탁탊();
            this.btnPrint.PrintText = a.q.탁킼();
            this.btnPrint.Simplex = false;
            this.btnPrint.Size = new System.Drawing.Size(120, 30);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = a.q.킟탌();
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // UraStorno
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(792, 582);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.Save);
            this.Name = a.q.킟킀();
            this.Controls.SetChildIndex(this.Odustat, 0);
            this.Controls.SetChildIndex(this.Panel3, 0);
            this.Controls.SetChildIndex(this.Save, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ura)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		[STAThread]
		public static DialogResult Run()
		{
			UraStorno o = new UraStorno();
			return o.ShowDialog();
		}

		/// <summary>
		/// Wired to panel1's Leave event, so it runs each time focus leaves the reversal-date panel
		/// and reads the first invoice row each time; print runs it too.
		/// </summary>
		private void RacStorno_Load(object sender, System.EventArgs e)
		{
			mIznosUkupno = -Convert.ToDouble( Ura[ 0 ][ a.q.탑() ] );
			mIznosOs = -Convert.ToDouble( Ura[ 0 ][ a.q.큷킏() ] );
			mIznosPdv = -Convert.ToDouble( Ura[ 0 ][ a.q.큷큾() ] );
			mIznosMio = -Convert.ToDouble( Ura[ 0 ][ a.q.킼탊() ] );
            // The second ledger posting reverses the Mio part alone (the second ledger row is
            // checked against it below), e.g. -200; it is made only when this is non-zero.
            mIznosUra = mIznosMio;

			// The ledger is filtered by the invoice number and date typed in Ufa and Datum, placed
			// straight into the filter expression.
			dvGk.RowFilter = a.q.큲킿() + Ufa.Text + a.q.킆큠() + Datum.Text + a.q.탁큭();
			if (dvGk.Count > 0)
			{
				mKonto = dvGk[0][ a.q.탇() ].ToString();
				mKonto1 = dvGk[0][ a.q.탁킪() ].ToString();
				mOpis = dvGk[0][ a.q.킯킵()].ToString();
				// A different total only shows a message; the accounts read above are still used.
				if (Convert.ToDouble(dvGk[0][ a.q.탑() ]) != Convert.ToDouble(Ura[ 0 ][ a.q.탑()] ))
				{
					Javi.Poruka(a.q.킟큭());
				}
				if (mIznosUra != 0)
				{
                    // Assumes a second matching ledger row exists whenever the Mio part is
                    // non-zero.
                    mCD1 = dvGk[1][a.q.탇()].ToString();
					// The second ledger row is expected to carry the Mio amount of the invoice; a
					// difference only shows a message.
					if (Convert.ToDouble(dvGk[1][ a.q.탑() ]) != Convert.ToDouble(Ura[ 0 ][ a.q.킼탊()] ))
					{
						Javi.Poruka(a.q.킟큿());
					}
				}
			}
			else
			{
				// Here dvGk is empty and the account fields keep their earlier values, which is
				// why btnPrint_Click stops when Count is 0.
				Javi.Poruka(a.q.킟킇());
			}
            btnPrint.Focus();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Loads the amounts and accounts of the invoice shown now, also when the date panel was never left.
			RacStorno_Load(sender, e);
			// With no ledger posting of the invoice there are no accounts to reverse: print stops and does not enable Save.
			if (dvGk.Count == 0) return;
			// The index of the selected book chooses the number sequence and the document prefix
			// below.
			mVr = cBox.SelectedIndex.ToString();
			// A reversal row that an earlier print added and Save has not written yet is dropped,
			// so only the row of the last print is saved.
			foreach (DataRow r in tUra.Table.Select(null, null, DataViewRowState.Added)) r.Delete();
			// Takes the next number for the selected book.
			int nzb = Data.Rb( a.q.킹큙(), a.q.탁킀() + mVr + a.q.탁큭() );
			mBroj = Udf.LeadSpace( nzb.ToString(),5 );
			mDat = StornoDat.Value;
			mDok = a.q.킟킦() + Ufa.Text.Trim();
			// One book gets a different document prefix from the default.
			if (mVr == a.q.킯킜())
			{
				mDok = a.q.킟큽() + Ufa.Text.Trim();
			}
			DataRow nRow = tUra.Table.NewRow();
			int ic = tUra.Table.Columns.Count;
			// Copies every column except the last from the invoice row; the lines after this
			// overwrite the fields of the reversal.
			for(int i=0; i<ic-1; i++)
			{
				nRow[i] = Ura[0][i];
			}
			nRow[a.q.킟()] = mBroj;
			// The old date is copied into another column before the date is replaced, so these two
			// lines have to stay in this order.
			nRow[a.q.킻탃()] = nRow[a.q.킘()];
			nRow[a.q.킘()] = mDat;
			nRow[a.q.큗()] = mDok;
			nRow[a.q.탑()] = mIznosUkupno;
			// Each amount column of the reversal is the negated value from the invoice row, like
			// the m-fields set in RacStorno_Load.
			nRow[a.q.킯큨()] = -Convert.ToDouble( Ura[ 0 ][ a.q.킯큨()] );
			nRow[a.q.큷킏()] = mIznosOs;
			nRow[a.q.큷큾()] = mIznosPdv;
			nRow[a.q.킼탊()] = mIznosMio;
			nRow[a.q.큡킞()] = -Convert.ToDouble( Ura[ 0 ][ a.q.큡킞()]);
			nRow[a.q.큡큺()] = -Convert.ToDouble( Ura[ 0 ][ a.q.큡큺()] );
			nRow[a.q.큡큡()] = -Convert.ToDouble( Ura[ 0 ][ a.q.큡큡()] );
			nRow[a.q.킑()] = mDat;
			nRow[a.q.탁킚()] = mIznosUkupno;
			nRow[a.q.탁킂()] = mDat;
			nRow[a.q.큷탁()] = true;
			tUra.Table.Rows.Add(nRow);
			DataView vURA = new DataView(tUra.Table);
			string mBroj1 = nRow[ a.q.킟() ].ToString();
			string mDatUr = Convert.ToDateTime(nRow[ a.q.킘()]).ToString(a.q.탁큢());
            // The report gets a view of tUra filtered by the new row's number and formatted date.
            vURA.RowFilter = a.q.큲킿() + mBroj1 + a.q.킆큠() + mDatUr + a.q.탁큭();
			UraStornoRep o = new UraStornoRep( vURA );
			// Mod 1 shows a preview and any other value prints; in both cases Save is enabled
			// afterwards.
			if ( btnPrint.Mod == 1)    // Preview
				o.Preview();
			else
				o.Print();
			Save.Enabled = true;
            Save.Focus();
		}

		private void Save_Click(object sender, System.EventArgs e)
		{
			// The first posting reverses the total between the two accounts found in
			// RacStorno_Load.
			DataRow gRow = tGk.Table.NewRow();
			gRow[a.q.탁큸()] = a.q.큺큨();
			gRow[a.q.킟()] = mBroj;
			gRow[a.q.킘()] = mDat;
			gRow[a.q.큗()] = mDok;
			gRow[a.q.탇()] = mKonto;
			gRow[a.q.탑()] = mIznosUkupno;
			gRow[a.q.탁킪()] = mKonto1;
			gRow[a.q.킯킵()] = mOpis;
			tGk.Table.Rows.Add(gRow);
			// The second posting moves the Mio part from mCD1 to mKonto, with a document prefixed
			// to the new number.
			if (mIznosUra != 0)
			{
				gRow = tGk.Table.NewRow();
				gRow[a.q.탁큸()] = a.q.큺큨();
				gRow[a.q.킟()] = mBroj;
				gRow[a.q.킘()] = mDat;
				gRow[a.q.큗()] = a.q.킟탋() + mBroj;
				gRow[a.q.탇()] = mCD1;
				gRow[a.q.탑()] = mIznosUra;
				gRow[a.q.탁킪()] = mKonto;
				gRow[a.q.킯킵()] = mOpis;
				tGk.Table.Rows.Add(gRow);
			}
			// The ledger is written first and the invoice table after it. Save is then disabled,
			// so a further save needs a new print.
			tGk.Da.Update(tGk.Table);
			tUra.Da.Update(tUra.Table);
            Ufa.Focus();
            Save.Enabled = false;
		}
	}
}
