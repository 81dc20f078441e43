/*
 * Defines the "Debug" section: twenty-four debug and simulation switches, ranges and identifiers.
 * All of them are created by field initializers and added to ParameterList by InitVariables in
 * declaration order. The boolean toggles default to false, except CheckCRC, and the integer
 * selectors are held to small fixed ranges.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class DebugVariables : Section
    {
        /// <summary>
        /// Because these are field initializers, every parameter exists before the base constructor
        /// runs, unlike Comtrade, which sets its fields in the constructor body.
        /// </summary>
        public ValueParamsBool EnableTestSignal = new ValueParamsBool(false, "EnableTestSignal");// Включение тестового сигнала по Modbus вместо реального DesktopDataModel 61076
        public ValueParamsBool EnableAnalogTest = new ValueParamsBool(false, "EnableAnalogTest");// Включение имитации синусоиды вместо реального Modbus
        /// <summary>
        /// AnalogTestType ranges over 0–3 and starts at 1, while DiscreteInTestType ranges over 0–2
        /// and starts at 0.
        /// </summary>
        public ValueParamsInt AnalogTestType = new ValueParamsInt(1, 0, 3, UnitEnum.None, step: 1, "AnalogTestType"); // Вид имитации
        public ValueParamsBool EnableDiscreteInTest = new ValueParamsBool(false, "EnableDiscreteInTest");// Включение имитации изменения дискретных входов
        public ValueParamsInt DiscreteInTestType = new ValueParamsInt(0, 0, 2, UnitEnum.None, step: 1, "DiscreteInTestType"); // Вид имитации
        public ValueParamsBool LoopComtrade = new ValueParamsBool(false, "LoopComtrade");// Зацикливание воспроизведения Comtrade файла
        public ValueParamsBool EnableTWCBTest = new ValueParamsBool(false, "EnableTWCBTest");// Имитация состояния выключателя
        public ValueParamsBool EnableStatusTest = new ValueParamsBool(false, "EnableStatusTest");// Имитация статуса прибора
        public ValueParamsBool EnableDebugSignal = new ValueParamsBool(false, "EnableDebugSignal");// Включение IDT/IBT/IFP/WasConnectionLose моделей данных для считывания отладочной информации
        public ValueParamsBool EnableTimeDebugSignal = new ValueParamsBool(false, "EnableTimeDebugSignal");
        public ValueParamsBool EnableAllPermMFT = new ValueParamsBool(false, "EnableAllPermMFT");
        public ValueParamsBool EnableAllPermFTP = new ValueParamsBool(false, "EnableAllPermFTP");
        /// <summary>
        /// CheckCRC is the only boolean in this section that starts as true.
        /// </summary>
        public ValueParamsBool CheckCRC = new ValueParamsBool(true, "CheckCRC");
        /// <summary>
        /// SampleCount, MB_Revision, PB_Revision, TerminalType and SchemeType all start at 0 with
        /// step 1; their upper limits are 1, 4, 5, 3 and 8 respectively.
        /// </summary>
        public ValueParamsInt SampleCount = new ValueParamsInt(0, 0, 1, UnitEnum.None, step: 1, "SampleCount" ); // Количество отсчет в сигнале
        public ValueParamsInt MB_Revision = new ValueParamsInt(0, 0, 4, UnitEnum.None, step: 1, "MB_Revision" );
        public ValueParamsInt PB_Revision = new ValueParamsInt(0, 0, 5, UnitEnum.None, step: 1, "PB_Revision" );
        public ValueParamsInt TerminalType = new ValueParamsInt(0, 0, 3, UnitEnum.None, step: 1, "TerminalType" );
        public ValueParamsInt SchemeType = new ValueParamsInt(0, 0, 8, UnitEnum.None, step: 1, "SchemeType" );
        /// <summary>
        /// The two permitted-type values accept any unsigned 32-bit value, from 0x0 to 0xFFFFFFFF.
        /// </summary>
        public ValueParamsHex PermittedTerminalType = new ValueParamsHex(0x0, 0x0, 0xFFFFFFFF, UnitEnum.None, 1, "PermittedTerminalType" );
        public ValueParamsHex PermittedSchemeType = new ValueParamsHex(0x0, 0x0, 0xFFFFFFFF, UnitEnum.None, 1, "PermittedSchemeType" );
        /// <summary>
        /// Stored as a double but bounded to 0–65535 with step 1, which is the range of an unsigned
        /// 16-bit number.
        /// </summary>
        public ValueParamsDouble ManufacturedNumber = new ValueParamsDouble(0.0, 0.0, 65535.0, UnitEnum.None, step: 1, "ManufacturedNumber" );
        /// <summary>
        /// The three clear flags default to false, like the other toggles.
        /// </summary>
        public ValueParamsBool ClearLog = new ValueParamsBool(false, "ClearLog" );
        public ValueParamsBool ClearOsc = new ValueParamsBool(false, "ClearOsc" );
        public ValueParamsBool ClearRec = new ValueParamsBool(false, "ClearRec" );
        /// <summary>
        /// The section name given to the base is "Debug", not the class name.
        /// </summary>
        public DebugVariables(ApplicationTextViewModel applicationText, FileData fileData) : base(applicationText, fileData, "Debug")
        {
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void InitVariables()
        {
            // All 24 fields are added in the order they are declared; a parameter left out here
            // would be absent from ParameterList.
            ParameterList.Add(EnableTestSignal);
            ParameterList.Add(EnableAnalogTest);
            ParameterList.Add(AnalogTestType);
            ParameterList.Add(EnableDiscreteInTest);
            ParameterList.Add(DiscreteInTestType);
            ParameterList.Add(LoopComtrade);
            ParameterList.Add(EnableTWCBTest);
            ParameterList.Add(EnableStatusTest);
            ParameterList.Add(EnableDebugSignal);
            ParameterList.Add(EnableTimeDebugSignal);
            ParameterList.Add(EnableAllPermMFT);
            ParameterList.Add(EnableAllPermFTP);
            ParameterList.Add(CheckCRC);
            ParameterList.Add(SampleCount);
            ParameterList.Add(MB_Revision);
            ParameterList.Add(PB_Revision);
            ParameterList.Add(TerminalType);
            ParameterList.Add(SchemeType);
            ParameterList.Add(PermittedTerminalType);
            ParameterList.Add(PermittedSchemeType);
            ParameterList.Add(ManufacturedNumber);
            ParameterList.Add(ClearLog);
            ParameterList.Add(ClearOsc);
            ParameterList.Add(ClearRec);
        }
    }
}
