using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VALMELIX.Helpers;

using SectionConfig = VALMELIX.Configuration.IpmAlgorithmConfig.ConfigPrbl.ConfigSections.ConfigSection;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Настройки подключенного ТТ/ТН
    /// </summary>
    public class ConfigBus
    {
        /// <summary>
        /// Конфигурация ТТ
        /// </summary>
        public ParamBool CT_Enable;
        public ParamDouble CT_Primary;
        public ParamDouble CT_Secondary;
        public ParamEnum<CtSchemeEnum> CT_Scheme;
        public ParamDouble CT_Factor;
        public ParamEnum<CtTypeEnum> CT_Type;

        /// <summary>
        /// Конфигурация TT НП
        /// </summary>
        public ParamBool ZSCT_Enable;
        public ParamDouble ZSCT_Primary;
        public ParamDouble ZSCT_Secondary;
        public ParamDouble ZSCT_Factor;
        public ParamEnum<CtTypeEnum> ZSCT_Type;

        /// <summary>
        /// Конфигурация ТН Шин
        /// </summary>
        public ParamBool BBVT_Enable;
        public ParamDouble BBVT_Primary;
        public ParamDouble BBVT_Secondary;
        public ParamEnum<VoltageSchemeEnum> BBVT_Scheme;
        public ParamEnum<VoltageV0Enum> BBVT_V0Measurement;
        public ParamEnum<WindingGroupEnum> BBVT_WindingGroup;
        public ParamDouble BBVT_CoordinatedAngle;
        public ParamDouble BBVT_Factor;
        public ParamEnum<VtTypeEnum> BBVT_Type;

        /// <summary>
        /// Конфигурация ТН Линии
        /// </summary>
        public ParamBool CLVT_Enable;
        public ParamDouble CLVT_Primary;
        public ParamDouble CLVT_Secondary;
        public ParamEnum<VoltageSchemeEnum> CLVT_Scheme;
        public ParamEnum<VoltageV0Enum> CLVT_V0Measurement;
        public ParamEnum<WindingGroupEnum> CLVT_WindingGroup;
        public ParamDouble CLVT_CoordinatedAngle;
        public ParamDouble CLVT_Factor;
        public ParamEnum<VtTypeEnum> CLVT_Type;

        /// <summary>
        /// Список параметров
        /// </summary>
        public List<Param> ParameterList = new List<Param>();

        /// <summary>
        /// Конфигурация ТТ
        /// </summary>
        public bool CT_IsHaveFactor { get => IsHaveFactor(CT_Type.Value); }
        public bool CT_IsHaveSecondary { get => IsHaveSecondary(CT_Type.Value); }

        /// <summary>
        /// Конфигурация TT НП
        /// </summary>
        public bool ZSCT_IsHaveFactor { get => IsHaveFactor(ZSCT_Type.Value); }
        public bool ZSCT_IsHaveSecondary { get => IsHaveSecondary(ZSCT_Type.Value); }

        /// <summary>
        /// Конфигурация ТН Шин
        /// </summary>
        public bool BBVT_IsHaveFactor { get => IsHaveFactor(BBVT_Type.Value); }
        public bool BBVT_IsHaveSecondary { get => IsHaveSecondary(BBVT_Type.Value); }

        /// <summary>
        /// Конфигурация ТН Линии
        /// </summary>
        public bool CLVT_IsHaveFactor { get => IsHaveFactor(CLVT_Type.Value); }
        public bool CLVT_IsHaveSecondary { get => IsHaveSecondary(CLVT_Type.Value); }

        /// <summary>
        /// Возвращает флаг наличия фактора трансформации для заданного типа ТТ
        /// </summary>
        public static bool IsHaveFactor(CtTypeEnum type) => type == CtTypeEnum.RC ||
                                                            type == CtTypeEnum.CT_IPM ||
                                                            type == CtTypeEnum.RC_IPM;

        /// <summary>
        /// Возвращает флаг наличия фактора трансформации для заданного типа ТН
        /// </summary>
        public static bool IsHaveFactor(VtTypeEnum type) => type == VtTypeEnum.CD ||
                                                            type == VtTypeEnum.CC_RR_IPM ||
                                                            type == VtTypeEnum.CR_IPM;

        /// <summary>
        /// Возвращает флаг наличия у ТТ вторичных величин
        /// </summary>
        public bool IsHaveSecondary(CtTypeEnum type) => type == CtTypeEnum.CT;

        /// <summary>
        /// Возвращает флаг наличия у ТН вторичных величин
        /// </summary>
        public bool IsHaveSecondary(VtTypeEnum type) => type == VtTypeEnum.VT;

        /// <summary>
        /// Проверка совместимости ТТ с заданым каналом
        /// </summary>
        public bool CT_TypeIsValid(SectionConfig.ChannelTypeEnum channelType)
        {
            if ((CT_Type.Value == CtTypeEnum.CT && (channelType == SectionConfig.ChannelTypeEnum.I || channelType == SectionConfig.ChannelTypeEnum.I_In)) ||
                (CT_Type.Value == CtTypeEnum.RC && channelType == SectionConfig.ChannelTypeEnum.RC) ||
                (CT_Type.Value == CtTypeEnum.CT_IPM && channelType == SectionConfig.ChannelTypeEnum.SV_I_IPM) ||
                (CT_Type.Value == CtTypeEnum.RC_IPM && channelType == SectionConfig.ChannelTypeEnum.SV_I_IPM)) return true;
            return false;
        }

        /// <summary>
        /// Проверка совместимости ТТ НП с заданым каналом
        /// </summary>
        public bool ZSCT_TypeIsValid(SectionConfig.ChannelTypeEnum channelType)
        {
            if (ZSCT_Type.Value == CtTypeEnum.CT && (channelType == SectionConfig.ChannelTypeEnum.In || channelType == SectionConfig.ChannelTypeEnum.I_In)) return true;
            return false;
        }

        /// <summary>
        /// Проверка совместимости ТН Шин с заданым каналом
        /// </summary>
        public bool BBVT_TypeIsValid(SectionConfig.ChannelTypeEnum channelType) => VT_TypeIsValid(BBVT_Type.Value, channelType);
        
        /// <summary>
        /// Проверка совместимости ТН Линии с заданым каналом
        /// </summary>
        public bool CLVT_TypeIsValid(SectionConfig.ChannelTypeEnum channelType) => VT_TypeIsValid(CLVT_Type.Value, channelType);

        /// <summary>
        /// Проверка совместимости ТН с заданым каналом
        /// </summary>
		private bool VT_TypeIsValid(VtTypeEnum type, SectionConfig.ChannelTypeEnum channelType)
        {
            if ((type == VtTypeEnum.VT && channelType == SectionConfig.ChannelTypeEnum.U) ||
                (type == VtTypeEnum.CC_RR_IPM && channelType == SectionConfig.ChannelTypeEnum.SV_U_IPM) ||
                (type == VtTypeEnum.CR_IPM && channelType == SectionConfig.ChannelTypeEnum.SV_U_IPM) ||
                (type == VtTypeEnum.Network && channelType == SectionConfig.ChannelTypeEnum.U)) return true;
            return false;
        }

        /// <summary>
        /// Копирование параметров
        /// </summary>
        public void Copy(ConfigBus item)
        {
            for (var i = 0; i < ParameterList.Count; i++)
                ParameterList[i].ValueObject = item.ParameterList[i].ValueObject;
        }

        /// <summary>
        /// Сравнение параметров
        /// </summary>
        public bool Equals(ConfigBus item)
        {
            for (var i = 0; i < ParameterList.Count; i++)
                if (!ParameterList[i].ValueObject.Equals(item.ParameterList[i].ValueObject)) return false;
            return true;
        }

        /// <summary>
        /// Инициализация параметров (конфигурации ТТ и ТН)
        /// </summary>
        public void InitVariables(int bus)
        {
            foreach (var field in GetType().GetFields())
                if (field.FieldType.FullName.Contains("Param"))
                {
                    Param param = field.GetValue(this) as Param;
                    if (param != null)
                    {
                        param.FieldName = field.Name;
                        param.FileName = string.Format("{0}_{1}", field.Name, 1 + bus);
                        ParameterList.Add(param);
                    }
                }
        }
    }
}
