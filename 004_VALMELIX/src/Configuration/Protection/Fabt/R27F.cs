using System;
using System.Collections.Generic;
using System.Linq;
using VALMELIX.Helpers;
using IniParser.Model;

namespace VALMELIX.Configuration.Protection.Fabt
{
    public class R27F : VariableGroup
    {
        /// <summary>
        /// Адаптивная защита от потери питания (ведущая: 59F повторяет V11)
        /// </summary>
        public ParamBool V11;

        /// <summary>
        /// Активность ступеней
        /// </summary>
        public List<ParamBool> V1 = new List<ParamBool>();

        /// <summary>
        /// Фиксация/квитирование срабатывания
        /// </summary>
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();

        /// <summary>
        /// Функция контроля напряжения
        /// </summary>
        public List<List<ParamEnum<VoltageModeEnum>>> V4 = new List<List<ParamEnum<VoltageModeEnum>>>();

        /// <summary>
        /// Уставка по напряжению
        /// </summary>
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();

        /// <summary>
        /// Уставка по выдержке времени срабатывания
        /// </summary>
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();

        /// <summary>
        /// Выбор БНТ
        /// </summary>
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="fileData">Данные о ВАФБТ</param>
        public R27F(FileData fileData) : base(fileData, Properties.Resources.R27SF, ProtectionEnum.P27F, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P27ShortText, true)
        {
            V11 = new ParamBool(false, "") { Title = mAppText.AdaptivityText };

            for (int g = 0; g < LevelCount; g++)
                V1.Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });

            for (int bus = 0; bus < BusCount; bus++)
            {
                V2.Add(new List<ParamBool>());
                V4.Add(new List<ParamEnum<VoltageModeEnum>>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                for (int g = 0; g < LevelCount; g++)
                {
                    V2[bus].Add(new ParamBool(false, "") { Title = mAppText.LatchText });
                    V4[bus].Add(new ParamEnum<VoltageModeEnum>(VoltageModeEnum.Interphase, "") { Title = mAppText.VoltageModeText });
                    V5[bus].Add(new ParamDouble(g == 0 ? 70 : 50, 10, 150, UnitEnum.Percent, 1, 0, "") { Title = mAppText.UThresholdText });
                    V7[bus].Add(new ParamDouble(g == 0 ? 0 : 3000, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
                    V14[bus].Add(new ParamEnum<VoltageSourceEnum>(mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT, "") { Title = mAppText.SelectVtText });
                }
            }

            SetSupportedCulture();

            InitVariables();

            InitTisTree();
        }

        // переопределяем SetSupportedCulture() для обновления Tis
        protected override void SetSupportedCulture()
        {
            AddTis(string.Format(mAppText.TisNamePermAdaptivity, TisName), 0, 0, 50, IsEnableTis50);

            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int g = 0; g < LevelCount; g++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, g + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, g + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, g + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, g + 1, 3, null, true, true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, g + 1, 4, null, true, true);

                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " AB/A"), bus + 1, g + 1, 7, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " BC/B"), bus + 1, g + 1, 8, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " CA/C"), bus + 1, g + 1, 9, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " AB/A"), bus + 1, g + 1, 10, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " BC/B"), bus + 1, g + 1, 11, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " CA/C"), bus + 1, g + 1, 12, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " AB/A"), bus + 1, g + 1, 13, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " BC/B"), bus + 1, g + 1, 14, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " CA/C"), bus + 1, g + 1, 15, IsEnableTisPhase);

                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), bus + 1, g + 1, 27);
                }
            }
        }

        /// <summary>
        /// Свойство задания значений Tis
        /// </summary>
        public bool IsEnableTis50(int bus, int level)
        {
            return V0.Value && V11.Value && V1.Count(g => g.Value) > 0;
        }

        /// <summary>
        /// Задать значимость Tis для выводы ФУ ступеней A/B,B/C,C/A
        /// </summary>
        public bool IsEnableTisPhase(int bus, int level)
        {
            return IsEnableTis(bus, level) && V4[bus][level].Value != VoltageModeEnum.PositiveSeq;
        }

        /// <summary>
        /// Метод для сброса зависимых переменных
        /// </summary>
        /// <param name="isResetEnable">Признак сброса</param>
        /// <param name="errorList">Лист с ошибками</param>
        /// <param name="resetList">Лист со сбросами</param>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
                V0.Reset(false, isResetEnable, errorList, resetList);

            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int g = 0; g < LevelCount; g++)
                {
                    ValidateVoltageSource(V14[bus][g], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
                    ValidateVoltageMode(V4[bus][g], V14[bus][g].Value, bus, isResetEnable, errorList, resetList);
                }
            }
        }

        public override bool IsEnabled()
        {
            if (mFileData.IsFabt1)
                return IsEnabledLevelByCLVT(1);

            if (mFileData.IsFabt2)
                return IsEnabledLevel(0) && IsEnabledLevel(1);

            return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);
        }

        public override bool IsEnabledBus(int bus)
        {
            return mFileData.IsFabt1 ? bus == 1 || (bus == 0 && !mFileData.Rnm.V0.Value && IsEnabledLevelByCLVT(0)) : true;
        }

        /// <summary>
        /// Проверка активности защиты секции
        /// </summary>
        /// <param name="bus">Секция шин</param>
        /// <returns>Активна/неактивна</returns>
        public bool IsEnabledLevel(int bus)
        {
            return IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);
        }

        public bool IsEnabledLevelByBBVT(int bus)
        {
            if (mFileData.IsFabt1)
                return false;

            return mBusSectionList[bus].BBVT_Enable.Value;
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && !mFileData.Config.ManyIFB;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                if (!sectionData.Keys.ContainsKey("PR27/27SF_0_2_1") && !sectionData.Keys.ContainsKey("PR27/27SF_1_2_2") && !sectionData.Keys.ContainsKey("PR27/27SF_2_2_2") && !sectionData.Keys.ContainsKey("PR27/27SF_1_2_4") && !sectionData.Keys.ContainsKey("PR27/27SF_2_2_4") && !sectionData.Keys.ContainsKey("PR27/27SF_1_2_5") && !sectionData.Keys.ContainsKey("PR27/27SF_2_2_5") && !sectionData.Keys.ContainsKey("PR27/27SF_1_2_7") && !sectionData.Keys.ContainsKey("PR27/27SF_2_2_7"))
                {
                    V1[1].Value = false;
                    for (int bus = 0; bus < BusCount; bus++)
                    {
                        V2[bus][1].Value = V2[bus][0].Value;
                        V4[bus][1].Value = V4[bus][0].Value;
                        V5[bus][1].Value = V5[bus][0].Value;
                        V7[bus][1].Value = V7[bus][0].Value;
                    }
                }

                V11.Value = false;
            }

            if (mFileData.Config.Version < new Version(1, 1, 0))
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int g = 0; g < LevelCount; g++)
                        ValidateVoltageSource(V14[bus][g], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), true, errorList, null);
                }
            }
        }
    }
}
