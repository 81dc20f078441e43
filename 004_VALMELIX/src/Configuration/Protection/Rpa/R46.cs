/*
 * Defines the settings group for protection 46 as one grid of parameters per bus and per level,
 * and registers its signal entries. The constructor fills every grid first and then runs
 * SetSupportedCulture, InitVariables and InitTisTree in that order. ValidateDependentVariables
 * keeps the operate mode (V3) and the curve (V4) consistent. UpdateMinMaxValues ties the bounds of
 * V5 to the current V4. Legacy adjusts configurations older than version 1.0.0 on bus 0.
 */
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R46 : VariableGroup
    {
        /// <summary>
        /// Lower bound for V5, the same for every curve.
        /// </summary>
        public int V5min()
        {

            return 10;
        }
        /// <summary>
        /// Upper bound for V5 as a function of the curve in V4. Curve 0 gives 500, so V5 may span
        /// 10..500. Any other curve, such as 3, gives 100, so V5 is limited to 10..100.
        /// </summary>
        public int V5max (int V4)
        {
            return V4 == 0 ? 500 : 100;
        }

        public List<List<ParamBool>?> V1 = new List<List<ParamBool>?>(); // Y/N Active Level
        public List<List<ParamBool>?> V2 = new List<List<ParamBool>?>(); // Y/N Latch
        public List<List<ParamInt>?> V3 = new List<List<ParamInt>?>(); // Operate mode
        public List<List<ParamInt>?> V4 = new List<List<ParamInt>?>(); // Malfunction curve
        public List<List<ParamDouble>?> V5 = new List<List<ParamDouble>?>(); // % I threshold % f(V3, V4)
        public List<List<ParamDouble>?> V7 = new List<List<ParamDouble>?>(); // s Time trip 50
        public List<List<ParamDouble>?> V9 = new List<List<ParamDouble>?>();
        public List<List<ParamDouble>?> V10 = new List<List<ParamDouble>?>(); // % Blocked at low current Hidden
        public List<List<ParamBool>?> V27 = new List<List<ParamBool>?>();
        /// <inheritdoc/>
        public R46(FileData fileData) : base(fileData, Properties.Resources.R46, ProtectionEnum.P46, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P46ShortText, true)
        {
            // Builds one inner list per bus for each parameter, then one entry per level, so every
            // parameter can be indexed as [bus][level].
            for (int i = 0; i < BusCount; i++)
            {
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V3.Add(new List<ParamInt>());
                V4.Add(new List<ParamInt>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V9.Add(new List<ParamDouble>());
                V10.Add(new List<ParamDouble>());
                V27.Add(new List<ParamBool>());

                for (int j = 0; j < LevelCount; j++)
                {
                    V1[i].Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                    V2[i].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V3[i].Add(new ParamInt(0, 0, 1, UnitEnum.None));
                    V4[i].Add(new ParamInt(0, 0, 10, UnitEnum.None) { Title=mAppText.MalfunctionCurveText });
                    // The constructed range 10..500 matches the bounds V5min and V5max give for
                    // the default curve 0.
                    V5[i].Add(new ParamDouble(10, 10, 500, UnitEnum.Percent));
                    V7[i].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time) { Title = mAppText.TimeSettingText });
                    V9[i].Add(new ParamDouble(50, 10, 100, UnitEnum.Percent, 0.01));
                    V10[i].Add(new ParamDouble(5, 5, 100, UnitEnum.Percent));
                    V27[i].Add(new ParamBool(true) { Title=mAppText.EmergencySwitchOffText});
                }
            }
            // These calls come after the grids exist, so the base-class setup sees fully populated
            // parameters.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <inheritdoc/>
        protected override void SetSupportedCulture()
        {
            // On Rpa2 the common entry is registered twice, for bus 1 and bus 2. Other variants
            // register it once, with bus 0.
            if (mFileData.IsRpa2)
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 1, 0, 4, IsEnableTisCommon);
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 2, 0, 4, IsEnableTisCommon);
            }
            else
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon);
            }

            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    // Per-level entries use 1-based indices (i + 1, j + 1), unlike the array
                    // indexing used elsewhere.
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113); // Block by LE
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1); // Trip current no latch
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2); // Trip current latch
                    AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, null, true, true); // Start current
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, null, true, true); // Trip current
                }
            }
        }

        /// <summary>
        /// Check Tis common.
        /// </summary>
        /// <param name="bus"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }

        /// <inheritdoc/>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>>? resetList)
        {
            // Clears V0 when the group is switched on but no checked bus has its CT enabled.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    // Only on Rpa2, a level active on a bus whose CT is disabled is reset to
                    // inactive.
                    if (mFileData.IsRpa2 && V1[i][j].Value && !IsEnabledLevel(i))
                    {
                        V1[i][j].Reset(false, isResetEnable, errorList, resetList);
                    }

                    if (V3[i][j].Value == 0)
                    {
                        // && binds tighter than ||, so in mode 0 the curve may be 0–4 or 8–10. For
                        // example, a value of 6 is reset to 0.
                        if (!(V4[i][j].Value >= 0 && V4[i][j].Value <= 4 || V4[i][j].Value >= 8 && V4[i][j].Value <= 10))
                        {
                            V4[i][j].Reset(0, isResetEnable, errorList, resetList);
                        }
                    }

                    // Mode 1 allows only curve 0.
                    if (V3[i][j].Value == 1)
                    {
                        if (V4[i][j].Value != 0) V4[i][j].Reset(0, isResetEnable, errorList, resetList);
                    }
                }
            }
        }

        /// <inheritdoc/>
        public override bool IsEnabled()
        {
            // These variants consult only bus 0. Every other variant is enabled if bus 0 or bus 1
            // has its CT enabled.
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
            {
                return IsEnabledLevel(0);
            }
            else
            {
                return IsEnabledLevel(0) || IsEnabledLevel(1);
            }
        }

        /// <summary>
        /// Check is Enable level.
        /// </summary>
        /// <param name="bus"></param>
        /// <returns></returns>
        public bool IsEnabledLevel(int bus)
        {
            return mBusSectionList[bus].CT_Enable.Value;
        }

        /// <summary>
        /// Bounds follow V4 only when this method runs, so it must be called again after a curve
        /// changes.
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    V5[i][j].ValueMin = V5min();
                    V5[i][j].ValueMax = V5max(V4[i][j].Value);
                }
            }
        }
        /// <inheritdoc/>
        public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Applies only to configurations older than 1.0.0, and only to bus 0. It repeats the
            // mode-1 rule by direct assignment, so nothing is added to errorList.
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    if (V3[0][level].Value == 1)
                    {
                        if (V4[0][level].Value != 0) V4[0][level].Value = 0;
                    }
                }
            }
        }
    }
}
