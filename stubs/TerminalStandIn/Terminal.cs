// Stand-in for a terminal (a device), for runs and tests on this machine: not the terminal's firmware.
// It listens on 127.0.0.1 only and answers what the program sends a terminal:
// the UDP discovery request of the finder (006), Modbus TCP 0x03/0x10 over an in-memory register table,
// and the file-system function 0x41 over a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TerminalStandIn
{
    public partial class Terminal
    {
        // Коды FsResult клиента 005
        private const byte DirNotExist = 3, DirClosed = 5, DirEnd = 7, FileNotExist = 8, FileClosed = 10;

        // cp1251 straight from the provider: the stand-in registers nothing, so the tests see whether 005/006 do
        private static readonly Encoding Cp1251 = CodePagesEncodingProvider.Instance.GetEncoding(1251);

        private readonly string mRoot;
        private readonly TcpListener mModbus;
        private readonly UdpClient mDiscovery;

        public readonly ushort[] Registers = new ushort[0x10000];
        public string SerialNumber { get; set; } = "SI0000001";
        public byte[] ChipId { get; set; } = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
        public byte TerminalType { get; set; }
        public byte SchemeType { get; set; }
        public bool Busy { get; set; }
        public string Location { get; set; } = "Stand-in";

        /// <summary>
        /// Задержка следующего ответа Modbus, мс (терминал занят); 0 - без задержки
        /// </summary>
        public int NextReplyDelay { get; set; }

        private volatile bool mCloseFile;

        /// <summary>
        /// Терминал сам закрывает открытый файл: следующее обращение к нему - FILE_CLOSED
        /// </summary>
        public void CloseOpenFile() => mCloseFile = true;

        public Terminal(string root, int modbusPort, int discoveryPort)
        {
            mRoot = Path.GetFullPath(root);
            mModbus = new TcpListener(IPAddress.Loopback, modbusPort);
            mDiscovery = new UdpClient(new IPEndPoint(IPAddress.Loopback, discoveryPort));
        }

        public int ModbusPort => ((IPEndPoint)mModbus.LocalEndpoint).Port;

        public void Start()
        {
            mModbus.Start();
            Task.Run(AcceptLoop);
            Task.Run(DiscoveryLoop);
        }

        public void Stop()
        {
            mModbus.Stop();
            mDiscovery.Close();
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await mModbus.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return; // Stop()
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        /// <summary>
        /// Один клиент Modbus TCP: заголовок MBAP (7 байт), затем PDU длиной length-1
        /// </summary>
        private void Serve(TcpClient client)
        {
            var session = new FsSession();
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    var header = new byte[7];
                    while (true)
                    {
                        stream.ReadExactly(header);
                        var pdu = new byte[((header[4] << 8) | header[5]) - 1];
                        stream.ReadExactly(pdu);
                        byte[] reply = Answer(pdu, session);
                        int delay = NextReplyDelay;
                        if (delay > 0)
                        {
                            NextReplyDelay = 0;
                            Thread.Sleep(delay);
                        }
                        var adu = new List<byte>(header.Take(4)) { (byte)((reply.Length + 1) >> 8), (byte)(reply.Length + 1), header[6] };
                        adu.AddRange(reply);
                        stream.Write(adu.ToArray());
                    }
                }
                catch (IOException)
                {
                    // клиент отключился
                }
                finally
                {
                    session.File?.Dispose();
                }
            }
        }

        private byte[] Answer(byte[] pdu, FsSession session)
        {
            switch (pdu[0])
            {
                case 0x03:
                    return ReadRegisters(pdu);
                case 0x10:
                    return WriteRegisters(pdu);
                case 0x41:
                    return FileSystem(pdu, session);
                default:
                    return new byte[] { (byte)(pdu[0] | 0x80), 0x01 }; // Illegal function
            }
        }

        private byte[] ReadRegisters(byte[] pdu)
        {
            int address = (pdu[1] << 8) | pdu[2], quantity = (pdu[3] << 8) | pdu[4];
            if (quantity < 1 || quantity > 125) return new byte[] { 0x83, 0x03 };
            if (address + quantity > Registers.Length) return new byte[] { 0x83, 0x02 };
            var reply = new List<byte> { 0x03, (byte)(quantity * 2) };
            lock (Registers)
            {
                RefreshZones();
                for (int i = address; i < address + quantity; i++)
                {
                    reply.Add((byte)(Registers[i] >> 8));
                    reply.Add((byte)Registers[i]);
                }
            }
            return reply.ToArray();
        }

        private byte[] WriteRegisters(byte[] pdu)
        {
            int address = (pdu[1] << 8) | pdu[2], quantity = (pdu[3] << 8) | pdu[4];
            if (quantity < 1 || quantity > 123 || pdu[5] != quantity * 2) return new byte[] { 0x90, 0x03 };
            if (address + quantity > Registers.Length) return new byte[] { 0x90, 0x02 };
            lock (Registers)
            {
                for (int i = 0; i < quantity; i++)
                {
                    Registers[address + i] = (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]);
                }
                TakeRegisters(address, quantity);
            }
            return pdu.Take(5).ToArray();
        }

        private class FsSession
        {
            public FileStream File;
            public List<FileSystemInfo> Entries;
            public int Index;
        }

        /// <summary>
        /// Функция 0x41: подфункция во втором байте; ошибка - [41][подфункция|0x80][FsResult]
        /// </summary>
        private byte[] FileSystem(byte[] pdu, FsSession s)
        {
            byte sub = pdu[1];
            var reply = new List<byte> { 0x41, sub };
            if (mCloseFile && s.File != null)
            {
                mCloseFile = false;
                s.File.Dispose();
                s.File = null;
            }
            switch (sub)
            {
                case 0x02: // DirOpen: [len] path\0
                    var dir = new DirectoryInfo(Resolve(pdu, 3));
                    if (!dir.Exists) return FsError(sub, DirNotExist);
                    s.Entries = dir.EnumerateFileSystemInfos().ToList();
                    s.Index = 0;
                    break;
                case 0x03: // DirRead
                    if (s.Entries == null) return FsError(sub, DirClosed);
                    if (s.Index >= s.Entries.Count) return FsError(sub, DirEnd);
                    FileSystemInfo entry = s.Entries[s.Index++];
                    DateTime t = entry.LastWriteTime;
                    reply.AddRange(new byte[] { (byte)(entry is DirectoryInfo ? 0x10 : 0x20), 0, 0, 0 });
                    reply.AddRange(BitConverter.GetBytes((uint)((entry as FileInfo)?.Length ?? 0)));
                    reply.AddRange(new byte[] { (byte)t.Month, (byte)t.Day, (byte)(t.Year - 2000), (byte)t.Hour, (byte)t.Minute, (byte)t.Second });
                    reply.AddRange(BitConverter.GetBytes((ushort)t.Millisecond));
                    reply.AddRange(Cp1251.GetBytes(entry.Name + "\0"));
                    break;
                case 0x04: // DirClose
                    s.Entries = null;
                    break;
                case 0x05: // FileOpen: mode [len] /path\0; режим 0x02 - запись, 0x08 - с усечением
                    s.File?.Dispose();
                    s.File = null;
                    byte mode = pdu[2];
                    try
                    {
                        s.File = (mode & 0x02) == 0
                            ? new FileStream(Resolve(pdu, 4), FileMode.Open, FileAccess.Read)
                            : new FileStream(Resolve(pdu, 4), (mode & 0x08) != 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    }
                    catch (IOException)
                    {
                        return FsError(sub, FileNotExist);
                    }
                    reply.AddRange(BitConverter.GetBytes((uint)s.File.Length));
                    break;
                case 0x06: // FileRead: offset(u32) len(u16)
                    if (s.File == null) return FsError(sub, FileClosed);
                    s.File.Position = BitConverter.ToUInt32(pdu, 2);
                    var data = new byte[BitConverter.ToUInt16(pdu, 6)];
                    int read = s.File.ReadAtLeast(data, data.Length, false);
                    reply.AddRange(pdu.Skip(2).Take(4));
                    reply.AddRange(BitConverter.GetBytes((ushort)read));
                    reply.AddRange(data.Take(read));
                    break;
                case 0x07: // FileWrite: offset(u32) len(u16) data
                    if (s.File == null) return FsError(sub, FileClosed);
                    s.File.Position = BitConverter.ToUInt32(pdu, 2);
                    s.File.Write(pdu, 8, BitConverter.ToUInt16(pdu, 6));
                    break;
                case 0x08: // FileClose
                    string written = s.File?.CanWrite == true ? s.File.Name : null;
                    s.File?.Dispose();
                    s.File = null;
                    if (written != null) TakeFile(written);
                    OnFileClosed(written);
                    break;
                default:
                    return new byte[] { 0xC1, 0x01 }; // Illegal function
            }
            return reply.ToArray();
        }

        private static byte[] FsError(byte sub, byte result) => new byte[] { 0x41, (byte)(sub | 0x80), result };

        /// <summary>
        /// Путь (cp1251, до нуля) от смещения offset - внутри папки терминала
        /// </summary>
        private string Resolve(byte[] pdu, int offset)
        {
            int end = Array.IndexOf(pdu, (byte)0, offset);
            string path = Cp1251.GetString(pdu, offset, (end < 0 ? pdu.Length : end) - offset);
            return Path.Combine(mRoot, path.Replace('\\', '/').TrimStart('/'));
        }

        /// <summary>
        /// Ответ на запрос поиска 3E 46 00 CRC: 3C 46 00 [число полей] {поля} CRC
        /// </summary>
        private async Task DiscoveryLoop()
        {
            while (true)
            {
                UdpReceiveResult request;
                try
                {
                    request = await mDiscovery.ReceiveAsync();
                }
                catch (SocketException)
                {
                    continue; // Windows: ICMP "порт недоступен" после прошлого ответа
                }
                catch (ObjectDisposedException)
                {
                    return; // Stop()
                }
                byte[] data = request.Buffer;
                if (data.Length < 3 || data[0] != 0x3E || data[1] != 0x46 || Crc16(data) != 0) continue;

                var answer = new List<byte> { 0x3C, 0x46, 0x00, 8, (byte)'i', (byte)SerialNumber.Length };
                answer.AddRange(Encoding.ASCII.GetBytes(SerialNumber));
                answer.Add((byte)'p');
                answer.AddRange(BitConverter.GetBytes((ushort)ModbusPort));
                answer.AddRange(new byte[] { (byte)'t', TerminalType, (byte)'s', SchemeType, (byte)'u', (byte)(Busy ? 1 : 0), (byte)'c' });
                answer.AddRange(ChipId);
                answer.Add((byte)'l');
                var location = new byte[65];
                Cp1251.GetBytes(Location).CopyTo(location, 0);
                answer.AddRange(location);
                answer.AddRange(new byte[] { (byte)'d', 0 });
                ushort crc = Crc16(answer.ToArray());
                answer.Add((byte)crc);
                answer.Add((byte)(crc >> 8));
                await mDiscovery.SendAsync(answer.ToArray(), answer.Count, request.RemoteEndPoint);
            }
        }

        /// <summary>
        /// CRC-16/MODBUS (полином 0xA001, начальное 0xFFFF)
        /// </summary>
        private static ushort Crc16(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
            }
            return crc;
        }
    }
}
