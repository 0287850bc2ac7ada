using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using ZXing;
using ZXing.Common;
using SharpDocument = PdfSharp.Pdf.PdfDocument;

namespace RenneTro.ProcessOrganizer.Tests.Scanning
{
    /// <summary>
    /// What the scanning tests share: a server with the admin signed in, a scratch folder, the seed's two
    /// work orders (10045 and 10046), and documents made here (a page image, with a Code39 barcode when
    /// asked, as a PNG or as a one-page PDF).
    /// </summary>
    internal sealed class ScanningSetup : IDisposable
    {
        public const int FirstWorkOrderNumber = 10045;
        public const int SecondWorkOrderNumber = 10046;

        /// <summary>The TWAIN stand-in scans the images of the folder this names.</summary>
        public const string ScannerFolderVariable = "VINTASOFT_TWAIN_SOURCE_DIR";

        public ScanningSetup()
        {
            Server = new TestServer();
            EnsureDocumentTypes();
            TestSession.SignIn(Server);
            Folder = Path.Combine(Path.GetTempPath(), "po-scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Api = new RalsaRex("admin", "admin123", 1, Server.ApiUri);
            WorkOrders = new MbWorkOrder("admin", "admin123", 1, Server.ApiUri);
        }

        private readonly List<Form> _forms = new List<Form>();

        public TestServer Server { get; }

        /// <summary>
        /// The attachment screens choose a document type: when the data has none, two are put in the server's data
        /// file (read again before the next request), as the document types maintenance would save them.
        /// </summary>
        private void EnsureDocumentTypes()
        {
            var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Server.DataFile));
            if (data["DocumentTypes"] is Newtonsoft.Json.Linq.JArray types && types.Count > 0) return;
            data["DocumentTypes"] = Newtonsoft.Json.Linq.JArray.FromObject(new[]
            {
                new { DocumentTypeId = 1, SecurityClientId = 1, DocType = "Summons", IsActive = true, IsAffidavit = false, IsUserEditable = true },
                new { DocumentTypeId = 2, SecurityClientId = 1, DocType = "Affidavit of Service", IsActive = true, IsAffidavit = true, IsUserEditable = false }
            });
            File.WriteAllText(Server.DataFile, data.ToString());
        }

        public string Folder { get; }

        public RalsaRex Api { get; }

        public MbWorkOrder WorkOrders { get; }

        public int WorkOrderId(int number) => WorkOrders.ValidateWorkOrderNumber(number);

        public string SubFolder(string name)
        {
            var path = Path.Combine(Folder, name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>A white letter-shaped page at 100 dpi, with the barcode's text as Code39 near its top when given.</summary>
        public static Bitmap Page(string barcode)
        {
            var page = new Bitmap(850, 1100);
            page.SetResolution(100, 100);
            using (var graphics = Graphics.FromImage(page))
            {
                graphics.Clear(Color.White);
                if (barcode != null)
                {
                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.CODE_39,
                        Options = new EncodingOptions { Width = 500, Height = 120, Margin = 20, PureBarcode = true }
                    };
                    using (var code = writer.Write(barcode))
                    {
                        graphics.DrawImage(code, 100, 80, code.Width, code.Height);
                    }
                }
            }
            return page;
        }

        public string WritePng(string folder, string name, string barcode)
        {
            var path = Path.Combine(folder, name);
            using (var page = Page(barcode))
            {
                page.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>A PDF with one page per barcode (null: a page with none), each page one embedded image.</summary>
        public static byte[] Pdf(params string[] barcodes)
        {
            using (var document = new SharpDocument())
            using (var stream = new MemoryStream())
            {
                foreach (var barcode in barcodes)
                {
                    using (var page = Page(barcode))
                    using (var png = new MemoryStream())
                    {
                        page.Save(png, ImageFormat.Png);
                        png.Position = 0;
                        var pdfPage = document.AddPage();
                        pdfPage.Width = XUnit.FromPoint(612);
                        pdfPage.Height = XUnit.FromPoint(792);
                        using (var image = XImage.FromStream(png))
                        using (var graphics = XGraphics.FromPdfPage(pdfPage))
                        {
                            graphics.DrawImage(image, 0, 0, 612, 792);
                        }
                    }
                }
                document.Save(stream, false);
                return stream.ToArray();
            }
        }

        public string WritePdf(string folder, string name, params string[] barcodes)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, Pdf(barcodes));
            return path;
        }

        /// <summary>Saves an attachment to the work order through the API, as the attachment screens do.</summary>
        public int Attach(int workOrderNumber, string title, byte[] data, string mimeType = "application/pdf")
        {
            var attachment = new Attachment
            {
                WorkOrderId = WorkOrderId(workOrderNumber),
                WorkOrderNumber = workOrderNumber,
                Title = title,
                MimeType = mimeType,
                FileExtension = mimeType == "application/pdf" ? ".pdf" : ".png",
                LoadId = Api.GetAttachmentLoadId(),
                RawData = data,
                FileSize = data.Length
            };
            Api.SaveAttachment(ref attachment);
            return attachment.AttachmentId;
        }

        /// <summary>Signs in again (a test may have signed in as another user) and shows the form: its Load runs.</summary>
        public T Open<T>(Func<T> create, string user = "admin", string password = "admin123") where T : Form
        {
            TestSession.SignIn(Server, user, password);
            var form = create();
            _forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object form, string name) => FormDriver.Field<T>(form, name);

        /// <summary>Clicks a button or command-bar item of the form by its field name.</summary>
        public static void Click(object form, string name)
        {
            var item = FormDriver.Field<object>(form, name);
            item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action; a dialog of type TDialog it opens is handed to the step (just after it shows, outside the
        /// answering timer), message boxes are answered by the answer given (OK by default). Gives "caption: text"
        /// of each message box.
        /// </summary>
        public static List<string> WithDialog<TDialog>(Action action, Action<TDialog> step, Func<Form, DialogResult?> answer = null) where TDialog : Form
        {
            using (var answers = new ModalAnswers(form =>
            {
                if (form is TDialog dialog)
                {
                    dialog.BeginInvoke((Action)(() => step(dialog)));
                    return null;
                }
                return answer?.Invoke(form);
            }))
            {
                action();
                return answers.Messages;
            }
        }

        /// <summary>Runs the action answering message boxes (OK unless the answer says otherwise); gives "caption: text" of each.</summary>
        public static List<string> Answering(Action action, Func<Form, DialogResult?> answer = null)
        {
            using (var answers = new ModalAnswers(answer))
            {
                action();
                return answers.Messages;
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(ScannerFolderVariable, null);
            foreach (var form in _forms.Where(f => !f.IsDisposed)) form.Dispose();
            Server.Dispose();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
