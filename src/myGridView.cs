using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// The program's grid. ColArray names the columns of the bound view that it shows, in order;
    /// each gets the view column's caption and a look by its type (amounts #,##0.00 on the right,
    /// dates dd.MM.yyyy, yes/no as a check box). AdjustWidth 0 sizes the columns to their header
    /// and cells, any other value lets them share the grid's width. In a grid open for entry
    /// Enter and Tab go to the next cell and past the last cell to ExitTo; in a read-only grid
    /// Enter goes straight to ExitTo. SumEditBox puts a total box under each
    /// amount column into a panel and keeps the totals of the bound view in it.
    /// </summary>
    public class myGridView : DataGridView
    {
        private string[] _ColArray;
        private int _AdjustWidth;
        private Control _ExitTo;
        private Panel sumPanel;
        private DataView vezan;

        /// <summary>
        /// A key pressed in the grid or in the cell being edited.
        /// </summary>
        public event KeyEventHandler ColKeyDown;

        [DefaultValue(null)]
        public string[] ColArray
        {
            get { return _ColArray; }
            set
            {
                _ColArray = value;
                if (value == null) return;
                AutoGenerateColumns = false;
                CurrentCell = null;   // Mono's grid otherwise leaves a cell of the cleared columns
                Columns.Clear();
                foreach (string name in value)
                {
                    DataColumn dc = Kolona(name);
                    DataGridViewColumn c = dc != null && dc.DataType == typeof(bool)
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    c.Name = name;
                    c.DataPropertyName = name;
                    c.HeaderText = dc != null ? dc.Caption : name;
                    Columns.Add(c);
                }
                Izgled();
            }
        }

        [DefaultValue(0)]
        public int AdjustWidth { get { return _AdjustWidth; } set { _AdjustWidth = value; } }

        [DefaultValue(null)]
        public Control ExitTo { get { return _ExitTo; } set { _ExitTo = value; } }

        public void BeginInit() { ((ISupportInitialize)this).BeginInit(); }
        public void EndInit() { ((ISupportInitialize)this).EndInit(); }

        /// <summary>
        /// Shows every column of the bound table, each in the look of its type.
        /// </summary>
        public void StyleFromTable()
        {
            DataTable t = Tablica();
            if (t == null) return;
            string[] names = new string[t.Columns.Count];
            for (int i = 0; i < names.Length; i++) names[i] = t.Columns[i].ColumnName;
            ColArray = names;
        }

        /// <summary>
        /// Moves the current cell n columns on (back where n is negative), going over to the next
        /// or previous row at the row's end; past the last row the focus goes to ExitTo. It may be
        /// called from a CellEnter handler: the move then happens once that handler is done.
        /// </summary>
        public void SkipCol(int n)
        {
            if (CurrentCell == null || ColumnCount == 0) return;
            int row = CurrentCell.RowIndex, col = CurrentCell.ColumnIndex + n;
            while (col >= ColumnCount) { col -= ColumnCount; row++; }
            while (col < 0) { col += ColumnCount; row--; }
            if (row < 0) { row = 0; col = 0; }
            MethodInvoker move = delegate
            {
                if (row >= RowCount) { Izlaz(); return; }
                if (row < RowCount && col < ColumnCount) CurrentCell = this[col, row];
            };
            if (IsHandleCreated) BeginInvoke(move); else move();
        }

        /// <summary>
        /// Puts into the panel a total box (NumEdit, named as the column) under each amount
        /// column, or takes the box already there, and fills them from the bound view. From then
        /// on the totals follow the view.
        /// </summary>
        public void SumEditBox(Panel panel)
        {
            foreach (DataGridViewColumn c in Columns)
            {
                DataColumn dc = Kolona(c.DataPropertyName);
                if (dc == null || !Iznos(dc.DataType) || panel.Controls.ContainsKey(c.Name)) continue;
                NumEdit box = new NumEdit();
                box.Name = c.Name;
                box.ReadOnly = true;
                box.TabStop = false;
                panel.Controls.Add(box);
            }
            ArageSumary(panel);
            DataView v = Pogled();
            if (v != null) SumaryFieldFill(v);
        }

        /// <summary>
        /// Places each box of the panel that is named as a column under that column, as wide as it.
        /// </summary>
        public void ArageSumary(Panel panel)
        {
            sumPanel = panel;
            int x = RowHeadersVisible ? RowHeadersWidth : 0;
            int pomak = Left - panel.Left;
            if (Parent != panel.Parent && IsHandleCreated && panel.IsHandleCreated)
                pomak = panel.PointToClient(PointToScreen(Point.Empty)).X;
            DataGridViewColumn[] cols = new DataGridViewColumn[ColumnCount];
            foreach (DataGridViewColumn c in Columns) cols[c.DisplayIndex] = c;
            foreach (DataGridViewColumn c in cols)
            {
                if (!c.Visible) continue;
                Control box = panel.Controls[c.Name];
                if (box != null)
                {
                    box.Left = pomak + x;
                    box.Width = c.Width;
                }
                x += c.Width;
            }
        }

        /// <summary>
        /// Fills each total box with the sum of its column over the rows of the view (empty
        /// cells count as 0).
        /// </summary>
        public void SumaryFieldFill(DataView view)
        {
            if (sumPanel == null || view == null) return;
            foreach (Control box in sumPanel.Controls)
            {
                NumEdit num = box as NumEdit;
                if (num == null || !view.Table.Columns.Contains(num.Name)) continue;
                if (!Iznos(view.Table.Columns[num.Name].DataType)) continue;
                double suma = 0;
                foreach (DataRowView r in view)
                    if (r[num.Name] != DBNull.Value) suma += Convert.ToDouble(r[num.Name]);
                num.Value = suma;
            }
        }

        /// <summary>
        /// Mono's grid makes a cell current as its window is made and, open for entry on enter,
        /// starts editing it then, not when it gets the focus; ending that edit takes the focus,
        /// so the control that had it is validated while the grid is still binding, and a handler
        /// that binds the grid there (RadMaticna's) leaves Mono's EndEdit without its cell. So the
        /// window is made with the editing left to the focus, as .NET does.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            DataGridViewEditMode mode = EditMode;
            if (mode == DataGridViewEditMode.EditOnEnter) EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            base.OnHandleCreated(e);
            EditMode = mode;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (vezan != null) vezan.ListChanged -= new ListChangedEventHandler(Promjena);
            vezan = Pogled();
            if (vezan != null) vezan.ListChanged += new ListChangedEventHandler(Promjena);
            if (_ColArray != null) Izgled();
        }

        private void Promjena(object sender, ListChangedEventArgs e)
        {
            if (sumPanel != null) SumaryFieldFill(vezan);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (sumPanel != null) ArageSumary(sumPanel);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            e.Control.KeyDown -= new KeyEventHandler(EditKeyDown);
            e.Control.KeyDown += new KeyEventHandler(EditKeyDown);
        }

        private void EditKeyDown(object sender, KeyEventArgs e)
        {
            if (ColKeyDown != null) ColKeyDown(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ColKeyDown != null) ColKeyDown(this, e);
            if (!e.Handled) base.OnKeyDown(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return Tipka(keyData) || base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return Tipka(e.KeyData) || base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Open for entry, Enter and Tab go to the next cell; read only, Enter goes to ExitTo
        /// where there is one. Other keys are the grid's own.
        /// </summary>
        private bool Tipka(Keys key)
        {
            if (key != Keys.Enter && key != Keys.Tab) return false;
            if (!ReadOnly) { Dalje(); return true; }
            if (key == Keys.Enter && _ExitTo != null) { Izlaz(); return true; }
            return false;
        }

        /// <summary>
        /// The next cell; from the last cell of the last row (or with no cell) on to ExitTo.
        /// </summary>
        private void Dalje()
        {
            if (CurrentCell == null) { Izlaz(); return; }
            int row = CurrentCell.RowIndex, col = CurrentCell.ColumnIndex + 1;
            if (col >= ColumnCount) { col = 0; row++; }
            if (row >= RowCount) { EndEdit(); Izlaz(); return; }
            CurrentCell = this[col, row];
        }

        private void Izlaz()
        {
            if (_ExitTo != null) _ExitTo.Focus();
        }

        private void Izgled()
        {
            foreach (DataGridViewColumn c in Columns)
            {
                DataColumn dc = Kolona(c.DataPropertyName);
                if (dc == null) continue;
                if (c.HeaderText == c.Name) c.HeaderText = dc.Caption;
                Type t = dc.DataType;
                if (Iznos(t))
                {
                    c.DefaultCellStyle.Format = Txt.NumMaska();
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (t == typeof(int) || t == typeof(short) || t == typeof(long))
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (t == typeof(DateTime))
                {
                    c.DefaultCellStyle.Format = Txt.DatumFormat();
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            foreach (DataGridViewColumn c in Columns)
                c.AutoSizeMode = _AdjustWidth == 0 ? DataGridViewAutoSizeColumnMode.DisplayedCells : DataGridViewAutoSizeColumnMode.Fill;
        }

        private static bool Iznos(Type t)
        {
            return t == typeof(double) || t == typeof(decimal) || t == typeof(float);
        }

        private DataView Pogled()
        {
            object s = DataSource;
            if (s is BindingSource) s = ((BindingSource)s).List;
            if (s is DataView) return (DataView)s;
            if (s is DataTable) return ((DataTable)s).DefaultView;
            if (s is DataSet && !string.IsNullOrEmpty(DataMember) && ((DataSet)s).Tables.Contains(DataMember))
                return ((DataSet)s).Tables[DataMember].DefaultView;
            return null;
        }

        private DataTable Tablica()
        {
            DataView v = Pogled();
            return v == null ? null : v.Table;
        }

        private DataColumn Kolona(string name)
        {
            DataTable t = Tablica();
            return t != null && !string.IsNullOrEmpty(name) && t.Columns.Contains(name) ? t.Columns[name] : null;
        }
    }
}
