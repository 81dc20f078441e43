/*
 * Builds the editing screen for the protection in mFileData.Protections.VRPDRSF, working on a copy
 * made in the constructor. The layout has four parts: V0 and V3 at the top level, a per-level box
 * of voltage-control parameters, one V14 voltage-source selector per bus in SelectVtList, and
 * per-group, per-bus, per-level settings in GroupBusList. Every wrapper is gathered into
 * mParameterListView for InitParameterDictionary. The only local reaction to edits is rescaling V2
 * by its bus's CT ratio.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// Модель представления токовой направленной защиты
    /// </summary>
    public class ProtectionPDRSFViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy of the source protection. Its counts size all layouts, and its parameters
        /// are the ones being edited.
        /// </summary>
        private readonly RPDRSF mVG;
        #region Properties

        /// <summary>
        /// Коллекция "Контроль напряжения:"
        /// </summary>
        public List<LevelActivation> SelectVtList { get; set; }

        #endregion Properties

        #region ProtectionBaseViewModel Overrides

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            // V3 is built with its items source passed to the constructor rather than through an
            // initializer.
            ParameterDictionary.Add(new ParamViewModel(mVG.V3, mAppText.CommonData.PowerDirectionRelayItemsSource));
            mParameterListView.AddRange(ParameterDictionary.Values);

            SelectVtList = new();

            //--------------- Вкладка "Контроль напряжения" -------------
            LevelList = new();
            // Level boxes have no bus or group dimension. Each one holds V1 and V43 to V49,
            // indexed by level only.
            for (int level = 0; level < mVG.LevelCount; level++)
            {
                LevelList.Add(new(level, mAppText.ProtectionLevelText));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[level]));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V43[level]));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V44[level]));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V45[level]));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V46[level]));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V47[level]));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V48[level]));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V49[level]));
                mParameterListView.AddRange(LevelList[level].ParameterDictionary.Values);
            }

            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // Entries are named "B1", "B2" and so on, including the single-bus case, unlike
                // the null naming used by the 67NF screen.
                SelectVtList.Add(new("B" + (bus + 1), bus, 0));
                // V14 is editable only when both IsEnabledLevelByBBVT and IsEnabledLevelByCLVT are
                // true for the bus.
                SelectVtList[bus].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus], mAppText.CommonData.VoltageSourceItemsSource)
                {
                    IsEnabled = mVG.IsEnabledLevelByBBVT(bus) && mVG.IsEnabledLevelByCLVT(bus)
                });
                mParameterListView.AddRange(SelectVtList[bus].ParameterDictionary.Values);
            }

            //--------------- Вкладка "Контроль напряжения" -------------

            //--------------- Группы вкладок "Уставки" ------------------
            GroupBusList = new List<List<SettingBox>>();
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int bus = 0; bus < mVG.BusCount; bus++)
                {
                    string busName = $"B{bus + 1}";
                    // Each bus box receives mVG.IsEnabledBus(bus) as an extra argument.
                    GroupBusList[group].Add(new(busName, bus, mVG.LevelCount, mAppText.ProtectionLevelText, mVG.IsEnabledBus(bus)));
                    //Перебираем количество ступеней
                    for (int level = 0; level < mVG.LevelCount; level++)
                    {
                        // The Bus tag is set so that UpdateV2 can read this bus's CT settings. No
                        // Group tag is set, because no handler here looks across groups.
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level][group]) { Bus = bus, Level = level });
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level][group]) { Bus = bus, Level = level });
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V41[bus][level][group]) { Bus = bus, Level = level });
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V42[bus][level][group]) { Bus = bus, Level = level });
                        mParameterListView.AddRange(GroupBusList[group][bus].LevelList[level].ParameterDictionary.Values);
                    }
                }
            }
            //--------------- Группы вкладок "Уставки" ------------------

            //--------------- Вкладка "Матрица неисправностей" ----------
            MalfunctionList = new(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            //--------------- Вкладка "Матрица неисправностей" ----------
            //Добавляем коллбэк ко всем параметрам для корректной подсветки
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        #endregion ProtectionBaseViewModel Overrides

        #region ProtectionPDRSFViewModel Constructors methods

        /// <summary>
        /// InitObject must run before SetSupportedCulture, which reads
        /// GroupBusList[group][0].LevelList[0]. InitVtsBox is called after CancelModel.
        /// </summary>
        public ProtectionPDRSFViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            RPDRSF? srcData = mFileData.Protections.VRPDRSF;
            mVG = srcData.CopyTo(new RPDRSF(mFileData));
            InitObject(srcData.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false, null);
            SetSupportedCulture();
        }

        /// <summary>
        /// Only the first level of the first bus in each group gets the caption, with
        /// ActiveMarkText appended for the active group. A group expands when it is active or when
        /// ActiveSettingsGroup exceeds 1.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaptionPDRSFText;
            string[] groupName = [mAppText.GroupAText, mAppText.GroupBText];

            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList[group][0].LevelList[0].GroupText = groupName[group] + (ActiveSettingsGroup == group ? " " + mAppText.ActiveMarkText : "");
                GroupBusList[group][0].LevelList[0].IsExpand = ActiveSettingsGroup == group || ActiveSettingsGroup > 1; //Разворачиваем группу если она активна или если групп 4
            }
        }

        #endregion ProtectionPDRSFViewModel Constructors methods

        #region ProtectionPDRSFViewModel Other methods

        /// <summary>
        /// Sets RealValue to ValueObject × CT_Secondary / CT_Primary for the item's bus, rounded to
        /// two decimals. For example, a value of 2000 with secondary 5 and primary 1000 gives 10.
        /// </summary>
        private void UpdateV2(ParamViewModel item)
        {
            double coeff = mFileData.Settings.BusSectionList[item.Bus].CT_Secondary.Value / mFileData.Settings.BusSectionList[item.Bus].CT_Primary.Value;
            item.RealValue = System.Math.Round((double)item.ValueObject * coeff, 2);
        }

        /// <summary>
        /// Only a change of V2's ValueObject triggers local work. Every event is then passed to the
        /// base handler.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == "ValueObject")
            {
                if (item.Param.FieldName == "V2") UpdateV2(item);
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion ProtectionPDRSFViewModel Other methods
    }
}
