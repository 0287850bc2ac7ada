// Stand-in for Telerik UI for WinForms: the grid's columns. Each is a DataGridViewColumn with the
// cell type that does its job (text, check box, combo box, button); the Telerik names map onto the
// DataGridView's: FieldName is DataPropertyName, IsVisible is Visible, IsPinned is Frozen,
// TextAlignment and WrapText are the default cell style's, FormatString ("{0:C}") formats the value (a decimal
// column reads that text back; a combo box column shows DisplayMember and stores ValueMember).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum RadSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum PinnedColumnPosition
    {
        None,
        Left,
        Right
    }

    public enum EditMode
    {
        OnValueChange,
        OnValidate,
        BeginEdit
    }

    public enum BestFitColumnMode
    {
        None,
        DisplayedCells,
        DisplayedDataCells,
        HeaderCells,
        FilterCells,
        SummaryRowCells,
        SystemCells,
        AllCells
    }

    public class GridViewColumn : DataGridViewColumn
    {
        private ContentAlignment _textAlignment = ContentAlignment.MiddleLeft;
        private RadSortOrder _sortOrder;

        public GridViewColumn() : this(new DataGridViewTextBoxCell())
        {
        }

        protected GridViewColumn(DataGridViewCell cellTemplate) : base(cellTemplate)
        {
            SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        public RadGridView GridControl => DataGridView as RadGridView;

        public GridViewTemplate OwnerTemplate => GridControl?.MasterTemplate;

        public bool IsVisible { get => Visible; set => Visible = value; }

        public bool IsPinned { get => Frozen; set => Frozen = value; }

        public PinnedColumnPosition PinPosition
        {
            get => Frozen ? PinnedColumnPosition.Left : PinnedColumnPosition.None;
            // Right pins the column just as Left does in this stub, and a pinned column always
            // reads back as Left, whereas Telerik pins a Right column to the grid's right edge.
            set => Frozen = value != PinnedColumnPosition.None;
        }

        public int MinWidth { get => MinimumWidth; set => MinimumWidth = Math.Max(2, value); }

        /// <summary>
        /// This stub only stores this value and never applies it, whereas Telerik keeps the column
        /// from growing wider than MaxWidth.
        /// </summary>
        public int MaxWidth { get; set; }

        public bool AllowSort
        {
            get => SortMode != DataGridViewColumnSortMode.NotSortable;
            set => SortMode = value ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
        }

        public bool AllowResize { get => Resizable != DataGridViewTriState.False; set => Resizable = value ? DataGridViewTriState.True : DataGridViewTriState.False; }

        /// <summary>
        /// This stub only stores AllowReorder, AllowFiltering, AllowGroup and AllowHide, and none
        /// of them affects the DataGridView. In Telerik, turning one off stops the user from
        /// dragging, filtering, grouping by or hiding the column.
        /// </summary>
        public bool AllowReorder { get; set; } = true;
        public bool AllowFiltering { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool VisibleInColumnChooser { get; set; } = true;
        public bool DisableHTMLRendering { get; set; } = true;
        public bool IsCurrent => DataGridView?.CurrentCell?.OwningColumn == this;
        public BestFitColumnMode AutoSizeMode { get; set; }
        public bool StretchVertically { get; set; }
        public ContentAlignment HeaderTextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public Image HeaderImage { get; set; }

        public ContentAlignment TextAlignment
        {
            get => _textAlignment;
            set
            {
                _textAlignment = value;
                DefaultCellStyle.Alignment = ToCellAlignment(value);
            }
        }

        public bool WrapText
        {
            get => DefaultCellStyle.WrapMode == DataGridViewTriState.True;
            set => DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False;
        }

        /// <summary>The sort of this column: setting it replaces the grid's sort descriptors for the column.</summary>
        public RadSortOrder SortOrder
        {
            get
            {
                var descriptor = GridControl?.SortDescriptors.FirstOrDefault(d => d.PropertyName == SortPropertyName);
                if (GridControl == null) return _sortOrder;
                return descriptor == null ? RadSortOrder.None : descriptor.Direction == ListSortDirection.Ascending ? RadSortOrder.Ascending : RadSortOrder.Descending;
            }
            set
            {
                _sortOrder = value;
                GridControl?.SetColumnSort(this, value);
            }
        }

        /// <summary>Sort descriptors name a column by its Name (Telerik's unique name).</summary>
        internal string SortPropertyName => string.IsNullOrEmpty(Name) ? DataPropertyName : Name;

        /// <summary>Sorts the grid by this column; without multiSort the other sorts are dropped.</summary>
        public void Sort(RadSortOrder sortOrder, bool multiSortMode)
        {
            var grid = GridControl;
            if (grid == null) { _sortOrder = sortOrder; return; }
            if (!multiSortMode)
            {
                grid.SortDescriptors.ReplaceAll(sortOrder == RadSortOrder.None
                    ? new List<Telerik.WinControls.Data.SortDescriptor>()
                    : new List<Telerik.WinControls.Data.SortDescriptor> { new Telerik.WinControls.Data.SortDescriptor(SortPropertyName, sortOrder == RadSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending) });
            }
            else
            {
                SortOrder = sortOrder;
            }
        }

        public void BestFit()
        {
            DataGridView?.AutoResizeColumn(Index, DataGridViewAutoSizeColumnMode.AllCells);
        }

        internal static DataGridViewContentAlignment ToCellAlignment(ContentAlignment alignment)
        {
            switch (alignment)
            {
                case ContentAlignment.TopLeft: return DataGridViewContentAlignment.TopLeft;
                case ContentAlignment.TopCenter: return DataGridViewContentAlignment.TopCenter;
                case ContentAlignment.TopRight: return DataGridViewContentAlignment.TopRight;
                case ContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
                case ContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
                case ContentAlignment.BottomLeft: return DataGridViewContentAlignment.BottomLeft;
                case ContentAlignment.BottomCenter: return DataGridViewContentAlignment.BottomCenter;
                case ContentAlignment.BottomRight: return DataGridViewContentAlignment.BottomRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        private string _formatString = "";

        public GridViewDataColumn()
        {
        }

        public GridViewDataColumn(string fieldName) : this()
        {
            FieldName = fieldName;
            Name = fieldName;
            HeaderText = fieldName;
        }

        public GridViewDataColumn(string uniqueName, string fieldName) : this()
        {
            Name = uniqueName;
            FieldName = fieldName;
            HeaderText = uniqueName;
        }

        protected GridViewDataColumn(DataGridViewCell cellTemplate) : base(cellTemplate)
        {
        }

        public string FieldName { get => DataPropertyName; set => DataPropertyName = value ?? ""; }

        /// <summary>A composite format such as "{0:C}" or "{0:d}" the value is shown with.</summary>
        public string FormatString
        {
            get => _formatString;
            set => _formatString = value ?? "";
        }

        public Type DataType { get; set; }

        public string NullValue { get; set; }

        public bool EnableExpressionEditor { get; set; }

        /// <summary>
        /// This stub only stores the expression, whereas Telerik computes the value of a column
        /// that has an Expression from the row's other fields.
        /// </summary>
        public string Expression { get; set; }

        public string ExcelExportType { get; set; }

        public object DataSourceNullValue { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn()
        {
        }

        public GridViewTextBoxColumn(string fieldName) : base(fieldName)
        {
        }

        public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName)
        {
        }

        /// <summary>
        /// This stub only stores MaxLength, Multiline, AcceptsReturn, AcceptsTab and
        /// CharacterCasing, and none of them reaches the cell's editor, whereas Telerik's text box
        /// editor applies them.
        /// </summary>
        public int MaxLength { get; set; }

        public bool Multiline { get; set; }

        public bool AcceptsReturn { get; set; }

        public bool AcceptsTab { get; set; }

        public CharacterCasing CharacterCasing { get; set; }
    }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() : base(new GridDecimalCell())
        {
            TextAlignment = ContentAlignment.MiddleRight;
            DataType = typeof(decimal);
        }

        public GridViewDecimalColumn(string fieldName) : this()
        {
            FieldName = fieldName;
            Name = fieldName;
            HeaderText = fieldName;
        }

        public GridViewDecimalColumn(string uniqueName, string fieldName) : this()
        {
            Name = uniqueName;
            FieldName = fieldName;
            HeaderText = uniqueName;
        }

        public int DecimalPlaces { get; set; } = 2;
        public decimal Minimum { get; set; } = decimal.MinValue;
        public decimal Maximum { get; set; } = decimal.MaxValue;
        /// <summary>
        /// This stub only stores Step and ShowUpDownButtons, and the cell is edited as plain text,
        /// unlike Telerik's spin editor with its up and down buttons.
        /// </summary>
        public decimal Step { get; set; } = 1;
        public bool ShowUpDownButtons { get; set; } = true;
        public bool ThousandsSeparator { get; set; }
    }

    /// <summary>
    /// A decimal column's cell: the text it shows (its FormatString, "{0:C}" gives "$80.00") is read back as a number,
    /// kept within the column's Minimum and Maximum and rounded to its DecimalPlaces, as the decimal editor keeps it,
    /// of the cell's type or, where that is object, of the bound property's type (an int? column gets an int).
    /// </summary>
    internal class GridDecimalCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            var type = ValueType == null || ValueType == typeof(object) ? BoundType() ?? typeof(decimal) : ValueType;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (formattedValue is string text && decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var number))
            {
                if (OwningColumn is GridViewDecimalColumn column)
                    number = Math.Round(Math.Min(column.Maximum, Math.Max(column.Minimum, number)), column.DecimalPlaces, MidpointRounding.AwayFromZero);
                return Convert.ChangeType(number, type, CultureInfo.CurrentCulture);
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        private Type BoundType() => (DataGridView as RadGridView)?.DataView?.GetItemProperties(null).Find(OwningColumn?.DataPropertyName ?? "", true)?.PropertyType;
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        private DateTimePickerFormat _format = DateTimePickerFormat.Short;
        private string _customFormat;

        public GridViewDateTimeColumn()
        {
            DataType = typeof(DateTime);
            DefaultCellStyle.Format = "d";
        }

        public GridViewDateTimeColumn(string fieldName) : this()
        {
            FieldName = fieldName;
            Name = fieldName;
            HeaderText = fieldName;
        }

        public DateTimePickerFormat Format
        {
            get => _format;
            set { _format = value; ApplyFormat(); }
        }

        public string CustomFormat
        {
            get => _customFormat;
            set { _customFormat = value; ApplyFormat(); }
        }

        /// <summary>
        /// This stub only stores MinValue and MaxValue, and the cell is edited as plain text,
        /// whereas Telerik edits the date with a picker that is kept within these bounds.
        /// </summary>
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public DateTimeKind DateTimeKind { get; set; }

        private void ApplyFormat()
        {
            DefaultCellStyle.Format = _format == DateTimePickerFormat.Long ? "D"
                : _format == DateTimePickerFormat.Time ? "T"
                : _format == DateTimePickerFormat.Custom ? _customFormat ?? "g"
                : "d";
        }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        private bool _readOnly;

        /// <summary>The grid toggles the cells itself (see RadGridView), so the DataGridView's own editing is off.</summary>
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxCell())
        {
            DataType = typeof(bool);
            base.ReadOnly = true;
        }

        /// <summary>Whether the user may not tick the cells.</summary>
        public new bool ReadOnly
        {
            get => _readOnly;
            set { _readOnly = value; base.ReadOnly = true; }
        }

        public GridViewCheckBoxColumn(string fieldName) : this()
        {
            FieldName = fieldName;
            Name = fieldName;
            HeaderText = fieldName;
        }

        public GridViewCheckBoxColumn(string uniqueName, string fieldName) : this()
        {
            Name = uniqueName;
            FieldName = fieldName;
            HeaderText = uniqueName;
        }

        /// <summary>OnValueChange (how the grid works here) commits a tick at once.</summary>
        public EditMode EditMode { get; set; } = EditMode.OnValueChange;

        /// <summary>Shows a check box in the header that ticks or unticks every row.</summary>
        public bool EnableHeaderCheckBox
        {
            get => _enableHeaderCheckBox;
            set
            {
                _enableHeaderCheckBox = value;
            }
        }

        private bool _enableHeaderCheckBox;

        internal bool HeaderChecked { get; set; }

        public bool ThreeState
        {
            get => ((DataGridViewCheckBoxCell)CellTemplate).ThreeState;
            set => ((DataGridViewCheckBoxCell)CellTemplate).ThreeState = value;
        }
    }

    /// <summary>A column whose cells pick from DataSource; DisplayMember is shown, ValueMember stored.</summary>
    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() : base(new GridComboBoxCell())
        {
            ((DataGridViewComboBoxCell)CellTemplate).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
        }

        public GridViewComboBoxColumn(string fieldName) : this()
        {
            FieldName = fieldName;
            Name = fieldName;
            HeaderText = fieldName;
        }

        private DataGridViewComboBoxCell Template => (DataGridViewComboBoxCell)CellTemplate;

        /// <summary>The choices: any list or sequence (a sequence is read into a list).</summary>
        public object DataSource
        {
            get => Template.DataSource;
            set => Template.DataSource = value == null || value is IList || value is IListSource ? value : (value as IEnumerable)?.Cast<object>().ToList();
        }

        /// <summary>The shown text of a value: the DisplayMember of the choice whose ValueMember is the value.</summary>
        internal object DisplayTextOf(object value)
        {
            var list = ListBinding.Resolve(DataSource);
            if (list == null || value == null) return value;
            foreach (var choice in list)
            {
                if (Equals(ListBinding.Read(choice, ValueMember), value)) return ListBinding.Read(choice, DisplayMember);
            }
            return null;
        }

        /// <summary>The value of a shown text: the ValueMember of the choice whose DisplayMember is the text.</summary>
        internal object ValueOf(string text)
        {
            foreach (var choice in ListBinding.Resolve(DataSource))
            {
                if (Convert.ToString(ListBinding.Read(choice, DisplayMember)) == text) return ListBinding.Read(choice, ValueMember);
            }
            return null;
        }

        public string DisplayMember { get => Template.DisplayMember; set => Template.DisplayMember = value; }
        public string ValueMember { get => Template.ValueMember; set => Template.ValueMember = value; }
        public RadDropDownStyle DropDownStyle { get; set; } = RadDropDownStyle.DropDownList;
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public bool SyncSelectionWithText { get; set; }
        public bool DisplayMemberSort { get; set; }
        public SortStyle SortStyle { get; set; }
    }

    /// <summary>
    /// A combo box column's cell. Mono's shows the value itself and takes the chosen text as the value: this one
    /// shows the column's DisplayTextOf the value, starts its editor on that choice and stores the ValueOf the text chosen.
    /// </summary>
    internal class GridComboBoxCell : DataGridViewComboBoxCell
    {
        private GridViewComboBoxColumn Column => DataSource == null ? null : OwningColumn as GridViewComboBoxColumn;

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return base.GetFormattedValue(Column == null ? value : Column.DisplayTextOf(value), rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (Column != null && DataGridView.EditingControl is ComboBox box) box.SelectedIndex = box.FindStringExact(Convert.ToString(initialFormattedValue));
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return Column == null ? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter) : Column.ValueOf(formattedValue as string);
        }
    }

    public class GridViewLookUpColumn : GridViewComboBoxColumn
    {
    }

    /// <summary>A button column; clicking a button raises the grid's CommandCellClick.</summary>
    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() : base(new DataGridViewButtonCell())
        {
        }

        public GridViewCommandColumn(string uniqueName) : this()
        {
            Name = uniqueName;
            HeaderText = uniqueName;
        }

        /// <summary>The caption every button shows when UseDefaultText is set (else the cell's value).</summary>
        public string DefaultText { get; set; }

        public bool UseDefaultText { get; set; }

        public Image Image { get; set; }

        public ContentAlignment ImageAlignment { get; set; }
    }

    public class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() : base(new DataGridViewImageCell())
        {
        }

        public ContentAlignment ImageLayout { get; set; }
    }

    /// <summary>
    /// This stub is a plain text box column, whereas Telerik shows these cells as clickable links.
    /// </summary>
    public class GridViewHyperlinkColumn : GridViewTextBoxColumn
    {
    }

    public class GridViewMaskBoxColumn : GridViewTextBoxColumn
    {
        /// <summary>
        /// This stub only stores the mask, and the cells take any text, whereas Telerik's masked
        /// editor applies Mask to what the user types.
        /// </summary>
        public string Mask { get; set; }
        public MaskType MaskType { get; set; }
    }

    /// <summary>The grid's columns (the DataGridView's), looked up by index or Name, typed as Telerik columns.</summary>
    public class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        private readonly RadGridView _grid;

        internal GridViewColumnCollection(RadGridView grid)
        {
            _grid = grid;
        }

        private DataGridViewColumnCollection Base => _grid.BaseColumns;

        public int Count => Base.Count;

        public GridViewDataColumn this[int index] => Base[index] as GridViewDataColumn;

        public GridViewDataColumn this[string name]
        {
            get
            {
                if (string.IsNullOrEmpty(name)) return null;
                foreach (DataGridViewColumn column in Base)
                {
                    if (string.Equals(column.Name, name, StringComparison.Ordinal)) return column as GridViewDataColumn;
                }
                foreach (DataGridViewColumn column in Base)
                {
                    if (string.Equals(column.Name, name, StringComparison.OrdinalIgnoreCase)) return column as GridViewDataColumn;
                }
                return null;
            }
        }

        public void Add(GridViewDataColumn column)
        {
            if (string.IsNullOrEmpty(column.Name)) column.Name = string.IsNullOrEmpty(column.FieldName) ? "column" + (Count + 1) : column.FieldName;
            Base.Add(column);
        }

        public GridViewTextBoxColumn Add(string name)
        {
            var column = new GridViewTextBoxColumn(name, name);
            Add(column);
            return column;
        }

        public GridViewTextBoxColumn Add(string name, string headerText)
        {
            var column = new GridViewTextBoxColumn(name, name) { HeaderText = headerText };
            Add(column);
            return column;
        }

        public GridViewTextBoxColumn Add(string name, string headerText, string fieldName)
        {
            var column = new GridViewTextBoxColumn(name, fieldName) { HeaderText = headerText };
            Add(column);
            return column;
        }

        public void AddRange(params GridViewDataColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        public void Insert(int index, GridViewDataColumn column)
        {
            Base.Insert(index, column);
        }

        public bool Remove(GridViewDataColumn column)
        {
            if (column == null || !Base.Contains(column)) return false;
            Base.Remove(column);
            return true;
        }

        public bool Remove(string name) => Remove(this[name]);

        public void RemoveAt(int index) => Base.RemoveAt(index);

        public void Clear()
        {
            _grid.ClearColumns();
        }

        public bool Contains(string name) => this[name] != null;

        public bool Contains(GridViewDataColumn column) => Base.Contains(column);

        public int IndexOf(GridViewDataColumn column) => Base.IndexOf(column);

        public int IndexOf(string name) => this[name]?.Index ?? -1;

        /// <summary>Moves the column shown at oldIndex so that it is shown at newIndex.</summary>
        public void Move(int oldIndex, int newIndex)
        {
            // This stub changes only DisplayIndex, so the column keeps its Index and its place in
            // this collection, whereas Telerik's Move changes the order of the collection itself.
            if (oldIndex < 0 || oldIndex >= Count || newIndex < 0 || newIndex >= Count) return;
            var ordered = Base.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            var column = Base[oldIndex];
            ordered.Remove(column);
            ordered.Insert(newIndex, column);
            for (var i = 0; i < ordered.Count; i++) ordered[i].DisplayIndex = i;
        }

        public IEnumerator<GridViewDataColumn> GetEnumerator() => Base.OfType<GridViewDataColumn>().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
