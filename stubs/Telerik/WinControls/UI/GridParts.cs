// Stand-in for Telerik UI for WinForms: the grid's event arguments, its row and cell elements (made
// fresh for each formatting pass and applied to the DataGridView's cell style), the editors that
// ActiveEditor hands out (each reads and writes the DataGridView's edited cell), the view
// definition with its table element and row layout, and the grid behaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    #region Event arguments

    public class GridViewCellEventArgsBase : EventArgs
    {
        public GridViewCellEventArgsBase(GridViewRowInfo row, GridViewColumn column, IInputEditor editor)
        {
            Row = row;
            Column = column;
            ActiveEditor = editor;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public IInputEditor ActiveEditor { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }

    public class GridViewCellEventArgs : GridViewCellEventArgsBase
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, IInputEditor editor) : base(row, column, editor)
        {
        }

        public object Value => Row != null && Column != null ? Row.Cells[Column].Value : null;
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCellCancelEventArgs : GridViewCellEventArgsBase
    {
        public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewColumn column, IInputEditor editor) : base(row, column, editor)
        {
        }

        public bool Cancel { get; set; }
    }

    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);

    public class CellValidatingEventArgs : GridViewCellCancelEventArgs
    {
        public CellValidatingEventArgs(GridViewRowInfo row, GridViewColumn column, object value, object oldValue, IInputEditor editor) : base(row, column, editor)
        {
            Value = value;
            OldValue = oldValue;
        }

        public object Value { get; }
        public object OldValue { get; }
    }

    public delegate void CellValidatingEventHandler(object sender, CellValidatingEventArgs e);

    public class CellValidatedEventArgs : GridViewCellEventArgsBase
    {
        public CellValidatedEventArgs(GridViewRowInfo row, GridViewColumn column, object value) : base(row, column, null)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public delegate void CellValidatedEventHandler(object sender, CellValidatedEventArgs e);

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cellElement)
        {
            CellElement = cellElement;
        }

        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewColumn Column => CellElement.ColumnInfo;
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class RowFormattingEventArgs : EventArgs
    {
        public RowFormattingEventArgs(GridRowElement rowElement)
        {
            RowElement = rowElement;
        }

        public GridRowElement RowElement { get; }
    }

    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);

    public class GridViewRowEventArgs : EventArgs
    {
        public GridViewRowEventArgs(GridViewRowInfo row)
        {
            Row = row;
        }

        public GridViewRowInfo Row { get; }
    }

    public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);

    public class GridViewRowCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public GridViewRowCancelEventArgs(params GridViewRowInfo[] rows)
        {
            Rows = rows;
        }

        public GridViewRowInfo[] Rows { get; }
        public GridViewRowInfo Row => Rows.Length > 0 ? Rows[0] : null;
    }

    public delegate void GridViewRowCancelEventHandler(object sender, GridViewRowCancelEventArgs e);

    public class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow)
        {
            OldRow = oldRow;
            CurrentRow = currentRow;
        }

        public GridViewRowInfo OldRow { get; }
        public GridViewRowInfo CurrentRow { get; }
    }

    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    public class CurrentRowChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public CurrentRowChangingEventArgs(GridViewRowInfo currentRow, GridViewRowInfo newRow)
        {
            CurrentRow = currentRow;
            NewRow = newRow;
        }

        public GridViewRowInfo CurrentRow { get; }
        public GridViewRowInfo NewRow { get; }
    }

    public delegate void CurrentRowChangingEventHandler(object sender, CurrentRowChangingEventArgs e);

    public class ValueChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ValueChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);

    /// <summary>A change of the grid's sort, filter or rows.</summary>
    public class GridViewCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template, NotifyCollectionChangedAction action, IList newItems, IList oldItems, string propertyName)
            : base(action, newItems, oldItems, propertyName)
        {
            GridViewTemplate = template;
        }

        public GridViewTemplate GridViewTemplate { get; }
    }

    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public class GridViewBindingCompleteEventArgs : EventArgs
    {
        public GridViewBindingCompleteEventArgs(System.ComponentModel.ListChangedType listChangedType)
        {
            ListChangedType = listChangedType;
        }

        public System.ComponentModel.ListChangedType ListChangedType { get; }
    }

    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);

    /// <summary>Lets a handler give the row element a row is shown with.</summary>
    public class GridViewCreateRowEventArgs : EventArgs
    {
        public GridViewCreateRowEventArgs(GridViewRowInfo rowInfo, Type rowType)
        {
            RowInfo = rowInfo;
            RowType = rowType;
        }

        public GridViewRowInfo RowInfo { get; }
        public Type RowType { get; set; }
        public GridRowElement RowElement { get; set; }
    }

    public delegate void GridViewCreateRowEventHandler(object sender, GridViewCreateRowEventArgs e);

    #endregion

    #region Elements

    public class RadGridViewElement : LightVisualElement
    {
    }

    /// <summary>The element a row is shown with; its colours, font, Enabled and Visibility go to the row's cells.</summary>
    public class GridRowElement : LightVisualElement
    {
        private Font _font;

        public GridViewRowInfo RowInfo { get; private set; }

        /// <summary>The row the element shows (Telerik's Data).</summary>
        public GridViewRowInfo Data => RowInfo;

        public RadGridView GridControl { get; private set; }

        public GridTableElement TableElement => GridControl?.TableElement;

        public GridViewTemplate ViewTemplate => GridControl?.MasterTemplate;

        public bool IsCurrent => RowInfo != null && RowInfo.IsCurrent;

        public bool IsSelected => RowInfo != null && RowInfo.IsSelected;

        public override Font Font
        {
            get => _font ?? base.Font;
            set { _font = value; base.Font = value; }
        }

        internal bool FontSet => _font != null;

        public override Control ElementTreeControl => GridControl;

        internal void Attach(RadGridView grid, GridViewRowInfo row)
        {
            GridControl = grid;
            RowInfo = row;
        }

        public virtual void Initialize(GridViewRowInfo rowInfo)
        {
            RowInfo = rowInfo;
        }

        /// <summary>Brings the element in line with its row; subclasses add their own state first.</summary>
        public virtual void UpdateInfo()
        {
        }

        public virtual bool IsCompatible(GridViewRowInfo data, object context) => true;
    }

    public class GridVirtualizedRowElement : GridRowElement
    {
    }

    public class GridDataRowElement : GridVirtualizedRowElement
    {
    }

    public class GridNewRowElement : GridVirtualizedRowElement
    {
    }

    public class GridFilterRowElement : GridVirtualizedRowElement
    {
    }

    public class GridTableHeaderRowElement : GridVirtualizedRowElement
    {
    }

    /// <summary>The element a cell is shown with during one formatting pass.</summary>
    public class GridCellElement : LightVisualElement
    {
        private Font _font;
        private bool _settingValue;

        public GridCellElement(GridViewColumn column, GridViewRowInfo row)
        {
            ColumnInfo = column;
            RowInfo = row;
        }

        internal GridCellElement(GridViewColumn column, GridViewRowInfo row, RadGridView grid) : this(column, row)
        {
            GridControl = grid;
        }

        public GridViewColumn ColumnInfo { get; }
        public GridViewRowInfo RowInfo { get; }
        public RadGridView GridControl { get; }
        public GridViewTemplate ViewTemplate => GridControl?.MasterTemplate;
        public GridTableElement TableElement => GridControl?.TableElement;
        public object Value { get; private set; }
        public int ColumnIndex => ColumnInfo?.Index ?? -1;
        public int RowIndex => RowInfo?.Index ?? -1;
        public bool IsCurrent => RowInfo != null && RowInfo.IsCurrent && ColumnInfo != null && ColumnInfo.IsCurrent;
        public bool IsSelected => RowInfo != null && RowInfo.IsSelected;
        public string FormatString { get; set; }

        public override Control ElementTreeControl => GridControl;

        public override Font Font
        {
            get => _font ?? base.Font;
            set { _font = value; base.Font = value; }
        }

        internal bool FontSet => _font != null;

        /// <summary>Whether a formatting handler set the text.</summary>
        internal bool TextChangedByHandler { get; private set; }

        internal void SetValueSilently(object value, string text)
        {
            _settingValue = true;
            Value = value;
            Text = text ?? "";
            _settingValue = false;
            TextChangedByHandler = false;
        }

        protected override void OnElementChanged(string propertyName)
        {
            base.OnElementChanged(propertyName);
            if (propertyName == nameof(Text) && !_settingValue) TextChangedByHandler = true;
        }

        public virtual void Initialize(GridViewColumn column, GridRowElement row)
        {
        }

        /// <summary>Brings the element in line with its cell; settings made in formatting stay.</summary>
        public virtual void UpdateInfo()
        {
        }

        public virtual void SetContent()
        {
        }
    }

    public class GridVirtualizedCellElement : GridCellElement
    {
        public GridVirtualizedCellElement(GridViewColumn column, GridViewRowInfo row) : base(column, row)
        {
        }

        internal GridVirtualizedCellElement(GridViewColumn column, GridViewRowInfo row, RadGridView grid) : base(column, row, grid)
        {
        }
    }

    public class GridDataCellElement : GridVirtualizedCellElement
    {
        public GridDataCellElement(GridViewColumn column, GridViewRowInfo row) : base(column, row)
        {
        }

        internal GridDataCellElement(GridViewColumn column, GridViewRowInfo row, RadGridView grid) : base(column, row, grid)
        {
        }
    }

    public class GridCommandCellElement : GridDataCellElement
    {
        public GridCommandCellElement(GridViewColumn column, GridViewRowInfo row) : base(column, row)
        {
        }

        internal GridCommandCellElement(GridViewColumn column, GridViewRowInfo row, RadGridView grid) : base(column, row, grid)
        {
        }
    }

    public class GridCheckBoxCellElement : GridDataCellElement
    {
        public GridCheckBoxCellElement(GridViewColumn column, GridViewRowInfo row) : base(column, row)
        {
        }
    }

    public class GridFilterCellElement : GridVirtualizedCellElement
    {
        public GridFilterCellElement(GridViewColumn column, GridViewRowInfo row) : base(column, row)
        {
        }
    }

    public class GridHeaderCellElement : GridVirtualizedCellElement
    {
        public GridHeaderCellElement(GridViewColumn column, GridViewRowInfo row) : base(column, row)
        {
        }

        internal GridHeaderCellElement(GridViewColumn column, GridViewRowInfo row, RadGridView grid) : base(column, row, grid)
        {
        }
    }

    #endregion

    #region Editors

    /// <summary>What edits a cell: its value is the edited cell's.</summary>
    public interface IInputEditor
    {
        object Value { get; set; }
        bool IsModified { get; }
        void BeginEdit();
        bool EndEdit();
    }

    public class BaseInputEditor : IInputEditor
    {
        private readonly RadGridView _grid;
        private readonly DataGridViewCell _cell;

        internal BaseInputEditor(RadGridView grid, DataGridViewCell cell)
        {
            _grid = grid;
            _cell = cell;
        }

        protected RadGridView Grid => _grid;
        protected DataGridViewCell Cell => _cell;

        /// <summary>The editor's value: what is being typed while the cell is edited, else the cell's value.</summary>
        public virtual object Value
        {
            get => _grid.IsCurrentCellInEditMode && _grid.CurrentCell == _cell ? _cell.EditedFormattedValue : _cell.Value;
            set
            {
                if (_grid.IsCurrentCellInEditMode && _grid.EditingControl != null && _grid.CurrentCell == _cell)
                    _grid.EditingControl.Text = Convert.ToString(value);
                else
                    _cell.Value = value;
            }
        }

        public bool IsModified => _grid.IsCurrentCellDirty;

        public Control EditorElement => _grid.EditingControl;

        public void BeginEdit() => _grid.BeginEdit(true);

        public bool EndEdit() => _grid.EndEdit();
    }

    public class BaseGridEditor : BaseInputEditor
    {
        internal BaseGridEditor(RadGridView grid, DataGridViewCell cell) : base(grid, cell)
        {
        }
    }

    public class RadTextBoxEditor : BaseGridEditor
    {
        internal RadTextBoxEditor(RadGridView grid, DataGridViewCell cell) : base(grid, cell)
        {
        }

        public int MaxLength
        {
            get => (EditorElement as TextBox)?.MaxLength ?? 0;
            set { if (EditorElement is TextBox box) box.MaxLength = value; }
        }

        /// <summary>
        /// Multiline is only stored in this stub and is never applied to the editing control,
        /// unlike Telerik, where setting it makes the text box editor accept several lines.
        /// </summary>
        public bool Multiline { get; set; }
    }

    /// <summary>The number editor of a decimal column; its value is a decimal.</summary>
    public class GridSpinEditor : BaseGridEditor
    {
        internal GridSpinEditor(RadGridView grid, DataGridViewCell cell) : base(grid, cell)
        {
        }

        /// <summary>
        /// DecimalPlaces, MinValue, MaxValue and Step are only stored in this stub: the value is
        /// read through the DataGridView's edited text, and nothing here rounds, clamps or steps
        /// it. In Telerik these settings govern how the spin editor shows, limits and increments
        /// its number.
        /// </summary>
        public int DecimalPlaces { get; set; } = 2;
        public decimal MinValue { get; set; } = decimal.MinValue;
        public decimal MaxValue { get; set; } = decimal.MaxValue;
        public decimal Step { get; set; } = 1;

        public override object Value
        {
            get
            {
                var value = base.Value;
                if (value is string text)
                {
                    return decimal.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out var number) ? number : (object)null;
                }
                return value;
            }
            set => base.Value = value;
        }
    }

    /// <summary>The check box of a check box cell; its value is the ToggleState being set.</summary>
    public class RadCheckBoxEditor : BaseGridEditor
    {
        internal RadCheckBoxEditor(RadGridView grid, DataGridViewCell cell) : base(grid, cell)
        {
        }

        public override object Value
        {
            get
            {
                if (Grid.PendingCheckValue.HasValue) return Grid.PendingCheckValue.Value ? Enumerations.ToggleState.On : Enumerations.ToggleState.Off;
                var value = Cell.Value;
                if (value is CheckState state) return state == CheckState.Checked ? Enumerations.ToggleState.On : state == CheckState.Unchecked ? Enumerations.ToggleState.Off : Enumerations.ToggleState.Indeterminate;
                return value is bool on && on ? Enumerations.ToggleState.On : Enumerations.ToggleState.Off;
            }
            set
            {
                Cell.Value = value is Enumerations.ToggleState toggle ? toggle == Enumerations.ToggleState.On : Convert.ToBoolean(value);
            }
        }
    }

    public class RadDropDownListEditor : BaseGridEditor
    {
        internal RadDropDownListEditor(RadGridView grid, DataGridViewCell cell) : base(grid, cell)
        {
        }
    }

    public class RadDateTimeEditor : BaseGridEditor
    {
        internal RadDateTimeEditor(RadGridView grid, DataGridViewCell cell) : base(grid, cell)
        {
        }
    }

    #endregion

    #region View definition and layout

    /// <summary>Makes a grid view's table element.</summary>
    public interface IViewDefinition
    {
        IRowView CreateViewUIElement(GridViewInfo viewInfo);
    }

    /// <summary>A view of rows (the grid's table element).</summary>
    public interface IRowView
    {
        GridViewInfo ViewInfo { get; }
        GridRowElement GetRowElement(GridViewRowInfo row);
        bool EnsureRowVisible(GridViewRowInfo row);
    }

    /// <summary>Arranges a table's rows: their heights.</summary>
    public interface IGridRowLayout
    {
        int GetRowHeight(GridViewRowInfo rowInfo);
        void Initialize(GridTableElement tableElement);
    }

    /// <summary>The plain table layout: every row as high as the table's RowHeight or its own height.</summary>
    public class TableViewRowLayout : IGridRowLayout
    {
        public GridTableElement TableElement { get; private set; }

        public virtual void Initialize(GridTableElement tableElement)
        {
            TableElement = tableElement;
        }

        public virtual int GetRowHeight(GridViewRowInfo rowInfo)
        {
            return rowInfo?.Height ?? TableElement?.RowHeight ?? 24;
        }
    }

    public class TableViewDefinition : IViewDefinition
    {
        public virtual IRowView CreateViewUIElement(GridViewInfo viewInfo)
        {
            var table = new GridTableElement();
            table.ViewInfo = viewInfo;
            table.ViewElement.RowLayout = CreateRowLayout();
            return table;
        }

        public virtual IGridRowLayout CreateRowLayout()
        {
            return new TableViewRowLayout();
        }
    }

    /// <summary>The part of a table element that holds its rows and their layout.</summary>
    public class GridTableBodyElement : LightVisualElement
    {
        private IGridRowLayout _rowLayout;

        internal GridTableElement Table { get; set; }

        public IGridRowLayout RowLayout
        {
            get => _rowLayout;
            set
            {
                _rowLayout = value;
                if (Table != null) value?.Initialize(Table);
            }
        }
    }

    /// <summary>The grid's table: row height, scrolling to a row, the row elements it shows rows with.</summary>
    public class GridTableElement : LightVisualElement, IRowView
    {
        private RadGridView _grid;
        private int _rowHeight = 22;

        public GridTableElement()
        {
            ViewElement = new GridTableBodyElement { Table = this };
        }

        public GridViewInfo ViewInfo { get; internal set; }

        public GridTableBodyElement ViewElement { get; }

        public RadGridView GridControl => _grid;

        public override Control ElementTreeControl => _grid;

        public GridViewTemplate ViewTemplate => _grid?.MasterTemplate;

        public int RowHeight
        {
            get => _grid?.RowTemplate.Height ?? _rowHeight;
            set
            {
                _rowHeight = value;
                if (_grid == null) return;
                _grid.RowTemplate.Height = value;
                foreach (DataGridViewRow row in _grid.BaseRows) row.Height = value;
            }
        }

        public int TableHeaderHeight
        {
            get => _grid?.ColumnHeadersHeight ?? 24;
            set
            {
                if (_grid == null) return;
                _grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                _grid.ColumnHeadersHeight = Math.Max(4, value);
            }
        }

        public int GroupIndent { get; set; }

        /// <summary>
        /// GroupIndent and AlternatingRowColor are only kept as values in this stub, and nothing
        /// here indents or paints rows with them, whereas Telerik's table element uses them in its
        /// own layout and row painting.
        /// </summary>
        public Color AlternatingRowColor { get; set; }

        internal void Attach(RadGridView grid)
        {
            _grid = grid;
            ViewInfo = ViewInfo ?? grid.MasterView;
            ViewElement.Table = this;
            ViewElement.RowLayout?.Initialize(this);
        }

        /// <summary>Makes the element a data row is shown with.</summary>
        public virtual GridRowElement CreateRowElement(GridViewRowInfo row)
        {
            return new GridDataRowElement();
        }

        public GridRowElement GetRowElement(GridViewRowInfo row)
        {
            if (_grid == null || row == null || row.Index < 0) return null;
            return _grid.RowElementFor(row.Index);
        }

        public bool EnsureRowVisible(GridViewRowInfo row)
        {
            row?.EnsureVisible();
            return row != null;
        }

        public void ScrollToRow(GridViewRowInfo row) => row?.EnsureVisible();

        public void ScrollToRow(int rowIndex)
        {
            if (_grid != null && rowIndex >= 0 && rowIndex < _grid.Rows.Count) _grid.Rows[rowIndex].EnsureVisible();
        }

        public void ScrollToColumn(GridViewColumn column)
        {
            if (_grid != null && column != null && column.Visible && !column.Frozen) _grid.FirstDisplayedScrollingColumnIndex = column.Index;
        }

        /// <summary>Shows the rows again (formatting runs anew).</summary>
        public void Update(GridUINotifyAction action)
        {
            _grid?.Invalidate();
        }

        public void Update(GridUINotifyAction action, params GridViewRowInfo[] rows)
        {
            _grid?.Invalidate();
        }

        public void InvalidateMeasure(bool recursive)
        {
            _grid?.Invalidate();
        }
    }

    #endregion

    #region Behaviour

    /// <summary>Handles the grid's keys before the grid does.</summary>
    public interface IGridBehavior
    {
        void Initialize(RadGridView gridView);
        bool ProcessKey(KeyEventArgs keys);
    }

    /// <summary>The grid's own key handling: nothing added to the DataGridView's.</summary>
    public class BaseGridBehavior : IGridBehavior
    {
        public RadGridView GridControl { get; private set; }

        public virtual void Initialize(RadGridView gridView)
        {
            GridControl = gridView;
        }

        /// <summary>
        /// ProcessKey in this stub always returns false, so every key is left to the DataGridView's
        /// own handling. Telerik's BaseGridBehavior handles navigation and editing keys itself and
        /// returns whether it did.
        /// </summary>
        public virtual bool ProcessKey(KeyEventArgs keys)
        {
            return false;
        }

        /// <summary>
        /// The mouse handlers in this stub always return false and do nothing, leaving clicks,
        /// drags and selection to the DataGridView, unlike Telerik's behaviour, which handles these
        /// mouse actions itself.
        /// </summary>
        public virtual bool OnMouseDown(MouseEventArgs e) => false;

        public virtual bool OnMouseUp(MouseEventArgs e) => false;

        public virtual bool OnMouseMove(MouseEventArgs e) => false;
    }

    #endregion
}
