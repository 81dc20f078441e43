using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels.Protection
{
    /// <summary>
    /// Матрица сигналов одной защиты: строки - сигналы защиты, столбцы - выходы, светодиоды, события
    /// </summary>
    public class MalfunctionListControlViewModel : WindowViewModelBase
    {
        private readonly FileData mFileData;
        private readonly VariableGroup mProtection;
        private readonly PropertyChangedEventHandler mCellChanged;
        private readonly Dictionary<ShowMatrixHorizontal, MatrixModel> mMatrixDictionary = new Dictionary<ShowMatrixHorizontal, MatrixModel>();
        private int mHorizontalIndex;
        private MatrixModel mMatrixSource;

        private MatrixUtils MatrixUtils => new MatrixUtils(mFileData);

        /// <summary>
        /// Показываемые столбцы: 0 - выходы, 1 - светодиоды, 2 - события
        /// </summary>
        public int HorizontalIndex
        {
            get => mHorizontalIndex;
            set
            {
                if (Set(ref mHorizontalIndex, value))
                {
                    MatrixSource = mMatrixDictionary[(ShowMatrixHorizontal)HorizontalIndex];
                }
            }
        }

        public MatrixModel MatrixSource { get => mMatrixSource; set => Set(ref mMatrixSource, value); }

        public bool IsChanged => mMatrixDictionary.Values.Any(g => MatrixUtils.IsChanged(g));

        public MalfunctionListControlViewModel(Window win, FileData fileData, VariableGroup protection, PropertyChangedEventHandler cellChanged)
            : base(win)
        {
            mFileData = fileData;
            mProtection = protection;
            mCellChanged = cellChanged;

            var elementNames = new HashSet<string>(mProtection.TisList.Select(g => g.ElementName));
            foreach (ShowMatrixHorizontal horizontal in new[] { ShowMatrixHorizontal.DiscreteOut, ShowMatrixHorizontal.Led, ShowMatrixHorizontal.Event })
            {
                MatrixModel matrix = MatrixUtils.GenerateMatrixProtections(horizontal, mCellChanged);
                matrix.RowList = matrix.RowList.Where(g => elementNames.Contains(g.ElementName)).ToList();
                mMatrixDictionary[horizontal] = matrix;
            }
            MatrixSource = mMatrixDictionary[ShowMatrixHorizontal.DiscreteOut];
            SetSupportedCulture();
        }

        public void Save()
        {
            foreach (var matrix in mMatrixDictionary.Values)
            {
                MatrixUtils.Save(matrix);
            }
        }

        public void Cancel()
        {
            foreach (var matrix in mMatrixDictionary.Values)
            {
                MatrixUtils.Cancel(matrix);
            }
            RaisePropertyChanged(nameof(MatrixSource));
        }

        public void Unload()
        {
            foreach (var matrix in mMatrixDictionary.Values)
            {
                matrix.RowList.ForEach(row => row.CellList.ForEach(cell => cell.PropertyChanged -= mCellChanged));
            }
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mProtection.Caption;
        }
    }
}
