/*
 * Runs a USB connection check as one verification step. Execute calls InitBeforeTest, then, unless
 * the terminal uses USB and no USB devices are found, loops over each port message, calling Step
 * and then Test for it. Test lists the "osc" directory on every found device and records the port
 * as failed if nothing comes back. Cancellation ends with the failed stage, and errors go to
 * OptionNotification and SetFailed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using APS.Modbus;
using VALMELIX.TerminalFinder;
using VALMELIX.ViewModels;

namespace VALMELIX.Misc.PSIEditor.VerificationProtocolOptions.MotherBoardTestOption;

/// <summary>
///     Протокол проверки соединения по USB
/// </summary>
public class VerificationUSBDeviceOption : PortTestOptionBase, ICanContinue
{
    public VerificationUSBDeviceOption(ConfigurationFileViewModel document) : base(document)
    {
        Name = "Проверка соединения по USB";
        mConnectionWay = ConnectionWay.USB;
        // The key is the port name passed to Step and Test; with one entry, the loop runs once.
        mPortMessage.Add("USB-1", @"Подключите порт USB-1 и нажмите Далее");
    }

    /// <inheritdoc />
    public override void Execute()
    {
        try
        {
            InitBeforeTest();

            if (mConnectionTerminal.ConnectionInfo.ConnectionWay != ConnectionWay.USB ||
                GetDevices<ConnectionInfoUsb>().Any())
                foreach (var msg in mPortMessage)
                {
                    Step(msg.Key);
                    if (CancellationIsRequested)
                        break;
                    Test(msg.Key);
                }

            if (CheckCancellationRequested())
            {
                Stage = mFailedString;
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
            OptionNotification.Invoke(this, new SetInstructionTextEventArgs(null));
            Running = false;
        }
    }

    /// <summary>
    ///     Тестирование при подключении по USB
    /// </summary>
    private void Test(string serialPortName)
    {
        List<FsProps> fs = [];
        var di = GetDevices<ConnectionInfoUsb>();
        foreach (var info in di)
        {
            var client = new ModbusClientUsb(info.VID, info.PID, info.ChipID, info.SerialNumber);
            if (!client.Connected && client != mConnectionTerminal.Modbus) client.Connect();
            // Entries from all devices collect in one list, and Wait blocks until each listing
            // ends.
            client.GetDirContentAsync("osc", fs).Wait();
            if (client.Connected && client != mConnectionTerminal.Modbus) client.Disconnect();
        }

        // The port fails when no device exists, or when, for example, two devices both return
        // empty listings.
        if (!di.Any() || !fs.Any())
        {
            mFailedConnectionTestPorts.Add(serialPortName);
        }
    }
}
