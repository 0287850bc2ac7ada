/*
 * Checks an XML version feed for a build newer than the running one and downloads its installer to
 * the user's desktop. CheckForNewVersion stores the installer URL, and the no-argument
 * DownloadNewVersion uses that stored URL, so CheckForNewVersion has to run first.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;

namespace MelviDex
{
    public class VersionHelper
    {
        private readonly string _msiFilePath;
        private readonly string _cmdFilePath;
        private readonly string _urlversion;
        private readonly int _versionNumber;
        /// <summary>
        /// Name of the installer file, used both for the file downloaded to the desktop and in the
        /// install command text.
        /// </summary>
        private readonly string _installName = "RalsaRexInstaller.msi";

        /// <summary>
        /// Holds the URL found by the last CheckForNewVersion call. It stays empty until that call
        /// finds a newer version.
        /// </summary>
        private string _msiUrl = string.Empty;

        public VersionHelper(string urlVersion, int versionNumber)
        {
            _urlversion = urlVersion;
            _versionNumber = versionNumber;
            _msiFilePath  = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), _installName);
            _cmdFilePath = Path.Combine(Path.GetTempPath(), "Install.cmd");
        }

        public bool CheckForNewVersion()
        {
            _msiUrl = GetNewVersionUrl();
            // An empty URL means there is no newer version.
            return _msiUrl.Length > 0;
        }

        public bool DownloadNewVersion()
        {
            return DownloadNewVersion(_msiUrl);
        }

        /// <summary>
        /// Looks only at the first version element in the feed. If the feed has none, ToList()[0]
        /// throws.
        /// </summary>
        private string GetNewVersionUrl()
        {
            using (var sw = new StringWriter(new StringBuilder()))
            using (var reader = new XmlTextReader(_urlversion))
            {
                // A feed that contains a DTD makes loading throw an XmlException.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                var version = XDocument.Load(reader)
                    .Descendants("version")
                    .Select(v => new
                    {
                        Name = v.Element("name")?.Value,
                        Number = Convert.ToInt32(v.Element("number")?.Value),
                        URL = v.Element("url")?.Value,
                        Date = Convert.ToDateTime(v.Element("date")?.Value)
                    })
                    .ToList()[0];

                // Example: a feed number of 12 against a running version of 11 returns the URL,
                // while 11 against 11 returns empty. A missing number converts to 0, so it is
                // never newer.
                if (version.Number > _versionNumber)
                {
                    return version.URL;
                }
            }
            return string.Empty;
        }

        private bool DownloadNewVersion(string url)
        {
            var isDownLoaded = false;

            // Deletes any earlier installer at the target path before downloading.
            if (File.Exists(_msiFilePath)) { File.Delete(_msiFilePath); }

            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(url, _msiFilePath);
                }
                isDownLoaded = true;
            }
            catch (Exception e)
            {
                // Any download failure, including an empty URL, is reported in a message box, and
                // the method returns false.
                MessageBox.Show(e.ToString(), "FAIL TO DOWNLOAD");
            }
            
            return isDownLoaded;
        }

        private void CreateCmdFile()
        {
            try
            {
                if (File.Exists(_cmdFilePath)) { File.Delete(_cmdFilePath); }

                var fs = new FileInfo(_cmdFilePath);
                fs.Create().Close();

                using (TextWriter w = new StreamWriter(_cmdFilePath))
                {
                    w.WriteLine("msiexec /x NEED PRODUCT CODE /quiet");
                    w.WriteLine("msiexec /i " + _installName + " /quiet");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "FAIL TO CREATE INSTALL CMD");
            }
        }

        private void RunCmdFile()
        {
            var proc1 = new System.Diagnostics.Process
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo("cmd.exe", "/c Install.cmd ") {CreateNoWindow = true}
            };
            proc1.Start();
        }

        private void ExitApplication()
        {
            System.Windows.Application.Current.Shutdown();
        }

    }
}
