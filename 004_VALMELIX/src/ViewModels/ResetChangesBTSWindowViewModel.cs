/*
 * Builds a grid of check boxes with one column per reset item and three fixed rows (open time,
 * close time, breaker resource), and keeps Reset enabled only while at least one box is ticked.
 * Reset turns the ticks into bits of an int array and writes it to the device over Modbus. The
 * constructor subscribes every cell's PropertyChanged to CellModel_PropertyChanged, so any change
 * to a tick recomputes ResetIsEnabled. Reset walks the grid row by row within each column, so the
 * row and column order set up in the constructor decides which bit each tick lands on.
 */
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using ModbusAddressUnloader = VALMELIX.Helpers.ModbusAddressUnloader;
using APS.Modbus;

namespace VALMELIX.ViewModels
{
    public class ResetChangesBTSWindowViewModel : WindowViewModelBase
    {
        private readonly ConfigurationFileViewModel mDocument;
        private readonly ModbusClient mModbus;
        private bool mResetIsEnabled = true;
        public MatrixModel Items
        {
            get => mItems;
            set => Set(ref mItems, value);
        }
        public bool ResetIsEnabled
        {
            get => mResetIsEnabled;
            set => Set(ref mResetIsEnabled, value);
        }

        /// <summary>
        /// Initialised inline, so Items is already non-null when the constructor body adds titles
        /// and rows to it.
        /// </summary>
        private MatrixModel mItems = new MatrixModel();
        public ResetChangesBTSWindowViewModel(Window win, List<ResetChangesViewModel> resetChangesList, ConfigurationFileViewModel document, ModbusClient modbus) : base(win)
        {
            mDocument = document;
            mModbus = modbus;

            //Заголовки столбцов
            foreach (var changeItem in resetChangesList)
            {
                var title = new TitleMatrixModel { Title = new CellTitleModel { Text = changeItem.Title } };
                Items.TitleMatrix.Add(title);
                title.ColList.Add(new CellTitleModel { Width = 60});
            }
            //Заполнение матрицы
            for (int i = 0; i < 3; i++)
            {
                Items.RowList.Add(new MatrixRowModel());
                // Every row gets exactly one cell per reset item, so all rows have the same cell
                // count; Reset relies on this when it indexes each row by column. If
                // resetChangesList is empty, the rows get no cells and also no titles, because the
                // title is added only inside this loop.
                for (int j = 0; j < resetChangesList.Count; j++)
                {
                    Items.RowList[i].CellList.Add(new CellCheckedModel(true, true, SolidColorUseEnum.Use));
                    Items.RowList[i].CellList[j].PropertyChanged += CellModel_PropertyChanged;
                    // Each row gets its title only once, while its first cell is being added.
                    if (j == 0)
                    {
                        switch (i)
                        {
                            case 0:
                                Items.RowList[i].TitleList.Add(new CellTitleModel { Text = AppText.OpenTimeText, Width = 150 });
                                break;
                            case 1:
                                Items.RowList[i].TitleList.Add(new CellTitleModel { Text = AppText.CloseTimeText, Width = 150 });
                                break;
                            case 2:
                                Items.RowList[i].TitleList.Add(new CellTitleModel { Text = AppText.BreakerResourceText, Width = 150 });
                                break;
                        }
                    }

                }
            }
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.ResetMeasurementsText;
        }

        private void CellModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The cast holds because the constructor only adds CellCheckedModel cells. A change to
            // any property of any cell, not only the tick, triggers this recount.
            if (Items.RowList.Any(row => row.CellList.Any(cell => ((CellCheckedModel)cell).IsChecked)))
            {
                ResetIsEnabled = true;
            }
            else
            {
                ResetIsEnabled = false;
            }
        }

        public void Reset()
        {
            // The array size is half the length reported for the Telecommand code, and every entry
            // starts at zero, so anything not set below goes out as zero.
            var data = new int[mDocument.GetMbLength(ModbusAddressUnloader.MbCode.Telecommand) / 2];

            if (mDocument.BypassBreakerIsAvailable)
            {
                // The bit index runs column by column, three per column: column 0 uses 10, 11 and
                // 12 for its three rows, and column 1 uses 13, 14 and 15. The index advances
                // whether or not the box is ticked, so the positions never shift.
                var reg = 10;
                for (int i = 0; i < Items.RowList[0].CellList.Count; i++)
                {
                    foreach (var row in Items.RowList)
                    {
                        if (((CellCheckedModel)row.CellList[i]).IsChecked)
                        {
                            Utils.SetBit(ref data, reg, 1);
                        }
                        reg++;
                    }
                }
            }
            else
            {
                // Without the bypass breaker the grid is ignored and only the TC.TC_RESET_TWCB
                // index is set.
                Utils.SetBit(ref data, TC.TC_RESET_TWCB, 1);
            }

            try
            {
                // If login fails, the method returns without writing and without showing any
                // message.
                if (!mDocument.ConnectionTerminal.TryLogin(true))
                {
                    return;
                }
                // The whole array goes to the fixed start register 84 in a single write.
                mModbus.WriteMultipleRegisters(84 , data);
                MessageBox.Show(AppText.CommandCompleteText, AppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (System.Exception)
            {
                // Any exception from the login, the write or the confirmation box ends up here
                // with the generic error message.
                MessageBox.Show(AppText.ErrorResponceCommandText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }

    public class ResetChangesViewModel : ApplicationViewModelBase
    {
        public ResetChangesViewModel(int columnIndex, string title) : base(null)
        {
            Title = title;
            ColumnIndex = columnIndex;
            SetSupportedCulture();
        }
        public string Title { get; }
        public int ColumnIndex { get; }

        /// <summary>
        /// The body is empty, so Title stays exactly as it was passed in.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            
        }
    }
}
