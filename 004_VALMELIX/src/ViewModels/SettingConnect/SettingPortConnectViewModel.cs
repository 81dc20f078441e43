/*
 * Lets the user edit the second Ethernet interface and the serial ports (two RS485 ports and USB)
 * on working copies of the Network and Serial sections of the file data. The constructor makes the
 * copies and collects both the original and the copied parameters. InitObject then wraps each
 * copied parameter in a ParamViewModel and registers it in ParameterDictionary by field name.
 * SetSupportedCulture runs after that, because it looks up the titles by those keys. Change
 * notifications from the wrappers go through a handler for each section to the base handler, and
 * Unload detaches those section handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using VALMELIX.Utilities.ExtensionMethod;

namespace VALMELIX.ViewModels.SettingConnect
{
    public class SettingPortConnectViewModel : ButtonPanelViewModel
    {
        /// <summary>
        /// These lists keep the network and serial wrappers so that Unload can detach from each one
        /// exactly the handler that was attached to it.
        /// </summary>
        List<ParamViewModel> mParameterListViewNetwork = new List<ParamViewModel>();
        List<ParamViewModel> mParameterListViewSerial = new List<ParamViewModel>();

        /// <summary>
        /// Working copies made in the constructor; the wrappers bind to their parameters, so edits
        /// land here rather than in mFileData's own sections.
        /// </summary>
        readonly SectionNetwork mVGNetwork;
        readonly SectionSerial mVGSerial;

        /// <summary>
        /// This reads the Serial section of mFileData, not the working copy mVGSerial, so toggling
        /// RS485_2_Enable in the dialog does not change this value.
        /// </summary>
        public bool IsVisibleRS485_2
        {
            get
            {
                return mFileData.Serial.RS485_2_IsEnabled();
            }
        }
       
        
        public SettingPortConnectViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            // The model list gets the original sections' parameters and the view list gets the
            // copies' parameters, both in the same order: Network, then Serial.
            List<Param> parameterListModel = new List<Param>();
            List<Param> parameterListView = new List<Param>();

            SectionNetwork network = mFileData.Network;
            mVGNetwork = network.CopyTo(new SectionNetwork(mFileData));
            parameterListModel.AddRange(network.ParameterList);
            parameterListView.AddRange(mVGNetwork.ParameterList);

            SectionSerial serial = mFileData.Serial;
            mVGSerial = serial.CopyTo(new SectionSerial(mFileData));
            parameterListModel.AddRange(serial.ParameterList);
            parameterListView.AddRange(mVGSerial.ParameterList);

            // This must run before SetSupportedCulture, which indexes ParameterDictionary by field
            // name and would throw KeyNotFoundException for any entry not yet added.
            InitObject(parameterListModel, parameterListView);

            CancelModel();
            SetSupportedCulture();
        }

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Each entry gives only a ParamViewModel, and later lookups in this class use the
            // field name as the key. The Enable switch is disabled while IEC61850_SV_Enable is
            // true.
            var mapNetwork = new Dictionary<string, ParamViewModel>
            {
                { new ParamViewModel(mVGNetwork.Ethernet2_Enable) {IsEnabled = !mFileData.Config.IEC61850_SV_Enable.Value} },
                { new ParamViewModel(mVGNetwork.Ethernet2_Ip) },
                { new ParamViewModel(mVGNetwork.Ethernet2_Mask) },
                { new ParamViewModel(mVGNetwork.Ethernet2_Gateway) },
                { new ParamViewModel(mVGNetwork.Ethernet2_DHCP) }
            };

            mParameterListViewNetwork.AddRange(mapNetwork.Values);
            ParameterDictionary.AddRange(mapNetwork);
            InitParameterDictionary(parameterListModel, mParameterListViewNetwork, ParameterListNetwork_PropertyChanged);

            var mapSerial = new Dictionary<string, ParamViewModel>()
            {
                { new ParamViewModel(mVGSerial.RS485_1_Enable) },
                { new ParamViewModel(mVGSerial.RS485_1_BaudRate) {ItemsSource = mAppText.CommonData.BaudRateItemsSource } },
                { new ParamViewModel(mVGSerial.RS485_1_Parity) {ItemsSource = mAppText.CommonData.ParityItemsSource } },

                { new ParamViewModel(mVGSerial.RS485_2_Enable) },
                { new ParamViewModel(mVGSerial.RS485_2_BaudRate) {ItemsSource = mAppText.CommonData.BaudRateItemsSource } },
                { new ParamViewModel(mVGSerial.RS485_2_Parity) {ItemsSource = mAppText.CommonData.ParityItemsSource } },

                { new ParamViewModel(mVGSerial.USB_Enable) }

            };

            mParameterListViewSerial.AddRange(mapSerial.Values);
            ParameterDictionary.AddRange(mapSerial);
            InitParameterDictionary(parameterListModel, mParameterListViewSerial, ParameterListSerial_PropertyChanged);

        }

        protected void ParameterListNetwork_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var variable = sender as ParamViewModel;
            if (variable != null && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                switch (variable.Param.FieldName)
                {
                    case nameof(SectionNetwork.Ethernet2_DHCP):
                        // The value comes from the working copy after the change. For example,
                        // setting DHCP to true makes Ip, Mask and Gateway non-editable, and
                        // setting it back to false makes all three editable again.
                        ParameterDictionary[nameof(SectionNetwork.Ethernet2_Ip)].IsEnabled = !mVGNetwork.Ethernet2_DHCP.Value;
                        ParameterDictionary[nameof(SectionNetwork.Ethernet2_Mask)].IsEnabled = !mVGNetwork.Ethernet2_DHCP.Value;
                        ParameterDictionary[nameof(SectionNetwork.Ethernet2_Gateway)].IsEnabled = !mVGNetwork.Ethernet2_DHCP.Value;
                        break;
                    default:
                        break;
                }
            }

            // This is called for every notification, whatever the property or field, so the base
            // class's handling still takes place after the DHCP dependency is applied.
            base.ParameterList_PropertyChanged(sender, e);

        }

        protected void ParameterListSerial_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Serial fields have no dependencies on each other, so this handler only forwards to
            // the base class. It exists as a separate delegate so that Unload can remove it.
            base.ParameterList_PropertyChanged(sender, e);
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.SettingPortConnectText;
            // В секциях Network и Serial подписей нет
            ParameterDictionary[nameof(SectionNetwork.Ethernet2_Enable)].Title = mAppText.IsOnText;
            // The RS485 baud rate and parity fields of both ports share the same titles; only the
            // Enable fields name the port.
            ParameterDictionary[nameof(SectionNetwork.Ethernet2_DHCP)].Title = mAppText.DhcpText;
            ParameterDictionary[nameof(SectionNetwork.Ethernet2_Ip)].Title = mAppText.IpAddressText;
            ParameterDictionary[nameof(SectionNetwork.Ethernet2_Mask)].Title = mAppText.SubnetMaskText;
            ParameterDictionary[nameof(SectionNetwork.Ethernet2_Gateway)].Title = mAppText.GatewayText;
            ParameterDictionary[nameof(SectionSerial.RS485_1_Enable)].Title = mAppText.RS485Port1Text;
            ParameterDictionary[nameof(SectionSerial.RS485_1_BaudRate)].Title = mAppText.SpeedText;
            ParameterDictionary[nameof(SectionSerial.RS485_1_Parity)].Title = mAppText.ParityCheckText;
            ParameterDictionary[nameof(SectionSerial.RS485_2_Enable)].Title = mAppText.RS485Port2Text;
            ParameterDictionary[nameof(SectionSerial.RS485_2_BaudRate)].Title = mAppText.SpeedText;
            ParameterDictionary[nameof(SectionSerial.RS485_2_Parity)].Title = mAppText.ParityCheckText;
            ParameterDictionary[nameof(SectionSerial.USB_Enable)].Title = mAppText.UsbPortText;
        }

        public override void Unload()
        {
            // This removes the handlers that InitParameterDictionary received, so the wrappers
            // stop calling into this view-model after it is unloaded.
            foreach (var item in mParameterListViewNetwork)
            {
                item.PropertyChanged -= ParameterListNetwork_PropertyChanged;
            }

            foreach (var item in mParameterListViewSerial)
            {
                item.PropertyChanged -= ParameterListSerial_PropertyChanged;
            }

        }
    }
}
