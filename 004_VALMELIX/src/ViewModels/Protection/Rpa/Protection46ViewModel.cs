/*
 * Builds the editing screen for the 46 protection from a separate R46 instance that CopyTo fills
 * from the file's VR46 model. For each bus it creates two boxes with one entry per level: an
 * activation box and a setting box. Changes to parameter values come back through
 * ParameterList_PropertyChanged. A change of V3 switches which setting fields are shown and
 * whether V4 is usable. A change of V5 or V10 recomputes its displayed real value from the bus's
 * CT secondary rating. Every view model is collected in mParameterListView before
 * InitParameterDictionary wires it to that handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection46ViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// All view models in this screen are built on this instance, not on
        /// mFileData.Protections.VR46.
        /// </summary>
        private readonly R46 mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Параметры защиты
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();

            for (int i = 0; i < mVG.BusCount; i++)
            {
                // With one bus the name is null, so the activation box gets null while the setting
                // box gets "".
                string nameBus = mVG.BusCount == 1 ? null : $"B{i + 1}";

                ActivateBoxList.Add(new SettingBox(nameBus, i, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                SettingBoxList.Add(new SettingBox(nameBus ?? "", i, mVG.LevelCount, mAppText.ProtectionLevelText, true));

                for (int j = 0; j < mVG.LevelCount; j++)
                {
                    // Первый экран (Ступени: по блокам БВ)
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i][j]) { IsEnabled = mVG.IsEnabledLevel(i) });
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V2[i][j]));
                    // Bus and Level are stored so that a later V3 change can find its own setting
                    // box in SetVisibleFields. V5 and V10 carry them for the same reason, so their
                    // updates can read that bus's CT secondary value.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V3[i][j]) { ItemsSource = mAppText.CommonData.TypeSignalItemsSource, Bus = i, Level = j });
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V27[i][j]) { IsVisible = (uint)mFileData.LogicControl.V1[i].Value != 0 });
                    mParameterListView.AddRange(ActivateBoxList[i].LevelList[j].ParameterDictionary.Values);

                    //Второй экран (Ступени: по блокам БВ)
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V4[i][j]) { ItemsSource = GetV4ItemsSource() }); // Контролируемая фаза
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V5[i][j]) { Bus = i, Level = j });
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V7[i][j])); // t
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V9[i][j])); // контроль ТТНП
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V10[i][j]) { Bus = i, Level = j });

                    mParameterListView.AddRange(SettingBoxList[i].LevelList[j].ParameterDictionary.Values);
                }
            }

            // Матрица неисправностей
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection46ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            var vg = mFileData.Protections.VR46;
            mVG = vg.CopyTo<R46>(new R46(mFileData));

            InitObject(vg.ParameterList, mVG.ParameterList);

            CancelModel();

            SetSupportedCulture();
        }

        private System.Collections.IEnumerable GetV4ItemsSource()
        {
            List<CurveMalfunctionTextViewModel> list = new List<CurveMalfunctionTextViewModel>();
            // The list keeps items 0–4 and 8–10 of the curve list and leaves out items 5–7, giving
            // eight entries.
            list.AddRange(mAppText.CommonData.CurveMalfunctionItemsSource.Take(5));
            list.AddRange(mAppText.CommonData.CurveMalfunctionItemsSource.Skip(8).Take(3));

            return list;
        }

        private void UpdateV5(ParamViewModel item)
        {
            // The factor is the CT secondary value divided by 100. With a CT secondary of 5 and an
            // entered value of 120, the factor is 0.05 and the real value is 6. An entered value
            // of 37 gives 1.85.
            double coefficient = mFileData.Settings.BusSectionList[item.Bus].CT_Secondary.Value / 100.0;
            item.RealValue = Math.Round((double)item.ValueObject * coefficient, 2);
        }

        private void UpdateV10(ParamViewModel item)
        {
            // Same formula as UpdateV5, applied to V10 of the same bus.
            double  coefficient = mFileData.Settings.BusSectionList[item.Bus].CT_Secondary.Value / 100.0;
            item.RealValue = Math.Round((double)item.ValueObject * coefficient, 2);
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = sender as ParamViewModel;
            // Only value edits are handled here; changes to any other property go straight to the
            // base handler.
            if (item != null && e.PropertyName == "ValueObject")
            {
                if (item.Param.FieldName == "V3")
                {
                    SetVisibleFields(item.Bus, item.Level);
                }
                else if (item.Param.FieldName == "V5")
                {
                    UpdateV5(item);
                }
                else if (item.Param.FieldName == "V10")
                {
                    UpdateV10(item);
                }
            }

            // The base handler runs after the field-specific update, for every event.
            base.ParameterList_PropertyChanged(sender, e);
        }

        private void SetVisibleFields(int bus, int level)
        {
            // V3 equal to 0 shows V5, hides V9 and V10, and enables V4. Any other value shows V9
            // and V10 instead and turns V4 off.
            if (mVG.V3[bus][level].Value == 0)
            {
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V5"].IsVisible = true;
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V9"].IsVisible = false;
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V10"].IsVisible = false;

                SettingBoxList[bus].LevelList[level].ParameterDictionary["V4"].IsEnabled = true;
            }
            else
            {
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V5"].IsVisible = false;
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V9"].IsVisible = true;
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V10"].IsVisible = true;

                // Choosing 0 forces the controlled phase to "not used" before V4 is locked.
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V4"].ValueObject = 0; // Контролируемая фаза - Не используется
                SettingBoxList[bus].LevelList[level].ParameterDictionary["V4"].IsEnabled = false;
            }

            // SetVisible is called on the changed bus's setting box for each of the three fields
            // whose visibility was just set.
            for (int i = 0; i < mVG.BusCount; i++)
            {
                SettingBoxList[bus].SetVisible("V5");
                SettingBoxList[bus].SetVisible("V9");
                SettingBoxList[bus].SetVisible("V10");
            }
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption46Text;
        }
    }
}
