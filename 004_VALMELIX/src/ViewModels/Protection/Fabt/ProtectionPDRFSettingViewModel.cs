/*
 * Builds the settings view for one protection's per-bus values. The constructor reads the VRPDRF
 * variable group from the file data, creates one TitleAndSetting per bus and then picks the
 * coefficient label. SetValid combines validity by keeping a set of the objects that currently
 * report errors. Any change inside a bus entry is raised again as a change of the whole
 * SettingBoxList.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    public class ProtectionPDRFSettingViewModel : ApplicationViewModelBase
    {
        private readonly RPDRF mVG;
        private readonly FileData mFileData;
        public List<TitleAndSetting> SettingBoxList { get; set; }

        private string mGroupText;
        public string GroupText
        {
            get
            {
                return mGroupText;
            }
            set
            {
                Set(ref mGroupText, value, nameof(GroupText));
            }
        }

        private bool mIsExpand;
        public bool IsExpand
        {
            get
            {
                return mIsExpand;
            }
            set
            {
                Set(ref mIsExpand, value, nameof(IsExpand));
            }
        }

        private string mConnectCoefficientText;
        public string ConnectCoefficientText
        {
            get
            {
                return mConnectCoefficientText;
            }
            set
            {
                Set(ref mConnectCoefficientText, value, nameof(ConnectCoefficientText));
            }
        }

        private bool mIsEnabledProtection;
        public bool IsEnabledProtection
        {
            get
            {
                return mIsEnabledProtection;
            }
            set
            {
                Set(ref mIsEnabledProtection, value, nameof(IsEnabledProtection));
            }
        }

        private double mAngleMaximumSensitivity;
        public double AngleMaximumSensitivity
        {
            get
            {
                return mAngleMaximumSensitivity;
            }
            set
            {
                Set(ref mAngleMaximumSensitivity, value, nameof(AngleMaximumSensitivity));
            }
        }

        private double mConnectCoefficient;
        public double ConnectCoefficient
        {
            get
            {
                return mConnectCoefficient;
            }
            set
            {
                Set(ref mConnectCoefficient, value, nameof(ConnectCoefficient));
            }
        }

        private double mTimeSetting;
        public double TimeSetting
        {
            get
            {
                return mTimeSetting;
            }
            set
            {
                Set(ref mTimeSetting, value, nameof(TimeSetting));
            }
        }

        public int BusCount { get; }

        private bool mIsValid;
        /// <summary>
        /// Objects that currently report an error. Because it is a set, reporting the same object
        /// twice counts once, and clearing an object that was never added does nothing.
        /// </summary>
        private readonly HashSet<object> mPropertiesWithErrors = new HashSet<object>();
        public bool IsValid
        {
            get
            {
                return mIsValid;
            }
            set
            {
                Set(ref mIsValid, value, nameof(IsValid));
            }
        }

        /// <summary>
        /// IsValid becomes true only when the error set is empty. Example: A and B both report
        /// invalid, so the count is 2; A then reports valid, leaving 1, so IsValid stays false
        /// until B also reports valid.
        /// </summary>
        public void SetValid(bool isValid, object obj)
        {
            if (isValid)

            {
                mPropertiesWithErrors.Remove(obj);
            }
            else
            {
                mPropertiesWithErrors.Add(obj);
            }
            IsValid = mPropertiesWithErrors.Count == 0;
        }

        public ProtectionPDRFSettingViewModel(FileData fileData, int busCount, int group) : base(null)
        {
            mFileData = fileData;
            BusCount = busCount;
            mVG = mFileData.Protections.VRPDRF;
            SettingBoxList = new List<TitleAndSetting>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                // Each bus gets the title B1, B2 and so on, its enable flag, and the ValueMin and
                // ValueMax of mVG.V2[i][0][0].
                string title = $"B{i + 1}";
                bool checkbox = mVG.IsEnabledBus(i);
                double minimum = mVG.V2[i][0][0].ValueMin;
                double maximum = mVG.V2[i][0][0].ValueMax;
                // k is the bus section's CT primary value divided by its CT secondary value; for
                // example, 600 over 5 gives 120. BusSectionList is indexed by the same i, so it
                // needs at least mVG.BusCount sections, and SettingBoxList[i] is the entry just
                // added for bus i.
                double k = mFileData.Settings.BusSectionList[i].CT_Primary.Value /
                    mFileData.Settings.BusSectionList[i].CT_Secondary.Value;
                SettingBoxList.Add(new TitleAndSetting(title, i, minimum, maximum, k, checkbox));
                SettingBoxList[i].PropertyChanged += TitleAndSetting_PropertyChanged;
            }
            // Called last because it reads mFileData, which must already be assigned.
            SetSupportedCulture();
        }

        /// <summary>
        /// The alternative label is used only when the bus coupler is a breaker and the first bus
        /// section has BBVT enabled with a scheme other than _Ul; every other combination gets the
        /// plain connect-coefficient text. Only BusSectionList[0] is read, so the list must not be
        /// empty.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            if (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Breaker && mFileData.Settings.BusSectionList[0].BBVT_Enable.Value == true && mFileData.Settings.BusSectionList[0].BBVT_Scheme.Value != VoltageSchemeEnum._Ul)
            {
                ConnectCoefficientText = AppText.KcvToVoltage80mclaterText;
            }
            else
            {
                ConnectCoefficientText = AppText.ConnectCoefficientText;
            }
        }

        /// <summary>
        /// The sender and property name are ignored: any change in any entry raises one
        /// notification for SettingBoxList, so bindings on the list refresh.
        /// </summary>
        private void TitleAndSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(SettingBoxList));
        }
    }

}
