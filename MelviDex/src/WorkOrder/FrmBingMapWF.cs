/*
 * Shows a dialog where the user confirms or picks a geocoded location for an address and sees it
 * on a map. On Load, a status of null, "MISSING" or "NOTFOUND" starts a geocode lookup through
 * MbGeocodeUtility that fills _geoPoints. A status of "FOUND" instead decodes the stored point
 * into one entry and hides the save button, the address list and the search panel. PrepareMap
 * turns _geoPoints into list rows and map markers and fits the view, and picking a row recentres
 * the map. Save copies the chosen point back into the public properties and returns OK; close
 * returns Cancel.
 */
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
    public partial class FrmBingMapWF : QuataVo
    {
        /// <summary>
        /// Keyed by marker label: "A" when there is exactly one point, or "1", "2", ... in result
        /// order when there are several; cmdSaveAndClose_Click depends on these keys.
        /// </summary>
        private Dictionary<String, MbGeoPoint> _geoPoints;
        /// <summary>
        /// Text form of the point, read by MbGeocodeUtility.DecodeWktPoint and written by
        /// GeocodePointStr; callers read these properties after the dialog closes.
        /// </summary>
        public String GeoLocation { get; private set; }
        public String GeoLocationStatus { get; private set; }
        public String AddressLine { get; private set; }
        public String City { get; private set; }
        public String State { get; private set; }
        public String Zipcode { get; private set; }
        /// <summary>
        /// Set while PrepareMap runs, so a second call made during that time returns at once
        /// without touching the map.
        /// </summary>
        private bool inPrepareMap;

        /// <summary>
        /// Only stores the caller's values; no geocoding happens until the Load event.
        /// </summary>
        public FrmBingMapWF(string pGeoLocationAsText, string pGeoLocationStatus, string pAddress, string pCity, string pState, string pZipCode)
        {
            InitializeComponent();
            GeoLocation = pGeoLocationAsText;
            GeoLocationStatus = pGeoLocationStatus;
            AddressLine = pAddress;
            City = pCity;
            State = pState;
            Zipcode = pZipCode;
        }

        /// <summary>
        /// _geoPoints is created here, so BuildListOfGeopoints and PrepareMap must not run before
        /// Load.
        /// </summary>
        private async void frmBingMap_Load(object sender, EventArgs e)
        {
            _geoPoints = new Dictionary<string, MbGeoPoint>();
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = "Ctrl-q";
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Control | Keys.Shift, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
            // Joins only the non-blank parts. For example "12 Main St", "Springfield", "IL",
            // "62701" gives "12 Main St, Springfield, IL 62701", and with a blank city it gives
            // "12 Main St, IL 62701".
            txtAddressSearch.Text = (string.IsNullOrWhiteSpace(AddressLine) ? "" : AddressLine + ", ") + (string.IsNullOrWhiteSpace(City) ? "" : City + ", ") + (string.IsNullOrWhiteSpace(State) ? "" : State + " ") + (string.IsNullOrWhiteSpace(Zipcode) ? "" : Zipcode);
            bingMapControl.MapProvider = BingHybridMapProvider.Instance;
            BingMapProvider.Instance.ClientKey = MbGeocodeUtility.Bingkey;
            // ServerOnly makes GMap.NET fetch tiles from the provider each time instead of using
            // its local cache.
            Singleton<GMaps>.Instance.Mode = AccessMode.ServerOnly;
            bingMapControl.ShowCenter = false;
            // Any other status, including one not equal to "FOUND", leaves _geoPoints empty, so
            // PrepareMap falls back to its default position.
            if (GeoLocationStatus == null || GeoLocationStatus.Equals("MISSING") || GeoLocationStatus.Equals("NOTFOUND"))
            {
                BuildListOfGeopoints(null);
            }
            else if (GeoLocationStatus == "FOUND")
            {
                // A stored point is view-only. If DecodeWktPoint returns null, nothing is added
                // and the map shows the fallback position.
                cmdSaveAndClose.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                splitPanel1.Visible = false;
                if (radSplitContainer1.SplitPanels.Contains(splitPanel1))
                {
                    radSplitContainer1.SplitPanels.Remove(splitPanel1);
                }
                pnlSearch.Visible = false;
                MbGeoPoint lpoint = new MbGeoPoint();
                Address lAddress = new Address { addressLine = AddressLine, locality = City, adminDistrict = State, postalCode = Zipcode };
                lpoint.AddressItem = lAddress;
                GeocodeLocation llocation = MbGeocodeUtility.DecodeWktPoint(GeoLocation);
                if (llocation != null)
                {
                    lpoint.Location = llocation;
                    lpoint.Name = "A";
                    _geoPoints.Add("A", lpoint);
                }
            }
            // Choosing row 0 fires lvAddresses_SelectedIndexChanged, which recentres on the first
            // point at zoom 13 and replaces the zoom PrepareMap fitted.
            PrepareMap(_geoPoints, true);
            if (lvAddresses.Items.Count > 0)
            {
                lvAddresses.SelectedIndex = 0;
            }
        }

        private void BuildListOfGeopoints(string psSearchQuery)
        {
            // True only for a null or "MISSING" status, and passed through to the structured
            // lookup.
            bool lbClearPointSearch = GeoLocationStatus == null || GeoLocationStatus.Equals("MISSING");
            // Cleared first so that a search with no results leaves no old points behind for
            // PrepareMap to draw.
            _geoPoints.Clear();
            // A null query geocodes the stored address parts; anything else is sent as free text.
            Resource[] locationList = psSearchQuery == null ? 
                MbGeocodeUtility.GeocodeAddress(AddressLine, City, State, Zipcode, lbClearPointSearch) : 
                MbGeocodeUtility.GeocodeAddress(psSearchQuery);

            if (locationList != null && locationList.Length > 0)
            {
                cmdSaveAndClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                // For every result, coordinates[0] is read as latitude and coordinates[1] as
                // longitude.
                if (locationList.Length == 1)
                {
                    var lpoint = new MbGeoPoint
                    {
                        BestView = new MBBoundingBox(locationList[0].bbox),
                        AddressItem = locationList[0].address,
                        Location = new GeocodeLocation { Latitude = locationList[0].point.coordinates[0], Longitude = locationList[0].point.coordinates[1] },
                        Name = "A"
                    };
                    _geoPoints.Add("A", lpoint);
                    // The status and point change as soon as results arrive, before any save, so
                    // they keep the new values even if the dialog is later cancelled.
                    GeoLocationStatus = "FOUND";
                    GeoLocation = MbGeocodeUtility.GeocodePointStr(lpoint.Location);
                }
                else
                {

                    var i = 1;
                    foreach (Resource loc in locationList)
                    {
                        var pointNibble = new MbGeoPoint
                        {
                            BestView = new MBBoundingBox(loc.bbox),
                            Location = new GeocodeLocation { Latitude = loc.point.coordinates[0], Longitude = loc.point.coordinates[1] },
                            AddressItem = loc.address,
                            Name = i.ToString()
                        };
                        _geoPoints.Add(i.ToString(), pointNibble);
                        if (i == 1)
                        {
                            // With several results, the first one becomes the current location
                            // until the user saves a different row.
                            GeoLocationStatus = "FOUND";
                            GeoLocation = MbGeocodeUtility.GeocodePointStr(pointNibble.Location);
                        }
                        i++;
                    }

                }
            }
            else
            {
                // With no results, save is hidden and the list is emptied, so there is nothing to
                // save.
                cmdSaveAndClose.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                lvAddresses.Items.Clear();
                lblAddressList.Text = "No Addresses Found";
            }
        }

        private void PrepareMap(Dictionary<String, MbGeoPoint> pPointsToMap, bool clearListOfAddresses)
        {
            if (inPrepareMap)
                return;
            inPrepareMap = true;
            // Each bound starts at the opposite extreme so that the first box replaces it.
            // Latitude is limited to ±85 because that is the edge of the Web Mercator map.
            var maxLatitude = -85.0;
            var minLatitude = 85.0;
            var maxLongitude = -180.0;
            var minLongitude = 180.0;

            MbGeoPoint tempgeopoint = null;
            // The old "markers" overlay is removed first so that repeated searches do not pile up
            // markers.
            var loMarkerOverlay = bingMapControl.Overlays.SingleOrDefault(s => s.Id.Equals("markers"));
            if (loMarkerOverlay != null)
            {
                bingMapControl.Overlays.Remove(loMarkerOverlay);
            }

            if (clearListOfAddresses)
            {
                lvAddresses.Items.Clear();
            }
            var overlayMarkers = new GMapOverlay("markers");
            if (pPointsToMap != null)
            {
                foreach (var piece in pPointsToMap)
                {
                    // Only records that at least one point exists, which decides between the
                    // fitted view and the fallback.
                    if (tempgeopoint == null)
                    {
                        tempgeopoint = piece.Value;
                    }
                    var ltag = piece.Key;
                    GeocodeLocation marker = piece.Value.Location;
                    if (piece.Value.AddressItem != null)
                    {
                        Address la = piece.Value.AddressItem;
                        // The row text is "key : formatted address", and Tag keeps the point so
                        // that selection and save can reach it.
                        ListViewDataItem liv = new ListViewDataItem(piece.Key + " : " + la.formattedAddress)
                        {
                            Tag = piece.Value
                        };
                        if (clearListOfAddresses)
                        {
                            lvAddresses.Items.Add(liv);
                        }
                    }
                    // Uses the geocoder's bounding box when there is one; otherwise it uses
                    // GetBoundingBox around the marker with an argument of 1.0.
                    if (piece.Value.BestView != null)
                    {
                        MBBoundingBox g = piece.Value.BestView;
                        maxLatitude = Math.Max(g.NorthLatitude, maxLatitude);
                        minLatitude = Math.Min(g.SouthLatitude, minLatitude);
                        maxLongitude = Math.Max(g.EastLongitude, maxLongitude);
                        minLongitude = Math.Min(g.WestLongitude, minLongitude);
                    }
                    else if (marker != null)
                    {
                        MbGeocodeUtility.BoundingBox b = MbGeocodeUtility.GetBoundingBox(new MbGeocodeUtility.MapPoint(marker.Latitude, marker.Longitude), 1.0);
                        maxLatitude = Math.Max(b.MaxPoint.Latitude, maxLatitude);
                        maxLongitude = Math.Max(b.MaxPoint.Longitude, maxLongitude);
                        minLatitude = Math.Min(b.MinPoint.Latitude, minLatitude);
                        minLongitude = Math.Min(b.MinPoint.Longitude, minLongitude);
                    }
                    if (piece.Value.Location != null)
                    {
                        GMarkerGoogle pp = new GMarkerGoogle(new PointLatLng(piece.Value.Location.Latitude, piece.Value.Location.Longitude), GMarkerGoogleType.blue_dot)
                        {
                            ToolTipText = ltag
                        };
                        overlayMarkers.Markers.Add(pp);
                    }
                }
            }
            else
            {
                lblAddressList.Text = "No Addresses Found";
            }
            bingMapControl.Overlays.Add(overlayMarkers);
            double zoomX = 0.0;
            double zoomY = 0.0;

            // Computes log2 of (pixels × 3 × a degrees-per-tile constant ÷ span). For a 683×567
            // panel and a 0.01° span each way: zoomX = log2(1.40625·2049/0.01) ≈ 18.14 and zoomY =
            // log2(0.703125·1701/0.01) ≈ 16.87. The smaller one wins, so zoom = 17 and the whole
            // box fits.
            if ((Math.Abs(maxLongitude - minLongitude) > 0.000001) && (Math.Abs(maxLatitude - minLatitude) > 0.000001))
            {
                zoomX = Math.Log(1.40625 * (splitPanel2.Width * 3) / (maxLongitude - minLongitude)) / Math.Log(2);
                zoomY = Math.Log(0.703125 * (splitPanel2.Height * 3) / (maxLatitude - minLatitude)) / Math.Log(2);
            }

            // If no box widened the bounds, they stay at their starting values, the spans are
            // negative, Math.Log returns NaN, and the next branch uses zoom 13.
            double zoom = Math.Round(Math.Min(zoomX, zoomY));

            if (tempgeopoint != null)
            {
                // Centres on the middle of the combined box of all points.
                bingMapControl.Position = new PointLatLng((maxLatitude + minLatitude) / 2, (maxLongitude + minLongitude) / 2);
                bingMapControl.Zoom = double.IsNaN(zoom) ? 13.0 : zoom;
            }
            else
            {
                // With no points, the map goes to a fixed place found by keyword search, at zoom
                // 13.
                bingMapControl.SetPositionByKeywords("Chicago, Illinois");
                bingMapControl.Zoom = 13.0;
            }

            inPrepareMap = false;
        }

        /// <summary>
        /// Uses the point stored in the row's Tag, so the map follows the user's choice.
        /// </summary>
        private void lvAddresses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAddresses.SelectedIndex >= 0)
            {
                MbGeoPoint mbGeoPoint =
                    lvAddresses.Items[lvAddresses.SelectedIndex].Tag as MbGeoPoint;
                if (mbGeoPoint != null)
                {
                    MoveMapToPoint(mbGeoPoint);
                }

            }
        }

        private void MoveMapToPoint(MbGeoPoint mypoint)
        {
            if (mypoint != null)
            {
                bingMapControl.Position = new PointLatLng(mypoint.Location.Latitude,
                    mypoint.Location.Longitude);
                // A fixed street-level zoom, not the fitted zoom from PrepareMap.
                bingMapControl.Zoom = 13.0;
            }
        }

        private void cmdSaveAndClose_Click(object sender, EventArgs e)
        {
            // With several candidates, the selected list row decides. Otherwise the single "A"
            // entry is used.
            if (_geoPoints.Count > 1)
            {
                if (lvAddresses.SelectedIndex >= 0)
                {
                    MbGeoPoint selpoint = lvAddresses.Items[lvAddresses.SelectedIndex].Tag as MbGeoPoint;
                    if (selpoint != null)
                    {
                        // Writes back the geocoder's normalised address, not the text the user
                        // typed.
                        AddressLine = selpoint.AddressItem.addressLine;
                        City = selpoint.AddressItem.locality;
                        State = selpoint.AddressItem.adminDistrict;
                        Zipcode = selpoint.AddressItem.postalCode;
                        GeoLocationStatus = "FOUND";
                        GeoLocation = MbGeocodeUtility.GeocodePointStr(selpoint.Location);
                        // Setting DialogResult on a modal form closes it and returns this value to
                        // the caller.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("No address was selected.  Please select an address and then click Save.", "INFORMATION NEEDED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("No address was selected.  Please select an address and then click Save.", "INFORMATION NEEDED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                }
            }
            else
            {
                MbGeoPoint selpoint = _geoPoints["A"];
                if (selpoint.AddressItem != null)
                {
                    AddressLine = selpoint.AddressItem.addressLine;
                    City = selpoint.AddressItem.locality;
                    State = selpoint.AddressItem.adminDistrict;
                    Zipcode = selpoint.AddressItem.postalCode;
                    GeoLocationStatus = "FOUND";
                    GeoLocation = MbGeocodeUtility.GeocodePointStr(selpoint.Location);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // A point without address details closes the dialog as Cancel.
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            // Closes without saving, but values set by an earlier search stay in the properties.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Geocodes the free text, redraws the list and markers, then selects the first row so the
        /// map centres on it.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            BuildListOfGeopoints(txtAddressSearch.Text);
            PrepareMap(_geoPoints, true);
            if (lvAddresses.Items.Count > 0)
            {
                lvAddresses.SelectedIndex = 0;
            }
        }
    }
}
