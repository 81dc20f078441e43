/*
 * Builds a tri-state checkable tree of signal nodes: checking a node pushes the value down to its
 * visible children, and each parent recomputes its own state from its visible children.
 * InitTisTree groups protection TIS entries under bus, level and input/output place nodes, with
 * SignalNameValueModel leaves at the bottom. UpdateVisibleTree then recomputes visibility from the
 * leaves upward, using each leaf's enable callback. Parent links exist only after Initialize() or
 * Clone(), and InitTisTree and the Add methods do not set them. Check propagation stops at any
 * node whose Parent is still null.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

#nullable enable

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Base tree node. It also serves as the root whose ChildItems are shown.
    /// </summary>
    public class SignalTreeModel : ApplicationViewModelBase
    {
        /// <summary>
        /// This is null on the root and on any node not yet linked by Initialize() or Clone().
        /// Upward check recomputation reads it.
        /// </summary>
        public SignalTreeModel? Parent;

        public ObservableCollection<SignalTreeModel> ChildItems { get; set; } = new();

        /// <summary>
        /// Null means the visible children disagree, so the node shows as partly checked.
        /// </summary>
        private bool? mIsChecked = false;

        private bool mIsVisible;

        private List<NameValueItemViewModel> mVariableList = new();

        /// <summary>
        /// This runs only from the IsChecked setter of the node that was set directly. Nodes
        /// changed by propagation to children or parents do not fire it.
        /// </summary>
        public Action<SignalTreeModel, bool>? IsCheckedAction;

        private ProtectionEnum mProtectionCode;
        private bool mIsNodeExpanded;
        private string? mHeader;
        private string? mFullHeader;

        /// <summary>
        /// Bus and Level are the arguments that SetVisibleTree passes to IsEnableFunc.
        /// </summary>
        public int Bus;

        public int Level;

        public Func<int, int, bool>? IsEnableFunc;

        public ProtectionEnum ProtectionCode
        {
            get { return mProtectionCode; }
            set { Set(ref mProtectionCode, value); }
        }

        public bool IsNodeExpanded
        {
            get { return mIsNodeExpanded; }
            set { Set(ref mIsNodeExpanded, value); }
        }

        public string? Header
        {
            get { return mHeader; }
            set { Set(ref mHeader, value); }
        }

        public string? FullHeader
        {
            get { return mFullHeader; }
            set { Set(ref mFullHeader, value); }
        }

        public List<NameValueItemViewModel> VariableList
        {
            get { return mVariableList; }
            set { Set(ref mVariableList, value); }
        }

        /// <summary>
        /// Получает или задает значение, указывающее выбран ли элемент. Это свойство может иметь значение true, false или null. 
        /// </summary>
        public bool? IsChecked
        {
            get { return mIsChecked; }
            set
            {
                // An unchanged value returns early, so neither propagation nor the callback runs.
                if (mIsChecked == value)
                {
                    return;
                }

                SetIsChecked(value, true, true);

                // For a hidden node a request for true leaves mIsChecked unchanged, and the
                // callback then receives the stored value rather than the requested one.
                if (mIsChecked != null)
                {
                    IsCheckedAction?.Invoke(this, (bool)mIsChecked!);
                }
            }
        }

        public bool IsVisible
        {
            get { return mIsVisible; }
            set
            {
                // Propagation runs only when Set reports a change, so assigning the same
                // visibility does nothing.
                if (Set(ref mIsVisible, value))
                {
                    if (!value)
                    {
                        // A hidden node is cleared through the setter, so its visible children are
                        // cleared and its callback fires.
                        IsChecked = false;
                    }

                    // The parent's set of visible children has changed, so its combined state must
                    // be recomputed.
                    Parent?.VerifyCheckState();
                }
            }
        }

        void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            if (mIsChecked == value)
            {
                return;
            }

            // A hidden node may only be cleared. Requests for true or null leave it as it is.
            if (IsVisible == true || value == false)
            {
                mIsChecked = value;
            }

            // Null is never pushed down, so children keep their own mixed states.
            if (updateChildren == true && mIsChecked != null)
            {
                // Children get updateParent false so that each child does not re-verify this node.
                // This node verifies its own parent once, below.
                ChildItemsIsVisible.ForEach(c => c.SetIsChecked(mIsChecked, true, false));
            }

            if (updateParent == true)
            {
                Parent?.VerifyCheckState();
            }

            // The notification is raised even when a hidden node ignored the new value.
            RaisePropertyChanged(nameof(IsChecked));
        }

        /// <summary>
        /// Example: visible children true and true give true, true and false give null. With no
        /// visible children the state stays null, and a visible node then becomes null too.
        /// </summary>
        void VerifyCheckState()
        {
            bool? state = null;

            for (int i = 0; i < ChildItemsIsVisible.Count; ++i)
            {
                bool? current = ChildItemsIsVisible[i].IsChecked;

                if (i == 0)
                {
                    state = current;
                }
                else if (state != current)
                {
                    state = null;
                    break;
                }
            }

            // The result is not pushed back to the children, but it continues upward to the root.
            SetIsChecked(state, false, true);
        }

        /// <summary>
        /// This sets Parent on every descendant, recursively. Call it after building the tree and
        /// before relying on check propagation.
        /// </summary>
        public void Initialize()
        {
            foreach (var child in ChildItems)
            {
                child.Parent = this;
                child.Initialize();
            }
        }

        /// <summary>
        /// This only attaches the callback to every node. It does not set Parent, and each call
        /// adds the delegate once more.
        /// </summary>
        public void Initialize(Action<SignalTreeModel, bool>? isCheckedAction)
        {
            if (isCheckedAction != null)
            {
                IsCheckedAction += isCheckedAction;
            }

            foreach (var child in ChildItems)
            {
                child.Initialize(isCheckedAction);
            }
        }

        /// <summary>
        /// A new filtered list is built on every read.
        /// </summary>
        public List<SignalTreeModel> ChildItemsIsVisible => ChildItems.Where(g => g.IsVisible).ToList();

        public SignalTreeModel()
            : base()
        {

        }

        /// <summary>
        /// A node created as visible has no Parent yet, so the visibility change triggers no upward
        /// recomputation.
        /// </summary>
        public SignalTreeModel(string? header, ProtectionEnum protectionCode = ProtectionEnum.Default, bool isVisible = false)
            : base()
        {
            Header = header;
            FullHeader = header;
            ProtectionCode = protectionCode;
            IsVisible = isVisible;
        }

        /// <summary>
        /// When isParamsInTree is false, the item's variables are merged into this node's flat
        /// list. Otherwise the item becomes a child node.
        /// </summary>
        public void Add(SignalNameValueModel item, bool isParamsInTree)
        {
            if (!isParamsInTree)
            {
                VariableList.AddRange(item.VariableList);
            }
            else
            {
                ChildItems.Add(item);
            }
        }

        public void AddRange(List<SignalNameValueModel> list, bool isParamsInTree)
        {
            if (!isParamsInTree)
            {
                list.ForEach(g => VariableList.AddRange(g.VariableList));
            }
            else
            {
                ChildItems.AddRange(list);
            }
        }

        /// <summary>
        /// Each dictionary key's ToString() becomes the element name. In tree mode each new child
        /// is created hidden with no enable callback.
        /// </summary>
        public void AddRange<T>(Dictionary<T, ElementLib> functionList, bool isParamsInTree, ElementCodeEnum elementCode)
        {
            foreach (var item in functionList)
            {
                if (!isParamsInTree)
                {
                    VariableList.Add(new NameValueItemViewModel(item.Key!.ToString(), item.Value.MessageCurrentLanguage, elementCode, item.Value.IsVisible));
                }
                else
                {
                    SignalNameValueModel model = new(item.Key!.ToString(), item.Value.MessageCurrentLanguage, item.Value.MessageCurrentLanguage, elementCode, ProtectionEnum.Default, isVisible: false);
                    ChildItems.Add(model);
                }
            }
        }

        /// <summary>
        ///  Инициализация дерева ТИС
        /// </summary>
        /// <param name="tisList">Список ТИС</param>
        public void InitTisTree(List<Configuration.ProtectionTis> tisList, bool isVariableNameWithoutBus)
        {
            // For each entry the bus node, level node and place node are found or created, and
            // then a leaf is appended.
            foreach (Configuration.ProtectionTis variable in tisList)
            {
                SignalTreeModel? busNode;

                // Bus number 0, or the flag, means no bus node is used, so entries attach directly
                // under this node.
                if (variable.BusNumber == 0 || isVariableNameWithoutBus)
                {
                    busNode = this;
                }
                else
                {
                    // The as-cast yields null for children that are not bus nodes, so only bus
                    // nodes can match.
                    busNode = ChildItems.FirstOrDefault(g => (g as SignalTreeBusModel)?.BusNumber == variable.BusNumber);
                    if (busNode is null)
                    {
                        busNode = new SignalTreeBusModel(variable.BusNumber)
                        {
                            IsNodeExpanded = true
                        };

                        ChildItems.Add(busNode);
                    }
                }

                SignalTreeModel? levelNode;

                // Level number 0 means the level node is skipped and the bus node is used instead.
                if (variable.LevelNumber == 0)
                {
                    levelNode = busNode;
                }
                else
                {
                    levelNode = busNode.ChildItems.FirstOrDefault(g => (g as SignalTreeLevelModel)?.LevelNumber == variable.LevelNumber);
                    if (levelNode is null)
                    {
                        levelNode = new SignalTreeLevelModel(variable.LevelNumber)
                        {
                            IsNodeExpanded = true
                        };
                        busNode.ChildItems.Add(levelNode);
                    }
                }

                // Example: Number 57 gives Input, and 100 or more gives Output.
                var variableType = variable.Number < 100 ? VariableType.Input : VariableType.Output;

                SignalTreePlaceModel? place = levelNode.ChildItems.FirstOrDefault(g =>
                    g is SignalTreePlaceModel stpm && stpm.VariableType == variableType) as SignalTreePlaceModel;

                if (place is null)
                {
                    place = new SignalTreePlaceModel(variableType);
                    levelNode.ChildItems.Add(place);
                }

                // The leaf stores zero-based bus and level. BusNumber 2 and LevelNumber 1 become
                // Bus 1 and Level 0. The protection code comes from this node, not from the entry.
                place.ChildItems.Add(new SignalNameValueModel(variable.ElementName, variable.Name, variable.FullHeader, ElementCodeEnum.DISCRETE_TIS, ProtectionCode, variable.BusNumber - 1, variable.LevelNumber - 1, variable.IsEnableFunc));
            }
        }
        /// <summary>
        /// Обновить видимость дерева
        /// </summary>
        public void UpdateVisibleTree()
        {
            // The root ends up visible only if some descendant or variable was evaluated as
            // visible.
            IsVisible = SetVisibleTree(ChildItems);
        }

        /// <summary>
        /// Returns true if any branch, leaf with a callback, or variable in the set came out
        /// visible. Leaves without a callback and without variables keep their visibility and add
        /// nothing to the result.
        /// </summary>
        private bool SetVisibleTree(ObservableCollection<SignalTreeModel> items)
        {
            bool retVal = false;
            foreach (var item in items)
            {
                if (item.ChildItems.Count > 0)
                {
                    // A branch's visibility follows its descendants alone.
                    item.IsVisible = SetVisibleTree(item.ChildItems);
                    retVal |= item.IsVisible;
                }
                else if (item is SignalNameValueModel stp && stp.IsEnableFunc is not null)
                {
                    stp.IsVisible = stp.IsEnableFunc(stp.Bus, stp.Level);
                    retVal |= stp.IsVisible;
                }

                // A node with variables is then set visible only if one of its callback-bearing
                // variables is. This overrides the value computed for a branch above. Variables
                // without a callback are ignored.
                if (item.VariableList.Count > 0)
                {
                    bool isHeaderVisible = false;

                    foreach (var variable in item.VariableList)
                    {
                        if (variable.IsEnableFunc is not null)
                        {
                            variable.IsVisible = variable.IsEnableFunc(variable.Bus, variable.Level);
                            retVal |= variable.IsVisible;
                            if (variable.IsVisible)
                            {
                                isHeaderVisible = true;
                            }
                        }
                    }

                    item.IsVisible = isHeaderVisible;
                }
            }
            return retVal;
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// MemberwiseClone copies field references, so VariableList and IsCheckedAction are shared
        /// with the original. ChildItems is then rebuilt from recursive clones.
        /// </summary>
        public SignalTreeModel Clone()
        {
            SignalTreeModel newSignal;

            newSignal = (SignalTreeModel)MemberwiseClone();
            newSignal.ChildItems = new ObservableCollection<SignalTreeModel>();

            for (int i = 0; i < ChildItems.Count; ++i)
            {
                SignalTreeModel item = ChildItems[i].Clone();
                // The cloned children point to the new node. The clone's own Parent is still the
                // original's parent.
                item.Parent = newSignal;
                newSignal.ChildItems.Add(item);
            }

            return newSignal;
        }
        /// <summary>
        /// Depth-first search that returns the first leaf whose Name equals code. When
        /// considerVisibleParent is set, hidden subtrees and hidden leaves are skipped.
        /// </summary>
        public static SignalNameValueModel? FindElement(ObservableCollection<SignalTreeModel> treeItems, string code, bool considerVisibleParent = false)
        {
            SignalNameValueModel? model = null;

            foreach (var item in treeItems)
            {
                if (considerVisibleParent && !item.IsVisible)
                {
                    continue;
                }
                else if (item.ChildItems.Count > 0)
                {
                    model = FindElement(item.ChildItems, code, considerVisibleParent);
                    if (model is not null)
                    {
                        break;
                    }
                }
                else if (item is SignalNameValueModel nvmodel && (!considerVisibleParent || nvmodel.IsVisible) && nvmodel.Name == code)
                {
                    model = nvmodel;
                    break;
                }
            }
            return model;
        }
    }

    public class SignalTreeBusModel : SignalTreeModel
    {
        public int BusNumber;

        public SignalTreeBusModel(int busNumber, bool isVisible = true)
        {
            BusNumber = busNumber;
            IsVisible = isVisible;
            // The header depends on BusNumber, so it is built here, after the field is assigned.
            // Example: bus 3 gives "B3".
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            FullHeader = Header = $"B{BusNumber}";
        }
    }
    public class SignalTreeLevelModel : SignalTreeModel
    {
        public readonly int LevelNumber;

        public SignalTreeLevelModel(int levelNumber, bool isVisible = false)
        {
            LevelNumber = levelNumber;
            IsVisible = isVisible;
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            // The header is the localized level text followed by the number.
            FullHeader = Header = mAppText.ProtectionLevelText + " " + LevelNumber.ToString();
        }
    }

    public class SignalTreePlaceModel : SignalTreeModel
    {
        public VariableType VariableType;
        private readonly string? mStringType;

        /// <summary>
        /// Nodes built this way keep the default VariableType and take their header from the given
        /// text.
        /// </summary>
        public SignalTreePlaceModel(string stringType, bool isVisible = false)
        {
            mStringType = stringType;
            IsVisible = isVisible;
            SetSupportedCulture();
        }

        public SignalTreePlaceModel(VariableType variableType = VariableType.Input, bool isVisible = true)
        {
            VariableType = variableType;
            IsVisible = isVisible;
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();

            // An existing header is kept. Only an empty one is filled in.
            if (string.IsNullOrEmpty(Header))
            {
                if (string.IsNullOrEmpty(mStringType))
                {
                    // Local and Output get their own texts, and any other type, including Input,
                    // gets the input text.
                    FullHeader = Header = VariableType == VariableType.Local ? mAppText.LocalVariablesText : VariableType == VariableType.Output ? mAppText.OutputVariablesText : mAppText.InputVariablesText;
                }
                else
                {
                    FullHeader = Header = mStringType;
                }
            }
        }
    }

    public class SignalNameValueModel : SignalTreeModel
    {
        private string? mName;
        private ElementCodeEnum mElementCode;

        public string? Name
        {
            get { return mName; }
            set { Set(ref mName, value); }
        }

        public ElementCodeEnum ElementCode
        {
            get { return mElementCode; }
            set { Set(ref mElementCode, value); }
        }

        /// <summary>
        /// base(header) also sets FullHeader to header, and the explicit fullHeader below
        /// overwrites it.
        /// </summary>
        public SignalNameValueModel(string element, string header, string fullHeader, ElementCodeEnum elementCode, ProtectionEnum protectionType, int bus = 0, int level = 0, Func<int, int, bool>? isEnableFunc = null, bool isVisible = true)
            : base(header)
        {
            Name = element;
            FullHeader = fullHeader;
            Header = header;
            ElementCode = elementCode;
            ProtectionCode = protectionType;
            IsVisible = isVisible;
            Bus = bus;
            Level = level;
            IsEnableFunc = isEnableFunc;
            // The leaf mirrors itself as a single variable with the same bus, level and callback,
            // so the variable pass in SetVisibleTree decides its final visibility.
            VariableList.Add(new NameValueItemViewModel(element, header, ElementCodeEnum.UNDEFINED, true)
            {
                Bus = bus,
                Level = level,
                IsEnableFunc = isEnableFunc
            });
        }
    }
}
