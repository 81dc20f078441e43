/*
 * Describes a device reached over Ethernet by IP address and port. The connection way is fixed to
 * Ethernet, and the defaults are a terminal on port 502.
 */
using System;

namespace VALMELIX.TerminalFinder
{
    public class ConnectionInfoEth : ConnectionInfo
    {
        /// <summary>
        /// Rendered as "IP:Port"; TFClient compares this text to flag different devices that share
        /// one endpoint.
        /// </summary>
        public override String AdditionalInfo => $"{IP}:{Port}";
        public String IP { get; protected internal set; }
        public UInt16 Port { get; protected internal set; }

        public override ConnectionWay ConnectionWay => ConnectionWay.Ethernet;

        public int Timeout { get; set; } = 1000;

        public ConnectionInfoEth(DeviceType deviceType = DeviceType.Terminal, String ip = null, UInt16 port = 502) : base()
        {
            DeviceType = deviceType;

            IP = ip;
            Port = port;
        }
    }
}
