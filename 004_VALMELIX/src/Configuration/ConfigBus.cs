/*
 * Holds the settings of one bus's current and voltage transformers in four groups: CT, ZSCT, BBVT
 * and CLVT, each a set of Param objects with defaults. The constructor creates every field, then
 * InitVariables finds the public Param fields by reflection, gives each a field name and a
 * bus-numbered file key, and collects them in ParameterList. Each parameter's IsPrint is then set
 * from the FileData availability flag of its group. Copy and Equals walk ParameterList by index,
 * so they depend on both instances filling the list in the same field order. The remaining methods
 * decide from a transformer type whether it has a factor or secondary values and which input
 * channel types suit it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VALMELIX.Helpers;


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
        /// Создание параметров блока (ключи {поле}_{блок})
        /// </summary>
        public ConfigBus(FileData fileData, int bus)
        {
            // Upper bound shared by both voltage-transformer primaries below: 130000 when
            // fileData.IsRpa4 is set, otherwise 40000.
            double vtPrimaryMax = fileData.IsRpa4 ? 130000 : 40000;

            CT_Enable = new ParamBool(true);
            CT_Primary = new ParamDouble(1000, 1, 100000, UnitEnum.Current, 1);
            CT_Secondary = new ParamDouble(5, 1, 5, UnitEnum.Current, 1);
            CT_Scheme = new ParamEnum<CtSchemeEnum>(CtSchemeEnum._3);
            CT_Factor = new ParamDouble(1, 0.001, 100000, UnitEnum.None, 0.001);
            CT_Type = new ParamEnum<CtTypeEnum>(CtTypeEnum.CT);

            ZSCT_Enable = new ParamBool(true);
            ZSCT_Primary = new ParamDouble(100, 1, 100000, UnitEnum.Current, 1);
            ZSCT_Secondary = new ParamDouble(1, 1, 5, UnitEnum.Current, 1);
            ZSCT_Factor = new ParamDouble(1, 0.001, 100000, UnitEnum.None, 0.001);
            ZSCT_Type = new ParamEnum<CtTypeEnum>(CtTypeEnum.CT);

            BBVT_Enable = new ParamBool(true);
            BBVT_Primary = new ParamDouble(10000, 1, vtPrimaryMax, UnitEnum.Voltage, 1);
            BBVT_Secondary = new ParamDouble(100, 1, 120, UnitEnum.Voltage, 1);
            BBVT_Scheme = new ParamEnum<VoltageSchemeEnum>(VoltageSchemeEnum._3Uph);
            BBVT_V0Measurement = new ParamEnum<VoltageV0Enum>(VoltageV0Enum.Calc);
            BBVT_WindingGroup = new ParamEnum<WindingGroupEnum>(WindingGroupEnum.NoSelect);
            // Default 0 with bounds -180 and 180, so the coordinated angle covers a full turn in
            // either direction.
            BBVT_CoordinatedAngle = new ParamDouble(0, -180, 180, UnitEnum.Degree, 1);
            BBVT_Factor = new ParamDouble(1, 0.001, 100000, UnitEnum.None, 0.001);
            BBVT_Type = new ParamEnum<VtTypeEnum>(VtTypeEnum.VT);

            CLVT_Enable = new ParamBool(true);
            CLVT_Primary = new ParamDouble(10000, 1, vtPrimaryMax, UnitEnum.Voltage, 1);
            CLVT_Secondary = new ParamDouble(100, 1, 120, UnitEnum.Voltage, 1);
            CLVT_Scheme = new ParamEnum<VoltageSchemeEnum>(VoltageSchemeEnum._3Uph);
            CLVT_V0Measurement = new ParamEnum<VoltageV0Enum>(VoltageV0Enum.Calc);
            CLVT_WindingGroup = new ParamEnum<WindingGroupEnum>(WindingGroupEnum.NoSelect);
            CLVT_CoordinatedAngle = new ParamDouble(0, -180, 180, UnitEnum.Degree, 1);
            CLVT_Factor = new ParamDouble(1, 0.001, 100000, UnitEnum.None, 0.001);
            CLVT_Type = new ParamEnum<VtTypeEnum>(VtTypeEnum.VT);

            // This must come after every Param field is assigned, because InitVariables reads the
            // field values and skips any that are still null, and before the IsPrint loop, which
            // only sees what InitVariables put into ParameterList.
            InitVariables(bus);

            // В файл пишутся только имеющиеся в схеме трансформаторы
            bool isCT = fileData.CT_IsAvailable[bus];
            // The availability arrays are indexed by the same bus value, so bus must be a valid
            // index into each of them.
            bool isZSCT = fileData.ZSCT_IsAvailable[bus];
            bool isBBVT = fileData.BBVT_IsAvailable[bus];
            bool isCLVT = fileData.CLVT_IsAvailable[bus];
            foreach (var param in ParameterList)
            {
                // The group is taken from the FieldName prefix. "ZSCT_" does not start with "CT_",
                // so the order of tests is harmless. Any name that matches none of the first three
                // prefixes falls through to isCLVT, for example "CLVT_Factor" takes the line-VT
                // flag.
                param.IsPrint = param.FieldName.StartsWith("CT_") ? isCT :
                                param.FieldName.StartsWith("ZSCT_") ? isZSCT :
                                param.FieldName.StartsWith("BBVT_") ? isBBVT : isCLVT;
            }
        }

        /// <summary>
        /// Конфигурация ТТ
        /// </summary>
        public bool CT_IsHaveFactor { get => IsHaveFactor(CT_Type.Value); }
        /// <summary>
        /// These are properties, not fields, so InitVariables does not see them and they never
        /// enter ParameterList.
        /// </summary>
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
            // Only the CT type is accepted for the zero-sequence transformer, and only on In or
            // I_In channels. Any other ZSCT_Type is rejected for every channel.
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
            // VT and Network both map to a U channel, and both IPM types map to SV_U_IPM. CD has a
            // factor according to IsHaveFactor but matches no channel here, so it always returns
            // false.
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
            // Values are paired by position. Both lists are built by InitVariables from the same
            // class, so index i names the same field in each. The loop runs over this instance's
            // count, so item's list must be at least as long.
            for (var i = 0; i < ParameterList.Count; i++)
                ParameterList[i].ValueObject = item.ParameterList[i].ValueObject;
        }

        /// <summary>
        /// Сравнение параметров
        /// </summary>
        public bool Equals(ConfigBus item)
        {
            // Returns false at the first position whose ValueObject differs, and true only if
            // every position matches. This overload takes a ConfigBus and does not replace
            // object.Equals.
            for (var i = 0; i < ParameterList.Count; i++)
                if (!ParameterList[i].ValueObject.Equals(item.ParameterList[i].ValueObject)) return false;
            return true;
        }

        /// <summary>
        /// Инициализация параметров (конфигурации ТТ и ТН)
        /// </summary>
        public void InitVariables(int bus)
        {
            // GetFields with no binding flags returns the public fields. ParameterList has a type
            // name containing "Param", so it passes this text test. The cast to Param gives null
            // for it, and the null check then excludes it.
            foreach (var field in GetType().GetFields())
                if (field.FieldType.FullName.Contains("Param"))
                {
                    Param param = field.GetValue(this) as Param;
                    if (param != null)
                    {
                        // FieldName keeps the bare field name, and the constructor's IsPrint loop
                        // reads its prefix.
                        param.FieldName = field.Name;
                        // The file key adds a one-based bus number, so bus 0 turns CT_Primary into
                        // "CT_Primary_1" and bus 2 turns it into "CT_Primary_3".
                        param.FileName = string.Format("{0}_{1}", field.Name, 1 + bus);
                        // Each call appends to the existing list without clearing it, so the list
                        // order follows the order in which the fields are found.
                        ParameterList.Add(param);
                    }
                }
        }
    }
}
