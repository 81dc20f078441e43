/*
 * Builds per-board reference tables for the report, drives a two-step tester session that fills
 * measured magnitudes and angles into a shared dictionary, and writes the rated-current row of a
 * Word template. InitRefValues and InitPowerRefValues rebuild their dictionaries from the analog
 * board list, using keys that end in the 1-based board number. GetSignals keeps a background
 * estimator loop running while SetTesterSettings applies the injection for the current mStep, so
 * mStep must start at 0. WaitForContinue zeroes the tester and blocks until Continue is called.
 * WriteRatedCurrentRow edits a tagged content control using text chosen by GetRatedCurrent.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Configuration;
using VALMELIX.Misc;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace VALMELIX.Helpers.WordCreation
{
    public partial class PSIDocument : WordDocument, ICanContinue
    {
        void InitRefValues()
        {
            // Each board at index i produces keys with suffix i + 1, so the first board gives IA1,
            // IPA1 and so on.
            var boardList = mFileData.Config.AnalogBoardList;
            // Dictionary.Add throws on an existing key, so both tables are cleared first; this
            // lets the method run again without failing.
            mRefValues.Clear();
            mAnglesRefValues.Clear();

            for (int i = 0; i < boardList.Count; i++)
            {
                // AB_Type_3 boards get a current reference of 10000, while every other type gets
                // 5.
                if (boardList[i].Value == BoardTypeEnum.AB_Type_3)
                    {
                        mRefValues.Add($"IA{i + 1}", 10000);
                        mRefValues.Add($"IB{i + 1}", 10000);
                        mRefValues.Add($"IC{i + 1}", 10000);
                    }
                    else
                    {
                        mRefValues.Add($"IA{i + 1}", 5);
                        mRefValues.Add($"IB{i + 1}", 5);
                        mRefValues.Add($"IC{i + 1}", 5);
                    }
                    
                // Angle references set phases A, B and C at 0, -120 and 120 degrees for every
                // board type.
                mAnglesRefValues.Add($"IPA{i + 1}", 0);
                mAnglesRefValues.Add($"IPB{i + 1}", -120);
                mAnglesRefValues.Add($"IPC{i + 1}", 120);
                mRefValues.Add($"IN{i + 1}", 1);
                mAnglesRefValues.Add($"IPN{i + 1}", 0);

                // AB_Type_2 boards get no voltage keys, so for those boards neither table has any
                // U entry.
                if (boardList[i].Value != BoardTypeEnum.AB_Type_2)
                {
                    mRefValues.Add($"UASH{i + 1}", 57.74);
                    mRefValues.Add($"UBSH{i + 1}", 57.74);
                    mRefValues.Add($"UCSH{i + 1}", 57.74);
                    mRefValues.Add($"U0SH{i + 1}", 33.33);
                    mRefValues.Add($"UACL{i + 1}", 57.74);
                    mRefValues.Add($"UBCL{i + 1}", 57.74);
                    mRefValues.Add($"UCСL{i + 1}", 57.74);
                    mRefValues.Add($"U0СL{i + 1}", 33.33);
                    mAnglesRefValues.Add($"UPASH{i + 1}", 0);
                    mAnglesRefValues.Add($"UPBSH{i + 1}", -120);
                    mAnglesRefValues.Add($"UPCSH{i + 1}", 120);
                    mAnglesRefValues.Add($"UP0SH{i + 1}", 120);
                    mAnglesRefValues.Add($"UPACL{i + 1}", 0);
                    mAnglesRefValues.Add($"UPBCL{i + 1}", -120);
                    mAnglesRefValues.Add($"UPCCL{i + 1}", 120);
                    mAnglesRefValues.Add($"UP0CL{i + 1}", 120);
                }
            }
        }
        void InitPowerRefValues()
        {
            var boardList = mFileData.Config.AnalogBoardList;

            // Values are stored as strings, so entries such as NaN are kept exactly as written
            // rather than parsed.
            mPowerRefValues.Clear();

            for (int i = 0; i < boardList.Count; i++)
            {
                // AB_Type_3 boards put NaN in the IAU, IBU, ICU and IUsr entries; other boards put
                // numeric strings there.
                if(boardList[i].Value == BoardTypeEnum.AB_Type_3)
                {
                    mPowerRefValues.Add($"IA{i + 1}", "10000");
                    mPowerRefValues.Add($"IB{i + 1}", "10000");
                    mPowerRefValues.Add($"IC{i + 1}", "10000");
                    mPowerRefValues.Add($"IAU{i + 1}", "NaN");
                    mPowerRefValues.Add($"IBU{i + 1}", "NaN");
                    mPowerRefValues.Add($"ICU{i + 1}", "NaN");
                    mPowerRefValues.Add($"IUsr{i + 1}", "NaN");
                }
                else
                {
                    mPowerRefValues.Add($"IA{i + 1}", "5");
                    mPowerRefValues.Add($"IB{i + 1}", "5");
                    mPowerRefValues.Add($"IC{i + 1}", "5");
                    mPowerRefValues.Add($"IAU{i + 1}", "0.00004");
                    mPowerRefValues.Add($"IBU{i + 1}", "0.00004");
                    mPowerRefValues.Add($"ICU{i + 1}", "0.00004");
                    mPowerRefValues.Add($"IUsr{i + 1}", "0.07");
                }

                mPowerRefValues.Add($"IN{i + 1}", "1");
                mPowerRefValues.Add($"INU0{i + 1}", "0.00006");
                mPowerRefValues.Add($"UIA{i + 1}", "0.04");
                mPowerRefValues.Add($"UIB{i + 1}", "0.04");
                mPowerRefValues.Add($"UIC{i + 1}", "0.04");
                mPowerRefValues.Add($"UIN{i + 1}", "0.085");

                // As in InitRefValues, voltage entries, including Usr, are added only for boards
                // that are not AB_Type_2.
                if (boardList[i].Value != BoardTypeEnum.AB_Type_2)
                {
                    mPowerRefValues.Add($"UASH{i + 1}", "57.74");
                    mPowerRefValues.Add($"UBSH{i + 1}", "57.74");
                    mPowerRefValues.Add($"UCSH{i + 1}", "57.74");
                    mPowerRefValues.Add($"U0SH{i + 1}", "100");
                    mPowerRefValues.Add($"UACL{i + 1}", "57.74");
                    mPowerRefValues.Add($"UBCL{i + 1}", "57.74");
                    mPowerRefValues.Add($"UCСL{i + 1}", "57.74");
                    mPowerRefValues.Add($"U0СL{i + 1}", "100");
                    mPowerRefValues.Add($"Usr{i + 1}", "220");
                }

                // The P and AP entries are added for every board whatever its type.
                mPowerRefValues.Add($"PIA{i + 1}", "0.200");
                mPowerRefValues.Add($"PIB{i + 1}", "0.200");
                mPowerRefValues.Add($"PIC{i + 1}", "0.200");
                mPowerRefValues.Add($"PIN{i + 1}", "0.085");
                mPowerRefValues.Add($"PUSH{i + 1}", "0.002");
                mPowerRefValues.Add($"PU0SH{i + 1}", "0.006");
                mPowerRefValues.Add($"PUCL{i + 1}", "0.002");
                mPowerRefValues.Add($"PU0СL{i + 1}", "0.006");
                mPowerRefValues.Add($"PUsr{i + 1}", "35.00");
                mPowerRefValues.Add($"API{i + 1}", "0.5");
                mPowerRefValues.Add($"APIN{i + 1}", "0.5");
                mPowerRefValues.Add($"APUSH{i + 1}", "0.05");
                mPowerRefValues.Add($"APU0SH{i + 1}", "0.05");
                mPowerRefValues.Add($"APCL{i + 1}", "0.05");
                mPowerRefValues.Add($"APU0CL{i + 1}", "0.05");
                mPowerRefValues.Add($"APUsr{i + 1}", "35.00");
            }
        }

        public void GetSignals()
        {
            // The loop bound is BusCount, not the board list length, so CurrentsList, BBVTList and
            // CLVTList must hold at least BusCount entries.
            int count = mFileData.BusCount;
            // SetTesterSettings picks its injection from mStep, so it is reset here to make the
            // first pass use step 0.
            mStep = 0;
            mTokenSource = new CancellationTokenSource();

            // The estimator runs repeatedly on a background task until the token is cancelled, and
            // RunOscRec below reads from it in the meantime.
            Task task = new Task(() =>
            {
                while (!mTokenSource.IsCancellationRequested)
                    mSignalsEstimator.EstimateValues(MeasureType.Secondary, 1, 1);
            }, mTokenSource.Token);

            task.Start();

            // Pass 0 records the phase magnitudes and angles. Pass 1 records the neutral and
            // zero-sequence quantities under the second injection.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    SetTesterSettings();
                    mSignalsEstimator.RunOscRec();
                    
                    for (int j = 0; j < count; j++)
                    {
                        // The indexer overwrites existing keys instead of throwing, so calling
                        // this again replaces the earlier readings.
                        mSignalsDictionary[$"IA{j + 1}"] = mSignalsEstimator.CurrentsList[j].Ia;
                        mSignalsDictionary[$"IPA{j + 1}"] = mSignalsEstimator.CurrentsList[j].IaAngle;
                        mSignalsDictionary[$"IB{j + 1}"] = mSignalsEstimator.CurrentsList[j].Ib;
                        mSignalsDictionary[$"IPB{j + 1}"] = mSignalsEstimator.CurrentsList[j].IbAngle;
                        mSignalsDictionary[$"IC{j + 1}"] = mSignalsEstimator.CurrentsList[j].Ic;
                        mSignalsDictionary[$"IPC{j + 1}"] = mSignalsEstimator.CurrentsList[j].IcAngle;

                        mSignalsDictionary[$"UASH{j + 1}"] = mSignalsEstimator.BBVTList[j].Ua;
                        mSignalsDictionary[$"UPASH{j + 1}"] = mSignalsEstimator.BBVTList[j].UaAngle;
                        mSignalsDictionary[$"UBSH{j + 1}"] = mSignalsEstimator.BBVTList[j].Ub;
                        mSignalsDictionary[$"UPBSH{j + 1}"] = mSignalsEstimator.BBVTList[j].UbAngle;
                        mSignalsDictionary[$"UCSH{j + 1}"] = mSignalsEstimator.BBVTList[j].Uc;
                        mSignalsDictionary[$"UPCSH{j + 1}"] = mSignalsEstimator.BBVTList[j].UcAngle;

                        mSignalsDictionary[$"UACL{j + 1}"] = mSignalsEstimator.CLVTList[j].Ua;
                        mSignalsDictionary[$"UPACL{j + 1}"] = mSignalsEstimator.CLVTList[j].UaAngle;
                        mSignalsDictionary[$"UBCL{j + 1}"] = mSignalsEstimator.CLVTList[j].Ub;
                        mSignalsDictionary[$"UPBCL{j + 1}"] = mSignalsEstimator.CLVTList[j].UbAngle;
                        mSignalsDictionary[$"UCСL{j + 1}"] = mSignalsEstimator.CLVTList[j].Uc;
                        mSignalsDictionary[$"UPCCL{j + 1}"] = mSignalsEstimator.CLVTList[j].UcAngle;
                    }
                }
                else
                {
                    SetTesterSettings();
                    mSignalsEstimator.RunOscRec();

                    for (int j = 0; j < count; j++)
                    {
                        mSignalsDictionary[$"IN{j + 1}"] = mSignalsEstimator.CurrentsList[j].In;
                        mSignalsDictionary[$"IPN{j + 1}"] = mSignalsEstimator.CurrentsList[j].InAngle;
                        mSignalsDictionary[$"I0{j + 1}"] = mSignalsEstimator.CurrentsList[j].I0;
                        mSignalsDictionary[$"IP0{j + 1}"] = mSignalsEstimator.CurrentsList[j].I0Angle;

                        mSignalsDictionary[$"U0SH{j + 1}"] = mSignalsEstimator.BBVTList[j].U0;
                        mSignalsDictionary[$"UP0SH{j + 1}"] = mSignalsEstimator.BBVTList[j].U0Angle;

                        mSignalsDictionary[$"U0СL{j + 1}"] = mSignalsEstimator.CLVTList[j].U0;
                        mSignalsDictionary[$"UP0CL{j + 1}"] = mSignalsEstimator.CLVTList[j].U0Angle;
                    }
                }

                // Advancing mStep after each pass is what switches SetTesterSettings from the
                // 57.74 V case to the 33.33 V case.
                mStep++;
            }
        }

        void SetTesterSettings()
        {
            // Any mStep other than 0 or 1 leaves the levels unchanged, but SetValues still runs.
            switch (mStep)
            {
                case 0:
                    mTesterHelper.ChangeVoltages(57.74);

                    // Only the first board's type is checked, so an empty board list throws here.
                    // AB_Type_3 boards get no injected current.
                    if(mFileData.Config.AnalogBoardList[0].Value != BoardTypeEnum.AB_Type_3)
                    {
                        mTesterHelper.ChangeCurrents(5);
                    }
                    else
                    {
                        mTesterHelper.ChangeCurrents(0);
                    }
                    break;
                case 1:
                    mTesterHelper.ChangeVoltages(33.33);

                    if(mFileData.Config.AnalogBoardList[0].Value != BoardTypeEnum.AB_Type_3)
                    {
                        // Step 1 sets 1 A, which matches the IN reference of 1 in InitRefValues.
                        mTesterHelper.ChangeCurrents(1);
                    }
                    else
                    {
                        mTesterHelper.ChangeCurrents(0);
                    }
                    break;
            }

            // The Change calls only stage values, and this call applies them to the tester.
            mTesterHelper.SetValues();
        }

        void SetTesterToZero()
        {
            mTesterHelper.ChangeCurrents(0);
            mTesterHelper.ChangeVoltages(0);
            // The zero levels are applied before disconnecting, so the tester is left at zero
            // output.
            mTesterHelper.SetValues();
            mTesterHelper.DisconnectFromTester();
        }

        public void Continue()
        {
            // This sets the flag that WaitForContinue polls and then clears the instruction text
            // with an empty string.
            mCanContinue= true;
            DocNotification.Invoke(this, new SetInstructionTextEventArgs(""));
        }

        void WaitForContinue(int index)
        {
            // The flag is reset before the prompt is shown, so a true left over from an earlier
            // Continue cannot skip the wait.
            mCanContinue = false;
            SetTesterToZero();
            // The prompt shows index + 1, so index 0 refers to board 1.
            DocNotification.Invoke(this, new SetInstructionTextEventArgs(string.Format("Переставьте клеммы на плату №{0}", index + 1)));
            DocNotification.Invoke(this, new OptionCantContinueEventArgs());

            // This blocks the calling thread, checking once a second, until Continue sets
            // mCanContinue.
            while (!mCanContinue)
                Task.Delay(1000).Wait();
        }

        //Заполнение тэга Rated Current для всех блоков
        void WriteRatedCurrentRow(string document, string tag)
        {
            // The dictionary always holds the text, value and note keys. The note is null when no
            // board is AB_Type_3 or AB_Type_6.
            var currentDict = GetRatedCurrent();

            // FontSize is measured in half-points, so 22 gives 11 pt text.
            RunProperties runProperties = new RunProperties(new OpenXmlElement[]
            {
                new RunFonts
                {
                    Ascii = "Times New Roman",
                    HighAnsi = "Times New Roman",
                    ComplexScript = "Times New Roman"
                },
                new FontSize {Val = "22"},
                new FontSizeComplexScript {Val = "22"}
            });

            using WordprocessingDocument worDoc = WordprocessingDocument.Open(document, true);
            // The document is opened for writing and disposed when the method ends, which saves
            // the changes. If no content control matches the tag, nothing is changed.
            SdtElement? sdt = FindStdElement(tag, worDoc);

            if (sdt != null)
            {
                var tableRows = sdt.Descendants<TableRow>().ToList();

                if (tableRows.Any())
                {
                    // Only the first row is used: its first cell gets the label and its second
                    // gets the value. Rows with fewer than two cells are left as they are.
                    var tableCells = tableRows.First().Descendants<TableCell>().ToList();

                    if (tableCells.Count >= 2)
                    {
                        UpdateParagraphText(tableCells[0], currentDict["RatedCurrentText"], runProperties);
                        UpdateParagraphText(tableCells[1], currentDict["RatedCurrentValue"], runProperties);
                    }
                }
            }

            // The note is added whenever the content control exists, even if no table row was
            // found.
            if(sdt != null && currentDict["RatedCurrentNote"] != null)
            {
                var parentElement = sdt.Parent;
                Paragraph para = new Paragraph();
                Run noteText = new Run(
                    new RunProperties(runProperties.CloneNode(true), new Bold()), 
                    new Text("*Примечание:" + (char)160));
                Run noteElement = new Run(
                    new RunProperties(runProperties.CloneNode(true), new Italic()),
                    new Text(currentDict["RatedCurrentNote"]));
                para.Append(noteText);
                para.Append(noteElement);
                // The new paragraph goes after the content control's parent, not after the control
                // itself.
                parentElement.InsertAfterSelf(para);
            }
        }

        void UpdateParagraphText(OpenXmlElement tableCell, string text, RunProperties runProperties)
        {
            // Only the cell's first paragraph is rewritten. A cell without a paragraph is left
            // unchanged.
            Paragraph? paragraph = tableCell.GetFirstChild<Paragraph>();

            if (paragraph != null)
            {
                // Removing only the runs keeps the paragraph's own properties. The shared
                // RunProperties is cloned because an OpenXML element can belong to only one
                // parent.
                paragraph.RemoveAllChildren<Run>();
                paragraph.Append(new Run(runProperties.CloneNode(true), new Text(text)));
            }
        }
        Dictionary<string, string> GetRatedCurrent()
        {
            var currentDict = new Dictionary<string, string>();
            // The flag is true if any board is AB_Type_3 or AB_Type_6. For example, a list holding
            // AB_Type_2 and AB_Type_6 gives true and the value 10000.
            var isRogovsky = mFileData.Config.AnalogBoardList.Where(board => board.Value == BoardTypeEnum.AB_Type_3 || board.Value == BoardTypeEnum.AB_Type_6).Any();

            currentDict.Add("RatedCurrentText", isRogovsky ? "Номинальный ток поясов Роговского*, А" : "Номинальный ток, А");
            currentDict.Add("RatedCurrentValue", isRogovsky ? "10000" : "5");
            currentDict.Add("RatedCurrentNote", isRogovsky ? "В данном исполнении используются аналоговые платы для подключения поясов Роговского. Истинным входным сигналом для данных каналов является напряжение. Коэффициент трансформации используемых поясов Роговского равняется 100мВ/кА." : null);
            return currentDict;
        }
    }
}
