using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.OscillographSettings
{
    /// <summary>
    /// Модель представления: вкладка "Регистрация сигналов" - выбор сигналов пуска осциллографа (секция MatrixOsc)
    /// </summary>
    public class SignalRecordingViewModel : ButtonPanelViewModel
    {
        #region Fields

        private readonly SectionMatrixOsc mMatrixOsc;

        /// <summary>
        /// Параметры записи осциллограммы (секция Comtrade), копия для правки
        /// </summary>
        private readonly SectionComtrade mComtrade;

        /// <summary>
        /// Отметки сигналов меняются из модели (загрузка), а не пользователем
        /// </summary>
        private bool mIsUpdating;

        #endregion

        #region Properties

        /// <summary>
        /// Категории сигналов с отметками
        /// </summary>
        public CategoriesSignalsViewModel Categories { get; }

        /// <summary>
        /// Выбранные сигналы с режимом пуска
        /// </summary>
        public ObservableCollection<SignalRecordingItemViewModel> RecordList { get; } = new ObservableCollection<SignalRecordingItemViewModel>();

        /// <summary>
        /// Режимы пуска осциллографа
        /// </summary>
        public List<OscModeTextViewModel> OscModeItemsSource => AppText.CommonData.OscModeItemsSource;

        public override bool IsChanged
        {
            get
            {
                if (mIsInitialization)
                {
                    return false;
                }
                if (base.IsChanged)
                {
                    return true;
                }
                if (mMatrixOsc.ItemList.Count != RecordList.Count)
                {
                    return true;
                }
                foreach (var item in RecordList)
                {
                    var oscItem = mMatrixOsc.ItemList.FirstOrDefault(g => g.ElementName == item.ElementName);
                    if (oscItem == null || oscItem.OscMode != item.OscMode)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #region Constructor

        public SignalRecordingViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mMatrixOsc = mFileData.MatrixOsc;
            mComtrade = mFileData.Comtrade.CopyTo(new SectionComtrade(mFileData));
            mComtrade.UpdateMinMaxValues();
            InitObject(mFileData.Comtrade.ParameterList, mComtrade.ParameterList);

            var signalTreeList = new SignalTreeList();
            signalTreeList.Initialize(mFileData);
            signalTreeList.SetVisibleProtection();
            Categories = new CategoriesSignalsViewModel(signalTreeList, ApplicationType, !mFileData.Config.ManyIFB);
            Categories.SignalsList.ForEach(g => g.RemoveItems(item => !IsRecordable(item.Name)));
            foreach (var item in Categories.AllItems)
            {
                item.PropertyChanged += Signal_PropertyChanged;
            }
            RecordList.CollectionChanged += (s, e) => UpdateButton();

            CancelModel();
            SetSupportedCulture();
        }

        #endregion

        #region Save-Cancel

        /// <summary>
        /// Запись выбранных сигналов в секцию MatrixOsc
        /// </summary>
        public override void SaveObject()
        {
            base.SaveObject();
            mMatrixOsc.ItemList.Clear();
            foreach (var item in RecordList)
            {
                mMatrixOsc.SetValue(item.ElementName, item.OscMode);
            }
        }

        /// <summary>
        /// Загрузка выбранных сигналов из секции MatrixOsc
        /// </summary>
        public override void CancelObject()
        {
            base.CancelObject();
            mIsUpdating = true;
            RecordList.Clear();
            var allItems = Categories.AllItems.ToList();
            foreach (var oscItem in mMatrixOsc.ItemList)
            {
                var signal = allItems.FirstOrDefault(g => g.Name == oscItem.ElementName);
                AddRecordItem(new SignalRecordingItemViewModel(oscItem.ElementName, signal?.Header ?? oscItem.ElementName, oscItem.OscMode));
            }
            foreach (var signal in allItems)
            {
                signal.IsChecked = RecordList.Any(g => g.ElementName == signal.Name);
            }
            mIsUpdating = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Параметры записи осциллограммы: до пуска, запись пуска, после пуска, наибольшая длительность, режим записи
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mComtrade.Before) { Title = mAppText.RecordLengthBeforeText });
            ParameterDictionary.Add(new ParamViewModel(mComtrade.Event) { Title = mAppText.RecordLengthText });
            ParameterDictionary.Add(new ParamViewModel(mComtrade.After) { Title = mAppText.RecordLengthAfterText });
            //Подпись наибольшей длительности (выбор): своего текста нет, взят текст длительности записи
            ParameterDictionary.Add(new ParamViewModel(mComtrade.MaxTime) { Title = mAppText.RecordingDurationToolTipText });
            ParameterDictionary.Add(new ParamViewModel(mComtrade.Mode) { Title = mAppText.ModeRecordText });
            mParameterListView.AddRange(ParameterDictionary.Values);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Части записи вместе не длиннее наибольшей длительности (границы секции Comtrade)
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                mComtrade.UpdateMinMaxValues();
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.SignalRecordingText;
        }

        /// <summary>
        /// Сигнал может запускать осциллограф: секция MatrixOsc хранит ТИС, переменные V и дискретные входы
        /// </summary>
        private bool IsRecordable(string name)
        {
            Element element = null;
            return mFileData.SyntaxAnalyzer.GetElementByName(name, ref element) == SRESULT.SR_OK &&
                   (element.Code == ElementCodeEnum.DISCRETE_TIS || element.Code == ElementCodeEnum.DISCRETE_V || element.Code == ElementCodeEnum.DISCRETE_IN);
        }

        private void AddRecordItem(SignalRecordingItemViewModel item)
        {
            item.PropertyChanged += (s, e) => UpdateButton();
            RecordList.Add(item);
        }

        /// <summary>
        /// Отметка сигнала в категориях: сигнал добавляется в список регистрируемых или удаляется из него
        /// </summary>
        private void Signal_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (mIsUpdating || e.PropertyName != nameof(NameValueItemViewModel.IsChecked) || sender is not NameValueItemViewModel signal)
            {
                return;
            }

            var recordItem = RecordList.FirstOrDefault(g => g.ElementName == signal.Name);
            if (signal.IsChecked && recordItem == null)
            {
                AddRecordItem(new SignalRecordingItemViewModel(signal.Name, signal.Header, OscModeEnum.Rise));
            }
            else if (!signal.IsChecked && recordItem != null)
            {
                RecordList.Remove(recordItem);
            }
        }

        #endregion
    }
}
