/*
 * Builds and maintains a group of protection settings held as nested lists indexed by bus section,
 * then level, then group, sized from BusCount, LevelCount and GroupCount. The constructor fills
 * every list with default parameters, registers telemetry entries through SetSupportedCulture, and
 * then calls InitVariables and InitTisTree. Whether the group is available depends on the
 * bus-section current and voltage transformer settings. ValidateDependentVariables and Legacy both
 * turn V0 off when IsEnabled fails and recheck each voltage source choice, and Legacy also makes R
 * and X values non-negative in files older than 1.0.0.
 */
using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R40 : VariableGroup
    {
        #region Variable
        
        /// <summary>
        /// Полная мощность КЗ
        /// </summary>
        public ParamDouble V16;

        /// <summary>
        /// U(lin нагрузки).
        /// </summary>
        public ParamDouble V18;

        /// <summary>
        /// K пуска от
        /// </summary>
        public List<ParamDouble> V13 = new List<ParamDouble>();

        /// <summary>
        /// K пуска на
        /// </summary>
        public ParamDouble V20;
        
        /// <summary>
        /// K возврта пуска от
        /// </summary>
        public List<ParamDouble> V23 = new List<ParamDouble>();

        /// <summary>
        /// K возврта пуска на
        /// </summary>
        public ParamDouble V21;

        /// <summary>
        /// Активный уровень
        /// </summary>
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();

        /// <summary>
        /// Защелка
        /// </summary>
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();

        /// <summary>
        /// R
        /// </summary>
        public List<List<List<ParamDouble>>> V3 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// X
        /// </summary>
        public List<List<List<ParamDouble>>> V5 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// t
        /// </summary>
        public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// Б
        /// </summary>
        public List<List<List<ParamDouble>>> V9 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// tв
        /// </summary>
        public List<List<List<ParamDouble>>> V11 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// Выбор источника напряжения для защиты
        /// </summary>
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();

        /// <summary>
        /// Общее АПВ при внешнем автоматическом отключении
        /// </summary>
        public List<List<ParamBool>> V27 = new List<List<ParamBool>>();

        /// <summary>
        /// От темп сигнализации
        /// </summary>
        public List<List<ParamInt>> V30 = new List<List<ParamInt>>();

        #endregion

        
        /// <summary>
        /// The lists must be fully populated before InitVariables and InitTisTree run, so all
        /// allocation happens first in this constructor.
        /// </summary>
        public R40(FileData fileData) : base(fileData, Resources.R40, ProtectionEnum.P40, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P40ShortText, true)
        {

            V16 = new ParamDouble(400, 0.1, 50000, UnitEnum.FullPower, 0.1);
            V18 = new ParamDouble(6000, 1, 40000, UnitEnum.Voltage, 1);
            // The start and return coefficients on this side are indexed by level only and shared
            // by every bus section.
            for (var j = 0; j < LevelCount; j++)
            {
                V13.Add(new ParamDouble(10, 1, 100, UnitEnum.Percent, 1));
                V23.Add(new ParamDouble(2, 1, 100, UnitEnum.Percent, 1));
            }

            V20 = new ParamDouble(200, 1, 1000, UnitEnum.Percent, 1);
            V21 = new ParamDouble(20, 1, 1000, UnitEnum.Percent, 1);

            // Each outer list gets one entry per bus, each of those one entry per level, and R, X,
            // t, Б and tв get a third level per group; with 2 buses, 3 levels and 4 groups, V3
            // holds 24 values.
            for (var i = 0; i < BusCount; i++)
            {
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V27.Add(new List<ParamBool>());
                V30.Add(new List<ParamInt>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                V3.Add(new List<List<ParamDouble>>());
                V5.Add(new List<List<ParamDouble>>());
                V7.Add(new List<List<ParamDouble>>());
                V9.Add(new List<List<ParamDouble>>());
                V11.Add(new List<List<ParamDouble>>());

                for (var j = 0; j < LevelCount; j++)
                {
                    V1[i].Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                    V2[i].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V27[i].Add(new ParamBool(true));
                    V30[i].Add(new ParamInt(0, 0, 1, UnitEnum.None, 1));
                    // The default source is chosen once, at construction: BBVT when the section's
                    // BBVT is enabled, otherwise CLVT. Later changes to the section are handled by
                    // ValidateVoltageSource during validation.
                    V14[i].Add(new ParamEnum<VoltageSourceEnum>(mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT){Title = mAppText.SelectVtText});

                    V3[i].Add(new List<ParamDouble>());
                    V5[i].Add(new List<ParamDouble>());
                    V7[i].Add(new List<ParamDouble>());
                    V9[i].Add(new List<ParamDouble>());
                    V11[i].Add(new List<ParamDouble>());


                    for (var l = 0; l < GroupCount; l++)
                    {
                        V3[i][j].Add(new ParamDouble(2, 0, 10000, UnitEnum.Resistance, 0.001));
                        V5[i][j].Add(new ParamDouble(20, 0, 10000, UnitEnum.Resistance, 0.001));
                        V7[i][j].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1));
                        V9[i][j].Add(new ParamDouble(1.05, 1, 1.2, UnitEnum.None, 0.001));
                        V11[i][j].Add(new ParamDouble(0, 0, 10000, UnitEnum.Time, 1) { Title = mAppText.TimeOfReturnText });
                    }
                }
            }
           

            // Despite its name, this override registers the group's telemetry entries, so it has
            // to run before InitTisTree builds the tree from them.
            SetSupportedCulture();
            InitVariables();

            InitTisTree();
        }

        
        protected override void SetSupportedCulture()
        {
            // The two common entries use bus 0 and level 0 and are enabled only through
            // IsEnableTisCommon, so they follow V0 rather than any single bus or level.
            AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0,0, 4, IsEnableTisCommon);
            AddTis(string.Format(mAppText.TisNameBlockByCTS, TisName),  0,0, 58, IsEnableTisCommon);
            for (int i = 0; i < BusCount; i++)
            for (int j = 0; j < LevelCount; j++)
            {
                // Bus and level numbers are passed one-based, so bus index 0 and level index 0 are
                // registered as 1 and 1, which keeps them distinct from the common entries at 0,0.
                // With 2 buses and 3 levels, this loop adds 36 entries, for 38 in total.
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1,j + 1, 1);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1,j + 1, 2);
                AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1,j + 1, 3, null, true, true);
                AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1,j + 1, 4, null, true, true);
                AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1,j + 1, 27);
            }
        }
        
        /// <summary>
        /// The bus and level arguments are ignored; the signature only matches the delegate that
        /// AddTis expects.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // V0 is reset only when it is on and the group has become unavailable, so a group that
            // is already off is never touched or reported.
            if(V0.Value && !IsEnabled())
                V0.Reset(false, isResetEnable, errorList, resetList);
            
            for (var i = 0; i < BusCount; i++)
            for (var j = 0; j < LevelCount; j++)
            {
                // Each level's source is checked against the VT types that are usable on its own
                // bus section.
                ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), isResetEnable, errorList, resetList);
            }

           
        }

        public override bool IsEnabled()
        {
            // Only bus section 0 decides availability for the whole group, so V0 is reset whenever
            // that section lacks a CT or a usable VT, even if other sections qualify.
            return IsEnabledLevel(0);
        }

        public bool IsEnabledLevel(int bus)
        {
            // The section needs an enabled CT and at least one usable VT. For example, a section
            // with its CT on, BBVT off and CLVT on with a scheme other than _Ul counts as enabled.
            return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus)); 
        }

        public bool IsEnabledLevelByBBVT(int bus)
        {
            // A VT wired in the _Ul scheme is treated as unusable even when it is enabled.
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul; 
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul; 
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // These conversions apply only to configurations saved with a version below 1.0.0;
            // newer files are left unchanged.
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                if (!IsEnabled())
                    V0.Value = false;
                

                for (int i = 0; i < BusCount; i++)
                for (int j = 0; j < LevelCount; j++)
                {
                    // Resetting is forced on here and no reset list is passed, so changes to a
                    // voltage source appear only in errorList.
                    ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), true,errorList, null);
                    for (int k = 0; k < GroupCount; k++)
                    {
                        // R and X are stored as magnitudes, so a value of -2.5 from an older file
                        // becomes 2.5.
                        V3[i][j][k].Value = Math.Abs(V3[i][j][k].Value);
                        V5[i][j][k].Value = Math.Abs(V5[i][j][k].Value);
                    }
                }
            }
        }
    }
}
