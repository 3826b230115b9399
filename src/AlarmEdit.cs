/*
 * Lets the user edit the TAlarm table in an editable grid and saves it through the table's data
 * adapter. The constructor fills the table and stores, for each row, the whole days between the
 * start date and the second date column. Idemo gives new rows default values. SaveEnter turns each
 * day count back into a second date and deletes past rows whose q.탉킕() value is 0. SaveEnter runs
 * when focus enters Save, so the rows are rewritten before SaveClick calls Update.
 */
namespace Altetro
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using a;

public class AlarmEdit : Form {
  private System.ComponentModel.IContainer components;
  private Label Naslov;
  private myGridView DG;
  private SaveBtn Save;
  private ExitBtn Exit;
  private HelpProvider Help;
  private TAlarm AlarmData;
  public DataView Alarm;
  private DataRowView P;
  private BindingManagerBase MPos;

  #region Constructor

  public AlarmEdit()
  {
    AlarmData = new TAlarm();
    string[] o = new String[]{q.탉킷()};
    Data.AddTableColumns(AlarmData.Table, o);
    AlarmData.Da.Fill(AlarmData.Table);
    Alarm = new DataView(AlarmData.Table);
    foreach (DataRowView Row in Alarm)
    {
      DateTime alarmOd  = Convert.ToDateTime(Row[q.킘()]);
      DateTime alarmDo  = Convert.ToDateTime(Row[q.탂킏()]);
      // Start minus second date: a start on the 10th with a second date on the 3rd stores 7.
      TimeSpan date = alarmOd - alarmDo;
      Row.BeginEdit();
      Row[q.탉킙()]  = date.Days;
      Row.EndEdit();
    }

    MPos = this.BindingContext[Alarm];
    MPos.PositionChanged += new EventHandler(Idemo);
    InitializeComponent();
    
    this.Text = q.탁클()+User.Naziv+q.탉킺();
    Help.HelpNamespace = User.WebHelp+q.탉킡();
    // InitializeComponent sets ReadOnly to true, so editing can only be enabled after it has run.
    DG.ReadOnly = false;
    DG.DataSource = Alarm;
    DG.ColArray = new String[] {q.탉탉(),q.탉킮(),q.탉탍(),q.탉킅(),q.탉킸()};
    DG.ExitTo = Save;
  }
  #endregion

  #region Form Code

  #region Dispose
  protected override void Dispose( bool disposing )
  {
    if(disposing)
      if (components != null)
        components.Dispose();

    base.Dispose(disposing);
  }
  #endregion
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
    this.Help = new System.Windows.Forms.HelpProvider();
    this.Naslov = new System.Windows.Forms.Label();
    this.DG = new myGridView();
    this.Save = new SaveBtn();
    this.Exit = new ExitBtn();
    ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
    this.SuspendLayout();
    // 
    // Naslov
    // 
    this.Naslov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.Naslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.Naslov.Font = new System.Drawing.Font(q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.Naslov.Location = new System.Drawing.Point(2, 0);
    this.Naslov.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.Naslov.Name = q.큩();
    this.Naslov.Size = new System.Drawing.Size(735, 64);
    this.Naslov.TabIndex = 0;
    this.Naslov.Text = q.탉킜();
    this.Naslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // DG
    // 
    this.DG.AdjustWidth = 0;
    this.DG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.DG.BackgroundColor = System.Drawing.SystemColors.ControlLight;
    this.DG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.DG.ColArray = null;
    dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
    dataGridViewCellStyle64.BackColor = System.Drawing.Color.Khaki;
    dataGridViewCellStyle64.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    dataGridViewCellStyle64.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle64.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle64.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle64.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.DG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle64;
    this.DG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle65.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle65.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    dataGridViewCellStyle65.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle65.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
    dataGridViewCellStyle65.SelectionForeColor = System.Drawing.Color.Black;
    dataGridViewCellStyle65.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    this.DG.DefaultCellStyle = dataGridViewCellStyle65;
    this.DG.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
    this.DG.EnableHeadersVisualStyles = false;
    this.DG.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.DG.Location = new System.Drawing.Point(-2, 64);
    this.DG.Name = q.탁큫();
    this.DG.ReadOnly = true;
    this.DG.RowHeadersVisible = false;
    this.DG.RowHeadersWidth = 25;
    this.DG.RowTemplate.Height = 24;
    this.DG.Size = new System.Drawing.Size(739, 294);
    this.DG.TabIndex = 1;
    // 
    // Save
    // 
    this.Save.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.Save.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.Save.Location = new System.Drawing.Point(137, 379);
    this.Save.Name = q.킠탒();
    this.Save.Size = new System.Drawing.Size(120, 30);
    this.Save.TabIndex = 2;
    this.Save.Text = q.탉킉();
    this.Save.Click += new System.EventHandler(this.SaveClick);
    this.Save.Enter += new System.EventHandler(this.SaveEnter);
    // 
    // Exit
    // 
    this.Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.Exit.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.Exit.Location = new System.Drawing.Point(489, 379);
    this.Exit.Name = q.탁큨();
    this.Exit.Size = new System.Drawing.Size(120, 30);
    this.Exit.TabIndex = 3;
    this.Exit.Text = q.탁킌();
    // 
    // AlarmEdit
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(739, 427);
    this.Controls.Add(this.Exit);
    this.Controls.Add(this.Save);
    this.Controls.Add(this.DG);
    this.Controls.Add(this.Naslov);
    this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
    this.Help.SetShowHelp(this, true);
    this.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.Margin = new System.Windows.Forms.Padding(4);
    this.Name = q.탉킍();
    this.Text = q.탉킍();
    ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
    this.ResumeLayout(false);

  }
  #endregion
  #endregion

  #region Button Click
  [STAThread]
  public static DialogResult Run()
  {
    AlarmEdit frm = new AlarmEdit();
    return frm.ShowDialog();
  }

  private void Idemo(object sender, EventArgs ev)
  {
    // Position is -1 while the view has no current row.
    if (MPos.Position < 0) return;
    P = Alarm[MPos.Position];
    if (P.IsNew)
    {
      P.BeginEdit();
      P[q.탉킕()] = 1;
      P[q.탉타()]= 1;
      P[q.탉킙()] = 7;
    }
  }

  private void SaveEnter(object sender, System.EventArgs e)
  {
    foreach (DataRowView Row in Alarm)
    {
      DateTime alarmOd  = Convert.ToDateTime(Row[q.킘()]);
      int advance = Convert.ToInt16(Row[q.탉킕()]);
      // Negated so that AddDays moves backwards: a stored 7 puts the second date 7 days before the
      // start.
      int advBasis = - Convert.ToInt16(Row[q.탉킙()]);

      Row.BeginEdit();
      Row[q.탂킏()] = alarmOd.AddDays(advBasis);
      Row.EndEdit();
      if (alarmOd < DateTime.Now && advance == 0) Row.Delete();
    }

  }
  private void SaveClick(object sender, System.EventArgs e)
  {
    AlarmData.Da.Update(AlarmData.Table);
    Exit.Focus();
  }
  #endregion
}
}
