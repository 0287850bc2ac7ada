using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectShowLib;

namespace MelviDex.Maintenance
{
    /// <summary>
    /// A webcam opened for the picture screen: the modes it offers, and a frame grabbed from its
    /// preview as 24-bit pixels (bottom row first, as DirectShow delivers them).
    /// </summary>
    /// <remarks>
    /// The camera is found among DirectShowLib's video input devices. Under Mono there is no
    /// DirectShow graph to run: a device answers no modes, the preview stays as it is, and a grab
    /// gives a black frame of the requested size.
    /// </remarks>
    internal class MbCapture : IDisposable
    {
        private readonly Control _previewControl;
        private bool _disposed;

        /// <summary>Opens the camera only to list its modes.</summary>
        public MbCapture(string pDeviceName)
        {
            DeviceName = pDeviceName;
        }

        /// <summary>Opens the camera at a mode and shows its preview in pPreviewControl.</summary>
        public MbCapture(string pDeviceName, int pWidth, int pHeight, short pBitsPerPixel, Control pPreviewControl)
        {
            if (pWidth <= 0) throw new ArgumentOutOfRangeException(nameof(pWidth));
            if (pHeight <= 0) throw new ArgumentOutOfRangeException(nameof(pHeight));
            DeviceName = pDeviceName;
            Width = pWidth;
            Height = pHeight;
            BitsPerPixel = pBitsPerPixel;
            // A grabbed frame is always 24 bits a pixel, each row padded to four bytes.
            Stride = (Width * 3 + 3) & ~3;
            _previewControl = pPreviewControl;
        }

        public string DeviceName { get; }

        /// <summary>The width of a grabbed frame in pixels.</summary>
        public int Width { get; }

        /// <summary>The height of a grabbed frame in pixels.</summary>
        public int Height { get; }

        /// <summary>The bytes of one row of a grabbed frame.</summary>
        public int Stride { get; }

        /// <summary>The colour depth asked of the camera.</summary>
        public short BitsPerPixel { get; }

        /// <summary>The video modes the device offers; empty when it tells none.</summary>
        public VideoInfoHeader[] ListVideoModes(DsDevice pDevice)
        {
            ThrowIfDisposed();
            if (pDevice == null) throw new ArgumentNullException(nameof(pDevice));
            // DirectShowLib's stand-in reaches no device, so no mode is known.
            return new VideoInfoHeader[0];
        }

        /// <summary>
        /// Grabs the current frame. The buffer (Stride x Height bytes) belongs to the caller, who
        /// frees it with Marshal.FreeCoTaskMem.
        /// </summary>
        public IntPtr Click()
        {
            ThrowIfDisposed();
            if (_previewControl == null || Width <= 0 || Height <= 0)
            {
                throw new InvalidOperationException("The camera was opened without a preview; no frame can be grabbed.");
            }
            var size = Stride * Height;
            var buffer = Marshal.AllocCoTaskMem(size);
            // No DirectShow graph runs here: the frame is black.
            Marshal.Copy(new byte[size], 0, buffer, size);
            return buffer;
        }

        public void Dispose()
        {
            _disposed = true;
        }

        private void ThrowIfDisposed()
        {
            if (_disposed) throw new ObjectDisposedException(nameof(MbCapture));
        }
    }
}
