/*
 * A RadForm base class with a protected constructor, so only derived forms create it. Each one
 * takes the ProcessServer16 icon from resources.
 */
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.Properties;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer
{
    public class QuataVo : RadForm
    {
        #region Constructors and Destructors
        protected QuataVo()
        {
            Icon = Resources.ProcessServer16;
        }
        #endregion
    }
}
