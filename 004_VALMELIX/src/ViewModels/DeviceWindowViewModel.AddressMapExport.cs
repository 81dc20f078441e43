using Microsoft.Win32;
using VALMELIX.Helpers.ModbusAddressUnloader;

namespace VALMELIX.ViewModels
{
    public partial class DeviceWindowViewModel
    {
        /// <summary>
        /// Экспорт XLSX: карта адресов Modbus активного документа в файл, выбранный в диалоге
        /// </summary>
        public void UnloadXLSX()
        {
            var document = ActiveDocument;
            if (document == null)
            {
                return;
            }
            var dialog = new SaveFileDialog
            {
                Title = mAppText.TerminalAddressMapText,
                Filter = $"{mAppText.TerminalAddressMapText} (*.xlsx)|*.xlsx",
                FileName = System.IO.Path.GetFileNameWithoutExtension(document.Title),
                DefaultExt = ".xlsx"
            };
            if (dialog.ShowDialog() != true)
            {
                return;
            }
            new XLSXUnloader(document, true).Unload(dialog.FileName);
        }
    }
}
