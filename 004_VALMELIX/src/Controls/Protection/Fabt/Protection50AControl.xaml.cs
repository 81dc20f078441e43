using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.Protection.Fabt;

/// <summary>
/// Protection50AControl.xaml 的交互逻辑
/// </summary>
public partial class Protection50AControl : UserControl
{
    //保护设置界面模型对象
    private ViewModels.Protection.Fabt.Protection50AViewModel mDataContext = null;

    #region 初始化控件

    /// <summary>
    /// 初始化对象
    /// </summary>
    public Protection50AControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 控件绑定的数据源发生变化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        //更新界面数据源
        mDataContext = DataContext as ViewModels.Protection.Fabt.Protection50AViewModel;
    }

    #endregion
}
