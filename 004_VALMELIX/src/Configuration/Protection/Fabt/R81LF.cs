/*
 * Holds the settings of a frequency-based group with per-level activity flags and per-bus,
 * per-level grids. The grids cover latch, minimal voltage, rate blocking, frequency threshold,
 * rate, delay and VT source. The frequency threshold limits and default follow the nominal
 * frequency setting. UpdateMinMaxValues re-applies those limits, and ValidateDependentVariables
 * resets out-of-range thresholds to the default. Whether the group and each bus can be used
 * depends on the busbar and line-side VT settings, the Fabt variant, ManyIFB and Rnm.V0. Each
 * cell's VT source is validated against which of the two VTs is usable on its bus, both on
 * validation and when loading files older than 1.1.0.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Fabt
{
    /// <summary>
    /// Сниженеие частоты 
    /// Класс ячеек конфигурации уставок
    /// </summary>
    public class R81LF : VariableGroup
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
        /// Порог по напряжению прямой последовательности
        /// </summary>
        public List<List<ParamDouble>> V3 = new List<List<ParamDouble>>();

        /// <summary>
        /// Блокировка взависимости от скорости снижения
        /// </summary>
        public List<List<ParamBool>> V4 = new List<List<ParamBool>>();

        /// <summary>
        /// Порог по частоте
        /// </summary>
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();

        /// <summary>
        /// Any frequency other than _50Hz falls into the 55 to 60 band, so the minimum is 45 for 50
        /// Hz and 55 otherwise.
        /// </summary>
        public int V5min(FrequencyEnum frequency)
        {
            return frequency == FrequencyEnum._50Hz ? 45 : 55;
        }
        public int V5max(FrequencyEnum frequency)
        {
            return frequency == FrequencyEnum._50Hz ? 50 : 60;
        }
        /// <summary>
        /// The default always equals the minimum. For example, 50 Hz gives a default of 45 within
        /// 45 to 50.
        /// </summary>
        public int V5default(FrequencyEnum frequency)
        {
            return frequency == FrequencyEnum._50Hz ? 45 : 55;
        }

        /// <summary>
        /// Скорость снижения
        /// </summary>
        public List<List<ParamDouble>> V6 = new List<List<ParamDouble>>();

        /// <summary>
        /// Уставка по времени
        /// </summary>
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();

        /// <summary>
        /// Вход для поиска напряжения шины и минимального напряжения
        /// </summary>
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();


        /// <summary>
        /// Конструктор класса ячеек конфигурации уставок
        /// </summary>
        /// <param name="fileData">Класс данных</param>
        public R81LF(FileData fileData) : base(fileData, Resources.R81LF, ProtectionEnum.P81LF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P81LShortText, true)
        {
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
                V3.Add(new List<ParamDouble>());
                V4.Add(new List<ParamBool>());
                V5.Add(new List<ParamDouble>());
                V6.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                for (int j = 0; j < LevelCount; j++)
                {
                    // This is read for every cell but is the same single setting each time, so all
                    // cells share one band.
                    var freq = mFileData.Settings.Frequency.Value;
                    V2[i].Add(new ParamBool(false, null)
                    {
                        Title = mAppText.LatchText
                    });
                    // Defaults to 20 % within 20 to 90 %, so the default sits at the lower limit.
                    V3[i].Add(new ParamDouble(20, 20, 90, UnitEnum.Percent, 1, 0, null)
                    {
                        Title = mAppText.MinimalVoltageText
                    });
                    V4[i].Add(new ParamBool(false, null)
                    {
                        Title = mAppText.BlockSpeedChangeText
                    });
                    V5[i].Add(new ParamDouble(V5default(freq), V5min(freq), V5max(freq), UnitEnum.Frequency, 0.01, 0, null)
                    {
                        Title = mAppText.FrequencyThresholdText
                    });
                    V6[i].Add(new ParamDouble(5, 1, 15, UnitEnum.FrequencySecond, 1, 0, null)
                    {
                        Title = mAppText.SettingSpeedChangeText
                    });
                    V7[i].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, null)
                    {
                        Title = mAppText.TimeSettingText
                    });
                    // The source starts as the busbar VT when that bus section has it enabled,
                    // otherwise as the line-side VT. This reads Settings.BusSectionList directly,
                    // not mBusSectionList.
                    V14[i].Add(new ParamEnum<VoltageSourceEnum>(mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT, null)
                    {
                        Title = mAppText.SelectVtText
                    });
                }
            }

            // The grids must be complete before the signal entries and the tree are built.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <summary>
        /// Формирует список ТИС
        /// </summary>
        protected override void SetSupportedCulture()
        {
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    // Every bus and level pair gets the same six entries as the voltage groups,
                    // with 1-based bus and level numbers.
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, isMatrix: true, isRecord: true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, isMatrix: true, isRecord: true);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1, j + 1, 27);
                }
            }
        }

        /// <summary>
        /// Обновляет дипазоны частот для соответсвующего диапазону частот
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            // Only the limits change here, and existing values are not moved. A threshold left
            // outside the new band is corrected later in ValidateDependentVariables.
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    var freq = mFileData.Settings.Frequency.Value;
                    V5[i][j].ValueMin = V5min(freq);
                    V5[i][j].ValueMax = V5max(freq);
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    // Cells are checked against their current limits. For example, a value of 48
                    // after switching to a non-50 Hz band (55 to 60) fails the check and is reset
                    // to the default 55.
                    if (V5[i][j].Value < V5[i][j].ValueMin || V5[i][j].Value > V5[i][j].ValueMax)
                    {
                        // The default comes from the current frequency setting, so it always lies
                        // inside the limits set by UpdateMinMaxValues for that frequency.
                        V5[i][j].Reset(V5default(mFileData.Settings.Frequency.Value), isResetEnable, errorList, resetList);
                    }

                    //Вход для Umntmax для группы уставок ЧСН с фиксированным значением "Источник свободен" при блокировке СШ
                    ValidateVoltageSource(V14[i][j],
                                            IsEnabledLevelByBBVT(i),
                                            IsEnabledLevelByCLVT(i),
                                            isResetEnable, errorList, resetList);
                }
            }
        }

        public override bool IsEnabled()
        {
            // Fabt1 passes with a usable busbar VT on bus 0, or with usable line-side VTs on both
            // buses 0 and 1. Fabt2 needs buses 0 and 1 each usable through either VT. Any other
            // device needs buses 0, 1 and 2.
            if (mFileData.IsFabt1)
            {
                return (IsEnabledLevelByBBVT(0) || (IsEnabledLevelByCLVT(0) && IsEnabledLevelByCLVT(1)));
            }
            else if (mFileData.IsFabt2)
            {
                return (IsEnabledLevel(0) && IsEnabledLevel(1));
            }
            return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);
        }

        public override bool IsEnabledBus(int bus)
        {
            // Every bus is usable on non-Fabt1 devices. On Fabt1, bus 0 is always usable, and bus
            // 1 only when Rnm.V0 is off and bus 0 has a usable line-side VT. Any higher bus is
            // excluded, because && binds tighter than ||.
            return !mFileData.IsFabt1 || (bus == 0 || bus == 1 && !mFileData.Rnm.V0.Value && IsEnabledLevelByCLVT(0));
        }

        public bool IsEnabledLevel(int bus)
        {
            return IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);
        }

        public bool IsEnabledLevelByBBVT(int bus)
        {
            // A busbar VT counts only if it is enabled and its scheme is not _Ul.
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            // The line-side VT additionally counts as unusable whenever Config.ManyIFB is set.
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul
                && !mFileData.Config.ManyIFB;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Files older than 1.1.0 lack the VT source setting, so each cell is revalidated with
            // reset enabled and no reset list collected.
            if (mFileData.Config.Version < new Version(1, 1, 0))
            {
                //Добавлены Вход для Umntmax для 81 РИО, вкладка 'ЧСН' 
                for (int i = 0; i < BusCount; i++)
                {
                    for (int j = 0; j < LevelCount; j++)
                    {
                        // On Fabt1, bus 0 is forced to the busbar VT before validation, which may
                        // then switch it back if that VT is not usable.
                        if (mFileData.IsFabt1 && i == 0)
                        {
                            V14[i][j].Value = VoltageSourceEnum.BBVT;
                        }
                        ValidateVoltageSource(V14[i][j],
                                               IsEnabledLevelByBBVT(i),
                                               IsEnabledLevelByCLVT(i),
                                               true, errorList, null);
                    }
                }
            }
        }
    }
}
