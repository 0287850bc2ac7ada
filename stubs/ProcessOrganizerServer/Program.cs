// A stand-in for the company's Process Organizer server (not the real server): the console program's entry.
// Usage: mono ProcessOrganizerServer.exe [--port N] [--data DIR] [--seed FILE]
//   --port  the port on 127.0.0.1 to listen on (default 8731; 0 picks a free one)
//   --data  the data folder (default ./data); its ProcessOrganizerData.json is made from the seed when missing
//   --seed  the seed file (default Seed/ProcessOrganizerSeed.json beside the program)
// It prints "Listening on http://127.0.0.1:N/" once it answers, and runs until stopped (Ctrl+C or a kill).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ProcessOrganizerServer
{
    public static class Program
    {
        public const int DefaultPort = 8731;

        public static int Main(string[] args)
        {
            var port = DefaultPort;
            var dataFolder = Path.Combine(Environment.CurrentDirectory, "data");
            var seedFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed", "ProcessOrganizerSeed.json");

            for (var i = 0; i < args.Length; i++)
            {
                var value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--port":
                        if (value == null || !int.TryParse(value, out port) || port < 0 || port > 65535) return Usage("--port needs a number from 0 to 65535.");
                        i++;
                        break;
                    case "--data":
                        if (value == null) return Usage("--data needs a folder.");
                        dataFolder = Path.GetFullPath(value);
                        i++;
                        break;
                    case "--seed":
                        if (value == null) return Usage("--seed needs a file.");
                        seedFile = Path.GetFullPath(value);
                        i++;
                        break;
                    case "--help":
                    case "-h":
                        return Usage(null);
                    default:
                        return Usage("Unknown argument: " + args[i]);
                }
            }

            if (port == 0) port = FindFreePort();

            DataStore store;
            try
            {
                store = DataStore.Open(dataFolder, seedFile);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot open the data: " + ex.Message);
                return 2;
            }

            var server = new HttpServer(port, store);
            try
            {
                server.Start();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is System.Net.Sockets.SocketException)
            {
                Console.Error.WriteLine("Cannot listen on port " + port + ": " + ex.Message);
                return 3;
            }

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };

            Console.WriteLine("Data folder: " + dataFolder);
            Console.WriteLine("Listening on " + server.Prefix);
            Console.Out.Flush();

            stop.WaitOne();
            server.Stop();
            return 0;
        }

        private static int Usage(string error)
        {
            if (error != null) Console.Error.WriteLine(error);
            Console.Error.WriteLine("Usage: ProcessOrganizerServer.exe [--port N] [--data DIR] [--seed FILE]");
            return error == null ? 0 : 1;
        }

        private static int FindFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
