/*
 * Builds the editing screen for the 32QF protection on a copy of the stored protection settings.
 * The constructor copies the stored model into mVG. InitObject then wraps that copy's parameters
 * in ParamViewModel objects and groups them into four parts: the start switch, per-bus activation
 * boxes, per-level switches and per-bus setting boxes. Every wrapper is also appended to
 * mParameterListView, which InitParameterDictionary then binds to ParameterList_PropertyChanged.
 * Afterwards the constructor calls CancelModel, InitVtsBox, InitCtsBox and finally sets the window
 * caption.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// Модель макета п. 9 Защиты от потери возбуждения.
    /// </summary>
    public class Protection32QFViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Filled in the constructor by CopyTo from mFileData.Protections.VR32QF into a new R32QF,
        /// and every wrapper built in InitObject holds one of its parameters.
        /// </summary>
        readonly R32QF mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            #region 0. Пуск
            // The start switch is editable only if mVG.IsEnabled() is true when the screen is
            // built.
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);
            #endregion

            #region 1. Вкл/Выкл Ступени
            // One label per bus: with a single bus the entry is null, and with two buses the
            // labels are "B1" and "B2".
            List<String> busText = new List<String>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                busText.Add(mVG.BusCount == 1 ? null : $"B{bus + 1}");
            }

            #region 1.1. Вкл/Выкл защиты
            ActivateBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                ActivateBoxList.Add(new SettingBox(busText[bus], bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                for (int lev = 0; lev < mVG.LevelCount; lev++)
                {
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][lev]));
                    // V14 is shown read-only with the voltage source choices, beside the V2 switch
                    // of the same bus and level.
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][lev])
                    {
                        ItemsSource = mAppText.CommonData.VoltageSourceItemsSource,
                        IsEnabled = false
                    });
                    // Appending per level keeps mParameterListView in box order: all levels of bus
                    // 0, then all levels of bus 1, and so on.
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Values);
                }
            }
            #endregion
            #region 1.2. Вкл/Выкл ступеней
            LevelList = new List<LevelActivation>();
            for (int lev = 0; lev < mVG.LevelCount; lev++)
            {
                // The V1 switch exists once per level and is shared by all buses, unlike V2, which
                // is indexed by bus and level.
                LevelList.Add(new LevelActivation(lev, mAppText.ProtectionLevelText));
                LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V1[lev]));
                mParameterListView.AddRange(LevelList[lev].ParameterDictionary.Values);
            }
            #endregion
            #endregion

            #region 2. Параметры ступеней
            SettingBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // The setting boxes get "" where the activation boxes get null, so a single-bus
                // setting box always has a non-null label.
                SettingBoxList.Add(new SettingBox(busText[bus] ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                for (int lev = 0; lev < mVG.LevelCount; lev++)
                {
                    // V4 takes its choices from GetV4ItemsSource; the remaining parameters follow
                    // in the order V5, V7, V3, V9, V11.
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][lev])
                    {
                        ItemsSource = GetV4ItemsSource()
                    });
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][lev]));
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][lev]));
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][lev]));
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V9[bus][lev]));
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V11[bus][lev]));

                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[lev].ParameterDictionary.Values);
                }
            }
            #endregion

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            // Runs last, once mParameterListView holds every wrapper built above, so
            // InitParameterDictionary receives the full set together with the stored model's
            // parameter list.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection32QFViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            var modelProtection = mFileData.Protections.VR32QF;
            mVG = modelProtection.CopyTo(new R32QF(mFileData));

            // The stored model's list and the copy's list are passed in; CancelModel is called
            // only after all the wrappers exist.
            InitObject(modelProtection.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false, null);
            InitCtsBox();

            SetSupportedCulture();
        }

        /// <summary>
        /// Returns the shared direction-type list from CommonData, so every bus and level offers
        /// the same V4 choices.
        /// </summary>
        private IEnumerable GetV4ItemsSource()
        {
            return mAppText.CommonData.DirectionType1ItemsSource;
        }
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption32QFText;
        }
    }
}
