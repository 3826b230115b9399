/*
 * A dialog that loads rows through a query built from the combo selection and date, copies them
 * into an editable grid, and on save turns the grid rows into rows of a second table. The header
 * panel's Leave handler fills the grid, the grid's Leave handler prunes it, and Save reads it, so
 * Save sees only what those handlers produced. The three string fields set by the combo handler
 * carry the selection's text values into Save. Before the writes, Save previews a report and
 * creates a PDF.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace Altetro
{
  public class DotuNaravi : Form
  {
    private IContainer components;
    private ExitBtn btn_Otkazi;
    private Panel panel2;
    private Label label1;
    private Label label2;
    private TextBox txt_Mth;
    private ComboBox cmb_rbt;
    private HelpProvider helpProvider1;
    private SaveBtn btn_Snimi;
    private Label label3;
    private DateEdit txt_Datum;
    private TKorisnik mKorisnik;
    private DataView aKorisnik;
    private myGridView dgl_Bank;
    private TNeopo mNeopo;
    private DataView aNeopo;
    /// <summary>
    /// Set only by cmb_rbt_SelectedIndexChanged and read in btn_Snimi_Click; selection indexes
    /// above 6 leave them unchanged.
    /// </summary>
    private string vrstr_sadrzaja;
    private string optina_neopo;
    private string vr_posl_dok;

    public DotuNaravi()
    {
      mNeopo = new TNeopo();
      Data.AddTableColumns(mNeopo.Table, Y.qVse);
      aNeopo = new DataView( mNeopo.Table );
      aNeopo.Sort = Y.qRbS;

      mKorisnik = new TKorisnik();
      aKorisnik = new DataView(mKorisnik.Table);

      InitializeComponent();
      this.Text = Y.qTit + User.Naziv + Y.qZav;
      this.helpProvider1.HelpNamespace = User.WebHelp + Y.qWEB;

      txt_Datum.Value = System.DateTime.Now;

      String tmp = DateTime.Now.ToString ("dd.MM.yyyy");
      // Positions 3-4 of "dd.MM.yyyy" are the month and 8-9 the last two year digits, so month 3
      // of a year ending in 24 gives "0324".
      txt_Mth.Text = tmp.Substring( 3,2 ) + tmp.Substring( 8,2 );

      String[] pom_str = (string[])aKorisnik.Table.Columns[Y.qPrZa].ExtendedProperties[Y.qzahp];
      cmb_rbt.Items.AddRange (pom_str);
      // This raises the change handler, which moves the selection to 3, so the three fields
      // already hold their case-3 values when the form opens.
      cmb_rbt.SelectedIndex = 0;


      this.dgl_Bank.DataSource = aNeopo;
      this.dgl_Bank.ReadOnly = false;
      this.dgl_Bank.ExitTo = btn_Snimi;
      this.dgl_Bank.ColArray = new String []{Y.qRbN, Y.qSif, Y.qNg10, Y.qIzn, Y.qNaIz};
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose (disposing);
    }


    private void InitializeComponent()
    {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.components = new System.ComponentModel.Container();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_Datum = new Altetro.DateEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_Mth = new System.Windows.Forms.TextBox();
			this.cmb_rbt = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.btn_Snimi = new Altetro.SaveBtn();
			this.dgl_Bank = new Altetro.myGridView();
			this.btn_Otkazi = new Altetro.ExitBtn();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgl_Bank)).BeginInit();
			this.SuspendLayout();
			// panel2
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.txt_Datum);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.txt_Mth);
			this.panel2.Controls.Add(this.cmb_rbt);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(551, 111);
			this.panel2.TabIndex = 0;
			this.panel2.Leave += new System.EventHandler(this.panel2_Leave);
			// label3
			this.label3.Location = new System.Drawing.Point(138, 82);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(175, 19);
			this.label3.TabIndex = 4;
			this.label3.Text = "Vreme nastanka preciz. otpada ustanove :";
			// txt_Datum
			this.txt_Datum.Day = 1;
			this.txt_Datum.Flags = 65536;
			this.txt_Datum.Location = new System.Drawing.Point(317, 78);
			this.txt_Datum.Month = 1;
			this.txt_Datum.Name = "txt_Datum";
			this.txt_Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.txt_Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.txt_Datum.Size = new System.Drawing.Size(95, 26);
			this.txt_Datum.TabIndex = 5;
			this.txt_Datum.Text = "01.01.2000";
			this.txt_Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txt_Datum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.txt_Datum.Year = 2000;
			// label1
			this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(70, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(239, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Asort. ko: Opštine:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// txt_Mth
			this.txt_Mth.Location = new System.Drawing.Point(281, 45);
			this.txt_Mth.Name = "txt_Mth";
			this.txt_Mth.Size = new System.Drawing.Size(42, 26);
			this.txt_Mth.TabIndex = 3;
			this.txt_Mth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// cmb_rbt
			this.cmb_rbt.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cmb_rbt.ForeColor = System.Drawing.Color.Blue;
			this.cmb_rbt.Location = new System.Drawing.Point(309, 8);
			this.cmb_rbt.Name = "cmb_rbt";
			this.cmb_rbt.Size = new System.Drawing.Size(139, 30);
			this.cmb_rbt.TabIndex = 1;
			this.cmb_rbt.SelectedIndexChanged += new System.EventHandler(this.cmb_rbt_SelectedIndexChanged);
			// label2
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(1, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(548, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "Otpad nastao u postupku pružanja komunalnih usluga od opštih interesa";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// btn_Snimi
			this.btn_Snimi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Snimi.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_Snimi.Location = new System.Drawing.Point(98, 511);
			this.btn_Snimi.Name = "btn_Snimi";
			this.btn_Snimi.Size = new System.Drawing.Size(120, 30);
			this.btn_Snimi.TabIndex = 2;
			this.btn_Snimi.Text = "Snimi";
			this.btn_Snimi.Click += new System.EventHandler(this.btn_Snimi_Click);
			// dgl_Bank
			this.dgl_Bank.AdjustWidth = 0;
			this.dgl_Bank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dgl_Bank.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.dgl_Bank.ColArray = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgl_Bank.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgl_Bank.ColumnHeadersHeight = 24;
			this.dgl_Bank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgl_Bank.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgl_Bank.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgl_Bank.EnableHeadersVisualStyles = false;
			this.dgl_Bank.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgl_Bank.Location = new System.Drawing.Point(0, 113);
			this.dgl_Bank.Name = "dgl_Bank";
			this.dgl_Bank.ReadOnly = true;
			this.dgl_Bank.RowHeadersVisible = false;
			this.dgl_Bank.RowHeadersWidth = 25;
			this.dgl_Bank.Size = new System.Drawing.Size(551, 378);
			this.dgl_Bank.TabIndex = 1;
			this.dgl_Bank.TabStop = false;
			this.dgl_Bank.Leave += new System.EventHandler(this.dgl_Bank_Leave);
			// btn_Otkazi
			this.btn_Otkazi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Otkazi.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_Otkazi.Location = new System.Drawing.Point(352, 511);
			this.btn_Otkazi.Name = "btn_Otkazi";
			this.btn_Otkazi.Size = new System.Drawing.Size(120, 30);
			this.btn_Otkazi.TabIndex = 3;
			this.btn_Otkazi.Text = "&Izlaz";
			// DotuNaravi
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(551, 559);
			this.Controls.Add(this.btn_Snimi);
			this.Controls.Add(this.dgl_Bank);
			this.Controls.Add(this.btn_Otkazi);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DotuNaravi";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Unos dnevne prethodne evidencije o otpadu iz delatnosti";
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgl_Bank)).EndInit();
			this.ResumeLayout(false);
		}

    [STAThread()]
    public static DialogResult Run()
    {
      DotuNaravi f = new DotuNaravi();
      return f.ShowDialog();
    }

    private void cmb_rbt_SelectedIndexChanged (Object sender, EventArgs e)
    {
      // Setting SelectedIndex to 3 re-enters this handler, which then takes case 3, so indexes 0
      // and 1 end up as 3.
      switch (cmb_rbt.SelectedIndex) {
        case 0:
          cmb_rbt.SelectedIndex = 3;
          break;
        case 1:
          cmb_rbt.SelectedIndex = 3;
          break;
        case 2:
          vrstr_sadrzaja = Y.j9;
          optina_neopo = Y.k9;
          vr_posl_dok = Y.l9;
          break;
        case 3:
          vrstr_sadrzaja = Y.j9;
          optina_neopo = Y.m9;
          vr_posl_dok = Y.l9;
          break;
        case 4:
          vrstr_sadrzaja = Y.n9;
          optina_neopo = Y.o9;
          vr_posl_dok = Y.p9;
          break;
        case 5:
          vrstr_sadrzaja = Y.q9;
          optina_neopo = Y.r9;
          vr_posl_dok = Y.s9;
          break;
        case 6:
          vrstr_sadrzaja = Y.t9;
          optina_neopo = Y.u9;
          vr_posl_dok = Y.v9;
          break;
      }
    }

    private void panel2_Leave(Object sender, EventArgs e)
    {
      // The selected index goes into the query text as a number, and the date filter is appended
      // only for index 2.
      StringBuilder cst = new StringBuilder (Y.s);
      cst.Append (Y.f);
      cst.Append (Y.w9);
      cst.Append (Y.sbR + this.cmb_rbt.SelectedIndex.ToString() +Y.sqS);
      if (cmb_rbt.SelectedIndex == 2)
        cst.Append (Y.sUMTh + txt_Datum.Value.ToString ("dd.MM.yyyy") + Y.sqS);
      this.mKorisnik.Da.SelectCommand.CommandText = cst.ToString();
      // Clearing only when rows exist; Fill then loads the new result.
      if( aKorisnik.Count > 0 )
        mKorisnik.Table.Clear();
      this.mKorisnik.Da.Fill (mKorisnik.Table);

      if( aNeopo.Count > 0 )
        mNeopo.Table.Clear();
      // Grid rows are rebuilt from scratch and numbered from 1 in the order the loaded rows
      // appear.
      int rbrt = 0;
      foreach( DataRowView drv in aKorisnik )
      {
        DataRowView row = aNeopo.AddNew();
        row.BeginEdit();
        row[Y.qRbr] = ++rbrt;
        row[Y.qDtm] = this.txt_Datum.Value;
        row[Y.qRbS] = drv[Y.qNaKo];
        row[Y.qIzn] = drv[Y.qIzn];
        row[Y.qNaIz] = drv[Y.qNaIz];
        row[Y.qMst] = Y.jedbrA;
        row[Y.qIz6] = drv[Y.qIz7];
        row[Y.qDoK] = Y.qqCL;
        row[Y.qBrD] = this.txt_Mth.Text;
        row[Y.qOp] = User.Op;
        row.EndEdit();
      }
    }

    private void dgl_Bank_Leave(Object sender, EventArgs e)
    {
      int n = 0;
      // Deleting a row shifts later rows down to index n, so n advances only past kept rows;
      // values 0,5,0 delete the first, keep 5 at index 0, then delete the last.
      while (n < aNeopo.Count) {
        if (Convert.ToDouble(aNeopo[n][Y.qIz6]) == 0.0)
          aNeopo[n].Delete();
        else
          n++;
      }
    }

    private void btn_Snimi_Click(Object sender, EventArgs e)
    {
      // The same padded number is written as the document number of every generated row.
      int bz = Data.Rb(Y.ttG, Y.ciK);
      string s = Udf.LeadSpace(bz.ToString(),5);
      TGk gk = new TGk();
      Data.AddTableColumns(gk.Table, Y.qVse);
      DataView aaGk = new DataView( gk.Table );
      int i = 0;
      foreach( DataRowView drv in aNeopo )
      {
        // The text is cut to 30 characters by Udf.MaxLength before it is stored.
        string naz_nepo = this.vrstr_sadrzaja + drv[Y.qRbS].ToString().Trim();
        DataRowView row = aaGk.AddNew();
        row.BeginEdit();
        row[Y.qVrG] = Y.ckN;
        row[Y.qDtm] = drv[Y.qDtm];
        row[Y.qBrD] = s;
        row[Y.qRbr] = ++i;
        row[Y.qNai] = Udf.MaxLength (naz_nepo,30);
        row[Y.qOpO] = this.optina_neopo;
        row[Y.qIz7] = drv[Y.qIz6];
        row[Y.qPPD] = this.vr_posl_dok;
        row[Y.qcHo] = Y.z;
        row[Y.qOp] = User.Op;
        row.EndEdit();
      }
      // The report preview and PDF are created before either table is written; mNeopo is saved
      // only when the selection is not index 2.
      GkTemRep r = new GkTemRep(aaGk);
      r.Preview();
      r.CreatePdfFile();
      gk.Da.Update( gk.Table );
      if (this.cmb_rbt.SelectedIndex != 2)
        this.mNeopo.Da.Update (mNeopo.Table);
      this.Close();
    }
  }
}
