/*
 * Tests a work order's attachment forms against the test server. It covers importing a file with
 * FrmFileAttachment and copying ticked attachments with FrmDuplicateAttachment. It also covers
 * deleting and assigning loose attachments in FrmAttachmentResults. Each test seeds data through
 * ScanningSetup or the API, clicks the form's button and then checks the API. Descendants, a
 * recursive walk of a control tree, also serves ViewerTests, to find controls that are not named
 * fields.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Scanning;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Scanning
{
    /// <summary>A work order's attachments: a file attached with a type and title, copied to another order, deleted.</summary>
    public class WorkOrderAttachmentTests
    {
        /// <summary>
        /// The document type is the one the form selects by default; the test reads it but does not
        /// choose it.
        /// </summary>
        [Fact]
        public void AFileIsAttachedToTheWorkOrderWithItsTypeAndTitle()
        {
            using (var setup = new ScanningSetup())
            {
                var file = setup.WritePng(setup.Folder, "photo.png", null);
                var workOrderId = setup.WorkOrderId(ScanningSetup.FirstWorkOrderNumber);
                var form = setup.Open(() => new FrmFileAttachment(workOrderId, ScanningSetup.FirstWorkOrderNumber, new PersonToServeItem[0]));
                var types = ScanningSetup.Field<MbguiDropDownList>(form, "ddlDocumentTypes");
                var type = (DocumentTypeItem)types.SelectedItem.DataBoundItem;
                ScanningSetup.Field<MbguiTextBox>(form, "txtFilename").Text = file;
                ScanningSetup.Field<MbguiTextBox>(form, "txtTitle").Text = "Front door";

                var messages = ScanningSetup.Answering(() => ScanningSetup.Click(form, "btnFileImport"));

                Assert.Empty(messages);
                var attached = Assert.Single(setup.Api.ListAttachmentsForWorkOrder(workOrderId));
                Assert.Equal("Front door", attached.Title);
                Assert.Equal(type.DocumentTypeId, attached.DocumentTypeId);
                // No people were passed to the form, so no person to serve is expected on the
                // attachment.
                Assert.Null(attached.PersonToServeId);
                var stored = setup.Api.GetAttachment(attached.AttachmentId);
                Assert.Equal(".png", stored.FileExtension);
                Assert.Equal("image/png", stored.MimeType);
                // The PNG is expected to be stored byte for byte, with its extension and mime type
                // taken from the file.
                Assert.Equal(File.ReadAllBytes(file), stored.RawData);
            }
        }

        [Fact]
        public void TheTickedAttachmentsAreCopiedToTheOtherWorkOrder()
        {
            using (var setup = new ScanningSetup())
            {
                var source = setup.WorkOrderId(ScanningSetup.FirstWorkOrderNumber);
                var target = setup.WorkOrderId(ScanningSetup.SecondWorkOrderNumber);
                // Two PDFs go on work order 10045: "Summons", whose page carries the barcode "x",
                // and "Return", whose page carries none.
                setup.Attach(ScanningSetup.FirstWorkOrderNumber, "Summons", ScanningSetup.Pdf("x"));
                setup.Attach(ScanningSetup.FirstWorkOrderNumber, "Return", ScanningSetup.Pdf((string)null));
                var form = setup.Open(() => new FrmDuplicateAttachment(source, target));
                var list = ScanningSetup.Field<RadListControl>(form, "radListControl1");
                // The check boxes are found among the list's child controls; two are expected, one
                // for each attachment.
                var boxes = Descendants(list).OfType<CheckBox>().ToList();

                Assert.Equal(2, boxes.Count);
                // Only the second box is ticked, and the assertions expect it to stand for
                // "Return".
                boxes[1].Checked = true;
                ScanningSetup.Click(form, "btnCopyAttachment");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                var copied = Assert.Single(setup.Api.ListAttachmentsForWorkOrder(target));
                Assert.Equal("Return", copied.Title);
                Assert.Equal(ScanningSetup.SecondWorkOrderNumber, copied.WorkOrderNumber);
                // Copying leaves both attachments on the source work order.
                Assert.Equal(2, setup.Api.ListAttachmentsForWorkOrder(source).Count);
            }
        }

        [Fact]
        public void AnUnassignedAttachmentIsDeletedOnceConfirmed()
        {
            using (var setup = new ScanningSetup())
            {
                // An attachment with no work order, saved in a new load, gives the results form a
                // row to delete.
                var loose = new Attachment { Title = "Loose page", MimeType = "application/pdf", RawData = ScanningSetup.Pdf((string)null), LoadId = setup.Api.GetAttachmentLoadId() };
                setup.Api.SaveAttachment(ref loose);
                var form = setup.Open(() => new FrmAttachmentResults());
                var grid = ScanningSetup.Field<RadGridView>(form, "gvAttachments");
                // The single row is made current so that btnDelete acts on it.
                grid.CurrentRow = grid.Rows.Single();

                // The confirmation box is answered Yes; its caption and text are returned and
                // checked below.
                var messages = ScanningSetup.Answering(() => ScanningSetup.Click(form, "btnDelete"), box => DialogResult.Yes);

                Assert.Equal(new[] { "ATTACHMENTS: Delete the attachment \"Loose page\"?" }, messages);
                Assert.Empty(grid.Rows);
                // After the delete, GetAttachment is expected to return null for that id.
                Assert.Null(setup.Api.GetAttachment(loose.AttachmentId));
            }
        }

        [Fact]
        public void ANumberThatNamesNoWorkOrderIsNotAssigned()
        {
            using (var setup = new ScanningSetup())
            {
                var loose = new Attachment { Title = "Loose page", MimeType = "application/pdf", RawData = ScanningSetup.Pdf((string)null), LoadId = setup.Api.GetAttachmentLoadId() };
                setup.Api.SaveAttachment(ref loose);
                // The form is opened for the load the loose attachment was saved in.
                var form = setup.Open(() => new FrmAttachmentResults(loose.LoadId));

                // The helper is given row 0 and the number 99999; the status it returns must say
                // that the work order was not found.
                var statuses = AttachmentImportTests.AssignAndClose(form, 0, 99999);

                Assert.Equal(new[] { "Work order 99999 not found" }, statuses);
                // The attachment still has no work order.
                Assert.Null(setup.Api.GetAttachment(loose.AttachmentId).WorkOrderId);
            }
        }

        /// <summary>
        /// Yields every descendant depth-first, each child before that child's own children; the
        /// control passed in is not itself included.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child)) yield return grandChild;
            }
        }
    }
}
