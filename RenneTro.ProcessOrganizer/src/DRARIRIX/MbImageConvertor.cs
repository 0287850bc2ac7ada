/*
 * Converts bitmaps into other pixel formats. ConvertToRgb redraws any bitmap onto a new 32bpp ARGB
 * canvas at the same resolution. ConvertToBitonal first gets a 32bpp ARGB source the same way,
 * copies its pixels into a managed byte array, and packs each pixel into one bit of a new 1bpp
 * indexed bitmap by comparing the sum of its color bytes with a fixed threshold. A temporary ARGB
 * copy is disposed before returning, but the input bitmap is never disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RenneTro.ProcessOrganizer.DRARIRIX
{
    public static class MbImageConvertor
    {
        public static Bitmap ConvertToRgb(Bitmap original)
        {
            var _bitmap = new Bitmap(original.Width, original.Height, PixelFormat.Format32bppArgb);
            // Matching the resolution keeps DrawImageUnscaled at one source pixel per destination
            // pixel, because that method draws at the image's physical size.
            _bitmap.SetResolution(original.HorizontalResolution, original.VerticalResolution);

            using (var _g = Graphics.FromImage(_bitmap))
            {
                _g.DrawImageUnscaled(original, 0, 0);
            }

            return _bitmap;
        }

        public static Bitmap ConvertToBitonal(Bitmap original, float dpiHorizontal, float dpiVertical)
        {
            Int32 XIndex;
            Int32 YIndex;
            Int32 BitmapBufferIndex;
            Int32 BitmapBufferData;
            Int32 PixelFormatBuffer;

            Bitmap source;

            if (original.PixelFormat != PixelFormat.Format32bppArgb)
            {
                source = new Bitmap(original.Width, original.Height, PixelFormat.Format32bppArgb);
                source.SetResolution(original.HorizontalResolution, original.VerticalResolution);

                using (var _g = Graphics.FromImage(source))
                {
                    _g.DrawImageUnscaled(original, 0, 0);
                }

            }
            else
            {
                source = original;
            }


            // Lock source bits
            var _sourceData = source.LockBits(new Rectangle(0, 0, source.Width, source.Height),
                                             ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            // For 32bpp data the stride is width times four, so a 10-pixel row takes 40 bytes.
            var _sourceBuffer = _sourceData.Stride * _sourceData.Height;
            var _pixelBuffer = new Byte[_sourceBuffer];

            Marshal.Copy(_sourceData.Scan0, _pixelBuffer, 0, _sourceBuffer);

            source.UnlockBits(_sourceData);

            // Create destination bitmap
            var _bitmap = new Bitmap(source.Width, source.Height, PixelFormat.Format1bppIndexed);
            // The output resolution comes from the parameters, not from the source image.
            _bitmap.SetResolution(dpiHorizontal, dpiVertical);

            // Lock destination bits
            var _bitmapData = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                              ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
            // The variable is reused here to hold the destination buffer size, which the final
            // copy depends on.
            _sourceBuffer = _bitmapData.Stride * _bitmapData.Height;
            var _bitsBuffer = new Byte[_sourceBuffer];


            int Height = source.Height;
            int Width = source.Width;
            // The maximum sum is 765 (3 × 255). For example, a pixel with channels 200, 180 and
            // 130 sums to 510 and sets its bit, which is white in the default 1bpp black-and-white
            // palette.
            int Threshold = 500;

            for (YIndex = 0; YIndex < Height; YIndex++)
            {
                // Rows start at stride multiples in both buffers, so any row padding is skipped.
                BitmapBufferIndex = YIndex*_sourceData.Stride;
                PixelFormatBuffer = YIndex*_bitmapData.Stride;
                Byte _data = 0;
                // The first pixel of each byte goes into the most significant bit.
                Int32 _scanlineBits = 0x80;

                for (XIndex = 0; XIndex < Width; XIndex++)
                {
                    // Only the first three bytes (blue, green, red) are summed, so alpha is
                    // ignored.
                    BitmapBufferData = _pixelBuffer[BitmapBufferIndex] + _pixelBuffer[BitmapBufferIndex + 1] + _pixelBuffer[BitmapBufferIndex + 2];

                    if (BitmapBufferData > Threshold)
                    {
                        _data += (byte)_scanlineBits;
                    }

                    // After eight pixels the mask reaches 1, and the full byte is stored.
                    if (_scanlineBits == 1)
                    {
                        _bitsBuffer[PixelFormatBuffer] = _data;
                        PixelFormatBuffer++;
                        _data = 0;
                        _scanlineBits = 0x80;
                    }
                    else
                    {
                        _scanlineBits >>= 1;
                    }

                    BitmapBufferIndex += 4;
                }

                // This stores a partial last byte. For example, a width of 10 leaves two pixels in
                // bits 0x80 and 0x40.
                if (_scanlineBits != 0x80)
                {
                    _bitsBuffer[PixelFormatBuffer] = _data;
                }
            }

            Marshal.Copy(_bitsBuffer, 0, _bitmapData.Scan0, _sourceBuffer);

            // Unlock destination bits
            _bitmap.UnlockBits(_bitmapData);

            // Only the temporary copy is disposed.
            if (source != original)
            {
                source.Dispose();
            }

            return _bitmap;
        }
    }
}
