/*
 * Dialog for entering one record into the TNeopo table. A code typed into txtSifra is matched
 * against the preloaded radnik rows. F2 picks a code from the radnik list and F3 from the korisnik
 * list. A match copies naziv, misto and opcina into the form. izvor records which list the code
 * came from, so the Leave handler looks up radnik rows only for typed or F2 codes. Saving builds
 * one new row from the controls through UpisiRed, writes it with the adapter's Update, and leaves
 * the form open for the next entry.
 */
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Drawing;

namespace Altetro
{

   public class PlaNeopo : Form
    {
        private System.ComponentModel.IContainer components;

        private Label lblNaslov;
        private Label lblNaziv;
        private Label lblMisto;
        private Label lblStaraSifra;
        private Label lblSifra;
        private Label lblPoduzeca;
        private Label lblBap;
        private Label lblOib;
        private TextBox txtNaziv;
        private TextBox txtMisto;
        private ComboBox cmbOpcina;
        private NumEdit numIznos;
        private LargeComboBox cmbSifraBap;
        private DateEdit datDatum;
        private TextBox txtKonto;
        private ComboBox cmbIsplata;
        private Label lblStaraPoc;
        private SaveBtn btnSpremi;
        private ExitBtn btnOdustani;
        private HelpProvider helpProvider;
       private System.Windows.Forms.Panel panelNaslov;
       private System.Windows.Forms.TextBox txtSifra;
       private System.Windows.Forms.Label lblOznaka;
       /// <summary>
       /// Target table; it is not filled here, and UpisiRed clears it before adding, so it holds at
       /// most the one row being saved.
       /// </summary>
       private TNeopo neopo;
       private System.Data.DataView dvNeopo;
          private DataRowView redNeopo;
       private TRadnik radnik;
       private DataView dvRadnik;
       private TKorisnik korisnik;
       private DataView dvKorisnik;
/// <summary>
/// Old code written with each saved row; it starts as Udf.Novi_pr and is replaced by the radnik's
/// Stara_sifra only when that radnik's Prviput value is 0.
/// </summary>
private string staraSifra= Udf.Novi_pr;
       /// <summary>
       /// 0 when txtSifra's code should be looked up among radnik rows on Leave (typed or picked
       /// with F2); 1 after an F3 pick from korisnik, which fills the fields itself and makes Leave
       /// skip the lookup.
       /// </summary>
       private int izvor;
  
        public PlaNeopo()
        {
          neopo = new TNeopo();
          dvNeopo = new DataView(neopo.Table);

      // Radnik and korisnik tables are loaded once here, so later lookups only filter these
      // in-memory views.
      radnik = new TRadnik();
            dvRadnik = new DataView(radnik.Table);
            radnik.Da.Fill(radnik.Table);

      korisnik = new TKorisnik();
            dvKorisnik = new DataView(korisnik.Table);
            korisnik.Da.Fill(korisnik.Table);

            // The controls exist only after InitializeComponent, so the title, help and combo
            // bindings below must follow it.
            InitializeComponent();
            Text= Udf.Prvipr_cap + User.Naziv + Udf.Neopo_cap2;
          helpProvider.HelpNamespace= User.WebHelp + Udf.Neo_web;
          helpProvider.SetShowHelp(this, true);

cmbIsplata.DataSource = MJopnacisp.Instance.Dv;
            cmbIsplata.ValueMember = Udf.Jopnacisplata_sifra_kol;
            cmbIsplata.DisplayMember = Udf.Naziv_kol;
            // Preselects the second isplata entry; setting SelectedIndex throws if the list has
            // fewer than two rows.
            cmbIsplata.SelectedIndex = 1;

            cmbOpcina.DataSource = MOpcina.Instance.Dv;
            cmbOpcina.DisplayMember = Udf.Naziv_kol;
            cmbOpcina.ValueMember = Udf.Sifra_kol;

            cmbSifraBap.DataSource = MJopneopo.Instance.Dv;
            cmbSifraBap.ValueMember = Udf.Jopnacisplata_sifra_kol;
            cmbSifraBap.DisplayMember = Udf.Naziv_kol;
            // Index 13 is also the default that txtSifra_Leave restores after each radnik lookup.
            cmbSifraBap.SelectedIndex = 13;

        }
 
              protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }









        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.lblNaslov = new System.Windows.Forms.Label();
            this.lblNaziv = new System.Windows.Forms.Label();
            this.lblMisto = new System.Windows.Forms.Label();
            this.lblStaraSifra = new System.Windows.Forms.Label();
            this.lblSifra = new System.Windows.Forms.Label();
            this.lblPoduzeca = new System.Windows.Forms.Label();
            this.lblOib = new System.Windows.Forms.Label();
            this.lblBap = new System.Windows.Forms.Label();
            this.txtNaziv = new System.Windows.Forms.TextBox();
            this.txtMisto = new System.Windows.Forms.TextBox();
            this.cmbOpcina = new System.Windows.Forms.ComboBox();
            this.cmbSifraBap = new Altetro.LargeComboBox();
            this.txtKonto = new System.Windows.Forms.TextBox();
            this.cmbIsplata = new System.Windows.Forms.ComboBox();
            this.lblStaraPoc = new System.Windows.Forms.Label();
            this.panelNaslov = new System.Windows.Forms.Panel();
            this.txtSifra = new System.Windows.Forms.TextBox();
            this.lblOznaka = new System.Windows.Forms.Label();
            this.btnOdustani = new Altetro.ExitBtn();
            this.btnSpremi = new Altetro.SaveBtn();
            this.datDatum = new Altetro.DateEdit();
            this.numIznos = new Altetro.NumEdit();
            this.panelNaslov.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNaslov
            // 
            this.lblNaslov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNaslov.Font = new System.Drawing.Font(Udf.Tr_font, 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNaslov.Location = new System.Drawing.Point(0, 0);
            this.lblNaslov.Name = "label1";
            this.lblNaslov.Size = new System.Drawing.Size(524, 48);
            this.lblNaslov.TabIndex = 0;
            this.lblNaslov.Text = Udf.Neopo_naslov;
            this.lblNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNaziv
            // 
            this.lblNaziv.AutoSize = true;
            this.lblNaziv.Location = new System.Drawing.Point(39, 106);
            this.lblNaziv.Name = Udf.Naziv_kol;
            this.lblNaziv.Size = new System.Drawing.Size(195,19);
            this.lblNaziv.TabIndex = 1;
            this.lblNaziv.Text = Udf.Neopo_naziv;
            // 
            // lblMisto
            // 
            this.lblMisto.AutoSize = true;
            this.lblMisto.Location = new System.Drawing.Point(39,141);
            this.lblMisto.Name = Udf.Misto_kol;
            this.lblMisto.Size = new System.Drawing.Size(141, 19);
            this.lblMisto.TabIndex = 3;
            this.lblMisto.Text = Udf.Neopo_misto;
            // 
            // lblStaraSifra
            // 
            this.lblStaraSifra.AutoSize = true;
            this.lblStaraSifra.Location = new System.Drawing.Point(39, 176);
            this.lblStaraSifra.Name = Udf.Stara_sifra_kol;
            this.lblStaraSifra.Size = new System.Drawing.Size(188, 19);
            this.lblStaraSifra.TabIndex = 5;
            this.lblStaraSifra.Text = Udf.Neopo_stara_sifra;
            // 
            // lblSifra
            // 
            this.lblSifra.AutoSize = true;
            this.lblSifra.Location = new System.Drawing.Point(39,211);
            this.lblSifra.Name = Udf.Neopo_sifra_kol;
            this.lblSifra.Size = new System.Drawing.Size(83, 19);
            this.lblSifra.TabIndex = 7;
            this.lblSifra.Text = Udf.Neopo_sifra;
            // 
            // lblPoduzeca
            // 
            this.lblPoduzeca.AutoSize = true;
            this.lblPoduzeca.Font = new System.Drawing.Font(Udf.Tr_font,9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPoduzeca.Location=new System.Drawing.Point(39, 240);
            this.lblPoduzeca.Name = Udf.Matbr_kol;
            this.lblPoduzeca.Size = new System.Drawing.Size(72, 15);
            this.lblPoduzeca.TabIndex = 9;
            this.lblPoduzeca.Text = Udf.Poduzeca;

            // lblOib
            // 
            this.lblOib.AutoSize = true;
            this.lblOib.Location = new System.Drawing.Point(39, 373);
            this.lblOib.Name = Udf.Oib_kol;
            this.lblOib.Size = new System.Drawing.Size(36, 19);
            this.lblOib.TabIndex = 15;
            this.lblOib.Text = Udf.Oib;
            // 
            // lblBap
            // 
            this.lblBap.AutoSize = true;
            this.lblBap.Location = new System.Drawing.Point(39,338);
            this.lblBap.Name = Udf.Bap_kol;
            this.lblBap.Size = new System.Drawing.Size(95, 19);
            this.lblBap.TabIndex = 13;
            this.lblBap.Text = Udf.Neopo_bap;
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(279,99);
            this.txtNaziv.MaxLength = 30;
            this.txtNaziv.Name = Udf.Radnik_naziv_kol;
            this.txtNaziv.Size = new System.Drawing.Size(200, 26);
            this.txtNaziv.TabIndex = 2;
            // 
            // txtMisto
            // 
            this.txtMisto.Location = new System.Drawing.Point(328,134);
            this.txtMisto.MaxLength = 11;
            this.txtMisto.Name = Udf.Misto_kol;
            this.txtMisto.Size = new System.Drawing.Size(153,26);
            this.txtMisto.TabIndex = 4;
            this.txtMisto.Validating += new System.ComponentModel.CancelEventHandler(this.txtMisto_Validating);
            // 
            // cmbOpcina
            // 
            this.cmbOpcina.FormattingEnabled = true;
            this.cmbOpcina.Location = new System.Drawing.Point(279, 169);
            this.cmbOpcina.Name = Udf.Sifra_kol;
            this.cmbOpcina.Size = new System.Drawing.Size(201,27);
            this.cmbOpcina.TabIndex = 6;
            // 
            // cmbSifraBap
            // 
            this.cmbSifraBap.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbSifraBap.DropDownHeight = 350;
            this.cmbSifraBap.Font = new System.Drawing.Font(Udf.Tr_font, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbSifraBap.FormattingEnabled = true;
            this.cmbSifraBap.IntegralHeight = false;
            this.cmbSifraBap.Location=new System.Drawing.Point(14,254);
            this.cmbSifraBap.Name = Udf.Neopo_sifra_bap_kol;
            this.cmbSifraBap.Size=new System.Drawing.Size(502, 23);
            this.cmbSifraBap.TabIndex=10;
            // 
            // txtKonto
            // 
            this.txtKonto.Location = new System.Drawing.Point(378, 366);
            this.txtKonto.MaxLength = 5;
            this.txtKonto.Name = Udf.Konto_kol;
            this.txtKonto.Size = new System.Drawing.Size(100,26);
            this.txtKonto.TabIndex = 16;
            // 
            // cmbIsplata
            // 
            this.cmbIsplata.FormattingEnabled = true;
            this.cmbIsplata.Location = new System.Drawing.Point(279,291);
            this.cmbIsplata.Name = Udf.Jopnacisplata_sifra_kol;
            this.cmbIsplata.Size = new System.Drawing.Size(203,27);
            this.cmbIsplata.TabIndex = 12;
            // 
            // lblStaraPoc
            // 
            this.lblStaraPoc.AutoSize = true;
            this.lblStaraPoc.Location = new System.Drawing.Point(39, 299);
            this.lblStaraPoc.Name = Udf.Stara_poc_kol;
            this.lblStaraPoc.Size = new System.Drawing.Size(87, 19);
            this.lblStaraPoc.TabIndex = 11;
            this.lblStaraPoc.Text = Udf.Stara_poc;
            // 
            // panelNaslov
            // 
            this.panelNaslov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNaslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelNaslov.Controls.Add(this.txtSifra);
            this.panelNaslov.Controls.Add(this.lblOznaka);
            this.panelNaslov.Controls.Add(this.lblNaslov);
            this.panelNaslov.Location = new System.Drawing.Point(0, 0);
            this.panelNaslov.Name = Udf.Oib_kol;
            this.panelNaslov.Size = new System.Drawing.Size(529, 86);
            this.panelNaslov.TabIndex = 0;
            // 
            // txtSifra
            // 
            this.txtSifra.Location = new System.Drawing.Point(279, 46);
            this.txtSifra.Name = Udf.Prosifra_kol;
            this.txtSifra.Size = new System.Drawing.Size(49, 26);
            this.txtSifra.TabIndex = 2;
            this.txtSifra.TextAlign = HorizontalAlignment.Center;
            this.txtSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSifra_KeyDown);
            this.txtSifra.Enter += new System.EventHandler(this.txtSifra_Enter);
            this.txtSifra.Leave += new System.EventHandler(this.txtSifra_Leave);
            // 
            // lblOznaka
            // 
            this.lblOznaka.Location = new System.Drawing.Point(2, 45);
            this.lblOznaka.Name = Udf.Neopo_oznaka;
            this.lblOznaka.Size = new System.Drawing.Size(520,27);
            this.lblOznaka.TabIndex = 1;
            this.lblOznaka.Text = Udf.Neopo_TRUP;
            this.lblOznaka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOdustani
            // 
            this.btnOdustani.DialogResult = DialogResult.Cancel;
            this.btnOdustani.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOdustani.Location = new System.Drawing.Point(322, 412);
            this.btnOdustani.Name = "btnOdustani";
            this.btnOdustani.Size = new System.Drawing.Size(120,30);
            this.btnOdustani.TabIndex = 18;
            this.btnOdustani.Text = Udf.Exit_naziv;
            // 
            // btnSpremi
            // 
            this.btnSpremi.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSpremi.Location = new System.Drawing.Point(99, 412);
            this.btnSpremi.Name = Udf.Prezime_kol;
            this.btnSpremi.Size = new System.Drawing.Size(125,30);
            this.btnSpremi.TabIndex = 17;
            this.btnSpremi.Text = Udf.Save_naziv;
            this.btnSpremi.Click += new System.EventHandler(this.btnSpremi_Click);
            // 
            // datDatum
            // 
            this.datDatum.Day = 1;
            this.datDatum.Flags = 0;
            this.datDatum.Location = new System.Drawing.Point(378,331);
            this.datDatum.Month = 1;
            this.datDatum.Name = Udf.Datum_kol;
            this.datDatum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.datDatum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.datDatum.Size = new System.Drawing.Size(100,26);
            this.datDatum.TabIndex = 14;
            this.datDatum.Text = Udf.Datum;
            this.datDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.datDatum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.datDatum.Year = 2000;
            // 
            // numIznos
            // 
            this.numIznos.DisplayMask = Udf.Broj_pic;
            this.numIznos.Location = new System.Drawing.Point(348, 204);
            this.numIznos.MaxLength=13;
            this.numIznos.Name = Udf.Iznos_kol;
            this.numIznos.Size = new System.Drawing.Size(130,26);
            this.numIznos.TabIndex = 8;
            this.numIznos.Text = Udf.Prazno;
            this.numIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIznos.Value = 0D;
            // 
            // PlaNeopo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 460);
            this.Controls.Add(this.panelNaslov);
            this.Controls.Add(this.btnOdustani);
            this.Controls.Add(this.btnSpremi);
            this.Controls.Add(this.cmbIsplata);
            this.Controls.Add(this.lblStaraPoc);
            this.Controls.Add(this.txtKonto);
            this.Controls.Add(this.datDatum);
            this.Controls.Add(this.cmbSifraBap);
            this.Controls.Add(this.numIznos);
            this.Controls.Add(this.cmbOpcina);
            this.Controls.Add(this.txtMisto);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.lblBap);
            this.Controls.Add(this.lblOib);
            this.Controls.Add(this.lblPoduzeca);
            this.Controls.Add(this.lblSifra);
            this.Controls.Add(this.lblStaraSifra);
            this.Controls.Add(this.lblMisto);
            this.Controls.Add(this.lblNaziv);
            this.Font = new System.Drawing.Font(Udf.Tr_font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = Udf.Neopo_title;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Udf.Neoposlovnica;
            this.panelNaslov.ResumeLayout(false);
            this.panelNaslov.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

  
       [STAThread]
       public static DialogResult Run()
       {
         // Opens modally; btnOdustani's DialogResult.Cancel ends the dialog, since Spremi leaves
         // it open for another entry.
         PlaNeopo u = new PlaNeopo();
         return u.ShowDialog();
       }
       

      /// <summary>
      /// Each time the code box gets focus, the form is reset for a new entry: today's date, the
      /// user's opcina, a fresh staraSifra and izvor back to radnik lookup.
      /// </summary>
      private void txtSifra_Enter(object sender, System.EventArgs e)
      {
        datDatum.Value = DateTime.Now;
        cmbOpcina.SelectedValue = User.Opcina;
        staraSifra= Udf.Novi_pr;
        izvor = 0;
        txtSifra.Text = Udf.Prazno;
      }
       private void txtSifra_KeyDown(object sender, KeyEventArgs e)
       {
         if (e.KeyCode == System.Windows.Forms.Keys.F2)
         {
           izvor = 0;
           txtSifra.Text = RadnikTrazi.Run(dvRadnik);
           // Moving focus away raises txtSifra's Leave, which, with izvor 0, looks the picked code
           // up among radnik rows.
           numIznos.Focus();
         }

         if (e.KeyCode == System.Windows.Forms.Keys.F3)
         {
            izvor = 1;
           txtSifra.Text = KorTrazi.Run(dvKorisnik, 3);
           // Single quotes are doubled so the picked code stays one string literal inside the
           // filter expression.
           dvKorisnik.RowFilter = Udf.Sifra_kol +  "='" + txtSifra.Text.Replace("'", "''") + "'";
           if (dvKorisnik.Count > 0)
           {
             DataRowView t = dvKorisnik[0];
             txtNaziv.Text = t[Udf.Naziv_kol].ToString();
             txtMisto.Text = t[Udf.Misto_kol].ToString();
             cmbOpcina.SelectedValue = t[Udf.Sifra_kol].ToString();
             numIznos.Focus();
           }
           // Replaces the single-code filter so the view is not left narrowed to the picked row.
           dvKorisnik.RowFilter = Udf.SifraRP;
           cmbSifraBap.SelectedValue = Udf.Jopnpsl_default;
         }
       }



       private void txtSifra_Leave(object sender, System.EventArgs e)
        {
           // Runs only for radnik codes; an F3 pick has already filled the fields.
           if (izvor == 0)
          {
            dvRadnik.RowFilter = Udf.Sifra_kol + "='" + txtSifra.Text.Replace("'", "''") + "'";
            if (dvRadnik.Count > 0)
            {
              DataRowView t = dvRadnik[0];
                        txtNaziv.Text = t[Udf.Radnik_naziv_kol].ToString();
              txtMisto.Text = t[Udf.Misto_kol].ToString();
              cmbOpcina.SelectedValue = t[Udf.Sifra_kol].ToString();

                        // Only when Prviput is 0 is the radnik's Stara_sifra carried into the
                        // saved row; otherwise staraSifra keeps the Udf.Novi_pr value set on
                        // Enter. ToInt16 throws if the column holds DBNull.
                        if (System.Convert.ToInt16(t[Udf.Prviput_kol]) == 0)
                      {
                          staraSifra = t[Udf.Stara_sifra_kol].ToString();
                      }           

                    numIznos.Focus();

            }
            // The filter is cleared and the BAP code reset to index 13 even when no radnik
            // matched.
            dvRadnik.RowFilter = Udf.Prazno;
                cmbSifraBap.SelectedIndex = 13;

          }
     }


       

       private void txtMisto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
          // When Udf.ValidOib returns true, focus stays in txtMisto until the text passes.
          e.Cancel =  Udf.ValidOib((TextBox)sender);
        }


        private void btnSpremi_Click(object sender, System.EventArgs e)
        {
            // If Update throws, the lines after it do not run, so staraSifra and txtSifra keep
            // their values.
            UpisiRed();
          neopo.Da.Update(neopo.Table);

          staraSifra= Udf.Novi_pr;
          txtSifra.Text =Udf.Iznos;
          btnOdustani.Focus();
        }

     
      private void UpisiRed()
     {
        // Clearing removes previously saved rows without marking them Deleted, so the next Update
        // inserts only the new row instead of deleting older ones.
        if (dvNeopo.Count > 0)
        {
                    dvNeopo.Table.Clear();
        }
    
        redNeopo =  dvNeopo.AddNew();
        // Datum_kol is assigned again below from datDatum, and that later value is the one stored.
        redNeopo[Udf.Datum_kol]= DateTime.Now;
        redNeopo[Udf.Sifra_kol] = cmbOpcina.SelectedValue;
        redNeopo[Udf.Stara_sifra_kol] = staraSifra;
        redNeopo[Udf.Radnik_naziv_kol] = txtNaziv.Text;
        redNeopo[Udf.Misto_kol] = txtMisto.Text;
        redNeopo[Udf.Datum_kol] = datDatum.Value;
        // Needs an item selected in cmbSifraBap, since a null SelectedValue cannot be converted
        // with ToString.
        redNeopo[Udf.Neopo_sifra_bap_kol] = cmbSifraBap.SelectedValue.ToString();
        redNeopo[Udf.Brojac_kol] = numIznos.Value;
        redNeopo[Udf.Jopnacisplata_sifra_kol] = cmbIsplata.SelectedValue;
        redNeopo[Udf.Konto_kol] = txtKonto.Text;
           // EndEdit commits the AddNew row into neopo.Table so that Update sees it as Added.
           redNeopo.EndEdit();
     }




    }
}
