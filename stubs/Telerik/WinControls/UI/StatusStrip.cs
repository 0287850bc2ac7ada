// Stand-in for Telerik UI for WinForms: RadStatusStrip is a StatusStrip whose Items are Rad items
// (labels, buttons, toggle buttons); each is shown by a ToolStripItem that follows it.
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadStatusStrip : StatusStrip, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private bool _initializing;

        public RadStatusStrip()
        {
            Items = new RadItemCollection(Rebuild);
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        /// <summary>The Rad items shown on the strip.</summary>
        public new RadItemCollection Items { get; }

        /// <summary>Whether the item takes the strip's spare width.</summary>
        public void SetSpring(RadElement item, bool value)
        {
            if (item is RadItem radItem && radItem.GetMirror(true) is ToolStripStatusLabel label) label.Spring = value;
        }

        public bool GetSpring(RadElement item)
        {
            return item is RadItem radItem && radItem.GetMirror(true) is ToolStripStatusLabel label && label.Spring;
        }

        private void Rebuild()
        {
            if (_initializing) return;
            SuspendLayout();
            base.Items.Clear();
            foreach (var item in Items.ToList())
            {
                var mirror = item.GetMirror(true);
                item.SyncMirror();
                base.Items.Add(mirror);
            }
            ResumeLayout();
        }

        void ISupportInitialize.BeginInit() { _initializing = true; }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            Rebuild();
        }
    }
}
