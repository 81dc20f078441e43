/*
 * Four view models back the editing windows for protection settings. Each one fills a new
 * protection object from the one stored in the loaded configuration and lays its parameters out in
 * groups: a general block, one activation row per level, and for each bus an activation box and a
 * setting box per level. Every parameter view model it creates also goes into mParameterListView,
 * which is handed to the base class together with the stored object's list. In the three voltage
 * classes, a change handler keeps the V4 mode choices and the scaled V5 value consistent with the
 * V14 source and the V4 mode at the same bus and level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// 27A - Минимальное направленное трехфазное напряжение (27A)
    /// </summary>
    public class Protection27AViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Объект базы данных отображаемой защиты
        /// </summary>
        private readonly R27A mVG;

        /// <summary>
        /// Builds the whole parameter tree from mVG, in a fixed order. First the general block,
        /// then the per-level rows, then the per-bus boxes, then the malfunction matrix. The
        /// base-class hookup comes last.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // The enabled state of V0 is taken once from mVG.IsEnabled() when the object is built.
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // The three lists are replaced with empty ones, so afterwards they hold only what this
            // call adds.
            LevelList = [];
            ActivateBoxList = [];
            SettingBoxList = [];

            // V1 is indexed by level only, so each LevelActivation row holds exactly one entry,
            // V1[j].
            for (var j = 0; j < mVG.LevelCount; j++)
            {
                LevelList.Add(new LevelActivation(j, mAppText.ProtectionLevelText));
                LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[j]));
                mParameterListView.AddRange(LevelList[j].ParameterDictionary.Values);
            }

            // Each bus gets two boxes with the same index, level count and enabled flag. The
            // activation box holds V2 and V14 for each level, and the setting box holds V4, V5 and
            // V7. The indexes j and z follow the [bus][level] layout of those arrays.
            for (var j = 0; j < mVG.BusCount; j++)
            {
                // With one bus there is no label. With more buses, they are numbered from one, so
                // j = 0 gives "B1" and j = 1 gives "B2".
                var busText = mVG.BusCount == 1
                    ? null
                    : $"B{j + 1}";
                var isEnabled = mVG.IsEnabledBus(j);

                ActivateBoxList.Add(new SettingBox(busText, j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));
                // The setting box gets an empty string where the activation box gets null, because
                // of the ?? fallback.
                SettingBoxList.Add(new SettingBox(busText ?? "", j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));

                for (var z = 0; z < mVG.LevelCount; z++)
                {
                    ActivateBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V2[j][z]));
                    // The V14 selector carries Bus and Level so the change handler can find the
                    // matching V4 and V5 in SettingBoxList. It is enabled only when
                    // IsEnabledLevelByBBVT and IsEnabledLevelByCLVT both hold for this bus, and
                    // its choices come from the shared voltage source list.
                    ActivateBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V14[j][z])
                        {
                            Bus = j,
                            Level = z,
                            IsEnabled = mVG.IsEnabledLevelByBBVT(j) && mVG.IsEnabledLevelByCLVT(j),
                            ItemsSource = mAppText.CommonData.VoltageSourceItemsSource
                        });
                    mParameterListView.AddRange(ActivateBoxList[j].LevelList[z].ParameterDictionary.Values);

                    // Bus and Level are set here because UpdateV5 and the V14 branch of the
                    // handler index mVG.V14, mVG.V4 and SettingBoxList with them. V7 carries
                    // neither.
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V4[j][z])
                        {
                            Bus = j,
                            Level = z
                        });
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V5[j][z])
                        {
                            Bus = j,
                            Level = z,
                        });
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V7[j][z]));
                    mParameterListView.AddRange(SettingBoxList[j].LevelList[z].ParameterDictionary.Values);
                }

            }

            // The malfunction matrix works on the same mVG instance and reports its changes
            // through Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Called only after every group has been filled, so the complete mParameterListView
            // reaches the base class together with the model's list and the change handler.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="win">Окно-владелец</param>
        /// <param name="document">Конфигурационный файл</param>
        /// <param name="protectionCode">Тип защиты</param>
        public Protection27AViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            // The stored 27A object from the file data is the source of CopyTo, and the new R27A
            // it fills becomes mVG. The stored object's own parameter list is passed beside mVG's
            // list to InitObject.
            var vgModel = mFileData.Protections.VR27A;
            mVG = vgModel.CopyTo(new R27A(mFileData));

            // mVG has to be assigned before this call, because InitObject reads it for every
            // parameter. CancelModel is called only after all parameter view models exist.
            InitObject(vgModel.ParameterList, mVG.ParameterList);
            CancelModel();

            // Both flags are false for 27A. The 59A and 59F windows pass mFileData.IsFabt1 as the
            // first flag.
            InitVtsBox(false, false);
            SetSupportedCulture();
        }

        #endregion Constructors

        #region Common voltage

        /// <summary>
        /// Recomputes the displayed real value of a V5 entry. The coefficient comes from
        /// GetSettingVoltageCoefficient for the entry's bus, given the current V14 source and V4
        /// mode at the same bus and level. The product is rounded to two decimals. For example, a
        /// value of 60 with coefficient 0.577 gives 34.62. The cast requires ValueObject to hold a
        /// double.
        /// </summary>
        private void UpdateV5(ParamViewModel item)
        {
            // The source and mode are read from mVG, not from the view models, so they reflect the
            // values already stored at this bus and level.
            var vSrc = mVG.V14[item.Bus][item.Level].Value;
            var vMode = mVG.V4[item.Bus][item.Level].Value;
            var settingVoltageCoefficient = GetSettingVoltageCoefficient(item.Bus, vSrc, vMode);
            item.RealValue = Math.Round((double) item.ValueObject * settingVoltageCoefficient, 2);
        }

        /// <summary>
        /// Only ValueObject changes are dispatched, using the parameter's FieldName. A V14 change
        /// rebuilds the choices of the matching V4. A V4 change rescales the matching V5. A V5
        /// change rescales itself. Any other name falls through with no local action.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel && e.PropertyName == "ValueObject")
            {
                switch (paramViewModel.Param.FieldName)
                {
                    case "V14":
                    {
                        // The sender's Bus and Level locate the V4 in the same bus and level. Only
                        // V14, V4 and V5 were given Bus and Level in InitObject, so only those
                        // names use them here. The cast requires ValueObject to hold a
                        // VoltageSourceEnum.
                        SetVoltageModeItemsSource(mVG, SettingBoxList[paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V4"], (VoltageSourceEnum) paramViewModel.ValueObject);
                        break;
                    }
                    case "V4":
                    {
                        // V5's real value depends on the V4 mode, so a mode change rescales the V5
                        // stored at the same bus and level.
                        UpdateV5(SettingBoxList[paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V5"]);
                        break;
                    }
                    case "V5":
                    {
                        // The sender itself is the V5 whose value changed, so it is rescaled
                        // directly.
                        UpdateV5(paramViewModel);
                        break;
                    }
                }
            }
            // Runs after the local handling for every event, whether or not a case matched.
            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion

        protected override void SetSupportedCulture()
        {
            // The window caption is taken from the localized 27A caption text.
            WindowText = mAppText.ProtectionCaption27AText;
        }
    }

    /// <summary>
    /// 59A - Максимальное направленное трехфазное напряжение обратной последовательности (59A) SLAVE5
    /// </summary>
    public class Protection59AViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Объект базы данных отображаемой защиты
        /// </summary>
        private readonly R59A mVG;

        /// <summary>
        /// Same layout as the 27A window: V0 on its own, V1 per level, and per bus V2 and V14 for
        /// activation and V4, V5 and V7 for settings. Every entry is collected into
        /// mParameterListView.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = [];
            ActivateBoxList = [];
            SettingBoxList = [];

            for (var j = 0; j < mVG.LevelCount; j++)
            {
                LevelList.Add(new LevelActivation(j, mAppText.ProtectionLevelText));
                LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[j]));
                mParameterListView.AddRange(LevelList[j].ParameterDictionary.Values);
            }

            for (var j = 0; j < mVG.BusCount; j++)
            {
                // One bus means no label. Otherwise buses are labelled B1, B2 and so on, from j +
                // 1.
                var busText = mVG.BusCount == 1
                    ? null
                    : $"B{j + 1}";
                var isEnabled = mVG.IsEnabledBus(j);

                ActivateBoxList.Add(new SettingBox(busText, j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));
                SettingBoxList.Add(new SettingBox(busText ?? "", j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));

                for (var z = 0; z < mVG.LevelCount; z++)
                {
                    ActivateBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V2[j][z]));
                    // As in the 27A window, Bus and Level let the handler reach the V4 and V5 of
                    // the same bus and level. The enabled state requires both voltage-transformer
                    // checks to pass for this bus.
                    ActivateBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V14[j][z])
                        {
                            Bus = j,
                            Level = z,
                            IsEnabled = mVG.IsEnabledLevelByBBVT(j) && mVG.IsEnabledLevelByCLVT(j),
                            ItemsSource = mAppText.CommonData.VoltageSourceItemsSource
                        });
                    mParameterListView.AddRange(ActivateBoxList[j].LevelList[z].ParameterDictionary.Values);

                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V4[j][z])
                        {
                            Bus = j,
                            Level = z
                        });
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V5[j][z])
                        {
                            Bus = j,
                            Level = z,
                        });
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V7[j][z]));
                    mParameterListView.AddRange(SettingBoxList[j].LevelList[z].ParameterDictionary.Values);
                }

            }

            // The malfunction matrix shares mVG and reports its changes through
            // Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Hands the finished list, the model's list and the change handler to the base class
            // once all groups exist.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);

        }

        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="win">Окно-владелец</param>
        /// <param name="document">Конфигурационный файл</param>
        /// <param name="protectionCode">Тип защиты</param>
        public Protection59AViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            // The stored 59A object from the file data fills a new R59A, which becomes the edited
            // mVG.
            var vgModel = mFileData.Protections.VR59A;
            mVG = vgModel.CopyTo(new R59A(mFileData));

            InitObject(vgModel.ParameterList, mVG.ParameterList);
            CancelModel();

            // The first flag depends on mFileData.IsFabt1, unlike the 27A window, where it is
            // always false.
            InitVtsBox(mFileData.IsFabt1, false);
            SetSupportedCulture();
        }

        #endregion Constructors

        #region Common voltage

        /// <summary>
        /// Same scaling as in the 27A window: the stored V5 value times the coefficient for this
        /// bus, source and mode, rounded to two decimals. For example, 100 with coefficient 1.2
        /// gives 120.
        /// </summary>
        private void UpdateV5(ParamViewModel item)
        {
            var vSrc = mVG.V14[item.Bus][item.Level].Value;
            var vMode = mVG.V4[item.Bus][item.Level].Value;
            var settingVoltageCoefficient = GetSettingVoltageCoefficient(item.Bus, vSrc, vMode);
            item.RealValue = Math.Round((double)item.ValueObject * settingVoltageCoefficient, 2);
        }

        /// <summary>
        /// Dispatches ValueObject changes of V14, V4 and V5 in the same way as the 27A window, then
        /// always calls the base handler.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel && e.PropertyName == "ValueObject")
            {
                switch (paramViewModel.Param.FieldName)
                {
                    case "V14":
                        {
                            // The new source value narrows the mode choices of the V4 at the same
                            // bus and level.
                            SetVoltageModeItemsSource(mVG, SettingBoxList[paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V4"], (VoltageSourceEnum)paramViewModel.ValueObject);
                            break;
                        }
                    case "V4":
                        {
                            // A mode change rescales the V5 stored at the same bus and level.
                            UpdateV5(SettingBoxList[paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V5"]);
                            break;
                        }
                    case "V5":
                        {
                            UpdateV5(paramViewModel);
                            break;
                        }
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion

        protected override void SetSupportedCulture()
        {
            // The window caption is the localized 59A caption text.
            WindowText = mAppText.ProtectionCaption59AText;
        }
    }

    /// <summary>
    /// 59F1/59F2 - Минимальное по фазному напряжению ввода и действующему напряжению линии (59F1/59F2) SLAVE5
    /// </summary>
    public class Protection59FViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Объект базы данных отображаемой защиты
        /// </summary>
        private readonly R59F mVG;

        /// <summary>
        /// Builds the same grouped layout as the other voltage windows. The general block here
        /// holds V11 next to V0, and each level's V1 row carries a tooltip.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            // V11 is added without any enabled-state rule and always sits in the general block.
            ParameterDictionary.Add(new ParamViewModel(mVG.V11));
            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = [];
            ActivateBoxList = [];
            SettingBoxList = [];

            for (var j = 0; j < mVG.LevelCount; j++)
            {
                LevelList.Add(new LevelActivation(j, mAppText.ProtectionLevelText));
                // Level 0 gets the 59F1 tooltip, and every other level gets the 59F2 tooltip. With
                // two levels, that gives one tooltip of each kind.
                LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[j])
                {
                    ToolTip = j == 0
                        ? mAppText.LevelActivation59F1ToolTipText
                        : mAppText.LevelActivation59F2ToolTipText
                });
                mParameterListView.AddRange(LevelList[j].ParameterDictionary.Values);
            }

            for (var j = 0; j < mVG.BusCount; j++)
            {
                var busText = mVG.BusCount == 1
                    ? null
                    : $"B{j + 1}";
                var isEnabled = mVG.IsEnabledBus(j);

                ActivateBoxList.Add(new SettingBox(busText, j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));
                SettingBoxList.Add(new SettingBox(busText ?? "", j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));

                for (var z = 0; z < mVG.LevelCount; z++)
                {
                    ActivateBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V2[j][z]));
                    // The V14 selector carries Bus and Level for the handler and is enabled only
                    // when both voltage-transformer checks pass for this bus.
                    ActivateBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V14[j][z])
                        {
                            Bus = j,
                            Level = z,
                            IsEnabled = mVG.IsEnabledLevelByBBVT(j) && mVG.IsEnabledLevelByCLVT(j),
                            ItemsSource = mAppText.CommonData.VoltageSourceItemsSource
                        });
                    mParameterListView.AddRange(ActivateBoxList[j].LevelList[z].ParameterDictionary.Values);

                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V4[j][z])
                        {
                            Bus = j,
                            Level = z
                        });
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V5[j][z])
                        {
                            Bus = j,
                            Level = z,
                        });
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V7[j][z]));
                    mParameterListView.AddRange(SettingBoxList[j].LevelList[z].ParameterDictionary.Values);
                }

            }

            // The malfunction matrix shares mVG and reports its changes through
            // Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Called last so the list handed to the base class includes the general block, the
            // level rows and every per-bus box.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="win">Окно-владелец</param>
        /// <param name="document">Конфигурационный файл</param>
        /// <param name="protectionCode">Тип защиты</param>
        public Protection59FViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            // The stored 59F object from the file data fills a new R59F, which becomes the edited
            // mVG.
            var vgModel = mFileData.Protections.VR59F;
            mVG = vgModel.CopyTo(new R59F(mFileData));

            InitObject(vgModel.ParameterList, mVG.ParameterList);
            CancelModel();

            // As in the 59A window, the first flag follows mFileData.IsFabt1.
            InitVtsBox(mFileData.IsFabt1, false);
            SetSupportedCulture();
        }

        #endregion Constructors

        #region Common voltage

        /// <summary>
        /// Rescales a V5 entry using the V14 source and V4 mode stored at its bus and level,
        /// rounding to two decimals. For example, 57.7 with coefficient 1 stays 57.7.
        /// </summary>
        private void UpdateV5(ParamViewModel item)
        {
            var vSrc = mVG.V14[item.Bus][item.Level].Value;
            var vMode = mVG.V4[item.Bus][item.Level].Value;
            var settingVoltageCoefficient = GetSettingVoltageCoefficient(item.Bus, vSrc, vMode);
            item.RealValue = Math.Round((double)item.ValueObject * settingVoltageCoefficient, 2);
        }

        /// <summary>
        /// Same dispatch as the other voltage windows: a V14 change updates the V4 choices, and a
        /// V4 or V5 change rescales V5. The base handler runs for every event.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel && e.PropertyName == "ValueObject")
            {
                switch (paramViewModel.Param.FieldName)
                {
                    case "V14":
                        {
                            SetVoltageModeItemsSource(mVG, SettingBoxList[paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V4"], (VoltageSourceEnum)paramViewModel.ValueObject);
                            break;
                        }
                    case "V4":
                        {
                            UpdateV5(SettingBoxList[paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V5"]);
                            break;
                        }
                    case "V5":
                        {
                            UpdateV5(paramViewModel);
                            break;
                        }
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion

        protected override void SetSupportedCulture()
        {
            // The window caption is the localized 59F caption text.
            WindowText = mAppText.ProtectionCaption59FText;
        }
    }

    /// <summary>
    /// 50A - Максимальная токовая земляная занщита, включаемая от пускового органа (50A) SLAVE3
    /// </summary>
    public class Protection50AViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Объект базы данных отображаемой защиты
        /// </summary>
        private readonly R50A mVG;

        /// <summary>
        /// The activation box holds only V2 here. The setting box holds V4, V5, V7, V14 and V16,
        /// and none of these entries carries Bus or Level. This class has no handler of its own for
        /// value changes, so no entry is rescaled or re-filtered when another one changes.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = [];
            ActivateBoxList = [];
            SettingBoxList = [];

            for (var j = 0; j < mVG.LevelCount; j++)
            {
                LevelList.Add(new LevelActivation(j, mAppText.ProtectionLevelText));
                LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[j]));
                mParameterListView.AddRange(LevelList[j].ParameterDictionary.Values);
            }

            for (var j = 0; j < mVG.BusCount; j++)
            {
                // One bus gets no label, and several buses are labelled B1, B2 and so on.
                var busText = mVG.BusCount == 1
                    ? null
                    : $"B{j + 1}";
                var isEnabled = mVG.IsEnabledBus(j);

                ActivateBoxList.Add(new SettingBox(busText, j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));
                SettingBoxList.Add(new SettingBox(busText ?? "", j, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));

                for (var z = 0; z < mVG.LevelCount; z++)
                {
                    ActivateBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V2[j][z]));
                    mParameterListView.AddRange(ActivateBoxList[j].LevelList[z].ParameterDictionary.Values);

                    // The V4 choices are cut to the first two entries of
                    // CurveMalfunctionItemsSource. If that list held fewer than two entries, Take
                    // would return all of them.
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V4[j][z])
                        {
                            ItemsSource = AppText.CommonData.CurveMalfunctionItemsSource.Take(2).ToList(),
                        });

                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V5[j][z]));
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V7[j][z]));
                    // Here V14 sits in the setting box as a plain entry, with no item source or
                    // enabled rule, unlike the source selector in the voltage windows.
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V14[j][z]));
                    SettingBoxList[j].LevelList[z].ParameterDictionary
                        .Add(new ParamViewModel(mVG.V16[j][z]));
                    mParameterListView.AddRange(SettingBoxList[j].LevelList[z].ParameterDictionary.Values);
                }
            }

            // The malfunction matrix shares mVG and reports its changes through
            // Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Passes the inherited ParameterList_PropertyChanged, since this class does not
            // override it.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="win">Окно-владелец</param>
        /// <param name="document">Конфигурационный файл</param>
        /// <param name="protectionCode">Тип защиты</param>
        public Protection50AViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            // The stored 50A object from the file data fills a new R50A, which becomes the edited
            // mVG.
            var vgModel = mFileData.Protections.VR50A;
            mVG = vgModel.CopyTo(new R50A(mFileData));

            InitObject(vgModel.ParameterList, mVG.ParameterList);
            // No InitVtsBox call is made for this window, unlike the three voltage windows.
            CancelModel();
            SetSupportedCulture();
        }

        #endregion Constructors

        protected override void SetSupportedCulture()
        {
            // The window caption is the localized 50A caption text.
            WindowText = mAppText.ProtectionCaption50AText;
        }
    }
}
