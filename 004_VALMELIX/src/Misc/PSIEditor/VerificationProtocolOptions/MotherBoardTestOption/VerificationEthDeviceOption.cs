/*
 * Runs an operator-guided Ethernet test for a board: the constructor builds an ordered list of
 * ports to prompt for, based on board type. Execute walks that list, showing each prompt and then
 * testing that port, and checks results only if not cancelled. Test finds Ethernet devices, lists
 * the "osc" folder on each and downloads one file while sampling throughput. Ports with no device
 * or no files are recorded as connection failures, and slow ports as speed failures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using APS.Modbus;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using VALMELIX.TerminalFinder;
using VALMELIX.ViewModels;

namespace VALMELIX.Misc.PSIEditor.VerificationProtocolOptions.MotherBoardTestOption;

/// <summary>
///     Протокол проверки соединения по Ethernet
/// </summary>
public class VerificationEthDeviceOption : PortTestOptionBase, ICanContinue
{
    public VerificationEthDeviceOption(ConfigurationFileViewModel document) : base(document)
    {
        Name = "Проверка соединения по Ethernet";
        mConnectionWay = ConnectionWay.Ethernet;
        // Speed threshold in bytes per second, compared with the average of the samples taken in
        // Test.
        mConnectionSpeed = 450000;
        mPortMessage.Add("Ethernet-1", @"Подключите порт Ethernet-1 и нажмите Далее");
        // Ethernet-1 is always prompted first; MB_Type_2 adds one port, while MB_Type_3 and
        // MB_Type_5 add two.
        if (mFileData.Config.E13.Value == Configuration.BoardTypeEnum.MB_Type_2) mPortMessage.Add("Ethernet-2", @"Подключите порт Ethernet-2 и нажмите Далее");
        if (mFileData.Config.E13.Value == Configuration.BoardTypeEnum.MB_Type_3 || mFileData.Config.E13.Value == Configuration.BoardTypeEnum.MB_Type_5)
        {
            mPortMessage.Add("Ethernet-2", @"Подключите порт Ethernet-2 и нажмите Далее");
            mPortMessage.Add("Ethernet-3", @"Подключите порт Ethernet-3 и нажмите Далее");
        }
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
                // Cancellation is checked after each prompt, so a cancelled step skips its test.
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
            // Runs even after an error or cancellation, so the instruction text is always cleared
            // and Running reset.
            OptionNotification.Invoke(this, new SetInstructionTextEventArgs(null));
            Running = false;
        }
    }

    /// <summary>
    ///     Тестирование при подключении по Eth
    /// </summary>
    private void Test(string ethPortName)
    {
        List<FsProps> fs = [];
        var di = GetDevices<ConnectionInfoEth>();
        // With no devices the loop below never runs, so this is the only failure recorded for the
        // port.
        if (!di.Any()) mFailedConnectionTestPorts.Add(ethPortName);
        foreach (var info in di)
        {
            // A busy device reuses the terminal's client, which is never connected or disconnected
            // here.
            var client = info.Busy ? mConnectionTerminal.Modbus : new ModbusClientTcp(info.IP, info.Port);
            if (!client.Connected && client != mConnectionTerminal.Modbus) client.Connect();
            client.GetDirContentAsync("osc", fs).Wait();
            if (!di.Any() || !fs.Any())
            {
                mFailedConnectionTestPorts.Add(ethPortName);
                return;
            }

            //Для измерения скорости скачиваем файл
            var fileName = fs.FirstOrDefault(item => item.Size > 1000000u)?.Name ?? fs[0].Name;
            Stopwatch stopWatch = new();
            List<double> speedList = [];
            using (var fileStream = File.Create(Path.Combine(Singleton.Instance.PathToAppData, Resources.TempFolderName, fileName)))
            {
                stopWatch.Restart();
                // Each progress callback stores bytes written so far divided by elapsed seconds;
                // 900,000 bytes after 2 s gives 450,000.
                client.DownloadFileAsync(Path.Combine("osc", fileName), fileStream, null, (dl, size) => { speedList.Add(fileStream.Position / stopWatch.Elapsed.TotalSeconds); }).Wait();
            }
            stopWatch.Stop();
            if (speedList.Average() < mConnectionSpeed) mFailedSpeedTestPorts.Add(ethPortName);
            if (client.Connected && client != mConnectionTerminal.Modbus) client.Disconnect();
        }
    }
}
