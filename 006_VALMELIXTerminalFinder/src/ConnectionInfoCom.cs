/*
 * Holds the settings for reaching a device over a COM link: port name, baud rate, parity and slave
 * ID, with the device type defaulting to a terminal.
 */
namespace VALMELIX.TerminalFinder
{
    public class ConnectionInfoCom : ConnectionInfo
    {
        /// <summary>
        /// Setters are protected internal, so after construction only this assembly or derived
        /// types can change these values.
        /// </summary>
        public string StringSelectedPort { get; protected internal set; }
        public int SelectedBaudRate { get; protected internal set; }
        public int SelectedParity { get; protected internal set; }
        public byte SlaveID { get; protected internal set; }

        public override ConnectionWay ConnectionWay => ConnectionWay.COM;

        public ConnectionInfoCom(string stringSelectedPort, int selectedBaudRate, int selectedParity, byte slaveID, DeviceType deviceType = DeviceType.Terminal)
        {
            DeviceType = deviceType;

            StringSelectedPort = stringSelectedPort;
            SelectedBaudRate = selectedBaudRate;
            SelectedParity = selectedParity;
            SlaveID = slaveID;
        }
    }
}
