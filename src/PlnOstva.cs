/*
 * A modal form that builds and edits statement rows in the Plnostva table for one date and one
 * form: single (kons 0) or consolidated (kons 1). The rows are filled from three sources: the
 * latest financial-plan entries for that date's year, last year's stored statement, and account
 * balances as of the date. Leaving the header panel runs Prikaz, which loads the balances and,
 * when no rows are stored for the date, builds them through Citaj, Citajprethodno and Izlaz; F5 in
 * the date box recomputes rows that already exist. Rows are matched by a two-value key (row type,
 * account number) through Plnostva.Find. These methods share the fields dt, kons, row and fs, so
 * Prikaz must set dt before any of them runs. Spremi deletes rows matching a filter and writes all
 * pending changes through the adapter; Delete in the date box removes a stored date after
 * confirmation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using System.Text;

namespace Altetro {
public class PlnOstva: Form {
  private IContainer components;
  private ExitBtn izlazBtn;
  public myGridView Grid;
  private Panel panel1;
  private Label godina;
  private Label label1;
  public ComboBox Datum;
  private ToolTip toolTip;
  private HelpProvider helpProvider;
  private TPlnostva tPlnost;
  public DataView Plnostva;
  /// <summary>
  /// Statement row being added or edited; Citaj, Citajprethodno and Izlaz each reassign it before
  /// use.
  /// </summary>
  private DataRowView row;
  private TFinplan tfinplan;
  public DataView Finplan;
  private TBilanca tbilanca;
  /// <summary>
  /// Balances for the chosen date, rebuilt by Prikaz from either the single or the consolidated
  /// balance table and read by Izlaz.
  /// </summary>
  private DataView Saldo;
  private TKonsolbil tkonsbil;
  private DataView KonsolSaldo;
  /// <summary>
  /// Date parsed in Prikaz; Citaj and Citajprethodno take its year, and every new row stores it.
  /// </summary>
  private DateTime dt;
  /// <summary>
  /// True only while the F5 handler is running Prikaz, telling it to recompute existing rows
  /// instead of leaving them.
  /// </summary>
  private bool nastati;
  private SaveBtn spremiBtn;
   /// <summary>
   /// Key buffer in (row type, account number) order, reused by Citaj and Citajprethodno for
   /// Plnostva.Find; Izlaz declares its own local copy.
   /// </summary>
   private object[] fs= new object[2];
   private bool konsolidirano;
   /// <summary>
   /// 0 for the single form, 1 for the consolidated one; it is appended into every filter and query
   /// that separates the two.
   /// </summary>
   private int kons;
   private string strcmd=Baza.q;

   public PlnOstva() {
      tPlnost= new TPlnostva();
      Plnostva= new DataView(tPlnost.Table);
      Plnostva.Sort= Baza.brojkonta;
      tfinplan= new TFinplan();
      Finplan= new DataView(tfinplan.Table);
      Finplan.Sort= Baza.brojkonta;
      // Captured before any filter is appended, so Citaj can rebuild its query from this text on
      // each call instead of piling conditions onto the command.
      strcmd=tfinplan.SelectCmnd.CommandText;
      tbilanca= new TBilanca();
      // Columns are added to the balance tables once, before Prikaz fills them; only the
      // single-form table gets the saldo column as well.
      string[] a= {Baza.saldo,Baza.sldpocsaldo, Baza.sldobraci};							
      Data.AddTableColumns(tbilanca.Table,a);
      tkonsbil= new TKonsolbil();
      a= new string[] {Baza.sldpocsaldo,Baza.sldobraci};							
      Data.AddTableColumns(tkonsbil.Table,a);
      Podesi();
      // Replaces the title set in Podesi.
      Text= Baza.PNAslov+User.Naziv+' ';	

      helpProvider.HelpNamespace= User.WebHelp+Baza.PNWH;
      // The date list is built while kons is still 0, before Konsolidirano can be set, so it
      // lists dates for the single form; the Konsolidirano setter rebuilds it for the consolidated form.
      Data.ListaDatuma(Baza.DatumiP,ref Datum,Baza.Dassduza+kons+Baza.Desni1);
   }

   /// <summary>
   /// Setting true switches to the consolidated form: kons becomes 1, and the heading and date list
   /// are rebuilt. Setting false only changes the flag and leaves kons and the list as they were.
   /// </summary>
   public bool Konsolidirano {
      get {
         return konsolidirano;
      }
      set {
         konsolidirano = value;
         if (konsolidirano) {
            godina.Text =Baza.PNGAsl;
            kons= 1;
            Datum.Items.Clear();
            Data.ListaDatuma(Baza.DatumiP,ref Datum,Baza.Dassduza+kons+Baza.Desni1);
         }
      }
   }

   protected override void Dispose( bool disposing ) {
      if( disposing ) {
         if(components != null) {
            components.Dispose();
         }
      }
      base.Dispose( disposing );
   }

  /// <summary>
  /// Builds the controls and hooks their events. Leaving the header panel runs Prikaz, F5 in the
  /// date box recomputes, deleting a grid row asks first, the save button runs Spremi, and Load
  /// runs Pocetak.
  /// </summary>
  private void Podesi() {
    components = new Container();
	  DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
	  DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
    panel1= new Panel();
    Datum= new ComboBox();
    godina= new Label();
    label1= new Label();
    toolTip = new ToolTip(components);
    helpProvider = new HelpProvider();
    Grid= new myGridView();
    spremiBtn = new SaveBtn();
    izlazBtn= new ExitBtn();
    panel1.SuspendLayout();
    Grid.BeginInit();
    SuspendLayout();
    // panel1;
    panel1.Anchor  = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
    panel1.BorderStyle= BorderStyle.Fixed3D;
    panel1.Controls.Add(Datum);
    panel1.Controls.Add(godina);
    panel1.Controls.Add(label1);
    panel1.Font= new Font(Baza.Polje,14.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
    panel1.ForeColor = Color.Blue;
    panel1.Location= new Point(0, 0);
    panel1.Name= Baza.nPanel2;
    panel1.Size= new Size(962, 75);
    panel1.TabIndex= 0;
    panel1.Text= Baza.Tabs;
	 panel1.Leave += new EventHandler(Prikaz);
		
    // Datum;
    Datum.Anchor= ((AnchorStyles.Top | AnchorStyles.Right));
    Datum.Location= new Point(442, 33);
    Datum.Name= Baza.nDatum2;
    Datum.Size= new Size(121, 30);
    Datum.TabIndex= 4;
    toolTip.SetToolTip(Datum, Baza.DatulT);
	  Datum.KeyDown += new KeyEventHandler(PNKeyDown);
    // godina;
    godina.Anchor= ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
    godina.Location= new Point(1, 1);
    godina.Name= Baza.nLabel3;
    godina.Size= new Size(960, 32);
    godina.TabIndex= 0;
    godina.Text= Baza.PNAsl;
    godina.TextAlign= ContentAlignment.MiddleCenter;
    // label1;
    label1.Anchor= ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
    label1.Location= new Point(-1, 33);
    label1.Name= Baza.nLabel4;
    label1.Size= new Size(915, 30);
    label1.TabIndex= 1;
    label1.Text= Baza.PNAsl1;
    label1.TextAlign= ContentAlignment.MiddleCenter;
    // Grid;
    Grid.AdjustWidth= 0;
    Grid.Anchor= ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
    Grid.BackgroundColor= SystemColors.ControlLight;
    Grid.ColArray= null;
    dataGridViewCellStyle1.Alignment= DataGridViewContentAlignment.MiddleCenter;
    dataGridViewCellStyle1.BackColor= Color.Khaki;
    dataGridViewCellStyle1.Font= new Font(Baza.Polje,12F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
    dataGridViewCellStyle1.ForeColor= SystemColors.WindowText;
    dataGridViewCellStyle1.SelectionBackColor= SystemColors.Highlight;
    dataGridViewCellStyle1.SelectionForeColor= SystemColors.HighlightText;
    dataGridViewCellStyle1.WrapMode= DataGridViewTriState.True;
    Grid.ColumnHeadersDefaultCellStyle= dataGridViewCellStyle1;
    Grid.ColumnHeadersHeight= 26;
    Grid.ColumnHeadersHeightSizeMode= DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    dataGridViewCellStyle2.Alignment= DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle2.BackColor= SystemColors.Window;
    dataGridViewCellStyle2.Font= new Font(Baza.Polje,12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
    dataGridViewCellStyle2.ForeColor= SystemColors.ControlText;
    dataGridViewCellStyle2.SelectionBackColor= Color.LightSkyBlue;
    dataGridViewCellStyle2.SelectionForeColor= Color.Black;
    dataGridViewCellStyle2.WrapMode= DataGridViewTriState.False;
    Grid.DefaultCellStyle= dataGridViewCellStyle2;
    Grid.EditMode= DataGridViewEditMode.EditOnEnter;
    Grid.EnableHeadersVisualStyles= false;
    Grid.Font= new Font(Baza.Polje,12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
    Grid.Location= new Point(0, 75);
    Grid.Name= Baza.nGrid;
    Grid.ReadOnly= true;
    Grid.RowHeadersVisible= false;
    Grid.RowHeadersWidth= 25;
    Grid.RowTemplate.Height = 24;
    Grid.Size= new Size(964, 436);
    Grid.TabIndex= 1;
	  Grid.UserDeletingRow += new DataGridViewRowCancelEventHandler(GridUserDeletingRow);
    // spremiBtn;
    spremiBtn.Anchor= AnchorStyles.Bottom;
    spremiBtn.BackColor= Color.Transparent;
    spremiBtn.ButtonColor= 0;
    spremiBtn.ButtonSize= 0;
    spremiBtn.DialogResult= DialogResult.None;
    spremiBtn.Font= new Font(Baza.Polje,12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
    spremiBtn.ForeColor= Color.Black;
    spremiBtn.Location= new Point(212, 532);
    spremiBtn.Name= Baza.nButton2;
    spremiBtn.Size= new Size(100, 30);
    spremiBtn.TabIndex= 7;
    spremiBtn.Text= Baza.Spremi1;
	  spremiBtn.Click += new EventHandler(Spremi);

    // izlazBtn;
    izlazBtn.Anchor= ((AnchorStyles.Bottom | AnchorStyles.Right));
    izlazBtn.BackColor= Color.Transparent;
    izlazBtn.ButtonColor= 0;
    izlazBtn.ButtonSize= 0;
    // DialogResult.Cancel lets this button close the modal dialog without a click handler.
    izlazBtn.DialogResult= DialogResult.Cancel;
    izlazBtn.Font= new Font(Baza.Polje,12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
    izlazBtn.ForeColor= Color.Black;
    izlazBtn.Location= new Point(629, 532);
    izlazBtn.Name= Baza.nButton1;
    izlazBtn.Size= new Size(120, 30);
    izlazBtn.TabIndex= 5;
    izlazBtn.Text= Baza.IspisBtn;

    // PlnOstva;
    AutoScaleBaseSize= new Size(7, 19);
    ClientSize= new Size(963, 578);
    Controls.Add(spremiBtn);
    Controls.Add(panel1);
    Controls.Add(Grid);
    Controls.Add(izlazBtn);
    Font= new Font(Baza.Polje,12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
    helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
    Name= Baza.PNaTitle;
    helpProvider.SetShowHelp(this,true);
    StartPosition= FormStartPosition.CenterScreen;
    Text= Baza.PNTitle;
    Load += new EventHandler(Pocetak);
    panel1.ResumeLayout(false);
    Grid.EndInit();
    ResumeLayout(false);

  }
  
  [STAThread]
  public static DialogResult Run() {
    // Opens the form modally for the single form, with kons left at 0.
    PlnOstva f= new PlnOstva();
    return f.ShowDialog();
  }
  
  /// <summary>
  /// Konsolidirano is set before ShowDialog, so kons, the heading and the date list are ready
  /// before Load runs Pocetak.
  /// </summary>
  public static DialogResult Konsolidirani() {
    PlnOstva f= new PlnOstva();
     f.Konsolidirano = true;
    return f.ShowDialog();
  }
  
  private void Pocetak(object sender, EventArgs e) {
    // The fill condition is appended once per form; the Delete handler in ProcessCmdKey later
    // refills through this same command text.
    tPlnost.SelectCmnd.CommandText+=Baza.PNFILL;
    tPlnost.Da.Fill(Plnostva.Table);
    // The grid stays bound only long enough to assign ColArray, then it is unbound; Prikaz binds
    // it again once a date has loaded.
    Grid.DataSource= Plnostva;
    Grid.ColArray= new string[] {Baza.pgszaglava, Baza.pglopis, Baza.pgdatum, Baza.SawAktiva, Baza.SawPasiva, Baza.pgrazlika} ;
    Grid.DataSource= null;
    Grid.RowHeadersVisible= true;
    // From here on, cells are edited only after F2.
    Grid.EditMode= DataGridViewEditMode.EditOnF2;
    Grid.ReadOnly= false;
  }
  // Keydown for the date combobox
  private void PNKeyDown(object sender, KeyEventArgs e) {
    // F5 runs the same load as leaving the panel, but with nastati set so existing rows are
    // recomputed.
    if (e.KeyCode == Keys.F5) {
      nastati = true;
      Prikaz(this, e);
      nastati = false;
    }
  }
  // Keydown for the comboboxes
  protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
    
    // While the date box has focus, Delete is swallowed whether or not the user confirms, so it
    // never edits the date text.
    bool handled= false;
	 	
    if (Datum.Focused)		{			
       if (msg.WParam.ToInt32() == (int) Keys.Delete)				{
	    if (Javi.Poruka(Poruka.Pitanje, Baza.PNMsg + Datum.Text) == DialogResult.Yes) {
	      DateTime brisi;
	      // Stored rows are deleted only when the text parses as a date, but the table and date
	      // list are reloaded after any Yes.
	      if (DateTime.TryParse(Datum.Text, out brisi)) {
	        Data.ExecuteCommand(Baza.PNCmd+brisi.ToString(Baza.DatumF)+Baza.PNKons+kons+Baza.Desni1);
	      }
	      Plnostva.Table.Clear();
	      tPlnost.Da.Fill(Plnostva.Table);
		    Datum.Items.Clear();
	      Data.ListaDatuma(Baza.DatumiP,ref Datum,Baza.Dassduza+kons+Baza.Desni1);
			  Datum.Invalidate();
	    }
		 handled= true;
       }		
     }
	   
    return handled;
  }



  private void Prikaz(object sender, EventArgs e) {
    // Returns without loading when the exit button has focus.
    if (izlazBtn.Focused) return;
    Grid.DataSource= null;
    Cursor= Cursors.WaitCursor;
    Grid.Refresh();
    try {
	// The date is parsed and written back in the standard format, so every filter and query below
	// sees the same text; a date that cannot be parsed shows a message and refocuses the box.
	dt= Convert.ToDateTime(Datum.Text);
        Datum.Text= dt.ToString(Baza.DatumF);
    } catch {
      Javi.Poruka(Baza.PNRez); Datum.Focus(); return;  
    }
    Plnostva.RowFilter= Baza.PNFilter+Datum.Text+Baza.PNKons+kons+Baza.Desni1;
    // The single form reads balances from the bilanca table, and the consolidated form from its
    // own table; either way Saldo ends up sorted by account number.
    if (kons == 0) {
      // Read bilanca and populate Saldo DataView
      StringBuilder s= new StringBuilder();
      s.Append(Baza.SeldPocBil);
      s.Append(Baza.TSaldo);
      s.Append(Baza.TBKonta);
      s.Append(Baza.TGiD+Datum.Text+Baza.Desni1);
      tbilanca.Da.SelectCommand.CommandText= s.ToString();
      tbilanca.Table.Clear();
      tbilanca.Da.Fill(tbilanca.Table);
      Saldo= new DataView(tbilanca.Table);
      Saldo.Sort= Baza.pbrkonta;
    }
   
    else {
      StringBuilder s= new StringBuilder();
      s.Append(Baza.SeldPocKBil);
      s.Append(Baza.SeldObrKBil);
      s.Append(Baza.TGiD+Datum.Text+Baza.Desni1);
      tkonsbil.Da.SelectCommand.CommandText= s.ToString();
      tkonsbil.Table.Clear();
      tkonsbil.Da.Fill(tkonsbil.Table);
      Saldo= new DataView(tkonsbil.Table);
      Saldo.Sort= Baza.pbrkonta;
   } 
    // With no balances for the date nothing is built, and the method returns with the grid still
    // unbound.
    if (Saldo.Count == 0) {
      Javi.Poruka(Baza.PNPoruka+Datum.Text);
      Datum.Focus(); return;
    }	  
     
    // Rows are built only when none are stored for this date and form.
    if (Plnostva.Count == 0) Radi();
   
    // The plan and current columns are zeroed and then refilled from the plan and the balances;
    // the previous-year column keeps its value, because Citajprethodno is not called here.
    if (nastati) {
      foreach (DataRowView row in Plnostva) {
        row.BeginEdit();
        row[Baza.strPSaldo]= 0;
        row[Baza.strPSnovi]= 0;
        row.EndEdit();
      }
      Citaj();
      Izlaz();
    }
    Cursor= Cursors.Default;
    Grid.DataSource= Plnostva;
  }
  
  /// <summary>
  /// Plan first: if Citaj finds no plan for the year, nothing else is read. Previous-year values
  /// and balances are then merged into the same rows.
  /// </summary>
  private void Radi() { // Read for the first time
    if (!Citaj()) {
      Datum.Focus(); return;
    }
    Citajprethodno();
    Izlaz();
    // Only the consolidated form drops rows that match the PNNule filter after building.
    if (kons == 1) {
    // delete zero rows
      Plnostva.RowFilter= Baza.PNNule+Datum.Text+Baza.PNKons+kons+Baza.Desni1;
      while (Plnostva.Count > 0) {
        // Deleting index 0 on each pass works because a deleted row drops out of the filtered
        // view, which shrinks Count.
        Plnostva[0].Delete();
      }
       // The filter is set back to the chosen date and form so the grid shows those rows again.
       Plnostva.RowFilter= Baza.PNFilter+Datum.Text+Baza.PNKons+kons+Baza.Desni1;
    }
  }
  
  private bool Citaj() {
    int godina= dt.Year;
    // The year and date are appended to the captured base text, so repeated calls do not
    // accumulate conditions.
    tfinplan.SelectCmnd.CommandText= strcmd+Baza.Finnal+godina+Baza.Finnalpit+Datum.Text+Baza.DESNI2;
	  tfinplan.Table.Clear();
	  Finplan.RowFilter= Baza.q;
	  tfinplan.Da.Fill(tfinplan.Table);
    Finplan.Sort= Baza.datum;
    // An empty plan for the year shows a message and returns false, which stops Radi.
    if (Finplan.Count == 0) {
      Javi.Poruka(Baza.PNFin1+godina+Baza.PNFin2);	  
      return false;
    }	  
    // Finplan is sorted by date here, so the last row holds the latest plan date. Only rows of
    // that date are used: with entries dated in March and June, only June's are used.
    DateTime date= Convert.ToDateTime(Finplan[Finplan.Count-1][Baza.datum]);
    Finplan.RowFilter= Baza.PNFilter+date.ToString(Baza.DatumF)+Baza.Desni1;
    Finplan.Sort= Baza.brojkonta;
    foreach (DataRowView r in Finplan) {
      // Type 1 is folded into type 2 before the key is built, so both land on one statement row;
      // the plan row itself is changed too.
      if (Convert.ToInt16(r[Baza.tskonta]) == 1) r[Baza.tskonta]= 2; 
      fs[0]= r[Baza.tskonta];  fs[1]= r[Baza.pbrkonta];
      // Find searches only rows that pass Plnostva's current filter, so matching stays within the
      // chosen date and form. A two-value key needs Plnostva's sort to name two columns in that
      // order.
      int i= Plnostva.Find(fs);
      if (i < 0) {
            row= Plnostva.AddNew(); row.BeginEdit();
	  row[Baza.pbrkonta]= r[Baza.pbrkonta];
	  row[Baza.tsoznaka]= r[Baza.tsoznaka];
	  row[Baza.nazstavke]= r[Baza.nazstavke];
	  row[Baza.tskonta]= r[Baza.tskonta];
	  row[Baza.Tkons]= kons;
	  row[Baza.datum]= dt;
	  row[Baza.strPSaldo]= r[Baza.strPSaldo];  
	  row.EndEdit();	
      }
      else {
         row= Plnostva[i]; row.BeginEdit();
	       row[Baza.strPSaldo]= r[Baza.strPSaldo];  
	       row.EndEdit();
       }
    } 
    return true;
  }
  
  private void Citajprethodno() { // Join data for previous year
    int prethodnagod= dt.Year-1;
    TPlnostva tprethod= new TPlnostva();
    DataView prethodana= new DataView(tprethod.Table);
    tprethod.SelectCmnd.CommandText+= Baza.PTF1+prethodnagod+Baza.PTF2;
    tprethod.Da.Fill(tprethod.Table);
    // An empty previous year only warns, and the loop then adds nothing.
    if (prethodana.Count == 0) 
          Javi.Poruka(Baza.PNFinP+prethodnagod+Baza.PNFin3);
    foreach (DataRowView r in prethodana) {
      if (Convert.ToInt16(r[Baza.tskonta]) == 1) r[Baza.tskonta]= 2; 
      fs[0]= r[Baza.tskonta];  fs[1]= r[Baza.pbrkonta];
      int i= Plnostva.Find(fs);
      if (i < 0) {
          row= Plnostva.AddNew(); row.BeginEdit();
	  row[Baza.pbrkonta]= r[Baza.pbrkonta];
	  row[Baza.tsoznaka]= r[Baza.tsoznaka];
	  row[Baza.nazstavke]= r[Baza.nazstavke];
	  row[Baza.tskonta]= r[Baza.tskonta];
	  row[Baza.Tkons]= kons;
	  row[Baza.datum]= dt;
	  // Last year's current value becomes this row's previous-year value.
	  row[Baza.strPProsla]= r[Baza.strPSnovi];  
	  row.EndEdit();		
      }
      else {
         row= Plnostva[i]; row.BeginEdit();
	 row[Baza.strPProsla]= r[Baza.strPSnovi];  
	 row.EndEdit();
      }
    } 
  }
  // Here new block for account start with three
  private void Izlaz() {
    // The balances are exported first, through the routine matching the form, before any rows are
    // merged.
    if (kons== 0 ) VkExcel.Saldo(Saldo);
    else  VkExcel.KonsolSaldo(Saldo);
    object[] fs= new object[2];
    foreach (DataRowView r in Saldo) {
      // The first character of the account number picks the class; an account starting with the
      // separator has no class (0) and is left to the separator test below.
      string smz= r[Baza.pbrkonta].ToString().Substring(0,1);
      // Convert.ToInt16 throws when the first character is neither a digit nor the separator.
      int mz= smz == Baza.pSlash ? 0 : Convert.ToInt16(smz);
      
      // Classes 1 and 2, and any account whose second character is the separator, are skipped.
      // Substring(1,1) needs an account number of at least two characters.
      if ((mz < 3 && smz != Baza.pSlash) || r[Baza.pbrkonta].ToString().Substring(1,1) == Baza.pSlash) continue;
      // Of the accounts starting with the separator only the KUF ones reach the statement.
      if (smz == Baza.pSlash && r[Baza.pbrkonta].ToString().Substring(0,3) != Baza.pKUF) continue;

      // Classes 3 and 4, and the KUF accounts (class 0), keep this default type.
      string tso= Baza.pIzlaz;
      switch(mz) {
        case 5:
          tso= Baza.pAmat;
          break;
        case 6:
          tso= Baza.pPasive;
          break;
        case 7:
          tso= Baza.pPasive;
          break;
        case 8:
          tso= Baza.pAktiva;
          break;
        case 9:
          tso= Baza.pAktivaU;
          break;
      }	 
      fs[0]= tso;  fs[1]= r[Baza.pbrkonta].ToString();
      int i= Plnostva.Find(fs);
      if (i == -1) {
           row= Plnostva.AddNew(); row.BeginEdit();
	 row[Baza.pbrkonta]= r[Baza.pbrkonta];
	 row[Baza.tsoznaka]= r[Baza.tsoznaka];
	 // Rows created from balances get 0 as their item name.
	 row[Baza.nazstavke]= 0;
	 row[Baza.tskonta]= tso;
	 row[Baza.Tkons]= kons;
	 row[Baza.datum]= dt; 
     }
     else {
         row= Plnostva[i]; row.BeginEdit();
     }
     // Classes below 6 keep the balance's sign, and higher classes are negated. A class 4 balance
     // of 1200 stores 1200; a class 7 balance of 1200 stores -1200.
     if (mz < 6) {
              row[Baza.strPSnovi]= r[Baza.pSaldo];
     }
     else {
              row[Baza.strPSnovi]= -Convert.ToDouble(r[Baza.pSaldo]);
     }
     // Class 9 instead stores the negated strPPsaldo, overwriting the value set just above;
     // EndEdit then closes both new and found rows.
     if (mz == 9) row[Baza.strPSnovi]= -Convert.ToDouble(r[Baza.strPPsaldo]);							 						  row.EndEdit();					
    }								
  }
  // GRID EVENT
  private void GridUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
	
	// The grid's empty placeholder row needs no confirmation.
	if (e.Row.IsNewRow) return;
	if (MessageBox.Show(Baza.e7Msg,Baza.e7Title,MessageBoxButtons.YesNo) == DialogResult.No) e.Cancel= true;
 }
  // data saved on event
   private void Spremi(object sender, EventArgs e){     
     // Rows of this form matching the PNBrisi filter are deleted before the update, so the update
     // removes them from the database.
     Plnostva.RowFilter= Baza.PNBrisi+kons+Baza.Desni1; 
     while (Plnostva.Count > 0) { Plnostva[0].Delete(); }
     Plnostva.RowFilter= Baza.q; 
     // Update writes every pending change in the table, not only the rows of the shown date.
     tPlnost.Da.Update(tPlnost.Table);
     // Moving focus to the exit button makes Prikaz return early if it is triggered while that
     // button is focused.
     izlazBtn.Focus();
   }
   }
  }
