/*
 * Builds the editing view for an R27 protection. It works on mVG, obtained through CopyTo, and
 * gives each bus one activation box and one settings box, each split into LevelCount levels of
 * ParamViewModel entries, plus a malfunction list. The constructor must run InitObject before
 * CancelModel, InitVtsBox and SetSupportedCulture, because InitObject creates the boxes and fills
 * mParameterListView. At run time ParameterList_PropertyChanged keeps the V4 choices and the V5
 * real value in step with the V14 source and V4 mode of the same bus and level, then passes every
 * event to the base handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Класс  Защита минимального напряжения.
    /// </summary>
    public class Protection27ViewModel : ProtectionBaseViewModel
    {
        /// <summary>  Защита минимального напряжения. </summary>
        private readonly R27 mVG;

        /// <summary>
        /// Fills ParameterDictionary, both box lists and mParameterListView in one pass, then
        /// InitParameterDictionary pairs mParameterListView with parameterListModel at the end.
        /// </summary>
        protected override void InitObject(List<Helpers.Param> parameterListModel, List<Helpers.Param> parameterListView)
        {
            // The top-level V0 entry is added before the loops, so it comes first in
            // mParameterListView.
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();

            for (int Bus = 0; Bus < mVG.BusCount; Bus++)
            {
                // With one bus the activation caption is null and the settings caption is empty;
                // with BusCount 3 the captions are B1, B2 and B3, the zero-based Bus plus one.
                string busStr = mVG.BusCount == 1 ? null : $"B{Bus + 1}";

                // Both boxes get the same Bus index and LevelCount levels, so LevelList[Level]
                // below is valid for every Level from 0 to LevelCount-1.
                ActivateBoxList.Add(new SettingBox(busStr, Bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                SettingBoxList.Add(new SettingBox(busStr ?? "", Bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));

                for (int Level = 0; Level < mVG.LevelCount; Level++)
                {
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[Bus][Level]) { IsEnabled = mVG.IsEnabledLevel(Bus) });
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[Bus][Level]));
                    // V27 is shown only when the logic control V1 value for this bus is nonzero
                    // and IsRpa5 is false; V57 below hides on IsRpa5 alone.
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[Bus][Level])
                    {
                        IsVisible = mFileData.LogicControl.V1[Bus].Value != 0 && !mFileData.IsRpa5
                    });
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V57[Bus][Level])
                    {
                        IsVisible = !mFileData.IsRpa5
                    });
                    // Bus and Level are stored on V14, V4 and V5 because
                    // ParameterList_PropertyChanged uses them to find sibling entries in
                    // SettingBoxList; the source is editable only when both the BBVT and CLVT
                    // checks pass for this bus.
                    ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[Bus][Level], mAppText.CommonData.VoltageSourceItemsSource)
                    {
                        Bus = Bus,
                        Level = Level,
                        IsEnabled = mVG.IsEnabledLevelByBBVT(Bus) && mVG.IsEnabledLevelByCLVT(Bus),

                    });

                    // Entries are appended after each level is built, so mParameterListView
                    // interleaves activation and setting entries level by level.
                    mParameterListView.AddRange(ActivateBoxList[Bus].LevelList[Level].ParameterDictionary.Values);

                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[Bus][Level])
                    {
                        Bus = Bus,
                        Level = Level
                    });
                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[Bus][Level])
                    {
                        Bus = Bus,
                        Level = Level
                    });
                    // V7 carries no Bus or Level, since no handler branch looks it up by position.
                    SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[Bus][Level]));
                    mParameterListView.AddRange(SettingBoxList[Bus].LevelList[Level].ParameterDictionary.Values);
                }

                // Called once per bus, after every level holds its V27 and V57 entries.
                ActivateBoxList[Bus].SetVisible(nameof(mVG.V27));//Работа защиты при нарушении цепей тока и напряжения
                ActivateBoxList[Bus].SetVisible(nameof(mVG.V57));//Работа защиты минимального напряжения при нарушении цепей тока и напряжения
            }

            // The malfunction list works on mVG and reports its changes through
            // Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);//ПКДЦ
            // Called last, once mParameterListView is complete, with ParameterList_PropertyChanged
            // as the change callback.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection27ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) :
        base(win, document, protectionCode)
        {
            // The file's VR27 supplies the model list, while the view entries wrap mVG, the result
            // of CopyTo on a new R27 built for the same file data.
            R27 fileData = mFileData.Protections.VR27;
            mVG = fileData.CopyTo(new R27(mFileData));
            InitObject(fileData.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false);

            SetSupportedCulture();
        }

        /// <summary>
        /// Recomputes the displayed real value of a V5 entry from the V14 source and V4 mode at the
        /// same bus and level. For a ValueObject of 0.85 and a coefficient of 100, RealValue
        /// becomes 85. The cast requires ValueObject to box a double, or it throws
        /// InvalidCastException.
        /// </summary>
        private void UpdateV5(ParamViewModel item)
        {
            VoltageSourceEnum voltageSourceEnum = mVG.V14[item.Bus][item.Level].Value;
            VoltageModeEnum voltageModeEnum = mVG.V4[item.Bus][item.Level].Value;
            double vtCoefficient = GetSettingVoltageCoefficient(item.Bus, voltageSourceEnum, voltageModeEnum);

            item.RealValue = Math.Round((double)item.ValueObject * vtCoefficient, 2);
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ValueObject changes trigger recalculation; other property changes go straight
            // to the base handler.
            if (sender is ParamViewModel item && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                if (item.Param.FieldName == nameof(mVG.V14))
                {
                    // A new source refreshes the mode choices of V4 at the same bus and level; the
                    // "V4" lookup throws KeyNotFoundException if that level's dictionary lacks the
                    // key.
                    SetVoltageModeItemsSource(mVG, SettingBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V4"], (VoltageSourceEnum)item.ValueObject);
                }
                else if (item.Param.FieldName == nameof(mVG.V4))
                {
                    // A mode change alters the coefficient, so the sibling V5 is recomputed.
                    UpdateV5(SettingBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V5"]);
                }
                else if (item.Param.FieldName == nameof(mVG.V5))
                {
                    UpdateV5(item);
                }
            }
            // The base handler runs for every event, after any local update.
            base.ParameterList_PropertyChanged(sender, e);
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption27Text;
        }
    }
}
