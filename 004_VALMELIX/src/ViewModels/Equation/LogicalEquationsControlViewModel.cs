/*
 * Edits a configuration's logical equations and their time delays. Edits are held in EquationText
 * and TimeList. IsChanged compares them against the LogicEq and LogicEqDt sections, SaveObject
 * writes them back and CancelObject reloads them. Every change to the text, to the list or to a
 * delay's name or time reruns the syntax analyzer, fills SyntaxAnalyzerMessages and passes the
 * combined equation and delay validity to SetValid. The constructor builds the completion list
 * from operator keywords and variable names in the file data before the first reload. A floating
 * equation window inserts chosen variables at the editor caret.
 */
using ICSharpCode.AvalonEdit;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.Equation
{
	/// <summary>
	/// Модель вида: элемент управления "Расчетные уравнения"
	/// </summary>
	public class LogicalEquationsControlViewModel : ButtonPanelViewModel
    {
        #region Fields
        /// <summary>
        /// The single floating equation window; ShowEquationWindow replaces it only when it is null
        /// or no longer visible.
        /// </summary>
        private EquationWindow mEquationWindow = null;
        private readonly FileData mFileData;
        private readonly SectionLogicEq mLogicEq;
        private readonly SectionLogicEqDt mLogicEqDt;
        private readonly SyntaxAnalyzer mSyntaxAnalyzer;
        /// <summary>
        /// Assigned from outside; the EquationText setter skips it when null, but InsertVariable
        /// dereferences it without a check.
        /// </summary>
        public TextEditor CodeEditor; //Окно редактора
        /// <summary>
        /// Two validity flags that are always combined with AND before SetValid; the first comes
        /// from the analyzer, the second from the IsValid state of every delay item.
        /// </summary>
        private bool mEquationIsValid = false;
        private bool mDelayIsValid = false;
        #endregion

        #region PropertiesSet
        /// <summary>
        /// Текст расчетных уравнений
        /// </summary>
        private string mEquationText;
		public string EquationText
        {
            get { return this.mEquationText; }
            set
            {
                // Editor sync, re-analysis and the EquationLines notification run only when
                // SetWithButton reports a change, so assigning the same text does nothing.
                if (this.SetWithButton(ref this.mEquationText, value))
                {
                    // The comparison avoids writing identical text back into the editor.
                    if (CodeEditor != null && CodeEditor.Text != value)
                    {
                        CodeEditor.Text = value;
                    }
                    CheckEquations();
                    // EquationLines is derived from the text on each read, so it must be
                    // re-announced after every change.
                    RaisePropertyChanged(nameof(EquationLines));
                }
            }
        }

		/// <summary>
		/// Параметр показывающий , что конфигурация была изменена
		/// </summary>
		public override bool IsChanged
		{
			get
            {
                // The saved equations are serialized to one string and compared with the current
                // text as a whole.
                if (mLogicEq.ItemList.GetString() != EquationText)
                {
                    return true;
                }

                // A different count means a delay was added or removed, so there is no need to
                // compare items.
                if (mLogicEqDt.ItemList.Count != TimeList.Count)
                {
                    return true;
                }

                for (int i = 0; i < TimeList.Count; ++i)
                {
                    // The comparison is by position, so two delays that only swapped places still
                    // count as a change.
                    if ( mLogicEqDt.ItemList[i].Name.Value != TimeList[i].Name ||
                         mLogicEqDt.ItemList[i].Value.Value != TimeList[i].TimeDelayTotal)
                    {
                        return true;
                    }
                }
                return false;
			}
		}

        /// <summary>
        /// Сохранение уравнений и времен задержек в конфигурацию
        /// </summary>
        public override void SaveObject()
        {
            // Both sections are replaced wholesale, keeping the current order of lines and delays.
            mLogicEq.ItemList.Clear();
            mLogicEq.ItemList.AddRange(EquationText.GetLogicEqItemList());
            mLogicEqDt.ItemList.Clear();
            TimeList.ForEach(g => mLogicEqDt.ItemList.Add(new SectionLogicEqDt.LogicEqDtItem(g.Name, g.TimeDelayTotal)));
        }

        /// <summary>
        /// Отмена изменений: загрузка уравнений и времен задержек из конфигурации
        /// </summary>
        public override void CancelObject()
        {
            // The setter reruns CheckEquations only if the text differs. The flags are then forced
            // true, but clearing and each Add below raise CollectionChanged, which recomputes
            // mEquationIsValid against the restored list.
            EquationText = mLogicEq.ItemList.GetString();
            mEquationIsValid = true;
            mDelayIsValid = true;
            TimeList.Clear();
            foreach (var dtValue in mLogicEqDt.ItemList)
            {
                var timeDelayItem = new TimeDelayItemViewModel(dtValue.Name.Value, dtValue.Value.Value);
                // Without this subscription, edits to a restored delay would not trigger
                // revalidation or duplicate marking.
                timeDelayItem.PropertyChanged += Item_PropertyChanged;
                TimeList.Add(timeDelayItem);
            }
            RaisePropertyChanged("CreateTimeDelayButtonEnabled");
            RaisePropertyChanged("DeleteTimeDelayButtonEnabled");
        }

        #endregion

        #region MessageBox
        /// <summary>
        /// Bound output of the analyzer; CheckEquations rebuilds it and RunSyntaxAnalyzerTest
        /// filters it.
        /// </summary>
        public ObservableCollection<LogEntry> SyntaxAnalyzerMessages { get; set; } = new ObservableCollection<LogEntry>();
        #endregion


        #region Intellisence

        /// <summary>
        /// Filled once in the constructor, so variables added to the file data later do not appear
        /// here.
        /// </summary>
        public List<CompletionData> CompletionKeys = new List<CompletionData>();

        #endregion

        #region TimeList
        public ObservableCollection<TimeDelayItemViewModel> TimeList { get; }
        private List<TimeDelayItemViewModel> mSelectedTimeDelays { get; } = new List<TimeDelayItemViewModel>();
        #endregion


        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="win">Окно</param>
        /// <param name="document">Модель вида: конфигурация</param>
        public LogicalEquationsControlViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mFileData = document.FileData;
            mLogicEq = mFileData.LogicEq;
            mLogicEqDt = mFileData.LogicEqDt;
            mSyntaxAnalyzer = mFileData.SyntaxAnalyzer;
            TimeList = new ObservableCollection<TimeDelayItemViewModel>();
            // The handler is attached before CancelModel, so loading the saved delays already runs
            // the analyzer.
            TimeList.CollectionChanged += FunctionListEdit_CollectionChanged;

            // This needs mFileData, so it must follow the field assignments above.
            InitCompletionKeys();

            CancelModel();
            SetSupportedCulture();
        }

        private void InitCompletionKeys()
        {
            // Fixed operator and function keywords come first, ahead of the names taken from the
            // file data.
            CompletionKeys.Add(new CompletionData("AND") {});
            CompletionKeys.Add(new CompletionData("OR") {});
            CompletionKeys.Add(new CompletionData("XOR") {});
            CompletionKeys.Add(new CompletionData("NOT") {});
            CompletionKeys.Add(new CompletionData("C_0") {});
            CompletionKeys.Add(new CompletionData("C_1") {});
            CompletionKeys.Add(new CompletionData("TON") {});
            CompletionKeys.Add(new CompletionData("TOF") {});
            CompletionKeys.Add(new CompletionData("TMOC") {});
            CompletionKeys.Add(new CompletionData("TMOI") {});
            CompletionKeys.Add(new CompletionData("PULSE") {});
            CompletionKeys.Add(new CompletionData("LATCH") {});
            CompletionKeys.Add(new CompletionData("SR") {});
            CompletionKeys.Add(new CompletionData("RS") {});
            CompletionKeys.Add(new CompletionData("VSX") {});

            // ТИС дискретный вход Вход управления Сигнал функции

            // ТИС
            var variableGroupList = new List<VariableGroup>();
            // Protection groups are taken together with the CTS group when it exists; each of
            // their TIS elements becomes a key with its full header as tooltip.
            variableGroupList.AddRange(mFileData.Protections.ItemList);
            if (mFileData.CTS != null)
            {
                variableGroupList.Add(mFileData.CTS);
            }
            foreach (VariableGroup group in variableGroupList)
            {
                foreach (var tis in group.TisList)
                {
                    CompletionKeys.Add(new CompletionData(tis.ElementName) { ToolTip = tis.FullHeader });
                }
            }

            // Дискретный вход
            foreach (var di in mFileData.DiscreteIn.ItemList)
            {
                CompletionKeys.Add(new CompletionData(di.ElementName) { ToolTip = di.LogicInput });
            }

            // Вход управления
            foreach (var di in mFileData.VIItemsSource.Values)
            {
                CompletionKeys.Add(new CompletionData(di.Function) { ToolTip = di.MessageCurrentLanguage });
            }

            // Сигнал функции
            foreach (var di in mFileData.FunctionInputItemsSource.Values)
            {
                CompletionKeys.Add(new CompletionData(di.Function) { ToolTip = di.MessageCurrentLanguage });
            }

            // Сигнал функции
            foreach (var di in mFileData.FunctionOutputItemsSource.Values)
            {
                CompletionKeys.Add(new CompletionData(di.Function) { ToolTip = di.MessageCurrentLanguage });
            }

            // Пользовательская переменная
            foreach (var uv in mFileData.VItemsSource.Values)
            {
                CompletionKeys.Add(new CompletionData(uv.Function) { ToolTip = uv.MessageCurrentLanguage });
            }

            // Входная логическая переменная
            foreach (var vl in AppText.CommonData.VLItemsSource.Values)
            {
                CompletionKeys.Add(new CompletionData(vl.Function) { ToolTip = vl.MessageCurrentLanguage });
            }

            // Выходная логическая переменная
            foreach (var ve in AppText.CommonData.VEItemsSource.Values)
            {
                CompletionKeys.Add(new CompletionData(ve.Function) { ToolTip = ve.MessageCurrentLanguage });
            }

            // Логический сигнал Дискретного входа
            var modifiedUITypeItemSource = new Dictionary<RDI, ElementLib>(mFileData.DiscreteIn.LogicInputItemsSource);
            modifiedUITypeItemSource.Remove(RDI.RDI_NOT_USED);
            modifiedUITypeItemSource.Remove(RDI.RDI_USER);
            foreach (var li in modifiedUITypeItemSource.Values)
            {
                CompletionKeys.Add(new CompletionData(li.Function) { ToolTip = li.MessageCurrentLanguage });
            }
        }

        /// <summary>
        /// Установка языка отображения встроенных текстов
        /// </summary>
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.LogicalEquationsText;
        }

        #region TimeDelayList

        /// <summary>
        /// Adding stays enabled while the list is below Constants.MAX_LOGIC_EQ_DT; CreateTimeDelay
        /// checks the same cap again.
        /// </summary>
        public bool CreateTimeDelayButtonEnabled => TimeList.Count < Constants.MAX_LOGIC_EQ_DT;

        public bool DeleteTimeDelayButtonEnabled => mSelectedTimeDelays.Count > 0;

        /// <summary>
        /// Rebuilds the selection from the grid's items and skips anything that is not a
        /// TimeDelayItemViewModel; both button states are then re-announced.
        /// </summary>
        public void SelectTimeDelays(System.Collections.IList selectedItems)
        {
            mSelectedTimeDelays.Clear();

            foreach (object item in selectedItems)
            {
                var selectedLimit = item as TimeDelayItemViewModel;
                if (selectedLimit != null)
                {
                    mSelectedTimeDelays.Add(selectedLimit);
                }
            }
            RaisePropertyChanged("CreateTimeDelayButtonEnabled");
            RaisePropertyChanged("DeleteTimeDelayButtonEnabled");
        }

        /// <summary>
        /// Collects every name that appears more than once and flags each item carrying it.
        /// Example: names K1, K2, K1, K1 put K1 in the set once, and items 0, 2 and 3 are flagged.
        /// Lists of zero or one item skip the loops and clear every flag.
        /// </summary>
        private void FindAndMarkDuplicateNames()
        {
            var sameNames = new HashSet<string>();
            for (int i = 0; i < TimeList.Count - 1; ++i)
            {
                for (int j = i + 1; j < TimeList.Count; ++j)
                {
                    // Add returns false when the name is already in the set, so the inner scan
                    // stops early for a name that is already known to repeat.
                    if (TimeList[i].Name == TimeList[j].Name && !sameNames.Add(TimeList[j].Name))
                    { 
                        break;
                    }
                }
            }
            // A ToList snapshot is used because ObservableCollection has no ForEach.
            TimeList.ToList().ForEach(t=> t.IsDuplicated = sameNames.Contains(t.Name));
        }

        #endregion
        //###################################################################################

        /// <summary>
        /// Функция - обработчик события для проверки возможности применения значений.
        /// </summary>
        private void FunctionListEdit_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Move changes only order, so re-analysis is skipped; every other action reruns the
            // analyzer.
            if (e.Action != NotifyCollectionChangedAction.Move)
                CheckEquations();

            // Duplicates are recomputed on removal because taking one item away can clear another
            // item's flag. Names made by CreateTimeDelay are already unique in the list.
            if (e.Action == NotifyCollectionChangedAction.Remove)
                FindAndMarkDuplicateNames();

            UpdateButton();
        }

        /// <summary>
        /// Событие в TimeDelayItemViewModel
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is TimeDelayItemViewModel timeDelayItem)
            {
                // A renamed delay is checked against existing system variables and rerun through
                // the analyzer, then every item's duplicate flag is refreshed.
                if(e.PropertyName=="Name")
                {
                    // Блок на проверку использования имени
                    timeDelayItem.NameIsUsedBySystemVariable = mSyntaxAnalyzer.VariableIsExist(timeDelayItem.Name);
                    CheckEquations();
                    FindAndMarkDuplicateNames();
                }
                else if (e.PropertyName == "TimeDelayTotal")
                {
                    CheckEquations();
                }
            }
            if (e.PropertyName == "TimeDelayTotal" || e.PropertyName == "Name")
            {
                UpdateButton();
            }
            else if (e.PropertyName == "IsValid")
            {
                // mDelayIsValid is true only if every item reports IsValid; an empty list counts
                // as valid.
                bool valid = true;
                foreach (var timeDelay in TimeList)
                {
                    if (!timeDelay.IsValid)
                    {
                        valid = false;
                    }
                }
                mDelayIsValid = valid;
            }
            // Every property notification ends with the combined validity reaching SetValid.
            SetValid(mEquationIsValid && mDelayIsValid, this);
        }

        #region commands
        /// <summary>
        /// Вызывается, когда пользователь нажимает кнопку создания времени задержек.
        /// </summary>
        public void CreateTimeDelay()
        {
            // At the cap the call adds nothing but still re-announces the button state.
            if (TimeList.Count < Constants.MAX_LOGIC_EQ_DT)
            {
                string newName = "";
                int index = 1;
                do
                {
                    // The post-increment tries K1 first and then counts upward until it finds a
                    // free name; with K1 and K3 present, it picks K2.
                    newName = $"K{index++}";
                } while (TimeList.ToList().Exists(td =>td.Name == newName));

                // A new delay starts at zero and is subscribed before it is added, so its edits
                // revalidate like loaded ones.
                var timeDelayItem = new TimeDelayItemViewModel(newName, 0);
                timeDelayItem.PropertyChanged += Item_PropertyChanged;
                TimeList.Add(timeDelayItem);
            }
            RaisePropertyChanged("CreateTimeDelayButtonEnabled");
        }

        /// <summary>
        /// Вызывается, когда пользователь нажимает кнопку удаления времени задержек.
        /// </summary>
        public void DeleteTimeDelays()
        {
            // The loop ends only once mSelectedTimeDelays is empty; this method removes items from
            // TimeList and never from that list directly.
            while (mSelectedTimeDelays.Count > 0)
            {
                TimeList.Remove(mSelectedTimeDelays.First());
            }
            RaisePropertyChanged("CreateTimeDelayButtonEnabled");
            RaisePropertyChanged("DeleteTimeDelayButtonEnabled");
        }
        #endregion

        public void CheckEquations()
        {
            try
            {
                // Delays are converted to the section's item type, in list order, for the
                // analyzer.
                List<SectionLogicEqDt.LogicEqDtItem> timeList = new List<SectionLogicEqDt.LogicEqDtItem>();
                TimeList.ForEach(g => timeList.Add(new SectionLogicEqDt.LogicEqDtItem(g.Name, g.TimeDelayTotal)));

                SyntaxAnalyzerMessages.Clear();
                // The analyzer gets the parsed equation lines together with the current delays.
                SyntaxAnalyzerMessages.AddRange(mSyntaxAnalyzer.Analyze(EquationText.GetLogicEqItemList(), timeList));
                // Equations count as valid only with no analyzer messages and no delay item
                // carrying an Error.
                mEquationIsValid = SyntaxAnalyzerMessages.Count == 0 && !TimeList.ToList().Exists(td => td.Error != null);
                SetValid(mEquationIsValid && mDelayIsValid, this);
            }
            catch (Exception ex)
            {
                // A failure adds one LogEntry with both numeric arguments zero and leaves both
                // validity flags unchanged.
                SyntaxAnalyzerMessages.Add(new LogEntry(0, 0, "Exception: " + ex.Message));
            }
        }


        /// <summary>
        /// Строки уравнений для выбора проверяемой строки
        /// </summary>
        public List<string> EquationLines => EquationText?.GetLogicEqItemList().Select(g => g.Text.Value).ToList() ?? new List<string>();

        /// <summary>
        /// Тест синтаксического анализатора: проверка уравнений с выдержками и вывод сообщений
        /// выбранной строки (индекс меньше нуля - всех строк)
        /// </summary>
        /// <param name="lineIndex">Индекс строки уравнений</param>
        public void RunSyntaxAnalyzerTest(int lineIndex)
        {
            // The analysis runs first; a negative index keeps all messages.
            CheckEquations();
            if (lineIndex >= 0)
            {
                SyntaxAnalyzerMessages.Where(g => g.Line != lineIndex + 1).ToList().ForEach(g => SyntaxAnalyzerMessages.Remove(g));
            }
        }

        #region EquationWindow

        public void ShowEquationWindow()
        {
            // An open window is left as is rather than opening a second one.
            if (mEquationWindow != null && mEquationWindow.IsVisible)
                return;
            // Setting the owner ties the tool window to the main window.
            mEquationWindow = new EquationWindow() { Owner = mWindow };
            var modelView = new EquationWindowViewModel(mEquationWindow, mFileData);
            // The double-click, button and operation events all go to the same insertion.
            modelView.InsertVariableDoubleClick += InsertVariable;
            modelView.InsertVariableButtonClick += InsertVariable;
            modelView.InsertVariableOperationClick += InsertVariable;

            mEquationWindow.DataContext = modelView;
            mEquationWindow.Show();
        }

        public void CloseEquationWindow()
        {
            // Does nothing when no window has been opened.
            mEquationWindow?.Close();
        }

        public void InsertVariable(string text)
        {
            // A trailing space separates the inserted name from whatever is typed next.
            text += " ";
            // The caret is read before the text changes, because the setter replaces the editor's
            // text and that can move the caret.
            int caretOffset = CodeEditor.CaretOffset;
            EquationText = EquationText.Insert(CodeEditor.CaretOffset, text);
            // The caret ends just past the insertion: at offset 5, inserting "X1" gives "X1 " and
            // puts the caret at 8.
            CodeEditor.CaretOffset = caretOffset + text.Length;
        }

        #endregion
    }
}
