/*
 * Builds frames sent over TCP: a packet type byte, then a UInt16 payload length from BitConverter
 * in machine byte order, then the payload. Constructors fill raw, Send writes it to the client
 * socket, and FindDevsPacket.Callback builds the reply from a locked, shared terminal list.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace VALMELIX.TerminalFinder
{
    abstract class TFPacket
    {
        public void Send(TcpClient cli)
        {
            cli.Client.Send(raw.ToArray());
        }

        protected List<Byte> raw = new List<Byte>();
    }

    class AboutPacket : TFPacket
    {
        public const Byte PacketType = 0;
        public AboutPacket()
        {
            raw.Add(PacketType);
            // A zero length means no payload follows the header.
            raw.AddRange(BitConverter.GetBytes((UInt16)0));
        }
    }

    class FindDevsPacket : TFPacket
    {
        public const Byte PacketType = 1;
        public FindDevsPacket()
        {
            raw.Add(PacketType);
            raw.AddRange(BitConverter.GetBytes((UInt16)0));
        }

        public static Byte[] Callback(List<Byte[]> terminals, Object terminalsLocker)
        {
            var resp = new List<Byte> { PacketType };
            lock (terminalsLocker)
            {
                // The count and each terminal length take one byte; for terminals of 3 and 5 bytes
                // the payload is 11 bytes, giving a 14-byte reply.
                var newResp = new List<Byte> { (Byte)terminals.Count };
                foreach (var terminal in terminals)
                {
                    newResp.Add((Byte)terminal.Length);
                    newResp.AddRange(terminal);
                }
                resp.AddRange(BitConverter.GetBytes((UInt16)newResp.Count));
                resp.AddRange(newResp);
            }

            return resp.ToArray();
        }
    }
}
