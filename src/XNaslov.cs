/*
 * Lets the user pick a tax form title from a list, a year and, for the two DDV items, a kind. It
 * then prints or previews a cover page and saves it as a PDF. The print handler passes the form
 * itself to NaslovRep, which reads the public controls cBox, lGodina and Vrsta. Naslovnica builds
 * the header band in two stacked label blocks: the taxpayer details, then the title with its
 * subtitle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro {
  public class Naslov : System.Windows.Forms.Form {
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Label lNaziv;
    private System.Windows.Forms.Label lSign;
    public System.Windows.Forms.ComboBox cBox;
    private ExitBtn btnCancel;
    private PrintBtn btnPrint;
    public System.Windows.Forms.TextBox lGodina;
    public System.Windows.Forms.ComboBox Vrsta;
    private System.Windows.Forms.HelpProvider helpProvider;
    public Naslov() {
      InitializeComponent();
      Text = "Obrasci " + User.Naziv + " ";
      helpProvider.HelpNamespace = User.WebHelp + "SLK/html";
      // Setting the index raises SelectedIndexChanged, which is already wired, so Vrsta starts
      // cleared at -1.
      cBox.SelectedIndex = 0;
      // Replaces the designer's fixed year with the current working year.
      lGodina.Text = User.Godina.ToString();
    }
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      this.lNaziv = new System.Windows.Forms.Label();
      this.lSign = new System.Windows.Forms.Label();
      this.cBox = new System.Windows.Forms.ComboBox();
      this.btnCancel = new ExitBtn();
      this.btnPrint = new PrintBtn();
      this.lGodina = new System.Windows.Forms.TextBox();
      this.Vrsta = new System.Windows.Forms.ComboBox();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.SuspendLayout();
      // 
      // lNaziv
      // 
      this.lNaziv.Location = new System.Drawing.Point(105, 16);
      this.lNaziv.Name = "lNaziv";
      this.lNaziv.Size = new System.Drawing.Size(229, 24);
      this.lNaziv.TabIndex = 0;
      this.lNaziv.Text = "Okončani obrasci za PDV ili porez na dobit";
      this.lNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lSign
      // 
      this.lSign.Location = new System.Drawing.Point(209, 100);
      this.lSign.Name = "lSign";
      this.lSign.Size = new System.Drawing.Size(20, 24);
      this.lSign.TabIndex = 1;
      this.lSign.Text = "-";
      // 
      // cBox
      // 
      this.cBox.Items.AddRange(new object[] {
      "1. Upute za dostavu obrazaca za poreze - glavnu knjigu, dnevnike i godišnji izvještaj",
      "2. Uputa za dostavu obrasca DDV - popratni obrazac za dostavu knjige ulaznih računa",
      "3. Uputa za dostavu obrasca DDV - popratni obrazac za dostavu knjige izlaznih računa",
      "4. Uputa za dostavu obrasca PDV-1 - popratni obrazac za dostavu knjige ulaznih i izlaznih računa",
      "5. Zahtjev za povrat poreza na dodanu vrijednost u gotovini",
      "6. Potvrda o nepostojanju potraživanja prema poreznoj upravi",
      "7. Popratni obrazac za dostavu udjela poreza"});
      this.cBox.Location = new System.Drawing.Point(15, 56);
      this.cBox.Name = "cBox";
      this.cBox.Size = new System.Drawing.Size(402, 27);
      this.cBox.TabIndex = 2;
      this.cBox.SelectedIndexChanged += new System.EventHandler(this.cBox_SelectedIndexChanged);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.btnCancel.ButtonSize = 1;
      this.btnCancel.Location = new System.Drawing.Point(276, 150);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "&Odustani";
      // 
      // btnPrint
      // 
      this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
      this.btnPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.btnPrint.Location = new System.Drawing.Point(60, 150);
      this.btnPrint.Mod = 1;
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.PreviewText = "&Preview";
      this.btnPrint.PrintText = "Ispi&s";
      this.btnPrint.Simplex = false;
      this.btnPrint.ButtonSize = 1;
      this.btnPrint.TabIndex = 4;
      this.btnPrint.Text = "Ispi&s";
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
      // 
      // lGodina
      // 
      this.lGodina.Location = new System.Drawing.Point(240, 98);
      this.lGodina.Name = "lGodina";
      this.lGodina.Size = new System.Drawing.Size(57, 26);
      this.lGodina.TabIndex = 5;
      this.lGodina.Text = "2008";
      // 
      // Vrsta
      // 
      this.Vrsta.Items.AddRange(new object[] {
      "PDV",
      "Porez na dobit",
      "Samostalni djelatnik"});
      this.Vrsta.Location = new System.Drawing.Point(83, 98);
      this.Vrsta.Name = "Vrsta";
      this.Vrsta.Size = new System.Drawing.Size(154, 27);
      this.Vrsta.TabIndex = 6;
      // 
      // Naslov
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(433, 195);
      this.Controls.Add(this.Vrsta);
      this.Controls.Add(this.lNaziv);
      this.Controls.Add(this.lSign);
      this.Controls.Add(this.cBox);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.lGodina);
      this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "Naslov";
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Osloboni obrasci za PDV ili porez na dobit";
      this.ResumeLayout(false);
    }
    [STAThread]
    public static DialogResult Run() {
      Naslov f = new Naslov();
      return f.ShowDialog();
    }
    private void cBox_SelectedIndexChanged(object o, EventArgs e) {
      int x = cBox.SelectedIndex;
      // Indices 1 and 2 are list items 2 and 3, the DDV forms; they default Vrsta to PDV, and
      // every other item clears it.
      if (x == 1 || x == 2) {
        Vrsta.SelectedIndex = 0;
        Vrsta.Focus();
        return;
      } else {
        Vrsta.SelectedIndex = -1;
      }
    }
    private void btnPrint_Click(object o, EventArgs e) {
      NaslovRep r = new NaslovRep(this);
      // Mod 1 previews and any other value prints; in both cases the PDF is written afterwards.
      if (btnPrint.Mod == 1) r.Preview(); else r.Print();
      r.CreatePdfFile();
    }
  }
  public class NaslovRep : BaseReport {
    private Naslov refForm;
    public NaslovRep(Naslov refForm) {
      this.refForm = refForm;
      // The full visible text of the chosen list item becomes the file name inside the REP archive
      // folder for the typed year.
      PdfFilePath = Udf.GetArhivaDir("REP", refForm.lGodina.Text)
                  + refForm.cBox.Text;
      string ss = "Obrazac za godinu " + refForm.lGodina.Text + ".";
      // Matches the handler's DDV indices, so the subtitle then reads, for example, "PDV za godinu
      // 2008." instead of "Obrazac za godinu 2008.".
      if (refForm.cBox.SelectedIndex == 1 | refForm.cBox.SelectedIndex == 2) {
        ss = refForm.Vrsta.Text + " za godinu " + refForm.lGodina.Text + ".";
      }
      PageHeader = Naslovnica(refForm.cBox.Text, ss);
      // A zero-height footer leaves the page with the header band only.
      PageFooter.Height = 0;
    }
    public static ReportBand Naslovnica(String Naslov, String pNaslov, bool landscape = false) {
      ReportBand rb = new ReportBand();
      rb.Height = 500;
      String s = "„";
      s = "“";
      Font labFont = new Font("Arial", 10F, FontStyle.Regular);
      Font boldFont = new Font("Arial", 14F, FontStyle.Regular);
      int i = 340;
      // In landscape the first offset moves from 340 to 640.
      if (landscape) { i += 300; }
      int[] labLeft = { i, 70, 115, 40, 0, 5, 290 };
      string[] labBlok = {
        "Naziv obveznika:"
        ,User.Naziv+"       M.P."
        ,s+"Adresa obveznika:"
        ,User.Ulica+"       M.P."
        ,"OIB:"
        ,User.Oib+"       M.P."
        ,"Mjesto:"
        ,User.Grad+"       M.P."
      };
      // The returned bottom sets where the title block starts: it is placed into the second layout
      // array after adding 265 in portrait or 150 in landscape.
      int bottom = rb.LabelsBlok(labBlok, labLeft, labFont, boldFont);
      rb.Labels[1].Font = new Font("Arial", 16F, FontStyle.Bold);
      if (landscape) bottom += 150; else bottom += 265;
      Font fb = new Font("Arial", 20F, FontStyle.Regular);
      Font fm = new Font("Arial", 18F, FontStyle.Regular);
      labLeft = new int[] { 0, bottom, 1000, 45 };
      labBlok = new string[] {
        Naslov+"",
        pNaslov+" " };
      rb.LabelsBlok(labBlok, labLeft, fb, fm);
      return rb;
    }
  }
}
