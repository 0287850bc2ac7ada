using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using MelviDex.PSClasses;

namespace MelviDex.WorkOrder
{
    /// <summary>
    /// List view item that shows an MbGeoPoint as three stacked lines: a bold line with the key and
    /// display text, then the sub-text, then an italic sub-sub-text line.
    /// </summary>
    public class AddressListVisualItem : SimpleListViewVisualItem
    {
        #region Variable Declarations
        private LightVisualElement _element1;
        private LightVisualElement _element2;
        private LightVisualElement _element3;
        private StackLayoutPanel _layout;
        #endregion
        /// <summary>
        /// Builds the child elements once. SynchronizeProperties then only updates their text.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            _layout = new StackLayoutPanel
                {
                    Orientation = Orientation.Vertical,
                    EqualChildrenWidth = true,
                    Margin = new Padding(3, 3, 3, 3)
                };

            // Each child sends mouse input to its parent and does not handle it itself, so clicks
            // on the text still reach the list item.
            _element1 = new LightVisualElement
            {
                TextAlignment = ContentAlignment.MiddleLeft,
                NotifyParentOnMouseInput = true,
                ShouldHandleMouseInput = false
            };
            _element1.Font = new Font(_element1.Font, FontStyle.Bold);
            _layout.Children.Add(_element1);

            _element2 = new LightVisualElement
            {
                TextAlignment = ContentAlignment.MiddleLeft,
                NotifyParentOnMouseInput = true,
                ShouldHandleMouseInput = false
            };
            _layout.Children.Add(_element2);

            // The italic font is based on the second element's font.
            _element3 = new LightVisualElement
            {
                TextAlignment = ContentAlignment.MiddleLeft,
                Font = new Font(_element2.Font, FontStyle.Italic),
                NotifyParentOnMouseInput = true,
                ShouldHandleMouseInput = false
            };

            _layout.Children.Add(_element3);

            Children.Add(_layout);
        }

        /// <summary>
        /// Fills the three lines from the item's data. It expects Data["Value"] to be an MbGeoPoint
        /// and uses Data["Key"] as a label prefix.
        /// </summary>
        protected override void SynchronizeProperties()
        {
            base.SynchronizeProperties();

            var addressobj = Data["Value"] as MbGeoPoint;
            if (addressobj != null)
            {
                // Clears the item's own text so that only the three child lines are drawn.
                Text = "";
                _element1.Text = Data["Key"] + ": " + addressobj.DisplayText;
                _element2.Text = string.IsNullOrWhiteSpace(addressobj.DisplaySubText) ? "" : addressobj.DisplaySubText;
                _element3.Text = string.IsNullOrWhiteSpace(addressobj.DisplaySubSubText) ? "" : addressobj.DisplaySubSubText;
            }
            else
            {
                // When the value is not an MbGeoPoint, the item shows this fallback text, and the
                // child lines are not changed here.
                Text = "Unknown object";
            }

            TextAlignment = ContentAlignment.TopLeft;
        }

        /// <summary>
        /// Reports the base item type so that theme styling written for SimpleListViewVisualItem
        /// also applies to this subclass.
        /// </summary>
        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(SimpleListViewVisualItem);
            }
        }

    }
}
