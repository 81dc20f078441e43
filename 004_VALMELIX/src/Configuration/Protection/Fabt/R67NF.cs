using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System;
using System.Collections.Generic;

/********************************************
 * Защита 67NF (ФАБТ)
 * Направленная защита от замыканий на землю
********************************************/
namespace VALMELIX.Configuration.Protection.Fabt
{
    public class R67NF : VariableGroup
    {
        /***************Variable in Data Base***************/

        /// <summary>
        /// Минимальный угол зоны срабатывания
        /// </summary>
        public int AngleZoneMin = 10;

        /// <summary>
        /// Срабатывание ОВ-Вкл/Откл
        /// </summary>
        public List<List<ParamBool>> V1 = new();

        /// <summary>
        /// Самоблокировка срабатывания-Вкл/Откл
        /// </summary>
        public List<List<ParamBool>> V2 = new();

        /// <summary>
        /// Алгоритм работы
        /// </summary>
        public List<List<ParamInt>> V3 = new();

        /// <summary>
        /// Кривая срабатывания
        /// </summary>
        public List<List<List<ParamInt>>> V4 = new();

        /// <summary>
        ///  Порог по току нулевой последовательности (габарит для кривой)
        /// </summary>
        public List<List<List<ParamDouble>>> V5 = new();

        /// <summary>
        ///  Определенная выдержка времени
        /// </summary>
        public List<List<List<ParamDouble>>> V7 = new();

        /// <summary>
        /// Измеряемый ТТНП
        /// </summary>
        public List<List<ParamInt>> V9 = new();

        /// <summary>
        ///  Угол отсчета (Угол максимальной чувствительности МБТ)(относительно направления взаимно перпендикулярного вектору U0)
        /// </summary>
        public List<List<List<ParamDouble>>> V11 = new();

        /// <summary>
        /// Участвует в ЛЗШ КЗ на землю/фидер
        /// </summary>
        public List<List<List<ParamInt>>> V12 = new();

        /// <summary>
        /// Выбор источника напряжения
        /// </summary>
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new();

        /// <summary>
        ///  Выдержка времени в зону 2
        /// </summary>
        public List<List<List<ParamDouble>>> V18 = new();

        /// <summary>
        ///  Провод с ВЛ
        /// </summary>
        public List<List<List<ParamInt>>> V21 = new();

        /// <summary>
        /// Время возврата
        /// </summary>
        public List<List<List<ParamDouble>>> V22 = new();

        /// <summary>
        /// Нижний порог зоны действия защиты, град
        /// </summary>
        public List<List<List<ParamDouble>>> V24 = new();

        /// <summary>
        /// Верхний порог зоны действия защиты, град
        /// </summary>
        public List<List<List<ParamDouble>>> V25 = new();

        /// <summary>
        /// Порог срабатывания напряжением U0 защиты с зависимой пусковой характеристикой
        /// </summary>
        public List<List<List<ParamDouble>>> V26 = new();

        /// <summary>
        /// Блокировать при замыкании в сети 0,4 кВ
        /// </summary>
        public List<List<List<ParamBool>>> V29 = new();

        /***************End Variable in Data Base***************/

        /// <summary>
        /// Максимальное значение срабатывания по нулевой последовательности
        /// </summary>
        /// <param name="Inom">Номинальный вторичный ток</param>
        /// <returns>
        /// Максимальное значение срабатывания по нулевой последовательности
        /// </returns>
        public double V5max(double Inom) => 25 * Inom;

        public R67NF(FileData fileData) : base(fileData, Resources.R67NF, ProtectionEnum.P67NF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P67NShortText, true)
        {
            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                V1.Add(new());
                V2.Add(new());
                V3.Add(new());
                V4.Add(new());
                V5.Add(new());
                V7.Add(new());
                V9.Add(new());
                V11.Add(new());
                V29.Add(new());

                V12.Add(new());
                V14.Add(new());
                V18.Add(new());
                V21.Add(new());
                V22.Add(new());
                V24.Add(new());
                V25.Add(new());
                V26.Add(new());

                for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                {
                    //Level
                    V1[busIndex].Add(new(false) { Title = mAppText.ActiveLevelText });
                    V2[busIndex].Add(new(false) { Title = mAppText.LatchText });
                    V3[busIndex].Add(new(1, 0, 2));
                    V4[busIndex].Add(new());

                    V5[busIndex].Add(new());
                    V7[busIndex].Add(new());
                    V9[busIndex].Add(new(!mBusSectionList[busIndex].ZSCT_Enable.Value ? 0 : 1, 0, 1) { Title = mAppText.MeasuringI0Text });
                    V11[busIndex].Add(new());
                    V29[busIndex].Add(new());

                    V12[busIndex].Add(new());
                    V14[busIndex].Add(new((VoltageSourceEnum)(mFileData.Settings.BusSectionList[busIndex].BBVT_Enable.Value ? 0 : 1)) { Title = mAppText.SelectVtText });
                    V18[busIndex].Add(new());
                    V21[busIndex].Add(new());
                    V22[busIndex].Add(new());
                    V24[busIndex].Add(new());
                    V25[busIndex].Add(new());
                    V26[busIndex].Add(new());

                    double Inom = V9[busIndex][levelIndex].Value == 0 ? mBusSectionList[busIndex].CT_Primary.Value : mBusSectionList[busIndex].ZSCT_Primary.Value;

                    for (int groupIndex = 0; groupIndex < GroupCount; groupIndex++)
                    {
                        V4[busIndex][levelIndex].Add(new(0, 0, 13) { Title = mAppText.MalfunctionCurveText });
                        V5[busIndex][levelIndex].Add(new(10, 0.1, V5max(Inom), UnitEnum.Current, 0.1, 0) { Title = mAppText.CurrentZeroSeqThresholdText });
                        V7[busIndex][levelIndex].Add(new(50, 0, 100000, UnitEnum.Time));
                        V11[busIndex][levelIndex].Add(new(0, -90, 90, UnitEnum.Degree));
                        V12[busIndex][levelIndex].Add(new(0, 0, 1));

                        V21[busIndex][levelIndex].Add(new(2, 0, 3));
                        V18[busIndex][levelIndex].Add(new(200, 0, 10000, UnitEnum.Time));
                        V22[busIndex][levelIndex].Add(new(0, 0, 10000, UnitEnum.Time) { Title = mAppText.TimeOfReturnText });
                        V24[busIndex][levelIndex].Add(new(190, 0, 360, UnitEnum.Degree));
                        V25[busIndex][levelIndex].Add(new(350, 0, 360, UnitEnum.Degree));
                        V26[busIndex][levelIndex].Add(new(2, 2, 80, UnitEnum.Percent) { Title = mAppText.UThresholdVsoText });
                        V29[busIndex][levelIndex].Add(new(false));
                    }
                }
            }
            SetSupportedCulture();
            // All Variables should be added above!!!
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), busIndex + 1, levelIndex + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), busIndex + 1, levelIndex + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), busIndex + 1, levelIndex + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), busIndex + 1, levelIndex + 1, 3, null, true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), busIndex + 1, levelIndex + 1, 4, null, true, true);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), busIndex + 1, levelIndex + 1, 27);
                    AddTis(string.Format(mAppText.TisNameTripWithoutDirection, TisName), busIndex + 1, levelIndex + 1, 31);
                    AddTis(string.Format(mAppText.TisNameTripReverseZone, TisName), busIndex + 1, levelIndex + 1, 32);
                    AddTis(string.Format(mAppText.TisNameStartDirection, TisName), busIndex + 1, levelIndex + 1, 33, null, false, true);
                    AddTis(string.Format(mAppText.TisNameStartWithoutDirection, TisName), busIndex + 1, levelIndex + 1, 34);
                    AddTis(string.Format(mAppText.TisNameTrip08Is, TisName), busIndex + 1, levelIndex + 1, 35);
                    AddTis(string.Format(mAppText.TisNameTripWithoutDirectionByCurrent, TisName), busIndex + 1, levelIndex + 1, 36);
                    AddTis(string.Format(mAppText.TisNameTripWithoutDirectionByVoltage, TisName), busIndex + 1, levelIndex + 1, 37);
                    AddTis(string.Format(mAppText.TisNameBlockByCTS, TisName), busIndex + 1, levelIndex + 1, 58);
                }
            }
        }

        /// <summary>
        /// Запрет использования уставок для конкретной защиты
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level) => V0.Value;

        public override void UpdateMinMaxValues()
        {
            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                {
                    double Inom = V9[busIndex][levelIndex].Value == 0 ? mBusSectionList[busIndex].CT_Primary.Value : mBusSectionList[busIndex].ZSCT_Primary.Value;

                    for (int groupIndex = 0; groupIndex < GroupCount; groupIndex++)
                    {
                        V5[busIndex][levelIndex][groupIndex].ValueMax = V5max(Inom);
                    }
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled()) V0.Reset(false, isResetEnable, errorList, resetList);

            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                {
                    // Level
                    if (V1[busIndex][levelIndex].Value && !IsEnabledLevel(busIndex)) V1[busIndex][levelIndex].Reset(false, isResetEnable, errorList, resetList);
                    if ((V9[busIndex][levelIndex].Value == 0) && mBusSectionList[busIndex].ZSCT_Enable.Value && ((mBusSectionList[busIndex].CT_Scheme.Value != CtSchemeEnum._3) || (!mBusSectionList[busIndex].CT_Enable.Value) || (V3[busIndex][levelIndex].Value == 0) || (V3[busIndex][levelIndex].Value == 2))) V9[busIndex][levelIndex].Reset(1, isResetEnable, errorList, resetList);
                    if ((V9[busIndex][levelIndex].Value == 1) && (!mBusSectionList[busIndex].ZSCT_Enable.Value) && (mBusSectionList[busIndex].CT_Scheme.Value == CtSchemeEnum._3) && mBusSectionList[busIndex].CT_Enable.Value) V9[busIndex][levelIndex].Reset(0, isResetEnable, errorList, resetList);
                    double Inom = V9[busIndex][levelIndex].Value == 0 ? mBusSectionList[busIndex].CT_Primary.Value : mBusSectionList[busIndex].ZSCT_Primary.Value;

                    ValidateVoltageSource(V14[busIndex][levelIndex], IsEnabledLevelByBBVT(busIndex), IsEnabledLevelByCLVT(busIndex), isResetEnable, errorList, resetList);

                    for (int groupIndex = 0; groupIndex < GroupCount; groupIndex++)
                    {
                        // Level
                        if (V5[busIndex][levelIndex][groupIndex].Value < V5[busIndex][levelIndex][groupIndex].ValueMin || V5[busIndex][levelIndex][groupIndex].Value > V5max(Inom))
                            V5[busIndex][levelIndex][groupIndex].Reset(Inom, isResetEnable, errorList, resetList);
                    }
                }
            }
        }

        /// <summary>
        /// Защита включена и разрешена хотя бы для одного уровня
        /// </summary>
        /// <returns>
        /// true - для текущего конфигурационного файла защита включена
        /// </returns>
        public override bool IsEnabled()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                if (IsEnabledLevel(bus))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Уровень включен и разрешена хотя бы одна группа
        /// </summary>
        /// <returns>
        /// true - уровень активен и разрешено измерение ТНП либо ТТНП
        /// </returns>
        public bool IsEnabledLevel(int bus)
        {
            return (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus)) && ((mBusSectionList[bus].CT_Enable.Value && mBusSectionList[bus].CT_Scheme.Value == CtSchemeEnum._3) || mBusSectionList[bus].ZSCT_Enable.Value);
        }

        /// <summary>
        /// Уровень включен и разрешено измерения ТНН от ШСВ
        /// </summary>
        /// <returns>
        /// true - уровень активен и разрешене измерение ТНП
        /// </returns>
        public bool IsEnabledLevelByBBVT(int bus)
        {
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_V0Measurement.Value != VoltageV0Enum.None;
        }

        /// <summary>
        /// Уровень включен и разрешено измерения ТНН от ТТ
        /// </summary>
        /// <returns>
        /// true - уровень активен и разрешене измерение ТНП
        /// </returns>
        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_V0Measurement.Value != VoltageV0Enum.None;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                for (int busIndex = 0; busIndex < BusCount; busIndex++)
                {
                    for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                    {
                        if ((V9[busIndex][levelIndex].Value == 0) && mBusSectionList[busIndex].ZSCT_Enable.Value && ((mBusSectionList[busIndex].CT_Scheme.Value == default(CtSchemeEnum)) || (V3[busIndex][levelIndex].Value == 0) || (V3[busIndex][levelIndex].Value == 2))) V9[busIndex][levelIndex].Value = 1;
                        ValidateVoltageSource(V14[busIndex][levelIndex], IsEnabledLevelByBBVT(busIndex), IsEnabledLevelByCLVT(busIndex), true, errorList, null);

                        for (int groupIndex = 0; groupIndex < GroupCount; groupIndex++)
                        {
                            V11[busIndex][levelIndex][groupIndex].Value = (int)Utils.Angle2range90_90(V11[busIndex][levelIndex][groupIndex].Value);
                        }
                    }
                }
            }
        }
    }
}
