/*
 * Checks that mapping an order's address from the work order screen geocodes it through the test
 * server, shows one marker on the map dialog and stores the point with the order. A callback
 * answers the map dialog by reading its marker and then saving and closing it.
 */
using System.Linq;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using MelviDex.WorkOrder;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>The address map (FrmBingMapWF) the work order screen opens: geocoding through the server.</summary>
    public class WorkOrderMapTests
    {
        [Fact]
        public void TheAddressIsGeocodedShownAsAMarkerAndSavedWithTheOrder()
        {
            using (var server = new TestServer())
            {
                // Geocoding is allowed and the location is marked missing, so the map button has
                // an address left to look up.
                var id = CreateWorkOrder(server, change: w =>
                {
                    w.Address = "1000 Guadalupe St";
                    w.City = "Austin";
                    w.ZipCode = "78701";
                    w.DoNotAllowGeoCode = false;
                    w.LocationStatus = "MISSING";
                });
                GMap.NET.PointLatLng? marker = null;
                using (var answers = new ModalAnswers(dialog =>
                {
                    if (!(dialog is FrmBingMapWF map)) return null;
                    marker = FormDriver.Field<GMapControl>(map, "bingMapControl").Overlays.Single(o => o.Id == "markers").Markers.Single().Position;
                    FormDriver.Field<CommandBarButton>(map, "cmdSaveAndClose").PerformClick();
                    return null;
                }))
                using (var form = Open(server, id))
                {
                    Click(form, "cmdEdit");
                    Click(form, "btnMapAddress");
                    // The screen shows the status with a GEOCODE prefix, while the server stores
                    // plain FOUND.
                    Assert.Equal("GEOCODE FOUND", FormDriver.Field<RadLabel>(form, "lblGeocodeStatus").Text);
                    Click(form, "cmdSave");
                    Assert.Empty(answers.Messages);
                }

                Assert.Equal(30.2747, marker.Value.Lat);
                Assert.Equal(-97.7404, marker.Value.Lng);
                var saved = LoadFromServer(server, id);
                Assert.Equal("FOUND", saved.LocationStatus);
                // Location is well-known text with longitude before latitude, so it holds the
                // marker's Lat and Lng in swapped order.
                Assert.Equal("POINT (-97.7404 30.2747)", saved.Location);
            }
        }
    }
}
