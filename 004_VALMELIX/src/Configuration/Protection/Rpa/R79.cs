/*
 * Holds per-level integer and time settings for one automatic function and keeps them consistent
 * with the protection groups it is linked to. The constructor fills every list with LevelCount
 * entries, then registers its signals and runs the base initialisation. ValidateDependentVariables
 * walks ProtectionList level by level and pairs each level, in order, with one V2_n and one V3_n
 * list found by reflection. It then clears cycle values that the level's checked state no longer
 * allows. Legacy zeroes the higher-numbered cycle entries when loading configurations older than
 * 1.1.0 or 1.9.0.
 */
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R79 : VariableGroup
    {
        public List<ParamInt> V1 = new List<ParamInt>();
        /// <summary>
        /// V2_1 to V2_16 and V3_1 to V3_16 are paired by their number, and
        /// ValidateDependentVariables finds them by building the field name as text, so renaming
        /// any of these fields breaks that lookup.
        /// </summary>
        public List<ParamInt> V2_1 = new List<ParamInt>();
        public List<ParamInt> V2_2 = new List<ParamInt>();
        public List<ParamInt> V2_3 = new List<ParamInt>();
        public List<ParamInt> V2_4 = new List<ParamInt>();
        public List<ParamInt> V2_5 = new List<ParamInt>();
        public List<ParamInt> V2_6 = new List<ParamInt>();
        public List<ParamInt> V2_7 = new List<ParamInt>();
        public List<ParamInt> V2_8 = new List<ParamInt>();
        public List<ParamInt> V2_9 = new List<ParamInt>();
        public List<ParamInt> V2_10 = new List<ParamInt>();
        public List<ParamInt> V2_11 = new List<ParamInt>();
        public List<ParamInt> V2_12 = new List<ParamInt>();
        public List<ParamInt> V2_13 = new List<ParamInt>();
        public List<ParamInt> V2_14 = new List<ParamInt>();
        public List<ParamInt> V2_15 = new List<ParamInt>();
        public List<ParamInt> V2_16 = new List<ParamInt>();
        public List<ParamInt> V3_1 = new List<ParamInt>();
        public List<ParamInt> V3_2 = new List<ParamInt>();
        public List<ParamInt> V3_3 = new List<ParamInt>();
        public List<ParamInt> V3_4 = new List<ParamInt>();
        public List<ParamInt> V3_5 = new List<ParamInt>();
        public List<ParamInt> V3_6 = new List<ParamInt>();
        public List<ParamInt> V3_7 = new List<ParamInt>();
        public List<ParamInt> V3_8 = new List<ParamInt>();
        public List<ParamInt> V3_9 = new List<ParamInt>();
        public List<ParamInt> V3_10 = new List<ParamInt>();
        public List<ParamInt> V3_11 = new List<ParamInt>();
        public List<ParamInt> V3_12 = new List<ParamInt>();
        public List<ParamInt> V3_13 = new List<ParamInt>();
        public List<ParamInt> V3_14 = new List<ParamInt>();
        public List<ParamInt> V3_15 = new List<ParamInt>();
        public List<ParamInt> V3_16 = new List<ParamInt>();
        /// <summary>
        /// All four time lists default to 10000 with a lower bound of 0; V6 is capped at 60000
        /// while V4, V8 and V10 allow up to 300000.
        /// </summary>
        public List<ParamDouble> V4 = new List<ParamDouble>();
        public List<ParamDouble> V6 = new List<ParamDouble>();
        public List<ParamDouble> V8 = new List<ParamDouble>();
        public List<ParamDouble> V10 = new List<ParamDouble>();
        /// <summary>
        /// Order matters: the nth level counted across these groups is matched to V2_n and V3_n.
        /// </summary>
        public List<VariableGroup> ProtectionList = new List<VariableGroup>();

        public R79(FileData fileData)
            : base(fileData, Properties.Resources.R79, ProtectionEnum.P79, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P79ShortText, true)
        {
            // Each pass appends one entry to every list, so each ends with exactly LevelCount
            // items. Following the default, minimum, maximum order used for V5 in R81H, V1 ranges
            // 0..1 and the cycle lists 0..2, all defaulting to 0.
            for (int l = 0; l < LevelCount; l++)
            {
                V1.Add(new ParamInt(0, 0, 1, UnitEnum.None, 1, 0, ""));
                V2_1.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_2.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_3.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_4.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_5.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_6.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_7.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_8.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_9.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_10.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_11.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_12.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_13.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_14.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_15.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V2_16.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_1.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_2.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_3.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_4.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_5.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_6.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_7.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_8.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_9.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_10.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_11.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_12.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_13.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_14.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_15.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V3_16.Add(new ParamInt(0, 0, 2, UnitEnum.None, 1, 0, ""));
                V4.Add(new ParamDouble(10000d, 0d, 300000d, UnitEnum.Time, 1d, 0d, ""));
                V6.Add(new ParamDouble(10000d, 0d, 60000d, UnitEnum.Time, 1d, 0d, ""));
                V8.Add(new ParamDouble(10000d, 0d, 300000d, UnitEnum.Time, 1d, 0d, ""));
                V10.Add(new ParamDouble(10000d, 0d, 300000d, UnitEnum.Time, 1d, 0d, ""));
            }
            // These run after the loop; moving them earlier would run them while every list is
            // still empty.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            // Every signal here is registered on bus 0, level 1; the cycle 2 entries take
            // IsEnableTisCycle2 as their condition, while the cycle 1 and shared entries pass
            // null.
            AddTis(mAppText.TisNameBlockRecloserByLE, 0, 1, 113, null, false, false, false);
            AddTis(string.Format(mAppText.TisNameStartCycleFromProtection, 1), 0, 1, 60, null, false, false, false);
            AddTis(string.Format(mAppText.TisNameStartCycleFromProtection, 2), 0, 1, 61, IsEnableTisCycle2, false, false, false);
            AddTis(mAppText.TisNameBlockRecloser, 0, 1, 64, null, false, true, false);
            AddTis(string.Format(mAppText.TisNameFailedFromRecloser, 1), 0, 1, 66, null, true, false, false);
            AddTis(string.Format(mAppText.TisNameFailedFromRecloser, 2), 0, 1, 67, IsEnableTisCycle2, true, false, false);
            AddTis(string.Format(mAppText.TisNameStartRecloserCycle, 1), 0, 1, 70, null, false, true, false);
            AddTis(string.Format(mAppText.TisNameStartRecloserCycle, 2), 0, 1, 71, IsEnableTisCycle2, false, true, false);
            AddTis(string.Format(mAppText.TisNameTripRecloserCycle, 1), 0, 1, 74, null, false, true, false);
            AddTis(string.Format(mAppText.TisNameTripRecloserCycle, 2), 0, 1, 75, IsEnableTisCycle2, false, true, false);
            AddTis(string.Format(mAppText.TisNameWorkRecloserCycle, 1), 0, 1, 78, null, false, true, false);
            AddTis(string.Format(mAppText.TisNameWorkRecloserCycle, 2), 0, 1, 79, IsEnableTisCycle2, false, true, false);
            AddTis(mAppText.TisNamePowerOnFromRecloser, 0, 1, 82, null, false, false, false);
        }

        /// <summary>
        /// True only when V0 is set and V1 at the given level equals 1; the bus argument is
        /// ignored. For example, with V0 set and V1[level] at 0 the result is false.
        /// </summary>
        public bool IsEnableTisCycle2(int bus, int level) => V0.Value && V1[level].Value == 1;

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // V0 may not stay set while IsEnabled reports false, so it is reset to false and
            // recorded through the error and reset lists.
            if (V0.Value && !IsEnabled())
                V0.Reset(false, isResetEnable, errorList, resetList);
            // Only Rpa1 and Rpa4 configurations run the cycle check; other configurations keep
            // their cycle values as stored.
            if (mFileData.IsRpa1 || mFileData.IsRpa4)
            {
                // The counter runs across all groups rather than restarting per group. With a
                // first group of two levels and a second of three, the levels map to V2_1 and
                // V2_2, then V2_3 to V2_5. The total must stay at or below 16, because beyond that
                // GetField returns null and the GetValue call throws.
                int protection = 0;
                foreach (VariableGroup vg in ProtectionList)
                {
                    List<bool> isCheckedLevel = vg.GetCheckedLevelsList();
                    for (int level = 0; level < vg.LevelCount; level++)
                    {
                        bool isCheckedCurrentLevel = isCheckedLevel[level];
                        // Cycle 2 needs both the level checked and V1 at index 0 equal to 1. Only
                        // index 0 of V1 and of each cycle list is read here, whereas
                        // IsEnableTisCycle2 reads V1 per level.
                        bool isCheckedCurrentCycle2 = isCheckedCurrentLevel && V1[0].Value == 1;

                        List<ParamInt> cycle1 = (List<ParamInt>)typeof(R79).GetField("V2_" + (protection + 1)).GetValue(this);
                        List<ParamInt> cycle2 = (List<ParamInt>)typeof(R79).GetField("V3_" + (protection + 1)).GetValue(this);
                        // Example: an unchecked level with V2_n[0] at 2 is reset to 0 and labelled
                        // as cycle 1. A checked level with V1[0] at 0 still clears a nonzero
                        // V3_n[0].
                        if (cycle1[0].Value > 0 && !isCheckedCurrentLevel)
                            cycle1[0].Reset(0, isResetEnable, errorList, resetList, mAppText.CycleText + " 1");
                        if (cycle2[0].Value > 0 && !isCheckedCurrentCycle2)
                            cycle2[0].Reset(0, isResetEnable, errorList, resetList, mAppText.CycleText + " 2");
                        protection++;
                    }
                }
            }
        }

        /// <summary>
        /// Enabled whenever the first entry of LogicControl's V1 holds anything other than NotUse.
        /// </summary>
        public override bool IsEnabled() => (EnableEnum)mFileData.LogicControl.V1[0].Value != EnableEnum.NotUse;

        public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Versions compare component by component, so a 1.0.x file enters this block and the
            // next one, zeroing entries 11 to 16 of both cycle families at every level; a 1.5.0
            // file zeroes only 15 and 16.
            if (mFileData.Config.Version < new System.Version(1, 1, 0))
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    V2_11[level].Value = 0;
                    V2_12[level].Value = 0;
                    V2_13[level].Value = 0;
                    V2_14[level].Value = 0;
                    V3_11[level].Value = 0;
                    V3_12[level].Value = 0;
                    V3_13[level].Value = 0;
                    V3_14[level].Value = 0;
                }
            }
            if (mFileData.Config.Version < new System.Version(1, 9, 0))
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    V2_15[level].Value = 0;
                    V2_16[level].Value = 0;
                    V3_15[level].Value = 0;
                    V3_16[level].Value = 0;
                }
            }
        }
    }
}
