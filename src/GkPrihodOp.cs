/*
 * A WinForms dialog that sums ledger amounts for a chosen period into twelve account groups and
 * turns each nonzero sum into a new posting row. The constructor prepares the table and its view,
 * defaults the period to the previous calendar month and draws a document number once. Leaving the
 * header panel queries the period into the table, accumulates the twelve totals and shows them in
 * the amount edits. It then clears the fetched rows and adds one generated row per nonzero total.
 * The print button reports on the view, creates a PDF and writes the table back through the
 * adapter, so it only has something to save after the header has been left at least once.
 */
namespace Altetro
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Text;
    using System.ComponentModel;
    using FirebirdSql.Data.FirebirdClient;
    using static Strings;

    public class GkPrihodOp : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel headerPanel;
        private Label titleLabel;
        private Label periodLabel;
        private DateEdit dateFrom;
        private DateEdit dateTo;
        private PrintBtn printButton;
        private ExitBtn exitButton;
        private Panel bodyPanel;
        private Label row1Label;
        private Label row2Label;
        private Label row3Label;
        private Label row4Label;
        private Label row5Label;
        private Label row6Label;
        private Label headingLabel;
        private Label row1AccountLabel;
        private Label row2AccountLabel;
        private Label row3AccountLabel;
        private Label row4AccountLabel;
        private Label row5AccountLabel;
        private Label row6AccountLabel;
        private Label row9Label;
        private Label row9AccountLabel;
        private Label row10Label;
        private Label extraAccountLabel;
        private NumEdit amount1Edit;
        private NumEdit amount2Edit;
        private NumEdit amount3Edit;
        private NumEdit amount4Edit;
        private NumEdit amount5Edit;
        private NumEdit amount6Edit;
        private NumEdit amount9Edit;
        private NumEdit amount10Edit;
        private Panel specialPanel;
        private Label row7Label;
        private Label row7AccountLabel;
        private Label row8Label;
        private Label row8AccountLabel;
        private NumEdit amount7Edit;
        private NumEdit amount8Edit;
        private Label row12Label;
        private NumEdit amount12Edit;
        private Label row11Label;
        private NumEdit amount11Edit;
        private HelpProvider helpProvider;
        /// <summary>
        /// Holds both the fetched ledger rows and, after totalling, the generated posting rows; its
        /// adapter is reused for the select and for the final update.
        /// </summary>
        private TGk gkTable;
        /// <summary>
        /// Single view over the table, read by the totalling loop, used to add generated rows and
        /// handed to the report.
        /// </summary>
        private DataView view;
        /// <summary>
        /// Drawn once per form instance, so every generated row shares the same document number
        /// across repeated recalculations.
        /// </summary>
        private string documentNumber;

        public GkPrihodOp()
        {
            this.gkTable = new TGk();
            // The extra column must be added before the view is created so the view and the
            // generated rows can use it.
            string[] arr = new string[] { Str.ExtraColumn() };
            Data.AddTableColumns(this.gkTable.Table, arr);
            this.view = new DataView(this.gkTable.Table);
            this.InitializeComponent();
            Text = Str.TitlePrefix() + User.Naziv + Str.TitleSuffix();
            helpProvider.HelpNamespace = User.WebHelp + Str.HelpTopic();
            // Subtracting today's day-of-month lands on the last day of the previous month, e.g.
            // 15 March minus 15 days gives 28 or 29 February.
            this.dateTo.Value = System.DateTime.Now.AddDays(-System.DateTime.Now.Day);
            // Steps back day minus one days to the first of the same month, e.g. 28 February minus
            // 27 days gives 1 February.
            this.dateFrom.Value = this.dateTo.Value.AddDays(-this.dateTo.Value.Day + 1);
            int number = Data.Rb(Str.CounterTable(), Str.CounterField());
            documentNumber = Udf.LSN(number.ToString());
            // The special panel is 64 pixels tall; shrinking the form by 66 lets the
            // top-and-bottom anchored body panel shrink and pulls the bottom-anchored rows 9 to 12
            // up into the gap.
            if (User.Oib != Str.SpecialOib())
            {
                this.specialPanel.Visible = false;
                this.Height -= 66;
            }
        }

        /// <summary>
        /// Releases the designer container's components before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the special panel sits between rows 6 and 9, and rows 9 to 12 are
        /// bottom-anchored so they move when that panel is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.periodLabel = new System.Windows.Forms.Label();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.row1Label = new System.Windows.Forms.Label();
            this.row2Label = new System.Windows.Forms.Label();
            this.row3Label = new System.Windows.Forms.Label();
            this.row4Label = new System.Windows.Forms.Label();
            this.row5Label = new System.Windows.Forms.Label();
            this.row6Label = new System.Windows.Forms.Label();
            this.headingLabel = new System.Windows.Forms.Label();
            this.row1AccountLabel = new System.Windows.Forms.Label();
            this.row2AccountLabel = new System.Windows.Forms.Label();
            this.row3AccountLabel = new System.Windows.Forms.Label();
            this.row4AccountLabel = new System.Windows.Forms.Label();
            this.row5AccountLabel = new System.Windows.Forms.Label();
            this.row6AccountLabel = new System.Windows.Forms.Label();
            this.row9Label = new System.Windows.Forms.Label();
            this.row9AccountLabel = new System.Windows.Forms.Label();
            this.row10Label = new System.Windows.Forms.Label();
            this.extraAccountLabel = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.row11Label = new System.Windows.Forms.Label();
            this.row12Label = new System.Windows.Forms.Label();
            this.specialPanel = new System.Windows.Forms.Panel();
            this.row7Label = new System.Windows.Forms.Label();
            this.row7AccountLabel = new System.Windows.Forms.Label();
            this.row8Label = new System.Windows.Forms.Label();
            this.row8AccountLabel = new System.Windows.Forms.Label();
            this.dateTo = new DateEdit();
            this.dateFrom = new DateEdit();
            this.printButton = new PrintBtn();
            this.exitButton = new ExitBtn();
            this.amount7Edit = new NumEdit();
            this.amount8Edit = new NumEdit();
            this.amount12Edit = new NumEdit();
            this.amount11Edit = new NumEdit();
            this.amount1Edit = new NumEdit();
            this.amount2Edit = new NumEdit();
            this.amount3Edit = new NumEdit();
            this.amount4Edit = new NumEdit();
            this.amount5Edit = new NumEdit();
            this.amount6Edit = new NumEdit();
            this.amount9Edit = new NumEdit();
            this.amount10Edit = new NumEdit();
            this.headerPanel.SuspendLayout();
            this.bodyPanel.SuspendLayout();
            this.specialPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.headerPanel.Controls.Add(this.dateTo);
            this.headerPanel.Controls.Add(this.dateFrom);
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.periodLabel);
            this.headerPanel.Font = new System.Drawing.Font(Str.FontName(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = Str.HeaderPanelName();
            this.headerPanel.Size = new System.Drawing.Size(596, 71);
            this.headerPanel.TabIndex = 0;
            this.headerPanel.Text = Str.PanelText();
            this.headerPanel.Leave += new System.EventHandler(this.HeaderPanel_Leave);
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font(Str.FontName(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.titleLabel.Location = new System.Drawing.Point(1, 1);
            this.titleLabel.Name = Str.TitleLabelName();
            this.titleLabel.Size = new System.Drawing.Size(594, 31);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = Str.TitleLabelText();
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // periodLabel
            // 
            this.periodLabel.Location = new System.Drawing.Point(1, 33);
            this.periodLabel.Name = Str.PeriodLabelName();
            this.periodLabel.Size = new System.Drawing.Size(594, 28);
            this.periodLabel.TabIndex = 1;
            this.periodLabel.Text = Str.PeriodLabelText();
            this.periodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyPanel
            // 
            this.bodyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bodyPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bodyPanel.Controls.Add(this.specialPanel);
            this.bodyPanel.Controls.Add(this.row12Label);
            this.bodyPanel.Controls.Add(this.amount12Edit);
            this.bodyPanel.Controls.Add(this.row11Label);
            this.bodyPanel.Controls.Add(this.amount11Edit);
            this.bodyPanel.Controls.Add(this.row1Label);
            this.bodyPanel.Controls.Add(this.row2Label);
            this.bodyPanel.Controls.Add(this.row3Label);
            this.bodyPanel.Controls.Add(this.row4Label);
            this.bodyPanel.Controls.Add(this.row5Label);
            this.bodyPanel.Controls.Add(this.row6Label);
            this.bodyPanel.Controls.Add(this.headingLabel);
            this.bodyPanel.Controls.Add(this.row1AccountLabel);
            this.bodyPanel.Controls.Add(this.row2AccountLabel);
            this.bodyPanel.Controls.Add(this.row3AccountLabel);
            this.bodyPanel.Controls.Add(this.row4AccountLabel);
            this.bodyPanel.Controls.Add(this.row5AccountLabel);
            this.bodyPanel.Controls.Add(this.row6AccountLabel);
            this.bodyPanel.Controls.Add(this.row9Label);
            this.bodyPanel.Controls.Add(this.row9AccountLabel);
            this.bodyPanel.Controls.Add(this.row10Label);
            this.bodyPanel.Controls.Add(this.extraAccountLabel);
            this.bodyPanel.Controls.Add(this.amount1Edit);
            this.bodyPanel.Controls.Add(this.amount2Edit);
            this.bodyPanel.Controls.Add(this.amount3Edit);
            this.bodyPanel.Controls.Add(this.amount4Edit);
            this.bodyPanel.Controls.Add(this.amount5Edit);
            this.bodyPanel.Controls.Add(this.amount6Edit);
            this.bodyPanel.Controls.Add(this.amount9Edit);
            this.bodyPanel.Controls.Add(this.amount10Edit);
            this.bodyPanel.Location = new System.Drawing.Point(0, 71);
            this.bodyPanel.Name = Str.BodyPanelName();
            this.bodyPanel.Size = new System.Drawing.Size(596, 431);
            this.bodyPanel.TabIndex = 3;
            this.bodyPanel.Text = Str.PanelText();
            // 
            // row1Label
            // 
            this.row1Label.Location = new System.Drawing.Point(20, 36);
            this.row1Label.Name = Str.Row1LabelName();
            this.row1Label.Size = new System.Drawing.Size(183, 19);
            this.row1Label.TabIndex = 0;
            this.row1Label.Text = Str.Row1LabelText();
            // 
            // row2Label
            // 
            this.row2Label.Location = new System.Drawing.Point(20, 69);
            this.row2Label.Name = Str.Row2LabelName();
            this.row2Label.Size = new System.Drawing.Size(300, 19);
            this.row2Label.TabIndex = 1;
            this.row2Label.Text = Str.Row2LabelText();
            // 
            // row3Label
            // 
            this.row3Label.Location = new System.Drawing.Point(20, 102);
            this.row3Label.Name = Str.Row3LabelName();
            this.row3Label.Size = new System.Drawing.Size(300, 19);
            this.row3Label.TabIndex = 2;
            this.row3Label.Text = Str.Row3LabelText();
            // 
            // row4Label
            // 
            this.row4Label.Location = new System.Drawing.Point(20, 135);
            this.row4Label.Name = Str.Row4LabelName();
            this.row4Label.Size = new System.Drawing.Size(300, 19);
            this.row4Label.TabIndex = 3;
            this.row4Label.Text = Str.Row4LabelText();
            // 
            // row5Label
            // 
            this.row5Label.Location = new System.Drawing.Point(20, 168);
            this.row5Label.Name = Str.Row5LabelName();
            this.row5Label.Size = new System.Drawing.Size(300, 19);
            this.row5Label.TabIndex = 4;
            this.row5Label.Text = Str.Row5LabelText();
            // 
            // row6Label
            // 
            this.row6Label.Location = new System.Drawing.Point(20, 201);
            this.row6Label.Name = Str.Row6LabelName();
            this.row6Label.Size = new System.Drawing.Size(151, 19);
            this.row6Label.TabIndex = 5;
            this.row6Label.Text = Str.Row6LabelText();
            // 
            // headingLabel
            // 
            this.headingLabel.BackColor = System.Drawing.Color.LemonChiffon;
            this.headingLabel.Location = new System.Drawing.Point(1, 1);
            this.headingLabel.Name = Str.HeadingLabelName();
            this.headingLabel.Size = new System.Drawing.Size(594, 24);
            this.headingLabel.TabIndex = 7;
            this.headingLabel.Text = Str.HeadingLabelText();
            // 
            // row1AccountLabel
            // 
            this.row1AccountLabel.Location = new System.Drawing.Point(320, 36);
            this.row1AccountLabel.Name = Str.Row1AccountLabelName();
            this.row1AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row1AccountLabel.TabIndex = 8;
            this.row1AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row2AccountLabel
            // 
            this.row2AccountLabel.Location = new System.Drawing.Point(320, 71);
            this.row2AccountLabel.Name = Str.Row2AccountLabelName();
            this.row2AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row2AccountLabel.TabIndex = 9;
            this.row2AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row3AccountLabel
            // 
            this.row3AccountLabel.Location = new System.Drawing.Point(320, 107);
            this.row3AccountLabel.Name = Str.Row3AccountLabelName();
            this.row3AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row3AccountLabel.TabIndex = 10;
            this.row3AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row4AccountLabel
            // 
            this.row4AccountLabel.Location = new System.Drawing.Point(320, 142);
            this.row4AccountLabel.Name = Str.Row4AccountLabelName();
            this.row4AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row4AccountLabel.TabIndex = 11;
            this.row4AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row5AccountLabel
            // 
            this.row5AccountLabel.Location = new System.Drawing.Point(320, 177);
            this.row5AccountLabel.Name = Str.Row5AccountLabelName();
            this.row5AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row5AccountLabel.TabIndex = 12;
            this.row5AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row6AccountLabel
            // 
            this.row6AccountLabel.Location = new System.Drawing.Point(320, 212);
            this.row6AccountLabel.Name = Str.Row6AccountLabelName();
            this.row6AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row6AccountLabel.TabIndex = 13;
            this.row6AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row9Label
            // 
            this.row9Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.row9Label.Location = new System.Drawing.Point(20, 300);
            this.row9Label.Name = Str.Row9LabelName();
            this.row9Label.Size = new System.Drawing.Size(300, 19);
            this.row9Label.TabIndex = 17;
            this.row9Label.Text = Str.Row9LabelText();
            // 
            // row9AccountLabel
            // 
            this.row9AccountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.row9AccountLabel.Location = new System.Drawing.Point(320, 300);
            this.row9AccountLabel.Name = Str.Row9AccountLabelName();
            this.row9AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row9AccountLabel.TabIndex = 18;
            this.row9AccountLabel.Text = Str.Row9Account();
            this.row9AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row10Label
            // 
            this.row10Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.row10Label.Location = new System.Drawing.Point(20, 333);
            this.row10Label.Name = Str.Row10LabelName();
            this.row10Label.Size = new System.Drawing.Size(211, 19);
            this.row10Label.TabIndex = 19;
            this.row10Label.Text = Str.Row10LabelText();
            // 
            // extraAccountLabel
            // 
            this.extraAccountLabel.Location = new System.Drawing.Point(320, 353);
            this.extraAccountLabel.Name = Str.ExtraAccountLabelName();
            this.extraAccountLabel.Size = new System.Drawing.Size(110, 19);
            this.extraAccountLabel.TabIndex = 20;
            this.extraAccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row11Label
            // 
            this.row11Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.row11Label.Location = new System.Drawing.Point(20, 366);
            this.row11Label.Name = Str.Row11LabelName();
            this.row11Label.Size = new System.Drawing.Size(267, 19);
            this.row11Label.TabIndex = 31;
            this.row11Label.Text = Str.Row11LabelText();
            // 
            // row12Label
            // 
            this.row12Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.row12Label.Location = new System.Drawing.Point(20, 399);
            this.row12Label.Name = Str.Row12LabelName();
            this.row12Label.Size = new System.Drawing.Size(267, 19);
            this.row12Label.TabIndex = 33;
            this.row12Label.Text = Str.Row12LabelText();
            // 
            // specialPanel
            // 
            this.specialPanel.Controls.Add(this.row7Label);
            this.specialPanel.Controls.Add(this.row7AccountLabel);
            this.specialPanel.Controls.Add(this.row8Label);
            this.specialPanel.Controls.Add(this.row8AccountLabel);
            this.specialPanel.Controls.Add(this.amount7Edit);
            this.specialPanel.Controls.Add(this.amount8Edit);
            this.specialPanel.Location = new System.Drawing.Point(16, 228);
            this.specialPanel.Name = Str.SpecialPanelName();
            this.specialPanel.Size = new System.Drawing.Size(558, 64);
            this.specialPanel.TabIndex = 35;
            // 
            // row7Label
            // 
            this.row7Label.Location = new System.Drawing.Point(4, 7);
            this.row7Label.Name = Str.Row7LabelName();
            this.row7Label.Size = new System.Drawing.Size(249, 19);
            this.row7Label.TabIndex = 29;
            this.row7Label.Text = Str.Row7LabelText();
            // 
            // row7AccountLabel
            // 
            this.row7AccountLabel.Location = new System.Drawing.Point(304, 7);
            this.row7AccountLabel.Name = Str.Row7AccountLabelName();
            this.row7AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row7AccountLabel.TabIndex = 30;
            this.row7AccountLabel.Text = Str.Row7AccountLabelText();
            this.row7AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // row8Label
            // 
            this.row8Label.Location = new System.Drawing.Point(4, 40);
            this.row8Label.Name = Str.Row8LabelName();
            this.row8Label.Size = new System.Drawing.Size(300, 19);
            this.row8Label.TabIndex = 31;
            this.row8Label.Text = Str.Row8LabelText();
            // 
            // row8AccountLabel
            // 
            this.row8AccountLabel.Location = new System.Drawing.Point(304, 39);
            this.row8AccountLabel.Name = Str.Row8AccountLabelName();
            this.row8AccountLabel.Size = new System.Drawing.Size(110, 19);
            this.row8AccountLabel.TabIndex = 32;
            this.row8AccountLabel.Text = Str.Row8Account();
            this.row8AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTo
            // 
            this.dateTo.Day = 1;
            this.dateTo.Flags = 65536;
            this.dateTo.Location = new System.Drawing.Point(344, 31);
            this.dateTo.Month = 1;
            this.dateTo.Name = Str.DateToName();
            this.dateTo.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateTo.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTo.Size = new System.Drawing.Size(111, 29);
            this.dateTo.TabIndex = 3;
            this.dateTo.Text = Str.DateText();
            this.dateTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dateTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTo.Year = 2000;
            // 
            // dateFrom
            // 
            this.dateFrom.Day = 1;
            this.dateFrom.Flags = 65536;
            this.dateFrom.Location = new System.Drawing.Point(186, 31);
            this.dateFrom.Month = 1;
            this.dateFrom.Name = Str.DateFromName();
            this.dateFrom.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateFrom.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateFrom.Size = new System.Drawing.Size(101, 29);
            this.dateFrom.TabIndex = 2;
            this.dateFrom.Text = Str.DateText();
            this.dateFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dateFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateFrom.Year = 2000;
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.printButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.printButton.Font = new System.Drawing.Font(Str.FontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printButton.Location = new System.Drawing.Point(116, 515);
            this.printButton.Mod = 1;
            this.printButton.Name = Str.PrintButtonName();
            this.printButton.PreviewText = Str.PreviewText();
            this.printButton.PrintText = Str.PrintText();
            this.printButton.Simplex = false;
            this.printButton.Size = new System.Drawing.Size(120, 30);
            this.printButton.TabIndex = 1;
            this.printButton.Text = Str.PrintButtonText();
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitButton.Font = new System.Drawing.Font(Str.FontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.exitButton.Location = new System.Drawing.Point(357, 515);
            this.exitButton.Name = Str.ExitButtonName();
            this.exitButton.Size = new System.Drawing.Size(120, 30);
            this.exitButton.TabIndex = 2;
            this.exitButton.Text = Str.ExitButtonText();
            // 
            // amount7Edit
            // 
            this.amount7Edit.DisplayMask = Str.AmountMask();
            this.amount7Edit.Location = new System.Drawing.Point(434, 3);
            this.amount7Edit.MaxLength = 13;
            this.amount7Edit.Name = Str.Amount7EditName();
            this.amount7Edit.Size = new System.Drawing.Size(120, 26);
            this.amount7Edit.TabIndex = 33;
            this.amount7Edit.Text = Str.AmountText();
            this.amount7Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount7Edit.Value = 0;
            // 
            // amount8Edit
            // 
            this.amount8Edit.DisplayMask = Str.AmountMask();
            this.amount8Edit.Location = new System.Drawing.Point(434, 36);
            this.amount8Edit.MaxLength = 13;
            this.amount8Edit.Name = Str.Amount8EditName();
            this.amount8Edit.Size = new System.Drawing.Size(120, 26);
            this.amount8Edit.TabIndex = 34;
            this.amount8Edit.Text = Str.AmountText();
            this.amount8Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount8Edit.Value = 0;
            // 
            // amount12Edit
            // 
            this.amount12Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.amount12Edit.DisplayMask = Str.AmountMask();
            this.amount12Edit.Location = new System.Drawing.Point(450, 395);
            this.amount12Edit.MaxLength = 13;
            this.amount12Edit.Name = Str.Amount12EditName();
            this.amount12Edit.Size = new System.Drawing.Size(120, 26);
            this.amount12Edit.TabIndex = 34;
            this.amount12Edit.Text = Str.AmountText();
            this.amount12Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount12Edit.Value = 0;
            // 
            // amount11Edit
            // 
            this.amount11Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.amount11Edit.DisplayMask = Str.AmountMask();
            this.amount11Edit.Location = new System.Drawing.Point(450, 362);
            this.amount11Edit.MaxLength = 13;
            this.amount11Edit.Name = Str.Amount11EditName();
            this.amount11Edit.Size = new System.Drawing.Size(120, 26);
            this.amount11Edit.TabIndex = 32;
            this.amount11Edit.Text = Str.AmountText();
            this.amount11Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount11Edit.Value = 0;
            // 
            // amount1Edit
            // 
            this.amount1Edit.DisplayMask = Str.AmountMask();
            this.amount1Edit.Location = new System.Drawing.Point(450, 32);
            this.amount1Edit.MaxLength = 13;
            this.amount1Edit.Name = Str.Amount1EditName();
            this.amount1Edit.Size = new System.Drawing.Size(120, 26);
            this.amount1Edit.TabIndex = 21;
            this.amount1Edit.Text = Str.AmountText();
            this.amount1Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount1Edit.Value = 0;
            // 
            // amount2Edit
            // 
            this.amount2Edit.DisplayMask = Str.AmountMask();
            this.amount2Edit.Location = new System.Drawing.Point(450, 65);
            this.amount2Edit.MaxLength = 13;
            this.amount2Edit.Name = Str.Amount2EditName();
            this.amount2Edit.Size = new System.Drawing.Size(120, 26);
            this.amount2Edit.TabIndex = 22;
            this.amount2Edit.Text = Str.AmountText();
            this.amount2Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount2Edit.Value = 0;
            // 
            // amount3Edit
            // 
            this.amount3Edit.DisplayMask = Str.AmountMask();
            this.amount3Edit.Location = new System.Drawing.Point(450, 98);
            this.amount3Edit.MaxLength = 13;
            this.amount3Edit.Name = Str.Amount3EditName();
            this.amount3Edit.Size = new System.Drawing.Size(120, 26);
            this.amount3Edit.TabIndex = 23;
            this.amount3Edit.Text = Str.AmountText();
            this.amount3Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount3Edit.Value = 0;
            // 
            // amount4Edit
            // 
            this.amount4Edit.DisplayMask = Str.AmountMask();
            this.amount4Edit.Location = new System.Drawing.Point(450, 131);
            this.amount4Edit.MaxLength = 13;
            this.amount4Edit.Name = Str.Amount4EditName();
            this.amount4Edit.Size = new System.Drawing.Size(120, 26);
            this.amount4Edit.TabIndex = 24;
            this.amount4Edit.Text = Str.AmountText();
            this.amount4Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount4Edit.Value = 0;
            // 
            // amount5Edit
            // 
            this.amount5Edit.DisplayMask = Str.AmountMask();
            this.amount5Edit.Location = new System.Drawing.Point(450, 164);
            this.amount5Edit.MaxLength = 13;
            this.amount5Edit.Name = Str.Amount5EditName();
            this.amount5Edit.Size = new System.Drawing.Size(120, 26);
            this.amount5Edit.TabIndex = 25;
            this.amount5Edit.Text = Str.AmountText();
            this.amount5Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount5Edit.Value = 0;
            // 
            // amount6Edit
            // 
            this.amount6Edit.DisplayMask = Str.AmountMask();
            this.amount6Edit.Location = new System.Drawing.Point(450, 197);
            this.amount6Edit.MaxLength = 13;
            this.amount6Edit.Name = Str.Amount6EditName();
            this.amount6Edit.Size = new System.Drawing.Size(120, 26);
            this.amount6Edit.TabIndex = 26;
            this.amount6Edit.Text = Str.AmountText();
            this.amount6Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount6Edit.Value = 0;
            // 
            // amount9Edit
            // 
            this.amount9Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.amount9Edit.DisplayMask = Str.AmountMask();
            this.amount9Edit.Location = new System.Drawing.Point(450, 296);
            this.amount9Edit.MaxLength = 13;
            this.amount9Edit.Name = Str.Amount9EditName();
            this.amount9Edit.Size = new System.Drawing.Size(120, 26);
            this.amount9Edit.TabIndex = 29;
            this.amount9Edit.Text = Str.AmountText();
            this.amount9Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount9Edit.Value = 0;
            // 
            // amount10Edit
            // 
            this.amount10Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.amount10Edit.DisplayMask = Str.AmountMask();
            this.amount10Edit.Location = new System.Drawing.Point(450, 329);
            this.amount10Edit.MaxLength = 13;
            this.amount10Edit.Name = Str.Amount10EditName();
            this.amount10Edit.Size = new System.Drawing.Size(120, 26);
            this.amount10Edit.TabIndex = 30;
            this.amount10Edit.Text = Str.AmountText();
            this.amount10Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amount10Edit.Value = 0;
            // 
            // GkPrihodOp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.ClientSize = new System.Drawing.Size(596, 560);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.bodyPanel);
            this.Font = new System.Drawing.Font(Str.FontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = Str.FormName();
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Str.FormText();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.specialPanel.ResumeLayout(false);
            this.specialPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds a fresh form and shows it modally; the exit button's Cancel result is what
        /// closing it normally returns.
        /// </summary>
        [STAThread]
        public static DialogResult Run()
        {
            GkPrihodOp form = new GkPrihodOp();
            return form.ShowDialog();
        }

        private void HeaderPanel_Leave(object o, EventArgs e)
        {
            // Skipped when focus went to the exit button, so closing the dialog does not run the
            // query and regenerate rows.
            if (!this.exitButton.Focused)
            {
                // Stored globally and also stamped as the date of every generated row below.
                User.Datum = this.dateTo.Value;
                System.Text.StringBuilder sb = new System.Text.StringBuilder(Str.SelectStart());
                sb.Append(Str.SelectFrom());
                sb.Append(Str.DateFromCondition() + this.dateFrom.Text + Str.DateToCondition() + this.dateTo.Text + Str.DateConditionEnd());
                // Adds an extra condition only when the first six characters of the from-date text
                // equal the configured prefix; the text must have at least six characters or
                // Substring throws.
                if (this.dateFrom.Text.Substring(0, 6) == Str.YearStartPrefix()) sb.Append(Str.OpeningCondition());
                sb.Append(Str.SelectOrder());
                gkTable.Da.SelectCommand.CommandText = sb.ToString();
                // Fill adds to whatever rows the table already holds, which is why the table is
                // cleared further down.
                gkTable.Da.Fill(gkTable.Table);
                double total1 = 0;
                double total2 = 0;
                double total3 = 0;
                double total4 = 0;
                double total5 = 0;
                double total6 = 0;
                double total7 = 0;
                double total8 = 0;
                double total9 = 0;
                double total10 = 0;
                double total11 = 0;
                double total12 = 0;
                double amount = 0;
                string account = Str.EmptyText();
                // Each row is matched on its first seven account characters against configured
                // prefixes; accounts shorter than seven characters are ignored, and rows 7 and 8
                // require the whole account to match exactly.
                for (int i = 0; i < view.Count; i++)
                {
                    amount = System.Convert.ToDouble(view[i][Str.AmountColumn()]);
                    account = view[i][Str.AccountColumn()].ToString();
                    if (account.Length >= 7)
                    {
                        if (account.Substring(0, 7) == User.Kpl[45]) total1 += amount;
                        if (account.Substring(0, 7) == User.Kpl[41]) total2 += amount;
                        if (account.Substring(0, 7) == User.Kpl[42]) total3 += amount;
                        if (account.Substring(0, 7) == User.Kpl[43]) total4 += amount;
                        if (account.Substring(0, 7) == User.Kpl[44]) total5 += amount;
                        if (account.Substring(0, 7) == User.Kpl[40]) total6 += amount;
                        if (account == Str.Row7Account()) total7 += amount;
                        if (account == Str.Row8Account()) total8 += amount;
                        if (account.Substring(0, 7) == Str.Row9Account()) total9 += amount;
                        if (account.Substring(0, 7) == User.Kpl[48]) total10 += amount;
                        if (account.Substring(0, 7) == User.Kpl[47]) total11 += amount;
                        if (account.Substring(0, 7) == Str.Row12Account()) total12 += amount;
                    }
                }
                // Totals are shown before the table is cleared, so the edits reflect fetched data
                // rather than the generated rows.
                amount1Edit.Value = total1;
                amount2Edit.Value = total2;
                amount3Edit.Value = total3;
                amount4Edit.Value = total4;
                amount5Edit.Value = total5;
                amount6Edit.Value = total6;
                amount7Edit.Value = total7;
                amount8Edit.Value = total8;
                amount9Edit.Value = total9;
                amount10Edit.Value = total10;
                amount11Edit.Value = total11;
                amount12Edit.Value = total12;
                // Removes the fetched rows so the view afterwards holds only the generated posting
                // rows.
                this.gkTable.Table.Clear();
                string targetAccount = Str.EmptyText();
                string entryText = Str.EmptyText();
                // Each pass picks the entry text, contra account, total and target account for one
                // of the twelve groups; the target account for case 5 is the same one used for
                // case 4.
                for (int i = 1; i <= 12; i++)
                {
                    switch (i)
                    {
                        case 1:
                            entryText = Str.Row1Text();
                            account = Str.Row1ContraAccount();
                            amount = total1;
                            targetAccount = Str.Row1TargetAccount();
                            break;
                        case 2:
                            entryText = Str.Row2Text();
                            account = User.Kpl[51];
                            amount = total2;
                            targetAccount = Str.Row2TargetAccount();
                            break;
                        case 3:
                            entryText = Str.Row3Text();
                            account = User.Kpl[52];
                            amount = total3;
                            targetAccount = Str.Row3TargetAccount();
                            break;
                        case 4:
                            entryText = Str.Row4Text();
                            account = User.Kpl[53];
                            amount = total4;
                            targetAccount = Str.Row4TargetAccount();
                            break;
                        case 5:
                            entryText = Str.Row5Text();
                            account = User.Kpl[54];
                            amount = total5;
                            targetAccount = Str.Row4TargetAccount();
                            break;
                        case 6:
                            entryText = Str.Row6Text();
                            account = User.Kpl[50];
                            amount = total6;
                            targetAccount = Str.Row6TargetAccount();
                            break;
                        case 7:
                            entryText = Str.Row7Text();
                            account = User.Kpl[55];
                            amount = total7;
                            targetAccount = Str.Row7TargetAccount();
                            break;
                        case 8:
                            entryText = Str.Row8Text();
                            account = User.Kpl[55];
                            amount = total8;
                            targetAccount = Str.Row8TargetAccount();
                            break;
                        case 9:
                            entryText = Str.Row9Text();
                            account = Str.Row9ContraAccount();
                            amount = total9;
                            targetAccount = Str.Row9TargetAccount();
                            break;
                        case 10:
                            entryText = Str.Row10Text();
                            account = Str.Row10ContraAccount();
                            amount = total10;
                            targetAccount = Str.Row10TargetAccount();
                            break;
                        case 11:
                            entryText = Str.Row11Text();
                            account = Str.Row11ContraAccount();
                            amount = total11;
                            targetAccount = Str.Row11TargetAccount();
                            break;
                        case 12:
                            entryText = Str.Row12Text();
                            account = Str.Row12ContraAccount();
                            amount = total12;
                            targetAccount = Str.Row12TargetAccount();
                            break;
                    }
                    // A zero total produces no row, so the generated set can have anywhere from
                    // none to twelve rows.
                    if (amount != 0)
                    {
                        DataRowView addRow = view.AddNew();
                        addRow.BeginEdit();
                        // The order value is the group number plus one, e.g. group 1 gets 2 and
                        // group 12 gets 13.
                        addRow[Str.OrderColumn()] = i + 1;
                        addRow[Str.TypeColumn()] = Str.EntryType();
                        addRow[Str.DocumentColumn()] = documentNumber;
                        addRow[Str.DateColumn()] = User.Datum;
                        addRow[Str.TextColumn()] = entryText;
                        addRow[Str.ContraAccountColumn()] = account;
                        addRow[Str.AmountColumn()] = amount;
                        addRow[Str.AccountColumn()] = targetAccount;
                        addRow.EndEdit();
                    }
                }
            }
        }

        private void PrintButton_Click(object o, System.EventArgs e)
        {
            // The report reads the same view, so it shows the generated rows from the last header
            // Leave.
            Altetro.GkTemRep report = new GkTemRep(view);
            // Mod is set to 1 in the designer, so by default this previews rather than prints.
            if (printButton.Mod == 1) report.Preview(); else report.Print();
            report.CreatePdfFile();
            // Runs after printing or previewing, writing the table's pending changes through the
            // adapter.
            this.gkTable.Da.Update(this.gkTable.Table);
            // Moves focus to the exit button, the one control whose focus makes the header panel's
            // Leave handler skip recalculation.
            this.exitButton.Focus();
        }
    }
}
