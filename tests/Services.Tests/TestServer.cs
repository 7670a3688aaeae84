using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Welbetor.IA.daltaRix.ChronusENG.Services.StandIn;

// The stand-in keeps its data folder in a static field (one server a process), so the tests that
// start one must not run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    /// <summary>
    /// The server stand-in on a free loopback port with a fresh data folder; disposing stops it
    /// and removes the folder.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly EngineeringServerHost host;

        public TestServer()
        {
            this.DataFolder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            this.Data = new ServerData(this.DataFolder);
            this.Port = FreePort();
            this.host = new EngineeringServerHost(this.Port, this.Data);
        }

        public const string Host = "127.0.0.1";

        public int Port { get; private set; }

        public string DataFolder { get; private set; }

        public ServerData Data { get; private set; }

        public void Dispose()
        {
            this.host.Dispose();
            try
            {
                Directory.Delete(this.DataFolder, true);
            }
            catch (IOException)
            {
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
