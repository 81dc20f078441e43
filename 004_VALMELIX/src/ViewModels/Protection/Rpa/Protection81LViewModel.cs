/*
 * Builds the editing view for an R81L protection. For each bus it creates an activation box and a
 * settings box, each with LevelCount levels of ParamViewModel entries; all entries are collected
 * in mParameterListView and then bound to the model list. The constructor runs InitObject before
 * CancelModel, InitVtsBox and SetSupportedCulture. A change to the V14 source, or to V3 itself,
 * recomputes the real value of V3 for that bus and level, using a coefficient chosen by the bus's
 * VT scheme.
 */
using System.Windows;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VALMELIX.Configuration;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Класс  Защита от потери питания по напряжению.
    /// </summary>
    public class Protection81LViewModel : ProtectionBaseViewModel
    {
        /// <summary>Защита от потери питания по напряжению.</summary>
        private readonly R81L mVG;

        protected override void InitObject(List<Helpers.Param> parameterListModel, List<Helpers.Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();

            for (int Bus = 0; Bus < mVG.BusCount; Bus++)
            {
                // BusCount 1 gives a null activation caption and an empty settings caption;
                // otherwise the captions run B1, B2 and so on.
                string busStr = mVG.BusCount == 1 ? null : $"B{Bus + 1}";
                ActivateBoxList.Add(new SettingBox(busStr, Bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                SettingBoxList.Add(new SettingBox(busStr ?? "", Bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));

                for (int Level = 0; Level < mVG.LevelCount; Level++)
                {
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[Bus][Level]) { IsEnabled = mVG.IsEnabledLevel(Bus) });
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[Bus][Level]));
                    // V27 is visible only when the logic control V1 value for this bus is nonzero.
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[Bus][Level])
                    {
                        IsVisible = mFileData.LogicControl.V1[Bus].Value != 0
                    });
                    // Bus and Level let the change handler find the V3 entry at the same position;
                    // the source is editable only when both the BBVT and CLVT checks pass for the
                    // bus.
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[Bus][Level])
                    {
                        Bus = Bus,
                        Level = Level,
                        IsEnabled = mVG.IsEnabledLevelByBBVT(Bus) && mVG.IsEnabledLevelByCLVT(Bus),
                        ItemsSource = mAppText.CommonData.VoltageSourceItemsSource
                    });

                    mParameterListView.AddRange(ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Values);

                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[Bus][Level]));
                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[Bus][Level]));
                    // V3 is the only setting tagged with Bus and Level, because UpdateV3 uses them
                    // to index V14.
                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[Bus][Level])
                    {
                        Bus = Bus,
                        Level = Level,
                    });
                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[Bus][Level]));
                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V6[Bus][Level]));
                    
                    mParameterListView.AddRange(SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Values);
                }
            }

            // The malfunction list works on mVG and reports through Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);//ПКДЦ

            // Comes after the loops, so the full mParameterListView is paired with the model list
            // and wired to ParameterList_PropertyChanged.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection81LViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) :
        base(win, document, protectionCode)
        {
            // The file's VR81L supplies the model list, while the view entries wrap mVG, which
            // CopyTo returns for a new R81L.
            R81L fileData = mFileData.Protections.VR81L;
            mVG = fileData.CopyTo(new R81L(mFileData));
            InitObject(fileData.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false);

            SetSupportedCulture();
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                // A new V14 source changes the coefficient, so the V3 at the same bus and level is
                // recomputed; the "V3" key must exist in that level's dictionary.
                if (item.Param.FieldName == nameof(mVG.V14))
                {
                    UpdateV3(SettingBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V3"]);
                }
                else if (item.Param.FieldName == nameof(mVG.V3))
                {
                    UpdateV3(item);
                }
            }
            // Every event, filtered or not, reaches the base handler.
            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Multiplies V3's ValueObject by a coefficient and rounds to two places. When the bus
        /// scheme for the chosen source is anything but _Ul, GetVT_Coefficient_U1 is used;
        /// otherwise GetVT_Coefficient_Interphase is used. A value of 0.6 with a coefficient of
        /// 57.7 gives a RealValue of 34.62. ValueObject must box a double.
        /// </summary>
        private void UpdateV3(ParamViewModel item)
        {
            VoltageSourceEnum voltageSourceEnum= mVG.V14[item.Bus][item.Level].Value;
            double vtCoefficient = mFileData.Settings.GetVT_Scheme(item.Bus, voltageSourceEnum) != VoltageSchemeEnum._Ul ? GetVT_Coefficient_U1(item.Bus, voltageSourceEnum) : GetVT_Coefficient_Interphase(item.Bus, voltageSourceEnum);
            item.RealValue = Math.Round((double)item.ValueObject * vtCoefficient, 2);
        }
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption81LText;
        }
    }
}
