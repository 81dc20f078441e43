/*
 * Draws a polar phasor chart of a configuration file's analog input and calculated signals, with
 * context menus that choose which vectors are drawn, which vector is the angle reference, and each
 * line's colour and dash style. The constructor fills VectorSignalDictionary from the enabled
 * transformers and schemes of each bus section. It then either re-applies the saved VectorSettings
 * or marks the default signals as displayed. UpdateValues writes rounded magnitudes and angles
 * into the shared signal objects and raises Model, and every read of Model rebuilds a fresh
 * PlotModel from the signals that are both visible and displayed. Menu and legend handlers change
 * those same signals, copy the displayed ones into VectorSettings through SaveSettings, and raise
 * Model so the chart is redrawn; mDontAngle keeps the angle-reference handler from re-entering
 * itself.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LineSeries = OxyPlot.Series.LineSeries;

namespace VALMELIX.ViewModels.VectorDiagram
{
    /// <summary>
    /// Holds the signal table, the chart settings and all menu and legend view models for one
    /// vector diagram; the base class is constructed with null.
    /// </summary>
    public class VectorDiagramItemViewModel : ApplicationViewModelBase
    {
        /// <summary>
        /// Read in UpdateValues, which fetches each signal's magnitude and angle through its GetAI
        /// and GetAE methods.
        /// </summary>
        private readonly ConfigurationFileViewModel mDocument;

        /// <summary>
        /// Supplies the bus count, the bus section settings, the device flags and the analog item
        /// tables that CreateVectorSignalDictionary and AddVector consult.
        /// </summary>
        private readonly FileData mFileData;

        /// <summary>
        /// Only the keys are read: they name the signals displayed on first use, when no saved
        /// selection exists.
        /// </summary>
        private readonly Dictionary<string, VectorDefaultViewModel> mSignalsDefault;

        /// <summary>
        /// Together with the device flags, decides whether any impedance vectors are built.
        /// </summary>
        private readonly bool mIsResistanceVisible;

        /// <summary>
        /// Additionally gates the ZAB, ZBC and ZCA impedance vectors on the CL side; Z1 on the CL
        /// side needs only mIsResistanceVisible.
        /// </summary>
        private readonly bool mIsResistanceClPhaseVisible;

        /// <summary>
        /// True while GetMenuItems rebuilds the menus and while AngleItem_PropertyChanged unchecks
        /// sibling items, so the IsChecked notifications those steps cause return at once instead
        /// of re-entering the reference logic.
        /// </summary>
        private bool mDontAngle;

        /// <summary>
        /// Null until MenuItems is first read, which builds it through GetMenuItems.
        /// </summary>
        private List<ContextMenuItemViewModel> mListContextMenu;

        /// <summary>
        /// Checkable item placed first in the channels submenu; its handler unchecks it again after
        /// use, so each click behaves as a one-shot command.
        /// </summary>
        private readonly ContextMenuItemViewModel mItemViewResetAll;

        private readonly ContextMenuItemViewModel mItemViewChannels;

        /// <summary>
        /// Submenu with one checkable item per visible signal, kept to at most one checked item
        /// that marks the angle reference.
        /// </summary>
        private readonly ContextMenuItemViewModel mItemViewAngles;

        private readonly ContextMenuItemViewModel mItemViewOnlyDirection;

        private readonly ContextMenuItemViewModel mItemViewVectorLabelsVisible;

        /// <summary>
        /// Colour submenu for the selected legend entry; its DashMenuItemsList receives the same
        /// instances as ColorMenuItems in SetContextMenu.
        /// </summary>
        private readonly ContextMenuItemViewModel mItemViewColor;

        /// <summary>
        /// Line style submenu for the selected legend entry; its DashMenuItemsList receives the
        /// same instances as DashMenuItems.
        /// </summary>
        private readonly ContextMenuItemViewModel mTypeLine;

        /// <summary>
        /// Settings object passed in by the caller and changed in place: the direction flag, the
        /// label flag, the reference and the displayed signals are written back into it.
        /// </summary>
        private readonly VectorSettings mVectorSettings;

        /// <summary>
        /// Signal whose angle ProcessSection subtracts from every vector's angle, so this vector is
        /// drawn at 0°; a null reference is treated as angle 0.
        /// </summary>
        public VectorSignal ChartReference;

        /// <summary>
        /// When true, ProcessSection draws every vector at length 0.95 and ignores the magnitudes.
        /// </summary>
        private bool mDirectionOnly;

        private bool mVectorLabelsVisible;

        private List<ContextMenuItemViewModel> mContextMenuListViewItem;

        private ObservableCollection<ToolChartLegendItemViewModel> mLegendListViewItems;

        /// <summary>
        /// Replaced on every GetModel call; ProcessSection adds its series to whatever model this
        /// holds at that moment.
        /// </summary>
        private PlotModel mModel;

        private ToolChartLegendItemViewModel mSelectedToolChartLegend;

        /// <summary>
        /// In CreateVectorSignalDictionary orange, green and red mark the A, B and C quantities,
        /// and blue marks 3I0, IN, I1, I2, 3U0, U1, U2 and most impedance vectors.
        /// </summary>
        public static OxyColor LineColorOrange = OxyColor.Parse("#FFA500");

        public static OxyColor LineColorGreen = OxyColor.Parse("#00C600");

        public static OxyColor LineColorRed = OxyColor.Parse("#F8150A");

        public static OxyColor LineColorBlue = OxyColor.Parse("#00008B");

        /// <summary>
        /// When true, ProcessSection places each vector's line legend at the end of its line.
        /// </summary>
        public bool VectorLabelsVisible
        {
            get => this.mVectorLabelsVisible;
            set => this.Set(ref this.mVectorLabelsVisible, value, "VectorLabelsVisible");
        }

        /// <summary>
        /// One item per line style, in enum order; the same list is also handed to each newly
        /// created legend item.
        /// </summary>
        public List<DashMenuItemViewModel> DashMenuItems
        {
            get => this.mDashMenuItems;
            set => this.Set(ref this.mDashMenuItems, value, nameof(DashMenuItems));
        }

        /// <summary>
        /// One item per LegendColorsList entry, with Index equal to the position of its colour in
        /// that list.
        /// </summary>
        public List<DashMenuItemViewModel> ColorMenuItems
        {
            get => this.mColorMenuItems;
            set => this.Set(ref this.mColorMenuItems, value, nameof(ColorMenuItems));
        }

        public List<ContextMenuItemViewModel> ContextMenuListViewItem
        {
            get => this.mContextMenuListViewItem;
            set => this.Set(ref this.mContextMenuListViewItem, value, nameof(ContextMenuListViewItem));
        }

        public ObservableCollection<ToolChartLegendItemViewModel> LegendListViewItems
        {
            get => this.mLegendListViewItems;
            set => this.Set(ref this.mLegendListViewItems, value, nameof(LegendListViewItems));
        }

        /// <summary>
        /// Every read builds a new PlotModel and also updates LegendListViewItems, so raising
        /// "Model" is how every redraw in this class happens.
        /// </summary>
        public PlotModel Model => this.GetModel();

        /// <summary>
        /// Built on the first read only; later reads return the same list instance.
        /// </summary>
        public IEnumerable<ContextMenuItemViewModel> MenuItems
        {
            get
            {
                if (this.mListContextMenu == null)
                {
                    this.GetMenuItems();
                }
                return this.mListContextMenu;
            }
        }

        /// <summary>
        /// Copied from the file data in the constructor; it bounds the per-bus loop in
        /// CreateVectorSignalDictionary.
        /// </summary>
        public int BusCount { get; }

        /// <summary>
        /// Setting a new legend entry makes the colour and line style submenus show that entry's
        /// current colour and style.
        /// </summary>
        public ToolChartLegendItemViewModel SelectedToolChartLegend
        {
            get => this.mSelectedToolChartLegend;
            set
            {
                if (this.mSelectedToolChartLegend == value)
                {
                    return;
                }
                // The field is assigned before any check is changed, because the IsChecked changes
                // below fire the colour and line style handlers, which act on
                // SelectedToolChartLegend.
                this.mSelectedToolChartLegend = value;
                if (this.mSelectedToolChartLegend != null)
                {
                    // Gives every colour swatch the entry's dash pattern, so the swatches preview
                    // the current line style, and clears the old check.
                    foreach (var item2 in this.mItemViewColor.DashMenuItemsList)
                    {
                        item2.DashArray = this.SelectedToolChartLegend.StrokeDashArray;
                        item2.IsChecked = false;
                    }
                    // Checks the swatch whose colour equals the entry's colour; if the entry's
                    // colour is not in the palette, no swatch stays checked.
                    var item = this.mItemViewColor.DashMenuItemsList.FirstOrDefault(g => g.StrokeColor == this.mSelectedToolChartLegend.StrokeColor);
                    if (item != null)
                    {
                        item.IsChecked = true;
                    }
                    foreach (var item3 in this.mTypeLine.DashMenuItemsList)
                    {
                        item3.IsChecked = false;
                    }
                    // The style items were created in LineStyle enum order, so the style's numeric
                    // value is used as the list index; for example a value of 0 checks the first
                    // item. The value must be lower than the item count.
                    this.mTypeLine.DashMenuItemsList[(int)this.mSelectedToolChartLegend.OxyLineStyle].IsChecked = true;
                }
                this.RaisePropertyChanged("SelectedToolChartLegend");
            }
        }

        /// <summary>
        /// Keyed by codes built in CreateVectorSignalDictionary, such as "IA_1IF" (quantity,
        /// 1-based bus, side suffix) or "AE_Idiffa"; enumerating it orders the legend and the
        /// menus.
        /// </summary>
        public Dictionary<string, VectorSignal> VectorSignalDictionary = new Dictionary<string, VectorSignal>();

        /// <summary>
        /// Colour palette for the colour submenu; ColorDashMenuItem_PropertyChanged maps a swatch's
        /// Index back to an entry here.
        /// </summary>
        public List<Color> LegendColorsList = new List<Color>
        {
            ConverterExtensions.ToColor(LineColorOrange),
            ConverterExtensions.ToColor(LineColorGreen),
            ConverterExtensions.ToColor(LineColorRed),
            ConverterExtensions.ToColor(LineColorBlue),
            Colors.DarkTurquoise,
            Colors.DarkViolet,
            Colors.DarkGray
        };

        private List<DashMenuItemViewModel> mDashMenuItems = new List<DashMenuItemViewModel>();

        private List<DashMenuItemViewModel> mColorMenuItems = new List<DashMenuItemViewModel>();

        /// <summary>
        /// The order of steps matters: the settings and flags are read before the menus and the
        /// signal table are built, and the handlers are subscribed only after the label item's
        /// initial check is set, so construction itself triggers no save.
        /// </summary>
        public VectorDiagramItemViewModel(ConfigurationFileViewModel document, Dictionary<string, VectorDefaultViewModel> signalsDefault, VectorSettings vectorSettings)
            : base(null)
        {
            this.mDocument = document;
            this.mFileData = document.FileData;
            this.mIsResistanceVisible = document.ResistanceIsAvailable;
            this.mIsResistanceClPhaseVisible = document.ResistanceClPhaseIsAvailable;
            this.BusCount = this.mFileData.BusCount;
            this.mVectorSettings = vectorSettings;
            this.mSignalsDefault = signalsDefault;
            this.mItemViewResetAll = new ContextMenuItemViewModel(null, AppText.ResetAllText, isCheckable: true, staysOpenOnClick: false);
            this.mItemViewChannels = new ContextMenuItemViewModel(null, AppText.ChannelsText, isCheckable: false, staysOpenOnClick: false);
            this.mItemViewAngles = new ContextMenuItemViewModel(null, AppText.AngleReportsText, isCheckable: false, staysOpenOnClick: false);
            this.mItemViewOnlyDirection = new ContextMenuItemViewModel(null, AppText.DirectionOnlyText, isCheckable: true, staysOpenOnClick: false);
            this.mItemViewVectorLabelsVisible = new ContextMenuItemViewModel(null, AppText.ShowSignaturesText, isCheckable: true, staysOpenOnClick: false);
            this.mItemViewColor = new ContextMenuItemViewModel(null, AppText.ColorText, isCheckable: false, staysOpenOnClick: false)
            { DashMenuItemsList = new List<DashMenuItemViewModel>() };
            this.mTypeLine = new ContextMenuItemViewModel(null, AppText.TypeLineText, isCheckable: false, staysOpenOnClick: false)
            { DashMenuItemsList = new List<DashMenuItemViewModel>() };
            // Set before the handler is attached below, so this first check neither saves settings
            // nor redraws.
            this.mItemViewVectorLabelsVisible.IsChecked = true;
            this.mDirectionOnly = this.mVectorSettings.DirectionOnly;
            this.VectorLabelsVisible = this.mVectorSettings.VectorLabelsVisible;
            this.SetContextMenu();
            this.LegendListViewItems = new ObservableCollection<ToolChartLegendItemViewModel>();
            this.mItemViewChannels.MenuItems = new List<ContextMenuItemViewModel>();
            this.mItemViewAngles.MenuItems = new List<ContextMenuItemViewModel>();
            this.mItemViewOnlyDirection.PropertyChanged += this.MItemViewOnlyDirectionPropertyChanged;
            this.mItemViewVectorLabelsVisible.PropertyChanged += this.ItemViewVectorLabelsVisiblePropertyChanged;
            // Needs BusCount and both resistance flags, which are assigned above.
            this.CreateVectorSignalDictionary();
            // SaveSettings stores only displayed signals, so a non-empty saved dictionary means a
            // selection exists; it is restored and the defaults are skipped.
            if (this.mVectorSettings.VectorSignalDictionary.Count != 0)
            {
                this.ApplySavedSettings();
                return;
            }
            // With nothing saved, each default key that was built for this configuration is
            // displayed; default keys missing from the table are ignored.
            foreach (KeyValuePair<string, VectorDefaultViewModel> item in this.mSignalsDefault)
            {
                if (this.VectorSignalDictionary.ContainsKey(item.Key))
                {
                    KeyValuePair<string, VectorSignal> keyValuePair = this.VectorSignalDictionary.SingleOrDefault(g => g.Key == item.Key);
                    if (keyValuePair.Value != null)
                    {
                        keyValuePair.Value.DisplayOnVectorChart = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the "direction only" check into both the local flag and the settings, saves, and
        /// redraws.
        /// </summary>
        private void MItemViewOnlyDirectionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ContextMenuItemViewModel contextMenuItemViewModel && e.PropertyName == "IsChecked")
            {
                this.mDirectionOnly = contextMenuItemViewModel.IsChecked;
                this.mVectorSettings.DirectionOnly = contextMenuItemViewModel.IsChecked;
                this.SaveSettings();
                this.RaisePropertyChanged("Model");
            }
        }

        /// <summary>
        /// No culture-dependent content is refreshed here.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Builds the colour and line style items that sit under the colour and line type submenus
        /// and wires their change handlers.
        /// </summary>
        private void SetContextMenu()
        {
            this.ContextMenuListViewItem = new List<ContextMenuItemViewModel>();
            this.ContextMenuListViewItem.Add(this.mItemViewColor);
            this.ContextMenuListViewItem.Add(this.mTypeLine);
            for (int i = 0; i < this.LegendColorsList.Count; i++)
            {
                DashMenuItemViewModel dashMenuItemViewModel = new DashMenuItemViewModel
                (isCheckable: true, null, this.LegendColorsList[i]) { Index = i };
                dashMenuItemViewModel.PropertyChanged += this.ColorDashMenuItem_PropertyChanged;
                this.ColorMenuItems.Add(dashMenuItemViewModel);
            }
            // Takes the first ten LineStyle values in declaration order. Each item's Index is its
            // position, which TypeLineDashMenuItem_PropertyChanged casts back to LineStyle, so a
            // position must equal the style's numeric value.
            List<LineStyle> list = (from LineStyle ls in Enum.GetValues(typeof(LineStyle))
                                    select ls).Take(10).ToList();
            for (int j = 0; j < list.Count; j++)
            {
                double[] dashArray = LineStyleHelper.GetDashArray(list[j]);
                // A style without a dash array is passed on as a null DoubleCollection.
                DoubleCollection dashArray2 = ((dashArray == null) ? null : new DoubleCollection(dashArray));
                DashMenuItemViewModel dashMenuItemViewModel = new DashMenuItemViewModel
                (isCheckable: true, dashArray2, Colors.Black) { Index = j };
                dashMenuItemViewModel.PropertyChanged += this.TypeLineDashMenuItem_PropertyChanged;
                this.DashMenuItems.Add(dashMenuItemViewModel);
            }
            // The submenus hold the same item instances as the public lists, so a check made
            // through either one is the same state.
            this.mItemViewColor.DashMenuItemsList.AddRange(this.ColorMenuItems);
            this.mTypeLine.DashMenuItemsList.AddRange(this.DashMenuItems);
        }

        /// <summary>
        /// A checked swatch recolours the selected legend entry's series with the palette colour at
        /// the swatch's Index, then unchecks the other swatches so only one stays checked.
        /// </summary>
        private void ColorDashMenuItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is DashMenuItemViewModel dashMenuItemViewModel && e.PropertyName == "IsChecked")
            {
                // Unchecking the other swatches re-enters this handler with IsChecked false, which
                // only saves and redraws. Checking a swatch needs SelectedToolChartLegend to be
                // set.
                if (dashMenuItemViewModel.IsChecked)
                {
                    this.SelectedToolChartLegend.UpdateSeriesColor(Utils.ColorToOxyColor(this.LegendColorsList[dashMenuItemViewModel.Index]));
                    foreach (DashMenuItemViewModel dashMenuItem in this.mItemViewColor.DashMenuItemsList)
                    {
                        if (dashMenuItem != dashMenuItemViewModel)
                        {
                            dashMenuItem.IsChecked = false;
                        }
                    }
                }
                this.SaveSettings();
                this.RaisePropertyChanged("Model");
            }
        }

        /// <summary>
        /// Reacts only when an item becomes checked; unchecking the other items re-enters this
        /// handler and does nothing there.
        /// </summary>
        private void TypeLineDashMenuItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is DashMenuItemViewModel dashMenuItemViewModel && e.PropertyName == "IsChecked" && dashMenuItemViewModel.IsChecked)
            {
                // The item's Index is cast straight to LineStyle; for example Index 2 gives the
                // style whose numeric value is 2.
                this.SelectedToolChartLegend.OxyLineStyle = (LineStyle)dashMenuItemViewModel.Index;
                foreach (DashMenuItemViewModel dashMenuItem in this.mTypeLine.DashMenuItemsList)
                {
                    if (dashMenuItem != dashMenuItemViewModel)
                    {
                        dashMenuItem.IsChecked = false;
                    }
                }
                // The new style goes to the legend entry, its live series and the signal's
                // TypeLine. ProcessSection reads TypeLine on the next redraw, and SaveSettings
                // carries it into the settings.
                this.SelectedToolChartLegend.LineSeries.LineStyle = this.SelectedToolChartLegend.OxyLineStyle;
                this.SelectedToolChartLegend.VectorSignal.TypeLine = this.SelectedToolChartLegend.OxyLineStyle;
                // Refreshes the colour swatches so they preview the newly chosen dash pattern.
                foreach (DashMenuItemViewModel dashMenuItem2 in this.mItemViewColor.DashMenuItemsList)
                {
                    dashMenuItem2.DashArray = this.SelectedToolChartLegend.StrokeDashArray;
                }
                this.SaveSettings();
                this.RaisePropertyChanged("Model");
            }
        }

        /// <summary>
        /// Adds the signal only if the input item at this index and bus exists, is visible and has
        /// an angle; otherwise nothing is added. Later code therefore checks keys before using
        /// them.
        /// </summary>
        private void AddVector(string code, string name, AI index, int bus, LineStyle lineStyle, OxyColor lineColor, VectorType vectorType)
        {
            int aIIndex = this.mFileData.GetAIIndex(index, bus);
            if (this.mFileData.AnalogInItemsSource.TryGetValue(aIIndex, out var value) && value.IsVisible && value.HasAngle)
            {
                // The signal's unit is the first string returned for the item's unit.
                string text = UnitHelper.GetUnit(value.Unit)[0];
                // Assigning through the indexer replaces an earlier entry with the same code
                // instead of throwing.
                this.VectorSignalDictionary[code] = new VectorSignal(name, index, bus, lineStyle, lineColor, vectorType, text);
            }
        }

        /// <summary>
        /// Same rules as the input overload, but looks the item up among the equation (calculated)
        /// items.
        /// </summary>
        private void AddVector(string code, string name, AE index, int bus, LineStyle lineStyle, OxyColor lineColor, VectorType vectorType)
        {
            int aEIndex = this.mFileData.GetAEIndex(index, bus);
            if (this.mFileData.AnalogEqItemsSource.TryGetValue(aEIndex, out var value) && value.IsVisible && value.HasAngle)
            {
                string text = UnitHelper.GetUnit(value.Unit)[0];
                this.VectorSignalDictionary[code] = new VectorSignal(name, index, bus, lineStyle, lineColor, vectorType, text);
            }
        }

        /// <summary>
        /// For each bus, adds CT currents, the ZSCT current, busbar-side and CL-side voltages and,
        /// for some devices, impedances. It then adds the differential and braking currents and
        /// finally picks the reference vector.
        /// </summary>
        private void CreateVectorSignalDictionary()
        {
            List<ConfigBus> busSectionList = this.mFileData.Settings.BusSectionList;
            for (int i = 0; i < this.BusCount; i++)
            {
                // Bus 0 draws voltages solid and currents dashed; bus 1 uses LongDashDotDot and
                // Dot; any later bus draws both solid.
                LineStyle lineStyle = ((i == 0) ? LineStyle.Solid : ((i == 1) ? LineStyle.LongDashDotDot : LineStyle.Solid));
                LineStyle lineStyle2 = ((i == 0) ? LineStyle.Dash : ((i == 1) ? LineStyle.Dot : LineStyle.Solid));
                // With one bus the label carries no number; with several, bus index 1 gives "IA 2"
                // followed by IFText. Codes always carry i + 1, so a single bus still yields
                // "IA_1IF".
                string text = ((this.BusCount == 1) ? "" : string.Format("{0}", i + 1));
                // Indexes busSectionList by bus number, so the list must hold at least BusCount
                // entries.
                if (busSectionList[i].CT_Enable.Value)
                {
                    // Under scheme _2_BC the IA vector comes from the equation value AE_Iabc
                    // rather than the input AI_Ia; _2_AC does the same for IB and _2_AB for IC,
                    // always in green.
                    if (busSectionList[i].CT_Scheme.Value == CtSchemeEnum._2_BC)
                    {
                        this.AddVector($"IA_{i + 1}IF", "IA " + text + AppText.IFText, AE.AE_Iabc, i, lineStyle2, LineColorGreen, VectorType.CT);
                    }
                    else
                    {
                        this.AddVector($"IA_{i + 1}IF", "IA " + text + AppText.IFText, AI.AI_Ia, i, lineStyle2, LineColorOrange, VectorType.CT);
                    }
                    if (busSectionList[i].CT_Scheme.Value == CtSchemeEnum._2_AC)
                    {
                        this.AddVector($"IB_{i + 1}IF", "IB " + text + AppText.IFText, AE.AE_Iabc, i, lineStyle2, LineColorGreen, VectorType.CT);
                    }
                    else
                    {
                        this.AddVector($"IB_{i + 1}IF", "IB " + text + AppText.IFText, AI.AI_Ib, i, lineStyle2, LineColorGreen, VectorType.CT);
                    }
                    if (busSectionList[i].CT_Scheme.Value == CtSchemeEnum._2_AB)
                    {
                        this.AddVector($"IC_{i + 1}IF", "IC " + text + AppText.IFText, AE.AE_Iabc, i, lineStyle2, LineColorGreen, VectorType.CT);
                    }
                    else
                    {
                        this.AddVector($"IC_{i + 1}IF", "IC " + text + AppText.IFText, AI.AI_Ic, i, lineStyle2, LineColorRed, VectorType.CT);
                    }
                    // 3I0 is added only for scheme _3 and only when the device is not IsAbt.
                    if (busSectionList[i].CT_Scheme.Value == CtSchemeEnum._3 && !this.mFileData.IsAbt)
                    {
                        this.AddVector($"3I0_{i + 1}IF", "3I0 " + text + AppText.IFText, AE.AE_3I0, i, LineStyle.Dash, LineColorBlue, VectorType.CT);
                    }
                    this.AddVector($"I1_{i + 1}IF", "I1 " + text + AppText.IFText, AE.AE_I1, i, lineStyle2, LineColorBlue, VectorType.CT);
                    this.AddVector($"I2_{i + 1}IF", "I2 " + text + AppText.IFText, AE.AE_I2, i, lineStyle2, LineColorBlue, VectorType.CT);
                }
                // The ZSCT current is also suppressed when IsAbt is set.
                if (busSectionList[i].ZSCT_Enable.Value && !this.mFileData.IsAbt)
                {
                    this.AddVector($"In_{i + 1}IF", "IN " + text + AppText.IFText, AI.AI_In, i, LineStyle.Dash, LineColorBlue, VectorType.ZSCT);
                }
                if (busSectionList[i].BBVT_Enable.Value)
                {
                    // For the _3Ul and _2Ul schemes, phase voltages exist only when V0 is measured
                    // (Meas3 or MeasV3), and then they come from equation values. The _3Uph branch
                    // below sets the same codes from inputs, but the two cases cannot both apply.
                    if (busSectionList[i].BBVT_Scheme.Value == VoltageSchemeEnum._3Ul || busSectionList[i].BBVT_Scheme.Value == VoltageSchemeEnum._2Ul)
                    {
                        if (busSectionList[i].BBVT_V0Measurement.Value == VoltageV0Enum.Meas3 || busSectionList[i].BBVT_V0Measurement.Value == VoltageV0Enum.MeasV3)
                        {
                            this.AddVector($"UA_{i + 1}BB", "UA " + text + AppText.BBText, AE.AE_Ua_BB, i, lineStyle, LineColorOrange, VectorType.BBVT);
                            this.AddVector($"UB_{i + 1}BB", "UB " + text + AppText.BBText, AE.AE_Ub_BB, i, lineStyle, LineColorGreen, VectorType.BBVT);
                            this.AddVector($"UC_{i + 1}BB", "UC " + text + AppText.BBText, AE.AE_Uc_BB, i, lineStyle, LineColorRed, VectorType.BBVT);
                        }
                    }
                    // _3Uph takes the phase voltages from inputs U1 to U3 and calculates the line
                    // voltages. Every other scheme maps inputs U1 to U3 onto line voltages: three
                    // for _3Ul, two for _2Ul and only UAB otherwise.
                    if (busSectionList[i].BBVT_Scheme.Value == VoltageSchemeEnum._3Uph)
                    {
                        this.AddVector($"UA_{i + 1}BB", "UA " + text + AppText.BBText, AI.AI_U1_BB, i, lineStyle, LineColorOrange, VectorType.BBVT);
                        this.AddVector($"UB_{i + 1}BB", "UB " + text + AppText.BBText, AI.AI_U2_BB, i, lineStyle, LineColorGreen, VectorType.BBVT);
                        this.AddVector($"UC_{i + 1}BB", "UC " + text + AppText.BBText, AI.AI_U3_BB, i, lineStyle, LineColorRed, VectorType.BBVT);
                        this.AddVector($"UAB_{i + 1}BB", "UAB " + text + AppText.BBText, AE.AE_Uab_BB, i, lineStyle, LineColorOrange, VectorType.BBVT);
                        this.AddVector($"UBC_{i + 1}BB", "UBC " + text + AppText.BBText, AE.AE_Ubc_BB, i, lineStyle, LineColorGreen, VectorType.BBVT);
                        this.AddVector($"UCA_{i + 1}BB", "UCA " + text + AppText.BBText, AE.AE_Uca_BB, i, lineStyle, LineColorRed, VectorType.BBVT);
                    }
                    else if (busSectionList[i].BBVT_Scheme.Value == VoltageSchemeEnum._3Ul)
                    {
                        this.AddVector($"UAB_{i + 1}BB", "UAB " + text + AppText.BBText, AI.AI_U1_BB, i, lineStyle, LineColorOrange, VectorType.BBVT);
                        this.AddVector($"UBC_{i + 1}BB", "UBC " + text + AppText.BBText, AI.AI_U2_BB, i, lineStyle, LineColorGreen, VectorType.BBVT);
                        this.AddVector($"UCA_{i + 1}BB", "UCA " + text + AppText.BBText, AI.AI_U3_BB, i, lineStyle, LineColorRed, VectorType.BBVT);
                    }
                    else if (busSectionList[i].BBVT_Scheme.Value == VoltageSchemeEnum._2Ul)
                    {
                        this.AddVector($"UAB_{i + 1}BB", "UAB " + text + AppText.BBText, AI.AI_U1_BB, i, lineStyle, LineColorOrange, VectorType.BBVT);
                        this.AddVector($"UBC_{i + 1}BB", "UBC " + text + AppText.BBText, AI.AI_U2_BB, i, lineStyle, LineColorGreen, VectorType.BBVT);
                    }
                    else
                    {
                        this.AddVector($"UAB_{i + 1}BB", "UAB " + text + AppText.BBText, AI.AI_U1_BB, i, lineStyle, LineColorOrange, VectorType.BBVT);
                    }
                    // 3U0 comes from the Un input when measured and from the equation value when
                    // Calc; any other V0 setting adds no 3U0.
                    if (busSectionList[i].BBVT_V0Measurement.Value == VoltageV0Enum.Meas3 || busSectionList[i].BBVT_V0Measurement.Value == VoltageV0Enum.MeasV3)
                    {
                        this.AddVector($"3U0_{i + 1}BB", "3U0 " + text + AppText.BBText, AI.AI_Un_BB, i, lineStyle, LineColorBlue, VectorType.BBVT);
                    }
                    else if (busSectionList[i].BBVT_V0Measurement.Value == VoltageV0Enum.Calc)
                    {
                        this.AddVector($"3U0_{i + 1}BB", "3U0 " + text + AppText.BBText, AE.AE_3U0_BB, i, lineStyle, LineColorBlue, VectorType.BBVT);
                    }
                    // U1 and U2 are omitted only for the _Ul scheme.
                    if (busSectionList[i].BBVT_Scheme.Value != VoltageSchemeEnum._Ul)
                    {
                        this.AddVector($"U1_{i + 1}BB", "U1 " + text + AppText.BBText, AE.AE_U1_BB, i, lineStyle, LineColorBlue, VectorType.BBVT);
                        this.AddVector($"U2_{i + 1}BB", "U2 " + text + AppText.BBText, AE.AE_U2_BB, i, lineStyle, LineColorBlue, VectorType.BBVT);
                    }
                }
                // The CL side follows the same rules as the busbar side, with CL items, codes
                // ending in "CL" and CLText labels.
                if (busSectionList[i].CLVT_Enable.Value)
                {
                    if (busSectionList[i].CLVT_Scheme.Value == VoltageSchemeEnum._3Ul || busSectionList[i].CLVT_Scheme.Value == VoltageSchemeEnum._2Ul)
                    {
                        if (busSectionList[i].CLVT_V0Measurement.Value == VoltageV0Enum.Meas3 || busSectionList[i].CLVT_V0Measurement.Value == VoltageV0Enum.MeasV3)
                        {
                            this.AddVector($"UA_{i + 1}CL", "UA " + text + AppText.CLText, AE.AE_Ua_CL, i, lineStyle, LineColorOrange, VectorType.CLVT);
                            this.AddVector($"UB_{i + 1}CL", "UB " + text + AppText.CLText, AE.AE_Ub_CL, i, lineStyle, LineColorGreen, VectorType.CLVT);
                            this.AddVector($"UC_{i + 1}CL", "UC " + text + AppText.CLText, AE.AE_Uc_CL, i, lineStyle, LineColorRed, VectorType.CLVT);
                        }
                    }
                    if (busSectionList[i].CLVT_Scheme.Value == VoltageSchemeEnum._3Uph)
                    {
                        this.AddVector($"UA_{i + 1}CL", "UA " + text + AppText.CLText, AI.AI_U1_CL, i, lineStyle, LineColorOrange, VectorType.CLVT);
                        this.AddVector($"UB_{i + 1}CL", "UB " + text + AppText.CLText, AI.AI_U2_CL, i, lineStyle, LineColorGreen, VectorType.CLVT);
                        this.AddVector($"UC_{i + 1}CL", "UC " + text + AppText.CLText, AI.AI_U3_CL, i, lineStyle, LineColorRed, VectorType.CLVT);
                        this.AddVector($"UAB_{i + 1}CL", "UAB " + text + AppText.CLText, AE.AE_Uab_CL, i, lineStyle, LineColorOrange, VectorType.CLVT);
                        this.AddVector($"UBC_{i + 1}CL", "UBC " + text + AppText.CLText, AE.AE_Ubc_CL, i, lineStyle, LineColorGreen, VectorType.CLVT);
                        this.AddVector($"UCA_{i + 1}CL", "UCA " + text + AppText.CLText, AE.AE_Uca_CL, i, lineStyle, LineColorRed, VectorType.CLVT);
                    }
                    else if (busSectionList[i].CLVT_Scheme.Value == VoltageSchemeEnum._3Ul)
                    {
                        this.AddVector($"UAB_{i + 1}CL", "UAB " + text + AppText.CLText, AI.AI_U1_CL, i, lineStyle, LineColorOrange, VectorType.CLVT);
                        this.AddVector($"UBC_{i + 1}CL", "UBC " + text + AppText.CLText, AI.AI_U2_CL, i, lineStyle, LineColorGreen, VectorType.CLVT);
                        this.AddVector($"UCA_{i + 1}CL", "UCA " + text + AppText.CLText, AI.AI_U3_CL, i, lineStyle, LineColorRed, VectorType.CLVT);
                    }
                    else if (busSectionList[i].CLVT_Scheme.Value == VoltageSchemeEnum._2Ul)
                    {
                        this.AddVector($"UAB_{i + 1}CL", "UAB " + text + AppText.CLText, AI.AI_U1_CL, i, lineStyle, LineColorOrange, VectorType.CLVT);
                        this.AddVector($"UBC_{i + 1}CL", "UBC " + text + AppText.CLText, AI.AI_U2_CL, i, lineStyle, LineColorGreen, VectorType.CLVT);
                    }
                    else
                    {
                        this.AddVector($"UAB_{i + 1}CL", "UAB " + text + AppText.CLText, AI.AI_U1_CL, i, lineStyle, LineColorOrange, VectorType.CLVT);
                    }
                    if (busSectionList[i].CLVT_V0Measurement.Value == VoltageV0Enum.Meas3 || busSectionList[i].CLVT_V0Measurement.Value == VoltageV0Enum.MeasV3)
                    {
                        this.AddVector($"3U0_{i + 1}CL", "3U0 " + text + AppText.CLText, AI.AI_Un_CL, i, lineStyle, LineColorBlue, VectorType.CLVT);
                    }
                    else if (busSectionList[i].CLVT_V0Measurement.Value == VoltageV0Enum.Calc)
                    {
                        this.AddVector($"3U0_{i + 1}CL", "3U0 " + text + AppText.CLText, AE.AE_3U0_CL, i, lineStyle, LineColorBlue, VectorType.CLVT);
                    }
                    if (busSectionList[i].CLVT_Scheme.Value != VoltageSchemeEnum._Ul)
                    {
                        this.AddVector($"U1_{i + 1}CL", "U1 " + text + AppText.CLText, AE.AE_U1_CL, i, lineStyle, LineColorBlue, VectorType.CLVT);
                        this.AddVector($"U2_{i + 1}CL", "U2 " + text + AppText.CLText, AE.AE_U2_CL, i, lineStyle, LineColorBlue, VectorType.CLVT);
                    }
                }
                // Impedance vectors exist only for IsRpa1, IsRpa3 or IsRpa5 devices, only on a
                // side whose VT is enabled with a scheme other than _Ul, and only when resistance
                // values are available.
                if (this.mFileData.IsRpa1 || this.mFileData.IsRpa3 || this.mFileData.IsRpa5)
                {
                    if (busSectionList[i].BBVT_Enable.Value && busSectionList[i].BBVT_Scheme.Value != VoltageSchemeEnum._Ul && this.mIsResistanceVisible)
                    {
                        this.AddVector($"Z1_{i + 1}BB", "Z1 " + text + AppText.BBText, AE.AE_Z1_BB, i, LineStyle.Solid, LineColorBlue, VectorType.Resistance);
                        this.AddVector($"ZAB_{i + 1}BB", "ZAB " + text + AppText.BBText, AE.AE_Zab_BB, i, LineStyle.Solid, LineColorBlue, VectorType.Resistance);
                        this.AddVector($"ZBC_{i + 1}BB", "ZBC " + text + AppText.BBText, AE.AE_Zbc_BB, i, LineStyle.Solid, LineColorOrange, VectorType.Resistance);
                        this.AddVector($"ZCA_{i + 1}BB", "ZCA " + text + AppText.BBText, AE.AE_Zca_BB, i, LineStyle.Solid, LineColorGreen, VectorType.Resistance);
                    }
                    if (busSectionList[i].CLVT_Enable.Value && busSectionList[i].CLVT_Scheme.Value != VoltageSchemeEnum._Ul && this.mIsResistanceVisible)
                    {
                        this.AddVector($"Z1_{i + 1}CL", "Z1 " + text + AppText.CLText, AE.AE_Z1_CL, i, LineStyle.Solid, LineColorRed, VectorType.Resistance);
                        if (this.mIsResistanceClPhaseVisible)
                        {
                            this.AddVector($"ZAB_{i + 1}CL", "ZAB " + text + AppText.CLText, AE.AE_Zab_CL, i, LineStyle.Solid, LineColorBlue, VectorType.Resistance);
                            this.AddVector($"ZBC_{i + 1}CL", "ZBC " + text + AppText.CLText, AE.AE_Zbc_CL, i, LineStyle.Solid, LineColorOrange, VectorType.Resistance);
                            this.AddVector($"ZCA_{i + 1}CL", "ZCA " + text + AppText.CLText, AE.AE_Zca_CL, i, LineStyle.Solid, LineColorGreen, VectorType.Resistance);
                        }
                    }
                }
            }
            // Differential and braking currents are tied to bus 0 and use codes without a bus
            // suffix. They need IsRpa2 with both VR87T settings true, or IsRpa3 with both VR87M
            // settings true.
            if ((this.mFileData.IsRpa2 && this.mFileData.Protections.VR87T.V0.Value && this.mFileData.Protections.VR87T.V1[0].Value)
                || (this.mFileData.IsRpa3 && this.mFileData.Protections.VR87M.V0.Value && this.mFileData.Protections.VR87M.V1[0].Value))
            {
                this.AddVector("AE_Idiffa", "IA " + AppText.DifferentialShortText, AE.AE_Idiffa, 0, LineStyle.Dot, LineColorOrange, VectorType.Diff);
                this.AddVector("AE_Idiffb", "IB " + AppText.DifferentialShortText, AE.AE_Idiffb, 0, LineStyle.Dot, LineColorGreen, VectorType.Diff);
                this.AddVector("AE_Idiffc", "IC " + AppText.DifferentialShortText, AE.AE_Idiffc, 0, LineStyle.Dot, LineColorRed, VectorType.Diff);
                this.AddVector("AE_Ita", "IA " + AppText.BrakingShortText, AE.AE_Ita, 0, LineStyle.Dot, LineColorOrange, VectorType.Diff);
                this.AddVector("AE_Itb", "IB " + AppText.BrakingShortText, AE.AE_Itb, 0, LineStyle.Dot, LineColorGreen, VectorType.Diff);
                this.AddVector("AE_Itc", "IC " + AppText.BrakingShortText, AE.AE_Itc, 0, LineStyle.Dot, LineColorRed, VectorType.Diff);
            }
            // The reference is chosen in this order: UA on bus 1 at the busbar, then at CL, then
            // IA of bus 1, then the first signal, and null if the table is empty.
            if (this.VectorSignalDictionary.ContainsKey("UA_1BB"))
            {
                this.ChartReference = this.VectorSignalDictionary["UA_1BB"];
            }
            else if (this.VectorSignalDictionary.ContainsKey("UA_1CL"))
            {
                this.ChartReference = this.VectorSignalDictionary["UA_1CL"];
            }
            else
            {
                this.ChartReference = this.VectorSignalDictionary.ContainsKey("IA_1IF") ? this.VectorSignalDictionary["IA_1IF"] : this.VectorSignalDictionary.Values.FirstOrDefault();
            }
            // Seeds the settings' reference only when nothing is saved; otherwise
            // ApplySavedSettings restores the saved one afterwards.
            if (this.mVectorSettings.VectorSignalDictionary.Count == 0)
            {
                this.mVectorSettings.ChartReference = this.ChartReference;
            }
        }

        /// <summary>
        /// Signals of group In are read from the input array by AI index; all others are read from
        /// the equation array by AE index. The magnitude uses the requested measure type and the
        /// angle always uses MeasureType.Angle.
        /// </summary>
        public void UpdateValues(float[] input, float[] equation, MeasureType measureType)
        {
            foreach (KeyValuePair<string, VectorSignal> item in this.VectorSignalDictionary)
            {
                if (item.Value.Type == GroupType.In)
                {
                    // Rounds to three decimals, away from zero at midpoints; for example 1.23449
                    // becomes 1.234 and 1.23451 becomes 1.235.
                    item.Value.Value = Math.Round(this.mDocument.GetAI(input, (AI)item.Value.Index, item.Value.Bus, measureType), 3, MidpointRounding.AwayFromZero);
                    item.Value.Angle = Math.Round(this.mDocument.GetAI(input, (AI)item.Value.Index, item.Value.Bus, MeasureType.Angle), 3, MidpointRounding.AwayFromZero);
                }
                else
                {
                    item.Value.Value = Math.Round(this.mDocument.GetAE(equation, (AE)item.Value.Index, item.Value.Bus, measureType), 3, MidpointRounding.AwayFromZero);
                    item.Value.Angle = Math.Round(this.mDocument.GetAE(equation, (AE)item.Value.Index, item.Value.Bus, MeasureType.Angle), 3, MidpointRounding.AwayFromZero);
                }
            }
            this.RaisePropertyChanged("Model");
        }

        /// <summary>
        /// The new model must be stored before ProcessSection runs, because ProcessSection adds its
        /// series to mModel. Only signals that are both visible and displayed are drawn.
        /// </summary>
        private PlotModel GetModel()
        {
            this.mModel = this.PrepareModel();
            Dictionary<string, VectorSignal> charts = this.VectorSignalDictionary.Where(c => c.Value.IsVisible && c.Value.DisplayOnVectorChart).ToDictionary(g => g.Key, c => c.Value);
            this.ProcessSection(charts);
            return this.mModel;
        }

        /// <summary>
        /// The magnitude axis runs from 0 to 1 because ProcessSection normalises every vector
        /// length; its text is transparent, so no magnitude numbers show.
        /// </summary>
        private PlotModel PrepareModel()
        {
            PlotModel plotModel = new PlotModel
            {
                IsLegendVisible = false,
                PlotAreaBorderColor = OxyColor.FromArgb(0, 0, 0, 0)
            };
            MagnitudeAxis item = new MagnitudeAxis
            {
                Maximum = 1.0,
                Minimum = 0.0,
                MajorStep = 0.25,
                MinorStep = 0.125,
                TextColor = OxyColor.FromArgb(0, 0, 0, 0),
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Dot,
                IsZoomEnabled = false,
                Title = "Амплитуда"
            };
            // Angles are labelled in degrees from -180 to 180 in 30° steps, swept over a full 360°
            // from StartAngle to EndAngle.
            AngleAxis item2 = new AngleAxis
            {
                FormatAsFractions = true,
                FractionUnit = 1.0,
                FractionUnitSymbol = "°",
                IsAxisVisible = true,
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Dot,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                PositionAtZeroCrossing = false,
                AxislineStyle = LineStyle.Solid,
                TickStyle = TickStyle.None,
                AxisDistance = 10.0,
                Maximum = 180.0,
                Minimum = -180.0,
                MajorStep = 30.0,
                MinorStep = 15.0,
                StartAngle = -90.0,
                EndAngle = 270.0,
                Title = "Угол"
            };
            plotModel.Axes.Add(item);
            plotModel.Axes.Add(item2);
            return plotModel;
        }

        /// <summary>
        /// Works in two passes: the first finds the largest magnitudes, the second draws each
        /// vector and its arrowhead and updates the matching legend entry. Lengths use a per-group
        /// maximum and unit scaling uses a per-type, per-bus maximum.
        /// </summary>
        protected void ProcessSection(IEnumerable<KeyValuePair<string, VectorSignal>> charts)
        {
            // Every angle is drawn relative to this value; for example a vector at 30° against a
            // reference at -90° is drawn at 120°.
            double angle = this.ChartReference?.Angle ?? 0.0;
            Dictionary<string, double> dictionary = new Dictionary<string, double>();

            Dictionary<string, double> dictionary2 = new Dictionary<string, double>();

            foreach (KeyValuePair<string, VectorSignal> chart in charts)
            {
                // The absolute value is written back into the signal, so a negative reading keeps
                // a positive magnitude from here on.
                chart.Value.Value = Math.Abs(chart.Value.Value);
                double value = chart.Value.Value;
                VectorType vectorType = chart.Value.VectorType;
                int bus = chart.Value.Bus;
                // Per-type, per-bus key; for example a CT signal on bus 0 gives "CT1".
                string key = $"{vectorType}{bus + 1}";
                string key2;
                // Group key: CL voltages share a scale with busbar voltages, and ZSCT currents
                // share one with CT currents, across all buses.
                if (vectorType == VectorType.CLVT)
                {
                    key2 = $"{VectorType.BBVT}";
                }
                else if (vectorType == VectorType.ZSCT)
                {
                    key2 = $"{VectorType.CT}";
                }
                else
                {
                    key2 = $"{vectorType}";
                }
                if (!dictionary.ContainsKey(key) || value > dictionary[key])
                {
                    dictionary[key] = value;
                }
                if (!dictionary2.ContainsKey(key2) || value > dictionary2[key2])
                {
                    dictionary2[key2] = value;
                }
            }
            int num = 0;
            foreach (KeyValuePair<string, VectorSignal> chart2 in charts)
            {
                LineSeries lineSeries = null;
                double num2 = chart2.Value.Angle - angle;
                VectorType vectorType2 = chart2.Value.VectorType;
                int bus2 = chart2.Value.Bus;
                string key3;
                if (vectorType2 == VectorType.CLVT)
                {
                    key3 = $"{VectorType.BBVT}";
                }
                else if (vectorType2 == VectorType.ZSCT)
                {
                    key3 = $"{VectorType.CT}";
                }
                else
                {
                    key3 = $"{vectorType2}";
                }
                // The largest vector of a group reaches 1/1.05 ≈ 0.952; for example, with a group
                // maximum of 200, a 100 vector gets 100 / 210 ≈ 0.476. In direction-only mode
                // every vector is drawn at 0.95.
                double magnitude = (this.mDirectionOnly ? 0.95 : (chart2.Value.Value / (dictionary2[key3] * 1.05)));
                lineSeries = BuildVectorSeriesPolar(chart2.Value, magnitude, num2);
                lineSeries.LineStyle = chart2.Value.TypeLine;
                if (this.VectorLabelsVisible)
                {
                    lineSeries.LineLegendPosition = OxyPlot.Series.LineLegendPosition.End;
                }
                this.mModel.Series.Add(lineSeries);
                // Short vectors (length 0.1 or less) get no arrowhead.
                if (magnitude > 0.1)
                {
                    LineSeries item = new LineSeries();
                    // The barbs end 0.08 back from the tip at a half-width of 0.025. For length
                    // 0.5, atan(0.025 / 0.42) ≈ 3.41° and the barb radius is 0.42 / cos 3.41° ≈
                    // 0.4207.
                    double num3 = Math.Atan(0.025 / (magnitude - 0.08)) * 180.0 / Math.PI;
                    double x = (magnitude - 0.08) / Math.Cos(num3 / 180.0 * Math.PI);
                    // The tip, barb, tip, barb order draws both barbs as one polyline, in the same
                    // colour as the vector.
                    item.Points.Add(new DataPoint(magnitude, num2));
                    item.Points.Add(new DataPoint(x, num2 - num3));
                    item.Points.Add(new DataPoint(magnitude, num2));
                    item.Points.Add(new DataPoint(x, num2 + num3));
                    item.Color = lineSeries.ActualColor;
                    this.mModel.Series.Add(item);
                }
                ToolChartLegendItemViewModel toolChartLegendItemViewModel = null;
                // An existing legend entry is matched by title only while the list is longer than
                // the current position; otherwise a new entry is created and inserted at that
                // position.
                if (this.LegendListViewItems != null && this.LegendListViewItems.Count > num)
                {
                    toolChartLegendItemViewModel = this.LegendListViewItems.SingleOrDefault(g => g.Title == lineSeries.Title);
                }
                string text = chart2.Value.Unit;
                double num4 = dictionary[$"{vectorType2}{bus2 + 1}"];
                // The per-type, per-bus maximum feeds the unit scaling, while the per-group
                // maximum above feeds the drawn length; the scaled unit comes back through the ref
                // argument.
                double value2 = UnitHelper.GetMultipleUnit(chart2.Value.Value, ref text, num4);
                if (toolChartLegendItemViewModel == null)
                {
                    toolChartLegendItemViewModel = new ToolChartLegendItemViewModel(chart2.Value, ToolChartLegendItemViewModel.ChartColorType.Vector, this.mModel, lineSeries)
                    {
                        Title = lineSeries.Title
                    };
                    // Wraps the angle set by the constructor into -180..180; for example 200
                    // becomes -160.
                    if (toolChartLegendItemViewModel.Angle > 180.0)
                    {
                        toolChartLegendItemViewModel.Angle -= 360.0;
                    }
                    if (toolChartLegendItemViewModel.Angle < -180.0)
                    {
                        toolChartLegendItemViewModel.Angle += 360.0;
                    }
                    toolChartLegendItemViewModel.StrokeOxyColor = lineSeries.ActualColor;
                    toolChartLegendItemViewModel.OxyLineStyle = lineSeries.LineStyle;
                    toolChartLegendItemViewModel.DashMenuItems = this.DashMenuItems;
                    this.LegendListViewItems?.Insert(num, toolChartLegendItemViewModel);
                }
                toolChartLegendItemViewModel.Unit = text;
                toolChartLegendItemViewModel.Value = value2;
                // Each pass refreshes the value, unit, relative angle and 1-based position of both
                // new and existing entries.
                toolChartLegendItemViewModel.Angle = chart2.Value.Angle - angle;
                toolChartLegendItemViewModel.Number = (num + 1);
                num++;
            }
            // When the legend count differs from the number of drawn vectors, entries whose Title
            // matches no drawn signal's Name are removed. A legend title is its series title,
            // which is the signal's Name.
            if (this.LegendListViewItems.Count != charts.Count())
            {
                for (int i = 0; i < this.LegendListViewItems.Count;)
                {
                    ToolChartLegendItemViewModel itemViewModelLegend = this.LegendListViewItems[i];
                    itemViewModelLegend.Number = i + 1;
                    if (charts.All(g => g.Value.Name != itemViewModelLegend.Title))
                    {
                        // RemoveAt shifts the next entry into position i, so i advances only when
                        // an entry is kept and the survivors are renumbered 1-based.
                        this.LegendListViewItems.RemoveAt(i);
                        continue;
                    }
                    i++;
                    itemViewModelLegend.Number = i;
                }
            }
        }

        /// <summary>
        /// Forces a redraw and, unless updateMenu is false, also notifies that MenuItems changed.
        /// </summary>
        public void Update(bool updateMenu = true)
        {
            this.RaisePropertyChanged("Model");
            if (updateMenu)
            {
                this.RaisePropertyChanged("MenuItems");
            }
        }

        /// <summary>
        /// Rebuilds the channel and angle submenus from the visible signals and assembles the
        /// top-level menu, with mDontAngle held true for the whole rebuild.
        /// </summary>
        private IEnumerable<ContextMenuItemViewModel> GetMenuItems()
        {
            this.mDontAngle = true;
            Dictionary<string, VectorSignal> dictionary = this.VectorSignalDictionary.Where(c => c.Value.IsVisible).ToDictionary(g => g.Key, c => c.Value);
            this.mItemViewChannels.MenuItems.Clear();
            this.mItemViewAngles.MenuItems.Clear();
            this.mItemViewResetAll.PropertyChanged += this.ViewResetAllPropertyChanged;
            this.mItemViewChannels.MenuItems.Add(this.mItemViewResetAll);
            // The null entry after the reset item is skipped by the reset handler.
            this.mItemViewChannels.MenuItems.Add(null);
            foreach (KeyValuePair<string, VectorSignal> item in dictionary)
            {
                VectorMenuItemViewModel vectorMenuItemViewModel = new VectorMenuItemViewModel(item.Value, null, staysOpenOnClick: true);
                vectorMenuItemViewModel.PropertyChanged += this.ItemChannels_PropertyChanged;
                this.mItemViewChannels.MenuItems.Add(vectorMenuItemViewModel);
                ContextMenuItemViewModel contextMenuItemViewModel = new ContextMenuItemViewModel(item.Value, null, isCheckable: true, staysOpenOnClick: false, (VectorSignal chrt) => chrt.DisplayOnVectorChart);
                // Checks the angle item of the current reference by name, which needs
                // ChartReference to be set whenever any visible signal exists.
                contextMenuItemViewModel.IsChecked = item.Value.Name == this.ChartReference.Name;
                contextMenuItemViewModel.PropertyChanged += this.AngleItem_PropertyChanged;
                this.mItemViewAngles.MenuItems.Add(contextMenuItemViewModel);
            }
            this.mItemViewVectorLabelsVisible.IsChecked = this.VectorLabelsVisible;
            // The capacity matches the at most five entries added below: channels, angles, a null
            // entry, direction only and labels.
            this.mListContextMenu = new List<ContextMenuItemViewModel>(5);
            this.mListContextMenu.Add(this.mItemViewChannels);
            // The angle submenu is shown only when at least one visible signal exists.
            if (this.mItemViewAngles.MenuItems.Count > 0)
            {
                this.mListContextMenu.Add(this.mItemViewAngles);
            }
            this.mListContextMenu.Add(null);
            this.mListContextMenu.Add(this.mItemViewOnlyDirection);
            this.mListContextMenu.Add(this.mItemViewVectorLabelsVisible);
            this.mDontAngle = false;
            return this.mListContextMenu;
        }

        /// <summary>
        /// On a confirmed reset, every channel item is unchecked; each uncheck runs
        /// ItemChannels_PropertyChanged, which restores the default colour, saves and redraws. The
        /// reset item is then unchecked, which re-enters this handler and only redraws.
        /// </summary>
        private void ViewResetAllPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.mItemViewResetAll.IsChecked)
            {
                if (MessageBox.Show(AppText.ResetAllMessageText, AppText.CaptionWarningMessageText, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // Starts after the reset item at index 0; null entries are skipped.
                    for (int i = 1; i < this.mItemViewChannels.MenuItems.Count; i++)
                    {
                        if (this.mItemViewChannels.MenuItems[i] != null)
                        {
                            this.mItemViewChannels.MenuItems[i].IsChecked = false;
                        }
                    }
                    this.mItemViewChannels.MenuItems[0].IsChecked = false;
                }
                this.mItemViewResetAll.IsChecked = false;
            }
            this.RaisePropertyChanged("Model");
        }

        /// <summary>
        /// Unchecking a channel restores its signal's default colour; both checking and unchecking
        /// save and redraw.
        /// </summary>
        private void ItemChannels_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is VectorMenuItemViewModel itemViewChannels && e.PropertyName == "IsChecked")
            {
                if (itemViewChannels != null && !itemViewChannels.IsChecked)
                {
                    // Matches the signal by Name against the item's Header, so signal names must
                    // be unique, or SingleOrDefault throws.
                    KeyValuePair<string, VectorSignal> keyValuePair = this.VectorSignalDictionary.SingleOrDefault(g => g.Value.Name == itemViewChannels.Header);
                    if (keyValuePair.Value != null)
                    {
                        keyValuePair.Value.LineColor = keyValuePair.Value.LineColorDefault;
                    }
                }
                this.SaveSettings();
                this.RaisePropertyChanged("Model");
            }
        }

        /// <summary>
        /// Copies the label check into both the property and the settings, saves, and redraws.
        /// </summary>
        private void ItemViewVectorLabelsVisiblePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ContextMenuItemViewModel contextMenuItemViewModel && e.PropertyName == "IsChecked")
            {
                this.VectorLabelsVisible = contextMenuItemViewModel.IsChecked;
                this.mVectorSettings.VectorLabelsVisible = contextMenuItemViewModel.IsChecked;
                this.SaveSettings();
                this.RaisePropertyChanged("Model");
            }
        }

        /// <summary>
        /// Makes the angle items act as a single choice and moves the reference to the newly
        /// checked item's ChartView.
        /// </summary>
        private void AngleItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!this.mDontAngle)
            {
                // Set while the other items are unchecked, so their IsChecked notifications return
                // at once. Unchecking the current item by hand leaves nothing checked and the
                // reference unchanged.
                this.mDontAngle = true;
                if (sender is ContextMenuItemViewModel contextMenuItemViewModel && e.PropertyName == "IsChecked" && contextMenuItemViewModel.IsChecked)
                {
                    foreach (ContextMenuItemViewModel item in this.mItemViewAngles.MenuItems)
                    {
                        if (item != contextMenuItemViewModel)
                        {
                            item.IsChecked = false;
                        }
                    }
                    this.ChartReference = contextMenuItemViewModel.ChartView;
                    this.mVectorSettings.ChartReference = contextMenuItemViewModel.ChartView;
                    this.SaveSettings();
                    this.RaisePropertyChanged("Model");
                }
                this.mDontAngle = false;
            }
        }

        /// <summary>
        /// Draws a line from the origin to the polar point; each DataPoint is read as (magnitude,
        /// angle in degrees) by the polar axes. The colour is set only when the signal has a
        /// defined LineColor; otherwise the plot model chooses it.
        /// </summary>
        private static LineSeries BuildVectorSeriesPolar(VectorSignal chartViewModel, double magnitude, double angle)
        {
            LineSeries lineSeries = new LineSeries
            {
                Title = chartViewModel.Name
            };
            lineSeries.Points.Add(new DataPoint(0.0, 0.0));
            lineSeries.Points.Add(new DataPoint(magnitude, angle));
            lineSeries.StrokeThickness = 3.0;
            if (!chartViewModel.LineColor.IsUndefined())
            {
                lineSeries.Color = chartViewModel.LineColor;
            }
            return lineSeries;
        }

        /// <summary>
        /// Clears the saved dictionary and refills it with only the displayed signals under their
        /// current keys, so a non-empty result is what the constructor treats as a saved selection.
        /// </summary>
        private void SaveSettings()
        {
            this.mVectorSettings.VectorSignalDictionary.Clear();
            foreach (KeyValuePair<string, VectorSignal> item in this.VectorSignalDictionary)
            {
                if (this.VectorSignalDictionary.ContainsKey(item.Key))
                {
                    KeyValuePair<string, VectorSignal> keyValuePair = this.VectorSignalDictionary.SingleOrDefault(g => g.Key == item.Key);
                    if (keyValuePair.Value != null && keyValuePair.Value.DisplayOnVectorChart && !this.mVectorSettings.VectorSignalDictionary.ContainsKey(item.Key))
                    {
                        this.mVectorSettings.VectorSignalDictionary.Add(item.Key, keyValuePair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Each saved key that also exists in the current table is displayed again with its saved
        /// colour and line style; saved keys this configuration did not build are ignored.
        /// </summary>
        private void ApplySavedSettings()
        {
            foreach (KeyValuePair<string, VectorSignal> item in this.mVectorSettings.VectorSignalDictionary)
            {
                if (this.VectorSignalDictionary.ContainsKey(item.Key))
                {
                    KeyValuePair<string, VectorSignal> keyValuePair = this.VectorSignalDictionary.SingleOrDefault(g => g.Key == item.Key);
                    if (keyValuePair.Value != null)
                    {
                        keyValuePair.Value.DisplayOnVectorChart = true;
                        keyValuePair.Value.LineColor = this.mVectorSettings.VectorSignalDictionary[item.Key].LineColor;
                        keyValuePair.Value.TypeLine = this.mVectorSettings.VectorSignalDictionary[item.Key].TypeLine;
                    }
                }
            }
            // The reference is found by name; if no saved reference exists, or its name is not in
            // the table, the one picked by CreateVectorSignalDictionary stays.
            this.ChartReference = this.VectorSignalDictionary.Values.FirstOrDefault(g => g.Name == this.mVectorSettings.ChartReference?.Name) ?? this.ChartReference;
        }
    }
}
