using System;
using System.Linq;

namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    /// <summary>
    /// Структура, описывающая одну запись таблицы с адресами областей modbus
    /// </summary>
    public class UnloaderZones
    {
        private string mAllowedFunctions;
        /// <summary>
        /// Название зоны в базе проекта
        /// </summary>
        public string ZoneName { get; set; }
        /// <summary>
        /// Начальный адрес зоны
        /// </summary>
        public int BeginAddress { get; set; }
        /// <summary>
        /// Конечный адрес зоны
        /// </summary>
        public int EndAddress { get; set; }
        /// <summary>
        /// Количество регистров зоны
        /// </summary>
        public int RegisterCount { get; set; }
        /// <summary>
        /// Функции, разрешенные для зоны
        /// </summary>
        public string AllowedFunctions
        {
            get
            {
                return mAllowedFunctions;
            }
            set
            {
                if (value.Split(',', ' ').Intersect(new[] { "1", "2", "5", "15" }).Any())
                {
                    mAllowedFunctions = value + "*";
                }
                else
                {
                    mAllowedFunctions = value;
                }
            }
        }

        public UnloaderZones(string name, int beginAddress, int endAddress, int registerCount, string allowedFunctions)
        {
            ZoneName = name;
            BeginAddress = beginAddress;
            EndAddress = endAddress;
            RegisterCount = registerCount;
            AllowedFunctions = allowedFunctions;
        }
    }

    public class UnloaderSignals
    {
        /// <summary>
        /// Переменная
        /// </summary>
        public string Variable { get; set; }
        /// <summary>
        /// Имя
        /// </summary>
        public string Name { get; set; }

        public UnloaderSignals(string variable, string name)
        {
            Variable = variable;
            Name = name;
        }
    }

    public class UnloaderInEq : UnloaderSignals
    {
        /// <summary>
        /// Сигнал "Неисправность", ед. изм. 1
        /// </summary>
        public string Unit1 { get; set; }
        /// <summary>
        /// Сигнал "Предупреждение", ед. изм. 2
        /// </summary>
        public string Unit2 { get; set;}
        /// <summary>
        /// Сигнал "Неисправность", ед. изм. 3
        /// </summary>
        public string Unit3 { get; set; }
        /// <summary>
        /// Формат байтов
        /// </summary>
        public string Format { get; set; }

        public UnloaderInEq(string variable, string name, string unit1, string unit2, string unit3,
            string format) : base(variable, name)
        {
            Unit1 = unit1;
            Unit2 = unit2;
            Unit3 = unit3;
            Format = format;
        }
    }

    public class UnloaderLed : UnloaderSignals
    {
        /// <summary>
        /// Тип диода подсветки
        /// </summary>
        public string Type { get; set; }

        public UnloaderLed(string variable, string name, string type) : base(variable, name)
        {
            Type = type;
        }
    }

    public class UnloaderIdZone : UnloaderSignals
    {
        /// <summary>
        /// Длина поля в байтах
        /// </summary>
        public int FieldLength { get; set; }
        /// <summary>
        /// Формат чисел
        /// </summary>
        public string Format { get; set; }
        
        public UnloaderIdZone(string variable, string name, int fieldLength, string format) : base(variable, name)
        {
            FieldLength = fieldLength;
            Format = format;
        }

    }
    public class EnergyZoneType : UnloaderSignals
    {
        /// <summary>
        /// Количество тарифов
        /// </summary>
        public string Period { get; set; }
        /// <summary>
        /// Длина поля в байтах
        /// </summary>
        public int FieldLength { get; set; }
        /// <summary>
        /// Формат чисел
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// Ед. изм
        /// </summary>
        public string MeasuringUnit { get; set; }

        public EnergyZoneType(string variable, string name, object period, int fieldLength, string format, string measuringUnit) : base(variable, name)
        {
            FieldLength = fieldLength;
            Format = format;
            Period = period.ToString();
            MeasuringUnit = measuringUnit;
        }
    }
}
