using VALMELIX.Helpers;
using VALMELIX.Misc.MIRDevice;
using VALMELIX.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Калибровка всех аналоговых каналов терминала по сигналам испытательной установки (шаги как в инструкции калибровки: 1 А, затем 5 А)
    /// </summary>
    public class CalibrationOption : OptionBase
    {
        private const int mStepTimeout = 10000;
        private static readonly double[] mStepCurrents = { 1d, 5d };
        private const double mVoltage = 57.74;

        private readonly ConfigurationFileViewModel mDocument;
        private readonly TesterHelper mTesterHelper;
        private CalibrationManager mCalibrationManager;

        public CalibrationOption(ConfigurationFileViewModel document, TesterHelper tester)
        {
            Name = "Калибровка";
            mDocument = document;
            mTesterHelper = tester;
        }

        public override void Execute()
        {
            Stage = mInProgressString;
            Running = true;
            try
            {
                var channels = Enumerable.Range(0, mDocument.FileData.Config.GetChannelTypeList().Count).ToList();
                mCalibrationManager = new CalibrationManager(mDocument.ConnectionTerminal.Modbus, channels);
                mTesterHelper.FindTester();
                if (!mTesterHelper.TesterAccessed)
                {
                    OptionNotification?.Invoke(this, new TesterConnectionErrorArgs());
                    SetFailed($"[{Name}]Не удалось подключиться к испытательной установке");
                    Running = false;
                    return;
                }

                for (int step = 1; step <= mStepCurrents.Length; step++)
                {
                    if (CheckCancellationRequested())
                    {
                        mCalibrationManager.CancelCalibrate();
                        return;
                    }
                    mTesterHelper.ChangeCurrents(mStepCurrents[step - 1]);
                    mTesterHelper.ChangeVoltages(mVoltage);
                    mTesterHelper.SetValues();
                    mCalibrationManager.SetStatus(step);
                    bool stepDone = WaitStep();
                    if (CheckCancellationRequested())
                    {
                        mCalibrationManager.CancelCalibrate();
                        return;
                    }
                    if (!stepDone)
                    {
                        mCalibrationManager.CancelCalibrate();
                        OptionNotification?.Invoke(this, new CoefficientOutOfRangeArgs());
                        SetFailed($"[{Name}]Терминал не выполнил шаг калибровки {step}");
                        Running = false;
                        return;
                    }
                }
                Stage = mWellDoneString;
            }
            catch (Exception e)
            {
                SetFailed($"[{Name}]{e.Message}");
            }
            finally
            {
                if (mTesterHelper.TesterAccessed)
                {
                    mTesterHelper.ChangeCurrents(0);
                    mTesterHelper.ChangeVoltages(0);
                    mTesterHelper.SetValues();
                    mTesterHelper.DisconnectFromTester();
                }
            }
            Running = false;
        }

        /// <summary>
        /// Ожидание выполнения шага терминалом
        /// </summary>
        private bool WaitStep()
        {
            DateTime start = DateTime.Now;
            while ((DateTime.Now - start).TotalMilliseconds < mStepTimeout && !CheckCancellationRequested())
            {
                Task.Delay(1000).Wait();
                if (mCalibrationManager.GetStatus())
                {
                    return true;
                }
            }
            return false;
        }

        public override void Cancel()
        {
            base.Cancel();
            mCalibrationManager?.CancelCalibrate();
        }
    }
}
