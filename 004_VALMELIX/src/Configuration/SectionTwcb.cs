using System;
using System.Collections.Generic;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Контроль времени и ресурса выключателей (секция [TWCB], ключи {поле}_{выключатель}).
    /// </summary>
    public class SectionTwcb : Section
    {
        public ParamEnum<RelayTypeEnum> RELAY_TYPE;

        public List<ParamBool> CLOSE_ENABLE = new List<ParamBool>();
        public List<ParamBool> OPEN_ENABLE = new List<ParamBool>();
        public List<ParamDouble> CLOSE = new List<ParamDouble>();
        public List<ParamDouble> OPEN = new List<ParamDouble>();
        public List<ParamDouble> CLOSE_ARC = new List<ParamDouble>();
        public List<ParamDouble> OPEN_ARC = new List<ParamDouble>();
        public List<ParamDouble> CLOSE_MAX = new List<ParamDouble>();
        public List<ParamDouble> OPEN_MAX = new List<ParamDouble>();
        public List<ParamDouble> CLOSE_RELAY = new List<ParamDouble>();
        public List<ParamDouble> OPEN_RELAY = new List<ParamDouble>();
        public List<ParamBool> COMMUTATION_ENABLE = new List<ParamBool>();
        public List<ParamDouble> NOMINAL_CURRENT = new List<ParamDouble>();
        public List<ParamInt> NOMINAL_CYCLE_MAX = new List<ParamInt>();
        public List<ParamBool> BLOCK_ENABLE = new List<ParamBool>();
        public List<ParamInt> NUMBER_SWITCHES = new List<ParamInt>();
        public List<ParamDouble> TIME_SWITCHES = new List<ParamDouble>();
        public List<ParamDouble> TIME_BLOCK = new List<ParamDouble>();
        public List<ParamDouble> CRASH_CURRENT = new List<ParamDouble>();
        public List<ParamInt> CRASH_CYCLE_MAX = new List<ParamInt>();

        /// <summary>
        /// Выключатели схемы: привязка на мнемосхеме, логические входы "отключен"/"включен", заголовок.
        /// </summary>
        public readonly List<BindingModeEnum> BindingModeList = new List<BindingModeEnum>();
        public readonly List<RDI> OpenedState = new List<RDI>();
        public readonly List<RDI> ClosedState = new List<RDI>();
        public readonly List<string> Title = new List<string>();

        private static readonly BindingModeEnum[] mFeederBreakers =
        {
            BindingModeEnum.CB_1IFB, BindingModeEnum.CB_2IFB, BindingModeEnum.CB_3IFB,
            BindingModeEnum.CB_4IFB, BindingModeEnum.CB_5IFB, BindingModeEnum.CB_6IFB
        };

        public int BreakerCount => BindingModeList.Count;
        public int BreakerCrashCount => BindingModeList.Count;

        public SectionTwcb(FileData fileData) : base(fileData, "TWCB")
        {
            Caption = mAppText.BreakersTimeText;
            foreach (var bindingMode in GetBreakers())
            {
                string suffix = GetRdiSuffix(bindingMode);
                BindingModeList.Add(bindingMode);
                OpenedState.Add((RDI)Enum.Parse(typeof(RDI), "RDI_CB_OPEN" + suffix));
                ClosedState.Add((RDI)Enum.Parse(typeof(RDI), "RDI_CB_CLOSED" + suffix));
                Title.Add(GetTitle(bindingMode));
            }

            RELAY_TYPE = new ParamEnum<RelayTypeEnum>(RelayTypeEnum.Electromechanical);
            for (int i = 0; i < BreakerCount; i++)
            {
                CLOSE_ENABLE.Add(new ParamBool(false));
                OPEN_ENABLE.Add(new ParamBool(false));
                CLOSE.Add(new ParamDouble(100, 0, 10000, UnitEnum.Time));
                OPEN.Add(new ParamDouble(60, 0, 10000, UnitEnum.Time));
                CLOSE_ARC.Add(new ParamDouble(10, 0, 10000, UnitEnum.Time));
                OPEN_ARC.Add(new ParamDouble(10, 0, 10000, UnitEnum.Time));
                CLOSE_MAX.Add(new ParamDouble(150, 0, 10000, UnitEnum.Time));
                OPEN_MAX.Add(new ParamDouble(100, 0, 10000, UnitEnum.Time));
                CLOSE_RELAY.Add(new ParamDouble(10, 0, 10000, UnitEnum.Time));
                OPEN_RELAY.Add(new ParamDouble(10, 0, 10000, UnitEnum.Time));
                COMMUTATION_ENABLE.Add(new ParamBool(false));
                NOMINAL_CURRENT.Add(new ParamDouble(630, 1, 100000, UnitEnum.Current));
                NOMINAL_CYCLE_MAX.Add(new ParamInt(10000, 1, 1000000));
                BLOCK_ENABLE.Add(new ParamBool(false));
                NUMBER_SWITCHES.Add(new ParamInt(5, 1, 100));
                TIME_SWITCHES.Add(new ParamDouble(60000, 0, 3600000, UnitEnum.Time));
                TIME_BLOCK.Add(new ParamDouble(60000, 0, 3600000, UnitEnum.Time));
                CRASH_CURRENT.Add(new ParamDouble(20000, 1, 1000000, UnitEnum.Current));
                CRASH_CYCLE_MAX.Add(new ParamInt(50, 1, 1000000));
            }

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Выключатели, которые есть в схеме.
        /// </summary>
        private List<BindingModeEnum> GetBreakers()
        {
            var list = new List<BindingModeEnum>();
            if (mFileData.IsRpa4)
            {
                list.AddRange(new[] { BindingModeEnum.CB_A, BindingModeEnum.CB_B, BindingModeEnum.CB_C });
            }
            else if (mFileData.IsRpa2)
            {
                list.AddRange(new[] { BindingModeEnum.CB_1IFB, BindingModeEnum.CB_2IFB });
            }
            else if (mFileData.IsRpa)
            {
                list.Add(BindingModeEnum.CB);
            }
            else
            {
                int feederCount = mFileData.IsFabt2 ? mFileData.Config.IFBCount[0].Value + mFileData.Config.IFBCount[1].Value : mFileData.IsFabt3 ? 3 : 2;
                for (int i = 0; i < feederCount; i++)
                {
                    list.Add(mFeederBreakers[i]);
                }
                var busCoupler = mFileData.Config.BusCouplerType.Value;
                if (mFileData.IsFabt3 || (mFileData.IsFabt2 && busCoupler == BusCouplerTypeEnum.BCBC))
                {
                    list.AddRange(new[] { BindingModeEnum.CB_1BC, BindingModeEnum.CB_2BC });
                }
                else
                {
                    list.Add(BindingModeEnum.CB_BC);
                    if (mFileData.IsFabt2_Bypass)
                    {
                        list.Add(BindingModeEnum.CB_BC_BP);
                    }
                }
            }
            return list;
        }

        private string GetTitle(BindingModeEnum bindingMode)
        {
            switch (bindingMode)
            {
                case BindingModeEnum.CB: return mAppText.ComponentBreakerText;
                case BindingModeEnum.CB_A: return mAppText.ComponentBreakerText + " A";
                case BindingModeEnum.CB_B: return mAppText.ComponentBreakerText + " B";
                case BindingModeEnum.CB_C: return mAppText.ComponentBreakerText + " C";
                case BindingModeEnum.CB_BC: return mAppText.BusCouplerText;
                case BindingModeEnum.CB_1BC: return "1" + mAppText.BusCouplerText;
                case BindingModeEnum.CB_2BC: return "2" + mAppText.BusCouplerText;
                case BindingModeEnum.CB_BC_BP: return mAppText.BusCouplerBypassText;
                default: return $"{Array.IndexOf(mFeederBreakers, bindingMode) + 1}{mAppText.IFBText}";
            }
        }

        private static string GetRdiSuffix(BindingModeEnum bindingMode)
        {
            switch (bindingMode)
            {
                case BindingModeEnum.CB: return string.Empty;
                case BindingModeEnum.CB_A: return "_A";
                case BindingModeEnum.CB_B: return "_B";
                case BindingModeEnum.CB_C: return "_C";
                case BindingModeEnum.CB_BC: return "_SV";
                case BindingModeEnum.CB_1BC: return "_1SV";
                case BindingModeEnum.CB_2BC: return "_2SV";
                case BindingModeEnum.CB_BC_BP: return "_SV_BP";
                default: return $"_{Array.IndexOf(mFeederBreakers, bindingMode) + 1}VV";
            }
        }

        /// <summary>
        /// Индекс выключателя по привязке на мнемосхеме, -1 если его нет.
        /// </summary>
        public int GetBreakerIndexByBindingMode(BindingModeEnum bindingMode)
        {
            return BindingModeList.IndexOf(bindingMode);
        }
    }
}
