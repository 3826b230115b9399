/*
 * Modal picker that lets the user choose a destination reachable from a given starting point,
 * returning the chosen name and its km value. Run hands in a view of relations and the starting
 * point. Each time the form is activated, it copies matching relations into the local Cilj table,
 * taking the far end of each relation whether the start sits on one side or the other, then sorts
 * the rows by name. A simple combo box and a grid are both bound to Cilj through one binding
 * manager, so typing, paging keys and grid selection all follow one Position, which btnOk_Click
 * reads before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Altetro
{
  public class PnRelTrazi : Form
  {
    private System.ComponentModel.Container components = null;
    protected Label Naslov;
    private ProcesBtn btnOk;
    private Panel crta;
    public myGridView Grid;
    private ComboBox cbCilj;
    private TRelacije tRelacije;
    private DataView relacije;
    private DataTable ciljTable;
    public DataView Cilj;
    private BindingManagerBase ciljBm;
    string polaziste;
    int kmOdabrano;
    /// <summary>
    /// Length of the selection that cbCilj_KeyUp sets after a keystroke that matches nothing.
    /// </summary>
    int selLen = 20;
    /// <summary>
    /// Returned by Run unchanged when no row is chosen.
    /// </summary>
    string odabrano = a.q.탁큽();

    public PnRelTrazi()
    {
      tRelacije = new TRelacije();
      // Default view only. Run overwrites relacije with the caller's view before showing the form,
      // so Activated filters the caller's rows.
      relacije = new DataView(tRelacije.Table);
      ciljTable = new DataTable();
      Cilj = new DataView(ciljTable);
      string[] c = { a.q.클탉(), a.q.클킮() };
      Data.AddTableColumns(ciljTable, c);
      // Both controls bound to Cilj below use this form's BindingContext, so they share this
      // manager and its Position.
      ciljBm = BindingContext[Cilj];
      ciljBm.PositionChanged += new EventHandler(trPositionChanged);
      bandMain();
      // Displays the name column, the same column Activated sorts Cilj by, so combo indexes from
      // FindString match view positions.
      cbCilj.DataSource = Cilj;
      cbCilj.DisplayMember = a.q.클탍();
      Grid.AdjustWidth = 1;
      Grid.DataSource = Cilj;
      Grid.ColArray = new string[] { a.q.클큩(), a.q.클큧() };
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer
    private void bandMain()
    {
      DataGridViewCellStyle HeadersStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle NormalStyle = new DataGridViewCellStyle();
      this.Naslov = new Label();
      this.btnOk = new ProcesBtn();
      this.crta = new Panel();
      this.Grid = new myGridView();
      this.cbCilj = new System.Windows.Forms.ComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.SuspendLayout();
      // 
      // Naslov
      // 
      this.Naslov.Font = new System.Drawing.Font(a.q.큤(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
      this.Naslov.Location = new System.Drawing.Point(0, 0);
      this.Naslov.Name = a.q.탁킶();
      this.Naslov.Size = new System.Drawing.Size(247, 23);
      this.Naslov.TabIndex = 0;
      this.Naslov.Text = a.q.클탔();
      this.Naslov.TextAlign = ContentAlignment.MiddleCenter;
      this.btnOk.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
      // Clicking OK runs btnOk_Click and also closes the modal dialog through this DialogResult.
      this.btnOk.DialogResult = DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(134, 337);
      this.btnOk.Name = a.q.큺큳();
      this.btnOk.ButtonSize = ButtonSize.Mini;
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = a.q.큿큥();
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // crta
      // 
      this.crta.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
      this.crta.BackColor = System.Drawing.Color.Red;
      this.crta.Location = new System.Drawing.Point(1, -8);
      this.crta.Name = a.q.탁탁();
      this.crta.Size = new System.Drawing.Size(251, 1);
      this.crta.TabIndex = 7;
      // 
      // Grid
      // 
      this.Grid.AdjustWidth = 0;
      this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
      this.Grid.ColArray = null;
      HeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      HeadersStyle.BackColor = System.Drawing.Color.Khaki;
      HeadersStyle.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      HeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      HeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      HeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      HeadersStyle.WrapMode = DataGridViewTriState.True;
      this.Grid.ColumnHeadersDefaultCellStyle = HeadersStyle;
      this.Grid.ColumnHeadersHeight = 26;
      this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      NormalStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      NormalStyle.BackColor = System.Drawing.SystemColors.Window;
      NormalStyle.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      NormalStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      NormalStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
      NormalStyle.SelectionForeColor = System.Drawing.Color.Black;
      NormalStyle.WrapMode = DataGridViewTriState.False;
      this.Grid.DefaultCellStyle = NormalStyle;
      this.Grid.EnableHeadersVisualStyles = false;
      this.Grid.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Grid.Location = new System.Drawing.Point(0, 64);
      this.Grid.Name = a.q.탁큫();
      this.Grid.ReadOnly = true;
      this.Grid.RowHeadersVisible = false;
      this.Grid.RowHeadersWidth = 25;
      this.Grid.RowTemplate.Height = 24;
      this.Grid.Size = new System.Drawing.Size(252, 260);
      this.Grid.TabIndex = 12;
      // Keeps the keyboard in the combo box, which drives all navigation.
      this.Grid.TabStop = false;
      // 
      // cbCilj
      // 
      this.cbCilj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
      this.cbCilj.Location = new System.Drawing.Point(7, 32);
      this.cbCilj.Name = a.q.큲킦();
      this.cbCilj.Size = new System.Drawing.Size(238, 26);
      this.cbCilj.TabIndex = 14;
      this.cbCilj.Text = a.q.킆탅();
      this.cbCilj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbCilj_KeyUp);
      this.cbCilj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCilj_KeyDown);
      // 
      // PnRelTrazi
      // 
      AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      ClientSize = new System.Drawing.Size(252, 375);
      this.Controls.Add(this.cbCilj);
      this.Controls.Add(this.Grid);
      this.Controls.Add(this.crta);
      this.Controls.Add(this.Naslov);
      this.Controls.Add(this.btnOk);
      this.Font = new System.Drawing.Font(a.q.큤(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.Name = a.q.클킶();
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Activated += new System.EventHandler(this.PnRelTrazi_Activated);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// Pokretnje prozora za određeni unos 
    public static string Run(DataView Relacije, string Polaziste, out int km)
    {
      PnRelTrazi form = new PnRelTrazi();
      form.relacije = Relacije;
      form.polaziste = Polaziste;
      // Run ignores the dialog result. If btnOk_Click never found a position, km is 0 and the name
      // is odabrano's initial value.
      form.ShowDialog();
      km = form.kmOdabrano;
      return form.odabrano;
    }

    private void PnRelTrazi_Activated(object sender, EventArgs e)
    {
      Cilj.Sort = a.q.탁큽();
      // Binding is suspended while Cilj is rebuilt, so the controls and trPositionChanged are not
      // driven row by row.
      ciljBm.SuspendBinding();
      if (Cilj.Count > 0)
      {
        // Activated fires every time the form regains focus, so the old rows are cleared first to
        // avoid duplicates.
        Cilj.Table.Clear();
      }
      // First pass: polaziste is inserted into the filter, and each matching relation supplies its
      // name column as the destination along with its km.
      relacije.RowFilter = a.q.클크() + polaziste + a.q.탁큭();
      foreach (DataRowView DRV in relacije)
      {
        DataRowView drv = Cilj.AddNew();
        drv[a.q.클탍()] = DRV[a.q.클탍()];
        drv[a.q.클큰()] = DRV[a.q.클탆()];
      }
      // Second pass: relations stored the other way round match this filter, and the opposite end
      // column becomes the destination, so both directions appear.
      relacije.RowFilter = a.q.클킫() + polaziste + a.q.탁큭();
      foreach (DataRowView DRV in relacije)
      {
        DataRowView drv = Cilj.AddNew();
        drv[a.q.클탍()] = DRV[a.q.클큻()];
        drv[a.q.클큰()] = DRV[a.q.클탆()];
      }
      // Sorted by name so the combo's prefix search and the grid order line up.
      Cilj.Sort = a.q.클탍();
      cbCilj.Focus();
      ciljBm.ResumeBinding();
    }

    private void cbCilj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Enter acts like the OK button.
      if (e.KeyCode == System.Windows.Forms.Keys.Return) this.btnOk_Click(btnOk, e);
      // Page Down jumps 12 rows. From position 5 of 30 it goes to 17; from 20 it goes to Count,
      // the value past the end.
      if (e.KeyCode == System.Windows.Forms.Keys.Next)
      {
        if (ciljBm.Position + 12 < ciljBm.Count)
          ciljBm.Position += 12;
        else
          ciljBm.Position = ciljBm.Count;
      }
      // Page Up jumps back 12 rows. From 15 it goes to 3; from 10 it goes to 0, because -2 is not
      // above zero.
      if (e.KeyCode == System.Windows.Forms.Keys.Prior)
      {
        if (ciljBm.Position - 12 > 0)
          ciljBm.Position -= 12;
        else
          ciljBm.Position = 0;
      }
    }

    private void trPositionChanged(object sender, EventArgs e)
    {
      // Grid rows follow the same sorted view, so the position indexes the matching grid row. It
      // is -1 when Cilj is empty.
      if (ciljBm.Position > -1) Grid.Rows[ciljBm.Position].Selected = true;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (ciljBm.Position > -1)
      {
        // The km value must fit in Int16, or Convert.ToInt16 throws.
        kmOdabrano = Convert.ToInt16(Cilj[ciljBm.Position][a.q.클큰()].ToString());
        odabrano = Cilj[ciljBm.Position][a.q.클탍()].ToString();
      }
      // Also reached through Enter in cbCilj_KeyDown.
      this.Close();
    }

    private void cbCilj_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      string s = cbCilj.Text;
      // FindString returns the first item whose text starts with what has been typed so far, or -1
      // if there is none.
      int i = cbCilj.FindString(s);
      if (i > -1)
      {
        int pos = cbCilj.SelectionStart;
        ciljBm.Position = i;
        // The caret is restored because moving the bound position rewrites the combo text.
        cbCilj.SelectionStart = pos;
      }
      else
      {
        // When nothing matches, for example after typing one wrong letter, the caret steps back
        // one character and the next selLen characters are selected, so the next keystroke
        // replaces them.
        if (cbCilj.SelectionStart > 0) cbCilj.SelectionStart--;
        cbCilj.SelectionLength = selLen;
      }
    }
  }


}
