/*
 * Builds the editing view model for the R66 protection, which has no buses or groups. Its arrays
 * are indexed by level only, and each level gets one LevelActivation row plus one level in a
 * single SettingBox. The change handler re-evaluates the enabled state of V0 and V77 from the live
 * VR48_51LR and VR49 entries in mFileData, and toggles V79 from V10. The constructor follows the
 * same InitObject, CancelModel and InitVtsBox sequence as the other protections, but only a window
 * caption is localized.
 */
using System.Collections.Generic;
using System.Windows;
using VALMELIX.Helpers;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.ViewModels.Other;

#nullable disable
namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection66ViewModel : ProtectionBaseViewModel
    {
        private readonly R66 mVG;

        #region Initialize

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // Both lists are filled in the same loop, so LevelList[i] and
            // SettingBoxList[0].LevelList[i] always describe the same level.
            LevelList = new List<LevelActivation>();
            SettingBoxList = new List<SettingBox>();
            SettingBoxList.Add(new SettingBox("", 0, mVG.LevelCount, mAppText.ProtectionLevelText, true));
            for (int i = 0; i < mVG.LevelCount; i++)
            {
                LevelList.Add(new LevelActivation(i, mAppText.ProtectionLevelText));
                LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i]));
                // Level is stored so the handler can find the V79 of the same level.
                LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V10[i]) { ItemsSource = mAppText.CommonData.ResetBlockItemsSource, Level = i });
                LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V78[i]));
                mParameterListView.AddRange(LevelList[i].ParameterDictionary.Values);

                SettingBoxList[0].LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V7[i]));
                SettingBoxList[0].LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V76[i]));
                // Initial enablement comes from mVG.IsEnabledV77(), while later changes recompute
                // it from VR49 in the handler.
                SettingBoxList[0].LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V77[i]) { IsEnabled = mVG.IsEnabledV77(), Level = i });
                // V79 is visible only when the level's V10 value, cast to uint, is nonzero; a
                // value of 0 hides it.
                SettingBoxList[0].LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V79[i]) { IsVisible = (uint)mVG.V10[i].Value != 0, Level = i });
                mParameterListView.AddRange(SettingBoxList[0].LevelList[i].ParameterDictionary.Values);
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        #endregion

        protected override void ParameterList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                // Reacts only to ValueObject changes; every event is still passed to the base
                // handler afterwards.
                if (paramViewModel.Param.FieldName == "V0")
                {
                    // V0 stays enabled only while VR48_51LR has V0 true and its bus 0, level 0 V1
                    // is true. It is checked when V0 itself changes.
                    ParameterDictionary["V0"].IsEnabled = (mFileData.Protections.VR48_51LR.V0.Value &&
                        mFileData.Protections.VR48_51LR.V1[0][0].Value == true);
                }
                else if (paramViewModel.Param.FieldName == "V77")
                {
                    // Reads VR49 at bus 0, level index 2, so it requires VR49 to have at least
                    // three levels.
                    SettingBoxList[0].LevelList[paramViewModel.Level].ParameterDictionary["V77"].IsEnabled = (mFileData.Protections.VR49.V0.Value &&
                        mFileData.Protections.VR49.V1[0][2].Value == true);
                }
                else if (paramViewModel.Param.FieldName == "V10")
                {
                    // Re-reads V10 from mVG for the changed level rather than from the event's
                    // value.
                    SettingBoxList[0].LevelList[paramViewModel.Level].ParameterDictionary["V79"].IsVisible = ((uint)mVG.V10[paramViewModel.Level].Value != 0);
                    SettingBoxList[0].SetVisible("V79");
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        #region Constructor

        public Protection66ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            var vg = mFileData.Protections.VR66;
            mVG = vg.CopyTo(new R66(mFileData));

            InitObject(vg.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false, null);

            SetSupportedCulture();
        }

        #endregion

        protected override void SetSupportedCulture()
        {
            // No group labels are set, because this view builds no GroupBusList.
            WindowText = mAppText.ProtectionCaption66Text;
        }
    }
}
