/*
 * Drives the scanning forms end to end against a test server. Each test writes page PNGs into a
 * scratch folder and points the scanner environment variable at it. It then opens a form through
 * ScanningSetup, clicks its scan button and checks what the API stored. In the batch scan, a
 * Code39 barcode drawn on a page decides which work order the page goes to, and pages without one
 * stay unassigned. Dialogs a click opens are worked inside WithDialog's step. Message boxes are
 * answered and collected, so a test can assert that none appeared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelviDex.Scanning;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Scanning
{
    /// <summary>Scanning through the TWAIN stand-in: a batch (FrmScanBatch) and pages for one work order (FrmScanAttachment).</summary>
    public class ScanTests
    {
        /// <summary>
        /// The first page carries work order 10046's number as a barcode and the second carries
        /// none, so the batch should assign one page and leave the other unassigned.
        /// </summary>
        [Fact]
        public void ABatchScanSavesEachPageByItsBarcodeAndListsTheLoad()
        {
            using (var setup = new ScanningSetup())
            {
                var scanner = setup.SubFolder("scanner");
                setup.WritePng(scanner, "1.png", ScanningSetup.SecondWorkOrderNumber.ToString());
                setup.WritePng(scanner, "2.png", null);
                // The variable must be set before the scan button is clicked;
                // ScanningSetup.Dispose sets it back to null so a later test does not scan this
                // folder.
                Environment.SetEnvironmentVariable(ScanningSetup.ScannerFolderVariable, scanner);
                var form = setup.Open(() => new FrmScanBatch());
                List<string> listed = null;

                // The results dialog is opened by the click. The step runs through BeginInvoke
                // once the dialog shows, reads the grid and closes the dialog itself.
                ScanningSetup.WithDialog<FrmAttachmentResults>(() => ScanningSetup.Click(form, "cmdScanBatch"), results =>
                {
                    // Each row becomes "number/status"; an unassigned row has no number, which is
                    // why the expected text starts with a slash, as in "/Not assigned".
                    listed = ScanningSetup.Field<RadGridView>(results, "gvAttachments").Rows
                        .Select(r => (FrmAttachmentResults.AttachmentRow)r.DataBoundItem)
                        .Select(r => r.WorkOrderNumber + "/" + r.Status).ToList();
                    ScanningSetup.Click(results, "btnClose");
                });
                form.Close();

                // Rows are expected in page order: page 1's barcode 10046 gives "10046/Assigned",
                // and page 2, without a barcode, gives "/Not assigned".
                Assert.Equal(new[] { "10046/Assigned", "/Not assigned" }, listed);
                // Only the barcoded page reaches the work order, stored as a PDF; the "%PDF" check
                // reads the first four bytes of the stored data.
                var scanned = Assert.Single(setup.Api.ListAttachmentsForWorkOrder(setup.WorkOrderId(ScanningSetup.SecondWorkOrderNumber)));
                Assert.Equal("application/pdf", scanned.MimeType);
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(setup.Api.GetAttachment(scanned.AttachmentId).RawData, 0, 4));
                // Exactly one attachment is expected when the load list is asked for with a null
                // load id.
                Assert.Single(setup.Api.ListAttachmentsForLoad(null));
            }
        }

        /// <summary>
        /// Two pages with no barcode are fed in; unlike the batch, both go into a single PDF on the
        /// work order passed to the form.
        /// </summary>
        [Fact]
        public void ScanningToAWorkOrderSavesTheFeederAsOneDocumentOfTheChosenType()
        {
            using (var setup = new ScanningSetup())
            {
                var scanner = setup.SubFolder("scanner");
                setup.WritePng(scanner, "1.png", null);
                setup.WritePng(scanner, "2.png", null);
                Environment.SetEnvironmentVariable(ScanningSetup.ScannerFolderVariable, scanner);
                var workOrderId = setup.WorkOrderId(ScanningSetup.FirstWorkOrderNumber);
                // One person to serve, with id 7, is passed to the form, and the stored attachment
                // is expected to carry that id.
                var people = new[] { new PersonToServeItem { PersonToServeId = 7, Name = "John Doe", WorkOrderId = workOrderId } };
                var form = setup.Open(() => new FrmScanAttachment(workOrderId, ScanningSetup.FirstWorkOrderNumber, people));
                var types = ScanningSetup.Field<MbguiDropDownList>(form, "ddlDocumentTypes");
                // Picks the first item whose document type is active and keeps that type for the
                // checks below.
                types.SelectedIndex = types.Items.IndexOf(types.Items.First(i => ((DocumentTypeItem)i.DataBoundItem).IsActive));
                var type = (DocumentTypeItem)types.SelectedItem.DataBoundItem;

                // Answering answers any message box with OK and returns its caption and text, so
                // an empty list means the scan raised no message.
                var messages = ScanningSetup.Answering(() => ScanningSetup.Click(form, "btnScanImport"));

                Assert.Empty(messages);
                var scanned = Assert.Single(setup.Api.ListAttachmentsForWorkOrder(workOrderId));
                // The title is expected to be the document type's name, since no title is typed in
                // this test.
                Assert.Equal(type.DocType, scanned.Title);
                Assert.Equal(type.DocumentTypeId, scanned.DocumentTypeId);
                Assert.Equal(7, scanned.PersonToServeId);
                // Import mode is enough to count pages; the two PNGs in the folder should give a
                // two-page PDF.
                var pdf = PdfSharp.Pdf.IO.PdfReader.Open(new System.IO.MemoryStream(setup.Api.GetAttachment(scanned.AttachmentId).RawData), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                Assert.Equal(2, pdf.PageCount);
                // WasAffidavitScanned should follow the IsAffidavit flag of the chosen type.
                Assert.Equal(type.IsAffidavit, form.WasAffidavitScanned);
            }
        }

        /// <summary>
        /// Reaches the scan dialog through the work order form's attachments tab rather than
        /// constructing it; the test passes no people list, so the person to serve comes from the
        /// form.
        /// </summary>
        [Fact]
        public void ASeedOrdersPagesAreScannedForItsPersonToServeFromTheAttachmentsTab()
        {
            using (var setup = new ScanningSetup())
            {
                var scanner = setup.SubFolder("scanner");
                setup.WritePng(scanner, "1.png", null);
                Environment.SetEnvironmentVariable(ScanningSetup.ScannerFolderVariable, scanner);
                var workOrderId = setup.WorkOrderId(ScanningSetup.FirstWorkOrderNumber);
                var form = setup.Open(() => new MelviDex.WorkOrder.FrmWorkOrder(workOrderId));
                // The attachments page is selected as a user would select it, before its
                // new-attachment button is clicked.
                ScanningSetup.Field<RadPageView>(form, "radPageViewMain").SelectedPage = ScanningSetup.Field<RadPageViewPage>(form, "radPageViewPageAttachments");

                var messages = ScanningSetup.WithDialog<FrmScanAttachment>(() => ScanningSetup.Click(form, "btnATNewAttachment"), scan =>
                {
                    var types = ScanningSetup.Field<MbguiDropDownList>(scan, "ddlDocumentTypes");
                    // The type is chosen by its shown text, "Summons", which is one of the two
                    // types EnsureDocumentTypes seeds when the data has none.
                    types.SelectedIndex = types.Items.IndexOf(types.Items.First(i => i.Text == "Summons"));
                    ScanningSetup.Click(scan, "btnScanImport");
                    // The step closes the scan dialog itself after scanning, so the click on
                    // btnATNewAttachment can finish.
                    ScanningSetup.Click(scan, "cmdCloseForm");
                });

                Assert.Empty(messages);
                var scanned = Assert.Single(setup.Api.ListAttachmentsForWorkOrder(workOrderId));
                PersonToServeList people = null;
                // LoadPts fills the list through its ref argument. The person id stored on the
                // attachment must belong to "John Doe" among work order 10045's people.
                Assert.True(setup.WorkOrders.LoadPts(ref people, 1, workOrderId));
                Assert.Equal("John Doe", people.PersonToServe.Single(p => p.PersonToServeId == scanned.PersonToServeId).Name);
            }
        }
    }
}
