/*
 * Edits one protection's settings along with a table of activation cycles, with one
 * ActivationCycle row for each level of each entry in the model's ProtectionList. Scalar
 * parameters go through the base ParamViewModel path on a working copy. Cycle values are read and
 * written directly on the model in mFileData by reflection, through fields named V2_n and V3_n
 * where n is the row's 1-based position. A V1 change recomputes which rows' cycles are active, and
 * a cycle edit triggers UpdateButton. IsChanged, SaveObject and CancelObject extend the base
 * versions to cover the rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection79ViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy made by CopyTo, which the scalar parameter wrappers bind to.
        /// </summary>
        private readonly R79 mVG;

        /// <summary>
        /// Column captions for the two cycles, set in SetSupportedCulture.
        /// </summary>
        private string mTitleCycleOne;
        private string mTitleCycleTwo;

        /// <summary>
        /// Only the first element of each list parameter (V1, V4, V6, V8, V10) is wrapped for
        /// editing.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            ParameterDictionary.Add(new ParamViewModel(mVG.V1[0]) { ItemsSource = mAppText.CommonData.CycleCountItemsSource });
            ParameterDictionary.Add(new ParamViewModel(mVG.V4[0]));
            ParameterDictionary.Add(new ParamViewModel(mVG.V6[0]));
            ParameterDictionary.Add(new ParamViewModel(mVG.V8[0]));
            ParameterDictionary.Add(new ParamViewModel(mVG.V10[0]));
            mParameterListView.AddRange(ParameterDictionary.Values);

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Returns true if the base reports a change or if any row's CycleOne or CycleTwo differs
        /// from the first element of the model's V2_n or V3_n field. Row 0 maps to V2_1 and V3_1.
        /// R79 must declare these public fields for every row, because GetField returns null
        /// otherwise and the call throws.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                if (base.IsChanged) { return true; }

                for (int d = 0; d < ActivationCycleList.Count; d++)
                {
                    int vc1 = ((List<ParamInt>)typeof(R79).GetField("V2_" + (d + 1)).GetValue(mFileData.Protections.VR79))[0].Value;//получение значения параметра из ConfigurationFileModel
                    int vc2 = ((List<ParamInt>)typeof(R79).GetField("V3_" + (d + 1)).GetValue(mFileData.Protections.VR79))[0].Value;

                    if (ActivationCycleList[d].CycleOne != vc1 || ActivationCycleList[d].CycleTwo != vc2)//сравнение с ConfigurationFileModel
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Rows follow ProtectionList order and then level order, and a row's position fixes the
        /// field suffix it reads and writes.
        /// </summary>
        public List<ActivationCycle> ActivationCycleList { get; set; } = new List<ActivationCycle>();

        /// <summary>
        /// Rows are built from the model in mFileData before InitObject and CancelModel, because
        /// CancelModel's UpdateActivationCycle returns early on an empty list. A group with
        /// LevelCount 2 yields two rows whose names end in "-1" and "-2".
        /// </summary>
        public Protection79ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) 
            : base(win, document, protectionCode)
        {
            R79 mG = mFileData.Protections.VR79;
            mVG = mG.CopyTo(new R79(mFileData));

            foreach (VariableGroup v in mFileData.Protections.VR79.ProtectionList)
            {
                for (int level = 0; level < v.LevelCount; level++)
                {
                    ActivationCycle g = new ActivationCycle { Name = v.AnsiCode + "-" + (level + 1) };
                    // Subscribing here lets a cycle edit refresh the buttons through UpdateButton.
                    g.PropertyChanged += ActivationCycle_PropertyChanged;
                    ActivationCycleList.Add(g);
                }
            }

            InitObject(mG.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }

        /// <summary>
        /// Only a ValueObject change on V1 recomputes the rows; the base handler is called
        /// afterwards in every case.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == "ValueObject" && item.Param.FieldName == "V1")
            {
                UpdateActivationCycle();
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Walks ProtectionList in the same order as the constructor, so num matches the row index.
        /// IsActiveOne is the level's checked flag, and IsActiveTwo additionally needs the working
        /// copy's V1[0] to be 1. For example, a checked level gives true/true when V1 is 1 and
        /// true/false when V1 is 0.
        /// </summary>
        private void UpdateActivationCycle()
        {
            int num = 0;
            if (ActivationCycleList.Count == 0)
            {
                return;
            }

            foreach (VariableGroup v in mFileData.Protections.VR79.ProtectionList)
            {
                List<bool> li = v.GetCheckedLevelsList();

                for (int d = 0; d < v.LevelCount; d++)
                {
                    bool isActive = li[d];
                    bool isActive2 = isActive && (mVG.V1[0].Value == 1);
                    ActivationCycleList[num].IsActiveOne = isActive;
                    ActivationCycleList[num].IsActiveTwo = isActive2;
                    num++;
                }
            }
        }

        private void ActivationCycle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CycleOne" || e.PropertyName == "CycleTwo")
            {
                UpdateButton();
            }
        }

        /// <summary>
        /// After the base save, each row's two values are written into element 0 of the model's
        /// V2_n and V3_n fields.
        /// </summary>
        public override void SaveObject()
        {
            base.SaveObject();

            for (int d = 0; d < ActivationCycleList.Count; d++)
            {
                ((List<ParamInt>)typeof(R79).GetField("V2_" + (d + 1)).GetValue(mFileData.Protections.VR79))[0].Value = ActivationCycleList[d].CycleOne;
                ((List<ParamInt>)typeof(R79).GetField("V3_" + (d + 1)).GetValue(mFileData.Protections.VR79))[0].Value = ActivationCycleList[d].CycleTwo;
            }
        }

        /// <summary>
        /// Reloads every row from the model. The loaded values are used as indexes into
        /// StatusCyclesItemsSource for the display strings, so they must lie within that list's
        /// range.
        /// </summary>
        public override void CancelObject()
        {
            base.CancelObject();

            for (int d = 0; d < ActivationCycleList.Count; d++)
            {
                int vc1 = ((List<ParamInt>)typeof(R79).GetField("V2_" + (d + 1)).GetValue(mFileData.Protections.VR79))[0].Value;//получение значения параметра из ConfigurationFileModel
                int vc2 = ((List<ParamInt>)typeof(R79).GetField("V3_" + (d + 1)).GetValue(mFileData.Protections.VR79))[0].Value;

                ActivationCycleList[d].CycleOne = vc1;
                ActivationCycleList[d].CycleOneString = mAppText.CommonData.StatusCyclesItemsSource[vc1].Value;
                ActivationCycleList[d].CycleTwo = vc2;
                ActivationCycleList[d].CycleTwoString = mAppText.CommonData.StatusCyclesItemsSource[vc2].Value;
            }
        }

        /// <summary>
        /// Row activity is recomputed after the base reset, because it depends on V1 in the working
        /// copy.
        /// </summary>
        public override void CancelModel()
        {
            base.CancelModel();

            UpdateActivationCycle();
        }

        public string TitleCycleOne 
        { 
            get { return mTitleCycleOne; }
            set { Set(ref mTitleCycleOne, value);  }
        }

        public string TitleCycleTwo
        {
            get { return mTitleCycleTwo; }
            set { Set(ref mTitleCycleTwo, value); }
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption79Text;
            TitleCycleOne = AppText.CycleText + " 1";
            TitleCycleTwo = AppText.CycleText + " 2";
        }

        /// <summary>
        /// Returns null when name matches a row whose level is unchecked. Otherwise it returns the
        /// entry after status and wraps to entry 0 at the end; with three entries, status 0 gives
        /// entry 1 and status 2 gives entry 0. A name that matches no row is not rejected.
        /// </summary>
        public StatusCyclesTextViewModel NextStatusCycle(string name, int status)
        {
            foreach (VariableGroup v in mFileData.Protections.VR79.ProtectionList)
            {
                List<bool> li = v.GetCheckedLevelsList();

                for (int level = 0; level < v.LevelCount; level++)
                {
                    if (v.AnsiCode + "-" + (level + 1) == name && li[level] == false)
                    {
                        return null;
                    }
                }
            }

            StatusCyclesTextViewModel rt;
            if (mAppText.CommonData.StatusCyclesItemsSource.Count > status + 1)
            {
                rt = mAppText.CommonData.StatusCyclesItemsSource[status + 1];
            }
            else
            {
                rt = mAppText.CommonData.StatusCyclesItemsSource[0];
            }
            return rt;
        }
    }

    /// <summary>
    /// Holds one table row. CycleOne and CycleTwo are indexes into StatusCyclesItemsSource, the
    /// string properties hold their display text, and the owning view model listens for the
    /// "CycleOne" and "CycleTwo" property changes.
    /// </summary>
    public class ActivationCycle : ViewModelBase
    {
        private int mCycleOne;
        private bool mIsActiveOne; 
        private string mCycleOneString; 
        private int mCycleTwo;
        private string mCycleTwoString; 
        private bool mIsActiveTwo;

        public string Name { get; set; }

        public int CycleOne
        {
            get { return mCycleOne; }
            set { Set(ref mCycleOne, value); }
        }
        public bool IsActiveOne
        {
            get { return mIsActiveOne; }
            set { Set(ref mIsActiveOne, value); }
        }
        public string CycleOneString
        {
            get { return mCycleOneString; }
            set { Set(ref mCycleOneString, value); }
        }

        public int CycleTwo
        {
            get { return mCycleTwo; }
            set { Set(ref mCycleTwo, value); }
        }

        public string CycleTwoString
        {
            get { return mCycleTwoString; }
            set { Set(ref mCycleTwoString, value); }
        }

        public bool IsActiveTwo
        {
            get { return mIsActiveTwo; }
            set { Set(ref mIsActiveTwo, value); }
        }
    }
}
