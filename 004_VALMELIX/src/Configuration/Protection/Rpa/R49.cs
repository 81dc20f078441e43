using VALMELIX.Helpers;
using System.Collections.Generic;

/********************************************
 * Защита 49
 * Тепловая защита (по образцу 50: ступени по блокам, уставки по группам A/B)
********************************************/
namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R49 : VariableGroup
    {
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        public List<List<List<ParamDouble>>> V5 = new List<List<List<ParamDouble>>>();
        public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>>();
        public List<List<ParamBool>> V27 = new List<List<ParamBool>>();

        /// <summary>
        /// Постоянная времени нагрева
        /// </summary>
        public ParamDouble V60;

        /// <summary>
        /// Постоянная времени охлаждения
        /// </summary>
        public ParamDouble V61;

        /// <summary>
        /// Номинальный ток объекта, % от первичного тока ТТ
        /// </summary>
        public ParamDouble V62;

        /// <summary>
        /// Тепловое состояние при включении, %
        /// </summary>
        public ParamDouble V64;

        public R49(FileData fileData) : base(fileData, Properties.Resources.R49, ProtectionEnum.P49, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P49ShortText, true)
        {
            V60 = new ParamDouble(10, 1, 1000, UnitEnum.Time, 1) { Title = mAppText.HeatingTimeConstantText, IsPrint = mFileData.IsRpa1 };
            V61 = new ParamDouble(30, 1, 1000, UnitEnum.Time, 1) { Title = mAppText.CoolingTimeConstantText };
            V62 = new ParamDouble(100, 10, 200, UnitEnum.Percent, 1);
            V64 = new ParamDouble(0, 0, 100, UnitEnum.Percent, 1);

            for (int bus = 0; bus < BusCount; bus++)
            {
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V5.Add(new List<List<ParamDouble>>());
                V7.Add(new List<List<ParamDouble>>());
                V27.Add(new List<ParamBool>());

                for (int level = 0; level < LevelCount; level++)
                {
                    V1[bus].Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V27[bus].Add(new ParamBool(true) { Title = mAppText.EmergencySwitchOffText });
                    V5[bus].Add(new List<ParamDouble>());
                    V7[bus].Add(new List<ParamDouble>());
                    for (int group = 0; group < GroupCount; group++)
                    {
                        V5[bus][level].Add(new ParamDouble(100 + 5 * level, 50, 200, UnitEnum.Percent, 1) { Title = mAppText.CurrentThresholdText });
                        V7[bus][level].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1) { Title = mAppText.TimeSettingText });
                    }
                }
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true);
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }
        }

        public override bool IsEnabled()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                if (mBusSectionList[bus].CT_Enable.Value)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
