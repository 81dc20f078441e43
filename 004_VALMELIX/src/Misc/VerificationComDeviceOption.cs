using APS.Modbus;
using VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.TerminalFinder;
using VALMELIX.ViewModels;
using System;
using System.IO.Ports;
using System.Linq;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Протокол проверки соединения по RS-485 (COM): терминал должен ответить своим Chip ID через один из COM-портов
    /// </summary>
    public class VerificationComDeviceOption : PortTestOptionBase, ICanContinue
    {
        private const byte mSlaveId = 1;
        private const int mTimeout = 1000;

        public VerificationComDeviceOption(ConfigurationFileViewModel document) : base(document)
        {
            Name = "Проверка соединения по RS-485";
            mConnectionWay = ConnectionWay.COM;
            mPortMessage.Add("RS-485", @"Подключите порт RS-485 и нажмите Далее");
        }

        /// <inheritdoc />
        public override void Execute()
        {
            try
            {
                InitBeforeTest();
                foreach (var msg in mPortMessage)
                {
                    Step(msg.Key);
                    if (CancellationIsRequested)
                        break;
                    Test(msg.Key);
                }

                if (CheckCancellationRequested())
                {
                    return;
                }

                CheckResults();
            }
            catch (Exception ex)
            {
                OptionNotification?.Invoke(this, new OptionOtherErrorsArgs(ex.Message));
                SetFailed(ex.Message);
            }
            finally
            {
                OptionNotification?.Invoke(this, new SetInstructionTextEventArgs(null));
                Running = false;
            }
        }

        /// <summary>
        /// Опрос зоны идентификации через каждый COM-порт машины
        /// </summary>
        private void Test(string portName)
        {
            byte[] chipId = mConnectionTerminal.IdZone.ChipID;
            bool found = false;
            foreach (var name in SerialPort.GetPortNames())
            {
                var port = new SerialPort(name, (int)mFileData.Serial.RS485_1_BaudRate.Value, (Parity)mFileData.Serial.RS485_1_Parity.Value);
                var client = new ModbusClientCom(port, mSlaveId, mTimeout);
                try
                {
                    client.Connect();
                    int[] regs = client.ReadHoldingRegisters((int)MbAddress.IdZone, 6);
                    var answer = new byte[12];
                    for (int i = 0; i < 6; i++)
                    {
                        answer[2 * i] = (byte)regs[i];
                        answer[2 * i + 1] = (byte)(regs[i] >> 8);
                    }
                    found = answer.SequenceEqual(chipId);
                }
                catch (Exception)
                {
                    found = false;
                }
                finally
                {
                    if (client.Connected) client.Disconnect();
                }
                if (found)
                    break;
            }

            if (!found)
            {
                mFailedConnectionTestPorts.Add(portName);
            }
        }
    }
}
