/*
 * Shows the write-off history of one inventory asset in a modal dialog. The constructor fills an
 * asset table and a write-off table through their adapters and wraps each in a DataView. It then
 * binds three boxes to the current asset row, and the grid shows the write-off view. Leaving the
 * card-number box refilters both views to that number. Printing hands the whole form to
 * DiKarticaRep, which reads Otpis, Imovina and Columns from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro

{
   public class DiKartica : Form
   {
      //Varijable
      private System.ComponentModel.Container components;
      private myGridView dgPregled;
      private PrintBtn btnIspisi;
      private ExitBtn btnZatvori;
      private Panel pnlPretraga;
      private Label lblInventurniBroj;
      private Label lblGodina;
      private DateEdit txtDatum;
      private Label lblBrojKartice;
      private TextBox txtBroj;
      private TextBox txtNaziv;
      private Label lblDatumOtpisa;
      private NumEdit txtCijena;
      private HelpProvider HelpProvider1;

      // Data
      TImovina Tim;
      TOtpis Tot;
      public DataView Imovina;
      public DataView Otpis;

      /// <summary>
      /// Grid column names, set in form_Load and read by DiKarticaRep, so they exist only once the
      /// form has loaded.
      /// </summary>
      public string[] Columns;

      //Konstruktor
      public DiKartica()
      {
         Tim = new TImovina();
         Imovina = new DataView(Tim.Table);
         Imovina.Sort = "SifraN";
         Imovina.RowFilter = Udf.FilterByGodina();

         Tim.Da.Fill(Tim.Table);

         Tot = new TOtpis();
         Otpis = new DataView(Tot.Table);
         Otpis.RowFilter = Udf.FilterByInventurni();
         Tot.Da.Fill(Tot.Table);

         // Must run before the lines below, because btnIspisi, HelpProvider1 and the bound boxes
         // are only created inside InitializeComponent.
         InitializeComponent();
         Text = Udf.UstanoveOd() + User.Naziv + Udf.Webbrowser();
         btnIspisi.Enabled = User.Valid;
         HelpProvider1.HelpNamespace = User.WebHelp + @"?m6,18";
         HelpProvider1.SetShowHelp(this, true);

         ControlsToDataBinding();
      }

      // Veze kontrola na podatke
      void ControlsToDataBinding()
      {
         // All three boxes follow the current row of Imovina, so once CmdFilter narrows it to one
         // inventory number they show that asset's values.
         Data.Bind(ref txtNaziv, Imovina, @"Inventurni");
         txtDatum.DataBindings.Add(new Binding("Text", Imovina, @"DatumObrace"));
         txtCijena.DataBindings.Add(new Binding("Text", Imovina, @"Troskovi"));

      }

      // Oslobadja resurse koje koristi driver
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      // Dizajn forme
      private void InitializeComponent()
      {
         this.dgPregled = new myGridView();
         this.btnIspisi = new PrintBtn();
         this.btnZatvori = new ExitBtn();
         this.pnlPretraga = new Panel();
         this.txtCijena = new NumEdit();
         this.lblBrojKartice = new Label();
         this.txtNaziv = new TextBox();
         this.lblGodina = new Label();
         this.txtBroj = new TextBox();
         this.lblInventurniBroj = new Label();
         this.txtDatum = new DateEdit();
         this.lblDatumOtpisa = new Label();
         this.HelpProvider1 = new HelpProvider();
         ((System.ComponentModel.ISupportInitialize)(this.dgPregled)).BeginInit();
         this.pnlPretraga.SuspendLayout();
         this.SuspendLayout();
         // 
         // dgPregled
         // 
         this.dgPregled.AdjustWidth = 0;
         this.dgPregled.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
               | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right);
         this.dgPregled.BackgroundColor = System.Drawing.SystemColors.Control;
         this.dgPregled.ColArray = null;
         this.dgPregled.DataMember = "Inventurni";
         this.dgPregled.Font = new Font(Udf.FontName(), 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
         this.dgPregled.Location = new System.Drawing.Point(0, 96);
         this.dgPregled.Name = "dgPregled";
         this.dgPregled.ReadOnly = true;
         this.dgPregled.Size = new System.Drawing.Size(528, 264);
         this.dgPregled.TabIndex = 2;
         this.dgPregled.TabStop = false;
         // 
         // btnIspisi
         // 
         this.btnIspisi.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
         this.btnIspisi.BackColor = System.Drawing.Color.WhiteSmoke;
         this.btnIspisi.Font = new Font(Udf.FontName(), 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
         this.btnIspisi.Location = new System.Drawing.Point(80, 376);
         this.btnIspisi.Mod = 1;
         this.btnIspisi.Name = "btnIspisi";
         this.btnIspisi.PreviewText = "&Prikaži";
         this.btnIspisi.PrintText = "Ispiši";
         this.btnIspisi.Simplex = false;
         this.btnIspisi.Size = new System.Drawing.Size(120, 30);
         this.btnIspisi.TabIndex = 1;
         this.btnIspisi.Text = "&Prikaži";
         this.btnIspisi.Click += new System.EventHandler(this.CmdStampaj_Click);
         // 
         // btnZatvori
         // 
         this.btnZatvori.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
         this.btnZatvori.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnZatvori.Font = new Font(Udf.FontName(), 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
         this.btnZatvori.Location = new System.Drawing.Point(320, 376);
         this.btnZatvori.Name = "btnZatvori";
         this.btnZatvori.Size = new System.Drawing.Size(120, 30);
         this.btnZatvori.TabIndex = 3;
         this.btnZatvori.Text = "Zatvaranje";
         // 
         // pnlPretraga
         // 
         this.pnlPretraga.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right);
         this.pnlPretraga.BorderStyle = BorderStyle.Fixed3D;
         this.pnlPretraga.Controls.Add(this.txtCijena);
         this.pnlPretraga.Controls.Add(this.lblBrojKartice);
         this.pnlPretraga.Controls.Add(this.txtNaziv);
         this.pnlPretraga.Controls.Add(this.lblGodina);
         this.pnlPretraga.Controls.Add(this.txtBroj);
         this.pnlPretraga.Controls.Add(this.lblInventurniBroj);
         this.pnlPretraga.Controls.Add(this.txtDatum);
         this.pnlPretraga.Controls.Add(this.lblDatumOtpisa);
         this.pnlPretraga.Font = new Font(Udf.FontName(), 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
         this.pnlPretraga.Location = new System.Drawing.Point(-8, 0);
         this.pnlPretraga.Name = "pnlPretraga";
         this.pnlPretraga.Size = new System.Drawing.Size(536, 96);
         this.pnlPretraga.TabIndex = 0;
         this.pnlPretraga.Text = "panel3";
         // 
         // txtCijena
         // 
         this.txtCijena.DisplayMask = Udf.Iznos;
         this.txtCijena.Location = new System.Drawing.Point(400, 54);
         this.txtCijena.MaxLength = 13;
         this.txtCijena.Name = "txtCijena";
         this.txtCijena.Size = new System.Drawing.Size(104, 26);
         this.txtCijena.TabIndex = 8;
         this.txtCijena.TabStop = false;
         this.txtCijena.Text = "0,00";
         this.txtCijena.TextAlign = HorizontalAlignment.Right;
         this.txtCijena.Value = 0D;
         // 
         // lblBrojKartice
         // 
         this.lblBrojKartice.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right);
         this.lblBrojKartice.Location = new System.Drawing.Point(256, 56);
         this.lblBrojKartice.Name = "lblBrojKartice";
         this.lblBrojKartice.Size = new System.Drawing.Size(136, 22);
         this.lblBrojKartice.TabIndex = 7;
         this.lblBrojKartice.Text = "Cijena otpisa:";
         this.lblBrojKartice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // txtNaziv
         // 
         this.txtNaziv.Location = new System.Drawing.Point(280, 8);
         this.txtNaziv.Name = "txtNaziv";
         this.txtNaziv.Size = new System.Drawing.Size(224, 26);
         this.txtNaziv.TabIndex = 6;
         this.txtNaziv.TabStop = false;
         this.txtNaziv.Text = "";
         // 
         // lblGodina
         // 
         this.lblGodina.Font = new Font(Udf.FontName(), 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
         this.lblGodina.Location = new System.Drawing.Point(16, 8);
         this.lblGodina.Name = "lblGodina";
         this.lblGodina.Size = new System.Drawing.Size(112, 25);
         this.lblGodina.TabIndex = 4;
         this.lblGodina.Text = "Broj kartice:";
         this.lblGodina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // txtBroj
         // 
         this.txtBroj.Location = new System.Drawing.Point(136, 8);
         this.txtBroj.Name = "txtBroj";
         this.txtBroj.Size = new System.Drawing.Size(40, 26);
         this.txtBroj.TabIndex = 5;
         this.txtBroj.Text = "";
         this.txtBroj.TextAlign = HorizontalAlignment.Center;
         this.txtBroj.KeyDown += new KeyEventHandler(this.CmdBroj_KeyDown);
         this.txtBroj.Leave += new EventHandler(this.CmdFilter);
         // 
         // lblInventurniBroj
         // 
         this.lblInventurniBroj.Location = new System.Drawing.Point(208, 8);
         this.lblInventurniBroj.Name = "lblInventurniBroj";
         this.lblInventurniBroj.Size = new System.Drawing.Size(64, 32);
         this.lblInventurniBroj.TabIndex = 0;
         this.lblInventurniBroj.Text = "Inv. broj:";
         this.lblInventurniBroj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // txtDatum
         // 
         this.txtDatum.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right);
         this.txtDatum.Flags = 65536;
         this.txtDatum.Location = new System.Drawing.Point(128, 54);
         this.txtDatum.MaxLength = 10;
         this.txtDatum.Name = "txtDatum";
         this.txtDatum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
         this.txtDatum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
         this.txtDatum.Size = new System.Drawing.Size(88, 26);
         this.txtDatum.TabIndex = 2;
         this.txtDatum.TabStop = false;
         this.txtDatum.Text = "25.07.2012";
         this.txtDatum.TextAlign = HorizontalAlignment.Center;
         // 
         // lblDatumOtpisa
         // 
         this.lblDatumOtpisa.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right);
         this.lblDatumOtpisa.Location = new System.Drawing.Point(32, 56);
         this.lblDatumOtpisa.Name = "lblDatumOtpisa";
         this.lblDatumOtpisa.Size = new System.Drawing.Size(88, 22);
         this.lblDatumOtpisa.TabIndex = 1;
         this.lblDatumOtpisa.Text = "Datum otpisa:";
         // 
         // DiKartica
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
         this.ClientSize = new System.Drawing.Size(528, 422);
         this.Controls.Add(this.dgPregled);
         this.Controls.Add(this.btnIspisi);
         this.Controls.Add(this.btnZatvori);
         this.Controls.Add(this.pnlPretraga);
         this.Font = new Font(Udf.FontName(), 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
         this.Name = "DiKartica";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Load += new EventHandler(this.form_Load);
         ((System.ComponentModel.ISupportInitialize)(this.dgPregled)).EndInit();
         this.pnlPretraga.ResumeLayout(false);
         this.ResumeLayout(false);

      } // InitializeComponent

      // Pokretaj formu
      [STAThread]
      public static DialogResult Run()
      {
         DiKartica frmMain = new DiKartica();
         return frmMain.ShowDialog();
      }

      //DataGrid podesavanja
      private void form_Load(object sender, EventArgs e)
      {
         dgPregled.DataSource = Otpis;
         Columns = new string[]{"kol_pod", "kol_dat", "kol_vri", "kol_tip"};
         dgPregled.ColArray = Columns;
      }


      // Traga sredstvo s malom tipkom
      private void CmdBroj_KeyDown(object sender, KeyEventArgs e)
      {
         // F2 opens the asset lookup over the loaded asset table and puts the chosen number in the
         // box; the views are refiltered only when the box is left.
         if (e.KeyCode == Keys.F2)
         {
            txtBroj.Text = ImovinaTrazi.Run(Tim);
         }
      }

      // Filter
      private void CmdFilter(object sender, EventArgs e)
      {
         // Both views take the same text: for 123 the filters become Inventurni = '123' and
         // kol_pod = '123', so the grid lists only that asset's write-offs.
         Imovina.RowFilter = "Inventurni = '" + txtBroj.Text + "'";
         Otpis.RowFilter = "kol_pod = '" + txtBroj.Text + "'";
      }

      // Izlaz za stampanje
      private void CmdStampaj_Click(object sender, EventArgs e)
      {
         DiKarticaRep Report = new DiKarticaRep(this);
         // Mod 1 previews and any other value prints; the PDF file is written in both cases.
         if (btnIspisi.Mod == 1)
         {
            Report.Preview();
         }
         else
         {
            Report.Print();
         }
         Report.CreatePdfFile();
         btnZatvori.Focus();
      }
   }
}
