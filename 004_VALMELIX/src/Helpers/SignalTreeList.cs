/*
 * Builds, for one loaded FileData, the trees and flat lists a logic editor can offer for
 * selection: protection expression trees split by automatic type, discrete inputs and outputs,
 * RDI, NDI and HMI signals, variable trees and a fixed set of function templates. Initialize must
 * run first, because it stores the FileData, the localized texts and the tree mode in fields that
 * every other method reads. The SetVisible methods later re-read FileData to refresh visibility in
 * place, relying on the list order and tree layout built during initialization. Clone produces a
 * copy whose tree and input/output lists are new, while the remaining lists and fields stay shared
 * with the original.
 */
using VALMELIX.Configuration;
using VALMELIX.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VALMELIX.CommonViewModels;


namespace VALMELIX.Helpers
{
    /// <summary>
    /// Классы защит, для их отображения в логических узлах и программе загрузки
    /// </summary>
    public class SignalTreeList
    {
        #region Свойства

        /// <summary>
        /// Список защит
        /// </summary>
        public ObservableCollection<SignalTreeModel> ProtectionsList { get; private set; } =
            new ObservableCollection<SignalTreeModel>();

        /// <summary>
        /// Список ПАПНы
        /// </summary>
        public ObservableCollection<SignalTreeModel> ProtectionsRpaList { get; private set; }

        /// <summary>
        /// Список ФАПТа
        /// </summary>
        public ObservableCollection<SignalTreeModel> ProtectionsFabtList { get; private set; }

        /// <summary>
        /// Список РНМа
        /// </summary>
        public ObservableCollection<SignalTreeModel> ProtectionsRnmList { get; private set; }

        /// <summary>
        /// Список АПТа
        /// </summary>
        public ObservableCollection<SignalTreeModel> ProtectionsAbtList { get; private set; }

        /// <summary>
        /// Список ДВх
        /// </summary>
        public List<NameValueItemViewModel> LogicalInputList { get; private set; }

        /// <summary>
        /// Список РДВх
        /// </summary>
        public List<NameValueItemViewModel> RDIList { get; private set; }

        /// <summary>
        /// Список НДВх
        /// </summary>
        public List<NameValueItemViewModel> NDIList { get; private set; }

        /// <summary>
        /// Список ЛСВх
        /// </summary>
        public List<NameValueItemViewModel> HMIList { get; private set; }

        /// <summary>
        /// Список ДВых
        /// </summary>
        public List<NameValueItemViewModel> LogicalOutputList { get; private set; }

        /// <summary>
        /// Список функций
        /// </summary>
        public List<NameValueItemViewModel> FunctionOperationList { get; private set; }

        /// <summary>
        /// Дерево переменных аргументов функций, локальных переменных и функций
        /// </summary>
        public ObservableCollection<SignalTreeModel> VariablesList { get; private set; }
        #endregion Свойства

        #region Методы

        /// <summary>
        /// Заполним список входных и выходных сигналов для программирования, входных переменых
        /// </summary>
        public void Initialize(FileData fileData, bool isParamsInTree = false)
        {
            // These fields must be set before the Initialize calls below, which all read
            // mFileData, and several also read mAppText or mIsParamsInTree.
            mAppText = Singleton.Instance.AppText;
            mFileData = fileData;
            mIsParamsInTree = isParamsInTree;

            // Nothing here clears mProtectionList or ProtectionsList, so running this sequence a
            // second time appends the same groups and trees again.
            InitializeProtection();
            InitializeLogicalInput();
            InitializeLogicalOutput();
            InitializeRDI();
            InitializeNDI();
            InitializeHMI();
            InitializeVariables();
            InitializeFunction();
        }

        /// <summary>
        /// Заполняет дерево из логических выражений, для всех типов автоматики
        /// </summary>
        public void InitializeProtection()
        {
            // Collects every protection group, plus the CTS group when present, into the shared
            // field that SetVisibleProtection later walks.
            mProtectionList.AddRange(mFileData.Protections.ItemList);
            if (mFileData.CTS != null)
            {
                mProtectionList.Add(mFileData.CTS);
            }

            // An RPA file builds only ProtectionsRpaList; the FABT, ABT and RNM lists then stay
            // null, which CloneList tolerates.
            if (mFileData.IsRpa)
            {
                // заполним для папны
                ProtectionsRpaList = InitProtectionList(mProtectionList);
                // Skips the per-automatic split below, so the RPA list never receives a filtered
                // subset.
                return;
            }

            // && binds tighter than ||, so a Common group is included only when the file has that
            // automatic; if IsFabt and IsAbt are both set, a Common group lands in both lists and
            // ProtectionsList receives two clones of its tree.
            var fabtData = mProtectionList.Where(g => g.AutomaticType == AutomaticTypeEnum.Fabt ||
                                                      g.AutomaticType == AutomaticTypeEnum.Common && mFileData.IsFabt);
            var abtData = mProtectionList.Where(g => g.AutomaticType == AutomaticTypeEnum.Abt ||
                                                     g.AutomaticType == AutomaticTypeEnum.Common && mFileData.IsAbt);
            // RNM takes only groups typed Rnm; Common groups are never added here.
            var rnmData = mProtectionList.Where(g => g.AutomaticType == AutomaticTypeEnum.Rnm);

            // если эта автоматика есть, заполним список защит
            ProtectionsFabtList = InitProtectionList(fabtData);
            ProtectionsAbtList = InitProtectionList(abtData);
            ProtectionsRnmList = InitProtectionList(rnmData);
        }

        /// <summary>
        /// Инициализация списка защит
        /// </summary>
        private ObservableCollection<SignalTreeModel> InitProtectionList(IEnumerable<VariableGroup> protectionList)
        {
            // The Where queries above are lazy, so the filtering actually happens while this loop
            // enumerates them.
            var result = new ObservableCollection<SignalTreeModel>();
            foreach (var g in protectionList)
            {
                // Groups without a tree contribute nothing to the result or to ProtectionsList.
                if (g.TisTree == null)
                {
                    continue;
                }

                // The tree is cloned so that the pruning below changes only the copy, never the
                // group's own TisTree.
                var tree = g.TisTree.Clone();
                result.Add(tree);
                // The mode flag picks the pruning: without parameters, place nodes collapse into
                // leaves; with parameters, place nodes are removed and their children move up one
                // level.
                if (!mIsParamsInTree)
                {
                    // удалим у дочерних комбинированного выражения имена переменных
                    // так как комбинированного выражения не может быть во входах и выходах, 
                    // нам необходимо отобразить всю цепочку
                    ClearVariableName(tree.ChildItems);
                }
                else
                {
                    ClearPlace(tree.ChildItems);
                }
            }

            // Initialize runs on each root only after pruning, so it sees the final shape of the
            // tree; the roots are also appended to the combined ProtectionsList.
            result.ForEach(c => c.Initialize());
            ProtectionsList.AddRange(result);
            return result;
        }

        /// <summary>
        /// Убираем имена отдельных узлов в местах, заменяем ДВх -> x
        /// </summary>
        private void ClearVariableName(ObservableCollection<SignalTreeModel> treeItems)
        {
            // Recurses only through non-place nodes; the children of a place node are dropped, not
            // descended into.
            foreach (var treeItem in treeItems)
            {
                // A place node becomes a leaf: for children A with VariableList [a1, a2] and B
                // with [b1], its VariableList becomes [a1, b1] and its children are cleared.
                if (treeItem is SignalTreePlaceModel)
                {
                    // Each child needs at least one entry in VariableList, because index 0 is read
                    // unconditionally.
                    treeItem.VariableList = treeItem.ChildItems.Select(g => g.VariableList[0]).ToList();
                    treeItem.ChildItems.Clear();
                }
                else if (treeItem.ChildItems.Count > 0)
                {
                    ClearVariableName(treeItem.ChildItems);
                }
            }
        }

        /// <summary>
        /// Убираем места из дерева
        /// </summary>
        private void ClearPlace(ObservableCollection<SignalTreeModel> treeItems)
        {
            // Builds the replacement child list in a separate collection, so treeItems is not
            // modified while it is being enumerated.
            var childItemsListRem = new ObservableCollection<SignalTreeModel>();
            foreach (var treeItem in treeItems)
            {
                if (treeItem is SignalTreePlaceModel)
                {
                    // A place node is replaced by its children, which are added as they are
                    // without a recursive pass; [P{a, b}, c] becomes [a, b, c].
                    childItemsListRem.AddRange(treeItem.ChildItems);
                }
                else
                {
                    // Non-place nodes are kept in position and their own subtrees are flattened
                    // recursively.
                    childItemsListRem.Add(treeItem);
                    ClearPlace(treeItem.ChildItems);
                }
            }

            // If the rebuilt list is empty, for example when the only items are places without
            // children, the original items are left untouched.
            if (childItemsListRem.Count > 0)
            {
                // Remove items from the ObservableCollection
                treeItems.Clear();
                treeItems.AddRange(childItemsListRem);
            }
        }

        /// <summary>
        /// Заполняет список ДВх
        /// </summary>
        private void InitializeLogicalInput()
        {
            LogicalInputList = new List<NameValueItemViewModel>();
            foreach (var input in mFileData.DiscreteIn.ItemList)
            {
                // One entry per discrete input, in ItemList order, which SetVisibleInputs relies
                // on; the last argument is false when the input's code is RDI_NOT_USED.
                var nvmodel = new NameValueItemViewModel(
                    input.ElementName,
                    input.ElementName + " " + input.LogicInput,
                    ElementCodeEnum.DISCRETE_IN,
                    input.LogicInputCode != RDI.RDI_NOT_USED);
                LogicalInputList.Add(nvmodel);
            }
        }

        /// <summary>
        /// Заполняет список ДВых
        /// </summary>
        private void InitializeLogicalOutput()
        {
            LogicalOutputList = new List<NameValueItemViewModel>();
            foreach (var input in mFileData.DiscreteOut.ItemList)
            {
                // The last argument is always true here; SetVisibleOutputs later applies each
                // output's IsUsed.
                var nvmodel = new NameValueItemViewModel(input.ElementName, input.ElementName + " " + input.Name,
                    ElementCodeEnum.DISCRETE_OUT, true);
                LogicalOutputList.Add(nvmodel);
            }
        }

        /// <summary>
        /// Заполняет список РДВх
        /// </summary>
        private void InitializeRDI()
        {
            RDIList = new List<NameValueItemViewModel>();

            // Entries are removed from a copy, so FileData's own LogicInputItemsSource keeps all
            // its keys.
            var rdiElementList = new Dictionary<RDI, ElementLib>(mFileData.LogicInputItemsSource);
            // The not-used and user codes are excluded, so only assignable RDI signals are listed.
            rdiElementList.Remove(RDI.RDI_NOT_USED);
            rdiElementList.Remove(RDI.RDI_USER);
            foreach (var input in rdiElementList)
            {
                // The flag is true when at least one discrete input is assigned this code.
                var isUsed = mFileData.DiscreteIn.ItemList.Any(g => g.LogicInputCode == input.Key);
                var nvmodel = new NameValueItemViewModel(
                    input.Key.ToString(),
                    input.Value.MessageCurrentLanguage,
                    ElementCodeEnum.DISCRETE_RDI,
                    isUsed);
                RDIList.Add(nvmodel);
            }
        }

        /// <summary>
        /// Заполняет список НДВх
        /// </summary>
        private void InitializeNDI()
        {
            NDIList = new List<NameValueItemViewModel>();
            foreach (var input in mFileData.NDIItemsSource)
            {
                // The name is the key's string form, the header is the message in the current
                // language, and the flag comes from the entry's IsVisible; HMI entries below
                // follow the same pattern.
                var nvmodel = new NameValueItemViewModel(input.Key.ToString(),
                    input.Value.MessageCurrentLanguage,
                    ElementCodeEnum.DISCRETE_NDI,
                    input.Value.IsVisible);
                NDIList.Add(nvmodel);
            }
        }

        /// <summary>
        /// Заполняет список ЛСВх
        /// </summary>
        private void InitializeHMI()
        {
            HMIList = new List<NameValueItemViewModel>();
            foreach (var input in mFileData.HMIItemsSource)
            {
                var nvmodel = new NameValueItemViewModel(input.Key.ToString(),
                    input.Value.MessageCurrentLanguage,
                    ElementCodeEnum.DISCRETE_HMI,
                    input.Value.IsVisible);
                HMIList.Add(nvmodel);
            }
        }

        /// <summary>
        /// Заполняет список переменных аргументов функций, локальных переменных и функций
        /// </summary>
        private void InitializeVariables()
        {
            VariablesList = new ObservableCollection<SignalTreeModel>();
            // Root 0 holds three places in a fixed order (inputs, outputs, locals);
            // SetVisibleVariables addresses them by these indexes.
            var functionControl = new SignalTreeModel(mAppText.ControlFunctionsText, ProtectionEnum.Default, true);
            VariablesList.Add(functionControl);
            // The locals place at index 2 is filled from VIItemsSource and uses the DISCRETE_VI
            // code.
            var funcV = new SignalTreePlaceModel(mAppText.InputsText, true);
            functionControl.ChildItems.Add(funcV);
            funcV.AddRange(mFileData.FunctionInputItemsSource, mIsParamsInTree, ElementCodeEnum.DISCRETE_V);

            var funcZ = new SignalTreePlaceModel(mAppText.OutputsText, true);
            functionControl.ChildItems.Add(funcZ);
            funcZ.AddRange(mFileData.FunctionOutputItemsSource, mIsParamsInTree, ElementCodeEnum.DISCRETE_V);

            var funcVE = new SignalTreePlaceModel(mAppText.LocalsText, true);
            functionControl.ChildItems.Add(funcVE);
            funcVE.AddRange(mFileData.VIItemsSource, mIsParamsInTree, ElementCodeEnum.DISCRETE_VI);

            // Root 1 holds the v, ve and vl places at indexes 0 to 2; constants, when added, come
            // fourth and are not covered by SetVisibleVariables.
            var functionVariable = new SignalTreeModel(mAppText.VariablesText, ProtectionEnum.Default, true);
            VariablesList.Add(functionVariable);
            // Внутренние переменные

            // выходные переменные v_1 - v_128
            var v = new SignalTreePlaceModel(mAppText.OutputVariablesText, true);
            functionVariable.ChildItems.Add(v);
            v.AddRange(mFileData.VItemsSource, mIsParamsInTree, ElementCodeEnum.DISCRETE_V);

            // энергонезависимые локальные переменные ve_1 - ve_64
            var ve = new SignalTreePlaceModel(mAppText.LocalVariablesNonVolatilesText, true);
            functionVariable.ChildItems.Add(ve);
            ve.AddRange(mFileData.VEItemsSource, mIsParamsInTree, ElementCodeEnum.DISCRETE_VE);

            // локальные переменные vl_1 - vl_128
            var vl = new SignalTreePlaceModel(mAppText.LocalVariablesText, true);
            functionVariable.ChildItems.Add(vl);
            vl.AddRange(mFileData.VLItemsSource, mIsParamsInTree, ElementCodeEnum.DISCRETE_VL);

            // константы
            if (!mIsParamsInTree)
            {
                // The two constants C_0 and C_1 are offered only in the mode without parameters.
                var c = new SignalTreePlaceModel(mAppText.ConstantsText, true);
                functionVariable.ChildItems.Add(c);
                c.Add(new SignalNameValueModel("C_0", "C_0", "C_0", ElementCodeEnum.UNDEFINED, ProtectionEnum.Default, 0, 0, null, true), mIsParamsInTree);
                c.Add(new SignalNameValueModel("C_1", "C_1", "C_1", ElementCodeEnum.UNDEFINED, ProtectionEnum.Default, 0, 0, null, true), mIsParamsInTree);
            }

            // Initialize runs on both roots after all places are filled.
            VariablesList.ForEach(c => c.Initialize());
        }

        /// <summary>
        /// Заполняет список операций функций
        /// </summary>
        private void InitializeFunction()
        {
            // Eight fixed templates: the name is the short form with empty argument slots, and the
            // header spells out each argument with localized placeholders.
            var functionOperationList = new List<NameValueItemViewModel>();
            functionOperationList.Add(new NameValueItemViewModel("LATCH( )", "LATCH(<" + mAppText.VariableText + ">,<" + mAppText.VariableText + ">,<...>)", ElementCodeEnum.UNDEFINED, true));
            functionOperationList.Add(new NameValueItemViewModel("RS( , )", "RS(<" + mAppText.VariableText + ">,<" + mAppText.VariableText + ">)", ElementCodeEnum.UNDEFINED, true));
            functionOperationList.Add(new NameValueItemViewModel("SR( , )", "SR(<" + mAppText.VariableText + ">,<" + mAppText.VariableText + ">)", ElementCodeEnum.UNDEFINED, true));
            functionOperationList.Add(new NameValueItemViewModel("TON( , )", "TON(<" + mAppText.VariableText + ">,<" + mAppText.TimeDelayText + ">)", ElementCodeEnum.UNDEFINED, true));
            functionOperationList.Add(new NameValueItemViewModel("TOF( , )", "TOF(<" + mAppText.VariableText + ">,<" + mAppText.HoldTimeText + ">)", ElementCodeEnum.UNDEFINED, true));
            functionOperationList.Add(new NameValueItemViewModel("TMOI( , )", "TMOI(<" + mAppText.VariableText + ">,<" + mAppText.PulseDurationText + ">)", ElementCodeEnum.UNDEFINED, true));
            functionOperationList.Add(new NameValueItemViewModel("TMOC( , )", "TMOC(<" + mAppText.VariableText + ">,<" + mAppText.PulseDurationText + ">)", ElementCodeEnum.UNDEFINED, true));
            functionOperationList.Add(new NameValueItemViewModel("PULSE( , , )", "PULSE(<" + mAppText.PulseTimerStartTimeText + ">,<" + mAppText.PulseTimeIntervalText + ">,<" + mAppText.CountPulseText + ">)", ElementCodeEnum.UNDEFINED, true));
            FunctionOperationList = functionOperationList;
        }

        /// <summary>
        /// Refreshes input entries against the current discrete inputs, pairing LogicalInputList[i]
        /// with DiscreteIn.ItemList[i] by index.
        /// </summary>
        public void SetVisibleInputs()
        {
            // The index pairing assumes ItemList still has at least as many items as were listed
            // by InitializeLogicalInput, or indexing throws.
            for (int i = 0; i < LogicalInputList.Count; i++)
            {
                var nvmodel = LogicalInputList[i];
                var input = mFileData.DiscreteIn.ItemList[i];
                // An unassigned input is hidden and unchecked; an assigned one is shown and its
                // name and header are rebuilt from the current values.
                if (input.LogicInputCode == RDI.RDI_NOT_USED)
                {
                    nvmodel.IsVisible = false;
                    nvmodel.IsChecked = false;
                }
                else
                {
                    nvmodel.IsVisible = true;
                    nvmodel.Name = input.ElementName;
                    nvmodel.Header = input.ElementName + " " + input.LogicInput;
                }
            }
        }

        /// <summary>
        /// Same index pairing as SetVisibleInputs, for LogicalOutputList and DiscreteOut.ItemList.
        /// </summary>
        public void SetVisibleOutputs()
        {
            for (int i = 0; i < LogicalOutputList.Count; i++)
            {
                var nvmodel = LogicalOutputList[i];
                var input = mFileData.DiscreteOut.ItemList[i];
                // An unused output is hidden and unchecked; a used one is shown with a refreshed
                // name and header.
                if (!input.IsUsed)
                {
                    nvmodel.IsVisible = false;
                    nvmodel.IsChecked = false;
                }
                else
                {
                    nvmodel.IsVisible = true;
                    nvmodel.Name = input.ElementName;
                    nvmodel.Header = input.ElementName + " " + input.Name;
                }
            }
        }

        /// <summary>
        /// Показывает и скрывает переменные в зависимости от приборных файлов
        /// </summary>
        public void SetVisibleVariables()
        {
            // настроим видимость переменных
            var funcVList = VariablesList[0].ChildItems[0].ChildItems.Cast<SignalNameValueModel>();
            // The hard-coded indexes match the layout built in InitializeVariables; Cast throws
            // during enumeration if any child there is not a SignalNameValueModel.
            SetVisibleVariables(funcVList, mFileData.FunctionInputItemsSource);

            var funcZList = VariablesList[0].ChildItems[1].ChildItems.Cast<SignalNameValueModel>();
            SetVisibleVariables(funcZList, mFileData.FunctionOutputItemsSource);

            var funcVEList = VariablesList[0].ChildItems[2].ChildItems.Cast<SignalNameValueModel>();
            SetVisibleVariables(funcVEList, mFileData.VIItemsSource);

            // Indexes 0 to 2 of root 1 are v, ve and vl; the constants place is not touched.
            var vList = VariablesList[1].ChildItems[0].ChildItems.Cast<SignalNameValueModel>();
            SetVisibleVariables(vList, mFileData.VItemsSource);

            var veList = VariablesList[1].ChildItems[1].ChildItems.Cast<SignalNameValueModel>();
            SetVisibleVariables(veList, mFileData.VEItemsSource);

            var vlList = VariablesList[1].ChildItems[2].ChildItems.Cast<SignalNameValueModel>();
            SetVisibleVariables(vlList, mFileData.VLItemsSource);
        }

        /// <summary>
        /// Copies each dictionary entry's IsVisible onto the tree node whose Name equals the key's
        /// string form.
        /// </summary>
        private void SetVisibleVariables<T>(IEnumerable<SignalNameValueModel> source, Dictionary<T, ElementLib> functionList)
        {
            foreach (var valueItem in functionList)
            {
                // Entries without a matching node are skipped; SingleOrDefault throws if two nodes
                // share that name.
                var model = source.SingleOrDefault(g => g.Name == valueItem.Key.ToString());
                if (model != null)
                {
                    // The net effect is model.IsVisible = valueItem.Value.IsVisible.
                    if (!valueItem.Value.IsVisible)
                    {
                        model.IsVisible = false;
                    }
                    else
                    {
                        model.IsVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Показывает и скрывает дерево защит и автоматик в конфигурации в зависимости от наличия защиты
        /// и автоматики в файла приборных характеристик
        /// Путь приборных параметров - только из текущего приборного файла и файла приборных характеристик
        /// </summary>
        public void SetVisibleProtection()
        {
            // Every ProtectionsList root whose ProtectionCode matches a collected group gets
            // UpdateVisibleTree; when several groups share a code, those roots are updated once
            // per group.
            foreach (var protection in mProtectionList)
            {
                // включим родителя
                foreach (var item in ProtectionsList.Where(g => g.ProtectionCode == protection.ProtectionCode))
                {
                    // Roots whose code matches no collected group are left as they are.
                    item.UpdateVisibleTree();
                }
            }
        }

        /// <summary>
        /// The callback is handed to the tree-list copies, where Initialize receives it; the
        /// flat-list copies do not use it.
        /// </summary>
        public object Clone(Action<SignalTreeModel, bool> isCheckedAction)
        {
            // MemberwiseClone shares every field, so ProtectionsList, RDIList, NDIList, HMIList,
            // FunctionOperationList, mProtectionList and mFileData stay common to both objects;
            // only the lists reassigned below are separate.
            var result = (SignalTreeList)MemberwiseClone();
            // ProtectionsList in the copy still refers to the original roots, not to these cloned
            // ones.
            result.ProtectionsRpaList = CloneList(ProtectionsRpaList, isCheckedAction);
            result.ProtectionsFabtList = CloneList(ProtectionsFabtList, isCheckedAction);
            result.ProtectionsRnmList = CloneList(ProtectionsRnmList, isCheckedAction);
            result.ProtectionsAbtList = CloneList(ProtectionsAbtList, isCheckedAction);
            result.LogicalInputList = CloneList(LogicalInputList, isCheckedAction);
            result.LogicalOutputList = CloneList(LogicalOutputList, isCheckedAction);
            result.VariablesList = CloneList(VariablesList, isCheckedAction);
            return result;
        }

        /// <summary>
        /// Copies a tree list root by root; null input gives null, as with the automatic lists
        /// never built for a given file type.
        /// </summary>
        private ObservableCollection<SignalTreeModel> CloneList(ObservableCollection<SignalTreeModel> source, Action<SignalTreeModel, bool> isCheckedAction)
        {
            // Returns null only for a null source; an empty source gives an empty collection.
            if (source == null)
            {
                return null;
            }


            var result = new ObservableCollection<SignalTreeModel>();
            foreach (var treeItem in source)
            {
                // обновим принадлежность к родителям
                treeItem.Initialize(isCheckedAction);
                // Initialize is called on the original root with the callback before its copy is
                // taken, so the original tree is re-initialized as a side effect.
                result.Add(treeItem.Clone());
            }

            return result;
        }

        /// <summary>
        /// Produces a new list of cloned items; the source must be non-null, meaning Initialize
        /// must have run.
        /// </summary>
        private List<NameValueItemViewModel> CloneList(List<NameValueItemViewModel> source, Action<SignalTreeModel, bool> isCheckedAction)
        {
            var result = new List<NameValueItemViewModel>();
            // The order is kept, so the index pairing used by SetVisibleInputs and
            // SetVisibleOutputs still holds in the copy.
            foreach (var valueItem in source)
            {
                result.Add(valueItem.Clone());
            }
            return result;
        }

        #endregion Методы

        #region Поля

        /// <summary>
        /// Groups collected by InitializeProtection; it grows on every call and drives
        /// SetVisibleProtection.
        /// </summary>
        private List<VariableGroup> mProtectionList = new List<VariableGroup>();
        /// <summary>
        /// Set only by Initialize; every Initialize and SetVisible method reads it.
        /// </summary>
        private FileData mFileData;
        /// <summary>
        /// Source of the localized headers for the variable tree and function templates, taken from
        /// the singleton at Initialize time.
        /// </summary>
        private ApplicationTextViewModel mAppText;
        /// <summary>
        /// True selects ClearPlace over ClearVariableName, is passed to each place's AddRange and
        /// Add, and omits the constants place.
        /// </summary>
        private bool mIsParamsInTree;

        #endregion Поля
    }
}
