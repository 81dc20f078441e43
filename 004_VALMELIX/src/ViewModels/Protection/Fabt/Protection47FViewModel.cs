/*
 * Builds the editing window for one protection: the constructor takes a working object derived
 * from the file data's VR47F, and InitObject wraps that object's fields in ParamViewModel items.
 * The items are grouped into a main enable item, per-level flags, and per-bus activation and
 * setting boxes, and each is also appended to mParameterListView. InitParameterDictionary then
 * ties those items to the model's parameter list and routes their changes to
 * ParameterList_PropertyChanged. That handler keeps each V5 item's RealValue equal to its raw
 * value scaled by the coefficient of the voltage source picked in the V14 item for the same bus
 * and level.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    public class Protection47FViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working object whose fields every ParamViewModel here wraps; set once in the
        /// constructor.
        /// </summary>
        private readonly R47F mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // The main item is added first, so mParameterListView starts with it, then level
            // flags, then for each bus and level the activation items followed by the setting
            // items.
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });

            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = new List<LevelActivation>();
            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();

            for (int i = 0; i < mVG.LevelCount; i++)
            {
                LevelList.Add(new LevelActivation(i, mAppText.ProtectionLevelText));
                LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i]));

                mParameterListView.AddRange(LevelList[i].ParameterDictionary.Values);
            }

            for (int i = 0; i < mVG.BusCount; i++)
            {
                // With a single bus the caption is null, so the activation box gets null and the
                // setting box an empty string; with three buses the boxes read B1, B2 and B3.
                string caption = (mVG.BusCount == 1) ? null : string.Format("B{0}", i + 1);
                bool isEnabled = mVG.IsEnabledBus(i);
                ActivateBoxList.Add(new SettingBox(caption, i, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));
                SettingBoxList.Add(new SettingBox(caption ?? "", i, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));

                for (int j = 0; j < mVG.LevelCount; j++)
                {
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V2[i][j]));
                    // Bus and Level are set so a change here can find the V5 item in the matching
                    // setting box; enabling depends only on the bus, so all levels of bus i share
                    // one state.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V14[i][j]) { Bus = i, Level = j, ItemsSource = mAppText.CommonData.VoltageSourceItemsSource, IsEnabled = mVG.IsEnabledLevelByBBVT(i) && mVG.IsEnabledLevelByCLVT(i) });

                    mParameterListView.AddRange(ActivateBoxList[i].LevelList[j].ParameterDictionary.Values);

                  // Tagged with Bus and Level because UpdateV5 reads the V14 source at these same
                  // indices.
                  SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V5[i][j]) { Bus = i, Level = j });
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V7[i][j]));
                  
                  mParameterListView.AddRange(SettingBoxList[i].LevelList[j].ParameterDictionary.Values);
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, new PropertyChangedEventHandler(Matrix_PropertyChanged));

            // Called last, once mParameterListView holds every item built above.
            InitParameterDictionary(parameterListModel, mParameterListView, new PropertyChangedEventHandler(ParameterList_PropertyChanged));
        }

        public Protection47FViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R47F protection = mFileData.Protections.VR47F;
            // Passes a new R47F built on mFileData to CopyTo of the file's VR47F and keeps the
            // returned object as mVG, which InitObject needs.
            mVG = protection.CopyTo(new R47F(mFileData));

            InitObject(protection.ParameterList, mVG.ParameterList);
            CancelModel();

            InitVtsBox(false, false, null);

            SetSupportedCulture();
        }

        private void UpdateV5(ParamViewModel item)
        {
            // Reads the source chosen in the V14 item at this bus and level, so item.Bus and
            // item.Level must have been set.
            VoltageSourceEnum source = mVG.V14[item.Bus][item.Level].Value;
            double vt_K = GetVT_Coefficient_U2(item.Bus, source);
            // Example: raw 1.5 with coefficient 100 gives 150; raw 0.123 with coefficient 1 gives
            // 0.12. The cast throws if ValueObject does not hold a boxed double.
            item.RealValue = Math.Round((double)item.ValueObject * vt_K, 2);
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel p && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                // A V5 edit rescales itself; a V14 edit rescales the V5 item at the same bus and
                // level, looked up by the key "V5". The base handler runs afterwards for every
                // event.
                if (p.Param.FieldName == "V5")
                {
                    UpdateV5(p);
                }
                else if (p.Param.FieldName == "V14")
                {
                    UpdateV5(SettingBoxList[p.Bus].LevelList[p.Level].ParameterDictionary["V5"]);
                }
            }

            base.ParameterList_PropertyChanged(sender, e);
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption47FText;
        }
    }
}
