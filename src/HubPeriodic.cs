/*
 * A Windows Forms dialog that loads payment templates filtered to NALOZI=4 into a grid and shows
 * the selected template in bound fields. It expands that template into a series of periodic
 * payment rows. The constructor fills templateTable and binds the grid and fields, then the Load
 * handler fills the payer IBAN, name and city from User. Save and print both call CreatePayments,
 * which reads the grid's current row and writes 12 monthly or 4 quarterly rows into paymentView;
 * paymentTable's adapter then stores them, on the print path only when printBtn.Mod is 0. The edit
 * button writes the selected template back through templateTable's adapter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
   public class HubPeriodic : Form
   {
      private IContainer     components;
      private ExitBtn        exitBtn = null;
      private myGridView     gridView = null;
      private ComboBox       periodCombo = null;
      private Panel          ibanPanel = null;
      private Label          ibanLabel = null;
      private ComboBox       ibanCombo = null;
      private SaveBtn        saveBtn = null;
      private SaveBtn        editBtn = null;
      private PrintBtn       printBtn = null;
      private HelpProvider   helpProvider = null;
      private Label          titleLabel = null;
      private Label          periodLabel = null;
      private Panel          formPanel = null;
      private DateEdit       dateEdit = null;
      private NumEdit        amountEdit = null;
      private ComboBox       payerIbanCombo = null;
      private TextBox        payerNameBox = null;
      private TextBox        payerCityBox = null;
      private TextBox        mjBox = null;
      private TextBox        mjNazivBox = null;
      private TextBox        modelBox = null;
      private TextBox        payerBox = null;
      private TextBox        refPozBox = null;
      private TextBox        refModelBox = null;
      private TextBox        refNumberBox = null;
      private TextBox        purposeCodeBox = null;
      private TextBox        descriptionBox = null;
      private Panel          rightLine = null;
      private Panel          leftLine = null;
      private Panel          bottomPanel = null;
      private Panel          bottomDivider2 = null;
      private Panel          bottomRightLine = null;
      private Panel          bottomLeftLine = null;
      private Panel          bottomBottomLine = null;
      private Panel          bottomTopLine = null;
      private Panel          bottomDivider1 = null;
      private Label          bottomRefLabel = null;
      private Label          bottomModelLabel = null;
      private TextBox        bottomAccountBox = null;
      private Label          payerAccountLabel = null;
      private Label          accountNameLabel = null;
      private Label          purposeLabel = null;
      private Panel          recipientPanel = null;
      private Panel          recipientHLine = null;
      private Panel          recipientRightLine = null;
      private Panel          recipientLeftLine = null;
      private Panel          recipientBottomLine = null;
      private Panel          recipientTopLine = null;
      private Label          recipientAccountNameLabel = null;
      private Panel          recipientVLine = null;
      private Label          recipientRefLabel = null;
      private Label          recipientModelLabel = null;
      private Label          recipientIbanLabel = null;
      private Label          providerLabel = null;
      private TextBox        recipientAccountBox = null;
      private Label          recipientNumberLabel = null;
      private Panel          payerPanel = null;
      private Panel          payerHLine2 = null;
      private Panel          payerHLine1 = null;
      private Panel          payerRightLine = null;
      private TextBox        refNumberPrefixBox = null;
      private Label          refNumberLabel = null;
      private Panel          payerLeftLine = null;
      private Panel          payerBottomLine = null;
      private Panel          payerTopLine = null;
      private Panel          payerVLine = null;
      private Label          payerLabel = null;
      private TextBox        payerSmallBox = null;
      private Label          payerRefLabel = null;
      private Label          municipalityLabel = null;
      private Label          payerPozivLabel = null;
      private Label          payerModelLabel = null;
      private ComboBox       ibanBox = null;
      private Label          payerIbanLabel = null;
      /// <summary>
      /// Holds only the rows built by CreatePayments; this form never fills it from the database.
      /// </summary>
      private TVir           paymentTable = null;
      private DataView       paymentView = null;
      /// <summary>
      /// Last row added by CreatePayments; it is kept as a field although it is used only inside
      /// that loop.
      /// </summary>
      private DataRowView    paymentRow = null;
      private TVir           templateTable;
      private DataView       templateView;
      /// <summary>
      /// Copied into IPL_ID of every generated row, so each caller sets it before calling
      /// CreatePayments: print sets 3, save sets 0.
      /// </summary>
      private int            paymentId;
      //------------------------------------------------------------------
      public HubPeriodic()
      {
         paymentTable = new TVir();
         // The view starts over an empty table and becomes the source that Hub3Rep reads.
         paymentView = new DataView(paymentTable.Table);

         templateTable = new TVir();
         templateTable.Da.Fill(templateTable.Table);
         templateView = new DataView(templateTable.Table);
         // The filter is applied after Fill, so the grid and bound fields only see templates whose
         // NALOZI is 4.
         templateView.RowFilter = "NALOZI=4";

         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         Text = "HUB- Periodične-" + User.Naziv + "-Vrsta potrošnje:GORIVO-PLIN ";
         helpProvider.HelpNamespace = User.WebHelp + "obrasci/";

         // The designer creates printBtn disabled, so printing is possible only for a valid user.
         if (User.Valid)
         {
            printBtn.Enabled = true;
         }

         gridView.DataSource = templateView;
         gridView.ColArray = new string[]
				   {
				   	   "ID",
				   	   "NALOG",
				   	   "CENTAR",
				   	   "MJ"
				   };
         gridView.RowHeadersVisible = true;

         // This must run after InitializeComponent, because the bindings need the controls to
         // exist.
         FormLoad();
      }
      //------------------------------------------------------------------
      private void FormLoad()
      {
         // All of these bindings use templateView, the same object as the grid's DataSource. They
         // therefore share one position, and the fields follow the row selected in the grid.
         dateEdit.DataBindings.Add(new Binding("Text", templateView, "IPL_DATUM"));
         amountEdit.DataBindings.Add(new Binding("Text", templateView, "IPL_IZNOS"));

         Data.Bind(ref refModelBox, templateView, "IPL_REFODOB2");
         Data.Bind(ref modelBox, templateView, "ODOB_MODEL");
         Data.Bind(ref refNumberBox, templateView, "IPL_REFODOB");
         Data.Bind(ref descriptionBox, templateView, "IPL_ODOB");
         Data.Bind(ref payerBox, templateView, "UPLATITELJ");
         Data.Bind(ref refPozBox, templateView, "IPL_REFpoz");
         Data.Bind(ref mjBox, templateView, "MJ");
         Data.Bind(ref mjNazivBox, templateView, "MJ_NAZIV");
         Data.Bind(ref purposeCodeBox, templateView, "IPL_NAMJENA");
      }
      //------------------------------------------------------------------
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);

      }
      //------------------------------------------------------------------
      /// <summary>
      /// intializeComponent
      /// </summary>
      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         this.periodCombo = new System.Windows.Forms.ComboBox();
         this.ibanPanel = new System.Windows.Forms.Panel();
         this.ibanLabel = new System.Windows.Forms.Label();
         this.ibanCombo = new System.Windows.Forms.ComboBox();
         this.helpProvider = new System.Windows.Forms.HelpProvider();
         this.titleLabel = new System.Windows.Forms.Label();
         this.periodLabel = new System.Windows.Forms.Label();
         this.gridView = new Altetro.myGridView();
         this.saveBtn = new Altetro.SaveBtn();
         this.editBtn = new Altetro.SaveBtn();
         this.printBtn = new Altetro.PrintBtn();
         this.exitBtn = new Altetro.ExitBtn();
         this.formPanel = new System.Windows.Forms.Panel();
         this.dateEdit = new Altetro.DateEdit();
         this.amountEdit = new Altetro.NumEdit();
         this.payerIbanCombo = new System.Windows.Forms.ComboBox();
         this.payerNameBox = new System.Windows.Forms.TextBox();
         this.payerCityBox = new System.Windows.Forms.TextBox();
         this.mjBox = new System.Windows.Forms.TextBox();
         this.mjNazivBox = new System.Windows.Forms.TextBox();
         this.modelBox = new System.Windows.Forms.TextBox();
         this.payerBox = new System.Windows.Forms.TextBox();
         this.refPozBox = new System.Windows.Forms.TextBox();
         this.refModelBox = new System.Windows.Forms.TextBox();
         this.refNumberBox = new System.Windows.Forms.TextBox();
         this.purposeCodeBox = new System.Windows.Forms.TextBox();
         this.descriptionBox = new System.Windows.Forms.TextBox();
         this.rightLine = new System.Windows.Forms.Panel();
         this.leftLine = new System.Windows.Forms.Panel();
         this.bottomPanel = new System.Windows.Forms.Panel();
         this.bottomDivider2 = new System.Windows.Forms.Panel();
         this.bottomRightLine = new System.Windows.Forms.Panel();
         this.bottomLeftLine = new System.Windows.Forms.Panel();
         this.bottomBottomLine = new System.Windows.Forms.Panel();
         this.bottomTopLine = new System.Windows.Forms.Panel();
         this.bottomDivider1 = new System.Windows.Forms.Panel();
         this.bottomRefLabel = new System.Windows.Forms.Label();
         this.bottomModelLabel = new System.Windows.Forms.Label();
         this.bottomAccountBox = new System.Windows.Forms.TextBox();
         this.payerAccountLabel = new System.Windows.Forms.Label();
         this.accountNameLabel = new System.Windows.Forms.Label();
         this.purposeLabel = new System.Windows.Forms.Label();
         this.recipientPanel = new System.Windows.Forms.Panel();
         this.recipientHLine = new System.Windows.Forms.Panel();
         this.recipientRightLine = new System.Windows.Forms.Panel();
         this.recipientLeftLine = new System.Windows.Forms.Panel();
         this.recipientBottomLine = new System.Windows.Forms.Panel();
         this.recipientTopLine = new System.Windows.Forms.Panel();
         this.recipientAccountNameLabel = new System.Windows.Forms.Label();
         this.recipientVLine = new System.Windows.Forms.Panel();
         this.recipientRefLabel = new System.Windows.Forms.Label();
         this.recipientModelLabel = new System.Windows.Forms.Label();
         this.recipientIbanLabel = new System.Windows.Forms.Label();
         this.providerLabel = new System.Windows.Forms.Label();
         this.recipientAccountBox = new System.Windows.Forms.TextBox();
         this.recipientNumberLabel = new System.Windows.Forms.Label();
         this.payerPanel = new System.Windows.Forms.Panel();
         this.payerHLine2 = new System.Windows.Forms.Panel();
         this.payerHLine1 = new System.Windows.Forms.Panel();
         this.payerRightLine = new System.Windows.Forms.Panel();
         this.refNumberPrefixBox = new System.Windows.Forms.TextBox();
         this.refNumberLabel = new System.Windows.Forms.Label();
         this.payerLeftLine = new System.Windows.Forms.Panel();
         this.payerBottomLine = new System.Windows.Forms.Panel();
         this.payerTopLine = new System.Windows.Forms.Panel();
         this.payerVLine = new System.Windows.Forms.Panel();
         this.payerLabel = new System.Windows.Forms.Label();
         this.payerSmallBox = new System.Windows.Forms.TextBox();
         this.payerRefLabel = new System.Windows.Forms.Label();
         this.municipalityLabel = new System.Windows.Forms.Label();
         this.payerPozivLabel = new System.Windows.Forms.Label();
         this.payerModelLabel = new System.Windows.Forms.Label();
         this.payerIbanLabel = new System.Windows.Forms.Label();
         this.ibanBox = new System.Windows.Forms.ComboBox();
         this.ibanPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
         this.formPanel.SuspendLayout();
         this.bottomPanel.SuspendLayout();
         this.recipientPanel.SuspendLayout();
         this.payerPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // periodCombo
         // 
         this.periodCombo.BackColor = System.Drawing.Color.White;
         this.periodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.periodCombo.Items.AddRange(new object[] {
            "12 MJESEČNO",
            "3 TROMJESEČNO"});
         this.periodCombo.Location = new System.Drawing.Point(624, 320);
         this.periodCombo.Name = "periodCombo";
         this.periodCombo.Size = new System.Drawing.Size(150, 27);
         this.periodCombo.TabIndex = 6;
         // 
         // ibanPanel
         // 
         this.ibanPanel.Controls.Add(this.ibanLabel);
         this.ibanPanel.Controls.Add(this.ibanCombo);
         this.ibanPanel.Location = new System.Drawing.Point(609, 174);
         this.ibanPanel.Name = "ibanPanel";
         this.ibanPanel.Size = new System.Drawing.Size(183, 72);
         this.ibanPanel.TabIndex = 7;
         this.ibanPanel.Text = " ";
         this.ibanPanel.Visible = false;
         // 
         // ibanLabel
         // 
         this.ibanLabel.Location = new System.Drawing.Point(15, 7);
         this.ibanLabel.Name = "ibanLabel";
         this.ibanLabel.Size = new System.Drawing.Size(150, 17);
         this.ibanLabel.TabIndex = 0;
         this.ibanLabel.Text = "IBAN";
         this.ibanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // ibanCombo
         // 
         this.ibanCombo.Items.AddRange(new object[] {
            "HR"});
         this.ibanCombo.Location = new System.Drawing.Point(16, 33);
         this.ibanCombo.Name = "ibanCombo";
         this.ibanCombo.Size = new System.Drawing.Size(150, 27);
         this.ibanCombo.TabIndex = 1;
         this.ibanCombo.SelectedIndexChanged += new System.EventHandler(this.ibanCombo_SelectedIndexChanged);
         // 
         // titleLabel
         // 
         this.titleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.titleLabel.Location = new System.Drawing.Point(0, -1);
         this.titleLabel.Name = "titleLabel";
         this.titleLabel.Size = new System.Drawing.Size(793, 46);
         this.titleLabel.TabIndex = 11;
         this.titleLabel.Text = "4- Hub Obrazac periodični nalozi-troškovi goriva (plina)";
         this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // periodLabel
         // 
         this.periodLabel.Location = new System.Drawing.Point(611, 296);
         this.periodLabel.Name = "periodLabel";
         this.periodLabel.Size = new System.Drawing.Size(178, 17);
         this.periodLabel.TabIndex = 13;
         this.periodLabel.Text = "PERIODIČNI OBRAZAC";
         this.periodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // gridView
         // 
         this.gridView.AdjustWidth = 0;
         this.gridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
         this.gridView.ColArray = null;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this.gridView.ColumnHeadersHeight = 26;
         this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this.gridView.DefaultCellStyle = dataGridViewCellStyle2;
         this.gridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
         this.gridView.EnableHeadersVisualStyles = false;
         this.gridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.gridView.Location = new System.Drawing.Point(0, 47);
         this.gridView.Name = "gridView";
         this.gridView.ReadOnly = true;
         this.gridView.RowHeadersVisible = false;
         this.gridView.RowHeadersWidth = 25;
         this.gridView.RowTemplate.Height = 24;
         this.gridView.Size = new System.Drawing.Size(608, 184);
         this.gridView.TabIndex = 5;
         this.gridView.TabStop = false;
         // 
         // saveBtn
         // 
         this.saveBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.saveBtn.Location = new System.Drawing.Point(624, 443);
         this.saveBtn.Name = "saveBtn";
         this.saveBtn.Size = new System.Drawing.Size(150, 30);
         this.saveBtn.TabIndex = 0;
         this.saveBtn.Text = "POHRANI";
         this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
         // 
         // editBtn
         // 
         this.editBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.editBtn.Location = new System.Drawing.Point(624, 73);
         this.editBtn.Name = "editBtn";
         this.editBtn.Size = new System.Drawing.Size(150, 30);
         this.editBtn.TabIndex = 0;
         this.editBtn.Text = "ISPRAVI";
         this.editBtn.Click += new System.EventHandler(this.editBtn_Click);
         // 
         // printBtn
         // 
         this.printBtn.BackColor = System.Drawing.SystemColors.Control;
         this.printBtn.Enabled = false;
         this.printBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.printBtn.Location = new System.Drawing.Point(624, 392);
         this.printBtn.Mod = 0;
         this.printBtn.Name = "printBtn";
         this.printBtn.PreviewText = "Pregled/ispis";
         this.printBtn.PrintText = "Ispis";
         this.printBtn.Simplex = false;
         this.printBtn.Size = new System.Drawing.Size(150, 30);
         this.printBtn.TabIndex = 1;
         this.printBtn.Text = "PRINT";
         this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
         // 
         // exitBtn
         // 
         this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.exitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.exitBtn.Location = new System.Drawing.Point(624, 498);
         this.exitBtn.Name = "exitBtn";
         this.exitBtn.Size = new System.Drawing.Size(150, 30);
         this.exitBtn.TabIndex = 3;
         this.exitBtn.Text = "END";
         // 
         // formPanel
         // 
         this.formPanel.BackColor = System.Drawing.Color.MistyRose;
         this.formPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.formPanel.Controls.Add(this.dateEdit);
         this.formPanel.Controls.Add(this.amountEdit);
         this.formPanel.Controls.Add(this.payerIbanCombo);
         this.formPanel.Controls.Add(this.payerNameBox);
         this.formPanel.Controls.Add(this.payerCityBox);
         this.formPanel.Controls.Add(this.mjBox);
         this.formPanel.Controls.Add(this.mjNazivBox);
         this.formPanel.Controls.Add(this.modelBox);
         this.formPanel.Controls.Add(this.payerBox);
         this.formPanel.Controls.Add(this.refPozBox);
         this.formPanel.Controls.Add(this.refModelBox);
         this.formPanel.Controls.Add(this.refNumberBox);
         this.formPanel.Controls.Add(this.purposeCodeBox);
         this.formPanel.Controls.Add(this.descriptionBox);
         this.formPanel.Controls.Add(this.rightLine);
         this.formPanel.Controls.Add(this.leftLine);
         this.formPanel.Controls.Add(this.bottomPanel);
         this.formPanel.Controls.Add(this.payerAccountLabel);
         this.formPanel.Controls.Add(this.accountNameLabel);
         this.formPanel.Controls.Add(this.purposeLabel);
         this.formPanel.Controls.Add(this.recipientPanel);
         this.formPanel.Controls.Add(this.payerPanel);
         this.formPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.formPanel.ForeColor = System.Drawing.Color.Red;
         this.formPanel.Location = new System.Drawing.Point(3, 233);
         this.formPanel.Name = "formPanel";
         this.formPanel.Size = new System.Drawing.Size(604, 334);
         this.formPanel.TabIndex = 14;
         // 
         // dateEdit
         // 
         this.dateEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.dateEdit.Day = 1;
         this.dateEdit.Flags = 65536;
         this.dateEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.dateEdit.Location = new System.Drawing.Point(2, 1);
         this.dateEdit.MaxLength = 10;
         this.dateEdit.Month = 1;
         this.dateEdit.Name = "IPL_DATUM";
         this.dateEdit.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
         this.dateEdit.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
         this.dateEdit.Size = new System.Drawing.Size(94, 19);
         this.dateEdit.TabIndex = 0;
         this.dateEdit.Text = "01.01.2007";
         this.dateEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.dateEdit.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
         this.dateEdit.Year = 2007;
         // 
         // amountEdit
         // 
         this.amountEdit.DisplayMask = "^\\d\\s\\d\\d\\d\\s\\d\\d?\\d\\s\\d\\d?\\d\\s\\d\\s\\]]";
         this.amountEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.amountEdit.Location = new System.Drawing.Point(441, 24);
         this.amountEdit.MaxLength = 13;
         this.amountEdit.Name = "IPL_IZNOS";
         this.amountEdit.Size = new System.Drawing.Size(117, 26);
         this.amountEdit.TabIndex = 1;
         this.amountEdit.Text = "";
         this.amountEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.amountEdit.Value = 0D;
         // 
         // payerIbanCombo
         // 
         this.payerIbanCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.payerIbanCombo.Items.AddRange(new object[] {
            "HR"});
         this.payerIbanCombo.Location = new System.Drawing.Point(353, 56);
         this.payerIbanCombo.Name = "payerIbanCombo";
         this.payerIbanCombo.Size = new System.Drawing.Size(200, 27);
         this.payerIbanCombo.TabIndex = 3;
         this.payerIbanCombo.TabStop = false;
         this.payerIbanCombo.Visible = false;
         // 
         // payerNameBox
         // 
         this.payerNameBox.BackColor = System.Drawing.Color.White;
         this.payerNameBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.payerNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.payerNameBox.Location = new System.Drawing.Point(5, 56);
         this.payerNameBox.Name = "payerNameBox";
         this.payerNameBox.Size = new System.Drawing.Size(200, 19);
         this.payerNameBox.TabIndex = 67;
         this.payerNameBox.TabStop = false;
         // 
         // payerCityBox
         // 
         this.payerCityBox.BackColor = System.Drawing.Color.White;
         this.payerCityBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.payerCityBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.payerCityBox.Location = new System.Drawing.Point(5, 81);
         this.payerCityBox.Name = "payerCityBox";
         this.payerCityBox.Size = new System.Drawing.Size(200, 19);
         this.payerCityBox.TabIndex = 68;
         this.payerCityBox.TabStop = false;
         // 
         // mjBox
         // 
         this.mjBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mjBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.mjBox.Location = new System.Drawing.Point(241, 98);
         this.mjBox.MaxLength = 4;
         this.mjBox.Name = "MJ";
         this.mjBox.Size = new System.Drawing.Size(39, 19);
         this.mjBox.TabIndex = 2;
         this.mjBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // mjNazivBox
         // 
         this.mjNazivBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mjNazivBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.mjNazivBox.Location = new System.Drawing.Point(346, 98);
         this.mjNazivBox.MaxLength = 24;
         this.mjNazivBox.Name = "MJ_NAZIV";
         this.mjNazivBox.Size = new System.Drawing.Size(200, 19);
         this.mjNazivBox.TabIndex = 3;
         // 
         // modelBox
         // 
         this.modelBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.modelBox.HideSelection = false;
         this.modelBox.Location = new System.Drawing.Point(350, 123);
         this.modelBox.MaxLength = 25;
         this.modelBox.Name = "ODOB_MODEL";
         this.modelBox.Size = new System.Drawing.Size(200, 26);
         this.modelBox.TabIndex = 4;
         this.modelBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.modelBox.Validating += new System.ComponentModel.CancelEventHandler(this.modelBox_Validating);
         // 
         // payerBox
         // 
         this.payerBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.payerBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.payerBox.Location = new System.Drawing.Point(5, 186);
         this.payerBox.Name = "UPLATITELJ";
         this.payerBox.Size = new System.Drawing.Size(200, 19);
         this.payerBox.TabIndex = 5;
         this.payerBox.TabStop = false;
         // 
         // refPozBox
         // 
         this.refPozBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.refPozBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.refPozBox.Location = new System.Drawing.Point(5, 211);
         this.refPozBox.MaxLength = 20;
         this.refPozBox.Name = "IPL_REFpoz";
         this.refPozBox.Size = new System.Drawing.Size(200, 19);
         this.refPozBox.TabIndex = 6;
         this.refPozBox.TabStop = false;
         // 
         // refModelBox
         // 
         this.refModelBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.refModelBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.refModelBox.Location = new System.Drawing.Point(241, 164);
         this.refModelBox.MaxLength = 7;
         this.refModelBox.Name = "IPL_REFODOB2";
         this.refModelBox.Size = new System.Drawing.Size(39, 19);
         this.refModelBox.TabIndex = 6;
         this.refModelBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.refModelBox.Leave += new System.EventHandler(this.refModelBox_Leave);
         // 
         // refNumberBox
         // 
         this.refNumberBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.refNumberBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.refNumberBox.Location = new System.Drawing.Point(346, 165);
         this.refNumberBox.MaxLength = 24;
         this.refNumberBox.Name = "IPL_REFODOB";
         this.refNumberBox.Size = new System.Drawing.Size(200, 19);
         this.refNumberBox.TabIndex = 7;
         // 
         // purposeCodeBox
         // 
         this.purposeCodeBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.purposeCodeBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.purposeCodeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.purposeCodeBox.Location = new System.Drawing.Point(218, 200);
         this.purposeCodeBox.Name = "IPL_NAMJENA";
         this.purposeCodeBox.Size = new System.Drawing.Size(40, 19);
         this.purposeCodeBox.TabIndex = 8;
         this.purposeCodeBox.TabStop = false;
         this.purposeCodeBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // descriptionBox
         // 
         this.descriptionBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.descriptionBox.Location = new System.Drawing.Point(340, 189);
         this.descriptionBox.MaxLength = 36;
         this.descriptionBox.Name = "IPL_ODOB";
         this.descriptionBox.Size = new System.Drawing.Size(254, 26);
         this.descriptionBox.TabIndex = 9;
         // 
         // rightLine
         // 
         this.rightLine.BackColor = System.Drawing.Color.Red;
         this.rightLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.rightLine.Location = new System.Drawing.Point(599, 119);
         this.rightLine.Name = "rightLine";
         this.rightLine.Size = new System.Drawing.Size(1, 33);
         this.rightLine.TabIndex = 66;
         // 
         // leftLine
         // 
         this.leftLine.BackColor = System.Drawing.Color.Red;
         this.leftLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.leftLine.Location = new System.Drawing.Point(0, 119);
         this.leftLine.Name = "leftLine";
         this.leftLine.Size = new System.Drawing.Size(1, 33);
         this.leftLine.TabIndex = 65;
         // 
         // bottomPanel
         // 
         this.bottomPanel.BackColor = System.Drawing.Color.White;
         this.bottomPanel.Controls.Add(this.bottomDivider2);
         this.bottomPanel.Controls.Add(this.bottomRightLine);
         this.bottomPanel.Controls.Add(this.bottomLeftLine);
         this.bottomPanel.Controls.Add(this.bottomBottomLine);
         this.bottomPanel.Controls.Add(this.bottomTopLine);
         this.bottomPanel.Controls.Add(this.bottomDivider1);
         this.bottomPanel.Controls.Add(this.bottomRefLabel);
         this.bottomPanel.Controls.Add(this.bottomModelLabel);
         this.bottomPanel.Controls.Add(this.bottomAccountBox);
         this.bottomPanel.Location = new System.Drawing.Point(0, 250);
         this.bottomPanel.Name = "bottomPanel";
         this.bottomPanel.Size = new System.Drawing.Size(600, 80);
         this.bottomPanel.TabIndex = 4;
         // 
         // bottomDivider2
         // 
         this.bottomDivider2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
         this.bottomDivider2.BackColor = System.Drawing.Color.Red;
         this.bottomDivider2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.bottomDivider2.Location = new System.Drawing.Point(405, 0);
         this.bottomDivider2.Name = "bottomDivider2";
         this.bottomDivider2.Size = new System.Drawing.Size(1, 80);
         this.bottomDivider2.TabIndex = 62;
         // 
         // bottomRightLine
         // 
         this.bottomRightLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.bottomRightLine.BackColor = System.Drawing.Color.Red;
         this.bottomRightLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.bottomRightLine.Location = new System.Drawing.Point(599, 0);
         this.bottomRightLine.Name = "bottomRightLine";
         this.bottomRightLine.Size = new System.Drawing.Size(1, 79);
         this.bottomRightLine.TabIndex = 50;
         // 
         // bottomLeftLine
         // 
         this.bottomLeftLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
         this.bottomLeftLine.BackColor = System.Drawing.Color.Red;
         this.bottomLeftLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.bottomLeftLine.Location = new System.Drawing.Point(0, 0);
         this.bottomLeftLine.Name = "bottomLeftLine";
         this.bottomLeftLine.Size = new System.Drawing.Size(1, 79);
         this.bottomLeftLine.TabIndex = 49;
         // 
         // bottomBottomLine
         // 
         this.bottomBottomLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.bottomBottomLine.BackColor = System.Drawing.Color.Red;
         this.bottomBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.bottomBottomLine.Location = new System.Drawing.Point(0, 79);
         this.bottomBottomLine.Name = "bottomBottomLine";
         this.bottomBottomLine.Size = new System.Drawing.Size(599, 1);
         this.bottomBottomLine.TabIndex = 3;
         // 
         // bottomTopLine
         // 
         this.bottomTopLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.bottomTopLine.BackColor = System.Drawing.Color.Red;
         this.bottomTopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.bottomTopLine.Location = new System.Drawing.Point(0, 0);
         this.bottomTopLine.Name = "bottomTopLine";
         this.bottomTopLine.Size = new System.Drawing.Size(601, 1);
         this.bottomTopLine.TabIndex = 2;
         // 
         // bottomDivider1
         // 
         this.bottomDivider1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
         this.bottomDivider1.BackColor = System.Drawing.Color.Red;
         this.bottomDivider1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.bottomDivider1.Location = new System.Drawing.Point(210, 0);
         this.bottomDivider1.Name = "bottomDivider1";
         this.bottomDivider1.Size = new System.Drawing.Size(1, 80);
         this.bottomDivider1.TabIndex = 37;
         // 
         // bottomRefLabel
         // 
         this.bottomRefLabel.BackColor = System.Drawing.Color.White;
         this.bottomRefLabel.Location = new System.Drawing.Point(420, 4);
         this.bottomRefLabel.Name = "bottomRefLabel";
         this.bottomRefLabel.Size = new System.Drawing.Size(141, 17);
         this.bottomRefLabel.TabIndex = 8;
         this.bottomRefLabel.Text = "Poziv na broj";
         // 
         // bottomModelLabel
         // 
         this.bottomModelLabel.Location = new System.Drawing.Point(226, 4);
         this.bottomModelLabel.Name = "bottomModelLabel";
         this.bottomModelLabel.Size = new System.Drawing.Size(111, 15);
         this.bottomModelLabel.TabIndex = 9;
         this.bottomModelLabel.Text = "Model";
         // 
         // bottomAccountBox
         // 
         this.bottomAccountBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.bottomAccountBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.bottomAccountBox.Location = new System.Drawing.Point(218, 78);
         this.bottomAccountBox.Name = "bottomAccountBox";
         this.bottomAccountBox.Size = new System.Drawing.Size(92, 19);
         this.bottomAccountBox.TabIndex = 5;
         this.bottomAccountBox.TabStop = false;
         // 
         // payerAccountLabel
         // 
         this.payerAccountLabel.Location = new System.Drawing.Point(231, 121);
         this.payerAccountLabel.Name = "payerAccountLabel";
         this.payerAccountLabel.Size = new System.Drawing.Size(96, 29);
         this.payerAccountLabel.TabIndex = 0;
         this.payerAccountLabel.Text = "PLATITELJ OBRAČUNA";
         // 
         // accountNameLabel
         // 
         this.accountNameLabel.Location = new System.Drawing.Point(189, 264);
         this.accountNameLabel.Name = "accountNameLabel";
         this.accountNameLabel.Size = new System.Drawing.Size(91, 12);
         this.accountNameLabel.TabIndex = 5;
         this.accountNameLabel.Text = "Naziv računa";
         // 
         // purposeLabel
         // 
         this.purposeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.purposeLabel.Location = new System.Drawing.Point(343, 3);
         this.purposeLabel.Name = "purposeLabel";
         this.purposeLabel.Size = new System.Drawing.Size(219, 13);
         this.purposeLabel.TabIndex = 25;
         this.purposeLabel.Text = "NAMJENA UPLATE";
         // 
         // recipientPanel
         // 
         this.recipientPanel.BackColor = System.Drawing.Color.White;
         this.recipientPanel.Controls.Add(this.recipientHLine);
         this.recipientPanel.Controls.Add(this.recipientRightLine);
         this.recipientPanel.Controls.Add(this.recipientLeftLine);
         this.recipientPanel.Controls.Add(this.recipientBottomLine);
         this.recipientPanel.Controls.Add(this.recipientTopLine);
         this.recipientPanel.Controls.Add(this.recipientAccountNameLabel);
         this.recipientPanel.Controls.Add(this.recipientVLine);
         this.recipientPanel.Controls.Add(this.recipientRefLabel);
         this.recipientPanel.Controls.Add(this.recipientModelLabel);
         this.recipientPanel.Controls.Add(this.recipientIbanLabel);
         this.recipientPanel.Controls.Add(this.providerLabel);
         this.recipientPanel.Controls.Add(this.recipientAccountBox);
         this.recipientPanel.Controls.Add(this.recipientNumberLabel);
         this.recipientPanel.Location = new System.Drawing.Point(0, 152);
         this.recipientPanel.Name = "recipientPanel";
         this.recipientPanel.Size = new System.Drawing.Size(600, 99);
         this.recipientPanel.TabIndex = 9;
         // 
         // recipientHLine
         // 
         this.recipientHLine.BackColor = System.Drawing.Color.Red;
         this.recipientHLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.recipientHLine.Location = new System.Drawing.Point(210, 33);
         this.recipientHLine.Name = "recipientHLine";
         this.recipientHLine.Size = new System.Drawing.Size(387, 1);
         this.recipientHLine.TabIndex = 62;
         // 
         // recipientRightLine
         // 
         this.recipientRightLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.recipientRightLine.BackColor = System.Drawing.Color.Red;
         this.recipientRightLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.recipientRightLine.Location = new System.Drawing.Point(599, 0);
         this.recipientRightLine.Name = "recipientRightLine";
         this.recipientRightLine.Size = new System.Drawing.Size(1, 98);
         this.recipientRightLine.TabIndex = 50;
         // 
         // recipientLeftLine
         // 
         this.recipientLeftLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
         this.recipientLeftLine.BackColor = System.Drawing.Color.Red;
         this.recipientLeftLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.recipientLeftLine.Location = new System.Drawing.Point(0, 0);
         this.recipientLeftLine.Name = "recipientLeftLine";
         this.recipientLeftLine.Size = new System.Drawing.Size(1, 98);
         this.recipientLeftLine.TabIndex = 7;
         // 
         // recipientBottomLine
         // 
         this.recipientBottomLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.recipientBottomLine.BackColor = System.Drawing.Color.Red;
         this.recipientBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.recipientBottomLine.Location = new System.Drawing.Point(0, 98);
         this.recipientBottomLine.Name = "recipientBottomLine";
         this.recipientBottomLine.Size = new System.Drawing.Size(599, 1);
         this.recipientBottomLine.TabIndex = 3;
         // 
         // recipientTopLine
         // 
         this.recipientTopLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.recipientTopLine.BackColor = System.Drawing.Color.Red;
         this.recipientTopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.recipientTopLine.Location = new System.Drawing.Point(0, 0);
         this.recipientTopLine.Name = "recipientTopLine";
         this.recipientTopLine.Size = new System.Drawing.Size(601, 1);
         this.recipientTopLine.TabIndex = 2;
         // 
         // recipientAccountNameLabel
         // 
         this.recipientAccountNameLabel.Location = new System.Drawing.Point(214, 34);
         this.recipientAccountNameLabel.Name = "recipientAccountNameLabel";
         this.recipientAccountNameLabel.Size = new System.Drawing.Size(80, 11);
         this.recipientAccountNameLabel.TabIndex = 3;
         this.recipientAccountNameLabel.Text = "Naziv računa";
         // 
         // recipientVLine
         // 
         this.recipientVLine.BackColor = System.Drawing.Color.Red;
         this.recipientVLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.recipientVLine.Location = new System.Drawing.Point(210, 0);
         this.recipientVLine.Name = "recipientVLine";
         this.recipientVLine.Size = new System.Drawing.Size(1, 99);
         this.recipientVLine.TabIndex = 37;
         // 
         // recipientRefLabel
         // 
         this.recipientRefLabel.BackColor = System.Drawing.Color.White;
         this.recipientRefLabel.Location = new System.Drawing.Point(351, -1);
         this.recipientRefLabel.Name = "recipientRefLabel";
         this.recipientRefLabel.Size = new System.Drawing.Size(141, 17);
         this.recipientRefLabel.TabIndex = 8;
         this.recipientRefLabel.Text = "Poziv na broj";
         // 
         // recipientModelLabel
         // 
         this.recipientModelLabel.Location = new System.Drawing.Point(241, 0);
         this.recipientModelLabel.Name = "recipientModelLabel";
         this.recipientModelLabel.Size = new System.Drawing.Size(38, 15);
         this.recipientModelLabel.TabIndex = 9;
         this.recipientModelLabel.Text = "Model";
         // 
         // recipientIbanLabel
         // 
         this.recipientIbanLabel.Location = new System.Drawing.Point(212, 64);
         this.recipientIbanLabel.Name = "recipientIbanLabel";
         this.recipientIbanLabel.Size = new System.Drawing.Size(75, 12);
         this.recipientIbanLabel.TabIndex = 22;
         this.recipientIbanLabel.Text = "IBAN";
         // 
         // providerLabel
         // 
         this.providerLabel.Location = new System.Drawing.Point(7, 8);
         this.providerLabel.Name = "providerLabel";
         this.providerLabel.Size = new System.Drawing.Size(184, 16);
         this.providerLabel.TabIndex = 0;
         this.providerLabel.Text = "PRUŽATELJ USLUGE";
         // 
         // recipientAccountBox
         // 
         this.recipientAccountBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.recipientAccountBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.recipientAccountBox.Location = new System.Drawing.Point(218, 77);
         this.recipientAccountBox.Name = "recipientAccountBox";
         this.recipientAccountBox.Size = new System.Drawing.Size(92, 19);
         this.recipientAccountBox.TabIndex = 5;
         this.recipientAccountBox.TabStop = false;
         // 
         // recipientNumberLabel
         // 
         this.recipientNumberLabel.Location = new System.Drawing.Point(295, 48);
         this.recipientNumberLabel.Name = "recipientNumberLabel";
         this.recipientNumberLabel.Size = new System.Drawing.Size(45, 28);
         this.recipientNumberLabel.TabIndex = 26;
         this.recipientNumberLabel.Text = "NAS.BROJ";
         // 
         // payerPanel
         // 
         this.payerPanel.BackColor = System.Drawing.Color.White;
         this.payerPanel.Controls.Add(this.ibanBox);
         this.payerPanel.Controls.Add(this.payerHLine2);
         this.payerPanel.Controls.Add(this.payerHLine1);
         this.payerPanel.Controls.Add(this.payerRightLine);
         this.payerPanel.Controls.Add(this.refNumberPrefixBox);
         this.payerPanel.Controls.Add(this.refNumberLabel);
         this.payerPanel.Controls.Add(this.payerLeftLine);
         this.payerPanel.Controls.Add(this.payerBottomLine);
         this.payerPanel.Controls.Add(this.payerTopLine);
         this.payerPanel.Controls.Add(this.payerVLine);
         this.payerPanel.Controls.Add(this.payerLabel);
         this.payerPanel.Controls.Add(this.payerSmallBox);
         this.payerPanel.Controls.Add(this.payerRefLabel);
         this.payerPanel.Controls.Add(this.municipalityLabel);
         this.payerPanel.Controls.Add(this.payerPozivLabel);
         this.payerPanel.Controls.Add(this.payerModelLabel);
         this.payerPanel.Controls.Add(this.payerIbanLabel);
         this.payerPanel.Location = new System.Drawing.Point(0, 20);
         this.payerPanel.Name = "payerPanel";
         this.payerPanel.Size = new System.Drawing.Size(600, 100);
         this.payerPanel.TabIndex = 1;
         // 
         // payerHLine2
         // 
         this.payerHLine2.BackColor = System.Drawing.Color.Red;
         this.payerHLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.payerHLine2.Location = new System.Drawing.Point(210, 66);
         this.payerHLine2.Name = "payerHLine2";
         this.payerHLine2.Size = new System.Drawing.Size(387, 1);
         this.payerHLine2.TabIndex = 13;
         // 
         // payerHLine1
         // 
         this.payerHLine1.BackColor = System.Drawing.Color.Red;
         this.payerHLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.payerHLine1.Location = new System.Drawing.Point(210, 33);
         this.payerHLine1.Name = "payerHLine1";
         this.payerHLine1.Size = new System.Drawing.Size(387, 1);
         this.payerHLine1.TabIndex = 62;
         // 
         // payerRightLine
         // 
         this.payerRightLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.payerRightLine.BackColor = System.Drawing.Color.Red;
         this.payerRightLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.payerRightLine.Location = new System.Drawing.Point(599, 0);
         this.payerRightLine.Name = "payerRightLine";
         this.payerRightLine.Size = new System.Drawing.Size(1, 99);
         this.payerRightLine.TabIndex = 50;
         // 
         // refNumberPrefixBox
         // 
         this.refNumberPrefixBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.refNumberPrefixBox.Location = new System.Drawing.Point(342, 4);
         this.refNumberPrefixBox.MaxLength = 3;
         this.refNumberPrefixBox.Name = "refNumberPrefixBox";
         this.refNumberPrefixBox.Size = new System.Drawing.Size(39, 26);
         this.refNumberPrefixBox.TabIndex = 61;
         this.refNumberPrefixBox.TabStop = false;
         this.refNumberPrefixBox.Text = "01";
         this.refNumberPrefixBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // refNumberLabel
         // 
         this.refNumberLabel.Location = new System.Drawing.Point(295, 3);
         this.refNumberLabel.Name = "refNumberLabel";
         this.refNumberLabel.Size = new System.Drawing.Size(45, 29);
         this.refNumberLabel.TabIndex = 60;
         this.refNumberLabel.Text = "REF. BROJ (ZA PLAĆANJE)";
         this.refNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // payerLeftLine
         // 
         this.payerLeftLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
         this.payerLeftLine.BackColor = System.Drawing.Color.Red;
         this.payerLeftLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.payerLeftLine.Location = new System.Drawing.Point(0, 0);
         this.payerLeftLine.Name = "payerLeftLine";
         this.payerLeftLine.Size = new System.Drawing.Size(1, 99);
         this.payerLeftLine.TabIndex = 49;
         // 
         // payerBottomLine
         // 
         this.payerBottomLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.payerBottomLine.BackColor = System.Drawing.Color.Red;
         this.payerBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.payerBottomLine.Location = new System.Drawing.Point(0, 99);
         this.payerBottomLine.Name = "payerBottomLine";
         this.payerBottomLine.Size = new System.Drawing.Size(599, 1);
         this.payerBottomLine.TabIndex = 3;
         // 
         // payerTopLine
         // 
         this.payerTopLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.payerTopLine.BackColor = System.Drawing.Color.Red;
         this.payerTopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.payerTopLine.Location = new System.Drawing.Point(0, 0);
         this.payerTopLine.Name = "payerTopLine";
         this.payerTopLine.Size = new System.Drawing.Size(601, 1);
         this.payerTopLine.TabIndex = 2;
         // 
         // payerVLine
         // 
         this.payerVLine.BackColor = System.Drawing.Color.Red;
         this.payerVLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.payerVLine.Location = new System.Drawing.Point(210, 0);
         this.payerVLine.Name = "payerVLine";
         this.payerVLine.Size = new System.Drawing.Size(1, 99);
         this.payerVLine.TabIndex = 37;
         // 
         // payerLabel
         // 
         this.payerLabel.Location = new System.Drawing.Point(12, 7);
         this.payerLabel.Name = "payerLabel";
         this.payerLabel.Size = new System.Drawing.Size(176, 11);
         this.payerLabel.TabIndex = 2;
         this.payerLabel.Text = "UPLATITELJ";
         // 
         // payerSmallBox
         // 
         this.payerSmallBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.payerSmallBox.Location = new System.Drawing.Point(263, 8);
         this.payerSmallBox.Name = "payerSmallBox";
         this.payerSmallBox.Size = new System.Drawing.Size(15, 18);
         this.payerSmallBox.TabIndex = 59;
         this.payerSmallBox.TabStop = false;
         // 
         // payerRefLabel
         // 
         this.payerRefLabel.Location = new System.Drawing.Point(398, 10);
         this.payerRefLabel.Name = "payerRefLabel";
         this.payerRefLabel.Size = new System.Drawing.Size(54, 13);
         this.payerRefLabel.TabIndex = 6;
         this.payerRefLabel.Text = "IPL_IZNOS";
         // 
         // municipalityLabel
         // 
         this.municipalityLabel.Location = new System.Drawing.Point(235, 36);
         this.municipalityLabel.Name = "municipalityLabel";
         this.municipalityLabel.Size = new System.Drawing.Size(96, 29);
         this.municipalityLabel.TabIndex = 7;
         this.municipalityLabel.Text = "SAKU.OBIST.OPĆINA";
         // 
         // payerPozivLabel
         // 
         this.payerPozivLabel.BackColor = System.Drawing.Color.White;
         this.payerPozivLabel.Location = new System.Drawing.Point(351, 65);
         this.payerPozivLabel.Name = "payerPozivLabel";
         this.payerPozivLabel.Size = new System.Drawing.Size(141, 17);
         this.payerPozivLabel.TabIndex = 8;
         this.payerPozivLabel.Text = "Poziv na broj";
         // 
         // payerModelLabel
         // 
         this.payerModelLabel.Location = new System.Drawing.Point(241, 66);
         this.payerModelLabel.Name = "payerModelLabel";
         this.payerModelLabel.Size = new System.Drawing.Size(38, 15);
         this.payerModelLabel.TabIndex = 9;
         this.payerModelLabel.Text = "Model";
         // 
         // payerIbanLabel
         // 
         this.payerIbanLabel.Location = new System.Drawing.Point(223, 10);
         this.payerIbanLabel.Name = "payerIbanLabel";
         this.payerIbanLabel.Size = new System.Drawing.Size(43, 12);
         this.payerIbanLabel.TabIndex = 27;
         this.payerIbanLabel.Text = "IBAN";
         this.payerIbanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // ibanBox
         // 
         this.ibanBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.ibanBox.Items.AddRange(new object[] {
            "HR"});
         this.ibanBox.Location = new System.Drawing.Point(355, 36);
         this.ibanBox.Name = "ibanBox";
         this.ibanBox.Size = new System.Drawing.Size(200, 27);
         this.ibanBox.TabIndex = 63;
         this.ibanBox.TabStop = false;
         this.ibanBox.Visible = false;
         // 
         // HubPeriodic
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
         this.ClientSize = new System.Drawing.Size(792, 566);
         this.Controls.Add(this.formPanel);
         this.Controls.Add(this.periodLabel);
         this.Controls.Add(this.saveBtn);
         this.Controls.Add(this.editBtn);
         this.Controls.Add(this.printBtn);
         this.Controls.Add(this.titleLabel);
         this.Controls.Add(this.exitBtn);
         this.Controls.Add(this.gridView);
         this.Controls.Add(this.periodCombo);
         this.Controls.Add(this.ibanPanel);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
         this.Name = "HubPeriodic";
         this.helpProvider.SetShowHelp(this, true);
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "HUB - ";
         this.Load += new System.EventHandler(this.HubPeriodic_Load);
         this.ibanPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
         this.formPanel.ResumeLayout(false);
         this.formPanel.PerformLayout();
         this.bottomPanel.ResumeLayout(false);
         this.bottomPanel.PerformLayout();
         this.recipientPanel.ResumeLayout(false);
         this.recipientPanel.PerformLayout();
         this.payerPanel.ResumeLayout(false);
         this.payerPanel.PerformLayout();
         this.ResumeLayout(false);

      }
      //------------------------------------------------------------------
      [STAThread]
      public static DialogResult Run()
      {
         HubPeriodic hubPer = new HubPeriodic();

         // The dialog is modal; the result comes from exitBtn's Cancel or from any other close.
         return hubPer.ShowDialog();
      }
      //------------------------------------------------------------------
      private void HubPeriodic_Load(object sender, EventArgs e)
      {
         // Index 0 is monthly. CreatePayments treats any index other than 1 as monthly.
         periodCombo.SelectedIndex = 0;
         
         // A semicolon in User.Iban means several accounts. Each piece becomes an item of the
         // visible picker; a single value goes straight into ibanBox.
         if (User.Iban.IndexOf(";") > -1)
         {
            ibanPanel.Visible = true;
            string[] ibanPromet = User.Iban.Split(";".ToCharArray());
            ibanCombo.Items.Clear();
            ibanCombo.Items.AddRange(ibanPromet);
            // The loop does not break, so if DefaultIban appears twice, the last match is
            // selected.
            for (int i = 0; i < ibanCombo.Items.Count; i++)
            {
               if (ibanCombo.Items[i].ToString() == User.DefaultIban)
               {
                  ibanCombo.SelectedIndex = i;
               }
            }

            // ibanBox is hidden, but its text is what printBtn_Click passes to Hub3Rep, so it is
            // copied from the picker here and on every change.
            ibanBox.Text = ibanCombo.Text;

         }
         else
         {
            ibanBox.Text = User.Iban;
         }

         payerNameBox.Text = User.Naziv;
         payerCityBox.Text = User.Grad;
         
      }
      //------------------------------------------------------------------
      private void ibanCombo_SelectedIndexChanged(object sender, EventArgs e)
      {
         ibanBox.Text = ibanCombo.Text;
      }
      //------------------------------------------------------------------
      private void modelBox_Validating(object sender, CancelEventArgs e)
      {
         // When ValidIbanExt returns true, the event is cancelled and focus stays in modelBox.
         e.Cancel = Udf.ValidIbanExt((TextBox)sender);
      }
      //------------------------------------------------------------------
      private void refModelBox_Leave(object sender, EventArgs e)
      {
         // Only a two-character entry gets the prefix, e.g. "05" becomes "k-05". Other lengths are
         // left as typed.
         if (refModelBox.Text.Length == 2)
         {
            refModelBox.Text = "k-" + refModelBox.Text;
         }
      }
      //------------------------------------------------------------------
      private void CreatePayments()
      {
         // Monthly: 12 rows one month apart. Quarterly (index 1): 4 rows three months apart.
         int brRata = 12;
         int brMj   = 1;
         if (periodCombo.SelectedIndex == 1)
         {
            brRata = 4;
            brMj   = 3;
         }

         // With no selected template, the method returns before touching the rows made earlier.
         if (gridView.CurrentRow == null)
         {
            return;
         }
         DataRowView row = templateView[gridView.CurrentRow.Index];

         DateTime datum1 = Convert.ToDateTime(row["IPL_DATUM"]);
         int year  = DateTime.Now.Year;
         // The template's month and day are moved into the current year, and the day is clamped to
         // that month's length. For example, day 29 of month 2 becomes day 28 in a non-leap year.
         DateTime datum = new DateTime(year, datum1.Month, Math.Min(datum1.Day, DateTime.DaysInMonth(year, datum1.Month)));

         string modelPoziv = row["IPL_ODOB"].ToString().Trim() + " ";

         string poskup = row["IPL_REFODOB"].ToString().Trim();
         // Position of the first '-'. If there is none, every row keeps the template's IPL_REFODOB
         // unchanged.
         int IndMod = poskup.IndexOf("-");

         // Earlier generated rows are removed so a second save or print in one session does not
         // add a second set. Each row is marked as deleted, so rows already stored are removed
         // from the database by the next Update.
         if (paymentView.Count > 0)
         {
            // The loop runs backwards because Delete on a row still in the Added state removes it
            // from Rows at once. A forward loop would skip rows.
            for (int d = paymentTable.Table.Rows.Count - 1; d >= 0; d--)
            {
               paymentTable.Table.Rows[d].Delete();
            }
         }

         for (int i = 0; i < brRata; i++)
         {
            // ref1 is the two-digit installment number followed by the last two digits of the
            // year; for the third installment in a year ending in 25 it is "0325". ref2 is "03/25"
            // in the same case.
            string ref1 = (i + 1).ToString("00") + year.ToString().Substring(2, 2);
            string ref2 = (i + 1).ToString("00") + "/" + year.ToString().Substring(2, 2);
            

            if (periodCombo.SelectedIndex == 1)
            {
               // Quarterly rows use the installment number, a dot and the full four-digit year
               // instead.
               ref2 = (i + 1) + "." + year;
            }

            if (IndMod > -1)
            {
               // IndMod comes from the template text and the prefix before it never changes, so
               // each pass rebuilds from the same prefix. The dash is dropped: "ABC-X" gives
               // "ABC0325".
               poskup = poskup.Substring(0, IndMod) + ref1;
            }

            // The row is committed into paymentTable by EndEdit below.
            paymentRow = paymentView.AddNew();
            paymentRow.BeginEdit();
            // AddMonths clamps to the month's end, so a base day of 31 falls on the 30th or the
            // last day of February in shorter months.
            paymentRow["IPL_DATUM"] = datum.AddMonths(i * brMj);
            paymentRow["MJ"] = row["MJ"];
            paymentRow["MJ_NAZIV"] = row["MJ_NAZIV"];
            paymentRow["IPL_NAMJENA"] = row["IPL_NAMJENA"];
            paymentRow["IPL_ODOB"] = modelPoziv + ref2;
            paymentRow["ODOB_MODEL"] = row["ODOB_MODEL"];
            paymentRow["IPL_IZNOS"] = row["IPL_IZNOS"];
            paymentRow["UPLATITELJ"] = row["UPLATITELJ"];
            paymentRow["IPL_REFpoz"] = row["IPL_REFpoz"];
            paymentRow["IPL_REFODOB2"] = row["IPL_REFODOB2"];
            paymentRow["IPL_REFODOB"] = poskup;
            paymentRow["IPL_ID"] = paymentId;
            paymentRow["IPL_STATUS"] = 0;
            paymentRow.EndEdit();
            
         }
     
      }
      //-------------------------------------------------
      private void printBtn_Click(object sender, EventArgs e)
      {
         paymentId = 3;
         // CreatePayments reads paymentId, so it must be set first.
         CreatePayments();
         Hub3Rep hub3Rep = new Hub3Rep(paymentView, ibanBox.Text);

         // Show print dlg
         if (printBtn.Mod == 0)
         {
            hub3Rep.Print();
            // Only the print path stores the rows. After a preview, the rows stay unsaved, and the
            // next CreatePayments removes them again.
            paymentTable.Da.Update(paymentTable.Table);
         }
         // Preview 
         else
         {
            hub3Rep.Preview();
         }

         exitBtn.Focus();
      }

      private void saveBtn_Click(object sender, EventArgs e)
      {
         paymentId = 0;
         CreatePayments();
         // Update inserts the new rows and deletes from the database any earlier rows that
         // CreatePayments marked as deleted.
         paymentTable.Da.Update(paymentTable.Table);

         exitBtn.Focus();
      }
      //--------------------------------------------------
      private void editBtn_Click(object sender, EventArgs e)
      {
         
         // EndEdit commits pending changes from the bound fields into the row, so Update sees them
         // as modified.
         templateView[gridView.CurrentRow.Index].EndEdit();
         templateTable.Da.Update(templateTable.Table);

      }
      //-------------------------------------------------
      
   }
}
