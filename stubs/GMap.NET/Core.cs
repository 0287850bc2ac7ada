// Stand-in for the GMap.NET core types FrmBingMapWF.cs and its Designer use: PointLatLng, the
// MouseWheelZoomType and AccessMode enums, and the GMaps settings reached through Singleton<T>.
// It does: keep the values set on them.
// It does not: fetch, cache or draw map tiles; GMaps.Mode is kept and changes nothing.

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }

        public override string ToString()
        {
            return "{Lat=" + Lat + ",Lng=" + Lng + "}";
        }
    }

    public enum MouseWheelZoomType
    {
        MousePositionAndCenter
    }

    public enum AccessMode
    {
        ServerAndCache,
        ServerOnly
    }

    public class GMaps
    {
        public AccessMode Mode { get; set; } = AccessMode.ServerAndCache;
    }

    public class Singleton<T> where T : new()
    {
        private static readonly T Value = new T();

        public static T Instance
        {
            get { return Value; }
        }
    }
}
