// Stand-in for Telerik UI for WinForms: the command bar. RadCommandBar is a ToolStrip; its rows
// hold strips, the strips hold items (buttons, separators, labels), and each item is shown by a
// ToolStripItem that follows the item's text, image, enabled state and visibility and passes its
// clicks back to the item. The shortcuts of the items are handled by RadForm.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A collection that tells its owner element of every change and parents what it holds.</summary>
    public class RadCommandBarElementCollection<T> : Collection<T> where T : RadElement
    {
        private readonly RadElement _owner;

        internal RadCommandBarElementCollection(RadElement owner)
        {
            _owner = owner;
        }

        public void AddRange(params T[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Parent = _owner;
            _owner.NotifyTreeChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            _owner.NotifyTreeChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            item.Parent = _owner;
            _owner.NotifyTreeChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Parent = null;
            base.ClearItems();
            _owner.NotifyTreeChanged();
        }
    }

    public class RadCommandBarVisualElement : LightVisualElement
    {
    }

    public class RadCommandBarBaseItem : RadCommandBarVisualElement
    {
        public bool VisibleInOverflowMenu { get; set; } = true;
        public bool VisibleInStrip { get; set; } = true;
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        internal override ToolStripItem CreateMirror(bool inStatusStrip) => new ToolStripLabel();
    }

    public class CommandBarButton : RadCommandBarBaseItem
    {
        internal override ToolStripItem CreateMirror(bool inStatusStrip) => new ToolStripButton();
    }

    public class CommandBarToggleButton : RadCommandBarBaseItem
    {
        private Enumerations.ToggleState _toggleState;

        public event StateChangedEventHandler ToggleStateChanged;

        public Enumerations.ToggleState ToggleState
        {
            get => _toggleState;
            set
            {
                if (_toggleState == value) return;
                _toggleState = value;
                if (Mirror is ToolStripButton button) button.Checked = value == Enumerations.ToggleState.On;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(value));
            }
        }

        internal override ToolStripItem CreateMirror(bool inStatusStrip) => new ToolStripButton();

        internal override void OnMirrorClick()
        {
            ToggleState = ToggleState == Enumerations.ToggleState.On ? Enumerations.ToggleState.Off : Enumerations.ToggleState.On;
            base.OnMirrorClick();
        }
    }

    public class CommandBarLabel : RadCommandBarBaseItem
    {
    }

    public class CommandBarSeparator : RadCommandBarBaseItem
    {

        internal override ToolStripItem CreateMirror(bool inStatusStrip) => new ToolStripSeparator();
    }

    public class CommandBarStripElement : RadCommandBarVisualElement
    {
        public CommandBarStripElement()
        {
            Items = new RadCommandBarElementCollection<RadCommandBarBaseItem>(this);
        }

        public RadCommandBarElementCollection<RadCommandBarBaseItem> Items { get; }

        /// <summary>The form a strip floats in when dragged off its row; strips do not float here.</summary>
        public Form FloatingForm { get; set; }

        /// <summary>
        /// These three flags are only stored: strips can't be dragged or floated and no overflow
        /// button is shown in this stub, unlike Telerik, where a strip can be dragged along its row
        /// or off it.
        /// </summary>
        public bool EnableDragging { get; set; } = true;
        public bool EnableFloating { get; set; } = true;
        public bool OverflowButtonVisible { get; set; } = true;
    }

    public class CommandBarRowElement : RadCommandBarVisualElement
    {
        public CommandBarRowElement()
        {
            Strips = new RadCommandBarElementCollection<CommandBarStripElement>(this);
        }

        public RadCommandBarElementCollection<CommandBarStripElement> Strips { get; }
    }

    /// <summary>The command bar's element; its children are the rows.</summary>
    public class RadCommandBarElement : RootRadElement
    {
        internal RadCommandBarElement(RadCommandBar control) : base(control)
        {
            Rows = new RadCommandBarElementCollection<CommandBarRowElement>(this);
        }

        public RadCommandBarElementCollection<CommandBarRowElement> Rows { get; }
    }

    public class RadCommandBar : ToolStrip, RadControl, ISupportInitialize, IElementTreeHost
    {
        public bool AllowShowFocusCues { get; set; }
        private readonly RadCommandBarElement _element;
        private bool _initializing;

        public RadCommandBar()
        {
            _element = new RadCommandBarElement(this);
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.Top;
        }

        /// <summary>
        /// ThemeName is only stored and no theme is applied in this stub, whereas Telerik styles
        /// the control from the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RootRadElement RootElement => _element;
        public RadCommandBarElement CommandBarElement => _element;
        /// <summary>
        /// The index is ignored in this stub, so every index gives the command bar element, whereas
        /// Telerik returns the root element's child at that index.
        /// </summary>
        public RadElement GetChildAt(int index) => _element;

        public RadCommandBarElementCollection<CommandBarRowElement> Rows => _element.Rows;

        /// <summary>Every item of every strip, in order.</summary>
        internal IEnumerable<RadCommandBarBaseItem> AllItems =>
            Rows.SelectMany(r => r.Strips).SelectMany(s => s.Items);

        void IElementTreeHost.ElementTreeChanged()
        {
            if (!_initializing) Rebuild();
        }

        /// <summary>Shows the rows' strips' items, a separator between strips.</summary>
        private void Rebuild()
        {
            SuspendLayout();
            Items.Clear();
            var first = true;
            // Every row's strips are laid into the one ToolStrip line, with a separator between
            // strips, whereas Telerik shows each row as its own line of strips.
            foreach (var strip in Rows.SelectMany(r => r.Strips))
            {
                if (!first) Items.Add(new ToolStripSeparator());
                first = false;
                foreach (var item in strip.Items)
                {
                    var mirror = item.GetMirror(false);
                    item.SyncMirror();
                    Items.Add(mirror);
                }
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
