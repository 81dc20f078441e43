/*
 * Tells whether a TcpClient's peer still holds the connection: a readable socket that peeks zero
 * bytes has been closed by the peer.
 */
using System;
using System.Net.Sockets;

namespace VALMELIX.TerminalFinder
{
    static class TcpClientExtension
    {
        internal static Boolean ReallyConnected(this TcpClient client)
        {
            var socket = client.Client;
            if (socket.Poll(0, SelectMode.SelectRead))
            {
                var testByte = new Byte[1];
                // Peek leaves any received byte queued for normal reads.
                if (socket.Receive(testByte, SocketFlags.Peek) == 0)
                    return false;
            }

            return true;
        }
    }
}
