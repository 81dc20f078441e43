/*
 * Holds settings for a current-sum protection function: an activity flag for each level and, for
 * each bus section and level, a current threshold, an operate delay and a return delay. The
 * constructor builds these lists from LevelCount and BusCount and takes the current bounds from
 * each section's CT primary value. It then adds Tis entries, initialises variables and builds the
 * Tis tree, in that order. UpdateMinMaxValues and ValidateDependentVariables use the same CT-based
 * bounds, and validation also clears V0 when not every required section has its CT enabled.
 */
using System;
using System.Collections.Generic;
using VALMELIX.Helpers;
using IniParser.Model;

namespace VALMELIX.Configuration.Protection.Fabt
{
    public class RSCBF : VariableGroup
    {
        /// <summary>
        /// Активность ступеней
        /// </summary>
        public List<ParamBool> V1 = new List<ParamBool>();

        /// <summary>
        /// Уставка по току срабатывания
        /// </summary>
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();

        /// <summary>
        /// Уставка по выдержке времени срабатывания
        /// </summary>
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();

        /// <summary>
        /// Уставка по выдержке времени возврата
        /// </summary>
        public List<List<ParamDouble>> V16 = new List<List<ParamDouble>>();

        /// <summary>
        /// Максимальное значение уставка по току срабатывания защиты
        /// </summary>
        public double V5max(double Inom) => 2 * Inom;

        /// <summary>
        /// Минимальное значение уставка по току срабатывания защиты
        /// </summary>
        public double V5min(double Inom) => Math.Ceiling(0.01 * Inom);

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="fileData">Данные о ВАФБТ</param>
        public RSCBF(FileData fileData) : base(fileData, Properties.Resources.RSCBF, ProtectionEnum.PSCBF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.PSCBFShortText, true)
        {
            // The group is available only when the configuration's ManyIFB flag is false.
            IsAvailable = !mFileData.Config.ManyIFB;

            for (int g = 0; g < LevelCount; g++)
                V1.Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });

            for (int bus = 0; bus < BusCount; bus++)
            {
                // This section's CT primary value sets the threshold range. For example, 1000
                // gives a minimum of ceil(10) = 10 and a maximum of 2000, so the default of 250
                // fits. With 100 the range is 1..200, and the default of 250 lies above the
                // maximum.
                double CTPrimaryBus = mBusSectionList[bus].CT_Primary.Value;

                // The three inner lists for this bus are added before the level loop so that
                // V5[bus], V7[bus] and V16[bus] exist when it indexes them.
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V16.Add(new List<ParamDouble>());
                for (int g = 0; g < LevelCount; g++)
                {
                    V5[bus].Add(new ParamDouble(250, V5min(CTPrimaryBus), V5max(CTPrimaryBus), UnitEnum.Current, 1, 0, "") { Title = mAppText.CurrentSumThresholdText });
                    // Unlike the current threshold, the two delays have fixed limits of 0..100000
                    // that do not depend on the CT value.
                    V7[bus].Add(new ParamDouble(10000, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
                    V16[bus].Add(new ParamDouble(1000, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnText });
                }
            }

            SetSupportedCulture();

            InitVariables();

            InitTisTree();
        }

        // переопределяем SetSupportedCulture() для обновления Tis
        protected override void SetSupportedCulture()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int g = 0; g < LevelCount; g++)
                {
                    // Each bus and level gets three Tis entries, numbered with the 1-based bus and
                    // level.
                    AddTis(mAppText.TisNameBlockSumCurrent, bus + 1, g + 1, 113);
                    AddTis(mAppText.TisNameStartSumCurrent, bus + 1, g + 1, 3, null, true, true);
                    AddTis(mAppText.TisNameOperationSumCurrent, bus + 1, g + 1, 4, null, true, true);
                }
            }
        }

        /// <summary>
        /// Параметры совместимости с прошивками ниже v1.0.0 (Legacy)
        /// </summary>
        /// <param name="iniData">Данные о ВАФБТ</param>
        /// <param name="sectionData">Данные о секции</param>
        /// <param name="errorList">Список ошибок</param>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Only configurations older than 1.0.0 are affected, and validation with reset enabled
            // runs only when the INI data has no section for this group.
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                if (sectionData == null)
                    ValidateDependentVariables(true, errorList, null);
            }
        }

        /// <summary>
        /// Only V5 limits depend on the CT primary value, so only they are recalculated here. The
        /// stored values are left as they are, and ValidateDependentVariables resets any that now
        /// fall outside.
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                double CTPrimaryBus = mBusSectionList[bus].CT_Primary.Value;
                for (int g = 0; g < LevelCount; g++)
                {
                    V5[bus][g].ValueMin = V5min(CTPrimaryBus);
                    V5[bus][g].ValueMax = V5max(CTPrimaryBus);
                }
            }
        }

        /// <summary>
        /// Метод для сброса зависимых переменных
        /// </summary>
        /// <param name="isResetEnable">Признак сброса</param>
        /// <param name="errorList">Лист с ошибками</param>
        /// <param name="resetList">Лист со сбросами</param>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // V0 is reset to false when it is set while IsEnabled reports false.
            if (V0.Value && !IsEnabled())
                V0.Reset(false, isResetEnable, errorList, resetList);

            for (int bus = 0; bus < BusCount; bus++)
            {
                double CTPrimaryBus = mBusSectionList[bus].CT_Primary.Value;
                // An out-of-range threshold is reset to the CT primary value itself, which lies
                // within ceil(1%)..200% for a positive value. For example, with CT 400 a value of
                // 900 exceeds 800 and becomes 400.
                for (int g = 0; g < LevelCount; g++)
                    if (V5[bus][g].Value < V5min(CTPrimaryBus) || V5[bus][g].Value > V5max(CTPrimaryBus))
                        V5[bus][g].Reset(CTPrimaryBus, isResetEnable, errorList, resetList);
            }
        }

        public override bool IsEnabled()
        {
            // The number of sections checked depends on the variant: two for Fabt1 or Fabt2, three
            // for Fabt3, otherwise four. Every checked section must have its CT enabled.
            if (mFileData.IsFabt1 || mFileData.IsFabt2)
                return IsEnabledLevel(0) && IsEnabledLevel(1);

            if (mFileData.IsFabt3)
                return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);

            return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2) && IsEnabledLevel(3);
        }

        /// <summary>
        /// Проверка активности защиты секции
        /// </summary>
        /// <param name="bus">Секция шин</param>
        /// <returns>Активна/неактивна</returns>
        public bool IsEnabledLevel(int bus)
        {
            // The index goes straight into mBusSectionList without checking it against BusCount.
            return mBusSectionList[bus].CT_Enable.Value;
        }
    }
}
