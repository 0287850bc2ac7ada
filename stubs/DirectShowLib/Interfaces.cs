// Stand-in for the DirectShowLib interfaces, structures and helpers that
// FrmWebCamImageSelection.cs names when it shows a device's property pages.
// It does: give the types and members the screen calls, so that it compiles; DsError turns a
// failing HRESULT into an exception as the screen expects.
// It does not: reach any COM object. Nothing here implements the interfaces, because no device
// is ever found (see DsDevice.cs).

using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public interface IBaseFilter
    {
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    public interface IFilterGraph
    {
    }

    public interface ISpecifyPropertyPages
    {
        int GetPages(out DsCAUUID pPages);
    }

    public interface IAMVfwCompressDialogs
    {
        int ShowDialog(VfwCompressDialogs iDialog, IntPtr hwnd);
    }

    public enum VfwCompressDialogs
    {
        Config = 1
    }

    public struct FilterInfo
    {
        public string achName;
        public IFilterGraph pGraph;
    }

    public struct DsCAUUID
    {
        public int cElems;
        public IntPtr pElems;
    }

    public struct BitmapInfoHeader
    {
        public int Width;
        public int Height;
        public short BitCount;
    }

    public class VideoInfoHeader
    {
        public BitmapInfoHeader BmiHeader;
    }

    public static class DsError
    {
        /// <summary>
        ///     Throws the exception an HRESULT stands for when it is a failure (below zero).
        /// </summary>
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }
    }
}
