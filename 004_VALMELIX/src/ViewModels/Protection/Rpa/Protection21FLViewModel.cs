/*
 * Edits the fault-locator protection settings. The view works on a copy of the stored R21FL group,
 * mVG, while mFileData keeps the saved model. InitObject wraps common parameters and per-bus,
 * per-level parameters in ParamViewModel objects and registers them with the base class.
 * ActivationList holds one entry per level of every group in ProtectionList, named "AnsiCode-n".
 * Its values are read from and written to numbered V70_, V72_ and V69_ fields of the saved model
 * by reflection in IsChanged, SaveObject and CancelObject. Changes to the line-section count show
 * or hide the second and third V3 levels.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Controls;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection21FLViewModel : ProtectionBaseViewModel
    {
        private readonly R21FL mVG;
        /// <summary>
        /// Runs from the constructor after mVG is assigned; every parameter here is taken from the
        /// copy, not the saved model.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            #region Common

            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            ParameterDictionary.Add(new ParamViewModel(mVG.V7) { ToolTip = mAppText.TimeSettingToolTipText});
            ParameterDictionary.Add(new ParamViewModel(mVG.V10) { ItemsSource = mAppText.CommonData.OperationMode21FLItemsSource });
            ParameterDictionary.Add(new ParamViewModel(mVG.V12));
            ParameterDictionary.Add(new ParamViewModel(mVG.V13) { ItemsSource = mAppText.CommonData.NumberOfLineSections21FLItemsSource });
            // V14 is enabled only when both IsEnabledLevelByBBVT(0) and IsEnabledLevelByCLVT(0)
            // return true.
            ParameterDictionary.Add(new ParamViewModel(mVG.V14) { ItemsSource = mAppText.CommonData.VoltageSourceItemsSource, IsEnabled = mVG.IsEnabledLevelByBBVT(0) && mVG.IsEnabledLevelByCLVT(0)});

            // Only the common parameters are in ParameterDictionary at this point, so this adds
            // exactly those before the per-level ones.
            mParameterListView.AddRange(ParameterDictionary.Values);
            #endregion

            #region eachSAR

            List<string> busTitleList = new List<string>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                // With one bus the title is null; with two buses the titles are "B1" and "B2".
                busTitleList.Add(mVG.BusCount == 1 ? null : $"B{i + 1}");
            }

            ActivateBoxList = new List<SettingBox>();
            for (int b = 0; b < mVG.BusCount; b++)
            {
                ActivateBoxList.Add(new SettingBox(busTitleList[b], b, mVG.LevelCount, mAppText.NText, true));
                for (int l = 0; l < mVG.LevelCount; l++)
                {
                    ActivateBoxList[b].LevelList[l].Title = mAppText.NText + (l + 1).ToString();
                    // Each level dictionary is keyed by FieldName, and
                    // ParameterList_PropertyChanged later looks up the V3 entry by that key.
                    ActivateBoxList[b].LevelList[l].ParameterDictionary.Add(new ParamViewModel(mVG.V3[b][l]) { Level = l });
                    ActivateBoxList[b].LevelList[l].ParameterDictionary.Add(new ParamViewModel(mVG.V5[b][l]) { Level = l });
                    ActivateBoxList[b].LevelList[l].ParameterDictionary.Add(new ParamViewModel(mVG.V9[b][l]) { Level = l });
                    mParameterListView.AddRange(ActivateBoxList[b].LevelList[l].ParameterDictionary.Values);
                }
            }
            #endregion

            #region Matrixes
            // Matrix_PropertyChanged is passed as the change callback for the malfunction matrix.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            #endregion

            // Registers the model list and the collected view list with the base class, with
            // ParameterList_PropertyChanged as the change handler.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public override bool IsChanged
        {
            get
            {
                if (base.IsChanged)
                    return true;
                else
                {
                    // i always equals j, so the list position picks the field: positions 0 to 2
                    // read V70_1 to V70_3, positions 3 and 4 read V72_1 and V72_2, and position 5
                    // onward reads V69_1, V69_2 and so on. For example, j=4 reads V72_2 and j=5
                    // reads V69_1.
                    int i = 0;
                    int act;
                    for (int j = 0; j < ActivationList.Count; j++)
                    {
                        if (i < 3)
                            act = ((ParamInt)typeof(R21FL).GetField("V70_" + (i + 1).ToString()).GetValue(mFileData.Protections.VR21FL)).Value;
                        else if (i < 5)
                            act = ((ParamInt)typeof(R21FL).GetField("V72_" + (i - 2).ToString()).GetValue(mFileData.Protections.VR21FL)).Value;
                        else
                            act = ((ParamInt)typeof(R21FL).GetField("V69_" + (i - 4).ToString()).GetValue(mFileData.Protections.VR21FL)).Value;
                        // Compares against the saved model, so any activation that differs from
                        // its stored field counts as a change.
                        if (ActivationList[j].FaultLocatorActivation != act)
                            return true;
                        i++;
                    }
                    return false;
                }
            }
        }

        public override void SaveObject()
        {
            // Uses the same position-to-field mapping as IsChanged, writing each activation into
            // its numbered field of the saved model.
            base.SaveObject();
            int i = 0;
            for (int j = 0; j < ActivationList.Count; j++)
            {
                if (i < 3)
                    ((ParamInt)typeof(R21FL).GetField("V70_" + (i + 1).ToString()).GetValue(mFileData.Protections.VR21FL)).Value = ActivationList[j].FaultLocatorActivation;
                else if (i < 5)
                    ((ParamInt)typeof(R21FL).GetField("V72_" + (i - 2).ToString()).GetValue(mFileData.Protections.VR21FL)).Value = ActivationList[j].FaultLocatorActivation;
                else
                    ((ParamInt)typeof(R21FL).GetField("V69_" + (i - 4).ToString()).GetValue(mFileData.Protections.VR21FL)).Value = ActivationList[j].FaultLocatorActivation;
                i++;
            }
        }

        public override void CancelObject()
        {
            base.CancelObject();
            int i = 0;
            for (int j = 0; j < ActivationList.Count; j++)
            {
                int act;
                if (i < 3)
                    act = ((ParamInt)typeof(R21FL).GetField("V70_" + (i + 1).ToString()).GetValue(mFileData.Protections.VR21FL)).Value;
                else if (i < 5)
                    act = ((ParamInt)typeof(R21FL).GetField("V72_" + (i - 2).ToString()).GetValue(mFileData.Protections.VR21FL)).Value;
                else
                    act = ((ParamInt)typeof(R21FL).GetField("V69_" + (i - 4).ToString()).GetValue(mFileData.Protections.VR21FL)).Value;
                // The stored value is also used as an index into FaultLocatorStatusItemsSource to
                // get the display string, so it must fall inside that list.
                ActivationList[j].FaultLocatorActivation = act;
                ActivationList[j].FaultLocatorActivationString = mAppText.CommonData.FaultLocatorStatusItemsSource[act].Value;
                i++;
            }
        }
        public override void CancelModel()
        {
            base.CancelModel();
            // Refreshes IsActive after the base reset, so the activations follow the levels that
            // are currently checked.
            UpdateActivation();
        }

        public List<Activation> ActivationList { get; set; } = new List<Activation>();
        public Protection21FLViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R21FL vg = mFileData.Protections.VR21FL;
            // Edits happen on this copy; the saved group vg is passed separately as the model
            // list.
            mVG = vg.CopyTo(new R21FL(mFileData));
            List<VariableGroup> protection21FLList = mFileData.Protections.VR21FL.ProtectionList;
            // Builds one activation per level in ProtectionList order; UpdateActivation and the
            // reflection mapping rely on this same order.
            foreach (VariableGroup group in protection21FLList)
            {
                for (int i = 0; i < group.LevelCount; i++)
                {
                    Activation activation = new Activation { Name = group.AnsiCode + "-" + (i + 1).ToString() };
                    activation.PropertyChanged += Activation_PropertyChanged;
                    ActivationList.Add(activation);
                }
            }

            InitObject(vg.ParameterList, mVG.ParameterList);
            // Runs after ActivationList is filled, so UpdateActivation has entries to set.
            CancelModel();
            InitVtsBox(false, false);
            SetSupportedCulture();
        }

        private void UpdateActivation()
        {
            int i = 0;
            if (ActivationList.Count == 0)
                return;
            // Walks the groups in the same order as the constructor, so the running index i lines
            // up with each group's levels. For example, two groups of 3 levels map to indexes 0 to
            // 5.
            foreach (VariableGroup group in mFileData.Protections.VR21FL.ProtectionList)
            {
                List<bool> checkedLevels = group.GetCheckedLevelsList();
                for (int j = 0; j < group.LevelCount; j++)
                {
                    var level = checkedLevels[j];
                    ActivationList[i].IsActive = level;
                    i++;
                }
            }
        }
        private void Activation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only FaultLocatorActivation changes call UpdateButton; IsActive and string changes
            // do not.
            if (e.PropertyName == "FaultLocatorActivation")
                UpdateButton();
        }
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption21FLText;
        }

        /// <summary>
        /// Returns the status that follows the given one, or null when the named level exists but
        /// is not checked. The next index wraps to 0 at the end. With 3 statuses, status 1 gives
        /// item 2 and status 2 gives item 0.
        /// </summary>
        public FaultLocatorStatusTextViewModel NextStatusCycle(string name, int status)
        {
            foreach (VariableGroup group in mFileData.Protections.VR21FL.ProtectionList)
            {
                List<bool> checkedLevels = group.GetCheckedLevelsList();
                for (int i = 0; i < group.LevelCount; i++)
                    if (group.AnsiCode + "-" + (i + 1).ToString() == name && !checkedLevels[i])
                        return null;
            }
            FaultLocatorStatusTextViewModel fault;
            if (mAppText.CommonData.FaultLocatorStatusItemsSource.Count > (status + 1))
                fault = mAppText.CommonData.FaultLocatorStatusItemsSource[status + 1];
            else
                fault = mAppText.CommonData.FaultLocatorStatusItemsSource[0];
            return fault;
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Applies only to the V13 line-section parameter and only on ValueObject changes; the
            // base handler runs in every case.
            if (sender is ParamViewModel paramList && e.PropertyName == "ValueObject" && paramList.Param.FieldName == "V13")
            {
                // Only bus 0 is adjusted. Level 2's V3 is visible for two or three sections, level
                // 3's V3 only for three, and level 1 is never hidden here.
                ActivateBoxList[0].LevelList[1].ParameterDictionary["V3"].IsVisible = (NumberOfLineSectionsEnum)paramList.ValueObject == NumberOfLineSectionsEnum.TwoSections ||
                                                                                      (NumberOfLineSectionsEnum)paramList.ValueObject == NumberOfLineSectionsEnum.ThreeSections;
                ActivateBoxList[0].LevelList[2].ParameterDictionary["V3"].IsVisible = (NumberOfLineSectionsEnum)paramList.ValueObject == NumberOfLineSectionsEnum.ThreeSections;
            }
            base.ParameterList_PropertyChanged(sender, e);
        }
    }

    /// <summary>
    /// Row for one protection level in the fault-locator grid. Name is "AnsiCode-n", IsActive
    /// mirrors whether the level is checked, and FaultLocatorActivation holds a status index with
    /// its display text in FaultLocatorActivationString.
    /// </summary>
    public class Activation : ViewModelBase
    {
        public string Name { get; set; }

        private int mFaultLocatorActivation;
        public int FaultLocatorActivation
        {
            get { return mFaultLocatorActivation; }
            set { Set(ref mFaultLocatorActivation, value); }
        }

        private bool mIsActive;

        public bool IsActive
        {
            get { return mIsActive; }
            set { Set(ref mIsActive, value); }
        }

        private string mFaultLocatorActivationString;
        public string FaultLocatorActivationString
        {
            get { return mFaultLocatorActivationString; }
            set { Set(ref mFaultLocatorActivationString, value); }
        }
    }
}
