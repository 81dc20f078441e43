namespace VALMELIX.TerminalFinder
{
    /// <summary>
    /// CRC-16/MODBUS (полином 0xA001, начальное значение 0xFFFF, младший байт вперёд):
    /// по пакету вместе с его CRC даёт 0
    /// </summary>
    static class CRC
    {
        internal static ushort Calc(byte[] data)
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
