using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using APS.Modbus;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.Properties;
using VALMELIX.TerminalFinder;
using VALMELIX.ViewModels;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Подключённый терминал: клиент Modbus, сведения о подключении, зона идентификации, статусы и часы терминала
    /// </summary>
    public class ConnectionTerminal
    {
        /// <summary>
        /// Период опроса терминала, мс
        /// </summary>
        private const int PollPeriod = 1000;

        private bool mIsLogin;
        private bool mIsConnect;

        /// <summary>
        /// Связь с терминалом появилась или пропала
        /// </summary>
        public event Action StatusConnectChanged;

        /// <summary>
        /// Пароль терминала введён
        /// </summary>
        public event Action AuthorizationCompleted;

        public ModbusClient Modbus { get; set; }

        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// Отмена опроса терминала
        /// </summary>
        public CancellationTokenSource TokenSource { get; set; }

        /// <summary>
        /// Документ, открытый из настроек терминала
        /// </summary>
        public ConfigurationFileViewModel Document { get; set; }

        public IdZone IdZone { get; private set; } = new IdZone();

        public Dictionary<STATUS, bool> StatusList { get; private set; } = new Dictionary<STATUS, bool>();

        /// <summary>
        /// Время терминала (зона синхронизации)
        /// </summary>
        public DateTime DateTime { get; private set; }

        public bool IsLogin
        {
            get => mIsLogin;
            set
            {
                mIsLogin = value;
                if (value)
                {
                    AuthorizationCompleted?.Invoke();
                }
            }
        }

        /// <summary>
        /// Терминал применяет настройки, присланные из VALMELIX
        /// </summary>
        public bool IsEditInVALMELIX => StatusList.TryGetValue(STATUS.STATUS_UPDATE_MODE_VALMELIX, out bool value) && value;

        public bool FsAccessViaModbusIsAvailable => IdZone.Version >= Constants.FsAccessViaModbusVersionMin;

        public string SerialNumber => string.IsNullOrEmpty(ConnectionInfo?.SerialNumber) ? IdZone.SerialNumber.ToString("00000") : ConnectionInfo.SerialNumber;

        /// <summary>
        /// Папка для данных, скачанных с терминала
        /// </summary>
        public string PathToTempData
        {
            get
            {
                string path = Path.Combine(Singleton.Instance.PathToAppData, Resources.TempFolderName, SerialNumber);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Чтение зоны идентификации
        /// </summary>
        public bool UpdateIdZone()
        {
            try
            {
                int[] regs = Modbus.ReadHoldingRegisters((int)MbAddress.IdZone, (int)MbLength.IdZone);
                var chipId = new byte[12];
                for (int i = 0; i < 6; i++)
                {
                    chipId[2 * i] = (byte)regs[i];
                    chipId[2 * i + 1] = (byte)(regs[i] >> 8);
                }

                var idZone = new IdZone
                {
                    ChipID = chipId,
                    UniqueId = new[] { BitConverter.ToUInt32(chipId, 0), BitConverter.ToUInt32(chipId, 4), BitConverter.ToUInt32(chipId, 8) },
                    MB_Revision = (MB_REV)regs[6],
                    Version = regs[10] > 0 ? new Version(regs[7], regs[8], regs[9], regs[10]) : new Version(regs[7], regs[8], regs[9]),
                    SerialNumber = (ushort)regs[11],
                    Epoch = (ushort)regs[12],
                    Result = (SRESULT)regs[13],
                    Status = (ushort)regs[14],
                    Busy = (ushort)regs[15],
                    TerminalType = (TerminalTypeDebugEnum)regs[16],
                    SchemeType = (SchemeTypeEnum)regs[17],
                    PermittedTerminalType = (uint)(regs[18] | (regs[19] << 16)),
                    PermittedSchemeType = (uint)(regs[20] | (regs[21] << 16)),
                    PB_Revision = (PB_REV)regs[22]
                };
                IdZone = idZone;
                if (Document?.FileData != null)
                {
                    Document.FileData.IdZone = idZone;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Чтение битов статуса
        /// </summary>
        public bool UpdateStatusList()
        {
            try
            {
                int[] regs = Modbus.ReadHoldingRegisters((int)MbAddress.Status, (int)MbLength.Status);
                var statusList = new Dictionary<STATUS, bool>();
                for (int i = 0; i < regs.Length * 16; i++)
                {
                    statusList[(STATUS)i] = Utils.GetBit(regs, i) == 1;
                }
                StatusList = statusList;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Чтение часов терминала (CP56Time2a в зоне синхронизации)
        /// </summary>
        private bool UpdateDateTime()
        {
            try
            {
                int[] regs = Modbus.ReadHoldingRegisters((int)MbAddress.SyncZone, (int)MbLength.SyncZone);
                var bytes = new byte[regs.Length * 2];
                for (int i = 0; i < regs.Length; i++)
                {
                    bytes[2 * i] = (byte)regs[i];
                    bytes[2 * i + 1] = (byte)(regs[i] >> 8);
                }
                DateTime time = Utils.CP56Time2aByteToDateTime(bytes);
                // С версии UtcTimeSyncVersionMin терминал ведёт время UTC
                DateTime = IdZone.Version >= Constants.UtcTimeSyncVersionMin ? DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime() : time;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Скачивание файла настроек терминала; null при неудаче
        /// </summary>
        public async Task<string> DownloadSetupFile(CancellationTokenSource tokenSource, Action<uint, uint> progress)
        {
            using (var stream = new MemoryStream())
            {
                if (FsAccessViaModbusIsAvailable)
                {
                    await Modbus.DownloadFileAsync(Resources.SetupFileName, stream, tokenSource, progress);
                }
                else if (!(ConnectionInfo is ConnectionInfoEth eth) ||
                         !await Task.Run(() => new TftpHelper().TftpGetFile(eth.IP, Resources.SetupFileNameOld, stream)))
                {
                    // До версии с доступом к файлам по Modbus файл настроек берётся по TFTP, только по Ethernet
                    return null;
                }
                return Encoding.GetEncoding(1251).GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// Вход по паролю терминала (хеш пароля - в его настройках). Пароль по умолчанию не спрашивается, кроме force;
        /// иначе окно ввода пароля, пока вход не выполнен
        /// </summary>
        public bool TryLogin(bool force)
        {
            if (IsLogin)
            {
                return true;
            }
            string password = Document.FileData.Password.Password.Value;
            if (!force && password == Utils.GetPasswordHash(Resources.DefaultPassword))
            {
                return true;
            }
            ShowWindowsUtils.ShowEnterPasswordWindow(Singleton.Instance.AppText, this, password);
            return IsLogin;
        }

        /// <summary>
        /// Опрос терминала в фоне (зона идентификации, статусы, часы), пока не отменён TokenSource или клиент не отключён
        /// </summary>
        public void StartPolling()
        {
            mIsConnect = Modbus.Connected;
            CancellationToken token = TokenSource.Token;
            Task.Run(async () =>
            {
                while (!token.IsCancellationRequested && Modbus.Connected)
                {
                    bool isConnect = UpdateIdZone() & UpdateStatusList() & UpdateDateTime();
                    if (isConnect != mIsConnect)
                    {
                        mIsConnect = isConnect;
                        StatusConnectChanged?.Invoke();
                    }
                    try
                    {
                        await Task.Delay(PollPeriod, token);
                    }
                    catch (TaskCanceledException)
                    {
                        break;
                    }
                }
                mIsConnect = false;
                StatusConnectChanged?.Invoke();
            });
        }
    }
}
