/*
 * Extends ModbusClient so that register reads and writes longer than one request are split into
 * consecutive requests, with float and Int32 wrappers converting through Utils. Reads go in blocks
 * of at most 125 registers and writes in blocks of at most 123, each block starting where the
 * previous one ended. A failed read is logged and returns null, after disconnecting when the inner
 * exception is a SocketException; a failed write is logged and rethrown. The typed read wrappers
 * pass a null read through as null.
 */
using APS.Modbus;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;

namespace VALMELIX.Helpers
{
    public static class ModbusClientExtension
    {
        public static int[] ReadHoldingRegistersEx(this ModbusClient modbus, int address, int quantity)
        {
            try
            {
                const int oneRequestMaxLength = 125;
                if (quantity > oneRequestMaxLength)
                {
                    var result = new List<int>();

                    int packCount = Utils.Pack(quantity, oneRequestMaxLength);
                    for (int i = 0; i < packCount; i++)
                    {
                        // Every block but the last is full, and the last takes the remainder: for
                        // quantity 300 with a third, final block at i = 2, that block gets 300 -
                        // 125 * 2 = 50.
                        int pack = (i != packCount - 1) ? oneRequestMaxLength : quantity - (oneRequestMaxLength * i);

                        result.AddRange(modbus.ReadHoldingRegisters(address, pack));
                        // Advancing by a full block matches the size of every block but the last,
                        // and the address is not used after the last block.
                        address += oneRequestMaxLength;
                    }
                    return result.ToArray();
                }
                return modbus.ReadHoldingRegisters(address, quantity);
            }
            catch (Exception exception)
            {
                // Only a socket-level inner exception drops the connection; other errors leave it
                // open, and every failure returns null.
                if (exception.InnerException is SocketException)
                    modbus.Disconnect();
                Utils.WriteErrorToFile(exception);
                return null;
            }
        }


        public static float[] ReadHoldingRegistersExFloat(this ModbusClient modbus, int address, int quantity)
        {
            var result = ReadHoldingRegistersEx(modbus, address, quantity);
            if (result == null)
                return null;
            return Utils.ConvertArrayIntToFloat(result);
        }

        public static int[] ReadHoldingRegistersExInt(this ModbusClient modbus, int address, int quantity)
        {
            var result = ReadHoldingRegistersEx(modbus, address, quantity);
            if (result == null)
                return null;
            return Utils.ConvertArrayIntToInt32(result);
        }
        /// <summary>
        /// Запись большого количества регистров.
        /// </summary>
        /// <param name="modbus"></param>
        /// <param name="address"></param>
        /// <param name="values"></param>
        public static void WriteHoldingRegistersEx(this ModbusClient modbus, int address, IEnumerable<int> values)
        {
            try
            {
                // Reuses the caller's array when values already is one, so the sequence is
                // enumerated at most once.
                var valuesArray = values as int[] ?? values.ToArray();

                int length = valuesArray.Length;
                // Определяем сколько помещается в одну посылку
                const int oneRequestMaxLength = 123;

                if (length > oneRequestMaxLength)
                {
                    int packCount = Utils.Pack(length, oneRequestMaxLength);

                    for (int i = 0; i < packCount; i++)
                    {
                        int pack = (i != packCount - 1) ? oneRequestMaxLength : length - (oneRequestMaxLength * i);

                        modbus.WriteMultipleRegisters(address, valuesArray.Take(pack).ToArray());
                        // Drops the block just sent so the next Take starts at the first unsent
                        // value; each pass copies the remainder.
                        valuesArray = valuesArray.Skip(pack).ToArray();
                        address += oneRequestMaxLength;
                    }
                }
                else
                {
                    modbus.WriteMultipleRegisters(address, valuesArray);
                }
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception);
                // Unlike the read path, write errors reach the caller after logging.
                throw;
            }
        }

        public static void WriteHoldingRegistersExFloat(this ModbusClient modbus, int address, IEnumerable<float> values)
        {
            var result = Utils.ConvertArrayFloatToInt(values.ToArray());
            // Nothing is written when the conversion returns null.
            if (result != null)
                WriteHoldingRegistersEx(modbus, address, result);
        }

        public static bool ReadCoil<T>(this ModbusClient modbus, int address, T index)
        {
            // (int)(object)index is an unbox, so T must be int or an enum whose underlying type is
            // int; any other type throws InvalidCastException. The method reads one coil at
            // address + index and returns it.
            return modbus.ReadCoils(address + (int)(object)index, 1)[0];
        }

        public static bool ReadDiscreteInput<T>(this ModbusClient modbus, int address, T index)
        {
            return modbus.ReadDiscreteInputs(address + (int)(object)index, 1)[0];
        }
    }
}
