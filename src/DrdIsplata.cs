/*
 * Runs a modal Windows Forms dialog that enters one payment to a worker, works out its
 * contributions and taxes, and books it. The constructor loads the worker and account tables and
 * binds the payment controls to isplateView. Load reads the contribution rates, picks the next
 * document number and starts a fresh payment row. The kind combo sets the rates that Calculate
 * uses, either forward from the gross amount or backward from the net through numNet_Leave.
 * btnOrders writes up to five payment orders from the computed amounts, and btnSave posts up to
 * five ledger lines, stores the payment row and moves to the next number.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Data;
namespace Altetro
{
	public class DrdIsplata : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblGross;
		private System.Windows.Forms.Label lblExpense;
		private System.Windows.Forms.Label lblTax;
		private System.Windows.Forms.Label lblSurtax;
		private System.Windows.Forms.Label lblDates;
		private System.Windows.Forms.Label lblNet;
		private System.Windows.Forms.Label lblAccountDescription;
		private System.Windows.Forms.Label lblContribOn;
		private System.Windows.Forms.Label lblSecondPillar;
		private System.Windows.Forms.Label lblFirstPillar;
		private System.Windows.Forms.CheckBox chkPreviewOnClose;

		private SaveBtn btnOrders;
		private SaveBtn btnSave;
		private ExitBtn btnExit;

		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblKind;



		private BrojEdit numBroj;
		private System.Windows.Forms.ComboBox cmbKind;
		private NumEdit numSecondPillar;
		private NumEdit numExpense;
		private ComboFindItem cmbWorker;
		private NumEdit numTax;
		private NumEdit numSurtax;
		private DateEdit datePayment;
		private NumEdit numNet;
		private NumEdit numGross;
		private NumEdit numContribOn;
		private NumEdit numFirstPillar;
		private NumEdit numTotalCost;
		private NumEdit numIncome;
		private System.Windows.Forms.TextBox txtAccount;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Label lblWorker;
		private System.Windows.Forms.Label lblReceiptType;
		private LargeComboBox cmbReceiptType;
		private System.Windows.Forms.CheckBox chkAlternateAccounts;

		private NumEdit numContribBase;
		private DateEdit dateBooking;
		private System.Windows.Forms.Label lblContribBase;

		private System.Windows.Forms.Panel pnlWorkerInfo;
		private System.Windows.Forms.TextBox txtWorkerAccount;
		private System.Windows.Forms.TextBox txtWorkerData3;
		private System.Windows.Forms.TextBox txtWorkerData2;
		private System.Windows.Forms.TextBox txtWorkerData1;

		private System.Windows.Forms.Label lblWorkerAccount;
		private System.Windows.Forms.Label lblWorkerData3;
		private System.Windows.Forms.Label lblWorkerData2;
		private System.Windows.Forms.Label lblWorkerData1;


		/// <summary>
		/// Payment rows. isplateView feeds every payment control binding, and currentIsplata is the
		/// row being edited; it is replaced after each save.
		/// </summary>
		private TIsplate				isplate;
		private DataView					isplateView;
		private DataRowView				currentIsplata;
		private BindingManagerBase		bindingManager;
		private TRadnik				radnici;
		private DataView					radniciView;
		private DataRowView				currentRadnik;
		private TGk					gk;
		private DataView					gkView;
		private TKonto				konta;
		private DataView					kontaView;
		/// <summary>
		/// Ledger account written on every ledger row. It starts as User.Kpl[64] and takes
		/// txtAccount's text each time that box loses focus.
		/// </summary>
		private string					account;
		private TVir					virmani;
		private DataView					virmaniView;
		/// <summary>
		/// Set to the current time on load and read only for the cash-payment order description.
		/// </summary>
		private DateTime paymentDate;

		/// <summary>
		/// Set by cmbKind_SelectedIndexChanged as fractions, so 0.24 means 24 percent. surtaxRate
		/// instead comes from the worker's municipality as a percent and is divided by 100 where it
		/// is used.
		/// </summary>
		private double taxRate;
		private double contribOnRate;
		private double expenseRate;
		private double contribFromRate;
		private double surtaxRate;
		/// <summary>
		/// Used in place of User.Kpl entries when chkAlternateAccounts is checked. Its keys are the
		/// indexes 60–63 and 65 that the order and ledger loops use, and key 65 holds the same
		/// value as key 62.
		/// </summary>
		private Hashtable				alternateAccounts;
		private string					sourceCode;
		private string					municipalityCode;

		/// <summary>
		/// Fallback rates, kept only when Load finds no rate row; otherwise they are overwritten
		/// from that row.
		/// </summary>
		private double defaultContribOnRate = 0.075;
		private double defaultContribFromRate = 0.1;

		public DrdIsplata()
		{
			isplate = new TIsplate();
			isplateView = new DataView(isplate.Table);
			bindingManager = this.BindingContext[isplateView];

			radnici = new TRadnik();
			// The worker table is filled here so that cmbWorker and the worker info boxes have
			// data before they are bound.
			radnici.Da.Fill(radnici.Table);
			radniciView = new DataView(radnici.Table);
			radniciView.RowFilter = Tekst.RadniciFilter;
			radniciView.Sort = Tekst.ColName;

			account = User.Kpl[64];

			gk = new TGk();
			Data.AddTableColumns(gk.Table, new string[] { Tekst.ColGkExtra });
			gkView = new DataView(gk.Table);

			konta = new TKonto();
			konta.Da.Fill(konta.Table);
			kontaView = new DataView(konta.Table);



			virmani = new TVir();
			virmaniView = new DataView(virmani.Table);

			alternateAccounts = new Hashtable();
			alternateAccounts.Add(60, Tekst.AltAccount60);
			alternateAccounts.Add(61, Tekst.AltAccount61);
			alternateAccounts.Add(62, Tekst.AltAccount62);
			alternateAccounts.Add(63, Tekst.AltAccount63);
			alternateAccounts.Add(65, Tekst.AltAccount62);

			// The controls only exist after this call, so all control setup must stay below it.
			InitializeComponent();

			this.Text = Tekst.TitlePrefix + User.Naziv + Tekst.TitleSuffix;
			helpProvider.HelpNamespace = User.WebHelp + Tekst.HelpFile;
			btnSave.Enabled = User.Valid;

			cmbWorker.DataSource = radniciView;
			cmbWorker.DisplayMember = Tekst.ColName;

			string[] kinds = {Tekst.KindPlace, Tekst.KindSss,
				Tekst.KindFin, Tekst.KindOkr, Tekst.KindGjf, Tekst.KindKupnj, Tekst.KindDobr};

			cmbKind.Items.AddRange(kinds);
			// This fires cmbKind_SelectedIndexChanged, which is wired in InitializeComponent,
			// while currentIsplata is still null. Only the rates and labels are set at this point.
			cmbKind.SelectedIndex = 0;

			// These bindings follow isplateView's current row, so the fields that NewIsplata fills
			// appear in the controls.
			numBroj.DataBindings.Add(new Binding(Tekst.PropBroj, isplateView, Tekst.ColBroj));
			datePayment.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, Tekst.ColDatum));
			numContribOn.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, Tekst.ColDoprinosNa));
			numGross.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, Tekst.ColBruto));
			numExpense.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, Tekst.ColIzdatak));
			numTax.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, Tekst.ColPorez));
			numSurtax.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, Tekst.ColPrirez));
			numFirstPillar.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, Tekst.ColDoprinosIz));
			numSecondPillar.DataBindings.Add(new Binding(Tekst.PropValue, isplateView, "STAZ"));

			// Bound through Data.Bind to radniciView, the same view that feeds cmbWorker.
			Data.Bind(ref txtWorkerData1, radniciView, Tekst.ColWorkerData1);
			Data.Bind(ref txtWorkerData2, radniciView, Tekst.ColWorkerData2);
			Data.Bind(ref txtWorkerData3, radniciView, Tekst.ColWorkerData3);
			Data.Bind(ref txtWorkerAccount, radniciView, Tekst.ColAccount);
			DataView receiptTypes = MJopprim.Instance.Dv;
			receiptTypes.RowFilter = "Sifra='29'";
			cmbReceiptType.DataSource = receiptTypes;
			cmbReceiptType.ValueMember = Tekst.ColSifra;
			cmbReceiptType.DisplayMember = "Opis";

			// The booking date defaults to today and dates every ledger row that PostToLedger
			// writes.
			dateBooking.Value = System.DateTime.Now;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblGross = new System.Windows.Forms.Label();
			this.lblExpense = new System.Windows.Forms.Label();
			this.lblTax = new System.Windows.Forms.Label();
			this.lblSurtax = new System.Windows.Forms.Label();
			this.lblDates = new System.Windows.Forms.Label();
			this.lblNet = new System.Windows.Forms.Label();
			this.lblAccountDescription = new System.Windows.Forms.Label();
			this.lblContribOn = new System.Windows.Forms.Label();
			this.lblSecondPillar = new System.Windows.Forms.Label();
			this.lblFirstPillar = new System.Windows.Forms.Label();
			this.chkPreviewOnClose = new System.Windows.Forms.CheckBox();
			this.btnOrders = new SaveBtn();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblWorker = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.chkAlternateAccounts = new System.Windows.Forms.CheckBox();
			this.lblKind = new System.Windows.Forms.Label();
			this.cmbKind = new System.Windows.Forms.ComboBox();
			this.txtAccount = new System.Windows.Forms.TextBox();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.lblReceiptType = new System.Windows.Forms.Label();
			this.lblContribBase = new System.Windows.Forms.Label();
			this.pnlWorkerInfo = new System.Windows.Forms.Panel();
			this.lblWorkerData1 = new System.Windows.Forms.Label();
			this.lblWorkerData2 = new System.Windows.Forms.Label();
			this.lblWorkerData3 = new System.Windows.Forms.Label();
			this.lblWorkerAccount = new System.Windows.Forms.Label();
			this.txtWorkerData1 = new System.Windows.Forms.TextBox();
			this.txtWorkerData2 = new System.Windows.Forms.TextBox();
			this.txtWorkerData3 = new System.Windows.Forms.TextBox();
			this.txtWorkerAccount = new System.Windows.Forms.TextBox();
			this.datePayment = new DateEdit();
			this.dateBooking = new DateEdit();
			this.numContribBase = new NumEdit();
			this.cmbReceiptType = new LargeComboBox();
			this.numGross = new NumEdit();
			this.numSecondPillar = new NumEdit();
			this.numExpense = new NumEdit();
			this.numTax = new NumEdit();
			this.numSurtax = new NumEdit();
			this.numNet = new NumEdit();
			this.numContribOn = new NumEdit();
			this.numFirstPillar = new NumEdit();
			this.numTotalCost = new NumEdit();
			this.numIncome = new NumEdit();
			this.btnSave = new SaveBtn();
			this.btnExit = new ExitBtn();
			this.numBroj = new BrojEdit();
			this.cmbWorker = new ComboFindItem();
			this.pnlHeader.SuspendLayout();
			this.pnlWorkerInfo.SuspendLayout();
			this.SuspendLayout();

			this.lblGross.Location = new System.Drawing.Point(140, 199);
			this.lblGross.Name = Tekst.LblGrossName;
			this.lblGross.Size = new System.Drawing.Size(276, 19);
			this.lblGross.TabIndex = 7;
			this.lblGross.Text = Tekst.LblGrossText;

			this.lblExpense.Location = new System.Drawing.Point(30, 231);
			this.lblExpense.Name = Tekst.LblExpenseName;
			this.lblExpense.Size = new System.Drawing.Size(282, 19);
			this.lblExpense.TabIndex = 9;
			this.lblExpense.Text = Tekst.LblExpenseText;

			this.lblTax.Location = new System.Drawing.Point(30, 362);
			this.lblTax.Name = Tekst.LblTaxName;
			this.lblTax.Size = new System.Drawing.Size(210, 19);
			this.lblTax.TabIndex = 17;
			this.lblTax.Text = Tekst.LblTaxText;

			this.lblSurtax.Location = new System.Drawing.Point(30, 396);
			this.lblSurtax.Name = Tekst.LblSurtaxName;
			this.lblSurtax.Size = new System.Drawing.Size(378, 19);
			this.lblSurtax.TabIndex = 20;
			this.lblSurtax.Text = Tekst.LblSurtaxText;

			this.lblDates.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblDates.Location = new System.Drawing.Point(50, 460);
			this.lblDates.Name = Tekst.LblDatesName;
			this.lblDates.Size = new System.Drawing.Size(353, 19);
			this.lblDates.TabIndex = 24;
			this.lblDates.Text = Tekst.LblDatesText;

			this.lblNet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblNet.Location = new System.Drawing.Point(30, 426);
			this.lblNet.Name = Tekst.LblNetName;
			this.lblNet.Size = new System.Drawing.Size(378, 19);
			this.lblNet.TabIndex = 22;
			this.lblNet.Text = Tekst.LblNetText;

			this.lblAccountDescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblAccountDescription.Location = new System.Drawing.Point(88, 492);
			this.lblAccountDescription.Name = Tekst.LblAccountDescriptionName;
			this.lblAccountDescription.Size = new System.Drawing.Size(192, 19);
			this.lblAccountDescription.TabIndex = 27;
			this.lblAccountDescription.Text = Tekst.LblAccountDescriptionText;

			this.lblContribOn.Location = new System.Drawing.Point(30, 166);
			this.lblContribOn.Name = Tekst.LblContribOnName;
			this.lblContribOn.Size = new System.Drawing.Size(234, 19);
			this.lblContribOn.TabIndex = 4;
			this.lblContribOn.Text = Tekst.LblContribOnText;

			this.lblSecondPillar.Location = new System.Drawing.Point(30, 329);
			this.lblSecondPillar.Name = Tekst.LblSecondPillarName;
			this.lblSecondPillar.Size = new System.Drawing.Size(218, 19);
			this.lblSecondPillar.TabIndex = 15;
			this.lblSecondPillar.Text = Tekst.LblSecondPillarText;

			this.lblFirstPillar.Location = new System.Drawing.Point(30, 296);
			this.lblFirstPillar.Name = Tekst.LblFirstPillarName;
			this.lblFirstPillar.Size = new System.Drawing.Size(226, 19);
			this.lblFirstPillar.TabIndex = 13;
			this.lblFirstPillar.Text = Tekst.LblFirstPillarText;

			this.chkPreviewOnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.chkPreviewOnClose.Location = new System.Drawing.Point(141, 517);
			this.chkPreviewOnClose.Name = Tekst.ChkPreviewName;
			this.chkPreviewOnClose.Size = new System.Drawing.Size(304, 22);
			this.chkPreviewOnClose.TabIndex = 29;
			this.chkPreviewOnClose.Text = Tekst.ChkPreviewText;
			this.chkPreviewOnClose.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkPreviewOnClose.Leave += new System.EventHandler(chkPreviewOnClose_Leave);

			this.btnOrders.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnOrders.Location = new System.Drawing.Point(55, 543);
			this.btnOrders.Name = Tekst.BtnOrders;
			this.btnOrders.TabIndex = 30;
			this.btnOrders.Text = Tekst.BtnOrders;
			this.btnOrders.Click += new System.EventHandler(btnOrders_Click);

			this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlHeader.Controls.Add(lblWorker);
			this.pnlHeader.Controls.Add(numBroj);
			this.pnlHeader.Controls.Add(lblTitle);
			this.pnlHeader.Controls.Add(cmbWorker);
			this.pnlHeader.Controls.Add(chkAlternateAccounts);
			this.pnlHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 238);
			this.pnlHeader.ForeColor = System.Drawing.Color.Blue;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = Tekst.PnlHeaderName;
			this.pnlHeader.Size = new System.Drawing.Size(552, 82);
			this.pnlHeader.TabIndex = 0;
			this.pnlHeader.Text = Tekst.Separator;

			this.lblWorker.Location = new System.Drawing.Point(139, 44);
			this.lblWorker.Name = Tekst.LblWorkerName;
			this.lblWorker.Size = new System.Drawing.Size(30, 22);
			this.lblWorker.TabIndex = 2;
			this.lblWorker.Text = Tekst.LblWorkerText;

			this.lblTitle.Location = new System.Drawing.Point(-3, 5);
			this.lblTitle.Name = Tekst.LblTitleName;
			this.lblTitle.Size = new System.Drawing.Size(551, 33);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = Tekst.LblTitleText;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.chkAlternateAccounts.AutoSize = true;
			this.chkAlternateAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 238);
			this.chkAlternateAccounts.ForeColor = System.Drawing.Color.Black;
			this.chkAlternateAccounts.Location = new System.Drawing.Point(425, 47);
			this.chkAlternateAccounts.Name = Tekst.ChkAlternateName;
			this.chkAlternateAccounts.Size = new System.Drawing.Size(96, 20);
			this.chkAlternateAccounts.TabIndex = 3;
			this.chkAlternateAccounts.TabStop = false;
			this.chkAlternateAccounts.Text = Tekst.ChkAlternateText;
			this.chkAlternateAccounts.Visible = false;

			this.lblKind.Location = new System.Drawing.Point(51, 98);
			this.lblKind.Name = Tekst.LblKindName;
			this.lblKind.Size = new System.Drawing.Size(158, 22);
			this.lblKind.TabIndex = 0;
			this.lblKind.Text = Tekst.LblKindText;

			this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKind.ForeColor = System.Drawing.Color.Blue;
			this.cmbKind.Location = new System.Drawing.Point(223, 95);
			this.cmbKind.Name = Tekst.CmbKindName;
			this.cmbKind.Size = new System.Drawing.Size(290, 27);
			this.cmbKind.TabIndex = 1;
			this.cmbKind.SelectedIndexChanged += new System.EventHandler(cmbKind_SelectedIndexChanged);

			this.txtAccount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtAccount.Location = new System.Drawing.Point(330, 487);
			this.txtAccount.MaxLength = 10;
			this.txtAccount.Name = Tekst.TxtAccountName;
			this.txtAccount.Size = new System.Drawing.Size(120, 26);
			this.txtAccount.TabIndex = 28;
			this.txtAccount.Text = Tekst.TxtAccountText;
			this.txtAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyDown);
			this.txtAccount.Leave += new System.EventHandler(txtAccount_Leave);

			this.lblReceiptType.Location = new System.Drawing.Point(1, 131);
			this.lblReceiptType.Name = Tekst.LblReceiptTypeName;
			this.lblReceiptType.Size = new System.Drawing.Size(57, 20);
			this.lblReceiptType.TabIndex = 2;
			this.lblReceiptType.Text = Tekst.LblReceiptTypeText;

			this.lblContribBase.Location = new System.Drawing.Point(29, 263);
			this.lblContribBase.Name = Tekst.LblContribBaseName;
			this.lblContribBase.Size = new System.Drawing.Size(226, 19);
			this.lblContribBase.TabIndex = 11;
			this.lblContribBase.Text = Tekst.LblContribBaseText;

			this.pnlWorkerInfo.BackColor = System.Drawing.SystemColors.Info;
			this.pnlWorkerInfo.Controls.Add(txtWorkerAccount);
			this.pnlWorkerInfo.Controls.Add(txtWorkerData3);
			this.pnlWorkerInfo.Controls.Add(txtWorkerData2);
			this.pnlWorkerInfo.Controls.Add(txtWorkerData1);
			this.pnlWorkerInfo.Controls.Add(lblWorkerAccount);
			this.pnlWorkerInfo.Controls.Add(lblWorkerData3);
			this.pnlWorkerInfo.Controls.Add(lblWorkerData2);
			this.pnlWorkerInfo.Controls.Add(lblWorkerData1);
			this.pnlWorkerInfo.Location = new System.Drawing.Point(3, 82);
			this.pnlWorkerInfo.Name = Tekst.PnlWorkerInfoName;
			this.pnlWorkerInfo.Size = new System.Drawing.Size(547, 155);
			this.pnlWorkerInfo.TabIndex = 33;
			this.pnlWorkerInfo.Visible = false;

			this.lblWorkerData1.AutoSize = true;
			this.lblWorkerData1.Location = new System.Drawing.Point(103, 24);
			this.lblWorkerData1.Name = Tekst.LblWorkerData1Name;
			this.lblWorkerData1.Size = new System.Drawing.Size(53, 19);
			this.lblWorkerData1.TabIndex = 0;
			this.lblWorkerData1.Text = Tekst.LblWorkerData1Text;

			this.lblWorkerData2.AutoSize = true;
			this.lblWorkerData2.Location = new System.Drawing.Point(101, 54);
			this.lblWorkerData2.Name = Tekst.LblWorkerData2Name;
			this.lblWorkerData2.Size = new System.Drawing.Size(74, 19);
			this.lblWorkerData2.TabIndex = 1;
			this.lblWorkerData2.Text = Tekst.LblWorkerData2Text;

			this.lblWorkerData3.AutoSize = true;
			this.lblWorkerData3.Location = new System.Drawing.Point(101, 86);
			this.lblWorkerData3.Name = Tekst.LblWorkerData3Name;
			this.lblWorkerData3.Size = new System.Drawing.Size(32, 19);
			this.lblWorkerData3.TabIndex = 2;
			this.lblWorkerData3.Text = Tekst.LblWorkerData3Text;

			this.lblWorkerAccount.AutoSize = true;
			this.lblWorkerAccount.Location = new System.Drawing.Point(101, 118);
			this.lblWorkerAccount.Name = Tekst.LblWorkerAccountName;
			this.lblWorkerAccount.Size = new System.Drawing.Size(47, 19);
			this.lblWorkerAccount.TabIndex = 3;
			this.lblWorkerAccount.Text = Tekst.ColAccount;

			this.txtWorkerData1.Location = new System.Drawing.Point(227, 21);
			this.txtWorkerData1.Name = Tekst.ColWorkerData1;
			this.txtWorkerData1.Size = new System.Drawing.Size(233, 26);
			this.txtWorkerData1.TabIndex = 4;

			this.txtWorkerData2.Location = new System.Drawing.Point(227, 52);
			this.txtWorkerData2.Name = Tekst.TxtWorkerData2Name;
			this.txtWorkerData2.Size = new System.Drawing.Size(233, 26);
			this.txtWorkerData2.TabIndex = 5;

			this.txtWorkerData3.Location = new System.Drawing.Point(227, 83);
			this.txtWorkerData3.Name = Tekst.ColWorkerData3;
			this.txtWorkerData3.Size = new System.Drawing.Size(233, 26);
			this.txtWorkerData3.TabIndex = 6;

			this.txtWorkerAccount.Location = new System.Drawing.Point(227, 114);
			this.txtWorkerAccount.Name = Tekst.ColAccount;
			this.txtWorkerAccount.Size = new System.Drawing.Size(233, 26);
			this.txtWorkerAccount.TabIndex = 7;

			this.datePayment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.datePayment.Day = 1;
			this.datePayment.Flags = 65536;
			this.datePayment.Location = new System.Drawing.Point(403, 456);
			this.datePayment.Month = 1;
			this.datePayment.Name = Tekst.ColDatum;
			this.datePayment.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.datePayment.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.datePayment.Size = new System.Drawing.Size(95, 26);
			this.datePayment.TabIndex = 26;
			this.datePayment.Text = Tekst.DateEmptyText;
			this.datePayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.datePayment.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.datePayment.Year = 2000;

			this.dateBooking.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.dateBooking.Day = 1;
			this.dateBooking.Flags = 65536;
			this.dateBooking.Location = new System.Drawing.Point(122, 456);
			this.dateBooking.Month = 1;
			this.dateBooking.Name = Tekst.DateBookingName;
			this.dateBooking.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dateBooking.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateBooking.Size = new System.Drawing.Size(95, 26);
			this.dateBooking.TabIndex = 25;
			this.dateBooking.Text = Tekst.DateEmptyText;
			this.dateBooking.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dateBooking.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateBooking.Year = 2000;

			this.numContribBase.DisplayMask = Tekst.AmountMask;
			this.numContribBase.Location = new System.Drawing.Point(409, 260);
			this.numContribBase.MaxLength = 13;
			this.numContribBase.Name = "OSNOVICA_NAKNADE";
			this.numContribBase.Size = new System.Drawing.Size(120, 26);
			this.numContribBase.TabIndex = 12;
			this.numContribBase.TabStop = false;
			this.numContribBase.Text = Tekst.AmountZeroText;
			this.numContribBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numContribBase.Value = 0.0;

			this.cmbReceiptType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cmbReceiptType.DropDownHeight = 415;
			this.cmbReceiptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReceiptType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 238);
			this.cmbReceiptType.ForeColor = System.Drawing.Color.Blue;
			this.cmbReceiptType.FormattingEnabled = true;
			this.cmbReceiptType.IntegralHeight = false;
			this.cmbReceiptType.ItemHeight = 15;
			this.cmbReceiptType.Location = new System.Drawing.Point(54, 130);
			this.cmbReceiptType.Name = Tekst.ColReceiptType;
			this.cmbReceiptType.Size = new System.Drawing.Size(487, 21);
			this.cmbReceiptType.TabIndex = 3;
			this.cmbReceiptType.TabStop = false;

			this.numGross.DisplayMask = Tekst.AmountMask;
			this.numGross.Location = new System.Drawing.Point(410, 196);
			this.numGross.MaxLength = 13;
			this.numGross.Name = Tekst.ColBruto;
			this.numGross.Size = new System.Drawing.Size(120, 26);
			this.numGross.TabIndex = 8;
			this.numGross.Text = Tekst.AmountZeroText;
			this.numGross.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numGross.Value = 0.0;
			this.numGross.Leave += new System.EventHandler(numGross_Leave);

			this.numSecondPillar.DisplayMask = Tekst.AmountMask;
			this.numSecondPillar.Location = new System.Drawing.Point(410, 326);
			this.numSecondPillar.MaxLength = 13;
			this.numSecondPillar.Name = "STAZ";
			this.numSecondPillar.Size = new System.Drawing.Size(120, 26);
			this.numSecondPillar.TabIndex = 16;
			this.numSecondPillar.TabStop = false;
			this.numSecondPillar.Text = Tekst.AmountZeroText;
			this.numSecondPillar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numSecondPillar.Value = 0.0;

			this.numExpense.DisplayMask = Tekst.AmountMask;
			this.numExpense.Location = new System.Drawing.Point(410, 228);
			this.numExpense.MaxLength = 13;
			this.numExpense.Name = Tekst.ColIzdatak;
			this.numExpense.Size = new System.Drawing.Size(120, 26);
			this.numExpense.TabIndex = 10;
			this.numExpense.TabStop = false;
			this.numExpense.Text = Tekst.AmountZeroText;
			this.numExpense.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numExpense.Value = 0.0;

			this.numTax.DisplayMask = Tekst.AmountMask;
			this.numTax.Location = new System.Drawing.Point(410, 359);
			this.numTax.MaxLength = 13;
			this.numTax.Name = Tekst.ColPorez;
			this.numTax.Size = new System.Drawing.Size(120, 26);
			this.numTax.TabIndex = 19;
			this.numTax.TabStop = false;
			this.numTax.Text = Tekst.AmountZeroText;
			this.numTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numTax.Value = 0.0;

			this.numSurtax.DisplayMask = Tekst.AmountMask;
			this.numSurtax.Location = new System.Drawing.Point(410, 391);
			this.numSurtax.MaxLength = 13;
			this.numSurtax.Name = Tekst.ColPrirez;
			this.numSurtax.Size = new System.Drawing.Size(120, 26);
			this.numSurtax.TabIndex = 21;
			this.numSurtax.TabStop = false;
			this.numSurtax.Text = Tekst.AmountZeroText;
			this.numSurtax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numSurtax.Value = 0.0;

			this.numNet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.numNet.DisplayMask = Tekst.AmountMask;
			this.numNet.Location = new System.Drawing.Point(410, 423);
			this.numNet.MaxLength = 13;
			this.numNet.Name = Tekst.NumNetName;
			this.numNet.Size = new System.Drawing.Size(120, 26);
			this.numNet.TabIndex = 23;
			this.numNet.TabStop = false;
			this.numNet.Text = Tekst.AmountZeroText;
			this.numNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numNet.Value = 0.0;
			this.numNet.Leave += new System.EventHandler(numNet_Leave);

			this.numContribOn.DisplayMask = Tekst.AmountMask;
			this.numContribOn.Location = new System.Drawing.Point(410, 163);
			this.numContribOn.MaxLength = 13;
			this.numContribOn.Name = Tekst.ColDoprinosNa;
			this.numContribOn.Size = new System.Drawing.Size(120, 26);
			this.numContribOn.TabIndex = 5;
			this.numContribOn.TabStop = false;
			this.numContribOn.Text = Tekst.AmountZeroText;
			this.numContribOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numContribOn.Value = 0.0;

			this.numFirstPillar.DisplayMask = Tekst.AmountMask;
			this.numFirstPillar.Location = new System.Drawing.Point(410, 293);
			this.numFirstPillar.MaxLength = 13;
			this.numFirstPillar.Name = Tekst.ColDoprinosIz;
			this.numFirstPillar.Size = new System.Drawing.Size(120, 26);
			this.numFirstPillar.TabIndex = 14;
			this.numFirstPillar.TabStop = false;
			this.numFirstPillar.Text = Tekst.AmountZeroText;
			this.numFirstPillar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numFirstPillar.Value = 0.0;

			this.numTotalCost.DisplayMask = Tekst.AmountMask;
			this.numTotalCost.Location = new System.Drawing.Point(32, 195);
			this.numTotalCost.MaxLength = 13;
			this.numTotalCost.Name = Tekst.NumTotalCostName;
			this.numTotalCost.Size = new System.Drawing.Size(108, 26);
			this.numTotalCost.TabIndex = 6;
			this.numTotalCost.TabStop = false;
			this.numTotalCost.Text = Tekst.AmountZeroText;
			this.numTotalCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numTotalCost.Value = 0.0;

			this.numIncome.DisplayMask = Tekst.AmountMask;
			this.numIncome.Location = new System.Drawing.Point(243, 359);
			this.numIncome.MaxLength = 13;
			this.numIncome.Name = Tekst.NumIncomeName;
			this.numIncome.Size = new System.Drawing.Size(108, 26);
			this.numIncome.TabIndex = 18;
			this.numIncome.TabStop = false;
			this.numIncome.Text = Tekst.AmountZeroText;
			this.numIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numIncome.Value = 0.0;

			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnSave.Enabled = false;
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 238);
			this.btnSave.Location = new System.Drawing.Point(223, 543);
			this.btnSave.Name = Tekst.BtnSaveName;
			this.btnSave.Size = new System.Drawing.Size(120, 30);
			this.btnSave.TabIndex = 31;
			this.btnSave.Text = Tekst.BtnSaveText;
			this.btnSave.Click += new System.EventHandler(btnSave_Click);

			this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 238);
			this.btnExit.Location = new System.Drawing.Point(387, 543);
			this.btnExit.Name = Tekst.BtnExitName;
			this.btnExit.Size = new System.Drawing.Size(120, 30);
			this.btnExit.TabIndex = 32;
			this.btnExit.Text = Tekst.BtnExitText;

			this.numBroj.Location = new System.Drawing.Point(400, 7);
			this.numBroj.MaxLength = 5;
			this.numBroj.Name = Tekst.NumBrojName;
			this.numBroj.Size = new System.Drawing.Size(49, 29);
			this.numBroj.TabIndex = 1;
			this.numBroj.Text = Tekst.NumBrojText;
			this.numBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.cmbWorker.ForeColor = System.Drawing.Color.Blue;
			this.cmbWorker.Location = new System.Drawing.Point(190, 41);
			this.cmbWorker.Name = Tekst.CmbWorkerName;
			this.cmbWorker.Size = new System.Drawing.Size(230, 30);
			this.cmbWorker.TabIndex = 3;
			this.cmbWorker.Enter += new System.EventHandler(cmbWorker_Enter);
			this.cmbWorker.Leave += new System.EventHandler(cmbWorker_Leave);

			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(552, 594);
			this.Controls.Add(pnlWorkerInfo);
			this.Controls.Add(datePayment);
			this.Controls.Add(dateBooking);
			this.Controls.Add(numContribBase);
			this.Controls.Add(lblContribBase);
			this.Controls.Add(cmbReceiptType);
			this.Controls.Add(txtAccount);
			this.Controls.Add(lblKind);
			this.Controls.Add(numGross);
			this.Controls.Add(cmbKind);
			this.Controls.Add(numSecondPillar);
			this.Controls.Add(numExpense);
			this.Controls.Add(numTax);
			this.Controls.Add(numSurtax);
			this.Controls.Add(numNet);
			this.Controls.Add(numContribOn);
			this.Controls.Add(numFirstPillar);
			this.Controls.Add(numTotalCost);
			this.Controls.Add(numIncome);
			this.Controls.Add(lblGross);
			this.Controls.Add(lblExpense);
			this.Controls.Add(lblTax);
			this.Controls.Add(lblSurtax);
			this.Controls.Add(lblDates);
			this.Controls.Add(lblNet);
			this.Controls.Add(lblAccountDescription);
			this.Controls.Add(lblContribOn);
			this.Controls.Add(lblSecondPillar);
			this.Controls.Add(lblFirstPillar);
			this.Controls.Add(chkPreviewOnClose);
			this.Controls.Add(btnOrders);
			this.Controls.Add(btnSave);
			this.Controls.Add(btnExit);
			this.Controls.Add(pnlHeader);
			this.Controls.Add(lblReceiptType);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 238);
			this.Name = Tekst.FormName;
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Tekst.FormText;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DrdIsplata_Closing);
			this.Load += new System.EventHandler(this.DrdIsplata_Load);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			this.pnlWorkerInfo.ResumeLayout(false);
			this.pnlWorkerInfo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Shows a new dialog modally and returns its result; btnExit carries DialogResult.Cancel.
		/// </summary>
		[STAThreadAttribute]
		public static DialogResult Run()
		{
			DrdIsplata drdIsplata = new DrdIsplata();
			return drdIsplata.ShowDialog();
		}

		/// <summary>
		/// The order of steps matters. The rates are read first so that the final handler call uses
		/// them, and numBroj is set before NewIsplata copies it. The explicit handler call at the
		/// end writes the source code and receipt type into the new row, because setting
		/// SelectedIndex to the 0 it already holds raises no change event.
		/// </summary>
		private void DrdIsplata_Load(System.Object sender, System.EventArgs e)
		{
			TPladef pladef = new TPladef();
			DataView pladefView = new DataView(pladef.Table);
			pladef.Da.Fill(pladef.Table);
			if (pladefView.Count > 0)
			{
				// Only the last rate row is used, and its values are divided by 200. For example,
				// a stored 15 becomes 0.075.
				DataRowView dataRow = pladefView[pladefView.Count - 1];
				this.defaultContribOnRate = Convert.ToDouble(dataRow[Tekst.ColDoprinosNa]) / 200.0;
				this.defaultContribFromRate = Convert.ToDouble(dataRow[Tekst.ColDoprinosIz]) / 200.0;
			}
			else
			{
				Javi.Poruka(Tekst.MsgNoRates);
			}
			this.chkPreviewOnClose.Checked = false;
			this.chkPreviewOnClose.Visible = true;
			this.numBroj.Value = this.GetNextNumber();
			this.paymentDate = DateTime.Now;
			this.cmbKind.SelectedIndex = 0;
			this.NewIsplata();
			this.cmbKind_SelectedIndexChanged(this.cmbKind, EventArgs.Empty);
		}

		/// <summary>
		/// Builds the query from Tekst parts around User.PrviPrvi and opens its own Firebird
		/// connection on each call.
		/// </summary>
		private int GetNextNumber()
		{
			string sql = Tekst.SqlMaxBrojStart + User.PrviPrvi + Tekst.SqlMaxBrojEnd;
			FirebirdSql.Data.FirebirdClient.FbConnection conn = new MyConn().Conn;
			conn.Open();
			FirebirdSql.Data.FirebirdClient.FbDataReader fbDataReader = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn).ExecuteReader();
			int number = 0;
			while (fbDataReader.Read())
			{
				// Only the last row read is kept, and it is read as Int16. If nothing is returned,
				// the next number is 1.
				number = fbDataReader.GetInt16(0);
			}
			fbDataReader.Close();
			conn.Close();
			return number + 1;
		}

		/// <summary>
		/// Adds the row through isplateView so the bound controls move to it. It fills fixed
		/// defaults, the number from numBroj, the current date, the sourceCode chosen by the kind
		/// handler, and the operator. KNTO and POPNTO are dates built from text prefixes joined
		/// with datePayment's year. numNet is reset here because it is not bound to the row.
		/// </summary>
		private void NewIsplata()
		{
			this.currentIsplata = this.isplateView.AddNew();
			this.currentIsplata.BeginEdit();
			this.currentIsplata[Tekst.ColIsplataType] = "000";
			this.currentIsplata["K1"] = 1;
			this.currentIsplata[Tekst.ColBroj] = this.numBroj.Value;
			this.currentIsplata[Tekst.ColDatum] = DateTime.Now;
			this.currentIsplata[Tekst.ColSourceCode] = this.sourceCode;
			this.currentIsplata[Tekst.ColStatus] = 0;
			int year = this.datePayment.Value.Year;
			this.currentIsplata["KNTO"] = Convert.ToDateTime(Tekst.KntoDatePrefix + year);
			this.currentIsplata["POPNTO"] = Convert.ToDateTime(Tekst.PopntoDatePrefix + year);
			this.currentIsplata[Tekst.ColPeriod] = Tekst.PeriodValue;
			this.currentIsplata["MJESECI"] = Tekst.MjeseciValue;
			this.currentIsplata[Tekst.ColOperator] = User.Op;
			this.currentIsplata.EndEdit();
			this.numNet.Value = 0.0;
		}

		/// <summary>
		/// With no workers the form closes at once; otherwise the worker info panel shows while the
		/// user chooses.
		/// </summary>
		private void cmbWorker_Enter(System.Object sender, System.EventArgs e)
		{
			if (this.radniciView.Count == 0)
			{
				Javi.Poruka(Tekst.MsgNoWorkers);
				this.btnExit.Focus();
				this.Close();
			}
			else
			{
				this.pnlWorkerInfo.Visible = true;
			}
		}

		/// <summary>
		/// Leaving with no selection closes the form. Otherwise the selected worker's OIB and
		/// municipality are copied into the row, the surtax rate is looked up, and the pillar
		/// labels are chosen by whether STAZ is zero. currentRadnik must be set here before
		/// Calculate, the orders or the save run, because all of them read it.
		/// </summary>
		private void cmbWorker_Leave(System.Object sender, System.EventArgs e)
		{
			if (this.cmbWorker.SelectedIndex <= -1)
			{
				this.Close();
			}
			else
			{
				// SelectedIndex can index radniciView directly because that same filtered, sorted
				// view is the combo's DataSource.
				this.currentRadnik = this.radniciView[this.cmbWorker.SelectedIndex];
				this.currentIsplata["OIB"] = this.currentRadnik["OIB"];
				this.municipalityCode = this.currentRadnik[Tekst.ColOpcina].ToString();
				this.currentIsplata[Tekst.ColOpcina] = this.municipalityCode;
				this.surtaxRate = MOpcina.GetPrirez(this.municipalityCode);
				this.lblSurtax.Text = Tekst.SurtaxLabelStart + MOpcina.GetNaziv(this.municipalityCode) + Tekst.SurtaxLabelMiddle + this.surtaxRate.ToString("0.00") + Tekst.PercentSuffix;
				if (Convert.ToDouble(this.currentRadnik["STAZ"]) == 0.0)
				{
					this.lblFirstPillar.Text = Tekst.FirstPillarNoStazText;
					this.lblSecondPillar.Text = Tekst.SecondPillarNoStazText;
				}
				else
				{
					this.lblFirstPillar.Text = Tekst.FirstPillarStazText;
					this.lblSecondPillar.Text = Tekst.SecondPillarStazText;
				}
				this.pnlWorkerInfo.Visible = false;
			}
		}

		/// <summary>
		/// Resets the defaults, then overrides them for kind indexes 1–6; index 0 keeps the
		/// defaults. For example, index 3 gives expense 0.55, tax 0.24 and the default contribution
		/// rates. Kinds 2 and 6 set both contribution rates to zero, which makes Calculate use a
		/// zero contribution base.
		/// </summary>
		private void cmbKind_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// The alternate-accounts box is unchecked on every change and shows only for kinds 0
			// and 2.
			this.chkAlternateAccounts.Visible = false;
			this.chkAlternateAccounts.Checked = false;
			if (this.cmbKind.SelectedIndex == 0 || this.cmbKind.SelectedIndex == 2)
			{
				this.chkAlternateAccounts.Visible = true;
			}
			this.taxRate = 0.24;
			this.expenseRate = 0.0;
			this.contribOnRate = this.defaultContribOnRate;
			this.contribFromRate = this.defaultContribFromRate;
			this.sourceCode = Tekst.SourceCodeDefault;
			string receiptType = Tekst.ReceiptTypeDefault;
			switch (this.cmbKind.SelectedIndex)
			{
				case 1:
				{
					receiptType = Tekst.SourceCodeOther;
					this.expenseRate = 0.3;
					break;
				}
				case 2:
				{
					this.sourceCode = Tekst.SourceCodeOther;
					receiptType = Tekst.ReceiptTypeFin;
					this.contribOnRate = 0.0;
					this.contribFromRate = 0.0;
					break;
				}
				case 3:
				{
					this.expenseRate = 0.55;
					receiptType = Tekst.SourceCodeDefault;
					break;
				}
				case 4:
				{
					this.expenseRate = 0.3;
					receiptType = "REGRES";
					break;
				}
				case 5:
				{
					receiptType = Tekst.ReceiptTypeKind5;
					break;
				}
				case 6:
				{
					this.expenseRate = 0.55;
					this.contribOnRate = 0.0;
					this.contribFromRate = 0.0;
					this.sourceCode = Tekst.SourceCodeOther;
					receiptType = "REGRES";
					break;
				}
			}
			// The fractions are multiplied by 100 for display, so 0.3 shows as 30.
			this.lblContribOn.Text = Tekst.ContribOnLabelStart + this.contribOnRate * 100.0 + Tekst.ContribOnLabelEnd;
			this.lblExpense.Text = Tekst.ExpenseLabelStart + this.expenseRate * 100.0 + Tekst.PercentSuffix;
			this.lblFirstPillar.Text = Tekst.FirstPillarLabelStart + this.contribFromRate * 100.0 + Tekst.FirstPillarLabelEnd;
			this.cmbReceiptType.SelectedValue = receiptType;
			// currentIsplata is null during the constructor's first selection, before NewIsplata
			// has run.
			if (this.currentIsplata != null)
			{
				this.currentIsplata.BeginEdit();
				this.currentIsplata[Tekst.ColSourceCode] = this.sourceCode;
				this.currentIsplata[Tekst.ColReceiptType] = receiptType;
				this.currentIsplata.EndEdit();
			}
		}

		/// <summary>
		/// A zero or negative gross moves focus to the net box so the user can enter the net amount
		/// instead; a positive gross runs Calculate.
		/// </summary>
		private void numGross_Leave(System.Object sender, System.EventArgs e)
		{
			double gross = this.numGross.Value;
			if (gross <= 0.0)
			{
				this.numNet.Focus();
			}
			else
			{
				this.Calculate(gross);
			}
		}

		/// <summary>
		/// Each step reads the Value of a control set just before it, so the order of steps
		/// matters. Example with gross 1000, kind 1 (expense 0.3, contribOn 0.075, from 0.1), STAZ
		/// non-zero and surtax 10: expense 300, base 700, contribution on 52.5, total 1052.5, first
		/// pillar 70, income 630, tax 151.2, surtax 15.12, net 763.68.
		/// </summary>
		private void Calculate(double gross)
		{
			this.numExpense.Value = System.Math.Round(gross * this.expenseRate, 2);
			if (this.contribFromRate > 0.0)
			{
				this.numContribBase.Value = gross - this.numExpense.Value;
			}
			else
			{
				this.numContribBase.Value = 0.0;
			}
			this.numContribOn.Value = System.Math.Round(this.numContribBase.Value * this.contribOnRate, 2);
			this.numTotalCost.Value = gross + this.numContribOn.Value;
			this.numFirstPillar.Value = System.Math.Round(this.numContribBase.Value * this.contribFromRate, 2);
			// When STAZ is zero and contributions apply, 0.025 of the base goes to the second
			// pillar and the rest of the rate to the first. For example, base 700 at 0.1 gives
			// 52.5 and 17.5; the sum stays the same, so income does not change.
			if (Convert.ToInt16(this.currentRadnik["STAZ"]) == 0 && this.contribFromRate > 0.0)
			{
				this.numFirstPillar.Value = System.Math.Round(this.numContribBase.Value * (this.contribFromRate - 0.025), 2);
				this.numSecondPillar.Value = System.Math.Round(this.numContribBase.Value * 0.025, 2);
			}
			else
			{
				this.numSecondPillar.Value = 0.0;
			}
			this.numIncome.Value = gross - this.numExpense.Value - this.numFirstPillar.Value - this.numSecondPillar.Value;
			this.numTax.Value = System.Math.Round(this.numIncome.Value * this.taxRate, 2);
			this.numSurtax.Value = System.Math.Round(this.numTax.Value * (this.surtaxRate / 100.0), 2);
			this.numNet.Value = this.numIncome.Value - this.numTax.Value - this.numSurtax.Value + this.numExpense.Value;
		}

		private void numNet_Leave(System.Object sender, System.EventArgs e)
		{
			// Inverts Calculate. netFactor is net per unit of gross, 1 − (1−e)c −
			// (1−e)(1−c)·taxFactor, with no rounding. With e 0.3, c 0.1, tax 0.24 and surtax 10,
			// the factor is 0.76368, so a net of 763.68 gives a gross of 1000.
			double taxFactor = this.taxRate * (1.0 + this.surtaxRate / 100.0);
			double netFactor = 1.0 - (1.0 - this.expenseRate) * this.contribFromRate - (1.0 - this.expenseRate - (this.contribFromRate - this.expenseRate * this.contribFromRate)) * taxFactor;
			double gross = System.Math.Round(this.numNet.Value / netFactor, 2);
			this.numGross.Value = gross;
			this.Calculate(gross);
		}

		private void txtAccount_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 opens the account lookup over konta and puts the chosen account into the box.
			if (e.KeyCode == Keys.F2)
			{
				this.txtAccount.Text = KontoTrazi.Run(this.konta);
			}
		}

		private void txtAccount_Leave(System.Object sender, System.EventArgs e)
		{
			// Filters to the exact typed account. An unknown account shows a message and calls
			// KontoId.AddNew before the description is read.
			this.kontaView.RowFilter = "[Konto]='" + this.txtAccount.Text + "'";
			if (this.kontaView.Count < 1)
			{
				Javi.Poruka(Tekst.MsgUnknownAccount);
				KontoId.AddNew(this.konta, this.txtAccount.Text);
				this.txtAccount.Focus();
			}
			this.lblAccountDescription.Text = this.kontaView[0]["Opis"].ToString();
			this.account = this.txtAccount.Text;
		}

		private void btnOrders_Click(System.Object sender, System.EventArgs e)
		{
			this.CreatePaymentOrders();
		}

		/// <summary>
		/// Steps through five fixed orders: the net pay to the worker, the contribution on gross,
		/// the first pillar, the second pillar, and the tax plus surtax. Each positive amount
		/// becomes one virmani row, which is saved and cleared at once. Save is enabled afterwards
		/// only when gross is positive.
		/// </summary>
		private void CreatePaymentOrders()
		{
			double amount = 0.0;
			string virmanType = "10";
			string model = Tekst.NoValue;
			string reference;
			string description = Tekst.NoValue;
			string recipient = Tekst.NoValue;
			string recipientPlace = Tekst.NoValue;
			string recipientAccount = Tekst.NoValue;
			string podVrij;
			string purpose = Tekst.NoValue;
			// Joins the payment date's text from position 8 onward with the day of year padded to
			// three digits; for example, day 45 becomes "045".
			string dateRef = Tekst.RefSeparator + this.datePayment.Text.Substring(8) + this.datePayment.Value.DayOfYear.ToString("000");
			string oibRef = User.Oib + dateRef;
			int accountIndex = 0;
			for (int i = 1; i <= 5; i++)
			{
				// These are reset on each pass so that one order's type, model, reference and
				// value date do not carry into the next. Every case sets its own description,
				// recipient and amount.
				virmanType = "10";
				model = Tekst.NoValue;
				reference = Tekst.DefaultRefer;
				podVrij = Tekst.DefaultPodVrij;
				switch (i)
				{
					case 1:
					{
						description = Tekst.OrderNetPrefix + this.numBroj.TrimText;
						recipient = MBanka.GetNaziv(this.currentRadnik[Tekst.ColAccount].ToString());
						recipientPlace = this.currentRadnik[Tekst.ColName].ToString();
						virmanType = Tekst.NetVirmanType;
						string joppdMark = Tekst.JoppdMarkDefault;
						// Kinds 1–4 use the other JOPPD mark; kinds 0, 5 and 6 keep the default.
						if (this.cmbKind.SelectedIndex > 0 && this.cmbKind.SelectedIndex < 5)
						{
							joppdMark = Tekst.JoppdMarkOther;
						}
						model = User.Oib + Tekst.RefSeparator + PlaData.JoppdBroj(this.datePayment.Text) + Tekst.RefSeparator + joppdMark;
						accountIndex = 60;
						reference = Tekst.NetRefer;
						amount = this.numNet.Value;
						recipientAccount = this.currentRadnik[Tekst.ColAccount].ToString();
						if (recipientAccount == Tekst.NoAccountMarker)
						{
							description = Tekst.OrderCashPrefix + Udf.MMYY(this.paymentDate);
						}
						podVrij = Tekst.NetPodVrij;
						string purposeSuffix = Tekst.NetPurposeSuffix;
						if (this.cmbKind.SelectedIndex == 5)
						{
							purposeSuffix = Tekst.NetPurposeSuffixKind5;
						}
						purpose = Tekst.NetPurposePrefix + this.currentRadnik[Tekst.ColWorkerData3].ToString() + purposeSuffix;
						break;
					}
					case 2:
					{
						description = Tekst.OrderContribOnPrefix + this.numBroj.TrimText;
						recipient = Tekst.ContribOnRecipient;
						recipientPlace = Tekst.StateRecipientPlace;
						accountIndex = 61;
						amount = this.numContribOn.Value;
						recipientAccount = Tekst.ContribOnAccount;
						purpose = Tekst.ContribOnPurpose + oibRef;
						break;
					}
					case 3:
					{
						description = Tekst.OrderFirstPillarPrefix + this.numBroj.TrimText;
						recipient = Tekst.FirstPillarRecipient;
						recipientPlace = Tekst.StateRecipientPlace;
						accountIndex = 62;
						amount = this.numFirstPillar.Value;
						recipientAccount = Tekst.FirstPillarAccount;
						purpose = Tekst.FirstPillarPurpose + oibRef;
						break;
					}
					case 4:
					{
						recipientAccount = Tekst.SecondPillarAccount;
						description = Tekst.OrderSecondPillarPrefix + this.numBroj.TrimText;
						accountIndex = 65;
						recipient = Tekst.SecondPillarRecipient;
						recipientPlace = Tekst.StateRecipientPlace;
						amount = this.numSecondPillar.Value;
						purpose = Tekst.SecondPillarPurpose + oibRef;
						break;
					}
					case 5:
					{
						description = Tekst.OrderTaxPrefix + this.numBroj.TrimText;
						recipient = "POZENSK";
						recipientPlace = Tekst.TaxRecipientPrefix + MOpcina.GetNaziv(this.municipalityCode);
						accountIndex = 63;
						amount = this.numTax.Value + this.numSurtax.Value;
						string taxModel = Udf.Model11(Tekst.TaxModelPrefix + this.currentRadnik[Tekst.ColOpcina] + Tekst.TaxModelSuffix);
						recipientAccount = Udf.IbanFromZiro(Tekst.TaxAccountPrefix + taxModel);
						podVrij = Tekst.DefaultPodVrij;
						purpose = Tekst.TaxPurpose + oibRef;
						break;
					}
				}
				// Zero amounts are skipped. For example, no second-pillar order is written when
				// STAZ is non-zero.
				if (amount > 0)
				{
					description = description + this.currentRadnik[Tekst.ColName].ToString();
					DataRowView dataRowView = this.virmaniView.AddNew();
					dataRowView.BeginEdit();
					dataRowView["OPIS"] = Udf.MaxLength(description, 36);
					dataRowView["DATUM"] = this.datePayment.Value;
					dataRowView["RATE"] = amount;
					dataRowView[Tekst.ColAccount] = recipientAccount;
					// Only the net order builds its own model, so the other orders take theirs
					// from User.Kpl or from the alternate table.
					if (model == Tekst.NoValue)
					{
						model = User.Kpl[accountIndex];
						if (this.chkAlternateAccounts.Checked)
						{
							model = (string)this.alternateAccounts[accountIndex];
						}
					}
					dataRowView["VIRM_TIP"] = virmanType;
					// When User.Model05 is positive, orders still of type "10" become type "11"
					// and their model is passed through Udf.Model05.
					if (User.Model05 > 0 && virmanType == "10")
					{
						dataRowView["VIRM_TIP"] = "11";
						model = Udf.Model05(model);
					}
					dataRowView["IZVOD"] = model;
					dataRowView["Opis"] = recipient;
					dataRowView[Tekst.ColWorkerData2] = Udf.SetLength(recipientPlace, 20);
					dataRowView["REFER"] = reference;
					dataRowView["POD_VRIJ"] = podVrij;
					dataRowView[Tekst.ColOpisPlacanja] = purpose;
					dataRowView["SMJER"] = 0;
					dataRowView.EndEdit();
					// The table is cleared after each row, so the view that Hub3.Run receives
					// holds only this order.
					if (User.IspisVirmana > 0)
					{
						Hub3.Run(this.virmani, this.virmaniView, 0);
					}
					this.virmani.Da.Update(this.virmani.Table);
					this.virmani.Table.Clear();
				}
			}
			if (this.numGross.Value > 0.0)
			{
				this.btnSave.Enabled = User.Valid;
				if (this.btnSave.Visible)
				{
					this.btnSave.Focus();
				}
			}
		}

		private void chkPreviewOnClose_Leave(System.Object sender, System.EventArgs e)
		{
			// Once checked and left, the box hides, so the deferred-posting choice holds until the
			// form closes.
			if (this.chkPreviewOnClose.Checked)
			{
				this.chkPreviewOnClose.Visible = false;
			}
		}

		/// <summary>
		/// Posts to the ledger first, because PostToLedger reads the current row's OIB and the
		/// computed amounts. It then copies every amount into the row, saves and clears the table,
		/// and starts the next number. Focus returns to the worker combo so a worker is chosen
		/// again for the new row.
		/// </summary>
		private void btnSave_Click(System.Object sender, System.EventArgs e)
		{
			this.PostToLedger();
			this.currentIsplata.BeginEdit();
			this.currentIsplata[Tekst.ColDoprinosNa] = this.numContribOn.Value;
			this.currentIsplata[Tekst.ColBruto] = this.numGross.Value;
			this.currentIsplata[Tekst.ColIzdatak] = this.numExpense.Value;
			this.currentIsplata["OSNOVICA_NAKNADE"] = this.numContribBase.Value;
			this.currentIsplata[Tekst.ColDoprinosIz] = this.numFirstPillar.Value;
			this.currentIsplata["STAZ"] = this.numSecondPillar.Value;
			this.currentIsplata[Tekst.ColPorez] = this.numTax.Value;
			this.currentIsplata[Tekst.ColPrirez] = this.numSurtax.Value;
			this.currentIsplata[Tekst.ColReceiptType] = this.cmbReceiptType.SelectedValue;
			this.currentIsplata.EndEdit();
			this.isplate.Da.Update(this.isplate.Table);
			this.isplate.Table.Clear();
			this.numBroj.Value++;
			this.NewIsplata();
			this.cmbWorker.Focus();
		}

		private void PostToLedger()
		{
			// gkNumber comes from Data.Rb, padded with Udf.LeadSpace to width 5.
			int rb = Data.Rb("RADNI", "SIFRA");
			string gkNumber = Udf.LeadSpace(rb.ToString(), 5);
			int item = 0;
			string broj = this.numBroj.Text;
			string textSuffix = Tekst.GkTextPrefix + broj + Tekst.Separator + this.currentRadnik[Tekst.ColName];
			string text = Tekst.NoValue;
			int accountIndex = 60;
			double amount = 0.0;
			// Uses the same five amounts and account indexes as the orders. item counts only the
			// lines actually written, so with a zero second pillar the tax line is item 4.
			for (int i = 1; i <= 5; i++)
			{
				switch (i)
				{
					case 1:
					{
						text = Tekst.GkNetText + textSuffix;
						amount = this.numNet.Value;
						accountIndex = 60;
						break;
					}
					case 2:
					{
						text = Tekst.GkContribOnText + textSuffix;
						amount = this.numContribOn.Value;
						accountIndex = 61;
						break;
					}
					case 3:
					{
						text = Tekst.GkFirstPillarText + textSuffix;
						amount = this.numFirstPillar.Value;
						accountIndex = 62;
						break;
					}
					case 4:
					{
						text = Tekst.GkSecondPillarText + textSuffix;
						amount = this.numSecondPillar.Value;
						accountIndex = 65;
						break;
					}
					case 5:
					{
						text = Tekst.GkTaxText + textSuffix;
						amount = this.numTax.Value + this.numSurtax.Value;
						accountIndex = 63;
						break;
					}
				}
				if (amount != 0)
				{
					item++;
					text = Udf.MaxLength(text, 30);
					DataRowView dataRowView = this.gkView.AddNew();
					dataRowView.BeginEdit();
					dataRowView["STAVKA"] = item;
					dataRowView["K1"] = Tekst.GkK1Value;
					dataRowView[Tekst.ColBroj] = gkNumber;
					dataRowView[Tekst.ColDatum] = this.dateBooking.Value;
					dataRowView["OPIS"] = text;
					// account goes in the account column and the User.Kpl or alternate entry goes
					// in the counter-account column.
					dataRowView[Tekst.ColKonto] = this.account;
					dataRowView["RATE"] = amount;
					string counterAccount = User.Kpl[accountIndex];
					if (this.chkAlternateAccounts.Checked)
					{
						counterAccount = (string)this.alternateAccounts[accountIndex];
					}
					dataRowView[Tekst.ColCounterAccount] = counterAccount;
					dataRowView["NAKNADA"] = this.currentIsplata["OIB"];
					dataRowView[Tekst.ColOperator] = User.Op;
					dataRowView.EndEdit();
				}
			}
			// Unless posting is deferred, the lines are printed, written to PDF, saved and cleared
			// at once. Otherwise they build up across saves until the form closes.
			if (!this.chkPreviewOnClose.Checked)
			{
				GkTemRep gkTemRep = new GkTemRep(this.gkView);
				gkTemRep.Print();
				gkTemRep.CreatePdfFile();
				this.gk.Da.Update(this.gk.Table);
				this.gk.Table.Clear();
			}
		}

		/// <summary>
		/// With deferred posting, every ledger line from this session is previewed, written to PDF
		/// and saved once when the form closes.
		/// </summary>
		private void DrdIsplata_Closing(System.Object sender, CancelEventArgs e)
		{
			if (this.chkPreviewOnClose.Checked && this.gkView.Count > 0)
			{
				GkTemRep gkTemRep = new GkTemRep(this.gkView);
				gkTemRep.Preview();
				gkTemRep.CreatePdfFile();
				this.gk.Da.Update(this.gk.Table);
			}
		}
	}
}
