/*
 * Presents the CTS and VTS sections of the loaded configuration as editable parameter view models.
 * They are grouped into per-bus CTS boxes and per-column VTS setting, breaker and behavior boxes.
 * The constructor pairs each section's parameters with those of the section returned by CopyTo,
 * passes both lists to InitObject, then calls CancelModel to set enabled states on the new boxes.
 * Changes to the V14, V15 and V18 flags, or to the input indexes picked in the boxes, are pushed
 * into ControlLogicViewModel as discrete-input assignments and revalidated. Save, cancel and
 * change tracking cover both the base parameters and the logic inputs.
 */
using CommonControlsLibrary.ViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    public class ControlTTViewModel : ButtonPanelViewModel
    {
        /// <summary>
        /// One entry per CTS bus, filled by InitObject. It stays empty for IsRpa5 files, because
        /// BusCountCts is then never set and stays 0.
        /// </summary>
        public List<LevelActivation> CtsBoxList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Section whose parameters back the VTS view models; the file's own VTS section supplies
        /// the matching model list.
        /// </summary>
        public readonly SectionVts mVGVts;
        /// <summary>
        /// Same role for CTS, but left null for IsRpa5 files. Every use of it is inside a loop over
        /// BusCountCts or CtsBoxList, and those loops run zero times then.
        /// </summary>
        public readonly SectionCts mVGCts;

        /// <summary>
        /// The three VTS box lists are filled together in InitObject, one entry each per built VT
        /// column, so one index addresses the same bus and level in all three.
        /// </summary>
        public List<SettingTNBoxFieldViewModel> SettingTNBoxList { get; set; } = new List<SettingTNBoxFieldViewModel>();
        public List<ControlAutomatTNBoxFieldViewModel> ControlAutomatTNBoxList { get; } = new List<ControlAutomatTNBoxFieldViewModel>();
        public List<BehaviorTNBoxFieldViewModel> BehaviorTNBoxList { get; } = new List<BehaviorTNBoxFieldViewModel>();

        /// <summary>
        /// Holds the discrete logic-input assignments. Its IsValid and PopupText feed this panel's
        /// validity, and it takes part in IsChanged, SaveObject and CancelObject.
        /// </summary>
        public readonly ControlLogicViewModel LogicViewModel;

        /// <summary>
        /// CTS and VTS view parameters, kept so Unload can detach the per-list PropertyChanged
        /// handler from each item.
        /// </summary>
        List<ParamViewModel> mParameterListViewCts = new List<ParamViewModel>();
        List<ParamViewModel> mParameterListViewVts = new List<ParamViewModel>();

        /// <summary>
        /// True only for a non-Rpa5 file with more than one CTS bus; a single bus or an Rpa5 file
        /// gives false.
        /// </summary>
        public bool TitleIsVisibility
        {
            get { return !mFileData.IsRpa5 && mFileData.CTS.BusCount > 1; }
        }

        /// <summary>
        /// Collapses the CTS part for Rpa5 files, matching the constructor, which builds no CTS
        /// boxes for them.
        /// </summary>
        public Visibility CtSupervisionVisibility 
        {
            get { return mFileData.IsRpa5 ? Visibility.Collapsed : Visibility.Visible; }
        }

        private int mColumnCount;

        /// <summary>
        /// Number of VTS columns built by InitObject, assigned through Set so bindings can follow
        /// it.
        /// </summary>
        public int ColumnCount
        {
            get { return mColumnCount; }
            set { Set(ref mColumnCount, value); }
        }

        /// <summary>
        /// Stays 0 for Rpa5 files, so the CTS loop in InitObject does nothing.
        /// </summary>
        public int BusCountCts { get; }

        public int BusCountVts { get; }

        public int LevelCountVts { get; }
        
        /// <summary>
        /// Order matters here. LogicViewModel must exist before InitObject, because the VTS boxes
        /// take its LogicInputList. CancelModel must follow InitObject, because it indexes the
        /// boxes InitObject created.
        /// </summary>
        public ControlTTViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            LogicViewModel = new ControlLogicViewModel(mWindow, document);
            LogicViewModel.PropertyChanged += LogicViewModel_PropertyChanged;

            // Model lists take parameters from the file's sections and view lists from the
            // sections returned by CopyTo. Both are appended in the same order, so the two lists
            // stay paired.
            List<Param> parameterListModel = new List<Param>();
            List<Param> parameterListView = new List<Param>();

            // The whole CTS section is skipped for Rpa5 files; since each section appends to both
            // lists, their pairing is kept either way.
            if (!mFileData.IsRpa5)
            {
                BusCountCts = mFileData.CTS.BusCount;
                SectionCts sectionCts = mFileData.CTS;
                mVGCts = sectionCts.CopyTo(new SectionCts(mFileData));
                parameterListModel.AddRange(sectionCts.ParameterList);
                parameterListView.AddRange(mVGCts.ParameterList);
            }

            BusCountVts = mFileData.VTS.BusCount;
            LevelCountVts = mFileData.VTS.LevelCount;
            SectionVts sectionVts = mFileData.VTS;
            mVGVts = sectionVts.CopyTo(new SectionVts(mFileData));
            parameterListModel.AddRange(sectionVts.ParameterList);
            parameterListView.AddRange(mVGVts.ParameterList);

            InitObject(parameterListModel, parameterListView);
            CancelModel();

            SetSupportedCulture();
        }

        /// <summary>
        /// Builds all boxes and registers both parameter groups. The CTS view parameters go to one
        /// InitParameterDictionary call with ParameterListCts_PropertyChanged. The top-level VTS
        /// parameters plus every box's VTS parameters go to a second call with
        /// ParameterListVts_PropertyChanged. Both calls use the same combined model list.
        /// </summary>
        protected override void InitObject(List<VALMELIX.Helpers.Param> parameterListModel, List<VALMELIX.Helpers.Param> parameterListView)
        {
            for (int i = 0; i < BusCountCts; i++)
            {
                // Header is the one-based bus number followed by CTText for Rpa3 files or IFText
                // otherwise, e.g. bus index 1 gives "2" plus that text.
                string header = $"{(i + 1).ToString()}{(mFileData.IsRpa3 ? mAppText.CTText : mAppText.IFText)}";
                CtsBoxList.Add(new LevelActivation(header, i, 0));
                CtsBoxList[i].ParameterDictionary.Add(new ParamViewModel(mVGCts.V0[i][0]));
                CtsBoxList[i].ParameterDictionary.Add(new ParamViewModel(mVGCts.V1[i][0]));
                string title = mVGCts.GetV3Title(i);
                // V3 is shown only when GetV3Title returns a title for this bus; a null title
                // hides it.
                CtsBoxList[i].ParameterDictionary.Add(new ParamViewModel(mVGCts.V3[i][0]) { ItemsSource = mVGCts.GetV3ItemsSource(), Title = title, ToolTip = mVGCts.GetV3ToolTip(i), IsVisible = title != null});
                mParameterListViewCts.AddRange(CtsBoxList[i].ParameterDictionary.Values);
            }
            // Registers only the CTS view parameters, although the model list passed here already
            // holds both sections' parameters.
            InitParameterDictionary(parameterListModel, mParameterListViewCts, ParameterListCts_PropertyChanged);

            ParameterDictionary.Add(new ParamViewModel(mVGVts.V0));
            ParameterDictionary.Add(new ParamViewModel(mVGVts.V13));
            // Entries for protections that do not apply to the file's type are null; a null result
            // from GetBehaviorTitle hides V35.
            string title35 = Utils.GetBehaviorTitle(new List<VariableGroup>() { mFileData.IsRpa ? mFileData.ASC : null, 
                                                                             mFileData.IsRpa ? mFileData.Protections.VR25 : null, 
                                                                             mFileData.IsAbt ? mFileData.Protections.VR25A : null, 
                                                                             mFileData.IsFabt ? mFileData.Protections.VRPDRF : null, 
                                                                             mFileData.IsFabt ? mFileData.Protections.VR25F : null, 
                                                                             mFileData.IsFabt ? mFileData.Protections.VRFiF : null});
            ParameterDictionary.Add(new ParamViewModel(mVGVts.V35) 
            { 
                ItemsSource = GetNoActionBlockItemsSource(), Title = title35, IsVisible = title35 != null
            });

            // Takes ParameterDictionary's current values, so the top-level VTS parameters enter
            // the VTS view list ahead of the box parameters.
            mParameterListViewVts.AddRange(ParameterDictionary.Values);

            // index counts only built columns, so it can be below BusCountVts times LevelCountVts.
            // For example, two buses that each have a BBVT, with a CLVT only on bus 0, give three
            // columns with indexes 0 to 2.
            int index = 0;
            for (int i = 0; i < BusCountVts; i++)
            {
                for (int j = 0; j < LevelCountVts; j++)
                {
                    // Level 0 is built only when the bus has a BBVT and level 1 only when it has a
                    // CLVT; higher levels never match. CancelModel repeats this exact test to
                    // rebuild the same index, so both must change together.
                    if ((mFileData.BBVT_IsAvailable[i] && j == 0) || 
                       (mFileData.CLVT_IsAvailable[i] && j == 1))
                    {
                        string header;
                        // For these file types the header omits the bus number. Otherwise it is
                        // prefixed, e.g. bus index 1 at level 1 gives "2" followed by CLText.
                        if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
                        {
                            header = (j == 0 ? AppText.BBText : AppText.CLText) ?? "";
                        }
                        else
                        {
                            header = $"{(i + 1).ToString()}{(j == 0 ? AppText.BBText : AppText.CLText)}";
                        }

                        // The three box view models for this column share index, bus and level,
                        // which keeps their lists aligned by position.
                        var item = new SettingTNBoxFieldViewModel(LogicViewModel.LogicInputList, header, index, i, j);
                        item.PropertyChanged += SettingTN_PropertyChanged;
                        SettingTNBoxList.Add(item);

                        SettingTNBoxList[index].ParameterDictionary["V1"]  = new ParamViewModel(mVGVts.V1[i][j]);
                        SettingTNBoxList[index].ParameterDictionary["V2"]  = new ParamViewModel(mVGVts.V2[i][j]);
                        SettingTNBoxList[index].ParameterDictionary["V3"]  = new ParamViewModel(mVGVts.V3[i][j]);
                        // V5 to V11 are shown only for Rpa files.
                        SettingTNBoxList[index].ParameterDictionary["V5"]  = new ParamViewModel(mVGVts.V5[i][j])   {IsVisible = mFileData.IsRpa};
                        SettingTNBoxList[index].ParameterDictionary["V6"]  = new ParamViewModel(mVGVts.V6[i][j])   {IsVisible = mFileData.IsRpa};
                        SettingTNBoxList[index].ParameterDictionary["V7"]  = new ParamViewModel(mVGVts.V7[i][j])   {IsVisible = mFileData.IsRpa};
                        SettingTNBoxList[index].ParameterDictionary["V9"]  = new ParamViewModel(mVGVts.V9[i][j])   {IsVisible = mFileData.IsRpa};
                        SettingTNBoxList[index].ParameterDictionary["V10"] = new ParamViewModel(mVGVts.V10[i][j])  {IsVisible = mFileData.IsRpa};
                        SettingTNBoxList[index].ParameterDictionary["V11"] = new ParamViewModel(mVGVts.V11[i][j])  {IsVisible = mFileData.IsRpa};
                        // Bus and Level are stored on V18 so ParameterListVts_PropertyChanged can
                        // find this column's discrete input and box when it changes; V14 and V15
                        // carry the same below.
                        SettingTNBoxList[index].ParameterDictionary["V18"] = new ParamViewModel(mVGVts.V18[i][j])  {Bus = i, Level = j};
                        SettingTNBoxList[index].ParameterDictionary["V24"] = new ParamViewModel(mVGVts.V24[i][j]);
                        SettingTNBoxList[index].ParameterDictionary["V26"] = new ParamViewModel(mVGVts.V26[i][j]);
                        mParameterListViewVts.AddRange(SettingTNBoxList[index].ParameterDictionary.Values);

                        var control = new ControlAutomatTNBoxFieldViewModel(LogicViewModel.LogicInputList, header, index, i, j);
                        control.PropertyChanged += ControlAutomatTN_PropertyChanged;

                        ControlAutomatTNBoxList.Add(control);
                        ControlAutomatTNBoxList[index].ParameterDictionary["V14"] = new ParamViewModel(mVGVts.V14[i][j]) {Bus = i, Level = j};
                        ControlAutomatTNBoxList[index].ParameterDictionary["V15"] = new ParamViewModel(mVGVts.V15[i][j]) {Bus = i, Level = j};
                        ControlAutomatTNBoxList[index].ParameterDictionary["V28"] = new ParamViewModel(mVGVts.V28[i][j]);
                        ControlAutomatTNBoxList[index].ParameterDictionary["V30"] = new ParamViewModel(mVGVts.V30[i][j]);
                        ControlAutomatTNBoxList[index].ParameterDictionary["V32"] = new ParamViewModel(mVGVts.V32[i][j]);
                        mParameterListViewVts.AddRange(ControlAutomatTNBoxList[index].ParameterDictionary.Values);

                        BehaviorTNBoxList.Add(new BehaviorTNBoxFieldViewModel(header, index, i, j));
                        string title20 = Utils.GetBehaviorTitle(new List<VariableGroup>() { mFileData.Protections.VR67 });
                        // V20 and V21 use the block/no-direction list, where 0 is block. V22, V34
                        // and V35 use the no-action/block list, where 0 is no action.
                        BehaviorTNBoxList[index].ParameterDictionary["V20"] = new ParamViewModel(mVGVts.V20[i][j])
                        {
                            ItemsSource = GetBehaviorBlockNoDirectionItemsSource(), Title = title20, IsVisible = title20 != null
                        };
                        string title21 = Utils.GetBehaviorTitle(new List<VariableGroup>() { mFileData.Protections.VR67N, mFileData.Protections.VR67NF });
                        BehaviorTNBoxList[index].ParameterDictionary["V21"] = new ParamViewModel(mVGVts.V21[i][j])
                        {
                            ItemsSource = GetBehaviorBlockNoDirectionItemsSource(), Title = title21, IsVisible = title21 != null
                        };
                        List<VariableGroup> protections22 = new List<VariableGroup>
                            {       mFileData.IsRpa ? mFileData.Protections.VR21 : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR21FL : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR27 : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR32P : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR32Q : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR40 : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR47 : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR59 : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR59N : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR81L : null,
                                    mFileData.IsRpa ? mFileData.Protections.VR81H : null};
                        string title22 = Utils.GetBehaviorTitle(protections22);
                        BehaviorTNBoxList[index].ParameterDictionary["V22"] = new ParamViewModel(mVGVts.V22[i][j])
                        {
                            ItemsSource = GetNoActionBlockItemsSource(), Title = title22, ToolTip = Utils.GetBehaviorToolTip(protections22), IsVisible = title22 != null
                        };
                        // VR59F is left out for Fabt1 files at level 0, and VR59A for Abt1 files
                        // at level 1. Protections that do not apply to the file type are null
                        // entries.
                        List<VariableGroup> protections34 = new List<VariableGroup>
                            {       mFileData.IsFabt ? mFileData.Protections.VR27F : null,
                                    mFileData.IsFabt ? mFileData.Protections.VR47F : null,
                                    mFileData.IsFabt && (!mFileData.IsFabt1 || j != 0) ? mFileData.Protections.VR59F : null,
                                    mFileData.IsFabt ? mFileData.Protections.VR59NF : null,
                                    mFileData.IsFabt ? mFileData.Protections.VR81LF : null,
                                    mFileData.IsAbt ? mFileData.Protections.VR27A : null,
                                    mFileData.IsAbt && (!mFileData.IsAbt1 || j != 1) ? mFileData.Protections.VR59A : null,
                                    mFileData.IsAbt ? mFileData.Protections.VR59NA : null};
                        string title34 = Utils.GetBehaviorTitle(protections34);
                        BehaviorTNBoxList[index].ParameterDictionary["V34"] = new ParamViewModel(mVGVts.V34[i][j])
                        {
                            ItemsSource = GetNoActionBlockItemsSource(), Title = title34, ToolTip = Utils.GetBehaviorToolTip(protections34), IsVisible = title34 != null
                        };
                        mParameterListViewVts.AddRange(BehaviorTNBoxList[index].ParameterDictionary.Values);

                        index++;
                    }
                }
            }

            // Publishes the number of built columns, e.g. 3 in the example above.
            ColumnCount = index;

            // Registers the VTS view parameters only after every column has been built and added
            // to the list.
            InitParameterDictionary(parameterListModel, mParameterListViewVts, ParameterListVts_PropertyChanged);
        }
        /// <summary>
        /// CTS parameter changes need nothing beyond the base handler.
        /// </summary>
        protected void ParameterListCts_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ParameterList_PropertyChanged(sender, e);
        }
        /// <summary>
        /// Handles value changes of VTS parameters. V0 and V13 only revalidate the logic inputs.
        /// For V14, V15 and V18 it first assigns or clears the column's discrete input. It then
        /// finds that bus and level's input code in LogicInputList and writes its position (-1 when
        /// absent) into the matching box, so the box's picker follows the flag. The base handler
        /// runs for every change.
        /// </summary>
        protected void ParameterListVts_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramModelView && e.PropertyName == "ValueObject")
            {
                if (paramModelView.Param.FieldName == "V0" ||
                    paramModelView.Param.FieldName == "V13")
                {
                    LogicViewModel.ValidateInputs(mVGVts);
                }
                else if(paramModelView.Param.FieldName == "V18")
                {
                    // The cast requires V14, V15 and V18 to hold bool values.
                    SetLogicInput(paramModelView.Bus, paramModelView.Level, (bool)paramModelView.ValueObject, paramModelView.Param.FieldName);
                    RDI rdi = mFileData.DiscreteIn.Get_RDI_FUSE_FAIL_XX(paramModelView.Bus, paramModelView.Level);
                    var index = LogicViewModel.LogicInputList.FindIndex(g => g.SelectedLogicInputCode == rdi);
                    // If the box raises PropertyChanged for FuseNumberIndex,
                    // SettingTN_PropertyChanged reassigns the input from the box's side.
                    // ControlAutomatTN_PropertyChanged plays the same role for the two indexes
                    // below.
                    SettingTNBoxList.FirstOrDefault(g => g.BusIndex == paramModelView.Bus && g.LevelIndex == paramModelView.Level).FuseNumberIndex = index; 
                    LogicViewModel.ValidateInputs(mVGVts);
                }
                else if (paramModelView.Param.FieldName == "V14")
                {
                    SetLogicInput(paramModelView.Bus, paramModelView.Level, (bool)paramModelView.ValueObject, paramModelView.Param.FieldName);
                    RDI rdi = mFileData.DiscreteIn.Get_RDI_VT_MCB_OPEN_XX(paramModelView.Bus, paramModelView.Level);
                    var index = LogicViewModel.LogicInputList.FindIndex(g => g.SelectedLogicInputCode == rdi);
                    ControlAutomatTNBoxList.FirstOrDefault(g => g.BusIndex == paramModelView.Bus && g.LevelIndex == paramModelView.Level).BlockContactNCIndex = index;
                    LogicViewModel.ValidateInputs(mVGVts);
                }
                else if (paramModelView.Param.FieldName == "V15")
                {
                    SetLogicInput(paramModelView.Bus, paramModelView.Level, (bool)paramModelView.ValueObject, paramModelView.Param.FieldName);
                    RDI rdi = mFileData.DiscreteIn.Get_RDI_VT_MCB_CLOSED_XX(paramModelView.Bus, paramModelView.Level);
                    var index = LogicViewModel.LogicInputList.FindIndex(g => g.SelectedLogicInputCode == rdi);
                    ControlAutomatTNBoxList.FirstOrDefault(g => g.BusIndex == paramModelView.Bus && g.LevelIndex == paramModelView.Level).BlockContactNOIndex = index;
                    LogicViewModel.ValidateInputs(mVGVts);
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Runs when a fuse input index changes in a setting box; that index replaces the V18
        /// assignment for the box's bus and level.
        /// </summary>
        private void SettingTN_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is SettingTNBoxFieldViewModel boxField && e.PropertyName == "FuseNumberIndex")
            {
              SetLogicInput(boxField.BusIndex, boxField.LevelIndex, "V18", boxField.FuseNumberIndex);
            }
        }

        /// <summary>
        /// Same for the breaker box: BlockContactNCIndex drives the V14 assignment and
        /// BlockContactNOIndex drives V15.
        /// </summary>
        private void ControlAutomatTN_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ControlAutomatTNBoxFieldViewModel boxField) 
            {
                if (e.PropertyName == "BlockContactNCIndex")
                {
                    SetLogicInput(boxField.BusIndex, boxField.LevelIndex, "V14", boxField.BlockContactNCIndex);
                }
                else if (e.PropertyName == "BlockContactNOIndex")
                {
                    SetLogicInput(boxField.BusIndex, boxField.LevelIndex, "V15", boxField.BlockContactNOIndex);
                }
            }
        }

        /// <summary>
        /// Maps a field, bus and level to one discrete input code and passes it with isChecked to
        /// LogicViewModel.SetLogicInput. A value of -1 means the fixed default number written
        /// beside that code. For Rpa1, Rpa3, Rpa4 and Rpa5 the bus is ignored: level 0 picks the BS
        /// code and any other level the VV code. For any other file, buses 0 to 2 have their own
        /// codes and a higher bus sends nothing. Example: V14, bus 1, level 0, value -1 sends
        /// {RDI_VT_MCB_OPEN_2BS: 20}.
        /// </summary>
        private void SetLogicInput(int bus, int level, bool isChecked, string fieldName, int value = -1)
        {
            // Nothing is sent while mIsInitialization is set, so value changes during setup do not
            // rewrite logic inputs.
            if (!mIsInitialization)
            {
                // A field name other than V14, V15 or V18 falls through and sends nothing.
                if (fieldName == "V14")
                {
                    if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
                    {
                        if (level == 0)
                        {
                            LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_BS, value == -1 ? 19 : value } }, isChecked);
                        }
                        else
                        {
                            LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_VV, value == -1 ? 20 : value } }, isChecked);
                        }
                    }
                    else
                    {
                        if (bus == 0)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_1BS, value == -1 ? 12 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_1VV, value == -1 ? 13 : value } }, isChecked);
                        }
                        else if (bus == 1)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_2BS, value == -1 ? 20 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_2VV, value == -1 ? 21 : value } }, isChecked);
                        }
                        else if (bus == 2)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_3BS, value == -1 ? 28 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_OPEN_3VV, value == -1 ? 29 : value } }, isChecked);
                        }
                    }
                }
                else if (fieldName == "V15")
                {
                    if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
                    {
                        if (level == 0)
                        {
                            LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_BS, value == -1 ? 19 : value } }, isChecked);
                        }
                        else
                        {
                            LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_VV, value == -1 ? 20 : value } }, isChecked);
                        }
                    }
                    else
                    {
                        if (bus == 0)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_1BS, value == -1 ? 12 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_1VV, value == -1 ? 13 : value } }, isChecked);
                        }
                        else if (bus == 1)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_2BS, value == -1 ? 20 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_2VV, value == -1 ? 21 : value } }, isChecked);
                        }
                        else if (bus == 2)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_3BS, value == -1 ? 28 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_VT_MCB_CLOSED_3VV, value == -1 ? 29 : value } }, isChecked);
                        }
                    }
                }
                else if (fieldName == "V18" && !mIsInitialization)
                {
                    if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
                    {
                        if (level == 0)
                        {
                            LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_BS, value == -1 ? 17 : value } }, isChecked);
                        }
                        else
                        {
                            LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_VV, value == -1 ? 18 : value } }, isChecked);
                        }
                    }
                    else
                    {
                        if (bus == 0)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_1BS, value == -1 ? 14 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_1VV, value == -1 ? 15 : value } }, isChecked);
                        }
                        else if (bus == 1)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_2BS, value == -1 ? 22 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_2VV, value == -1 ? 23 : value } }, isChecked);
                        }
                        else if (bus == 2)
                        {
                            if (level == 0) LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_3BS, value == -1 ? 30 : value } }, isChecked);
                            else LogicViewModel.SetLogicInput(new Dictionary<RDI, int>
                            { { RDI.RDI_FUSE_FAIL_3VV, value == -1 ? 31 : value } }, isChecked);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the column's current assignment first; the clearing call carries the default
        /// number, not the old index. If value is not -1, it then assigns the chosen index, so -1
        /// leaves the input cleared. Either way the inputs are revalidated and the buttons
        /// refreshed.
        /// </summary>
        private void SetLogicInput(int busIndex, int levelIndex, string fieldName, int value)
        {
            SetLogicInput(busIndex, levelIndex, false, fieldName);
            if (value != -1)
            {
                SetLogicInput(busIndex, levelIndex, true, fieldName, value);
            }
            LogicViewModel.ValidateInputs(mVGVts);
            UpdateButton();
        }

        /// <summary>
        /// Copies the logic view model's validity and popup text into this panel's validity state,
        /// and refreshes the buttons on any of its property changes.
        /// </summary>
        private void LogicViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid" || e.PropertyName == "PopupText")
            {
                SetValid(LogicViewModel.IsValid, LogicViewModel, LogicViewModel.PopupText);
            }
            UpdateButton();
        }
        /// <summary>
        /// Sets the window title from CtVtSupervisionText after the base culture setup.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.CtVtSupervisionText;
        }

        /// <summary>
        /// Returns a new list on each call, so every parameter gets its own item instances; value 0
        /// is no action and 1 is block.
        /// </summary>
        private IEnumerable GetNoActionBlockItemsSource()
        {
            return new List<RadioButtonItemViewModel>
                {
                    new RadioButtonItemViewModel(0, mAppText.BehaviorNoActionText, false),
                    new RadioButtonItemViewModel(1, mAppText.BehaviorBlockText, false)
                };
        }

        /// <summary>
        /// Here value 0 is block and 1 is no direction, so block sits at the opposite position from
        /// GetNoActionBlockItemsSource.
        /// </summary>
        private IEnumerable GetBehaviorBlockNoDirectionItemsSource()
        {
            return new List<RadioButtonItemViewModel>
                {
                    new RadioButtonItemViewModel(0, mAppText.BehaviorBlockText, false),
                    new RadioButtonItemViewModel(1, mAppText.BehaviorNoDirectionText, false)
                };
        }
        /// <summary>
        /// Cancel and save both act on the base parameters first and then on the logic inputs.
        /// </summary>
        public override void CancelObject()
        {
            base.CancelObject();
            LogicViewModel.CancelObject();
        }

        public override void SaveObject()
        {
            base.SaveObject();
            LogicViewModel.SaveObject();
        }

        /// <summary>
        /// Resets enabled states after base.CancelModel. CTS V0 follows IsEnabledBus per bus, and
        /// VTS V0 follows IsEnabled. For each VTS column, V1 is disabled when the VT is off or uses
        /// the _Ul scheme. V5 is enabled only for an enabled _3Uph VT with Meas3 V0 measurement.
        /// All three boxes follow the VT's enable flag. These inputs come from mFileData.Settings,
        /// not from the VTS sections.
        /// </summary>
        public override void CancelModel()
        {
            base.CancelModel();
            foreach (LevelActivation item in CtsBoxList) 
            {
                item.ParameterDictionary["V0"].IsEnabled = mVGCts.IsEnabledBus(item.BusIndex);
            }
            ParameterDictionary["V0"].IsEnabled = mVGVts.IsEnabled();
            // Walks buses and levels with the same availability test as InitObject to reproduce
            // each column's index.
            int index = 0;
            for (int i = 0; i < BusCountVts; i++)
            {
                for (int j = 0; j < LevelCountVts; j++)
                {
                    if ((mFileData.BBVT_IsAvailable[i] && j == 0) ||
                       (mFileData.CLVT_IsAvailable[i] && j == 1))
                    {
                        bool BSVLisEnable = true;
                        bool VoltageSisEnable = true;
                        if (j == 0)
                        {
                            if (!mFileData.Settings.BusSectionList[i].BBVT_Enable.Value || mFileData.Settings.BusSectionList[i].BBVT_Scheme.Value == VoltageSchemeEnum._Ul)
                            {
                                BSVLisEnable = false;
                            }
                            if (!mFileData.Settings.BusSectionList[i].BBVT_Enable.Value || 
                                mFileData.Settings.BusSectionList[i].BBVT_Scheme.Value != VoltageSchemeEnum._3Uph ||
                                mFileData.Settings.BusSectionList[i].BBVT_V0Measurement.Value != VoltageV0Enum.Meas3)
                            {
                                VoltageSisEnable = false;
                            }
                        }
                        else
                        {
                            if (!mFileData.Settings.BusSectionList[i].CLVT_Enable.Value || mFileData.Settings.BusSectionList[i].CLVT_Scheme.Value == VoltageSchemeEnum._Ul)
                            {
                                BSVLisEnable = false;
                            }
                            if (!mFileData.Settings.BusSectionList[i].CLVT_Enable.Value || 
                                mFileData.Settings.BusSectionList[i].CLVT_Scheme.Value != VoltageSchemeEnum._3Uph ||
                                mFileData.Settings.BusSectionList[i].CLVT_V0Measurement.Value != VoltageV0Enum.Meas3)
                            {
                                VoltageSisEnable = false;
                            }
                        }

                        // Only V1 and V5 are rechecked here; the other box parameters keep
                        // whatever IsEnabled they already have.
                        SettingTNBoxList[index].ParameterDictionary["V1"].IsEnabled = BSVLisEnable;
                        SettingTNBoxList[index].ParameterDictionary["V5"].IsEnabled = VoltageSisEnable;

                        // Level 0 follows BBVT_Enable and level 1 follows CLVT_Enable of the same
                        // bus section.
                        bool isEnabled = j == 0 ? mFileData.Settings.BusSectionList[i].BBVT_Enable.Value : mFileData.Settings.BusSectionList[i].CLVT_Enable.Value;

                        SettingTNBoxList[index].IsEnabled = isEnabled;
                        ControlAutomatTNBoxList[index].IsEnabled = isEnabled;
                        BehaviorTNBoxList[index].IsEnabled = isEnabled;
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Reports a change when either the base parameters or the logic inputs differ.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                if (base.IsChanged)
                {
                    return true;
                }
                if (LogicViewModel.IsChangedInput())
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Detaches the handlers attached to the stored CTS and VTS view parameters and to
        /// LogicViewModel.
        /// </summary>
        public override void Unload()
        {
            foreach (ParamViewModel item in mParameterListViewCts)
            {
                item.PropertyChanged -= ParameterListCts_PropertyChanged;
            }
            foreach (ParamViewModel item in mParameterListViewVts)
            {
                item.PropertyChanged -= ParameterListVts_PropertyChanged;
            }
            LogicViewModel.PropertyChanged -= LogicViewModel_PropertyChanged;
        }
    }
}
