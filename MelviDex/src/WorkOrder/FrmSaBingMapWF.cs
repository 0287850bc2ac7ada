// A dialog no file of the first commit holds: the work order's service attempt tab shows its map
// in it (new FrmSaBingMapWF(markers), ShowDialog), with the served, attempt and client markers
// keyed "S1", "1.1", "X". It is not FrmBingMapWF, which locates one address. The list of markers
// uses AddressListVisualItem, which nothing else uses.
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using MelviDex.PSClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder
{
    /// <summary>
    /// The map of a work order's service: where each person was served ("S1", "S2", ...), where
    /// each attempt was made ("1.1", "1.2", ...) and the client's address ("X"). The list shows
    /// every marker, with or without a location; choosing one that has a location centres the map
    /// on it.
    /// </summary>
    public partial class FrmSaBingMapWF : QuataVo
    {
        private readonly Dictionary<string, MbGeoPoint> _mGeoPoints;

        public FrmSaBingMapWF(Dictionary<string, MbGeoPoint> pGeoPoints)
        {
            InitializeComponent();
            _mGeoPoints = pGeoPoints ?? new Dictionary<string, MbGeoPoint>();
        }

        private void FrmSaBingMapWF_Load(object sender, EventArgs e)
        {
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = "Ctrl-q";
            bingMapControl.MapProvider = BingHybridMapProvider.Instance;
            BingMapProvider.Instance.ClientKey = MbGeocodeUtility.Bingkey;
            // Tiles are always fetched from the server and never read from the local cache.
            Singleton<GMaps>.Instance.Mode = AccessMode.ServerOnly;
            bingMapControl.ShowCenter = false;

            // The list binds the markers as key and point pairs, which AddressListVisualItem
            // shows as three lines.
            lvMarkers.DisplayMember = "Key";
            lvMarkers.DataSource = _mGeoPoints.ToList();
            lblMarkerList.Text = _mGeoPoints.Count == 1 ? "1 Location" : _mGeoPoints.Count + " Locations";
            PrepareMap();
        }

        private void lvMarkers_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            e.VisualItem = new AddressListVisualItem();
        }

        /// <summary>
        /// Puts a marker on every point that has a location and shows them all: the map is centred
        /// on the area they cover and zoomed to fit it. With no location at all the map shows its
        /// default place.
        /// </summary>
        private void PrepareMap()
        {
            var overlay = bingMapControl.Overlays.FirstOrDefault(s => s.Id.Equals("markers"));
            if (overlay != null)
            {
                bingMapControl.Overlays.Remove(overlay);
            }
            overlay = new GMapOverlay("markers");

            var located = _mGeoPoints.Where(s => s.Value?.Location != null).ToList();
            foreach (var piece in located)
            {
                overlay.Markers.Add(new GMarkerGoogle(new PointLatLng(piece.Value.Location.Latitude, piece.Value.Location.Longitude), GMarkerGoogleType.blue_dot)
                {
                    ToolTipText = piece.Key + ": " + (piece.Value.DisplayText ?? piece.Value.Name)
                });
            }
            bingMapControl.Overlays.Add(overlay);

            if (located.Count == 0)
            {
                bingMapControl.SetPositionByKeywords("Chicago, Illinois");
                bingMapControl.Zoom = 13.0;
                return;
            }

            // Each point counts with the square of a kilometre around it, so a single point is
            // shown at street level.
            var maxLatitude = -90.0;
            var minLatitude = 90.0;
            var maxLongitude = -180.0;
            var minLongitude = 180.0;
            foreach (var piece in located)
            {
                var box = MbGeocodeUtility.GetBoundingBox(new MbGeocodeUtility.MapPoint(piece.Value.Location.Latitude, piece.Value.Location.Longitude), 1.0);
                maxLatitude = Math.Max(box.MaxPoint.Latitude, maxLatitude);
                minLatitude = Math.Min(box.MinPoint.Latitude, minLatitude);
                maxLongitude = Math.Max(box.MaxPoint.Longitude, maxLongitude);
                minLongitude = Math.Min(box.MinPoint.Longitude, minLongitude);
            }

            bingMapControl.Position = new PointLatLng((maxLatitude + minLatitude) / 2, (maxLongitude + minLongitude) / 2);
            // 360/256 and 180/256 are the degrees per pixel at zoom 0 on 256-pixel tiles; the
            // tighter axis decides the zoom.
            var width = Math.Max(1, splitPanel2.Width);
            var height = Math.Max(1, splitPanel2.Height);
            var zoomX = Math.Log(1.40625 * width / Math.Max(1e-6, maxLongitude - minLongitude)) / Math.Log(2);
            var zoomY = Math.Log(0.703125 * height / Math.Max(1e-6, maxLatitude - minLatitude)) / Math.Log(2);
            var zoom = Math.Floor(Math.Min(zoomX, zoomY));
            bingMapControl.Zoom = double.IsNaN(zoom) || double.IsInfinity(zoom)
                ? 13.0
                : Math.Max(bingMapControl.MinZoom, Math.Min(bingMapControl.MaxZoom, zoom));
        }

        private void lvMarkers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen.
            if (lvMarkers.SelectedIndex < 0) return;
            if (!(lvMarkers.Items[lvMarkers.SelectedIndex].DataBoundItem is KeyValuePair<string, MbGeoPoint> piece)) return;
            if (piece.Value?.Location == null)
            {
                lblStatusText.Text = piece.Key + " has no location.";
                return;
            }
            lblStatusText.Text = "";
            bingMapControl.Position = new PointLatLng(piece.Value.Location.Latitude, piece.Value.Location.Longitude);
            bingMapControl.Zoom = 16.0;
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
