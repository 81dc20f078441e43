using System.Collections.Generic;
using APS.Modbus;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;

namespace VALMELIX.Misc.MIRDevice
{
    /// <summary>
    /// Калибровка аналоговых каналов через зону калибровки терминала (Modbus, MbAddress.Calibrate).
    /// Регистры зоны: [0] - команда (шаг калибровки, 0 - отмена), [1] - выполненный терминалом шаг,
    /// [2..] - битовая маска калибруемых каналов.
    /// </summary>
    public class CalibrationManager
    {
        private const int CommandRegister = (int)MbAddress.Calibrate;
        private const int ResultRegister = CommandRegister + 1;
        private const int ChannelMaskRegister = CommandRegister + 2;
        private const int ChannelMaskLength = 4;

        private readonly ModbusClient mModbus;
        private readonly List<int> mChannelList;
        private int mStep;

        /// <param name="modbus">Клиент подключённого терминала</param>
        /// <param name="channelList">Номера калибруемых каналов (с нуля)</param>
        public CalibrationManager(ModbusClient modbus, List<int> channelList)
        {
            mModbus = modbus;
            mChannelList = channelList;
        }

        /// <summary>
        /// Запуск шага калибровки выбранных каналов
        /// </summary>
        public void SetStatus(int step)
        {
            mStep = step;
            int[] mask = new int[ChannelMaskLength];
            foreach (int channel in mChannelList)
            {
                Utils.SetBit(ref mask, channel, 1);
            }
            mModbus.WriteMultipleRegisters(ChannelMaskRegister, mask);
            mModbus.WriteMultipleRegisters(CommandRegister, step);
        }

        /// <summary>
        /// Признак завершения терминалом текущего шага
        /// </summary>
        public bool GetStatus()
        {
            int[] result = mModbus.ReadHoldingRegistersEx(ResultRegister, 1);
            return result != null && result[0] == mStep;
        }

        /// <summary>
        /// Отмена калибровки: терминал возвращается к прежним коэффициентам
        /// </summary>
        public void CancelCalibrate()
        {
            mStep = 0;
            mModbus.WriteMultipleRegisters(CommandRegister, 0);
        }
    }
}
