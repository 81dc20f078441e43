// Stand-in for a terminal (a device), for runs and tests on this machine: not the terminal's firmware.
// What a connect reads (the identity zone with the identity announced in discovery, the status bits, the clock)
// and what the device window's commands write (clock, telecommands, a setup file, a firmware file, calibration steps).
// Addresses and lengths as the program reads them (004 Helpers/ModbusAddressUnloader/MbAddress.cs, MbLength.cs).
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace TerminalStandIn
{
    public partial class Terminal
    {
        private const int SyncZone = 10, IdZone = 24, IdZoneLength = 30, Telecommand = 84, TelecommandLength = 12, Status = 1168;

        // Зона калибровки (004 Misc/MIRDevice/CalibrationManager.cs): [0] - шаг (0 - отмена), [1] - выполненный шаг, [2..5] - маска каналов
        private const int Calibrate = 54, CalibrateResult = Calibrate + 1, CalibrateMask = Calibrate + 2, CalibrateMaskLength = 4;

        // Биты статуса (004 Helpers/STATUS.cs)
        private const int StatusReady = 0, StatusUpdateModeValmelix = 4, StatusConfigUpdated = 10, StatusDateTimeUpdated = 12,
            StatusUpdateModeFirmware = 17;

        private TimeSpan mClockOffset;
        private ushort mEpoch;
        private ushort mResult;

        public Version FirmwareVersion { get; set; } = new Version(1, 32, 0);
        public ushort MotherboardRevision { get; set; }
        public ushort PowerboardRevision { get; set; }

        /// <summary>
        /// Файл настроек в корне папки терминала; его запись терминал применяет
        /// </summary>
        public string SetupFileName { get; set; } = "setup.apscfg";

        /// <summary>
        /// Файл прошивки в корне папки терминала; после записи терминал прошивается из него
        /// </summary>
        public string FirmwareFileName { get; set; } = "firmware.tmp";

        /// <summary>
        /// Сколько длится применение настроек или прошивка, мс
        /// </summary>
        public int UpdateDuration { get; set; } = 1000;

        /// <summary>
        /// Перед чтением: часы в зоне синхронизации, зона идентификации, бит готовности (под lock(Registers))
        /// </summary>
        private void RefreshZones()
        {
            DateTime now = DateTime.UtcNow + mClockOffset; // часы терминала - UTC (прошивки с 1.11.0)
            ushort ms = (ushort)(now.Second * 1000 + now.Millisecond);
            byte[] time = { (byte)(now.Year - 2000), 0, (byte)now.Month, (byte)now.Day, (byte)now.Minute, (byte)now.Hour, (byte)ms, (byte)(ms >> 8) };
            for (int i = 0; i < 4; i++)
            {
                Registers[SyncZone + i] = (ushort)(time[2 * i] | (time[2 * i + 1] << 8));
            }

            var id = new ushort[IdZoneLength];
            for (int i = 0; i < 6; i++)
            {
                id[i] = (ushort)(ChipId[2 * i] | (ChipId[2 * i + 1] << 8));
            }
            id[6] = MotherboardRevision;
            id[7] = (ushort)FirmwareVersion.Major;
            id[8] = (ushort)FirmwareVersion.Minor;
            id[9] = (ushort)Math.Max(FirmwareVersion.Build, 0);
            id[10] = (ushort)Math.Max(FirmwareVersion.Revision, 0);
            ushort.TryParse(new string(SerialNumber.Where(char.IsDigit).ToArray()), out id[11]);
            id[12] = mEpoch;
            id[13] = mResult;
            id[14] = Registers[Status];
            id[15] = (ushort)(Busy ? 1 : 0);
            id[16] = TerminalType;
            id[17] = SchemeType;
            id[18] = (ushort)(1 << (TerminalType & 15)); // разрешённые типы терминала и схемы: битовые маски (u32)
            id[20] = (ushort)(1 << (SchemeType & 15));
            id[22] = PowerboardRevision;
            id.CopyTo(Registers, IdZone);
            SetStatus(StatusReady, true);
        }

        /// <summary>
        /// После записи регистров: часы из зоны синхронизации, телекоманды (под lock(Registers))
        /// </summary>
        private void TakeRegisters(int address, int quantity)
        {
            if (address <= SyncZone && address + quantity >= SyncZone + 4)
            {
                byte[] t = Enumerable.Range(SyncZone, 4).SelectMany(i => new[] { (byte)Registers[i], (byte)(Registers[i] >> 8) }).ToArray();
                int ms = t[6] | (t[7] << 8);
                var time = new DateTime(2000 + (t[0] & 0x7F), t[2] & 0xF, t[3] & 0x1F, t[5] & 0x1F, t[4] & 0x3F, ms / 1000, ms % 1000);
                mClockOffset = time - DateTime.UtcNow;
                SetStatus(StatusDateTimeUpdated, true);
                Console.WriteLine($"Clock set to {time}");
            }

            if (address <= Calibrate && address + quantity > Calibrate)
            {
                TakeCalibrationStep(Registers[Calibrate]);
            }

            for (int bit = 0; bit < TelecommandLength * 16; bit++)
            {
                int reg = Telecommand + bit / 16;
                if (reg >= address && reg < address + quantity && (Registers[reg] & (1 << (bit % 16))) != 0)
                {
                    Console.WriteLine($"Telecommand bit {bit}");
                }
            }
        }

        /// <summary>
        /// После записи файла: настройки применяются (бит режима обновления, затем результат 0 и новая эпоха),
        /// прошивка прошивается (бит режима прошивки) и файл удаляется
        /// </summary>
        private void TakeFile(string path)
        {
            string name = Path.GetRelativePath(mRoot, path).Replace('\\', '/');
            int mode = name == SetupFileName ? StatusUpdateModeValmelix : name == FirmwareFileName ? StatusUpdateModeFirmware : -1;
            if (mode < 0) return;

            Console.WriteLine($"{name} written: updating");
            lock (Registers)
            {
                SetStatus(mode, true);
            }
            Task.Delay(UpdateDuration).ContinueWith(_ =>
            {
                lock (Registers)
                {
                    SetStatus(mode, false);
                    if (mode == StatusUpdateModeValmelix)
                    {
                        SetStatus(StatusConfigUpdated, true);
                        mResult = 0;
                        mEpoch++;
                    }
                }
                if (mode == StatusUpdateModeFirmware) File.Delete(path);
            });
        }

        /// <summary>
        /// Шаг калибровки: через UpdateDuration терминал отвечает номером выполненного шага; 0 - отмена (под lock(Registers))
        /// </summary>
        private void TakeCalibrationStep(ushort step)
        {
            string mask = string.Join(" ", Enumerable.Range(CalibrateMask, CalibrateMaskLength).Select(i => Registers[i].ToString("X4")));
            Console.WriteLine(step == 0 ? "Calibration cancelled" : $"Calibration step {step}, channel mask {mask}");
            Registers[CalibrateResult] = 0;
            if (step == 0) return;
            Task.Delay(UpdateDuration).ContinueWith(_ =>
            {
                lock (Registers)
                {
                    if (Registers[Calibrate] == step) Registers[CalibrateResult] = step;
                }
            });
        }

        private void SetStatus(int bit, bool value)
        {
            int reg = Status + bit / 16;
            Registers[reg] = (ushort)(value ? Registers[reg] | (1 << (bit % 16)) : Registers[reg] & ~(1 << (bit % 16)));
        }
    }
}
