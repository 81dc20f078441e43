/*
 * Base for options that test a terminal's ports, keeping per-port failures, finding terminals on
 * the network and pausing for operator actions. A test usually calls InitBeforeTest to reset
 * state, GetDevices to find matching terminals, and Step to wait on the operator. It then calls
 * CheckResults to report failures and set the final stage. Execute does nothing here.
 */
using VALMELIX.Configuration;
using VALMELIX.TerminalFinder;
using VALMELIX.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VALMELIX.Misc
{
    public class PortTestOptionBase : OptionBase, ICanContinue
    {
        private protected readonly FileData mFileData;
        private protected readonly ConnectionTerminal mConnectionTerminal;

        private protected ConnectionWay mConnectionWay;
        private protected double mConnectionSpeed;

        /// <summary>
        /// Step sets this to false and Continue sets it to true; Step's wait loop reads it.
        /// </summary>
        private protected bool mCanContinue;

        /// <summary>
        /// Instruction text per step key; Step indexes it directly, so an unknown key throws
        /// KeyNotFoundException.
        /// </summary>
        private protected readonly Dictionary<string, string> mPortMessage = new Dictionary<string, string>();
        private protected readonly List<string> mFailedConnectionTestPorts = new List<string>();
        private protected readonly List<string> mFailedSpeedTestPorts = new List<string>();

        public PortTestOptionBase(ConfigurationFileViewModel document)
        {
            mFileData = document.FileData;
            mConnectionTerminal = document.ConnectionTerminal;
        }

        private protected void CheckResults()
        {
            // All connection failures are listed before speed failures, one line each, under a
            // header with Name in brackets; e.g. a failed connection on one port and a slow speed
            // on another give a header plus two lines.
            if (mFailedSpeedTestPorts.Any() || mFailedConnectionTestPorts.Any())
            {
                List<string> result = new List<string>();

                foreach (var item in mFailedConnectionTestPorts)
                {
                    result.Add("Не удалось подключиться к терминалу через порт " + item);
                }

                foreach (var item in mFailedSpeedTestPorts)
                {
                    result.Add("Скорость через порт " + item + " ниже требуемой");
                }

                WriteInResult("[" + Name + "]" + "\n" + string.Join("\n", result));
                Stage = mFailedString;
            }
            else Stage = mWellDoneString;
        }

        private protected IEnumerable<T> GetDevices<T>()
        {
            var search = new TFClient(8888);
            search.Start();
            // Blocks the calling thread for five seconds while the search collects answering
            // devices.
            Task.Delay(5000).Wait();
            search.Stop();
            // Keeps only devices using the configured connection way whose chip ID matches the
            // connected terminal's byte for byte; the cast to T runs lazily when the result is
            // enumerated.
            return search.Devices.Where(dev => dev.ConnectionWay == mConnectionWay && dev.ChipID.SequenceEqual(mConnectionTerminal.IdZone.ChipID)).Cast<T>();
        }

        private protected void InitBeforeTest()
        {
            // Clears earlier failures so a rerun does not report results from a previous run.
            Result.Clear();
            mFailedConnectionTestPorts.Clear();
            mFailedSpeedTestPorts.Clear();

            Stage = mInProgressString;
            Running = true;
        }

        private protected void Step(string key)
        {
            mCanContinue = false;
            OptionNotification.Invoke(this, new SetInstructionTextEventArgs(mPortMessage[key]));
            OptionNotification.Invoke(this, new OptionCantContinueEventArgs());
            // Polls once a second, so it returns about a second after Continue is called or
            // cancellation is requested.
            while (!mCanContinue && !CancellationIsRequested) { Task.Delay(1000).Wait(); }
        }

        public void Continue()
        {
            mCanContinue = true;
        }

        public override void Execute()
        {
        }
    }
}
