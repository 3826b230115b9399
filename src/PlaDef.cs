/*
 * Edits the payroll parameters stored per period through TPladef, then saves them and adjusts two
 * columns of qualifying TRadnik rows. The constructor loads every TPladef row into a view sorted
 * by DATUM, seeds the default fields from the newest row and binds the input controls to that
 * view. Leaving txtPeriod filters the view to the entered MMYY period and either selects the
 * existing row or adds a new one seeded from those defaults. It also hides the save button when
 * TIsplate already has payouts for the period. btnSave_Click commits the row, saves both tables
 * and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;

namespace Altetro
{
	public class PlaDef : System.Windows.Forms.Form
	{
        System.ComponentModel.IContainer components;
        System.Windows.Forms.GroupBox grpUdjeli;
        System.Windows.Forms.Label lblPrTreci;
        System.Windows.Forms.Label lblPrDrugi;
        System.Windows.Forms.Label lblPrCetvrti;
        System.Windows.Forms.Label lblPrPrvi;
        NumEdit numPrDrugi;
        NumEdit numPrTreci;
        NumEdit numPrCetvrti;
        NumEdit numPrPrvi;
        System.Windows.Forms.Panel pnlNaslov;
        System.Windows.Forms.TextBox txtPeriod;
        SaveBtn btnSave;
        ExitBtn btnExit;
        System.Windows.Forms.GroupBox grpRadnoVrijeme;
        System.Windows.Forms.Label lblDani;
        System.Windows.Forms.Label lblPlaSat;
        NumEdit numUPladi;
        NumEdit numPlaSat;
        System.Windows.Forms.GroupBox grpObracun;
        System.Windows.Forms.Label lblDatObracun;
        System.Windows.Forms.Label lblDatIsplata;
        DateEdit datObracun;
        DateEdit datIsplata;
        System.Windows.Forms.Label lblNaslov;
        System.Windows.Forms.HelpProvider helpProvider;
        System.Windows.Forms.ComboBox cboLocation;
        NumEdit numPrPeti;
        System.Windows.Forms.Label lblPrPeti;
        NumEdit numPrSesti;
        System.Windows.Forms.Label lblPrSesti;

	    /// <summary>
	    /// Fallback values for new rows. The constructor replaces all of them from the newest
	    /// stored row when one exists; otherwise kolOsiguranje stays 0.
	    /// </summary>
	    int fond = 172;
		double uPlacu = 10.12345678;
        double neto = 13.0;
        double sprKvid = 1.7;
        double osobniOdb = 0.5;
		double smjena = 15.0;
        double iUPlacu = 5.0; 
        double kolOsiguranje;
        /// <summary>
        /// Holds the last day of the selected period once txtPeriod_Leave has run. Until then it is
        /// the current time, and obrac_changed uses that if it fires earlier.
        /// </summary>
        DateTime dtDatum = DateTime.Now;

	    /// <summary>
	    /// Pla, Vpla and ROWpla share one table. ROWpla is the row being edited, and it is null
	    /// only when the table was empty and no period has been entered yet.
	    /// </summary>
	    TPladef Pla;
		DataView Vpla;
	    DataRowView ROWpla;

        /// <summary>
        /// Read only to tell whether the entered period already has payouts.
        /// </summary>
        TIsplate Isplate;

        System.Windows.Forms.BindingManagerBase Bmng;

		public PlaDef()
		{
            Pla = new TPladef();
            Pla.Da.Fill(Pla.Table);

            Vpla = new DataView(Pla.Table);
            // With the ascending sort, the last index holds the newest DATUM, which is what the
            // block below reads.
            Vpla.Sort = TPladef.QCOL.DATUM();
 
            Bmng = BindingContext[Vpla];
				 
            // On an empty table the field defaults stay and ROWpla remains null.
            if(Vpla.Count > 0)
            {
                Bmng.Position = Vpla.Count;
                ROWpla  = Vpla[0 + (Vpla.Count-1)];
                fond =  Convert.ToInt16(ROWpla[TPladef.QCOL.PRDONE()]);
                uPlacu = Convert.ToDouble(ROWpla[TPladef.QCOL.PLACU()]);
                neto = Convert.ToDouble(ROWpla[TPladef.QCOL.PRDTWO()]);
                sprKvid = Convert.ToDouble(ROWpla[TPladef.QCOL.PRDTHR()]);
                osobniOdb = Convert.ToDouble(ROWpla[TPladef.QCOL.PRDFOR()]);
                smjena = Convert.ToDouble(ROWpla[TPladef.QCOL.PRDFIV()]);
                iUPlacu = Convert.ToDouble(ROWpla[TPladef.QCOL.PRDSIX()]);
                kolOsiguranje = Convert.ToDouble(ROWpla[TPladef.QCOL.PRDEIGHT()]);
            }

            Isplate = new TIsplate();
            Isplate.Da.Fill(Isplate.Table);

            //
            // Required designer variables.
            //
			InitializeComponent();
            Text = VezniSifrar.NAZPLA() + User.Naziv + VezniSifrar.TAKTOBRACUN();
            this.helpProvider.HelpNamespace= User.WebHelp + VezniSifrar.TAKWEBHELP() + HRM.PLADEF;
            this.helpProvider.SetShowHelp(this, true);

            // Each binding ties a control's value to a column of Vpla's current row. After
            // txtPeriod_Leave filters the view, that is the entered period's row.
            this.numPrDrugi.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDTWO()));
            this.numPrTreci.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDTHR()));
            this.numPrCetvrti.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDFOR()));
            this.numPrPrvi.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDFIV()));
            this.numPrSesti.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDSIX()));
            this.numPrPeti.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDEIGHT()));
            this.numUPladi.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDONE()));
            this.numPlaSat.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PLACU()));
            this.datObracun.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.DATUM()));
            this.datIsplata.DataBindings.Add(
                new Binding(VezniSifrar.TAKVALUE()
                ,Vpla,TPladef.QCOL.PRDSEVN()));


			// Setting the index raises SelectedIndexChanged, so obrac_changed runs here before the
			// form is shown.
			cboLocation.SelectedIndex = 0;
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
            
            this.components = new System.ComponentModel.Container();
            this.grpUdjeli = new System.Windows.Forms.GroupBox();
            this.numPrSesti = new NumEdit();
            this.lblPrSesti = new System.Windows.Forms.Label();
            this.numPrPeti = new NumEdit();
            this.lblPrPeti = new System.Windows.Forms.Label();
            this.numPrDrugi = new NumEdit();
            this.numPrTreci = new NumEdit();
            this.numPrCetvrti = new NumEdit();
            this.numPrPrvi = new NumEdit();
            this.lblPrTreci = new System.Windows.Forms.Label();
            this.lblPrDrugi = new System.Windows.Forms.Label();
            this.lblPrCetvrti = new System.Windows.Forms.Label();
            this.lblPrPrvi = new System.Windows.Forms.Label();
            this.pnlNaslov = new System.Windows.Forms.Panel();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.lblNaslov = new System.Windows.Forms.Label();
            this.grpRadnoVrijeme = new System.Windows.Forms.GroupBox();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.numPlaSat = new NumEdit();
            this.numUPladi = new NumEdit();
            this.lblPlaSat = new System.Windows.Forms.Label();
            this.lblDani = new System.Windows.Forms.Label();
            this.grpObracun = new System.Windows.Forms.GroupBox();
            this.datObracun = new DateEdit();
            this.datIsplata = new DateEdit();
            this.lblDatObracun = new System.Windows.Forms.Label();
            this.lblDatIsplata = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.btnSave = new SaveBtn();
            this.btnExit = new ExitBtn();
            this.grpUdjeli.SuspendLayout();
            this.pnlNaslov.SuspendLayout();
            this.grpRadnoVrijeme.SuspendLayout();
            this.grpObracun.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpUdjeli
            // 
            this.grpUdjeli.Controls.Add(this.numPrSesti);
            this.grpUdjeli.Controls.Add(this.lblPrSesti);
            this.grpUdjeli.Controls.Add(this.numPrPeti);
            this.grpUdjeli.Controls.Add(this.lblPrPeti);
            this.grpUdjeli.Controls.Add(this.numPrDrugi);
            this.grpUdjeli.Controls.Add(this.numPrTreci);
            this.grpUdjeli.Controls.Add(this.numPrCetvrti);
            this.grpUdjeli.Controls.Add(this.numPrPrvi);
            this.grpUdjeli.Controls.Add(this.lblPrTreci);
            this.grpUdjeli.Controls.Add(this.lblPrDrugi);
            this.grpUdjeli.Controls.Add(this.lblPrPrvi);
            this.grpUdjeli.Controls.Add(this.lblPrCetvrti);
            this.grpUdjeli.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(238)));
            this.grpUdjeli.Location = new System.Drawing.Point(8, 149);
            this.grpUdjeli.Name = "grpUdjeli";
            this.grpUdjeli.Size = new System.Drawing.Size(505, 227);
            this.grpUdjeli.TabIndex = 3;
            this.grpUdjeli.TabStop = false;
            this.grpUdjeli.Text = "Udjeli u plaèi";
            // 
            // numPrSesti
            // 
            this.numPrSesti.DisplayMask = "n2";
            this.numPrSesti.Location = new System.Drawing.Point(350, 56);
            this.numPrSesti.MaxLength = 13;
            this.numPrSesti.Name = "numPrSesti";
            this.numPrSesti.Size = new System.Drawing.Size(50, 25);
            this.numPrSesti.TabIndex = 11;
            this.numPrSesti.TabStop = false;
            this.numPrSesti.Text = "0,00";
            this.numPrSesti.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPrSesti.Value = 0;
            // 
            // lblPrSesti
            // 
            this.lblPrSesti.Location = new System.Drawing.Point(83, 58);
            this.lblPrSesti.Name = "lblPrSesti";
            this.lblPrSesti.Size = new System.Drawing.Size(359, 19);
            this.lblPrSesti.TabIndex = 10;
            this.lblPrSesti.Text = "Porez i doprinosi na teret radnika";
            this.lblPrSesti.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPrPeti
            // 
            this.numPrPeti.DisplayMask = "n2";
            this.numPrPeti.Location = new System.Drawing.Point(300, 188);
            this.numPrPeti.MaxLength = 13;
            this.numPrPeti.Name = "numPrPeti";
            this.numPrPeti.Size = new System.Drawing.Size(50, 25);
            this.numPrPeti.TabIndex = 9;
            this.numPrPeti.TabStop = false;
            this.numPrPeti.Text = "0,00";
            this.numPrPeti.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPrPeti.Value = 0;
            // 
            // lblPrPeti
            // 
            this.lblPrPeti.Location = new System.Drawing.Point(83, 190);
            this.lblPrPeti.Name = "lblPrPeti";
            this.lblPrPeti.Size = new System.Drawing.Size(340, 19);
            this.lblPrPeti.TabIndex = 8;
            this.lblPrPeti.Text = "Kolektivno osiguranje radnika";
            this.lblPrPeti.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPrDrugi
            // 
            this.numPrDrugi.DisplayMask = "n2";
            this.numPrDrugi.Location = new System.Drawing.Point(316, 89);
            this.numPrDrugi.MaxLength = 13;
            this.numPrDrugi.Name = "numPrDrugi";
            this.numPrDrugi.Size = new System.Drawing.Size(50, 25);
            this.numPrDrugi.TabIndex = 4;
            this.numPrDrugi.TabStop = false;
            this.numPrDrugi.Text = "0,00";
            this.numPrDrugi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPrDrugi.Value = 0;
            // 
            // numPrTreci
            // 
            this.numPrTreci.DisplayMask = "n2";
            this.numPrTreci.Location = new System.Drawing.Point(260, 122);
            this.numPrTreci.MaxLength = 13;
            this.numPrTreci.Name = "numPrTreci";
            this.numPrTreci.Size = new System.Drawing.Size(50, 25);
            this.numPrTreci.TabIndex = 5;
            this.numPrTreci.TabStop = false;
            this.numPrTreci.Text = "0,00";
            this.numPrTreci.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPrTreci.Value = 0;
            // 
            // numPrCetvrti
            // 
            this.numPrCetvrti.DisplayMask = "n2";
            this.numPrCetvrti.Location = new System.Drawing.Point(311, 155);
            this.numPrCetvrti.MaxLength = 13;
            this.numPrCetvrti.Name = "numPrCetvrti";
            this.numPrCetvrti.Size = new System.Drawing.Size(50, 25);
            this.numPrCetvrti.TabIndex = 6;
            this.numPrCetvrti.TabStop = false;
            this.numPrCetvrti.Text = "0,00";
            this.numPrCetvrti.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPrCetvrti.Value = 0;
            // 
            // numPrPrvi
            // 
            this.numPrPrvi.DisplayMask = "n2";
            this.numPrPrvi.Location = new System.Drawing.Point(332, 23);
            this.numPrPrvi.MaxLength = 13;
            this.numPrPrvi.Name = "numPrPrvi";
            this.numPrPrvi.Size = new System.Drawing.Size(50, 25);
            this.numPrPrvi.TabIndex = 7;
            this.numPrPrvi.TabStop = false;
            this.numPrPrvi.Text = "0,00";
            this.numPrPrvi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPrPrvi.Value = 0;
            // 
            // lblPrTreci
            // 
            this.lblPrTreci.Location = new System.Drawing.Point(83, 124);
            this.lblPrTreci.Name = "lblPrTreci";
            this.lblPrTreci.Size = new System.Drawing.Size(284, 19);
            this.lblPrTreci.TabIndex = 0;
            this.lblPrTreci.Text = "Doprinos iz plaæa na 2. stupu mirovinskog";
            this.lblPrTreci.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrDrugi
            // 
            this.lblPrDrugi.Location = new System.Drawing.Point(83, 91);
            this.lblPrDrugi.Name = "lblPrDrugi";
            this.lblPrDrugi.Size = new System.Drawing.Size(348, 19);
            this.lblPrDrugi.TabIndex = 1;
            this.lblPrDrugi.Text = "Doprinos iz plaæa na 1. stupu mirovinskog";
            this.lblPrDrugi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrCetvrti
            // 
            this.lblPrCetvrti.Location = new System.Drawing.Point(83, 157);
            this.lblPrCetvrti.Name = "lblPrCetvrti";
            this.lblPrCetvrti.Size = new System.Drawing.Size(340, 19);
            this.lblPrCetvrti.TabIndex = 2;
            this.lblPrCetvrti.Text = "Doprinos iz plaæa za zdravstveno";
            this.lblPrCetvrti.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrPrvi
            // 
            this.lblPrPrvi.Location = new System.Drawing.Point(83, 25);
            this.lblPrPrvi.Name = "lblPrPrvi";
            this.lblPrPrvi.Size = new System.Drawing.Size(342, 19);
            this.lblPrPrvi.TabIndex = 3;
            this.lblPrPrvi.Text = "Porez na plaæu";
            this.lblPrPrvi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlNaslov
            // 
            this.pnlNaslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNaslov.Controls.Add(this.txtPeriod);
            this.pnlNaslov.Controls.Add(this.lblNaslov);
            this.pnlNaslov.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(238)));
            this.pnlNaslov.ForeColor = System.Drawing.Color.Blue;
            this.pnlNaslov.Location = new System.Drawing.Point(0, 0);
            this.pnlNaslov.Name = "pnlNaslov";
            this.pnlNaslov.Size = new System.Drawing.Size(520, 55);
            this.pnlNaslov.TabIndex = 0;
            this.pnlNaslov.Text = "Uèitavanja plaèe";
            // 
            // txtPeriod
            // 
            this.txtPeriod.Location = new System.Drawing.Point(351, 12);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(57, 32);
            this.txtPeriod.TabIndex = 0;
            this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPeriod.Leave += new System.EventHandler(this.txtPeriod_Leave);
            // 
            // lblNaslov
            // 
            this.lblNaslov.Location = new System.Drawing.Point(-2, 16);
            this.lblNaslov.Name = "lblNaslov";
            this.lblNaslov.Size = new System.Drawing.Size(520, 23);
            this.lblNaslov.TabIndex = 1;
            this.lblNaslov.Text = "Uèitavanja plaèe";
            this.lblNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpRadnoVrijeme
            // 
            this.grpRadnoVrijeme.Controls.Add(this.cboLocation);
            this.grpRadnoVrijeme.Controls.Add(this.numPlaSat);
            this.grpRadnoVrijeme.Controls.Add(this.numUPladi);
            this.grpRadnoVrijeme.Controls.Add(this.lblPlaSat);
            this.grpRadnoVrijeme.Controls.Add(this.lblDani);
            this.grpRadnoVrijeme.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(238)));
            this.grpRadnoVrijeme.Location = new System.Drawing.Point(8, 55);
            this.grpRadnoVrijeme.Name = "grpRadnoVrijeme";
            this.grpRadnoVrijeme.Size = new System.Drawing.Size(505, 93);
            this.grpRadnoVrijeme.TabIndex = 1;
            this.grpRadnoVrijeme.TabStop = false;
            this.grpRadnoVrijeme.Text = "Radno vrijeme";
            // 
            // cboLocation
            // 
            this.cboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLocation.FormattingEnabled = true;
            this.cboLocation.Items.AddRange(new object[] {
            "5",
            "6"});
            this.cboLocation.Location = new System.Drawing.Point(195, 23);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(35, 25);
            this.cboLocation.TabIndex = 6;
            this.cboLocation.TabStop = false;
            this.cboLocation.SelectedIndexChanged += new System.EventHandler(this.obrac_changed);
            // 
            // numPlaSat
            // 
            this.numPlaSat.DisplayMask = "n2";
            this.numPlaSat.Location = new System.Drawing.Point(259, 57);
            this.numPlaSat.MaxLength = 13;
            this.numPlaSat.Name = "numPlaSat";
            this.numPlaSat.Size = new System.Drawing.Size(90, 25);
            this.numPlaSat.TabIndex = 4;
            this.numPlaSat.Text = "10,12345678";
            this.numPlaSat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPlaSat.Value = 0;
            // 
            // numUPladi
            // 
            this.numUPladi.DisplayMask = "n2";
            this.numUPladi.Location = new System.Drawing.Point(324, 23);
            this.numUPladi.MaxLength = 13;
            this.numUPladi.Name = "numUPladi";
            this.numUPladi.Size = new System.Drawing.Size(63, 25);
            this.numUPladi.TabIndex = 3;
            this.numUPladi.Text = "0,00";
            this.numUPladi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUPladi.Value = 0;
            // 
            // lblPlaSat
            // 
            this.lblPlaSat.Location = new System.Drawing.Point(85, 60);
            this.lblPlaSat.Name = "lblPlaSat";
            this.lblPlaSat.Size = new System.Drawing.Size(330, 19);
            this.lblPlaSat.TabIndex = 1;
            this.lblPlaSat.Text = "Tjedni fond sati u satima";
            // 
            // lblDani
            // 
            this.lblDani.Location = new System.Drawing.Point(85, 26);
            this.lblDani.Name = "lblDani";
            this.lblDani.Size = new System.Drawing.Size(403, 19);
            this.lblDani.TabIndex = 0;
            this.lblDani.Text = "Broj radnih dana u tjednu (ukljuèujuæi i subotu)";
            // 
            // grpObracun
            // 
            this.grpObracun.Controls.Add(this.datObracun);
            this.grpObracun.Controls.Add(this.datIsplata);
            this.grpObracun.Controls.Add(this.lblDatObracun);
            this.grpObracun.Controls.Add(this.lblDatIsplata);
            this.grpObracun.Location = new System.Drawing.Point(8, 377);
            this.grpObracun.Name = "grpObracun";
            this.grpObracun.Size = new System.Drawing.Size(505, 93);
            this.grpObracun.TabIndex = 4;
            this.grpObracun.TabStop = false;
            this.grpObracun.Text = "Poèetak obraèuna";
            // 
            // datObracun
            // 
            this.datObracun.Day = 1;
            this.datObracun.Flags = 65536;
            this.datObracun.Location = new System.Drawing.Point(286, 23);
            this.datObracun.Month = 1;
            this.datObracun.Name = "datObracun";
            this.datObracun.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.datObracun.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.datObracun.Size = new System.Drawing.Size(100, 25);
            this.datObracun.TabIndex = 3;
            this.datObracun.TabStop = false;
            this.datObracun.Text = "1.1.2000";
            this.datObracun.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.datObracun.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.datObracun.Year = 2000;
            // 
            // datIsplata
            // 
            this.datIsplata.Day = 1;
            this.datIsplata.Flags = 65536;
            this.datIsplata.Location = new System.Drawing.Point(286, 56);
            this.datIsplata.Month = 1;
            this.datIsplata.Name = "datIsplata";
            this.datIsplata.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.datIsplata.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.datIsplata.Size = new System.Drawing.Size(100, 25);
            this.datIsplata.TabIndex = 4;
            this.datIsplata.Text = "1.1.2000";
            this.datIsplata.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.datIsplata.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.datIsplata.Year = 2000;
            // 
            // lblDatObracun
            // 
            this.lblDatObracun.Location = new System.Drawing.Point(85, 26);
            this.lblDatObracun.Name = "lblDatObracun";
            this.lblDatObracun.Size = new System.Drawing.Size(325, 19);
            this.lblDatObracun.TabIndex = 0;
            this.lblDatObracun.Text = "Datum izraèuna";
            // 
            // lblDatIsplata
            // 
            this.lblDatIsplata.Location = new System.Drawing.Point(85, 59);
            this.lblDatIsplata.Name = "lblDatIsplata";
            this.lblDatIsplata.Size = new System.Drawing.Size(325, 19);
            this.lblDatIsplata.TabIndex = 1;
            this.lblDatIsplata.Text = "Datum isplate";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(238)));
            this.btnSave.Location = new System.Drawing.Point(95, 489);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "OK";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(238)));
            this.btnExit.Location = new System.Drawing.Point(304, 486);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(120, 30);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Izlaz";
            // 
            // PlaDef
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 18);
            this.ClientSize = new System.Drawing.Size(522, 531);
            this.Controls.Add(this.grpUdjeli);
            this.Controls.Add(this.pnlNaslov);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.grpRadnoVrijeme);
            this.Controls.Add(this.grpObracun);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(238)));
            this.Name = "PlaDef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlaDef";
            this.Load += new System.EventHandler(this.PlaDef_Load);
            this.grpUdjeli.ResumeLayout(false);
            this.grpUdjeli.PerformLayout();
            this.pnlNaslov.ResumeLayout(false);
            this.pnlNaslov.PerformLayout();
            this.grpRadnoVrijeme.ResumeLayout(false);
            this.grpRadnoVrijeme.PerformLayout();
            this.grpObracun.ResumeLayout(false);
            this.grpObracun.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the form as a dialog.
		/// </summary>
		[STAThread]
        public static DialogResult Run()
		{
			// The result is Cancel when btnExit closes the dialog.
			PlaDef report = new PlaDef();
			return report.ShowDialog();
		}

        void PlaDef_Load(object sender, System.EventArgs e)
        {
            // Defaults the period to the previous month, in the format Udf.MMYY produces.
            txtPeriod.Text = Udf.MMYY(DateTime.Now.AddMonths(-1));
        }

        void txtPeriod_Leave(object sender, System.EventArgs e)
        {
            // txtPeriod holds MMYY; the payout filter needs YYMM, e.g. "0324" becomes "2403". Text
            // shorter than two characters is ignored.
            if (txtPeriod.Text.Length < 2)
                return;
            string xyz = txtPeriod.Text.Substring(2)
                +
                txtPeriod.Text.Substring(0,2);                
 
            DataView dv = new DataView(Isplate.Table);
 
            // Save is offered only for periods with no payout rows. A period that already has
            // payouts can be viewed but not saved from here.
            dv.RowFilter = VezniSifrar.TAKPER() + xyz + VezniSifrar.TAKDOP();
            if( dv.Count == 0)
            	btnSave.Visible = true;
            else            	
            	btnSave.Visible = false;

            // A row added for a previously entered period is dropped when the period changes.
            if (ROWpla != null && ROWpla.Row.RowState == DataRowState.Added
                && Convert.ToString(ROWpla.Row[TPladef.QCOL.PERIOD()]) != txtPeriod.Text)
                ROWpla.Row.Delete();

             // Narrows the view to the entered period. An empty result means no parameters exist
             // for it yet.
             Vpla.RowFilter = TPladef.QCOL.DATUMSTR()+txtPeriod.Text+VezniSifrar.TAKDOP();

            if(Vpla.Count == 0)
            {
                // Worked example: "0324" gives "01.03.24", which is parsed with the current
                // culture. So dat1 is 1 March 2024 and dtDatum becomes 31 March 2024.
                string dan1 = Convert.ToString("01."+txtPeriod.Text.Substring(0,2)+"."+txtPeriod.Text.Substring(2));
                DateTime dat1 = Convert.ToDateTime(dan1);
                dtDatum = dat1.AddMonths(1).AddDays(-1);
                // The second argument is 7 for the first cboLocation entry and 8 for the second.
                fond = Udf.MjesecniFondSati(dtDatum, (cboLocation.SelectedIndex+7));
                ROWpla=  Vpla.AddNew();


                ROWpla.BeginEdit();
                ROWpla[TPladef.QCOL.PERIOD()] = txtPeriod.Text;
                ROWpla[TPladef.QCOL.PRDONE()] = fond;
                ROWpla[TPladef.QCOL.PLACU()] = uPlacu;
                ROWpla[TPladef.QCOL.PRDFIV()] = smjena;
                ROWpla[TPladef.QCOL.PRDSIX()] = iUPlacu;
                ROWpla[TPladef.QCOL.PRDTWO()] = neto;
                ROWpla[TPladef.QCOL.PRDTHR()] = sprKvid;
                ROWpla[TPladef.QCOL.PRDFOR()] = osobniOdb;
                ROWpla[TPladef.QCOL.PRDEIGHT()] = kolOsiguranje;
                ROWpla[TPladef.QCOL.DATUM()] = dtDatum;
                // The payout date defaults to 15 days after the period end, e.g. 15 April 2024 for
                // March.
                ROWpla[TPladef.QCOL.PRDSEVN()] = dtDatum.AddDays(15);
                ROWpla.EndEdit();
            }
            else
            {
                // An existing row for the period is used as stored.
                ROWpla=  Vpla[0];
            }

            // Re-read so that obrac_changed computes hours for the row's own date, including a
            // date loaded from the database.
            dtDatum = Convert.ToDateTime(ROWpla[TPladef.QCOL.DATUM()]);

        }


        void obrac_changed(object sender, System.EventArgs e)
        {
            // Runs only while saving is allowed. Both the row and numUPladi are written so the
            // displayed value matches the stored one.
            if(btnSave.Visible && ROWpla != null)
            {
                int fondSati = Udf.MjesecniFondSati(dtDatum, (cboLocation.SelectedIndex+7));
                ROWpla.BeginEdit();
                ROWpla[TPladef.QCOL.PRDONE()] = fondSati;
                ROWpla.EndEdit();
                numUPladi.Value = fondSati;
            }
        }

		void btnSave_Click(object sender, System.EventArgs e)
		{
            // Commits any pending edit on the row before the adapter writes the inserts, updates
            // and deletions of Pla.Table.
            ROWpla.EndEdit();
            Pla.Da.Update(Pla.Table);

            // sada update radnike
            int dan = DateTime.Now.Day;
            // Subtracting the day of the month lands on the last day of the previous month,
            // keeping the current time of day. On 17 May it yields 30 April.
            DateTime zakljucak = DateTime.Now.AddDays(-dan);

            TRadnik radnik= new TRadnik();
            radnik.Da.Fill(radnik.Table);
			
			foreach (DataRowView kon in new DataView(radnik.Table))
			{ 
                // A worker qualifies when REGODM lies strictly between User.PrviPrvi and
                // zakljucak. Because REGODM moves ahead by one year, a date more than a year
                // behind advances only one year per save.
                if( (Convert.ToDateTime(kon["REGODM"]) > Convert.ToDateTime(User.PrviPrvi)) 
                      && (Convert.ToDateTime(kon["REGODM"]) < zakljucak))
                {
                    kon.BeginEdit();
                    // Each qualifying row gains 0.5 in ODMGODINE per save.
                    kon["ODMGODINE"] = Convert.ToDouble(kon["ODMGODINE"]) + 0.5;
                    kon["REGODM"] = Convert.ToDateTime(kon["REGODM"]).AddYears(1);
                    kon.EndEdit();
                }
            }

            // Workers are saved after Pla.Table, so if this update fails, the parameter row is
            // already stored.
            radnik.Da.Update(radnik.Table);           

			Close();
		}
	}
}
