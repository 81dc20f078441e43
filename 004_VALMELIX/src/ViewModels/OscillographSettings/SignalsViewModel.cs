using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace VALMELIX.ViewModels.OscillographSettings
{
    /// <summary>
    /// Модель представления: сигналы одной категории (дерево узлов со списком переменных или простой список)
    /// </summary>
    public class SignalsViewModel : ViewModelBase
    {
        #region Definitions

        /// <summary>
        /// Обработчик события со строкой (имя переменной, оператор)
        /// </summary>
        public delegate void StringEventHandler(string text);

        #endregion

        #region Private fields

        /// <summary>
        /// Переменные выбранного узла дерева (или весь список)
        /// </summary>
        private List<NameValueItemViewModel> mItems;

        private bool mIsShowAll;
        private string mInputName;
        private SignalTreeModel mSelectedTreeItem;
        private NameValueItemViewModel mSelectedItem;

        #endregion

        #region Public events

        /// <summary>
        /// Событие вставки выбранной переменной
        /// </summary>
        public event StringEventHandler InsertVariable;

        #endregion

        #region Public properties

        /// <summary>
        /// Дерево узлов (null для категории-списка)
        /// </summary>
        public ObservableCollection<SignalTreeModel> TreeItems { get; }

        /// <summary>
        /// Категория представлена деревом
        /// </summary>
        public bool IsTree => TreeItems != null;

        /// <summary>
        /// Отображаемые переменные
        /// </summary>
        public ObservableCollection<NameValueItemViewModel> NameValueItems { get; } = new ObservableCollection<NameValueItemViewModel>();

        /// <summary>
        /// Видимость отметок (галочек) у переменных
        /// </summary>
        public bool CheckedIsVisible { get; }

        /// <summary>
        /// Показывать все переменные, в том числе неиспользуемые
        /// </summary>
        public bool IsShowAll
        {
            get => mIsShowAll;
            set
            {
                if (Set(ref mIsShowAll, value))
                {
                    UpdateNameValueItems();
                }
            }
        }

        /// <summary>
        /// Имя выбранной переменной
        /// </summary>
        public string InputName
        {
            get => mInputName;
            set => Set(ref mInputName, value);
        }

        /// <summary>
        /// Выбранный узел дерева: его переменные попадают в список
        /// </summary>
        public SignalTreeModel SelectedTreeItem
        {
            get => mSelectedTreeItem;
            set
            {
                if (Set(ref mSelectedTreeItem, value))
                {
                    mItems = value?.VariableList ?? new List<NameValueItemViewModel>();
                    UpdateNameValueItems();
                    if (value is SignalNameValueModel signal)
                    {
                        InputName = signal.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Выбранная переменная списка
        /// </summary>
        public NameValueItemViewModel SelectedItem
        {
            get => mSelectedItem;
            set
            {
                if (Set(ref mSelectedItem, value) && value != null)
                {
                    InputName = value.Name;
                }
            }
        }

        /// <summary>
        /// Все переменные категории (всех узлов дерева или списка)
        /// </summary>
        public IEnumerable<NameValueItemViewModel> AllItems => IsTree ? GetTreeItems(TreeItems) : mItems;

        #endregion

        #region Constructors

        /// <summary>
        /// Категория-дерево
        /// </summary>
        /// <param name="treeItems">Дерево узлов</param>
        /// <param name="isNodeExpanded">Раскрыть узлы верхнего уровня</param>
        /// <param name="checkedIsVisible">Видимость отметок у переменных</param>
        public SignalsViewModel(ObservableCollection<SignalTreeModel> treeItems, bool isNodeExpanded, bool checkedIsVisible)
        {
            TreeItems = treeItems ?? new ObservableCollection<SignalTreeModel>();
            CheckedIsVisible = checkedIsVisible;
            mItems = new List<NameValueItemViewModel>();
            foreach (var item in TreeItems)
            {
                item.IsNodeExpanded = isNodeExpanded;
            }
        }

        /// <summary>
        /// Категория-список
        /// </summary>
        /// <param name="items">Переменные</param>
        /// <param name="checkedIsVisible">Видимость отметок у переменных</param>
        public SignalsViewModel(List<NameValueItemViewModel> items, bool checkedIsVisible)
        {
            CheckedIsVisible = checkedIsVisible;
            mItems = items ?? new List<NameValueItemViewModel>();
            UpdateNameValueItems();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Вставка выбранной переменной (двойной щелчок)
        /// </summary>
        public void InsertVariableDoubleClick()
        {
            if (!string.IsNullOrEmpty(InputName))
            {
                InsertVariable?.Invoke(InputName);
            }
        }

        /// <summary>
        /// Убирает из категории переменные, подходящие под условие
        /// </summary>
        public void RemoveItems(System.Predicate<NameValueItemViewModel> match)
        {
            if (IsTree)
            {
                RemoveTreeItems(TreeItems, match);
            }
            else
            {
                mItems.RemoveAll(match);
            }
            UpdateNameValueItems();
        }

        #endregion

        #region Private methods

        private static void RemoveTreeItems(IEnumerable<SignalTreeModel> treeItems, System.Predicate<NameValueItemViewModel> match)
        {
            foreach (var item in treeItems)
            {
                item.VariableList.RemoveAll(match);
                RemoveTreeItems(item.ChildItems, match);
            }
        }

        private void UpdateNameValueItems()
        {
            NameValueItems.Clear();
            foreach (var item in mItems.Where(g => IsShowAll || g.IsVisible))
            {
                NameValueItems.Add(item);
            }
        }

        private static IEnumerable<NameValueItemViewModel> GetTreeItems(IEnumerable<SignalTreeModel> treeItems)
        {
            foreach (var item in treeItems)
            {
                foreach (var variable in item.VariableList)
                {
                    yield return variable;
                }
                foreach (var variable in GetTreeItems(item.ChildItems))
                {
                    yield return variable;
                }
            }
        }

        #endregion
    }
}
