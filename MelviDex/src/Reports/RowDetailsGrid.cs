using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    /// <summary>
    /// A grid whose rows show one column's text in a details area under the row's cells, such as
    /// the attempts of each work order in the process server work list.
    /// </summary>
    /// <remarks>
    /// Each data row is DetailsRowHeight high: its cells keep the table's row height at the top
    /// and the details area takes the rest. The details column is taken out of the cells while it
    /// is the details column; its text may be HTML, which is shown as plain lines.
    /// </remarks>
    public class RowDetailsGrid : RadGridView
    {
        private const int DefaultDetailsRowHeight = 120;
        private const int DetailsPadding = 4;

        private GridViewDataColumn _detailsColumn;
        private int _detailsRowHeight = DefaultDetailsRowHeight;

        public RowDetailsGrid()
        {
            // Data rows are shown with the element that gives them their details height.
            CreateRow += (sender, e) =>
            {
                if (e.RowInfo is GridViewDataRowInfo && !(e.RowInfo is GridViewNewRowInfo))
                {
                    e.RowElement = new RowDetailsRowElement();
                }
            };
        }

        /// <summary>
        /// The column shown in the details area, or null for a plain grid. The column leaves the
        /// cells while it is the details column, and comes back when another takes its place.
        /// </summary>
        [DefaultValue(null)]
        public GridViewDataColumn DetailsColumn
        {
            get { return _detailsColumn; }
            set
            {
                if (ReferenceEquals(_detailsColumn, value)) return;
                if (_detailsColumn != null) _detailsColumn.IsVisible = true;
                _detailsColumn = value;
                if (_detailsColumn != null) _detailsColumn.IsVisible = false;
                ApplyDetailsHeight();
                Invalidate();
            }
        }

        /// <summary>
        /// The height of a data row with its details area; the table's row height while there is
        /// no details column, and never less than it.
        /// </summary>
        [DefaultValue(DefaultDetailsRowHeight)]
        public int DetailsRowHeight
        {
            get { return _detailsColumn == null ? TableElement.RowHeight : Math.Max(_detailsRowHeight, TableElement.RowHeight); }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                _detailsRowHeight = value;
                ApplyDetailsHeight();
                Invalidate();
            }
        }

        /// <summary>The height of the details area under a row's cells.</summary>
        private int DetailsAreaHeight => _detailsColumn == null ? 0 : Math.Max(0, DetailsRowHeight - TableElement.RowHeight);

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            var rows = ((DataGridView) this).Rows;
            for (var i = e.RowIndex; i < e.RowIndex + e.RowCount && i < rows.Count; i++)
            {
                ApplyDetailsHeight(rows[i]);
            }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            ApplyDetailsHeight();
        }

        /// <summary>Draws the details column's text in the area under the row's cells.</summary>
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            var detailsHeight = DetailsAreaHeight;
            if (detailsHeight <= 0 || e.RowIndex < 0) return;
            var row = ((DataGridView) this).Rows[e.RowIndex];
            if (row.IsNewRow || _detailsColumn.Index < 0) return;

            var bounds = new Rectangle(e.RowBounds.Left + RowHeadersWidthShown(), e.RowBounds.Bottom - detailsHeight,
                e.RowBounds.Width - RowHeadersWidthShown(), detailsHeight);
            if (bounds.Width <= 0) return;
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var style = row.InheritedStyle;
            using (var back = new SolidBrush(selected ? style.SelectionBackColor : style.BackColor))
            {
                e.Graphics.FillRectangle(back, bounds);
            }
            var text = DetailsText(row.Cells[_detailsColumn.Index].Value);
            var textBounds = Rectangle.Inflate(bounds, -DetailsPadding, -DetailsPadding / 2);
            TextRenderer.DrawText(e.Graphics, text, style.Font ?? Font, textBounds,
                selected ? style.SelectionForeColor : style.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }

        /// <summary>The details text as plain lines: HTML line breaks and paragraphs become new lines.</summary>
        internal static string DetailsText(object pValue)
        {
            var text = Convert.ToString(pValue);
            if (string.IsNullOrEmpty(text)) return string.Empty;
            text = Regex.Replace(text, @"<\s*(br|/p|/div|/li|/tr)\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            return WebUtility.HtmlDecode(text).Trim();
        }

        private int RowHeadersWidthShown() => RowHeadersVisible ? RowHeadersWidth : 0;

        private void ApplyDetailsHeight()
        {
            foreach (DataGridViewRow row in ((DataGridView) this).Rows)
            {
                ApplyDetailsHeight(row);
            }
        }

        // A row's divider is the details area; the row grows by it.
        private void ApplyDetailsHeight(DataGridViewRow pRow)
        {
            if (pRow.IsNewRow) return;
            var detailsHeight = DetailsAreaHeight;
            pRow.DividerHeight = 0;
            pRow.Height = Math.Max(pRow.MinimumHeight, TableElement.RowHeight + detailsHeight);
            pRow.DividerHeight = detailsHeight;
        }
    }
}
