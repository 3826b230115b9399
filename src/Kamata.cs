/*
 * Shows a modal dialog that computes simple interest. When focus leaves the input panel, it takes
 * the amount, the annual rate in percent and the day count between two dates, then fills the
 * read-out interest and total fields. On load both dates are set to today and the rate to 8.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Altetro {
	public class Kamata : Form
	{
		private System.ComponentModel.Container components=null;

		private HelpProvider helpProvider;
		private Panel panelUnos;
		private Label lblIznos;
		private Label lblDatumDo;
		private Label lblDatumOd;
		private NumEdit neIznos;
		private DateEdit deDatumOd;
		private NumEdit neStopa;
		private DateEdit deDatumDo;
		private ExitBtn btnZatvori;
		private Panel panelRezultat;
		private Label lblKamata;
		private Label lblUkupno;
		private NumEdit neKamata;
		private NumEdit neUkupno;
		private Label lblStopa;
		private Label lblNaslov;

		public Kamata()
		{
			InitializeComponent();
			this.Text=a.q.탁클()+User.Naziv+a.q.킅큪();
			helpProvider.HelpNamespace=User.WebHelp+a.q.킅큻();
			helpProvider.SetShowHelp(this,true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblDatumDo=new System.Windows.Forms.Label();
			this.lblDatumOd=new System.Windows.Forms.Label();
			this.lblIznos=new System.Windows.Forms.Label();
			this.btnZatvori=new Altetro.ExitBtn();
			this.panelRezultat=new System.Windows.Forms.Panel();
			this.lblKamata=new System.Windows.Forms.Label();
			this.lblUkupno=new System.Windows.Forms.Label();
			this.panelUnos=new System.Windows.Forms.Panel();
			this.lblStopa=new System.Windows.Forms.Label();
			this.helpProvider=new System.Windows.Forms.HelpProvider();
			this.lblNaslov=new System.Windows.Forms.Label();
			this.neIznos=new Altetro.NumEdit();
			this.deDatumOd=new Altetro.DateEdit();
			this.neStopa=new Altetro.NumEdit();
			this.deDatumDo=new Altetro.DateEdit();
			this.neKamata=new Altetro.NumEdit();
			this.neUkupno=new Altetro.NumEdit();
			this.panelRezultat.SuspendLayout();
			this.panelUnos.SuspendLayout();
			this.SuspendLayout();
			this.lblDatumDo.Location=new System.Drawing.Point(64, 98);
			this.lblDatumDo.Name=a.q.탖();
			this.lblDatumDo.Size=new System.Drawing.Size(195, 19);
			this.lblDatumDo.TabIndex=1;
			this.lblDatumDo.Text=a.q.킅탆();
			this.lblDatumOd.Location=new System.Drawing.Point(64, 60);
			this.lblDatumOd.Name=a.q.큟();
			this.lblDatumOd.Size=new System.Drawing.Size(237, 19);
			this.lblDatumOd.TabIndex=2;
			this.lblDatumOd.Text=a.q.킅크();
			this.lblIznos.Font=new System.Drawing.Font(a.q.큤(), 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
			this.lblIznos.Location=new System.Drawing.Point(64, 21);
			this.lblIznos.Name=a.q.킒();
			this.lblIznos.Size=new System.Drawing.Size(409, 19);
			this.lblIznos.TabIndex=0;
			this.lblIznos.Text=a.q.킅큞();
			this.btnZatvori.Location=new System.Drawing.Point(270, 359);
			this.btnZatvori.Name=a.q.탁큨();
			this.btnZatvori.Size=new System.Drawing.Size(120, 30);
			this.btnZatvori.TabIndex=2;
			this.btnZatvori.Text=a.q.탁큨();
			this.panelRezultat.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelRezultat.Controls.Add(this.neKamata);
			this.panelRezultat.Controls.Add(this.neUkupno);
			this.panelRezultat.Controls.Add(this.lblKamata);
			this.panelRezultat.Controls.Add(this.lblUkupno);
			this.panelRezultat.Location=new System.Drawing.Point(0, 241);
			this.panelRezultat.Name=a.q.킠킖();
			this.panelRezultat.Size=new System.Drawing.Size(500, 101);
			this.panelRezultat.TabIndex=3;
			this.panelRezultat.Text=a.q.탏();
			this.lblKamata.Font=new System.Drawing.Font(a.q.큤(), 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
			this.lblKamata.ForeColor=System.Drawing.Color.Blue;
			this.lblKamata.Location=new System.Drawing.Point(64, 21);
			this.lblKamata.Name=a.q.탁킻();
			this.lblKamata.Size=new System.Drawing.Size(384, 19);
			this.lblKamata.TabIndex=0;
			this.lblKamata.Text=a.q.킅큛();
			this.lblUkupno.Font=new System.Drawing.Font(a.q.큤(), 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
			this.lblUkupno.ForeColor=System.Drawing.Color.Blue;
			this.lblUkupno.Location=new System.Drawing.Point(64, 60);
			this.lblUkupno.Name=a.q.크();
			this.lblUkupno.Size=new System.Drawing.Size(384, 20);
			this.lblUkupno.TabIndex=1;
			this.lblUkupno.Text=a.q.킅탖();
			this.panelUnos.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelUnos.Controls.Add(this.lblDatumDo);
			this.panelUnos.Controls.Add(this.lblDatumOd);
			this.panelUnos.Controls.Add(this.neIznos);
			this.panelUnos.Controls.Add(this.deDatumOd);
			this.panelUnos.Controls.Add(this.neStopa);
			this.panelUnos.Controls.Add(this.deDatumDo);
			this.panelUnos.Controls.Add(this.lblIznos);
			this.panelUnos.Controls.Add(this.lblStopa);
			this.panelUnos.Location=new System.Drawing.Point(0, 64);
			this.panelUnos.Name=a.q.킠킱();
			this.panelUnos.Size=new System.Drawing.Size(500, 177);
			this.panelUnos.TabIndex=1;
			this.panelUnos.Leave+=new System.EventHandler(this.panelUnos_Leave);
			this.lblStopa.Location=new System.Drawing.Point(64, 138);
			this.lblStopa.Name=a.q.킁킒();
			this.lblStopa.Size=new System.Drawing.Size(347, 19);
			this.lblStopa.TabIndex=7;
			this.lblStopa.Text=a.q.킅큣();
			this.lblNaslov.Font=new System.Drawing.Font(a.q.큤(), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.lblNaslov.ForeColor=System.Drawing.Color.Blue;
			this.lblNaslov.Location=new System.Drawing.Point(-4, 0);
			this.lblNaslov.Name=a.q.큩();
			this.lblNaslov.Size=new System.Drawing.Size(504, 61);
			this.lblNaslov.TabIndex=4;
			this.lblNaslov.Text=a.q.킅탎();
			this.lblNaslov.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.neIznos.DisplayMask=a.q.큰();
			this.neIznos.Location=new System.Drawing.Point(289, 18);
			this.neIznos.MaxLength=13;
			this.neIznos.Name=a.q.킅큟();
			this.neIznos.Size=new System.Drawing.Size(118, 26);
			this.neIznos.TabIndex=3;
			this.neIznos.Text=a.q.킫();
			this.neIznos.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.neIznos.Value=0;
			this.deDatumOd.Flags=0;
			this.deDatumOd.Location=new System.Drawing.Point(314, 59);
			this.deDatumOd.Name=a.q.킅킈();
			this.deDatumOd.RangeMax=new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.deDatumOd.RangeMin=new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.deDatumOd.Size=new System.Drawing.Size(93, 26);
			this.deDatumOd.TabIndex=4;
			this.deDatumOd.Text = a.q.탁킱();
			this.deDatumOd.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
			this.deDatumOd.Value=new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.neStopa.DisplayMask=a.q.큰();
			this.neStopa.Location=new System.Drawing.Point(295, 135);
			this.neStopa.MaxLength=13;
			this.neStopa.Name=a.q.킅큩();
			this.neStopa.Size=new System.Drawing.Size(49, 26);
			this.neStopa.TabIndex=5;
			this.neStopa.Text=a.q.킫();
			this.neStopa.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.neStopa.Value=0;
			this.deDatumDo.Flags=0;
			this.deDatumDo.Location=new System.Drawing.Point(314, 97);
			this.deDatumDo.Name=a.q.킅큧();
			this.deDatumDo.RangeMax=new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.deDatumDo.RangeMin=new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.deDatumDo.Size=new System.Drawing.Size(93, 26);
			this.deDatumDo.TabIndex=6;
			this.deDatumDo.Text = a.q.탁킱();
			this.deDatumDo.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
			this.deDatumDo.Value=new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.neKamata.DisplayMask=a.q.큰();
			this.neKamata.Location=new System.Drawing.Point(267, 18);
			this.neKamata.MaxLength=13;
			this.neKamata.Name=a.q.탒킣();
			this.neKamata.Size=new System.Drawing.Size(118, 26);
			this.neKamata.TabIndex=2;
			this.neKamata.Text=a.q.킫();
			this.neKamata.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.neKamata.Value=0;
			this.neUkupno.DisplayMask=a.q.큰();
			this.neUkupno.Location=new System.Drawing.Point(267, 57);
			this.neUkupno.MaxLength=13;
			this.neUkupno.Name=a.q.큿큷();
			this.neUkupno.Size=new System.Drawing.Size(118, 26);
			this.neUkupno.TabIndex=3;
			this.neUkupno.Text=a.q.킫();
			this.neUkupno.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.neUkupno.Value=0;
			this.ClientSize=new System.Drawing.Size(500, 398);
			this.Controls.Add(this.lblNaslov);
			this.Controls.Add(this.panelUnos);
			this.Controls.Add(this.btnZatvori);
			this.Controls.Add(this.panelRezultat);
			this.Font=new System.Drawing.Font(a.q.큤(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.Name=a.q.킅탔();
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = a.q.킠탏();
			this.Load+=new System.EventHandler(this.Kamata_Load);
			this.panelRezultat.ResumeLayout(false);
			this.panelRezultat.PerformLayout();
			this.panelUnos.ResumeLayout(false);
			this.panelUnos.PerformLayout();
			this.ResumeLayout(false);
		}

		[STAThread]
		public static DialogResult Run()
		{
			Kamata arFrm=new Kamata();
			// ShowDialog blocks until the form closes, and its result is returned to the caller.
			return arFrm.ShowDialog();
		}

		private void Kamata_Load(object c, EventArgs m)
		{
			deDatumOd.Value=DateTime.Now;
			deDatumDo.Value=DateTime.Now;
			neStopa.Value=8;

		}

		/// <summary>
		/// The results update only when focus moves out of the input panel, not on each keystroke.
		/// </summary>
		private void panelUnos_Leave(object c, EventArgs m)
		{
			DateTime datumOd=deDatumOd.Value;
			int daniUGodini=365;
			// The year length comes from the start date's year only, even if the period crosses
			// into another year.
			if(DateTime.IsLeapYear(datumOd.Year)) daniUGodini=366;
			TimeSpan razlika=deDatumDo.Value-deDatumOd.Value;
			// These are whole days, and the count is negative when the end date is before the
			// start date.
			int brojDana=(int)razlika.Days;
			// For example, 1000 at 8 over 30 days in a 365-day year gives 1000*8*30/36500 =
			// 6.5753, which rounds to 6.58.
			neKamata.Value=Math.Round(neIznos.Value*neStopa.Value*brojDana/(daniUGodini*100),2);
			neUkupno.Value=neIznos.Value+neKamata.Value;

		}
	}
}
