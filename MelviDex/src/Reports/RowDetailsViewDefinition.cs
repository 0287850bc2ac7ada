/*
 * Table view definition that uses RowDetailsLayout as the row layout, both for the table elements
 * it creates and whenever a layout is asked for directly.
 */
using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    internal class RowDetailsViewDefinition : TableViewDefinition
    {
        #region Methods - Public / Protected

        public override IRowView CreateViewUIElement(GridViewInfo viewInfo)
        {
            GridTableElement tableElement = (GridTableElement)base.CreateViewUIElement(viewInfo);
            // Assigned after the base call, so it replaces any layout the base set up on the view
            // element.
            tableElement.ViewElement.RowLayout = this.CreateRowLayout();
            return tableElement;
        }

        public override IGridRowLayout CreateRowLayout()
        {
            return new RowDetailsLayout();
        }

        #endregion
    }
}
