// Stand-in for GMap.NET.WindowsForms.GMapControl and its overlays and markers, as
// FrmBingMapWF.cs and FrmBingMapWF.Designer.cs use them.
// It does: keep the map's provider, position, zoom (held between MinZoom and MaxZoom), overlays
// and their markers, and the display settings the designer sets; it paints its area in
// EmptyTileColor.
// It does not: load or draw tiles, markers or routes, drag or zoom with the mouse, or geocode
// (SetPositionByKeywords finds nothing and leaves Position as it is). A plain stand-in.

using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public enum HelperLineOptions
    {
        DontShowHelperLines
    }

    public enum ScaleModes
    {
        Integer
    }

    public class GMapControl : UserControl
    {
        private double _zoom;
        private Color _emptyTileColor = Color.Navy;

        public GMapControl()
        {
            Overlays = new ObservableCollection<GMapOverlay>();
            MinZoom = 2;
            MaxZoom = 17;
            _zoom = MinZoom;
        }

        public GMapProvider MapProvider { get; set; }

        public PointLatLng Position { get; set; }

        /// <summary>
        ///     The zoom level, held between MinZoom and MaxZoom.
        /// </summary>
        public double Zoom
        {
            get { return _zoom; }
            set
            {
                var zoom = value;
                if (zoom > MaxZoom) zoom = MaxZoom;
                if (zoom < MinZoom) zoom = MinZoom;
                _zoom = zoom;
                Invalidate();
            }
        }

        public int MinZoom { get; set; }

        public int MaxZoom { get; set; }

        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        public float Bearing { get; set; }

        public bool CanDragMap { get; set; }

        public Color EmptyTileColor
        {
            get { return _emptyTileColor; }
            set
            {
                _emptyTileColor = value;
                Invalidate();
            }
        }

        public bool GrayScaleMode { get; set; }

        public HelperLineOptions HelperLineOption { get; set; }

        public int LevelsKeepInMemmory { get; set; }

        public bool MarkersEnabled { get; set; }

        public MouseWheelZoomType MouseWheelZoomType { get; set; }

        public bool NegativeMode { get; set; }

        public bool PolygonsEnabled { get; set; }

        public int RetryLoadTile { get; set; }

        public bool RoutesEnabled { get; set; }

        public ScaleModes ScaleMode { get; set; }

        public Color SelectedAreaFillColor { get; set; }

        public bool ShowCenter { get; set; }

        public bool ShowTileGridLines { get; set; }

        /// <summary>
        ///     There is no geocoder here: nothing is found, Position stays as it is, and the answer
        ///     is false.
        /// </summary>
        public bool SetPositionByKeywords(string keys)
        {
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(EmptyTileColor);
            base.OnPaint(e);
        }
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            Markers = new ObservableCollection<GMapMarker>();
        }

        public string Id { get; set; }

        public ObservableCollection<GMapMarker> Markers { get; private set; }
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; set; }

        public string ToolTipText { get; set; }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType
    {
        blue_dot
    }

    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            Type = type;
        }

        public GMarkerGoogleType Type { get; private set; }
    }
}
