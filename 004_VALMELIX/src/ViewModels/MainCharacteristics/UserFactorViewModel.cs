using CommonControlsLibrary.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    public class UserFactorViewModel : ViewModelBase
    {
        public string Title { get; }
        public Dictionary<string, ValueParamsViewModel> ParameterDictionary { get; } = new Dictionary<string, ValueParamsViewModel>();

        public UserFactorViewModel(string title)
        {
            Title = title;
        }
    }
}
