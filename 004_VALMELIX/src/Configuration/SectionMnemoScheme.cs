using System.Collections.Generic;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Мнемосхема: элементы схемы и привязка их изображения к конфигурации терминала.
    /// </summary>
    public abstract class SectionMnemoScheme : Section
    {
        public List<ModelComponent> ItemList = new List<ModelComponent>();

        protected SectionMnemoScheme(FileData fileData) : base(fileData, "MnemoScheme")
        {
        }

        /// <summary>
        /// Режим привязки к аналоговому входу (AI_101...).
        /// </summary>
        public BindingModeEnum GetBindingModeEnum(AI index, int bus)
        {
            return BindingModeEnum.AI + 1 + mFileData.GetAIIndex(index, bus);
        }

        /// <summary>
        /// Режим привязки к расчетной величине (AE_101...).
        /// </summary>
        public BindingModeEnum GetBindingModeEnum(AE index, int bus)
        {
            return BindingModeEnum.AE + 1 + mFileData.GetAEIndex(index, bus);
        }

        public string GetElement(AI index, int bus, MeasureType type)
        {
            return new ElementAnalogIn((AI)mFileData.GetAIIndex(index, bus), type).ToString();
        }

        public string GetElement(AE index, int bus, MeasureType type)
        {
            return new ElementAnalogEq((AE)mFileData.GetAEIndex(index, bus), type).ToString();
        }

        /// <summary>
        /// Объекты, к которым можно привязать элемент мнемосхемы.
        /// </summary>
        public List<KeyValue<BindingModeEnum>> GetBindingItemsSource()
        {
            var result = new List<KeyValue<BindingModeEnum>>
            {
                new KeyValue<BindingModeEnum>(BindingModeEnum.None, mAppText.NotBindingText),
                new KeyValue<BindingModeEnum>(BindingModeEnum.Element, mAppText.DiscreteSignalText)
            };

            int count = mFileData.BusCount;
            for (int i = 0; i < count && i < 3; i++)
            {
                string identifyText = count == 1 ? "" : $" B{i + 1}";

                // ТН
                result.Add(new KeyValue<BindingModeEnum>(BindingModeEnum.BBVT_B1 + i, mAppText.BBText + identifyText));
                result.Add(new KeyValue<BindingModeEnum>(BindingModeEnum.CLVT_B1 + i, mAppText.CLText + identifyText));

                // ТТ
                result.Add(new KeyValue<BindingModeEnum>(BindingModeEnum.CT_B1 + i, mAppText.CTText + identifyText));

                if (mFileData.IsRpa)
                {
                    // ТТНП, заземлитель
                    result.Add(new KeyValue<BindingModeEnum>(BindingModeEnum.ZSCT_B1 + i, mAppText.ZSCTText + identifyText));
                    result.Add(new KeyValue<BindingModeEnum>(BindingModeEnum.ES_B1 + i, mAppText.EarthingSwitchText + identifyText));
                }
            }

            for (int i = 0; i < mFileData.TWCB.BreakerCount; i++)
            {
                result.Add(new KeyValue<BindingModeEnum>(mFileData.TWCB.BindingModeList[i], mFileData.TWCB.Title[i]));
            }

            if (mFileData.IsRpa2)
            {
                result.Add(new KeyValue<BindingModeEnum>(BindingModeEnum.PT, mAppText.TransformerText));
            }

            if (mFileData.IsRpa3)
            {
                result.Add(new KeyValue<BindingModeEnum>(BindingModeEnum.EM, mAppText.ComponentEMText));
            }

            return result;
        }

        /// <summary>
        /// Опция изображения элемента по режиму привязки.
        /// </summary>
        public int GetOptionByBindingMode(BindingModeEnum mode)
        {
            switch (mode)
            {
                case BindingModeEnum.BBVT_B1:
                case BindingModeEnum.BBVT_B2:
                case BindingModeEnum.BBVT_B3:
                    return GetVT_Option(mode - BindingModeEnum.BBVT_B1, VoltageSourceEnum.BBVT);
                case BindingModeEnum.CLVT_B1:
                case BindingModeEnum.CLVT_B2:
                case BindingModeEnum.CLVT_B3:
                    return GetVT_Option(mode - BindingModeEnum.CLVT_B1, VoltageSourceEnum.CLVT);
                case BindingModeEnum.CT_B1:
                case BindingModeEnum.CT_B2:
                case BindingModeEnum.CT_B3:
                    return (int)mFileData.Settings.BusSectionList[mode - BindingModeEnum.CT_B1].CT_Scheme.Value + 1;
                case BindingModeEnum.ZSCT_B1:
                case BindingModeEnum.ZSCT_B2:
                case BindingModeEnum.ZSCT_B3:
                    return mFileData.Settings.BusSectionList[mode - BindingModeEnum.ZSCT_B1].ZSCT_Enable.Value ? 1 : 0;
                case BindingModeEnum.ES_B1:
                case BindingModeEnum.ES_B2:
                case BindingModeEnum.ES_B3:
                    return GetES_Option(mode - BindingModeEnum.ES_B1);
                case BindingModeEnum.CB_1IFB:
                    return mFileData.IsRpa ? GetTrolley_Option(0) : 1;
                case BindingModeEnum.CB_2IFB:
                    return mFileData.IsRpa ? GetTrolley_Option(1) : 1;
                case BindingModeEnum.CB:
                case BindingModeEnum.CB_A:
                case BindingModeEnum.CB_B:
                case BindingModeEnum.CB_C:
                    return mFileData.IsRpa ? GetTrolley_Option(0) : 1;
                case BindingModeEnum.CB_3IFB:
                case BindingModeEnum.CB_4IFB:
                case BindingModeEnum.CB_5IFB:
                case BindingModeEnum.CB_6IFB:
                case BindingModeEnum.CB_BC:
                case BindingModeEnum.CB_1BC:
                case BindingModeEnum.CB_2BC:
                case BindingModeEnum.CB_BC_BP:
                case BindingModeEnum.EM:
                    return 1;
                case BindingModeEnum.Load:
                    return GetLoad_Option();
                case BindingModeEnum.PT:
                    return mFileData.Settings.PT_WindingGroup[0].Value + (mFileData.Settings.PT_WindingGroup[1].Value * 3) + 1;
                default:
                    if (mode > BindingModeEnum.AE)
                    {
                        return mFileData.AnalogEqItemsSource.TryGetValue(mode - BindingModeEnum.AE - 1, out var ae) && ae.IsVisible ? 1 : 0;
                    }
                    if (mode > BindingModeEnum.AI)
                    {
                        return mFileData.AnalogInItemsSource.TryGetValue(mode - BindingModeEnum.AI - 1, out var ai) && ai.IsVisible ? 1 : 0;
                    }
                    return 0;
            }
        }

        /// <summary>
        /// Опция ТН: 0 - нет, 1..3 - группа обмоток, 4..6 - то же с измерением 3U0.
        /// </summary>
        public int GetVT_Option(int bus, VoltageSourceEnum source)
        {
            ConfigBus configBus = mFileData.Settings.BusSectionList[bus];
            bool enable = mFileData.Settings.GetVT_Enable(bus, source);
            VoltageV0Enum v0 = mFileData.Settings.GetVT_V0Measurement(bus, source);
            WindingGroupEnum windingGroup = source == VoltageSourceEnum.BBVT ? configBus.BBVT_WindingGroup.Value : configBus.CLVT_WindingGroup.Value;

            if (!enable)
            {
                return 0;
            }
            return (int)windingGroup + (v0 == VoltageV0Enum.Meas3 ? 4 : 1);
        }

        private int GetTrolley_Option(int breaker)
        {
            return !mFileData.LogicControl.V2[breaker].Value ? 1 : 2;
        }

        private int GetES_Option(int bus)
        {
            return !mFileData.LogicControl.V10[bus].Value ? 0 : 1;
        }

        private int GetLoad_Option()
        {
            int group = (int)mFileData.Settings.ActiveSettingsGroup.Value;
            int loadType;
            if (group < 2)
            {
                loadType = mFileData.ASC.V3[0][group].Value;
            }
            else
            {
                loadType = mFileData.ASC.V3[0][0].Value != mFileData.ASC.V3[0][1].Value ? 2 : mFileData.ASC.V3[0][0].Value;
            }
            return loadType + 1;
        }
    }
}
