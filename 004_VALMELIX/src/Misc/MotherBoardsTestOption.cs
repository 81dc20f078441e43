/*
 * Runs a set of board checks against a connected terminal as one composite option and records
 * whether the board passed. Execute takes the checked sub-options and, when any of them is a port
 * test, first prepares the terminal: print flag, clock, board revisions, protocols, event value
 * and possibly an oscillogram recording. It then runs each sub-option in list order and stops on
 * cancellation. Afterwards it copies the results of failed sub-options into this option's result,
 * uploads the configuration saved before preparation only when there were no errors, and writes
 * the outcome to the database unless the run was cancelled. Sub-option notifications are passed on
 * to this option's listeners, and the sub-option that reports it cannot continue is remembered so
 * Continue can resume it.
 */
using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using ModbusAddressUnloader = VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VALMELIX.Misc
{
    /// <summary>
    /// TYPE- ТЕСТ МАТЕРИНСКИХ ПЛАТ
    /// </summary>
    public class MotherBoardsTestOption : TestingBoardOptionBase, ICanContinue
    {
        /// <summary>
        /// The last sub-option that raised OptionCantContinueEventArgs; Continue forwards to it, so
        /// it is only meaningful after such a notification.
        /// </summary>
        private ICanContinue mWaitForContinued;
        /// <summary>
        /// Terminal configuration text captured before any test-specific changes;
        /// ResetSettingsAfterTest uploads it back.
        /// </summary>
        private string mPrevConfigText;
        /// <summary>
        /// Есть ошибки.
        /// </summary>
        public bool HaveErrors { get; set; }
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MotherBoardsTestOption"/>
        /// </summary>
        /// <param name="document">Вью модель документа <see cref="ConfigurationFileViewModel"/></param>
        /// <param name="pSIDataService"><see cref="PSIDataService"/></param>
        public MotherBoardsTestOption(ConfigurationFileViewModel document, PSIDataService pSIDataService) : base(document)
        {
            Name = "Тест материнских плат";
            mDocument = document;
            mFileData = document.FileData;
            mPSIDataService = pSIDataService;
            InitOptionList();
        }
        /// <inheritdoc/>
        public override void Execute()
        {
            HaveErrors = false;
            Running = true;
            Stage = mInProgressString;

            // Snapshot of the checked options taken before preparation, so they run in the order
            // of TestingOptionList.
            List<OptionBase> options = TestingOptionList.Where(opt => opt.IsChecked).ToList();
            // Raised synchronously before preparation and before any sub-option runs; BoardNumber
            // is read later by SetBoardsType and WriteResultInDB.
            OptionNotification(this, new BoardsNumbersRequestEventArg());

            if (TestingOptionList.Where(opt => opt.IsChecked && opt is PortTestOptionBase).Any())
            {
                // Preparation failures call Cancel inside SetSettingsBeforeTest, which the
                // cancellation check below then picks up.
                SetSettingsBeforeTest();
            }

            if (CheckCancellationRequested())
                return;

            bool cancelled = false;
            try
            {
                foreach (var option in options)
                {
                    mCurrentOption = option;
                    // Cleared per option so a cancellation flag left from an earlier run does not
                    // stop this one immediately.
                    mCurrentOption.CancellationIsRequested = false;
                    mCurrentOption.Execute();
                    if (CheckCancellationRequested())
                    {
                        cancelled = true;
                        // The return still passes through finally, so results are checked, but the
                        // cancelled flag skips the database write.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SetFailed(ex.Message);
                HaveErrors = true;
            }
            finally
            {
                // Runs after success, exception or cancellation, so failed sub-options are always
                // reported once the loop has started.
                CheckOptionsResult();
                if (!cancelled)
                    WriteResultInDB();
                Running = false;
                Stage = HaveErrors ? mFailedString : mWellDoneString;
            }
        }

        /// <inheritdoc/>
        private protected override void InitOptionList()
        {
           TerminalVersionCheckOption terminalVersionCheckOption = new TerminalVersionCheckOption(mDocument);
           terminalVersionCheckOption.OptionNotification += new EventHandler(OptionNotification_EventHandler);

           VerificationComDeviceOption verificationComDevice = new VerificationComDeviceOption(mDocument);
           verificationComDevice.OptionNotification += new EventHandler(OptionNotification_EventHandler);

           PSIEditor.VerificationProtocolOptions.MotherBoardTestOption.VerificationUSBDeviceOption verificationUSBDeviceOption = new PSIEditor.VerificationProtocolOptions.MotherBoardTestOption.VerificationUSBDeviceOption(mDocument);
           verificationUSBDeviceOption.OptionNotification += new EventHandler(OptionNotification_EventHandler);

           PSIEditor.VerificationProtocolOptions.MotherBoardTestOption.VerificationEthDeviceOption verificationEthDeviceOption = new PSIEditor.VerificationProtocolOptions.MotherBoardTestOption.VerificationEthDeviceOption(mDocument);
           verificationEthDeviceOption.OptionNotification += new EventHandler(OptionNotification_EventHandler);

           BoardStatusCheckOption boardStatusCheckOption = new BoardStatusCheckOption(mDocument);
           boardStatusCheckOption.OptionNotification += new EventHandler(OptionNotification_EventHandler);

           TerminalErrorCheckOption terminalErrorCheckOption = new TerminalErrorCheckOption(mDocument);
           terminalErrorCheckOption.OptionNotification += new EventHandler(OptionNotification_EventHandler);

           TestingOptionList = new System.Collections.ObjectModel.ObservableCollection<OptionBase>
            {
                terminalVersionCheckOption, verificationComDevice, verificationUSBDeviceOption, verificationEthDeviceOption, boardStatusCheckOption, terminalErrorCheckOption
            };
        }

        private void OptionNotification_EventHandler(object sender, EventArgs e)
        {
            // Only this event type records the sender, and only if the sender implements
            // ICanContinue; every event is forwarded unchanged with this option as sender.
            if (e is OptionCantContinueEventArgs)
            {
                if (sender is ICanContinue continuable)
                {
                    mWaitForContinued = continuable;
                }
            }
            OptionNotification(this, e);
        }
        private void CheckOptionsResult()
        {
            // Failure is judged by each sub-option's Stage text, not by exceptions, so a
            // sub-option that ends with mFailedString marks the whole test failed.
            var results = TestingOptionList.Where(opt => opt.Stage == mFailedString);
            if (results.Any())
            {
                HaveErrors = true;
                foreach (var item in results)
                {
                    WriteInResult(string.Join("", item.Result));
                }
            }
            // HaveErrors may already be true from an exception in Execute; on any error the
            // terminal keeps the test configuration.
            if (!HaveErrors)
            {
                ResetSettingsAfterTest();
            }
        }
        private bool SetBoardsType()
        {
            bool wasChanged = false;
            try
            {
                // Board type comes from an external lookup by BoardNumber; a failure here cancels
                // the whole test.
                MB_REV boardType = Extension1CHelper.GetMotherBoardType(BoardNumber);
                if (mFileData.Debug.MB_Revision.Value != boardType)
                {
                    mFileData.Debug.MB_Revision.Value = boardType;
                    wasChanged = true;
                }
                // The PB revision is forced to one fixed value regardless of the board.
                if (mFileData.Debug.PB_Revision.Value != PB_REV._13)
                {
                    mFileData.Debug.PB_Revision.Value = PB_REV._13;
                    wasChanged = true;
                }
                return wasChanged;
            }
            catch (Exception)
            {
                WriteInResult("Не удалось получить тип материнской платы!");
                Cancel();
                return false;
            }
        }
        /// <summary>
        /// 28500 is both the Comtrade event value written to the config and the basis of the
        /// recording wait below.
        /// </summary>
        private void SetSettingsBeforeTest()
        {
            int eventValue = 28500;
            try
            {
                Stage = "Настройка перед тестированием...";
                if (!mDocument.FileData.Debug.IsPrint)
                {
                    mDocument.FileData.Debug.IsPrint = true;
                }
                if (CheckCancellationRequested())
                    return;
                // The terminal clock is set only when its date differs from the local date; a
                // time-of-day drift on the same date is left as is.
                if (mDocument.ConnectionTerminal.DateTime.Date != DateTime.Now.Date)
                {
                    Singleton.Instance.DeviceWindow.SetDateTime(mDocument.ConnectionTerminal, DateTime.Now);
                }
                mPrevConfigText = mFileData.WriteData();
                // The non-short-circuit | makes SetBoardsType and EnableProtocols both run and
                // apply their changes even when an earlier operand is already true.
                bool needToUpdateConfig = SetBoardsType() | EnableProtocols() | mFileData.Comtrade.Event.Value != eventValue;
                if (mFileData.Comtrade.Event.Value != eventValue)
                {
                    mFileData.Comtrade.Event.Value = eventValue;
                    needToUpdateConfig = true;
                }
                if (needToUpdateConfig)
                {
                    // One upload covers all changes, and it happens only if at least one value
                    // differed.
                    UpdateTerminalSettings(mFileData.WriteData());
                }
                if (CheckNeedOscRec())
                {
                    Stage = "Запись осциллограммы...";
                    // The telecommand buffer is sized to half the length reported for the
                    // Telecommand block, with only the start-oscillogram bit set.
                    int[] buffer = new int[mDocument.GetMbLength(ModbusAddressUnloader.MbCode.Telecommand) / 2];
                    Utils.SetBit(ref buffer, Helpers.TC.TC_START_OSC, 1);
                    mDocument.ConnectionTerminal.Modbus.WriteMultipleRegisters(84, buffer);
                    if (CheckCancellationRequested())
                        return;
                    // 28500 / 1000 gives 28 one-second waits with integer division, checking for
                    // cancellation each second.
                    for (int i = 0; i < (eventValue / 1000); i++)
                    {
                        Task.Delay(1000).Wait();
                        if (CheckCancellationRequested())
                            return;
                    }
                }
                Stage = mInProgressString;
            }
            catch (Exception ex)
            {
                WriteInResult(ex.Message);
                // Errors here are not rethrown; Cancel makes Execute return before any sub-option
                // runs.
                Cancel();
            }
        }
        private void ResetSettingsAfterTest()
        {
            try
            {
                Stage = "Сброс настроек...";
                // Only reached when there were no errors, and it restores the text saved before
                // SetBoardsType, EnableProtocols and the event change.
                UpdateTerminalSettings(mPrevConfigText);
            }
            catch (Exception ex)
            {
                WriteInResult(ex.Message);
            }

        }
        private void UpdateTerminalSettings(string configText)
        {
            if (!mDocument.IsAvailableUpdateConfig())
            {
                // Thrown to the caller; SetSettingsBeforeTest and ResetSettingsAfterTest catch it
                // and write the message into the result.
                throw new Exception("Не удалось обновить настройки терминала");
            }
            if (CheckCancellationRequested())
                return;
            mDocument.GlobalDataUpdate(ProtectionEnum.Default, false);
            Singleton.Instance.DeviceWindow.UploadSetupFile(mDocument, configText, false);
            // Fixed pause after the upload before the update-mode status is first read.
            Task.Delay(3000).Wait();
            if (CheckCancellationRequested())
                return;
            bool isUpdate = mDocument.ConnectionTerminal.StatusList[STATUS.STATUS_UPDATE_MODE_VALMELIX];
            // Polls once a second until the terminal clears the update-mode status or cancellation
            // is requested; there is no other timeout.
            while (isUpdate) // ожидание перезапуска терминала
            {
                Task.Delay(1000).Wait();
                if (CheckCancellationRequested())
                    return;
                isUpdate = mDocument.ConnectionTerminal.StatusList[STATUS.STATUS_UPDATE_MODE_VALMELIX];
            }
        }
        private bool CheckNeedOscRec()
        {
            List<FsProps> oscs = new List<FsProps>();
            // Blocks on the async listing of the terminal's "osc" directory.
            mDocument.ConnectionTerminal.Modbus.GetDirContentAsync("osc", oscs).Wait();
            if (oscs.Count == 0)
                return true;
            // A recording is needed when the directory is empty or no file is larger than 1000000;
            // for example, files of 500000 and 900000 still give true.
            if (!oscs.Where(item => item.Size > 1000000).Any())
                return true;

            return false;
        }
        private bool EnableProtocols()
        {
            ParamBool modbusRTU = mFileData.Protocol.ModbusRTU_Enable;
            ParamBool modbusTCP = mFileData.Protocol.ModbusTCP_Enable;
            // Computed before the flags are set, so it reports whether either protocol was off on
            // entry.
            bool wasChanged = !modbusRTU.Value || !modbusTCP.Value;
            if (!modbusRTU.Value)
            {
                modbusRTU.Value = true;
            }
            if (!modbusTCP.Value)
            {
                modbusTCP.Value = true;
            }
            return wasChanged;
        }
        private void WriteResultInDB()
        {
            try
            {
                if (!Extension1CHelper.WriteResultInDB(BoardNumber, HaveErrors))
                {
                    // A false return is turned into an exception so both failure paths share the
                    // same message and Cancel.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                WriteInResult("Не удалось произвести запись результата в базу данных!");
                Cancel();
            }
        }
        /// <inheritdoc/>
        public void Continue()
        {
            mWaitForContinued.Continue();
        }
    }
}
