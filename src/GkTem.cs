/*
 * Edits the journal rows of one document in a grid, prints the document and writes the changes
 * back to the database. The document is chosen by the number and date in the top panel. Leaving
 * the panel reloads tGk through the stored base SELECT with a WHERE clause added, and new grid
 * rows get their defaults from the binding manager's position event. The konto, customer and
 * supplier tables are loaded once in the constructor and serve the lookups during editing.
 * Entering the print button drops zero-amount rows and renumbers; clicking it prints, saves,
 * clears and moves to the next number.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Firebird = FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
  public partial class GkTem : Form
  {
    //
    // Private data members.
    //
    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private BrojEdit brojEdit1;
    private DateEdit dateEdit1;
    private myGridView dataGridView1;
    private PrintBtn btnPrint;
    private ExitBtn exitButton;
    private Label label23;
    private Label label24;
    private MyToolTip myToolTip;
    private HelpProvider helpProvider1;
    private CheckBox cbNal;
    private TGk tGk;
    private DataView dvGk;
    DataRowView drv;
    private System.Windows.Forms.BindingManagerBase bmGk;
    /// <summary>
    /// Base SELECT text is kept unchanged, so each reload adds its WHERE clause to it and not to
    /// text that is already filtered.
    /// </summary>
    private string gkSelect;
    private TKonto tKonto;
    private DataView dvKonto;
    private TKupci tKupci;
    private DataView dvKupci;
    private TDobav tDobav;
    private DataView dvDobav;
    /// <summary>
    /// Konto put into each new row; it starts at Default.NalKonto and then follows the konto of the
    /// last row whose column 5 was entered.
    /// </summary>
    private string prevKonto;
    /// <summary>
    /// The grid shows colBest when cbNal is checked at load time and colNal otherwise.
    /// </summary>
    private string[] colNal;
    private string[] colBest;

    //
    // Constructor.
    //
    public GkTem()
    {
      tGk = new TGk();
			Data.AddTableColumns(tGk.Table, new string[] {Tpor.TT});
      dvGk = new DataView(tGk.Table);
      gkSelect = tGk.Da.SelectCommand.CommandText;
      tKonto = new TKonto();
      tKonto.Da.Fill(tKonto.Table);
      dvKonto = new DataView(tKonto.Table);
      // dvKonto.Find in DataGridView1_CellEnter searches by this sort key, and Find needs a sort
      // to be set.
      dvKonto.Sort = Konto.Konto;
      tKupci = new TKupci();
      tKupci.Da.Fill(tKupci.Table);
      dvKupci = new DataView(tKupci.Table);
      tDobav = new TDobav();
      tDobav.Da.Fill(tDobav.Table);
      dvDobav = new DataView(tDobav.Table);
      // Position changes on dvGk drive the defaults filled into new rows in BmGk_PositionChanged.
      bmGk = this.BindingContext[dvGk];
      bmGk.PositionChanged += new EventHandler(BmGk_PositionChanged);
      InitializeComponent();
      this.Text = Opcina() + User.Naziv + Activity;
      // Print stays disabled unless User.Valid.
      if (User.Valid) btnPrint.Enabled = true;
      helpProvider1.HelpNamespace = User.WebHelp + "DokumentTem.htm";
      dateEdit1.RangeMin = Convert.ToDateTime(User.PrviPrvi);
      dateEdit1.RangeMax = Convert.ToDateTime(User.KrajGodine);
			dataGridView1.ReadOnly = false;
			dataGridView1.ExitTo = btnPrint;
			dataGridView1.AdjustWidth = 1;
      colNal = new string[] { NalStavka.RedniBroj, NalStavka.Opis, NalStavka.Konto, NalStavka.Duguje, NalStavka.Potrazuje, NalStavka.Partner };
      colBest = new string[] { NalStavka.RedniBroj, NalStavka.Konto, NalStavka.Konto2, NalStavka.Partner, NalStavka.Duguje, NalStavka.Kolicina, NalStavka.Jedinica };
      // Proposes the next document number and today's date; rows are loaded only once the panel is
      // validated.
      brojEdit1.Value = Data.Rb(Tpor.GK, Tpor.BrDok);
      dateEdit1.Value = DateTime.Now;
      prevKonto = Default.NalKonto;
    }


    protected override void Dispose(bool disposing)
    {
      if ( disposing && this.components != null )
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.panel1 = new System.Windows.Forms.Panel();
      this.cbNal = new System.Windows.Forms.CheckBox();
      this.brojEdit1 = new Altetro.BrojEdit();
      this.dateEdit1 = new Altetro.DateEdit();
      this.label24 = new System.Windows.Forms.Label();
      this.dataGridView1 = new Altetro.myGridView();
      this.btnPrint = new Altetro.PrintBtn();
      this.exitButton = new Altetro.ExitBtn();
      this.label23 = new System.Windows.Forms.Label();
      this.myToolTip = new Altetro.MyToolTip(this.components);
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // panel1
      this.panel1.Controls.Add(this.cbNal);
      this.panel1.Controls.Add(this.brojEdit1);
      this.panel1.Controls.Add(this.dateEdit1);
      this.panel1.Controls.Add(this.label24);
      this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(609, 80);
      this.panel1.TabIndex = 0;
      this.panel1.Validated += new System.EventHandler(this.Panel1_Validated);
      // cbNal
      this.cbNal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.cbNal.Location = new System.Drawing.Point(216, 52);
      this.cbNal.Name = "cbNal";
      this.cbNal.Size = new System.Drawing.Size(192, 24);
      this.cbNal.TabIndex = 2;
      this.cbNal.TabStop = false;
      this.cbNal.Text = "Nalog";
      // brojEdit1
      this.brojEdit1.Location = new System.Drawing.Point(297, 16);
      this.brojEdit1.MaxLength = 5;
      this.brojEdit1.Name = "brojEdit1";
      this.brojEdit1.Size = new System.Drawing.Size(47, 29);
      this.brojEdit1.TabIndex = 0;
      this.brojEdit1.Text = "";
      this.brojEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // dateEdit1
      this.dateEdit1.Flags = 65536;
      this.dateEdit1.Location = new System.Drawing.Point(440, 16);
      this.dateEdit1.Name = "dateEdit1";
      this.dateEdit1.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.dateEdit1.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.dateEdit1.Size = new System.Drawing.Size(97, 29);
      this.dateEdit1.TabIndex = 0;
      this.dateEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // label24
      this.label24.Location = new System.Drawing.Point(67, 20);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(448, 23);
      this.label24.TabIndex = 1;
      this.label24.Text = "Br. :                        od:        . 20";
      // dataGridView1
      this.dataGridView1.AdjustWidth = 0;
      this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
      this.dataGridView1.ColArray = null;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView1.ColumnHeadersHeight = 26;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridView1.EnableHeadersVisualStyles = false;
      this.dataGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dataGridView1.Location = new System.Drawing.Point(0, 80);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowHeadersVisible = false;
      this.dataGridView1.RowHeadersWidth = 25;
      this.dataGridView1.RowTemplate.Height = 24;
      this.dataGridView1.Size = new System.Drawing.Size(609, 408);
      this.dataGridView1.TabIndex = 1;
      this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellEnter);
      this.dataGridView1.ColKeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
      // btnPrint
      this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
      this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnPrint.Location = new System.Drawing.Point(122, 521);
      this.btnPrint.Mod = 0;
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.PreviewText = "";
      this.btnPrint.PrintText = "";
      this.btnPrint.Simplex = false;
      this.btnPrint.Size = new System.Drawing.Size(120, 30);
      this.btnPrint.TabIndex = 2;
      this.btnPrint.Text = "";
      this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
      this.btnPrint.Enter += new System.EventHandler(this.BtnPrint_Enter);
      // exitButton
      this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.exitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.exitButton.Location = new System.Drawing.Point(353, 521);
      this.exitButton.Name = "exitButton";
      this.exitButton.Size = new System.Drawing.Size(120, 30);
      this.exitButton.TabIndex = 3;
      this.exitButton.Text = "Izlaz";
      // label23
      this.label23.BackColor = System.Drawing.Color.LemonChiffon;
      this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label23.Location = new System.Drawing.Point(0, 489);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(609, 17);
      this.label23.TabIndex = 4;
      // GkTem
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(609, 566);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.exitButton);
      this.Controls.Add(this.label23);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "GkTem";
      this.helpProvider1.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "GkTem";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);

    }


    [STAThread]
    public static DialogResult Run()
    {
      GkTem g = new GkTem();
      // Shown modally; the result is whatever the dialog closed with, which is Cancel from the
      // exit button.
      return g.ShowDialog();
    }
    //
    // Event handlers.
    //
    private void Panel1_Validated(object sender, EventArgs e)
    {
      // Moving from the panel to the exit button skips the reload.
      if (exitButton.Focused) return;
      // Rows from a previous load are cleared so Fill does not mix two documents.
      if (dvGk.Count > 0) tGk.Table.Clear();
      tGk.Da.SelectCommand.CommandText = gkSelect + " WHERE br=@br AND datum=@datum";
      // Old parameters are removed before new ones are added, so repeated validations never leave
      // two @br or @datum entries on the command.
      if (tGk.Da.SelectCommand.Parameters.Contains("@br")) tGk.Da.SelectCommand.Parameters.RemoveAt("@br");
      if (tGk.Da.SelectCommand.Parameters.Contains("@datum")) tGk.Da.SelectCommand.Parameters.RemoveAt("@datum");
      tGk.Da.SelectCommand.Parameters.AddWithValue("@br", brojEdit1.Text);
      // The parameter carries only the date part of dateEdit1.Value.
      tGk.Da.SelectCommand.Parameters.AddWithValue("@datum", Convert.ToDateTime(dateEdit1.Value).Date);
      tGk.Da.Fill(tGk.Table);
      if(dvGk.Count>0) numbering();
      dataGridView1.DataSource = dvGk;
      // The column set is chosen on each load, so a change to cbNal takes effect at the next
      // validation.
      if (cbNal.Checked)
      {
        dataGridView1.ColArray = colBest;
      }
      else
      {
        dataGridView1.ColArray = colNal;
      }
	  }

	  private void BmGk_PositionChanged(object sender, EventArgs e)
	  {
      // Position is -1 when the view is empty.
      if (bmGk.Position < 0) return;
      drv = dvGk[bmGk.Position];
      if (drv.IsNew)
      {
        // The new row is already counted in the view, so after 3 loaded rows it gets number 4.
        // Number, date and konto come from the panel and prevKonto, so the saved row belongs to
        // the shown document.
        drv[Gk.RedniBroj] = dvGk.Count;
        drv[Gk.KodKnjiz] = Tpor.GK;
        drv[Gk.Br] = brojEdit1.Text;
        drv[Gk.Datum] = dateEdit1.Value;
        drv[Gk.Konto] = prevKonto;
        drv[Gk.OpUnos] = User.Op;
      }
    }

    private void DataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      int col = e.ColumnIndex;
      // Column 0 is not edited; the grid is told to skip one column forward.
      if (col == 0) dataGridView1.SkipCol(1);

      // konto
      if (col == 3 || col == 5)
      {
        string naziv="?";
        string konto = drv[Konto.Konto].ToString();
        if (col == 5) konto = drv[Gk.Konto2].ToString();
        // Find returns -1 when the konto is not in dvKonto.
        int r = dvKonto.Find(konto);
        if (r > -1)
        {
          naziv = dvKonto[r][Konto.Naziv].ToString();
        }
        else
        {
          if(Javi.Poruka(Poruka.Pitanje, "Konto " + konto + " ne postoji u Vašem Kontnom Planu\n Dodajem ga ?")==DialogResult.Yes)
          {
            KontoId.AddNew(tKonto, konto);
          }
          // For an unknown konto, with or without adding it, the grid steps back one column and
          // the method returns, leaving label23 and prevKonto unchanged.
          dataGridView1.SkipCol(-1);
          return;
        }
        label23.Text = konto + "   " + naziv;
        label23.Refresh();
        // On column 5 the konto is remembered for the next new row and focus moves right with a
        // simulated key press; without cbNal one more column is skipped.
        if (dataGridView1.CurrentCell.ColumnIndex == 5)
        {
          prevKonto = drv[Gk.Konto].ToString();
          if (!cbNal.Checked) dataGridView1.SkipCol(1);
          SendKeys.Send("{RIGHT}");
        }
      }
      // partner
      if (col == 6)
      {
        // The partner column is passed over.
        dataGridView1.SkipCol(1);
        SendKeys.Send("{RIGHT}");
      }
    }

    
    private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
    {
      int col = dataGridView1.CurrentCell.ColumnIndex;

      // The value picked from a lookup is written into the text box being edited, so it lands in
      // the current cell.
      DataGridViewTextBoxEditingControl b = (DataGridViewTextBoxEditingControl)dataGridView1.EditingControl;
      
      if (col == 2)
      {
        if (e.KeyCode == Keys.F2) b.Text = KontoTrazi.Run(dvKonto);
        // The picked supplier gets User.Kpl[2] as a prefix, and the picked customer gets
        // User.Kpl[1].
        if (e.KeyCode == Keys.F3) b.Text = User.Kpl[2] + DobTrazi.Run(tDobav);
      }
      if (col == 4)
      {
        if (e.KeyCode == Keys.F2) b.Text = KontoTrazi.Run(dvKonto);
        if (e.KeyCode == Keys.F4) b.Text = User.Kpl[1] + KupTrazi.Run(tKupci);
      }
    }

    private void BtnPrint_Enter(object sender, EventArgs e)
    {
      int i = 0;
      // i advances only on kept rows, because a deleted row leaves the view and the next row moves
      // into index i. For example, with amounts 5,0,0,7, i stays at 1 while both zeros go, then
      // reaches 7.
      while (i < dvGk.Count)
      {
        if (Convert.ToDouble(dvGk[i][Gk.Iznos]) == 0)
        {
          dvGk[i].Delete();
        }
        else i++;
      }
      // Renumbering after the deletions keeps the rb values consecutive.
      numbering();
    }

    private void numbering()
    {
      int i = 1;
      foreach (DataRowView drv in dvGk)
      {
        drv.BeginEdit();
        drv[Gk.RedniBroj] = i++;
        drv.EndEdit();
      }
    }

    private void BtnPrint_Click(object sender, EventArgs e)
    {
      GkTemRep b = new GkTemRep(dvGk);
      // Mod 1 previews and any other value prints; the PDF is written in both cases.
      if (btnPrint.Mod == 1)
        b.Preview();
      else
        b.Print();
      b.CreatePdfFile();
      // Update sends inserts, edits and deletions to the database; it must run before Clear, which
      // would drop the pending changes.
      tGk.Da.Update(tGk.Table);
      tGk.Table.Clear();
      // Moves to the next document number and back to the panel, so leaving the panel loads that
      // document.
      brojEdit1.Value++;
      brojEdit1.Focus();
    }
  }
}
