/*
 * Builds ledger lines for items written off in one year, then prints and saves them. Leaving the
 * top panel runs CmdFilter, which queries inventory joined with write-offs for the year in Godina
 * and clears earlier results. It then has GernirajGK turn each write-off row into one new row of
 * the Gk view. The grid edits Gk, and rows added there get defaults from GkMsp_Position, using the
 * sifrap and datumt that GernirajGK last set. Printing reports on Gk, writes Tgk.Table back
 * through its adapter and empties it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
   public class DiOtpisTem : Form
   {
      //Varijable
      private System.ComponentModel.Container components;
      private myGridView dgPregled;
      private ExitBtn btnZatvori;
      private Panel pnlPretraga;
      private Label lblNapomena;
      private Label lblGodina;
      private HelpProvider HelpProvider1;
      /// <summary>
      /// Public; the constructor sets it to the user's year and makes it read-only.
      /// </summary>
      public TextBox Godina;

      //Varijable za GK
      TGk Tgk;								//Tabela za spremanje
      DataView Gk;						//Preko te se podesava grid				
      /// <summary>
      /// Tracks the current row of Gk within this form's BindingContext; its position changes drive
      /// default filling for new rows.
      /// </summary>
      BindingManagerBase MenagerGK;		//Za manipulisanje

      // Podaci potrebni za generisanje GK
      TOtpis totpis;
      public DataView Otpis;

      /// <summary>
      /// Set by GernirajGK and reused by GkMsp_Position, so rows added before the first filter get
      /// null and DateTime.MinValue.
      /// </summary>
      string sifrap;
      DateTime datumt;

      PrintBtn btnIspisi;

      //Konstruktor
      public DiOtpisTem()
      {
         totpis = new TOtpis();

         // GernirajGK later reads SifraPodgr from rows of this table by name.
         string[] skupovi = { "SifraPodgr", "SifraSkup" };
         Data.AddTableColumns(totpis.Table, skupovi);
         Otpis = new DataView(totpis.Table);


         // Inicijalizacija
         Tgk = new TGk();
         // GernirajGK writes Status, Otpis, Primka and PrimkaK on Gk rows by these names.
         skupovi = new string[] {"SifraPodgr", "Status", "Otpis", "Primka", "PrimkaK"};
         Data.AddTableColumns(Tgk.Table, skupovi);
         Gk = new DataView(Tgk.Table);
         MenagerGK = this.BindingContext[Gk];
         MenagerGK.PositionChanged += new EventHandler(GkMsp_Position);

         // Must precede the lines below, which use Godina, btnIspisi and HelpProvider1 created
         // there.
         InitializeComponent();
         Text = Udf.UstanoveOd() + User.Naziv + @" - Primka broj izradene troškovne kalkulacije [18,2]";
         HelpProvider1.HelpNamespace = User.WebHelp + @"?m18,2";
         HelpProvider1.SetShowHelp(this, true);
         btnIspisi.Enabled = User.Valid;
         Godina.Text = User.Godina.ToString();
         Godina.ReadOnly = true;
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
         this.btnZatvori = new ExitBtn();
         this.pnlPretraga = new Panel();
         this.Godina = new TextBox();
         this.lblNapomena = new Label();
         this.lblGodina = new Label();
         this.HelpProvider1 = new HelpProvider();
         this.btnIspisi = new PrintBtn();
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
         this.dgPregled.Font = new Font(Udf.FontName(), 12F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, 238);
         this.dgPregled.Location = new System.Drawing.Point(4, 75);
         this.dgPregled.Name = "dgPregled";
         this.dgPregled.ReadOnly = true;
         this.dgPregled.Size = new System.Drawing.Size(600, 421);
         this.dgPregled.TabIndex = 1;
         this.dgPregled.TabStop = false;
         // 
         // btnZatvori
         // 
         this.btnZatvori.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
         this.btnZatvori.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnZatvori.Font = new Font(Udf.FontName(), 12F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, 238);
         this.btnZatvori.Location = new System.Drawing.Point(376, 512);
         this.btnZatvori.Name = "btnZatvori";
         this.btnZatvori.Size = new System.Drawing.Size(120, 30);
         this.btnZatvori.TabIndex = 3;
         this.btnZatvori.Text = "&Zatvaranje";
         // 
         // pnlPretraga
         // 
         this.pnlPretraga.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right);
         this.pnlPretraga.BorderStyle = BorderStyle.Fixed3D;
         this.pnlPretraga.Controls.Add(this.Godina);
         this.pnlPretraga.Controls.Add(this.lblNapomena);
         this.pnlPretraga.Controls.Add(this.lblGodina);
         this.pnlPretraga.Font = new Font(Udf.FontName(), 14.25F, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 238);
         this.pnlPretraga.Location = new System.Drawing.Point(0, 0);
         this.pnlPretraga.Name = "pnlPretraga";
         this.pnlPretraga.Size = new System.Drawing.Size(609, 75);
         this.pnlPretraga.TabIndex = 0;
         this.pnlPretraga.Text = "panel3";
         this.pnlPretraga.Leave += new EventHandler(this.CmdFilter);
         // 
         // Godina
         // 
         this.Godina.Location = new System.Drawing.Point(258, 37);
         this.Godina.Name = "Godina";
         this.Godina.Size = new System.Drawing.Size(64, 29);
         this.Godina.TabIndex = 2;
         this.Godina.Text = "2011";
         this.Godina.TextAlign = HorizontalAlignment.Center;
         // 
         // lblNapomena
         // 
         this.lblNapomena.Location = new System.Drawing.Point(1, 1);
         this.lblNapomena.Name = "lblNapomena";
         this.lblNapomena.Size = new System.Drawing.Size(617, 32);
         this.lblNapomena.TabIndex = 0;
         this.lblNapomena.Text = "Napomena: Primka troškovne kalkulacije sadrži samo do sada otpisane sitne inventar" +
                                "e";
         this.lblNapomena.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // lblGodina
         // 
         this.lblGodina.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right);
         this.lblGodina.Location = new System.Drawing.Point(224, 39);
         this.lblGodina.Name = "lblGodina";
         this.lblGodina.Size = new System.Drawing.Size(168, 22);
         this.lblGodina.TabIndex = 1;
         this.lblGodina.Text = "Godina otpisa:";
         // 
         // btnIspisi
         // 
         this.btnIspisi.BackColor = System.Drawing.SystemColors.Control;
         this.btnIspisi.Font = new Font(Udf.FontName(), 12F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, 238);
         this.btnIspisi.Location = new System.Drawing.Point(112, 512);
         this.btnIspisi.Mod = 0;
         this.btnIspisi.Name = "btnIspisi";
         this.btnIspisi.PreviewText = "Ispiši";
         this.btnIspisi.PrintText = "Ispiši";
         this.btnIspisi.Simplex = false;
         this.btnIspisi.Size = new System.Drawing.Size(120, 30);
         this.btnIspisi.TabIndex = 2;
         this.btnIspisi.Text = "&Ispiši";
         this.btnIspisi.Click += new System.EventHandler(this.CmdIspisiGk);
         //
         // DiOtpisTem
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
         this.ClientSize = new System.Drawing.Size(609, 558);
         this.Controls.Add(this.btnIspisi);
         this.Controls.Add(this.dgPregled);
         this.Controls.Add(this.btnZatvori);
         this.Controls.Add(this.pnlPretraga);
         this.Font = new Font(Udf.FontName(), 12F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, 238);
         this.Name = "DiOtpisTem";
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
         DiOtpisTem frmMain = new DiOtpisTem();
         return frmMain.ShowDialog();
      }

      //DataGrid podesavanja
      private void form_Load(object sender, EventArgs e)
      {
         // The grid gets Gk only long enough to take the column list, then is detached, so it
         // stays empty until CmdFilter reattaches Gk.
         dgPregled.ReadOnly = false;
         dgPregled.DataSource = Gk;
         string[] columns = {"PodgrupaGr", "Naziv", "KolOtpisano", "KoncGVrij", "KolOtpKnj", "KoncGKnj"};
         dgPregled.ColArray = columns;
         dgPregled.DataSource = null;
      }

      // Filter
      private void CmdFilter(object sender, EventArgs e)
      {
         // Leave also fires when focus moves to the close button, so closing does not rerun the
         // query.
         if (btnZatvori.Focused)
            return;

         int godina;
         // Non-numeric text leaves godina at 0.
         int.TryParse(Godina.Text, out godina);

         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         sb.Append(@"SELECT "); // 0 - 3
         sb.Append(@"Inventar.SifraPodgr, Inventar.SifraPodgrK, Otp.kol_pod, Otp.kol_dat ");
         sb.Append(@"FROM Inventar INNER JOIN Otp ON (Inventar.Inventurni = Otp.kol_pod) ");
         // For 2011 the range is '01.01.2011' to '31.12.2011'.
         sb.Append(@"WHERE Inventar.DatumObra Between '01.01." + godina + @"' And '31.12." + godina +
         @"' ");
         sb.Append(@"ORDER BY Inventar.SifraPodgr, ");
         sb.Append(@"Inventar.SifraPodgrK");

         totpis.Da.SelectCommand.CommandText = sb.ToString();
         // Old rows and the ledger lines made from them are cleared before the refill, so results
         // from a previous year do not pile up.
         if (totpis.Table.Rows.Count > 0)
         {
            totpis.Table.Clear();
         }
         Tgk.Table.Clear();
         totpis.Da.Fill(totpis.Table);

         GernirajGK();

         dgPregled.DataSource = Gk;

         if (Gk.Count > 0)
            dgPregled.CurrentCell = dgPregled[0, Gk.Count - 1];
      }

      // Generisanje GK
      private void GernirajGK()
      {
         // Prvo postavi primarne hedere
         int di = Data.Rb(@"Datum", @"Setup");
         // The number from Data.Rb goes through Udf.LeadSpace with width 5 and becomes the Br of
         // every generated line.
         sifrap = Udf.LeadSpace(di.ToString(), 5);
         // For year 2011 this parses "30.12.2011" under the current culture; text that cannot be
         // parsed makes Convert.ToDateTime throw a FormatException.
         datumt = Convert.ToDateTime(@"30.12." + Godina.Text);
         int b = 1;

         foreach (DataRowView dr in Otpis)
         {
            // Each write-off row yields exactly one ledger row; EndEdit commits it into Tgk.Table.
            DataRowView drRed = Gk.AddNew();
            drRed.BeginEdit();

            drRed[Altetro.Gk.RedniBroj] = b++;
            drRed["Status"] = @"ACTIVE";
            drRed[Altetro.Gk.Br] = sifrap;
            drRed[Altetro.Gk.Datum] = datumt;
            // For kol_pod 123 the text is "Otpisano sredstvo 123", passed to Udf.MaxLength with
            // limit 30.
            drRed[TKgk.Opis] = Udf.MaxLength("Otpisano sredstvo " + dr["kol_pod"].ToString(), 30);
            drRed["Otpis"] = "O";
            drRed["Primka"] = dr["SifraPodgr"];
            drRed["PrimkaK"] = dr["SifraPodgrK"];
            drRed["Kolicina"] = "1";
            drRed[Altetro.Gk.OpUnos] = User.Op;

            drRed.EndEdit();
         }
      }

      // Pozicioniranje GK
      private void GkMsp_Position(object sender, EventArgs e)
      {
         // Position is -1 when Gk has no rows.
         if (MenagerGK.Position < 0)
            return;

         // Provera operacije
         DataRowView drRed = Gk[MenagerGK.Position];
         if (drRed.IsNew)
         {
            // Gk.Count includes the row being added, so after three generated lines a new grid row
            // gets number 4.
            drRed[Altetro.Gk.RedniBroj] = Gk.Count;
            drRed["Status"] = "ACTIVE";
            drRed[Altetro.Gk.Br] = sifrap;
            drRed[Altetro.Gk.Datum] = datumt;

            drRed[Altetro.Gk.OpUnos] = User.Op;
         }
      }

      // Stampanje GK
      private void CmdIspisiGk(object sender, EventArgs e)
      {
         GkTemRep Report = new GkTemRep(Gk);
         if (btnIspisi.Mod == 1)
         {
            Report.Preview();
         }
         else
         {
            Report.Print();
         }
         Report.CreatePdfFile();
         // The ledger rows are written to the database after printing and then cleared, so the
         // grid empties until the next filter.
         Tgk.Da.Update(Tgk.Table);
         Tgk.Table.Clear();
         btnZatvori.Focus();
      }

   }
}
