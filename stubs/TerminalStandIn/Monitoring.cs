// Stand-in for a terminal (a device), for runs and tests on this machine: not the terminal's firmware.
// What the monitoring screens of 004 read: measurement, status and I/O zones, calibration factors, and the files under osc/, log/ and rec/.
// A COMTRADE file written into test_osc/ is "played back" at once: its copy appears in osc/ as a new oscillogram.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace TerminalStandIn
{
    public partial class Terminal
    {
        // Адреса зон (004 Helpers/ModbusAddressUnloader/MbAddress.cs)
        private const int RuntimeStatistics = 96, DiscreteIn = 1160, DiscreteOut = 1164, Hmi = 1186, Ndi = 1208, Led = 1240;
        private const int AnalogIn = 3160, AnalogEq = 3632, Kf = 4482, EnergyZone = 4834;
        private const string TestOscFolder = "test_osc", OscFolder = "osc";

        /// <summary>
        /// Значения зон для экранов мониторинга и примеры файлов в пустых папках osc, log, rec
        /// </summary>
        public void PrepareMonitoring()
        {
            // Аналоговые входы и расчётные величины: по три float на канал - вторичное, угол, первичное
            for (int channel = 0; channel < (AnalogEq - AnalogIn) / 6; channel++)
            {
                SetChannel(AnalogIn, channel, 1 + channel % 4, -120 * (channel % 3));
            }
            for (int channel = 0; channel < (Kf - AnalogEq) / 6; channel++)
            {
                SetChannel(AnalogEq, channel, 0.5f + channel % 5, 120 * (channel % 3));
            }
            // Калибровочные коэффициенты: по float на канал; 1 (коэффициент без поправки) - выбор стенда
            for (int channel = 0; channel < (EnergyZone - Kf) / 2; channel++)
            {
                SetFloat(Kf + 2 * channel, 1f);
            }
            for (int i = 0; i < 60; i++)
            {
                SetFloat(EnergyZone + 2 * i, 1000 + 10 * i);
            }
            // Загрузка процессора: текущая, минимальная, максимальная (%), простой
            SetFloat(RuntimeStatistics, 35.5f);
            SetFloat(RuntimeStatistics + 2, 20.1f);
            SetFloat(RuntimeStatistics + 4, 61.2f);
            SetFloat(RuntimeStatistics + 6, 0.5f);
            lock (Registers)
            {
                Registers[Status] |= 0b1001; // STATUS_READY, STATUS_WORK_MODE
                Registers[DiscreteIn] = 0b0101;
                Registers[DiscreteOut] = 0b0011;
                Registers[Hmi] = 0b0001;
                Registers[Ndi] = 0b0110;
                Registers[Led] = 0b1010;
            }

            foreach (string folder in new[] { OscFolder, "log", "rec", TestOscFolder })
            {
                Directory.CreateDirectory(Path.Combine(mRoot, folder));
            }
            DateTime now = DateTime.Now;
            WriteSample(Path.Combine("log", "log0.log"), Enumerable.Range(0, 20).Select(i => $"[{now.AddSeconds(i):dd.MM.yyyy HH:mm:ss.fff}] Stand-in log record {i + 1}"));
            WriteSample(Path.Combine("rec", "rec0.rec"), Enumerable.Range(0, 20).Select(i => $"[{now.AddSeconds(i):dd.MM.yyyy HH:mm:ss.fff}] DI{i % 8 + 1} {(i % 2 == 0 ? "ON" : "OFF")} \"Дискретный вход {i % 8 + 1}\" \"Discrete input {i % 8 + 1}\""));
            if (!Directory.EnumerateFiles(Path.Combine(mRoot, OscFolder)).Any())
            {
                WriteOscillogram(Path.Combine(mRoot, OscFolder, "osc0"), now);
            }
        }

        /// <summary>
        /// Закрыт файл, записанный клиентом: .dat в test_osc - тест COMTRADE, терминал записывает такую же осциллограмму в osc
        /// </summary>
        private void OnFileClosed(string path)
        {
            if (path == null || Path.GetExtension(path) != ".dat" || Path.GetFileName(Path.GetDirectoryName(path)) != TestOscFolder)
            {
                return;
            }
            string source = Path.ChangeExtension(path, null);
            string target = Path.Combine(mRoot, OscFolder, "test_" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff"));
            Directory.CreateDirectory(Path.Combine(mRoot, OscFolder));
            if (File.Exists(source + ".cfg"))
            {
                File.Copy(source + ".cfg", target + ".cfg");
            }
            File.Copy(path, target + ".dat");
        }

        private void SetChannel(int zone, int channel, float secondary, float angle)
        {
            SetFloat(zone + channel * 6, secondary);
            SetFloat(zone + channel * 6 + 2, angle);
            SetFloat(zone + channel * 6 + 4, secondary * 100);
        }

        /// <summary>
        /// float - два регистра, младшее слово первым
        /// </summary>
        private void SetFloat(int address, float value)
        {
            uint bits = BitConverter.SingleToUInt32Bits(value);
            lock (Registers)
            {
                Registers[address] = (ushort)bits;
                Registers[address + 1] = (ushort)(bits >> 16);
            }
        }

        private void WriteSample(string relativePath, System.Collections.Generic.IEnumerable<string> lines)
        {
            string path = Path.Combine(mRoot, relativePath);
            if (!Directory.EnumerateFiles(Path.GetDirectoryName(path)).Any())
            {
                File.WriteAllLines(path, lines, Cp1251);
            }
        }

        /// <summary>
        /// COMTRADE 1999, один аналоговый канал, 10 выборок, BINARY
        /// </summary>
        private static void WriteOscillogram(string path, DateTime time)
        {
            string start = time.ToString("dd/MM/yyyy,HH:mm:ss.ffffff", System.Globalization.CultureInfo.InvariantCulture);
            File.WriteAllLines(path + ".cfg", new[]
            {
                "Stand-in,1,1999", "1,1A,0D", "1,Ia,A,,A,1,0,0,-32767,32767,1,1,P", "50", "1", "1000,10", start, start, "BINARY", "1"
            });
            using (var writer = new BinaryWriter(File.Create(path + ".dat")))
            {
                for (int i = 0; i < 10; i++)
                {
                    writer.Write((uint)(i + 1));
                    writer.Write((uint)(i * 1000));
                    writer.Write((short)(1000 * Math.Sin(i * Math.PI / 5)));
                }
            }
        }
    }
}
