/*
 * Holds the discrete output section as a list of DiscreteOutConfig entries: regular outputs, fast
 * outputs and one terminal-ready output at the end. The constructor sizes the section from the
 * terminal's board count. ReadVariables and WriteVariables move entries to and from INI keys
 * numbered from 1, and Legacy adjusts the entries already in the list for files older than given
 * versions. SetDefault regenerates the list through GenerateDiscreteOut and marks outputs as used,
 * with display names, through SetUsedDiscreteOut, which finds entries by the element names the
 * generator assigns.
 */
using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Properties;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Секция дискретных выходов
    /// </summary>
    public class DiscreteOut : Section
    {
        /// <summary>Количество задействованных плат</summary>
        private readonly int mBoardCount;

        /// <summary>Количество дискретных выходов в плате</summary>
        private readonly int mOutputCountInBoard = Convert.ToInt32(Resources.OutputCountInBoard);

        /// <summary>Количество дискретных выходов</summary>
        public int OutputCount;

        public readonly List<DiscreteOutConfig> DiscreteOutList = new List<DiscreteOutConfig>();

        public DiscreteOut(ApplicationTextViewModel applicationText, FileData fileData) :
            base(applicationText, fileData, "DiscreteOut")
        {
            mBoardCount = ConfigurationUtils.GetCombiBoardCount(mTerminalType);
            // The extra 1 is the single terminal-ready entry that GenerateDiscreteOut adds after
            // the last board. Example: 2 boards give 2 × mOutputCountInBoard + 1.
            OutputCount = (mBoardCount * mOutputCountInBoard) + 1;

            SetSupportedCulture();
        }
        protected override void SetSupportedCulture()
        {
            // не переводится
        }
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Blank keys are counted too, so each entry keeps its key's 1-based position even
            // after blanks. Clearing first makes a second read replace the list.
            var i = 0;
            DiscreteOutList.Clear();
            foreach (var item in sectionData.Keys)
            {
                i++;
                var value = item.Value;
                if (!string.IsNullOrWhiteSpace(value))
                {
                    var config = new DiscreteOutConfig(value, i);
                    DiscreteOutList.Add(config);
                }
            }
        }
        public override void WriteVariables(SectionData sectionData)
        {
            // Numbering restarts at 1 in list order, so positions skipped on read close up on
            // write. Existing keys past the list length stay in sectionData.
            var i = 0;
            foreach (var item in DiscreteOutList)
            {
                i++;
                sectionData.Keys[i.ToString()] = item.ToString();
            }
        }

        /// <summary>
        /// Генерация количество дискретных выходов
        /// </summary>
        public void GenerateDiscreteOut()
        {
            DiscreteOutList.Clear();
            // rIC and sIC number regular and fast outputs across all boards. They are never reset,
            // so names continue from board to board instead of restarting.
            var rIC = 1;
            var sIC = 1;
            for (var i = 0; i < (mBoardCount + 1); i++)
            {
                // Each board yields mOutputCountInBoard entries, and the extra pass after the last
                // board yields exactly one.
                var count = i == mBoardCount ? 1 : mOutputCountInBoard;
                for (var j = 0; j < count; j++)
                {
                    string name;
                    string nameRu;
                    // On each board the seventh and eighth entries (j = 6, 7) are fast outputs.
                    // The single entry of the extra pass has j = 0, so it always becomes WD.
                    // Example: on the first board, j = 0..5 give O1..O6, j = 6 and 7 give SO1 and
                    // SO2, and any later j continues with O7.
                    if (j == 6 || j == 7)
                    {
                        name = "SO" + sIC;
                        nameRu = $"{mApplicationText.FastOutputText} {sIC}";
                        sIC++;
                    }
                    else if (i == mBoardCount)
                    {
                        name = "WD";
                        nameRu = mApplicationText.TerminalReadyText;
                    }
                    else
                    {
                        name = "O" + rIC;
                        nameRu = $"{mApplicationText.OutputText} {rIC}";
                        rIC++;
                    }

                    int combiIndex;
                    // Boards map to combiIndex 4, 5, 6, ... and the terminal-ready entry maps to
                    // 11. tn then becomes 5, 7, 9 and 13, with 0 for a fourth board or beyond.
                    if (i == mBoardCount)
                    {
                        combiIndex = 11;
                    }
                    else
                    {
                        combiIndex = i + 4;
                    }

                    var tn = 0;
                    switch (combiIndex)
                    {
                        case 4:
                            tn = 5;
                            break;
                        case 5:
                            tn = 7;
                            break;
                        case 6:
                            tn = 9;
                            break;
                        case 11:
                            tn = 13;
                            break;
                    }

                    // Only the terminal-ready entry is inverted. The channel number j + 1 restarts
                    // at 1 on each board, and the same 250 is passed for every entry.
                    var inversion = i == mBoardCount;
                    var config = new DiscreteOutConfig(name, j + 1, tn, combiIndex, 250, inversion, nameRu);
                    DiscreteOutList.Add(config);
                }
            }
        }
        /// <summary>
        /// Используемый дискретный выход
        /// </summary>
        private void SetUsedDiscreteOut(string output, string name = null)
        {
            // Searches this list by ElementName and silently ignores an unknown name, unlike the
            // throwing lookup in DiscreteIn. A null name keeps the generated display name, which
            // is how the WD calls work.
            var index = DiscreteOutList.FindIndex(g => g.ElementName == output);
            if (index != -1)
            {
                DiscreteOutList[index].IsUsed = true;
                if (name != null)
                {
                    DiscreteOutList[index].Name = name;
                }
            }
        }
        public void SetDefault()
        {
            // Starts from a freshly generated list, so every output is reset before the chosen
            // ones are marked.
            GenerateDiscreteOut();
            // Rpa schemes outside Option1 to Option5 mark nothing, not even WD.
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                if (mSchemeType == SchemeTypeEnum.Option1)
                {
                    SetUsedDiscreteOut("O1", mApplicationText.V_COMM_OFF_Text);
                    SetUsedDiscreteOut("O2", mApplicationText.V_COMM_ON_Text);
                    SetUsedDiscreteOut("O3", mApplicationText.OutputNameAlarmText);
                    SetUsedDiscreteOut("O5", mApplicationText.OutputNameUnlockingEarthingSwitchText);
                    SetUsedDiscreteOut("O6", mApplicationText.OutputNameCbCloseBlockingText);
                    SetUsedDiscreteOut("SO1", mApplicationText.V_COMM_OFF_Text);
                    SetUsedDiscreteOut("SO2", mApplicationText.V_COMM_ON_Text);
                    SetUsedDiscreteOut("WD");
                }
                else if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    SetUsedDiscreteOut("O1", mApplicationText.V_COMM_OFF_1VV_Text);
                    SetUsedDiscreteOut("O2", mApplicationText.V_COMM_ON_1VV_Text);
                    SetUsedDiscreteOut("O3", mApplicationText.OutputNameAlarmText);
                    SetUsedDiscreteOut("SO1", mApplicationText.V_COMM_OFF_1VV_Text);
                    SetUsedDiscreteOut("SO2", mApplicationText.V_COMM_ON_1VV_Text);
                    SetUsedDiscreteOut("O7", mApplicationText.V_COMM_OFF_2VV_Text);
                    SetUsedDiscreteOut("O8", mApplicationText.V_COMM_ON_2VV_Text);
                    SetUsedDiscreteOut("SO3", mApplicationText.V_COMM_OFF_2VV_Text);
                    SetUsedDiscreteOut("SO4", mApplicationText.V_COMM_ON_2VV_Text);
                    SetUsedDiscreteOut("WD");
                }
                else if (mSchemeType == SchemeTypeEnum.Option3)
                {
                    SetUsedDiscreteOut("O1", mApplicationText.V_COMM_OFF_Text);
                    SetUsedDiscreteOut("O2", mApplicationText.V_COMM_ON_Text);
                    SetUsedDiscreteOut("O3", mApplicationText.OutputNameAlarmText);
                    SetUsedDiscreteOut("O4", mApplicationText.OutputNameUnlockingEarthingSwitchText);
                    SetUsedDiscreteOut("O6", mApplicationText.OutputNameCbCloseBlockingText);
                    SetUsedDiscreteOut("SO1", mApplicationText.V_COMM_OFF_Text);
                    SetUsedDiscreteOut("SO2", mApplicationText.V_COMM_ON_Text);
                    SetUsedDiscreteOut("WD");
                }
                else if (mSchemeType == SchemeTypeEnum.Option4)
                {
                    SetUsedDiscreteOut("O1", mApplicationText.V_COMM_OFF_A_Text);
                    SetUsedDiscreteOut("O2", mApplicationText.V_COMM_ON_A_Text);
                    SetUsedDiscreteOut("O3", mApplicationText.V_COMM_OFF_B_Text);
                    SetUsedDiscreteOut("O4", mApplicationText.V_COMM_ON_B_Text);
                    SetUsedDiscreteOut("O5", mApplicationText.V_COMM_OFF_C_Text);
                    SetUsedDiscreteOut("O6", mApplicationText.V_COMM_ON_C_Text);
                    SetUsedDiscreteOut("O10", mApplicationText.RDI_TRUCK_CONTR_POS_Text);
                    SetUsedDiscreteOut("O12", mApplicationText.OutputNameAlarmText);
                    SetUsedDiscreteOut("WD");
                }
                else if (mSchemeType == SchemeTypeEnum.Option5)
                {
                    SetUsedDiscreteOut("WD");
                }
            }
            else
            {
                // For any non-Rpa application, a Conventional terminal marks only WD, whatever the
                // scheme.
                if (mTerminalType == TerminalTypeEnum.Conventional)
                {
                    SetUsedDiscreteOut("WD");
                }
                else if (mSchemeType == SchemeTypeEnum.Option1)
                {
                    SetUsedDiscreteOut("O1", mApplicationText.V_COMM_OFF_1VV_Text);
                    SetUsedDiscreteOut("O2", mApplicationText.V_COMM_ON_1VV_Text);
                    SetUsedDiscreteOut("SO1", mApplicationText.V_COMM_OFF_1VV_Text);
                    SetUsedDiscreteOut("SO2", mApplicationText.V_COMM_ON_1VV_Text);
                    SetUsedDiscreteOut("O7", mApplicationText.V_COMM_OFF_2VV_Text);
                    SetUsedDiscreteOut("O8", mApplicationText.V_COMM_ON_2VV_Text);
                    SetUsedDiscreteOut("SO3", mApplicationText.V_COMM_OFF_2VV_Text);
                    SetUsedDiscreteOut("SO4", mApplicationText.V_COMM_ON_2VV_Text);
                    SetUsedDiscreteOut("O16", mApplicationText.OutputNameTriggeringFabtText);
                    SetUsedDiscreteOut("WD");
                }
                else if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    // For Option2, only Conventional and Bypass bus couplers mark outputs; any
                    // other coupler type leaves every output unmarked, WD included. The Bypass set
                    // leaves out SO1 to SO4 and gives SO5 and SO6 the bypass breaker names.
                    if (mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.Conventional)
                    {
                        SetUsedDiscreteOut("O1", mApplicationText.V_COMM_OFF_1VV_Text);
                        SetUsedDiscreteOut("O2", mApplicationText.V_COMM_ON_1VV_Text);
                        SetUsedDiscreteOut("SO1", mApplicationText.V_COMM_OFF_1VV_Text);
                        SetUsedDiscreteOut("SO2", mApplicationText.V_COMM_ON_1VV_Text);
                        SetUsedDiscreteOut("O7", mApplicationText.V_COMM_OFF_2VV_Text);
                        SetUsedDiscreteOut("O8", mApplicationText.V_COMM_ON_2VV_Text);
                        SetUsedDiscreteOut("SO3", mApplicationText.V_COMM_OFF_2VV_Text);
                        SetUsedDiscreteOut("SO4", mApplicationText.V_COMM_ON_2VV_Text);
                        SetUsedDiscreteOut("O13", mApplicationText.V_COMM_OFF_SV_Text);
                        SetUsedDiscreteOut("O14", mApplicationText.V_COMM_ON_SV_Text);
                        SetUsedDiscreteOut("O16", mApplicationText.OutputNameTriggeringFabtText);
                        SetUsedDiscreteOut("SO5", mApplicationText.V_COMM_OFF_SV_Text);
                        SetUsedDiscreteOut("SO6", mApplicationText.V_COMM_ON_SV_Text);
                        SetUsedDiscreteOut("WD");
                    }
                    else if (mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.Bypass)
                    {
                        SetUsedDiscreteOut("O1", mApplicationText.V_COMM_OFF_1VV_Text);
                        SetUsedDiscreteOut("O2", mApplicationText.V_COMM_ON_1VV_Text);
                        SetUsedDiscreteOut("O7", mApplicationText.V_COMM_OFF_2VV_Text);
                        SetUsedDiscreteOut("O8", mApplicationText.V_COMM_ON_2VV_Text);
                        SetUsedDiscreteOut("O13", mApplicationText.V_COMM_OFF_SV_Text);
                        SetUsedDiscreteOut("O14", mApplicationText.V_COMM_ON_SV_Text);
                        SetUsedDiscreteOut("O16", mApplicationText.OutputNameTriggeringFabtText);
                        SetUsedDiscreteOut("SO5", mApplicationText.V_COMM_OFF_SV_BP_Text);
                        SetUsedDiscreteOut("SO6", mApplicationText.V_COMM_ON_SV_BP_Text);
                        SetUsedDiscreteOut("WD");
                    }
                 }
                else
                {
                    SetUsedDiscreteOut("WD");
                }
            }
        }
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // для плавного перехода на новую версию ПО
            if (mFileData.Version < new Version(1, 0, 0))
            {
                // The last entry is treated as the terminal-ready output. With an empty list,
                // count is -1 and the indexer throws ArgumentOutOfRangeException.
                var count = DiscreteOutList.Count - 1;
                DiscreteOutList[count].ElementName = "WD";
                DiscreteOutList[count].Inversion = true;
            }

            if (mFileData.Version < new Version(1, 2, 0))
            {
                // Rewrites every display name by list position, not by the rIC and sIC counters.
                // The last entry gets the terminal-ready text, entries whose ElementName starts
                // with SO get the fast-output text, and the rest get the regular text, each
                // numbered i + 1. Example: an SO1 entry at position 7 is named fast output 7.
                for (var i = 0; i < DiscreteOutList.Count; i++)
                {
                    if (i == (DiscreteOutList.Count - 1))
                    {
                        DiscreteOutList[i].Name = mApplicationText.TerminalReadyText;
                    }
                    else if (DiscreteOutList[i].ElementName.StartsWith("SO"))
                    {
                        DiscreteOutList[i].Name = $"{mApplicationText.FastOutputText} {i + 1}";
                    }
                    else
                    {
                        DiscreteOutList[i].Name = $"{mApplicationText.OutputText} {i + 1}";
                    }
                }
            }
        }
    }

}
