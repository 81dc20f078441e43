using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace APS.Modbus
{
    /// <summary>
    /// Modbus RTU через COM-порт: [адрес][PDU][CRC-16 младшим байтом вперёд]
    /// </summary>
    public class ModbusClientCom : ModbusClient
    {
        /// <summary>
        /// Пауза, после которой кадр RTU считается законченным, мс
        /// </summary>
        private const int FrameGap = 50;

        private readonly SerialPort mPort;
        private readonly byte mSlaveId;

        public ModbusClientCom(SerialPort port, byte slaveId, int timeout)
        {
            mPort = port;
            mSlaveId = slaveId;
            Timeout = timeout;
        }

        public override string ConnectionWay => "COM";

        /// <summary>
        /// Кадр RTU не длиннее 256 байт: адрес, CRC и 8 байт заголовка файловой функции
        /// </summary>
        protected internal override ushort MaxReadFileBlock => 245;

        private protected override byte[] PduExchange(byte[] pdu)
        {
            lock (this.pduExchangeLock)
            {
                if (Connected)
                {
                    var adu = new List<byte> { mSlaveId };
                    adu.AddRange(pdu);
                    ushort crc = Crc16(adu);
                    adu.Add((byte)crc);
                    adu.Add((byte)(crc >> 8));
                    mPort.DiscardInBuffer();
                    mPort.Write(adu.ToArray(), 0, adu.Count);
                    return Read();
                }
                throw new ModbusClientException("Client disconnected.");
            }
        }

        public override void Connect()
        {
            try
            {
                if (!mPort.IsOpen)
                {
                    mPort.Open();
                }
                mPort.WriteTimeout = Timeout;
                Connected = true;
            }
            catch (Exception err)
            {
                Disconnect();
                throw new ModbusClientException(err.Message);
            }
        }

        public override void Disconnect()
        {
            Connected = false;
            mPort.Close();
        }

        /// <summary>
        /// Чтение кадра ответа до паузы FrameGap; возвращает PDU
        /// </summary>
        private byte[] Read()
        {
            var frame = new List<byte>();
            var buffer = new byte[256];
            mPort.ReadTimeout = Timeout;
            try
            {
                while (true)
                {
                    int n = mPort.Read(buffer, 0, buffer.Length);
                    frame.AddRange(new ArraySegment<byte>(buffer, 0, n));
                    mPort.ReadTimeout = FrameGap;
                }
            }
            catch (TimeoutException)
            {
                if (frame.Count == 0) throw new ModbusClientException("COM port reading timed out.");
            }
            if (frame.Count < 4 || Crc16(frame) != 0) throw new ModbusClientException("COM port reading error: bad CRC.");
            if (frame[0] != mSlaveId) throw new ModbusClientException(string.Format("Expected slave {0}, received {1}.", mSlaveId, frame[0]));
            return frame.GetRange(1, frame.Count - 3).ToArray();
        }

        /// <summary>
        /// CRC-16/MODBUS (полином 0xA001, начальное значение 0xFFFF)
        /// </summary>
        private static ushort Crc16(List<byte> data)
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
