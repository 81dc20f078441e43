/*
 * Builds the editing view for one protection function. It copies the stored R59N settings into a
 * working copy and wraps that copy's fields as ParamViewModel items. The items are grouped per bus
 * and level into activation and setting boxes, and every item is also collected in
 * mParameterListView. When a V5 or V14 value changes, the matching V5 item's RealValue is
 * recomputed from the level's V14 voltage source before the base handling runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection59NViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// The working copy that the view's items wrap; the stored VR59N list is what InitObject
        /// receives as the model list.
        /// </summary>
        private readonly R59N mVG;

        #region Конструкторы и init

        //
        //Конструктор
        //
        public Protection59NViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            var VG = mFileData.Protections.VR59N;
            // CopyTo fills a fresh R59N, so the items edit the copy; InitObject reads mVG, so this
            // must come first.
            mVG = VG.CopyTo(new R59N(mFileData));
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

            // V0 goes into the list first; then each bus and level adds its activation items
            // followed by its setting items.
            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // A single bus gives a null activation caption and an empty setting caption; two
                // buses give "B1" and "B2".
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
                    // V27 is shown only when LogicControl V1 for the same bus is nonzero.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level])
                    {
                        IsVisible = (uint)mFileData.LogicControl.V1[bus].Value != 0


                    });
                    // Bus and Level are stored so that a change here can locate the V5 item of the
                    // same level.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level])
                    {
                        ItemsSource = mAppText.CommonData.VoltageSourceItemsSource,
                        Bus = bus,
                        Level = level,
                        IsEnabled = 
                            mVG.IsEnabledLevelByBBVT(bus) &&
                            mVG.IsEnabledLevelByCLVT(bus)

                    });

                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    // Bus and Level let UpdateV5 read this level's V14 source.
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level])
                    {
                        Bus = bus,
                        Level = level

                    });
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));

                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Runs last, after every per-level item is in mParameterListView, and attaches the
            // change handler.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        private void UpdateV5(ParamViewModel item)
        {
            VoltageSourceEnum sv = mVG.V14[item.Bus][item.Level].Value;
            double k = GetVT_Coefficient_3U0(item.Bus, sv);

            // ValueObject must hold a boxed double for this cast; for example, a value of 10 with
            // k = 1.5 gives a RealValue of 15.
            item.RealValue = Math.Round((double)item.ValueObject * k, 2);

        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var curParam = sender as ParamViewModel;
            if (curParam != null && e.PropertyName == nameof(curParam.ValueObject))
            {
                // A V14 change has no RealValue of its own, so it refreshes the setting-box V5
                // item found under the key nameof(R59N.V5).
                if (curParam.Param.FieldName == nameof(R59N.V5))
                    UpdateV5(curParam);
                else if (curParam.Param.FieldName == nameof(R59N.V14))
                    UpdateV5(SettingBoxList[curParam.Bus].LevelList[curParam.Level].ParameterDictionary[nameof(R59N.V5)]);
            }

            // Reached for every property change, including those this override ignores.
            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion

        #region Язык
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption59NText;
        }

        #endregion
    }
}
