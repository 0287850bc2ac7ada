using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace RenneTro.ProcessOrganizer.Tests.Support
{
    /// <summary>
    /// Runs the server stand-in (stubs/ProcessOrganizerServer) under Mono on a loopback port, with a
    /// fresh data folder made from its seed, until disposed. Every test server of a run takes the
    /// same port (free when the run began), so the configuration is pointed at it once.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        private static readonly int Port = FreePort();
        private readonly Process _process;

        public TestServer()
        {
            DataFolder = Path.Combine(Path.GetTempPath(), "po-test-" + Guid.NewGuid().ToString("N"));
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProcessOrganizerServer.exe");
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {Port} --data \"{DataFolder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            var listening = new ManualResetEventSlim();
            _process.OutputDataReceived += (sender, e) =>
            {
                var match = e.Data == null ? null : Regex.Match(e.Data, @"Listening on (http://127\.0\.0\.1:\d+/)");
                if (match == null || !match.Success) return;
                BaseUri = match.Groups[1].Value;
                listening.Set();
            };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            if (!listening.Wait(TimeSpan.FromSeconds(60)))
            {
                Dispose();
                throw new InvalidOperationException("The server stand-in did not start.");
            }
        }

        public string BaseUri { get; private set; }

        private static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The operations' address, as MbGlobals.Mbserveruri gives it.</summary>
        public string ApiUri => BaseUri + "api";

        public string DataFolder { get; }

        public string DataFile => Path.Combine(DataFolder, "ProcessOrganizerData.json");

        public void Stop()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(10000);
            }
        }

        public void Dispose()
        {
            Stop();
            _process.Dispose();
            try
            {
                Directory.Delete(DataFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
