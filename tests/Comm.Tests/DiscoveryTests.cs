using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TerminalStandIn;
using VALMELIX.TerminalFinder;
using Xunit;

namespace Comm.Tests
{
    /// <summary>
    /// Discovery end to end: stand-in <- UDP <- TFServer (pointed at 127.0.0.1) <- TCP <- TFClient
    /// </summary>
    // TFServer and TFClient block pool threads: one collection runs its classes one after another
    [Collection("Terminal")]
    public class DiscoveryTests
    {
        [Fact]
        public void FinderListsTheStandInWhileItAnswers()
        {
            var terminal = new Terminal(Path.GetTempPath(), 0, 0xcccc);
            terminal.Start();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new TFServer(port) { BroadcastAddress = IPAddress.Loopback };
            server.Start();
            var client = new TFClient(port);
            client.Start();
            try
            {
                ConnectionInfoEth found = null;
                for (int i = 0; i < 100 && found == null; i++)
                {
                    Thread.Sleep(100);
                    lock (client.DevicesLocker)
                    {
                        found = client.Devices.OfType<ConnectionInfoEth>().FirstOrDefault();
                    }
                }
                Assert.NotNull(found);
                Assert.Equal(terminal.SerialNumber, found.SerialNumber);
                Assert.Equal("127.0.0.1", found.IP);
                Assert.Equal(terminal.ModbusPort, found.Port);
                Assert.Equal(terminal.ChipId, found.ChipID);

                // терминал, переставший отвечать, уходит из списка
                terminal.Stop();
                int count = 1;
                for (int i = 0; i < 100 && count > 0; i++)
                {
                    Thread.Sleep(100);
                    lock (client.DevicesLocker)
                    {
                        count = client.Devices.Count;
                    }
                }
                Assert.Equal(0, count);
            }
            finally
            {
                client.Stop();
                server.Stop();
                terminal.Stop();
            }
        }
    }
}
