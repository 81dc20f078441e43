/*
 * Builds the pick-lists that an equation editor shows from one loaded configuration: protection
 * trees, discrete logic inputs and outputs, control-function, local, non-volatile and output
 * variables, constants, and timer and latch function templates. The constructor reads FileData and
 * runs five initializers. Each initializer produces an EquationControlViewModel that gets the same
 * insert callback and the same tree-mode flag. That flag picks the shape of the leaves: flattened
 * NameValueItemViewModel lists on place nodes when false, or VariableNameValueItemViewModel child
 * nodes when true. The public SetVisible methods later refresh visibility from FileData and depend
 * on the positions and order the initializers created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.ViewModels;

namespace VALMELIX.Helpers
{
    public class ParamsForSignalTree
    {
        /// <summary>
        /// Holds every protection group plus the CTS group when one exists. It is filled by
        /// InitializeProtection and iterated by SetVisibleProtection. Each call to
        /// InitializeProtection appends again, so the list grows if that method is called more than
        /// once.
        /// </summary>
        private readonly System.Collections.Generic.List<VALMELIX.Configuration.VariableGroup> mProtectionList = new System.Collections.Generic.List<VALMELIX.Configuration.VariableGroup>();

        /// <summary>
        /// Protection codes routed to ProtectionsFabtModel when the application type is not Rpa.
        /// The three code arrays share no entries, so each group lands in at most one of the three
        /// models. A group whose code is in none of them appears in no model.
        /// </summary>
        private readonly ProtectionEnum[] mControlTypeFabtList = new ProtectionEnum[12]
        {
            ProtectionEnum.P50F,
            ProtectionEnum.P27F,
            ProtectionEnum.P59F,
            ProtectionEnum.P59NF,
            ProtectionEnum.P25F,
            ProtectionEnum.PPDRF,
            ProtectionEnum.PFiF,
            ProtectionEnum.P47F,
            ProtectionEnum.P37F,
            ProtectionEnum.PSCBF,
            ProtectionEnum.P81LF,
            ProtectionEnum.PCTS
        };

        /// <summary>
        /// Codes routed to ProtectionsAbtModel outside Rpa mode.
        /// </summary>
        private readonly ProtectionEnum[] mControlTypeAbtList = new ProtectionEnum[4]
        {
            ProtectionEnum.P50A,
            ProtectionEnum.P27A,
            ProtectionEnum.P59A,
            ProtectionEnum.P59NA
        };

        /// <summary>
        /// Codes routed to ProtectionsRnmModel outside Rpa mode.
        /// </summary>
        private readonly ProtectionEnum[] mControlTypeRnmList = new ProtectionEnum[2]
        {
            ProtectionEnum.P59V,
            ProtectionEnum.P59NV
        };
        private readonly FileData mFileData;

        private readonly ApplicationTypeEnum mApplicationType;

        private readonly ApplicationTextViewModel mApplicationText;

        /// <summary>
        /// Insert callback handed unchanged to every model built here; it is null when the caller
        /// omits it.
        /// </summary>
        private readonly Action<string> mActionInsert;

        /// <summary>
        /// When false, place nodes carry their leaves in VariableList; when true, leaves stay as
        /// child nodes. Every initializer and SetVariablesFunction branch on it.
        /// </summary>
        private readonly bool mIsParamsInTree;

        /// <summary>
        /// Set only when the application type is Rpa; it stays null otherwise.
        /// </summary>
        public EquationControlViewModel ProtectionsRpaModel { get; private set; }
        /// <summary>
        /// Set, together with the Rnm and Abt models, only when the application type is not Rpa.
        /// </summary>
        public EquationControlViewModel ProtectionsFabtModel { get; private set; }
        public EquationControlViewModel ProtectionsRnmModel { get; private set; }
        public EquationControlViewModel ProtectionsAbtModel { get; private set; }
        public EquationControlViewModel LogicalInputModel { get; private set; }
        public EquationControlViewModel LogicalOutputModel { get; private set; }
        public EquationControlViewModel VariablesModel { get; private set; }
        public EquationControlViewModel FunctionOperationModel { get; private set; }

        /// <summary>
        /// mApplicationType is read from the configuration before InitializeProtection needs it.
        /// AppText is captured first because InitializeVariables and InitializeFunction build
        /// headers from it.
        /// </summary>
        public ParamsForSignalTree(FileData fileData, Action<string> actionInsert = null, bool isParamsInTree = false)
        {
            mApplicationText = Singleton.Instance.AppText;
            mActionInsert = actionInsert;
            mFileData = fileData;
            mApplicationType = mFileData.Config.ApplicationType;
            mIsParamsInTree = isParamsInTree;
            InitializeProtection();
            InitializeLogicalInput();
            InitializeLogicalOutput();
            InitializeVariables();
            InitializeFunction();
        }

        /// <summary>
        /// Fills the shared protection list, then builds either a single Rpa model holding every
        /// group or three models split by the code arrays.
        /// </summary>
        public void InitializeProtection()
        {
            mProtectionList.AddRange(mFileData.Protections.ProtectionList);
            if (mFileData.CTS != null)
            {
                mProtectionList.Add(mFileData.CTS);
            }

            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                // Rpa mode shows every group, including CTS, in one model, and the early return
                // leaves the other three models null.
                ProtectionsRpaModel = InitProtectionList(mProtectionList);
                return;
            }

            // Filters the full list by protection code. For example, a group with code P27A goes
            // only to the Abt list, and one with code P59V goes only to the Rnm list.
            System.Collections.Generic.List<VALMELIX.Configuration.VariableGroup> protectionsFabt = mProtectionList.Where((VALMELIX.Configuration.VariableGroup g) => mControlTypeFabtList.Contains(g.ProtectionCode)).ToList();
            System.Collections.Generic.List<VALMELIX.Configuration.VariableGroup> protectionsАbt = mProtectionList.Where((VALMELIX.Configuration.VariableGroup g) => mControlTypeAbtList.Contains(g.ProtectionCode)).ToList();
            System.Collections.Generic.List<VALMELIX.Configuration.VariableGroup> protectionsRnm = mProtectionList.Where((VALMELIX.Configuration.VariableGroup g) => mControlTypeRnmList.Contains(g.ProtectionCode)).ToList();
            ProtectionsFabtModel = InitProtectionList(protectionsFabt);
            ProtectionsAbtModel = InitProtectionList(protectionsАbt);
            ProtectionsRnmModel = InitProtectionList(protectionsRnm);
        }

        /// <summary>
        /// Works on the value returned by TisTree.Clone rather than on the group's own TisTree, and
        /// skips groups that have no tree. An empty input gives a model with an empty collection.
        /// </summary>
        private EquationControlViewModel InitProtectionList(System.Collections.Generic.List<VALMELIX.Configuration.VariableGroup> protectionList)
        {
            ObservableCollection<VariableTreeItemViewModel> list = new ObservableCollection<VariableTreeItemViewModel>();
            foreach (VALMELIX.Configuration.VariableGroup protection in protectionList)
            {
                if (protection.TisTree != null)
                {
                    VariableTreeItemViewModel variableTreeItemViewModel = protection.TisTree.Clone();
                    list.Add(variableTreeItemViewModel);
                    if (!mIsParamsInTree)
                    {
                        // Non-tree mode folds each place node's children into its VariableList.
                        // Tree mode instead removes the place nodes and lifts their children up
                        // one level.
                        ClearVariableName(variableTreeItemViewModel.ChildItems);
                    }
                    else
                    {
                        ClearPlace(variableTreeItemViewModel.ChildItems);
                    }
                }
            }

            // Initialize runs only after reshaping, so it sees the final structure of each root.
            list.ForEach(delegate (VariableTreeItemViewModel v)
            {
                v.Initialize();
            });
            return new EquationControlViewModel(mActionInsert, list, mIsParamsInTree, false);
        }

        /// <summary>
        /// A place node's VariableList becomes the first VariableList entry of each child, and then
        /// its children are cleared. Each child must have at least one entry, or the [0] index
        /// throws. Example: a place with child A holding [a1, a2] and child B holding [b1] ends up
        /// with VariableList [a1, b1] and no children. The method recurses only into non-place
        /// nodes that have children, so nothing below a place node is visited.
        /// </summary>
        private void ClearVariableName(ObservableCollection<VariableTreeItemViewModel> treeItems)
        {
            foreach (VariableTreeItemViewModel treeItem in treeItems)
            {
                if (treeItem is TreePlaceItemViewModel)
                {
                    treeItem.VariableList = treeItem.ChildItems.Select((VariableTreeItemViewModel g) => g.VariableList[0]).ToList();
                    treeItem.ChildItems.Clear();
                }
                else if (treeItem.ChildItems.Count > 0)
                {
                    ClearVariableName(treeItem.ChildItems);
                }
            }
        }

        /// <summary>
        /// Replaces each place node with its own children at the same position and keeps the order.
        /// Example: [X, Place(P1, P2), Y] becomes [X, P1, P2, Y]. Non-place nodes are kept and
        /// recursed into. The lifted children are not recursed into.
        /// </summary>
        private void ClearPlace(ObservableCollection<VariableTreeItemViewModel> treeItems)
        {
            ObservableCollection<VariableTreeItemViewModel> list = new ObservableCollection<VariableTreeItemViewModel>();
            foreach (VariableTreeItemViewModel treeItem in treeItems)
            {
                if (treeItem is TreePlaceItemViewModel)
                {
                    list.AddRange(treeItem.ChildItems);
                }
                else
                {
                    list.Add(treeItem);
                    ClearPlace(treeItem.ChildItems);
                }
            }

            // The collection is rewritten only when the rebuilt list has entries. If every item is
            // a place with no children, the places stay as they are.
            if (list.Count > 0)
            {
                treeItems.Clear();
                treeItems.AddRange(list);
            }
        }

        /// <summary>
        /// Builds a flat model with no tree, holding one entry per discrete input in list order.
        /// SetVisibleInputs later depends on that order matching index for index.
        /// </summary>
        private void InitializeLogicalInput()
        {
            LogicalInputModel = new EquationControlViewModel(mActionInsert, null, mIsParamsInTree, false)
            {
                NameValueItems = new ObservableCollection<NameValueItemViewModel>()
            };
            foreach (VALMELIX.Configuration.DiscreteInConfig discreteIn in mFileData.DiscreteIn.DiscreteInList)
            {
                // The header is the element name plus the logic-input text. The item starts
                // visible only when LogicInputCode is non-zero.
                NameValueItemViewModel element = new NameValueItemViewModel(discreteIn.ElementName, discreteIn.ElementName + " " + discreteIn.LogicInput, TypeVariableEnum.Input, discreteIn.LogicInputCode != 0);
                LogicalInputModel.NameValueItems.Add(element);
            }
        }

        /// <summary>
        /// Every output starts visible whatever its IsUsed flag is. SetVisibleOutputs applies
        /// IsUsed later.
        /// </summary>
        private void InitializeLogicalOutput()
        {
            LogicalOutputModel = new EquationControlViewModel(mActionInsert, null, mIsParamsInTree, false)
            {
                NameValueItems = new ObservableCollection<NameValueItemViewModel>()
            };
            foreach (VALMELIX.Configuration.DiscreteOutConfig discreteOut in mFileData.DiscreteOut.DiscreteOutList)
            {
                NameValueItemViewModel element = new NameValueItemViewModel(discreteOut.ElementName, discreteOut.ElementName + " " + discreteOut.Name, TypeVariableEnum.Output, isVisible: true);
                LogicalOutputModel.NameValueItems.Add(element);
            }
        }

        /// <summary>
        /// Builds two roots in order: control functions at index 0, then variables at index 1.
        /// Under the control-functions root, the input, output and local places sit at child
        /// indices 0, 1 and 2. SetVisibleVariables reaches them by those exact indices, so changing
        /// the order breaks it. The list is filled after the model is constructed.
        /// </summary>
        private void InitializeVariables()
        {
            ObservableCollection<VariableTreeItemViewModel> list = new ObservableCollection<VariableTreeItemViewModel>();
            VariablesModel = new EquationControlViewModel(mActionInsert, list, mIsParamsInTree, false);
            VariableTreeItemViewModel controlFunctionsItem = new VariableTreeItemViewModel(mApplicationText.ControlFunctionsText, ProtectionEnum.Default, true);
            list.Add(controlFunctionsItem);
            TreePlaceItemViewModel inputsPlace = new TreePlaceItemViewModel(mApplicationText.InputsText, true);
            TreePlaceItemViewModel outputsPlace = new TreePlaceItemViewModel(mApplicationText.OutputsText, true);
            TreePlaceItemViewModel localsPlace = new TreePlaceItemViewModel(mApplicationText.LocalsText, true);
            controlFunctionsItem.ChildItems.Add(inputsPlace);
            controlFunctionsItem.ChildItems.Add(outputsPlace);
            controlFunctionsItem.ChildItems.Add(localsPlace);
            if (!mIsParamsInTree)
            {
                // OfType keeps only entries of the requested class from the mixed list that
                // SetVariablesFunction returns.
                inputsPlace.VariableList = SetVariablesFunction(mFileData.Matrix.ControlFunctionInputList).OfType<NameValueItemViewModel>().ToList();
                outputsPlace.VariableList = SetVariablesFunction(mFileData.Matrix.ControlFunctionOutputList).OfType<NameValueItemViewModel>().ToList();
                localsPlace.VariableList = SetVariablesFunction(mFileData.Matrix.LocalFunctionList).OfType<NameValueItemViewModel>().ToList();
            }
            else
            {
                inputsPlace.ChildItems.AddRange(SetVariablesFunction(mFileData.Matrix.ControlFunctionInputList).OfType<VariableNameValueItemViewModel>());
                outputsPlace.ChildItems.AddRange(SetVariablesFunction(mFileData.Matrix.ControlFunctionOutputList).OfType<VariableNameValueItemViewModel>());
                localsPlace.ChildItems.AddRange(SetVariablesFunction(mFileData.Matrix.LocalFunctionList).OfType<VariableNameValueItemViewModel>());
            }

            VariableTreeItemViewModel variablesItem = new VariableTreeItemViewModel(mApplicationText.VariablesText, ProtectionEnum.Default, true);
            list.Add(variablesItem);
            // The children of the variables root are added in this order: output, non-volatile,
            // local, and then constants in non-tree mode only.
            TreePlaceItemViewModel outputVariablesPlace = new TreePlaceItemViewModel(mApplicationText.OutputVariablesText, true);
            TreePlaceItemViewModel nonVolatileVariablesPlace = new TreePlaceItemViewModel(mApplicationText.LocalVariablesNonVolatilesText, true);
            TreePlaceItemViewModel localVariablesPlace = new TreePlaceItemViewModel(mApplicationText.LocalVariablesText, true);
            variablesItem.ChildItems.Add(outputVariablesPlace);
            variablesItem.ChildItems.Add(nonVolatileVariablesPlace);
            variablesItem.ChildItems.Add(localVariablesPlace);
            // Stays null in tree mode. The only later use, at the VariableList assignment, is
            // guarded by the same flag.
            TreePlaceItemViewModel constantsPlace = null;
            if (!mIsParamsInTree)
            {
                constantsPlace = new TreePlaceItemViewModel(mApplicationText.ConstantsText, true);
                variablesItem.ChildItems.Add(constantsPlace);
            }

            // Builds 48 volatile locals named from the 1-based index: i = 0 gives "VL1" and i = 47
            // gives "VL48". Tree mode tags them LocalVariableVolatile, and non-tree mode tags them
            // NotSelected.
            object[] localVariables = new object[48];
            for (int i = 0; i < 48; i++)
            {
                if (!mIsParamsInTree)
                {
                    localVariables[i] = new NameValueItemViewModel($"VL{i + 1}", $"VL{i + 1}", TypeVariableEnum.NotSelected, true);
                }
                else
                {
                    localVariables[i] = new VariableNameValueItemViewModel($"VL{i + 1}", $"VL{i + 1}", $"VL{i + 1}", TypeVariableEnum.LocalVariableVolatile, ProtectionEnum.Default, 0, 0, null, true);
                }
            }

            // Builds the same pattern for 48 non-volatile entries, "VE1" through "VE48".
            object[] nonVolatileVariables = new object[48];
            for (int j = 0; j < 48; j++)
            {
                if (!mIsParamsInTree)
                {
                    nonVolatileVariables[j] = new NameValueItemViewModel($"VE{j + 1}", $"VE{j + 1}", TypeVariableEnum.NotSelected, true);
                }
                else
                {
                    nonVolatileVariables[j] = new VariableNameValueItemViewModel($"VE{j + 1}", $"VE{j + 1}", $"VE{j + 1}", TypeVariableEnum.LocalVariableNonVolatile, ProtectionEnum.Default, 0, 0, null, true);
                }
            }

            if (!mIsParamsInTree)
            {
                nonVolatileVariablesPlace.VariableList = nonVolatileVariables.OfType<NameValueItemViewModel>().ToList();
                localVariablesPlace.VariableList = localVariables.OfType<NameValueItemViewModel>().ToList();
            }
            else
            {
                nonVolatileVariablesPlace.ChildItems.AddRange(nonVolatileVariables.OfType<VariableNameValueItemViewModel>().ToArray());
                localVariablesPlace.ChildItems.AddRange(localVariables.OfType<VariableNameValueItemViewModel>().ToArray());
            }

            // Builds 48 output variables, "V1" through "V48", which go to the first place under
            // the variables root.
            object[] outputVariables = new object[48];
            for (int k = 0; k < 48; k++)
            {
                if (!mIsParamsInTree)
                {
                    outputVariables[k] = new NameValueItemViewModel($"V{k + 1}", $"V{k + 1}", TypeVariableEnum.NotSelected, true);
                }
                else
                {
                    outputVariables[k] = new VariableNameValueItemViewModel($"V{k + 1}", $"V{k + 1}", $"V{k + 1}", TypeVariableEnum.OutputVariable, ProtectionEnum.Default, 0, 0, null, true);
                }
            }

            if (!mIsParamsInTree)
            {
                outputVariablesPlace.VariableList = outputVariables.OfType<NameValueItemViewModel>().ToList();
            }
            else
            {
                outputVariablesPlace.ChildItems.AddRange(outputVariables.OfType<VariableNameValueItemViewModel>().ToArray());
            }

            // Builds the two constants "C_0" and "C_1" only in non-tree mode. In tree mode the
            // array stays all null and is not used.
            object[] constants = new object[2];
            if (!mIsParamsInTree)
            {
                constants[0] = new NameValueItemViewModel("C_0", "C_0", TypeVariableEnum.NotSelected, true);
                constants[1] = new NameValueItemViewModel("C_1", "C_1", TypeVariableEnum.NotSelected, true);
            }

            if (!mIsParamsInTree)
            {
                constantsPlace.VariableList = constants.OfType<NameValueItemViewModel>().ToList();
            }

            // Initialize runs on both roots only after every place has its leaves.
            list.ForEach(delegate (VariableTreeItemViewModel v)
            {
                v.Initialize();
            });
        }

        /// <summary>
        /// Builds a flat list of function templates. Name is the short form inserted into an
        /// equation, for example "TON( , )". The header spells out the argument placeholders with
        /// localized texts, for example "TON(&lt;variable&gt;,&lt;time delay&gt;)". The order of
        /// entries is the order shown to the user.
        /// </summary>
        private void InitializeFunction()
        {
            FunctionOperationModel = new EquationControlViewModel(mActionInsert, null, mIsParamsInTree, false);
            FunctionOperationModel.NameValueItems = new ObservableCollection<NameValueItemViewModel> {
                new NameValueItemViewModel("LATCH( )", "LATCH(<" + mApplicationText.VariableText + ">,<" + mApplicationText.VariableText + ">,<...>)", TypeVariableEnum.NotSelected, true),
                new NameValueItemViewModel("RS( , )", "RS(<" + mApplicationText.VariableText + ">,<" + mApplicationText.VariableText + ">)", TypeVariableEnum.NotSelected, true),
                new NameValueItemViewModel("SR( , )", "SR(<" + mApplicationText.VariableText + ">,<" + mApplicationText.VariableText + ">)", TypeVariableEnum.NotSelected, true),
                new NameValueItemViewModel("TON( , )", "TON(<" + mApplicationText.VariableText + ">,<" + mApplicationText.TimeDelayText + ">)", TypeVariableEnum.NotSelected, true),
                new NameValueItemViewModel("TOF( , )", "TOF(<" + mApplicationText.VariableText + ">,<" + mApplicationText.HoldTimeText + ">)", TypeVariableEnum.NotSelected, true),
                new NameValueItemViewModel("TMOI( , )", "TMOI(<" + mApplicationText.VariableText + ">,<" + mApplicationText.PulseDurationText + ">)", TypeVariableEnum.NotSelected, true),
                new NameValueItemViewModel("TMOC( , )", "TMOC(<" + mApplicationText.VariableText + ">,<" + mApplicationText.PulseDurationText + ">)", TypeVariableEnum.NotSelected, true),
                new NameValueItemViewModel("PULSE( , , )", "PULSE(<" + mApplicationText.PulseTimerStartTimeText + ">,<" + mApplicationText.PulseTimeIntervalText + ">,<" + mApplicationText.CountPulseText + ">)", TypeVariableEnum.NotSelected, true)
            };
        }

        /// <summary>
        /// Only the dictionary values are used; the key type T is ignored. Entries come out in the
        /// dictionary's enumeration order.
        /// </summary>
        private System.Collections.Generic.List<object> SetVariablesFunction<T>(System.Collections.Generic.Dictionary<T, ElementLib> functionList)
        {
            System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
            foreach (KeyValuePair<T, ElementLib> function in functionList)
            {
                // Non-tree mode keeps visible functions as NameValueItemViewModel. Hidden
                // functions fall through and become VariableNameValueItemViewModel, which
                // InitializeVariables then drops through OfType<NameValueItemViewModel>.
                if (!mIsParamsInTree && function.Value.IsVisible)
                {
                    list.Add(new NameValueItemViewModel(function.Value.Function, function.Value.MessageCurrentLanguage, TypeVariableEnum.NotSelected, function.Value.IsVisible));
                    continue;
                }

                // In tree mode every function starts with isVisible false, whatever
                // ElementLib.IsVisible says. SetVisibleVariables is what sets the real value.
                VariableNameValueItemViewModel item = new VariableNameValueItemViewModel(function.Value.Function, function.Value.MessageCurrentLanguage, function.Value.MessageCurrentLanguage, TypeVariableEnum.ControlFunction, ProtectionEnum.Default, 0, 0, null, isVisible: false);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Pairs the input items with DiscreteInList by position, which relies on the one-to-one
        /// order built in InitializeLogicalInput. If the configuration list is shorter than the
        /// item list, the index throws.
        /// </summary>
        public void SetVisibleInputs()
        {
            for (int i = 0; i < LogicalInputModel.NameValueItems.Count; i++)
            {
                NameValueItemViewModel nameValueItem = LogicalInputModel.NameValueItems[i];
                VALMELIX.Configuration.DiscreteInConfig discreteInConfig = mFileData.DiscreteIn.DiscreteInList[i];
                if (discreteInConfig.LogicInputCode == 0)
                {
                    // A hidden input is also unchecked, so it does not stay selected while
                    // invisible.
                    nameValueItem.IsVisible = false;
                    nameValueItem.IsChecked = false;
                    continue;
                }

                // The name and header of a visible input are refreshed, so edits to the element
                // name or logic-input text show up without rebuilding the model.
                nameValueItem.IsVisible = true;
                nameValueItem.Name = discreteInConfig.ElementName;
                nameValueItem.Header = discreteInConfig.ElementName + " " + discreteInConfig.LogicInput;
            }
        }

        /// <summary>
        /// Pairs the output items with DiscreteOutList by position, the same way inputs are paired.
        /// Visibility here follows IsUsed rather than a code value.
        /// </summary>
        public void SetVisibleOutputs()
        {
            for (int i = 0; i < LogicalOutputModel.NameValueItems.Count; i++)
            {
                NameValueItemViewModel nameValueItem = LogicalOutputModel.NameValueItems[i];
                VALMELIX.Configuration.DiscreteOutConfig discreteOutConfig = mFileData.DiscreteOut.DiscreteOutList[i];
                if (!discreteOutConfig.IsUsed)
                {
                    nameValueItem.IsVisible = false;
                    nameValueItem.IsChecked = false;
                    continue;
                }

                nameValueItem.IsVisible = true;
                nameValueItem.Name = discreteOutConfig.ElementName;
                nameValueItem.Header = discreteOutConfig.ElementName + " " + discreteOutConfig.Name;
            }
        }

        /// <summary>
        /// Reaches the input, output and local places through fixed indices under the
        /// control-functions root. Cast throws if a child there is not a
        /// VariableNameValueItemViewModel. Each cast sequence is lazy and is enumerated again for
        /// every lookup.
        /// </summary>
        public void SetVisibleVariables()
        {
            System.Collections.Generic.IEnumerable<VariableNameValueItemViewModel> inputs = VariablesModel.VariableTreeItems[0].ChildItems[0].ChildItems.Cast<VariableNameValueItemViewModel>();
            SetVisibleVariables(inputs, mFileData.Matrix.ControlFunctionInputList);
            System.Collections.Generic.IEnumerable<VariableNameValueItemViewModel> outputs = VariablesModel.VariableTreeItems[0].ChildItems[1].ChildItems.Cast<VariableNameValueItemViewModel>();
            SetVisibleVariables(outputs, mFileData.Matrix.ControlFunctionOutputList);
            System.Collections.Generic.IEnumerable<VariableNameValueItemViewModel> locals = VariablesModel.VariableTreeItems[0].ChildItems[2].ChildItems.Cast<VariableNameValueItemViewModel>();
            SetVisibleVariables(locals, mFileData.Matrix.LocalFunctionList);
        }

        /// <summary>
        /// Matches a displayed entry to a function when the entry's Name equals the Function value.
        /// Functions with no matching entry are skipped. SingleOrDefault throws if two entries
        /// share that name.
        /// </summary>
        private void SetVisibleVariables<T>(System.Collections.Generic.IEnumerable<VariableNameValueItemViewModel> source, System.Collections.Generic.Dictionary<T, ElementLib> functionList)
        {
            foreach (KeyValuePair<T, ElementLib> function in functionList)
            {
                VariableNameValueItemViewModel variableNameValueItemViewModel = source.SingleOrDefault((VariableNameValueItemViewModel g) => g.Name == function.Value.Function);
                if (variableNameValueItemViewModel != null)
                {
                    // The entry's visibility simply mirrors the ElementLib IsVisible flag, in both
                    // directions.
                    if (!function.Value.IsVisible)
                    {
                        variableNameValueItemViewModel.IsVisible = false;
                    }
                    else
                    {
                        variableNameValueItemViewModel.IsVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Passes each group back through the model it was shown in. Outside Rpa mode all three
        /// models are searched, but because the code arrays share no entries, at most one of them
        /// holds a root with that group's code.
        /// </summary>
        public void SetVisibleProtection()
        {
            foreach (VALMELIX.Configuration.VariableGroup protection in mProtectionList)
            {
                if (mApplicationType == ApplicationTypeEnum.Rpa)
                {
                    SetVisibleProtection(protection, ProtectionsRpaModel.VariableTreeItems);
                    continue;
                }

                SetVisibleProtection(protection, ProtectionsFabtModel.VariableTreeItems);
                SetVisibleProtection(protection, ProtectionsRnmModel.VariableTreeItems);
                SetVisibleProtection(protection, ProtectionsAbtModel.VariableTreeItems);
            }
        }

        /// <summary>
        /// Finds the root whose ProtectionCode matches the group and hands it to UpdateTisTree.
        /// Nothing happens when there is no match, and SingleOrDefault throws if two roots share a
        /// code.
        /// </summary>
        private void SetVisibleProtection(VALMELIX.Configuration.VariableGroup protection, ObservableCollection<VariableTreeItemViewModel> variableTreeItems)
        {
            VariableTreeItemViewModel variableTreeItemViewModel = variableTreeItems.SingleOrDefault((VariableTreeItemViewModel g) => g.ProtectionCode == protection.ProtectionCode);
            if (variableTreeItemViewModel != null)
            {
                protection.UpdateTisTree(variableTreeItemViewModel);
            }
        }
    }
}
