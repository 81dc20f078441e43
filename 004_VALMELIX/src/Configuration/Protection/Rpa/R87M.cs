using IniParser.Model;
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa {
    public class R87M : VariableGroup {
        public List<ParamBool> V1 = new List<ParamBool>();
        public List<ParamBool> V2 = new List<ParamBool>();
        public List<ParamDouble> V3 = new List<ParamDouble>();
        public List<ParamDouble> V4 = new List<ParamDouble>();
        public List<ParamDouble> V5 = new List<ParamDouble>();
        public List<ParamDouble> V6 = new List<ParamDouble>();
        public List<ParamDouble> V7 = new List<ParamDouble>();
        public List<ParamDouble> V9 = new List<ParamDouble>();
        public List<ParamDouble> V11 = new List<ParamDouble>();
        public List<ParamDouble> V12 = new List<ParamDouble>();
        public List<ParamBool> V13 = new List<ParamBool>();
        public List<ParamInt> V14 = new List<ParamInt>();
        public List<ParamDouble> V16 = new List<ParamDouble>();
        public List<ParamDouble> V18 = new List<ParamDouble>();
        public List<ParamBool> V27 = new List<ParamBool>();
        public R87M(FileData fileData) : base(fileData, Properties.Resources.R87M, ProtectionEnum.P87M, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P87MShortText, true) {
            for (int i = 0; i < LevelCount; i++) {
                V1.Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                V2.Add(new ParamBool(false, "") { Title = mAppText.LatchText });
                V3.Add(new ParamDouble(0.75, 0.01, 1.00f, UnitEnum.PerUnit, 0.01, 0, ""));
                V4.Add(new ParamDouble(30, 0, 90, UnitEnum.Degree, 1, 0, ""));
                V5.Add(new ParamDouble(6, 2, 20, UnitEnum.PerUnit, 0.01, 0, ""));
                V6.Add(new ParamDouble(0.5, 0.4, 1.00f, UnitEnum.PerUnit, 0.01, 0, ""));
                V7.Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1, 0, ""));
                V9.Add(new ParamDouble(5, 1, 100, UnitEnum.PerUnit, 0.01, 0, ""));
                V11.Add(new ParamDouble(10, 0, 30, UnitEnum.None, 1, 0, ""));
                V12.Add(new ParamDouble(60, 30, 90, UnitEnum.Degree, 1, 0, ""));
                V13.Add(new ParamBool(false, ""));
                V14.Add(new ParamInt(0, 0, 1, UnitEnum.None, 1, 0, ""));
                V16.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnText });
                V18.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, ""));
                V27.Add(new ParamBool(true, ""));
            }
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture() {
            for (int i = 0; i < LevelCount; i++) {
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), 0, i + 1, 113, null, false, false, false);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), 0, i + 1, 1, null, false, false, false);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName), 0, i + 1, 2, null, false, false, false);
                AddTis(string.Format(mAppText.TisNameStart, TisName), 0, i + 1, 3, null, true, true, false);
                AddTis(string.Format(mAppText.TisNameTrip, TisName), 0, i + 1, 4, null, true, true, false);
                AddTis(string.Format(mAppText.TisNameTripHighSet, TisName), 0, i + 1, 5, null, false, true, false);

                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " A"), 0, i + 1, 7, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " B"), 0, i + 1, 8, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " C"), 0, i + 1, 9, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " A"), 0, i + 1, 10, null, false, false, false);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " B"), 0, i + 1, 11, null, false, false, false);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " C"), 0, i + 1, 12, null, false, false, false);
                AddTis(string.Format(mAppText.TisNameStart, TisName + " A"), 0, i + 1, 13, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameStart, TisName + " B"), 0, i + 1, 14, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameStart, TisName + " C"), 0, i + 1, 15, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameTripHighSet, TisName + " A"), 0, i + 1, 16, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameTripHighSet, TisName + " B"), 0, i + 1, 17, null, false, true, false);
                AddTis(string.Format(mAppText.TisNameTripHighSet, TisName + " C"), 0, i + 1, 18, null, false, true, false);
            }
        }
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList) {
            if (mFileData.Config.Version < new System.Version(1, 2, 0)) {
                for (int i = 0; i < LevelCount; i++) {
                    V3[i].Value /= 100.0f;
                    V5[i].Value /= 100.0f;
                    V6[i].Value /= 100.0f;
                    V9[i].Value /= 100.0f;
                }
            }
        }
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList) {
            if (V0.Value) {
                if (!IsEnabled()) {
                    V0.Reset(false, isResetEnable, errorList, resetList, null, null);
                }
            }
        }

        public override bool IsEnabled() {
            return IsEnabledLevel(0) && IsEnabledLevel(1);
        }

        public bool IsEnabledLevel(int bus) {
            return mBusSectionList[bus].CT_Enable.Value;
        }
    }
}
