// Stand-in for Telerik UI for WinForms: RadGridView on DataGridView. The data source is shown
// through a view that keeps the objects the FilterDescriptors accept and sorts them by the
// SortDescriptors (a header click sets them and raises SortChanged; the filtering row itself is not
// drawn); columns are Telerik columns generated from the source's properties when
// AutoGenerateColumns is on; rows and cells are reached as GridViewRowInfo/GridViewCellInfo. The
// grid raises Telerik's events from the DataGridView's: CellFormatting/ViewCellFormatting with a
// cell element whose colours, font, Enabled and Visibility are applied to the cell,
// ViewRowFormatting/RowFormatting with a row element, CellClick/CellDoubleClick, CellValueChanged,
// CellValidating, CellEditorInitialized, CurrentRowChanged, UserAddingRow/UserAddedRow/
// UserDeletingRow/UserDeletedRow, CommandCellClick and ValueChanged (an editor's value changing;
// a check box cell is ticked by one click and written at once).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewSelectionMode
    {
        FullRowSelect,
        CellSelect
    }

    public enum GridViewAutoSizeColumnsMode
    {
        None,
        Fill
    }

    public enum GridUINotifyAction
    {
        Reset,
        DataChanged,
        RowHeightChanged,
        ResetView,
        StateChanged
    }

    public class RadGridView : DataGridView, RadControl
    {
        public bool AllowShowFocusCues { get; set; }
        private readonly ConditionalWeakTable<DataGridViewRow, GridViewRowInfo> _rowInfos = new ConditionalWeakTable<DataGridViewRow, GridViewRowInfo>();
        private readonly Dictionary<int, GridRowElement> _rowElements = new Dictionary<int, GridRowElement>();
        private readonly HashSet<long> _disabledCells = new HashSet<long>();
        private readonly HashSet<long> _hiddenCells = new HashSet<long>();
        private RootRadElement _root;
        private object _dataSource;
        private bool _autoGenerateColumns = true;
        private bool _allowAddNewRow = true;
        private bool _allowEditRow = true;
        private GridViewRowInfo _lastCurrentRow;
        private bool _addingRow;
        private IGridBehavior _gridBehavior;
        private GridTableElement _tableElement;
        private int _columnRebuilds;
        private bool _committing;
        private bool _entered;

        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            MasterView = new GridViewInfo(MasterTemplate);
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            SortDescriptors = new SortDescriptorCollection();
            SortDescriptors.CollectionChanged += OnSortDescriptorsChanged;
            FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptors.Changed += (s, e) =>
            {
                if (DataView != null)
                {
                    DataView.SetFilters(FilterDescriptors, SortKeyFor);
                    DataView.Reset();
                }
                FilterChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(MasterTemplate, Telerik.WinControls.Data.NotifyCollectionChangedAction.Reset, FilterDescriptors.ToList(), null, FilterDescriptors.FirstOrDefault()?.PropertyName));
            };
            base.AutoGenerateColumns = false;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AllowUserToResizeRows = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        public new event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        public event RowFormattingEventHandler ViewRowFormatting;
        public new event GridViewCellEventHandler CellClick;
        public new event GridViewCellEventHandler CellDoubleClick;
        public new event GridViewCellEventHandler CellValueChanged;
        public new event CellValidatingEventHandler CellValidating;
        public event CellValidatedEventHandler CellValidated;
        public new event GridViewCellCancelEventHandler CellBeginEdit;
        public new event GridViewCellEventHandler CellEndEdit;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event CurrentRowChangedEventHandler CurrentRowChanged;
        public event CurrentRowChangingEventHandler CurrentRowChanging;
        public event GridViewRowCancelEventHandler UserAddingRow;
        public new event GridViewRowEventHandler UserAddedRow;
        public new event GridViewRowCancelEventHandler UserDeletingRow;
        public new event GridViewRowEventHandler UserDeletedRow;
        public event CommandCellClickEventHandler CommandCellClick;
        public event EventHandler ValueChanged;
        public event ValueChangingEventHandler ValueChanging;
        public event GridViewCollectionChangedEventHandler SortChanged;
        public event GridViewCollectionChangedEventHandler FilterChanged;
        public event GridViewCollectionChangedEventHandler RowsChanged;
        public event GridViewCreateRowEventHandler CreateRow;
        public new event GridViewBindingCompleteEventHandler DataBindingComplete;

        /// <summary>
        /// Kept as set: no theme is loaded or applied in this stub, where Telerik styles the grid
        /// by the named theme.
        /// </summary>
        public string ThemeName { get; set; }

        public RootRadElement RootElement
        {
            get
            {
                if (_root != null) return _root;
                _root = new RootRadElement(this);
                _root.Children.Add(GridViewElement);
                return _root;
            }
        }

        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public RadGridViewElement GridViewElement { get; } = new RadGridViewElement();

        public GridViewTemplate MasterTemplate { get; }

        public GridViewInfo MasterView { get; }

        public new GridViewColumnCollection Columns { get; }

        internal DataGridViewColumnCollection BaseColumns => base.Columns;

        public new GridViewRowCollection Rows { get; }

        internal DataGridViewRowCollection BaseRows => base.Rows;

        /// <summary>The data rows (the new row is not counted).</summary>
        public new int RowCount => Rows.Count;

        public SortDescriptorCollection SortDescriptors { get; }

        public FilterDescriptorCollection FilterDescriptors { get; }

        internal GridDataView DataView { get; private set; }

        public new object DataSource
        {
            get => _dataSource;
            set
            {
                if (DataView != null)
                {
                    DataView.SortRequested -= OnViewSortRequested;
                    DataView.Dispose();
                }
                _dataSource = value;
                DataView = value == null ? null : new GridDataView(value);
                if (DataView != null)
                {
                    DataView.SetFilters(FilterDescriptors, SortKeyFor);
                    DataView.SetSort(SortDescriptors, SortKeyFor);
                    DataView.SortRequested += OnViewSortRequested;
                    if (_autoGenerateColumns) GenerateColumns();
                }
                base.DataSource = DataView;
                ApplyAllowAddNewRow();
                RaiseCurrentRowChanged();
            }
        }

        public new bool AutoGenerateColumns
        {
            get => _autoGenerateColumns;
            set => _autoGenerateColumns = value;
        }

        public bool AllowAddNewRow
        {
            get => _allowAddNewRow;
            set { _allowAddNewRow = value; ApplyAllowAddNewRow(); }
        }

        public bool AllowDeleteRow { get => AllowUserToDeleteRows; set => AllowUserToDeleteRows = value; }

        public bool AllowEditRow
        {
            get => _allowEditRow;
            set { _allowEditRow = value; base.ReadOnly = !value; }
        }

        public new bool ReadOnly
        {
            get => base.ReadOnly;
            set
            {
                base.ReadOnly = value;
                _allowEditRow = !value;
                ApplyAllowAddNewRow();
            }
        }

        public bool AllowColumnReorder { get => AllowUserToOrderColumns; set => AllowUserToOrderColumns = value; }
        public bool AllowColumnResize { get => AllowUserToResizeColumns; set => AllowUserToResizeColumns = value; }
        public bool AllowRowResize { get => AllowUserToResizeRows; set => AllowUserToResizeRows = value; }

        public bool AutoSizeRows
        {
            get => AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None;
            set => AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => base.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None;
            set => base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// These are kept as set: this stub draws no group panel, search row or filtering row and
        /// does no grouping, row reordering or hot tracking, all of which Telerik does while they
        /// are on.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool AutoScroll { get; set; } = true;
        public bool AllowDragToGroup { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool EnableFastScrolling { get; set; }
        public bool AllowSearchRow { get; set; }
        public bool AllowRowReorder { get; set; }
        public bool ShowHeaderCellButtons { get; set; }
        public bool ShowNoDataText { get; set; }
        public bool EnableSorting { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool ShowFilteringRow { get; set; }
        public bool EnableCustomSorting { get; set; }
        public bool EnableCustomFiltering { get; set; }
        public bool EnableKineticScrolling { get; set; }
        public bool EnableAlternatingRowColor
        {
            get => !AlternatingRowsDefaultCellStyle.BackColor.IsEmpty;
            set => AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(241, 245, 251) : Color.Empty;
        }

        public bool ShowColumnHeaders { get => ColumnHeadersVisible; set => ColumnHeadersVisible = value; }
        public bool ShowRowHeaderColumn { get => RowHeadersVisible; set => RowHeadersVisible = value; }

        public new GridViewSelectionMode SelectionMode
        {
            get => base.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? GridViewSelectionMode.FullRowSelect : GridViewSelectionMode.CellSelect;
            set => base.SelectionMode = value == GridViewSelectionMode.FullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
        }

        internal DataGridViewSelectionMode BaseSelectionMode => base.SelectionMode;

        public IGridBehavior GridBehavior
        {
            get => _gridBehavior ?? (_gridBehavior = new BaseGridBehavior());
            set
            {
                _gridBehavior = value;
                _gridBehavior?.Initialize(this);
            }
        }

        public GridTableElement TableElement
        {
            get
            {
                if (_tableElement != null) return _tableElement;
                var definition = MasterTemplate.ViewDefinition ?? new TableViewDefinition();
                _tableElement = definition.CreateViewUIElement(MasterView) as GridTableElement ?? new GridTableElement();
                _tableElement.Attach(this);
                return _tableElement;
            }
        }

        internal void ResetTableElement()
        {
            _tableElement = null;
        }

        public IRowView CurrentView => TableElement;

        public new GridViewRowInfo CurrentRow
        {
            get => base.CurrentRow == null || base.CurrentRow.Index < 0 ? null : RowInfoFor(base.CurrentRow);
            set
            {
                if (value == null)
                {
                    CurrentCell = null;
                    return;
                }
                if (value.BaseRow.Index < 0) return;
                var column = CurrentCell?.ColumnIndex ?? -1;
                var cell = column >= 0 && value.BaseRow.Cells[column].Visible ? value.BaseRow.Cells[column]
                    : value.BaseRow.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) CurrentCell = cell;
                // A commit of the cell being left may have bound the rows anew: a row that went is not selected.
                if (value.BaseRow.DataGridView == this) value.BaseRow.Selected = true;
            }
        }

        public GridViewColumn CurrentColumn
        {
            get => CurrentCell?.OwningColumn as GridViewColumn;
            set
            {
                if (value == null || base.CurrentRow == null) return;
                CurrentCell = base.CurrentRow.Cells[value.Index];
            }
        }

        public new GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                var rows = BaseSelectionMode == DataGridViewSelectionMode.FullRowSelect
                    ? base.SelectedRows.Cast<DataGridViewRow>()
                    : base.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct();
                return new GridViewSelectedRowsCollection(rows.Where(r => r.Index >= 0 && !r.IsNewRow).OrderBy(r => r.Index).Select(RowInfoFor));
            }
        }

        public new IReadOnlyList<GridViewCellInfo> SelectedCells =>
            base.SelectedCells.Cast<DataGridViewCell>().Where(c => c.RowIndex >= 0).Select(c => new GridViewCellInfo(RowInfoFor(c.OwningRow), c)).ToList();

        /// <summary>The editor of the cell being edited: a spin editor for numbers, a check box editor, a drop-down or a text box.</summary>
        public IInputEditor ActiveEditor
        {
            get
            {
                var cell = CurrentCell;
                if (cell == null) return null;
                // A check box cell gets an editor even outside edit mode, and each read makes a
                // new editor object, unlike Telerik, where ActiveEditor is null when no cell is
                // being edited and stays one object during an edit.
                if (cell is DataGridViewCheckBoxCell) return new RadCheckBoxEditor(this, cell);
                if (!IsCurrentCellInEditMode) return null;
                if (cell is DataGridViewComboBoxCell) return new RadDropDownListEditor(this, cell);
                if (cell.OwningColumn is GridViewDecimalColumn decimalColumn) return new GridSpinEditor(this, cell) { DecimalPlaces = decimalColumn.DecimalPlaces };
                if (cell.OwningColumn is GridViewDateTimeColumn) return new RadDateTimeEditor(this, cell);
                return new RadTextBoxEditor(this, cell);
            }
        }

        public bool IsInEditMode => IsCurrentCellInEditMode;

        public bool BeginEdit() => base.BeginEdit(true);

        public void BestFitColumns() => AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

        /// <summary>
        /// The mode is ignored and all cells are measured, where Telerik's mode chooses which cells
        /// (such as header or shown cells) the widths are fitted to.
        /// </summary>
        public void BestFitColumns(BestFitColumnMode mode) => BestFitColumns();

        public void BeginUpdate() => SuspendLayout();

        public void EndUpdate() => ResumeLayout(true);

        public void EndUpdate(bool performUpdate) => ResumeLayout(performUpdate);

        public void Reset()
        {
            var source = _dataSource;
            DataSource = null;
            DataSource = source;
        }

        public void Refresh(bool all) => Invalidate();

        /// <summary>The row info that stands for a DataGridView row (one per row; Mono's new row, once the user has added it, a data row's).</summary>
        internal GridViewRowInfo RowInfoFor(DataGridViewRow row)
        {
            if (_rowInfos.TryGetValue(row, out var info) && info is GridViewNewRowInfo && !row.IsNewRow) _rowInfos.Remove(row);
            return _rowInfos.GetValue(row, r => r.IsNewRow ? new GridViewNewRowInfo(this, r) : new GridViewDataRowInfo(this, r));
        }

        /// <summary>
        /// Mono's DataGridView fails (OnCellLeave, OnPaint) when the columns go under an edit, a current cell or a
        /// horizontal scroll: the edit ends (given up when the columns go while the grid commits it, so it is not
        /// committed again), the selection (while the current row stands, as Mono's own row removal does) and the
        /// current cell go and the grid is scrolled back first (Mono keeps its first shown column from its scroll
        /// bar's Scroll event only).
        /// </summary>
        internal void ClearColumns()
        {
            _columnRebuilds++;
            if (_committing || !EndEdit()) CancelEdit();
            ClearSelection();
            CurrentCell = null;
            var scrollBar = Controls.OfType<HScrollBar>().FirstOrDefault();
            if (scrollBar != null)
            {
                scrollBar.Value = 0;
                typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scrollBar, new object[] { new ScrollEventArgs(ScrollEventType.First, 0) });
            }
            base.Columns.Clear();
        }

        /// <summary>A text, decimal, date or check box column per public property the grid has no column for.</summary>
        private void GenerateColumns()
        {
            var properties = ((ITypedList)DataView).GetItemProperties(null);
            foreach (PropertyDescriptor property in properties)
            {
                if (!property.IsBrowsable) continue;
                if (Columns.Any(c => string.Equals(c.FieldName, property.Name, StringComparison.OrdinalIgnoreCase) || c.Name == property.Name)) continue;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (typeof(IList).IsAssignableFrom(type) && type != typeof(string)) continue;
                GridViewDataColumn column;
                if (type == typeof(bool)) column = new GridViewCheckBoxColumn();
                else if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) column = new GridViewDecimalColumn();
                else if (type == typeof(DateTime)) column = new GridViewDateTimeColumn();
                else if (typeof(Image).IsAssignableFrom(type)) column = new GridViewImageColumn();
                else column = new GridViewTextBoxColumn();
                column.Name = property.Name;
                column.FieldName = property.Name;
                column.HeaderText = property.DisplayName ?? property.Name;
                column.DataType = type;
                column.ReadOnly = property.IsReadOnly;
                Columns.Add(column);
            }
        }

        /// <summary>Mono's flag of a new row being edited (null elsewhere).</summary>
        private static readonly FieldInfo NewRowEditing = typeof(DataGridView).GetField("new_row_editing", BindingFlags.Instance | BindingFlags.NonPublic);

        private void ApplyAllowAddNewRow()
        {
            var allowed = _allowAddNewRow && !base.ReadOnly && (DataView == null ? base.DataSource == null : ((IBindingList)DataView).AllowNew);
            try
            {
                // Mono's grid stays "editing a new row" when adding is turned off under it (a UserAddedRow handler) and,
                // adding turned on again, would take the last data row for its new row.
                if (allowed && !AllowUserToAddRows) NewRowEditing?.SetValue(this, false);
                // The row the user added stays an ordinary row of the list (the new item is committed).
                if (!allowed && DataView != null) DataView.EndNew(DataView.Count - 1);
                AllowUserToAddRows = allowed;
            }
            catch (InvalidOperationException)
            {
            }
        }

        internal void SetColumnSort(GridViewColumn column, RadSortOrder order)
        {
            var name = column.SortPropertyName;
            var list = SortDescriptors.Where(d => d.PropertyName != name).ToList();
            if (order != RadSortOrder.None)
            {
                list.Insert(0, new SortDescriptor(name, order == RadSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending));
            }
            SortDescriptors.ReplaceAll(list);
        }

        /// <summary>A combo box column sorted by its shown text (DisplayMemberSort) sorts by that text.</summary>
        /// <summary>
        /// What a sort descriptor sorts by: the named column's field (a combo box column sorted by its
        /// shown text when DisplayMemberSort is set), or else the property of that name.
        /// </summary>
        private Func<object, object> SortKeyFor(string propertyName)
        {
            var column = Columns.FirstOrDefault(c => c.Name == propertyName);
            if (column == null || string.IsNullOrEmpty(column.FieldName)) return null;
            var field = column.FieldName;
            if (column is GridViewComboBoxColumn combo && combo.DisplayMemberSort)
                return item => combo.DisplayTextOf(ListBinding.Read(item, field));
            return item => ListBinding.Read(item, field);
        }

        private void OnViewSortRequested(string propertyName, ListSortDirection? direction)
        {
            propertyName = Columns.FirstOrDefault(c => c.FieldName == propertyName)?.Name ?? propertyName;
            SortDescriptors.ReplaceAll(direction == null ? new List<SortDescriptor>() : new List<SortDescriptor> { new SortDescriptor(propertyName, direction.Value) });
        }

        private void OnSortDescriptorsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ApplySort();
            SortChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(MasterTemplate, e.Action, e.NewItems, e.OldItems, e.PropertyName));
        }

        private void ApplySort()
        {
            if (DataView != null)
            {
                var current = CurrentRow?.DataBoundItem;
                DataView.SetSort(SortDescriptors, SortKeyFor);
                DataView.Reset();
                if (current != null)
                {
                    var index = DataView.IndexOf(current);
                    if (index >= 0 && index < base.Rows.Count) CurrentRow = RowInfoFor(base.Rows[index]);
                }
            }
            else if (SortDescriptors.Count > 0)
            {
                var first = SortDescriptors[0];
                var column = Columns.FirstOrDefault(c => c.SortPropertyName == first.PropertyName);
                if (column != null) base.Sort(column, first.Direction);
            }
            foreach (DataGridViewColumn column in base.Columns)
            {
                if (!(column is GridViewColumn gridColumn) || column.SortMode == DataGridViewColumnSortMode.NotSortable) continue;
                var descriptor = SortDescriptors.FirstOrDefault(d => d.PropertyName == gridColumn.SortPropertyName);
                column.HeaderCell.SortGlyphDirection = descriptor == null ? System.Windows.Forms.SortOrder.None
                    : descriptor.Direction == ListSortDirection.Ascending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
            }
        }

        /// <summary>A header click sorts by the column: ascending, then descending, then unsorted.</summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && base.Columns[e.ColumnIndex] is GridViewCheckBoxColumn checkColumn && checkColumn.EnableHeaderCheckBox)
            {
                ToggleHeaderCheckBox(checkColumn);
                base.OnColumnHeaderMouseClick(e);
                return;
            }
            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && base.Columns[e.ColumnIndex] is GridViewColumn column
                && column.SortMode != DataGridViewColumnSortMode.NotSortable && EnableSorting)
            {
                var order = column.SortOrder;
                column.SortOrder = order == RadSortOrder.None ? RadSortOrder.Ascending : order == RadSortOrder.Ascending ? RadSortOrder.Descending : RadSortOrder.None;
            }
            base.OnColumnHeaderMouseClick(e);
        }

        private static long CellKey(int row, int column) => ((long)row << 32) | (uint)column;

        protected override void OnPaint(PaintEventArgs e)
        {
            _rowElements.Clear();
            base.OnPaint(e);
        }

        private GridViewTableHeaderRowInfo _headerRow;

        /// <summary>The row info header cells belong to.</summary>
        internal GridViewTableHeaderRowInfo HeaderRow => _headerRow ?? (_headerRow = new GridViewTableHeaderRowInfo(this));

        internal GridRowElement RowElementFor(int rowIndex)
        {
            if (_rowElements.TryGetValue(rowIndex, out var element)) return element;
            var row = RowInfoFor(base.Rows[rowIndex]);
            var args = new GridViewCreateRowEventArgs(row, row is GridViewNewRowInfo ? typeof(GridNewRowElement) : typeof(GridDataRowElement));
            CreateRow?.Invoke(this, args);
            element = args.RowElement ?? (row is GridViewNewRowInfo ? new GridNewRowElement() : TableElement.CreateRowElement(row));
            element.Attach(this, row);
            element.UpdateInfo();
            var formatting = new RowFormattingEventArgs(element);
            if (!(row is GridViewNewRowInfo)) RowFormatting?.Invoke(this, formatting);
            ViewRowFormatting?.Invoke(this, formatting);
            _rowElements[rowIndex] = element;
            return element;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.ColumnIndex < 0) return;
            var column = base.Columns[e.ColumnIndex] as GridViewColumn;
            if (e.RowIndex < 0)
            {
                if (ViewCellFormatting != null)
                {
                    var header = new GridHeaderCellElement(column, HeaderRow, this) { Text = column?.HeaderText };
                    ViewCellFormatting(this, new CellFormattingEventArgs(header));
                }
                return;
            }
            var rowElement = RowElementFor(e.RowIndex);
            var row = rowElement.RowInfo;
            if (column is GridViewDataColumn dataColumn && !string.IsNullOrEmpty(dataColumn.FormatString) && e.Value != null && e.Value != DBNull.Value)
            {
                try
                {
                    e.Value = string.Format(CultureInfo.CurrentCulture, dataColumn.FormatString, e.Value);
                    e.FormattingApplied = true;
                }
                catch (FormatException)
                {
                }
            }
            if (column is GridViewCommandColumn commandColumn && commandColumn.UseDefaultText)
            {
                e.Value = commandColumn.DefaultText;
                e.FormattingApplied = true;
            }
            var cellElement = column is GridViewCommandColumn ? new GridCommandCellElement(column, row, this) : new GridDataCellElement(column, row, this);
            cellElement.SetValueSilently(base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, Convert.ToString(e.Value));
            var args = new CellFormattingEventArgs(cellElement);
            if (!(row is GridViewNewRowInfo)) CellFormatting?.Invoke(this, args);
            ViewCellFormatting?.Invoke(this, args);

            var back = !cellElement.BackColor.IsEmpty ? cellElement.BackColor : rowElement.BackColor;
            if (!back.IsEmpty) e.CellStyle.BackColor = back;
            var fore = !cellElement.ForeColor.IsEmpty ? cellElement.ForeColor : rowElement.ForeColor;
            if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
            if (cellElement.FontSet) e.CellStyle.Font = cellElement.Font;
            else if (rowElement.FontSet) e.CellStyle.Font = rowElement.Font;
            if (cellElement.TextChangedByHandler && !(base.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell))
            {
                e.Value = cellElement.Text;
                e.FormattingApplied = true;
            }
            var key = CellKey(e.RowIndex, e.ColumnIndex);
            if (!cellElement.Enabled || !rowElement.Enabled)
            {
                _disabledCells.Add(key);
                e.CellStyle.ForeColor = SystemColors.GrayText;
            }
            else
            {
                _disabledCells.Remove(key);
            }
            if (cellElement.Visibility != ElementVisibility.Visible || rowElement.Visibility != ElementVisibility.Visible) _hiddenCells.Add(key);
            else _hiddenCells.Remove(key);
        }

        /// <summary>The header check box ticks (or, when all are ticked, unticks) every row of its column.</summary>
        private void ToggleHeaderCheckBox(GridViewCheckBoxColumn column)
        {
            if (base.ReadOnly || column.ReadOnly) return;
            var rows = base.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            var value = !rows.All(r => r.Cells[column.Index].Value is bool on && on);
            foreach (var row in rows) row.Cells[column.Index].Value = value;
            column.HeaderChecked = value;
            InvalidateColumn(column.Index);
        }

        /// <summary>A cell whose element was hidden while formatting is painted empty; a header check box is drawn.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (!e.Handled && e.RowIndex == -1 && e.ColumnIndex >= 0 && base.Columns[e.ColumnIndex] is GridViewCheckBoxColumn headerColumn && headerColumn.EnableHeaderCheckBox)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                var glyph = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, glyph, headerColumn.HeaderChecked ? ButtonState.Checked : ButtonState.Normal);
                var textBounds = new Rectangle(glyph.Right + 3, e.CellBounds.Y, Math.Max(0, e.CellBounds.Right - glyph.Right - 6), e.CellBounds.Height);
                TextRenderer.DrawText(e.Graphics, headerColumn.HeaderText, e.CellStyle.Font ?? Font, textBounds, e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                e.Handled = true;
                return;
            }
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (_hiddenCells.Contains(CellKey(e.RowIndex, e.ColumnIndex)))
            {
                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                e.Handled = true;
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            ToggleCheckCell(e.RowIndex, e.ColumnIndex);
            var args = CellArgs(e.RowIndex, e.ColumnIndex);
            CellClick?.Invoke(this, args);
            if (base.Columns[e.ColumnIndex] is GridViewCommandColumn && !_disabledCells.Contains(CellKey(e.RowIndex, e.ColumnIndex)))
            {
                CommandCellClick?.Invoke(this, args);
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            CellDoubleClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            CellValueChanged?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
        }

        /// <summary>A column bound to a property path ("ChargeGroup.ChargeGroup", which the DataGridView leaves unbound) reads it through the row's item.</summary>
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(base.Columns[e.ColumnIndex] is GridViewDataColumn column) || !column.FieldName.Contains(".")) return;
            e.Value = ListBinding.Read(base.Rows[e.RowIndex].DataBoundItem, column.FieldName);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (_disabledCells.Contains(CellKey(e.RowIndex, e.ColumnIndex)))
            {
                e.Cancel = true;
                return;
            }
            var args = new GridViewCellCancelEventArgs(RowInfoFor(base.Rows[e.RowIndex]), base.Columns[e.ColumnIndex] as GridViewColumn, ActiveEditor);
            CellBeginEdit?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            e.Control.TextChanged -= OnEditorTextChanged;
            e.Control.TextChanged += OnEditorTextChanged;
            if (CurrentCell != null) CellEditorInitialized?.Invoke(this, CellArgs(CurrentCell.RowIndex, CurrentCell.ColumnIndex));
        }

        private void OnEditorTextChanged(object sender, EventArgs e)
        {
            if (IsCurrentCellInEditMode && IsCurrentCellDirty) ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Enter is raised when the focus comes into the grid from outside it. Mono raises it again each time the focus
        /// moves between the grid and its own editing control (a cell's edit begun or ended), where a handler that begins
        /// an edit would leave an editing control over a cell that is no longer current.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (_entered) return;
            _entered = true;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            _entered = false;
            base.OnLeave(e);
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (EditingControl != null) EditingControl.TextChanged -= OnEditorTextChanged;
            base.OnCellEndEdit(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            CellEndEdit?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
        }

        /// <summary>The value a check box is being set to while ValueChanged runs.</summary>
        internal bool? PendingCheckValue { get; private set; }

        /// <summary>
        /// A click on a check box cell (or Space on one) ticks or unticks it at once: ValueChanging
        /// (which may cancel), ValueChanged with the check box editor holding the new state, then the
        /// value is written (CellValueChanged follows).
        /// </summary>
        private void ToggleCheckCell(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0 || !(base.Columns[columnIndex] is GridViewCheckBoxColumn column)) return;
            var row = base.Rows[rowIndex];
            if (base.ReadOnly || column.ReadOnly || row.IsNewRow) return;
            if (_disabledCells.Contains(CellKey(rowIndex, columnIndex)) || _hiddenCells.Contains(CellKey(rowIndex, columnIndex))) return;
            var cell = row.Cells[columnIndex];
            var item = row.DataBoundItem;
            var old = cell.Value is bool on && on || cell.Value is CheckState state && state == CheckState.Checked;
            var changing = new ValueChangingEventArgs(old, !old);
            ValueChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            PendingCheckValue = !old;
            try
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                PendingCheckValue = null;
            }
            // A handler may have rebuilt the rows (ResetBindings): the value goes to the row of the same item.
            if (item != null) row = base.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ReferenceEquals(r.DataBoundItem, item));
            if (row == null) return;
            cell = row.Cells[column.Index];
            cell.Value = !old;
            InvalidateCell(cell);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None && CurrentCell is DataGridViewCheckBoxCell && !IsCurrentCellInEditMode)
            {
                ToggleCheckCell(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (e.Cancel || e.RowIndex < 0 || e.ColumnIndex < 0 || CellValidating == null) return;
            if (base.Rows[e.RowIndex].IsNewRow) return;
            var cell = base.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var value = IsCurrentCellInEditMode ? ParseValue(cell, e.FormattedValue) : cell.Value;
            var args = new CellValidatingEventArgs(RowInfoFor(base.Rows[e.RowIndex]), base.Columns[e.ColumnIndex] as GridViewColumn, value, cell.Value, ActiveEditor);
            CellValidating(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            base.OnCellValidated(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= base.Rows.Count) return;
            CellValidated?.Invoke(this, new CellValidatedEventArgs(RowInfoFor(base.Rows[e.RowIndex]), base.Columns[e.ColumnIndex] as GridViewColumn, base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
        }

        private static object ParseValue(DataGridViewCell cell, object formatted)
        {
            var type = Nullable.GetUnderlyingType(cell.ValueType ?? typeof(object)) ?? cell.ValueType;
            if (formatted == null || type == null || type == typeof(object) || type.IsInstanceOfType(formatted)) return formatted;
            var text = Convert.ToString(formatted, CultureInfo.CurrentCulture);
            if (string.IsNullOrWhiteSpace(text)) return null;
            try
            {
                if (type == typeof(decimal) && decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var number)) return number;
                return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            }
            catch (Exception)
            {
                return formatted;
            }
        }

        /// <summary>
        /// Leaving a cell being edited commits it first. When a handler of that commit built the columns anew, the
        /// rows Mono looked the new cell up in are gone: the grid goes to the cell at that place of the new rows, or,
        /// where there is none, stays on the cell the rebuild left current.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            var cell = CurrentCell;
            if (cell != null && IsCurrentCellInEditMode && (cell.ColumnIndex != columnIndex || cell.RowIndex != rowIndex))
            {
                var rebuilds = _columnRebuilds;
                _committing = true;
                try
                {
                    if (!EndEdit()) return false;
                }
                finally
                {
                    _committing = false;
                }
                if (rebuilds != _columnRebuilds && (columnIndex >= base.Columns.Count || rowIndex >= base.Rows.Count)) return false;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            RaiseCurrentRowChanged();
        }

        private void RaiseCurrentRowChanged()
        {
            var current = CurrentRow;
            if (ReferenceEquals(current, _lastCurrentRow)) return;
            if (current != null && _lastCurrentRow != null && current.DataBoundItem != null && ReferenceEquals(current.DataBoundItem, _lastCurrentRow.DataBoundItem))
            {
                _lastCurrentRow = current;
                return;
            }
            var old = _lastCurrentRow;
            _lastCurrentRow = current;
            // CurrentRowChanging is raised after the current row has already moved, and a Cancel
            // set by a handler is not read, unlike Telerik, where it comes first and can keep the
            // old row current.
            CurrentRowChanging?.Invoke(this, new CurrentRowChangingEventArgs(old, current));
            CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, current));
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            // Entered from the last data row, Mono's grid cancels its new row while it takes it away and enters the row
            // of the item being added as a new row again: the row is added once.
            if (_addingRow) return;
            _addingRow = true;
            try { base.OnUserAddedRow(e); }
            finally { _addingRow = false; }
            var index = e.Row.Index - 1;
            var row = index >= 0 && index < base.Rows.Count ? RowInfoFor(base.Rows[index]) : RowInfoFor(e.Row);
            var adding = new GridViewRowCancelEventArgs(row);
            // UserAddingRow comes only after the DataGridView has added the row to the list, and a
            // cancel then ends the edit with CancelEdit, where Telerik raises it before the new
            // row is committed.
            UserAddingRow?.Invoke(this, adding);
            if (adding.Cancel)
            {
                CancelEdit();
                return;
            }
            UserAddedRow?.Invoke(this, new GridViewRowEventArgs(row));
        }

        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            base.OnUserDeletingRow(e);
            if (e.Cancel) return;
            var args = new GridViewRowCancelEventArgs(RowInfoFor(e.Row));
            UserDeletingRow?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e)
        {
            base.OnUserDeletedRow(e);
            UserDeletedRow?.Invoke(this, new GridViewRowEventArgs(RowInfoFor(e.Row)));
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            _disabledCells.Clear();
            _hiddenCells.Clear();
            DataBindingComplete?.Invoke(this, new GridViewBindingCompleteEventArgs(e.ListChangedType));
            RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(MasterTemplate, Telerik.WinControls.Data.NotifyCollectionChangedAction.Reset, null, null, ""));
            RaiseCurrentRowChanged();
        }

        /// <summary>Values a cell cannot show are shown empty rather than raising an error dialog.</summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (_gridBehavior != null && _gridBehavior.ProcessKey(new KeyEventArgs(keyData))) return true;
            return base.ProcessDialogKey(keyData);
        }

        private GridViewCellEventArgs CellArgs(int rowIndex, int columnIndex)
        {
            var row = RowInfoFor(base.Rows[rowIndex]);
            return new GridViewCellEventArgs(row, base.Columns[columnIndex] as GridViewColumn, ActiveEditor);
        }
    }

    /// <summary>The grid's settings as the Designer reaches them (MasterTemplate): each is the grid's.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView _grid;
        private IViewDefinition _viewDefinition;

        internal GridViewTemplate(RadGridView grid)
        {
            _grid = grid;
        }

        public GridViewColumnCollection Columns => _grid.Columns;
        public GridViewRowCollection Rows => _grid.Rows;
        public SortDescriptorCollection SortDescriptors => _grid.SortDescriptors;
        public FilterDescriptorCollection FilterDescriptors => _grid.FilterDescriptors;
        public object DataSource { get => _grid.DataSource; set => _grid.DataSource = value; }
        public bool AllowAddNewRow { get => _grid.AllowAddNewRow; set => _grid.AllowAddNewRow = value; }
        public bool AllowDeleteRow { get => _grid.AllowDeleteRow; set => _grid.AllowDeleteRow = value; }
        public bool AllowEditRow { get => _grid.AllowEditRow; set => _grid.AllowEditRow = value; }
        public bool AutoGenerateColumns { get => _grid.AutoGenerateColumns; set => _grid.AutoGenerateColumns = value; }
        public bool AllowColumnReorder { get => _grid.AllowColumnReorder; set => _grid.AllowColumnReorder = value; }
        public bool AllowColumnResize { get => _grid.AllowColumnResize; set => _grid.AllowColumnResize = value; }
        public bool AllowRowResize { get => _grid.AllowRowResize; set => _grid.AllowRowResize = value; }
        public bool EnableGrouping { get => _grid.EnableGrouping; set => _grid.EnableGrouping = value; }
        public bool EnableSorting { get => _grid.EnableSorting; set => _grid.EnableSorting = value; }
        public bool EnableFiltering { get => _grid.EnableFiltering; set => _grid.EnableFiltering = value; }
        public bool ShowFilteringRow { get => _grid.ShowFilteringRow; set => _grid.ShowFilteringRow = value; }
        public bool ShowHeaderCellButtons { get => _grid.ShowHeaderCellButtons; set => _grid.ShowHeaderCellButtons = value; }
        public bool EnableAlternatingRowColor { get => _grid.EnableAlternatingRowColor; set => _grid.EnableAlternatingRowColor = value; }
        public bool ShowRowHeaderColumn { get => _grid.ShowRowHeaderColumn; set => _grid.ShowRowHeaderColumn = value; }
        public bool ShowColumnHeaders { get => _grid.ShowColumnHeaders; set => _grid.ShowColumnHeaders = value; }
        public bool MultiSelect { get => _grid.MultiSelect; set => _grid.MultiSelect = value; }
        public bool ReadOnly { get => _grid.ReadOnly; set => _grid.ReadOnly = value; }
        public GridViewSelectionMode SelectionMode { get => _grid.SelectionMode; set => _grid.SelectionMode = value; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => _grid.AutoSizeColumnsMode; set => _grid.AutoSizeColumnsMode = value; }
        public bool AllowDragToGroup { get => _grid.AllowDragToGroup; set => _grid.AllowDragToGroup = value; }
        /// <summary>
        /// Kept as set: this stub shows no cell or column header context menu and no column
        /// chooser, which Telerik shows while these are true.
        /// </summary>
        public bool AllowCellContextMenu { get; set; } = true;
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowColumnHeaderContextMenu { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowTotals { get; set; }
        public bool EnableCustomSorting { get => _grid.EnableCustomSorting; set => _grid.EnableCustomSorting = value; }
        public bool EnableCustomFiltering { get => _grid.EnableCustomFiltering; set => _grid.EnableCustomFiltering = value; }
        public bool AutoExpandGroups { get; set; }
        public int HorizontalScrollState { get; set; }
        public RadGridView Owner => _grid;

        /// <summary>Making the view's table element and row elements; setting it makes the grid build them anew.</summary>
        public IViewDefinition ViewDefinition
        {
            get => _viewDefinition;
            set
            {
                _viewDefinition = value;
                _grid.ResetTableElement();
            }
        }

        public void Refresh() => _grid.Invalidate();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The view of a template (what view definitions make their table element for).</summary>
    public class GridViewInfo
    {
        internal GridViewInfo(GridViewTemplate template)
        {
            ViewTemplate = template;
        }

        public GridViewTemplate ViewTemplate { get; }

        public GridViewRowCollection Rows => ViewTemplate.Owner.Rows;

        public GridViewRowInfo CurrentRow => ViewTemplate.Owner.CurrentRow;
    }

    /// <summary>
    /// The grid's data source as a sortable list: the source's objects in the order of the sort
    /// descriptors. A header click asks the grid (SortRequested) to change its descriptors; adding
    /// and removing rows goes through to the source list.
    /// </summary>
    internal sealed class GridDataView : IBindingList, ITypedList, ICancelAddNew, IDisposable
    {
        private readonly object _dataSource;
        private readonly IEnumerable _enumerable;
        private readonly IList _source;
        private readonly PropertyDescriptorCollection _properties;
        private readonly Type _itemType;
        private List<object> _view = new List<object>();
        private List<SortDescriptor> _sorts = new List<SortDescriptor>();
        private int _newIndex = -1;
        private bool _changing;

        public GridDataView(object dataSource)
        {
            _dataSource = dataSource;
            _enumerable = ListBinding.Resolve(dataSource);
            _source = _enumerable as IList;
            _properties = ListBindingHelper.GetListItemProperties(dataSource);
            _itemType = ListBindingHelper.GetListItemType(dataSource);
            if (_source is IBindingList bindingList) bindingList.ListChanged += OnSourceChanged;
            Load();
        }

        public event ListChangedEventHandler ListChanged;

        /// <summary>A header was clicked: sort by this property (null direction: unsort).</summary>
        public event Action<string, ListSortDirection?> SortRequested;

        public void Dispose()
        {
            if (_source is IBindingList bindingList) bindingList.ListChanged -= OnSourceChanged;
        }

        public void SetSort(IEnumerable<SortDescriptor> sorts, Func<string, Func<object, object>> customKey = null)
        {
            _sorts = sorts.Where(s => !string.IsNullOrEmpty(s.PropertyName)).ToList();
            _customKey = customKey ?? _customKey;
            Load();
        }

        private Func<string, Func<object, object>> _customKey;
        private List<FilterDescriptor> _filters = new List<FilterDescriptor>();

        /// <summary>Keeps only the objects every filter descriptor accepts.</summary>
        public void SetFilters(IEnumerable<FilterDescriptor> filters, Func<string, Func<object, object>> customKey = null)
        {
            _filters = filters.Where(f => !string.IsNullOrEmpty(f.PropertyName) && f.Operator != FilterOperator.None).ToList();
            _customKey = customKey ?? _customKey;
            Load();
        }

        private bool Accepts(object item)
        {
            foreach (var filter in _filters)
            {
                var key = _customKey?.Invoke(filter.PropertyName);
                var value = key != null ? key(item) : ListBinding.Read(item, filter.PropertyName);
                var text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
                var wanted = Convert.ToString(filter.Value, CultureInfo.CurrentCulture) ?? "";
                var compare = value is IComparable && filter.Value != null ? new ValueComparer().Compare(value, ConvertTo(filter.Value, value.GetType())) : string.Compare(text, wanted, StringComparison.CurrentCultureIgnoreCase);
                bool ok;
                switch (filter.Operator)
                {
                    case FilterOperator.Contains: ok = text.IndexOf(wanted, StringComparison.CurrentCultureIgnoreCase) >= 0; break;
                    case FilterOperator.NotContains: ok = text.IndexOf(wanted, StringComparison.CurrentCultureIgnoreCase) < 0; break;
                    case FilterOperator.StartsWith: ok = text.StartsWith(wanted, StringComparison.CurrentCultureIgnoreCase); break;
                    case FilterOperator.EndsWith: ok = text.EndsWith(wanted, StringComparison.CurrentCultureIgnoreCase); break;
                    // IsLike and IsNotLike drop every % and * and look for the rest anywhere in
                    // the text, so "a%c" matches "xacy" but not "abc", where Telerik reads % as a
                    // wildcard and "a%c" matches "abc".
                    case FilterOperator.IsLike: ok = text.IndexOf(wanted.Replace("%", "").Replace("*", ""), StringComparison.CurrentCultureIgnoreCase) >= 0; break;
                    case FilterOperator.IsNotLike: ok = text.IndexOf(wanted.Replace("%", "").Replace("*", ""), StringComparison.CurrentCultureIgnoreCase) < 0; break;
                    case FilterOperator.IsEqualTo: ok = compare == 0; break;
                    case FilterOperator.IsNotEqualTo: ok = compare != 0; break;
                    case FilterOperator.IsLessThan: ok = compare < 0; break;
                    case FilterOperator.IsLessThanOrEqualTo: ok = compare <= 0; break;
                    case FilterOperator.IsGreaterThan: ok = compare > 0; break;
                    case FilterOperator.IsGreaterThanOrEqualTo: ok = compare >= 0; break;
                    case FilterOperator.IsNull: ok = value == null || value == DBNull.Value; break;
                    case FilterOperator.IsNotNull: ok = value != null && value != DBNull.Value; break;
                    default: ok = true; break;
                }
                if (!ok) return false;
            }
            return true;
        }

        private static object ConvertTo(object value, Type type)
        {
            try { return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.CurrentCulture); }
            catch (Exception) { return value; }
        }

        public void Reset()
        {
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void Load()
        {
            var items = _enumerable?.Cast<object>().ToList() ?? new List<object>();
            if (_filters.Count > 0) items = items.Where(Accepts).ToList();
            if (_sorts.Count > 0)
            {
                IOrderedEnumerable<object> ordered = null;
                foreach (var sort in _sorts)
                {
                    var property = _properties.Find(sort.PropertyName, true);
                    Func<object, object> key = _customKey?.Invoke(sort.PropertyName)
                        ?? (o => property != null ? property.GetValue(o) : ListBinding.Read(o, sort.PropertyName));
                    var comparer = new ValueComparer();
                    if (ordered == null)
                        ordered = sort.Direction == ListSortDirection.Ascending ? items.OrderBy(key, comparer) : items.OrderByDescending(key, comparer);
                    else
                        ordered = sort.Direction == ListSortDirection.Ascending ? ordered.ThenBy(key, comparer) : ordered.ThenByDescending(key, comparer);
                }
                items = ordered.ToList();
            }
            _view = items;
        }

        private void OnSourceChanged(object sender, ListChangedEventArgs e)
        {
            if (_changing) return;
            // An edited object stays where it is (the rows are not re-sorted under the user's hands).
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < _source.Count)
            {
                var index = _view.IndexOf(_source[e.NewIndex]);
                if (index >= 0) ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, index));
                return;
            }
            Load();
            Reset();
        }

        public object this[int index]
        {
            get => _view[index];
            set => throw new NotSupportedException();
        }

        public int Count => _view.Count;
        public bool IsReadOnly => _source == null || _source.IsReadOnly;
        public bool IsFixedSize => _source == null || _source.IsFixedSize;
        public object SyncRoot => this;
        public bool IsSynchronized => false;

        public bool AllowNew
        {
            get
            {
                if (_source is IBindingList bindingList) return bindingList.AllowNew;
                return _source != null && !_source.IsFixedSize && !_source.IsReadOnly && _itemType != null && !_itemType.IsAbstract && _itemType.GetConstructor(Type.EmptyTypes) != null;
            }
        }

        public bool AllowEdit => true;
        public bool AllowRemove => _source != null && !_source.IsFixedSize && !_source.IsReadOnly;
        public bool SupportsChangeNotification => true;
        public bool SupportsSearching => true;
        public bool SupportsSorting => true;
        public bool IsSorted => _sorts.Count > 0;
        public PropertyDescriptor SortProperty => _sorts.Count > 0 ? _properties.Find(_sorts[0].PropertyName, true) : null;
        public ListSortDirection SortDirection => _sorts.Count > 0 ? _sorts[0].Direction : ListSortDirection.Ascending;

        public object AddNew()
        {
            object item;
            _changing = true;
            try
            {
                if (_source is IBindingList bindingList && bindingList.AllowNew)
                {
                    item = bindingList.AddNew();
                }
                else
                {
                    item = Activator.CreateInstance(_itemType);
                    _source.Add(item);
                }
            }
            finally
            {
                _changing = false;
            }
            _view.Add(item);
            _newIndex = _view.Count - 1;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, _newIndex));
            return item;
        }

        public void CancelNew(int itemIndex)
        {
            if (itemIndex != _newIndex || itemIndex < 0 || itemIndex >= _view.Count) return;
            var item = _view[itemIndex];
            _changing = true;
            try { _source.Remove(item); }
            finally { _changing = false; }
            _view.RemoveAt(itemIndex);
            _newIndex = -1;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, itemIndex));
        }

        public void EndNew(int itemIndex)
        {
            if (itemIndex == _newIndex) _newIndex = -1;
        }

        public int Add(object value)
        {
            _changing = true;
            try { _source.Add(value); }
            finally { _changing = false; }
            _view.Add(value);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, _view.Count - 1));
            return _view.Count - 1;
        }

        public void Remove(object value)
        {
            var index = _view.IndexOf(value);
            if (index >= 0) RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            var item = _view[index];
            _changing = true;
            try { _source?.Remove(item); }
            finally { _changing = false; }
            _view.RemoveAt(index);
            if (index == _newIndex) _newIndex = -1;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public void Clear()
        {
            _changing = true;
            try { _source?.Clear(); }
            finally { _changing = false; }
            _view.Clear();
            Reset();
        }

        public bool Contains(object value) => _view.Contains(value);
        public int IndexOf(object value) => _view.IndexOf(value);
        public void Insert(int index, object value) => throw new NotSupportedException();
        public void CopyTo(Array array, int index) => ((ICollection)_view).CopyTo(array, index);
        public IEnumerator GetEnumerator() => _view.GetEnumerator();

        public void AddIndex(PropertyDescriptor property)
        {
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            SortRequested?.Invoke(property.Name, direction);
        }

        public void RemoveSort()
        {
            SortRequested?.Invoke(null, null);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            for (var i = 0; i < _view.Count; i++) if (Equals(property.GetValue(_view[i]), key)) return i;
            return -1;
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => _properties;

        public string GetListName(PropertyDescriptor[] listAccessors) => _itemType?.Name ?? "";

        /// <summary>Orders values of one property: nulls first, then by IComparable, else by text.</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public int Compare(object x, object y)
            {
                if (x == null || x == DBNull.Value) return y == null || y == DBNull.Value ? 0 : -1;
                if (y == null || y == DBNull.Value) return 1;
                if (x is string sx && y is string sy) return string.Compare(sx, sy, StringComparison.CurrentCultureIgnoreCase);
                if (x is IComparable cx && x.GetType() == y.GetType()) return cx.CompareTo(y);
                return string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
