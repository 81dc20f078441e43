/*
 * Holds the settings for two RS485 serial ports and a USB port under the "Serial" section. The
 * constructor sets defaults, and Legacy maps older files onto the two-port layout.
 * ValidateDependentVariables then turns port 2 off when the board type chosen in the configuration
 * cannot use it.
 */
using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class SectionSerial: Section
    {
        public ParamBool RS485_1_Enable;
        /// <summary>
        /// Скорость последовательного порта RS485.
        /// </summary>
        public ParamEnum<BaudRateEnum> RS485_1_BaudRate;
        /// <summary>
        /// Бит контроля паритета последовательного порта RS485.
        /// </summary>
        public ParamEnum<ParityEnum> RS485_1_Parity;

        public ParamBool RS485_2_Enable;
        /// <summary>
        /// Скорость последовательного порта RS485_2.
        /// </summary>
        public ParamEnum<BaudRateEnum> RS485_2_BaudRate;
        /// <summary>
        /// Бит контроля паритета последовательного порта RS485_2.
        /// </summary>
        public ParamEnum<ParityEnum> RS485_2_Parity;

        /// <summary>
        /// Дублированный порт USB.
        /// </summary>
        public ParamBool USB_Enable;

        #region Конструкторы

        /// <summary>
        /// Defaults are port 1 on at 57600 with no parity, port 2 off with the same speed and
        /// parity, and USB on but excluded from printing (IsPrint = false). InitVariables is called
        /// only after every parameter object has been created.
        /// </summary>
        public SectionSerial(FileData fileData) : base(fileData, "Serial")
        {
            RS485_1_Enable = new ParamBool(true,"");
            RS485_1_BaudRate = new ParamEnum<BaudRateEnum>(BaudRateEnum.BaudRate_57600, "");
            RS485_1_Parity = new ParamEnum<ParityEnum>(ParityEnum.None, "");

            RS485_2_Enable = new ParamBool(false, "");
            RS485_2_BaudRate = new ParamEnum<BaudRateEnum>(BaudRateEnum.BaudRate_57600, "");
            RS485_2_Parity = new ParamEnum<ParityEnum>(ParityEnum.None, "");

            USB_Enable = new ParamBool(true,"") { IsPrint = false };

            InitVariables();
        }

        #endregion

        /// <summary>
        /// Left empty on purpose: this section's values do not change with the supported culture.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            // Для SectionRPA и SectionSerial константные значения.
        }

        /// <summary>
        /// Обработка модельно-зависимых параметров после считывания конфигурации.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Files older than 1.11.0 had a single RS485 port stored under "RS485_Enable",
            // "RS485_BaudRate" and "RS485_Parity". Those keys are read into port 1, so old
            // settings keep working after the split into two ports.
            if (mFileData.Config.Version < new Version(1, 11, 0))
            {
                RS485_1_Enable.Read(sectionData, errorList, "RS485_Enable");
                RS485_1_BaudRate.Read(sectionData, errorList, "RS485_BaudRate");
                RS485_1_Parity.Read(sectionData, errorList, "RS485_Parity");

                // Older files have no second port, so port 2 is forced to its constructor defaults
                // whatever the section data holds.
                RS485_2_Enable.Value = false;
                RS485_2_BaudRate.Value = BaudRateEnum.BaudRate_57600;
                RS485_2_Parity.Value = ParityEnum.None;
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Port 2 is reset to off only when it is on and the board type cannot use it. A port
            // that is already off is never touched.
            if(RS485_2_Enable.Value && !RS485_2_IsEnabled())
                RS485_2_Enable.Reset(false, isResetEnable, errorList, resetList);
        }

        public bool RS485_2_IsEnabled()
        {
            // Port 2 is available only when the E13 setting is one of these four board types; any
            // other value returns false.
            return mFileData.Config.E13.Value == BoardTypeEnum.MB_Type_2 ||
                   mFileData.Config.E13.Value == BoardTypeEnum.MB_Type_3 ||
                   mFileData.Config.E13.Value == BoardTypeEnum.MB_Type_5 ||
                   mFileData.Config.E13.Value == BoardTypeEnum.MB_50_Type_1;
        }
    }
}
