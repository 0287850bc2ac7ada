/*
 * Checks MbImageConvertor's two conversions on small bitmaps set pixel by pixel. ConvertToRgb must
 * return a separate 32-bit ARGB bitmap with the same pixels and resolution. ConvertToBitonal must
 * return a 1-bit indexed bitmap whose resolution comes from its two number arguments and whose
 * pixels turn white or black by brightness. Both tests also check that the source bitmap is left
 * unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;
using RenneTro.ProcessOrganizer.DRARIRIX;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.DRARIRIX
{
    public class MbImageConvertorTests
    {
        [Fact]
        public void ConvertToRgbCopiesPixelsAndResolutionIntoANewBitmap()
        {
            using (var original = new Bitmap(3, 2, PixelFormat.Format24bppRgb))
            {
                original.SetResolution(150, 150);
                original.SetPixel(2, 1, Color.FromArgb(10, 20, 30));

                using (var copy = MbImageConvertor.ConvertToRgb(original))
                {
                    Assert.NotSame(original, copy);
                    Assert.Equal(PixelFormat.Format32bppArgb, copy.PixelFormat);
                    Assert.Equal(150, copy.HorizontalResolution);
                    // The 24-bit source has no alpha channel, so the copied pixel comes back fully
                    // opaque, with alpha 255.
                    Assert.Equal(Color.FromArgb(255, 10, 20, 30), copy.GetPixel(2, 1));
                    // The source keeps its own format, which shows the conversion built a new
                    // bitmap rather than changing the one passed in.
                    Assert.Equal(PixelFormat.Format24bppRgb, original.PixelFormat);
                }
            }
        }

        [Fact]
        public void ConvertToBitonalSetsBrightPixelsAndKeepsTheOriginal()
        {
            // Ten pixels wide, so each row ends in a partly filled byte.
            using (var original = new Bitmap(10, 2, PixelFormat.Format24bppRgb))
            {
                original.SetResolution(300, 300);
                for (var x = 0; x < 10; x++)
                {
                    // The two rows differ only in blue, 150 against 100. Row 0 turning white and
                    // row 1 turning black therefore pins the brightness cut-off between those two
                    // colours.
                    original.SetPixel(x, 0, Color.FromArgb(200, 180, 150));
                    original.SetPixel(x, 1, Color.FromArgb(200, 180, 100));
                }
                original.SetPixel(9, 1, Color.White);

                // The two numbers become the horizontal and vertical resolution, 200 and 100,
                // instead of the source's 300.
                using (var bitonal = MbImageConvertor.ConvertToBitonal(original, 200, 100))
                {
                    Assert.Equal(PixelFormat.Format1bppIndexed, bitonal.PixelFormat);
                    Assert.Equal(200, bitonal.HorizontalResolution);
                    Assert.Equal(100, bitonal.VerticalResolution);
                    // The palette entries are read rather than assumed, because the bitonal
                    // palette decides which index draws white.
                    var white = bitonal.Palette.Entries[1].ToArgb();
                    var black = bitonal.Palette.Entries[0].ToArgb();
                    // At one bit per pixel, pixels 8 and 9 share the row's second, partly filled
                    // byte. This check and the one at (9,1) therefore test its trailing bits.
                    Assert.Equal(white, bitonal.GetPixel(9, 0).ToArgb());
                    Assert.Equal(white, bitonal.GetPixel(0, 0).ToArgb());
                    Assert.Equal(black, bitonal.GetPixel(0, 1).ToArgb());
                    Assert.Equal(white, bitonal.GetPixel(9, 1).ToArgb());
                }

                Assert.Equal(Color.FromArgb(255, 200, 180, 150), original.GetPixel(0, 0));
            }
        }
    }
}
