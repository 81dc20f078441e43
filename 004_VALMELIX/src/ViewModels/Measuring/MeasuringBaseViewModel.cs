using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace VALMELIX.ViewModels.Measuring
{
    /// <summary>
    /// Основные измерения: токи, напряжения ШН/ЛН и частота по присоединениям; раз в секунду читаются зоны AnalogIn и AnalogEq
    /// </summary>
    public class MeasuringBaseViewModel : PanelViewModel
    {
        private readonly FileData mFileData;
        private readonly ModbusClient mModbus;
        private readonly DispatcherTimer mDispatcherTimer;
        private readonly List<ConfigBus> mBusList;
        private bool mIsPrimary = true;

        public int BusCount { get; }

        public List<MeasuringCurrent> CurrentList { get; } = new List<MeasuringCurrent>();

        // По две строки на присоединение: ШН (BBVT) и ЛН (CLVT)
        public List<MeasuringVoltage> VoltageList { get; } = new List<MeasuringVoltage>();

        public List<MeasuringFrequency> FrequencyList { get; } = new List<MeasuringFrequency>();

        /// <summary>
        /// Первичные (true) или вторичные значения
        /// </summary>
        public bool IsPrimary
        {
            get => mIsPrimary;
            set
            {
                if (Set(ref mIsPrimary, value))
                {
                    TimerHandler(this, null);
                }
            }
        }

        private MeasureType MeasureType => IsPrimary ? MeasureType.Primary : MeasureType.Secondary;

        public MeasuringBaseViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mFileData = document.FileData;
            mModbus = document.ConnectionTerminal?.Modbus;
            mBusList = mFileData.Settings.BusSectionList;
            BusCount = mFileData.BusCount;

            for (int i = 0; i < BusCount; i++)
            {
                ConfigBus bus = mBusList[i];
                string header = BusCount == 1 ? string.Empty : string.Format("{0}{1}", i + 1, AppText.IFBText);
                if (bus.CT_Enable.Value)
                {
                    CurrentList.Add(new MeasuringCurrent(AppText.CurrentsText + " " + header, i)
                    {
                        InVisibility = bus.ZSCT_Enable.Value ? Visibility.Visible : Visibility.Collapsed,
                        I0Visibility = bus.CT_Scheme.Value == CtSchemeEnum._3 ? Visibility.Visible : Visibility.Collapsed,
                    });
                }
                if (bus.BBVT_Enable.Value)
                {
                    VoltageList.Add(CreateVoltage(AppText.VoltagesText + " " + header + AppText.BBText, i, bus.BBVT_Scheme.Value, bus.BBVT_V0Measurement.Value));
                }
                if (bus.CLVT_Enable.Value)
                {
                    VoltageList.Add(CreateVoltage(AppText.VoltagesText + " " + header + AppText.CLText, i, bus.CLVT_Scheme.Value, bus.CLVT_V0Measurement.Value));
                }
                FrequencyList.Add(new MeasuringFrequency(AppText.FrequencyText + " " + header));
            }

            SetSupportedCulture();
            mDispatcherTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
            mDispatcherTimer.Tick += TimerHandler;
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.MeasuringBaseText;
        }

        private static MeasuringVoltage CreateVoltage(string header, int bus, VoltageSchemeEnum scheme, VoltageV0Enum v0)
        {
            bool phase = scheme == VoltageSchemeEnum._3Uph || v0 == VoltageV0Enum.Meas3 || v0 == VoltageV0Enum.MeasV3;
            return new MeasuringVoltage(header, bus)
            {
                UabcVisibility = phase ? Visibility.Visible : Visibility.Collapsed,
                UbcVisibility = scheme != VoltageSchemeEnum._Ul ? Visibility.Visible : Visibility.Collapsed,
                UcaVisibility = scheme == VoltageSchemeEnum._3Uph || scheme == VoltageSchemeEnum._3Ul ? Visibility.Visible : Visibility.Collapsed,
                U1Visibility = scheme != VoltageSchemeEnum._Ul ? Visibility.Visible : Visibility.Collapsed,
                U2Visibility = scheme != VoltageSchemeEnum._Ul ? Visibility.Visible : Visibility.Collapsed,
                U0Visibility = v0 != VoltageV0Enum.None ? Visibility.Visible : Visibility.Collapsed,
            };
        }

        private void TimerHandler(object sender, EventArgs e)
        {
            if (!mDocument.IsConnect || mModbus == null)
            {
                return;
            }
            try
            {
                float[] analogIn = mModbus.ReadHoldingRegistersExFloat((int)MbAddress.AnalogIn, mDocument.GetMbLength(MbCode.AnalogIn));
                float[] analogEq = mModbus.ReadHoldingRegistersExFloat((int)MbAddress.AnalogEq, mDocument.GetMbLength(MbCode.AnalogEq));
                if (analogIn != null && analogEq != null)
                {
                    UpdateValues(analogIn, analogEq);
                }
            }
            catch (Exception ex)
            {
                Utils.WriteErrorToFile(ex);
            }
        }

        private string Value(double value) => Utils.GetRoundValue(value, 3);

        private string Angle(double value) => Utils.GetRoundValue(value, 1);

        private void UpdateValues(float[] ai, float[] ae)
        {
            MeasureType type = MeasureType;
            foreach (MeasuringCurrent current in CurrentList)
            {
                int bus = current.ColumnIndex;
                CtSchemeEnum scheme = mBusList[bus].CT_Scheme.Value;
                // При двух ТТ ток третьей фазы рассчитывается (AE_Iabc)
                current.Ia = Value(scheme == CtSchemeEnum._2_BC ? mDocument.GetAE(ae, AE.AE_Iabc, bus, type) : mDocument.GetAI(ai, AI.AI_Ia, bus, type));
                current.Ib = Value(scheme == CtSchemeEnum._2_AC ? mDocument.GetAE(ae, AE.AE_Iabc, bus, type) : mDocument.GetAI(ai, AI.AI_Ib, bus, type));
                current.Ic = Value(scheme == CtSchemeEnum._2_AB ? mDocument.GetAE(ae, AE.AE_Iabc, bus, type) : mDocument.GetAI(ai, AI.AI_Ic, bus, type));
                current.IaAngle = Angle(scheme == CtSchemeEnum._2_BC ? mDocument.GetAE(ae, AE.AE_Iabc, bus, MeasureType.Angle) : mDocument.GetAI(ai, AI.AI_Ia, bus, MeasureType.Angle));
                current.IbAngle = Angle(scheme == CtSchemeEnum._2_AC ? mDocument.GetAE(ae, AE.AE_Iabc, bus, MeasureType.Angle) : mDocument.GetAI(ai, AI.AI_Ib, bus, MeasureType.Angle));
                current.IcAngle = Angle(scheme == CtSchemeEnum._2_AB ? mDocument.GetAE(ae, AE.AE_Iabc, bus, MeasureType.Angle) : mDocument.GetAI(ai, AI.AI_Ic, bus, MeasureType.Angle));
                current.In = Value(mDocument.GetAI(ai, AI.AI_In, bus, type));
                current.InAngle = Angle(mDocument.GetAI(ai, AI.AI_In, bus, MeasureType.Angle));
                current.I0 = Value(mDocument.GetAE(ae, AE.AE_3I0, bus, type));
                current.I0Angle = Angle(mDocument.GetAE(ae, AE.AE_3I0, bus, MeasureType.Angle));
                current.I1 = Value(mDocument.GetAE(ae, AE.AE_I1, bus, type));
                current.I1Angle = Angle(mDocument.GetAE(ae, AE.AE_I1, bus, MeasureType.Angle));
                current.I2 = Value(mDocument.GetAE(ae, AE.AE_I2, bus, type));
                current.I2Angle = Angle(mDocument.GetAE(ae, AE.AE_I2, bus, MeasureType.Angle));
                current.Ih2 = Value(mDocument.GetAE(ae, AE.AE_IH2, bus, type));
            }

            int voltageIndex = 0;
            for (int bus = 0; bus < BusCount; bus++)
            {
                ConfigBus config = mBusList[bus];
                if (config.BBVT_Enable.Value)
                {
                    UpdateVoltage(VoltageList[voltageIndex++], ai, ae, bus, config.BBVT_Scheme.Value, config.BBVT_V0Measurement.Value, false);
                }
                if (config.CLVT_Enable.Value)
                {
                    UpdateVoltage(VoltageList[voltageIndex++], ai, ae, bus, config.CLVT_Scheme.Value, config.CLVT_V0Measurement.Value, true);
                }
                FrequencyList[bus].F = Utils.GetRoundValue(mDocument.GetAE(ae, AE.AE_f, bus, MeasureType.Primary), 3);
            }
        }

        /// <summary>
        /// Фазные напряжения - входы AI при схеме 3Uф, иначе расчётные AE; линейные - наоборот
        /// </summary>
        private void UpdateVoltage(MeasuringVoltage voltage, float[] ai, float[] ae, int bus, VoltageSchemeEnum scheme, VoltageV0Enum v0, bool cl)
        {
            bool phase = scheme == VoltageSchemeEnum._3Uph;
            AI[] inputs = cl ? new[] { AI.AI_U1_CL, AI.AI_U2_CL, AI.AI_U3_CL, AI.AI_Un_CL } : new[] { AI.AI_U1_BB, AI.AI_U2_BB, AI.AI_U3_BB, AI.AI_Un_BB };
            AE[] phases = cl ? new[] { AE.AE_Ua_CL, AE.AE_Ub_CL, AE.AE_Uc_CL } : new[] { AE.AE_Ua_BB, AE.AE_Ub_BB, AE.AE_Uc_BB };
            AE[] lines = cl ? new[] { AE.AE_Uab_CL, AE.AE_Ubc_CL, AE.AE_Uca_CL } : new[] { AE.AE_Uab_BB, AE.AE_Ubc_BB, AE.AE_Uca_BB };
            AE[] sequence = cl ? new[] { AE.AE_U1_CL, AE.AE_U2_CL, AE.AE_3U0_CL } : new[] { AE.AE_U1_BB, AE.AE_U2_BB, AE.AE_3U0_BB };
            MeasureType type = MeasureType;

            double Get(int i, bool phaseValue, MeasureType measureType) =>
                phaseValue == phase ? mDocument.GetAI(ai, inputs[i], bus, measureType) : mDocument.GetAE(ae, phaseValue ? phases[i] : lines[i], bus, measureType);

            voltage.Ua = Value(Get(0, true, type));
            voltage.Ub = Value(Get(1, true, type));
            voltage.Uc = Value(Get(2, true, type));
            voltage.UaAngle = Angle(Get(0, true, MeasureType.Angle));
            voltage.UbAngle = Angle(Get(1, true, MeasureType.Angle));
            voltage.UcAngle = Angle(Get(2, true, MeasureType.Angle));
            voltage.Uab = Value(Get(0, false, type));
            voltage.Ubc = Value(Get(1, false, type));
            voltage.Uca = Value(Get(2, false, type));
            voltage.UabAngle = Angle(Get(0, false, MeasureType.Angle));
            voltage.UbcAngle = Angle(Get(1, false, MeasureType.Angle));
            voltage.UcaAngle = Angle(Get(2, false, MeasureType.Angle));
            voltage.U1 = Value(mDocument.GetAE(ae, sequence[0], bus, type));
            voltage.U2 = Value(mDocument.GetAE(ae, sequence[1], bus, type));
            voltage.U1Angle = Angle(mDocument.GetAE(ae, sequence[0], bus, MeasureType.Angle));
            voltage.U2Angle = Angle(mDocument.GetAE(ae, sequence[1], bus, MeasureType.Angle));
            // 3U0: измеренное (вход Un) или рассчитанное
            bool measured = v0 == VoltageV0Enum.Meas3 || v0 == VoltageV0Enum.MeasV3;
            voltage.U0 = Value(measured ? mDocument.GetAI(ai, inputs[3], bus, type) : mDocument.GetAE(ae, sequence[2], bus, type));
            voltage.U0Angle = Angle(measured ? mDocument.GetAI(ai, inputs[3], bus, MeasureType.Angle) : mDocument.GetAE(ae, sequence[2], bus, MeasureType.Angle));
        }

        public void StartUpdate()
        {
            mDispatcherTimer.Start();
            TimerHandler(this, null);
        }

        public void StopUpdate()
        {
            mDispatcherTimer.Stop();
        }
    }
}
