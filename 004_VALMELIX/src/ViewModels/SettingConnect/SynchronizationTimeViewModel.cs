/*
 * Edits the time synchronization section on a copy of the file data and decides whether the
 * Synchronize button may be used. Each cancel rebuilds the protocol choices from the protocols
 * enabled elsewhere in the file, and the constructor runs a cancel once. After a save or a cancel,
 * UpdateSyncIsEnabled compares the chosen protocol with the kind of Modbus client that is
 * connected and refreshes the button tooltip. Synchronize sends this PC's local time to the
 * connected terminal.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels.SettingConnect
{
    class SynchronizationTimeViewModel : ButtonPanelViewModel
    {

        public override void SaveObject()
        {
            base.SaveObject();
            UpdateSyncIsEnabled();
        }

        public override void CancelModel()
        {
            base.CancelModel();
            var protocol = ParameterDictionary["TimeSync_Protocol"];
            var protocolItemsSource = GetProtocolItemsSource();
            // If the stored protocol is no longer offered, it falls back to the first one: with
            // only ModbusRTU enabled and ModbusTCP stored, it becomes ModbusRTU. With no protocol
            // enabled at all, the stored value is kept and the list is empty.
            if (protocolItemsSource.Count > 0 && !protocolItemsSource.Exists(g => g.Key.Equals(protocol.ValueObject)))
            {
                protocol.ValueObject = protocolItemsSource[0].Key;
            }
            protocol.ItemsSource = protocolItemsSource;
            UpdateSyncIsEnabled();
        }

        private readonly SectionTimeSync mVG;
        private bool mSyncIsEnabled;
        public bool SyncIsEnabled
        {
            get => mSyncIsEnabled;
            set => Set(ref mSyncIsEnabled, value);
        }
        
        public SynchronizationTimeViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            var mirControl = mFileData.TimeSync;
            // Edits land on the copy mVG, which must be assigned before CancelModel runs below
            // because UpdateSyncIsEnabled reads it.
            mVG = mirControl.CopyTo(new SectionTimeSync(mFileData));
            
            InitObject(mirControl.ParameterList, mVG.ParameterList);

            ParameterDictionary["TimeSync_Timezone"].ItemsSource = mAppText.CommonData.TimezoneItemsSource;
            // Calling CancelModel here fills the protocol list and computes SyncIsEnabled for the
            // first display.
            CancelModel();
            SetSupportedCulture();
        }

        /// <summary>
        /// A null value clears the tooltip while a terminal is connected.
        /// </summary>
        public string ConnectToolTip => !mDocument.IsConnect ? AppText.WarningTerminalNotConnectText : null;
        public string ButtonSyncToolTip
        {
            get
            {
                if (!mDocument.IsConnect)
                {
                    return ConnectToolTip;
                }
                // The connection warning takes priority; once connected, the sync warning appears
                // only while SyncIsEnabled is false.
                return !SyncIsEnabled ? AppText.SyncWarningText : null;
            }
        }

        private void UpdateSyncIsEnabled()
        {
            if (mDocument.IsConnect && mVG.TimeSync_Enable.Value == true)
            {
                // Sync is allowed only when the chosen protocol matches the type of the live
                // client: ModbusTCP needs a TCP client, ModbusRTU a COM client and USB a USB
                // client. SNTP never matches, so choosing it always disables the button.
                if( (mVG.TimeSync_Protocol.Value == ProtocolEnum.ModbusTCP && mDocument.ConnectionTerminal.Modbus is APS.Modbus.ModbusClientTcp)||
                    (mVG.TimeSync_Protocol.Value == ProtocolEnum.ModbusRTU && mDocument.ConnectionTerminal.Modbus is APS.Modbus.ModbusClientCom)||
                    (mVG.TimeSync_Protocol.Value == ProtocolEnum.USB && mDocument.ConnectionTerminal.Modbus is APS.Modbus.ModbusClientUsb))
                {
                    SyncIsEnabled = true;
                }
                else
                {
                    SyncIsEnabled = false;
                }
            }
            else
            {
                SyncIsEnabled = false;
            }
            // ButtonSyncToolTip depends on SyncIsEnabled but has no setter, so its change is
            // raised by hand.
            RaisePropertyChanged("ButtonSyncToolTip");
        }
        private List<KeyValue<ProtocolEnum>> GetProtocolItemsSource()
        {
            var list = new List<KeyValue<ProtocolEnum>>();

            // The order of these checks is the order of the list, so it decides the fallback in
            // CancelModel, which takes SNTP first when it is enabled. Any value other than true
            // leaves a protocol out.
            if (mFileData.Protocol.SNTP_Enable.Value == true)
            {
                list.Add(new KeyValue<ProtocolEnum>(ProtocolEnum.SNTP, "SNTP"));
            }
            if (mFileData.Protocol.ModbusTCP_Enable.Value == true)
            {
                list.Add(new KeyValue<ProtocolEnum>(ProtocolEnum.ModbusTCP, "ModbusTCP"));
            }
            if (mFileData.Protocol.ModbusRTU_Enable.Value == true)
            {
                list.Add(new KeyValue<ProtocolEnum>(ProtocolEnum.ModbusRTU, "ModbusRTU"));
            }
            // USB availability comes from the serial section, not from the protocol section.
            if (mFileData.Serial.USB_Enable.Value == true)
            {
                list.Add(new KeyValue<ProtocolEnum>(ProtocolEnum.USB, "USB"));
            }

            return list;
        }

        public void Synchronize()
        {
            try
            {
                // DateTime.Now is the local time of this PC at the moment of the call.
                Singleton.Instance.DeviceWindow.SetDateTime(mDocument.ConnectionTerminal, DateTime.Now);
                System.Windows.MessageBox.Show(AppText.CommandCompleteText, AppText.CaptionInformationMessageText, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
            catch (System.Exception)
            {
                MessageBox.Show(AppText.ErrorResponceCommandText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.SynchronizationTimeText;
            // Подпись в секции есть только у протокола
            ParameterDictionary[nameof(SectionTimeSync.TimeSync_Enable)].Title = mAppText.IsOnText;
            ParameterDictionary[nameof(SectionTimeSync.TimeSync_Timezone)].Title = mAppText.TimezoneText;
        }
        
    }
}
