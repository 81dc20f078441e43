/*
 * Runs a four-step acceptance test of an analog board. At each step the tester is set to a current
 * and voltage level. The measured amplitudes and angles of channels 1–12 are compared with
 * reference values, and failures are collected per signal key. A background task keeps the signal
 * estimator refreshing values until Stop cancels its token. After the steps, the failure text is
 * written to the result, the oscillograms recorded at failing steps and at the last step are
 * copied from the device, and each board's pass/fail flag is written to the database. The
 * reference, tolerance and measured-signal dictionaries share one key format, "BoardN ChannelM
 * (I|U)" plus the degree suffix for angles, so a lookup only matches when every builder uses it.
 */
using APS.Modbus;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.Clients;
using VALMELIX.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace VALMELIX.Misc
{
    public class AnalogBoardsTestOption: TestingBoardOptionBase, IPSIEditorSavingFile
    {
        #region Consts

        /// <summary>
        /// Current amplitude and angle tolerances passed to the estimator's comparison. Channel 4
        /// current angles get the wider value below through mSpecialToleranceDictionary instead.
        /// </summary>
        private const double mCurrentTolerance = 0.01;
        private const double mCurrentAngleTolerance = 1.0;
        private const double mChannel4CurrentAngleTolerance = 2.0;

        /// <summary>
        /// Voltage tolerances, used for every step and every board type.
        /// </summary>
        private const double mVoltageTolerance = 0.005;
        private const double mVoltageAngleTolerance = 1.0;

        /// <summary>
        /// Number of test steps. It must match the four entries of the level arrays in
        /// CheckMismatch and the four cases in SetTesterSettings, since mStep indexes both.
        /// </summary>
        private const int mStepCount = 4;

        #endregion

        #region Private fields

        private readonly TesterHelper mTesterHelper;
        /// <summary>
        /// Per-key overrides of the tolerance argument of GetMismatch. The constructor fills it
        /// with each board's Channel 4 current angle key only.
        /// </summary>
        private readonly Dictionary<string, double> mSpecialToleranceDictionary = new Dictionary<string, double>();
        private readonly SignalsEstimator mSignalsEstimator;
        private readonly ModbusClient mModbus;
        private readonly ApplicationTextViewModel mAppText;

        /// <summary>
        /// mHaveMismatching decides the final stage of the whole run. mNeedRecordOsc is reset at
        /// every step and only triggers that step's oscillogram.
        /// </summary>
        private bool mHaveMismatching;
        private bool mNeedRecordOsc;

        /// <summary>
        /// Zero-based step index, 0..3 during the loop. It selects both the tester levels and the
        /// reference amplitudes.
        /// </summary>
        private int mStep;

        /// <summary>
        /// Section labels, in step order, of the steps where an oscillogram was recorded.
        /// DownloadOsc pairs them by position with device files and uses them as file names.
        /// </summary>
        private List<string> mOscList = new List<string>();

        private Dictionary<string, double> mRefVoltages = new Dictionary<string, double>();
        /// <summary>
        /// Amplitude references are rebuilt every step. The angle references below are built once,
        /// in the constructor.
        /// </summary>
        private Dictionary<string, double> mRefCurrents = new Dictionary<string, double>();
        private Dictionary<string, double> mCurrentRefAngles = new Dictionary<string, double>();
        private Dictionary<string, double> mVoltageRefAngles = new Dictionary<string, double>();
        private List<AnalogBoardTestResult> mAnalogBoardTestResults = new List<AnalogBoardTestResult>();
        /// <summary>
        /// Maps a signal key to its accumulated failure text, e.g. "1А, 20В : FAIL | ". The text is
        /// joined into the result at the end of Execute.
        /// </summary>
        private Dictionary<string, string> mMismatchingCheckResult = new Dictionary<string, string>();

        private CancellationTokenSource mTokenSource;

        /// <summary>
        /// Board type read once in the constructor. AB_Type_3 gets zero current in
        /// SetTesterSettings, and its current checks are skipped.
        /// </summary>
        private BoardTypeEnum mE1;
        private string mFolderName;

        #endregion

        public AnalogBoardsTestOption(TesterHelper tester, ConfigurationFileViewModel document, SignalsEstimator signalEstimator)
            : base(document)
        {
            Name = "Тест аналоговых плат";
            mTesterHelper = tester;
            mDocument = document;
            mSignalsEstimator = signalEstimator;
            mModbus = document.ConnectionTerminal.Modbus;
            mAppText = Singleton.Instance.AppText;
            // Angle references and special tolerances use BusCount at construction time and are
            // not rebuilt per run.
            InitRefCurrentAngles(mCurrentRefAngles);
            InitRefVoltageAngles(mVoltageRefAngles);
            InitSpecialTolerance();
            InitOptionList();
            mE1 = mDocument.FileData.Config.E1.Value;
        }


        #region Functions

        public override void Execute()
        {
            try
            {
                Stage = "Проводится тестирование";
                Running = true;
                mHaveMismatching = false;
                mStep = 0;
                mMismatchingCheckResult.Clear();
                // Raised before the result list is rebuilt, so the result added below takes
                // BoardNumber after any handler has run.
                OptionNotification(this, new BoardsNumbersRequestEventArg());
                mAnalogBoardTestResults.Clear();
                mAnalogBoardTestResults.Add(new AnalogBoardTestResult(BoardNumber));
                mOscList.Clear();
                // Requested before DownloadOsc reads mFolderName, which SetFolderName sets.
                OptionNotification(this, new FolderPathRequirementArgs());
                // Runs before the new token source is created. A failure here calls Stop while
                // mTokenSource may still be null on the first run.
                SetBoardsType();
                mTokenSource = new CancellationTokenSource();
                // Keeps the estimator refreshing secondary values for the whole run, and
                // GetSignals reads the lists it fills. The loop ends only when Stop cancels the
                // token.
                var task = new Task(() =>
                {
                    while (!mTokenSource.IsCancellationRequested)
                        mSignalsEstimator.EstimateValues(MeasureType.Secondary, 1, 1);
                }, mTokenSource.Token);
                task.Start();

                // Cancellation is checked before and after each step, so a cancel stops the tester
                // and the estimator loop without running further steps.
                for (var j = 0; j < mStepCount; j++)
                {
                    if (CheckCancellationRequested())
                    {
                        Stop();
                        return;
                    }
                    CheckMismatch();
                    mStep++;
                    if (CheckCancellationRequested())
                    {
                        Stop();
                        return;
                    }
                }
                // Stops the tester and signals the background loop to end before the oscillograms
                // are saved and the database is written.
                Stop();
                // string.Join over the dictionary writes each pair as "[key, value]", one per
                // line, after the option name in brackets.
                WriteInResult($"[{Name}]{string.Join(Environment.NewLine, mMismatchingCheckResult)}");
                DownloadOsc();
                if (CheckCancellationRequested())
                    return;
                WriteResultInDB();
                if (CheckCancellationRequested())
                    return;
                Stage = mHaveMismatching ? mFailedString : mWellDoneString;
                Running = false;
            }
            catch (Exception e)
            {
                SetFailed(e.Message);
                Stop();
                Running = false;
            }
            finally
            {
                // Disconnects the tester on every exit path if it is still accessed.
                if (mTesterHelper.TesterAccessed)
                    mTesterHelper.DisconnectFromTester();
            }
        }

        #endregion

        #region Private functions

        private protected override void InitOptionList()
        {
            TestingOptionList = new ObservableCollection<OptionBase>();
        }

        /// <summary>
        /// Runs one step. GetSignals sets the tester for mStep and reads the measurements, the
        /// reference amplitudes are rebuilt for this step's levels, and each group is compared. For
        /// mStep 2 the label is "5А, 100В": every current channel is expected at 5 and every
        /// voltage channel at 100.
        /// </summary>
        private void CheckMismatch()
        {
            mNeedRecordOsc = false;
            GetSignals();

            // Levels per step, matching SetTesterSettings. Index 3 keeps 100 V and raises the
            // current to 10.
            double[] currents = new double[] { 1, 2.5, 5, 10 };
            double[] voltages = new double[] { 20, 60, 100, 100 };
            var section = string.Join(", ", new string[] 
            {
                $"{currents[mStep]}А",
                $"{voltages[mStep]}В"
            });
            InitRefCurrents(currents[mStep]);
            InitRefVoltages(voltages[mStep]);

            // AB_Type_3 boards get zero current from the tester, so the current amplitude and
            // angle checks are skipped.
            if (mE1 != BoardTypeEnum.AB_Type_3)
            {
                GetMismatch(mRefCurrents, mCurrentTolerance, MeasureType.Secondary, section);
                GetMismatch(mCurrentRefAngles, mCurrentAngleTolerance, MeasureType.Angle, section);
            }
            GetMismatch(mRefVoltages, mVoltageTolerance, MeasureType.Secondary, section);
            GetMismatch(mVoltageRefAngles, mVoltageAngleTolerance, MeasureType.Angle, section);

            // An oscillogram is recorded for any failing step and always for the last step. After
            // a full run mOscList therefore holds 1 to 4 labels.
            if (mNeedRecordOsc)
            {
                mSignalsEstimator.RunOscRec();
                mOscList.Add(section);
            }
            else if (mStep == mStepCount - 1)
            {
                mSignalsEstimator.RunOscRec();
                mOscList.Add(section);
            }
            // Disconnects after every step. The next step's SetTesterSettings calls SetValues
            // again.
            mTesterHelper.DisconnectFromTester();
        }

        /// <summary>
        /// Expected amplitude of channels 1–4 for every bus. Clear comes first because Add throws
        /// on the keys left from the previous step.
        /// </summary>
        private void InitRefCurrents(double current)
        {
            var busCount = mDocument.FileData.BusCount;
            mRefCurrents.Clear();
            for (var i = 0; i < busCount; i++)
            {
                mRefCurrents.Add($"Board{i + 1} Channel1 (I)", current);
                mRefCurrents.Add($"Board{i + 1} Channel2 (I)", current);
                mRefCurrents.Add($"Board{i + 1} Channel3 (I)", current);
                mRefCurrents.Add($"Board{i + 1} Channel4 (I)", current);
            }
        }

        private void InitRefVoltages(double voltage)
        {
            var busCount = mDocument.FileData.BusCount;
            mRefVoltages.Clear();
            for (var i = 0; i < busCount; i++)
            {
                mRefVoltages.Add($"Board{i + 1} Channel5 (U)", voltage);
                mRefVoltages.Add($"Board{i + 1} Channel6 (U)", voltage);
                mRefVoltages.Add($"Board{i + 1} Channel7 (U)", voltage);
                mRefVoltages.Add($"Board{i + 1} Channel8 (U)", voltage);
                mRefVoltages.Add($"Board{i + 1} Channel9 (U)", voltage);
                mRefVoltages.Add($"Board{i + 1} Channel10 (U)", voltage);
                mRefVoltages.Add($"Board{i + 1} Channel11 (U)", voltage);
                mRefVoltages.Add($"Board{i + 1} Channel12 (U)", voltage);
            }
        }

        /// <summary>
        /// Phase channels are referenced at 0, -120 and 120 degrees, and channel 4 at 0.
        /// </summary>
        private void InitRefCurrentAngles(Dictionary<string, double> dictionary)
        {
            var busCount = mDocument.FileData.BusCount;
            dictionary.Clear();
            for (var i = 0; i < busCount; i++)
            {
                dictionary.Add($"Board{i + 1} Channel1 (I){mAppText.DegreeUnitText}", 0.0);
                dictionary.Add($"Board{i + 1} Channel2 (I){mAppText.DegreeUnitText}", -120.0);
                dictionary.Add($"Board{i + 1} Channel3 (I){mAppText.DegreeUnitText}", 120.0);
                dictionary.Add($"Board{i + 1} Channel4 (I){mAppText.DegreeUnitText}", 0.0);
            }
        }

        /// <summary>
        /// Voltage channels repeat the 0, -120, 120 pattern in two groups, with channels 8 and 12
        /// at 120.
        /// </summary>
        private void InitRefVoltageAngles(Dictionary<string, double> dictionary)
        {
            var busCount = mDocument.FileData.BusCount;
            dictionary.Clear();
            for (var i = 0; i < busCount; i++)
            {
                dictionary.Add($"Board{i + 1} Channel5 (U){mAppText.DegreeUnitText}", 0.0);
                dictionary.Add($"Board{i + 1} Channel6 (U){mAppText.DegreeUnitText}", -120.0);
                dictionary.Add($"Board{i + 1} Channel7 (U){mAppText.DegreeUnitText}", 120.0);
                dictionary.Add($"Board{i + 1} Channel8 (U){mAppText.DegreeUnitText}", 120.0);
                dictionary.Add($"Board{i + 1} Channel9 (U){mAppText.DegreeUnitText}", 0.0);
                dictionary.Add($"Board{i + 1} Channel10 (U){mAppText.DegreeUnitText}", -120.0);
                dictionary.Add($"Board{i + 1} Channel11 (U){mAppText.DegreeUnitText}", 120.0);
                dictionary.Add($"Board{i + 1} Channel12 (U){mAppText.DegreeUnitText}", 120.0);
            }
        }

        /// <summary>
        /// Only Channel 4 current angle keys get an override. Every other key uses the tolerance
        /// passed to GetMismatch.
        /// </summary>
        private void InitSpecialTolerance()
        {
            var busCount = mDocument.FileData.BusCount;
            mSpecialToleranceDictionary.Clear();
            for (var i = 0; i < busCount; i++)
            {
                mSpecialToleranceDictionary.Add($"Board{i + 1} Channel4 (I){mAppText.DegreeUnitText}", mChannel4CurrentAngleTolerance);
            }
        }

        /// <summary>
        /// Compares every signal of every result that has a board number against refSignals through
        /// the estimator, using the override where one exists. A key that fails at steps 0 and 2
        /// ends with "1А, 20В : FAIL | 5А, 100В : FAIL | ". Each failure sets the run-wide,
        /// per-step and per-board flags.
        /// </summary>
        private void GetMismatch(Dictionary<string, double> refSignals, double tolerance, MeasureType type, string currentAndVoltage)
        {
            foreach (var result in mAnalogBoardTestResults)
            {
                if (!string.Equals(result.BoardNumber, string.Empty))
                {
                    foreach (var signal in result.Signals)
                    {
                        var isSpecialTolerance = mSpecialToleranceDictionary.ContainsKey(signal.Key);
                        if (!mSignalsEstimator.GetMismatchAnalogValues(signal, refSignals,
                            isSpecialTolerance ? mSpecialToleranceDictionary[signal.Key] : tolerance, type))
                        {
                            var err = $"{currentAndVoltage} : FAIL | ";
                            // The Contains check keeps a section from repeating when several
                            // GetMismatch calls in one step report the same key.
                            if (!mMismatchingCheckResult.ContainsKey(signal.Key))
                                mMismatchingCheckResult.Add(signal.Key, err);
                            else if (!mMismatchingCheckResult[signal.Key].Contains(err))
                                mMismatchingCheckResult[signal.Key] += err;
                            mHaveMismatching = true;
                            mNeedRecordOsc = true;
                            result.HaveMismatch = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies recorded oscillograms from the device's osc directory into an osc subfolder of
        /// mFolderName. The listing is sorted with SortByDateDesc, then every second entry of the
        /// first 2×N is kept for N labels. The list is reversed so that position i lines up with
        /// the i-th label in mOscList.
        /// </summary>
        private void DownloadOsc()
        {
            Stage = "Сохранение осциллограмм";
            var dirName = mFolderName;
            Directory.CreateDirectory(Path.Combine(dirName, "osc"));
            var directoryInfo = new List<FileDirectoryInfo>();
            if (!mModbus.GetDirectoryContent("osc", directoryInfo))
                throw new Exception("Не удалось считать директорию с осциллограммами");

            directoryInfo.Sort(FileDirectoryInfo.SortByDateDesc);
            var oscList = new List<FileDirectoryInfo>();
            // With 3 labels, indices 0, 2 and 4 are kept.
            oscList = directoryInfo.Where((val, i) => i % 2 == 0 && i < (2 * mOscList.Count)).ToList();
            oscList.Reverse();
            var datData = new byte[0];
            var cfgData = new byte[0];
            var downloadList = new List<string>();
            mOscList.ForEach(x => downloadList.Add(x));

            for (var i = 0; i < downloadList.Count; i++)
            {
                // Each kept entry name yields a .dat and .cfg pair, saved locally as
                // "<BoardNumber>, <label>", for example with label "10А, 100В".
                var datName = $"{oscList[i].Name}.dat";
                var cfgName = $"{oscList[i].Name}.cfg";
                var dateTime = Path.Combine(dirName, "osc", $"{BoardNumber}, {downloadList[i]}.dat");
                var cfgTime = Path.Combine(dirName, "osc", $"{BoardNumber}, {downloadList[i]}.cfg");
                var isDatSuccess = mModbus.DownloadFile(Path.Combine("osc", datName), out datData);
                var isCfgSuccess = mModbus.DownloadFile(Path.Combine("osc", cfgName), out cfgData);
                // If either file of a pair fails, the whole save is aborted, and Execute's catch
                // marks the test failed.
                if (!isDatSuccess || !isCfgSuccess)
                    throw new Exception("Не удалось сохранить осциллограмму");
                File.WriteAllBytes(dateTime, datData);
                File.WriteAllBytes(cfgTime, cfgData);
            }
        }

        /// <summary>
        /// Writes each board's pass/fail flag. A false return is turned into an exception, so it
        /// reaches the same handler as thrown errors, which reports, stops and cancels. Execute
        /// checks cancellation afterwards, before setting the final stage.
        /// </summary>
        private void WriteResultInDB()
        {
            try
            {
                foreach (var result in mAnalogBoardTestResults)
                    if (!Extension1CHelper.WriteResultInDB(result.BoardNumber, result.HaveMismatch))
                        throw new Exception();
            }
            catch (Exception)
            {
                WriteInResult("Не удалось произвести запись результата в базу данных!");
                Stop();
                Cancel();
            }
        }

        /// <summary>
		/// Выставляет параметры тестера в зависимости от текущего шага
		/// </summary>
		private void SetTesterSettings()
        {
            // Per-step levels match the arrays in CheckMismatch, with current 0 at every step for
            // AB_Type_3. Any other mStep leaves the levels unchanged but still applies them.
            switch (mStep)
            {
                case 0:
                    mTesterHelper.ChangeVoltages(20.0);
                    if (mE1 == BoardTypeEnum.AB_Type_3)
                        mTesterHelper.ChangeCurrents(0.0);
                    else
                        mTesterHelper.ChangeCurrents(1.0);
                    break;
                case 1:
                    mTesterHelper.ChangeVoltages(60.0);
                    if (mE1 == BoardTypeEnum.AB_Type_3)
                        mTesterHelper.ChangeCurrents(0.0);
                    else
                        mTesterHelper.ChangeCurrents(2.5);
                    break;
                case 2:
                    mTesterHelper.ChangeVoltages(100.0);
                    if (mE1 == BoardTypeEnum.AB_Type_3)
                        mTesterHelper.ChangeCurrents(0.0);
                    else
                        mTesterHelper.ChangeCurrents(5.0);
                    break;
                case 3:
                    mTesterHelper.ChangeVoltages(100.0);
                    if (mE1 == BoardTypeEnum.AB_Type_3)
                        mTesterHelper.ChangeCurrents(0.0);
                    else
                        mTesterHelper.ChangeCurrents(10.0);
                    break;
            }
            mTesterHelper.SetValues();
        }

        /// <summary>
		/// Получает сигналы от МИР 
		/// </summary>
		public void GetSignals()
        {
            // Only the first result is filled, matching the single result added in Execute,
            // whatever BusCount the reference tables use.
            var busCount = 1;
            SetTesterSettings();
            for (var i = 0; i < busCount; i++)
            {
                // Cleared so no value from the previous step lingers. Keys must match the
                // reference and override dictionaries for the comparisons to find them.
                mAnalogBoardTestResults[i].Signals.Clear();
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel1 (I)"] = mSignalsEstimator.CurrentsList[i].Ia;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel1 (I){mAppText.DegreeUnitText}"] = mSignalsEstimator.CurrentsList[i].IaAngle;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel2 (I)"] = mSignalsEstimator.CurrentsList[i].Ib;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel2 (I){mAppText.DegreeUnitText}"] = mSignalsEstimator.CurrentsList[i].IbAngle;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel3 (I)"] = mSignalsEstimator.CurrentsList[i].Ic;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel3 (I){mAppText.DegreeUnitText}"] = mSignalsEstimator.CurrentsList[i].IcAngle;                

                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel5 (U)"] = mSignalsEstimator.BBVTList[i].Ua;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel5 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.BBVTList[i].UaAngle;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel6 (U)"] = mSignalsEstimator.BBVTList[i].Ub;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel6 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.BBVTList[i].UbAngle;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel7 (U)"] = mSignalsEstimator.BBVTList[i].Uc;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel7 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.BBVTList[i].UcAngle;

                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel9 (U)"] = mSignalsEstimator.CLVTList[i].Ua;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel9 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.CLVTList[i].UaAngle;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel10 (U)"] = mSignalsEstimator.CLVTList[i].Ub;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel10 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.CLVTList[i].UbAngle;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel11 (U)"] = mSignalsEstimator.CLVTList[i].Uc;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel11 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.CLVTList[i].UcAngle;

                // Channels 4, 8 and 12 take the In and U0 members of the same bus entries.
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel4 (I)"] = mSignalsEstimator.CurrentsList[i].In;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel4 (I){mAppText.DegreeUnitText}"] = mSignalsEstimator.CurrentsList[i].InAngle;

                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel8 (U)"] = mSignalsEstimator.BBVTList[i].U0;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel8 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.BBVTList[i].U0Angle;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel12 (U)"] = mSignalsEstimator.CLVTList[i].U0;
                mAnalogBoardTestResults[i].Signals[$"Board{i + 1} Channel12 (U){mAppText.DegreeUnitText}"] = mSignalsEstimator.CLVTList[i].U0Angle;
            }
        }

        /// <summary>
        /// Disconnects the tester and ends the background estimator loop. The null check covers
        /// calls made before Execute creates the token source.
        /// </summary>
        private void Stop()
        {
            mTesterHelper.DisconnectFromTester();
            mTokenSource?.Cancel();
        }

        /// <summary>
        /// Looks up the type of each numbered board and stores it in AnalogBoardList at the same
        /// index, so result i and config board i must correspond. A failed lookup reports, stops
        /// and cancels instead of throwing.
        /// </summary>
        private void SetBoardsType()
        {
            try
            {
                for (var i = 0; i < mAnalogBoardTestResults.Count; i++)
                {
                    if (!string.Equals(mAnalogBoardTestResults[i].BoardNumber, string.Empty))
                    {
                        var type = Extension1CHelper.GetAnalogBoardType(mAnalogBoardTestResults[i].BoardNumber);
                        mDocument.FileData.Config.AnalogBoardList[i].Value = type;
                    }
                }
            }
            catch (Exception)
            {
                WriteInResult("Не удалось получить тип платы!");
                Stop();
                Cancel();
            }
        }

        #endregion

        /// <summary>
        /// Path.Combine with one argument returns it as given. DownloadOsc uses the stored value as
        /// its base directory.
        /// </summary>
        public void SetFolderName(string path) => mFolderName = Path.Combine(path);
    }

    /// <summary>
    /// Marker argument with no data, raised from Execute before the board result is built.
    /// </summary>
    public class BoardsNumbersRequestEventArg : EventArgs { }

    /// <summary>
    /// Measurements and outcome for one board. GetSignals refills Signals at every step and
    /// GetMismatch reads it. HaveMismatch is set on any failure and is the flag written to the
    /// database.
    /// </summary>
    public class AnalogBoardTestResult
    {
        public Dictionary<string, string> Signals = new Dictionary<string, string>();
        public string BoardNumber { get; set; }
        public bool HaveMismatch { get; set; }

        public AnalogBoardTestResult(string boardNumber)
        {
            BoardNumber = boardNumber;
        }
    }
}
