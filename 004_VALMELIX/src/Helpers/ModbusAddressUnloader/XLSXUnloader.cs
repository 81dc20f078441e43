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
        /// Зоны, которые программа пишет в терминал (функция 16): SyncZone, Telecommand (DeviceWindowViewModel.2),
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
            catch (IOException ex)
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
        /// Аналоговая зона: по три числа FLOAT32 на канал в порядке MeasureType (вторичное, угол, первичное)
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
            foreach (var item in items.OrderBy(g => g.Key))
            {
                foreach (MeasureType type in Enum.GetValues<MeasureType>())
                {
                    var value = new BaseData(FormatEnum.FLOAT32);
                    int address = beginAddress + (item.Key * 3 + (int)type) * value.Size;
                    string unit = type == MeasureType.Angle ? (item.Value.HasAngle ? UnitHelper.GetUnit(UnitEnum.Degree)[0] : string.Empty) : UnitHelper.GetUnit(item.Value.Unit)[0];
                    rows.Add(new object[] { address, $"{item.Value.Name} ({measureTexts[type]})", unit, value.Format.ToString(), value.Size });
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
