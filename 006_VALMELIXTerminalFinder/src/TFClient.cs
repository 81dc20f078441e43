/*
 * Polls a local finder server over TCP for the list of discovered devices and keeps the observable
 * Devices collection in step with each answer. Start runs one background loop. The loop connects
 * to the loopback port, sends a find request and reads a three-byte header plus payload. It then
 * merges the decoded devices and waits 200 ms before the next poll. Stop only cancels the shared
 * token, which both loops check between polls; any failure closes the socket, and the outer loop
 * reconnects after the same pause.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace VALMELIX.TerminalFinder
{
    public class TFClient
    {
        /// <summary>
        /// Observed only between steps, so a receive that is blocked keeps the loop alive until
        /// data arrives or the socket fails.
        /// </summary>
        private readonly CancellationTokenSource mStop = new CancellationTokenSource();
        private readonly Task mClientTask;

        /// <summary>
        /// Changed only by the polling loop while it holds DevicesLocker, so readers that take the
        /// same lock see a consistent list; change events are raised on the polling thread.
        /// </summary>
        public readonly ObservableCollection<ConnectionInfo> Devices = new ObservableCollection<ConnectionInfo>();
        public readonly Object DevicesLocker = new Object();
        /// <summary>
        /// Ranks a new non-USB device against each existing Ethernet device. A positive result puts
        /// the new one just before that existing device. With the default of 0, every new device is
        /// appended at the end.
        /// </summary>
        public Func<ConnectionInfo, ConnectionInfo, int> SortComparer = (a, b) => 0;

        /// <summary>
        /// The task is created but not started; Start must be called once, since a Task can be
        /// started only once, and passing the token lets a Stop issued first keep the task from
        /// running.
        /// </summary>
        public TFClient(Int32 port = 8888)
        {
            mClientTask = new Task(() => ClientTask(port), mStop.Token);
        }

        public void Start()
        {
            mClientTask.Start();
        }

        public void Stop()
        {
            mStop.Cancel();
        }

        private void ClientTask(Int32 port)
        {
            // Declared outside the try so the finally block can close the socket of the current
            // connection attempt.
            TcpClient cli = null;
            while (!mStop.IsCancellationRequested)
            {
                try
                {
                    cli = new TcpClient();
                    cli.Connect(IPAddress.Loopback, port);
                    while (!mStop.IsCancellationRequested)
                    {
                        // Each poll opens with a find request; a reply with command 1 carries the
                        // device list.
                        new FindDevsPacket().Send(cli);

                        // Header: one command byte, then a two-byte payload length decoded in the
                        // machine's byte order; e.g. bytes 01 05 00 on a little-endian machine
                        // give command 1 and a 5-byte payload.
                        var buf = new Byte[3];
                        ReceiveExact(cli.Client, buf);
                        var command = buf[0];
                        var length = BitConverter.ToUInt16(buf, 1);
                        buf = new Byte[length];
                        if (length > 0)
                            ReceiveExact(cli.Client, buf);

                        // Replies with any other command are still read in full, which keeps the
                        // stream aligned, and are then ignored.
                        if (command == 1)
                        {
                            lock (DevicesLocker)
                            {
                                var receivedDevs = new List<ConnectionInfo>();
                                using (var stream = new MemoryStream(buf))
                                {
                                    using (var reader = new BinaryReader(stream))
                                    {
                                        // Payload: a device count byte, then for each device a
                                        // length byte and that many bytes of server-format fields,
                                        // so at most 255 devices of up to 255 bytes each.
                                        var devsCount = reader.ReadByte();
                                        for (var i = 0; i < devsCount; i++)
                                        {
                                            var deviceLength = reader.ReadByte();
                                            var devData = reader.ReadBytes(deviceLength);
                                            var fields = TFField.GetFieldsFromServer(devData);
                                            var dev = ConnectionInfo.Get(fields);
                                            receivedDevs.Add(dev);
                                        }
                                    }
                                }
                                // Entries that carry no chip ID are dropped before merging.
                                receivedDevs.RemoveAll(d => d.ChipID == null);

                                // Mark and sweep: every known device starts as obsolete and is
                                // cleared only if the new list matches it; the devices still
                                // marked are removed at the end.
                                foreach (var dev in Devices)
                                    dev.IsObsolete = true;
                                foreach (var newDev in receivedDevs)
                                {
                                    var newDevEth = newDev as ConnectionInfoEth;
                                    // A listed device with the same IP:port text but a different
                                    // identity marks both itself and the new entry as duplicates.
                                    if (newDevEth != null && newDevEth.ChipID != null)
                                    {
                                        var duplicates = Devices.Where(g => g.AdditionalInfo == newDevEth.AdditionalInfo && !g.Is(newDevEth));
                                        foreach (var dup in duplicates)
                                        {
                                            dup.IsDuplicate = true;
                                            newDevEth.IsDuplicate = true;
                                        }
                                    }

                                    // Find is a List method, hence the snapshot copy of the
                                    // collection.
                                    var existingDevice = Devices.ToList().Find(d => d.Is(newDev));
                                    if (existingDevice == null)
                                    {
                                        // USB devices go to the front. Others go before the first
                                        // Ethernet device that the comparer ranks after them, or
                                        // else to the end.
                                        if (newDev is ConnectionInfoUsb)
                                        {
                                            Devices.Insert(0, newDev);
                                        }
                                        else
                                        {
                                            var index = Devices.Count;
                                            foreach (var dev in Devices.OfType<ConnectionInfoEth>())
                                                if (SortComparer(dev, newDev) > 0)
                                                {
                                                    index = Devices.IndexOf(dev);
                                                    break;
                                                }

                                            Devices.Insert(index, newDev);
                                        }
                                    }
                                    else
                                    {
                                        // The existing instance stays in the collection and only
                                        // its changing properties are refreshed, so no remove and
                                        // add events are raised for it.
                                        existingDevice.IsObsolete = false;
                                        existingDevice.Busy = newDev.Busy;
                                        existingDevice.TerminalType = newDev.TerminalType;
                                        existingDevice.SchemeType = newDev.SchemeType;
                                        existingDevice.Location = newDev.Location;

                                        if (newDevEth != null)
                                        {
                                            (existingDevice as ConnectionInfoEth).IP = newDevEth.IP;
                                            (existingDevice as ConnectionInfoEth).Port = newDevEth.Port;
                                        }
                                    }
                                }

                                // Copied to a list because removing from Devices while enumerating
                                // a query over it would throw.
                                var obsoleteDevices = Devices.Where(d => d.IsObsolete).ToList();
                                foreach (var obsolete in obsoleteDevices)
                                {
                                    // Every other device sharing the leaving device's IP:port text
                                    // has its duplicate flag cleared.
                                    var dupesToUnmark = Devices.Where(g => g.AdditionalInfo == obsolete.AdditionalInfo && !g.Is(obsolete)).ToList();
                                    foreach (var dupe in dupesToUnmark)
                                        dupe.IsDuplicate = false;
                                    Devices.Remove(obsolete);
                                }
                            }
                        }

                        // Poll interval; together with the pause in the catch block it also limits
                        // how often reconnects are attempted.
                        Task.Delay(200).Wait();
                    }
                }
                catch (Exception)
                {
                    // сервер не запущен или соединение оборвано: переподключение не раньше, чем через паузу опроса
                    Task.Delay(200).Wait();
                }
                finally
                {
                    cli?.Close();
                }
            }
        }

        /// <summary>
        /// Receive may return fewer bytes than asked for, so this loops until the buffer is full. A
        /// return of 0 means the peer closed the connection and becomes a ConnectionReset
        /// SocketException, which TFClientHandler treats as an ordinary disconnect.
        /// </summary>
        internal static void ReceiveExact(Socket socket, Byte[] buf)
        {
            var read = 0;
            while (read < buf.Length)
            {
                var n = socket.Receive(buf, read, buf.Length - read, SocketFlags.None);
                if (n == 0)
                    throw new SocketException((int)SocketError.ConnectionReset);
                read += n;
            }
        }
    }
}
