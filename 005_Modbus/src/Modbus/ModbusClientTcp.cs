/*
 * Sends Modbus PDUs over TCP by wrapping each one in a 7-byte header, writing it to a socket and
 * reading back the reply's header and then its body. Connect opens the socket within the base
 * Timeout and marks the client connected, while Disconnect releases the socket and clears that
 * flag. When a read fails or comes up short, only the socket is dropped and Connected stays true,
 * so the next PduExchange reconnects before sending. Exchanges are serialized by the base class's
 * pduExchangeLock, and Read and Write share the stream fields that Connect sets.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace APS.Modbus
{
    public class ModbusClientTcp : ModbusClient
    {
        private TcpClient mTcpDevice;
        private NetworkStream mTcpStream;
        private string mTcpHost;
        private int mTcpPort;

        public ModbusClientTcp(string ip, int port)
        {
            mTcpHost = ip;
            mTcpPort = port;
        }

        public void EditHost(string ip, int port)
        {
            // Asking for the same endpoint does nothing and keeps an open link; any other endpoint
            // closes the open link first, so the caller must call Connect again.
            if (mTcpHost == ip && mTcpPort == port) return;
            if (Connected) Disconnect();
            mTcpHost = ip;
            mTcpPort = port;
        }

        public override string ConnectionWay
        {
            get => "Ethernet";
        }

        private protected override byte[] PduExchange(byte[] pdu)
        {
            lock (this.pduExchangeLock)
            {
                if (Connected)
                {
                    if (mTcpDevice == null) Connect(); // сокет закрыт после недочитанного ответа
                    var buffer = CreateAdu(pdu);
                    Write(buffer);
                    // The length field at offset 4 of the 7-byte reply header counts the unit id
                    // plus the PDU, and the unit id has already been read; for example, a field of
                    // 6 means 5 more PDU bytes follow.
                    int len = (UshortBE(Read(7), 4) - 1);
                    return Read(len);
                }
                throw new ModbusClientException("Client disconnected.");
            }
        }

        protected internal override ushort MaxReadFileBlock => 1024;

        public override void Connect()
        {
            try
            {
                if (mTcpDevice == null)
                {
                    mTcpDevice = new TcpClient();
                    var asyncResult = mTcpDevice.BeginConnect(mTcpHost, mTcpPort, null, null);
                    // If the wait expires, the exception passes through the catch below, which
                    // disconnects and rethrows it.
                    if (!asyncResult.AsyncWaitHandle.WaitOne(Timeout)) throw new ModbusClientException("TCP connection timed out");
                    if (mTcpDevice == null) return;
                    mTcpDevice.EndConnect(asyncResult);
                    Connected = true;
                }
                if (mTcpDevice == null) return;
                mTcpStream = mTcpDevice.GetStream();
                // These short defaults apply between replies; Read raises the read timeout to 5000
                // ms only while it collects a reply.
                mTcpStream.ReadTimeout = 500;
                mTcpStream.WriteTimeout = 500;
            }
            catch (Exception err)
            {
                // Releases any half-open socket and clears Connected, then rethrows as a
                // ModbusClientException that keeps only the message.
                Disconnect();
                throw new ModbusClientException(err.Message);
            }
        }

        public override void Disconnect()
        {
            mTcpStream?.Dispose();
            mTcpDevice?.Dispose();
            mTcpStream?.Close();
            mTcpDevice?.Close();
            mTcpStream = null;
            mTcpDevice = null;
            // Unlike DropSocket, this clears Connected, so PduExchange refuses to send until
            // Connect succeeds again.
            Connected = false;
        }

        /// <summary>
        /// Закрытие сокета с недочитанным ответом (Connected не меняется): следующий запрос подключится заново
        /// </summary>
        private void DropSocket()
        {
            mTcpStream?.Dispose();
            mTcpDevice?.Dispose();
            mTcpStream = null;
            mTcpDevice = null;
        }

        private byte[] CreateAdu(byte[] pdu)
        {
            // The transaction id is always 0 and the unit id always 1; length counts the unit id
            // plus the PDU, so a 5-byte PDU gives 6, written high byte first.
            ushort transactionId = 0x0000;
            ushort protocolId = 0x0000;
            ushort length = (ushort)(pdu.Length + 1);
            byte unitId = 0x01;
            List<byte> list = new List<byte>();
            list.AddRange(new byte[] {
                (byte)(transactionId >> 8),
                (byte)(transactionId),
                (byte)(protocolId >> 8),
                (byte)(protocolId),
                (byte)(length >> 8),
                (byte)(length),
                unitId
            });
            list.AddRange(pdu);
            return list.ToArray();
        }

        private byte[] Read(int count)
        {
            if (mTcpDevice != null)
            {
                if (mTcpDevice.Connected)
                {
                    byte[] buffer = new byte[count];
                    mTcpStream.ReadTimeout = 5000;
                    int res = 0;
                    try
                    {
                        // Loops because a stream read may return fewer bytes than asked; a return
                        // of 0 ends the loop with res short.
                        while (res < count)
                        {
                            int n = mTcpStream.Read(buffer, res, count - res);
                            if (n <= 0) break;
                            res += n;
                        }
                    }
                    catch
                    {
                        // Drops the socket so that unread reply bytes are not taken as the start
                        // of the next response.
                        DropSocket();
                        throw;
                    }
                    mTcpStream.ReadTimeout = 500;
                    if (res != count)
                    {
                        DropSocket();
                        throw new ModbusClientException(string.Format("TCP reading error, expected length {0}, real {1}.", count, res));
                    }
                    return buffer;
                }
                throw new ModbusClientException("TCP socket isn't connected.");
            }
            throw new NullReferenceException();
        }

        private void Write(byte[] buffer)
        {
            // Does nothing when there is no connected socket; the Read that follows in PduExchange
            // then reports the failure.
            if (mTcpDevice != null && mTcpDevice.Connected)
            {
                mTcpStream.Write(buffer, 0, buffer.Length);
            }
        }
    }
}
