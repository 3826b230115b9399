/*
 * A one-page printed reversal document built in the constructor, with all its fields taken from
 * the first row of the given view. The page header holds the number, the dates and the user's
 * company data. The column header holds the invoice number cut out of the document text, and the
 * body holds the total. The footer holds the signature lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Altetro
{
	public class UraStornoRep : OnePageReport
	{
		/// <summary>
		/// The sum of three amount columns of the row. With the negated reversal amounts it is
		/// negative, for example -1000 + -250 + 0 = -1250.
		/// </summary>
		private double ukupno;

		public UraStornoRep( DataView Storno )
		{
			dataView = Storno;
			rowPos = 0;
            // Only row 0 is read, so the view needs at least one row.
            double mIznosOs = Convert.ToDouble(dataView[0][a.q.큷킏()]);
            double mIznosPdv = Convert.ToDouble(dataView[0][a.q.큷큾()]);
            double mIznosMio = Convert.ToDouble(dataView[0][a.q.킼탊()]);
            ukupno = mIznosOs + mIznosPdv + mIznosMio;
			PageHeader.DrawBotton = true;
			PageHeaderF();
			ColumnHeader.Height = 40;
			ColumnHeader.DrawBotton = true;
			ColumnHeader.Labels.Clear();
            string BrojUlr = dataView[0][a.q.큗()].ToString();
            // The cut begins four characters after the start of the marker. If the marker is
            // missing, IndexOf gives -1 and the cut begins at index 3.
            int poc = BrojUlr.IndexOf(a.q.탄킗());
            string BrojUra = BrojUlr.Substring(poc + 4);
			int [] xCol = {100, 0, 370, 40, 35, 150, 100};
			string [] sCol = {a.q.킏킲(), a.q.큺킦(), a.q.킏킬() + BrojUra + a.q.킏킽()};
			ColumnHeader.LabelsBlok(sCol, xCol, null, null);

			Body.Labels.Clear(); 
			int tab = 70;
			xCol = new int[] {tab+370, tab, 150, 35, 0, 0, 95+20};
			sCol = new string[] {a.q.킏킖(), a.q.킏킟(), a.q.킏큦(),ukupno.ToString(a.q.큳큳()) +a.q.큷킗(), a.q.킏탇(), a.q.킏킏()};
			// LabelsBlok returns the height that the body band then takes.
			Body.Height = Body.LabelsBlok(sCol, xCol, font12b, null);

			PageFooter.Labels.Clear();
			PageFooter.Height = 172;		
			string MB;
			MB = a.q.킏탃();
			xCol = new int[]{0, 30, 380, 25, 15, 0, 380};
			sCol = new string[] {a.q.킏큝(), MB + a.q.큷킕(), User.Obrada + a.q.큷킕(), User.Direktor + a.q.큷킕()};
			PageFooter.LabelsBlok(sCol, xCol, null, null);		
		}

		private void PageHeaderF()
		{
			int h;
			PageHeader.Labels.Clear();
			string sBroj = dataView[0][a.q.킟()].ToString().Trim();
			string naslov = a.q.킏탈() + sBroj;
			// The title prefix depends on whether the number text equals one fixed value.
			if ((dataView[0][a.q.킟()].ToString().Trim()) != a.q.킯킜())
			{
				naslov = a.q.킏킳() + sBroj;
			}
			ReportLabel lab1 = new ReportLabel(naslov, 1);
			lab1.Left = 400;
			lab1.Font = new Font(a.q.큤(), 12, FontStyle.Italic);
			PageHeader.Labels.Add(lab1);	
			int [] xCol = new int[]{0, 0, 320, 20+5};
			string datum = dataView[0][a.q.탁킺()].ToString()+a.q.킁킲()+ dataView[0][a.q.킠킞()].ToString();
			string[] sCol = new string[] {a.q.큭킘(), a.q.탇킻(), a.q.킏탐(), datum + a.q.큷킕()};
			h = PageHeader.LabelsBlok( sCol, xCol, font14b, null);
			xCol = new int[]{ 500, 0, 120, 25, 0, 0, 130};
			sCol = new string[] {a.q.킏킃(), a.q.킏큵()} ;
			PageHeader.LabelsBlok( sCol, xCol, font12b, null);
			// Draws a frame at h+5, just below the first label block.
			PageHeader.DrawFrame(0, h+5, bandW, 0);
			PageHeader.DrawFrame(20, 160, 300, 135);
			PageHeader.AddLabel( a.q.탁큽(), 15, 175, 310, 105).BackColor = Color.White;
			PageHeader.AddLabel( a.q.탁큽(), 35, 155, 270, 145).BackColor = Color.White;

			xCol = new int[] {20, 154-3, 300, 30+4};
			sCol = new string[] {a.q.큷큲(), User.Naziv + a.q.큷큶(), User.Ulica + a.q.큷킕(), User.Posta + a.q.킁킲() + User.Grad + a.q.큷킕(), a.q.탁큽(), a.q.킏큯() + User.Oib + a.q.큷킕()};
			h = PageHeader.LabelsBlok(sCol, xCol, font14b, null);
			xCol = new int[] {450, 170, 160, 30+2, 0, 0, 150};
			sCol = new string[] {a.q.킏킎(), sBroj + a.q.큷큡(), a.q.탁큽(), a.q.탁큽(), a.q.킏킂(), a.q.킏킚(), a.q.큷큮(), a.q.킏킘(), a.q.킏킑(), a.q.큷큼()};
			PageHeader.LabelsBlok( sCol, xCol, font14b, font12b);
			// The header height is the h of the company block, not that of the last LabelsBlok
			// call.
			PageHeader.Height = h;
		}
	}
}
