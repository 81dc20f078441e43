// Stand-in for the Tftp.Net package (not served here): only the members 004 Helpers/TftpHelper.cs calls.
// A plain TFTP client (RFC 1350, octet mode, 512-byte blocks) over UDP.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Tftp.Net
{
    public class TftpClient
    {
        private const int DefaultPort = 69;
        private readonly IPEndPoint mServer;

        public TftpClient(string host) : this(host, DefaultPort)
        {
        }

        public TftpClient(string host, int port)
        {
            IPAddress address = IPAddress.TryParse(host, out IPAddress ip) ? ip : Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            mServer = new IPEndPoint(address, port);
        }

        public ITftpTransfer Download(string filename) => new Transfer(mServer, filename, false);

        public ITftpTransfer Upload(string filename) => new Transfer(mServer, filename, true);

        private class Transfer : ITftpTransfer
        {
            private const int BlockSize = 512, MaxRetries = 5;
            private const ushort RRQ = 1, WRQ = 2, DATA = 3, ACK = 4, ERROR = 5;

            private readonly IPEndPoint mServer;
            private readonly bool mUpload;
            private readonly UdpClient mUdp = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            private Task<UdpReceiveResult> mPending;

            public event TftpProgressHandler OnProgress;
            public event TftpEventHandler OnFinished;
            public event TftpErrorHandler OnError;

            public string Filename { get; }

            public TimeSpan RetryTimeout { get; set; } = TimeSpan.FromSeconds(5);

            public Transfer(IPEndPoint server, string filename, bool upload)
            {
                mServer = server;
                Filename = filename;
                mUpload = upload;
            }

            public void Start(Stream data)
            {
                Task.Run(() =>
                {
                    try
                    {
                        if (mUpload) Send(data);
                        else Receive(data);
                        OnFinished?.Invoke(this);
                    }
                    catch (Exception ex) when (ex is AggregateException || ex is SocketException || ex is IOException || ex is ObjectDisposedException || ex is TftpException)
                    {
                        OnError?.Invoke(this, new TftpTransferError(ex.Message));
                    }
                });
            }

            /// <summary>
            /// RRQ, затем DATA n -> ACK n, пока блок не короче 512 байт
            /// </summary>
            private void Receive(Stream data)
            {
                byte[] packet = Request(RRQ);
                IPEndPoint peer = mServer;
                ushort block = 1;
                long received = 0;
                while (true)
                {
                    byte[] reply = Exchange(packet, ref peer, DATA, block);
                    data.Write(reply, 4, reply.Length - 4);
                    received += reply.Length - 4;
                    packet = Packet(ACK, block);
                    OnProgress?.Invoke(this, new TftpTransferProgress(received, 0));
                    if (reply.Length - 4 < BlockSize)
                    {
                        mUdp.Send(packet, packet.Length, peer);
                        return;
                    }
                    block++;
                }
            }

            /// <summary>
            /// WRQ -> ACK 0, затем DATA n -> ACK n; последний блок короче 512 байт (может быть пустым)
            /// </summary>
            private void Send(Stream data)
            {
                byte[] packet = Request(WRQ);
                IPEndPoint peer = mServer;
                ushort block = 0;
                long sent = 0, total = data.CanSeek ? data.Length : 0;
                var buffer = new byte[BlockSize];
                int count = BlockSize;
                while (true)
                {
                    Exchange(packet, ref peer, ACK, block);
                    if (block > 0)
                    {
                        sent += count;
                        OnProgress?.Invoke(this, new TftpTransferProgress(sent, total));
                        if (count < BlockSize) return;
                    }
                    count = data.ReadAtLeast(buffer, BlockSize, false);
                    block++;
                    packet = Packet(DATA, block).Concat(buffer.Take(count)).ToArray();
                }
            }

            /// <summary>
            /// Отправка пакета и ожидание ответа с кодом expected и номером блока; повтор по таймауту
            /// </summary>
            private byte[] Exchange(byte[] packet, ref IPEndPoint peer, ushort expected, ushort block)
            {
                for (int retry = 0; retry <= MaxRetries; retry++)
                {
                    mUdp.Send(packet, packet.Length, peer);
                    mPending ??= mUdp.ReceiveAsync();
                    while (mPending.Wait(RetryTimeout))
                    {
                        UdpReceiveResult received = mPending.Result;
                        mPending = mUdp.ReceiveAsync();
                        byte[] reply = received.Buffer;
                        ushort opcode = reply.Length >= 4 ? (ushort)((reply[0] << 8) | reply[1]) : (ushort)0;
                        if (opcode == ERROR)
                        {
                            throw new TftpException(Encoding.ASCII.GetString(reply, 4, Math.Max(0, reply.Length - 5)));
                        }
                        if (opcode == expected && ((reply[2] << 8) | reply[3]) == block)
                        {
                            peer = received.RemoteEndPoint; // сервер отвечает со своего порта передачи
                            return reply;
                        }
                    }
                }
                throw new TftpException("Timeout");
            }

            private byte[] Request(ushort opcode)
            {
                return Packet(opcode).Concat(Encoding.ASCII.GetBytes(Filename + "\0octet\0")).ToArray();
            }

            private static byte[] Packet(ushort opcode, ushort? block = null)
            {
                return block == null
                    ? new[] { (byte)(opcode >> 8), (byte)opcode }
                    : new[] { (byte)(opcode >> 8), (byte)opcode, (byte)(block >> 8), (byte)block };
            }

            public void Dispose()
            {
                mUdp.Dispose();
            }
        }

        private class TftpException : Exception
        {
            public TftpException(string message) : base(message)
            {
            }
        }
    }
}
