/*
 * Tests document viewing: the image toolbar on a picture attachment, and FrmPdfViewer showing the
 * FIELD report. The report is produced on a worker thread, so the PDF tests pump the message loop
 * with Pump and WaitFor. They wait until the viewer has a document or the form has gone away.
 * Exporting passes through two dialogs. FrmExportTypes is worked in WithDialog's step, and the
 * save dialog captioned "Save Exported Report" is filled in by SaveAs, which the answer callback
 * queues on it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.ImageViewer;
using MelviDex.PDFReportViewer;
using Patagames.Pdf.Net.Controls.WinForms;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Scanning
{
    /// <summary>Viewing documents: an image attachment with the image toolbar, a report with the PDF viewer and its toolbar.</summary>
    public class ViewerTests
    {
        /// <summary>
        /// A bare Form hosts a PictureBox showing the PNG read back from the API, together with the
        /// toolbar, so the toolbar is tested without any of the program's forms.
        /// </summary>
        [Fact]
        public void TheImageToolbarRotatesAndZoomsAnAttachedPicture()
        {
            using (var setup = new ScanningSetup())
            {
                var png = File.ReadAllBytes(setup.WritePng(setup.Folder, "photo.png", null));
                var attachmentId = setup.Attach(ScanningSetup.FirstWorkOrderNumber, "Photo", png, "image/png");
                var picture = new PictureBox { Image = Image.FromStream(new MemoryStream(setup.Api.GetAttachment(attachmentId).RawData)) };
                var toolbar = new POImageToolbar { Dock = DockStyle.Top };
                var host = new Form();
                host.Controls.Add(picture);
                host.Controls.Add(toolbar);
                host.Show();
                // The toolbar's buttons act on picImageViewer, so it must be set before any click.
                toolbar.picImageViewer = picture;

                ScanningSetup.Field<ToolStripButton>(toolbar, "rotateRight").PerformClick();
                // Turning right swaps the 850×1100 page to 1100×850 and marks the toolbar dirty;
                // turning left then restores 850×1100.
                Assert.Equal(new Size(1100, 850), picture.Image.Size);
                Assert.True(toolbar.IsDirty);
                ScanningSetup.Field<ToolStripButton>(toolbar, "rotateLeft").PerformClick();
                Assert.Equal(new Size(850, 1100), picture.Image.Size);

                var zoom = ScanningSetup.Field<ToolStripComboBox>(toolbar, "ddZoomLevel");
                // Each zoom choice sets the picture box's SizeMode: Stretch gives StretchImage,
                // Full Size gives AutoSize and Fit Best gives Zoom.
                zoom.SelectedItem = "Stretch";
                Assert.Equal(PictureBoxSizeMode.StretchImage, picture.SizeMode);
                zoom.SelectedItem = "Full Size";
                Assert.Equal(PictureBoxSizeMode.AutoSize, picture.SizeMode);
                zoom.SelectedItem = "Fit Best";
                Assert.Equal(PictureBoxSizeMode.Zoom, picture.SizeMode);
                // The host was not opened through setup.Open, so setup's Dispose does not track
                // it, and it is closed here.
                host.Close();
            }
        }

        /// <summary>
        /// Runs the report the API names "FIELD" as a PDF with no parameters; .Value throws if that
        /// report comes back without an id.
        /// </summary>
        private static MBReportRunConfiguration FieldReport(ScanningSetup setup)
        {
            return new MBReportRunConfiguration
            {
                ReportId = setup.Api.GetApplicationReport("FIELD").ReportAppId.Value,
                ReportFormat = MBFormatType.PDF,
                ReportParameters = new MBReportParameter[0]
            };
        }

        /// <summary>Lets the form's queued work run until the condition holds (the report runs on a worker thread).</summary>
        private static void Pump(Func<bool> done)
        {
            // WaitFor gives up after 30 seconds; the failed assertion then lists every open form,
            // marking modal ones, to show what was blocking.
            WaitFor(done);
            Assert.True(done(), "timed out; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Modal ? "(modal)" : "") + ":" + f.Text)));
        }

        private static bool WaitFor(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            // The condition is checked before each pass, so the loop returns at once if it already
            // holds; DoEvents lets the form handle work queued for the UI thread.
            while (!done() && clock.Elapsed < TimeSpan.FromSeconds(30))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more, so a condition met during the last sleep still
            // counts.
            return done();
        }

        /// <summary>Types the path as the save dialog's file name and clicks its Save button.</summary>
        private static void SaveAs(Form dialog, string path)
        {
            // Walks every nested control of the dialog, because the file name box and the Save
            // button are not fields that can be named.
            var controls = WorkOrderAttachmentTests.Descendants(dialog).ToList();
            // The file name box is taken to be the first combo box whose text ends in ".pdf", the
            // suggested name; its text is replaced with the full path.
            controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".pdf")).Text = path;
            // Ampersands are removed so that a button whose text marks a mnemonic, such as
            // "&Save", still matches.
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        }

        [Fact]
        public void ThePdfViewerShowsTheReportsPagesAndExportsItInTheChosenFormat()
        {
            using (var setup = new ScanningSetup())
            {
                var form = setup.Open(() => new FrmPdfViewer(FieldReport(setup), false));
                var viewer = ScanningSetup.Field<PdfViewer>(form, "pdfViewer1");
                // The report is ready once the viewer has a document; the page label should then
                // read "1/n", where n is the document's page count.
                Pump(() => viewer.Document != null);
                var pages = viewer.Document.Pages.Count;
                var toolbar = ScanningSetup.Field<POPdfToolbar>(form, "poPdfToolbar1");
                Assert.Equal("1/" + pages, ScanningSetup.Field<ToolStripLabel>(toolbar, "lblPageInfo").Text);
                Assert.True(ScanningSetup.Field<CommandBarButton>(form, "cmdExport").Enabled);

                string offered = null;
                var messages = ScanningSetup.WithDialog<FrmExportTypes>(() =>
                {
                    ScanningSetup.Click(form, "cmdExport");
                    // The scratch folder holds no PDF before the export. The action keeps pumping
                    // until one appears and no modal form is left, so the closing message box has
                    // been answered too.
                    WaitFor(() => Directory.GetFiles(setup.Folder, "*.pdf").Any() && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
                }, export =>
                {
                    offered = string.Join(",", ScanningSetup.Field<RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList>(export, "ddlExportType").Items.Select(i => i.Text));
                    ScanningSetup.Click(export, "btnOk");
                }, other =>
                {
                    // Only the dialog with this caption gets SaveAs, queued with BeginInvoke so
                    // that it runs once the dialog is up; the callback returns null for every
                    // form.
                    if (other.Text == "Save Exported Report") other.BeginInvoke((Action)(() => SaveAs(other, Path.Combine(setup.Folder, "exported.pdf"))));
                    return null;
                });

                // The export types list is expected to offer PDF and nothing else.
                Assert.Equal("PDF", offered);
                // Messages read "caption: text", so this looks for a box captioned Success.
                Assert.Contains(messages, m => m.StartsWith("Success: Export Successful."));
                var exported = File.ReadAllBytes(Path.Combine(setup.Folder, "exported.pdf"));
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(exported, 0, 4));
                form.Close();
            }
        }

        [Fact]
        public void PrintingDirectlyPrintsTheLoadedReportAndCloses()
        {
            using (var setup = new ScanningSetup())
            {
                // The form is expected to go away by itself, hidden or disposed, with DialogResult
                // set to OK; Pump fails the test after 30 seconds otherwise.
                var form = setup.Open(() => new FrmPdfViewer(FieldReport(setup), true));

                Pump(() => form.IsDisposed || !form.Visible);

                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
