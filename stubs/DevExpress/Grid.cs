// A stand-in for DevExpress, written for this project: GridControl and GridView over a DataGridView.
// The view shows the DataSource's rows through its own columns (captions, order, formats, unbound
// columns, display-text and colour events, footer sums), edits a cell with an editor placed over it
// (a LookUpEdit for lookup columns), and paints the buttons of a button column, each clickable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            BackgroundColor = SystemColors.Window,
        };
        internal readonly Label Footer = new Label { Dock = DockStyle.Bottom, Height = 22, Visible = false, TextAlign = ContentAlignment.MiddleCenter };

        public GridControl()
        {
            Controls.Add(Table);
            Controls.Add(Footer);
        }

        public BaseView MainView { get => _mainView; set { _mainView = value; if (value != null) value.GridControl = this; } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public object DataSource { get => _dataSource; set { _dataSource = value; _mainView?.OnDataSourceChanged(); } }
        public void RefreshDataSource() => _mainView?.RefreshData();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumnSummaryItem
    {
        private SummaryItemType _type = SummaryItemType.None;
        internal GridColumn Column;
        public SummaryItemType SummaryType { get => _type; set { _type = value; Column?.Changed(); } }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        internal GridColumn Column;
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat)
        {
            var item = new GridColumnSummaryItem { Column = Column, FieldName = fieldName, DisplayFormat = displayFormat };
            Add(item);
            item.SummaryType = type;
            return item;
        }
    }

    public class GridColumn
    {
        private string _caption, _fieldName = "";
        private int _width = 75;
        private UnboundColumnType _unbound;
        private RepositoryItem _edit;
        internal GridView View;

        public GridColumn() { Summary.Column = this; }

        internal void Changed() => View?.Invalidate();

        public string Name { get; set; }
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changed(); } }
        public string Caption { get => _caption ?? _fieldName; set { _caption = value; Changed(); } }
        public int Width { get => _width; set { _width = value; Changed(); } }
        public UnboundColumnType UnboundType { get => _unbound; set { _unbound = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => _edit; set { _edit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem => Summary.Count > 0 ? Summary[0] : Summary.Add(SummaryItemType.None, null, null);

        public bool Visible { get => VisibleIndex >= 0; set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; } }

        /// <summary>The column's place among the visible ones; setting it moves the column there, -1 hides it.</summary>
        public int VisibleIndex
        {
            get => View == null ? -1 : View.VisibleColumns.IndexOf(this);
            set
            {
                if (View == null) return;
                View.VisibleColumns.Remove(this);
                if (value >= 0) View.VisibleColumns.Insert(Math.Min(value, View.VisibleColumns.Count), this);
                Changed();
            }
        }

        /// <summary>The footer's text: the column's summary over the rows.</summary>
        public string SummaryText
        {
            get
            {
                // Only Sum is worked out in this stub; Count, Average, Min and Max give empty
                // text, though DevExpress computes each of them.
                var item = Summary.FirstOrDefault(s => s.SummaryType == SummaryItemType.Sum);
                if (item == null || View == null) return "";
                decimal sum = 0;
                for (int i = 0; i < View.RowCount; i++)
                {
                    var value = View.GetRowCellValue(i, this);
                    if (value != null) sum += Convert.ToDecimal(value);
                }
                return string.Format(string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat, sum);
            }
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _all = new List<GridColumn>();
        private readonly GridView _view;
        internal GridColumnCollection(GridView view) { _view = view; }

        public int Count => _all.Count;
        public GridColumn this[int index] => _all[index];
        public GridColumn this[string fieldName] => _all.FirstOrDefault(c => c.FieldName == fieldName);

        public GridColumn Add(GridColumn column)
        {
            _all.Add(column);
            column.View = _view;
            _view.Invalidate();
            return column;
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var column = Add(new GridColumn { FieldName = fieldName, Caption = caption });
            column.Visible = true;
            return column;
        }

        public void Clear()
        {
            foreach (var c in _all) c.View = null;
            _all.Clear();
            _view.VisibleColumns.Clear();
            _view.Invalidate();
        }

        public IEnumerator<GridColumn> GetEnumerator() => _all.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _all.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;
        public string Name { get; set; }
        public GridControl GridControl { get => _grid; set { if (_grid == value) return; _grid = value; OnGridAttached(); } }
        internal abstract void OnGridAttached();
        internal abstract void OnDataSourceChanged();
        public abstract void RefreshData();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; internal set; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
        public object Row { get; internal set; }
        public bool IsGetData { get; internal set; }
        public bool IsSetData { get; internal set; }
        public object Value { get; set; }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public object CellValue { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        /// <summary>
        /// Draws nothing in this stub, unlike DevExpress, where it paints the cell's default
        /// content.
        /// </summary>
        public void DefaultDraw() { }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Where a point of the grid falls: a cell of a row and column.</summary>
    internal class GridHitInfo
    {
        public int RowHandle;
        public GridColumn Column;
        public int ButtonIndex = -1;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsBehavior
    {
        internal GridView View;
        private bool _editable = true, _readOnly;
        public bool Editable { get => _editable; set { _editable = value; View?.Invalidate(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; View?.Invalidate(); } }
    }

    public class GridOptionsView
    {
        internal GridView View;
        private bool _footer, _indicator = true, _autoWidth = true;
        private NewItemRowPosition _newRow;
        /// <summary>
        /// Ignored by this stub; in DevExpress it shows the group panel above the columns and is
        /// true by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowFooter { get => _footer; set { _footer = value; View?.Invalidate(); } }
        public bool ShowIndicator { get => _indicator; set { _indicator = value; View?.Invalidate(); } }
        public bool ColumnAutoWidth { get => _autoWidth; set { _autoWidth = value; View?.Invalidate(); } }
        public NewItemRowPosition NewItemRowPosition { get => _newRow; set { _newRow = value; View?.Invalidate(); } }
    }

    public class GridView : BaseView
    {
        internal readonly List<GridColumn> VisibleColumns = new List<GridColumn>();
        private IList _rows = new ArrayList();
        private int _focusedRow = -1;
        private bool _syncPosted, _syncing;
        private Control _editor;
        private int _editorRow;
        private GridColumn _editorColumn;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.View = this;
            OptionsView.View = this;
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumn FocusedColumn { get; set; }
        public Control ActiveEditor => _editor;
        public int RowCount => _rows.Count;

        public event EventHandler DoubleClick;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;

        public int FocusedRowHandle
        {
            get => _focusedRow;
            set
            {
                _focusedRow = value >= 0 && value < _rows.Count ? value : -1;
                var table = GridControl?.Table;
                if (table != null && _focusedRow >= 0 && _focusedRow < table.Rows.Count && table.Columns.Count > 0 && table.CurrentCell?.RowIndex != _focusedRow)
                {
                    bool syncing = _syncing;
                    _syncing = true;
                    table.CurrentCell = table.Rows[_focusedRow].Cells[0];
                    _syncing = syncing;
                }
            }
        }

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(_focusedRow);

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return null;
            if (column.UnboundType == UnboundColumnType.Bound) return DataMember.Get(row, column.FieldName);
            var e = new CustomColumnDataEventArgs { Column = column, ListSourceRowIndex = rowHandle, Row = row, IsGetData = true };
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var value = GetRowCellValue(rowHandle, column);
            string text = column.ColumnEdit is RepositoryItemLookUpEdit lookup ? lookup.GetDisplayText(value)
                : column.ColumnEdit is RepositoryItemButtonEdit ? "" : column.DisplayFormat.GetDisplayText(value);
            var e = new CustomColumnDisplayTextEventArgs { Column = column, Value = value, DisplayText = text, ListSourceRowIndex = rowHandle };
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        /// <summary>Makes one column for every member of the DataSource's rows.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            var source = GridControl?.DataSource;
            if (source == null) return;
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(source))
                if (p.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(p.PropertyType))
                    Columns.AddVisible(p.Name, p.Name);
        }

        /// <summary>
        /// Rebuilds the table without fitting widths to the content, unlike DevExpress, which sizes
        /// each column to its content.
        /// </summary>
        public void BestFitColumns() => Sync();
        public override void RefreshData() { _rows = LoadRows(); Invalidate(); }

        public void RefreshRow(int rowHandle)
        {
            var table = GridControl?.Table;
            if (table == null || rowHandle < 0 || rowHandle >= _rows.Count || rowHandle >= table.Rows.Count || table.Columns.Count != VisibleColumns.Count) { Invalidate(); return; }
            FillRow(table.Rows[rowHandle], rowHandle);
            ShowFooter();
        }

        public void PostEditor()
        {
            if (_editor == null) return;
            var row = GetRow(_editorRow);
            var property = row == null ? null : DataMember.Property(row, _editorColumn.FieldName);
            if (property == null || property.IsReadOnly) return;
            object value = _editor is LookUpEdit lookup ? lookup.EditValue : _editor.Text;
            object old = property.GetValue(row);
            value = DataMember.To(property.PropertyType, value);
            if (Equals(old, value)) return;
            property.SetValue(row, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(_editorRow, _editorColumn, value));
            RefreshRow(_editorRow);
        }

        public void UpdateCurrentRow() => CloseEditor();

        public void CloseEditor()
        {
            var editor = _editor;
            if (editor == null) return;
            PostEditor();
            if (_editor != editor) return;
            _editor = null;
            editor.Parent?.Controls.Remove(editor);
            editor.Dispose();
        }

        /// <summary>Opens the editor of the focused cell, unless the cell is read-only or ShowingEditor cancels.</summary>
        public void ShowEditor()
        {
            CloseEditor();
            var column = FocusedColumn;
            var table = GridControl?.Table;
            if (column == null || table == null || _focusedRow < 0 || !CanEdit(column)) return;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel) return;

            var value = GetRowCellValue(_focusedRow, column);
            Control editor;
            if (column.ColumnEdit is RepositoryItemLookUpEdit repo)
            {
                var lookup = new LookUpEdit();
                lookup.Properties.NullText = repo.NullText;
                lookup.Properties.DisplayMember = repo.DisplayMember;
                lookup.Properties.ValueMember = repo.ValueMember;
                lookup.Properties.DataSource = repo.DataSource;
                lookup.EditValue = value;
                lookup.EditValueChanged += (s, e) => PostEditor();
                editor = lookup;
            }
            else editor = new TextEdit { Text = Convert.ToString(value) };
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CloseEditor(); };
            editor.Leave += (s, e) => CloseEditor();
            _editor = editor;
            _editorRow = _focusedRow;
            _editorColumn = column;
            int col = VisibleColumns.IndexOf(column);
            if (col >= 0 && _focusedRow < table.Rows.Count) editor.Bounds = table.GetCellDisplayRectangle(col, _focusedRow, false);
            table.Controls.Add(editor);
            ShownEditor?.Invoke(this, EventArgs.Empty);
            editor.Focus();
        }

        private bool CanEdit(GridColumn column) =>
            OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit
            && column.UnboundType == UnboundColumnType.Bound && !(column.ColumnEdit is RepositoryItemButtonEdit && !(column.ColumnEdit is RepositoryItemLookUpEdit));

        private bool HasNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.Editable
            && ListBindingHelper.GetList(GridControl?.DataSource) is IBindingList list && list.AllowNew;

        /// <summary>
        /// The new-item row is the table row after the last data row in this stub; DevExpress gives
        /// it a handle of its own, GridControl.NewItemRowHandle.
        /// </summary>
        private bool IsNewItemRow(int tableRow) => HasNewItemRow && tableRow == _rows.Count;

        private void AddNewRow()
        {
            ((IBindingList)ListBindingHelper.GetList(GridControl.DataSource)).AddNew();
            _rows = LoadRows();
            Sync();
            FocusedRowHandle = _rows.Count - 1;
        }

        internal override void OnGridAttached()
        {
            var table = GridControl.Table;
            table.HandleCreated += (s, e) => Sync();
            table.CellMouseDown += (s, e) => { if (e.RowIndex >= 0) Focus(e.RowIndex, e.ColumnIndex); };
            table.CellMouseClick += (s, e) => OnCellClick(HitTest(e.RowIndex, e.ColumnIndex, e.X));
            table.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < _rows.Count) { Focus(e.RowIndex, e.ColumnIndex); DoubleClick?.Invoke(this, EventArgs.Empty); } };
            table.CurrentCellChanged += (s, e) => { if (!_syncing && table.CurrentCell != null) Focus(table.CurrentCell.RowIndex, table.CurrentCell.ColumnIndex); };
            table.CellPainting += PaintButtons;
            OnDataSourceChanged();
        }

        internal override void OnDataSourceChanged()
        {
            CloseEditor();
            _rows = LoadRows();
            _focusedRow = _rows.Count > 0 ? 0 : -1;
            Invalidate();
        }

        private IList LoadRows() => GridControl?.DataSource == null ? new ArrayList() : new ArrayList(DataMember.Rows(GridControl.DataSource));

        private void Focus(int tableRow, int tableColumn)
        {
            _focusedRow = tableRow < _rows.Count ? tableRow : -1;
            if (tableColumn >= 0 && tableColumn < VisibleColumns.Count) FocusedColumn = VisibleColumns[tableColumn];
        }

        private GridHitInfo HitTest(int tableRow, int tableColumn, int x)
        {
            var hit = new GridHitInfo { RowHandle = tableRow, Column = tableColumn >= 0 && tableColumn < VisibleColumns.Count ? VisibleColumns[tableColumn] : null };
            var buttons = (hit.Column?.ColumnEdit as RepositoryItemButtonEdit)?.Buttons;
            if (buttons != null && buttons.Count > 0 && !(hit.Column.ColumnEdit is RepositoryItemLookUpEdit))
            {
                int width = GridControl.Table.Columns[tableColumn].Width;
                hit.ButtonIndex = Math.Max(0, Math.Min(buttons.Count - 1, x * buttons.Count / Math.Max(1, width)));
            }
            return hit;
        }

        private void OnCellClick(GridHitInfo hit)
        {
            if (hit.RowHandle < 0 || hit.Column == null) return;
            if (hit.ButtonIndex >= 0)
            {
                // As in DevExpress, an in-place editor's buttons work only where the view and the column can be edited.
                if (hit.RowHandle >= _rows.Count || !OptionsBehavior.Editable || !hit.Column.OptionsColumn.AllowEdit) return;
                _focusedRow = hit.RowHandle;
                FocusedColumn = hit.Column;
                var repo = (RepositoryItemButtonEdit)hit.Column.ColumnEdit;
                repo.RaiseButtonClick(this, repo.Buttons[hit.ButtonIndex]);
                return;
            }
            if (IsNewItemRow(hit.RowHandle) && CanEdit(hit.Column)) AddNewRow();
            else _focusedRow = hit.RowHandle < _rows.Count ? hit.RowHandle : -1;
            FocusedColumn = hit.Column;
            ShowEditor();
        }

        private void PaintButtons(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= VisibleColumns.Count) return;
            var column = VisibleColumns[e.ColumnIndex];
            var buttons = (column.ColumnEdit as RepositoryItemButtonEdit)?.Buttons;
            if (buttons == null || buttons.Count == 0 || column.ColumnEdit is RepositoryItemLookUpEdit) return;
            e.PaintBackground(e.CellBounds, false);
            int width = e.CellBounds.Width / buttons.Count;
            for (int i = 0; i < buttons.Count; i++)
            {
                var rect = new Rectangle(e.CellBounds.X + i * width + 1, e.CellBounds.Y + 1, width - 2, e.CellBounds.Height - 2);
                ControlPaint.DrawButton(e.Graphics, rect, ButtonState.Normal);
                var color = buttons[i].Appearance.ForeColor.IsEmpty ? SystemColors.ControlText : buttons[i].Appearance.ForeColor;
                TextRenderer.DrawText(e.Graphics, buttons[i].Caption, e.CellStyle.Font, rect, color);
            }
            e.Handled = true;
        }

        /// <summary>Asks for the table to be redrawn from the columns and rows once the current work is done.</summary>
        internal void Invalidate()
        {
            var table = GridControl?.Table;
            if (table == null || _syncPosted || !table.IsHandleCreated) return;
            _syncPosted = true;
            table.BeginInvoke(new Action(Sync));
        }

        private void Sync()
        {
            _syncPosted = false;
            var table = GridControl?.Table;
            if (table == null || table.IsDisposed) return;
            CloseEditor();
            _syncing = true;
            table.Rows.Clear();
            table.Columns.Clear();
            table.RowHeadersVisible = OptionsView.ShowIndicator;
            table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (var column in VisibleColumns)
                table.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = column.Caption, Width = column.Width, FillWeight = column.Width, SortMode = DataGridViewColumnSortMode.NotSortable });
            if (table.Columns.Count > 0)
            {
                for (int i = 0; i < _rows.Count; i++) FillRow(table.Rows[table.Rows.Add()], i);
                if (HasNewItemRow) table.Rows.Add();
            }
            ShowFooter();
            _syncing = false;
            FocusedRowHandle = _focusedRow;
        }

        private void FillRow(DataGridViewRow tableRow, int rowHandle)
        {
            for (int c = 0; c < VisibleColumns.Count; c++)
            {
                var column = VisibleColumns[c];
                var cell = tableRow.Cells[c];
                cell.Value = GetRowCellDisplayText(rowHandle, column);
                // Raised when a row is filled rather than on each paint; only BackColor and
                // ForeColor are taken and Handled is not read, whereas DevExpress lets a handler
                // paint the cell itself.
                var draw = new RowCellCustomDrawEventArgs { Column = column, RowHandle = rowHandle, CellValue = GetRowCellValue(rowHandle, column) };
                CustomDrawCell?.Invoke(this, draw);
                if (!draw.Appearance.BackColor.IsEmpty) cell.Style.BackColor = draw.Appearance.BackColor;
                if (!draw.Appearance.ForeColor.IsEmpty) cell.Style.ForeColor = draw.Appearance.ForeColor;
            }
        }

        private void ShowFooter()
        {
            var footer = GridControl.Footer;
            var sums = VisibleColumns.Where(c => c.Summary.Any(s => s.SummaryType == SummaryItemType.Sum)).ToList();
            footer.Visible = OptionsView.ShowFooter && sums.Count > 0;
            // All sums share one centred label under the grid, where DevExpress shows each summary
            // in the footer under its own column.
            footer.Text = string.Join("    ", sums.Select(c => c.Caption + ": " + c.SummaryText));
        }
    }
}
