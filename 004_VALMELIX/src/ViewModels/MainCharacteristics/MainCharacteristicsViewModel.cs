/*
 * Builds the set of sub-tabs shown under the main characteristics tab for one configuration
 * document. Each tab pairs a control with a view model built from the same window and document.
 * Flags on the document's file data decide which optional tabs are added. Tabs appear in the order
 * of the Add calls.
 */
using VALMELIX.Controls.MainCharacteristics;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Модель представления, содержащего вкладку "Основные характеристики"
    /// </summary>
    public class MainCharacteristicsViewModel : ButtonPanelTabViewModel
    {
        public MainCharacteristicsViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {

            TabItems.Add(new TabItemViewModel(new ConfigurationControl(), new ConfigurationViewModel(mWindow, document), null));

            if (mDocument.FileData.IsRpa4)
            {
                TabItems.Add(new TabItemViewModel(new ASCControl(), new ASCViewModel(mWindow, document, ProtectionEnum.ASC), null));
            }

            TabItems.Add(new TabItemViewModel(new SettingsControl(), new SettingsControlViewModel(mWindow, document), null));

            // The tab is added only when the configuration has at least one analog source; an
            // empty list skips it.
            if (mFileData.Config.AnalogSourceList.Count > 0)
            {
                TabItems.Add(new TabItemViewModel(new ControlTTControl(), new ControlTTViewModel(mWindow, document), null));
            }

            TabItems.Add(new TabItemViewModel(new ControlLogicControl(), new ControlLogicViewModel(mWindow, document), null));

            if (mDocument.FileData.IsFabt)
            {
                TabItems.Add(new TabItemViewModel(new SettingFabtControl(), new SettingFabtViewModel(mWindow, document), null));
            }

            // A FABT file gets both the FABT tab above and this ABT tab.
            if (mDocument.FileData.IsFabt || mDocument.FileData.IsAbt)
            {
                TabItems.Add(new TabItemViewModel(new SettingAbtControl(), new SettingAbtViewModel(mWindow, document), null));
                // The Rnm tab is added only when ManyIFB is false.
                if (!mFileData.Config.ManyIFB)
                {
                    TabItems.Add(new TabItemViewModel(new SettingRnmControl(), new SettingRnmViewModel(mWindow, document), null));
                }
            }

            // Breaker time supervision is left out for RPA5 files.
            if (!mDocument.FileData.IsRpa5)
            {
                TabItems.Add(new TabItemViewModel(new BreakerTimeSupervisionControl(), new BreakerTimeSupervisionViewModel(mWindow, document), null));
            }

            TabItems.Add(new TabItemViewModel(new PasswordControl(), new PasswordViewModel(mWindow, document), null));

            // Runs only after every tab has been added.
            SetSupportedCulture();
        }
    }
}
