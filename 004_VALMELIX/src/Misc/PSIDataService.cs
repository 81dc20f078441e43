/*
 * Runs a configurable set of PSI options for the connected terminal (calibration, analog and
 * motherboard tests, datasheet and acceptance-test document saving) and relays what they report to
 * a mediator. The constructor loads employee and verified-device lists from JSON files in the
 * temp-data folder and derives the terminal number and type. It then builds the option list, whose
 * membership depends on the E1 and analog board configuration. Each option raises
 * OptionNotification; a shared handler either forwards known argument types to the mediator or
 * dispatches by the sender's class name to a handler that writes dates or the board number back
 * onto the option. ExecuteOptions checks device verification dates when needed, then runs the
 * checked options in list order until one is cancelled.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.WordCreation;
using VALMELIX.Properties;
using VALMELIX.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TestingBoards;
using TestingBoards.Other;

namespace VALMELIX.Misc
{
    public class PSIDataService : ISubject
    {
        /// <summary>
        /// Both file names are resolved under mPathToTempData, and the name without ".json" is
        /// passed to Utils.GetListFromJson.
        /// </summary>
        private const string mEmployeesFileName = "Employees.json";
        private const string mVerifiedDevicesFileName = "VerifiedDevices.json";
        private const string mDocTemplatesPath = "документы\\РАЗРАБОТКА\\SOFT\\VALMELIX\\Документы для ПСИ";

        public string ProductionDate { get; set; }
        public string TestDate { get; set; }
        /// <summary>
        /// Starts empty; it is handed to board test options on request and becomes the save
        /// subfolder name when a board test is checked.
        /// </summary>
        public string BoardNumber { get; set; } = "";
        private readonly ApplicationTextViewModel mAppText;
        private readonly string mPathToTempData;
        private readonly ConfigurationFileViewModel mDocument;
        private readonly FileData mFileData;
        private readonly WordGen mWordGen;
        private readonly IMediator mMediator;

        /// <summary>
        /// Keyed by option class name and filled in InitOptionList; TriggerEvent looks up the
        /// sender's runtime type name here, so a renamed option class silently loses its handler.
        /// </summary>
        private Dictionary<string, OptionEventHandler> mEventHandlers;

        public string TerminalType { get; set; }
        public string TerminalNumber { get; set; }

        public ObservableCollection<PSIEmployee> EmployeesList { get; set; } = new ObservableCollection<PSIEmployee>();
        public ObservableCollection<PSIEmployee> SelectedForAcceptanceTestEmployeesList { get; set; } = new ObservableCollection<PSIEmployee>();
        public ObservableCollection<PSIEmployee> SelectedForDatasheetEmployeesList { get; set; } = new ObservableCollection<PSIEmployee>();
        public ObservableCollection<OptionBase> OptionsList { get; set; } = new ObservableCollection<OptionBase>();
        public List<VerifiedDevice> VerifiedDevicesList = new List<VerifiedDevice>();
        public AuthorizationManager AuthorizationManager = new AuthorizationManager();
        /// <summary>
        /// True as soon as any checked option derives from TestingBoardOptionBase, i.e. the
        /// calibration, analog or motherboard test.
        /// </summary>
        public bool NeedLogin => OptionsList.OfType<TestingBoardOptionBase>()
                                            .Where(option => option.IsChecked)
                                            .Any();

        /// <summary>
        /// Set when an option raises OptionCantContinueEventArgs: the sender if it implements
        /// ICanContinue, otherwise null.
        /// </summary>
        public ICanContinue WaitForContinued { get; set; }
        public bool NeedOpenDirectory { get; set; }
        /// <summary>
        /// Holds the option ExecuteOptions is running or last ran; Cancel forwards to it.
        /// </summary>
        public OptionBase CurrentOption { get; set; }

        public PSIDataService(ConfigurationFileViewModel document, IMediator mediator, ApplicationTextViewModel appText, string pathToTempData)
        {
            mPathToTempData = pathToTempData;
            mAppText = appText;
            mDocument = document;
            mFileData = document.FileData;
            mMediator = mediator;

            TestDate = DateTime.Today.ToShortDateString();
            // One WordGen instance is shared by the datasheet and acceptance-test options, and its
            // error event is handled here.
            mWordGen = new WordGen(mAppText, mFileData);


            // A failed read yields null, so employees fall back to an empty collection, while the
            // device list can stay null and is then reported by CheckVerifiedDevices.
            EmployeesList = GetDataFromJson<ObservableCollection<PSIEmployee>>(mEmployeesFileName, EmployeesList) ?? new ObservableCollection<PSIEmployee>();
            VerifiedDevicesList = GetDataFromJson<List<VerifiedDevice>>(mVerifiedDevicesFileName, VerifiedDevicesList);

            // Zero-padded to five digits, e.g. serial 42 becomes "00042".
            TerminalNumber = mDocument.ConnectionTerminal.IdZone.SerialNumber.ToString("00000");
            // The terminal type enum value is used as an index into the display items, so the item
            // order must match the enum values.
            TerminalType = mAppText.CommonData.TerminalTypeItemsSource[(int)mFileData.Config.TerminalType.Value].Value;
            TestDate = DateTime.Today.ToShortDateString();

            // Must run after TerminalNumber and TerminalType are set, because InitOptionList
            // copies them into the save options' extra data.
            InitOptionList();
        }


        /// <summary>
        /// Has an empty body; this class sends its notifications through mMediator.Notify instead.
        /// </summary>
        public void NotifyMediator<T>(string header, ISubject sub, T data = default(T)) { }

        /// <summary>
        /// Получает данные из json-файла в каталоге временных данных
        /// </summary>
        private T GetDataFromJson<T>(string fileName, T collection)
        {
            try
            {
                // Reads the whole file and passes its text, the name without extension and the
                // current collection to the parser.
                return Utils.GetListFromJson(new StreamReader(Path.Combine(mPathToTempData, fileName)).ReadToEnd(), fileName.Replace(".json", ""), collection);
            }
            catch (Exception e)
            {
                // Any failure, such as a missing file or bad JSON, is logged and shown in a
                // message box, and default(T) is returned, which is null for the collection types
                // used here.
                Helpers.Utils.WriteErrorToFile(e);
                System.Windows.MessageBox.Show(e.Message, mAppText.CaptionErrorMessageText, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return default(T);
            }
        }

        private void InitOptionList()
        {
            var modbus = mDocument.ConnectionTerminal.Modbus;
            var tester = new TesterHelper();
            var signalsEstimator = new SignalsEstimator(mDocument);
            // Both board test options share one handler because each only asks for the board
            // number.
            mEventHandlers = new Dictionary<string, OptionEventHandler>
            {
                { nameof(AnalogBoardsTestOption), BoardsTestOptionNotification_EventHandler },
                { nameof(MotherBoardsTestOption), BoardsTestOptionNotification_EventHandler },
                { nameof(CalibrationOption), CalibrationNotification_EventHandler },
                { nameof(SaveDatasheetOption), SaveDatasheetOptionNotification_EventHandler },
                { nameof(SaveAcceptanceTestOption), SaveAcceptanceTestOptionNotification_EventHandler }
            };

            // Calibration is offered only when E1 is installed and no analog board is AB_Type_3 or
            // AB_Type_6; being added first, it runs before every other option.
            if (mFileData.Config.E1.Value != BoardTypeEnum.NotInstalled && !mFileData.Config.AnalogBoardList.Where(board => board.Value == BoardTypeEnum.AB_Type_3 || board.Value == BoardTypeEnum.AB_Type_6).Any())
            {
                var calibration = new CalibrationOption(mDocument, tester);
                calibration.OptionNotification += OptionNotification_EventHandler;
                OptionsList.Add(calibration);
            }

            // Subscribes only if the event has no handler yet, so the error handler is never
            // attached twice.
            if (mWordGen.NotifyDocGenError == null)
            {
                mWordGen.NotifyDocGenError += NotifyDocGenErrorHandler;
            }

            // The same dictionary instance is passed to both save options.
            var addData = new Dictionary<string, string>() { { "TerminalNumber", TerminalNumber }, { "PathToTempData", mPathToTempData }, { "TerminalType", TerminalType } };
            var datasheet = new SaveDatasheetOption(mAppText, mFileData, addData, SelectedForDatasheetEmployeesList, mWordGen);
            datasheet.OptionNotification += OptionNotification_EventHandler;

            // Receives this service so the option can call back into it, for example
            // CheckBoardNumberInDB or UpdateTerminalSettings.
            var acceptanceTest = new SaveAcceptanceTestOption(mAppText, mDocument, addData, SelectedForAcceptanceTestEmployeesList, mWordGen, VerifiedDevicesList, signalsEstimator, tester, this);
            acceptanceTest.OptionNotification += OptionNotification_EventHandler;

            // The analog board test is left out when E1 is AB_Type_3.
            if (mFileData.Config.E1.Value != BoardTypeEnum.AB_Type_3)
            {
                var aBoardTest = new AnalogBoardsTestOption(tester, mDocument, signalsEstimator);
                aBoardTest.OptionNotification += OptionNotification_EventHandler;
                OptionsList.Add(aBoardTest);
            }

            var mBoardTest = new MotherBoardsTestOption(mDocument, this);
            mBoardTest.OptionNotification += OptionNotification_EventHandler;
            OptionsList.Add(mBoardTest);

            // The two save options are added last so documents are produced after calibration and
            // board tests have run.
            OptionsList.Add(datasheet);
            OptionsList.Add(acceptanceTest);
        }

        /// <summary>
        /// Re-applied on every check-box change: calibration is forced on and locked while the
        /// acceptance test or analog test is checked, and the analog and motherboard tests disable
        /// each other. Example: checking the analog test checks and disables calibration and
        /// disables the motherboard test; unchecking it re-enables both, leaving calibration
        /// checked.
        /// </summary>
        private void SetDefaultOption()
        {
            var calibration = OptionsList.FirstOrDefault(x => x is CalibrationOption);
            var analogBoards = OptionsList.FirstOrDefault(x => x is AnalogBoardsTestOption);
            var motherBoards = OptionsList.FirstOrDefault(x => x is MotherBoardsTestOption);
            var isAcceptanceTestChecked = OptionsList.FirstOrDefault(x => x is SaveAcceptanceTestOption)?.IsChecked ?? false;

            if (calibration != null)
            {
                if (isAcceptanceTestChecked == true ||
                    (analogBoards != null && analogBoards.IsChecked == true))
                {
                    //Если пользователь выбрал, что нужно только формировать Акт ПСИ, или тестировать платы, то эти галочки нужно поставить
                    calibration.IsChecked = true;
                }
                //Если формируют Акт ПСИ или выбрали тестирование аналоговых плат, то нужно отключить опцию
                calibration.IsEnabled = !((isAcceptanceTestChecked == true) || (analogBoards != null && analogBoards.IsChecked == true));
            }

            if (motherBoards != null)
            {
                motherBoards.IsEnabled = analogBoards == null || analogBoards.IsChecked != true;
            }

            if (analogBoards != null)
            {
                analogBoards.IsEnabled = motherBoards == null || motherBoards.IsChecked != true;
            }
        }

        /// <summary>
        /// Returns true when every checked option finished, or when only "soon expiring" device
        /// warnings occurred; false on cancellation or an expired device.
        /// </summary>
        public bool ExecuteOptions()
        {
            // These collections were passed by reference to the save options, so refilling them in
            // place hands the current employee selection to those options.
            SelectedForAcceptanceTestEmployeesList.Clear();
            SelectedForDatasheetEmployeesList.Clear();

            NeedOpenDirectory = false;
            var saveOption = OptionsList.OfType<SaveAcceptanceTestOption>().FirstOrDefault();
            bool needCheckVerifiedDevices = saveOption?.IsChecked ?? false;

            // Taken before running, so the set of options to run stays fixed even if an option
            // changes check states.
            var executedOptions = OptionsList.Where(opt => opt.IsChecked).ToList();
            SelectedForAcceptanceTestEmployeesList.AddRange(EmployeesList.Where(x => x.ForAcceptanceTestIsChecked).ToList());
            SelectedForDatasheetEmployeesList.AddRange(EmployeesList.Where(x => x.ForDatasheetIsChecked).ToList());

            if (needCheckVerifiedDevices)
            {
                var errorList = new List<string>();
                bool isVerificationExpired = CheckVerifiedDevices(errorList);

                // Any warning stops execution here without running options; the mediator gets the
                // flag and messages, and the result is true only if nothing has expired.
                if (errorList.Count > 0)
                {
                    mMediator.Notify("CheckVerifiedDevices", this, (isVerificationExpired, errorList));
                    return !isVerificationExpired;
                }
            }

            foreach (var option in executedOptions)
            {
                CurrentOption = option;
                // Results and the cancel flag are reset so a repeated run does not carry over the
                // previous run's state.
                CurrentOption.Result.Clear();
                CurrentOption.CancellationIsRequested = false;
                CurrentOption.Execute();
                // Checked after each option so a cancelled one skips all that follow.
                if (CurrentOption?.CancellationIsRequested == true)
                {
                    return false;
                }
            }

            return true;
        }

        public void UnsubFromOptions()
        {
            // Must be called before discarding the service, since the options and WordGen keep
            // references to these handlers.
            OptionsList.ForEach(option => option.OptionNotification -= OptionNotification_EventHandler);
            mWordGen.NotifyDocGenError -= NotifyDocGenErrorHandler;
        }

        public void Cancel() => CurrentOption.Cancel();

        private bool CheckVerifiedDevices(List<string> errorList)
        {
            // An unparsable test date leaves DateTime.MinValue, which makes every device look
            // valid.
            DateTime.TryParse(TestDate, out DateTime testDate);
            var isVerificationExpired = false;

            // A null list, meaning the file failed to load, adds one message and counts as
            // expired.
            if (VerifiedDevicesList?.Count < 0 || VerifiedDevicesList == null)
            {
                errorList.Add("Отсутствует или повреждён файл со списком устройств");
                return true;
            }

            foreach (var device in VerifiedDevicesList)
            {
                DateTime.TryParse(device.DateOfNextVerification, out DateTime deadLineDate);
                // Warns when the deadline falls in the test month and has not passed, and marks
                // expiry once passed. Example: test 10.03 with deadline 25.03 gives a warning;
                // test 26.03 gives expiry; a deadline in April gives nothing. An unparsable device
                // date becomes MinValue and counts as expired.
                if (testDate.Year == deadLineDate.Year && testDate.Month == deadLineDate.Month && testDate <= deadLineDate)
                {
                    errorList.Add($"У устройства {device.Name} скоро закончится срок поверки!");
                }
                else if (testDate > deadLineDate)
                {
                    errorList.Add($"У устройства {device.Name} закончился срок поверки!");
                    isVerificationExpired = true;
                }
            }
            return isVerificationExpired;
        }

        public void TriggerEvent(string eventKey, OptionBase sender, EventArgs e)
        {
            // Keys without a registered handler are ignored.
            if (mEventHandlers.TryGetValue(eventKey, out OptionEventHandler handler))
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Перехватывает уведомление от опции и вызывает метод для уведомления катбара
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionNotification_EventHandler(object sender, EventArgs e)
        {
            var senderName = sender.GetType().Name;
            var argsName = e.GetType().Name;
            switch (e)
            {
                case OptionIsCheckedArgs arg:
                {
                    // Check states are updated before the mediator is told, so listeners read the
                    // adjusted IsChecked and IsEnabled values.
                    SetDefaultOption();
                    mMediator.Notify<object>(argsName, this);
                    break;
                }

                case OptionOtherErrorsArgs arg:
                {
                    mMediator.Notify(argsName, this, arg.ErrorMessage);
                    break;
                }

                case FolderPathRequirementArgs arg:
                {
                    //Уведомление с запросом на путь сохранения от опции SaveDatasheetOption или SaveAcceptanceTestOption
                    mMediator.Notify<object>(argsName, this);
                    var editor = sender as IPSIEditorSavingFile;
                    if (editor != null)
                    {
                        // When any board test is checked the board number becomes a subfolder of
                        // the saving path; otherwise combining with an empty string leaves the
                        // saving path itself.
                        var folderName = Path.Combine(mDocument.PSIEditorSavingPath, OptionsList.Any(x => x.IsChecked && x is TestingBoardOptionBase) ? BoardNumber : "");
                        editor.SetFolderName(folderName);
                        NeedOpenDirectory = true;
                    }
                    break;
                }

                case SetInstructionTextEventArgs arg:
                {
                    mMediator.Notify(argsName, this, arg.InstructionText);
                    break;
                }

                case OptionCantContinueEventArgs arg:
                {
                    WaitForContinued = sender is ICanContinue sContinue ? sContinue : null;
                    mMediator.Notify<object>(argsName, this);
                    break;
                }

                default:
                    {
                        // All other argument types go to the per-option handler chosen by the
                        // sender's class name; the cast assumes the sender is an OptionBase.
                        TriggerEvent(senderName, (OptionBase)sender, e);
                        break;
                    }
            }
        }
        /// <summary>
        /// Forwards every calibration event by its argument type name, with no data.
        /// </summary>
        private void CalibrationNotification_EventHandler(OptionBase sender, EventArgs e)
        {
            var argsName = e.GetType().Name;
            mMediator.Notify<object>(argsName, this);
        }

        /// <summary>
        /// Answers the datasheet option's date request by writing TestDate straight onto the
        /// sender, so the value is there when the raise call returns.
        /// </summary>
        private void SaveDatasheetOptionNotification_EventHandler(OptionBase sender, EventArgs e)
        {
            if (e is TestDateRequestEventArgs)
            {
                if (sender is SaveDatasheetOption datasheetOption)
                {
                    datasheetOption.TestDate = TestDate;
                }
            }
        }

        /// <summary>
        /// Answers the production date request with both dates, written back onto the sender.
        /// </summary>
        private void SaveAcceptanceTestOptionNotification_EventHandler(OptionBase sender, EventArgs e)
        {
            if (e is ProductionDateRequirementArgs)
            {
                if (sender is SaveAcceptanceTestOption saveOption)
                {
                    saveOption.ProductionDate = ProductionDate;
                    saveOption.TestDate = TestDate;
                }
            }
        }

        /// <summary>
        /// Supplies the current BoardNumber to whichever board test option asked.
        /// </summary>
        private void BoardsTestOptionNotification_EventHandler(OptionBase sender, EventArgs e)
        {
            if (e is BoardsNumbersRequestEventArg)
            {
                if (sender is TestingBoardOptionBase option)
                {
                    option.BoardNumber = BoardNumber;
                }
            }
        }

        /// <summary>
        /// A document generation error sends only its message, while a tester connection error
        /// sends the whole argument object; both then cancel the running option.
        /// </summary>
        private void NotifyDocGenErrorHandler(object sender, EventArgs e)
        {
            var docGenErrorArgs = e as DocGenErrorArgs;
            if (docGenErrorArgs != null)
            {
                mMediator.Notify(nameof(DocGenErrorArgs), this, docGenErrorArgs.Message);
                Cancel();
                return;
            }

            var connectionErrorArgs = e as TesterConnectionErrorArgs;
            if (connectionErrorArgs != null)
            {
                mMediator.Notify(nameof(TesterConnectionErrorArgs), this, connectionErrorArgs);
                Cancel();
            }
        }

        /// <summary>
        /// Returns the helper's result, or null after reporting the exception message to the
        /// mediator as an option error.
        /// </summary>
        public object CheckBoardNumberInDB(string boardNumber)
        {
            object result;
            try
            {
                result = Extension1CHelper.CheckBoardNumberInDB(boardNumber);
            }
            catch (Exception e)
            {
                mMediator.Notify(nameof(OptionOtherErrorsArgs), this, e.Message);
                return null;
            }

            return result;
        }

        /// <summary>
        /// Blocks the calling thread: throws if the update is not allowed, uploads the
        /// configuration, waits three seconds, then polls every second until the terminal leaves
        /// update mode.
        /// </summary>
        public void UpdateTerminalSettings(string configText)
        {
            if (!mDocument.IsAvailableUpdateConfig(false, false))
                throw new Exception("Не удалось обновить настройки терминала");

            Singleton.Instance.DeviceWindow.UploadSetupFile(mDocument, configText, false);
            Task.Delay(3000).Wait();
            while (mDocument.ConnectionTerminal.StatusList[STATUS.STATUS_UPDATE_MODE_VALMELIX])
            {
                Task.Delay(1000).Wait();
            }
        }
        /// <summary>
        /// Signature of the per-option handlers stored in mEventHandlers and called by
        /// TriggerEvent.
        /// </summary>
        public delegate void OptionEventHandler(OptionBase sender, EventArgs e);
    }
}
