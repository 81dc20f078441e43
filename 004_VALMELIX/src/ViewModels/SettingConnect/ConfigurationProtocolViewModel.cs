using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.SettingConnect
{
    /// <summary>
    /// Вкладка "Конфигурация протоколов": Modbus RTU/TCP, FTP, SNTP, МЭК 61850 SV
    /// </summary>
    public class ConfigurationProtocolViewModel : ButtonPanelViewModel
    {
        private readonly SectionProtocol mVG;

        public ConfigurationProtocolViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionProtocol protocol = mFileData.Protocol;
            mVG = protocol.CopyTo(new SectionProtocol(mFileData));
            InitObject(protocol.ParameterList, mVG.ParameterList);
            ParameterDictionary[nameof(SectionProtocol.SNTP_Timezone)].ItemsSource = mAppText.CommonData.TimezoneItemsSource;
            CancelModel();
            SetSupportedCulture();
        }

        public override void CancelModel()
        {
            base.CancelModel();
            UpdateIsEnabled();
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                UpdateIsEnabled();
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        // Протокол доступен, только если включён его порт (см. SectionProtocol.ValidateDependentVariables)
        private void UpdateIsEnabled()
        {
            bool isEthernet = mFileData.Network.Ethernet2_Enable.Value;
            bool isSerial = mFileData.Serial.RS485_1_Enable.Value || mFileData.Serial.RS485_2_Enable.Value;

            ParameterDictionary[nameof(SectionProtocol.SNTP_Enable)].IsEnabled = isEthernet;
            ParameterDictionary[nameof(SectionProtocol.SNTP_Period)].IsEnabled = isEthernet && mVG.SNTP_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.SNTP_Server1)].IsEnabled = isEthernet && mVG.SNTP_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.SNTP_Server2)].IsEnabled = isEthernet && mVG.SNTP_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.SNTP_Timezone)].IsEnabled = isEthernet && mVG.SNTP_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.ModbusTCP_Enable)].IsEnabled = isEthernet;
            ParameterDictionary[nameof(SectionProtocol.ModbusTCP_Port)].IsEnabled = isEthernet && mVG.ModbusTCP_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.FTP_Enable)].IsEnabled = isEthernet;
            ParameterDictionary[nameof(SectionProtocol.ModbusRTU_Enable)].IsEnabled = isSerial;
            ParameterDictionary[nameof(SectionProtocol.ModbusRTU_Port)].IsEnabled = mFileData.Serial.RS485_1_Enable.Value && mFileData.Serial.RS485_2_Enable.Value && mVG.ModbusRTU_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.ModbusRTU_Address)].IsEnabled = isSerial && mVG.ModbusRTU_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.IEC61850_SV_DestAddr_1)].IsVisible = mFileData.Config.IEC61850_SV_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.IEC61850_SV_DestAddr_2)].IsVisible = mFileData.Config.IEC61850_SV_Enable.Value;
            ParameterDictionary[nameof(SectionProtocol.IEC61850_SV_SyncMode)].IsVisible = mFileData.Config.IEC61850_SV_Enable.Value;
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.ConfigurationProtocolText;
            // Единственный параметр секции без подписи
            ParameterDictionary[nameof(SectionProtocol.SNTP_Timezone)].Title = mAppText.TimezoneText;
        }
    }
}
