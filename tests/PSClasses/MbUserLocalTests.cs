/*
 * Checks that MbUserLocal settings saved by one instance are read back by a new one.
 * XDG_CONFIG_HOME points at a new temp folder for the test and is restored afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using MelviDex.PSClasses;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.PSClasses
{
    public class MbUserLocalTests
    {
        [Fact]
        public void SavedChoicesAreReadAgainByTheNextStart()
        {
            var home = Path.Combine(Path.GetTempPath(), "po-local-" + Guid.NewGuid().ToString("N"));
            // The earlier value is kept so the finally block can restore it. A null value puts the
            // variable back to unset.
            var before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                var first = new MbUserLocal();
                // On an empty folder the scanner name defaults to "Default", and panel sizes are
                // null.
                Assert.Equal("Default", first.DefaultScannerName);
                Assert.Null(first.SaTabServiceInfoPanel);

                first.DefaultImportDirectory = "/tmp/import";
                first.DefaultScannerName = "TWAIN Stand-in Scanner";
                first.SaTabServiceInfoPanel = new Size(640, 200);
                first.Save();

                // The second instance sees only what Save wrote to the folder.
                var next = new MbUserLocal();
                Assert.Equal("/tmp/import", next.DefaultImportDirectory);
                Assert.Equal("TWAIN Stand-in Scanner", next.DefaultScannerName);
                Assert.Equal(new Size(640, 200), next.SaTabServiceInfoPanel);
                // A panel size that was never set stays null after a save and reload.
                Assert.Null(next.SaTabAttemptInfoPanel);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
                // The folder is deleted only if something created it.
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }
    }
}
