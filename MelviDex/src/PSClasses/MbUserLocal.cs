using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// The choices this user makes on this machine: the folders last used, the scanner, scan
    /// quality and webcam, and the sizes of the work order's service attempt panels. They are kept
    /// in a small XML file under the user's application-data folder; a new instance reads it, and
    /// Save writes it back.
    /// </summary>
    /// <remarks>
    /// The folders start as "My Documents", which the screens take as the user's personal folder;
    /// the scanner and quality start as "Default", which the scanning screens take as the first
    /// entry of their lists.
    /// </remarks>
    public class MbUserLocal
    {
        private const string MyDocuments = "My Documents";
        private const string DefaultChoice = "Default";

        private readonly string _filePath;

        public MbUserLocal()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "RenneTro", "ProcessOrganizer", "MbUserLocal.xml"))
        {
        }

        private MbUserLocal(string pFilePath)
        {
            _filePath = pFilePath;
            DefaultImportDirectory = MyDocuments;
            DefaultArchiveDirectory = MyDocuments;
            DefaultImageDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DefaultScannerName = DefaultChoice;
            DefaultScanQuality = DefaultChoice;
            Load();
        }

        /// <summary>The folder files are imported from.</summary>
        public string DefaultImportDirectory { get; set; }

        /// <summary>The folder imported batch files are moved to.</summary>
        public string DefaultArchiveDirectory { get; set; }

        /// <summary>The folder pictures are browsed from.</summary>
        public string DefaultImageDirectory { get; set; }

        /// <summary>The scanner last used, by name.</summary>
        public string DefaultScannerName { get; set; }

        /// <summary>The scan quality last used: its Id as text.</summary>
        public string DefaultScanQuality { get; set; }

        /// <summary>The webcam last used, by name, or null when none was chosen.</summary>
        public string DefaultWebCam { get; set; }

        /// <summary>The size of the service information panel, or null when never saved.</summary>
        public Size? SaTabServiceInfoPanel { get; set; }

        /// <summary>The size of the attempt information panel, or null when never saved.</summary>
        public Size? SaTabAttemptInfoPanel { get; set; }

        /// <summary>Writes the choices to the user's file, creating its folder when needed.</summary>
        public void Save()
        {
            var root = new XElement("MbUserLocal",
                Element("DefaultImportDirectory", DefaultImportDirectory),
                Element("DefaultArchiveDirectory", DefaultArchiveDirectory),
                Element("DefaultImageDirectory", DefaultImageDirectory),
                Element("DefaultScannerName", DefaultScannerName),
                Element("DefaultScanQuality", DefaultScanQuality),
                Element("DefaultWebCam", DefaultWebCam),
                Element("SaTabServiceInfoPanel", SizeToText(SaTabServiceInfoPanel)),
                Element("SaTabAttemptInfoPanel", SizeToText(SaTabAttemptInfoPanel)));

            var folder = Path.GetDirectoryName(_filePath);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            // Written beside the file and then moved over it, so a failed write never leaves a
            // half-written file behind.
            var tempPath = _filePath + ".tmp";
            new XDocument(root).Save(tempPath);
            if (File.Exists(_filePath)) File.Delete(_filePath);
            File.Move(tempPath, _filePath);
        }

        /// <summary>
        /// Reads the saved choices. A missing or unreadable file leaves the starting values; an
        /// element that is absent leaves its value as it is.
        /// </summary>
        private void Load()
        {
            if (!File.Exists(_filePath)) return;
            XElement root;
            try
            {
                root = XDocument.Load(_filePath).Root;
            }
            catch (Exception)
            {
                return;
            }
            if (root == null) return;

            DefaultImportDirectory = Read(root, "DefaultImportDirectory", DefaultImportDirectory);
            DefaultArchiveDirectory = Read(root, "DefaultArchiveDirectory", DefaultArchiveDirectory);
            DefaultImageDirectory = Read(root, "DefaultImageDirectory", DefaultImageDirectory);
            DefaultScannerName = Read(root, "DefaultScannerName", DefaultScannerName);
            DefaultScanQuality = Read(root, "DefaultScanQuality", DefaultScanQuality);
            DefaultWebCam = Read(root, "DefaultWebCam", DefaultWebCam);
            SaTabServiceInfoPanel = TextToSize(Read(root, "SaTabServiceInfoPanel", null)) ?? SaTabServiceInfoPanel;
            SaTabAttemptInfoPanel = TextToSize(Read(root, "SaTabAttemptInfoPanel", null)) ?? SaTabAttemptInfoPanel;
        }

        // A null value is written as an element marked nil, so it reads back as null.
        private static XElement Element(string pName, string pValue)
        {
            return pValue == null ? new XElement(pName, new XAttribute("nil", "true")) : new XElement(pName, pValue);
        }

        private static string Read(XElement pRoot, string pName, string pDefault)
        {
            var element = pRoot.Element(pName);
            if (element == null) return pDefault;
            return (string) element.Attribute("nil") == "true" ? null : element.Value;
        }

        // A size is kept as "width,height".
        private static string SizeToText(Size? pSize)
        {
            return pSize.HasValue
                ? pSize.Value.Width.ToString(CultureInfo.InvariantCulture) + "," + pSize.Value.Height.ToString(CultureInfo.InvariantCulture)
                : null;
        }

        private static Size? TextToSize(string pText)
        {
            if (string.IsNullOrWhiteSpace(pText)) return null;
            var parts = pText.Split(',');
            if (parts.Length == 2
                && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var width)
                && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var height))
            {
                return new Size(width, height);
            }
            return null;
        }
    }
}
