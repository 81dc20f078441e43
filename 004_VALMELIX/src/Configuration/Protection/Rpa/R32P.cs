/*
 * Defines the configuration of one protection function of the Rpa automatic type. Its settings are
 * held in nested lists indexed by bus, then level, then for some settings by group. The class
 * registers its signal entries, decides whether the function can be enabled from the bus section
 * current and voltage transformer settings, and corrects the voltage source choice when those
 * settings change or when an older configuration is loaded. The constructor fills every list
 * before calling SetSupportedCulture, InitVariables and InitTisTree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R32P : VariableGroup
    {
        #region Variable

        /// <summary>
        /// Активный уровень
        /// </summary>
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();

        /// <summary>
        /// Защелка
        /// </summary>
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();

        /// <summary>
        /// Uср.от
        /// </summary>
        public List<List<List<ParamDouble>>> V3 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// Тип торможения
        /// </summary>
        public List<List<List<ParamInt>>> V4 = new List<List<List<ParamInt>>>();

        /// <summary>
        /// Iн.торм
        /// </summary>
        public List<List<List<ParamDouble>>> V5 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// t
        /// </summary>
        public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// Кв.
        /// </summary>
        public List<List<List<ParamDouble>>> V9 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// tв
        /// </summary>
        public List<List<List<ParamDouble>>> V11 = new List<List<List<ParamDouble>>>();

        /// <summary>
        /// Выбор ТН срабатывания защиты
        /// </summary>
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();

        /// <summary>
        /// Общее АПВ при внешнем автоматическом отключении
        /// </summary>
        public List<List<ParamBool>> V27 = new List<List<ParamBool>>();

        #endregion

        
        /// <summary>
        /// Builds each table as [bus][level] or [bus][level][group], sized by BusCount, LevelCount
        /// and GroupCount from the base class. It then runs the three setup calls in the order
        /// shown.
        /// </summary>
        public R32P(FileData fileData) : base(fileData,Resources.R32P,ProtectionEnum.P32P,AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P32PShortText, true)
        {
            for (var i = 0; i < BusCount; i++)
            {
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V3.Add(new List<List<ParamDouble>>());
                V4.Add(new List<List<ParamInt>>());
                V5.Add(new List<List<ParamDouble>>());
                V7.Add(new List<List<ParamDouble>>());
                V9.Add(new List<List<ParamDouble>>());
                V11.Add(new List<List<ParamDouble>>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                V27.Add(new List<ParamBool>());

                for (var j = 0; j < LevelCount; j++)
                {
                    V1[i].Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                    V2[i].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V3[i].Add(new List<ParamDouble>());
                    V4[i].Add(new List<ParamInt>());
                    V5[i].Add(new List<ParamDouble>());
                    V7[i].Add(new List<ParamDouble>());
                    V9[i].Add(new List<ParamDouble>());
                    V11[i].Add(new List<ParamDouble>());
                    // The default source depends on the bus section's BBVT_Enable at construction
                    // time. If it is set, the default is BBVT; otherwise it is CLVT. This line
                    // requires BusSectionList to have at least BusCount entries.
                    V14[i].Add(new ParamEnum<VoltageSourceEnum>(mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT) { Title = mAppText.SelectVtText });


                    for (var l = 0; l < GroupCount; l++)
                    {
                        // Each group gets its own default, range and step. For example, the
                        // default of 3 lies within 0 to 100 percent with a step of 0.1.
                        V3[i][j].Add(new ParamDouble(3, 0, 100, UnitEnum.Percent, 0.1));
                        V4[i][j].Add(new ParamInt(0, 0, 1, UnitEnum.None, 1));
                        V5[i][j].Add(new ParamDouble(400, 0, 50000, UnitEnum.ActivePower, 0.1));
                        V7[i][j].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1));
                        // The default of 0.935 lies within the range 0.8 to 1, with a step of
                        // 0.001.
                        V9[i][j].Add(new ParamDouble(0.935, 0.8, 1, UnitEnum.None, 0.001) { Title = mAppText.ReturnCoefficientText });
                        V11[i][j].Add(new ParamDouble(0, 0, 10000, UnitEnum.Time, 1) { Title = mAppText.TimeOfReturnText });
                    }

                    V27[i].Add(new ParamBool(true) { Title = mAppText.EmergencySwitchOffText });
                }
            }

            SetSupportedCulture();
            InitVariables();

            InitTisTree();
        }
        
        protected override void SetSupportedCulture()
        {
            // Bus and level 0,0 mark the two entries that are common to the whole function. Their
            // enabled state comes from IsEnableTisCommon.
            AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0,0, 4, IsEnableTisCommon);
            AddTis(string.Format(mAppText.TisNameBlockByCTS, TisName), 0,0, 58, IsEnableTisCommon);
            for (int i = 0; i < BusCount; i++)
            for (int j = 0; j < LevelCount; j++)
            {
                // Per-level entries use 1-based indices, so i = 0 and j = 1 are registered as bus
                // 1, level 2.
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1,j + 1, 1);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1,j + 1, 2);
                AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1,j + 1, 3, null, true, true);
                AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1,j + 1, 4, null, true, true);
                AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1,j + 1, 27);
            }


        }

       
        /// <summary>
        /// The bus and level arguments are ignored. Every common entry follows V0.Value.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // V0 is reset to false, through the error and reset lists, when it is on but no bus
            // can support the function.
            if(V0.Value && !IsEnabled())
                V0.Reset(false, isResetEnable, errorList, resetList);
            
            for (int i = 0; i < BusCount; i++)
            for (int j = 0; j < LevelCount; j++)
            {
                // Each level's source choice is checked against the sources that its bus can
                // actually use.
                ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), isResetEnable,errorList,resetList);
            }

            
        }

        public override bool IsEnabled()
        {
            // For IsRpa1 or IsRpa3 only bus 0 is considered. Otherwise, bus 0 or bus 1 is enough.
            // For example, a configuration where only bus 1 qualifies is enabled unless IsRpa1 or
            // IsRpa3 is set.
            if (mFileData.IsRpa1 || mFileData.IsRpa3)
                return IsEnabledLevel(0);
            else
                return IsEnabledLevel(0) || IsEnabledLevel(1);
        }

        /// <summary>
        /// The argument is a bus index. The bus needs CT_Enable plus at least one usable voltage
        /// source.
        /// </summary>
        public bool IsEnabledLevel(int bus)
        {
            return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus)); 
        }

        public bool IsEnabledLevelByBBVT(int bus)
        {
            // A source is usable only when it is enabled and its scheme is not _Ul.
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul; 
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul; 
        }

        /// <summary>
        /// Runs only for configurations whose version is below Constants.CurrentConfigVersion.
        /// Current files return at once.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version >= Constants.CurrentConfigVersion)
                return;

            for (int i = 0; i < BusCount; i++)
            for (int j = 0; j < LevelCount; j++)
            {
                // Resetting is always allowed here, and no reset list is passed, so only errorList
                // collects messages.
                ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), true, errorList, null);
            }
        }
    }
}
