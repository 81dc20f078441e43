using System.Collections.Generic;
using System.Windows;
using APS.Modbus;
using OxyPlot;
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels.Commands;
using VALMELIX.Converters;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels
{
    public class SettingDisplayViewModel : ButtonPanelViewModel
    {
        private readonly SectionDisplay mVG;
        public List<DisplayTimeTextViewModel> DisplayTimeItemsSource { get { return mAppText.CommonData.DisplayTimeItemsSource; } }


        public SettingDisplayViewModel(Window win, ConfigurationFileViewModel document)
            : base(win, document)
        {
            SectionDisplay sectionDisplay = mFileData.Display;
            mVG = sectionDisplay.CopyTo<SectionDisplay>(new SectionDisplay(mFileData));
            InitObject(sectionDisplay.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.SettingDisplayTerminalText;
        }
    }
}
