// Stand-in for Telerik UI for WinForms: the rich text editor and the PDF viewer.
// RadRichTextEditor is a RichTextBox whose Document (a RadDocument, made from HTML by
// HtmlFormatProvider) it shows as text; the document's Selection selects in the box and
// ChangeTextForeColor colours the selection. RadPdfViewer is a renderer: a plain stand-in that
// keeps the loaded document's bytes and draws nothing; its navigator is a tool strip with the
// viewer's buttons.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinForms.Documents.Model;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// An editor and its RadDocument point at each other: setting Document detaches the old
    /// document, attaches the new one and loads its InitialText as the editor's text. The
    /// document's Selection and Text then act on the attached editor, and Text falls back to
    /// InitialText while no editor is attached.
    /// </summary>
    public class RadRichTextEditor : RichTextBox, RadControl, System.ComponentModel.ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private RadDocument _document;

        public RadRichTextEditor()
        {
            Document = new RadDocument();
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        /// <summary>The document shown: setting it shows its text.</summary>
        public RadDocument Document
        {
            get => _document;
            set
            {
                if (_document != null) _document.Editor = null;
                _document = value ?? new RadDocument();
                _document.Editor = this;
                Text = _document.InitialText ?? "";
            }
        }

        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }
        public bool IsContextMenuEnabled { get; set; } = true;
        public bool IsSelectionMiniToolBarEnabled { get; set; } = true;
        public bool IsSpellCheckingEnabled { get; set; }
        public DocumentLayoutMode LayoutMode { get; set; } = DocumentLayoutMode.Flow;
        public Color SelectionFill { get; set; }
        public Color BorderColor { get; set; }

        public string GetPlainText() => Text;

        public void ChangeTextForeColor(Color color) => SelectionColor = color;

        public void Insert(string text) => SelectedText = text;

        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    public class RadPdfViewer : Panel, RadControl, System.ComponentModel.ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;

        public event EventHandler DocumentLoaded;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public float ThumbnailsScaleFactor { get; set; } = 0.15f;
        public float ScaleFactor { get; set; } = 1f;
        public bool ShowThumbnails { get; set; }

        /// <summary>The bytes of the loaded document.</summary>
        public byte[] DocumentData { get; private set; }

        public void LoadDocument(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                DocumentData = copy.ToArray();
            }
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void LoadDocument(string path)
        {
            using (var stream = File.OpenRead(path)) LoadDocument(stream);
        }

        public void UnloadDocument()
        {
            DocumentData = null;
        }

        /// <summary>
        /// Print and PrintPreview do nothing in this stub, unlike Telerik's viewer, which prints
        /// the loaded document or shows a preview of it.
        /// </summary>
        public void Print() { }

        public void PrintPreview() { }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    public class RadPdfViewerNavigator : RadCommandBar
    {
        public RadPdfViewerNavigator()
        {
            var row = new CommandBarRowElement();
            var strip = new CommandBarStripElement();
            strip.Items.AddRange(OpenButton, PrintButton);
            row.Strips.Add(strip);
            Rows.Add(row);
        }

        public RadPdfViewer AssociatedViewer { get; set; }

        public CommandBarButton OpenButton { get; } = new CommandBarButton { Text = "Open", DisplayName = "Open" };

        public CommandBarButton PrintButton { get; } = new CommandBarButton { Text = "Print", DisplayName = "Print" };

        public bool ShowPrintPreview { get; set; } = true;
    }
}

namespace Telerik.WinControls.RichTextEditor.UI
{
    internal static class RichTextEditorUiNamespace
    {
    }
}

namespace Telerik.WinControls.UI.Docking
{
    internal static class DockingNamespace
    {
    }
}

namespace Telerik.WinForms.Documents.Model
{
    public enum DocumentLayoutMode
    {
        Flow,
        Paged,
        FlowNoWrap
    }

    /// <summary>What a document's selection does: it selects in the editor showing the document.</summary>
    public class DocumentSelection
    {
        private readonly RadDocument _document;

        internal DocumentSelection(RadDocument document)
        {
            _document = document;
        }

        public void SelectAll() => _document.Editor?.SelectAll();

        public void Clear()
        {
            if (_document.Editor != null) _document.Editor.SelectionLength = 0;
        }

        public bool IsEmpty => _document.Editor == null || _document.Editor.SelectionLength == 0;

        public string GetSelectedText() => _document.Editor?.SelectedText ?? "";
    }

    /// <summary>A document: the text an editor shows.</summary>
    public class RadDocument
    {
        public RadDocument()
        {
            Selection = new DocumentSelection(this);
        }

        internal RadDocument(string text) : this()
        {
            InitialText = text;
        }

        internal string InitialText { get; }

        internal Telerik.WinControls.UI.RadRichTextEditor Editor { get; set; }

        public DocumentSelection Selection { get; }

        public DocumentLayoutMode LayoutMode { get; set; }

        /// <summary>The document's text as shown.</summary>
        public string Text => Editor?.Text ?? InitialText ?? "";
    }
}

namespace Telerik.WinForms.Documents.FormatProviders.Html
{
    using System.Net;
    using System.Text.RegularExpressions;
    using Telerik.WinForms.Documents.Model;

    /// <summary>Reads HTML into a document (its text: tags dropped, line breaks kept) and writes a document as HTML.</summary>
    public class HtmlFormatProvider
    {
        /// <summary>
        /// Only the text comes through here: formatting, images and tables are dropped, unlike
        /// Telerik's provider, which builds a formatted document from the HTML.
        /// </summary>
        public RadDocument Import(string html)
        {
            var text = html ?? "";
            text = Regex.Replace(text, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</(p|div|h[1-6]|li|tr)>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]+>", "");
            text = WebUtility.HtmlDecode(text);
            text = Regex.Replace(text, @"[ \t\r]+\n", "\n").Trim();
            return new RadDocument(text.Replace("\n", Environment.NewLine));
        }

        /// <summary>
        /// The output is the plain text in one paragraph, with line breaks, and none of the styles
        /// that Telerik's provider writes.
        /// </summary>
        public string Export(RadDocument document)
        {
            var text = WebUtility.HtmlEncode(document?.Text ?? "");
            return "<html><body><p>" + text.Replace("\r\n", "<br/>").Replace("\n", "<br/>") + "</p></body></html>";
        }
    }
}
