/*
 * Edits the terminal's display settings through a second SectionDisplay built from the file's
 * display section. Each parameter pairs the original with that copy, offers the shared
 * display-time choices, and gets its caption in the culture step.
 */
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
            // CopyTo fills a new section bound to the same file data, which gives InitObject a
            // second parameter list to pair with the original.
            mVG = sectionDisplay.CopyTo<SectionDisplay>(new SectionDisplay(mFileData));
            InitObject(sectionDisplay.ParameterList, mVG.ParameterList);
            foreach (var item in ParameterDictionary.Values)
            {
                // Every parameter, including the two retitled below, takes its choices from the
                // same shared list.
                item.ItemsSource = DisplayTimeItemsSource;
            }
            CancelModel();
            SetSupportedCulture();
        }
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.SettingDisplayTerminalText;
            // Выбор: DISPLAY_0_1 (2 мин) - затемнение дисплея, DISPLAY_0_2 (5 мин) - спящий режим; в секции подписей нет
            ParameterDictionary[nameof(SectionDisplay.DISPLAY_0_1)].Title = mAppText.DimDisplayText;
            ParameterDictionary[nameof(SectionDisplay.DISPLAY_0_2)].Title = mAppText.SleepModeText;
        }
    }
}
