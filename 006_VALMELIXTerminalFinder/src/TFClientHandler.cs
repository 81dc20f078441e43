/*
 * Serves one accepted connection on its own task. Requests are framed as a command byte, a
 * two-byte length and a payload; find requests are answered with the server's terminal list. On
 * exit the handler closes the socket and tells the server it has disconnected.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace VALMELIX.TerminalFinder
{
    class TFClientHandler
    {
        public readonly Int32 ID;
        private readonly TcpClient mClient;
        private readonly TFServer mServer;

        internal TFClientHandler(Int32 id, TcpClient client, TFServer server)
        {
            ID = id;
            mServer = server;
            mClient = client;

            // Started last, after the fields are assigned, because the task reads them.
            Task.Factory.StartNew(() => ClientInstanceTask());
        }

        private void ClientInstanceTask()
        {
            if (mClient == null)
                return;

            try
            {
                while (mClient.ReallyConnected())
                {
                    var buffer = new Byte[3];
                    TFClient.ReceiveExact(mClient.Client, buffer);
                    var command = buffer[0];
                    var length = BitConverter.ToUInt16(buffer, 1);
                    buffer = new Byte[length];
                    if (length > 0)
                        TFClient.ReceiveExact(mClient.Client, buffer);

                    if (command == 1) /* FindDevs */
                    {
                        var data = FindDevsPacket.Callback(mServer.Terminals, mServer.TerminalsLocker);
                        mClient.Client.Send(data);
                    }
                }
            }
            catch (SocketException excep)
            {
                // ConnectionReset also covers a client closing normally, which ReceiveExact
                // reports this way, so only other socket errors are logged.
                if (excep.SocketErrorCode != SocketError.ConnectionReset)
                    TFDebug.Log(excep.Message);
                return;
            }
            finally
            {
                mClient.Close();
                mServer.NotifyDisconnect(this);
            }
        }
    }
}
