/*
 * Builds a terminal passport as a Word file from a template, using the configuration and logic
 * flags held in FileData. The constructor first runs InitDoc, which sets dimensions, weight,
 * scheme type strings, channel counts and nominal values into fields. It then copies those fields
 * into Info under bracketed template tokens. Write later applies Info to the file at the given
 * path and expands the two list sections. It removes some table content for one board type, then
 * reopens the package for RemoveSdtBlocks.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Configuration;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace VALMELIX.Helpers.WordCreation
{
    public class PassportDocument : WordDocument
    {
        /// <summary>
        /// Single source for board configuration, logic flags and discrete item lists; every
        /// computed field below is read from it.
        /// </summary>
        private readonly FileData mFileData;
        private string mDimensions;
        private float mWeight;
        private string mAnalogChannelCount;
        private string mDiscreteChannelCount;
        private string mDiscreteSpeedOutCount;
        private string mDiscreteWDOutCount;
        private string mDiscreteRegularOutCount;
        private string mTerminalTypeFull;
        private string mTerminalTypeFullNoCaps;
        private string mDestination;
        private string mAccountable;
        /// <summary>
        /// Defaults that SetNominalValues keeps unless E1 is not installed or the AB board checks
        /// below override the current value.
        /// </summary>
        private string mNominalAlteringCurrent = "5/1";
        private string mNominalLineVoltage = "380/100";
        private List<string> mParametersSummaryList = new List<string>();
        /// <summary>
        /// Holds entries only when E12 is IB_Type_3 (added in the constructor); otherwise
        /// FillCompleteness passes an empty list.
        /// </summary>
        private List<string> mCompleteness = new List<string>();
        /// <summary>
        /// Both dictionaries are replaced in InitDoc, so these initial empty instances are never
        /// read.
        /// </summary>
        private Dictionary<TerminalTypeEnum, string> mCaseDimensionsDict = new Dictionary<TerminalTypeEnum, string>();
        private Dictionary<TerminalTypeEnum, float> mCaseWeightDict = new Dictionary<TerminalTypeEnum, float>();

        public PassportDocument(string templateFileName,
                                string terminalNumber,
                                string productionDate,
                                string terminalType,
                                ObservableCollection<PSIEmployee> employeesList,
                                FileData fileData) : base(templateFileName)
        {

            TemplateFileName = templateFileName;
            mFileData = fileData;
            // First() throws InvalidOperationException on an empty collection; only the first
            // employee becomes the accountable name.
            mAccountable = employeesList.First().Name;

            // The TryParse result is ignored: on failure dateTimeTmp is DateTime.MinValue, so the
            // formatted date becomes day 1, January, year 1.
            DateTime.TryParse(productionDate, out DateTime dateTimeTmp);
            string day = dateTimeTmp.Day.ToString();
            // Month is 1-based and the array is 0-based, so March (Month 3) reads index 2, giving
            // the genitive form used after a day number.
            string monthGenetiveName = CultureInfo.GetCultureInfo("ru-RU").DateTimeFormat.MonthGenitiveNames[dateTimeTmp.Month - 1];
            string year = dateTimeTmp.Year.ToString();

            // Stays null unless E12 is IB_Type_3, so [SUBTYPE] is mapped to null for all other
            // board types.
            string tmpType = null;
            if (mFileData.Config.E12.Value == BoardTypeEnum.IB_Type_3)
            {
                mCompleteness.Add("блок выносного дисплея и соединительный провод – 1 шт.;");
                tmpType = "без дисплея;";
            }

            // Must run before the Info.Add calls, because the fields they read are null or empty
            // until InitDoc sets them.
            InitDoc();

            Info.Add("[NUM]", terminalNumber);
            Info.Add("[PRDATE]", productionDate);
            Info.Add("[TYPE]", terminalType);
            Info.Add("[SUBTYPE]", tmpType);
            Info.Add("[FULLTYPE]", mTerminalTypeFull);
            Info.Add("[FULLTYPENOCAPS]", mTerminalTypeFullNoCaps);
            Info.Add("[DESTINATION]", mDestination);
            Info.Add("[ANALOGCHCOUNT]", mAnalogChannelCount);
            Info.Add("[DISCRETIO]", mDiscreteChannelCount);
            Info.Add("[DISCRETREGIO]", mDiscreteRegularOutCount);
            Info.Add("[DISCRETSPEEDIO]", mDiscreteSpeedOutCount);
            Info.Add("[DISCRETWDIO]", mDiscreteWDOutCount);
            Info.Add("[DIMENSIONS]", mDimensions);
            // float.ToString uses the current culture, so 3.5 prints as "3,5" under a culture with
            // a comma separator.
            Info.Add("[WEIGHT]", mWeight.ToString());
            Info.Add("[ACCOUNTABLE]", mAccountable);
            // Builds the formal date from the parsed parts, e.g. day 5 and Month 3 give «5», the
            // genitive month name, the year, then "г.".
            Info.Add("[FPRODDATE]", "«" + day + "» " + monthGenetiveName + " " + year + " г.");
            Info.Add("[NOMINALALTERINGCURRENT]", mNominalAlteringCurrent);
            Info.Add("[NOMINALLINEVOLTAGE]", mNominalLineVoltage);
        }

        /// <summary>
        /// Each step takes the file path, so the token text is already replaced before the list
        /// sections and row deletions look for their markers.
        /// </summary>
        public override void Write(string fileName)
        {
            SearchAndReplace(fileName, Info);
            RewriteHeaders(fileName, Info);
            FillCompleteness(fileName);
            FillParametersSummary(fileName);

            // For IB_Type_2 a phrase is cut from a paragraph, and rows 2 and 3 of the general
            // characteristics table are deleted.
            if (mFileData.Config.E12.Value == BoardTypeEnum.IB_Type_2)
            {
                DeleteStringInParagraph(fileName, "основной части ");
                DeleteRowInTable(fileName, "Общие технические характеристики устройства", 2);
                DeleteRowInTable(fileName, "Общие технические характеристики устройства", 3);
            }

            // Opened editable inside using, so disposing the package at the end of the block saves
            // what RemoveSdtBlocks changed.
            using (var mWordDoc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(fileName, true))
            {
                RemoveSdtBlocks(mWordDoc);
            }
        }

        private void InitDoc()
        {
            // Dimension text per terminal type; Type50 depends on E12, and the strings, asterisks
            // and separator characters are written into the document as they stand.
            mCaseDimensionsDict = new Dictionary<TerminalTypeEnum, string>
            {
                { TerminalTypeEnum.Type100, "196×276×220*" },
                { TerminalTypeEnum.Type200, "268×276×220*" },
                { TerminalTypeEnum.Type50, mFileData.Config.E12.Value == BoardTypeEnum.IB_Type_3 ? "153x185x233" : "196x164x233*" },
                { TerminalTypeEnum.Type300, "Not release yet" }
            };

            // Weight in the same units the template expects; Type300 has 0, so its weight prints
            // as "0".
            mCaseWeightDict = new Dictionary<TerminalTypeEnum, float>
            {
                { TerminalTypeEnum.Type100, 7f },
                { TerminalTypeEnum.Type200, 10f },
                { TerminalTypeEnum.Type50, 3.5f },
                { TerminalTypeEnum.Type300, 0f }
            };

            string logicTypeStr = string.Empty;
            string logicSubtypeStr = string.Empty;

            // These three checks are separate ifs, not else-if: if several flags are true, the
            // last match wins for mDestination and logicTypeStr (ABT over RPA over FABT). If none
            // is true, mDestination stays null and logicTypeStr stays empty.
            if (mFileData.IsFabt)
            {
                mDestination = "быстрого автоматического ввода резерва с возможностью последующего восстановления нормального режима электроснабжения";
                logicTypeStr = "БАВР";
                if (mFileData.IsFabt1)
                {
                    logicSubtypeStr = "1";
                }
                else if (mFileData.IsFabt2)
                {
                    logicSubtypeStr = "2";
                }
                else if (mFileData.IsFabt3)
                {
                    logicSubtypeStr = "3";
                }
            }
            if (mFileData.IsRpa)
            {
                mDestination = "выполнения функций релейной защиты, автоматики, управления и сигнализации";
                if (mFileData.IsRpa1)
                {
                    logicTypeStr = "РЗА";
                }
                else if (mFileData.IsRpa2)
                {
                    logicTypeStr = "ДЗТ";
                }
                else if (mFileData.IsRpa3)
                {
                    logicTypeStr = "ДЗМ";
                }
                else if (mFileData.IsRpa4)
                {
                    logicTypeStr = "УСК";
                }
                else if (mFileData.IsRpa5)
                {
                    logicTypeStr = "ЦС";
                }
            }
            if (mFileData.IsAbt)
            {
                mDestination = "автоматического ввода резерва с возможностью последующего восстановления нормального режима электроснабжения";
                logicTypeStr = "АВР";
                if (mFileData.IsAbt1)
                {
                    logicSubtypeStr = "1";
                }
                else if (mFileData.IsAbt2)
                {
                    logicSubtypeStr = "2";
                }
                else if (mFileData.IsAbt3)
                {
                    logicSubtypeStr = "3";
                }
            }

            // The indexer throws KeyNotFoundException for any terminal type outside the four keys
            // above.
            mDimensions = mCaseDimensionsDict[mFileData.Config.TerminalType.Value];
            mWeight = mCaseWeightDict[mFileData.Config.TerminalType.Value];
            // E.g. IsAbt with IsAbt2 gives "ТИП СХЕМЫ АВР ТИП 2"; IsRpa with IsRpa2 gives "ТИП
            // СХЕМЫ ДЗТ " with a trailing space and no subtype.
            mTerminalTypeFull = "ТИП СХЕМЫ " + logicTypeStr + " " + (mFileData.IsRpa ? "" : "ТИП " + logicSubtypeStr);
            mTerminalTypeFullNoCaps = "тип схемы " + logicTypeStr + " " + (mFileData.IsRpa ? "" : "тип " + logicSubtypeStr);

            // The output type list is counted three times, once per type; entries of any other
            // type are counted in none of the three.
            List<SectionConfig.DiscreteOutTypeEnum> discreteOutTypeList = mFileData.Config.GetDiscreteOutTypeList();
            int countOfRegularDiscreteOut = discreteOutTypeList.Count(g => g == SectionConfig.DiscreteOutTypeEnum.O);
            int countOfSpeedDiscreteOut = discreteOutTypeList.Count(g => g == SectionConfig.DiscreteOutTypeEnum.SO);
            int countOfWDDiscreteOut = discreteOutTypeList.Count(g => g == SectionConfig.DiscreteOutTypeEnum.WD);

            mAnalogChannelCount = GetAnalogChannelCount();
            mDiscreteChannelCount = GetDiscretChannelCount();
            // WD entries are doubled, e.g. one WD output in the list gives "2" for [DISCRETWDIO].
            mDiscreteWDOutCount = (2 * countOfWDDiscreteOut).ToString();
            mDiscreteSpeedOutCount = countOfSpeedDiscreteOut.ToString();
            mDiscreteRegularOutCount = countOfRegularDiscreteOut.ToString();

            SetNominalValues();
        }

        /// <summary>
        /// Only the nominal current varies with E1/E2 here; the voltage changes only when E1 is not
        /// installed.
        /// </summary>
        private void SetNominalValues()
        {
            BoardTypeEnum E1 = mFileData.Config.E1.Value;
            BoardTypeEnum E2 = mFileData.Config.E2.Value;

            if (E1 == BoardTypeEnum.NotInstalled)
            {
                mNominalAlteringCurrent = "-";
                mNominalLineVoltage = "-";
                return;
            }

            // The else-if is reached only when E1 or E2 is AB_Type_1 or AB_Type_2. E.g.
            // E1=AB_Type_1, E2=AB_Type_3 gives "1000/5/1". E1=AB_Type_3 with E2 neither type 1 nor
            // 2 falls into the first branch and gives "1000".
            if (E1 != BoardTypeEnum.AB_Type_1 &&
                E1 != BoardTypeEnum.AB_Type_2 &&
                E2 != BoardTypeEnum.AB_Type_1 &&
                E2 != BoardTypeEnum.AB_Type_2)
            {
                mNominalAlteringCurrent = "1000";
            }
            else if (E1 == BoardTypeEnum.AB_Type_3 || E2 == BoardTypeEnum.AB_Type_3)
            {
                mNominalAlteringCurrent = "1000/5/1";
            }
        }

        /// <summary>
        /// Sums per-board current and voltage counts over all analog boards and returns "current /
        /// voltage". E.g. two boards with 4+4 currents and 3+0 voltages give "8 / 3".
        /// </summary>
        private string GetAnalogChannelCount()
        {
            int currentChannelCount = 0;
            int voltageChannelCount = 0;

            int countOfAnalogBoards = mFileData.Config.AnalogBoardList.Count;
            for (int i = 0; i < countOfAnalogBoards; i++)
            {
                currentChannelCount += mFileData.Config.GetAnalogBoardCurrentCount(i);
            }

            for (int i = 0; i < countOfAnalogBoards; i++)
            {
                voltageChannelCount += mFileData.Config.GetAnalogBoardVoltageCount(i);
            }
            return string.Join(" / ", currentChannelCount, voltageChannelCount);
        }

        private string GetDiscretChannelCount()
        {
            int countOfDiscreetIn = mFileData.DiscreteIn.ItemList.Count;
            int countOfDiscreetOut = mFileData.DiscreteOut.ItemList.Count;
            // Adds 3 to the output count and marks it with "*", e.g. 16 inputs and 10 outputs give
            // "16 / 13*".
            return string.Join(" / ", countOfDiscreetIn, (countOfDiscreetOut + 3).ToString() + "*");
        }

        /// <summary>
        /// Formats each completeness entry as a numbered paragraph at the [COMPLETENESS] marker;
        /// the entries come from the constructor.
        /// </summary>
        private void FillCompleteness(string document)
        {
            // FontSize is in half-points, so 22 means 11 pt for both regular and complex-script
            // text.
            RunProperties runProperties = new RunProperties(
                    new RunFonts
                    {
                        Ascii = "Times New Roman",
                        HighAnsi = "Times New Roman",
                        ComplexScript = "Times New Roman"
                    },
                    new BoldComplexScript(),
                    new FontSize()
                    {
                        Val = "22"
                    },
                    new FontSizeComplexScript()
                    {
                        Val = "22"
                    }
            );

            // Style id and numbering id refer to definitions that must already exist in the
            // template; this list uses numbering 41 at level 0.
            ParagraphProperties paragraphProperties = new ParagraphProperties(
                    new ParagraphStyleId()
                    {
                        Val = "a5"
                    },
                    new NumberingProperties(
                        new NumberingLevelReference()
                        {
                            Val = 0
                        },
                        new NumberingId()
                        {
                            Val = 41
                        }
                    )
                );

            WriteMultipleParagraphs(document, paragraphProperties, runProperties, "[COMPLETENESS]", mCompleteness);
        }

        private void FillParametersSummary(string document)
        {
            // Stays null for E11 values not listed, and concatenating null adds nothing, so the
            // output line then has no extra-board suffix.
            string strTmp = null;

            switch (mFileData.Config.E11.Value)
            {
                case BoardTypeEnum.EX_SKZ_Type_1:
                case BoardTypeEnum.DB_50_Type_2:
                case BoardTypeEnum.PB_50_Type_1:
                    strTmp = " + 3 дополнительных сильноточных быстродействующих выхода (+3PSO)";
                    break;
                case BoardTypeEnum.DB_50_Type_3:
                case BoardTypeEnum.PB_50_Type_2:
                    strTmp = " + 2 перекидных реле (2НО + 2НЗ)";
                    break;
                case BoardTypeEnum.DB_50_Type_4:
                case BoardTypeEnum.PB_50_Type_3:
                    strTmp = " + шесть дополнительных входов (+6I).";
                    break;
            }

            // E.g. 8 O and 4 SO outputs give "из них 8 электромеханических (О) + 4 твердотельных
            // (SO) + 1 перекидное реле WatchDog...", followed by any suffix and ";".
            mParametersSummaryList.Add(" Дискретные выходы: из них " + mDiscreteRegularOutCount + " электромеханических (О) + " + mDiscreteSpeedOutCount + " твердотельных (SO) + 1 перекидное реле WatchDog с двумя группами контактов для контроля и синхронизации (2НО+2НЗ)" + strTmp + ";");

            // Added when either analog slot holds AB_Type_3, the same condition that gives the
            // "1000/5/1" current in SetNominalValues.
            if ((mFileData.Config.E1.Value == BoardTypeEnum.AB_Type_3) ||
                (mFileData.Config.E2.Value == BoardTypeEnum.AB_Type_3))
            {
                mParametersSummaryList.Add("В данном исполнении используются аналоговые платы для подключения поясов Роговского. Истинным входным сигналом для данных каналов является напряжение. Коэффициент трансформации используемых поясов Роговского равняется 100 мВ /кА.");
            }

            // The SV line needs SV enabled and at least one of the two streams set to IPM.
            if (mFileData.Config.IEC61850_SV_Enable.Value)
            {
                if ((mFileData.Config.IEC61850_SV_StreamType_1.Value == StreamTypeEnum.IPM) ||
                    (mFileData.Config.IEC61850_SV_StreamType_2.Value == StreamTypeEnum.IPM))
                {
                    mParametersSummaryList.Add("Аналоговые сигналы поступают по протоколу SV от блока МИР ИПМ.");
                }
            }

            // Same font and size as the completeness list, but italic instead of bold complex
            // script.
            RunProperties runProperties = new RunProperties(
                        new RunFonts
                        {
                            Ascii = "Times New Roman",
                            HighAnsi = "Times New Roman",
                            ComplexScript = "Times New Roman"
                        },
                        new Italic(),
                        new FontSize
                        {
                            Val = "22"
                        },
                        new FontSizeComplexScript
                        {
                            Val = "22"
                        }
                );

            ParagraphProperties paragraphProperties = new ParagraphProperties(
                    new ParagraphStyleId()
                    {
                        Val = "a5"
                    },
                    new NumberingProperties(
                        new NumberingLevelReference()
                        {
                            Val = 0
                        },
                        new NumberingId()
                        {
                            Val = 46
                        }
                    )
                );

            // The marker is spelled "[PARAMETERSSUMMERY]" and must match the template text
            // exactly, or nothing is written there.
            WriteMultipleParagraphs(document, paragraphProperties, runProperties, "[PARAMETERSSUMMERY]", mParametersSummaryList);
        }
    }
}
