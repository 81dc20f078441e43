using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Узел дерева тестов COMTRADE: папка теста (FileName.cfg/.dat/.apscfg) или папка с вложенными тестами
    /// </summary>
    public class TreeForComtrade : ViewModelBase
    {
        private bool? mIsChecked = false;
        private bool mIsValid = true;
        private ComtradeTestResult mResult = ComtradeTestResult.NotTested;
        private string mNewOscFileName;

        public string DirectoryName { get; set; }

        public string FullPath { get; set; }

        /// <summary>
        /// Имя файлов теста без расширения
        /// </summary>
        public string FileName { get; }

        public TreeForComtrade Parent { get; set; }

        public ObservableCollection<TreeForComtrade> Childs { get; } = new ObservableCollection<TreeForComtrade>();

        /// <summary>
        /// Путь теста от папки тестов
        /// </summary>
        public string TestName => Parent?.Parent == null ? DirectoryName : Parent.TestName + "/" + DirectoryName;

        /// <summary>
        /// Имя осциллограммы, записанной терминалом при тесте
        /// </summary>
        public string NewOscFileName
        {
            get => mNewOscFileName;
            set => Set(ref mNewOscFileName, value);
        }

        public List<string> Report { get; } = new List<string>();

        public ComtradeTestResult Result
        {
            get => mResult;
            set => Set(ref mResult, value);
        }

        public bool IsValid
        {
            get => mIsValid;
            set => Set(ref mIsValid, value);
        }

        /// <summary>
        /// Отметка теста; у папки - null, если отмечена часть вложенных
        /// </summary>
        public bool? IsChecked
        {
            get => mIsChecked;
            set => SetIsChecked(value, true, true);
        }

        public TreeForComtrade(string fileName)
        {
            FileName = fileName;
        }

        private void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            if (mIsChecked == value)
            {
                return;
            }
            mIsChecked = value;
            if (updateChildren && value.HasValue)
            {
                foreach (TreeForComtrade child in Childs)
                {
                    child.SetIsChecked(value, true, false);
                }
            }
            if (updateParent && Parent != null && Parent.Parent != null)
            {
                Parent.UpdateCheckState();
            }
            RaisePropertyChanged(nameof(IsChecked));
        }

        private void UpdateCheckState()
        {
            bool? state = Childs.All(g => g.IsChecked == true) ? true : Childs.All(g => g.IsChecked == false) ? false : null;
            SetIsChecked(state, false, true);
        }

        /// <summary>
        /// Есть ли в папке теста все три файла
        /// </summary>
        public bool CheckValid()
        {
            return new[] { ".cfg", ".dat", ".apscfg" }.All(ext => File.Exists(Path.Combine(FullPath, FileName + ext)));
        }
    }
}
