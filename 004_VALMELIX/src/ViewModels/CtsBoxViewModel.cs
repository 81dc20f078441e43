/*
 * Builds one LevelActivation for each CTS bus from the file data. Each holds parameter view models
 * for the first V0, V1 and V3 entries of that bus, with their values copied from the file data.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;

namespace VALMELIX.ViewModels
{
    public class CtsBoxViewModel : ApplicationViewModelBase
    {
        public List<LevelActivation> CtsBoxList { get; set; }

        public string VtsCtsToolTip => AppText.MessageNotEditControlText + " \"" + AppText.CtVtSupervisionText + "\"";

        public CtsBoxViewModel(FileData fileData) : base(null)
        {
            CtsBoxList = new List<LevelActivation>();

            for (var i = 0; i < fileData.CTS.BusCount; i++)
            {
                // A single bus gets a blank title; otherwise the title is the one-based index plus
                // CT or IF text, so bus index 1 on an Rpa3 file gives "2" followed by CT text.
                var title = fileData.CTS.BusCount == 1 ? "" : string.Format("{0}{1}", i + 1, fileData.IsRpa3 ? mAppText.CTText : mAppText.IFText);
                CtsBoxList.Add(new LevelActivation(title, i));
                CtsBoxList[i].ParameterDictionary.Add(new ParamViewModel(fileData.CTS.V0[i][0]));
                CtsBoxList[i].ParameterDictionary.Add(new ParamViewModel(fileData.CTS.V1[i][0]));
                var v3Title = fileData.CTS.GetV3Title(i);
                    // V3 is shown only when GetV3Title returns a title for this bus.
                    CtsBoxList[i].ParameterDictionary.Add(new ParamViewModel(fileData.CTS.V3[i][0]) {ItemsSource = fileData.CTS.GetV3ItemsSource(), Title = v3Title, IsVisible = v3Title != null});
                // Values are copied after the parameters are added, and each parameter is looked
                // up by its property name.
                CtsBoxList[i].ParameterDictionary[nameof(fileData.CTS.V0)].ValueObject = fileData.CTS.V0[i][0].ValueObject;
                CtsBoxList[i].ParameterDictionary[nameof(fileData.CTS.V1)].ValueObject = fileData.CTS.V1[i][0].ValueObject;
                CtsBoxList[i].ParameterDictionary[nameof(fileData.CTS.V3)].ValueObject = fileData.CTS.V3[i][0].ValueObject;
            }
        }

        protected override void SetSupportedCulture()
        {
            return;
        }
    }
}
