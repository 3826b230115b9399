/*
 * Hosts a MaskedTextBox as a DataGridView cell editor by implementing IDataGridViewEditingControl,
 * with the box's Text serving as the formatted value in both directions.
 */
namespace Altetro
{

using System.Windows.Forms;

internal class MaskedEditingControl : MaskedTextBox, IDataGridViewEditingControl
{
  private DataGridView dataGridView;

  private bool valueChanged;

  private int rowIndex;

  #region IDataGridViewEditingControl Members

  public object EditingControlFormattedValue {
    get {
      return Text;
    }
    set {
      Text = value.ToString();
    }
  }

  /// <summary>
  /// Returning true keeps every key, arrows included, in the box instead of letting the grid use
  /// them to move between cells.
  /// </summary>
  public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
  {
    return true;
  }

  public object
    GetEditingControlFormattedValue(DataGridViewDataErrorContexts cntext)
  {
    return base.Text;
  }

  public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
    this.Font = dataGridViewCellStyle.Font;
    this.ForeColor = dataGridViewCellStyle.ForeColor;
    this.BackColor = dataGridViewCellStyle.BackColor;
  }

  public int EditingControlRowIndex {
    get {
      return rowIndex;
    }
    set {
      rowIndex = value;
    }
  }

  public void PrepareEditingControlForEdit(bool selectAll)
  {}

  /// <summary>
  /// False tells the grid not to reposition this control when its value changes.
  /// </summary>
  public bool RepositionEditingControlOnValueChange {
    get {
      return false;
    }
  }

  public DataGridView EditingControlDataGridView {
    get {
      return this.dataGridView;
    }
    set {
      this.dataGridView = value;
    }
  }

  public bool EditingControlValueChanged {
    get {
      return valueChanged;
    }
    set {
      valueChanged = value;
    }
  }

  public Cursor EditingPanelCursor {
    get {
      return base.Cursor;
    }
  }

  #endregion

  protected override void OnTextChanged(System.EventArgs eventargs)
  {
    //  고지된 값이 변경될 때 DataGridView에 알립니다.
    valueChanged = true;
    // Relies on the grid having been assigned through EditingControlDataGridView, so the text must
    // not change before that assignment.
    EditingControlDataGridView.NotifyCurrentCellDirty(true);
    base.OnTextChanged(eventargs);
  }
}
}
