// Stand-in for Telerik UI for WinForms: the elements the project builds list items, status strips
// and tool bars from, and the toggle state events. Elements keep their state and raise their events;
// where a host shows them (a strip's ToolStripItem, a list row's controls) the host follows them.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public StateChangingEventArgs(ToggleState oldValue, ToggleState newValue, bool canceled) : base(canceled)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ToggleState OldValue { get; }
        public ToggleState NewValue { get; set; }
    }

    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);

    public class UIItemBase : RadItem
    {
    }

    public class LightVisualElement : UIItemBase
    {
        /// <summary>
        /// These four are kept as set and nothing is drawn from them in this stub, where Telerik
        /// draws the lines and lays out image and text by them.
        /// </summary>
        public bool ShowHorizontalLine { get; set; }
        public bool ShowVerticalLine { get; set; }
        public bool DrawImage { get; set; } = true;
        public int ImageTextSpacing { get; set; }
    }

    [Flags]
    public enum ValueResetFlags
    {
        None = 0,
        Local = 1,
        Style = 2,
        Animation = 4,
        Inherited = 8,
        All = 0xFF
    }

    public class RadLabelElement : LightVisualElement
    {
        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
        }

        internal override ToolStripItem CreateMirror(bool inStatusStrip)
        {
            return inStatusStrip ? new ToolStripStatusLabel() : (ToolStripItem)new ToolStripLabel();
        }
    }

    public class RadButtonItem : RadItem
    {
        internal override ToolStripItem CreateMirror(bool inStatusStrip) => new ToolStripButton();
    }

    public class RadButtonElement : RadButtonItem
    {
        public bool ShowBorder { get; set; } = true;
    }

    public class RadImageButtonElement : RadButtonElement
    {
    }

    public class RadRepeatButtonElement : RadButtonElement
    {
    }

    /// <summary>A button that stays pressed (On) until clicked again; clicking it toggles and then clicks.</summary>
    public class RadToggleButtonElement : RadButtonElement
    {
        private ToggleState _toggleState;

        public event StateChangedEventHandler ToggleStateChanged;
        public event StateChangingEventHandler ToggleStateChanging;

        public bool IsThreeState { get; set; }

        public ToggleState ToggleState
        {
            get => _toggleState;
            set
            {
                if (_toggleState == value) return;
                var changing = new StateChangingEventArgs(_toggleState, value, false);
                ToggleStateChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                _toggleState = value;
                if (Mirror is ToolStripButton button) button.Checked = value == ToggleState.On;
                OnToggleStateChanged(new StateChangedEventArgs(value));
            }
        }

        public bool IsChecked
        {
            get => _toggleState == ToggleState.On;
            set => ToggleState = value ? ToggleState.On : ToggleState.Off;
        }

        public bool Checked
        {
            get => IsChecked;
            set => IsChecked = value;
        }

        protected virtual void OnToggleStateChanged(StateChangedEventArgs e)
        {
            ToggleStateChanged?.Invoke(this, e);
        }

        internal override void SyncMirror()
        {
            base.SyncMirror();
            if (Mirror is ToolStripButton button) button.Checked = _toggleState == ToggleState.On;
        }

        /// <summary>A click (by the user or PerformClick) toggles the state, then raises Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            // A click only flips between On and Off (Indeterminate goes to On) even with
            // IsThreeState set, where Telerik's click also passes through Indeterminate.
            if (Enabled) ToggleState = ToggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }
    }

    public class RadCheckBoxElement : RadToggleButtonElement
    {
        public CheckState CheckState
        {
            get => ToggleState == ToggleState.On ? CheckState.Checked : ToggleState == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
            set => ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
        }
    }

    /// <summary>
    /// Acts as a plain toggle here: a click on an On radio button turns it Off and no other radio
    /// button is turned Off, unlike Telerik, where a click only turns it On and the others of its
    /// group go Off.
    /// </summary>
    public class RadRadioButtonElement : RadToggleButtonElement
    {
    }

    /// <summary>The editing part of a text box; its text and colours are the text box's.</summary>
    public class RadTextBoxElement : RadItem
    {
        private readonly Control _control;
        private TextBoxViewElement _viewElement;

        public RadTextBoxElement()
        {
        }

        public RadTextBoxElement(Control control)
        {
            _control = control;
        }

        public FillPrimitive Fill { get; } = new FillPrimitive();

        public BorderPrimitive Border { get; } = new BorderPrimitive();

        /// <summary>The part that shows the text; its back colour is the text box's.</summary>
        public TextBoxViewElement ViewElement => _viewElement ?? (_viewElement = new TextBoxViewElement(_control));

        public override Control ElementTreeControl => _control ?? base.ElementTreeControl;

        /// <summary>A transparent colour shows what is behind the box (the nearest opaque parent's colour), as Telerik draws it.</summary>
        public override Color BackColor
        {
            get => _control?.BackColor ?? base.BackColor;
            set { if (_control != null) _control.BackColor = value.A < 255 ? Behind(_control) : value; else base.BackColor = value; }
        }

        private static Color Behind(Control control)
        {
            var parent = control.Parent;
            while (parent != null && parent.BackColor.A < 255) parent = parent.Parent;
            return parent?.BackColor ?? SystemColors.Window;
        }

        public override Color ForeColor
        {
            get => _control?.ForeColor ?? base.ForeColor;
            set { if (_control != null) _control.ForeColor = value; else base.ForeColor = value; }
        }

        public override string Text
        {
            get => _control?.Text ?? base.Text;
            set { if (_control != null) _control.Text = value; else base.Text = value; }
        }

        public override bool Enabled
        {
            get => _control?.Enabled ?? base.Enabled;
            set { if (_control != null) _control.Enabled = value; else base.Enabled = value; }
        }

        public bool Focus()
        {
            return _control != null && _control.Focus();
        }
    }

    public class TextBoxViewElement : LightVisualElement
    {
        private readonly Control _control;

        internal TextBoxViewElement(Control control)
        {
            _control = control;
        }

        public override Color BackColor
        {
            get => _control?.BackColor ?? base.BackColor;
            set { if (_control != null) _control.BackColor = value; else base.BackColor = value; }
        }

        public override Color ForeColor
        {
            get => _control?.ForeColor ?? base.ForeColor;
            set { if (_control != null) _control.ForeColor = value; else base.ForeColor = value; }
        }
    }
}
