/*
 * Builds the editing screen for the 32P protection from a separate R32P instance that CopyTo fills
 * from the file's VR32P model. The constructor runs InitObject, then CancelModel, the VTS and CTS
 * boxes, and finally SetSupportedCulture. InitObject creates one parameter view model per setting,
 * in three places: the main switch, one activation box per bus, and one group-by-bus grid of
 * boxes. Every view model is also added to mParameterListView, which is handed to
 * InitParameterDictionary at the end. Captions and expansion of the group headers depend on
 * ActiveSettingsGroup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection32PViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// All view models in this screen are built on this instance, not on
        /// mFileData.Protections.VR32P.
        /// </summary>
        private readonly R32P mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Параметры защиты
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // Bus captions are shared by both screens: with one bus every entry is null, and with
            // three buses they are "B1", "B2", "B3".
            List<string> nameBusList = new List<string>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                nameBusList.Add(mVG.BusCount == 1 ? null : $"B{i + 1}");
            }

            ActivateBoxList = new List<SettingBox>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                ActivateBoxList.Add(new SettingBox(nameBusList[i], i, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                for (int j = 0; j < mVG.LevelCount; j++)
                {
                    // Первый экран (Ступени: по блокам БВ)
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i][j]));
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V2[i][j]));
                    // The voltage source can be edited only when both the BBVT and the CLVT checks
                    // pass for bus i.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V14[i][j]) { ItemsSource = mAppText.CommonData.VoltageSourceItemsSource, IsEnabled = mVG.IsEnabledLevelByBBVT(i) && mVG.IsEnabledLevelByCLVT(i) });
                    // Shown only when this bus's LogicControl.V1 value is nonzero.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V27[i][j]) { IsVisible = (uint)mFileData.LogicControl.V1[i].Value != 0 });
                    mParameterListView.AddRange(ActivateBoxList[i].LevelList[j].ParameterDictionary.Values);
                }
            }

            // Boxes are indexed [group][bus], but the model arrays are indexed
            // [bus][level][group]. For example, GroupBusList[1][0].LevelList[2] holds V4[0][2][1].
            GroupBusList = new List<List<SettingBox>>();
            for (int i = 0; i < mVG.GroupCount; i++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int j = 0; j < mVG.BusCount; j++)
                {
                    // Unlike the activation boxes, a null single-bus name becomes "" here.
                    GroupBusList[i].Add(new SettingBox(nameBusList[j] ?? "", j, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                    for (int k = 0; k < mVG.LevelCount; k++)
                    {
                        //Второй экран (Ступени: по блокам БВ)
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V4[j][k][i]) { ItemsSource = GetV4ItemsSource() });
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V5[j][k][i]));
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V7[j][k][i])); // t
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V3[j][k][i]));
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V9[j][k][i]));
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V11[j][k][i]));
                        mParameterListView.AddRange(GroupBusList[i][j].LevelList[k].ParameterDictionary.Values);
                    }
                }
            }

            // Матрица неисправностей
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Must run after every view model above has been added, so that the whole
            // mParameterListView is passed in.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection32PViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            var vg = mFileData.Protections.VR32P;
            mVG = vg.CopyTo<R32P>(new R32P(mFileData));

            // InitObject has to come before SetSupportedCulture, which indexes the GroupBusList
            // that InitObject creates.
            InitObject(vg.ParameterList, mVG.ParameterList);

            CancelModel();

            InitVtsBox(false, false, null);

            InitCtsBox();

            SetSupportedCulture();
        }

        private IEnumerable GetV4ItemsSource()
        {
            // IsRpa1 is tested first, so it takes precedence if both flags are set. When neither
            // flag is set, the DirectionType4 list is used.
            if (mFileData.IsRpa1)
            {
                return mAppText.CommonData.DirectionType2ItemsSource; // без автоматического определения
            }
            if (mFileData.IsRpa2)
            {
                return mAppText.CommonData.DirectionType3ItemsSource; // только по IA, UA
            }

            return mAppText.CommonData.DirectionType4ItemsSource;
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption32PText;

            string[] groupTextList = { mAppText.GroupAText, mAppText.GroupBText };
            // Only the first level of each group's first bus box carries the group header.
            for (int i = 0; i < mVG.GroupCount; i++)
            {
                // With ActiveSettingsGroup = 1, group A gets its plain caption and stays
                // collapsed, while group B gets the active mark appended and is expanded. A value
                // above 1 expands every group and marks none of them.
                GroupBusList[i][0].LevelList[0].GroupText = groupTextList[i] + (ActiveSettingsGroup == i ? " " + mAppText.ActiveMarkText : "");
                GroupBusList[i][0].LevelList[0].IsExpand = ActiveSettingsGroup == i || ActiveSettingsGroup > 1;
            }
        }
    }
}
