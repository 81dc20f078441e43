/*
 * Models one bus's row in a settings grid of transformer fields. The constructor decides whether
 * the CT, ZSCT, BBVT and CLVT columns show, using configuration flags and per-bus availability
 * arrays. It also sets the layout: a title appears only when there is more than one bus, and the
 * label column only on the first bus. SetSupportedCulture fills the column titles, but only for
 * the row that shows labels. All remaining visibilities are settable properties that report
 * changes through Set.
 */
using System.Linq;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels.MainCharacteristics;

public class SettingBoxFieldViewModel : LevelActivation
{
    private readonly FileData mFileData;
    
    /// <summary>
    /// The base receives a one-based name, so busIndex 0 becomes "B1", plus the zero-based index.
    /// </summary>
    public SettingBoxFieldViewModel(FileData fileData, int busIndex) : base($"B{busIndex+1}", busIndex)
    {
        mFileData = fileData;

        IsVisible = true;
        int busCount = mFileData.BusCount;
        
        #region Visibility DataGrid Column

        // The CT column belongs to three features: CT, RC and I_IPM. If none is configured, the
        // column is collapsed for every bus.
        if (mFileData.Config.IsHaveCT || mFileData.Config.IsHaveRC || mFileData.Config.IsHaveI_IPM)
        {
            // Each column has three states. It is Visible when this bus has the item. It is
            // Hidden, which keeps its space so columns line up across rows, when only other buses
            // have it, and Collapsed when no bus has it. For example, with [true, false], bus 1
            // gets Hidden.
            CT_Visibility = mFileData.CT_IsAvailable[busIndex] ? Visibility.Visible : mFileData.CT_IsAvailable.Count(g => g) > 0 ? Visibility.Hidden : Visibility.Collapsed;
        }
        else
        {
            CT_Visibility = Visibility.Collapsed;
        }
        if (mFileData.Config.IsHaveZSCT)
        {
            ZSCT_Visibility = mFileData.ZSCT_IsAvailable[busIndex] ? Visibility.Visible : mFileData.ZSCT_IsAvailable.Count(g => g) > 0 ? Visibility.Hidden : Visibility.Collapsed;
        }
        else
        {
            ZSCT_Visibility = Visibility.Collapsed;
        }
        // BBVT and CLVT use the same feature flags but separate per-bus availability arrays, so
        // each bus can show either column on its own.
        if (mFileData.Config.IsHaveVT || mFileData.Config.IsHaveU_IPM)
        {
            BBVT_Visibility = mFileData.BBVT_IsAvailable[busIndex] ? Visibility.Visible : mFileData.BBVT_IsAvailable.Count(g => g) > 0 ? Visibility.Hidden : Visibility.Collapsed;
        }
        else
        {
            BBVT_Visibility = Visibility.Collapsed;
        }
        if (mFileData.Config.IsHaveVT || mFileData.Config.IsHaveU_IPM)
        {
            CLVT_Visibility = mFileData.CLVT_IsAvailable[busIndex] ? Visibility.Visible : mFileData.CLVT_IsAvailable.Count(g => g) > 0 ? Visibility.Hidden : Visibility.Collapsed;
        }
        else
        {
            CLVT_Visibility = Visibility.Collapsed;
        }
        
        #endregion
        
        // With a single bus the per-row title is hidden. Only the first row carries the 160-wide
        // label column; other rows give it width 0.
        IsVisibleTitle = busCount > 1;
        IsVisibleLabel = busIndex == 0;
        LabelWidth = IsVisibleLabel ? 160 : 0;
        EntryFieldWidth = 120;
        
        // The call comes after IsVisibleLabel is set, because the titles depend on it; calling it
        // earlier would leave every title null.
        SetSupportedCulture();
    }
    
    #region Visibility
    public bool IsVisibleTitle { get; }
    public bool IsVisibleLabel { get; }
    public int LabelWidth { get; }
    public int EntryFieldWidth { get; }
    #endregion
    
    #region CT
    public string CT_Title { get; set; }
    private Visibility mCT_Visibility;
    public Visibility CT_Visibility { get => mCT_Visibility; set => Set(ref mCT_Visibility, value); }
    /// <summary>
    /// These sub-column visibilities are never assigned in this class, so they start at
    /// default(Visibility), which is Visible, until a caller sets them.
    /// </summary>
    public Visibility mCT_SecondaryVisibility;
    public Visibility CT_SecondaryVisibility { get => mCT_SecondaryVisibility; set => Set(ref mCT_SecondaryVisibility, value); }
    public Visibility mCT_SecondaryValueVisibility;
    public Visibility CT_SecondaryValueVisibility { get => mCT_SecondaryValueVisibility; set => Set(ref mCT_SecondaryValueVisibility, value); }
    public Visibility mCT_FactorVisibility;
    public Visibility CT_FactorVisibility { get => mCT_FactorVisibility; set => Set(ref mCT_FactorVisibility, value); }
    public Visibility mCT_FactorValueVisibility;
    public Visibility CT_FactorValueVisibility { get => mCT_FactorValueVisibility; set => Set(ref mCT_FactorValueVisibility, value); }
    #endregion

    #region ZSCT
    public string ZSCT_Title { get; set; }
    private Visibility mZSCT_Visibility;
    public Visibility ZSCT_Visibility { get => mZSCT_Visibility; set => Set(ref mZSCT_Visibility, value); }
    public Visibility mZSCT_SecondaryVisibility;
    public Visibility ZSCT_SecondaryVisibility { get => mZSCT_SecondaryVisibility; set => Set(ref mZSCT_SecondaryVisibility, value); }
    public Visibility mZSCT_SecondaryValueVisibility;
    public Visibility ZSCT_SecondaryValueVisibility { get => mZSCT_SecondaryValueVisibility; set => Set(ref mZSCT_SecondaryValueVisibility, value); }
    public Visibility mZSCT_FactorVisibility;
    public Visibility ZSCT_FactorVisibility { get => mZSCT_FactorVisibility; set => Set(ref mZSCT_FactorVisibility, value); }
    public Visibility mZSCT_FactorValueVisibility;
    public Visibility ZSCT_FactorValueVisibility { get => mZSCT_FactorValueVisibility; set => Set(ref mZSCT_FactorValueVisibility, value); }
    #endregion

    #region BBVT
    public string BBVT_Title { get; set; }
    private Visibility mBBVT_Visibility;
    public Visibility BBVT_Visibility { get => mBBVT_Visibility; set => Set(ref mBBVT_Visibility, value); }
    public Visibility mBBVT_SecondaryVisibility;
    public Visibility BBVT_SecondaryVisibility { get => mBBVT_SecondaryVisibility; set => Set(ref mBBVT_SecondaryVisibility, value); }
    public Visibility mBBVT_SecondaryValueVisibility;
    public Visibility BBVT_SecondaryValueVisibility { get => mBBVT_SecondaryValueVisibility; set => Set(ref mBBVT_SecondaryValueVisibility, value); }
    public Visibility mBBVT_FactorVisibility;
    public Visibility BBVT_FactorVisibility { get => mBBVT_FactorVisibility; set => Set(ref mBBVT_FactorVisibility, value); }
    public Visibility mBBVT_FactorValueVisibility;
    public Visibility BBVT_FactorValueVisibility { get => mBBVT_FactorValueVisibility; set => Set(ref mBBVT_FactorValueVisibility, value); }
    public Visibility mBBVT_WindingGroupVisibility;
    public Visibility BBVT_WindingGroupVisibility { get => mBBVT_WindingGroupVisibility; set => Set(ref mBBVT_WindingGroupVisibility, value); }
    public Visibility mBBVT_WindingGroupValueVisibility;
    public Visibility BBVT_WindingGroupValueVisibility { get => mBBVT_WindingGroupValueVisibility; set => Set(ref mBBVT_WindingGroupValueVisibility, value); }
    #endregion

    #region CLVT
    public string CLVT_Title { get; set; }
    private Visibility mCLVT_Visibility;
    public Visibility CLVT_Visibility { get => mCLVT_Visibility; set => Set(ref mCLVT_Visibility, value); }
    public Visibility mCLVT_SecondaryVisibility;
    public Visibility CLVT_SecondaryVisibility { get => mCLVT_SecondaryVisibility; set => Set(ref mCLVT_SecondaryVisibility, value); }
    public Visibility mCLVT_SecondaryValueVisibility;
    public Visibility CLVT_SecondaryValueVisibility { get => mCLVT_SecondaryValueVisibility; set => Set(ref mCLVT_SecondaryValueVisibility, value); }
    public Visibility mCLVT_FactorVisibility;
    public Visibility CLVT_FactorVisibility { get => mCLVT_FactorVisibility; set => Set(ref mCLVT_FactorVisibility, value); }
    public Visibility mCLVT_FactorValueVisibility;
    public Visibility CLVT_FactorValueVisibility { get => mCLVT_FactorValueVisibility; set => Set(ref mCLVT_FactorValueVisibility, value); }
    public Visibility mCLVT_WindingGroupVisibility;
    public Visibility CLVT_WindingGroupVisibility { get => mCLVT_WindingGroupVisibility; set => Set(ref mCLVT_WindingGroupVisibility, value); }
    public Visibility mCLVT_WindingGroupValueVisibility;
    public Visibility CLVT_WindingGroupValueVisibility { get => mCLVT_WindingGroupValueVisibility; set => Set(ref mCLVT_WindingGroupValueVisibility, value); }
    #endregion

    /// <summary>
    /// The CT title joins parts with " / " only when both are present. CT with RC gives CTText, " /
    /// ", RC. I_IPM alone also gives both parts, and RC alone gives just RC with no separator.
    /// </summary>
    protected sealed override void SetSupportedCulture()
    {
        string ctText = string.Empty;
        if(mFileData.Config.IsHaveCT || mFileData.Config.IsHaveI_IPM)
        {
            ctText += mAppText.CTText;
        }
        if (mFileData.Config.IsHaveRC || mFileData.Config.IsHaveI_IPM)
        {
            ctText += (ctText == string.Empty ? "" : " / ") + mAppText.RC;
        }
        // Titles are set only on the label row, the first bus; the other rows get null so the
        // header text appears once.
        CT_Title = IsVisibleLabel ? ctText : null;
        ZSCT_Title = IsVisibleLabel ? mAppText.ZSCTText : null;
        BBVT_Title = IsVisibleLabel ? mAppText.BBVTText : null;
        CLVT_Title = IsVisibleLabel ? mAppText.CLVTText : null;
    }
}
