using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.ViewModels;

namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    /// <summary>
    /// Выгрузка карты адресов Modbus документа в .xlsx: первый лист - зоны, далее лист на зону, строка на сигнал
    /// </summary>
    public class XLSXUnloader
    {
        /// <summary>
        /// Зоны, которые программа пишет в терминал (функция 16): SyncZone, Telecommand (DeviceWindowViewModel.TerminalCommands),
        /// Calibrate (CalibrationManager), Kf (CalibrationFactorViewModel); читаются все зоны функцией 3
        /// </summary>
        private static readonly MbCode[] WrittenZones = { MbCode.SyncZone, MbCode.Calibrate, MbCode.Telecommand, MbCode.Kf };

        private readonly ConfigurationFileViewModel mDocument;
        private readonly ApplicationTextViewModel mAppText;
        private readonly bool mIsShowMessage;

        /// <param name="isShowMessage">показать ошибку записи в окне (false - при выгрузке не из потока окна)</param>
        public XLSXUnloader(ConfigurationFileViewModel document, bool isShowMessage)
        {
            mDocument = document;
            mAppText = Singleton.Instance.AppText;
            mIsShowMessage = isShowMessage;
        }

        /// <summary>
        /// Записать карту адресов в файл path; false - файл не записан
        /// </summary>
        public bool Unload(string path)
        {
            try
            {
                using (var spreadsheet = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
                {
                    var workbookPart = spreadsheet.AddWorkbookPart();
                    workbookPart.Workbook = new Workbook();
                    var sheets = workbookPart.Workbook.AppendChild(new Sheets());

                    var zones = GetZones();
                    var zoneRows = new List<object[]>
                    {
                        new object[] { mAppText.ZoneNameText, mAppText.StartingAddressText, mAppText.EndingAddressText, mAppText.RegistersCountText, mAppText.AllowedFunctionsText }
                    };
                    zoneRows.AddRange(zones.Select(g => new object[] { g.Value.ZoneName, g.Value.BeginAddress, g.Value.EndAddress, g.Value.RegisterCount, g.Value.AllowedFunctions }));
                    AddSheet(workbookPart, sheets, mAppText.ZonesText, zoneRows);

                    foreach (var zone in zones)
                    {
                        var rows = GetSignalRows(zone.Key, zone.Value.BeginAddress);
                        if (rows != null)
                        {
                            AddSheet(workbookPart, sheets, zone.Key.ToString(), rows);
                        }
                    }
                    workbookPart.Workbook.Save();
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                if (mIsShowMessage)
                {
                    MessageBox.Show(ex.Message, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                return false;
            }
        }

        /// <summary>
        /// Зоны карты адресов (MbAddress) с кодом MbCode и известной длиной: название, адреса, число регистров, функции
        /// </summary>
        private List<KeyValuePair<MbCode, UnloaderZones>> GetZones()
        {
            var zones = new List<KeyValuePair<MbCode, UnloaderZones>>();
            var addresses = Enum.GetValues<MbAddress>();
            foreach (MbAddress address in addresses)
            {
                // CalculateTWCB - без кода зоны
                if (!Enum.TryParse(address.ToString(), out MbCode code))
                {
                    continue;
                }
                int length = mDocument.GetMbLength(code);
                var data = new ZonesData((int)address, (int)address + length - 1, length,
                    WrittenZones.Contains(code) ? new[] { 3, 16 } : new[] { 3 })
                {
                    Code = (int)code,
                    Name = mAppText.CommonData.ZonesInfoItemsSource.TryGetValue(code.ToString(), out var lib) ? lib.MessageCurrentLanguage : code.ToString()
                };
                zones.Add(new KeyValuePair<MbCode, UnloaderZones>(code, new UnloaderZones(data.Name, data.StartAddress, data.EndAddress, data.RegCount, string.Join(", ", data.Func))));
            }
            return zones;
        }

        /// <summary>
        /// Строки листа зоны (первая - заголовок); null - сигналов зоны в документе нет
        /// </summary>
        private List<object[]> GetSignalRows(MbCode code, int beginAddress)
        {
            FileData fileData = mDocument.FileData;
            switch (code)
            {
                case MbCode.AnalogIn:
                    return GetAnalogRows(fileData.AnalogInItemsSource, beginAddress);
                case MbCode.AnalogEq:
                    return GetAnalogRows(fileData.AnalogEqItemsSource, beginAddress);
                case MbCode.Status:
                    return GetBitRows(fileData.StatusItemsSource, beginAddress);
                case MbCode.HMI:
                    return GetBitRows(fileData.HMIItemsSource, beginAddress);
                case MbCode.RDI:
                    return GetBitRows(fileData.LogicInputItemsSource, beginAddress);
                case MbCode.NDI:
                    return GetBitRows(fileData.NDIItemsSource, beginAddress);
                case MbCode.VL:
                    return GetBitRows(fileData.VLItemsSource, beginAddress);
                case MbCode.VE:
                    return GetBitRows(fileData.VEItemsSource, beginAddress);
                case MbCode.VI:
                    return GetBitRows(fileData.VIItemsSource, beginAddress);
                case MbCode.V:
                    return GetBitRows(fileData.VItemsSource, beginAddress);
                case MbCode.DiscreteIn:
                    return GetSignalBitRows(fileData.DiscreteIn.ItemList.Select(g => new UnloaderSignals(g.ElementName, g.CustomNameChecked ? g.LogicInput
                        : fileData.LogicInputItemsSource.TryGetValue(g.LogicInputCode, out var lib) ? lib.MessageCurrentLanguage : string.Empty)), beginAddress);
                case MbCode.DiscreteOut:
                    return GetSignalBitRows(fileData.DiscreteOut.ItemList.Select(g => new UnloaderSignals(g.ElementName, g.Name)), beginAddress);
                case MbCode.LED:
                    // Цвет - именем LedCodeEnum: текстов цветов в проекте нет
                    return GetSignalBitRows(fileData.Led.ItemList.Select(g => new UnloaderLed(g.Title, g.Name, g.ColorCode.ToString())), beginAddress);
                case MbCode.IdZone:
                    return GetIdZoneRows(beginAddress);
                case MbCode.Twcb:
                    return GetTwcbRows(fileData.TWCB, beginAddress);
                case MbCode.EnergyZone:
                    return GetEnergyZoneRows(fileData, beginAddress);
                case MbCode.Kf:
                    return GetKfRows(fileData.Config.GetChannelTypeList(), beginAddress);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Битовая зона: сигнал с номером n - бит n % 16 регистра beginAddress + n / 16
        /// </summary>
        private List<object[]> GetBitRows<T>(Dictionary<T, ElementLib> items, int beginAddress) where T : Enum
        {
            if (items == null)
            {
                return null;
            }
            var rows = new List<object[]>
            {
                new object[] { mAppText.ModbusAddressText, mAppText.BitNumberText, mAppText.VariableText, mAppText.NameText, mAppText.FormatText }
            };
            foreach (var item in items.OrderBy(g => Convert.ToInt32(g.Key)))
            {
                int index = Convert.ToInt32(item.Key);
                rows.Add(new object[] { beginAddress + index / 16, index % 16, item.Key.ToString(), item.Value.MessageCurrentLanguage, FormatEnum.UINT16.ToString() });
            }
            return rows;
        }

        /// <summary>
        /// Битовая зона по элементам секции (дискретные входы, выходы, светодиоды): сигнал с номером n - бит n % 16 регистра beginAddress + n / 16;
        /// у светодиода ещё его цвет
        /// </summary>
        private List<object[]> GetSignalBitRows(IEnumerable<UnloaderSignals> signals, int beginAddress)
        {
            var list = signals.ToList();
            var header = new List<object> { mAppText.ModbusAddressText, mAppText.BitNumberText, mAppText.VariableText, mAppText.NameText, mAppText.FormatText };
            if (list.FirstOrDefault() is UnloaderLed)
            {
                header.Add(mAppText.ColorText);
            }
            var rows = new List<object[]> { header.ToArray() };
            for (int i = 0; i < list.Count; i++)
            {
                var row = new List<object> { beginAddress + i / 16, i % 16, list[i].Variable, list[i].Name, FormatEnum.UINT16.ToString() };
                if (list[i] is UnloaderLed led)
                {
                    row.Add(led.Type);
                }
                rows.Add(row.ToArray());
            }
            return rows;
        }

        /// <summary>
        /// Зона идентификации: поля по порядку IdZoneEnum (как их читает ConnectionTerminal.UpdateIdZone), длина поля - в байтах
        /// </summary>
        private List<object[]> GetIdZoneRows(int beginAddress)
        {
            var rows = new List<object[]>
            {
                new object[] { mAppText.ModbusAddressText, mAppText.VariableText, mAppText.NameText, mAppText.FormatText, mAppText.RegistersCountText }
            };
            int address = beginAddress;
            foreach (IdZoneEnum field in Enum.GetValues<IdZoneEnum>().Where(g => !g.ToString().StartsWith("RESERVED")))
            {
                // Уникальный номер - три UINT32, разрешённые типы терминала и схемы - UINT32, остальные поля - UINT16
                var value = field == IdZoneEnum.UniqueId ? new BaseData(FormatEnum.UINT32, 3)
                    : field == IdZoneEnum.PermittedTerminalType || field == IdZoneEnum.PermittedSchemeType ? new BaseData(FormatEnum.UINT32) : new BaseData(FormatEnum.UINT16);
                string name = mAppText.CommonData.IdZoneInfoItemsSource.TryGetValue(field.ToString(), out var lib) ? lib.MessageCurrentLanguage : string.Empty;
                var item = new UnloaderIdZone(field.ToString(), name, value.Size * 2, value.Format.ToString());
                rows.Add(new object[] { address, item.Variable, item.Name, item.Format, item.FieldLength / 2 });
                address += value.Size;
            }
            return rows;
        }

        /// <summary>
        /// Зона ТРО: по четыре FLOAT32 на выключатель, как их читает BreakerTimeSupervisionViewModel
        /// (время отключения, время включения, расчётный ресурс номинальных и аварийных отключений)
        /// </summary>
        private List<object[]> GetTwcbRows(SectionTwcb twcb, int beginAddress)
        {
            var rows = new List<object[]>
            {
                new object[] { mAppText.ModbusAddressText, mAppText.VariableText, mAppText.NameText, mAppText.FormatText, mAppText.RegistersCountText }
            };
            // Переменные - имена свойств BreakerViewModel с номером выключателя (имён в терминале в исходниках нет)
            var values = new[]
            {
                ("RealTimeOpen", mAppText.OpenTimeText), ("RealTimeClose", mAppText.CloseTimeText),
                ("NominalCycleCalc", mAppText.NominalCycleCalcText), ("CrashCycleCalc", mAppText.CrashCycleCalcText)
            };
            int address = beginAddress;
            for (int i = 0; i < twcb.BreakerCount; i++)
            {
                string breaker = twcb.BreakerCount > 1 ? twcb.Title[i] + ": " : string.Empty;
                foreach (var (variable, text) in values)
                {
                    var item = new TWCBData($"{variable}{i + 1}", breaker + text, FormatEnum.FLOAT32);
                    rows.Add(new object[] { address, item.Variable, item.Name, item.Format.ToString(), item.Size });
                    address += item.Size;
                }
            }
            return rows;
        }

        /// <summary>
        /// Зона энергонезависимой памяти: на блок по 20 FLOAT32, как их читает MeasuringOtherViewModel -
        /// активная энергия (+, -) по периодам EnergyZone, затем реактивная
        /// </summary>
        private List<object[]> GetEnergyZoneRows(FileData fileData, int beginAddress)
        {
            var rows = new List<object[]>
            {
                new object[] { mAppText.ModbusAddressText, mAppText.NameText, mAppText.MeasurementUnitText, mAppText.FormatText, mAppText.RegistersCountText }
            };
            var energies = new[]
            {
                (mAppText.AE_EnergyPosP, UnitEnum.ActiveEnergy), (mAppText.AE_EnergyNegP, UnitEnum.ActiveEnergy),
                (mAppText.AE_EnergyPosQ, UnitEnum.ReactiveEnergy), (mAppText.AE_EnergyNegQ, UnitEnum.ReactiveEnergy)
            };
            // Число блоков - как на экране измерений
            int busCount = fileData.IsRpa3 ? 1 : fileData.BusCount;
            for (int bus = 0; bus < busCount; bus++)
            {
                string busText = busCount > 1 ? $" B{bus + 1}" : string.Empty;
                for (int index = 0; index < 20; index++)
                {
                    var (energy, unit) = energies[index / 10 * 2 + index % 2];
                    var period = (EnergyZone)(index % 10 / 2);
                    string periodText = mAppText.CommonData.EnergyZoneItemsSource.TryGetValue(period.ToString(), out var lib) ? lib.MessageCurrentLanguage : string.Empty;
                    var item = new EnergyZoneData(UnitHelper.GetUnit(unit)[0], FormatEnum.FLOAT32);
                    rows.Add(new object[] { beginAddress + (bus * 20 + index) * item.Size, $"{energy} ({periodText}){busText}", item.MeasuringUnit, item.Format.ToString(), item.Size });
                }
            }
            return rows;
        }

        /// <summary>
        /// Калибровочные коэффициенты: FLOAT32 на аналоговый канал по его номеру, как их читает CalibrationFactorViewModel
        /// </summary>
        private List<object[]> GetKfRows(List<SectionConfig.ChannelTypeEnum> channels, int beginAddress)
        {
            var rows = new List<object[]>
            {
                new object[] { mAppText.ModbusAddressText, mAppText.NameText, mAppText.FormatText, mAppText.RegistersCountText }
            };
            for (int i = 0; i < channels.Count; i++)
            {
                if (SectionConfig.IsCalibratedChannel(channels[i]))
                {
                    var value = new BaseData(FormatEnum.FLOAT32);
                    rows.Add(new object[] { beginAddress + i * value.Size, $"{SectionConfig.GetChannelTypeTitle(channels[i])}{i + 1}", value.Format.ToString(), value.Size });
                }
            }
            return rows;
        }

        /// <summary>
        /// Аналоговая зона: по три числа FLOAT32 на канал в порядке MeasureType (вторичное, угол, первичное);
        /// каналов, которых нет в схеме (IsVisible false), в листе нет - их регистры не используются
        /// </summary>
        private List<object[]> GetAnalogRows(Dictionary<int, FileData.AnalogData> items, int beginAddress)
        {
            var rows = new List<object[]>
            {
                new object[] { mAppText.ModbusAddressText, mAppText.NameText, mAppText.MeasurementUnitText, mAppText.FormatText, mAppText.RegistersCountText }
            };
            var measureTexts = new Dictionary<MeasureType, string>
            {
                { MeasureType.Secondary, mAppText.SecondaryText },
                { MeasureType.Angle, mAppText.AngleText },
                { MeasureType.Primary, mAppText.PrimaryText },
            };
            foreach (var item in items.Where(g => g.Value.IsVisible).OrderBy(g => g.Key))
            {
                // Единицы вторичного, угла и первичного
                string unit = UnitHelper.GetUnit(item.Value.Unit)[0];
                var value = new InEqData(item.Value.Name, null, unit, item.Value.HasAngle ? UnitHelper.GetUnit(UnitEnum.Degree)[0] : string.Empty, unit, FormatEnum.FLOAT32);
                var units = new[] { value.Unit1, value.Unit2, value.Unit3 };
                foreach (MeasureType type in Enum.GetValues<MeasureType>())
                {
                    int address = beginAddress + (item.Key * 3 + (int)type) * value.Size;
                    rows.Add(new object[] { address, $"{value.Name} ({measureTexts[type]})", units[(int)type], value.Format.ToString(), value.Size });
                }
            }
            return rows;
        }

        private static void AddSheet(WorkbookPart workbookPart, Sheets sheets, string name, IEnumerable<object[]> rows)
        {
            var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            var sheetData = new SheetData();
            foreach (var values in rows)
            {
                var row = new Row();
                foreach (var value in values)
                {
                    row.AppendChild(value is int number
                        ? new Cell { DataType = CellValues.Number, CellValue = new CellValue(number) }
                        : new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(value?.ToString() ?? string.Empty)) });
                }
                sheetData.AppendChild(row);
            }
            worksheetPart.Worksheet = new Worksheet(sheetData);
            // Имя листа Excel - не длиннее 31 символа
            sheets.AppendChild(new Sheet
            {
                Id = workbookPart.GetIdOfPart(worksheetPart),
                SheetId = (uint)sheets.ChildElements.Count + 1,
                Name = name.Length > 31 ? name.Substring(0, 31) : name
            });
        }
    }
}
