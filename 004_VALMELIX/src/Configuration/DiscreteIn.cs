/*
 * Holds the logical input section of a configuration file as a list of DiscreteInConfig entries,
 * each tied to a code from a dictionary of selectable signals. The constructor sizes the section
 * from the terminal's board count and picks that dictionary by application and scheme type.
 * ReadVariables and WriteVariables move the list to and from INI keys numbered from 1. SetDefault
 * rebuilds the list through GenerateDiscreteIn and then assigns default codes by input name
 * through SetDiscreteIn, which needs each code to be in LogicInputItemsSource.
 * SetVisibleLogicInput toggles visibility flags of a few entries in that same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Секция логических входов
    /// </summary>
    public class DiscreteIn : Section
    {
        /// <summary>Количество задействованных плат</summary>
        private readonly int mBoardCount;

        /// <summary>Количество логических входов в плате</summary>
        private readonly int mInputCountInBoard = Convert.ToInt32(Resources.InputCountInBoard);

        /// <summary>Количество (задействованных) логических входов</summary>
        public int InputCount;

        /// <summary>Список переключателей</summary>
        public readonly List<DiscreteInConfig> DiscreteInList = new List<DiscreteInConfig>();

        /// <summary>Элементы для ComboBox</summary>
        public Dictionary<RDI, EditMessageMatrix> LogicInputItemsSource = new Dictionary<RDI, EditMessageMatrix>();

        /// <summary>
        /// The body runs after Section's constructor, so mTerminalType, mApplicationType and
        /// mSchemeType read here hold whatever that constructor left in them.
        /// </summary>
        public DiscreteIn(ApplicationTextViewModel applicationText, FileData fileData) :
            base(applicationText, fileData, "DiscreteIn")
        {
            mBoardCount = ConfigurationUtils.GetCombiBoardCount(mTerminalType);
            // InputCount covers only the boards reported for the terminal type, while
            // GenerateDiscreteIn creates one more block of mInputCountInBoard entries. Example:
            // with 2 boards and 8 inputs per board, InputCount is 16 but the generated list has 24
            // entries.
            InputCount = mBoardCount * mInputCountInBoard;
            // The dictionary is set here, so it is already in place when ReadVariables or
            // GenerateDiscreteIn pass it to each new DiscreteInConfig.
            SetLogicInputItemsSource();
            SetSupportedCulture();
        }
        protected override void SetSupportedCulture()
        {
            // не переводится
        }
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // i counts every key, blank ones included, so each config gets the 1-based position of
            // its key; a blank value is skipped but still uses up a number. Example: keys 1=a,
            // 2=(blank), 3=b give two configs with positions 1 and 3.
            var i = 0;
            // Clearing first makes a repeated read replace the list instead of appending to it.
            DiscreteInList.Clear();
            foreach (var item in sectionData.Keys)
            {
                i++;
                var value = item.Value;
                if (!string.IsNullOrWhiteSpace(value))
                {
                    var config = new DiscreteInConfig(LogicInputItemsSource, value, i);
                    DiscreteInList.Add(config);
                }
            }
        }
        public override void WriteVariables(SectionData sectionData)
        {
            // Keys are written as "1", "2", ... in list order, so positions skipped at read time
            // close up: the example above is written back as keys 1 and 2. Keys in sectionData
            // beyond the list length are left as they were.
            var i = 0;
            foreach (var item in DiscreteInList)
            {
                i++;
                sectionData.Keys[i.ToString()] = item.ToString();
            }
        }

        /// <summary>
        /// Установка элементов для ComboBox
        /// </summary>
        public void SetLogicInputItemsSource()
        {
            // Each branch assigns a dictionary owned by mApplicationText.CommonData, not a copy,
            // so visibility changes made later through this field land in that shared dictionary.
            // For Rpa, a scheme outside Option1 to Option5 keeps the previous value, which on the
            // first call is the empty dictionary from the field initializer; an application type
            // other than Rpa and Fabt does the same.
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                if (mSchemeType == SchemeTypeEnum.Option1)
                {
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputRpa1ItemsSource;
                }
                else if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputRpa2ItemsSource;
                }
                else if (mSchemeType == SchemeTypeEnum.Option3)
                {
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputRpa3ItemsSource;
                }
                else if (mSchemeType == SchemeTypeEnum.Option4)
                {
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputRpa4ItemsSource;
                }
                else if (mSchemeType == SchemeTypeEnum.Option5)
                {
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputRpa5ItemsSource;
                }
            }
            else if (mApplicationType == ApplicationTypeEnum.Fabt)
            {
                if (mSchemeType == SchemeTypeEnum.Option1)
                {
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputFabt1ItemsSource;
                }
                else if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputFabt2ItemsSource;
                }
                else
                {
                    // Every Fabt scheme other than Option1 and Option2 falls back to the third
                    // Fabt set.
                    LogicInputItemsSource = mApplicationText.CommonData.LogicInputFabt3ItemsSource;
                }
            }
        }

        /// <summary>
        /// Установка видимости элементов в ComboBox
        /// </summary>
        public void SetVisibleLogicInput()
        {
            // Only the Fabt Option2 branch changes anything; the Rpa branch returns early for
            // Option1 and otherwise has no effect either.
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                if (mSchemeType == SchemeTypeEnum.Option1) return;
            }
            else if (mApplicationType == ApplicationTypeEnum.Fabt)
            {
                // ЛВ - Готовность выключателя ШСВ
                if (mSchemeType != SchemeTypeEnum.Option1)
                {
                    if (mSchemeType == SchemeTypeEnum.Option2)
                    {
                        // The dictionary indexer throws KeyNotFoundException if the current items
                        // source lacks one of these four codes. The three bypass signals become
                        // visible only for a Bypass bus coupler and the operated signal only for
                        // BCBC; any other coupler type hides all four.
                        LogicInputItemsSource[RDI.RDI_CB_CLOSED_SV_BP].IsVisible = mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.Bypass;
                        LogicInputItemsSource[RDI.RDI_CB_OPEN_SV_BP].IsVisible = mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.Bypass;
                        LogicInputItemsSource[RDI.RDI_READY_SV_BP].IsVisible = mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.Bypass;
                        LogicInputItemsSource[RDI.RDI_OPERATED_BC].IsVisible = mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.BCBC;
                    }
                }
            }
        }

        /// <summary>
        /// Генерация количество (задействованных) логических входов
        /// </summary>
        public void GenerateDiscreteIn()
        {
            // Clearing discards any codes assigned earlier, which lets SetDefault start from a
            // freshly generated list.
            DiscreteInList.Clear();
            // One block of mInputCountInBoard entries per board plus one extra block, with i
            // running continuously through all blocks.
            for (var i = 0; i < mInputCountInBoard * (mBoardCount + 1); i++)
            {
                // Integer division gives the block of entry i; block 0 maps to 11 and block k
                // above 0 maps to k + 3. Example: with 8 inputs per board, i = 9 is in block 1, so
                // combiIndex is 4.
                var combiIndex = i / mInputCountInBoard;

                if (combiIndex == 0)
                {
                    combiIndex = 11;
                }
                else
                {
                    combiIndex += 3;
                }

                var tn = 0;
                // tn follows combiIndex: 4, 5, 6 and 11 give 4, 6, 8 and 13. Any other value,
                // reached from the fifth block on, keeps 0.
                switch (combiIndex)
                {
                    case 4:
                        tn = 4;
                        break;
                    case 5:
                        tn = 6;
                        break;
                    case 6:
                        tn = 8;
                        break;
                    case 11:
                        tn = 13;
                        break;
                }

                // vrn0 and vrn1 are both 5 for an Rpa file that is not Rpa4 and 0 otherwise, the
                // same for every entry.
                var vrn0 = mFileData.IsRpa && !mFileData.IsRpa4 ? 5 : 0;
                var vrn1 = mFileData.IsRpa && !mFileData.IsRpa4 ? 5 : 0;
                // The number passed on is i + 1, so entries are numbered from 1 across all blocks.
                var config = new DiscreteInConfig(LogicInputItemsSource, i + 1, tn, combiIndex, vrn0, vrn1);
                DiscreteInList.Add(config);
            }
        }

        /// <summary>
        /// Finds the input by ElementName in mFileData.DiscreteIn.DiscreteInList and writes the
        /// code into this instance's DiscreteInList at the same index, so both lists must be in the
        /// same order; when this object is mFileData.DiscreteIn, they are one list.
        /// </summary>
        private void SetDiscreteIn(string input, RDI code)
        {
            var index = mFileData.DiscreteIn.DiscreteInList.ToList()
                .FindIndex(g => g.ElementName == input);
            // Both the input name and the code must be known. A missing input, or a code absent
            // from the current items source, throws and stops SetDefault at that call, with
            // earlier assignments already made.
            if ((index != -1) && LogicInputItemsSource.ContainsKey(code))
            {
                // The config stores the numeric value of the RDI code.
                DiscreteInList[index].LogicInputCode = (int)code;
            }
            else
            {
                throw new ArgumentNullException("Input or signal not found!");
            }
        }
        public void SetDefault()
        {
            // Starts from a freshly generated list; inputs not named below keep whatever
            // LogicInputCode the DiscreteInConfig constructor gave them.
            GenerateDiscreteIn();
            // Rpa Option1 and Option3 use the same mapping; Rpa Option5, and any scheme not
            // listed, assign nothing beyond the generated list.
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                if (mSchemeType == SchemeTypeEnum.Option1)
                {
                    SetDiscreteIn("I1", RDI.RDI_CB_OPEN);
                    SetDiscreteIn("I2", RDI.RDI_CB_CLOSED);
                    SetDiscreteIn("I3", RDI.RDI_TRUCK_OPER_POS);
                    SetDiscreteIn("I4", RDI.RDI_TRUCK_CONTR_POS);
                    SetDiscreteIn("I7", RDI.RDI_CB_FAULT);
                    SetDiscreteIn("I8", RDI.RDI_CB_READY);
                    SetDiscreteIn("I9", RDI.RDI_RESET);
                }
                else if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    SetDiscreteIn("I1", RDI.RDI_RESET);
                    SetDiscreteIn("I2", RDI.RDI_SHOW_MNEMO);
                    SetDiscreteIn("I10", RDI.RDI_CB_OPEN_1VV);
                    SetDiscreteIn("I11", RDI.RDI_CB_CLOSED_1VV);
                    SetDiscreteIn("I13", RDI.RDI_VT_MCB_CLOSED_1BS);
                    SetDiscreteIn("I18", RDI.RDI_CB_OPEN_2VV);
                    SetDiscreteIn("I19", RDI.RDI_CB_CLOSED_2VV);
                    SetDiscreteIn("I21", RDI.RDI_VT_MCB_CLOSED_2BS);
                }
                else if (mSchemeType == SchemeTypeEnum.Option3)
                {
                    SetDiscreteIn("I1", RDI.RDI_CB_OPEN);
                    SetDiscreteIn("I2", RDI.RDI_CB_CLOSED);
                    SetDiscreteIn("I3", RDI.RDI_TRUCK_OPER_POS);
                    SetDiscreteIn("I4", RDI.RDI_TRUCK_CONTR_POS);
                    SetDiscreteIn("I7", RDI.RDI_CB_FAULT);
                    SetDiscreteIn("I8", RDI.RDI_CB_READY);
                    SetDiscreteIn("I9", RDI.RDI_RESET);
                }
                else if (mSchemeType == SchemeTypeEnum.Option4)
                {
                    SetDiscreteIn("I1", RDI.RDI_CB_OPEN_A);
                    SetDiscreteIn("I2", RDI.RDI_CB_CLOSED_A);
                    SetDiscreteIn("I3", RDI.RDI_CB_OPEN_B);
                    SetDiscreteIn("I4", RDI.RDI_CB_CLOSED_B);
                    SetDiscreteIn("I5", RDI.RDI_CB_OPEN_C);
                    SetDiscreteIn("I6", RDI.RDI_CB_CLOSED_C);
                    SetDiscreteIn("I7", RDI.RDI_TRUCK_OPER_POS);
                    SetDiscreteIn("I8", RDI.RDI_TRUCK_CONTR_POS);
                    SetDiscreteIn("I9", RDI.RDI_RESET);
                    SetDiscreteIn("I11", RDI.RDI_CBC_MCB_CLOSED_A);
                    SetDiscreteIn("I12", RDI.RDI_CBC_MCB_CLOSED_B);
                    SetDiscreteIn("I13", RDI.RDI_CBC_MCB_CLOSED_C);
                    SetDiscreteIn("I14", RDI.RDI_SPRING_READY_A);
                    SetDiscreteIn("I15", RDI.RDI_SPRING_READY_B);
                    SetDiscreteIn("I16", RDI.RDI_SPRING_READY_C);
                    SetDiscreteIn("I19", RDI.RDI_SF6_LOW_A);
                    SetDiscreteIn("I20", RDI.RDI_SF6_LOW_B);
                    SetDiscreteIn("I21", RDI.RDI_SF6_LOW_C);
                    SetDiscreteIn("I22", RDI.RDI_SF6_FAULT_A);
                    SetDiscreteIn("I23", RDI.RDI_SF6_FAULT_B);
                    SetDiscreteIn("I24", RDI.RDI_SF6_FAULT_C);
                }
            }
            else if (mApplicationType == ApplicationTypeEnum.Fabt)
            {
                // Fabt defaults also depend on terminal type. A Conventional terminal covers
                // Option1 and Option2 only, while any other terminal type also handles every
                // remaining scheme in its final else.
                if (mTerminalType == TerminalTypeEnum.Conventional)
                {
                    if (mSchemeType == SchemeTypeEnum.Option1)
                    {
                        SetDiscreteIn("I1", RDI.RDI_RESET);
                        SetDiscreteIn("I2", RDI.RDI_SHOW_MNEMO);
                        SetDiscreteIn("I3", RDI.RDI_FABT_KEY);
                        SetDiscreteIn("I4", RDI.RDI_RNM_KEY);
                        SetDiscreteIn("I5", RDI.RDI_ABT_KEY);
                        SetDiscreteIn("I10", RDI.RDI_CB_OPEN_1VV);
                        SetDiscreteIn("I11", RDI.RDI_CB_CLOSED_1VV);
                        SetDiscreteIn("I13", RDI.RDI_VT_MCB_CLOSED_1BS);
                        SetDiscreteIn("I14", RDI.RDI_VT_MCB_CLOSED_1VV);
                        SetDiscreteIn("I18", RDI.RDI_CB_OPEN_2VV);
                        SetDiscreteIn("I19", RDI.RDI_CB_CLOSED_2VV);
                        SetDiscreteIn("I22", RDI.RDI_VT_MCB_CLOSED_2VV);
                    }
                    else if (mSchemeType == SchemeTypeEnum.Option2)
                    {
                        SetDiscreteIn("I1", RDI.RDI_RESET);
                        SetDiscreteIn("I2", RDI.RDI_SHOW_MNEMO);
                        SetDiscreteIn("I3", RDI.RDI_FABT_KEY);
                        SetDiscreteIn("I4", RDI.RDI_RNM_KEY);
                        SetDiscreteIn("I5", RDI.RDI_ABT_KEY);
                        SetDiscreteIn("I10", RDI.RDI_CB_OPEN_1VV);
                        SetDiscreteIn("I11", RDI.RDI_CB_CLOSED_1VV);
                        SetDiscreteIn("I13", RDI.RDI_VT_MCB_CLOSED_1BS);
                        // Bypass breaker inputs are assigned only for a Bypass bus coupler: I14
                        // and I15 here, but I29 and I30 for non-Conventional terminals.
                        if (mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.Bypass)
                        {
                            SetDiscreteIn("I14", RDI.RDI_CB_OPEN_SV_BP);
                            SetDiscreteIn("I15", RDI.RDI_CB_CLOSED_SV_BP);
                        }
                        SetDiscreteIn("I18", RDI.RDI_CB_OPEN_2VV);
                        SetDiscreteIn("I19", RDI.RDI_CB_CLOSED_2VV);
                        SetDiscreteIn("I21", RDI.RDI_VT_MCB_CLOSED_2BS);
                        SetDiscreteIn("I22", RDI.RDI_CB_OPEN_SV);
                        SetDiscreteIn("I23", RDI.RDI_CB_CLOSED_SV);
                    }
                }
                else
                {
                    if (mSchemeType == SchemeTypeEnum.Option1)
                    {
                        SetDiscreteIn("I1", RDI.RDI_RESET);
                        SetDiscreteIn("I2", RDI.RDI_SHOW_MNEMO);
                        SetDiscreteIn("I3", RDI.RDI_FABT_KEY);
                        SetDiscreteIn("I4", RDI.RDI_RNM_KEY);
                        SetDiscreteIn("I5", RDI.RDI_ABT_KEY);
                        SetDiscreteIn("I10", RDI.RDI_CB_OPEN_1VV);
                        SetDiscreteIn("I11", RDI.RDI_CB_CLOSED_1VV);
                        SetDiscreteIn("I13", RDI.RDI_VT_MCB_CLOSED_1BS);
                        SetDiscreteIn("I14", RDI.RDI_VT_MCB_CLOSED_1VV);
                        SetDiscreteIn("I18", RDI.RDI_CB_OPEN_2VV);
                        SetDiscreteIn("I19", RDI.RDI_CB_CLOSED_2VV);
                        SetDiscreteIn("I22", RDI.RDI_VT_MCB_CLOSED_2VV);
                    }
                    else if (mSchemeType == SchemeTypeEnum.Option2)
                    {
                        SetDiscreteIn("I1", RDI.RDI_RESET);
                        SetDiscreteIn("I2", RDI.RDI_SHOW_MNEMO);
                        SetDiscreteIn("I3", RDI.RDI_FABT_KEY);
                        SetDiscreteIn("I4", RDI.RDI_RNM_KEY);
                        SetDiscreteIn("I5", RDI.RDI_ABT_KEY);
                        SetDiscreteIn("I10", RDI.RDI_CB_OPEN_1VV);
                        SetDiscreteIn("I11", RDI.RDI_CB_CLOSED_1VV);
                        SetDiscreteIn("I13", RDI.RDI_VT_MCB_CLOSED_1BS);
                        SetDiscreteIn("I18", RDI.RDI_CB_OPEN_2VV);
                        SetDiscreteIn("I19", RDI.RDI_CB_CLOSED_2VV);
                        SetDiscreteIn("I21", RDI.RDI_VT_MCB_CLOSED_2BS);
                        SetDiscreteIn("I26", RDI.RDI_CB_OPEN_SV);
                        SetDiscreteIn("I27", RDI.RDI_CB_CLOSED_SV);
                        if (mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.Bypass)
                        {
                            SetDiscreteIn("I29", RDI.RDI_CB_OPEN_SV_BP);
                            SetDiscreteIn("I30", RDI.RDI_CB_CLOSED_SV_BP);
                        }
                    }
                    else
                    {
                        // Any Fabt scheme other than Option1 and Option2 on a non-Conventional
                        // terminal lands here, which matches the fallback to the third Fabt items
                        // source.
                        SetDiscreteIn("I1", RDI.RDI_RESET);
                        SetDiscreteIn("I2", RDI.RDI_SHOW_MNEMO);
                        SetDiscreteIn("I3", RDI.RDI_FABT_KEY);
                        SetDiscreteIn("I4", RDI.RDI_RNM_KEY);
                        SetDiscreteIn("I5", RDI.RDI_ABT_KEY);
                        SetDiscreteIn("I10", RDI.RDI_CB_OPEN_1VV);
                        SetDiscreteIn("I11", RDI.RDI_CB_CLOSED_1VV);
                        SetDiscreteIn("I13", RDI.RDI_VT_MCB_CLOSED_1BS);
                        SetDiscreteIn("I14", RDI.RDI_CB_OPEN_1SV);
                        SetDiscreteIn("I15", RDI.RDI_CB_CLOSED_1SV);
                        SetDiscreteIn("I18", RDI.RDI_CB_OPEN_2VV);
                        SetDiscreteIn("I19", RDI.RDI_CB_CLOSED_2VV);
                        SetDiscreteIn("I21", RDI.RDI_VT_MCB_CLOSED_2BS);
                        SetDiscreteIn("I22", RDI.RDI_CB_OPEN_2SV);
                        SetDiscreteIn("I23", RDI.RDI_CB_CLOSED_2SV);
                        SetDiscreteIn("I26", RDI.RDI_CB_OPEN_3VV);
                        SetDiscreteIn("I27", RDI.RDI_CB_CLOSED_3VV);
                        SetDiscreteIn("I29", RDI.RDI_VT_MCB_CLOSED_3BS);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing, so files of older versions get no special handling in this section.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
        }
    }
}
