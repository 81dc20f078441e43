using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.ViewModels;
using VALMELIX.ViewModels.Measuring;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Оценка аналоговых сигналов терминала при испытаниях: чтение измерений, запуск осциллографа, сравнение с эталоном
    /// </summary>
    public class SignalsEstimator
    {
        private readonly ConfigurationFileViewModel mDocument;

        public List<MeasuringCurrent> CurrentsList { get; } = new List<MeasuringCurrent>();
        public List<MeasuringVoltage> BBVTList { get; } = new List<MeasuringVoltage>();
        public List<MeasuringVoltage> CLVTList { get; } = new List<MeasuringVoltage>();

        public SignalsEstimator(ConfigurationFileViewModel document)
        {
            mDocument = document;
        }

        /// <summary>
        /// Читает аналоговые входы и расчётные величины терминала и заполняет списки токов и напряжений по шинам
        /// </summary>
        public void EstimateValues(MeasureType type, int valueDigits, int angleDigits)
        {
            var modbus = mDocument.ConnectionTerminal.Modbus;
            float[] ai = modbus.ReadHoldingRegistersExFloat((int)MbAddress.AnalogIn, mDocument.GetMbLength(MbCode.AnalogIn));
            float[] ae = modbus.ReadHoldingRegistersExFloat((int)MbAddress.AnalogEq, mDocument.GetMbLength(MbCode.AnalogEq));
            if (ai == null || ae == null)
            {
                return;
            }

            int count = mDocument.FileData.BusCount;
            var currents = new List<MeasuringCurrent>();
            var bbvt = new List<MeasuringVoltage>();
            var clvt = new List<MeasuringVoltage>();
            string Value(double value) => Utils.GetRoundValue(value, valueDigits);
            string Angle(double value) => Utils.GetRoundValue(value, angleDigits);

            for (int bus = 0; bus < count; bus++)
            {
                currents.Add(new MeasuringCurrent("", bus)
                {
                    Ia = Value(mDocument.GetAI(ai, AI.AI_Ia, bus, type)),
                    Ib = Value(mDocument.GetAI(ai, AI.AI_Ib, bus, type)),
                    Ic = Value(mDocument.GetAI(ai, AI.AI_Ic, bus, type)),
                    In = Value(mDocument.GetAI(ai, AI.AI_In, bus, type)),
                    I0 = Value(mDocument.GetAE(ae, AE.AE_3I0, bus, type)),
                    IaAngle = Angle(mDocument.GetAI(ai, AI.AI_Ia, bus, MeasureType.Angle)),
                    IbAngle = Angle(mDocument.GetAI(ai, AI.AI_Ib, bus, MeasureType.Angle)),
                    IcAngle = Angle(mDocument.GetAI(ai, AI.AI_Ic, bus, MeasureType.Angle)),
                    InAngle = Angle(mDocument.GetAI(ai, AI.AI_In, bus, MeasureType.Angle)),
                    I0Angle = Angle(mDocument.GetAE(ae, AE.AE_3I0, bus, MeasureType.Angle)),
                });
                bbvt.Add(CreateVoltage(ai, bus, type, new[] { AI.AI_U1_BB, AI.AI_U2_BB, AI.AI_U3_BB, AI.AI_Un_BB }, Value, Angle));
                clvt.Add(CreateVoltage(ai, bus, type, new[] { AI.AI_U1_CL, AI.AI_U2_CL, AI.AI_U3_CL, AI.AI_Un_CL }, Value, Angle));
            }

            lock (CurrentsList)
            {
                CurrentsList.Clear();
                CurrentsList.AddRange(currents);
                BBVTList.Clear();
                BBVTList.AddRange(bbvt);
                CLVTList.Clear();
                CLVTList.AddRange(clvt);
            }
        }

        private MeasuringVoltage CreateVoltage(float[] ai, int bus, MeasureType type, AI[] inputs, Func<double, string> value, Func<double, string> angle)
        {
            return new MeasuringVoltage("", bus)
            {
                Ua = value(mDocument.GetAI(ai, inputs[0], bus, type)),
                Ub = value(mDocument.GetAI(ai, inputs[1], bus, type)),
                Uc = value(mDocument.GetAI(ai, inputs[2], bus, type)),
                U0 = value(mDocument.GetAI(ai, inputs[3], bus, type)),
                UaAngle = angle(mDocument.GetAI(ai, inputs[0], bus, MeasureType.Angle)),
                UbAngle = angle(mDocument.GetAI(ai, inputs[1], bus, MeasureType.Angle)),
                UcAngle = angle(mDocument.GetAI(ai, inputs[2], bus, MeasureType.Angle)),
                U0Angle = angle(mDocument.GetAI(ai, inputs[3], bus, MeasureType.Angle)),
            };
        }

        /// <summary>
        /// Пуск осциллографа терминала телекомандой и ожидание записи
        /// </summary>
        public void RunOscRec()
        {
            var data = new int[mDocument.GetMbLength(MbCode.Telecommand) / 2];
            Utils.SetBit(ref data, TC.TC_START_OSC, 1);
            mDocument.ConnectionTerminal.Modbus.WriteMultipleRegisters((int)MbAddress.Telecommand, data);
            Task.Delay(3000).Wait();
        }

        /// <summary>
        /// true - значение сигнала в допуске от эталона (для величин - относительный допуск, для углов - в градусах)
        /// </summary>
        public bool GetMismatchAnalogValues(KeyValuePair<string, string> signal, Dictionary<string, double> refValues, double tolerance, MeasureType type)
        {
            if (!refValues.TryGetValue(signal.Key, out double refValue))
            {
                return true;
            }
            if (!double.TryParse(signal.Value?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
            {
                return false;
            }
            if (type == MeasureType.Angle)
            {
                double delta = Math.Abs((value - refValue) % 360);
                return Math.Min(delta, 360 - delta) <= tolerance;
            }
            return Math.Abs(value - refValue) <= Math.Abs(refValue) * tolerance;
        }
    }
}
