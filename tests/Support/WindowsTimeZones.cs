using System;
using System.IO;

namespace RenneTro.ProcessOrganizer.Tests.Support
{
    /// <summary>
    /// The screens list US time zones by their Windows ids ("Central Standard Time"); Mono on Linux knows only the
    /// IANA names, so FindSystemTimeZoneById fails there. A zone folder holding the IANA files under the Windows
    /// names is named by TZDIR, which Mono reads. The program started by start.sh needs the same (see the report).
    /// </summary>
    public static class WindowsTimeZones
    {
        private static readonly string[][] Names =
        {
            new[] { "Pacific Standard Time", "America/Los_Angeles" }, new[] { "Mountain Standard Time", "America/Denver" },
            new[] { "Central Standard Time", "America/Chicago" }, new[] { "Eastern Standard Time", "America/New_York" },
            new[] { "Hawaiian Standard Time", "Pacific/Honolulu" }, new[] { "Alaskan Standard Time", "America/Anchorage" },
            new[] { "UTC", "UTC" }
        };

        public static void Use()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix || !Directory.Exists("/usr/share/zoneinfo")) return;
            var folder = Path.Combine(Path.GetTempPath(), "po-test-zoneinfo");
            Directory.CreateDirectory(folder);
            foreach (var name in Names)
            {
                var target = Path.Combine(folder, name[0]);
                var source = Path.Combine("/usr/share/zoneinfo", name[1]);
                if (!File.Exists(target) && File.Exists(source)) File.Copy(source, target);
            }
            Environment.SetEnvironmentVariable("TZDIR", folder);
        }
    }
}
