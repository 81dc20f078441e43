/*
 * Drives a tester over a serial port by keeping one byte frame of settings, mCurrentSettings, and
 * sending it whole. The Change methods scale a value, encode it as two little-endian bytes and
 * store them at the channel's offset, taken from one of two offset dictionaries chosen by
 * mTesterMode. The constructor and SetMode rebuild the frame with defaults and send it. FindTester
 * writes a request to every port and relies on TesterDataReceived, attached by PortInit, to record
 * the port that replies with the expected byte. SetValues, CheckTesterStatus and
 * DisconnectFromTester each open a new SerialPort on the recorded name and dispose it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading.Tasks;

namespace VALMELIX.Helpers
{
    public class TesterHelper
    {
        /// <summary>
        /// Counts per unit passed to ChangeVoltage: the 120 maximum becomes 30000 (0x7530), which
        /// fits the four hex digits Convert keeps.
        /// </summary>
        private const int mVoltageUnitWeight = 250;
        /// <summary>
        /// Three-phase current counts per unit: the 5 maximum gives 2670.
        /// </summary>
        private const int m3PhCurrentUnitWeight = 534;
        private const int m6PhCurrentUnitWeight = 1072;
        private const int mPhaseUnitWeight = 1;
        private const double mMaxVoltage = 120;
        private const double mMaxCurrent = 5;
        /// <summary>
        /// The frame SetValues sends. It is 35 bytes in three-phase mode and 55 in six-phase mode;
        /// bytes 0..3 and the last three are fixed by SetDefaultSettings, and each channel owns two
        /// bytes at its dictionary offset.
        /// </summary>
        private byte[] mCurrentSettings { get; set; }
        /// <summary>
        /// Set true by TesterDataReceived when the reply byte arrives; CheckTesterStatus clears it
        /// before sending, so it shows whether the latest request was answered.
        /// </summary>
        public bool TesterAccessed;
        private readonly byte[] mTesterRequest = { 0x01, 0xFF };
        /// <summary>
        /// Only the first byte is compared.
        /// </summary>
        private readonly byte[] mTesterResponse = { 0xAA };
        private readonly byte[] mTesterOff = { 0x01, 0x00 };
        /// <summary>
        /// Offset of each channel's low byte, with the high byte at offset + 1. Three-phase offsets
        /// run 8..30, between header bytes 0..3 and trailer bytes 32..34.
        /// </summary>
        private Dictionary<TesterChannelsEnum, int> m3PhChannelIndexDictionary = new Dictionary<TesterChannelsEnum, int>();
        /// <summary>
        /// Six-phase offsets run 4..50, ending before trailer bytes 52..54 of the 55-byte frame.
        /// </summary>
        private Dictionary<TesterChannelsEnum, int> m6PhChannelIndexDictionary = new Dictionary<TesterChannelsEnum, int>();
        private string mTesterPortName;
        private TesterModeEnum mTesterMode;

        public TesterHelper()
        {
            // Both dictionaries must be filled before SetDefaultSettings, whose Change calls look
            // channels up in them.
            Init3PhChannelIndexDictionary();
            Init6PhChannelIndexDictionary();
            mTesterMode = TesterModeEnum.ThreePhase;
            SetDefaultSettings();
        }

        private void Init3PhChannelIndexDictionary()
        {
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.Ua,       8);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.UaPhase,  10);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.Ub,       12);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.UbPhase,  14);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.Uc,       16);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.UcPhase,  18);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.Ia,       20);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.IaPhase,  22);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.Ib,       24);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.IbPhase,  26);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.Ic,       28);
            m3PhChannelIndexDictionary.Add(TesterChannelsEnum.IcPhase,  30);
        }

        private void Init6PhChannelIndexDictionary()
        {
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UA,       4);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UAPhase,  6);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IA,       8);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IAPhase,  10);

            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UB,       12);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UBPhase,  14);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IB,       16);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IBPhase,  18);

            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UC,       20);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UCPhase,  22);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IC,       24);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.ICPhase,  26);

            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.Ua,       28);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UaPhase,  30);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.Ia,       32);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IaPhase,  34);

            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.Ub,       36);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UbPhase,  38);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.Ib,       40);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IbPhase,  42);

            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.Uc,       44);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.UcPhase,  46);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.Ic,       48);
            m6PhChannelIndexDictionary.Add(TesterChannelsEnum.IcPhase,  50);
        }

        /// <summary>
        /// Sweeps all serial ports repeatedly until one is recorded or about 3 s have passed. The
        /// condition is only checked between sweeps, so a sweep already under way finishes even
        /// past the deadline.
        /// </summary>
        public void FindTester()
        {
            int interval = 3000;

            // The deadline is a background task that only waits; its IsCompleted serves as the
            // timer.
            var taskDelay = Task.Run(() => Task.Delay(interval).Wait());

            while (string.IsNullOrEmpty(mTesterPortName) && !taskDelay.IsCompleted)
            {
                var portNames = SerialPort.GetPortNames();
                foreach (string portName in portNames)
                {
                    using (var port = new SerialPort())
                    {
                        // A failure on one port, such as the port being in use, is swallowed so
                        // the sweep moves on.
                        try
                        {
                            PortInit(port, portName);

                            if (!port.IsOpen)
                                port.Open();

                            port.Write(mTesterRequest, 0, mTesterRequest.Length);
                            // Keeps the port open for WriteTimeout (900 ms) so TesterDataReceived
                            // can catch the reply before the using block disposes the port.
                            Task.Delay(port.WriteTimeout).Wait();
                            
                            // Clearing the flag after each silent port lets a later port's reply
                            // be detected; once a port is recorded, the flag stays as the handler
                            // set it.
                            if (string.IsNullOrEmpty(mTesterPortName))
                                TesterAccessed = false; 
                        }
                        catch(Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the SerialPort event thread. Before access is confirmed, it reads pending bytes
        /// and records the port when the first byte equals the reply byte; after that, it only
        /// drains incoming data.
        /// </summary>
        private void TesterDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var buffer = new byte[1];
            var port = sender as SerialPort;

            if (!TesterAccessed)
            {
                try
                {
                    port.Read(buffer, 0, port.BytesToRead);

                    if (buffer[0] == mTesterResponse[0])
                    {
                        mTesterPortName = port.PortName;
                        TesterAccessed = true;
                    }
                }
                catch 
                {
                }
            }
            else
            {
                if (port.IsOpen)
                    port.ReadExisting();
            }

        }

        /// <summary>
        /// Does nothing until a port name is recorded, so the send triggered from the constructor
        /// is skipped. It sends the request, waits WriteTimeout, writes the whole frame, then
        /// blocks the caller for 7 s before the port is disposed.
        /// </summary>
        public void SetValues()
        {
            int delay = 7000;

            using (var port = new SerialPort())
            {
                try
                {
                    if (mTesterPortName == null)
                        return;

                    PortInit(port, mTesterPortName);

                    if (!port.IsOpen)
                        port.Open();

                    port.Write(mTesterRequest, 0, mTesterRequest.Length);
                    Task.Delay(port.WriteTimeout).Wait();

                    port.Write(mCurrentSettings, 0, mCurrentSettings.Length);
                    Task.Delay(delay).Wait();
                }
                catch 
                {
                }
            }
        }

        /// <summary>
        /// With no known port it falls back to FindTester; otherwise the flag becomes true again
        /// only if the reply arrives within the 900 ms wait.
        /// </summary>
        public void CheckTesterStatus()
        {
            if (mTesterPortName == null)
            {
                FindTester();
            }
            else
            {
                using (var port = new SerialPort())
                {
                    PortInit(port, mTesterPortName);
                    try
                    {
                        if (!port.IsOpen)
                            port.Open();

                        TesterAccessed = false;

                        port.Write(mTesterRequest, 0, mTesterRequest.Length);
                        Task.Delay(port.WriteTimeout).Wait();
                    }
                    catch 
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Sends the off bytes to the recorded port; any failure, including having no recorded
        /// port, is swallowed.
        /// </summary>
        public void DisconnectFromTester()
        {
            using (var port = new SerialPort())
            {
                try
                {
                    PortInit(port, mTesterPortName);

                    if (!port.IsOpen)
                        port.Open();

                    port.Write(mTesterOff, 0, mTesterOff.Length);
                    Task.Delay(port.WriteTimeout).Wait();
                }
                catch 
                {
                }
            }
        }

        /// <summary>
        /// Sets 19200 baud, 8 data bits, no parity and one stop bit, and subscribes
        /// TesterDataReceived, so every new port used here routes replies to the handler.
        /// </summary>
        private void PortInit(SerialPort port, string name)
        {
            port.PortName = name;
            port.BaudRate = 19200;
            port.Parity = Parity.None;
            port.DataBits = 8;
            port.StopBits = StopBits.One;
            port.WriteTimeout = 900;
            port.ReadTimeout = 700;
            port.DataReceived += TesterDataReceived;
        }

        /// <summary>
        /// Scales, truncates toward zero and returns {low, high} from the four-digit hex. For
        /// example, voltage 10 gives 10 * 250 = 2500 = 0x09C4, returned as {0xC4, 0x09}.
        /// </summary>
        private byte[] Convert(double value, double weight)
        {
            int val = (int)Math.Truncate(weight * value);

            string hex = val.ToString("X4");

            string low = hex.Substring(2, 2);
            string high = hex.Substring(0, 2);


            var result = new byte[2] { System.Convert.ToByte(low, 16), System.Convert.ToByte(high, 16) };

            return result;
        }

        private void WriteInSettings(TesterChannelsEnum channel, byte[] values)
        {

            // Throws KeyNotFoundException for a channel missing from the active dictionary, for
            // example UA in three-phase mode.
            var dictionary = mTesterMode == TesterModeEnum.ThreePhase ? m3PhChannelIndexDictionary : m6PhChannelIndexDictionary;

            int index = dictionary[channel];

            mCurrentSettings[index] = values[0];
            mCurrentSettings[index + 1] = values[1];
        }

        public void ChangeVoltage(TesterChannelsEnum channel, double value)
        {
            // The check runs before the frame is touched, so a rejected value leaves earlier
            // settings intact.
            if (value > mMaxVoltage)
                throw new Exception($"Недопустимое значение напряжения {value}. Максимально допустимое напряжение {mMaxVoltage}");

            var result = Convert(value, mVoltageUnitWeight);

            WriteInSettings(channel, result);
        }

        /// <summary>
        /// UA, UB and UC exist only in the six-phase dictionary, so they are set only in that mode.
        /// </summary>
        public void ChangeVoltages(double value)
        {
            ChangeVoltage(TesterChannelsEnum.Ua, value);
            ChangeVoltage(TesterChannelsEnum.Ub, value);
            ChangeVoltage(TesterChannelsEnum.Uc, value);

            if (mTesterMode == TesterModeEnum.SixPhase)
            {
                ChangeVoltage(TesterChannelsEnum.UA, value);
                ChangeVoltage(TesterChannelsEnum.UB, value);
                ChangeVoltage(TesterChannelsEnum.UC, value);
            }
        }

        public void ChangeCurrent(TesterChannelsEnum channel, double value)
        {
            if (value > mMaxCurrent)
                throw new Exception($"Недопустимое значение силы тока {value}. Максимально допустимая сила тока {mMaxCurrent}");

            // Six-phase mode uses about twice the counts per unit: 1.0 gives 534 in three-phase
            // mode and 1072 in six-phase mode.
            int weight = (mTesterMode == TesterModeEnum.ThreePhase ? m3PhCurrentUnitWeight : m6PhCurrentUnitWeight);

            var result = Convert(value, weight);

            WriteInSettings(channel, result);
        }

        public void ChangeCurrents(double value)
        {
            ChangeCurrent(TesterChannelsEnum.Ia, value);
            ChangeCurrent(TesterChannelsEnum.Ib, value);
            ChangeCurrent(TesterChannelsEnum.Ic, value);

            if (mTesterMode == TesterModeEnum.SixPhase)
            {
                ChangeCurrent(TesterChannelsEnum.IA, value);
                ChangeCurrent(TesterChannelsEnum.IB, value);
                ChangeCurrent(TesterChannelsEnum.IC, value);
            }
        }

        public void ChangePhase(TesterChannelsEnum channel, int value)
        {
            // Negative angles are wrapped by adding 360: -120 becomes 240, encoded as {0xF0,
            // 0x00}.
            int val = value < 0 ? (360 - Math.Abs(value)) : value;

            var result = Convert(val, mPhaseUnitWeight);

            WriteInSettings(channel, result);
        }



        /// <summary>
        /// Builds a new frame for the current mode, zeroes every voltage and current, sets each
        /// group's phases to 0, 240 and 120, writes the fixed header and trailer bytes, then sends
        /// the frame.
        /// </summary>
        private void SetDefaultSettings()
        {
            if (mTesterMode == TesterModeEnum.ThreePhase)
            {
                // A new array replaces the old one, so no earlier channel setting survives this
                // call.
                mCurrentSettings = new byte[35];

                ChangeVoltages(0);
                ChangeCurrents(0);

                ChangePhase(TesterChannelsEnum.UaPhase, 0);
                ChangePhase(TesterChannelsEnum.UbPhase, -120);
                ChangePhase(TesterChannelsEnum.UcPhase, 120);

                ChangePhase(TesterChannelsEnum.IaPhase, 0);
                ChangePhase(TesterChannelsEnum.IbPhase, -120);
                ChangePhase(TesterChannelsEnum.IcPhase, 120);

                mCurrentSettings[32] = 0x88;
                mCurrentSettings[33] = 0x13;
                mCurrentSettings[34] = 0x00;

                mCurrentSettings[0] = 0x22;
                mCurrentSettings[1] = 0x02;
                mCurrentSettings[2] = 0xFE;
                mCurrentSettings[3] = 0x14;
            }
            else if (mTesterMode == TesterModeEnum.SixPhase)
            {
                mCurrentSettings = new byte[55];

                ChangeVoltages(0);
                ChangeCurrents(0);

                ChangePhase(TesterChannelsEnum.UaPhase, 0);
                ChangePhase(TesterChannelsEnum.UbPhase, -120);
                ChangePhase(TesterChannelsEnum.UcPhase, 120);

                ChangePhase(TesterChannelsEnum.IaPhase, 0);
                ChangePhase(TesterChannelsEnum.IbPhase, -120);
                ChangePhase(TesterChannelsEnum.IcPhase, 120);

                ChangePhase(TesterChannelsEnum.UAPhase, 0);
                ChangePhase(TesterChannelsEnum.UBPhase, -120);
                ChangePhase(TesterChannelsEnum.UCPhase, 120);

                ChangePhase(TesterChannelsEnum.IAPhase, 0);
                ChangePhase(TesterChannelsEnum.IBPhase, -120);
                ChangePhase(TesterChannelsEnum.ICPhase, 120);

                mCurrentSettings[52] = 0xC4;
                mCurrentSettings[53] = 0x09;
                mCurrentSettings[54] = 0x00;

                mCurrentSettings[0] = 0x36;
                mCurrentSettings[1] = 0x08;
                mCurrentSettings[2] = 0xFE;
                mCurrentSettings[3] = 0x14;
            }

            // When a port is known, this blocks for the delays in SetValues.
            SetValues();
        }

        /// <summary>
        /// The mode must be stored first because it selects the frame length, dictionary and
        /// current weight used by SetDefaultSettings; per-channel changes made before the call are
        /// discarded.
        /// </summary>
        public void SetMode(TesterModeEnum mode)
        {
            mTesterMode = mode;

            SetDefaultSettings();
        }
    }
}
