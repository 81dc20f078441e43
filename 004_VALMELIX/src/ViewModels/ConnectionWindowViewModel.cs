/*
 * Connects to devices from a window that lists devices in a live collection and also accepts a
 * manual Ethernet or COM entry. mClient fills Devices from its own threads, ordered by a comparer
 * picked from SortingModes, and runs from the constructor until Free stops it. All three connect
 * commands end in ConnectAsync, which opens each chosen device over Modbus, checks its ID zone and
 * status, and downloads its setup file into Connections. Validation through IDataErrorInfo sets
 * the flags that enable the Ethernet and COM commands. Slave ID, address and sort index are
 * written straight into the shared user settings, which Free saves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.TerminalFinder;
using VALMELIX.ViewModels.Commands;
using VALMELIX.Properties;

namespace VALMELIX.ViewModels
{
    internal class ConnectionWindowViewModel : WindowViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// Filled by ConnectAsync with each terminal that connected, mapped to the setup file text
        /// downloaded from it; cleared at the start of every run.
        /// </summary>
        public readonly Dictionary<ConnectionTerminal, string> Connections = new Dictionary<ConnectionTerminal, string>();

        private readonly UserSettings mSettings;
        private readonly TFClient mClient = new TFClient(8888);

        private bool mIsComValid;
        private string mSelectedPort;
        private ParityEnum mSelectedParity;
        private BaudRateEnum mSelectedBaudRate;
        private double mProgressValue;
        private bool mDownloading;
        private string mStringSlaveId;

        /// <summary>
        /// Addresses already open elsewhere in this program; an Ethernet device at one of these is
        /// refused with a warning.
        /// </summary>
        private readonly string[] mArrIp;
        private bool mIsEthernetValid;
        private string mStringPort;
        private string mStringTimeout;
        private string mStringSlaveIdToolTipText;

        /// <summary>
        /// Names of the bound properties whose last validation failed; the command flags are
        /// derived from this set in the indexer.
        /// </summary>
        private readonly HashSet<string> mPropertiesWithErrors = new HashSet<string>();
        private string mPortToolTipText;
        private string mTimeoutToolTipText;

        public ConnectionWindowViewModel(Window win, string[] arrIp) : base(win, null)
        {
            SetSupportedCulture();
            mSettings = Singleton.Instance.Settings;

            // Keys are comparers for mClient, values are the display names; a key's position is
            // the index saved as DevicesSortModeIndex, so reordering entries changes what saved
            // indexes mean.
            SortingModes = new Dictionary<Func<ConnectionInfo, ConnectionInfo, int>, string>
            {
                {(a, b) => string.Compare(a.SerialNumber, b.SerialNumber), AppText.SerialNumberText},
                {(a, b) => string.Compare(a.Location, b.Location), AppText.PlaceInstallationText},
                {
                    (a, b) =>
                    {
                        if (a is ConnectionInfoEth ethA && b is ConnectionInfoEth ethB && 
                            IPAddress.TryParse(ethA.IP, out IPAddress ipa) && IPAddress.TryParse(ethB.IP, out IPAddress ipb))
                        {
                            byte[] arrBytesA = ipa.GetAddressBytes();
                            byte[] arrBytesB = ipb.GetAddressBytes();
                            string strIpA = $"{arrBytesA[0]:D3}.{arrBytesA[1]:D3}.{arrBytesA[2]:D3}.{arrBytesA[3]:D3}";
                            string strIpB = $"{arrBytesB[0]:D3}.{arrBytesB[1]:D3}.{arrBytesB[2]:D3}.{arrBytesB[3]:D3}";
                            return string.Compare(strIpA, strIpB);
                        }

                        // Any pair that is not two Ethernet entries with parsable IPs counts as
                        // equal, leaving such entries unordered among themselves.
                        return 0;
                    }, AppText.IpAddressText
                },
            };

            // A saved index outside the dictionary (for example -1, or an old value beyond the
            // three modes) is ignored and mClient keeps its own comparer.
            if (mSettings.DevicesSortModeIndex >= 0 && mSettings.DevicesSortModeIndex < SortingModes.Keys.Count)
            {
                mClient.SortComparer = SortingModes.Keys.ElementAt(mSettings.DevicesSortModeIndex);
            }

            mClient.Devices.Clear();

            ConnectEthernetCommand = new Command(ConnectEthernet, o => IsEthernetValid);
            ConnectComCommand = new Command(ConnectCom, o => IsComValid);
            ConnectMultipleDevicesCommand = new Command(ConnectMultipleDevices, o => !Downloading);

            // Picks the last port name reported by the system; with no ports the selection stays
            // null and IsComValid stays false.
            if (ListPorts?.Length > 0)
            {
                StringSelectedPort = ListPorts[ListPorts.Length - 1];
            }

            SelectedBaudRate = (BaudRateEnum)Convert.ToInt32(Resources.BaudRate);

            // These fields are set directly, bypassing the setters, so no digit stripping or
            // change notification runs here; bindings read the values when they attach.
            mArrIp = arrIp;
            mStringSlaveId = SlaveID.ToString();
            mStringTimeout = Resources.Timeout;
            // 502 is the standard Modbus TCP port.
            mStringPort = "502";

            // Devices is changed from mClient's threads; registering its lock lets WPF take the
            // same lock when it reads the collection, and this must happen before the client
            // starts.
            BindingOperations.EnableCollectionSynchronization(mClient.Devices, mClient.DevicesLocker);
            Devices = mClient.Devices;
            mClient.Start();

            // The ranges shown here match the limits checked in the IDataErrorInfo indexer below.
            PortToolTipText = ValidationHelper.GetValueRange(UnitEnum.None, 1, 65535);
            TimeoutToolTipText = ValidationHelper.GetValueRange(UnitEnum.Time, 100, 10_000);
            StringSlaveIdToolTipText = ValidationHelper.GetValueRange(UnitEnum.None, 1, 247);
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = AppText.DeviceConnectionText;
        }

        /// <summary>
        /// Queried anew on every read, so plugged or removed adapters show up on the next binding
        /// refresh or validation.
        /// </summary>
        public string[] ListPorts => SerialPort.GetPortNames();
        public List<ParityTextViewModel> ParityItemsSource => mAppText.CommonData.ParityItemsSource;
        public List<BaudRateTextViewModel> BaudRateItemsSource => mAppText.CommonData.BaudRateItemsSource;

        public Visibility ProgressVisibility => mDownloading ? Visibility.Visible : Visibility.Hidden;
        public bool CanConnect => !mDownloading;
        public Dictionary<Func<ConnectionInfo, ConnectionInfo, int>, string> SortingModes { get; }

        public int SelectedSortingModeIndex
        {
            get => mSettings.DevicesSortModeIndex;
            set
            {
                // Only a real change with an index in range swaps the comparer; the list is then
                // cleared, as in the constructor, so the old order is not kept.
                if (Set(ref mSettings.DevicesSortModeIndex, value) && mSettings.DevicesSortModeIndex >= 0 &&
                    mSettings.DevicesSortModeIndex < SortingModes.Keys.Count)
                {
                    mClient.SortComparer = SortingModes.Keys.ElementAt(mSettings.DevicesSortModeIndex);
                    mClient.Devices.Clear();
                }
            }
        }

        public double ProgressValue
        {
            get => mProgressValue;
            set => Set(ref mProgressValue, value);
        }

        public bool Downloading
        {
            get => mDownloading;
            set
            {
                // ProgressVisibility and CanConnect are derived from this flag, so their bindings
                // and the multi-device command's CanExecute must be told when it flips.
                if (mDownloading != value)
                {
                    mDownloading = value;
                    RaisePropertyChanged(nameof(ProgressVisibility));
                    RaisePropertyChanged(nameof(CanConnect));
                    ConnectMultipleDevicesCommand.RaiseCanExecuteChanged();
                }
            }
        }


        #region TABS

        #region COM

        private bool IsComValid
        {
            get => mIsComValid;
            // Raising CanExecuteChanged only on a real change makes the COM button re-evaluate
            // without redundant notifications.
            set { if (Set(ref mIsComValid, value)) ConnectComCommand.RaiseCanExecuteChanged(); }
        }

        public string StringSelectedPort
        {
            get => mSelectedPort;
            set => Set(ref mSelectedPort, value);
        }

        public BaudRateEnum SelectedBaudRate
        {
            get => mSelectedBaudRate;
            set => Set(ref mSelectedBaudRate, value);
        }

        public ParityEnum SelectedParity
        {
            get => mSelectedParity;
            set => Set(ref mSelectedParity, value);
        }

        public byte SlaveID
        {
            get => mSettings.SlaveID;
            set => Set(ref mSettings.SlaveID, value);
        }

        public string StringSlaveId
        {
            get => mStringSlaveId;
            set
            {
                // The comparison is made against the raw input before stripping: typing "1a2"
                // stores and shows "12".
                if (mStringSlaveId != value)
                {
                    mStringSlaveId = Regex.Replace(value, @"\D+", "");
                    RaisePropertyChanged(nameof(StringSlaveId));
                    // SlaveID is updated only when the digits fit a byte, so "300" leaves the
                    // previous ID in place while validation still flags the text as outside 1–247.
                    if (byte.TryParse(mStringSlaveId, out byte id))
                    {
                        SlaveID = id;
                    }
                }
            }
        }

        #endregion

        public int ManualConnectionWay { get; set; }
        #endregion

        public ObservableCollection<ConnectionInfo> Devices { get; }

        private bool IsEthernetValid
        {
            get => mIsEthernetValid;
            set { if (Set(ref mIsEthernetValid, value)) ConnectEthernetCommand.RaiseCanExecuteChanged(); }
        }

        public string Address
        {
            get => mSettings.TerminalIpAddress;
            set => Set(ref mSettings.TerminalIpAddress, value);
        }

        public string StringPort
        {
            get => mStringPort;
            set
            {
                if (mStringPort != value)
                {
                    // Non-digits are removed, so the text always parses or is empty; the range
                    // check happens in the indexer.
                    mStringPort = Regex.Replace(value, @"\D+", "");
                    RaisePropertyChanged(nameof(StringPort));
                }
            }
        }

        public string StringTimeout
        {
            get => mStringTimeout;
            set
            {
                if (mStringTimeout != value)
                {
                    mStringTimeout = Regex.Replace(value, @"\D+", "");
                    RaisePropertyChanged(nameof(StringTimeout));
                }
            }
        }

        public string StringSlaveIdToolTipText
        {
            get => mStringSlaveIdToolTipText;
            set => Set(ref mStringSlaveIdToolTipText, value);
        }

        public Command ConnectMultipleDevicesCommand { get; }
        /// <summary>
        /// The view passes its selected items as a non-generic list; every item must be a
        /// ConnectionInfo or the cast throws.
        /// </summary>
        private async void ConnectMultipleDevices(object o) => await ConnectAsync(((IList)o).Cast<ConnectionInfo>().ToArray());

        /// <summary>
        /// Devices are handled in order and each failure only skips that device, so one run can
        /// connect some and reject others. The wait cursor and Downloading stay set for the whole
        /// loop, which also disables this command against a second run.
        /// </summary>
        private async Task ConnectAsync(params ConnectionInfo[] selectedDevices)
        {
            Connections.Clear();
            Downloading = true;
            var sourceMouseCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;

            foreach (var selectedDevice in selectedDevices)
            {
                // Rejected before any Modbus traffic: this program already holds a connection at
                // that IP.
                if (selectedDevice is ConnectionInfoEth ethDev && mArrIp.Contains(ethDev.IP))
                {
                    MessageBox.Show(AppText.AlreadyConnectedThisProgram, AppText.CaptionWarningMessageText, MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                    continue;
                }

                if (selectedDevice.Busy)
                {
                    MessageBox.Show(AppText.AlreadyConnectedAnotherProgram, AppText.CaptionErrorMessageText, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    continue;
                }

                // Only non-SCM devices are connected; SCM devices get an informational message in
                // the else branch instead.
                if (selectedDevice.DeviceType != DeviceType.SCM)
                {
                    ModbusClient dev = null;
                    ConnectionTerminal connectionTerminal = null;
                    
                    try
                    {
                        switch (selectedDevice)
                        {
                            case ConnectionInfoEth tcpDev:
                                dev = new ModbusClientTcp(tcpDev.IP, tcpDev.Port) { Timeout = tcpDev.Timeout };
                                break;
                            case ConnectionInfoUsb usbDev:
                                dev = new ModbusClientUsb(usbDev.VID, usbDev.PID, selectedDevice.ChipID, selectedDevice.SerialNumber);
                                break;
                            case ConnectionInfoCom comDev:
                                // Serial settings come from the COM tab's current selections, with
                                // 8 data bits and one stop bit; the device supplies only its slave
                                // ID.
                                var port = new SerialPort(StringSelectedPort, (int)SelectedBaudRate, (Parity)SelectedParity, 8,
                                    StopBits.One);
                                dev = new ModbusClientCom(port, comDev.SlaveID, 1000);
                                break;
                        }
                        
                        // An unmatched device type leaves dev null; throwing sends it to the
                        // common error path below.
                        if (dev == null) throw new Exception();
                        
                        dev.Connect();
                        connectionTerminal = new ConnectionTerminal
                        {
                            Modbus = dev,
                            ConnectionInfo = selectedDevice,
                            TokenSource = new CancellationTokenSource()
                        };


                        // Every early exit after Connect disconnects first so the port or socket
                        // is not left open before moving to the next device.
                        if (!connectionTerminal.UpdateIdZone())
                        {
                            dev.Disconnect();
                            MessageBox.Show(AppText.IdZoneReadErrorText, AppText.CaptionErrorMessageText,
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            continue;
                        }

                        // A mismatch means a different unit now answers at the IP where this one
                        // was found, for example two devices sharing an address. The check runs
                        // only when both chip IDs are known.
                        if (selectedDevice is ConnectionInfoEth eth1 && eth1.ChipID != null && connectionTerminal.IdZone.ChipID != null &&
                            !connectionTerminal.IdZone.ChipID.SequenceEqual(eth1.ChipID))
                        {
                            dev.Disconnect();
                            MessageBox.Show(AppText.DuplicateIPConnectError, AppText.CaptionErrorMessageText,
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            continue;
                        }

                        if (!connectionTerminal.UpdateStatusList())
                        {
                            dev.Disconnect();
                            MessageBox.Show(AppText.ReadStatusError, AppText.CaptionErrorMessageText, 
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            continue;
                        }

                        // The callback turns bytes received into a percentage, for example 512 of
                        // 2048 gives 25; a null file is treated as a failure.
                        string setupFile = await connectionTerminal.DownloadSetupFile(null, (sl, size) => ProgressValue = sl * 100 / size);
                        if (setupFile == null) throw new Exception();
                        Connections.Add(connectionTerminal, setupFile);
                    }
                    catch (Exception ex)
                    {
                        var message = AppText.NotConnectDeviceText;
                        if (connectionTerminal != null)
                        {
                            string statusLog = string.Empty;
                            // Lists each status flag that is set, one per line, using localized
                            // text when a description exists and the raw key otherwise.
                            foreach (var pair in connectionTerminal.StatusList)
                            {
                                if (pair.Value)
                                {
                                    if (AppText.CommonData.StatusInfoItemsSource.ContainsKey(pair.Key))
                                    {
                                        statusLog += AppText.CommonData.StatusInfoItemsSource[pair.Key].MessageCurrentLanguage;
                                    }
                                    else
                                    {
                                        statusLog += pair.Key;
                                    }
                                    statusLog += "\r\n";
                                }
                            }
                        
                            if (statusLog != string.Empty)
                            {
                                message += $"\r\n\r\n{statusLog}";
                            }
                        }

                        // dev may be null if construction threw, hence the null-conditional; the
                        // exception is also written to the error log.
                        dev?.Disconnect();
                        MessageBox.Show(message, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                        Utils.WriteErrorToFile(ex);
                    }

                    dev = null;
                    connectionTerminal = null;
                }
                else if (selectedDevice.DeviceType == DeviceType.SCM)
                {
                    MessageBox.Show("Подключение ИПМ в разработке!", AppText.CaptionInformationMessageText, MessageBoxButton.OK,
                        MessageBoxImage.Information);
                }
            }

            // Restores whatever cursor was overridden before, which may be null for the default.
            Mouse.OverrideCursor = sourceMouseCursor;
            Downloading = false;

            // The window closes with a positive result only if at least one device connected;
            // otherwise it stays open for another attempt.
            if (Connections.Count > 0)
            {
                CloseWindow(true);
            }
        }

        public Command ConnectEthernetCommand { get; }
        private void ConnectEthernet(object o)
        {
            // The parses cannot fail here because the command is enabled only while port and
            // timeout passed validation in the indexer.
            var ethDev = new ConnectionInfoEth(DeviceType.Terminal, Address, ushort.Parse(StringPort))
                { Timeout = int.Parse(StringTimeout) };
            
            // Marks the entry as typed in by the user rather than picked from the discovered list.
            ethDev.ManuallyConnected = true;
            
            // The connection is queued on the UI dispatcher rather than run inline, so the click
            // handler returns at once.
            Application.Current?.Dispatcher?.InvokeAsync(() => ConnectAsync(ethDev));
        }

        public Command ConnectComCommand { get; }
        private void ConnectCom(object o)
        {
            // Port, baud rate, parity and slave ID come from the COM tab fields; slave ID must
            // have passed the 1–247 check for the command to be enabled.
            var ethDev = new ConnectionInfoCom(StringSelectedPort, (int)SelectedBaudRate, (int)SelectedParity, SlaveID, DeviceType.Terminal);
            
            ethDev.ManuallyConnected = true;
            
            Application.Current?.Dispatcher?.InvokeAsync(() => ConnectAsync(ethDev));
        }

        /// <summary>
        /// Entry point for callers outside the commands; a null device is ignored and nothing is
        /// queued.
        /// </summary>
        public void Connect(ConnectionInfo dev)
        {
            if (dev != null)
            {
                Application.Current?.Dispatcher?.InvokeAsync(async () => await ConnectAsync(dev));
            }
        }

        /// <summary>
        /// Stops the client's background work and saves the settings that the setters wrote into,
        /// such as slave ID, address and sort index.
        /// </summary>
        public void Free()
        {
            mClient.Stop();
            mSettings.Save();
        }

        public string PortToolTipText
        {
            get => mPortToolTipText;
            set => Set(ref mPortToolTipText, value);
        }

        public string TimeoutToolTipText
        {
            get => mTimeoutToolTipText;
            set => Set(ref mTimeoutToolTipText, value);
        }

        #region Implementation of IDataErrorInfo

        /// <summary>
        /// WPF calls this for each bound property with data-error validation, on every change. Each
        /// call records that property's state in mPropertiesWithErrors and then recomputes both tab
        /// flags, which may enable or disable the connect commands.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;
                switch (columnName)
                {
                    case nameof(Address):
                        if (!ValidationHelper.IsValidIp(Address)) result = AppText.InvalidIpText;
                        break;

                    case nameof(StringPort):
                        // Any non-null string marks the field as invalid; "true" carries no
                        // message because the range is shown in the tooltip.
                        if (!int.TryParse(mStringPort, out int port) || !ValidationHelper.IsValidValue(port, 1, 65535)) result = "true";
                        break;

                    case nameof(StringTimeout):
                        if (!int.TryParse(mStringTimeout, out int timeout) || !ValidationHelper.IsValidValue(timeout, 100, 10000)) result = "true";
                        break;
                    
                    case nameof(StringSlaveId):
                        if (!int.TryParse(mStringSlaveId, out int slaveId) || !ValidationHelper.IsValidValue(slaveId, 1, 247)) result = "true";
                        break;
                }

                if (result == null) mPropertiesWithErrors.Remove(columnName);
                else mPropertiesWithErrors.Add(columnName);

                // The COM tab also needs at least one serial port to exist, checked on each
                // validation pass.
                IsComValid = !mPropertiesWithErrors.Contains(nameof(StringSlaveId)) && ListPorts.Length > 0;
                IsEthernetValid = !mPropertiesWithErrors.Contains(nameof(Address)) && !mPropertiesWithErrors.Contains(nameof(StringPort)) && !mPropertiesWithErrors.Contains(nameof(StringTimeout));
                return result;
            }
        }

        /// <summary>
        /// Not assigned anywhere here, so it stays null and no object-level error is reported.
        /// </summary>
        public string Error { get; }

        #endregion
    }
}
