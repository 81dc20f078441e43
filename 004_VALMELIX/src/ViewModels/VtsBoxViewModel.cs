/*
 * Builds the rows of a voltage-transformer supervision box from loaded file data. The constructor
 * walks every bus and level and keeps a pair only if its transformer is available on that bus and
 * the caller has not excluded it. Level 0 is BBVT and level 1 is CLVT. It creates one row per kept
 * pair carrying its V14 and V15 parameters. The two flags read VTS settings straight from the file
 * data.
 */
using CommonControlsLibrary.ViewModels;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Misc;
using VALMELIX.ViewModels.MainCharacteristics;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    public class VtsBoxViewModel : ApplicationViewModelBase
    {
        private readonly FileData mFileData;

        public bool VtsIsChecked => mFileData.VTS.V0.Value;
        public bool VtBreakerSupervisionIsEnabled => mFileData.VTS.V13.Value;

        public List<ControlAutomatTNBoxFieldViewModel> ControlAutomatTNBoxList { get; set; }

        public string VtsCtsToolTip => $"{AppText.MessageNotEditControlText} \"{AppText.CtVtSupervisionText}\"";

        /// <summary>
        /// A null exceptBusList skips no bus.
        /// </summary>
        public VtsBoxViewModel(FileData fileData, bool isExceptBBVT = false, bool isExceptCLVT = false, List<int> exceptBusList = null)
            : base(null)
        {
            mFileData = fileData;

            // Counts only created rows, so it can differ from i and j and is used to reach the row
            // just added.
            int index = 0;

            ControlAutomatTNBoxList = new List<ControlAutomatTNBoxFieldViewModel>();

            for (int i = 0; i < mFileData.VTS.BusCount; i++)
            {
                if (exceptBusList != null && exceptBusList.Contains(i))
                {
                    continue;
                }

                for (int j = 0; j < mFileData.VTS.LevelCount; j++)
                {
                    // Levels other than 0 and 1 are always skipped. For example, bus 1 with only
                    // CLVT available yields the single row "2" + CL text.
                    if (!((mFileData.BBVT_IsAvailable[i] && j == 0) || (mFileData.CLVT_IsAvailable[i] && j == 1)))
                    {
                        continue;
                    }

                    if ((j == 0 && isExceptBBVT) || (j == 1 && isExceptCLVT))
                    {
                        continue;
                    }

                    string name;

                    // For these variants row names omit the bus number.
                    if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
                    {
                        name = $"{(j == 0 ? AppText.BBText : AppText.CLText)}";
                    }
                    else
                    {
                        name = $"{i + 1}{(j == 0 ? AppText.BBText : AppText.CLText)}";
                    }

                    ControlAutomatTNBoxList.Add(new ControlAutomatTNBoxFieldViewModel(null, name, index, i, j));
                    ControlAutomatTNBoxList[index].ParameterDictionary.Add(new ParamViewModel(mFileData.VTS.V14[i][j]));
                    ControlAutomatTNBoxList[index].ParameterDictionary.Add(new ParamViewModel(mFileData.VTS.V15[i][j]));
                    // The values are assigned explicitly after adding, addressing the entries by
                    // the keys "V14" and "V15".
                    ControlAutomatTNBoxList[index].ParameterDictionary["V14"].ValueObject = mFileData.VTS.V14[i][j].ValueObject;
                    ControlAutomatTNBoxList[index].ParameterDictionary["V15"].ValueObject = mFileData.VTS.V15[i][j].ValueObject;

                    ++index;
                }
            }

        }

        /// <summary>
        /// No culture-specific setup is needed here.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }
    }
}
