/*
 * Gathers the protections of the document's protection list into tabs. For each recognised
 * protection code, the constructor creates a matching settings view model and user control, binds
 * them through DataContext, and records the pair as a ProtectionTabItem. It listens to every tab's
 * PropertyChanged, passing validity to the base class and keeping a set of protection codes whose
 * tabs report unsaved changes. IsChanged is true while that set is non-empty, and SaveFixChange
 * uses the set to hand saving to the first changed tab in tab order.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Controls.Protection;
using VALMELIX.Controls.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Protection;
using VALMELIX.ViewModels.Protection.Rpa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    public class ProtectionSettingsRpaViewModel : ButtonPanelViewModel
    {
        /// <summary>
        /// Bound tab list. Entries are added in the same order as ItemList, and items with
        /// unrecognised codes are skipped.
        /// </summary>
        public List<ProtectionTabItem> ProtectionList { get; set; } = new List<ProtectionTabItem>();
        /// <summary>
        /// View models of the tabs, kept in the same order as ProtectionList, so SaveFixChange
        /// checks tabs in display order.
        /// </summary>
        private readonly List<ButtonPanelViewModel> mTabItems = new List<ButtonPanelViewModel>();

        #region Проверка на изменение

        /// <summary>
        /// Holds the ProtectionCode strings of tabs that currently report IsChanged; each code is
        /// one key, so the set never holds duplicates.
        /// </summary>
        private readonly HashSet<string> mPropertiesWithIsChange = new HashSet<string>();
        public override bool IsChanged
        {
            get
            {
                return mPropertiesWithIsChange.Count > 0;
            }
        }
        #endregion
        public ProtectionSettingsRpaViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            foreach (VariableGroup item in mDocument.FileData.Protections.ItemList)
            {
                ButtonPanelViewModel optionItem = null;
                UserControl control = null;
                // The tab header is the item's ANSI value, used as it stands.
                string header = item.ANSI;
                // Each case pairs a view model with its own control and passes the item's code on;
                // a code not listed here leaves both null.
                switch (item.ProtectionCode)
                {
                    case ProtectionEnum.P50:
                        optionItem = new Protection50ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection50Control();
                        break;
                    case ProtectionEnum.P50N:
                        optionItem = new Protection50NViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection50NControl();
                        break;
                    case ProtectionEnum.P50BF:
                        optionItem = new Protection50BFViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection50BFControl();
                        break;
                    case ProtectionEnum.P46:
                        optionItem = new Protection46ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection46Control();
                        break;
                    case ProtectionEnum.P67:
                        optionItem = new Protection67ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection67Control();
                        break;
                    case ProtectionEnum.P67N:
                        optionItem = new Protection67NViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection67NControl();
                        break;
                    case ProtectionEnum.P37:
                        optionItem = new Protection37ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection37Control();
                        break;
                    case ProtectionEnum.P48_51LR:
                        optionItem = new Protection48_51LRViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection48_51LRControl();
                        break;
                    case ProtectionEnum.P40:
                        optionItem = new Protection40ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection40Control();
                        break;
                    case ProtectionEnum.P21:
                        optionItem = new Protection21ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection21Control();
                        break;
                    case ProtectionEnum.P27R:
                        optionItem = new Protection27RViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection27RControl();
                        break;
                    case ProtectionEnum.P27:
                        optionItem = new Protection27ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection27Control();
                        break;
                    case ProtectionEnum.P59:
                        optionItem = new Protection59ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59Control();
                        break;
                    case ProtectionEnum.P59N:
                        optionItem = new Protection59NViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59NControl();
                        break;
                    case ProtectionEnum.P32P:
                        optionItem = new Protection32PViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection32PControl();
                        break;
                    case ProtectionEnum.P32Q:
                        optionItem = new Protection32QViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection32QControl();
                        break;
                    case ProtectionEnum.P47:
                        optionItem = new Protection47ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection47Control();
                        break;
                    case ProtectionEnum.P79:
                        optionItem = new Protection79ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection79Control();
                        break;
                    case ProtectionEnum.P81H:
                        optionItem = new Protection81HViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection81HControl();
                        break;
                    case ProtectionEnum.P81L:
                        optionItem = new Protection81LViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection81LControl();
                        break;
                    case ProtectionEnum.P25:
                        optionItem = new Protection25ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection25Control();
                        break;
                    case ProtectionEnum.P87T:
                        optionItem = new Protection87TViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection87TControl();
                        break;
                    case ProtectionEnum.P87M:
                        optionItem = new Protection87MViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection87MControl();
                        break;
                    case ProtectionEnum.P21FL:
                        optionItem = new Protection21FLViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection21FLControl();
                        break;
                    case ProtectionEnum.P49:
                        optionItem = new Protection49ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection49Control();
                        break;
                    case ProtectionEnum.P66:
                        optionItem = new Protection66ViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection66Control();
                        break;
                }
                // Items with no matching case get no tab and are not tracked for validity or
                // changes.
                if (optionItem != null && control != null)
                {
                    // This subscription is what feeds IsValid and IsChanged of this window;
                    // without it, a tab's edits would never count here.
                    optionItem.PropertyChanged += ProtectionControlModel_PropertyChanged;

                    // The control binds to the view model through DataContext; the tab item only
                    // carries the header and the control.
                    control.DataContext = optionItem;
                    ProtectionList.Add(new ProtectionTabItem { Header = header, Control = control });
                    mTabItems.Add(optionItem);
                }
            }
            SetSupportedCulture();
        }

        /// <summary>
        /// Only ButtonPanelViewModel senders are handled. The names compared are those of this
        /// class's IsValid and IsChanged, which equal the names the tabs raise because they share
        /// the base type.
        /// </summary>
        private void ProtectionControlModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ButtonPanelViewModel model)
            {
                if (e.PropertyName == nameof(IsValid))
                {
                    SetValid(model.IsValid, this, null);
                }
                else if (e.PropertyName == nameof(IsChanged))
                {
                    // A tab reporting changes adds its code, and a tab reporting none removes it;
                    // removing an absent code does nothing. Example: P50 and P67 both changed
                    // gives two codes; if P50 goes back to unchanged, one code is left, so
                    // IsChanged stays true.
                    if (model.IsChanged)
                    {
                        mPropertiesWithIsChange.Add(model.ProtectionCode.ToString());
                    }
                    else
                    {
                        mPropertiesWithIsChange.Remove(model.ProtectionCode.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Sets the window caption after the base class has applied its own culture texts.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.ProtectionCaptionText;
        }

        /// <summary>
        /// Walks the tabs in display order and returns the result of the first tab whose code is in
        /// the changed set, without looking at later tabs. When no tab is changed, the base
        /// implementation handles the call.
        /// </summary>
        public override MessageBoxResult SaveFixChange(bool isCloseWindow = false)
        {
            foreach (ButtonPanelViewModel model in mTabItems)
            {
                if (mPropertiesWithIsChange.Contains(model.ProtectionCode.ToString()))
                {
                    return model.SaveFixChange(isCloseWindow);
                }
            }
            return base.SaveFixChange(isCloseWindow);
        }
    }
    /// <summary>
    /// Pairs a tab header with the control shown in that tab, for binding to a tab view.
    /// </summary>
    public class ProtectionTabItem
    {
        public string Header { get; set; }
        public UserControl Control { get; set; }
    }
}
