using System.Collections.Generic;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Вкладка "Конфигурация": описание терминала (объект, номер, организация) и его исполнение
    /// </summary>
    public class ConfigurationViewModel : ButtonPanelViewModel
    {
        private readonly SectionConfig mVG;

        public string TerminalTypeValue => mFileData.Config.TerminalType.Value.ToString();

        public string SchemeTypeValue => mFileData.Config.SchemeType.Value.ToString();

        public ConfigurationViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionConfig sectionConfig = mFileData.Config;
            mVG = sectionConfig.CopyTo(new SectionConfig(mFileData, sectionConfig.SchemeType.Value, sectionConfig.TerminalType.Value));
            InitObject(sectionConfig.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.Terminal));
            ParameterDictionary.Add(new ParamViewModel(mVG.Location));
            ParameterDictionary.Add(new ParamViewModel(mVG.TerminalNumber) { Title = mAppText.NumberTerminalText });
            ParameterDictionary.Add(new ParamViewModel(mVG.CompanyName) { Title = mAppText.CompanyNameText });
            mParameterListView.AddRange(ParameterDictionary.Values);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.ConfigurationText;
        }
    }
}
