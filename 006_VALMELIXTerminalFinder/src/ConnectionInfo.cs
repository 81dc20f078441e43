using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace VALMELIX.TerminalFinder
{
    /// <summary>
    /// Найденный (или заданный вручную) терминал: общее для Ethernet, USB и COM
    /// </summary>
    public abstract class ConnectionInfo : INotifyPropertyChanged
    {
        private bool mBusy;
        private int mTerminalType;
        private int mSchemeType;
        private string mLocation;
        private bool mIsDuplicate;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract ConnectionWay ConnectionWay { get; }

        public virtual string AdditionalInfo => ConnectionWay.ToString();

        public DeviceType DeviceType { get; protected set; }

        public string SerialNumber { get; protected internal set; }

        public byte[] ChipID { get; protected internal set; }

        public bool IsObsolete { get; protected internal set; }

        public bool ManuallyConnected { get; set; }

        public bool Busy
        {
            get => mBusy;
            protected internal set => Set(ref mBusy, value);
        }

        public int TerminalType
        {
            get => mTerminalType;
            protected internal set => Set(ref mTerminalType, value);
        }

        public int SchemeType
        {
            get => mSchemeType;
            protected internal set => Set(ref mSchemeType, value);
        }

        public string Location
        {
            get => mLocation;
            protected internal set => Set(ref mLocation, value);
        }

        public bool IsDuplicate
        {
            get => mIsDuplicate;
            protected internal set => Set(ref mIsDuplicate, value);
        }

        /// <summary>
        /// Тот же терминал тем же способом подключения (по ChipID)
        /// </summary>
        public bool Is(ConnectionInfo other)
        {
            return other != null && other.ConnectionWay == ConnectionWay &&
                   ChipID != null && other.ChipID != null && ChipID.SequenceEqual(other.ChipID);
        }

        /// <summary>
        /// Сведения из полей, присланных сервером поиска
        /// </summary>
        internal static ConnectionInfo Get(List<TFField> fields)
        {
            var deviceType = (DeviceType)(fields.OfType<DeviceTypeField>().FirstOrDefault()?.Value ?? 0);
            ConnectionInfo info;
            if (fields.OfType<ConnectionWayField>().FirstOrDefault()?.ConnectionWay == ConnectionWay.USB)
            {
                var vidPid = fields.OfType<VidPidField>().FirstOrDefault();
                info = new ConnectionInfoUsb(deviceType) { VID = vidPid?.VID ?? 0, PID = vidPid?.PID ?? 0 };
            }
            else
            {
                info = new ConnectionInfoEth(deviceType, fields.OfType<IPAddressField>().FirstOrDefault()?.Value.ToString(),
                    fields.OfType<PortField>().FirstOrDefault()?.Value ?? 502);
            }

            foreach (var field in fields)
            {
                switch (field)
                {
                    case SerialNumberField serial:
                        info.SerialNumber = serial.Value;
                        break;
                    case ChipIdField chipId:
                        info.ChipID = chipId.Value;
                        break;
                    case TerminalTypeField terminalType:
                        info.TerminalType = terminalType.Value;
                        break;
                    case SchemeTypeField schemeType:
                        info.SchemeType = schemeType.Value;
                        break;
                    case BusyField busy:
                        info.Busy = busy.Value;
                        break;
                    case LocationField location:
                        info.Location = location.Value;
                        break;
                }
            }
            return info;
        }

        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
