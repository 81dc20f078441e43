using APS.Modbus;
using VALMELIX;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using OxyPlot;
using OxyPlot.Wpf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Helpers
{
    public class Utils
    {
        /// <summary>
        /// Получение значения текстового свойства ApplicationTextViewModel по имени свойства
        /// </summary>
        /// <param name="appText">Объект ApplicationTextViewModel</param>
        /// <param name="name">Имя свойства</param>
        /// <returns></returns>
        public static string GetTextProperty(ApplicationTextViewModel appText, string name)
        {
            // Lookup is by exact, case-sensitive public property name. An unknown name throws
            // ArgumentNullException, and a property whose value is not a string throws
            // InvalidCastException.
            PropertyInfo property = typeof(ApplicationTextViewModel).GetProperty(name);
            if (property != null)
            {
                return (string)property.GetValue(appText);
            }
            else throw new ArgumentNullException("Property \"" + name + "\" not found!");
        }
        /// <summary>
        /// Получение CRC32
        /// </summary>
        /// <param name="configText"></param>
        /// <returns></returns>
        public static uint GetConfigChecksum(string configText)
        {
            // Each line is hashed together with the '\n' that Split removed. With CRLF text the
            // '\r' stays inside the line and is hashed too.
            string[] lines = configText.Split('\n');

            // The seed is passed into every chunk, so the result is a running CRC over the
            // concatenated lines.
            uint checksum = uint.MaxValue;

            foreach (string line in lines)
            {
                byte[] data = Encoding.GetEncoding(1251).GetBytes(line + '\n');
                checksum = Crc32.ComputeHash(checksum, data);

                // The "[CRC]" line itself is included in the checksum, and everything after it is
                // excluded. Without that line the whole text is hashed.
                if (line.StartsWith("[CRC]"))
                    break;
            }

            return checksum;
        }
        /// <summary>
        /// Получае количество кусков count, кратное size
        /// </summary>
        /// <param name="count"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int Pack(int count, int size)
        {
            // This is ceiling division: 10 items in chunks of 4 give 3. A size of 0 throws
            // DivideByZeroException.
            return count / size + (count % size > 0 ? 1 : 0);
        }
        /// <summary>
        /// Чтение бита из массива LogicalNodeIndex
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static int GetBit<T>(int[] array, T index)
        {
            // T must be int or an enum whose underlying type is int, otherwise the unboxing cast
            // throws InvalidCastException.
            return GetBit(array, (int)(object)index);
        }
        /// <summary>
        /// Чтение бита из массива LogicalNodeIndex
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static int GetBit(int[] array, int index)
        {
            // Each int holds one 16-bit register, so index 35 reads word 2, bit 3.
            int wordWidth = 16;
            int indexWord = index / wordWidth;
            int indexBit = index % wordWidth;
            return (array[indexWord] >> indexBit) & 0x1;
        }
        /// <summary>
        /// Запись бита в массива LogicalNodeIndex по типу перечисления
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array">Массиив, которому нужно записать бит</param>
        /// <param name="index">Обрабатываемый индекс</param>
        /// <param name="value">Записваемое значение</param>
        public static void SetBit<T>(ref int[] array, T index, int value)
        {
            // Same rule as GetBit<T>: T must box as int or as an int-based enum.
            SetBit(ref array, (int)(object)index, value);
        }
        /// <summary>
        /// Запись бита в массива LogicalNodeIndex по индексу
        /// </summary>
        /// <param name="array">Массиив, которому нужно записать бит</param>
        /// <param name="index">Обрабатываемый индекс</param>
        /// <param name="value">Записваемое значение</param>
        public static void SetBit(ref int[] array, int index, int value)
        {
            int wordWidth = 16;
            int indexWord = index / wordWidth;
            int indexBit = index % wordWidth;
            // Only the lowest bit of value is written and the other bits of the word are
            // preserved, so a value of 2 clears the bit.
            array[indexWord] = (array[indexWord] & ~(1 << indexBit)) | ((value & 1) << indexBit);
        }
        /// <summary>
        /// Определяет иеется ли диагностика о ТИС на кнопке
        /// </summary>
        /// <param name="array">Битовый массив диагностики о ТИС на кнопке</param>
        /// <param name="value">ТИС конкретной защиты</param>
        /// <returns></returns>
        public static int GetTis(int[] array, ProtectionTis value)
        {
            // Each level occupies a block of 128 bits. For LevelNumber 1 and Number 3 this reads
            // bit 128 + 3 - 1 = 130.
            int lNumber = value.LevelNumber * 128;

            if (value.Protection.TisNameWithoutBus())
                return GetBit(array, lNumber + value.Number - 1);
            else
                //для 50BF, 85_1Т и т.д. увеличивается смещение, так как перед кодом "-" еще есть код "-Ш" из-за наличия перемычки
                return GetBit(array, lNumber * value.Protection.LevelCount + lNumber + value.Number - 1);
        }
        /// <summary>
        /// Округляет значение
        /// </summary>
        /// <param name="value">Округляемое значение</param>
        /// <param name="n">Знаов после запятой</param>
        /// <param name="format">Формат отображения</param>
        /// <returns></returns>
        public static string GetRoundValue(double value, int n, string format = "")
        {
            // AwayFromZero turns 2.5 into 3, not 2. NaN and infinity pass through Round unchanged
            // and are caught below.
            value = Math.Round(value, n, MidpointRounding.AwayFromZero);
            if (double.IsNaN(value) || double.IsInfinity(value))
                return "-";
            else if(format != string.Empty)
                return string.Format(format, value);
            else 
                return value.ToString();
        }
        /// <summary>
        /// Преобразует строку из кодировки ANSI в кодировку UTF8 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string Win1251ToUTF8(string source)
        {
            var utf8 = Encoding.UTF8;
            var win1251 = Encoding.GetEncoding(1251);

            var utf8Bytes = win1251.GetBytes(source);
            var win1251Bytes = Encoding.Convert(win1251, utf8, utf8Bytes);
            source = win1251.GetString(win1251Bytes);

            return source;
        }
        /// <summary>
        /// Преобразует строку из кодировки UTF8 в кодировку ANSI 
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        public static string UTF8ToWin1251(string sourceStr)
        {
            var utf8 = Encoding.UTF8;
            var win1251 = Encoding.GetEncoding(1251);

            var win1251Bytes = utf8.GetBytes(sourceStr);
            var utf8Bytes = Encoding.Convert(utf8, win1251, win1251Bytes);
            return win1251.GetString(utf8Bytes);
        }
        /// <summary>
        /// Получение Int32 из двух Int16 регистров
        /// </summary>
        /// <param name="regLow">Младший двухбайтный регистр</param>
        /// <param name="regHigh">Старший двухбайтный регистр</param>
        /// <returns></returns>
        public static int ConvertRegistersToInt32(int regLow, int regHigh)
        {
            // Only the two low-order bytes of each register are used, and the upper 16 bits are
            // ignored. On a little-endian machine regLow 0x5678 with regHigh 0x1234 gives
            // 0x12345678.
            byte[] bytesHigh = BitConverter.GetBytes(regHigh);
            byte[] bytesLow = BitConverter.GetBytes(regLow);
            //переворачиваем младший двухбайтный регистр для получении результата с порядком байт AB CD
            return BitConverter.ToInt32(new byte[] { bytesLow[0], bytesLow[1], bytesHigh[0], bytesHigh[1] }, 0);
        }
        /// <summary>
        /// Преобразует массив Int16 регистров в массив float, в котором каждый последующий float формируется из двух последующих Int16 регистров
        /// </summary>
        /// <param name="values">Массив Int16 регистров</param>
        /// <returns></returns>
        public static float[] ConvertArrayIntToFloat(int[] values)
        {
            int[] regArr = new int[2];
            // Registers are taken in pairs (0,1), (2,3) and so on. An odd trailing register is
            // dropped.
            float[] result = new float[values.Length / 2];

            for (int i = 0; i < values.Length / 2; i++)
            {
                Array.Copy(values, (i) * 2, regArr, 0, 2);
                result[i] = ModbusClient.ConvertRegistersToFloat(regArr[0], regArr[1]);
            }

            return result;
        }
        /// <summary>
        /// Преобразует массив Int16 регистров в массив Int32, в котором каждый последующий Int32 формируется из двух последующих Int16 регистров
        /// </summary>
        /// <param name="values">Массив Int16 регистров</param>
        /// <returns></returns>
        public static int[] ConvertArrayIntToInt32(int[] values)
        {
            int[] regArr = new int[2];
            // Pairing is the same as for floats: the even index is passed as the low register, and
            // an odd tail is dropped.
            int[] result = new int[values.Length / 2];

            for (int i = 0; i < values.Length / 2; i++)
            {
                Array.Copy(values, (i) * 2, regArr, 0, 2);
                result[i] = ConvertRegistersToInt32(regArr[0], regArr[1]);
            }

            return result;
        }
        /// <summary>
        /// Преобразует массив float в массив Int16 регистров, в котором каждый float разбивается на два Int16 регистров
        /// </summary>
        /// <param name="values">Массив float</param>
        /// <returns></returns>
        public static int[] ConvertArrayFloatToInt(float[] values)
        {
            // Each float yields two consecutive registers, so the output is always twice the input
            // length.
            int[] result = new int[values.Length * 2];

            for (int i = 0; i < values.Length; i++)
            {
                Array.Copy(ModbusClient.ConvertFloatToRegisters(values[i]), 0, result, i * 2, 2);
            }

            return result;
        }
        /// <summary>
        /// Преобразует 8 байт CP56Time2a в DateTime
        /// </summary>
        /// <param name="symbols">Массив из 8 байт</param>
        /// <returns></returns>
        public static DateTime CP56Time2aByteToDateTime(byte[] symbols)
        {
            // Only 7 bits of year are kept. The century comes from the local clock at the moment
            // of the call, so 24 becomes 2024 while the clock reads 20xx.
            int year = symbols[0] & 0x7F;
            int month = symbols[2] & 0xF;
            int day = symbols[3] & 0x1F;
            int minute = symbols[4] & 0x3F;
            int hour = symbols[5] & 0x1F;
            // Bytes 6 and 7 form a little-endian millisecond count within the minute. Dividing by
            // 1000 keeps whole seconds and discards the milliseconds.
            int second = (symbols[7] << 8 | symbols[6]);

            year = DateTime.Now.Year / 100 * 100 + year;
            // A month or day of 0, or an hour above 23, makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return new DateTime(year, month, day, hour, minute, second/1000);
        }
        /// <summary>
        /// Преобразует DateTime в 8 байт для CP56Time2a
        /// </summary>
        /// <param name="dataTime">DateTime</param>
        /// <returns></returns>
        public static byte[] DateTimeToCP56Time2aByte(DateTime dataTime)
        {
            byte[] data = new byte[8];

            // The unchecked byte cast stores years from 2000 upward. The decoder reads back only
            // the low 7 bits, so years up to 2127 survive a round trip.
            data[0] = (byte)(dataTime.Year - 2000); //byte5bit7-0 years
            data[1] = 0;                            //byte6bit7-4 hour summer/winter, byte6bit0-3 years
            data[2] = (byte)(dataTime.Month);       //byte7bit7-4 dayofweek, byte7bit0-3 month
            data[3] = (byte)(dataTime.Day);         //byte8bit7-5 day, byte8bit0-4 hours in the day 
            data[4] = (byte)(dataTime.Minute);      //byte9: minutes (Bit6-0 which indicate from 0 through 59 minutes) Bit7: 0= System date and time are valid, 1= Date and time specified is invalid
            data[5] = (byte)(dataTime.Hour);        //byte10: hours(Bit5-0 which indicate from 0 through 23 hours; Bit6-0)) Bit7: 0= standard, 1= summer)
            data[6] = 0;                            //byte11: milliseconds(LSB)
            data[7] = 0;                            //byte12: milliseconds(MSB) (Bit7-Bit5 indicates from 0 thrgouh 7 days)

            // The largest value, 59.999 s, gives 59999. That wraps negative in a short, but the
            // two bytes below still carry the correct low 16 bits.
            short milliseconds = (short)(dataTime.Second * 1000 + dataTime.Millisecond);

            data[6] = (byte)(milliseconds);
            data[7] = (byte)(milliseconds >> 8);

            return data;
        }
        /// <summary>
        /// Форматирует DateTime с добавлением миллисекунд
        /// </summary>
        /// <param name="dateTime">DateTime</param>
        /// <returns></returns>
        public static string FormatDateTimeWithMs(DateTime dateTime)
        {
            string res = dateTime.ToString(CultureInfo.CurrentCulture);
            // The milliseconds are placed before the AM/PM designator, so "3:04:05 PM" becomes
            // "3:04:05.123 PM". Otherwise they are appended, as in "15:04:05.123".
            if (res.Contains(" AM"))
                res = res.Replace(" AM", "." + dateTime.Millisecond.ToString("D3") + " AM");
            else if (res.Contains(" PM"))
                res = res.Replace(" PM", "." + dateTime.Millisecond.ToString("D3") + " PM");
            else
                res = res + "." + dateTime.Millisecond.ToString("D3");
            return res;
        }
        /// <summary>
        /// Записывает в файл сообщение об ошибке, а также источник события и идентификатор
        /// </summary>
        /// <param name="ex">Отлавливаемая ошибка</param>
        /// <param name="comment">Комментарий к ошибке</param>
        public static void WriteErrorToFile(Exception ex, string comment = null)
        {
            // Every failure, including a missing log path, is swallowed, so logging never throws
            // back into the caller.
            try
            {
                string pathToLog = Singleton.Instance.PathToLog;
                StringBuilder sb = new StringBuilder();
                // delimiter between entries
                if(comment != null)
                {
                    sb.AppendLine("==========================");
                    sb.AppendLine(comment);
                }
                sb.AppendLine(String.Format("{0:G}", DateTime.Now));

                int count = 0;

                // At most 10 levels of the InnerException chain are written, which bounds the size
                // of each entry.
                while (ex != null && count++ < 10) //записываем нужное количество экземпляров исключения
                {
                    sb.AppendLine("==========================");
                    sb.AppendLine("Message: " + ex.Message);
                    sb.AppendLine("StackTrace:\r\n" + ex.StackTrace);
                    sb.AppendLine("Source: " + ex.Source);
                    sb.AppendLine(String.Format("Data: {0}", ex.Data));
                    ex = ex.InnerException;
                }

                File.AppendAllText(pathToLog, sb.ToString());
            }
            catch { }
        }
        /// <summary>
        /// Необходимо чтобы в имени терминала корректно разбирались кавычки, слэши и греческое обозначение дельты
        /// .inf файлы и их записи считывается как текст через определенные функции и при обработке данных приходится
        /// экранировать результат
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string Shielding(string text)
        {
            // Null is written as an empty quoted string. Deshielding reads that back as "", not
            // null.
            if (text == null)
                return "\"\"";

            StringBuilder buf = new StringBuilder();
            buf.Append('"');
            foreach (char c in text)
            {
                switch (c)
                {
                    // A backslash is escaped too, so that "\d" in the output can only mean δ and
                    // never a literal backslash followed by d.
                    case '\\':
                    case '"':
                        buf.Append('\\');
                        buf.Append(c);
                        break;
                    case 'δ':
                        buf.Append('\\');
                        buf.Append('d');
                        break;
                    // Надпись в две строки (светодиоды): перевод строки в строке файла
                    case '\r':
                        buf.Append("\\r");
                        break;
                    case '\n':
                        buf.Append("\\n");
                        break;
                    default:
                        buf.Append(c);
                        break;
                }
            }
            buf.Append('"');

            return buf.ToString();
        }

        public static string Deshielding(string text)
        {
            if (String.IsNullOrEmpty(text))
                return null;

            // The quotes are stripped only when both ends carry them. An unquoted value is
            // unescaped as it stands.
            if (text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);

            StringBuilder buf = new StringBuilder();

            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\')
                {
                    // A lone backslash at the very end is dropped without error.
                    if (i + 1 < text.Length)
                    {
                        if (text[i + 1] == '\\' || text[i + 1] == '"')
                        {
                            buf.Append(text[i + 1]);
                            i++;
                        }
                        else if (text[i + 1] == 'd')
                        {
                            buf.Append('δ');
                            i++;
                        }
                        else if (text[i + 1] == 'r' || text[i + 1] == 'n')
                        {
                            buf.Append(text[i + 1] == 'r' ? '\r' : '\n');
                            i++;
                        }
                        else
                        {
                            // Any escape other than \\, \", \d, \r and \n is rejected.
                            throw new Exception(Singleton.Instance.AppText.SR_ESCAPE_ERROR);
                        }
                    }
                }
                else
                {
                    buf.Append(text[i]);
                }
            }

            return buf.ToString();
        }
        /// <summary>
        /// Перевод из System.Windows.Media.Color в OxyPlot.OxyColor 
        /// </summary>
        /// <param name="c">Переводимый цвет</param>
        /// <returns></returns>
        public static OxyColor ColorToOxyColor(Color c)
        {
            return c.ToOxyColor();
        }
        /// <summary>
        /// Перевод из OxyPlot.OxyColor в System.Windows.Media.Color 
        /// </summary>
        /// <param name="c">Переводимый цвет</param>
        /// <returns></returns>
        public static Color OxyColorToColor(OxyColor c)
        {
            return c.ToColor();
        }
        /// <summary>
        /// Переводит строку в MD5-хэш
        /// </summary>
        /// <param name="value">Переводимое значение</param>
        /// <returns>Хэш</returns>
        public static string GetPasswordHash(string value)
        {
            using (System.Security.Cryptography.MD5 md5Hash = System.Security.Cryptography.MD5.Create())
            {
                return MD5Utility.GetMd5Hash(md5Hash, value);
            }
        }
        /// <summary>
        /// Получает коллекцию данных определенного типа из JSON-файла
        /// </summary>
        /// <typeparam name="T">Тип коллекции</typeparam>
        /// <param name="data">Данные</param>
        /// <param name="fileName">Имя JSON-файла</param>
        /// <param name="collection">Коллекция элементов</param>
        /// <returns></returns>
        public static T GetListFromJson<T>(string data, string fileName, T collection)
        {
            try
            {
                // The data must be a JSON object that holds the collection under the key fileName.
                // A missing key fails on the null token and falls into the catch.
                return Newtonsoft.Json.Linq.JObject.Parse(data)[fileName].ToObject<T>();
            }
            catch(Exception ex)
            {
                WriteErrorToFile(ex);
                // On any parse or conversion failure the error is logged and the caller's default
                // collection is returned unchanged.
                return collection;
            }
        }
        /// <summary>
        /// Проводит корректировку измеренного угла в диапазон от -90 до 90 градусов. Рассчитывается учитывая, что измеренные углы <b>больше</b> 90° с защитой разработанные вычитают из
        /// измеренного -180°, углы <b>меньше</b> -90° соответственно прибавляют
        /// </summary>
        /// <param name="angle">Проверяемый угол</param>
        /// <returns>Откорректированный угол</returns>
        public static double Angle2range90_90(double angle)
        {
            // Only one shift is applied: 135 gives -45 and -120 gives 60, but inputs beyond ±270
            // stay outside the range (300 gives 120).
            if (angle > 90)
                angle -= 180;
            else if (angle < -90)
                angle += 180;
            return angle;
        }

        /// <summary>
        /// Возвращает стандартный заголовок для поведенческих характеристическ по имени защит. Вида: "Поведение защит <имена защит через запятую>A"
        /// </summary>
        /// <param name="protectionList">Список защит</param>
        /// <returns>Заголовок для поведенческих хар-к</returns>
        public static string GetBehaviorTitle(List<VariableGroup> protectionList)
        {
            string res = string.Empty;

            foreach (VariableGroup vg in protectionList)
            {
                if (vg != null && vg.IsAvailable)
                {
                    // The short names keep the caption compact. "50N/51N" does not contain
                    // "50/51", so the two replacements do not interfere.
                    string title = vg.Header.Replace("27/27S", "27").Replace("50/51", "50").Replace("50N/51N", "50N");
                    if (res == string.Empty)

                        res += title;
                    else
                        res += "/" + title;
                }
            }

            // Cutting back to the last '/' avoids showing half a name. "27/59/50/50N/46/37/49" (21
            // chars) becomes "27/59/50/50N/46/37...".
            if (res.Length > 20)
            {
                res = res.Substring(0, 20);
                int lastChar = res.LastIndexOf('/');
                res = res.Substring(0, lastChar) + "...";
            }

            // No available group yields null, not an empty caption.
            if (res == string.Empty)
                return null;

            return Singleton.Instance.AppText.BehaviorForCaptionText + res;
        }
        /// <summary>
        /// Возвращает всплывающую подсказку для поведенческих характеристическ по имени защит. Вида: "Относятся к защитыам: <полные имена защит через запятую>"
        /// </summary>
        /// <param name="protectionList">Список защит</param>
        /// <returns>Всплывающая подсказка к поведенческим хар-кам</returns>
        public static string GetBehaviorToolTip(List<VariableGroup> protectionList)
        {
            string res = string.Empty;

            foreach (VariableGroup vg in protectionList)
            {
                if (vg != null && vg.IsAvailable)
                {
                    string title = vg.Header;
                    if (res == string.Empty)
                        res += title;
                    else
                        res += ", " + title;
                }
            }

            // As with the title, no available group yields null.
            if (res == string.Empty)
                return null;

            return Singleton.Instance.AppText.RelevantForProtectionsText + "\n" + res;
        }
        /// <summary>
        /// Преобразует массив байт ChipID в строку
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string ConvertChipIDToString(byte[] Value)
        {
            // At least 12 bytes are required, because the three 8-character substrings throw on
            // shorter input. Bytes beyond 12 are ignored.
            string res = BitConverter.ToString(Value).Replace("-", "");

            string A = res.Substring(0, 8);
            string B = res.Substring(8, 8);
            string C = res.Substring(16, 8);

            // Each 4-byte group has its byte order reversed: 01 02 03 04 becomes "04030201".
            A = Swap(A);
            B = Swap(B);
            C = Swap(C);
            return string.Join("", A, B, C);
        }
        /// <summary>
        /// Меняет местами каждые 2 цифры в
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Swap(string value)
        {
            string A = value.Substring(0, 2);
            string B = value.Substring(2, 2);
            string C = value.Substring(4, 2);
            string D = value.Substring(6, 2);
            string[] result = { A, B, C, D };
            // Reversing the pairs reverses the byte order while keeping each pair's two hex digits
            // intact.
            Array.Reverse(result);
            return string.Join("", result);
        }
    }
}
