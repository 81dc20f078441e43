/*
 * Runs two background loops. A loopback TCP listener registers each connecting TFClientHandler.
 * While at least one client is registered, a discovery loop rebuilds the shared Terminals list
 * from UDP broadcast replies and matching USB devices. Each discovery pass collects descriptors
 * into a local list, then swaps them into Terminals under TerminalsLocker, so a reader holding
 * that lock sees one complete pass. Client handlers report back through NotifyDisconnect. Start is
 * called once after construction; Stop cancels discovery and then the listener, but waits only for
 * the listener task.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace VALMELIX.TerminalFinder
{
    public class TFServer
    {
        readonly Task mServerTask;
        /// <summary>
        /// Last client ID handed out. It only changes under mClientsLocker and moves upward,
        /// skipping IDs still held by connected clients.
        /// </summary>
        int mId;
        readonly Task mFinderTask;

        /// <summary>
        /// Vendor ID a WinUSB device must report, together with a PID from mUsbPids, before
        /// GetUsbDevices queries it.
        /// </summary>
        const int mVID = 0x0483;

        /// <summary>
        /// Remove returns false for a client that is not in the list, so a repeated call logs
        /// nothing. When the last client leaves, FinderTask falls back to idle polling.
        /// </summary>
        internal void NotifyDisconnect(TFClientHandler client)
        {
            lock (mClientsLocker)
            {
                if (mClients.Remove(client))
                {
                    TFDebug.Log($"Client [{client.ID}] disconnected");

                    if (mClients.Count == 0)
                        TFDebug.Log("Terminal finder disabled");
                }
            }
        }

        /// <summary>
        /// ServerTask registers a callback on this token that stops the listener, which is what
        /// unblocks a waiting AcceptTcpClient.
        /// </summary>
        readonly CancellationTokenSource mServer = new CancellationTokenSource();

        readonly List<TFClientHandler> mClients = new List<TFClientHandler>();
        readonly object mClientsLocker = new object();

        /// <summary>
        /// FinderTask checks this only between passes, so a running pass finishes before the loop
        /// ends.
        /// </summary>
        readonly CancellationTokenSource mFinder = new CancellationTokenSource();

        /// <summary>
        /// Latest discovery result, one serialized TFField list per device. It is replaced as a
        /// whole each pass and is read under TerminalsLocker.
        /// </summary>
        internal readonly List<byte[]> Terminals = new List<byte[]>();

        public readonly object TerminalsLocker = new object();

        /// <summary>
        /// USB product IDs accepted together with mVID; a device with any other PID is skipped.
        /// </summary>
        readonly HashSet<int> mUsbPids = new HashSet<int>()
        {
            22336, // RS485
            65535, // RS485 VCP
            65534, // RS485 Dev.
        };

        /// <summary>
        /// Адрес рассылки запроса поиска; 127.0.0.1 - искать только на этой машине
        /// </summary>
        public IPAddress BroadcastAddress { get; set; } = IPAddress.Broadcast;

        /// <summary>
        /// The tasks are created but not started, so nothing listens or searches until Start. The
        /// tokens only keep a task that is cancelled before starting from running its body.
        /// </summary>
        public TFServer(int port = 8888)
        {
            mServerTask = new Task(() => { ServerTask(port); }, mServer.Token);
            mFinderTask = new Task(() => { FinderTask(); }, mFinder.Token);
        }

        public void Start()
        {
            mServerTask.Start();
            mFinderTask.Start();
        }

        /// <summary>
        /// The finder is cancelled without waiting for it, so a discovery pass may still be under
        /// way when Stop returns. The server task ends once the stopped listener raises an
        /// Interrupted socket error.
        /// </summary>
        public void Stop()
        {
            mFinder.Cancel();

            mServer.Cancel();
            mServerTask.Wait();
        }

        void ServerTask(int port)
        {
            // Bound to loopback, so only processes on this machine can connect.
            TcpListener server = new TcpListener(IPAddress.Loopback, port);

            // Stopping the listener makes a blocked AcceptTcpClient throw SocketError.Interrupted,
            // which the catch below turns into leaving the loop.
            mServer.Token.Register(() => { server.Stop(); });

            while (!mServer.Token.IsCancellationRequested)
            {
                try
                {
                    // If any process already listens on this port, the loop waits a second and
                    // checks again instead of calling Start.
                    if (IsPortInUse(port))
                    {
                        TFDebug.Log("Port is busy");
                        Task.Delay(1000).Wait();
                        TFDebug.Log("Retrying to start the server");
                        continue;
                    }

                    server.Start();

                    TFDebug.Log("Server started");

                    while (!mServer.Token.IsCancellationRequested)
                    {
                        TcpClient newClient = server.AcceptTcpClient();

                        lock (mClientsLocker)
                        {
                            // Example: with clients 1 and 3 connected and mId at 2, the ID
                            // advances to 3, finds it taken, and 4 is assigned.
                            do
                            {
                                ++mId;
                            } while (mClients.Exists(c => c.ID == mId));

                            TFDebug.Log($"Client [{mId}] connected");

                            TFClientHandler client = new TFClientHandler(mId, newClient, this);

                            mClients.Add(client);

                            if (mClients.Count == 1)
                                TFDebug.Log("Terminal finder enabled");
                        }
                    }
                }
                catch (SocketException ex)
                {
                    // Interrupted comes from the cancellation callback and ends the task.
                    // AddressAlreadyInUse from Start waits a second and retries. Any other socket
                    // error is logged, and the outer loop calls Start again.
                    if (ex.SocketErrorCode == SocketError.Interrupted)
                    {
                        TFDebug.Log("Server stopped");
                        break;
                    }
                    else if (ex.SocketErrorCode == SocketError.AddressAlreadyInUse)
                    {
                        TFDebug.Log("Failed to start server");
                        Task.Delay(1000).Wait();
                        TFDebug.Log("Retrying to start the server");
                        continue;
                    }

                    TFDebug.Log(ex.Message);
                }
            }
        }

        void FinderTask()
        {
            TFDebug.Log("Search started");

            while (!mFinder.IsCancellationRequested)
            {
                try
                {
                    // With no clients, no search runs and the loop polls every 200 ms.
                    if (mClients.Count > 0)
                    {
                        // Results are gathered locally so that Terminals is locked only for the
                        // swap, not during the slow network and USB queries.
                        List<byte[]> desc = new List<byte[]>();

                        foreach (UdpClient udp in UdpClients)
                            GetUdpDevices(udp, desc);

                        GetUsbDevices(desc);

                        lock (TerminalsLocker)
                        {
                            Terminals.Clear();
                            Terminals.AddRange(desc);
                        }

                        // Skipping the delay makes passes run back to back while clients exist;
                        // each UDP source still adds its own 200 ms wait.
                        continue;
                    }
                    else
                        Task.Delay(200).Wait();
                }
                catch (SocketException ex)
                {
                    // Bind failures raised inside UdpClients end the pass here. These two cases
                    // back off for two seconds, while other errors retry at once.
                    if (ex.SocketErrorCode == SocketError.AddressAlreadyInUse)
                    {
                        TFDebug.Log("Search error: UDP-port is busy");
                        Task.Delay(2000).Wait();
                    }
                    else if (ex.SocketErrorCode == SocketError.AccessDenied)
                    {
                        TFDebug.Log("Search error: Socket access denied");
                        Task.Delay(2000).Wait();
                    }
                    else
                        TFDebug.Log(ex.Message);
                }
                catch (Exception ex)
                {
                    TFDebug.Log(ex.Message);
                }
            }

            TFDebug.Log("Search stopped");
        }

        /// <summary>
        /// Broadcasts a fixed request to port 0xcccc, waits 200 ms, then drains every queued
        /// datagram. A reply is kept only if CRC.Calc over the whole packet gives zero, it is
        /// longer than two bytes and it starts with 0x3C 0x46. Its fields from offset 3 are stored
        /// after an Ethernet connection field and the sender's address.
        /// </summary>
        void GetUdpDevices(UdpClient client, List<byte[]> terminalDescriptors)
        {
            IPEndPoint broadcastEp = new IPEndPoint(BroadcastAddress, 0xcccc);
            byte[] request = { 0x3e, 0x46, 0x00, 0x22, 0x6c };

            client.Send(request, request.Length, broadcastEp);

            // Replies that arrive after this wait are not read in this pass, because the socket is
            // disposed once the caller moves on.
            Task.Delay(200).Wait();

            while (client.Available > 0)
            {
                IPEndPoint responseEp = null;

                byte[] response = client.Receive(ref responseEp);

                if (CRC.Calc(response) == 0 && response.Length > 2 && response[0] == 0x3C && response[1] == 0x46)
                {
                    List<TFField> fields = new List<TFField>() {
                        new ConnectionWayField(ConnectionWay.Ethernet),
                        new IPAddressField(responseEp.Address),
                    };
                    fields.AddRange(TFField.GetFieldsFromDevice(response, 3));

                    byte[] desc = TFField.Serialize(fields);

                    terminalDescriptors?.Add(desc);
                }
            }
        }

        IEnumerable<UdpClient> UdpClients
        {
            get
            {
                if (IPAddress.IsLoopback(BroadcastAddress))
                {
                    using (UdpClient udpClient = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0xcccb)))
                    {
                        yield return udpClient;
                    }
                    yield break;
                }

                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus == OperationalStatus.Up)
                    {
                        NetworkInterfaceType niType = ni.NetworkInterfaceType;

                        if (niType == NetworkInterfaceType.Ethernet || niType == NetworkInterfaceType.Wireless80211)
                        {
                            if (ni.Supports(NetworkInterfaceComponent.IPv4))
                            {
                                IPInterfaceProperties ip = ni.GetIPProperties();

                                foreach (UnicastIPAddressInformation uipi in ip.UnicastAddresses)
                                {
                                    IPAddress addr = uipi.Address;

                                    if (addr.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        using (UdpClient udpClient = new UdpClient())
                                        {
                                            IPEndPoint localEp = new IPEndPoint(addr, 0xcccb);

                                            udpClient.Client.Bind(localEp);

                                            yield return udpClient;

                                            udpClient.Close();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each matching device, the first VendorRequestIn call is made with 0 and 1, and its
        /// first returned byte is taken as a total length. The second call reads from offset 1 for
        /// that length minus one. For example, a first byte of 20 gives 19 bytes read from offset
        /// 1, which are parsed from index 0. The descriptor is stored after a USB connection field
        /// and the VID/PID.
        /// </summary>
        void GetUsbDevices(List<byte[]> terminalDescriptors)
        {
            foreach (object obj in LibUsbDotNet.UsbDevice.AllDevices)
            {
                if (obj is LibUsbDotNet.WinUsb.WinUsbRegistry dev && dev.Vid == mVID && mUsbPids.Contains(dev.Pid))
                {
                    UsbDevice usbDevice = dev.Device;

                    if (usbDevice.VendorRequestIn(out byte[] lenDev, 0, 1))
                    {
                        const ushort offset = 1;
                        ushort len = (ushort)(lenDev[0] - offset);

                        if (usbDevice.VendorRequestIn(out byte[] desc, offset, len))
                        {
                            List<TFField> fields = new List<TFField>() {
                                new ConnectionWayField(ConnectionWay.USB),
                                new VidPidField(dev.Vid, dev.Pid)
                            };
                            fields.AddRange(TFField.GetFieldsFromDevice(desc, 0));

                            byte[] termdesc = TFField.Serialize(fields);

                            terminalDescriptors?.Add(termdesc);
                        }
                    }

                    // Runs whether or not the vendor requests succeeded.
                    usbDevice?.Close();
                }
            }
        }

        /// <summary>
        /// Scans active TCP listeners on every local address, not only loopback, so the same port
        /// bound elsewhere also counts as busy.
        /// </summary>
        bool IsPortInUse(int port)
        {
            foreach (IPEndPoint ep in IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners())
            {
                if (ep.Port == port)
                    return true;
            }

            return false;
        }
    }
}
