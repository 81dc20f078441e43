/*
 * Edits the R59 protection's settings on a working copy of the model's VR59, building an
 * activation box and a settings box for each bus with per-level parameter view models. InitObject
 * builds the boxes, and CancelModel, InitVtsBox and SetSupportedCulture follow it. Once built,
 * changing a level's voltage source V14 rebuilds the choices of that level's V4. Changing V4 or V5
 * recomputes V5's RealValue through UpdateV5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection59ViewModel : ProtectionBaseViewModel
    {
        private readonly R59 mVG;

        #region Конструкторы и init

        //
        //Конструктор
        //
        public Protection59ViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            var VG = mFileData.Protections.VR59;
            // The view models bind to this copy; the model's own ParameterList goes alongside so
            // InitParameterDictionary can link the two.
            mVG = VG.CopyTo(new R59(mFileData));
            InitObject(VG.ParameterList, mVG.ParameterList);
            CancelModel();

            InitVtsBox(false, false, null);

            SetSupportedCulture();
        }

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0)
            {
                IsEnabled = mVG.IsEnabled()

            });

            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // Null caption for a single bus, otherwise B1, B2 and so on; settings boxes take
                // an empty string in place of null.
                string busText = (mVG.BusCount == 1 ? null : $"B{bus + 1}");
                ActivateBoxList.Add(new SettingBox(busText, bus, mVG.LevelCount, mAppText.ProtectionLevelText));
                SettingBoxList.Add(new SettingBox(busText ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText));

                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level])
                    {
                        IsEnabled = mVG.IsEnabledLevel(bus)

                    });
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level])
                    {
                        IsVisible = mFileData.LogicControl.V1[bus].Value != 0 && !mFileData.IsRpa5

                    });
                    // Enabled only when IsEnabledLevelByBBVT and IsEnabledLevelByCLVT both allow
                    // it for this bus; Bus and Level let the change handler find this level's V4.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level], mAppText.CommonData.VoltageSourceItemsSource)
                    {
                        Bus = bus,
                        Level = level,
                        IsEnabled =
                            mVG.IsEnabledLevelByBBVT(bus) &&
                            mVG.IsEnabledLevelByCLVT(bus)

                    });

                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    // V4 and V5 also carry Bus and Level, which UpdateV5 and the handler use as
                    // indexes; V7 has neither and gets no extra handling.
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][level])
                    {
                        Bus = bus,
                        Level = level

                    });
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level])
                    {
                        Bus = bus,
                        Level = level

                    });
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));

                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }

                // Called once per bus after its levels are filled, for the conditionally visible
                // V27.
                ActivateBoxList[bus].SetVisible(nameof(R59.V27));
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Scales V5's value by a coefficient from the level's voltage source V14 and mode V4 and
        /// rounds to two places, so a value of 100 with k 0.577 gives 57.7; ValueObject must hold a
        /// boxed double for the cast to succeed.
        /// </summary>
        private void UpdateV5(ParamViewModel item)
        {
            VoltageSourceEnum sv = mVG.V14[item.Bus][item.Level].Value;
            VoltageModeEnum tu = mVG.V4[item.Bus][item.Level].Value;
            double k = GetSettingVoltageCoefficient(item.Bus, sv, tu);

            item.RealValue = Math.Round((double)item.ValueObject * k, 2);

        }

        /// <summary>
        /// Acts only on ValueObject changes, dispatching by field name, and always calls the base
        /// handler afterwards.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var curParam = sender as ParamViewModel;
            if (curParam != null && e.PropertyName == nameof(curParam.ValueObject))
            {
                // A new source rebuilds the same level's V4 choices; a V4 change recomputes that
                // level's V5, and a direct V5 edit recomputes itself.
                if (curParam.Param.FieldName == nameof(R59.V14))
                    SetVoltageModeItemsSource(mVG, SettingBoxList[curParam.Bus].LevelList[curParam.Level].ParameterDictionary[nameof(R59.V4)], (VoltageSourceEnum)curParam.ValueObject);
                else if (curParam.Param.FieldName == nameof(R59.V4))
                    UpdateV5(SettingBoxList[curParam.Bus].LevelList[curParam.Level].ParameterDictionary[nameof(R59.V5)]);
                else if (curParam.Param.FieldName == nameof(R59.V5))
                    UpdateV5(curParam);

            }

            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion

        #region Язык
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption59Text;
        }

        #endregion
    }
}
