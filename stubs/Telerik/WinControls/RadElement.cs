// Stand-in for Telerik UI for WinForms: the element tree that Telerik controls draw with.
// Here elements keep their state (text, colours, visibility, children); the hosting
// System.Windows.Forms control does the drawing. A root element passes its colours to its control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum GradientStyles
    {
        Solid,
        Linear
    }

    public class RadElementCollection : List<RadElement>
    {
        private readonly RadElement _owner;

        public RadElementCollection(RadElement owner)
        {
            _owner = owner;
        }

        public new void Add(RadElement element)
        {
            element.Parent = _owner;
            base.Add(element);
        }
    }

    public class RadElement : RadObject
    {
        private Color _backColor = Color.Empty;

        public RadElement()
        {
            Children = new RadElementCollection(this);
            CreateChildElements();
        }

        public RadElement Parent { get; internal set; }

        public RadElementCollection Children { get; }

        public string Name { get; set; }

        public virtual string Text { get; set; } = "";

        public virtual Color BackColor
        {
            get => _backColor;
            set => _backColor = value;
        }

        public bool Enabled { get; set; } = true;

        public bool UseDefaultDisabledPaint { get; set; } = true;

        public bool StretchHorizontally { get; set; }

        public ElementVisibility Visibility { get; set; } = ElementVisibility.Visible;

        protected virtual Type ThemeEffectiveType => GetType();

        public RadElement GetChildAt(int index)
        {
            return Children[index];
        }

        protected virtual void CreateChildElements()
        {
        }
    }

    /// <summary>The root of a control's element tree; its back colour is the control's.</summary>
    public class RootRadElement : RadElement
    {
        private readonly Control _control;

        public RootRadElement(Control control)
        {
            _control = control;
        }

        public override Color BackColor
        {
            get => _control.BackColor;
            set => _control.BackColor = value;
        }
    }
}
