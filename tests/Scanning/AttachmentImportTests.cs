/*
 * Tests folder import and attachment assignment. Each test writes files into an import folder,
 * fills the folder text boxes and clicks the import command; the results dialog is handled in a
 * callback while it is open. Afterwards the API and the file system show what was attached to
 * which work order, what went to the archive folder and what stayed behind.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MelviDex.Scanning;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Scanning
{
    /// <summary>Importing a folder of files (FrmFileBatch) and assigning the load's attachments (FrmAttachmentResults).</summary>
    public class AttachmentImportTests
    {
        /// <summary>Types the work order number into the row's cell, as the user does, and assigns; gives the rows' status.</summary>
        internal static List<string> AssignAndClose(FrmAttachmentResults results, int row, int workOrderNumber)
        {
            var grid = ScanningSetup.Field<RadGridView>(results, "gvAttachments");
            var cells = (System.Windows.Forms.DataGridView)grid;
            // The row index must point at an existing row; a FindIndex result of -1 would make
            // Rows[-1] throw.
            cells.CurrentCell = cells.Rows[row].Cells["WorkOrderNumber"];
            // Starting the edit creates the editing control, so the number goes in as typed text,
            // the way a user enters it.
            cells.BeginEdit(true);
            cells.EditingControl.Text = workOrderNumber.ToString();
            ScanningSetup.Click(results, "btnAssign");
            // Statuses are read after assigning but before closing, because the grid belongs to
            // the dialog.
            var statuses = grid.Rows.Select(r => ((FrmAttachmentResults.AttachmentRow)r.DataBoundItem).Status).ToList();
            ScanningSetup.Click(results, "btnClose");
            return statuses;
        }

        [Fact]
        public void ImportingAFolderAttachesBarcodedPdfsAndTheResultsAssignTheRest()
        {
            using (var setup = new ScanningSetup())
            {
                // a.pdf carries the first work order's barcode, b.pdf has none and c.png carries a
                // barcode but is a PNG.
                var import = setup.SubFolder("import");
                var archive = setup.SubFolder("archive");
                setup.WritePdf(import, "a.pdf", ScanningSetup.FirstWorkOrderNumber.ToString());
                setup.WritePdf(import, "b.pdf", (string)null);
                setup.WritePng(import, "c.png", ScanningSetup.FirstWorkOrderNumber.ToString());
                var form = setup.Open(() => new FrmFileBatch());
                ScanningSetup.Field<MbguiTextBox>(form, "txtSelectedFolder").Text = import;
                ScanningSetup.Field<MbguiTextBox>(form, "txtArchiveFolder").Text = archive;
                // Results are captured inside the callback, since the dialog only exists during
                // WithDialog.
                List<string> listed = null, statuses = null;

                ScanningSetup.WithDialog<FrmAttachmentResults>(() => ScanningSetup.Click(form, "cmdFileBatch"), results =>
                {
                    var grid = ScanningSetup.Field<RadGridView>(results, "gvAttachments");
                    var rows = grid.Rows.Select(r => (FrmAttachmentResults.AttachmentRow)r.DataBoundItem).ToList();
                    listed = rows.Select(r => r.WorkOrderNumber + "/" + r.Status).ToList();
                    // The row without a work order number, which is b.pdf, is assigned to the
                    // second work order.
                    statuses = AssignAndClose(results, rows.FindIndex(r => r.WorkOrderNumber == null), ScanningSetup.SecondWorkOrderNumber);
                });
                form.Close();

                // Only two rows are listed, so the PNG is not part of the load.
                Assert.Equal(new[] { "10045/Assigned", "/Not assigned" }, listed);
                Assert.Equal(new[] { "Assigned", "Assigned" }, statuses);
                var first = setup.Api.ListAttachmentsForWorkOrder(setup.WorkOrderId(ScanningSetup.FirstWorkOrderNumber));
                var second = setup.Api.ListAttachmentsForWorkOrder(setup.WorkOrderId(ScanningSetup.SecondWorkOrderNumber));
                Assert.Equal("Attachment", Assert.Single(first).Title);
                // Both attachments share one LoadId, so the manual assignment stays in the same
                // import load.
                Assert.Equal(first[0].LoadId, Assert.Single(second).LoadId);
                // The attachment's bytes equal the archived b.pdf, so the file was moved to the
                // archive unchanged.
                Assert.Equal(File.ReadAllBytes(Path.Combine(archive, "b.pdf")), setup.Api.GetAttachment(second[0].AttachmentId).RawData);
                // Only c.png is left behind in the import folder.
                Assert.Equal(new[] { "c.png" }, Directory.GetFiles(import).Select(Path.GetFileName));
                Assert.Empty(setup.Api.ListAttachmentsForLoad(null));
            }
        }
        [Fact]
        public void ImportingEachPageApartAttachesEveryPageByItsOwnBarcode()
        {
            using (var setup = new ScanningSetup())
            {
                var import = setup.SubFolder("import");
                var archive = setup.SubFolder("archive");
                // One PDF whose two pages each carry a different work order's barcode.
                setup.WritePdf(import, "both.pdf", ScanningSetup.FirstWorkOrderNumber.ToString(), ScanningSetup.SecondWorkOrderNumber.ToString());
                var form = setup.Open(() => new FrmFileBatch());
                ScanningSetup.Field<MbguiTextBox>(form, "txtSelectedFolder").Text = import;
                ScanningSetup.Field<MbguiTextBox>(form, "txtArchiveFolder").Text = archive;
                ScanningSetup.Field<MbguiCheckBox>(form, "cbScanEachPage").Checked = true;

                // The results dialog is closed without assigning, since each page is placed by its
                // own barcode.
                ScanningSetup.WithDialog<FrmAttachmentResults>(() => ScanningSetup.Click(form, "cmdFileBatch"), results => ScanningSetup.Click(results, "btnClose"));
                form.Close();

                foreach (var number in new[] { ScanningSetup.FirstWorkOrderNumber, ScanningSetup.SecondWorkOrderNumber })
                {
                    var page = Assert.Single(setup.Api.ListAttachmentsForWorkOrder(setup.WorkOrderId(number)));
                    // PdfSharp opens the stored attachment in import mode only to count its pages;
                    // each work order must get a one-page PDF.
                    var pdf = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(setup.Api.GetAttachment(page.AttachmentId).RawData), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                    Assert.Equal(1, pdf.PageCount);
                }
                // The source file is archived whole, not as split pages.
                Assert.True(File.Exists(Path.Combine(archive, "both.pdf")));
            }
        }

        [Fact]
        public void TheImportRefusesAnArchiveFolderThatIsTheImportFolder()
        {
            using (var setup = new ScanningSetup())
            {
                var import = setup.SubFolder("import");
                setup.WritePdf(import, "a.pdf", ScanningSetup.FirstWorkOrderNumber.ToString());
                var form = setup.Open(() => new FrmFileBatch());
                ScanningSetup.Field<MbguiTextBox>(form, "txtSelectedFolder").Text = import;
                // The archive path differs from the import path only by a trailing space, and the
                // screen still treats them as the same location.
                ScanningSetup.Field<MbguiTextBox>(form, "txtArchiveFolder").Text = import + " ";

                // Answering returns each message box shown, as "caption: text".
                var messages = ScanningSetup.Answering(() => ScanningSetup.Click(form, "cmdFileBatch"));
                form.Close();

                Assert.Equal(new[] { "Folder Selection Error: The import folder location and the archive folder location must be two different locations." }, messages);
                // The refusal happens before any import: nothing is attached and a.pdf stays where
                // it was.
                Assert.Empty(setup.Api.ListAttachmentsForWorkOrder(setup.WorkOrderId(ScanningSetup.FirstWorkOrderNumber)));
                Assert.True(File.Exists(Path.Combine(import, "a.pdf")));
            }
        }
    }
}
