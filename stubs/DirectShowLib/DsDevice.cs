// Stand-in for DirectShowLib's device list (DsDevice, FilterCategory), as
// FrmWebCamImageSelection.cs calls it.
// It does: answer every device category with an empty list, so the screen shows no camera and
// keeps its capture buttons disabled.
// It does not: enumerate, open or bind any device; there is no DirectShow (a Windows COM API)
// under Mono. Webcams are devices: this is a plain stand-in.

using System;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public class DsDevice : IDisposable
    {
        public DsDevice(IMoniker mon, string name)
        {
            Mon = mon;
            Name = name;
        }

        public IMoniker Mon { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        ///     No device of any category is found here: always an empty array.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            return new DsDevice[0];
        }

        public void Dispose()
        {
            Mon = null;
        }
    }

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
    }
}
