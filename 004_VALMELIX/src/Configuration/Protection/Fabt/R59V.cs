/*
 * Defines two voltage setting groups that share one pattern. Each constructor builds per-level
 * activity flags and per-bus, per-level grids of latch flags, percentage thresholds and time
 * settings. It then registers the signal entries for every bus and level pair and initialises
 * variables and the signal tree. Whether a group can be switched on depends on the line-side VT
 * settings of the bus sections and on which Fabt or Abt variant the file data reports.
 * ValidateDependentVariables switches V0 off when that check fails. R59V adds a connection mode
 * per cell that gates its phase-specific entries, and a Legacy step that rewrites the second level
 * for older configurations.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Fabt
{
    /// <summary>
    /// Напряжение нулевой последовательности 
    /// Класс ячеек конфигурации уставок
    /// </summary>
    public class R59NV : VariableGroup
    {
        /// <summary>
        /// Активность
        /// </summary>
        public List<ParamBool> V1 = new List<ParamBool>();

        /// <summary>
        /// Блокировка
        /// </summary>
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();

        /// <summary>
        /// U0/Uvso
        /// </summary>
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();

        /// <summary>
        /// Уставка по времени
        /// </summary>
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();

        /// <summary>
        /// Конструктор класса ячеек конфигурации уставок
        /// </summary>
        /// <param name="fileData">Класс данных</param>
        public R59NV(FileData fileData) : base(fileData, Resources.R59NV, ProtectionEnum.P59NV, AutomaticTypeEnum.Rnm, Singleton.Instance.AppText.P59NShortText, true)
        {
            // Hidden whenever Config.ManyIFB is set, regardless of the bus section settings
            // checked in IsEnabled.
            IsAvailable = !mFileData.Config.ManyIFB;
            // V1 is indexed by level only and shared by all buses. V2, V5 and V7 are indexed
            // [bus][level], so the outer loop must add each bus list before the inner loop fills
            // it.
            for (int i = 0; i < LevelCount; i++)
            {
                V1.Add(new ParamBool(false, null)
                {
                    Title = mAppText.ActiveLevelText
                });
            }
            for (int i = 0; i < BusCount; i++)
            {
                V2.Add(new List<ParamBool>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                for (int j = 0; j < LevelCount; j++)
                {
                    V2[i].Add(new ParamBool(false, null)
                    {
                        Title = mAppText.LatchText
                    });
                    // The arguments are default 20, minimum 2 and maximum 200, the same
                    // default/min/max order R81LF passes for its frequency threshold.
                    V5[i].Add(new ParamDouble(20, 2, 200, UnitEnum.Percent, 1, 0, null)
                    {
                        Title = mAppText.UThresholdVsoText
                    });
                    // The delay defaults to 20000 within 0 to 100000 in the Time unit, and is
                    // identical for every bus and level.
                    V7[i].Add(new ParamDouble(20000, 0, 100000, UnitEnum.Time, 1, 0, null)
                    {
                        Title = mAppText.TimeSettingText
                    });
                }
            }

            // The parameter grids are complete before the signal entries are registered, and
            // InitTisTree runs last, after InitVariables.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    // Every bus and level pair gets six entries, with bus and level passed
                    // 1-based. Only the start and trip entries carry the matrix and record flags.
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, isMatrix: true, isRecord: true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, isMatrix: true, isRecord: true);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1, j + 1, 27);
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // The reset happens only when V0 is currently on and the bus configuration no longer
            // allows the group. A V0 that is already off is left untouched.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }
        }

        public override bool IsEnabled()
        {
            // For any of the four Fabt/Abt variants, only bus sections 0 and 1 must qualify. Every
            // other device needs sections 0, 1 and 2, so mBusSectionList must then hold at least
            // three entries.
            if (mFileData.IsFabt1 || mFileData.IsFabt2 || mFileData.IsAbt1 || mFileData.IsAbt2)
            {
                return IsEnabledLevelByCLVT(0) && IsEnabledLevelByCLVT(1);
            }
            else
            {
                return IsEnabledLevelByCLVT(0) && IsEnabledLevelByCLVT(1) && IsEnabledLevelByCLVT(2);
            }
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            // A section qualifies only if its line-side VT is enabled and its V0 measurement is
            // set to something other than None.
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_V0Measurement.Value != VoltageV0Enum.None;
        }
    }

    /// <summary>
    /// Напряжение прямой последовательности 
    /// Класс ячеек конфигурации уставок
    /// </summary>
    public class R59V : VariableGroup
    {
        /// <summary>
        /// Активность
        /// </summary>
        public List<ParamBool> V1 = new List<ParamBool>();

        /// <summary>
        /// Блокировка
        /// </summary>
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();

        /// <summary>
        /// Подключение
        /// </summary>
        public List<List<ParamEnum<VoltageModeEnum>>> V4 = new List<List<ParamEnum<VoltageModeEnum>>>();

        /// <summary>
        /// Uperv
        /// </summary>
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();

        /// <summary>
        /// Уставка по времени
        /// </summary>
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();

        /// <summary>
        /// Конструктор класса ячеек конфигурации уставок
        /// </summary>
        /// <param name="fileData">Класс данных</param>
        public R59V(FileData fileData) : base(fileData, Resources.R59V, ProtectionEnum.P59V, AutomaticTypeEnum.Rnm, Singleton.Instance.AppText.P59ShortText, true)
        {
            // Hidden under Config.ManyIFB, the same rule as R59NV.
            IsAvailable = !mFileData.Config.ManyIFB;
            for (int i = 0; i < LevelCount; i++)
            {
                V1.Add(new ParamBool(false, null)
                {
                    Title = mAppText.ActiveLevelText
                });
            }
            for (int i = 0; i < BusCount; i++)
            {
                V2.Add(new List<ParamBool>());
                V4.Add(new List<ParamEnum<VoltageModeEnum>>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                for (int j = 0; j < LevelCount; j++)
                {
                    V2[i].Add(new ParamBool(false, null)
                    {
                        Title = mAppText.LatchText
                    });
                    // The connection mode starts as Interphase, which keeps the phase-specific
                    // entries available until PositiveSeq is chosen.
                    V4[i].Add(new ParamEnum<VoltageModeEnum>(VoltageModeEnum.Interphase, null)
                    {
                        Title = mAppText.VoltageModeText
                    });
                    // The first level defaults to 90 % and every later level to 115 %, all within
                    // 50 to 150 %. For example, j = 1 gives 115.
                    V5[i].Add(new ParamDouble(j == 0 ? 90 : 115, 50, 150, UnitEnum.Percent, 1, 0, null)
                    {
                        Title = mAppText.UThresholdText
                    });
                    // The first level defaults to 10000 and later levels to 3000. These are the
                    // same values Legacy restores for level index 1.
                    V7[i].Add(new ParamDouble(j == 0 ? 10000 : 3000, 0, 100000, UnitEnum.Time, 1, 0, null)
                    {
                        Title = mAppText.TimeSettingText
                    });
                }
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, isMatrix: true, isRecord: true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, isMatrix: true, isRecord: true);
                    //TisPhase
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " AB/A"), i + 1, j + 1, 7, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " BC/B"), i + 1, j + 1, 8, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " CA/C"), i + 1, j + 1, 9, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " AB/A"), i + 1, j + 1, 10, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " BC/B"), i + 1, j + 1, 11, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " CA/C"), i + 1, j + 1, 12, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " AB/A"), i + 1, j + 1, 13, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " BC/B"), i + 1, j + 1, 14, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " CA/C"), i + 1, j + 1, 15, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1, j + 1, 27);
                }
            }
        }

        /// <summary>
        /// The bus and level indices are 0-based, as they index V4 directly. The result is false
        /// when the base IsEnableTis check fails or when the cell's mode is PositiveSeq, which has
        /// no per-phase signals.
        /// </summary>
        public bool IsEnableTisPhase(int bus, int level)
        {
            return IsEnableTis(bus, level) && V4[bus][level].Value != VoltageModeEnum.PositiveSeq;
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }
            // The connection mode of each cell is checked against the line-side VT of its own bus
            // i, even when V0 is off.
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    ValidateVoltageMode(V4[i][j], VoltageSourceEnum.CLVT, i, isResetEnable, errorList, resetList);
                }
            }
        }

        public override bool IsEnabled()
        {
            // Fabt1 and Abt1 use only bus 0, Fabt2 and Abt2 use buses 0 and 1, and any other
            // device needs all three.
            if (mFileData.IsFabt1 || mFileData.IsAbt1)
            {
                return IsEnabledLevelByCLVT(0);
            }
            else if (mFileData.IsFabt2 || mFileData.IsAbt2)
            {
                return IsEnabledLevelByCLVT(0) && IsEnabledLevelByCLVT(1);
            }
            else
            {
                return IsEnabledLevelByCLVT(0) && IsEnabledLevelByCLVT(1) && IsEnabledLevelByCLVT(2);
            }
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            // Unlike R59NV, only the line-side VT enable flag is checked, with no condition on the
            // V0 measurement.
            return mBusSectionList[bus].CLVT_Enable.Value;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Configurations saved before 1.13.0, such as 1.12.x, get level index 1 reset to the
            // constructor's defaults for later levels: inactive, no latch, Interphase, 115 and
            // 3000. This assumes LevelCount is at least 2.
            if (mFileData.Config.Version < new Version(1, 13, 0))
            {
                V1[1].Value = false;
                for (int i = 0; i < BusCount; i++)
                {
                    V2[i][1].Value = false;
                    V4[i][1].Value = VoltageModeEnum.Interphase;
                    V5[i][1].Value = 115;
                    V7[i][1].Value = 3000;
                }
            }
        }
    }
}
