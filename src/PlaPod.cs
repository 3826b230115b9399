/*
 * A modal WinForms dialog that totals one month's payroll documents and turns the totals into
 * payment orders and ledger rows. Entering a month in Mjesec and leaving the field loads that
 * period's documents into PocDok, filters the PlaDef view to it, sums the amounts into the NumEdit
 * totals via Obrac, and fills the grid table dt with refund rows. The print button reports from
 * the form. The save button first writes transfer rows through Virmani, then builds, prints and
 * stores ledger rows through KpTemRep before closing. Virmani and KpTemRep read only Obrac's
 * totals and the filtered dp, so the month must be entered before the save button is used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace Altetro
{
	public class PlaPod : Form
	{
		private System.ComponentModel.IContainer components;
	  private PrintBtn PrintBtn;
	  private SaveBtn OKBtn;
	  private ExitBtn Button3;
	  private Label label1;
	  public System.Windows.Forms.TextBox Mjesec;
	  private Label label2;
	  private Label label3;
	  public NumEdit SBRUTO;
	  private Panel panel1;
	  private Label label4;
	  private Label label5;
	  private Label label6;
	  private myGridView myGridView1;
	  public NumEdit MIO;
	  public NumEdit SMIO1;
	  public NumEdit SSTUP2;
	  public NumEdit SPOREZ;
	  private Label label7;
	  public NumEdit NETO;
	  private Panel panel2;
	  private Label label15;
	  private Label label16;
	  private Label label9;
	  private Label label8;
	  private Label label19;
	  public NumEdit ZDRA;
	  public NumEdit ZAPO;
	  public NumEdit SZDRA2;
	  public NumEdit SZDRADOP;
	  public NumEdit SPRIJEVOZ;
	  public NumEdit OZLJEDA;
	  public NumEdit SZAPO2;
	  public NumEdit SREFUND;
	  private Label label10;
	  public NumEdit ISPLATA;
	  private Panel MainPanel;
	  private MyToolTip myToolTip1;
	  private DataTable dt;
	  private System.Windows.Forms.HelpProvider helpProvider1;
	  private NumEdit Nuk;
	  private Label label11;
	  public NumEdit ZAPOINV;
	  public NumEdit SZAPOINV;
	  private Label label20;
	    /// <summary>
	    /// Payroll documents of the chosen period; dv views its table and is the set Obrac sums.
	    /// </summary>
	    private TIsplate PocDok;
	    private DataView dv;
	    /// <summary>
	    /// Period settings, loaded whole in the constructor; dp views them and is narrowed to one
	    /// month in Mjesec_Leave.
	    /// </summary>
	    private TPladef PlaDef;
	    private DataView dp;
	    /// <summary>
	    /// Period text in MM/YYYY form, built from Mjesec and appended to every transfer and ledger
	    /// description.
	    /// </summary>
	    private string s1;
	    private string dDpObr;
	    public PlaPod()
	    {
	        PocDok=new TIsplate();
	        dv = new DataView(PocDok.Table);
	        // PlaDef is filled before InitializeComponent and SetBindings, so the default month
	        // and the bindings find rows.
	        PlaDef=new TPladef();PlaDef.Da.Fill(PlaDef.Table );
	        dp=new DataView(PlaDef.Table );
	        InitializeComponent();

	        Text=a.q.탁클()+User.Naziv+a.q.킪탇();
	        helpProvider1.HelpNamespace =User.WebHelp +a.q.킪킏();
	        helpProvider1.SetShowHelp(this,true);

	        // The month defaults to the last settings row, so the settings table must hold at
	        // least one row.
	        Mjesec.Text = dp[dp.Count-1][a.q.킠킓()].ToString();

	        dt=new DataTable (a.q.탌큣());
	        string[] inm={a.q.킪큾(), a.q.킪탃(), a.q.킀큗()};
	        Data.AddTableColumns(dt,inm);
	        var dvt=new DataView(dt);
	        myGridView1.DataSource=dvt;
	        myGridView1.ColArray=new []{a.q.킪큝(),a.q.킪탈()};
	        SetBindings();
	    }


	    /// <summary>
	    /// The bound rate fields show dp's current row, which changes when Mjesec_Leave sets a
	    /// RowFilter on dp.
	    /// </summary>
	    private void SetBindings()
	    {
	        MIO.DataBindings.Add(new Binding(a.q.킚(), dp, a.q.킯탁()));
	        ZDRA.DataBindings.Add(new Binding(a.q.킚(), dp, a.q.킯큫()));
	        ZAPO.DataBindings.Add(new Binding(a.q.킚(), dp, a.q.킯킆()));
	        ZAPOINV.DataBindings.Add(new Binding(a.q.킚(), dp, a.q.타킸()));
	        OZLJEDA.DataBindings.Add(new Binding(a.q.킚(), dp, a.q.킯킍()));

	    }

	    protected override void Dispose( bool disposing )
		{
		  if( disposing )
		  {
		    if(components != null)
		    {
		      components.Dispose();
		    }
		  }
		  base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.OKBtn = new SaveBtn();
			this.Button3 = new ExitBtn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.myGridView1 = new myGridView();
			this.label6 = new System.Windows.Forms.Label();
			this.MIO = new NumEdit();
			this.SMIO1 = new NumEdit();
			this.SSTUP2 = new NumEdit();
			this.SPOREZ = new NumEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.NETO = new NumEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ZAPOINV = new NumEdit();
			this.SZAPOINV = new NumEdit();
			this.label20 = new System.Windows.Forms.Label();
			this.Nuk = new NumEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.ZDRA = new NumEdit();
			this.SZDRA2 = new NumEdit();
			this.ZAPO = new NumEdit();
			this.SZAPO2 = new NumEdit();
			this.OZLJEDA = new NumEdit();
			this.SZDRADOP = new NumEdit();
			this.SREFUND = new NumEdit();
			this.SPRIJEVOZ = new NumEdit();
			this.ISPLATA = new NumEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.MainPanel = new System.Windows.Forms.Panel();
			this.SBRUTO = new NumEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.Mjesec = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.myToolTip1 = new MyToolTip(this.components);
			this.PrintBtn = new PrintBtn();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.myGridView1)).BeginInit();
			this.panel2.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(557, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "OBRAČUN ISPLATE - ODREĐENO VRIJEME";
			// 
			// OKBtn
			// 
			this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.OKBtn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.OKBtn.Location = new System.Drawing.Point(221, 578);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(120, 30);
			this.OKBtn.TabIndex = 4;
			this.OKBtn.Text = "[Enter] - NALOG";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// Button3
			// 
			this.Button3.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.Button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.Button3.Location = new System.Drawing.Point(376, 578);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(120, 30);
			this.Button3.TabIndex = 5;
			this.Button3.Text = "[Esc] - Odustani";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.myGridView1);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.MIO);
			this.panel1.Controls.Add(this.SMIO1);
			this.panel1.Controls.Add(this.SSTUP2);
			this.panel1.Controls.Add(this.SPOREZ);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.NETO);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Location = new System.Drawing.Point(0, 115);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(559, 203);
			this.panel1.TabIndex = 1;
			// 
			// myGridView1
			// 
			this.myGridView1.AdjustWidth = 0;
			this.myGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.myGridView1.ColArray = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.myGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.myGridView1.ColumnHeadersHeight = 24;
			this.myGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.myGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			this.myGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.myGridView1.EnableHeadersVisualStyles = false;
			this.myGridView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.myGridView1.Location = new System.Drawing.Point(189, 60);
			this.myGridView1.Name = "myGridView1";
			this.myGridView1.ReadOnly = true;
			this.myGridView1.RowHeadersVisible = false;
			this.myGridView1.RowHeadersWidth = 25;
			this.myGridView1.Size = new System.Drawing.Size(367, 78);
			this.myGridView1.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(1, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(557, 28);
			this.label6.TabIndex = 2;
			this.label6.Text = "Osiguranje i porez koje obveznik manje plaća do konačnog izračuna";
			// 
			// MIO
			// 
			this.MIO.DisplayMask = "n";
			this.MIO.Location = new System.Drawing.Point(350, 4);
			this.MIO.MaxLength = 13;
			this.MIO.Name = "MIO";
			this.MIO.Size = new System.Drawing.Size(50, 26);
			this.MIO.TabIndex = 0;
			this.MIO.Text = "";
			this.MIO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.MIO.Value = ((double) (0));
			// 
			// SMIO1
			// 
			this.SMIO1.DisplayMask = "n";
			this.SMIO1.Location = new System.Drawing.Point(420, 4);
			this.SMIO1.MaxLength = 13;
			this.SMIO1.Name = "SMIO1";
			this.SMIO1.Size = new System.Drawing.Size(120, 26);
			this.SMIO1.TabIndex = 1;
			this.SMIO1.Text = "";
			this.SMIO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SMIO1.Value = ((double) (0));
			// 
			// SSTUP2
			// 
			this.SSTUP2.DisplayMask = "n";
			this.SSTUP2.Location = new System.Drawing.Point(420, 32);
			this.SSTUP2.MaxLength = 13;
			this.SSTUP2.Name = "SSTUP2";
			this.SSTUP2.Size = new System.Drawing.Size(120, 26);
			this.SSTUP2.TabIndex = 2;
			this.SSTUP2.Text = "";
			this.SSTUP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SSTUP2.Value = ((double) (0));
			// 
			// SPOREZ
			// 
			this.SPOREZ.DisplayMask = "n";
			this.SPOREZ.Location = new System.Drawing.Point(420, 141);
			this.SPOREZ.MaxLength = 13;
			this.SPOREZ.Name = "SPOREZ";
			this.SPOREZ.Size = new System.Drawing.Size(120, 26);
			this.SPOREZ.TabIndex = 4;
			this.SPOREZ.Text = "";
			this.SPOREZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SPOREZ.Value = ((double) (0));
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(1, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(557, 28);
			this.label4.TabIndex = 0;
			this.label4.Text = "Osiguranje i porez koje obveznik manje plaća u redovnom mjesečnom obračunu";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(1, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(557, 28);
			this.label5.TabIndex = 1;
			this.label5.Text = "Osiguranje i porez koje obveznik naknadno treba platiti";
			// 
			// NETO
			// 
			this.NETO.DisplayMask = "n";
			this.NETO.Location = new System.Drawing.Point(420, 172);
			this.NETO.MaxLength = 13;
			this.NETO.Name = "NETO";
			this.NETO.Size = new System.Drawing.Size(120, 26);
			this.NETO.TabIndex = 5;
			this.NETO.Text = "";
			this.NETO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NETO.Value = ((double) (0));
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.Info;
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.label7.Location = new System.Drawing.Point(0, 168);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(559, 35);
			this.label7.TabIndex = 7;
			this.label7.Text = "Neto plaća za isplatu";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.ZAPOINV);
			this.panel2.Controls.Add(this.SZAPOINV);
			this.panel2.Controls.Add(this.label20);
			this.panel2.Controls.Add(this.Nuk);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.ZDRA);
			this.panel2.Controls.Add(this.SZDRA2);
			this.panel2.Controls.Add(this.ZAPO);
			this.panel2.Controls.Add(this.SZAPO2);
			this.panel2.Controls.Add(this.OZLJEDA);
			this.panel2.Controls.Add(this.SZDRADOP);
			this.panel2.Controls.Add(this.SREFUND);
			this.panel2.Controls.Add(this.SPRIJEVOZ);
			this.panel2.Controls.Add(this.ISPLATA);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label19);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Location = new System.Drawing.Point(0, 318);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(559, 240);
			this.panel2.TabIndex = 2;
			this.panel2.Text = "panel2";
			// 
			// ZAPOINV
			// 
			this.ZAPOINV.DisplayMask = "n";
			this.ZAPOINV.Location = new System.Drawing.Point(350, 61);
			this.ZAPOINV.MaxLength = 13;
			this.ZAPOINV.Name = "ZAPOINV";
			this.ZAPOINV.Size = new System.Drawing.Size(50, 26);
			this.ZAPOINV.TabIndex = 15;
			this.ZAPOINV.Text = "";
			this.ZAPOINV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ZAPOINV.Value = ((double) (0));
			// 
			// SZAPOINV
			// 
			this.SZAPOINV.DisplayMask = "n";
			this.SZAPOINV.Location = new System.Drawing.Point(419, 61);
			this.SZAPOINV.MaxLength = 13;
			this.SZAPOINV.Name = "SZAPOINV";
			this.SZAPOINV.Size = new System.Drawing.Size(120, 26);
			this.SZAPOINV.TabIndex = 16;
			this.SZAPOINV.Text = "";
			this.SZAPOINV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SZAPOINV.Value = ((double) (0));
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(-1, 58);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(557, 30);
			this.label20.TabIndex = 17;
			this.label20.Text = "Zapošljavanje invalida - refundacija HZZ-a";
			// 
			// Nuk
			// 
			this.Nuk.DisplayMask = "n";
			this.Nuk.Location = new System.Drawing.Point(420, 175);
			this.Nuk.MaxLength = 13;
			this.Nuk.Name = "Nuk";
			this.Nuk.Size = new System.Drawing.Size(120, 26);
			this.Nuk.TabIndex = 14;
			this.Nuk.Text = "";
			this.Nuk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Nuk.Value = ((double) (0));
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(0, 175);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(557, 30);
			this.label11.TabIndex = 13;
			this.label11.Text = "Nadoknada štete za ozljedu (upload za unos u bolestovanju)";
			// 
			// ZDRA
			// 
			this.ZDRA.DisplayMask = "n";
			this.ZDRA.Location = new System.Drawing.Point(350, 4);
			this.ZDRA.MaxLength = 13;
			this.ZDRA.Name = "ZDRA";
			this.ZDRA.Size = new System.Drawing.Size(50, 26);
			this.ZDRA.TabIndex = 0;
			this.ZDRA.Text = "";
			this.ZDRA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ZDRA.Value = ((double) (0));
			// 
			// SZDRA2
			// 
			this.SZDRA2.DisplayMask = "n";
			this.SZDRA2.Location = new System.Drawing.Point(420, 4);
			this.SZDRA2.MaxLength = 13;
			this.SZDRA2.Name = "SZDRA2";
			this.SZDRA2.Size = new System.Drawing.Size(120, 26);
			this.SZDRA2.TabIndex = 1;
			this.SZDRA2.Text = "";
			this.SZDRA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SZDRA2.Value = ((double) (0));
			// 
			// ZAPO
			// 
			this.ZAPO.DisplayMask = "n";
			this.ZAPO.Location = new System.Drawing.Point(350, 33);
			this.ZAPO.MaxLength = 13;
			this.ZAPO.Name = "ZAPO";
			this.ZAPO.Size = new System.Drawing.Size(50, 26);
			this.ZAPO.TabIndex = 2;
			this.ZAPO.Text = "";
			this.ZAPO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ZAPO.Value = ((double) (0));
			// 
			// SZAPO2
			// 
			this.SZAPO2.DisplayMask = "n";
			this.SZAPO2.Location = new System.Drawing.Point(420, 33);
			this.SZAPO2.MaxLength = 13;
			this.SZAPO2.Name = "SZAPO2";
			this.SZAPO2.Size = new System.Drawing.Size(120, 26);
			this.SZAPO2.TabIndex = 3;
			this.SZAPO2.Text = "";
			this.SZAPO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SZAPO2.Value = ((double) (0));
			// 
			// OZLJEDA
			// 
			this.OZLJEDA.DisplayMask = "n";
			this.OZLJEDA.Location = new System.Drawing.Point(350, 89);
			this.OZLJEDA.MaxLength = 13;
			this.OZLJEDA.Name = "OZLJEDA";
			this.OZLJEDA.Size = new System.Drawing.Size(50, 26);
			this.OZLJEDA.TabIndex = 4;
			this.OZLJEDA.Text = "";
			this.OZLJEDA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.OZLJEDA.Value = ((double) (0));
			// 
			// SZDRADOP
			// 
			this.SZDRADOP.DisplayMask = "n";
			this.SZDRADOP.Location = new System.Drawing.Point(420, 89);
			this.SZDRADOP.MaxLength = 13;
			this.SZDRADOP.Name = "SZDRADOP";
			this.SZDRADOP.Size = new System.Drawing.Size(120, 26);
			this.SZDRADOP.TabIndex = 5;
			this.SZDRADOP.Text = "";
			this.SZDRADOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SZDRADOP.Value = ((double) (0));
			// 
			// SREFUND
			// 
			this.SREFUND.DisplayMask = "n";
			this.SREFUND.Location = new System.Drawing.Point(420, 146);
			this.SREFUND.MaxLength = 13;
			this.SREFUND.Name = "SREFUND";
			this.SREFUND.Size = new System.Drawing.Size(120, 26);
			this.SREFUND.TabIndex = 7;
			this.SREFUND.Text = "";
			this.SREFUND.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SREFUND.Value = ((double) (0));
			// 
			// SPRIJEVOZ
			// 
			this.SPRIJEVOZ.DisplayMask = "n";
			this.SPRIJEVOZ.Location = new System.Drawing.Point(420, 117);
			this.SPRIJEVOZ.MaxLength = 13;
			this.SPRIJEVOZ.Name = "SPRIJEVOZ";
			this.SPRIJEVOZ.Size = new System.Drawing.Size(120, 26);
			this.SPRIJEVOZ.TabIndex = 6;
			this.SPRIJEVOZ.Text = "";
			this.SPRIJEVOZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SPRIJEVOZ.Value = ((double) (0));
			// 
			// ISPLATA
			// 
			this.ISPLATA.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.ISPLATA.DisplayMask = "n";
			this.ISPLATA.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.ISPLATA.Location = new System.Drawing.Point(420, 208);
			this.ISPLATA.MaxLength = 13;
			this.ISPLATA.Name = "ISPLATA";
			this.ISPLATA.Size = new System.Drawing.Size(120, 26);
			this.ISPLATA.TabIndex = 8;
			this.ISPLATA.Text = "";
			this.ISPLATA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ISPLATA.Value = ((double) (0));
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(0, 30);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(557, 30);
			this.label19.TabIndex = 3;
			this.label19.Text = "Nadoknada putnih troškova";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(557, 30);
			this.label2.TabIndex = 2;
			this.label2.Text = "Doplatak ozljeda na radu";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(0, 145);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(557, 30);
			this.label8.TabIndex = 1;
			this.label8.Text = "Nadoknada plaće zbog nedogovornih uzroka";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.label9.BackColor = System.Drawing.SystemColors.Info;
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.label9.Location = new System.Drawing.Point(0, 205);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(559, 35);
			this.label9.TabIndex = 10;
			this.label9.Text = "Isplata";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(0, 117);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(557, 30);
			this.label10.TabIndex = 4;
			this.label10.Text = "Prijevoz na posao";
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.SBRUTO);
			this.MainPanel.Controls.Add(this.label3);
			this.MainPanel.Controls.Add(this.label16);
			this.MainPanel.Controls.Add(this.Mjesec);
			this.MainPanel.Controls.Add(this.label15);
			this.MainPanel.Location = new System.Drawing.Point(0, 0);
			this.MainPanel.Name = "MainPanel";
			this.MainPanel.Size = new System.Drawing.Size(560, 115);
			this.MainPanel.TabIndex = 0;
			// 
			// SBRUTO
			// 
			this.SBRUTO.DisplayMask = "n";
			this.SBRUTO.Location = new System.Drawing.Point(421, 85);
			this.SBRUTO.MaxLength = 13;
			this.SBRUTO.Name = "SBRUTO";
			this.SBRUTO.Size = new System.Drawing.Size(120, 26);
			this.SBRUTO.TabIndex = 1;
			this.SBRUTO.Text = "";
			this.SBRUTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SBRUTO.Value = ((double) (0));
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.Info;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.label3.Location = new System.Drawing.Point(0, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(559, 35);
			this.label3.TabIndex = 15;
			this.label3.Text = "Bruto plaća za isplatu";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.SystemColors.Control;
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.label16.Location = new System.Drawing.Point(0, 60);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(559, 20);
			this.label16.TabIndex = 14;
			this.label16.Text = "Za mjesec";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Mjesec
			// 
			this.Mjesec.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.Mjesec.Location = new System.Drawing.Point(394, 16);
			this.Mjesec.Name = "Mjesec";
			this.Mjesec.Size = new System.Drawing.Size(50, 29);
			this.Mjesec.TabIndex = 0;
			this.Mjesec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Mjesec.Leave += new System.EventHandler(this.Mjesec_Leave);
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.SystemColors.Control;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.label15.Location = new System.Drawing.Point(0, 1);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(559, 59);
			this.label15.TabIndex = 0;
			this.label15.Text = "Pojedinačni obračun zarade";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// myToolTip1
			// 
			this.myToolTip1.AutomaticDelay = 6000;
			this.myToolTip1.AutoPopDelay = 60000;
			this.myToolTip1.InitialDelay = 10;
			this.myToolTip1.IsBalloon = true;
			this.myToolTip1.ReshowDelay = 10;
			// 
			// PrintBtn
			// 
			this.PrintBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.PrintBtn.BackColor = System.Drawing.SystemColors.Control;
			this.PrintBtn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.PrintBtn.Location = new System.Drawing.Point(64, 578);
			this.PrintBtn.Mod = 0;
			this.PrintBtn.Name = "PrintBtn";
			this.PrintBtn.PreviewText = "Prika[z]";
			this.PrintBtn.PrintText = "Is[p]is";
			this.PrintBtn.Simplex = false;
			this.PrintBtn.Size = new System.Drawing.Size(120, 30);
			this.PrintBtn.TabIndex = 6;
			this.PrintBtn.Text = "Is[p]is";
			this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
			// 
			// PlaPod
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(559, 625);
			this.Controls.Add(this.PrintBtn);
			this.Controls.Add(this.MainPanel);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.Button3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.Name = "PlaPod";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "OBRAČUN PŁAĆE - OBAVEZNA UZAJMA";
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.myGridView1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Shows the dialog modally; Button3 carries DialogResult.Cancel, so pressing it closes the
		/// form and that value is returned.
		/// </summary>
		[STAThread]
		public static DialogResult Run()
		{
			PlaPod fform=new PlaPod();
			return fform.ShowDialog();
		}

	  private void Form_Activated(object sender, System.EventArgs e)
	  {
	  }

	  private void Mjesec_Leave(object sender, System.EventArgs e)
	  {
	    // Moving straight to the cancel button skips the reload, so leaving the form does not run
	    // the query.
	    if (Button3.Focused ) return;
	    // Mjesec holds MMYYYY and needs at least two characters, or Substring throws. MMYYYY
	    // becomes YYYYMM, which matches the DATDOK expression below.
	    dDpObr = string.Concat(Mjesec.Text.Substring(2), Mjesec.Text.Substring(0, 2));
	    var sb=new StringBuilder(a.q.킪킋());

	    sb.Append(a.q.킪큜());
	    sb.Append(a.q.킪탕());
	    sb.Append(a.q.큳킠());
	    // The query rebuilds YYYYMM from a DD.MM.YYYY DATDOK and keeps only the documents of the
	    // chosen period.
	    sb.Append(" WHERE SUBSTRING(DATDOK FROM 7) || SUBSTRING(DATDOK FROM 4 FOR 2)=@DDP ");
	    sb.Append(a.q.킪큚());

	    PocDok.Da.SelectCommand.CommandText = sb.ToString();
	    var cmd = PocDok.Da.SelectCommand;
	    // Clearing first keeps repeated exits from the field from stacking several @DDP parameters
	    // on the shared command.
	    cmd.Parameters.Clear();
	    var par = cmd.CreateParameter();
	    par.ParameterName = "@DDP";
	    par.Value = dDpObr;
	    cmd.Parameters.Add(par);
	    // Fill appends, so the previous period's rows are removed before reloading.
	    if (dv.Count > 0)  PocDok.Table.Clear();
	    PocDok.Da.Fill(PocDok.Table);

	    s1 = Mjesec.Text.Substring(0, 2) + "/" + Mjesec.Text.Substring(2);

	    // With no documents the totals and the grid are emptied, and focus goes to the cancel
	    // button.
	    if (dv.Count == 0)
	    {
	      Obrac();
	      dt.Clear();
	      Javi.Poruka("Nema dokumenata");
	      Button3.Focus();
	      return;
	    }
	    // Narrowing dp makes dp[0] and the bound fields refer to the entered month.
	    dp.RowFilter = a.q.킪킓() + Mjesec.Text;
	    Obrac();
	    dt.Clear();
	    // Refund rows for the same YYYYMM fill the grid and drive case 7 of Virmani, one transfer
	    // per row.
	    string w = "SELECT UPLATA, BROJN, IPP FROM REFANA WHERE DDP='" + dDpObr.Replace("'", "''") + "' ORDER BY BROJN";
	    Data.FillTable(dt, w);
	    PrintBtn.Focus();
	  }


	  /// <summary>
	  /// Recomputes every total from scratch over dv's rows. Each total is zeroed first because the
	  /// loop only adds. With no rows, every total, NETO and ISPLATA end at zero.
	  /// </summary>
	  private void Obrac()
	  {
	    SBRUTO.Value = 0;
	    SMIO1.Value = 0;
	    SSTUP2.Value = 0;
	    SPOREZ.Value = 0;

	    SZDRA2.Value = 0;
	    SZDRADOP.Value = 0;
	    SZAPO2.Value = 0;
	    SZAPOINV.Value = 0;
	    SPRIJEVOZ.Value = 0;
	    SREFUND.Value = 0;

	    Nuk.Value = 0;
	    foreach (DataRowView drv in dv)
	    {
	      SBRUTO.Value += Convert.ToDouble(drv["OSN_PRI"]);
	      SMIO1.Value += Convert.ToDouble(drv[a.q.킯탁()]);
	      SSTUP2.Value += Convert.ToDouble(drv["ZDRA_OBR"]);

	      // Two tax columns of each row add into the single SPOREZ total.
	      double r = Convert.ToDouble(drv[a.q.탌큣()]) + Convert.ToDouble(drv["PD_OBR"]);
	      SPOREZ.Value += r;

	      SZDRA2.Value += Convert.ToDouble(drv[a.q.킯큫()]);
	      SZDRADOP.Value += Convert.ToDouble(drv["ZDRA_ORS"]);
	      SZAPO2.Value += Convert.ToDouble(drv[a.q.킯킆()]);
	      SZAPOINV.Value += Convert.ToDouble(drv[a.q.타킸()]);

	      // Each row's IPP_IZNOS goes to exactly one total: transport when PRIJEVOZ_JE is DA,
	      // refund otherwise.
	      if (drv["PRIJEVOZ_JE"].ToString() == "DA")
	      {
	        SPRIJEVOZ.Value += Convert.ToDouble(drv["IPP_IZNOS"]);
	      }
	      else
	      {
	        SREFUND.Value += Convert.ToDouble(drv["IPP_IZNOS"]);
	      }
	      Nuk.Value += Convert.ToDouble(drv["NUK"]);
	    }

	    // Example: bruto 1000 less 200, 150 and 50 gives NETO 600. ISPLATA instead adds six other
	    // totals to bruto and leaves out Nuk and the deductions.
	    NETO.Value = SBRUTO.Value - SMIO1.Value - SSTUP2.Value - SPOREZ.Value;
	    ISPLATA.Value = SBRUTO.Value + SZDRADOP.Value + SZDRA2.Value + SZAPO2.Value + SZAPOINV.Value +
	      SPRIJEVOZ.Value + SREFUND.Value;
	  }

	  private void PrintBtn_Click(object sender, System.EventArgs e)
	  {
      // PlaPodPrt receives the whole form. Mod 1 previews and any other value prints; a PDF is
      // written in both cases.
      PlaPodPrt kpl =new PlaPodPrt(this);
      if (PrintBtn.Mod == 1) kpl.Preview();else kpl.Print();
      kpl.CreatePdfFile();
      OKBtn.Focus();
	  }

	  /// <summary>
	  /// Writes one transfer row for each nonzero total in cases 1 to 6, then one per refund row of
	  /// dt in case 7. Each row is saved as soon as it is added. m picks the payee account from
	  /// User.Kpl.
	  /// </summary>
	  private void Virmani()
	  {
	    var vir = new TVir();
	    var dv1=new DataView (vir.Table);
	    int i = 0;
	    int n;
	    for (n = 1; n <= 7; n++)
	    {
	      double d =0;
	      string s018 = a.q.탁큽();
	      string s022 = a.q.탁큽();
	      string s004 = a.q.탁큽();
	      string s005 = "55";
	      string s006 = "001";
	      DateTime   d1 = Convert.ToDateTime(dp[0]["ISPLATA"]);
	      // The reference is OIB, a dash, the last two year digits of the payment date and its
	      // three-digit day of year. A payment on the 45th day ends in 045.
	      string poziv_na_broj = User.Oib + "-" + d1.ToString("dd/MM/yyyy").Substring(8) + d1.DayOfYear.ToString("000");
	      int m = 14;
	      switch (n)
	      {
	        case 1:
	          s018 = a.q.킪큤() + s1;
	          s022 = a.q.킯킖() + poziv_na_broj;
	          s004 = a.q.킯킟();
	          s006 = "001";
	          d = SMIO1.Value;
	          break;
	        case 2:
	          s018 = a.q.킪키() + s1;
	          s022 = a.q.킯큾() + poziv_na_broj;
	          m = 15;
	          s004 = a.q.킯탃();
	          s006 = a.q.킯큝();
	          d = SSTUP2.Value;
	          break;
	        case 3:
	          s022 = a.q.킯탈() + poziv_na_broj;
	          m = 18;
	          s018 = a.q.킪큹() + s1;
	          s004 = a.q.킯탐();
	          s006 = a.q.킯킃();
	          d = SZDRA2.Value;
	          break;
	        case 4:
	          m = 19;
	          s022 = a.q.킯큵() + poziv_na_broj;
	          s018 = "OP.DOPRINOS ZA ZDRAV.OSIG OD OP: " + s1;
	          s004 = a.q.킯킎();
	          s006 = a.q.킯킃();
	          d = SZDRADOP.Value;
	          break;
	        case 5:
	          m = 20;
	          s022 = a.q.킯킂() + poziv_na_broj;
	          s018 = a.q.킯킚() + s1;
	          s004 = a.q.킯킟();
	          s006 = "001";
	          d = SZAPO2.Value;
	          break;
	        case 6:
	          m = 20;
	          s022 = a.q.킪큻() + poziv_na_broj;
	          s018 = a.q.킪탆() + s1;
	          s004 = a.q.킯킟();
	          s006 = "001";
	          d = SZAPOINV.Value;
	          break;
	        case 7:
	          // With no refund row left, d stays 0 and nothing is written.
	          if (i >= dt.Rows.Count) break;
	          m = 16;
	          s022 = a.q.킪크() + poziv_na_broj;
	          string s27 = dt.Rows[i]["BROJN"].ToString().Trim();
	          s018 = "Račun " + s27 + " od " + s1;
	          // IPP is wrapped in fixed digits, passed through Udf.Model11, then prefixed with 500
	          // and passed through Udf.IbanFromZiro.
	          string s17 = Udf.Model11("2502000000" + dt.Rows[i]["IPP"] + "25");
	          s006 = Udf.IbanFromZiro("500" + s17);
	          s004 = "za refundaciju plaće";
	          s005 = s27;
	          d = Convert.ToDouble(dt.Rows[i][a.q.탌큣()]);
	          break;
	      }
	      // A zero amount produces no transfer.
	      if (d != 0)
	      {
	        DataRowView drv = dv1.AddNew();
	        drv.BeginEdit();
	        drv["DATE"] = Convert.ToDateTime(dp[0]["ISPLATA"]);
	        drv["BZR_BANK"] = "HRVHR2X";
	        drv["BZR_RACUN"] = User.Kpl[m];
	        drv["BZR_BANK"] = a.q.킯킲();
	        drv["BZR_RACUN"] = Udf.Model05(drv["BZR_RACUN"].ToString());
	        drv["BZR_NAZIV"] = a.q.킯킨();
	        drv[a.q.큗()] = Udf.MaxLength(s018, 36);
	        drv[a.q.탑()] = d;
	        drv["BROJN"] = s004;
	        drv[a.q.킠킞()] = s005;
	        drv[a.q.킻킙()] = s006;
	        drv["BPR_BANK"] = "SUDABA2T";
	        drv["POZIV_NA"] = s022;
	        drv["BAL_KOD"] = 0;
	        drv.EndEdit();
	        vir.Da.Update(vir.Table);
	      }
	      // n is stepped back while refund rows remain, so three rows run case 7 three times. With
	      // none, case 7 runs once and writes nothing.
	      if (n != 7) continue;
	      i++;
	      if (i < dt.Rows.Count) n--;
	    }
	  }


	  /// <summary>
	  /// Transfers are written before the ledger. The ledger is printed and its PDF made before
	  /// Update stores it, and then the form closes.
	  /// </summary>
	  private void OKBtn_Click(object sender, System.EventArgs e)
	  {
	    Virmani();
	    var kp=new TGk();
	    string[] s= {"IP_SASTAV"};
	    Data.AddTableColumns(kp.Table, s);
	    var dv2=new DataView(kp.Table);

	    int ko=Data.Rb("GKPLODKD", a.q.킯큲());
	    // The number from Data.Rb is formatted to width 5 and stamped on every ledger row as
	    // BROJK.
	    string s6 = Udf.LeadSpace(ko.ToString(), 5);
	    KpTemRep(dv2, s6);
	    var gkp=new GkTemRep(dv2);
	    gkp.Print();
	    gkp.CreatePdfFile();
	    kp.Da.Update(kp.Table);
	    kp.Table.Clear();
	    Mjesec.Focus();
	    Close();
	  }

	  /// <summary>
	  /// Adds one ledger row for each of eleven totals that is nonzero. Rows are numbered
	  /// consecutively in I, so skipped totals leave no gaps: if Nuk is zero, the NETO row is 1 and
	  /// the pension row is 2. partneri and poz index User.Kpl for the partner and the debit
	  /// account. The date comes from dp[0].
	  /// </summary>
	  private void KpTemRep(DataView dvm01, string broj)
	  {
	    DateTime dat_obr = Convert.ToDateTime(dp[0][a.q.킘()]);
	    var br = 0;
	    int partneri = 25;
	    int poz = 8;
	    double iznos = 0;
	    string opis = a.q.탁큽();
	    for (var i = 1; i <= 11; i++)
	    {
	      switch (i)
	      {
	        case 1:
	          opis = "ZARADE ZA: " + s1;
	          partneri = 10;
	          iznos = NETO.Value;
	          poz = 11;
	          break;
	        case 2:
	          opis = "AKONTACIJA ZARADE: " + s1;
	          partneri = 11;
	          iznos = Nuk.Value;
	          poz = 12;
	          break;
	        case 3:
	          opis = "OBVEZNI PENZIJSKI FOND: " + s1;
	          partneri = 13;
	          iznos = SMIO1.Value;
	          poz = 14;
	          break;
	        case 4:
	          opis = "ZDRAV.OSIG: " + s1;
	          partneri = 13;
	          iznos = SSTUP2.Value;
	          poz = 15;
	          break;
	        case 5:
	          opis = "PRIREZ I POREZ: " + s1;
	          partneri = 13;
	          iznos = SPOREZ.Value;
	          poz = 16;
	          break;
	        case 6:
	          opis = "OP.DOPRINOS ZA ZDRAV.OSIG: " + s1;
	          partneri = 17;
	          iznos = SZDRA2.Value;
	          poz = 18;
	          break;
	        case 7:
	          opis = "OP.DOPRINOS ZA ZDRAV.OSIG OD OP: " + s1;
	          partneri= 27;
	          iznos = SZDRADOP.Value;
	          poz = 19;
	          break;
	        case 8:
	          opis = "DRUGI MIROVINSKI STUP: " + s1;
	          partneri = 26;
	          iznos = SZAPO2.Value;
	          poz = 20;
	          break;
	        // Cases 8 and 9 share the same partner and account indices, so they use the same
	        // User.Kpl entries but stay separate rows.
	        case 9:
	          opis = "DRUGI MIROVINSKI STUP INVALIDI: " + s1;
	          partneri = 26;
	          iznos = SZAPOINV.Value;
	          poz = 20;
	          break;
	        case 10:
	          opis = "PRIJEVOZ NA POSAO: " + s1;
	          partneri = 21;
	          iznos = SPRIJEVOZ.Value;
	          poz = 22;
	          break;
	        case 11:
	          opis = "REFUNDACIJA PLAĆE: " + s1;
	          partneri = 23;
	          iznos = SREFUND.Value;
	          poz = 24;
	          break;
	      }
	      if (iznos == 0) continue;
	      br++;
	      var drv = dvm01.AddNew();
	      drv.BeginEdit();
	      drv["I"] = br;
	      drv["VRDOK"] ="IP ";
	      drv["BROJK"] = broj;
	      drv[a.q.킘()] = dat_obr;
	      drv[a.q.큗()] = opis;

	      drv["PAR_ID"] = User.Kpl[partneri];
	      drv[a.q.탑()] = iznos;
	      drv["POZ_DUG"] = User.Kpl[poz];
	      drv["POZ_POT"] = a.q.탁큽();

	      drv["DATDOK"] = User.Op;
	      drv.EndEdit();
	    }
	  }
	}
}
