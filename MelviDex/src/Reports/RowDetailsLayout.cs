using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    /// <summary>
    /// The row layout of a RowDetailsGrid's table: a data row is as high as the grid's
    /// DetailsRowHeight, which leaves room for its details under the cells.
    /// </summary>
    internal class RowDetailsLayout : TableViewRowLayout
    {
        public override int GetRowHeight(GridViewRowInfo rowInfo)
        {
            if (TableElement?.GridControl is RowDetailsGrid grid && rowInfo is GridViewDataRowInfo && !(rowInfo is GridViewNewRowInfo))
            {
                return grid.DetailsRowHeight;
            }
            return base.GetRowHeight(rowInfo);
        }
    }
}
