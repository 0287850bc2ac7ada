/*
 * A TableLayoutPanel with double buffering turned on to reduce redraw flicker.
 */
using System.Windows.Forms;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public sealed class MbguiTableLayout : TableLayoutPanel
    {
        public MbguiTableLayout()
        {
            DoubleBuffered = true;
        }
    }
}
