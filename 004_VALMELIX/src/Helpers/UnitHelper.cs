using System;
using VALMELIX.CommonViewModels;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Единицы измерения: [0] - основная, [1] - в тысячу раз большая (пусто, если её нет)
    /// </summary>
    public static class UnitHelper
    {
        public static string[] GetUnit(UnitEnum unit)
        {
            ApplicationTextViewModel appText = Singleton.Instance.AppText;
            switch (unit)
            {
                case UnitEnum.Current:
                    return new[] { appText.AmpereUnitText, appText.AmpereKiloUnitText };
                case UnitEnum.Voltage:
                    return new[] { appText.VoltUnitText, appText.VoltKiloUnitText };
                case UnitEnum.Degree:
                    return new[] { appText.DegreeUnitText, string.Empty };
                case UnitEnum.Time:
                    return new[] { appText.MillisecondUnitText, appText.SecondUnitText };
                case UnitEnum.Frequency:
                    return new[] { appText.FrequencyUnitText, string.Empty };
                case UnitEnum.FrequencySecond:
                    return new[] { appText.FrequencyUnitText + "/" + appText.SecondUnitText, string.Empty };
                case UnitEnum.ActivePower:
                    return new[] { appText.ActivePowerUnitText, appText.ActivePowerKiloUnitText };
                case UnitEnum.ReactivePower:
                    return new[] { appText.ReactivePowerUnitText, appText.ReactivePowerKiloUnitText };
                case UnitEnum.FullPower:
                    return new[] { appText.FullPowerUnitText, appText.FullPowerKiloUnitText };
                case UnitEnum.Percent:
                    return new[] { "%", string.Empty };
                case UnitEnum.ActiveEnergy:
                    return new[] { appText.KiloWattHoursText, appText.MegaWattHoursText };
                case UnitEnum.ReactiveEnergy:
                    return new[] { appText.KiloVarHoursText, appText.MegaVarHoursText };
                case UnitEnum.Resistance:
                    return new[] { appText.ResistanceUnitText, appText.ResistanceKiloUnitText };
                case UnitEnum.PerUnit:
                    return new[] { appText.PerUnitText, string.Empty };
                default:
                    // None, коэффициенты, cos φ - безразмерные
                    return new[] { string.Empty, string.Empty };
            }
        }

        /// <summary>
        /// Значение в кратных единицах, общих для группы с наибольшим значением maxValue; к unit добавляется приставка
        /// </summary>
        public static double GetMultipleUnit(double value, ref string unit, double maxValue)
        {
            ApplicationTextViewModel appText = Singleton.Instance.AppText;
            double max = Math.Abs(maxValue);
            if (max >= 1e6)
            {
                unit = appText.UnitMegaText + unit;
                return value / 1e6;
            }
            if (max >= 1e3)
            {
                unit = appText.UnitKiloText + unit;
                return value / 1e3;
            }
            if (max > 0 && max < 1)
            {
                unit = appText.UnitMilliText + unit;
                return value * 1e3;
            }
            return value;
        }
    }
}
