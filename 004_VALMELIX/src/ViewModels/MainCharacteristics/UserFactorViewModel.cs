/*
 * Holds a titled group of parameter view models keyed by string; the title is fixed at
 * construction and the dictionary starts empty for callers to fill.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    public class UserFactorViewModel : ViewModelBase
    {
        public string Title { get; }
        public Dictionary<string, ParamViewModel> ParameterDictionary { get; } = new Dictionary<string, ParamViewModel>();

        public UserFactorViewModel(string title)
        {
            Title = title;
        }
    }
}
