/*
 * Tests a client's standing orders through the forms and the API. The first two tests open
 * FrmStandingOrders and reach FrmScanStandingOrder through its btnScanNew button. They work that
 * dialog inside WithDialog's step, choosing a court and a title and scanning the folder the
 * scanner variable names. The last two call the maintenance and attachment APIs directly. One
 * checks that a save based on a stale read is refused with ConcurrencyError and that a record
 * without a court is not saved. The other checks that the copy fetched for a work order carries
 * that order's barcode while the stored data stays as it was.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Scanning;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Login;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Scanning
{
    /// <summary>A client's standing orders: scanned for a court (FrmScanStandingOrder), listed and opened (FrmStandingOrders).</summary>
    public class StandingOrderTests
    {
        /// <summary>
        /// Every test here creates or lists standing orders for this client; client 2 is used only
        /// to check that nothing was saved for another client.
        /// </summary>
        private const int ClientId = 1;

        [Fact]
        public void AScannedStandingOrderIsListedForTheClientAndOpens()
        {
            using (var setup = new ScanningSetup())
            {
                var scanner = setup.SubFolder("scanner");
                setup.WritePng(scanner, "1.png", null);
                setup.WritePng(scanner, "2.png", null);
                Environment.SetEnvironmentVariable(ScanningSetup.ScannerFolderVariable, scanner);
                var form = setup.Open(() => new FrmStandingOrders(ClientId));
                string court = null;

                var messages = ScanningSetup.WithDialog<FrmScanStandingOrder>(() => ScanningSetup.Click(form, "btnScanNew"), scan =>
                {
                    var courts = ScanningSetup.Field<MbguiDropDownList>(scan, "ddlCourts");
                    // Index 0 takes whichever court is listed first. Its name is kept because the
                    // list entry checked below joins the title and the court name.
                    courts.SelectedIndex = 0;
                    court = ((CourtItem)courts.SelectedItem.DataBoundItem).Name;
                    ScanningSetup.Field<MbguiTextBox>(scan, "txtTitle").Text = "Service rules";
                    ScanningSetup.Click(scan, "btnScanImport");
                });
                // btnView is clicked after the dialog has closed, so that the viewer checked below
                // is filled with the saved document.
                ScanningSetup.Click(form, "btnView");

                Assert.Empty(messages);
                var listed = ScanningSetup.Field<RadListControl>(form, "lbAttachments").Items.Select(i => i.Text).ToList();
                // Each list entry is "title - court name", here "Service rules - " followed by the
                // court read in the step.
                Assert.Equal(new[] { "Service rules - " + court }, listed);
                var saved = Assert.Single(setup.Api.ListLawFirmSoa(ClientId));
                Assert.Equal("application/pdf", saved.MimeType);
                // The two scanned PNGs should make one PDF with two pages.
                Assert.Equal(2, PdfSharp.Pdf.IO.PdfReader.Open(new System.IO.MemoryStream(saved.Data), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
                // The viewer should hold exactly the bytes that were saved.
                Assert.Equal(saved.Data, ScanningSetup.Field<RadPdfViewer>(form, "pdfViewer").DocumentData);
                // Client 2 gets nothing: the scanned standing order is saved only for client 1.
                Assert.Empty(setup.Api.ListLawFirmSoa(2));
                form.Close();
            }
        }

        /// <summary>
        /// Profile 1's operating state is changed to one the test name describes as having no
        /// courts; the dialog is expected to show California and offer only its court.
        /// </summary>
        [Fact]
        public void AUserOperatingInAStateWithoutCourtsIsOfferedTheCourtsOfTheStateShown()
        {
            using (var setup = new ScanningSetup())
            {
                // ChangeData edits the server's data before Open signs in again and shows the
                // form, so the form loads with the changed profile.
                LoginScreens.ChangeData(setup.Server, data => data["UserProfiles"].Single(p => (int)p["UserProfileId"] == 1)["OperatingStateId"] = 37);
                var form = setup.Open(() => new FrmStandingOrders(ClientId));
                string state = null;
                string[] courts = null;

                var messages = ScanningSetup.WithDialog<FrmScanStandingOrder>(() => ScanningSetup.Click(form, "btnScanNew"), scan =>
                {
                    state = ScanningSetup.Field<MbguiDropDownList>(scan, "ddlStates").Text;
                    courts = ScanningSetup.Field<MbguiDropDownList>(scan, "ddlCourts").Items.Select(i => i.Text).ToArray();
                    // The dialog is closed without scanning; only its two lists were read.
                    ScanningSetup.Click(scan, "cmdCloseForm");
                });

                Assert.Empty(messages);
                Assert.Equal("California", state);
                Assert.Equal(new[] { "Los Angeles Superior Court" }, courts);
                form.Close();
            }
        }

        /// <summary>
        /// Two copies of one saved standing order are read. Saving the second copy first means the
        /// first copy is then out of date, so its save is refused.
        /// </summary>
        [Fact]
        public void AStandingOrderSavedWithAStaleVersionIsRefused()
        {
            using (var setup = new ScanningSetup())
            {
                var maintenance = new MbMaintenance("admin", "admin123", 1, setup.Server.ApiUri);
                // Pdf with a single null gives a one-page PDF with no barcode; the cast makes the
                // params array hold one null element instead of passing a null array.
                var first = new LawFirmSOA { ClientId = ClientId, CourtId = 1, Title = "Rules", MimeType = "application/pdf", FileExtension = ".pdf", IsActive = true, Data = ScanningSetup.Pdf((string)null) };
                Assert.True(maintenance.SaveLawFirmSoa(ref first).IsSaveSuccessful);
                // Both reads happen before either save, so mine and theirs start from the same
                // stored state.
                var mine = setup.Api.GetLawFirmSoa(first.ClientSOAId.Value);
                var theirs = setup.Api.GetLawFirmSoa(first.ClientSOAId.Value);
                theirs.Title = "Rules (theirs)";
                Assert.Equal(ProcessOrganizerErrorCode.Success, maintenance.SaveLawFirmSoa(ref theirs).ErrorCode);

                mine.Title = "Rules (mine)";
                // mine was read before theirs was saved, so this save is expected to fail with
                // ConcurrencyError.
                Assert.Equal(ProcessOrganizerErrorCode.ConcurrencyError, maintenance.SaveLawFirmSoa(ref mine).ErrorCode);
                // A standing order without a court id is expected not to save.
                var noCourt = new LawFirmSOA { ClientId = ClientId, Title = "No court" };
                Assert.False(maintenance.SaveLawFirmSoa(ref noCourt).IsSaveSuccessful);
                // Only one record exists, and it keeps theirs' title: neither refused save changed
                // it.
                Assert.Equal("Rules (theirs)", Assert.Single(setup.Api.ListLawFirmSoa(ClientId)).Title);
            }
        }
        [Fact]
        public void TheStandingOrderForAWorkOrderCarriesTheWorkOrdersBarcode()
        {
            using (var setup = new ScanningSetup())
            {
                var standingOrder = new LawFirmSOA { ClientId = ClientId, CourtId = 1, Title = "Rules", MimeType = "application/pdf", FileExtension = ".pdf", IsActive = true, Data = ScanningSetup.Pdf((string)null) };
                new MbMaintenance("admin", "admin123", 1, setup.Server.ApiUri).SaveLawFirmSoa(ref standingOrder);

                // Fetches the standing order stamped for work order 10045.
                var stamped = setup.Api.GetLawFirmSoaWithBarcode(standingOrder.ClientSOAId.Value, ScanningSetup.FirstWorkOrderNumber);

                using (var pages = new Vintasoft.Barcode.PdfImageViewer(new System.IO.MemoryStream(stamped.Data)))
                {
                    var reader = new Vintasoft.Barcode.BarcodeReader();
                    // Reads the barcodes of every image on page 0 and keeps their values; exactly
                    // one, the work order number as text, is expected.
                    var barcodes = pages.GetImageNames(0).SelectMany(name => reader.ReadBarcodes(pages.GetImage(0, name))).Select(b => b.Value).ToList();
                    Assert.Equal(new[] { ScanningSetup.FirstWorkOrderNumber.ToString() }, barcodes);
                    Assert.Equal(1, pages.PageCount);
                }
                // The stored standing order must differ from the stamped copy: the barcode is
                // added only to the copy returned for the work order.
                Assert.NotEqual(stamped.Data, setup.Api.GetLawFirmSoa(standingOrder.ClientSOAId.Value).Data);
            }
        }
    }
}
