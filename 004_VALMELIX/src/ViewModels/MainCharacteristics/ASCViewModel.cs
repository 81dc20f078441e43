/*
 * Edits one protection settings section through a working copy of the file's ASC section. The
 * constructor makes that copy. InitObject wraps three shared parameters and seven per-group
 * parameters in ParamViewModel objects and collects them in mParameterListView. CancelModel then
 * sets V64 limits, group captions, expansion and whether V63 is enabled. InitObject must run
 * before CancelModel, because CancelModel indexes GroupList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using VALMELIX.ViewModels.Protection;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    public class ASCViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy made in the constructor. Per-group parameters are read from it as [0][i],
        /// which is row 0, entry i.
        /// </summary>
        private readonly SectionAsc mVG;
        public List<LevelActivation> GroupList { get; set; }

        #region Methods

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V61[0]));
            ParameterDictionary.Add(new ParamViewModel(mVG.V62[0]));
            ParameterDictionary.Add(new ParamViewModel(mVG.V63[0], AppText.CommonData.SwitchingTimeItemsSource));

            // The shared parameters go into the view list first, then each group's parameters in
            // group order.
            mParameterListView.AddRange(ParameterDictionary.Values);

            GroupList = new List<LevelActivation>();

            for (int i = 0; i < mVG.GroupCount; i++)
            {
                GroupList.Add(new LevelActivation(i, mAppText.ProtectionLevelText));
                GroupList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V3[0][i], AppText.CommonData.LoadTypeTextItemsSource));
                GroupList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V4[0][i]));
                GroupList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V5[0][i]));
                GroupList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V6[0][i]));
                GroupList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V7[0][i]));
                GroupList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V9[0][i], AppText.CommonData.NeutralGroundTypeItemsSource));
                GroupList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V64[0][i]));

                mParameterListView.AddRange(GroupList[i].ParameterDictionary.Values);
            }

            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public override void CancelModel()
        {
            base.CancelModel();

            for (int i = 0; i < mVG.GroupCount; i++)
            {
                // Limits come from mFileData.ASC rather than from the working copy mVG, so a
                // cancel returns V64's range to the file's values.
                GroupList[i].ParameterDictionary["V64"].ValueMin = mFileData.ASC.V64[0][i].ValueMin;
                GroupList[i].ParameterDictionary["V64"].ValueMax = mFileData.ASC.V64[0][i].ValueMax;
            }

            string[] groupText = { mAppText.GroupAText, mAppText.GroupBText };

            for (int i = 0; i < mVG.GroupCount; i++)
            {
                // Only the active group gets the active mark. A group is expanded when it is
                // active or when ActiveSettingsGroup is above 1. With 0, only the first group
                // opens; with 2, both open.
                GroupList[i].GroupText = groupText[i] + (ActiveSettingsGroup == i ? " " + mAppText.ActiveMarkText : "");
                GroupList[i].IsExpand = ActiveSettingsGroup == i || ActiveSettingsGroup > 1;
            }

            // Whether V63 can be edited follows SwitchingTimeIsEnabled on the working copy.
            ParameterDictionary["V63"].IsEnabled = mVG.SwitchingTimeIsEnabled();
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == "ValueObject")
            {
                // Only value changes on V5 or V6 rescale RealValue. The base handler still runs
                // afterwards for every event.
                if (item.Param.FieldName == "V5" || item.Param.FieldName == "V6")
                {
                    UpdateDependFields(item);
                }

            }

            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion

        #region Interface

        public ASCViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            var mMainCharacteristics = mFileData.ASC;
            // Edits go to this copy, and mFileData.ASC stays the source that CancelModel reads
            // limits from.
            mVG = mMainCharacteristics.CopyTo(new SectionAsc(mFileData));
            InitObject(mMainCharacteristics.ParameterList, mVG.ParameterList);
            CancelModel();

            SetSupportedCulture();
        }

        private void UpdateDependFields(ParamViewModel item)
        {
            var coef = GetVT_Coefficient_Phase(0, VoltageSourceEnum.BBVT);
            // The value is multiplied by the phase-0 BBVT coefficient and rounded to two decimals.
            // For example, 10 with a coefficient of 1.5 gives 15.
            item.RealValue = Math.Round((double)item.ValueObject * coef, 2);
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.ASCParametersText;
        }

        #endregion
    }
}
