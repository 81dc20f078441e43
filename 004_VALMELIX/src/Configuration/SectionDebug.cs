using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Отладочные переменные (секция [Debug]); пишется только для испытаний (IsPrint).
    /// </summary>
    public class SectionDebug : Section
    {
        public ParamBool EnableTestSignal;      // Тестовый сигнал по Modbus вместо реального
        public ParamBool EnableAnalogTest;      // Имитация синусоиды вместо реального сигнала
        public ParamInt AnalogTestType;         // Вид имитации
        public ParamBool EnableDiscreteInTest;  // Имитация изменения дискретных входов
        public ParamInt DiscreteInTestType;     // Вид имитации
        public ParamBool LoopComtrade;          // Зацикливание воспроизведения Comtrade файла
        public ParamBool EnableTWCBTest;        // Имитация состояния выключателя
        public ParamBool EnableStatusTest;      // Имитация статуса прибора
        public ParamBool EnableDebugSignal;
        public ParamBool EnableTimeDebugSignal;
        public ParamBool EnableAllPermMFT;
        public ParamBool EnableAllPermFTP;
        public ParamBool CheckCRC;
        public ParamInt SampleCount;
        public ParamEnum<MB_REV> MB_Revision;
        public ParamEnum<PB_REV> PB_Revision;
        public ParamInt TerminalType;
        public ParamInt SchemeType;
        public ParamHex PermittedTerminalType;
        public ParamHex PermittedSchemeType;
        public ParamDouble ManufacturedNumber;
        public ParamBool ClearLog;
        public ParamBool ClearOsc;
        public ParamBool ClearRec;

        public SectionDebug(FileData fileData) : base(fileData, "Debug")
        {
            EnableTestSignal = new ParamBool(false);
            EnableAnalogTest = new ParamBool(false);
            AnalogTestType = new ParamInt(1, 0, 3);
            EnableDiscreteInTest = new ParamBool(false);
            DiscreteInTestType = new ParamInt(0, 0, 2);
            LoopComtrade = new ParamBool(false);
            EnableTWCBTest = new ParamBool(false);
            EnableStatusTest = new ParamBool(false);
            EnableDebugSignal = new ParamBool(false);
            EnableTimeDebugSignal = new ParamBool(false);
            EnableAllPermMFT = new ParamBool(false);
            EnableAllPermFTP = new ParamBool(false);
            CheckCRC = new ParamBool(true);
            SampleCount = new ParamInt(0, 0, 1);
            MB_Revision = new ParamEnum<MB_REV>(MB_REV.UNDEFINED);
            PB_Revision = new ParamEnum<PB_REV>(PB_REV.UNDEFINED);
            TerminalType = new ParamInt(0, 0, 3);
            SchemeType = new ParamInt(0, 0, 8);
            PermittedTerminalType = new ParamHex(0, 0, uint.MaxValue);
            PermittedSchemeType = new ParamHex(0, 0, uint.MaxValue);
            ManufacturedNumber = new ParamDouble(0, 0, 65535);
            ClearLog = new ParamBool(false);
            ClearOsc = new ParamBool(false);
            ClearRec = new ParamBool(false);

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Секция есть в файле: она пишется снова (ComtradeTestViewModel по IsPrint узнает, загружена ли она)
        /// </summary>
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            IsPrint = true;
            base.ReadVariables(sectionData, errorList);
        }
    }
}
