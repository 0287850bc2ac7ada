// Stand-in for the Patagames.Pdf.Enums values the screens name (FrmPdfViewer.Designer.cs,
// POPdfToolbar.cs, FrmFileBatch.cs), and for the rectangle type page text hands back.
// It does: give the names and values; PageRotate is also what a page's rotation is kept in.
// It does not: change any rendering (nothing is rendered here).

using System;

namespace Patagames.Pdf.Enums
{
    public enum BlendTypes
    {
        FXDIB_BLEND_MULTIPLY = 1
    }

    [Flags]
    public enum RenderFlags
    {
        FPDF_LCD_TEXT = 0x02,
        FPDF_NO_CATCH = 0x100
    }

    /// <summary>
    ///     A page's rotation in quarter turns clockwise.
    /// </summary>
    public enum PageRotate
    {
        Normal = 0,
        Rotate90 = 1,
        Rotate180 = 2,
        Rotate270 = 3
    }

    [Flags]
    public enum SaveFlags
    {
        Incremental = 1
    }
}

namespace Patagames.Pdf
{
    /// <summary>
    ///     A rectangle in page space (points, y growing upward).
    /// </summary>
    public struct FS_RECTF
    {
        public float left;
        public float top;
        public float right;
        public float bottom;
    }
}
