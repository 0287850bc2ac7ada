// Stand-in for Telerik UI for WinForms: the grid's rows and cells. A GridViewRowInfo stands for one
// DataGridViewRow (one wrapper per row, kept by the grid) and a GridViewCellInfo for one cell; their
// Value, DataBoundItem, selection and current state are the DataGridView's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewRowInfo
    {
        internal GridViewRowInfo(RadGridView grid, DataGridViewRow row)
        {
            GridControl = grid;
            BaseRow = row;
            Cells = new GridViewCellInfoCollection(this);
        }

        internal DataGridViewRow BaseRow { get; }

        public RadGridView GridControl { get; }

        public GridViewTemplate ViewTemplate => GridControl.MasterTemplate;

        public GridViewInfo ViewInfo => GridControl.MasterView;

        public GridViewCellInfoCollection Cells { get; }

        public object DataBoundItem => BaseRow.DataBoundItem;

        /// <summary>The row's place among the grid's rows (the new row is not counted).</summary>
        public int Index => BaseRow.Index;

        public bool IsSelected
        {
            get => BaseRow.Selected || (GridControl.BaseSelectionMode != DataGridViewSelectionMode.FullRowSelect && BaseRow.Cells.Cast<DataGridViewCell>().Any(c => c.Selected));
            set => BaseRow.Selected = value;
        }

        public bool IsCurrent
        {
            get => GridControl.CurrentCell?.RowIndex == BaseRow.Index && BaseRow.Index >= 0;
            set { if (value) GridControl.CurrentRow = this; }
        }

        public bool IsVisible
        {
            get => BaseRow.Visible;
            set
            {
                try { BaseRow.Visible = value; }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// IsExpanded is only stored in this stub and shows or hides nothing, unlike Telerik, where
        /// expanding a row of a hierarchical grid shows its child rows.
        /// </summary>
        public bool IsExpanded { get; set; }

        public bool IsEditable => !BaseRow.ReadOnly && !GridControl.ReadOnly;

        public int Height
        {
            get => BaseRow.Height;
            set => BaseRow.Height = Math.Max(BaseRow.MinimumHeight, value);
        }

        public int MinHeight { get => BaseRow.MinimumHeight; set => BaseRow.MinimumHeight = value; }

        public object Tag { get => BaseRow.Tag; set => BaseRow.Tag = value; }

        public string ErrorText { get => BaseRow.ErrorText; set => BaseRow.ErrorText = value; }

        public GridViewRowInfo Parent => null;

        public void EnsureVisible()
        {
            if (BaseRow.Index < 0 || !BaseRow.Visible) return;
            if (!BaseRow.Displayed || (BaseRow.State & DataGridViewElementStates.Displayed) == 0)
            {
                try { GridControl.FirstDisplayedScrollingRowIndex = BaseRow.Index; }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// The expandParentRows argument is ignored here, since the stub has no row hierarchy; in
        /// Telerik, true also expands the row's parent rows before scrolling to it.
        /// </summary>
        public void EnsureVisible(bool expandParentRows) => EnsureVisible();

        /// <summary>Removes the row (and its object from a data source that allows it).</summary>
        public void Delete()
        {
            GridControl.Rows.Remove(this);
        }

        public void InvalidateRow()
        {
            if (BaseRow.Index >= 0) GridControl.InvalidateRow(BaseRow.Index);
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(RadGridView grid, DataGridViewRow row) : base(grid, row)
        {
        }
    }

    /// <summary>The grid's row for adding a new record (the DataGridView's new row).</summary>
    public class GridViewNewRowInfo : GridViewDataRowInfo
    {
        internal GridViewNewRowInfo(RadGridView grid, DataGridViewRow row) : base(grid, row)
        {
        }
    }

    /// <summary>The header row (its cells are the column headers); it has no bound object.</summary>
    public class GridViewTableHeaderRowInfo : GridViewRowInfo
    {
        /// <summary>
        /// In this stub the header row wraps a new DataGridViewRow that belongs to no grid, so its
        /// Index is -1, its Cells collection is empty and IsCurrent is always false, unlike
        /// Telerik, whose header row has a cell for each column.
        /// </summary>
        internal GridViewTableHeaderRowInfo(RadGridView grid) : base(grid, new DataGridViewRow())
        {
        }
    }

    public class GridViewFilteringRowInfo : GridViewRowInfo
    {
        internal GridViewFilteringRowInfo(RadGridView grid, DataGridViewRow row) : base(grid, row)
        {
        }
    }

    public class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, DataGridViewCell cell)
        {
            RowInfo = row;
            BaseCell = cell;
        }

        internal DataGridViewCell BaseCell { get; }

        public GridViewRowInfo RowInfo { get; }

        public GridViewColumn ColumnInfo => BaseCell.OwningColumn as GridViewColumn;

        public object Value
        {
            get => BaseCell.Value;
            set
            {
                BaseCell.Value = value;
                RowInfo.GridControl.InvalidateCell(BaseCell);
            }
        }

        public string FormattedValue => Convert.ToString(BaseCell.FormattedValue);

        public bool ReadOnly { get => BaseCell.ReadOnly; set => BaseCell.ReadOnly = value; }

        public bool IsSelected { get => BaseCell.Selected; set => BaseCell.Selected = value; }

        public string ErrorText { get => BaseCell.ErrorText; set => BaseCell.ErrorText = value; }

        public object Tag { get => BaseCell.Tag; set => BaseCell.Tag = value; }

        public string ToolTipText { get => BaseCell.ToolTipText; set => BaseCell.ToolTipText = value; }

        public GridViewCellStyle Style => new GridViewCellStyle(BaseCell);

        public void BeginEdit()
        {
            var grid = RowInfo.GridControl;
            grid.CurrentCell = BaseCell;
            grid.BeginEdit(true);
        }

        public void EnsureVisible() => RowInfo.EnsureVisible();
    }

    /// <summary>A cell's own colours and font.</summary>
    public class GridViewCellStyle
    {
        private readonly DataGridViewCell _cell;

        internal GridViewCellStyle(DataGridViewCell cell)
        {
            _cell = cell;
        }

        /// <summary>
        /// In this stub BackColor and ForeColor go straight to the DataGridView cell's style
        /// whatever DrawFill and CustomizeFill hold, and those two flags and GradientStyle are only
        /// stored and change nothing on screen; in Telerik a custom BackColor shows only once
        /// CustomizeFill (and DrawFill) is true.
        /// </summary>
        public System.Drawing.Color BackColor { get => _cell.Style.BackColor; set => _cell.Style.BackColor = value; }
        public System.Drawing.Color ForeColor { get => _cell.Style.ForeColor; set => _cell.Style.ForeColor = value; }
        public System.Drawing.Font Font { get => _cell.Style.Font; set => _cell.Style.Font = value; }
        public bool DrawFill { get; set; }
        public bool CustomizeFill { get; set; }
        public GradientStyles GradientStyle { get; set; }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo _row;

        internal GridViewCellInfoCollection(GridViewRowInfo row)
        {
            _row = row;
        }

        public int Count => _row.BaseRow.Cells.Count;

        public GridViewCellInfo this[int index] => new GridViewCellInfo(_row, _row.BaseRow.Cells[index]);

        /// <summary>The cell of the column with this Name (or, failing that, this FieldName).</summary>
        public GridViewCellInfo this[string name]
        {
            get
            {
                var column = _row.GridControl.Columns[name]
                    ?? _row.GridControl.Columns.FirstOrDefault(c => string.Equals(c.FieldName, name, StringComparison.OrdinalIgnoreCase));
                if (column == null) throw new ArgumentException("No column named " + name, nameof(name));
                return new GridViewCellInfo(_row, _row.BaseRow.Cells[column.Index]);
            }
        }

        public GridViewCellInfo this[GridViewColumn column] => new GridViewCellInfo(_row, _row.BaseRow.Cells[column.Index]);

        public IEnumerator<GridViewCellInfo> GetEnumerator()
        {
            for (var i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The grid's data rows in order (the new row is left out).</summary>
    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView _grid;

        internal GridViewRowCollection(RadGridView grid)
        {
            _grid = grid;
        }

        private DataGridViewRowCollection Base => _grid.BaseRows;

        public int Count => Base.Count - (_grid.AllowUserToAddRows && Base.Count > 0 && Base[Base.Count - 1].IsNewRow ? 1 : 0);

        public GridViewRowInfo this[int index]
        {
            get
            {
                if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException(nameof(index));
                return _grid.RowInfoFor(Base[index]);
            }
        }

        /// <summary>Adds an unbound row with these cell values.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            var index = Base.Add(values);
            return _grid.RowInfoFor(Base[index]);
        }

        public GridViewDataRowInfo AddNew()
        {
            if (_grid.DataView != null)
            {
                _grid.DataView.AddNew();
                _grid.DataView.EndNew(_grid.DataView.Count - 1);
                return (GridViewDataRowInfo)this[Count - 1];
            }
            var index = Base.Add();
            return (GridViewDataRowInfo)_grid.RowInfoFor(Base[index]);
        }

        public void Insert(int index, GridViewRowInfo row)
        {
            Base.Insert(index, row.BaseRow);
        }

        public bool Remove(GridViewRowInfo row)
        {
            if (row == null || row.BaseRow.Index < 0 || row.BaseRow.IsNewRow) return false;
            if (_grid.DataView != null)
            {
                _grid.DataView.RemoveAt(row.BaseRow.Index);
            }
            else
            {
                Base.Remove(row.BaseRow);
            }
            return true;
        }

        public void RemoveAt(int index) => Remove(this[index]);

        public void Clear()
        {
            if (_grid.DataView != null) _grid.DataSource = null;
            else Base.Clear();
        }

        public int IndexOf(GridViewRowInfo row) => row?.BaseRow.Index ?? -1;

        public bool Contains(GridViewRowInfo row) => row != null && row.GridControl == _grid && row.BaseRow.Index >= 0;

        public GridViewRowInfo[] ToArray() => this.ToList().ToArray();

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            var count = Count;
            for (var i = 0; i < count; i++) yield return _grid.RowInfoFor(Base[i]);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The selected rows, in row order.</summary>
    public class GridViewSelectedRowsCollection : IReadOnlyList<GridViewRowInfo>
    {
        private readonly List<GridViewRowInfo> _rows;

        internal GridViewSelectedRowsCollection(IEnumerable<GridViewRowInfo> rows)
        {
            _rows = rows.ToList();
        }

        public int Count => _rows.Count;

        public GridViewRowInfo this[int index] => _rows[index];

        public bool Contains(GridViewRowInfo row) => _rows.Contains(row);

        public IEnumerator<GridViewRowInfo> GetEnumerator() => _rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
