/*
 * Describes a device reached over USB, identified by VID and PID.
 */
using System;

namespace VALMELIX.TerminalFinder
{
    public class ConnectionInfoUsb : ConnectionInfo
    {
        public UInt16 VID { get; protected internal set; }
        public UInt16 PID { get; protected internal set; }

        public override ConnectionWay ConnectionWay => ConnectionWay.USB;

        /// <summary>
        /// Only the device type is set here; VID and PID stay 0 until assembly code or a subclass
        /// assigns them.
        /// </summary>
        public ConnectionInfoUsb(DeviceType deviceType = DeviceType.Terminal) : base()
        {
            DeviceType = deviceType;
        }
    }
}
