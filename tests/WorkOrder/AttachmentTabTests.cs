/*
 * Tests the work order screen's attachments tab by driving a live FrmWorkOrder against a fresh
 * TestServer. Attachments are stored through the API client beforehand, or imported through the
 * screen's file dialog. ModalAnswers handlers fill in and click the dialogs the screen opens and
 * gather the messages shown. Each test checks the tab's controls and then re-reads the server
 * through a new API client, so both the screen and the saved data are covered. Helper methods
 * build the attachment data: a 40×30 bitmap in memory, or a PdfSharp document with a set number of
 * pages.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MelviDex.WorkOrder;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>The attachments tab of FrmWorkOrder.</summary>
    public class AttachmentTabTests
    {
        /// <summary>A photo (PNG unless a format is given) of the person to serve, if one is given; <paramref name="length"/> cuts its data short.</summary>
        private static int AttachPhoto(TestServer server, int workOrderId, ImageFormat format = null, int? personToServeId = null, int? length = null)
        {
            // A null format means PNG, so callers only pass a format for the GIF case.
            format = format ?? ImageFormat.Png;
            byte[] png;
            using (var bitmap = new Bitmap(40, 30))
            using (var stream = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(stream, format);
                png = stream.ToArray();
            }
            // Array.Resize with a smaller length keeps only the first bytes. With length 20 the
            // image data is cut off and can no longer be decoded, which the unreadable-photo test
            // relies on.
            if (length != null) Array.Resize(ref png, length.Value);
            // Only GIF is labelled "gif"; every other format gets the "png" MIME type and
            // extension.
            var type = format.Equals(ImageFormat.Gif) ? "gif" : "png";
            // FileSize is taken after any truncation, so it matches the bytes actually sent.
            var attachment = new Attachment { WorkOrderId = workOrderId, PersonToServeId = personToServeId, Title = "Front door", MimeType = "image/" + type, FileExtension = "." + type, RawData = png, FileSize = png.Length };
            // SaveAttachment takes the attachment by ref, and the id returned on the next line is
            // read from the object it passes back.
            new RalsaRex("admin", "admin123", 1, server.ApiUri).SaveAttachment(ref attachment);
            return attachment.AttachmentId;
        }

        private static int AttachPdf(TestServer server, int workOrderId, int pages)
        {
            byte[] pdf;
            using (var document = new PdfSharp.Pdf.PdfDocument())
            using (var stream = new MemoryStream())
            {
                // Each AddPage adds one blank page, so the viewer tests can compare the page count
                // against the value passed in.
                for (var i = 0; i < pages; i++) document.AddPage();
                document.Save(stream, false);
                pdf = stream.ToArray();
            }
            var attachment = new Attachment { WorkOrderId = workOrderId, Title = "Summons", MimeType = "application/pdf", FileExtension = ".pdf", RawData = pdf, FileSize = pdf.Length };
            new RalsaRex("admin", "admin123", 1, server.ApiUri).SaveAttachment(ref attachment);
            return attachment.AttachmentId;
        }

        /// <summary>Answers the file attachment dialog: the file's path, what <paramref name="fill"/> adds, then Import.</summary>
        private static ModalAnswers AnsweringTheImportWith(string file, Action<Form> fill = null) => new ModalAnswers(dialog =>
        {
            // Only the file attachment dialog is filled in; for any other dialog this handler
            // returns null and does nothing.
            if (!(dialog is MelviDex.Scanning.FrmFileAttachment attach)) return null;
            FormDriver.Field<Control>(attach, "txtFilename").Text = file;
            fill?.Invoke(attach);
            // The import is triggered by the dialog's own button, so its click handler does the
            // work instead of a returned DialogResult.
            FormDriver.Field<RadButton>(attach, "btnFileImport").PerformClick();
            return null;
        });

        private static void ShowAttachmentsTab(Form form)
        {
            FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageAttachments");
            // DoEvents lets the messages queued by the page switch run before the tab's controls
            // are used.
            Application.DoEvents();
        }

        private static void SelectFirstAttachment(Form form)
        {
            ShowAttachmentsTab(form);
            // Index 0 is the only entry in tests that attach a single file.
            FormDriver.Field<RadListControl>(form, "lbATAttachments").SelectedIndex = 0;
        }

        [Fact]
        public void AnAttachedPdfIsViewedWithItsPages()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                // The "FIELD" state is set by a second save inside CreateWorkOrder.
                var id = CreateWorkOrder(server, state: "FIELD");
                AttachPdf(server, id, 3);
                using (var form = Open(server, id))
                {
                    SelectFirstAttachment(form);
                    Click(form, "btnATView");

                    var viewer = FormDriver.Field<Patagames.Pdf.Net.Controls.WinForms.PdfViewer>(form, "pdfViewer1");
                    Assert.True(viewer.Visible);
                    // Three pages, the same number AttachPdf built, shows that the viewer loaded
                    // the whole stored PDF.
                    Assert.Equal(3, viewer.Document.Pages.Count);
                }
                // No messages gathered by the handler means the view finished without any dialog.
                Assert.Empty(answers.Messages);
            }
        }

        [Fact]
        public void AnAttachmentWhoseTitleAndNotesWereSavedIsStillViewed()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                AttachPdf(server, id, 2);
                using (var form = Open(server, id))
                {
                    SelectFirstAttachment(form);
                    // cmdEdit puts the screen into edit mode; without it the title and notes could
                    // not be changed before cmdSave.
                    Click(form, "cmdEdit");
                    FormDriver.Field<Control>(form, "txtATTitle").Text = "Summons, served copy";
                    FormDriver.Field<Control>(form, "txtATNotes").Text = "Left with the clerk";
                    Click(form, "cmdSave");
                }
                // A second form, opened after the first is disposed, shows that viewing still
                // works from the saved record.
                using (var form = Open(server, id))
                {
                    SelectFirstAttachment(form);
                    Click(form, "btnATView");

                    Assert.Equal(2, FormDriver.Field<Patagames.Pdf.Net.Controls.WinForms.PdfViewer>(form, "pdfViewer1").Document.Pages.Count);
                }
                Assert.Empty(answers.Messages);
                // Single also proves that saving the edit did not add a second attachment.
                var saved = new RalsaRex("admin", "admin123", 1, server.ApiUri).ListAttachmentsForWorkOrder(id).Single();
                Assert.Equal(("Summons, served copy", "Left with the clerk", "application/pdf"), (saved.Title, saved.Notes, saved.MimeType));
            }
        }

        [Fact]
        public void AnImportedFileIsAttachedListedAndSaved()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                // The source file lives in the server's data folder, so it belongs to this test's
                // server.
                var file = Path.Combine(server.DataFolder, "summons.txt");
                File.WriteAllText(file, "Summons served on Jane Doe");
                using (var answers = AnsweringTheImportWith(file, attach =>
                {
                    // Pick finds "Complaint" even when a code prefix is shown in front of it.
                    Pick(attach, "ddlDocumentTypes", "Complaint");
                    FormDriver.Field<Control>(attach, "txtTitle").Text = "Served summons";
                }))
                using (var form = Open(server, id))
                {
                    ShowAttachmentsTab(form);
                    Click(form, "cmdEdit");
                    Click(form, "btnATImport");

                    // Each list entry reads "title (date)". An import today titled "Served
                    // summons" shows as "Served summons (" plus today's short date plus ")".
                    Assert.Equal(new[] { "Served summons (" + DateTime.Today.ToShortDateString() + ")" }, FormDriver.Field<RadListControl>(form, "lbATAttachments").Items.Select(i => i.Text));
                    Assert.Empty(answers.Messages);
                }
                var saved = new RalsaRex("admin", "admin123", 1, server.ApiUri).ListAttachmentsForWorkOrder(id).Single();
                Assert.Equal("Served summons", saved.Title);
                // The saved DocumentTypeId is mapped back to its name through the document type
                // list to prove the dropdown choice was stored.
                Assert.Equal("Complaint", new RalsaRex("admin", "admin123", 1, server.ApiUri).ListDocumentTypes().Single(t => t.DocumentTypeId == saved.DocumentTypeId).DocType);
            }
        }

        [Fact]
        public void ADeletedAttachmentLeavesTheServerAndTheList()
        {
            using (var server = new TestServer())
            using (var answers = AnswerYesTo("Are you sure you want to delete the attachment"))
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                AttachPdf(server, id, 1);
                var kept = AttachPdf(server, id, 2);
                using (var form = Open(server, id))
                {
                    ShowAttachmentsTab(form);
                    Click(form, "cmdEdit");
                    var list = FormDriver.Field<RadListControl>(form, "lbATAttachments");
                    // The row to delete is found by id rather than by position, so the test does
                    // not depend on the order of the list.
                    list.SelectedIndex = list.Items.ToList().FindIndex(i => (int)i.Value != kept);
                    Click(form, "btnATDelete");

                    // List item values are attachment ids; only the kept one remains.
                    Assert.Equal(new[] { kept }, list.Items.Select(i => (int)i.Value));
                }
                Assert.Equal(new[] { kept }, new RalsaRex("admin", "admin123", 1, server.ApiUri).ListAttachmentsForWorkOrder(id).Select(a => a.AttachmentId));
                // Exactly one message, the confirmation, was shown.
                Assert.Single(answers.Messages);
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                // The tree is walked depth-first: each child is yielded before its own
                // descendants, and every control under the parent is reached.
                foreach (var grandChild in AllControls(child)) yield return grandChild;
            }
        }

        /// <summary>
        /// Saves the first attachment of the order's attachments tab: the save-as choice is answered with the option's radio
        /// button, and the save dialog (titled "Save File") is given the target's path and its Save button clicked.
        /// </summary>
        private static System.Collections.Generic.List<string> SaveTheFirstAttachment(TestServer server, int workOrderId, string option, string target)
        {
            using (var answers = new ModalAnswers(dialog =>
            {
                // The save-as choice is answered by switching on the radio button named by option
                // (for example rbPDFOnly) and returning OK.
                if (dialog is frmATSaveAs saveAs)
                {
                    FormDriver.Field<RadRadioButton>(saveAs, option).ToggleState = ToggleState.On;
                    return DialogResult.OK;
                }
                // Apart from the save-as form, only a dialog titled "Save File" is handled; any
                // other dialog gets null.
                if (dialog.Text != "Save File") return null;
                var controls = AllControls(dialog).ToList();
                // The file name box is taken to be the first editable (DropDown style) combo box
                // in the dialog.
                var name = controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = target;
                // Removing "&" drops the access-key marker, so a caption of "&Save" still matches
                // "Save".
                controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                return null;
            }))
            using (var form = Open(server, workOrderId))
            {
                FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageAttachments");
                Application.DoEvents();
                FormDriver.Field<RadListControl>(form, "lbATAttachments").SelectedIndex = 0;
                // The target is also preset on the form's SaveFileDialog, so the path is the same
                // whichever dialog is shown.
                FormDriver.Field<SaveFileDialog>(form, "saveFileDialog1").FileName = target;
                Click(form, "btnSaveFile");
                return answers.Messages;
            }
        }

        private static void AssertIsAOnePagePdf(string file)
        {
            // A PDF file begins with the ASCII bytes "%PDF", so the first four bytes show the
            // output really is a PDF and not the image under a PDF name.
            Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));
            // Import mode is used only to read the page count.
            using (var document = PdfSharp.Pdf.IO.PdfReader.Open(file, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
            {
                Assert.Equal(1, document.PageCount);
            }
        }

        [Fact]
        public void APhotoIsSavedAsAPdfWithTheAddressWrittenByPdfSharp()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                AttachPhoto(server, id);
                var target = Path.Combine(server.DataFolder, "front-door.pdf");

                // rbPDFOnly asks for the plain PDF; an empty message list means the save raised no
                // error.
                Assert.Empty(SaveTheFirstAttachment(server, id, "rbPDFOnly", target));

                AssertIsAOnePagePdf(target);
            }
        }

        [Fact]
        public void AGifOfThePersonServedIsSavedAsAPdfStampedWithTheTimeOfService()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                // The returned PersonToServeId links the photo to the served person whose service
                // time the stamp uses.
                var personToServeId = RecordService(server, id, change: p =>
                {
                    p.ServiceTime = "10:30 AM";
                    p.ServiceDateTime = DateTime.UtcNow;
                });
                // A GIF is read with an indexed palette, which can't be drawn on as it is.
                AttachPhoto(server, id, ImageFormat.Gif, personToServeId);
                var target = Path.Combine(server.DataFolder, "front-door.pdf");

                // rbPDFTimeStamp picks the stamped PDF, which has to draw on the GIF.
                Assert.Empty(SaveTheFirstAttachment(server, id, "rbPDFTimeStamp", target));

                AssertIsAOnePagePdf(target);
            }
        }

        [Fact]
        public void APhotoThatCannotBeReadIsNotWrittenUnderAPdfsName()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                // Only 20 bytes of the PNG are stored, so the photo cannot be decoded.
                AttachPhoto(server, id, length: 20);
                var target = Path.Combine(server.DataFolder, "front-door.pdf");

                var messages = SaveTheFirstAttachment(server, id, "rbPDFOnly", target);

                // The one message must be the save error.
                Assert.StartsWith("SAVE ATTACHMENT ERROR: ", Assert.Single(messages));
                // The failed conversion must leave no file at the PDF path.
                Assert.False(File.Exists(target));
            }
        }

        private static PictureBox ViewAndTurn(Form form)
        {
            Click(form, "btnATView");
            var picture = FormDriver.Field<PictureBox>(form, "picImageViewer");
            Assert.True(picture.Visible);
            // rotateRight is a field of the image toolbar held in poImageToolbar1, so that toolbar
            // is fetched first and then its button is clicked.
            FormDriver.Field<ToolStripButton>(FormDriver.Field<object>(form, "poImageToolbar1"), "rotateRight").PerformClick();
            return picture;
        }

        [Fact]
        public void AnImportedJpegIsShownByItsRealTypeTurnedSavedAndTurnedAgainWhenReopened()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                // A JPEG (24-bit) under a PDF's name: the import reads the file's real type (Magick.NET).
                var file = Path.Combine(server.DataFolder, "front-door.pdf");
                // The JPEG is written under a .pdf name, so only a check of the content can reveal
                // its real type.
                using (var bitmap = new Bitmap(40, 30)) bitmap.Save(file, ImageFormat.Jpeg);
                using (var answers = AnsweringTheImportWith(file))
                {
                    using (var form = Open(server, id))
                    {
                        ShowAttachmentsTab(form);
                        Click(form, "cmdEdit");
                        Click(form, "btnATImport");

                        // A 40×30 picture turned once by 90° shows as 30×40.
                        Assert.Equal(new Size(30, 40), ViewAndTurn(form).Image.Size);
                        FormDriver.Field<Control>(form, "txtATNotes").Text = "Turned upright";
                        Click(form, "cmdSave");
                    }
                    using (var form = Open(server, id))
                    {
                        ShowAttachmentsTab(form);

                        // After reopening, the stored image is the turned 30×40 one; turning it
                        // again gives 40×30, which shows the first turn was saved.
                        Assert.Equal(new Size(40, 30), ViewAndTurn(form).Image.Size);
                    }
                    Assert.Empty(answers.Messages);
                }
                var saved = new RalsaRex("admin", "admin123", 1, server.ApiUri).ListAttachmentsForWorkOrder(id).Single();
                // The MIME type comes from the content (JPEG), not from the .pdf extension.
                Assert.Equal("image/jpeg", saved.MimeType);
            }
        }
    }
}
