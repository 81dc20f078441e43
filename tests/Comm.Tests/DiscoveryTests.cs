using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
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

        [Fact]
        public void FinderReplySplitAcrossSegmentsIsRead()
        {
            var terminal = new Terminal(Path.GetTempPath(), 0, 0xcccc);
            terminal.Start();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new TFServer(port) { BroadcastAddress = IPAddress.Loopback };
            server.Start();
            // между клиентом и сервером: каждый ответ сервера уходит клиенту двумя сегментами
            var relay = new TcpListener(IPAddress.Loopback, 0);
            relay.Start();
            Task.Run(() => Relay(relay, port));
            var client = new TFClient(((IPEndPoint)relay.LocalEndpoint).Port);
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
                Assert.Equal(terminal.ChipId, found.ChipID);
            }
            finally
            {
                client.Stop();
                relay.Stop();
                server.Stop();
                terminal.Stop();
            }
        }

        [Fact]
        public void FinderWaitsBeforeReconnecting()
        {
            // сервер, который принимает соединение и сразу его закрывает
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int accepted = 0;
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        listener.AcceptTcpClient().Close();
                        Interlocked.Increment(ref accepted);
                    }
                }
                catch (Exception)
                {
                    // listener.Stop()
                }
            });
            var client = new TFClient(((IPEndPoint)listener.LocalEndpoint).Port);
            client.Start();
            Thread.Sleep(1000);
            client.Stop();
            listener.Stop();

            Assert.InRange(accepted, 1, 10);
        }

        private static void Relay(TcpListener relay, int serverPort)
        {
            try
            {
                while (true)
                {
                    using TcpClient from = relay.AcceptTcpClient();
                    using var to = new TcpClient();
                    to.Connect(IPAddress.Loopback, serverPort);
                    from.NoDelay = true;
                    NetworkStream fromStream = from.GetStream(), toStream = to.GetStream();
                    try
                    {
                        var request = new byte[3];
                        var header = new byte[3];
                        while (true)
                        {
                            fromStream.ReadExactly(request);
                            toStream.Write(request);
                            toStream.ReadExactly(header);
                            var reply = new byte[3 + BitConverter.ToUInt16(header, 1)];
                            header.CopyTo(reply, 0);
                            toStream.ReadExactly(reply, 3, reply.Length - 3);
                            fromStream.Write(reply, 0, 1);
                            Thread.Sleep(50);
                            fromStream.Write(reply, 1, reply.Length - 1);
                        }
                    }
                    catch (IOException)
                    {
                        // клиент переподключается
                    }
                }
            }
            catch (Exception)
            {
                // relay.Stop()
            }
        }
    }
}
