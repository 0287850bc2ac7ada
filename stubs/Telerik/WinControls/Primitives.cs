// Stand-in for Telerik UI for WinForms: primitives (the parts an element is drawn from) keep their settings only.
namespace Telerik.WinControls.Primitives
{
    public class FillPrimitive : RadElement
    {
        public GradientStyles GradientStyle { get; set; } = GradientStyles.Linear;
    }
}
