/*
 * Shows the alarms picked by a time-based row filter and reschedules them on save. The constructor
 * fills the table inside a try. If that fails, it returns before InitializeComponent and the table
 * stays empty, so Run returns Cancel without showing the form. Idemo binds the grid only once the
 * form is Shown. SaveClick detaches the grid and deletes the rows under one filter. It then moves
 * each remaining start forward by its interval, keeping the offset to the second date, and writes
 * the table back.
 */
namespace Altetro
{

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using a;

public class AlarmOn : Form
{
  private IContainer components;
  private ExitBtn Exit;
  private myGridView DG;
  private Label Naslov;
  private HelpProvider Help;
  private SaveBtn Save;
  private TAlarm AlarmData;
  public DataView Alarm;

  #region Constructor
  public AlarmOn()
  {
    AlarmData = new TAlarm();
    string[] o = new String[]{q.탉킞()};
    Data.AddTableColumns(AlarmData.Table, o);
    String[] t = new String[]{q.킷킪(),q.킷클()};
    AlarmData.Table.Columns[q.큷탁()].ExtendedProperties.Add(q.킠킕(), t);
    Alarm = new DataView(AlarmData.Table);
    Alarm.RowFilter = q.탉큺()+DateTime.Now.ToString(q.탁큢())+q.탁큭();

    try {
      AlarmData.Da.Fill(AlarmData.Table);
    }
    catch { return; }

   InitializeComponent();
   
   this.Text = q.탁클()+User.Naziv+q.탉큡();
   Help.HelpNamespace = User.WebHelp+q.탉큲();
  }
  #endregion
  #region Form code

  #region Dispose
  protected override void Dispose( bool disposing )
  {
    if( disposing )
    if (components != null)
      components.Dispose();
    base.Dispose( disposing );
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
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
    this.Naslov = new System.Windows.Forms.Label();
    this.Help = new System.Windows.Forms.HelpProvider();
    this.Save = new SaveBtn();
    this.Exit = new ExitBtn();
    this.DG = new myGridView();
    ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
    this.SuspendLayout();
    // 
    // Naslov
    // 
    this.Naslov.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.Naslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.Naslov.Font = new System.Drawing.Font(q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.Naslov.Location = new System.Drawing.Point(0, 0);
    this.Naslov.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.Naslov.Name = q.큩();
    this.Naslov.Size = new System.Drawing.Size(660, 60);
    this.Naslov.TabIndex = 4;
    this.Naslov.Text = q.탉킰();
    this.Naslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // Save
    // 
    this.Save.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.Save.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.Save.Location = new System.Drawing.Point(109, 202);
    this.Save.Name = q.킠탒();
    this.Save.Size = new System.Drawing.Size(120, 30);
    this.Save.TabIndex = 7;
    this.Save.Text = q.킠큳();
    this.Save.Click += new System.EventHandler(this.SaveClick);
    // 
    // Exit
    // 
    this.Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.Exit.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.Exit.Location = new System.Drawing.Point(434, 202);
    this.Exit.Name = q.탁큨();
    this.Exit.Size = new System.Drawing.Size(120, 30);
    this.Exit.TabIndex = 6;
    this.Exit.Text = q.탁킌();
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
    dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
    dataGridViewCellStyle68.BackColor = System.Drawing.Color.Khaki;
    dataGridViewCellStyle68.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    dataGridViewCellStyle68.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle68.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle68.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle68.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.DG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle68;
    this.DG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle69.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle69.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    dataGridViewCellStyle69.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle69.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
    dataGridViewCellStyle69.SelectionForeColor = System.Drawing.Color.Black;
    dataGridViewCellStyle69.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    this.DG.DefaultCellStyle = dataGridViewCellStyle69;
    this.DG.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
    this.DG.EnableHeadersVisualStyles = false;
    this.DG.Font = new System.Drawing.Font(q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.DG.Location = new System.Drawing.Point(0, 60);
    this.DG.Name = q.탁큫();
    this.DG.ReadOnly = true;
    this.DG.RowHeadersVisible = false;
    this.DG.RowHeadersWidth = 25;
    this.DG.RowTemplate.Height = 24;
    this.DG.Size = new System.Drawing.Size(664, 126);
    this.DG.TabIndex = 5;
    // 
    // AlarmOn
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(664, 247);
    this.Controls.Add(this.Save);
    this.Controls.Add(this.Exit);
    this.Controls.Add(this.DG);
    this.Controls.Add(this.Naslov);
    this.Name = q.탉큶();
    this.Text = q.탉큶();
    this.Shown += new System.EventHandler(this.Idemo);
    ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
    this.ResumeLayout(false);

  }
  #endregion
  #endregion

  #region Button Click
  private void Idemo(object sender, System.EventArgs e)
  {
    DG.ReadOnly = false;
    DG.AllowUserToAddRows = false;
    DG.DataSource = Alarm;
    DG.ColArray = new String[] {q.탉큸(),q.탉킪(),q.탉클()};
    DG.ExitTo = Save;
    DG.Columns[0].ReadOnly = true;
    DG.Columns[1].ReadOnly = true;
  }
  [STAThread]
  public static DialogResult Run()
  {
    AlarmOn frm = new AlarmOn();
    if (frm.Alarm.Count > 0)
      return frm.ShowDialog();
    return DialogResult.Cancel;
  }
  private void SaveClick(object sender, System.EventArgs e)
  {
    DG.DataSource = null;
    Alarm.RowFilter = q.탉큘();
    while (Alarm.Count > 0) Alarm[0].Delete();

    Alarm.RowFilter = q.탁큽();

    foreach (DataRowView Row in Alarm)
    {
      // Rows whose q.큷탁() value is 0 are left unchanged; otherwise a zero interval deletes the
      // row.
      if (Convert.ToInt16(Row[q.큷탁()]) == 0) continue;
      else
        if (Convert.ToInt16(Row[q.탉킕()]) == 0) { Row.Delete(); continue; }

      DateTime alarmOd  = Convert.ToDateTime(Row[q.킘()]);
      int interval  = Convert.ToInt16(Row[q.탉킕()]);
      int intervalType  = Convert.ToInt16(Row[q.탉타()]);
      int days = (Convert.ToDateTime(Row[q.탂킏()]) - alarmOd).Days;

      DateTime t = DateTime.Now;
      // Type 0 adds days, 1 adds months and 2 adds years; any other value leaves t at the current
      // time.
      switch (intervalType)
      {
        case 0: t = alarmOd.AddDays(interval); break;
        case 1: t = alarmOd.AddMonths(interval); break;
        case 2: t = alarmOd.AddYears(interval); break;
      }
      Row.BeginEdit();
      Row[q.킘()] = t;
      // days is negative when the second date precedes the start (for example -7), so the new
      // second date stays 7 days before the new start.
      Row[q.탂킏()] = t.AddDays(days);
      Row.EndEdit();
    }

    AlarmData.Da.Update(AlarmData.Table);
    Exit.Focus();
  }
  #endregion
}
}
