/*
 * Writes three XML files for a chosen year, one for Bilanca uspjeha, one for Bilanca stanja and
 * one for Saldakonti, each started by its own Kreni button. When the year panel loses focus, the
 * year typed in txtGodina is turned into a folder path and two table names. The click handlers
 * read those fields, so that step has to happen before any of them runs. Each handler fills a
 * DataTable inside a DataSet through the Data helper, writes the DataSet with WriteXml into that
 * folder and then shows its mark label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro {
public class Revizija : Form {
   private System.ComponentModel.Container components = null;
   private System.Windows.Forms.Label lblBilancaUspjeha;
   private System.Windows.Forms.Label lblBilancaStanja;
   private System.Windows.Forms.Label lblSaldakonti;
   private System.Windows.Forms.Panel pnlGodina;
   private System.Windows.Forms.Label lblNaslov;
   private System.Windows.Forms.Label lblUputa;
   private System.Windows.Forms.TextBox txtGodina;
   private ExitBtn btnPovratak;
   private ProcesBtn btnBilancaUspjeha;
   private ProcesBtn btnBilancaStanja;
   private ProgressBar prgNapredak;
   private ProcesBtn btnSaldakonti;
   private System.Windows.Forms.Label lblGotovoStanje;
   private System.Windows.Forms.Label lblGotovoSaldakonti;
   private System.Windows.Forms.Label lblGotovoUspjeh;
   private HelpProvider helpProvider;

   /// <summary>
   /// Rows of TBilanca, loaded once in the constructor. bilancaView drives the per-row loop of the
   /// Bilanca stanja export and is used nowhere else.
   /// </summary>
   private TBilanca  bilanca;
   private DataView  bilancaView;

   /// <summary>
   /// Set by pnlGodina_Leave and read by each Kreni handler; all three stay null until the panel
   /// has been left at least once.
   /// </summary>
   private string         arhivaDir;
   private string         bilancaTablica;
   private string         saldakontiTablica;

   // ------------------------------ init & load & save ------------------------------
   public Revizija() {
      bilanca = new TBilanca();
      bilancaView = new DataView(bilanca.Table);
      bilanca.Da.Fill(bilanca.Table);
      InitializeComponent();
      // Title, help topic and default year come after InitializeComponent, which would otherwise
      // overwrite Text with its own caption and reset txtGodina to empty. The default year is the
      // previous calendar year.
      Text = "Revizija bilansa - " + User.Naziv + " ";
      helpProvider.HelpNamespace     = User.WebHelp + "izvestaji.htm#RevBuj";
      txtGodina.Text = (DateTime.Now.Year - 1).ToString();
   } // Revizija

   // dispose the component 
   protected override void Dispose( bool disposing ) {
      if( disposing ) {
         if(components != null) {
            components.Dispose();
         }
      }
      base.Dispose( disposing );
   } // Dispose

   // component Designer generated code 
   private void InitializeComponent() {
      this.lblBilancaUspjeha = new System.Windows.Forms.Label();
      this.lblBilancaStanja = new System.Windows.Forms.Label();
      this.lblSaldakonti = new System.Windows.Forms.Label();
      this.pnlGodina = new System.Windows.Forms.Panel();
      this.txtGodina = new System.Windows.Forms.TextBox();
      this.lblNaslov = new System.Windows.Forms.Label();
      this.lblUputa  = new System.Windows.Forms.Label();
      this.btnPovratak = new ExitBtn();
      this.btnBilancaUspjeha = new ProcesBtn();  
      this.btnBilancaStanja = new ProcesBtn();  
      this.prgNapredak = new System.Windows.Forms.ProgressBar();
      this.btnSaldakonti = new ProcesBtn();  
      this.lblGotovoUspjeh = new System.Windows.Forms.Label();
      this.lblGotovoStanje = new System.Windows.Forms.Label();
      this.lblGotovoSaldakonti = new System.Windows.Forms.Label();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.pnlGodina.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblBilancaUspjeha
      // 
      this.lblBilancaUspjeha.Location = new System.Drawing.Point(40, 96);
      this.lblBilancaUspjeha.Name = "lblBilancaUspjeha";
      this.lblBilancaUspjeha.Size = new System.Drawing.Size(246, 19);
      this.lblBilancaUspjeha.TabIndex = 0;
      this.lblBilancaUspjeha.Text = "Izrada arhive za izvještaj Bilanse uspjeha";
      // 
      // lblBilancaStanja
      // 
      this.lblBilancaStanja.Location = new System.Drawing.Point(40, 160);
      this.lblBilancaStanja.Name = "lblBilancaStanja";
      this.lblBilancaStanja.Size = new System.Drawing.Size(217, 19);
      this.lblBilancaStanja.TabIndex = 1;
      this.lblBilancaStanja.Text = "Izrada arhive za izvještaj Bilanca stanja";
      // 
      // lblSaldakonti
      // 
      this.lblSaldakonti.Location = new System.Drawing.Point(40, 232);
      this.lblSaldakonti.Name = "lblSaldakonti";
      this.lblSaldakonti.Size = new System.Drawing.Size(218, 19);
      this.lblSaldakonti.TabIndex = 2;
      this.lblSaldakonti.Text = "Izrada arhive za izvještaj Saldakonti";
      // 
      // pnlGodina
      // 
      this.pnlGodina.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlGodina.Controls.Add(this.txtGodina);
      this.pnlGodina.Controls.Add(this.lblNaslov);
      this.pnlGodina.Controls.Add(this.lblUputa);
      this.pnlGodina.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.pnlGodina.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.pnlGodina.Location = new System.Drawing.Point(0, 0);
      this.pnlGodina.Name = "pnlGodina";
      this.pnlGodina.Size = new System.Drawing.Size(424, 75);
      this.pnlGodina.TabIndex = 3;
      this.pnlGodina.Text = "Odaberite željenu godinu";
      this.pnlGodina.Leave += new System.EventHandler(this.pnlGodina_Leave);
      // 
      // txtGodina
      // 
      this.txtGodina.Location = new System.Drawing.Point(166, 33);
      this.txtGodina.Name = "txtGodina";
      this.txtGodina.Size = new System.Drawing.Size(59, 29);
      this.txtGodina.TabIndex = 2;
      this.txtGodina.Text = "";
      // 
      // lblNaslov
      // 
      this.lblNaslov.Location = new System.Drawing.Point(1, 5);
      this.lblNaslov.Name = "lblNaslov";
      this.lblNaslov.Size = new System.Drawing.Size(422, 32);
      this.lblNaslov.TabIndex = 0;
      this.lblNaslov.Text = "REVIZIJA BILANSA ";
      this.lblNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label3
      // 
      this.lblUputa.Location = new System.Drawing.Point(1, 33);
      this.lblUputa.Name = "label3";
      this.lblUputa.Size = new System.Drawing.Size(422, 30);
      this.lblUputa.TabIndex = 1;
      this.lblUputa.Text = "Molimo vas da unesete željenu godinu";
      this.lblUputa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnPovratak
      // 
      this.btnPovratak.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnPovratak.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.btnPovratak.Location = new System.Drawing.Point(254, 290);
      this.btnPovratak.Name = "btnPovratak";
      this.btnPovratak.ButtonSize = 1;
      this.btnPovratak.TabIndex = 4;
      this.btnPovratak.Text = "Povratak";
      // 
      // btnBilancaUspjeha
      // 
      this.btnBilancaUspjeha.Location = new System.Drawing.Point(286, 92);
      this.btnBilancaUspjeha.Name = "btnBilancaUspjeha";
      this.btnBilancaUspjeha.ButtonSize = 1;
      this.btnBilancaUspjeha.TabIndex = 5;
      this.btnBilancaUspjeha.Text = "Kreni";
      this.btnBilancaUspjeha.Click += new System.EventHandler(this.btnBilancaUspjeha_Click);
      // 
      // btnBilancaStanja
      // 
      this.btnBilancaStanja.Location = new System.Drawing.Point(286, 156);
      this.btnBilancaStanja.Name = "btnBilancaStanja";
      this.btnBilancaStanja.ButtonSize = 1;
      this.btnBilancaStanja.TabIndex = 6;
      this.btnBilancaStanja.Text = "Kreni";
      this.btnBilancaStanja.Click += new System.EventHandler(this.btnBilancaStanja_Click);
      // 
      // prgNapredak
      // 
      this.prgNapredak.Location = new System.Drawing.Point(39, 179);
      this.prgNapredak.Name = "prgNapredak";
      this.prgNapredak.Size = new System.Drawing.Size(240, 8);
      this.prgNapredak.TabIndex = 7;
      // 
      // btnSaldakonti
      // 
      this.btnSaldakonti.Location = new System.Drawing.Point(286, 228);
      this.btnSaldakonti.Name = "btnSaldakonti";
      this.btnSaldakonti.ButtonSize = 1;
      this.btnSaldakonti.TabIndex = 8;
      this.btnSaldakonti.Text = "Kreni";
      this.btnSaldakonti.Click += new System.EventHandler(this.btnSaldakonti_Click);
      // 
      // label8
      // 
      this.lblGotovoUspjeh.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lblGotovoUspjeh.Location = new System.Drawing.Point(380, 89);
      this.lblGotovoUspjeh.Name = "label8";
      this.lblGotovoUspjeh.Size = new System.Drawing.Size(24, 24);
      this.lblGotovoUspjeh.TabIndex = 12;
      this.lblGotovoUspjeh.Text = "ü";
      this.lblGotovoUspjeh.Visible = false;
      // 
      // label9
      // 
      this.lblGotovoStanje.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lblGotovoStanje.Location = new System.Drawing.Point(380, 153);
      this.lblGotovoStanje.Name = "label9";
      this.lblGotovoStanje.Size = new System.Drawing.Size(24, 24);
      this.lblGotovoStanje.TabIndex = 13;
      this.lblGotovoStanje.Text = "ü";
      this.lblGotovoStanje.Visible = false;
      // 
      // label10
      // 
      this.lblGotovoSaldakonti.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lblGotovoSaldakonti.Location = new System.Drawing.Point(380, 224);
      this.lblGotovoSaldakonti.Name = "label10";
      this.lblGotovoSaldakonti.Size = new System.Drawing.Size(24, 24);
      this.lblGotovoSaldakonti.TabIndex = 14;
      this.lblGotovoSaldakonti.Text = "ü";
      this.lblGotovoSaldakonti.Visible = false;
      // 
      // Revizija
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(424, 344);
      this.Controls.Add(this.lblBilancaUspjeha);
      this.Controls.Add(this.lblBilancaStanja);
      this.Controls.Add(this.lblSaldakonti);
      this.Controls.Add(this.pnlGodina);
      this.Controls.Add(this.btnPovratak);
      this.Controls.Add(this.btnBilancaUspjeha);
      this.Controls.Add(this.btnBilancaStanja);
      this.Controls.Add(this.prgNapredak);
      this.Controls.Add(this.btnSaldakonti);
      this.Controls.Add(this.lblGotovoUspjeh);
      this.Controls.Add(this.lblGotovoSaldakonti);
      this.Controls.Add(this.lblGotovoStanje);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "Revizija";
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "RevizijaBilansa";
      this.pnlGodina.ResumeLayout(false);
      this.ResumeLayout(false);
   } // InitializeComponent

   // --------------------------------- public -------------------------------
   [STAThread]
   public static DialogResult Run() {
      Revizija form = new Revizija();
      return form.ShowDialog();
   } // Run

   // event leave
   private void pnlGodina_Leave(object c, System.EventArgs e) {
      // Leaving the panel for Povratak skips the recalculation, so closing the form does not go
      // through the year handling.
      if(btnPovratak.Focused) return;
      arhivaDir = Udf.GetArhivaDir("xuni", txtGodina.Text);
      // Only an all-digit year is added to the table names: 15 gives BILANA15 and SALDAKONTI15,
      // while 1x or an empty box gives the bare BILANA and SALDAKONTI. arhivaDir above and the
      // output file names still use the raw text.
      string godina = Regex.IsMatch(txtGodina.Text, "^[0-9]+$") ? txtGodina.Text : "";
      bilancaTablica = "BILANA" + godina;
      saldakontiTablica = "SALDAKONTI" + godina;
   } // pnlGodina_Leave

   // on click "Izrada arhive za izvještaj Bilansa uspjeha"
   private void btnBilancaUspjeha_Click(object c, EventArgs e) {

      DataTable dt = new DataTable("xbilca");
      Data.AddTableColumns(dt, "Skl", "iSklRbr","Gru", "iGruRbr","Aop", "Rbr", "Opis1");
      DataSet xuni = new DataSet();
      xuni.Tables.Add(dt);

      StringBuilder sb = new StringBuilder();
      sb.Append("select                                      ");
      sb.Append("   Rbr                 ,"+saldakontiTablica+".sklop as Skl       ,grupa as Gru        ,");
      sb.Append("   "+saldakontiTablica+".sklop || grupa as Aop  ,r1.nazivai as Opis1 ,r2.nazivai as Opis2 ,r3.nazivai as Opis3 ");
      // The comma cross joins the two tables, and the three bilopis lookups are left joins. The
      // where clause on konsoopis drops any row where a lookup found nothing, since NULL = 0 is
      // not true. Lpad(grupa,2,0) pads the group to two characters, so sklop A with grupa 5 looks
      // up A05.
      sb.Append("   from "+bilancaTablica+"  left join bilopis r1 on(sklop = r1.tag1) , "+saldakontiTablica+" left join bilopis r2 on(sklop||Lpad(grupa,2,0)= r2.tag1) left join bilopis r3 on(sklop||Lpad(grupa,2,0)     = r3.tag1 )");
      sb.Append("   where r1.konsoopis = 0 and r2.konsoopis = 0 and r3.konsoopis = 0 order by rbr");

      string fullDbPath = sb.ToString();
      Data.FillTable(dt, fullDbPath);

      // The name uses the raw year text, for example BILANCAUSP15.XML inside arhivaDir; WriteXml
      // replaces a file already there.
      string filename = arhivaDir + "\\"+ "BILANCAUSP" + txtGodina.Text + ".XML";
      xuni.WriteXml(filename);

      lblGotovoUspjeh.Visible = true;
      btnPovratak.Focus();
   } // btnBilancaUspjeha_Click
   
   // on click "Izrada arhive za izvještaj Bilansa stanja"
   private void btnBilancaStanja_Click(object c, EventArgs e) {

      // dt is a scratch table refilled for each bilanca row; t1 collects the output and is the
      // only table written to the file.
      DataTable dt = new DataTable();
      Data.AddTableColumns(dt, "Skl", "iSklRbr","Gru", "iGruRbr","Aop", "Rbr", "Opis1");

      DataTable t1 = new DataTable("xbilst");
      Data.AddTableColumns(t1, "iSklRbr", "Skl", "Aop", "Rbr", "Opis1", "Opis2", "Opis3");
      DataSet x1 = new DataSet();
      x1.Tables.Add(t1);

      
      int i=0;
      // The bar moves once per row and shows the index before the increment, so with three rows it
      // shows 0, 1 and 2.
      prgNapredak.Maximum = bilancaView.Count;
      foreach(DataRowView rw in bilancaView) {
         prgNapredak.Value = i++;
         string sklop  = rw["iSklRbr"].ToString();
         // Single quotes in the value are doubled so it can sit inside the quoted SQL literal
         // below.
         string sklopSql = sklop.Replace("'", "''");
      
         StringBuilder sb = new StringBuilder();
         sb.Append("select                                      ");
         sb.Append("   Rbr                 ,"+bilancaTablica+".sklop as iSklRbr ,"+saldakontiTablica+".sklop as Skl       ,grupa as Gru        ,");
         sb.Append("   "+saldakontiTablica+".sklop || grupa as Aop  ,r1.nazivai as Opis1 ,r2.nazivai as Opis2 ,r3.nazivai as Opis3 ");
         sb.Append("   from "+bilancaTablica+"  left join bilopis r1 on(sklop = r1.tag1) , "+saldakontiTablica+" left join bilopis r2 on(sklop||Lpad(grupa,2,0)= r2.tag1) left join bilopis r3 on(sklop||Lpad(grupa,2,0)= r3.tag1 ) ");
         sb.Append("   where r1.konsoopis = 0 and r2.konsoopis = 0 and r3.konsoopis = 0 and ("+saldakontiTablica+".sklop = '" + sklopSql + "' or grupa = '" + sklopSql + "') ");
         sb.Append(" order by rbr");

         string fullDbPath = sb.ToString();
         // Clearing before each fill keeps rows of the previous bilanca value from being copied
         // again under the current one.
         dt.Clear();
         Data.FillTable(dt, fullDbPath);
         
         foreach(DataRow dr in dt.Rows) {
            DataRow row = t1.NewRow();
            row["iSklRbr"] = sklop;
            row["Aop"]   = dr["Aop"];
            row["Rbr"]   = dr["Rbr"];
            row["Opis2"] = dr["Opis2"];
            row["Opis3"] = dr["Opis3"];

            // Opis1 is copied only when the returned bilanca sklop equals the current value. When
            // the saldakonti sklop matches, Opis1 replaces the Opis2 set just above.
            if(dr["iSklRbr"].ToString() == sklop)
               row["Opis1"] = dr["Opis1"];
            if(dr["Skl"].ToString() == sklop)
               row["Opis2"] = dr["Opis1"];
   
            t1.Rows.Add(row);
         }
      }
      string filename = arhivaDir + "\\"+ "BILANCAST" + txtGodina.Text + ".XML";
      x1.WriteXml(filename);

      lblGotovoStanje.Visible = true;
      btnPovratak.Focus();

   } // btnBilancaStanja_Click
   
   // on click "Izrada arhive za izvještaj Saldakonata"
   private void btnSaldakonti_Click(object c, EventArgs e) {

      // saldoduge and saldopotr are not in the query; they stay empty until the loop below fills
      // them.
      DataTable dt = new DataTable("xsaldak");
      Data.AddTableColumns(dt,
         "iSklRbr",
         "konto", 
         "saldosn",
         "duguje",
         "potrazuje",
         "saldopot",
         "saldos",
         "saldoduge",
         "saldopotr"
      );
      DataSet xuni = new DataSet();
      xuni.Tables.Add(dt);

      StringBuilder sb = new StringBuilder();
      sb.Append("SELECT                        ");
      sb.Append("   sklop                 ,    ");
      sb.Append("   Konto                 ,    ");
      sb.Append("   saldosn, duguje, potrazuje, saldopot,    ");
      sb.Append("   (saldosn + duguje) - (potrazuje + saldopot)  AS Saldos       ");
      sb.Append("   FROM " + saldakontiTablica);
      string fullDbPath = sb.ToString();
      Data.FillTable(dt, fullDbPath);

      foreach(DataRow dr in dt.Rows) {
         dr.BeginEdit();
         double saldo =  Convert.ToDouble(dr["saldosn"])
                       + Convert.ToDouble(dr["duguje"])
                       - Convert.ToDouble(dr["potrazuje"])
                       - Convert.ToDouble(dr["saldopot"]);

         if( saldo >= 0)  {
            dr["saldoduge"]   = saldo;
            dr["saldopotr"]   = 0;
         } else  {
            dr["saldoduge"]   = 0;
            dr["saldopotr"]   = -saldo;
         }
         dr.EndEdit();
      }
      
      string filename = arhivaDir + "\\" + "SALDAKON" + txtGodina.Text + ".XML";
      xuni.WriteXml(filename);

      lblGotovoSaldakonti.Visible = true;
      btnPovratak.Focus();
   } // btnSaldakonti_Click
   
   } // Revizija

} // Altetro
