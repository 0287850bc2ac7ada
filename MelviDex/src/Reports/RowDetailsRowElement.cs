/*
 * Grid data row element that sets its row's height from the owning grid's DetailsRowHeight before
 * each update, and is themed as an ordinary data row.
 */
using System;
using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    internal class RowDetailsRowElement : GridDataRowElement
    {
        #region Methods - Public / Protected

        public override void UpdateInfo()
        {
            // The cast throws InvalidCastException if this element is hosted by any grid other
            // than RowDetailsGrid.
            RowInfo.Height = ((RowDetailsGrid)this.GridControl).DetailsRowHeight;
            base.UpdateInfo();
        }
        #endregion

        #region Properties - Public / Protected
        protected override Type ThemeEffectiveType => typeof(GridDataRowElement);
        #endregion
    }
}
