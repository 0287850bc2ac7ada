// Stand-in for Telerik UI for WinForms: the elements the project builds list items from and the
// toggle state events. Elements keep their state and raise their events; they are not drawn.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : System.EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class LightVisualElement : RadElement
    {
    }

    public class RadLabelElement : LightVisualElement
    {
        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
        }
    }

    public class RadCheckBoxElement : RadElement
    {
        private ToggleState _toggleState;

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get => _toggleState;
            set
            {
                if (_toggleState == value) return;
                _toggleState = value;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(value));
            }
        }

        public bool Checked
        {
            get => _toggleState == ToggleState.On;
            set => ToggleState = value ? ToggleState.On : ToggleState.Off;
        }
    }

    /// <summary>The editing part of a text box; its back colour is the text box's.</summary>
    public class RadTextBoxElement : RadElement
    {
        private readonly Control _control;

        public RadTextBoxElement(Control control)
        {
            _control = control;
        }

        public FillPrimitive Fill { get; } = new FillPrimitive();

        public override Color BackColor
        {
            get => _control.BackColor;
            set => _control.BackColor = value;
        }
    }
}
