/*
 * Builds the editing view model for the 47 protection settings on a working copy of the stored R47
 * configuration. For each bus, InitObject fills one ActivateBoxList box and one SettingBoxList box
 * per level. The voltage-source V14 and setting V5 entries are tagged with Bus and Level. These
 * tags let the overridden ParameterList_PropertyChanged recompute V5's RealValue when either V5
 * itself or the V14 of the same bus and level changes. The constructor then calls CancelModel,
 * InitVtsBox and SetSupportedCulture, in that order.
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
    public class Protection47ViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy created in the constructor from mFileData.Protections.VR47; the view
        /// entries wrap its parameters.
        /// </summary>
        private readonly R47 mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Параметры защиты
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();

            for (int i = 0; i < mVG.BusCount; i++)
            {
                // A single bus gets no label; otherwise buses are named "B1", "B2" and so on.
                // SettingBoxList receives an empty string in place of null.
                string nameBus = mVG.BusCount == 1 ? null : $"B{i + 1}";

                ActivateBoxList.Add(new SettingBox(nameBus, i, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                SettingBoxList.Add(new SettingBox(nameBus ?? "", i, mVG.LevelCount, mAppText.ProtectionLevelText, true));

                for (int j = 0; j < mVG.LevelCount; j++)
                {
                    // Первый экран (Ступени: по блокам БВ)
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i][j]) { IsEnabled = mVG.IsEnabledLevel(i) });
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V2[i][j]));
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V27[i][j]) { IsVisible = (uint)mFileData.LogicControl.V1[i].Value != 0 });
                    // Bus and Level are set so that a change here can locate the matching V5 entry
                    // in SettingBoxList.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V14[i][j]) { ItemsSource = mAppText.CommonData.VoltageSourceItemsSource, IsEnabled = mVG.IsEnabledLevelByBBVT(i) && mVG.IsEnabledLevelByCLVT(i), Bus = i, Level = j });
                    mParameterListView.AddRange(ActivateBoxList[i].LevelList[j].ParameterDictionary.Values);

                    //Второй экран (Ступени: по блокам БВ)
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V5[i][j]) { Bus = i, Level = j });
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V7[i][j])); // t
                    mParameterListView.AddRange(SettingBoxList[i].LevelList[j].ParameterDictionary.Values);
                }
            }

            // Матрица неисправностей
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection47ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            var vg = mFileData.Protections.VR47;
            mVG = vg.CopyTo<R47>(new R47(mFileData));

            InitObject(vg.ParameterList, mVG.ParameterList);

            CancelModel();

            InitVtsBox(false, false, null);

            SetSupportedCulture();
        }

        /// <summary>
        /// Multiplies the entered value by the coefficient GetVT_Coefficient_U2 returns for this
        /// bus and its selected voltage source, then rounds to two decimals; for example, 5 with a
        /// coefficient of 1.5 gives 7.5.
        /// </summary>
        private void UpdateV5(ParamViewModel item)
        {
            VoltageSourceEnum voltageSource = mVG.V14[item.Bus][item.Level].Value;
            double coefficient = GetVT_Coefficient_U2(item.Bus, voltageSource);

            item.RealValue = Math.Round((double)item.ValueObject * coefficient, 2);
        }

        /// <summary>
        /// Only ValueObject changes on V5 or V14 get extra handling; the base handler still runs
        /// afterwards for every event.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = sender as ParamViewModel;
            if (item != null && e.PropertyName == "ValueObject")
            {
                if (item.Param.FieldName == "V5")
                {
                    UpdateV5(item);
                }
                else if (item.Param.FieldName == "V14")
                {
                    // Looks up the V5 entry of the same bus and level so that its real value
                    // follows the newly selected voltage source.
                    UpdateV5(SettingBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V5"]);
                }
            }

            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Sets only the window caption; no group headers exist on this screen.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption47Text;
        }
    }
}
