/*
 * Edits one row of a payment-slip table in a modal form, and can render slip data as a PDF417
 * barcode image. A Run overload builds the form, binds its boxes to a DataView over a TVir table,
 * sets the binding manager on a row and shows the dialog. Load then reads the current row to set
 * tab stops, hidden fields and whether payer and recipient swap places. Buttons set a status code,
 * and the Closed handler writes that code into the row and passes the table to the TVir adapter.
 * The two static barcode builders share one line layout, filled from a row or from an XRac object.
 */
namespace Altetro
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Text;
    using System.Drawing.Imaging;
    using System.Data;
    using System.Media;
	using Opcina.bh;
	using static Opcina.bh.a;
	using Opcina.bi;
	using Opcina.bj;

	public class Hub3 : Form
	{
		private  System.ComponentModel.IContainer  components;
	
		private  DateEdit   dateEdit;
		private  System.Windows.Forms.Label  lblTitle;
		private  System.Windows.Forms.TextBox  txtRecipientIban;
		private  System.Windows.Forms.Label  label1;
		private  System.Windows.Forms.Label  label2;
		private  System.Windows.Forms.Panel  panelPayer;
		private  System.Windows.Forms.Panel  line1;
		private  System.Windows.Forms.Panel  line2;
		private  System.Windows.Forms.Panel  line3;
		private  System.Windows.Forms.TextBox  txtPayerReference;
		private  System.Windows.Forms.TextBox  txtCurrency;
		private  System.Windows.Forms.Label  label3;
		private  System.Windows.Forms.ComboBox  cmbPayerIban;
		private  System.Windows.Forms.Panel  line4;
		private  System.Windows.Forms.Panel  line5;
		private  System.Windows.Forms.Panel  line6;
		private  System.Windows.Forms.Panel  line7;
		private  System.Windows.Forms.Label  label4;
		private  System.Windows.Forms.TextBox  textBox1;
		private  NumEdit   numAmount;
		private  System.Windows.Forms.Label  label5;
		private  System.Windows.Forms.Label  label6;
		private  System.Windows.Forms.Label  label7;
		private  System.Windows.Forms.Label  label8;
		private  System.Windows.Forms.TextBox  txtPayerModel;
		private  System.Windows.Forms.Label  label9;
		private  System.Windows.Forms.TextBox  txtPayerIban;
		private  System.Windows.Forms.Panel  panelRecipient;
		private  System.Windows.Forms.Panel  line8;
		private  System.Windows.Forms.Panel  line9;
		private  System.Windows.Forms.TextBox  txtRecipientReference;
		private  System.Windows.Forms.Panel  line10;
		private  System.Windows.Forms.Panel  line11;
		private  System.Windows.Forms.Panel  line12;
		private  System.Windows.Forms.Label  label10;
		private  System.Windows.Forms.Panel  line13;
		private  System.Windows.Forms.Label  label11;
		private  System.Windows.Forms.Label  label12;
		private  System.Windows.Forms.TextBox  txtRecipientModel;
		private  System.Windows.Forms.Label  label13;
		private  System.Windows.Forms.Label  label14;
		private  System.Windows.Forms.TextBox  textBox2;
		private  System.Windows.Forms.TextBox  txtPurposeCode;
		private  System.Windows.Forms.Label  label15;
		private  System.Windows.Forms.TextBox  txtDescription;
		private  System.Windows.Forms.Panel  panelBottom;
		private  System.Windows.Forms.Panel  line14;
		private  System.Windows.Forms.Panel  line15;
		private  System.Windows.Forms.Panel  line16;
		private  System.Windows.Forms.Panel  line17;
		private  System.Windows.Forms.Panel  line18;
		private  System.Windows.Forms.Panel  line19;
		private  System.Windows.Forms.Label  label16;
		private  System.Windows.Forms.Label  label17;
		private  System.Windows.Forms.TextBox  textBox3;
		private  System.Windows.Forms.Panel  panelMain;
		private  System.Windows.Forms.Panel  line20;
		private  System.Windows.Forms.Panel  line21;
		private  ExitBtn   btnExit;
		private  PrintBtn   btnPrint;
		private  SaveBtn   btnSave;
		private  System.Windows.Forms.TextBox  txtRecipientCity;
		private  System.Windows.Forms.TextBox  txtRecipientName;
		private  System.Windows.Forms.TextBox  txtPayerName;
		private  System.Windows.Forms.TextBox  txtPayerCity;

		private  MyToolTip   toolTip;
		private  System.Windows.Forms.HelpProvider  helpProvider;

		private  TVir  virTable;
		private  DataView  view;
		private  System.Windows.Forms.BindingManagerBase bindingManager;
		/// <summary>
		/// Row shown by the form, set in Hub3_Load. It stays null when the binding position is
		/// negative, and Hub3_Closed then writes nothing.
		/// </summary>
		private  DataRowView  currentRow;
		/// <summary>
		/// Set in Hub3_Load from the row's type column (true for types 1 and 2). ArrangeLayout
		/// reads it to exchange the vertical positions of the payer and recipient fields.
		/// </summary>
		private  bool  swapParties;
		/// <summary>
		/// Code written back to the row on close: 0 after Save, 2 after Exit, 3 after Print. As an
		/// int field it starts at 0, so a close with no button press also writes 0.
		/// </summary>
		private  int  status;

		/// <summary>
		/// The binding manager is taken from the form's own view before InitializeComponent.
		/// Run(TVir, DataView, int) replaces that view and must fetch the manager again.
		/// </summary>
		public  Hub3()
		{
			this.virTable = new TVir();
			this.view = new DataView( virTable.Table );
			this.bindingManager = BindingContext[this.view];

			this.InitializeComponent();

			this.helpProvider.HelpNamespace = User.WebHelp + q.탍큫();
			this.helpProvider.SetShowHelp( this, true );

			// InitializeComponent disables btnPrint, so this line must come after it. Printing is
			// then enabled only when User.Valid is true.
			this.btnPrint.Enabled = User.Valid;

			this.txtPayerName.Text = User.Naziv;
			this.txtPayerCity.Text = User.Grad;
			this.txtPayerIban.Text = User.Iban;
		}

		/// <summary>
		/// Attaches each editable control to a column of the view. Each column key is the same
		/// string InitializeComponent uses as that box's Name. It binds to whatever view holds at
		/// call time, so both Run overloads call it only after the view is final.
		/// </summary>
		private  void  BindControls()
		{
			this.dateEdit.DataBindings.Add( new Binding( q.킚(), this.view, q.킑() ) );
			this.numAmount.DataBindings.Add( new Binding( q.킚(), this.view, q.탑() ) );
			Data.Bind( ref this.txtRecipientModel, view, q.킯킝() );
			Data.Bind( ref this.txtRecipientReference, view, q.킯킒() );
			Data.Bind( ref this.txtRecipientIban, view, q.킻킙() );
			Data.Bind( ref this.txtDescription, view, q.큗() );
			Data.Bind( ref this.txtRecipientName, view, q.탁킷() );
			Data.Bind( ref this.txtRecipientCity, view, q.킠킞() );
			Data.Bind( ref this.txtPayerModel, view, q.킯킛() );
			Data.Bind( ref this.txtPayerReference, view, q.킯탏() );
			Data.Bind( ref this.txtPurposeCode, view, q.킯킢() );
		}
			
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( this.components != null ) this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		private  void  InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtRecipientIban = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelPayer = new System.Windows.Forms.Panel();
			this.line1 = new System.Windows.Forms.Panel();
			this.line2 = new System.Windows.Forms.Panel();
			this.line3 = new System.Windows.Forms.Panel();
			this.txtCurrency = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.line4 = new System.Windows.Forms.Panel();
			this.line5 = new System.Windows.Forms.Panel();
			this.line6 = new System.Windows.Forms.Panel();
			this.line7 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbPayerIban = new System.Windows.Forms.ComboBox();
			this.txtPayerIban = new System.Windows.Forms.TextBox();
			this.txtPayerReference = new System.Windows.Forms.TextBox();
			this.txtPayerModel = new System.Windows.Forms.TextBox();
			this.panelRecipient = new System.Windows.Forms.Panel();
			this.line8 = new System.Windows.Forms.Panel();
			this.line9 = new System.Windows.Forms.Panel();
			this.line10 = new System.Windows.Forms.Panel();
			this.line11 = new System.Windows.Forms.Panel();
			this.line12 = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.line13 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.txtPurposeCode = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtRecipientReference = new System.Windows.Forms.TextBox();
			this.txtRecipientModel = new System.Windows.Forms.TextBox();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.line14 = new System.Windows.Forms.Panel();
			this.line15 = new System.Windows.Forms.Panel();
			this.line16 = new System.Windows.Forms.Panel();
			this.line17 = new System.Windows.Forms.Panel();
			this.line18 = new System.Windows.Forms.Panel();
			this.line19 = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.panelMain = new System.Windows.Forms.Panel();
			this.txtPayerName = new System.Windows.Forms.TextBox();
			this.txtPayerCity = new System.Windows.Forms.TextBox();
			this.line20 = new System.Windows.Forms.Panel();
			this.line21 = new System.Windows.Forms.Panel();
			this.txtRecipientCity = new System.Windows.Forms.TextBox();
			this.txtRecipientName = new System.Windows.Forms.TextBox();
			this.dateEdit = new DateEdit();
			this.numAmount = new NumEdit();
			this.btnPrint = new PrintBtn();
			this.btnSave = new SaveBtn();
			this.btnExit = new ExitBtn();
			this.toolTip = new MyToolTip(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.panelPayer.SuspendLayout();
			this.panelRecipient.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font( q.탍탁(), 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)) );
			this.lblTitle.Location = new System.Drawing.Point( 343, 3 );
			this.lblTitle.Name = q.킠킽();
			this.lblTitle.Size = new System.Drawing.Size( 219, 13 );
			this.lblTitle.TabIndex = 25;
			this.lblTitle.Text = q.탍킻();
			this.txtRecipientIban.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtRecipientIban.HideSelection = false;
			this.txtRecipientIban.Location = new System.Drawing.Point( 350, 123 );
			this.txtRecipientIban.MaxLength = 25;
			this.txtRecipientIban.Name = q.킻킙();
			this.txtRecipientIban.Size = new System.Drawing.Size( 200, 26 );
			this.txtRecipientIban.TabIndex = 4;
			this.txtRecipientIban.TextAlign = HorizontalAlignment.Center;
			this.txtRecipientIban.Enter += new System.EventHandler( this.txtRecipientIban_Enter );
			this.toolTip.SetToolTip( this.txtRecipientIban, q.탍킁() );
			this.txtRecipientIban.Validating += new System.ComponentModel.CancelEventHandler( this.txtRecipientIban_Validating );
			this.label1.Location = new System.Drawing.Point( 189, 264 );
			this.label1.Name = q.킁킌();
			this.label1.Size = new System.Drawing.Size( 91, 12 );
			this.label1.TabIndex = 5;
			this.label1.Text = q.탍킠();
			this.label2.Location = new System.Drawing.Point( 231, 121 );
			this.label2.Name = q.탍킯();
			this.label2.Size = new System.Drawing.Size( 96, 29 );
			this.label2.TabIndex = 0;
			this.label2.Text = q.탍탒();
			this.panelPayer.BackColor = System.Drawing.Color.White;
			this.panelPayer.Controls.Add( this.line1 );
			this.panelPayer.Controls.Add( this.line2 );
			this.panelPayer.Controls.Add( this.line3 );
			this.panelPayer.Controls.Add( this.txtCurrency );
			this.panelPayer.Controls.Add( this.label3 );
			this.panelPayer.Controls.Add( this.line4 );
			this.panelPayer.Controls.Add( this.line5 );
			this.panelPayer.Controls.Add( this.line6 );
			this.panelPayer.Controls.Add( this.line7 );
			this.panelPayer.Controls.Add( this.label4 );
			this.panelPayer.Controls.Add( this.textBox1 );
			this.panelPayer.Controls.Add( this.label5 );
			this.panelPayer.Controls.Add( this.label6 );
			this.panelPayer.Controls.Add( this.label7 );
			this.panelPayer.Controls.Add( this.label8 );
			this.panelPayer.Controls.Add( this.label9 );
			this.panelPayer.Location = new System.Drawing.Point( 0, 20 );
			this.panelPayer.Name = q.탍큳();
			this.panelPayer.Size = new System.Drawing.Size( 600, 100 );
			this.panelPayer.TabIndex = 1;
			this.line1.BackColor = System.Drawing.Color.Red;
			this.line1.BorderStyle = BorderStyle.Fixed3D;
			this.line1.Location = new System.Drawing.Point( 210, 66 );
			this.line1.Name = q.탍탊();
			this.line1.Size = new System.Drawing.Size( 387, 1 );
			this.line1.TabIndex = 13;
			this.line2.BackColor = System.Drawing.Color.Red;
			this.line2.BorderStyle = BorderStyle.Fixed3D;
			this.line2.Location = new System.Drawing.Point( 210, 33 );
			this.line2.Name = q.킆큱();
			this.line2.Size = new System.Drawing.Size( 387, 1 );
			this.line2.TabIndex = 62;
			this.line3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Right)));
			this.line3.BackColor = System.Drawing.Color.Red;
			this.line3.BorderStyle = BorderStyle.Fixed3D;
			this.line3.Location = new System.Drawing.Point( 599, 0 );
			this.line3.Name = q.탍킼();
			this.line3.Size = new System.Drawing.Size( 1, 99 );
			this.line3.TabIndex = 50;
			this.txtCurrency.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtCurrency.Location = new System.Drawing.Point( 342, 4 );
			this.txtCurrency.MaxLength = 3;
			this.txtCurrency.Name = q.탍킆();
			this.txtCurrency.Size = new System.Drawing.Size( 39, 26 );
			this.txtCurrency.TabIndex = 61;
			this.txtCurrency.TabStop = false;
			this.txtCurrency.Text = q.탂큰();
			this.txtCurrency.TextAlign = HorizontalAlignment.Center;
			this.label3.Location = new System.Drawing.Point( 295, 3 );
			this.label3.Name = q.킷킈();
			this.label3.Size = new System.Drawing.Size( 45, 29 );
			this.label3.TabIndex = 60;
			this.label3.Text = q.큷탄();
			this.label3.TextAlign = ContentAlignment.MiddleCenter;
			this.line4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left)));
			this.line4.BackColor = System.Drawing.Color.Red;
			this.line4.BorderStyle = BorderStyle.Fixed3D;
			this.line4.Location = new System.Drawing.Point( 0, 0 );
			this.line4.Name = q.탍큷();
			this.line4.Size = new System.Drawing.Size( 1, 99 );
			this.line4.TabIndex = 49;
			this.line5.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.line5.BackColor = System.Drawing.Color.Red;
			this.line5.BorderStyle = BorderStyle.Fixed3D;
			this.line5.Location = new System.Drawing.Point( 0, 99 );
			this.line5.Name = q.탍큨();
			this.line5.Size = new System.Drawing.Size( 599, 1 );
			this.line5.TabIndex = 3;
			this.line6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.line6.BackColor = System.Drawing.Color.Red;
			this.line6.BorderStyle = BorderStyle.Fixed3D;
			this.line6.Location = new System.Drawing.Point( 0, 0 );
			this.line6.Name = q.킷큦();
			this.line6.Size = new System.Drawing.Size( 601, 1 );
			this.line6.TabIndex = 2;
			this.line7.BackColor = System.Drawing.Color.Red;
			this.line7.BorderStyle = BorderStyle.Fixed3D;
			this.line7.Location = new System.Drawing.Point( 210, 0 );
			this.line7.Name = q.탍킌();
			this.line7.Size = new System.Drawing.Size( 1, 99 );
			this.line7.TabIndex = 37;
			this.label4.Location = new System.Drawing.Point( 12, 7 );
			this.label4.Name = q.킠킩();
			this.label4.Size = new System.Drawing.Size( 176, 11 );
			this.label4.TabIndex = 2;
			this.label4.Text = q.탍킹();
			this.textBox1.Font = new System.Drawing.Font( q.큤(), 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.textBox1.Location = new System.Drawing.Point( 263, 8 );
			this.textBox1.Name = q.탍탂();
			this.textBox1.Size = new System.Drawing.Size( 15, 18 );
			this.textBox1.TabIndex = 59;
			this.textBox1.TabStop = false;
			this.label5.Location = new System.Drawing.Point( 398, 10 );
			this.label5.Name = q.킁킀();
			this.label5.Size = new System.Drawing.Size( 54, 13 );
			this.label5.TabIndex = 6;
			this.label5.Text = q.탑();
			this.label6.Location = new System.Drawing.Point( 235, 36 );
			this.label6.Name = q.킁큿();
			this.label6.Size = new System.Drawing.Size( 96, 29 );
			this.label6.TabIndex = 7;
			this.label6.Text = q.탍탌();
			this.label7.BackColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point( 351, 65 );
			this.label7.Name = q.탔();
			this.label7.Size = new System.Drawing.Size( 141, 17 );
			this.label7.TabIndex = 8;
			this.label7.Text = q.탍킀();
			this.label8.Location = new System.Drawing.Point( 241, 66 );
			this.label8.Name = q.큚();
			this.label8.Size = new System.Drawing.Size( 38, 15 );
			this.label8.TabIndex = 9;
			this.label8.Text = q.탍큭();
			this.label9.Location = new System.Drawing.Point( 223, 10 );
			this.label9.Name = q.탍큿();
			this.label9.Size = new System.Drawing.Size( 43, 12 );
			this.label9.TabIndex = 27;
			this.label9.Text = q.탍킇();
			this.label9.TextAlign = ContentAlignment.MiddleLeft;
			this.cmbPayerIban.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.cmbPayerIban.Items.AddRange( new object[] {
            q.킻킛()} );
			this.cmbPayerIban.Location = new System.Drawing.Point( 354, 56 );
			this.cmbPayerIban.Name = q.킻탏();
			this.cmbPayerIban.Size = new System.Drawing.Size( 200, 27 );
			this.cmbPayerIban.TabIndex = 3;
			this.cmbPayerIban.TabStop = false;
			this.cmbPayerIban.Visible = false;
			this.cmbPayerIban.SelectedValueChanged += new System.EventHandler( this.cmbPayerIban_SelectedValueChanged );
			this.txtPayerIban.BackColor = System.Drawing.Color.White;
			this.txtPayerIban.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtPayerIban.Location = new System.Drawing.Point( 354, 57 );
			this.txtPayerIban.Name = q.탍킦();
			this.txtPayerIban.Size = new System.Drawing.Size( 200, 26 );
			this.txtPayerIban.TabIndex = 0;
			this.txtPayerIban.TabStop = false;
			this.txtPayerIban.TextAlign = HorizontalAlignment.Center;
			this.txtPayerReference.BorderStyle = BorderStyle.None;
			this.txtPayerReference.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtPayerReference.Location = new System.Drawing.Point( 346, 98 );
			this.txtPayerReference.MaxLength = 24;
			this.txtPayerReference.Name = q.킯탏();
			this.txtPayerReference.Size = new System.Drawing.Size( 200, 19 );
			this.txtPayerReference.TabIndex = 3;
			this.txtPayerReference.DoubleClick += new System.EventHandler( this.txtPayerReference_DoubleClick );
			this.txtPayerReference.Leave += new System.EventHandler( this.txtPayerReference_Leave );
			this.txtPayerModel.BorderStyle = BorderStyle.None;
			this.txtPayerModel.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtPayerModel.Location = new System.Drawing.Point( 241, 98 );
			this.txtPayerModel.MaxLength = 4;
			this.txtPayerModel.Name = q.킯킛();
			this.txtPayerModel.Size = new System.Drawing.Size( 39, 19 );
			this.txtPayerModel.TabIndex = 2;
			this.toolTip.SetToolTip( this.txtPayerModel, q.탍큽() );
			this.txtPayerModel.TextAlign = HorizontalAlignment.Center;
			this.txtPayerModel.Leave += new System.EventHandler( this.txtPayerModel_Leave );
			this.panelRecipient.BackColor = System.Drawing.Color.White;
			this.panelRecipient.Controls.Add( this.line8 );
			this.panelRecipient.Controls.Add( this.line9 );
			this.panelRecipient.Controls.Add( this.line10 );
			this.panelRecipient.Controls.Add( this.line11 );
			this.panelRecipient.Controls.Add( this.line12 );
			this.panelRecipient.Controls.Add( this.label10 );
			this.panelRecipient.Controls.Add( this.line13 );
			this.panelRecipient.Controls.Add( this.label11 );
			this.panelRecipient.Controls.Add( this.label12 );
			this.panelRecipient.Controls.Add( this.label13 );
			this.panelRecipient.Controls.Add( this.label14 );
			this.panelRecipient.Controls.Add( this.textBox2 );
			this.panelRecipient.Controls.Add( this.label15 );
			this.panelRecipient.Location = new System.Drawing.Point( 0, 152 );
			this.panelRecipient.Name = q.탍탋();
			this.panelRecipient.Size = new System.Drawing.Size( 600, 99 );
			this.panelRecipient.TabIndex = 9;
			this.line8.BackColor = System.Drawing.Color.Red;
			this.line8.BorderStyle = BorderStyle.Fixed3D;
			this.line8.Location = new System.Drawing.Point( 210, 33 );
			this.line8.Name = q.탍킷();
			this.line8.Size = new System.Drawing.Size( 387, 1 );
			this.line8.TabIndex = 62;
			this.line9.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Right)));
			this.line9.BackColor = System.Drawing.Color.Red;
			this.line9.BorderStyle = BorderStyle.Fixed3D;
			this.line9.Location = new System.Drawing.Point( 599, 0 );
			this.line9.Name = q.탍킙();
			this.line9.Size = new System.Drawing.Size( 1, 98 );
			this.line9.TabIndex = 50;
			this.line10.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left)));
			this.line10.BackColor = System.Drawing.Color.Red;
			this.line10.BorderStyle = BorderStyle.Fixed3D;
			this.line10.Location = new System.Drawing.Point( 0, 0 );
			this.line10.Name = q.탍킺();
			this.line10.Size = new System.Drawing.Size( 1, 98 );
			this.line10.TabIndex = 7;
			this.line11.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.line11.BackColor = System.Drawing.Color.Red;
			this.line11.BorderStyle = BorderStyle.Fixed3D;
			this.line11.Location = new System.Drawing.Point( 0, 98 );
			this.line11.Name = q.탍킡();
			this.line11.Size = new System.Drawing.Size( 599, 1 );
			this.line11.TabIndex = 3;
			this.line12.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.line12.BackColor = System.Drawing.Color.Red;
			this.line12.BorderStyle = BorderStyle.Fixed3D;
			this.line12.Location = new System.Drawing.Point( 0, 0 );
			this.line12.Name = q.탍탉();
			this.line12.Size = new System.Drawing.Size( 601, 1 );
			this.line12.TabIndex = 2;
			this.label10.Location = new System.Drawing.Point( 214, 34 );
			this.label10.Name = q.킆킧();
			this.label10.Size = new System.Drawing.Size( 80, 11 );
			this.label10.TabIndex = 3;
			this.label10.Text = q.탍킮();
			this.line13.BackColor = System.Drawing.Color.Red;
			this.line13.BorderStyle = BorderStyle.Fixed3D;
			this.line13.Location = new System.Drawing.Point( 210, 0 );
			this.line13.Name = q.탍탍();
			this.line13.Size = new System.Drawing.Size( 1, 99 );
			this.line13.TabIndex = 37;
			this.label11.BackColor = System.Drawing.Color.White;
			this.label11.Location = new System.Drawing.Point( 351, -1 );
			this.label11.Name = q.탍킅();
			this.label11.Size = new System.Drawing.Size( 141, 17 );
			this.label11.TabIndex = 8;
			this.label11.Text = q.탍킸();
			this.label12.Location = new System.Drawing.Point( 241, 0 );
			this.label12.Name = q.탍킜();
			this.label12.Size = new System.Drawing.Size( 38, 15 );
			this.label12.TabIndex = 9;
			this.label12.Text = q.탍큭();
			this.label13.Location = new System.Drawing.Point( 212, 64 );
			this.label13.Name = q.큨큞();
			this.label13.Size = new System.Drawing.Size( 75, 12 );
			this.label13.TabIndex = 22;
			this.label13.Text = q.탍킉();
			this.label14.Location = new System.Drawing.Point( 7, 8 );
			this.label14.Name = q.탁킲();
			this.label14.Size = new System.Drawing.Size( 184, 16 );
			this.label14.TabIndex = 0;
			this.label14.Text = q.탍킍();
			this.textBox2.BorderStyle = BorderStyle.None;
			this.textBox2.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.textBox2.Location = new System.Drawing.Point( 218, 77 );
			this.textBox2.Name = q.탍킕();
			this.textBox2.Size = new System.Drawing.Size( 92, 19 );
			this.textBox2.TabIndex = 5;
			this.textBox2.TabStop = false;
			this.label15.Location = new System.Drawing.Point( 295, 48 );
			this.label15.Name = q.탍타();
			this.label15.Size = new System.Drawing.Size( 45, 28 );
			this.label15.TabIndex = 26;
			this.label15.Text = q.탍킞();
			this.txtRecipientModel.BorderStyle = BorderStyle.None;
			this.txtRecipientModel.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtRecipientModel.Location = new System.Drawing.Point( 241, 164 );
			this.txtRecipientModel.MaxLength = 7;
			this.txtRecipientModel.Name = q.킯킝();
			this.txtRecipientModel.Size = new System.Drawing.Size( 39, 19 );
			this.txtRecipientModel.TabIndex = 6;
			this.txtRecipientModel.TextAlign = HorizontalAlignment.Center;
			this.toolTip.SetToolTip( this.txtRecipientModel, q.탍큽() );
			this.txtRecipientModel.Leave += new System.EventHandler( this.txtRecipientModel_Leave );
			this.txtRecipientReference.BorderStyle = BorderStyle.None;
			this.txtRecipientReference.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtRecipientReference.Location = new System.Drawing.Point( 346, 165 );
			this.txtRecipientReference.MaxLength = 24;
			this.txtRecipientReference.Name = q.킯킒();
			this.txtRecipientReference.Size = new System.Drawing.Size( 200, 19 );
			this.txtRecipientReference.TabIndex = 7;
			this.txtRecipientReference.Enter += new System.EventHandler( this.txtRecipientReference_Enter );
			this.txtPurposeCode.CharacterCasing = CharacterCasing.Upper;
			this.txtPurposeCode.BorderStyle = BorderStyle.None;
			this.txtPurposeCode.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtPurposeCode.Location = new System.Drawing.Point( 218, 200 );
			this.txtPurposeCode.Name = q.킯킢();
			this.txtPurposeCode.Size = new System.Drawing.Size( 50, 25 );
			this.txtPurposeCode.TabIndex = 8;
			this.txtPurposeCode.TabStop = false;
			this.toolTip.SetToolTip( this.txtPurposeCode, q.탍큺() );
			this.txtPurposeCode.TextAlign = HorizontalAlignment.Center;
			this.txtPurposeCode.KeyDown += new System.Windows.Forms.KeyEventHandler( this.txtPurposeCode_KeyDown );
			this.txtDescription.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtDescription.Location = new System.Drawing.Point( 340, 189 );
			this.txtDescription.MaxLength = 36;
			this.txtDescription.Name = q.큗();
			this.txtDescription.Size = new System.Drawing.Size( 254, 59 );
			this.txtDescription.TabIndex = 9;
			this.txtDescription.TabStop = true;
			this.panelBottom.BackColor = System.Drawing.Color.White;
			this.panelBottom.Controls.Add( this.line14 );
			this.panelBottom.Controls.Add( this.line15 );
			this.panelBottom.Controls.Add( this.line16 );
			this.panelBottom.Controls.Add( this.line17 );
			this.panelBottom.Controls.Add( this.line18 );
			this.panelBottom.Controls.Add( this.line19 );
			this.panelBottom.Controls.Add( this.label16 );
			this.panelBottom.Controls.Add( this.label17 );
			this.panelBottom.Controls.Add( this.textBox3 );
			this.panelBottom.Location = new System.Drawing.Point( 0, 250 );
			this.panelBottom.Name = q.탍큡();
			this.panelBottom.Size = new System.Drawing.Size( 600, 80 );
			this.panelBottom.TabIndex = 4;
			this.line14.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
			this.line14.BackColor = System.Drawing.Color.Red;
			this.line14.BorderStyle = BorderStyle.Fixed3D;
			this.line14.Location = new System.Drawing.Point( 405, 0 );
			this.line14.Name = q.탍큲();
			this.line14.Size = new System.Drawing.Size( 1, 80 );
			this.line14.TabIndex = 62;
			this.line15.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Right)));
			this.line15.BackColor = System.Drawing.Color.Red;
			this.line15.BorderStyle = BorderStyle.Fixed3D;
			this.line15.Location = new System.Drawing.Point( 599, 0 );
			this.line15.Name = q.탍킰();
			this.line15.Size = new System.Drawing.Size( 1, 79 );
			this.line15.TabIndex = 50;
			this.line16.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left)));
			this.line16.BackColor = System.Drawing.Color.Red;
			this.line16.BorderStyle = BorderStyle.Fixed3D;
			this.line16.Location = new System.Drawing.Point( 0, 0 );
			this.line16.Name = q.탍큶();
			this.line16.Size = new System.Drawing.Size( 1, 79 );
			this.line16.TabIndex = 49;
			this.line17.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.line17.BackColor = System.Drawing.Color.Red;
			this.line17.BorderStyle = BorderStyle.Fixed3D;
			this.line17.Location = new System.Drawing.Point( 0, 79 );
			this.line17.Name = q.탍큸();
			this.line17.Size = new System.Drawing.Size( 599, 1 );
			this.line17.TabIndex = 3;
			this.line18.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.line18.BackColor = System.Drawing.Color.Red;
			this.line18.BorderStyle = BorderStyle.Fixed3D;
			this.line18.Location = new System.Drawing.Point( 0, 0 );
			this.line18.Name = q.탍킪();
			this.line18.Size = new System.Drawing.Size( 601, 1 );
			this.line18.TabIndex = 2;
			this.line19.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
			this.line19.BackColor = System.Drawing.Color.Red;
			this.line19.BorderStyle = BorderStyle.Fixed3D;
			this.line19.Location = new System.Drawing.Point( 210, 0 );
			this.line19.Name = q.탍클();
			this.line19.Size = new System.Drawing.Size( 1, 80 );
			this.line19.TabIndex = 37;
			this.label16.BackColor = System.Drawing.Color.White;
			this.label16.Location = new System.Drawing.Point( 420, 4 );
			this.label16.Name = q.큟();
			this.label16.Size = new System.Drawing.Size( 141, 17 );
			this.label16.TabIndex = 8;
			this.label16.Text = q.탍큘();
			this.label17.Location = new System.Drawing.Point( 226, 4 );
			this.label17.Name = q.킁킒();
			this.label17.Size = new System.Drawing.Size( 111, 15 );
			this.label17.TabIndex = 9;
			this.label17.Text = q.탍큮();
			this.textBox3.BorderStyle = BorderStyle.None;
			this.textBox3.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.textBox3.Location = new System.Drawing.Point( 218, 78 );
			this.textBox3.Name = q.탍큼();
			this.textBox3.Size = new System.Drawing.Size( 92, 19 );
			this.textBox3.TabIndex = 5;
			this.textBox3.TabStop = false;
			this.panelMain.BackColor = System.Drawing.Color.MistyRose;
			this.panelMain.BorderStyle = BorderStyle.Fixed3D;
			this.panelMain.Controls.Add( this.dateEdit );
			this.panelMain.Controls.Add( this.numAmount );
			this.panelMain.Controls.Add( this.cmbPayerIban );
			this.panelMain.Controls.Add( this.txtPayerIban );
			this.panelMain.Controls.Add( this.txtPayerName );
			this.panelMain.Controls.Add( this.txtPayerCity );
			this.panelMain.Controls.Add( this.txtPayerModel );
			this.panelMain.Controls.Add( this.txtPayerReference );
			this.panelMain.Controls.Add( this.txtRecipientIban );
			this.panelMain.Controls.Add( this.txtRecipientName );
			this.panelMain.Controls.Add( this.txtRecipientCity );
			this.panelMain.Controls.Add( this.txtRecipientModel );
			this.panelMain.Controls.Add( this.txtRecipientReference );
			this.panelMain.Controls.Add( this.txtPurposeCode );
			this.panelMain.Controls.Add( this.txtDescription );
			this.panelMain.Controls.Add( this.line20 );
			this.panelMain.Controls.Add( this.line21 );
			this.panelMain.Controls.Add( this.panelBottom );
			this.panelMain.Controls.Add( this.label2 );
			this.panelMain.Controls.Add( this.label1 );
			this.panelMain.Controls.Add( this.lblTitle );
			this.panelMain.Controls.Add( this.panelRecipient );
			this.panelMain.Controls.Add( this.panelPayer );
			this.panelMain.Font = new System.Drawing.Font( q.큤(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.panelMain.ForeColor = System.Drawing.Color.Red;
			this.panelMain.Location = new System.Drawing.Point( 0, 0 );
			this.panelMain.Name = q.킠킱();
			this.panelMain.Size = new System.Drawing.Size( 604, 334 );
			this.panelMain.TabIndex = 0;
			this.txtPayerName.BackColor = System.Drawing.Color.White;
			this.txtPayerName.BorderStyle = BorderStyle.None;
			this.txtPayerName.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtPayerName.Location = new System.Drawing.Point( 5, 56 );
			this.txtPayerName.Name = q.탍탄();
			this.txtPayerName.Size = new System.Drawing.Size( 200, 19 );
			this.txtPayerName.TabIndex = 67;
			this.txtPayerName.TabStop = false;
			this.txtPayerCity.BackColor = System.Drawing.Color.White;
			this.txtPayerCity.BorderStyle = BorderStyle.None;
			this.txtPayerCity.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtPayerCity.Location = new System.Drawing.Point( 5, 81 );
			this.txtPayerCity.Name = q.탍킱();
			this.txtPayerCity.Size = new System.Drawing.Size( 200, 19 );
			this.txtPayerCity.TabIndex = 68;
			this.txtPayerCity.TabStop = false;
			this.line20.BackColor = System.Drawing.Color.Red;
			this.line20.BorderStyle = BorderStyle.Fixed3D;
			this.line20.Location = new System.Drawing.Point( 599, 119 );
			this.line20.Name = q.탍탓();
			this.line20.Size = new System.Drawing.Size( 1, 33 );
			this.line20.TabIndex = 66;
			this.line21.BackColor = System.Drawing.Color.Red;
			this.line21.BorderStyle = BorderStyle.Fixed3D;
			this.line21.Location = new System.Drawing.Point( 0, 119 );
			this.line21.Name = q.탁탁();
			this.line21.Size = new System.Drawing.Size( 1, 33 );
			this.line21.TabIndex = 65;
			this.txtRecipientCity.BorderStyle = BorderStyle.None;
			this.txtRecipientCity.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtRecipientCity.Location = new System.Drawing.Point( 5, 211 );
			this.txtRecipientCity.Name = q.킠킞();
			this.txtRecipientCity.Size = new System.Drawing.Size( 200, 19 );
			this.txtRecipientCity.MaxLength = 20;
			this.txtRecipientCity.TabIndex = 6;
			this.txtRecipientCity.TabStop = false;
			this.txtRecipientName.BorderStyle = BorderStyle.None;
			this.txtRecipientName.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.txtRecipientName.Location = new System.Drawing.Point( 5, 186 );
			this.txtRecipientName.Name = q.탁킷();
			this.txtRecipientName.Size = new System.Drawing.Size( 200, 19 );
			this.txtRecipientName.TabIndex = 5;
			this.txtRecipientName.TabStop = false;
			this.dateEdit.BorderStyle = BorderStyle.None;
			this.dateEdit.Day = 1;
			this.dateEdit.Flags = 65536;
			this.dateEdit.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.dateEdit.Location = new System.Drawing.Point( 2, 1 );
			this.dateEdit.MaxLength = 10;
			this.dateEdit.Month = 1;
			this.dateEdit.Name = q.킑();
			this.dateEdit.RangeMax = new System.DateTime( 9998, 12, 31, 0, 0, 0, 0 );
			this.dateEdit.RangeMin = new System.DateTime( 1900, 1, 1, 0, 0, 0, 0 );
			this.dateEdit.Size = new System.Drawing.Size( 94, 19 );
			this.dateEdit.TabIndex = 0;
			this.dateEdit.Text = q.킾();
			this.dateEdit.TextAlign = HorizontalAlignment.Center;
			this.dateEdit.Value = new System.DateTime( 2007, 1, 1, 0, 0, 0, 0 );
			this.dateEdit.Year = 2007;
			this.numAmount.DisplayMask = q.큰();
			this.numAmount.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)) );
			this.numAmount.Location = new System.Drawing.Point( 441, 24 );
			this.numAmount.MaxLength = 13;
			this.numAmount.Name = q.탑();
			this.numAmount.Size = new System.Drawing.Size( 117, 26 );
			this.numAmount.TabIndex = 1;
			this.numAmount.Text = q.킫();
			this.numAmount.TextAlign = HorizontalAlignment.Right;
			this.numAmount.Value = 0;
			this.btnPrint.BackColor = SystemColors.Control;
			this.btnPrint.DialogResult = DialogResult.Yes;
			this.btnPrint.Enabled = false;
			this.btnPrint.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.btnPrint.Location = new System.Drawing.Point( 63, 356 );
			this.btnPrint.Mod = 0;
			this.btnPrint.Name = q.탁큳();
			this.btnPrint.PreviewText = q.탁탊();
			this.btnPrint.PrintText = q.탁킼();
			this.btnPrint.Simplex = false;
			this.btnPrint.Size = new System.Drawing.Size( 120, 30 );
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = q.탁킼();
			this.btnPrint.Click += new System.EventHandler( this.btnPrint_Click );
			this.btnSave.DialogResult = DialogResult.OK;
			this.btnSave.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.btnSave.Location = new System.Drawing.Point( 242, 356 );
			this.btnSave.Name = q.탍킩();
			this.btnSave.Size = new System.Drawing.Size( 120, 30 );
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = q.탍킵();
			this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
			this.btnExit.DialogResult = DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.btnExit.Location = new System.Drawing.Point( 416, 356 );
			this.btnExit.Name = q.탁큨();
			this.btnExit.Size = new System.Drawing.Size( 120, 30 );
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = q.탁킌();
			this.btnExit.Click += new System.EventHandler( this.btnExit_Click );
			this.toolTip.AutomaticDelay = 6000;
			this.toolTip.AutoPopDelay = 60000;
			this.toolTip.InitialDelay = 10;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 10;
			this.AccessibleName = q.탁큽();
			this.AutoScaleBaseSize = new System.Drawing.Size( 7, 19 );
			this.ClientSize = new System.Drawing.Size( 604, 398 );
			this.Controls.Add( this.panelMain );
			this.Controls.Add( this.btnPrint );
			this.Controls.Add( this.btnSave );
			this.Controls.Add( this.btnExit );
			this.Font = new System.Drawing.Font( q.큤(), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)) );
			this.Name = q.탍킨();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = q.탍킲();
			this.Closed += new System.EventHandler( this.Hub3_Closed );
			this.Load += new System.EventHandler( this.Hub3_Load );
			this.Activated += new System.EventHandler( this.Hub3_Activated );
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.Hub3_KeyDown );
			this.panelPayer.ResumeLayout( false );
			this.panelPayer.PerformLayout();
			this.panelRecipient.ResumeLayout( false );
			this.panelRecipient.PerformLayout();
			this.panelBottom.ResumeLayout( false );
			this.panelBottom.PerformLayout();
			this.panelMain.ResumeLayout( false );
			this.panelMain.PerformLayout();
			this.ResumeLayout( false );
		}

		[STAThread]
		public  static  DialogResult  Run()
		{
			Hub3 form = new Hub3();
			// Loads the table before binding, then selects the last row. With an empty table there
			// is no current position, and Hub3_Load skips all row handling.
			form.virTable.Da.Fill( form.virTable.Table );
			form.BindControls();
			form.bindingManager.Position = form.view.Count - 1;
			return form.ShowDialog();
		}

		public  static  DialogResult  Run( TVir uraVir, DataView Vir, int rowPos = 0 )
		{
			Hub3 form = new Hub3();
			form.virTable = uraVir;
			form.view = Vir;
			form.BindControls();
			// The manager captured in the constructor belongs to the form's own view, so it is
			// fetched again for the caller's view before rowPos is applied.
			form.bindingManager = form.BindingContext[form.view];
			form.bindingManager.Position = rowPos;
			return form.ShowDialog();
		}

		private void Hub3_Load( object sender, EventArgs e )
		{
			if ( bindingManager.Position < 0 ) return;
			this.currentRow = this.view[bindingManager.Position];
			// A status value of 4 puts the recipient name and city boxes into the tab order; any
			// other value keeps them out. Hub3_Closed also leaves rows with value 4 unchanged.
			if( Convert.ToInt16(currentRow[q.킁킍()]) == 4 )
			{
				txtRecipientName.TabStop = true;
				txtRecipientCity.TabStop = true;
			}
			else
			{
				txtRecipientName.TabStop = false;
				txtRecipientCity.TabStop = false;
			}
			swapParties =  false;
			txtRecipientModel.Visible = true;
			txtRecipientIban.Visible = true;
			txtRecipientReference.Visible = true;
			// Type 1 hides the recipient model, IBAN and reference boxes and swaps the parties.
			// Type 2 only swaps. Any other type keeps the default layout with all three boxes
			// visible.
			int type = short.Parse( this.currentRow[q.큳큯()].ToString() );
			switch( type )
			{
				case 1: txtRecipientModel.Visible = false; txtRecipientIban.Visible = false; txtRecipientReference.Visible = false; swapParties = true; txtPayerModel.Focus(); break;
				case 2: swapParties =  true; break;
			}
			this.ArrangeLayout();
		}

		private void Hub3_Activated( object sender, EventArgs e )
		{
			// Runs on every activation, after Load. For type 1 the recipient model box is hidden,
			// so Focus has no effect and the focus set in Load stays.
			this.txtRecipientModel.Focus();
		}

		private void ArrangeLayout()
		{
			// A separator in User.Iban marks several accounts: the text box is hidden and the
			// combo lists them, selecting the one equal to User.DefaultIban. The loop does not
			// stop at a match, so with duplicates the last equal entry wins. txtPayerIban still
			// takes the combo text, because printing reads it.
			if( User.Iban.IndexOf(q.킻킉()) > -1 )
			{
				this.txtPayerIban.Visible = false;
				string[] ibans = User.Iban.Split(q.킻킉().ToCharArray());
				this.cmbPayerIban.Items.Clear();
				this.cmbPayerIban.Items.AddRange( ibans );
				for( int i = 0; i < this.cmbPayerIban.Items.Count; ++i )
				{
					if( this.cmbPayerIban.Items[i].ToString() == User.DefaultIban )
					{
						this.cmbPayerIban.SelectedIndex = i;
					}
				}
				this.cmbPayerIban.Visible = true;
				this.txtPayerIban.Text = this.cmbPayerIban.Text;
			}
			// All positions are reset to the defaults first, so a call with swapParties false
			// undoes an earlier swap. The swap block then exchanges the upper and lower field
			// sets; for example, txtPayerName moves from 55 to 187 and txtRecipientName from 187
			// to 55.
			this.txtPayerName.Top = 55;
			this.txtPayerCity.Top = 80;
			this.txtPayerModel.Top = 98;
			this.txtPayerReference.Top = 98;
			this.txtPayerIban.Top = 57;
			this.cmbPayerIban.Top = 56;
			this.txtRecipientName.Top = 187;
			this.txtRecipientCity.Top = 212;
			this.txtRecipientModel.Top = 164;
			this.txtRecipientReference.Top = 164;
			this.txtRecipientIban.Top = 123;
			if( this.swapParties )
			{
				this.txtPayerName.Top = 187;
				this.txtPayerCity.Top = 212;
				this.txtPayerModel.Top = 164;
				this.txtPayerReference.Top = 164;
				this.txtPayerIban.Top = 123;
				this.cmbPayerIban.Top = 122;
				this.txtRecipientName.Top = 55;
				this.txtRecipientCity.Top = 80;
				this.txtRecipientModel.Top = 98;
				this.txtRecipientReference.Top = 98;
				this.txtRecipientIban.Top = 56;
			}
		}

		private void Hub3_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// KeyPreview is on, so the form sees Return before the focused control. The key is
			// marked handled and replaced by a fixed key sequence through SendKeys.
			if( e.KeyCode == Keys.Return )
			{
				e.Handled = true;
				SendKeys.Send(q.탁큺());
			}
		}

		private void txtPayerModel_Leave( object sender, EventArgs e )
		{
			// A model of exactly two characters gets a fixed prefix when the box loses focus. Any
			// other length is kept as typed.
			if( this.txtPayerModel.Text.Length == 2 ) txtPayerModel.Text = q.킠킜() + txtPayerModel.Text;
		}

		private void txtPayerReference_DoubleClick( object sender, EventArgs e )
		{
			// Only for type 1 rows. A reference equal to the first constant becomes the second;
			// any other value, including the second, becomes the first.
			if( (int)currentRow[q.큳큯()] == 1 )
			{
				if( currentRow[q.킯탏()].ToString() == q.탍킬() ) currentRow[q.킯탏()] = q.탍킽();
				else currentRow[q.킯탏()] = q.탍킬();
			}
		}

		private void txtPayerReference_Leave( object sender, EventArgs e )
		{
			// Reformats the reference through Udf.Model05 only when the user changed the text and
			// the model box holds one particular model code.
			if( txtPayerReference.Modified && txtPayerModel.Text == q.킯킲() ) txtPayerReference.Text = Udf.Model05( txtPayerReference.Text );
		}

		private void cmbPayerIban_SelectedValueChanged( object sender, EventArgs e )
		{
			txtPayerIban.Text = cmbPayerIban.Text;
		}

		private void txtRecipientIban_Enter( object sender, EventArgs e )
		{
			// Preselects the first 21 characters so typing replaces them. MaxLength allows up to
			// 25.
			txtRecipientIban.SelectionStart =  0;
			txtRecipientIban.SelectionLength =  21;
		}

		private void txtRecipientIban_Validating( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// When Udf.ValidIbanExt returns true, validation is cancelled and focus stays in the
			// box.
			e.Cancel = Udf.ValidIbanExt((TextBox)sender);
		}

		private void txtRecipientModel_Leave( object sender, EventArgs e )
		{
			if( this.txtRecipientModel.Text.Length == 2 ) txtRecipientModel.Text = q.킠킜() + txtRecipientModel.Text;
		}

		private void txtRecipientReference_Enter( object sender, EventArgs e )
		{
			// Trims the reference and puts the caret at the start with nothing selected.
			txtRecipientReference.Text = txtRecipientReference.Text.Trim();
			txtRecipientReference.SelectionStart =  0;
			txtRecipientReference.SelectionLength =  0;
		}

		private void txtPurposeCode_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// F2 opens the NamjenaTrazi lookup, and its return value becomes the purpose code.
			if( e.KeyCode == Keys.F2 ) txtPurposeCode.Text = NamjenaTrazi.Run();
		}

		private void btnPrint_Click( object sender, EventArgs e )
		{
			btnPrint.Focus();
			// The report gets the payer IBAN from the text box, which ArrangeLayout and the combo
			// keep in sync, and the binding position to locate the row. Mod 0 prints directly; any
			// other value previews.
			Hub3Rep report = new Hub3Rep(view, txtPayerIban.Text, bindingManager.Position);
			if( btnPrint.Mod == 0 ) report.Print(); else report.Preview();
			status =  3;
			Close();
		}

		private void btnSave_Click( object sender, EventArgs e )
		{
			btnSave.Focus();
			status =  0;
			Close();
		}

		private void btnExit_Click( object sender, EventArgs e )
		{
			// Close is not called here. Status 2 is written whenever the form later closes.
			status =  2;
		}

		private void Hub3_Closed( object sender, EventArgs e )
		{
			// Nothing is written when no row was loaded or when the row's status value is 4.
			// Otherwise the status code is committed to the row, and the whole table is passed to
			// virTable.Da.Update.
			if( currentRow == null ) return;
			if( Convert.ToInt16(currentRow[q.킁킍()]) == 4 ) return;
			currentRow.BeginEdit();
			currentRow[q.킁킍()] = status;
			currentRow.EndEdit();
			virTable.Da.Update(  virTable.Table ); 
		}

		public  static  Image  GetBarcodeImage( DataRowView row )
		{
			// Builds one newline-separated text with a fixed line order and a length cap per
			// field; the last line has no trailing newline. GetBarcodeImageX must keep the same
			// order and caps, since both feed BarcodePDF417.Image.
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(q.탍킖());
			sb.AppendLine(q.탂큰());
			// Row fields use the same column keys as BindControls, so the barcode carries what the
			// form edited. For example, the txtRecipientName column is capped at 30 characters.
			sb.AppendLine(Udf.LeadZeroDecimal15(row[q.탑()]));
			sb.AppendLine(Udf.MaxLength(row[q.탁킷()].ToString(),30));
			sb.AppendLine(Udf.MaxLength(row[q.킠킞()].ToString(),27));
			sb.AppendLine(Udf.MaxLength(q.탏(),27));
			sb.AppendLine(Udf.MaxLength(User.Naziv,25));
			sb.AppendLine(Udf.MaxLength(User.Ulica,25));
			sb.AppendLine(Udf.MaxLength(User.Posta+q.탏()+User.Grad,27));
			sb.AppendLine(PayerIban());
			sb.AppendLine(Udf.MaxLength(row[q.킯킝()].ToString(),4));
			sb.AppendLine(Udf.MaxLength(row[q.킯킒()].ToString(),22));
			sb.AppendLine(row[q.킯킢()].ToString());
			sb.Append(Udf.MaxLength(row[q.큗()].ToString(),35));
			return BarcodePDF417.Image(sb.ToString());
		}
		// The payer's account on the slip: the default one of the accounts in the user settings,
		// or the first when none is marked default.
		static string PayerIban()
		{
			string[] ibans = User.Iban.Split(q.킻킉().ToCharArray());
			int ibanIndex = Array.IndexOf(ibans, User.DefaultIban);
			return ibans[ibanIndex > -1 ? ibanIndex : 0];
		}
		public  static  Image  GetBarcodeImageX( XRac xRac )
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(q.탍킖());
			sb.AppendLine(q.탂큰());
			// One fixed substring of the amount is replaced before Udf.LeadZero with width 15. The
			// row version instead passes the raw value to Udf.LeadZeroDecimal15.
			string amount = xRac.Iznos.Replace(q.큫(), q.탁큽());
			sb.AppendLine(Udf.LeadZero(amount,15));
			sb.AppendLine(Udf.MaxLength(xRac.Naziv,30));
			sb.AppendLine(Udf.MaxLength(xRac.Grad,27));
			sb.AppendLine(Udf.MaxLength(q.탏(),27));
			sb.AppendLine(Udf.MaxLength(User.Naziv,25));
			sb.AppendLine(Udf.MaxLength(User.Ulica,25));
			sb.AppendLine(Udf.MaxLength(User.Posta+q.탏()+User.Grad,27));
			sb.AppendLine(PayerIban());
			sb.AppendLine(Udf.MaxLength(xRac.Mod,4));
			sb.AppendLine(Udf.MaxLength(xRac.Pob,22));
			sb.AppendLine(xRac.Namjena);
			sb.Append(Udf.MaxLength(xRac.Opis,35));
			return BarcodePDF417.Image(sb.ToString());
		}
	}
}
