/*
 * Drives a window where the user picks which circuits to include, sends that choice to a device
 * over Modbus, then polls the device until it reports three completed steps. The constructor
 * builds a one-row matrix of checkbox cells, one column per entry of the reset list, and
 * subscribes to each cell so ResetIsEnabled follows whether any box is ticked. Calculate packs the
 * ticked column indices into one register value, writes it to register 74 after a terminal login,
 * and reads register 75 through GetStep every three seconds to update the progress text. The
 * window closes when Calculate ends, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using APS.Modbus;
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels.Commands;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels
{
    public class CalcOutputCircuitsTimeWindowViewModel : WindowViewModelBase
    {
        private readonly ConfigurationFileViewModel mDocument;
        private readonly ModbusClient mModbus;

        #region Items : MatrixModel
        private MatrixModel mItems = new MatrixModel();
        public MatrixModel Items
        {
            get { return mItems; }
            set { Set(ref mItems, value); }
        }
        #endregion

        #region ResetIsEnabled : bool
        private bool mResetIsEnabled = true;
        public bool ResetIsEnabled
        {
            get { return mResetIsEnabled; }
            set { Set(ref mResetIsEnabled, value); }
        }
        #endregion

        /// <summary>
        /// Backing field of CyclesText; assigning it directly skips the change notification the
        /// property raises.
        /// </summary>
        public string mCyclesText;

        #region SelectVisibility : Visibility
        private Visibility mSelectVisibility;
        public Visibility SelectVisibility
        {
            get { return mSelectVisibility; }
            set
            {
                // InformationVisibility is computed from SelectVisibility, so its change must be
                // raised here whenever this value actually changes.
                if (Set(ref mSelectVisibility, value))
                    RaisePropertyChanged("InformationVisibility");
            }
        }
        #endregion

        #region InformationVisibility : Visibility
        public Visibility InformationVisibility { get { return SelectVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible; } }
        #endregion

        #region CyclesText : string
        public string CyclesText
        {
            get { return mCyclesText; }
            set { Set(ref mCyclesText, value); }
        }
        #endregion

        public CalcOutputCircuitsTimeWindowViewModel(Window win, List<ResetChangesViewModel> resetChangesList, ConfigurationFileViewModel document, ModbusClient modbus)
            : base(win)
        {
            mDocument = document;
            mModbus = modbus;

            foreach (ResetChangesViewModel item in resetChangesList)
            {
                TitleMatrixModel tmm = new TitleMatrixModel() { Title = new CellTitleModel() { Text = item.Title } };
                Items.TitleMatrix.Add(tmm);
                tmm.ColList.Add(new CellTitleModel() { Width = 25 });
            }
            // Only one row is ever built, so later code reads all selections from RowList[0].
            Items.RowList.Add(new MatrixRowModel());
            for(int i = 0; i < resetChangesList.Count; i++)
            {
                // The first column is always pre-ticked; when the file data is for IsRpa4, every
                // column starts ticked.
                if (i == 0 || mDocument.FileData.IsRpa4)
                    Items.RowList[0].CellList.Add(new CellCheckedModel(true, true, SolidColorUseEnum.Use));
                else
                    Items.RowList[0].CellList.Add(new CellCheckedModel(false, true, SolidColorUseEnum.Use));
                // Each cell is subscribed so that unticking the last box disables the reset
                // action.
                Items.RowList[0].CellList[i].PropertyChanged += CellModel_PropertyChanged;
            }

            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.CalculationOutputCircuitsTimeText;
        }
        private void CellModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Casts every cell to CellCheckedModel, which holds because the constructor only adds
            // that type.
            if (Items.RowList.Any(row => row.CellList.Any(cell => ((CellCheckedModel)cell).IsChecked)))
            {
                ResetIsEnabled = true;
            }
            else
            {
                ResetIsEnabled = false;
            }
        }

        #region Calculate
        /// <summary>
        /// async void, so exceptions after an await surface only through the catch below; the
        /// finally block closes the window even when login fails.
        /// </summary>
        public async void Calculate()
        {
            int[] data = new int[1];
            // Cell index i chooses the bit set in data, so column order must match the device's
            // bit order.
            for(int i = 0; i < Items.RowList[0].CellList.Count; i++)
            {
                if (((CellCheckedModel)Items.RowList[0].CellList[i]).IsChecked)
                {
                    Utils.SetBit(ref data, i, 1);
                }
            }
            var cursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                if (!mDocument.ConnectionTerminal.TryLogin(true))
                    return;
                ResetIsEnabled = false;
                // The selection mask goes to register 74; progress is then read back from register
                // 75.
                mModbus.WriteMultipleRegisters(74, data);
                int step = 0;
                // The device is expected to report steps 1 to 3; any step of 3 or more ends the
                // loop.
                while (step < 3)
                {
                    SelectVisibility = Visibility.Collapsed;
                    CyclesText = string.Format("{0} {1} {2}", step, AppText.OutOfText, 3);
                    WindowText = AppText.CaptionInformationMessageText;
                    // The timeout clock restarts on each outer pass, so the ten-second limit
                    // applies per step, not overall.
                    DateTime dt = DateTime.Now;
                    while(true)
                    {
                        await Task.Delay(3000);
                        TimeSpan timeSpan = DateTime.Now - dt;
                        step = GetStep();
                        // GetStep returns 0 both on a read exception and when the register itself
                        // holds 0, and either case aborts with an error.
                        if (step == 0)
                        {
                            MessageBox.Show(AppText.ErrorResponceCommandText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        if (step < 0)
                        {
                            // With no data, reads happen at about 3, 6, 9 and 12 seconds, and at
                            // 12 the elapsed time passes 10, so the method returns without a
                            // message.
                            if (timeSpan.TotalSeconds > 10)
                                return;
                            continue;
                        }
                        // A positive step leaves the inner loop, and the outer condition decides
                        // whether to keep polling.
                        break;
                    }
                }
                MessageBox.Show(AppText.CommandCompleteText, AppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(AppText.ErrorResponceCommandText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                mWindow.Close();
                Mouse.OverrideCursor = cursor;
            }
        }
        //Виконаний крок, 0 при винятку, або -1 якщо дані не отримано
        private int GetStep()
        {
            // A missing client is treated like an empty read, so the caller keeps retrying until
            // its timeout.
            if (mModbus == null)
                return -1;
            try
            {
                var res = mModbus.ReadHoldingRegistersEx(75, 1);
                if(res != null)
                    return res[0];
            }
            catch(Exception e)
            {
                MessageBox.Show(AppText.FailedGetDataText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Hand);
                Utils.WriteErrorToFile(e);
                // Returning 0 makes Calculate stop with its own error message.
                return 0;
            }
            return -1;
        }
        #endregion
    }
}
