// Stand-in for Telerik UI for WinForms: primitives (the parts an element is drawn from) keep their settings only.
using System.Drawing;

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : RadElement
    {
    }

    public class FillPrimitive : BasePrimitive
    {
    }

    public class BorderPrimitive : BasePrimitive
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public float Width { get; set; } = 1f;
        public Color ForeColor2 { get; set; }
        public Color ForeColor3 { get; set; }
        public Color ForeColor4 { get; set; }
        public Color InnerColor { get; set; }
    }

    public class TextPrimitive : BasePrimitive
    {
    }

    public class ImagePrimitive : BasePrimitive
    {
    }

    public class ArrowPrimitive : BasePrimitive
    {
    }

    public enum BorderBoxStyle
    {
        SingleBorder,
        FourBorders,
        OuterInnerBorders
    }
}
