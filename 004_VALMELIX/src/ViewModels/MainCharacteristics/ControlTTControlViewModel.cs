/*
 * Backs an editing panel for supervision settings in the document's configuration: per-bus CTS
 * entries, the VTS check boxes with one shared block flag, and per-bus, per-level TN entries, plus
 * a nested ControlLogicViewModel. The constructor builds the child view models and subscribes to
 * each one so that any edit refreshes the button state, then calls UpdateData and
 * SetSupportedCulture. IsChanged, SaveObject and CancelObject walk the buses and levels in the
 * same order and under the same conditions. They compare, write or reload each child's values
 * against mFileData, and SaveObject and CancelObject hand over to LogicViewModel last. UpdateData
 * derives which entries and inputs are enabled from the bus section settings. The TN lists use a
 * compact index that advances only for available bus-level pairs, so every loop must apply the
 * same availability filter to stay aligned.
 */
using System.Collections.Generic;
using System.Windows;

using CommonControlsLibrary.ViewModels;

using VALMELIX.Commands;
using VALMELIX.Configuration;
using VALMELIX.ViewModels.Helpers.Diagrams;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// This class fills its four entry lists only in its constructor, so their positions are fixed
    /// by the bus counts, level count and availability flags read at that moment.
    /// </summary>
    public class ControlTTControlViewModel : ButtonPanelViewModel
    {
        #region Fields
        /// <summary>
        /// Configuration data of the open document; every compare, save and reload in this class
        /// reads or writes through it.
        /// </summary>
        private readonly FileData mFileData;
        /// <summary>
        /// Taken from mFileData.VTS at construction and used for the per-bus, per-level TN arrays,
        /// which are indexed as [bus][level].
        /// </summary>
        private readonly SectionVts mVG;
        /// <summary>
        /// Nested logic panel whose validity is forwarded into this panel, and which is saved and
        /// cancelled together with it.
        /// </summary>
        public readonly ControlLogicViewModel LogicViewModel;
        #endregion

        #region Constructors
        public ControlTTControlViewModel(Window win, ConfigurationFileViewModel document)
            : base(win, document)
        {
            mFileData = document.FileData;
            mVG = mFileData.VTS;
            {
                // When IsRpa5 is set, BusCountCT keeps its default of 0, so no OnTT entries are
                // built and every CTS loop in this class runs zero times.
                if (!mFileData.IsRpa5)
                {
                    //Блок управления и контроля КЦН и ТН
                    BusCountCT = mFileData.CTS.BusCount;
                }
            }
            BusCountVT = mFileData.VTS.BusCount;
            LevelCount = mVG.LevelCount;

            // Must exist before anything sets VtsIsChecked or VtBreakerSupervisionIsChecked,
            // because both setters call LogicViewModel.ValidateInputs.
            LogicViewModel = new ControlLogicViewModel(mWindow, document);
            LogicViewModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(LogicViewModel_PropertyChanged);

            // Suffix handed to every OnTT entry: CTText only for Rpa with SchemeTypeEnum.Option3,
            // IFText in every other case.
            string suffix = ApplicationType == ApplicationTypeEnum.Rpa && SchemeType == SchemeTypeEnum.Option3 ?
                mApplicationText.CTText : mApplicationText.IFText;

            // One entry per CTS bus; entry j corresponds to the CTS arrays at [j][0].
            for (int j = 0; j < BusCountCT; j++)
            {
                OnTTBoxList.Add(new OnTTBoxFieldViewModel(mFileData, j, suffix));
                OnTTBoxList[j].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnTTBox_PropertyChanged);
            }

            // k is the compact index into the three TN lists. Only level 0 with BBVT available, or
            // level 1 with CLVT available, gets an entry. Example: BusCountVT 2, LevelCount 2,
            // BBVT available [true, true] and CLVT available [false, true] give (bus 0, level 0)
            // as 0, (1, 0) as 1 and (1, 1) as 2.
            int k = 0;
            for (int i = 0; i < BusCountVT; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    if ((mFileData.Settings.BBVT_IsAvailable[i] && j == 0) ||
                        (mFileData.Settings.CLVT_IsAvailable[i] && j == 1))
                    {
                        // The three lists are filled in step, so index k refers to the same bus
                        // and level in each of them; the SettingTN and ControlAutomatTN entries
                        // also receive this panel.
                        SettingTNBoxList.Add(new SettingTNBoxFieldViewModel(mFileData, k, i, j, this));
                        SettingTNBoxList[k].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SettingTNBox_PropertyChanged);

                        ControlAutomatTNBoxList.Add(new ControlAutomatTNBoxFieldViewModel(mFileData, k, i, j, this));
                        ControlAutomatTNBoxList[k].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ControlAutomatTNBox_PropertyChanged);

                        BehaviorTNBoxList.Add(new BehaviorTNBoxFieldViewModel(mFileData, k, i, j));
                        BehaviorTNBoxList[k].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(BehaviorTNBox_PropertyChanged);

                        k++;
                    }
                }
            }

            // The group boxes must exist before SetSupportedCulture writes their labels and item
            // texts, and before Block25 or BlockPDR is set, because those setters write
            // SelectedIndex.
            Setting25GroupBox = new RadioButtonBoxControlViewModel("Setting25GroupBox");
            Setting25GroupBox.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Setting25GroupBox_PropertyChanged);
            SettingPDRGroupBox = new RadioButtonBoxControlViewModel("SettingPDRGroupBox");
            SettingPDRGroupBox.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SettingPDRGroupBox_PropertyChanged);

            // Runs only after all lists are built, because it indexes them with the same compact
            // counter.
            UpdateData();

            SetSupportedCulture();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Compares every shown value with its stored value and returns true at the first
        /// difference. The sections follow the same order and conditions as SaveObject, so each
        /// value written there is the one compared here.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                if (!mFileData.IsRpa5)
                {
                    //Блок управления и контроля КЦН и ТН
                    for (int i = 0; i < BusCountCT; i++)
                    {
                        // CTS values are stored at [bus][0]; the check box and the time delay are
                        // compared for every application type.
                        if ((OnTTBoxList[i].IsControlTTOn != mFileData.CTS.V0[i][0].Value) ||
                            (OnTTBoxList[i].TimeDelay != mFileData.CTS.V1[i][0].Value))
                        {
                            return true;
                        }
                        // Block46 is stored in V3 as 1 or 0, and it is compared only for Rpa.
                        if (ApplicationType == ApplicationTypeEnum.Rpa &&
                            (OnTTBoxList[i].Block46 ? 1 : 0) != mFileData.CTS.V3[i][0].Value)
                        {
                            return true;
                        }
                    }
                }

                //Блок управления и контроля высоковольтными выключателями
                if (VtsIsChecked != mFileData.VTS.V0.Value ||
                    VtBreakerSupervisionIsChecked != mFileData.VTS.V13.Value ||
                    (BlockPDR != mFileData.VTS.V35.Value > 0 && ApplicationType == VALMELIX.Configuration.ApplicationTypeEnum.Fabt ||
                    Block25 != mFileData.VTS.V35.Value > 0 && ApplicationType == VALMELIX.Configuration.ApplicationTypeEnum.Rpa))
                {
                    // V35 is read as a flag (true when above 0). It is compared with BlockPDR
                    // under Fabt and with Block25 under Rpa; for other types only the two check
                    // boxes count here.
                    return true;
                }

                //Блок управления и контроля ТН
                int j = 0;
                // j follows the constructor's compact index and advances only for bus-level pairs
                // that pass the availability filter.
                for (int i = 0; i < BusCountVT; i++)
                {
                    for (int k = 0; k < LevelCount; k++)
                    {
                        // This must be the same filter as the one in the constructor, otherwise j
                        // would point at the entry of a different bus or level.
                        if (!((mFileData.Settings.BBVT_IsAvailable[i] && k == 0) || (mFileData.Settings.CLVT_IsAvailable[i] && k == 1))) continue;
                        // Rpa compares twenty values, including the 3U0 and I2 groups and Block27,
                        // Block67 and Block67N from V22, V20 and V21. Other types compare twelve
                        // values and take Block27 from V34.
                        if (ApplicationType == ApplicationTypeEnum.Rpa)
                        {
                            if (SettingTNBoxList[j].IsCheckedU2 != mVG.V1[i][k].Value ||
                                SettingTNBoxList[j].ThresholdU2 != mVG.V2[i][k].Value ||
                                SettingTNBoxList[j].TimeDelayU2 != mVG.V3[i][k].Value ||
                                SettingTNBoxList[j].IsChecked3U0 != mVG.V5[i][k].Value ||
                                SettingTNBoxList[j].Threshold3U0 != mVG.V6[i][k].Value ||
                                SettingTNBoxList[j].TimeDelay3U0 != mVG.V7[i][k].Value ||
                                SettingTNBoxList[j].IsCheckedI2 != mVG.V9[i][k].Value ||
                                SettingTNBoxList[j].ThresholdI2 != mVG.V10[i][k].Value ||
                                SettingTNBoxList[j].TimeDelayI2 != mVG.V11[i][k].Value ||
                                SettingTNBoxList[j].Fuse != mVG.V18[i][k].Value ||
                                ControlAutomatTNBoxList[j].BlockContactNC != mVG.V14[i][k].Value ||
                                ControlAutomatTNBoxList[j].BlockContactNO != mVG.V15[i][k].Value ||
                                SettingTNBoxList[j].TimeDelay != mVG.V24[i][k].Value ||
                                SettingTNBoxList[j].TimeOfReturn != mVG.V26[i][k].Value ||
                                ControlAutomatTNBoxList[j].TimeDelayNO != mVG.V28[i][k].Value ||
                                ControlAutomatTNBoxList[j].TimeDelayNC != mVG.V30[i][k].Value ||
                                ControlAutomatTNBoxList[j].TimeOfReturn != mVG.V32[i][k].Value ||
                                BehaviorTNBoxList[j].Block27 != mVG.V22[i][k].Value > 0 ||
                                BehaviorTNBoxList[j].Block67 != mVG.V20[i][k].Value > 0 ||
                                BehaviorTNBoxList[j].Block67N != mVG.V21[i][k].Value > 0)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (SettingTNBoxList[j].IsCheckedU2 != mVG.V1[i][k].Value ||
                                SettingTNBoxList[j].ThresholdU2 != mVG.V2[i][k].Value ||
                                SettingTNBoxList[j].TimeDelayU2 != mVG.V3[i][k].Value ||
                                SettingTNBoxList[j].Fuse != mVG.V18[i][k].Value ||
                                ControlAutomatTNBoxList[j].BlockContactNO != mVG.V15[i][k].Value ||
                                ControlAutomatTNBoxList[j].BlockContactNC != mVG.V14[i][k].Value ||
                                SettingTNBoxList[j].TimeDelay != mVG.V24[i][k].Value ||
                                SettingTNBoxList[j].TimeOfReturn != mVG.V26[i][k].Value ||
                                ControlAutomatTNBoxList[j].TimeDelayNO != mVG.V28[i][k].Value ||
                                ControlAutomatTNBoxList[j].TimeDelayNC != mVG.V30[i][k].Value ||
                                ControlAutomatTNBoxList[j].TimeOfReturn != mVG.V32[i][k].Value ||
                                BehaviorTNBoxList[j].Block27 != mVG.V34[i][k].Value > 0)
                            {
                                return true;
                            }
                        }
                        j++;
                    }
                }

                return false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the shown values back into mFileData in the same order and under the same
        /// conditions that IsChanged checks, then saves LogicViewModel.
        /// </summary>
        public override void SaveObject()
        {
            if (!mFileData.IsRpa5)
            {
                //Блок управления и контроля КЦН и ТН
                for (int i = 0; i < BusCountCT; i++)
                {
                    mFileData.CTS.V0[i][0].Value = OnTTBoxList[i].IsControlTTOn;
                    mFileData.CTS.V1[i][0].Value = OnTTBoxList[i].TimeDelay;
                    if (ApplicationType == ApplicationTypeEnum.Rpa)
                    {
                        // Block46 becomes 1 or 0 in V3; for other application types V3 keeps its
                        // stored value.
                        mFileData.CTS.V3[i][0].Value = OnTTBoxList[i].Block46 ? 1 : 0;
                    }
                }
            }

            //Блок управления и контроля высоковольтными выключателями
            mFileData.VTS.V0.Value = VtsIsChecked;
            mFileData.VTS.V13.Value = VtBreakerSupervisionIsChecked;
            // V35 holds one flag as 1 or 0: BlockPDR for Fabt, Block25 for any other type.
            if (ApplicationType == ApplicationTypeEnum.Fabt)
                mFileData.VTS.V35.Value = BlockPDR ? 1 : 0;
            else
                mFileData.VTS.V35.Value = Block25 ? 1 : 0;

            //Блок управления и контроля ТН
            int j = 0;
            // Walks the buses and levels with the compact index j, in the same order used to build
            // the lists.
            for (int i = 0; i < BusCountVT; i++)
            {
                for (int k = 0; k < LevelCount; k++)
                {
                    if (!((mFileData.Settings.BBVT_IsAvailable[i] && k == 0) || (mFileData.Settings.CLVT_IsAvailable[i] && k == 1))) continue;
                    // Rpa writes twenty values, including the 3U0 and I2 groups and three block
                    // flags stored as 1 or 0. Other types write twelve values, and Block27 goes to
                    // V34 instead of V22.
                    if (ApplicationType == ApplicationTypeEnum.Rpa)
                    {
                        mVG.V1[i][k].Value = SettingTNBoxList[j].IsCheckedU2;
                        mVG.V2[i][k].Value = SettingTNBoxList[j].ThresholdU2;
                        mVG.V3[i][k].Value = SettingTNBoxList[j].TimeDelayU2;
                        mVG.V5[i][k].Value = SettingTNBoxList[j].IsChecked3U0;
                        mVG.V6[i][k].Value = SettingTNBoxList[j].Threshold3U0;
                        mVG.V7[i][k].Value = SettingTNBoxList[j].TimeDelay3U0;
                        mVG.V9[i][k].Value = SettingTNBoxList[j].IsCheckedI2;
                        mVG.V10[i][k].Value = SettingTNBoxList[j].ThresholdI2;
                        mVG.V11[i][k].Value = SettingTNBoxList[j].TimeDelayI2;
                        mVG.V14[i][k].Value = ControlAutomatTNBoxList[j].BlockContactNC;
                        mVG.V15[i][k].Value = ControlAutomatTNBoxList[j].BlockContactNO;
                        mVG.V18[i][k].Value = SettingTNBoxList[j].Fuse;
                        mVG.V20[i][k].Value = BehaviorTNBoxList[j].Block67 ? 1 : 0;
                        mVG.V21[i][k].Value = BehaviorTNBoxList[j].Block67N ? 1 : 0;
                        mVG.V22[i][k].Value = BehaviorTNBoxList[j].Block27 ? 1 : 0;
                        mVG.V24[i][k].Value = SettingTNBoxList[j].TimeDelay;
                        mVG.V26[i][k].Value = SettingTNBoxList[j].TimeOfReturn;
                        mVG.V28[i][k].Value = ControlAutomatTNBoxList[j].TimeDelayNO;
                        mVG.V30[i][k].Value = ControlAutomatTNBoxList[j].TimeDelayNC;
                        mVG.V32[i][k].Value = ControlAutomatTNBoxList[j].TimeOfReturn;
                    }
                    else
                    {
                        mVG.V1[i][k].Value = SettingTNBoxList[j].IsCheckedU2;
                        mVG.V2[i][k].Value = SettingTNBoxList[j].ThresholdU2;
                        mVG.V3[i][k].Value = SettingTNBoxList[j].TimeDelayU2;
                        mVG.V14[i][k].Value = ControlAutomatTNBoxList[j].BlockContactNC;
                        mVG.V15[i][k].Value = ControlAutomatTNBoxList[j].BlockContactNO;
                        mVG.V18[i][k].Value = SettingTNBoxList[j].Fuse;
                        mVG.V24[i][k].Value = SettingTNBoxList[j].TimeDelay;
                        mVG.V26[i][k].Value = SettingTNBoxList[j].TimeOfReturn;
                        mVG.V28[i][k].Value = ControlAutomatTNBoxList[j].TimeDelayNO;
                        mVG.V30[i][k].Value = ControlAutomatTNBoxList[j].TimeDelayNC;
                        mVG.V32[i][k].Value = ControlAutomatTNBoxList[j].TimeOfReturn;
                        mVG.V34[i][k].Value = BehaviorTNBoxList[j].Block27 ? 1 : 0;
                    }
                    j++;
                }
            }

            // The nested panel is saved after this panel's own values.
            LogicViewModel.SaveObject();
        }

        /// <summary>
        /// Reloads every shown value from mFileData, the reverse of SaveObject, then cancels
        /// LogicViewModel. Stored flags above 0 read back as true.
        /// </summary>
        public override void CancelObject()
        {
            if (!mFileData.IsRpa5)
            {
                //Блок управления и контроля КЦН и ТН
                for (int i = 0; i < BusCountCT; i++)
                {
                    OnTTBoxList[i].IsControlTTOn = mFileData.CTS.V0[i][0].Value;
                    OnTTBoxList[i].TimeDelay = mFileData.CTS.V1[i][0].Value;
                    if (ApplicationType == ApplicationTypeEnum.Rpa)
                    {
                        // Only Rpa reloads Block46, matching the condition under which SaveObject
                        // writes V3.
                        OnTTBoxList[i].Block46 = mFileData.CTS.V3[i][0].Value > 0;
                    }
                }
            }

            //Блок управления и контроля высоковольтными выключателями
            VtsIsChecked = mFileData.VTS.V0.Value;
            VtBreakerSupervisionIsChecked = mFileData.VTS.V13.Value;
            // Only one of BlockPDR and Block25 is reloaded, chosen by the same Fabt rule that
            // SaveObject uses for V35.
            if (ApplicationType == ApplicationTypeEnum.Fabt)
                BlockPDR = mFileData.VTS.V35.Value > 0;
            else
                Block25 = mFileData.VTS.V35.Value > 0;

            //Блок управления и контроля ТН
            int j = 0;
            // Uses the same walk and filter as SaveObject, so entry j receives the values of its
            // own bus and level.
            for (int i = 0; i < BusCountVT; i++)
            {
                for (int k = 0; k < LevelCount; k++)
                {
                    if (!((mFileData.Settings.BBVT_IsAvailable[i] && k == 0) || (mFileData.Settings.CLVT_IsAvailable[i] && k == 1))) continue;
                    // Rpa reloads the twenty values that SaveObject writes for Rpa; the other
                    // branch reloads the twelve, with Block27 taken from V34.
                    if (ApplicationType == ApplicationTypeEnum.Rpa)
                    {
                        SettingTNBoxList[j].IsCheckedU2 = mVG.V1[i][k].Value;
                        SettingTNBoxList[j].ThresholdU2 = mVG.V2[i][k].Value;
                        SettingTNBoxList[j].TimeDelayU2 = mVG.V3[i][k].Value;
                        SettingTNBoxList[j].IsChecked3U0 = mVG.V5[i][k].Value;
                        SettingTNBoxList[j].Threshold3U0 = mVG.V6[i][k].Value;
                        SettingTNBoxList[j].TimeDelay3U0 = mVG.V7[i][k].Value;
                        SettingTNBoxList[j].IsCheckedI2 = mVG.V9[i][k].Value;
                        SettingTNBoxList[j].ThresholdI2 = mVG.V10[i][k].Value;
                        SettingTNBoxList[j].TimeDelayI2 = mVG.V11[i][k].Value;
                        ControlAutomatTNBoxList[j].BlockContactNC = mVG.V14[i][k].Value;
                        ControlAutomatTNBoxList[j].BlockContactNO = mVG.V15[i][k].Value;
                        SettingTNBoxList[j].Fuse = mVG.V18[i][k].Value;
                        SettingTNBoxList[j].TimeDelay = mVG.V24[i][k].Value;
                        SettingTNBoxList[j].TimeOfReturn = mVG.V26[i][k].Value;
                        ControlAutomatTNBoxList[j].TimeDelayNO = mVG.V28[i][k].Value;
                        ControlAutomatTNBoxList[j].TimeDelayNC = mVG.V30[i][k].Value;
                        ControlAutomatTNBoxList[j].TimeOfReturn = mVG.V32[i][k].Value;
                        BehaviorTNBoxList[j].Block67 = mVG.V20[i][k].Value > 0;
                        BehaviorTNBoxList[j].Block67N = mVG.V21[i][k].Value > 0;
                        BehaviorTNBoxList[j].Block27 = mVG.V22[i][k].Value > 0;
                    }
                    else
                    {
                        SettingTNBoxList[j].IsCheckedU2 = mVG.V1[i][k].Value;
                        SettingTNBoxList[j].ThresholdU2 = mVG.V2[i][k].Value;
                        SettingTNBoxList[j].TimeDelayU2 = mVG.V3[i][k].Value;
                        ControlAutomatTNBoxList[j].BlockContactNC = mVG.V14[i][k].Value;
                        ControlAutomatTNBoxList[j].BlockContactNO = mVG.V15[i][k].Value;
                        SettingTNBoxList[j].Fuse = mVG.V18[i][k].Value;
                        SettingTNBoxList[j].TimeDelay = mVG.V24[i][k].Value;
                        SettingTNBoxList[j].TimeOfReturn = mVG.V26[i][k].Value;
                        ControlAutomatTNBoxList[j].TimeDelayNO = mVG.V28[i][k].Value;
                        ControlAutomatTNBoxList[j].TimeDelayNC = mVG.V30[i][k].Value;
                        ControlAutomatTNBoxList[j].TimeOfReturn = mVG.V32[i][k].Value;
                        BehaviorTNBoxList[j].Block27 = mVG.V34[i][k].Value > 0;
                    }
                    j++;
                }
            }

            // The nested panel is reloaded after this panel's own values.
            LogicViewModel.CancelObject();
        }

        /// <summary>
        /// Collapsed only when the configuration has neither VR25 nor ASC; either one alone keeps
        /// it visible.
        /// </summary>
        public Visibility Behavior25Visibility
        {
            get 
            {
                if (mFileData.Protections.VR25 == null && mFileData.ASC == null)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible; 
            }
        }

        /// <summary>
        /// Collapsed when the configuration has no VR67.
        /// </summary>
        public Visibility Behavior67Visibility
        {
            get
            {
                if (mFileData.Protections.VR67 == null)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Collapsed when the configuration has no VR67N.
        /// </summary>
        public Visibility Behavior67NVisibility
        {
            get
            {
                if (mFileData.Protections.VR67N == null)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Visible only for Fabt configurations.
        /// </summary>
        public Visibility BehaviorPDRVisibility
        {
            get
            {
                if (!mFileData.IsFabt)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Collapsed for IsRpa5, the same condition under which IsChanged, SaveObject and
        /// CancelObject skip the CTS section.
        /// </summary>
        public Visibility CtSupervisionVisible
        {
            get 
            { 
                if (mFileData.IsRpa5)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        public RadioButtonBoxControlViewModel Setting25GroupBox { get; }

        public RadioButtonBoxControlViewModel SettingPDRGroupBox { get; }

        /// <summary>
        /// Recomputes the enable flags from the bus section settings. It first calls CancelModel,
        /// then sets VtsIsEnabled, calls UpdateElements on the OnTT, SettingTN and ControlAutomatTN
        /// entries, and finally sets the per-entry enable flags.
        /// </summary>
        public void UpdateData()
        {
            this.CancelModel();

            bool anyVtEnabled = false;
            // VtsIsEnabled becomes true as soon as one bus section has BBVT or CLVT enabled; with
            // an empty list it stays false.
            foreach (var item in mFileData.Settings.BusSectionList)
            {
                if (item.BBVT_Enable.Value || item.CLVT_Enable.Value)
                {
                    anyVtEnabled = true;
                    break;
                }
            }

            VtsIsEnabled = anyVtEnabled;

            foreach (var item in OnTTBoxList)
            {
                item.UpdateElements();
            }

            foreach (var item in SettingTNBoxList)
            {
                item.UpdateElements();
            }

            foreach (var item in ControlAutomatTNBoxList)
            {
                item.UpdateElements();
            }

            // Uses the same compact index and filter as the constructor. BusSectionList needs at
            // least BusCountVT entries, because it is indexed by bus.
            int j = 0;
            for (int i = 0; i < BusCountVT; i++)
            {
                for (int k = 0; k < LevelCount; k++)
                {
                    if ((mFileData.Settings.BBVT_IsAvailable[i] && k == 0) ||
                        (mFileData.Settings.CLVT_IsAvailable[i] && k == 1))
                    {
                        // Level 0 reads the bus section's BBVT settings and level 1 reads its CLVT
                        // settings; both flags start on and are switched off by the rules below.
                        bool isEnabledU2 = true;
                        bool isEnabled3U0 = true;
                        if (k == 0)
                        {
                            // The U2 inputs are off when this transformer is disabled or its
                            // scheme is _Ul.
                            if (!mFileData.Settings.BusSectionList[i].BBVT_Enable.Value || mFileData.Settings.BusSectionList[i].BBVT_Scheme.Value == VoltageSchemeEnum._Ul)
                                isEnabledU2 = false;

                            // The 3U0 inputs stay on only when the transformer is enabled, its
                            // scheme is _DeltaUabc and V0 is measured as Meas3. For example, an
                            // enabled _DeltaUabc transformer with another measurement gives U2 on
                            // and 3U0 off.
                            if (!mFileData.Settings.BusSectionList[i].BBVT_Enable.Value || mFileData.Settings.BusSectionList[i].BBVT_Scheme.Value != VoltageSchemeEnum._DeltaUabc || mFileData.Settings.BusSectionList[i].BBVT_V0Measurement.Value != VoltageV0Enum.Meas3)
                                isEnabled3U0 = false;
                        }
                        else
                        {
                            if (!mFileData.Settings.BusSectionList[i].CLVT_Enable.Value || mFileData.Settings.BusSectionList[i].CLVT_Scheme.Value == VoltageSchemeEnum._Ul)
                                isEnabledU2 = false;

                            if (!mFileData.Settings.BusSectionList[i].CLVT_Enable.Value || mFileData.Settings.BusSectionList[i].CLVT_Scheme.Value != VoltageSchemeEnum._DeltaUabc || mFileData.Settings.BusSectionList[i].CLVT_V0Measurement.Value != VoltageV0Enum.Meas3)
                                isEnabled3U0 = false;
                        }

                        SettingTNBoxList[j].IsEnabledU2 = isEnabledU2;
                        SettingTNBoxList[j].IsEnabled3U0 = isEnabled3U0;

                        // The same enable value goes to all three entries of this bus and level.
                        bool busEnabled = k == 0 ?
                            mFileData.Settings.BusSectionList[i].BBVT_Enable.Value :
                            mFileData.Settings.BusSectionList[i].CLVT_Enable.Value;

                        SettingTNBoxList[j].BusIsEnabled = busEnabled;
                        ControlAutomatTNBoxList[j].BusIsEnabled = busEnabled;
                        BehaviorTNBoxList[j].BusIsEnabled = busEnabled;
                        j++;
                    }
                }
            }
        }

        /// <summary>
        /// Fixed at 3 for Fabt with Option1; otherwise two columns per VT bus, so 2 buses give 4.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                if (ApplicationType == ApplicationTypeEnum.Fabt && SchemeType == SchemeTypeEnum.Option1)
                    return 3;
                else
                    return BusCountVT * 2;
            }
        }

        /// <summary>
        /// Set in the constructor and kept at 0 when IsRpa5 is set.
        /// </summary>
        public int BusCountCT { get; }

        public int BusCountVT { get; }

        /// <summary>
        /// Levels above 1 never get entries, because only levels 0 and 1 pass the availability
        /// filter.
        /// </summary>
        public int LevelCount { get; }
        #endregion

        #region PropertieHandlers
        private bool mVtsIsEnabled;
        public bool VtsIsEnabled
        {
            get { return mVtsIsEnabled; }
            set { this.SetWithButton(ref mVtsIsEnabled, value); }
        }

        private bool mVtsIsChecked;
        /// <summary>
        /// Changing this check box revalidates the logic panel, whose result comes back through
        /// LogicViewModel_PropertyChanged.
        /// </summary>
        public bool VtsIsChecked
        {
            get { return mVtsIsChecked; }
            set
            {
                // ValidateInputs runs only when SetWithButton returns true.
                if (this.SetWithButton(ref mVtsIsChecked, value))
                {
                    LogicViewModel.ValidateInputs(this);
                }
            }
        }

        private bool mBlock25;
        /// <summary>
        /// Kept in step with Setting25GroupBox: the setter writes index 1 for true and 0 for false,
        /// and the group box handler maps any index above 0 back to true.
        /// </summary>
        public bool Block25
        {
            get { return mBlock25; }
            set
            {
                if (this.SetWithButton(ref mBlock25, value))
                    Setting25GroupBox.SelectedIndex = mBlock25 ? 1 : 0;
            }
        }

        private bool mBlockPDR;
        /// <summary>
        /// Kept in step with SettingPDRGroupBox by the same index mapping used for Block25.
        /// </summary>
        public bool BlockPDR
        {
            get { return mBlockPDR; }
            set
            {
                if (this.SetWithButton(ref mBlockPDR, value))
                    SettingPDRGroupBox.SelectedIndex = mBlockPDR ? 1 : 0;
            }
        }

        private bool mVtBreakerSupervisionIsChecked;
        /// <summary>
        /// When SetWithButton returns true, this also revalidates the logic panel.
        /// </summary>
        public bool VtBreakerSupervisionIsChecked
        {
            get { return mVtBreakerSupervisionIsChecked; }
            set
            {
                if (this.SetWithButton(ref mVtBreakerSupervisionIsChecked, value))
                {
                    LogicViewModel.ValidateInputs(this);
                }
            }
        }

        /// <summary>
        /// One entry per CTS bus, in the same order as the CTS arrays.
        /// </summary>
        public List<OnTTBoxFieldViewModel> OnTTBoxList { get; } = new List<OnTTBoxFieldViewModel>();

        /// <summary>
        /// The three TN lists share the compact index built in the constructor and must always have
        /// the same length.
        /// </summary>
        public List<SettingTNBoxFieldViewModel> SettingTNBoxList { get; } = new List<SettingTNBoxFieldViewModel>();

        public List<ControlAutomatTNBoxFieldViewModel> ControlAutomatTNBoxList { get; } = new List<ControlAutomatTNBoxFieldViewModel>();

        public List<BehaviorTNBoxFieldViewModel> BehaviorTNBoxList { get; } = new List<BehaviorTNBoxFieldViewModel>();
        #endregion

        #region EventHandlers
        /// <summary>
        /// Child edits only refresh the button state; IsChanged and SaveObject read the values
        /// themselves later.
        /// </summary>
        private void OnTTBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateButton();
        }

        private void SettingTNBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateButton();
        }

        private void ControlAutomatTNBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateButton();
        }

        private void BehaviorTNBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateButton();
        }

        /// <summary>
        /// Forwards the logic panel's validity and popup text into this panel's own validation only
        /// when IsValid or PopupText changes; every property change still refreshes the button.
        /// </summary>
        void LogicViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid" || e.PropertyName == "PopupText")
            {
                SetValid(LogicViewModel.IsValid, LogicViewModel, LogicViewModel.PopupText);
            }
            UpdateButton();
        }

        /// <summary>
        /// Sets the window title and the group box texts. Each group box needs at least two items:
        /// index 0 for no action and index 1 for block.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();

            WindowText = mApplicationText.ControlTTTNText;

            //25/ASC
            Setting25GroupBox.Label = mApplicationText.BehaviorForCaptionText +
                ((mFileData.IsRpa4) ?
                 mApplicationText.ASCShortText :
                 "25");
            // The label above ends in ASCShortText when IsRpa4 is set and in 25 otherwise. The
            // item order matches Block25's mapping, where index 1 means true.
            Setting25GroupBox.ItemsSource[0].Text = mApplicationText.BehaviorNoActionText;
            Setting25GroupBox.ItemsSource[1].Text = mApplicationText.BehaviorBlockText;

            //PDR
            SettingPDRGroupBox.Label = mApplicationText.BehaviorForPDRCaptionText;
            // Same item order as the 25 group box, so index 1 means BlockPDR is true.
            SettingPDRGroupBox.ItemsSource[0].Text = mApplicationText.BehaviorNoActionText;
            SettingPDRGroupBox.ItemsSource[1].Text = mApplicationText.BehaviorBlockText;
        }

        /// <summary>
        /// Only SelectedIndex changes matter here. Any index above 0 sets Block25 to true, and its
        /// setter writes the index back as 1 or 0.
        /// </summary>
        private void Setting25GroupBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Setting25GroupBox.SelectedIndex))
            {
                Block25 = Setting25GroupBox.SelectedIndex > 0;
            }
        }

        /// <summary>
        /// Only SelectedIndex changes matter here. Any index above 0 sets BlockPDR to true, and its
        /// setter writes the index back as 1 or 0.
        /// </summary>
        private void SettingPDRGroupBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SettingPDRGroupBox.SelectedIndex))
            {
                BlockPDR = SettingPDRGroupBox.SelectedIndex > 0;
            }
        }
        #endregion
    }
}
