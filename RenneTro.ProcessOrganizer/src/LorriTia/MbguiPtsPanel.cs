/*
 * Holds one MbguiPersonToServe control together with an integer position order, with no behavior
 * of its own.
 */
using System.Windows.Forms;


namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class MbguiPtsPanel
    {
        public int PositionOrder { get; set; }

        public MbguiPersonToServe UcPtsControl;

        public MbguiPtsPanel()
        { }
    }
}
