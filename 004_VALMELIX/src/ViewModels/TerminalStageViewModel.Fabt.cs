/*
 * Builds the protections window for an automation terminal. Each available protection group in the
 * file gets a view model and a matching panel, chosen by its protection code and wrapped in a tab
 * item. Every tab goes into the flat TabItems list and, through the group's AutomaticType, into
 * one of three group containers. Only containers that received tabs are published in
 * AutomaticTypeTabItems, and the selected tab index picks the current view model from that list. A
 * container's IsActive is the OR of its children's, computed once after building and again
 * whenever a child raises OnUpdateIsAction.
 */
using System.Collections.Generic;
using System.Linq;
using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.ViewModels.Commands;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels
{
    public class ProtectionsFabtViewModel : ButtonPanelTabViewModel
    {
        /// <summary>
        /// TabIndex indexes the list of non-empty groups, not a fixed order: with no FABT tabs,
        /// index 0 is the ABT group. The list must hold at least one group when this is read.
        /// </summary>
        public override ButtonPanelViewModel CurrentViewModel { get { return AutomaticTypeTabItems[TabIndex].CurrentViewModel; } }

        /// <summary>
        /// Public list of the top-level group tabs, filled only at the end of the constructor.
        /// </summary>
        public List<TabItemViewModel> AutomaticTypeTabItems { get; } = new List<TabItemViewModel>();
        /// <summary>
        /// These lists gather the tabs of each group; their counts later decide which groups are
        /// published.
        /// </summary>
        private List<TabItemViewModel> mFabtTabItems = new List<TabItemViewModel>();
        private List<TabItemViewModel> mAbtTabItems = new List<TabItemViewModel>();
        private List<TabItemViewModel> mRnmTabItems = new List<TabItemViewModel>();


        public ProtectionsFabtViewModel(System.Windows.Window win, ConfigurationFileViewModel document)
            : base(win, document)
        {
            #region Створюємо контейнери для відповідних груп
            // The containers take these lists as ChildrenList and are built even if a group ends
            // up empty, because UpdateIsAction is run on all three at the end.
            TabItemViewModel fabtTabitem = new TabItemViewModel(AppText.ApplicationTypeFabtText) { ChildrenList = mFabtTabItems };
            TabItemViewModel abtTabitem = new TabItemViewModel(AppText.AbtText) { ChildrenList = mAbtTabItems };
            TabItemViewModel rnmTabitem = new TabItemViewModel(AppText.RnmText) { ChildrenList = mRnmTabItems };
            #endregion

            // Groups are visited in the file's order, which becomes the order of TabItems and of
            // each group's children.
            foreach (var protectionGroup in mDocument.FileData.Protections.ItemList)
            {
                #region ProtectionBaseViewModel та відповідна панель керування
                Protection.ProtectionBaseViewModel vm = null;
                System.Windows.Controls.UserControl panelControl = null;
                // A group whose IsAvailable is not true gets no tab at all.
                if (protectionGroup.IsAvailable == true)
                {
                    // Each case creates both the view model and its panel, so the two always
                    // match; a code with no case leaves both null and the group is skipped. The
                    // regions below follow the three groups, but the container a tab lands in is
                    // decided later by AutomaticType, not by the case it matched.
                    switch (protectionGroup.ProtectionCode)
                    {
                        #region ФАБТ
                        case ProtectionEnum.P50F:
                            vm = new Protection.Fabt.Protection50FViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection50FControl();
                            break;
                        case ProtectionEnum.PPDRF:
                            vm = new Protection.Fabt.ProtectionPDRFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.ProtectionPDRFControl();
                            break;
                        case ProtectionEnum.PPDRSF:
                            vm = new Protection.Fabt.ProtectionPDRSFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.ProtectionPDRSFControl();
                            break;
                        case ProtectionEnum.P37F:
                            vm = new Protection.Fabt.Protection37FViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection37FControl();
                            break; 
                        case ProtectionEnum.PSCBF:
                            vm = new Protection.Fabt.ProtectionSCBFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.ProtectionSCBFControl();
                            break;
                        case ProtectionEnum.P27F:
                            vm = new Protection.Fabt.Protection27FViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection27FControl();
                            break;
                        case ProtectionEnum.P59F:
                            vm = new Protection.Fabt.Protection59FViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection59FControl();
                            break;
                        case ProtectionEnum.PFiF:
                            vm = new Protection.Fabt.ProtectionFiFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.ProtectionFiFControl();
                            break;
                        case ProtectionEnum.P59NF:
                            vm = new Protection.Fabt.Protection59NFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection59NFControl();
                            break;
                        case ProtectionEnum.P47F:
                            vm = new Protection.Fabt.Protection47FViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection47FControl();
                            break;
                        case ProtectionEnum.P81LF:
                            vm = new Protection.Fabt.Protection81LFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection81LFControl();
                            break;
                        case ProtectionEnum.P25F:
                            vm = new Protection.Fabt.Protection25FViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection25FControl();
                            break;
                        case ProtectionEnum.P32QF:
                            vm = new Protection.Fabt.Protection32QFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection32QFControl();
                            break;
                        #endregion

                        #region АБТ
                        case ProtectionEnum.P50NF:
                            vm = new Protection.Fabt.Protection50NFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection50NFControl();
                            break;
                        case ProtectionEnum.P67NF:
                            vm = new Protection.Fabt.Protection67NFViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection67NFControl();
                            break;
                        case ProtectionEnum.P59V:
                            vm = new Protection.Fabt.Protection59VViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection59VControl();
                            break;
                        case ProtectionEnum.P59NV:
                            vm = new Protection.Fabt.Protection59NVViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection59NVControl();
                            break;
                        case ProtectionEnum.P25V:
                            vm = new Protection.Fabt.Protection25VViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection25VControl();
                            break;
                        case ProtectionEnum.P50V:
                            vm = new Protection.Fabt.Protection50VViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection50VControl();
                            break;
                        #endregion

                        #region РНМ
                        case ProtectionEnum.P25A:
                            vm = new Protection.Fabt.Protection25AViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection25AControl();
                            break;
                        case ProtectionEnum.P50A:
                            vm = new Protection.Fabt.Protection50AViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection50AControl();
                            break;
                        case ProtectionEnum.P27A:
                            vm = new Protection.Fabt.Protection27AViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection27AControl();
                            break;
                        case ProtectionEnum.P59A:
                            vm = new Protection.Fabt.Protection59AViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection59AControl();
                            break;
                        case ProtectionEnum.P59NA:
                            vm = new Protection.Fabt.Protection59NAViewModel(mWindow, document, protectionGroup.ProtectionCode);
                            panelControl = new Controls.Protection.Fabt.Protection59NAControl();
                            break;
                            #endregion
                    }
                    #endregion

                    // The check only fails for codes that reach no case, because each case sets
                    // both values.
                    if (vm != null && panelControl != null)
                    {
                        #region protectionGroup.AutomaticType: Относимо захист до відповідного списку
                        // The tab ties the panel, the view model and the group together, with the
                        // group's Header as its title.
                        TabItemProtectionViewModel tabitem = new TabItemProtectionViewModel(panelControl, vm, protectionGroup, protectionGroup.Header, false);
                        // Lets a change in this tab's IsActive be recomputed into its parent
                        // container through OnUpdateIsAction.
                        tabitem.OnUpdateIsAction += OnUpdateIsAction;
                        // An AutomaticType outside these three cases gives the tab no parent and
                        // no group list, though it is still added to TabItems below.
                        switch (protectionGroup.AutomaticType)
                        {
                            case AutomaticTypeEnum.Fabt:
                                mFabtTabItems.Add(tabitem);
                                tabitem.Parent = fabtTabitem;
                                break;
                            case AutomaticTypeEnum.Abt:
                                mAbtTabItems.Add(tabitem);
                                tabitem.Parent = abtTabitem;
                                break;
                            case AutomaticTypeEnum.Rnm:
                                mRnmTabItems.Add(tabitem);
                                tabitem.Parent = rnmTabitem;
                                break;
                        }
                        // Gives the view model a reference to the tab that hosts it.
                        vm.TabItem = tabitem;
                        // TabItems holds every tab from every group in one flat list, while
                        // AutomaticTypeTabItems holds only the group containers.
                        TabItems.Add(tabitem);
                        #endregion
                    }
                }
            }
            // Containers are published in the fixed order FABT, ABT, RNM and only when non-empty;
            // e.g. tabs only in ABT and RNM give a two-entry list where index 0 is ABT.
            if(mFabtTabItems.Count > 0)
                AutomaticTypeTabItems.Add(fabtTabitem);
            if (mAbtTabItems.Count > 0)
                AutomaticTypeTabItems.Add(abtTabitem);
            if (mRnmTabItems.Count > 0)
                AutomaticTypeTabItems.Add(rnmTabitem);

            // Sets each container's first IsActive from its children before any change event, so
            // an empty container comes out false.
            UpdateIsAction(fabtTabitem);
            UpdateIsAction(abtTabitem);
            UpdateIsAction(rnmTabitem);

            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.ProtectionCaptionText;
        }

        /// <summary>
        /// Receives the child tab whose state changed and recomputes only that child's parent
        /// container.
        /// </summary>
        private void OnUpdateIsAction(TabItemViewModel item)
        {
            UpdateIsAction(item.Parent);
        }

        private void UpdateIsAction(TabItemViewModel item)
        {
            // Folds the children with OR starting from false: children [false, true, false] give
            // true, and no children give false. Every child is visited, since the
            // non-short-circuit | is used on the accumulator.
            item.IsActive = item.ChildrenList.Aggregate(false, (accumulate, tabitem) => accumulate | tabitem.IsActive);
        }
    }
}
