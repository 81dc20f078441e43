/*
 * Builds a protection settings page by turning each configured protection item into a child view
 * model paired with its editor control, then grouping the resulting tabs into three lists by
 * automatic type. The parent subscribes to every child's PropertyChanged event. It passes the
 * reporting child's validity to SetValid, and it tracks which children report unsaved changes in a
 * set keyed by protection code. IsChanged is true while that set is non-empty. Saving hands off to
 * the first child, in construction order, whose code is in the set, and otherwise falls back to
 * the base implementation.
 */
using VALMELIX.Configuration;
using VALMELIX.Controls.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Protection.Fabt;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace VALMELIX.ViewModels
{
    public class ProtectionSettingsFabtViewModel : ButtonPanelViewModel
    {
        //------------------------  PUBLIC PROPERTIES  -- START -------------------------//
        public int ProtectionFabtIndex { get; set; }
        /// <summary>
        /// Holds the tabs whose item has the Fabt automatic type, in the order the items appear in
        /// the document's protection list.
        /// </summary>
        public List<ProtectionTabItem> ProtectionFabtList { get; set; } = new List<ProtectionTabItem>();

        public int ProtectionRnmIndex { get; set; }
        public List<ProtectionTabItem> ProtectionRnmList { get; set; } = new List<ProtectionTabItem>();

        public int ProtectionAbtIndex { get; set; }
        public List<ProtectionTabItem> ProtectionAbtList { get; set; } = new List<ProtectionTabItem>();
        //------------------------  PUBLIC PROPERTIES  --  END  -------------------------//


        //------------------------     PRIVATE FIELDS  -- START ----------------------------//
        private readonly List<ButtonPanelViewModel> mTabItems = new List<ButtonPanelViewModel>();
        /// <summary>
        /// Holds the protection codes, as strings, of children that last reported IsChanged as
        /// true. Because it is a set, repeated true notifications from one child count once, and
        /// removing a code that is absent does nothing.
        /// </summary>
        private readonly HashSet<string> mPropertiesWithIsChange = new HashSet<string>();

        public override bool IsChanged
        {
            // Computed from the tracking set, so it changes only when a child raises IsChanged.
            get => mPropertiesWithIsChange.Count > 0;
        }
        //------------------------     PRIVATE FIELDS  --  END  ----------------------------//


        //-----------------------     PUBLIC CONSTRUCTOR  -- START ---------------------------//
        public ProtectionSettingsFabtViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            // Document item order fixes the tab order within each list and the order of mTabItems,
            // which SaveFixChange walks to pick the child to save.
            foreach (var item in mDocument.FileData.Protections.ItemList)
            {
                ButtonPanelViewModel controlModel = null;
                UserControl control = null;

                _ = item.ANSI;

                // A code with no case here leaves both locals null, so that item gets no tab and
                // is never tracked for changes or saving.
                switch (item.ProtectionCode)
                {
                    //------------------------  FABT  -- START ------------------------//
                    case ProtectionEnum.P50F:
                        // Each child receives its protection code, which the parent later reads
                        // back through ProtectionCode to key change tracking and to match children
                        // during save.
                        controlModel = new Protection50FViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection50FControl();
                        break;
                    case ProtectionEnum.PPDRF:
                        controlModel = new ProtectionPDRFViewModel(mWindow, document, item.ProtectionCode);
                        control = new ProtectionPDRFControl();
                        break;
                    case ProtectionEnum.P37F:
                        controlModel = new Protection37FViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection37FControl();
                        break;
                    case ProtectionEnum.PSCBF:
                        controlModel = new ProtectionSCBFViewModel(mWindow, document, item.ProtectionCode);
                        control = new ProtectionSCBFControl();
                        break;
                    case ProtectionEnum.P27F:
                        controlModel = new Protection27FViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection27FControl();
                        break;
                    case ProtectionEnum.P59F:
                        controlModel = new Protection59FViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59FControl();
                        break;
                    case ProtectionEnum.PFiF:
                        controlModel = new ProtectionFiFViewModel(mWindow, document, item.ProtectionCode);
                        control = new ProtectionFiFControl();
                        break;
                    case ProtectionEnum.P59NF:
                        controlModel = new Protection59NFViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59NFControl();
                        break;
                    case ProtectionEnum.P47F:
                        controlModel = new Protection47FViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection47FControl();
                        break;
                    case ProtectionEnum.P81LF:
                        controlModel = new Protection81LFViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection81LFControl();
                        break;
                    case ProtectionEnum.P25F:
                        controlModel = new Protection25FViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection25FControl();
                        break;
                    //------------------------   FABT  --  END  ------------------------//

                    //------------------------   RNM   -- START ------------------------//
                    case ProtectionEnum.P59V:
                        controlModel = new Protection59VViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59VControl();
                        break;
                    case ProtectionEnum.P59NV:
                        controlModel = new Protection59NVViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59NVControl();
                        break;
                    //------------------------   RNM   --  END  ------------------------//

                    //------------------------   ABN   -- START ------------------------//
                    case ProtectionEnum.P50A:
                        controlModel = new Protection50AViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection50AControl();
                        break;
                    case ProtectionEnum.P27A:
                        controlModel = new Protection27AViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection27AControl();
                        break;
                    case ProtectionEnum.P59A:
                        controlModel = new Protection59AViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59AControl();
                        break;
                    case ProtectionEnum.P59NA:
                        controlModel = new Protection59NAViewModel(mWindow, document, item.ProtectionCode);
                        control = new Protection59NAControl();
                        break;
                        //------------------------   ABN   --  END  ------------------------//
                }

                // Both the view model and its control must exist. Only codes handled above reach
                // this point.
                if (controlModel != null && control != null)
                {
                    // The subscription is made after the child is constructed, so any
                    // notifications the child raises inside its own constructor are not seen by
                    // the parent.
                    controlModel.PropertyChanged += ProtectionControlModel_PropertyChanged;
                    // Binds the editor control to its child view model so the control edits that
                    // protection's settings.
                    control.DataContext = controlModel;

                    ProtectionTabItem tabItem = new ProtectionTabItem()
                    {
                        Header = item.Header,
                        Control = control,
                    };

                    // An AutomaticType outside these three cases adds the tab to no list, so it is
                    // never shown. The child is still subscribed and added to mTabItems below, so
                    // it can still set IsChanged and be saved.
                    switch (item.AutomaticType)
                    {
                        case AutomaticTypeEnum.Fabt:
                            ProtectionFabtList.Add(tabItem);
                            break;
                        case AutomaticTypeEnum.Rnm:
                            ProtectionRnmList.Add(tabItem);
                            break;
                        case AutomaticTypeEnum.Abt:
                            ProtectionAbtList.Add(tabItem);
                            break;
                    }

                    // Every child built here is kept in this list, whether or not its tab landed
                    // in a list, for use by SaveFixChange.
                    mTabItems.Add(controlModel);
                }
            }

            // Runs once, after all children and tabs have been built.
            SetSupportedCulture();
        }
        //-----------------------     PUBLIC CONSTRUCTOR   --  END  ---------------------------//


        //-----------------------     PRIVATE METHODS   -- START ---------------------------//
        //----------------  Set is vaild  -- START --------------//
        private void ProtectionControlModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications from senders that are not ButtonPanelViewModel are ignored.
            if (sender is ButtonPanelViewModel modelSender)
            {
                if (e.PropertyName == "IsValid")
                {
                    // Each call passes only the reporting child's IsValid. When several children
                    // report, each call carries only that one child's value.
                    SetValid(modelSender.IsValid, this, null);
                }
                else if (e.PropertyName == "IsChanged")
                {
                    if (modelSender.IsChanged)
                    {
                        // The key is the code's string form. Two children with the same code share
                        // one key, so if both are changed and one then reports unchanged, the
                        // entry is removed and the other's pending change is no longer counted.
                        mPropertiesWithIsChange.Add(modelSender.ProtectionCode.ToString());
                    }
                    else
                    {
                        mPropertiesWithIsChange.Remove(modelSender.ProtectionCode.ToString());
                    }
                }
            }
        }
        //----------------  Set is valid  --  END  --------------//
        //-----------------------     PRIVATE METHODS    --  END  ---------------------------//

        //-----------------------     OVERRIDE METHODS    -- START ---------------------------//
        public override MessageBoxResult SaveFixChange(bool isCloseWindow = false)
        {
            foreach (var tabItem in mTabItems)
            {
                // Only the first changed child in mTabItems order is saved, and its result is
                // returned at once. For example, if P50F and P27A both have changes and P50F came
                // first in the item list, only P50F's SaveFixChange runs. P27A stays in the set,
                // so IsChanged remains true afterwards.
                if (mPropertiesWithIsChange.Contains(tabItem.ProtectionCode.ToString()))
                {
                    return tabItem.SaveFixChange(isCloseWindow);
                }
            }

            // Reached when no child's code is in the set, including when there are no children at
            // all.
            return base.SaveFixChange(isCloseWindow);
        }
        //-----------------------     OVERRIDE METHODS   --  END  ---------------------------//
    }
}
