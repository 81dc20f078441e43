using VALMELIX;
using VALMELIX.CommonViewModels;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace VALMELIX.Helpers
{
    public class ValidationHelper
    {
        /// <summary>
        /// Проверка значения на попадание в заданных границах и в разрешенных шагах
        /// </summary>
        /// <param name="value">Проверяемое значение</param>
        /// <param name="minValue">Минимальное значение</param>
        /// <param name="maxValue">Максимальное значение</param>
        /// <param name="stepMin">Шаг ввода значений до 1000</param>
        /// <param name="stepMax">Шаг ввода значений после 1000</param>
        /// <returns></returns>
        public static bool IsValidValue(double value, double minValue, double maxValue, double stepMin = 1, double stepMax = 0)
        {
            // NaN fails every comparison, so it needs its own check to be rejected.
            bool res = value < minValue || value > maxValue || double.IsNaN(value);

            if (res)
                return false;


            //если не задан stepMax, то значит данная характеристика не может быть > 1000 по условиям
            if (stepMax == 0)
            {
                try
                {
                    // Decimal is used so that steps like 0.1 divide exactly. Double remainders
                    // such as 0.3 % 0.1 are not zero.
                    decimal val = (decimal)value;
                    decimal minVal = (decimal)minValue;
                    decimal st = (decimal)stepMin;

                    // minValue is aligned up to the next multiple of the step. With min 0.05 and
                    // step 0.1 the base becomes 0.1, so 0.3 passes and 0.35 fails. An already
                    // aligned min gives a remainder equal to st and is left as it is.
                    decimal minValRemainder = st - minVal % st; //определяем кратно каому значению должна заканчиваться вычисляемая цифра: 0.1 значит цифра должна заканчиваться на 1.0-> 0.1*N
                    if (minValRemainder != st)
                        minVal += minValRemainder;

                    if ((val - minVal) % st > 0)
                        res = true;

                }
                catch { return res; }
            }
            //проверка корректности введенного числа, сначало проверяем, что число меньше 1000 и шаг для него stepMax == 0, иначе проверяем значение больше 1000 и шаг больше 1000
            else if ((value < 1000 && (((decimal)value - (decimal)minValue) % (decimal)stepMin != 0)) || (value >= 1000 && ((decimal)value - (decimal)stepMax) % (decimal)stepMax != 0))
                res = true;

            return !res;
        }
        /// <summary>
        /// Получение строки с допустимым диапазоном значений для конкретной характеристики
        /// </summary>
        /// <param name="unitEnum">Заменяет единицу измерения если в характеристике диапазон значений от 0 до 1</param>
        /// <param name="minValue">Минимальное значение</param>
        /// <param name="maxValue">Максимальное значение</param>
        /// <param name="stepMin">Шаг ввода значений до 1000</param>
        /// <param name="stepMax">Шаг ввода значений после 1000</param>
        /// <returns></returns>
        public static string GetValueRange(UnitEnum unitEnum, double minValue, double maxValue, double stepMin = 1, double stepMax = 0)
        {
            string[] unit = UnitHelper.GetUnit(unitEnum);

            for (int i = 0; i < unit.Length; i++)
            {
                // The leading space lets the format text place a unit right after a number, and an
                // empty unit adds no stray space.
                if (unit[i] != string.Empty)
                    unit[i] = ' ' + unit[i];
            }

            bool isMakeMult = false, isMakeDiv = false; //для делений данных для пресечения зацикливания

            // The division happens only above 1000, so exactly 1000 stays in the base unit. This
            // requires unit to have at least two entries.
            if (!string.IsNullOrEmpty(unit[1]) && minValue / 1000 > 1)
            {
                minValue /= 1000;
                isMakeDiv = true;
            }

            if (!string.IsNullOrEmpty(unit[1]) && maxValue / 1000 > 1)
            {
                maxValue /= 1000;
                isMakeMult = true;
            }

            string baseUnit = unit[0];
            string firstUnit;
            string secondUnit;

            // With only one bound scaled, both units are shown: min 500 and max 5000 give 500 in
            // unit[0] and 5 in unit[1]. When both bounds or neither are scaled, a single unit is
            // shown.
            if ((isMakeDiv && !isMakeMult) || (!isMakeDiv && isMakeMult))
            {
                firstUnit = unit[0];
                secondUnit = unit[1];
            }
            else
            {
                firstUnit = string.Empty;
                secondUnit = isMakeDiv || isMakeMult ? unit[1] : unit[0];
            }

            // Whole numbers are shown without decimals, and other values with at most three.
            string min = minValue.ToString((int)minValue == minValue ? "F0" : "0.###");
            string max = maxValue.ToString((int)maxValue == maxValue ? "F0" : "0.###");
            return string.Format(stepMax == 0 ? Singleton.Instance.AppText.ValidRangeText : Singleton.Instance.AppText.ValidRangeText + Singleton.Instance.AppText.EnumTimeForValidText, firstUnit, secondUnit, baseUnit, min, max, stepMin, stepMax);
        }
        /// <summary>
        /// Проверяет ip на корректность
        /// </summary>
        /// <param name="ipMask"></param>
        /// <returns></returns>
        public static bool IsValidIp(string ipMask)
        {
            // The only rule is that no dot-separated segment may be empty, so a leading, trailing
            // or doubled dot fails. Null throws.
            return ipMask.Split('.').All(s => s != "");
        }
        /// <summary>
        /// Проверяет mac адрес на корректность
        /// </summary>
        /// <param name="macAddress">MAC-адрес</param>
        /// <returns>true/false</returns>
        public static bool IsValidMac(string macAddress)
        {
            // Six hex pairs are required, separated by ':' or '-'. Mixed separators also match.
            Regex r = new Regex(@"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$");
            return r.IsMatch(macAddress);
        }
        /// <summary>
        /// Проверяет mac адрес на соответствие диапазону адресов мультикаст SV кадров
        /// </summary>
        /// <param name="macAddress">MAC-адрес</param>
        /// <returns>true/false</returns>
        public static bool IsValidMulticastMacSv(string macAddress)
        {
            if (!IsValidMac(macAddress))
                return false;

            //диапазон адресов мультикаст SV кадров
            string firstMac = "01-0C-CD-04-00-00";
            string lastMac = "01-0C-CD-04-01-FF";

            // The inclusive range covers 512 addresses. Six bytes fit comfortably in a long.
            long startRange = Convert.ToInt64(firstMac.Replace("-", ""), 16);
            long endRange = Convert.ToInt64(lastMac.Replace("-", ""), 16);
            // Both separator styles are stripped, since IsValidMac accepts either.
            long check = Convert.ToInt64(macAddress.Replace("-", "").Replace(":", ""), 16);
            return check >= startRange && check <= endRange;
        }
    }
}
