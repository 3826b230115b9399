/*
 * A modal form takes a year in a text box, queries one table for it when the box loses focus, and
 * shows the result in a two-column grid. The constructor defaults the year to the user's year
 * minus one. It binds the grid once only to set its captions, then unbinds it, so nothing shows
 * until a year is entered.
 */
namespace Altetro {
  using System;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.Data;

  public class PlaGodSati : System.Windows.Forms.Form {
    // ----------------------------------------
    // Variables
    private System.ComponentModel.Container components;
    private System.Windows.Forms.Label label5;
    private ExitBtn exitBtn;
    private System.Windows.Forms.Panel Panel1;
    private System.Windows.Forms.TextBox GodBox;
    private System.Windows.Forms.Label label1;
    private myGridView Grid;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private TPlabruto tPla = null;
    private DataView Plate = null;

    // ---------------------------------------------------------------
    // Constructors
    public PlaGodSati() {
      tPla = new TPlabruto();
      string[] tabCols = { a.q.킜킭(), a.q.킜킐()};
      Data.AddTableColumns(tPla.Table, tabCols);
      Plate = new DataView(tPla.Table);

      InitializeComponent();
      // Naslov
      this.Text = a.q.탁클() + User.Naziv + a.q.킜킴();
      // Help
      helpProvider1.HelpNamespace = User.WebHelp + a.q.킜큢();
      helpProvider1.SetShowHelp(this, true);
      //---------------------------------
      GodBox.Text = (Convert.ToInt32(User.Godina)-1).ToString();
      //---------------------
      Grid.DataSource = Plate; // First call refresh header
      Grid.ColArray = new string[] { a.q.탒탒(), a.q.킜킿()};
      Grid.DataSource = null;
    }
    // ---------------------------------------------------------------
    // Dispose
    protected override void Dispose( bool disposing ) {
      if( disposing )
        if (components != null)
          components.Dispose();
      base.Dispose( disposing );
    }
    // ---------------------------------------------------------------
    #region Windows Form Designer generated code
    private void InitializeComponent() {
      this.label5 = new System.Windows.Forms.Label();
      this.exitBtn = new Altetro.ExitBtn();
      this.Panel1 = new System.Windows.Forms.Panel();
      this.GodBox = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.Grid = new Altetro.myGridView();
      this.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.SuspendLayout();
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(56, 88);
      this.label5.Name = a.q.큳큤();
      this.label5.Size = new System.Drawing.Size(3, 15);
      this.label5.TabIndex = 0;
      // 
      // exitBtn
      // 
      this.exitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.exitBtn.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.exitBtn.Location = new System.Drawing.Point(322, 260);
      this.exitBtn.Name = a.q.탁큨();
      this.exitBtn.Size = new System.Drawing.Size(120, 30);
      this.exitBtn.TabIndex = 2;
      this.exitBtn.Text = a.q.탁킌();
      // 
      // Panel1
      // 
      this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Panel1.Controls.Add(this.GodBox);
      this.Panel1.Controls.Add(this.label1);
      this.Panel1.Location = new System.Drawing.Point(0, 0);
      this.Panel1.Name = a.q.탁킶();
      this.Panel1.Size = new System.Drawing.Size(513, 49);
      this.Panel1.TabIndex = 0;
      // 
      // GodBox
      // 
      this.GodBox.Font = new System.Drawing.Font(a.q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.GodBox.Location = new System.Drawing.Point(302, 10);
      this.GodBox.Name = a.q.킸탆();
      this.GodBox.Size = new System.Drawing.Size(47, 29);
      this.GodBox.TabIndex = 1;
      this.GodBox.Text = a.q.탁큽();
      this.GodBox.Leave += new System.EventHandler(this.GodBox_Leave);
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font(a.q.큤(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(0, 14);
      this.label1.Name = a.q.큢();
      this.label1.Size = new System.Drawing.Size(475, 22);
      this.label1.TabIndex = 0;
      this.label1.Text = a.q.킜킧();
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Grid
      // 
      this.Grid.AdjustWidth = 0;
      this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
      this.Grid.ColArray = null;
      this.Grid.DataMember = a.q.탁큽();
      this.Grid.Location = new System.Drawing.Point(0, 48);
      this.Grid.Name = a.q.탁큫();
      this.Grid.ReadOnly = true;
      this.Grid.Size = new System.Drawing.Size(475, 194);
      this.Grid.TabIndex = 1;
      // 
      // PlaGodSati
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(476, 304);
      this.Controls.Add(this.Grid);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.exitBtn);
      this.Controls.Add(this.Panel1);
      this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Name = a.q.킜킾();
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = a.q.킜탅();
      this.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    // ---------------------------------------------------------------
    [STAThread]
    public static DialogResult Run() {
      PlaGodSati frm = new PlaGodSati();
      return frm.ShowDialog();
    }
    // ---------------------------------------------------------------
    private void GodBox_Leave(object sender, EventArgs e) {
      // Texts shorter than two characters are ignored; otherwise the first two are dropped, so
      // 2023 becomes 23 followed by a fixed suffix.
      if (GodBox.Text.Length < 2) return;
      string God = GodBox.Text.Substring(2).Replace("'", "''")+a.q.탒큾();
      System.Text.StringBuilder cmdTxt = new System.Text.StringBuilder();
      cmdTxt.Append(a.q.킜킄());
      cmdTxt.Append(a.q.킜킋());
      cmdTxt.Append(a.q.탒킳());
      cmdTxt.Append(a.q.킜큜()+God+a.q.탒킵());
      cmdTxt.Append(a.q.킜탕());
      tPla.Da.SelectCommand.CommandText = cmdTxt.ToString();
      // Cleared before Fill so a new year replaces the previous rows instead of adding to them;
      // rebinding then shows them.
      tPla.Table.Clear();
      tPla.Da.Fill(tPla.Table);
      Grid.DataSource = Plate;
    }
  }
}
