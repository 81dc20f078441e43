using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// FiF - защита ФАБТ без ступеней: активация, уставки и матрица сигналов
    /// </summary>
    public class ProtectionFiFViewModel : ProtectionBaseViewModel
    {
        private readonly RFiF mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // Защита без ступеней: каждая уставка - отдельная строка
            LevelList = new List<LevelActivation>();
            foreach (Param param in parameterListView)
            {
                if (param == mVG.V0)
                {
                    continue;
                }
                var level = new LevelActivation(param.Title);
                level.ParameterDictionary[param.FileName] = new ParamViewModel(param);
                LevelList.Add(level);
                mParameterListView.AddRange(level.ParameterDictionary.Values);
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public ProtectionFiFViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            RFiF data = mFileData.Protections.VRFiF;
            mVG = data.CopyTo(new RFiF(mFileData));

            InitObject(data.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false, null);
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaptionFiFText;
        }
    }
}
